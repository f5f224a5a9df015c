/*
 * Checks a custom Wiegand format description and throws a WiegandException with an error code on
 * the first rule it breaks. The checks run in a fixed order: slot, name, total bit length, the ID
 * field, then user fields, then parity fields. The user field and parity checks therefore run only
 * once the ID bounds already hold. Multi-word values, such as fail values and parity masks, are
 * checked by ValidateLargeValue against the number of bits they may occupy. Names are trimmed in
 * place, so an object that passes is left modified. DuplicateValueDetector is a bit set that
 * rejects repeated parity bit positions.
 */
using System;
using System.Collections.Generic;
using JALREVEX.Common;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature.Utility
{
    public class WiegandValidator
    {
        /// <summary>
        /// When isIgnoreSlot is true, only the slot range check is skipped; every other rule still
        /// applies.
        /// </summary>
        public static void Validate(CustomWiegandInfo customWiegandInfo, bool isIgnoreSlot)
        {
            ValidateCustomWiegandInfo(customWiegandInfo, isIgnoreSlot);
        }

        static void ValidateCustomWiegandInfo(CustomWiegandInfo customWiegandInfo, bool isIgnoreSlot)
        {
            if (customWiegandInfo == null)
                throw new WiegandException(WiegandError.CustomWiegandParameterIsMissing, "CustomWiegandInfo is null");

            if (!isIgnoreSlot && customWiegandInfo.ID > CustomWiegandInfo.MaximumSlotNo)
                throw new WiegandException(WiegandError.InvalidSlot, new Range { Minimum = 0, Maximum = CustomWiegandInfo.MaximumSlotNo }, "Invalid wiegand slot");

            // The assignment inside the condition writes the trimmed name back to the object. A
            // name of only spaces therefore counts as missing, and the next check measures the
            // trimmed text.
            if (customWiegandInfo.Name == null || (customWiegandInfo.Name = customWiegandInfo.Name.Trim()) == string.Empty)
                throw new WiegandException(WiegandError.WiegandNameIsMissing, "Wiegand name is missing");

            // A name of 32 or more characters is rejected, so at most 31 fit.
            if (customWiegandInfo.Name.Length >= customWiegandNameLimit)
                throw new WiegandException(WiegandError.WiegandNameLengthExceedLimit, "Wiegand exceed upper limit");

            // Valid lengths run from 1 up to MaximumCustomWiegandLength inclusive.
            if (customWiegandInfo.Length == 0 || customWiegandInfo.Length > CustomWiegandInfo.MaximumCustomWiegandLength)
                throw new WiegandException(WiegandError.InvalidCustomWiegandLength, new Range { Minimum = 1, Maximum = CustomWiegandInfo.MaximumCustomWiegandLength }, "Custom Wiegand length is invalid");

            // Together with the next check, the ID must lie within bits 0 to Length-1. For Length
            // 26, start 1 and length 24 end at bit 24 and pass, while start 1 and length 26 give
            // 27 > 26 and fail.
            if (customWiegandInfo.WiegandID.StartPosition >= customWiegandInfo.Length)
                throw new WiegandException(WiegandError.InvalidIDStartPosition, "Invalid custom wiegand id start position");

            if (customWiegandInfo.WiegandID.Length + customWiegandInfo.WiegandID.StartPosition > customWiegandInfo.Length || customWiegandInfo.WiegandID.Length == 0)
                throw new WiegandException(WiegandError.InvalidWiegandIdLength, "Invalid custom wiegand id length");

            // The fail value may have no bit set at or beyond the ID's length.
            if (!ValidateLargeValue(customWiegandInfo.WiegandID.Length, customWiegandInfo.WiegandID.FailValue))
                throw new WiegandException(WiegandError.InvalidWiegandIDFailValue, "Invalid wiegand id value");

            // Accepts a null list and rejects the format when the ID's start bit falls inside any
            // user field.
            CheckIntersection(customWiegandInfo.WiegandID, customWiegandInfo.UserFields);

            if (customWiegandInfo.UserFields != null && customWiegandInfo.UserFields.Count > 0)
                ValidateUserFields(customWiegandInfo);

            if (customWiegandInfo.ParityFields != null && customWiegandInfo.ParityFields.Count > 0)
                ValidateParityFields(customWiegandInfo);
        }

        /// <summary>
        /// A null array counts as zero; the result is false as soon as any word has a bit set.
        /// </summary>
        private static bool IsZero(UInt32[] bigValue)
        {
            bool result = true;
            if (bigValue != null)
            {
                foreach (UInt32 value in bigValue)
                {
                    if (value != 0)
                        result = false;
                }
            }

            return result;
        }
        /// <summary>
        /// Returns true when words, read as 32-bit words with words[0] holding the lowest bits, has
        /// no bit set at or above position size. For size 26, index is 0 and rem is 26, so the mask
        /// is -1 &lt;&lt; 26: bits 26 to 31 of words[0] must be clear and every later word must be
        /// zero. When size is a multiple of 32, rem is 0 and the mask is 0, so only the later words
        /// are checked. A null array passes, and size 0 always fails.
        /// </summary>
        private static bool ValidateLargeValue(uint size, uint[] words)
        {
            if (size == 0)
                return false;

            if (words != null)
            {
                // customWiegandNameLimit is 32 and serves here as the number of bits per word.
                uint index = (size - 1) / customWiegandNameLimit;
                uint rem = size % customWiegandNameLimit;

                // When the array is shorter than index, the missing upper words count as zero and
                // nothing is checked.
                if (index < words.Length)
                {
                    uint mask = (uint)(rem != 0 ? -1 << (int)rem : 0);
                    if ((mask & words[index]) != 0)
                        return false;
                }
                for (uint index2 = index + 1; index2 < words.Length; index2++)
                {
                    if ((words[index2] & 0xFFFFFFFF) != 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fields are checked in list order, and the first one that fails is passed into the
        /// exception.
        /// </summary>
        private static void ValidateUserFields(CustomWiegandInfo wiegandInfo)
        {
            if (wiegandInfo.UserFields != null)
            {
                for (int i = 0; i < wiegandInfo.UserFields.Count; i++)
                {
                    UserField userField = wiegandInfo.UserFields[i];

                    if (userField.Name != null)
                    {
                        // The trimmed name is written back; a null name is allowed and skips the
                        // length check.
                        userField.Name = userField.Name.Trim();
                        if (userField.Name.Length >= userFieldNameLimit)
                            throw new WiegandException(WiegandError.UserFieldNameExceedLimit, userField, "User field exceed limit");
                    }

                    // Rejects a field whose start bit lies inside another field in the list,
                    // skipping its own index. It also rejects a zero length.
                    CheckIntersection(userField, wiegandInfo.UserFields, i);

                    // The field must end at or before the last bit of the format.
                    if (userField.StartPosition + userField.Length > wiegandInfo.Length)
                        throw new WiegandException(WiegandError.UserFieldsLengthExceedWiegandLength, userField, "Invalid user field length");

                    // Only the field's start bit is tested against the ID range from its start up
                    // to, but not including, start plus length.
                    if (userField.StartPosition >= wiegandInfo.WiegandID.StartPosition && userField.StartPosition < (wiegandInfo.WiegandID.StartPosition + wiegandInfo.WiegandID.Length))
                        throw new WiegandException(WiegandError.UserFieldOverlapWithWiegandId, userField, "UserField overlap with wiegand id");

                    // Both the success and failure values must fit in the field's own length in
                    // bits.
                    if (!ValidateLargeValue(userField.Length, userField.SuccessValue))
                        throw new WiegandException(WiegandError.InvalidUserFieldSucessValue, userField, "Invalid user field success value");

                    if (!ValidateLargeValue(userField.Length, userField.FailedValue))
                        throw new WiegandException(WiegandError.InvalidUserFieldFailureValue, userField, "Invalid user field failure value");
                }
            }
        }
        private static void ValidateParityFields(CustomWiegandInfo wiegandInfo)
        {
            if (wiegandInfo.ParityFields != null)
            {
                // Each parity field needs its own bit, so more fields than bits cannot all be
                // distinct.
                if (wiegandInfo.ParityFields.Count > wiegandInfo.Length)
                    throw new WiegandException(WiegandError.ParityFieldExceedWiegandLength, "Parity fields exceed wiegand length");

                // Sized to Length, so every position that passes the bound check below is in range
                // for AddValue.
                DuplicateValueDetector duplicateValueDetector = new DuplicateValueDetector(wiegandInfo.Length);

                foreach (ParityField parityField in wiegandInfo.ParityFields)
                {
                    // This runs before AddValue, so AddValue's ArgumentException is never reached
                    // from here.
                    if (parityField.BitPosition >= wiegandInfo.Length)
                        throw new WiegandException(WiegandError.InvalidParityBitPosition,
                            new Range { Minimum = 0, Maximum = wiegandInfo.Length - 1 }, parityField, "Invalid parity bit positions");

                    if (duplicateValueDetector.AddValue(parityField.BitPosition) == false)
                        throw new WiegandException(WiegandError.DuplicateParityPosition,
                              parityField, "Duplicate parity bit");

                    // The mask must be present, set no bit at or beyond Length and have at least
                    // one bit set.
                    if (parityField.ParityMask == null || !ValidateLargeValue(wiegandInfo.Length, parityField.ParityMask) || IsZero(parityField.ParityMask))
                        throw new WiegandException(WiegandError.InvalidParityMaskValue, parityField, "Invalid parity bit mask value");

                    if (parityField.BitPosition >= wiegandInfo.WiegandID.StartPosition && parityField.BitPosition < (wiegandInfo.WiegandID.StartPosition + wiegandInfo.WiegandID.Length))
                        throw new WiegandException(WiegandError.InvalidParityBitPosition, parityField, "Parity bit overlap with wiegand id");

                    // The parity bit may not fall inside any user field; a null user field list
                    // passes.
                    CheckIntersection(parityField, wiegandInfo.UserFields);
                }
            }
        }

        static void CheckIntersection(CustomWiegandID customWiegand, List<UserField> userFields)
        {
            if (userFields != null)
            {
                for (int i = 0; i < userFields.Count; i++)
                {
                    UserField userField = userFields[i];
                    if (customWiegand.StartPosition >= userField.StartPosition && customWiegand.StartPosition < (userField.StartPosition + userField.Length))
                        throw new WiegandException(WiegandError.UserFieldOverlapWithWiegandId, userField, "UserField overlap with wiegand id");
                }
            }
        }

        /// <summary>
        /// Besides the overlap test, this throws for a zero-length field. Here the loop always runs
        /// at least once, because the list contains the field itself.
        /// </summary>
        static void CheckIntersection(UserField userField, List<UserField> userFields, int currentIndex)
        {
            if (userFields != null)
            {
                for (int i = 0; i < userFields.Count; i++)
                {
                    UserField prevUserField = userFields[i];
                    // The exception's Range carries the field's start position as Minimum and its
                    // length as Maximum.
                    if (userField.StartPosition >= prevUserField.StartPosition && userField.StartPosition < (prevUserField.StartPosition + prevUserField.Length) && currentIndex != i)
                        throw new WiegandException(WiegandError.InvalidUserFieldRange,
                               new Range { Minimum = userField.StartPosition, Maximum = userField.Length }, userField, "Invalid user field range");

                    if (userField.Length == 0)
                        throw new WiegandException(WiegandError.InvalidUserFieldLength, userField, " Length of field can not be zero");
                }
            }
        }
        static void CheckIntersection(ParityField parityField, List<UserField> userFields)
        {
            if (userFields != null)
            {
                for (int i = 0; i < userFields.Count; i++)
                {
                    UserField userField = userFields[i];
                    if (parityField.BitPosition >= userField.StartPosition && parityField.BitPosition < (userField.StartPosition + userField.Length))
                        throw new WiegandException(WiegandError.InvalidParityBitPosition, parityField, "Parity bit position overlap with user field");
                }
            }
        }
        const uint minimumPulseWidth = 20;
        const uint maximumPulseWidth = 100;

        const uint minimumPulseInterval = 200;
        const uint maximumPulseInterval = 20000;

        const uint maximumFipsSystemFailureCode = 9999;
        const uint maximumFipsWiegandFailureCode = 999;
        const uint maximumPassthruWiegandBitLength = 64;
        const uint minimumPassthruTotalWiegandLength = 26;

        /// <summary>
        /// ValidateLargeValue also uses this value as the bit width of each value word.
        /// </summary>
        public const uint customWiegandNameLimit = 32;
        public const uint userFieldNameLimit = 16;
    }

    // The DuplicateValueDetector validates that all the unique values provided between
    // 0 - size-1. it is used to check for duplication
    class DuplicateValueDetector
    {
        const byte byteSize = 8;
        byte[] m_buffer;
        uint m_size;

        /// <summary>
        /// One bit is kept per possible value, rounded up to whole bytes. Size 26 needs 4 bytes;
        /// size 0 gives an empty buffer on which every AddValue throws.
        /// </summary>
        public DuplicateValueDetector(uint size)
        {
            m_size = size;
            int len = (int)Math.Ceiling((double)size / byteSize);
            m_buffer = new byte[len];
        }

        // Return false on duplicate value
        public bool AddValue(uint value)
        {
            bool isAdded = true;
            if (value >= m_size)
                throw new ArgumentException("Value should be less than size", "value");

            // Value 10 gives byte 1, bit 2 and mask 0x04. A set bit means the value was seen
            // before; otherwise the bit is recorded.
            uint bufferSlot = value / byteSize;
            uint bitOffset = value % byteSize;
            byte actualValue = (byte)(1 << (int)bitOffset);

            if ((actualValue & m_buffer[bufferSlot]) == actualValue)
                isAdded = false;
            else
                m_buffer[bufferSlot] |= actualValue;

            return isAdded;
        }
    }
}
