/// <summary>
/// Names the states and feedback a fingerprint capture can report: placement hints, per-finger
/// quality warnings, device condition and capture progress.
/// </summary>
public enum Biofinger_event
{
    /// <summary>
    /// Zero is also the default value of this type, so an unset field reads as no_finger.
    /// </summary>
    no_finger = 0,
    move_finger_up,
    move_finger_down,
    move_finger_left,
    move_finger_right,
    press_finger_harder,
    latent_detected,
    remove_finger,
    finger_ok,
    finger_detected,
    finger_misplaced,
    live_ok,
    hand_too_fast,
    hand_too_inclined,
    low_quality_left_index,
    low_quality_left_little,
    low_quality_left_middle,
    low_quality_left_ring,
    low_quality_left_thumb,
    low_quality_right_index,
    low_quality_right_little,
    low_quality_right_middle,
    low_quality_right_ring,
    low_quality_right_thumb,
    duplicate_finger,
    inconsistent_fingers,
    fake_finger_detected,
    wrong_finger_number,
    device_dirty,
    glass_scratched,
    /// <summary>
    /// Values count up by one from zero, so capture_started is 30.
    /// </summary>
    capture_started,
    pre_proc_done,
    coding_matching_done,
    temperature_high,
    temperature_too_high,
}
