/*
 * Checks how LargeInteger stores numbers as 32-bit words with the least significant word first,
 * how it prints them in decimal and hex, and that Parse rejects text that is not an unsigned
 * decimal number.
 */
using System;
using JALREVEX.Common;
using Xunit;

namespace JALREVEX.Tests.Common
{
    public class LargeIntegerTests
    {
        [Fact]
        public void ParseHoldsWideValuesLeastSignificantWordFirst()
        {
            // 2^64 + 5 needs three words.
            LargeInteger value = LargeInteger.Parse("18446744073709551621");
            // 2^64 + 5 splits into 32-bit words as low word 5, middle word 0 and high word 1.
            Assert.Equal(new uint[] { 5, 0, 1 }, value.Data);
            Assert.Equal("18446744073709551621", value.StringRep());
            // Hex prints the most significant word first, with eight digits per word: 00000001,
            // 00000000, 00000005.
            Assert.Equal("0x000000010000000000000005", value.ToHexString());
        }

        [Fact]
        public void ToHexStringGivesEightDigitsPerWordAfterThePrefix()
        {
            // The Wiegand writer drops the "0x" and reverses byte pairs: 26 must give 8 digits.
            Assert.Equal("0x0000001A", new LargeInteger(26).ToHexString());
            // The char 'A' becomes 65, which is 0x41. Dropping "0x" and the leading zeros leaves
            // "41".
            Assert.Equal("41", new LargeInteger('A').ToHexString().Substring(2).TrimStart('0'));
            // Zero still prints as one full eight-digit word.
            Assert.Equal("0x00000000", new LargeInteger().ToHexString());
        }

        [Fact]
        public void ParseRejectsTextThatIsNotADecimalNumber()
        {
            Assert.Throws<FormatException>(() => LargeInteger.Parse("12a"));
            // A minus sign is rejected, so only non-negative values parse.
            Assert.Throws<FormatException>(() => LargeInteger.Parse("-1"));
            // Empty text throws rather than giving zero.
            Assert.Throws<FormatException>(() => LargeInteger.Parse(""));
        }
    }
}
