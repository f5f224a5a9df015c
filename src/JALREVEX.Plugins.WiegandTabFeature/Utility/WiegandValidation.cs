/*
 * Checks a CustomWiegandInfo against the layout rules of a custom Wiegand frame and throws a
 * WiegandException at the first rule broken, carrying the reason and, where useful, the allowed
 * range or the offending field. The slot, name and total length are checked first, then the ID
 * field, then each user field, then each parity field, because the later checks compare against
 * the total length and the ID position. Multi-word values are uint arrays with 32 bits per
 * element, and ValidateLargeValue checks that they fit in a field's bit length. Names are trimmed
 * in place, so the caller's object changes even when a later check fails.
 */
using System;
using System.Collections.Generic;


namespace JALREVEX.Plugins.WiegandTabFeature.Utility
{
    public class WiegandValidator
    {
        const uint minimumPulseWidth = 20;
        const uint maximumPulseWidth = 100;
        const uint minimumPulseInterval = 200;
        const uint maximumPulseInterval = 20000;
        const uint maximumFipsSystemFailureCode = 9999;
        const uint maximumFipsWiegandFailureCode = 999;
        const uint maximumPassthruWiegandBitLength = 64;
        const uint minimumPassthruTotalWiegandLength = 26;
        /// <summary>
        /// Names must be shorter than this; ValidateLargeValue also uses this value as the number
        /// of bits in each uint element.
        /// </summary>
        public const uint customWiegandNameLimit = 32;
        /// <summary>
        /// User field names must be shorter than this after trimming, so they can have at most 15
        /// characters.
        /// </summary>
        public const uint userFieldNameLimit = 16;

        /// <summary>
        /// Which part of the form a validation error is shown on.
        /// </summary>
        public enum ErrorType
        {
            WiegandID,
            UserField,
            ParityField,
            WiegandNameField,
            WiegandLengthField
        }

        /// <summary>
        /// Validates custom wiegand info.
        /// </summary>
        public static void Validate(CustomWiegandInfo customWiegandInfo, bool isIgnoreSlot)
        {
            // Returns normally only when every rule passes; when isIgnoreSlot is true, the 0 to 7
            // slot check on ID is skipped.
            ValidateCustomWiegandInfo(customWiegandInfo, isIgnoreSlot);
        }
        private static void ValidateCustomWiegandInfo(CustomWiegandInfo customWiegandInfo, bool isIgnoreSlot)
        {
            if (customWiegandInfo == null)
            {
                throw new WiegandException(WiegandError.CustomWiegandParameterIsMissing, "CustomWiegandInfo is null");
            }
            // The allowed slot range is attached to the exception so the caller can report it.
            if (isIgnoreSlot == false)
            {
                if (customWiegandInfo.ID > CustomWiegandInfo.MaximumSlotNo) 
                {
                    Range range = new Range();
                    range.Minimum = 0;
                    range.Maximum = CustomWiegandInfo.MaximumSlotNo;
                    throw new WiegandException(WiegandError.InvalidSlot, range, "Invalid wiegand slot");
                }
            }
            //Validate name
            if(customWiegandInfo.Name == null ||  (customWiegandInfo.Name = customWiegandInfo.Name.Trim()) == String.Empty )
            {
                // Reached for a null name or one that is empty after trimming; the assignment in
                // the condition has already stored the trimmed name on the object.
                throw new WiegandException(WiegandError.WiegandNameIsMissing,"Wiegand name is missing");
            }
            // The length is measured after trimming, so a name can have at most 31 characters.
            if(customWiegandInfo.Name.Length >= customWiegandNameLimit)
            {
                throw new WiegandException(WiegandError.WiegandNameLengthExceedLimit,"Wiegand exceed upper limit");
            }

              //Validate wiegand length
            if (customWiegandInfo.Length == 0 || customWiegandInfo.Length > CustomWiegandInfo.MaximumCustomWiegandLength)
            {
                // The total length must be 1 to 512 bits; every later position check compares
                // against it.
                Range range = new Range();
                range.Minimum = 1;
                range.Maximum = CustomWiegandInfo.MaximumCustomWiegandLength;
                throw new WiegandException(WiegandError.InvalidCustomWiegandLength, range, "Custom Wiegand length is invalid");
            }
            //Validate ID
            if (customWiegandInfo.WiegandID.StartPosition >= customWiegandInfo.Length)
            {
                // The ID must start inside the frame, at bit 0 to Length - 1.
                throw new WiegandException(WiegandError.InvalidIDStartPosition, "Invalid custom wiegand id start position");
            }
            // The ID must also end inside the frame and cannot be empty; in a 26-bit frame, an ID
            // that starts at bit 1 can be at most 25 bits long.
            if (customWiegandInfo.WiegandID.Length + customWiegandInfo.WiegandID.StartPosition > customWiegandInfo.Length || customWiegandInfo.WiegandID.Length == 0)
            {
                throw new WiegandException(WiegandError.InvalidWiegandIdLength, "Invalid custom wiegand id length");
            }

            // A null FailValue passes this check.
            if (ValidateLargeValue(customWiegandInfo.WiegandID.Length, customWiegandInfo.WiegandID.FailValue) == false)
            {
                throw new WiegandException(WiegandError.InvalidWiegandIDFailValue, "Invalid wiegand id value");
            }
            //Check if wiegand ID conains parities or user fields
            CheckIntersection(customWiegandInfo.WiegandID, customWiegandInfo.UserFields);

            //Check user fields
            if (customWiegandInfo.UserFields != null && customWiegandInfo.UserFields.Count > 0)
            {
                // ID-into-field overlap was checked just above; ValidateUserFields checks the
                // reverse case, a field starting inside the ID.
                ValidateUserFields(customWiegandInfo);
            }

            //Check parity fields
            if (customWiegandInfo.ParityFields != null && customWiegandInfo.ParityFields.Count > 0)
            {
                ValidateParityFields(customWiegandInfo);
            }
        }

        /// <summary>
        /// Returns true when all elements are zero, and also for a null or empty array.
        /// </summary>
        private static bool IsZero(uint[] bigValue)
        {
            bool isZero = true;
            if (bigValue != null)
            {
                foreach (uint value in bigValue)
                {
                    if (value != 0)
                    {
                        isZero = false;
                    }
                }
            }

            return isZero;
        }
        /// <summary>
        /// Returns true if given arrays size does not exceed bit length size
        /// </summary>
        static bool ValidateLargeValue(uint size, uint[] arr)
        {
            // A zero bit length can hold no value, so it fails even when the array is null.
            if (size == 0)
            {
                return false;
            }

            if (arr != null)
            {
                // minArraySize is the index of the element that holds the highest allowed bit, and
                // bitsInLastDigit is the number of bits used in that element, where 0 means all
                // 32. For size 40 these are index 1 and 8 bits, so arr[1] must have no bits set
                // under the mask 0xFFFFFF00.
                uint minArraySize      = ((size - 1) / customWiegandNameLimit);
                uint bitsInLastDigit   = (size % customWiegandNameLimit);

                // When the array is too short to reach that element, the value passes, because it
                // has no bits above the limit.
                if (minArraySize < (uint)arr.Length)
                {
                    // The mask has ones only above the field's top bit; when the field fills the
                    // whole element, the mask is 0 and nothing is rejected.
                    uint mask = (bitsInLastDigit == 0) ? 0 : uint.MaxValue << ((int)bitsInLastDigit);

                    if ((mask & arr[minArraySize]) != 0)
                    {
                        //The specified value does not fit into given size.
                        return false;
                    }
                }

                //All others digits should be zero.
                for (uint index = (minArraySize + 1); index < ((uint)arr.Length); ++index)
                {
                    // Any nonzero element past the top one means the value has bits beyond the
                    // allowed length.
                    if ((arr[index]  & uint.MaxValue ) != 0)
                    {
                        //specified value is greater than wiegand length
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Performs validation on user fields
        /// </summary>
        static void ValidateUserFields(CustomWiegandInfo wiegandInfo)
        {
                   
            //Validate user fields
            if (wiegandInfo.UserFields != null)
            {
                // Fields are checked in list order, and the first failure throws with that field
                // as Detail.
                for (int userFieldIndex = 0; userFieldIndex < wiegandInfo.UserFields.Count; userFieldIndex++)
                {
                    UserField  userField = wiegandInfo.UserFields[userFieldIndex];

                    if (userField.Name != null)
                    {
                        // The trimmed name is written back to the field; a null name is allowed
                        // and skips the length check.
                        userField.Name = userField.Name.Trim();
                        //Validate Name
                        if (userField.Name.Length >= userFieldNameLimit)
                        {
                            throw new WiegandException(WiegandError.UserFieldNameExceedLimit, userField,"User field exceed limit");
                        }
                    }

                    //Check if the fields are overlaping with each other
                    CheckIntersection(userField, wiegandInfo.UserFields, userFieldIndex);

                    // The field must end inside the frame: in a 26-bit frame, start 20 with length
                    // 6 fits and start 20 with length 7 does not.
                    if ((userField.StartPosition + userField.Length) > wiegandInfo.Length)
                    {
                        throw new WiegandException(WiegandError.UserFieldsLengthExceedWiegandLength, userField, "Invalid user field length");
                    }
                    // This rejects a field that starts inside the ID's bits; the case of the ID
                    // starting inside a field was caught by the earlier CheckIntersection call.
                    if (userField.StartPosition >= wiegandInfo.WiegandID.StartPosition && userField.StartPosition < (wiegandInfo.WiegandID.StartPosition + wiegandInfo.WiegandID.Length))
                    {
                        throw new WiegandException(WiegandError.UserFieldOverlapWithWiegandId, userField, "UserField overlap with wiegand id");
                    }
                    //Check that success and failure values should fit into length
                    if (ValidateLargeValue(userField.Length, userField.SuccessValue) == false)
                    {
                        throw new WiegandException(WiegandError.InvalidUserFieldSucessValue, userField, "Invalid user field success value");
                    }

                    if (ValidateLargeValue(userField.Length, userField.FailedValue) == false)
                    {
                        throw new WiegandException(WiegandError.InvalidUserFieldFailureValue, userField, "Invalid user field failure value");
                    }

                }
            }
        }

        static void ValidateParityFields(CustomWiegandInfo wiegandInfo)
        {
            if (wiegandInfo.ParityFields != null)
            {
                // Each parity field needs its own bit, so there cannot be more parity fields than
                // bits in the frame.
                if (wiegandInfo.ParityFields.Count > wiegandInfo.Length)
                {
                    throw new WiegandException(WiegandError.ParityFieldExceedWiegandLength,"Parity fields exceed wiegand length");
                }

                // Tracks the bit positions already used by parity fields, sized to the frame
                // length; each position is range-checked before AddValue, so AddValue never
                // receives an out-of-range value.
                DuplicateValueDetector detector = new DuplicateValueDetector(wiegandInfo.Length);

                foreach (ParityField parityField in wiegandInfo.ParityFields)
                {
                    if (parityField.BitPosition >= wiegandInfo.Length)
                    {
                        Range range = new Range();
                        range.Minimum = 0;
                        // Length is at least 1 at this point, so Length - 1 does not wrap around.
                        range.Maximum =  wiegandInfo.Length - 1;
                        throw new WiegandException(WiegandError.InvalidParityBitPosition, range, parityField, "Invalid parity bit positions");
                    }

                    if (!detector.AddValue(parityField.BitPosition))
                    {
                        throw new WiegandException(WiegandError.DuplicateParityPosition, parityField, "Duplicate parity bit");
                    }

                    // The mask must exist, must fit in the frame length and must select at least
                    // one bit.
                    if (parityField.ParityMask == null || (ValidateLargeValue(wiegandInfo.Length, parityField.ParityMask) == false) || IsZero(parityField.ParityMask) == true)
                    {
                        throw new WiegandException(WiegandError.InvalidParityMaskValue, parityField, "Invalid parity bit mask value");
                    }

                    // For an ID that starts at bit 1 with length 24, parity bits 1 to 24 are
                    // refused and bits 0 and 25 are allowed.
                    if (parityField.BitPosition >= wiegandInfo.WiegandID.StartPosition && parityField.BitPosition < (wiegandInfo.WiegandID.StartPosition + wiegandInfo.WiegandID.Length))
                    {
                        throw new WiegandException(WiegandError.InvalidParityBitPosition, parityField, "Parity bit overlap with wiegand id");
                    }
                    CheckIntersection(parityField, wiegandInfo.UserFields);

                }


            }
        }

        /// <summary>
        /// Checks if userfiled overlaps wiegand ID
        /// </summary>
        static void CheckIntersection(CustomWiegandID customWiegand, List<UserField> userFields)
        {
            // Each field covers start to start + length, with the end excluded; only the ID's
            // start bit is tested against it.
            if (userFields != null)
            {
                for (int index = 0; index < userFields.Count; index++)
                {
                    UserField userField = userFields[index];

                    //Check that wiegand ID and user field do not overlap each other..
                    if (customWiegand.StartPosition >= userField.StartPosition && customWiegand.StartPosition < (userField.StartPosition + userField.Length))
                    {
                        throw new WiegandException(WiegandError.UserFieldOverlapWithWiegandId, userField, "UserField overlap with wiegand id");
                    }
                }
            }
        }
        /// <summary>
        /// Check user fields intersection.
        /// </summary>
        static void CheckIntersection(UserField userField, List<UserField> userFields, int currentIndex)
        {
            //Check user fields
            if (userFields != null)
            {
                // Tests whether this field's start bit lies inside any other field, skipping the
                // field itself by index; each field is checked in turn, so two overlapping fields
                // are caught when the one that starts later is tested.
                for (int index = 0; index < userFields.Count; index++)
                {
                    UserField anotherUserField = userFields[index];

                    if (userField.StartPosition >= anotherUserField.StartPosition && userField.StartPosition < (anotherUserField.StartPosition + anotherUserField.Length)
                        && currentIndex != index)
                    {
                        Range range = new Range();
                        range.Minimum = userField.StartPosition;
                        // Maximum holds the field's length, not its end bit.
                        range.Maximum = userField.Length;
                        throw new WiegandException(WiegandError.InvalidUserFieldRange, range, userField, "Invalid user field range");
                    }
                    // Because this check is inside the loop, it runs on the first pass unless an
                    // overlap is found first.
                    if (userField.Length == 0)
                    {
                        throw new WiegandException(WiegandError.InvalidUserFieldLength, userField, " Length of field can not be zero");
                    }
                }
            }
        }
        /// <summary>
        ///Checks if parity bit overlaps a user field 
        /// </summary>
        static void CheckIntersection(ParityField parityField, List<UserField> userFields)
        {
            if (userFields != null)
            {
                //Check that paritybits are not overlapping with userfields
                for (int index = 0; index < userFields.Count; index++)
                {
                    UserField userField  = userFields[index];
                    // A parity bit at start + length is outside the field, so a parity bit
                    // directly after a field is allowed.
                    if (parityField.BitPosition >= userField.StartPosition && parityField.BitPosition < (userField.StartPosition + userField.Length))
                    {
                        throw new WiegandException(WiegandError.InvalidParityBitPosition, parityField, "Parity bit position overlap with user field");
                    }
                }
            }
        }
    }
    /// <summary>
    /// A bit set over the values 0 to size - 1, packed 8 per byte; for size 26 the buffer is 4
    /// bytes.
    /// </summary>
    class DuplicateValueDetector
    {
        byte[] m_buffer;
        uint m_size;
        const byte byteSize = 8;

        public DuplicateValueDetector(uint size)
        {
            this.m_size = size;
            int byteArraySize = (int)Math.Ceiling(size / (double)byteSize);
            this.m_buffer = new byte[byteArraySize];
        }

        public bool AddValue(uint value)
        {
            bool added = true;
            // A value at or beyond size would index past the buffer, so it throws instead.
            if (value >= this.m_size)
            {
                throw new ArgumentException("Value should be less than size", "value");
            }
            // For example, value 13 maps to byte 1, bit 5, mask 0x20.
            uint index = value / byteSize;
            uint offset = value % byteSize;
            byte mask = (byte)(1 << (int)offset);

            //check if bit is set
            if ((mask & this.m_buffer[index]) == mask)
            {
                // The bit is already set, so the value is a duplicate and the buffer is left
                // unchanged.
                added = false;
            }
            else
            {
                //set the bit
                this.m_buffer[index] |= mask;
            }
            return added;
        }
    }
}
