/*
 * Declares the enumerations for Wiegand configuration: input and output formats, tamper and duress
 * settings, parity type, validation error codes and external port modes.
 */
using System;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    /// <summary>
    /// NONE is -1, named formats use 0–8, 9 is reserved, eight custom slots use 10–17, and 18 is
    /// auto detection.
    /// </summary>
    public enum WiegandInputFormat
    {
        NONE = -1,

        STANDARD_26 = 0,

        APPOLO_44 = 1,

        NORTHERN_34 = 2,

        NORTHERN_NO_PARITY_34 = 3,

        ADEMCO_34 = 4,

        HID_CORPORATE_35 = 5,

        HID_37 = 6,

        TWIC_75 = 7,

        TWIC_200_BCD = 8,

        RESERVED_FOR_FUTURE = 9,

        CUSTOM0 = 10,

        CUSTOM1 = 11,

        CUSTOM2 = 12,

        CUSTOM3 = 13,

        CUSTOM4 = 14,

        CUSTOM5 = 15,

        CUSTOM6 = 16,

        CUSTOM7 = 17,

        AUTO_DETECT = 18
    }

    /// <summary>
    /// Uses the same numbers as the input format for 0–17, so a value can be cast between the two
    /// enums. Only 18 differs.
    /// </summary>
    public enum WiegandOutputFormat
    {
        NONE = -1,

        STANDARD_26 = 0,

        APPOLO_44 = 1,

        NORTHERN_34 = 2,

        NORTHERN_NO_PARITY_34 = 3,

        ADEMCO_34 = 4,

        HID_CORPORATE_35 = 5,

        HID_37 = 6,

        TWIC_75 = 7,

        TWIC_200_BCD = 8,

        RESERVED_FOR_FUTURE = 9,

        CUSTOM0 = 10,

        CUSTOM1 = 11,

        CUSTOM2 = 12,

        CUSTOM3 = 13,

        CUSTOM4 = 14,

        CUSTOM5 = 15,

        CUSTOM6 = 16,

        CUSTOM7 = 17,

        PROPAGATE_INPUT_FORMAT = 18
    }

    /// <summary>
    /// Custom values start at 10, matching the format custom slots, so 2–9 are unused.
    /// </summary>
    public enum Tamper
    {
        NONE = 0,

        WIEGAND_STRING_WITH_SERIAL_NUMBER = 1,

        CUSTOM0 = 10,

        CUSTOM1 = 11,

        CUSTOM2 = 12,

        CUSTOM3 = 13,

        CUSTOM4 = 14,

        CUSTOM5 = 15,

        CUSTOM6 = 16,

        CUSTOM7 = 17
    }

    public enum Duress
    {
        NONE = 0,

        REVERSE_WIEGAND_OUTPUT = 1,

        CUSTOM0 = 10,

        CUSTOM1 = 11,

        CUSTOM2 = 12,

        CUSTOM3 = 13,

        CUSTOM4 = 14,

        CUSTOM5 = 15,

        CUSTOM6 = 16,

        CUSTOM7 = 17
    }

    /// <summary>
    /// Odd is 0 and Even is 1; UintToOddEvenConverter shows only the value 1 as even.
    /// </summary>
    [Serializable]
    public enum ParityType
    {
        Odd = 0,

        Even = 1
    }

    /// <summary>
    /// There are no explicit values, so codes run from 0 in declaration order. Inserting or
    /// reordering a member changes every code after it.
    /// </summary>
    public enum WiegandError
    {
        CustomWiegandParameterIsMissing,

        DuplicateName,

        InvalidSlot,

        WiegandNameIsMissing,

        WiegandNameLengthExceedLimit,

        InvalidCustomWiegandLength,

        InvalidIDStartPosition,

        InvalidWiegandIdLength,

        InvalidWiegandIDFailValue,

        InvalidUserFieldRange,

        InvalidUserFieldLength,

        UserFieldNameExceedLimit,

        InvalidUserFieldSucessValue,

        InvalidUserFieldFailureValue,

        UserFieldOverlapWithWiegandId,

        InvalidParityBitPosition,

        ParityBitUsedInMasking,

        DuplicateParityPosition,

        InvalidParityMaskValue,

        UserFieldsLengthExceedWiegandLength,

        InvalidUserFieldsStartPosition,

        ParityFieldExceedWiegandLength
    }

    /// <summary>
    /// Explicit values 0 and 1 keep the numeric codes fixed if members are reordered.
    /// </summary>
    public enum ExternalPortIOType
    {
        WIEGAND = 0,

        CLOCK_N_DATA = 1,
    }

    public enum ClockNDataIOType
    {
        LOW = 0,

        HIGH = 1,
    }
}
