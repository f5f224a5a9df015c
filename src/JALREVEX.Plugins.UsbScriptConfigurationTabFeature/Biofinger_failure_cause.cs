/*
 * Names the Biofinger matching and enrollment failure causes as integer codes.
 */
using System.Windows;

public enum Biofinger_failure_cause { 
 Biofinger_matching_no_hit = 0, 
 /// <summary>
 /// Members without a value count on from zero, so these are 1, 2 and 3.
 /// </summary>
 Biofinger_matching_FFD,
 Biofinger_matching_moist_finger,
 Biofinger_enrollment_bad_quality,
}
