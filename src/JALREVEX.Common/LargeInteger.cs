using System;
using System.Globalization;
using System.Numerics;
using System.Text;

namespace JALREVEX.Common {
    /// <summary>
    /// Unsigned integer of any width held as 32-bit words, least significant word first
    /// (Data[0] holds bits 0 to 31). Used for custom Wiegand values wider than 64 bits.
    /// </summary>
    public class LargeInteger {

        /// <summary>
        /// Zero, held in one word.
        /// </summary>
        public LargeInteger() {
            Data = new uint[1];
        }

        /// <summary>
        /// Holds a non-negative value in as few words as it needs (at least one).
        /// </summary>
        public LargeInteger(long value) {
            Data = ToWords(new BigInteger(value));
        }

        /// <summary>
        /// Wraps the given words, least significant first.
        /// </summary>
        public LargeInteger(uint[] data) {
            Data = data;
        }

        /// <summary>
        /// The value's words, least significant first.
        /// </summary>
        public uint[] Data { get; set; }

        /// <summary>
        /// Reads a decimal number made of digits only. Throws FormatException for anything else
        /// (empty text, signs, spaces, letters).
        /// </summary>
        public static LargeInteger Parse(string value) {
            BigInteger number = BigInteger.Parse(value, NumberStyles.None, CultureInfo.InvariantCulture);
            return new LargeInteger(ToWords(number));
        }

        /// <summary>
        /// "0x" followed by every word as eight hex digits, most significant word first;
        /// e.g. 26 gives "0x0000001A".
        /// </summary>
        public string ToHexString() {
            StringBuilder hex = new StringBuilder("0x");
            for (int i = Data.Length - 1; i >= 0; i--)
                hex.Append(Data[i].ToString("X8", CultureInfo.InvariantCulture));
            return hex.ToString();
        }

        /// <summary>
        /// The value as a decimal number, the form Parse reads.
        /// </summary>
        public string StringRep() {
            BigInteger number = BigInteger.Zero;
            for (int i = Data.Length - 1; i >= 0; i--)
                number = (number << 32) | Data[i];
            return number.ToString(CultureInfo.InvariantCulture);
        }

        private static uint[] ToWords(BigInteger number) {
            if (number.Sign < 0)
                throw new ArgumentOutOfRangeException("value", "LargeInteger holds no negative values.");
            int count = Math.Max(1, (int)((number.GetBitLength() + 31) / 32));
            uint[] words = new uint[count];
            for (int i = 0; i < count; i++) {
                words[i] = (uint)(number & uint.MaxValue);
                number >>= 32;
            }
            return words;
        }
    }
}
