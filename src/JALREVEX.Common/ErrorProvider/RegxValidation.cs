using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace JALREVEX.Common.ErrorProvider {
    /// <summary>
    /// Text checks used by the views before values are sent to a terminal.
    /// </summary>
    public static class RegxValidation {
        private static readonly TimeSpan OneHundredMilliseconds = TimeSpan.FromMilliseconds(100);
        private static readonly Regex IP4Pattern = new Regex(@"^((25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]?[0-9])\.){3}(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]?[0-9])$", RegexOptions.None, OneHundredMilliseconds);
        private static readonly Regex NumberPattern = new Regex("^[0-9]+$", RegexOptions.None, OneHundredMilliseconds);
        private static readonly Regex AlphaNumericPattern = new Regex("^[A-Za-z0-9]+$", RegexOptions.None, OneHundredMilliseconds);

        /// <summary>
        /// True for a dotted IPv4 address of four decimal numbers 0 to 255 without leading zeros.
        /// </summary>
        public static bool IsValidIP4(string value) {
            return value != null && IP4Pattern.IsMatch(value);
        }

        /// <summary>
        /// True for an IPv6 address in any of its text forms.
        /// </summary>
        public static bool IsValidIP6(string value) {
            IPAddress address;
            return value != null && IPAddress.TryParse(value, out address)
                && address.AddressFamily == AddressFamily.InterNetworkV6;
        }

        /// <summary>
        /// True when the text is one or more digits 0 to 9.
        /// </summary>
        public static bool IsNumber(string value) {
            return value != null && NumberPattern.IsMatch(value);
        }

        /// <summary>
        /// True when the text is one or more ASCII letters or digits.
        /// </summary>
        internal static bool IsAlphaNumeric(string value) {
            return value != null && AlphaNumericPattern.IsMatch(value);
        }
    }
}
