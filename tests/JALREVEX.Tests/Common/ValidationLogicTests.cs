/*
 * Tests the IPv4-to-number conversion used by the loopback check and the RegxValidation pattern
 * checks for IPv4, IPv6 and digit-only input. It covers valid values, out-of-range parts, wrong
 * shapes, empty input and null.
 */
using System;
using JALREVEX.Common;
using JALREVEX.Common.ErrorProvider;
using Xunit;

namespace JALREVEX.Tests.Common
{
    // IP4ValidationRule, IPValidationRuleWithEmptyValue and the XAML rules derive from the WPF
    // ValidationRule and cannot be loaded without the desktop runtime; these tests cover the
    // checks they and the views call.
    public class ValidationLogicTests
    {
        [Fact]
        public void IPAddressToNumberGivesTheNumberTheLoopbackCheckCompares()
        {
            long low = GeneralMethods.IPAddressToNumber("127.0.0.0");
            long high = GeneralMethods.IPAddressToNumber("127.255.255.255");
            // The octets 127, 0, 0, 1 give 127 × 16777216 + 1 = 2130706433.
            Assert.Equal(2130706433L, GeneralMethods.IPAddressToNumber("127.0.0.1"));
            Assert.InRange(GeneralMethods.IPAddressToNumber("127.0.0.1"), low, high);
            Assert.True(GeneralMethods.IPAddressToNumber("128.0.0.0") > high);
        }

        [Fact]
        public void IPAddressToNumberRejectsWhatIsNotAnIPv4Address()
        {
            // ThrowsAny also accepts types derived from FormatException. An octet of 400 does not
            // fit in a byte.
            Assert.ThrowsAny<FormatException>(() => GeneralMethods.IPAddressToNumber("1.2.3.400"));
            // An IPv6 literal is refused rather than turned into a number.
            Assert.ThrowsAny<FormatException>(() => GeneralMethods.IPAddressToNumber("::1"));
        }

        [Fact]
        public void IsValidIP4AcceptsDottedQuadsOnly()
        {
            Assert.True(RegxValidation.IsValidIP4("127.0.0.1"));
            Assert.True(RegxValidation.IsValidIP4("255.255.255.0"));
            // An octet of 256 is out of range.
            Assert.False(RegxValidation.IsValidIP4("256.1.1.1"));
            // Exactly four dotted parts are required.
            Assert.False(RegxValidation.IsValidIP4("1.2.3"));
            Assert.False(RegxValidation.IsValidIP4(""));
            // Null gives false rather than an exception.
            Assert.False(RegxValidation.IsValidIP4(null));
        }

        [Fact]
        public void IsValidIP6AcceptsIPv6ButNotIPv4()
        {
            Assert.True(RegxValidation.IsValidIP6("fe80::1"));
            Assert.False(RegxValidation.IsValidIP6("127.0.0.1"));
            // "g" is not a hex digit.
            Assert.False(RegxValidation.IsValidIP6("fe80::g"));
        }

        [Fact]
        public void IsNumberAcceptsDigitsOnly()
        {
            // Leading zeros are allowed.
            Assert.True(RegxValidation.IsNumber("0123"));
            Assert.False(RegxValidation.IsNumber("12a"));
            // The minus sign is not a digit, so negative numbers fail.
            Assert.False(RegxValidation.IsNumber("-1"));
            Assert.False(RegxValidation.IsNumber(""));
        }
    }
}
