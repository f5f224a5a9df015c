namespace JALREVEX.Plugins.ControllerFeedbackTabFeature
{
    /// <summary>
    /// IP remote message modes that also use host 2 (index in the mode combo box; 0 is host 1 only).
    /// </summary>
    public enum RemoteMessageTypes
    {
        Backup = 1,
        Repeat = 2
    }

    /// <summary>
    /// Granted, denied and PIN feedback signals (index in their combo boxes).
    /// </summary>
    public enum WiegandDeniedGranted
    {
        None,
        ActiveLow,
        ActiveHigh,
        PulseModeActiveHigh
    }

    /// <summary>
    /// Pulse width and interval values that stand for a fixed signal level instead of a pulse.
    /// </summary>
    public enum WiegandLevelTransitions
    {
        None,
        LowToHigh
    }

    /// <summary>
    /// Wiegand panel modes (index in the panel mode combo box).
    /// </summary>
    public enum WiegandPanelModes
    {
        None,
        Emulation
    }

    /// <summary>
    /// Denied pulse width of a panel that gets no denied signal.
    /// </summary>
    public enum WiegandDeniedPulseWidthValues
    {
        None
    }

    /// <summary>
    /// Denied pulse interval of a panel that gets no denied signal.
    /// </summary>
    public enum WiegandDeniedPulseIntervalValues
    {
        None
    }
}
