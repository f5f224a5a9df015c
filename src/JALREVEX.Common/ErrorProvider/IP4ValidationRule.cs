using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace JALREVEX.Common.ErrorProvider {
    public class IP4ValidationRule : ValidationRuleBase {
        /// <summary>
        /// Match timeout for the Pattern regex; exceeding it throws, which the catch turns into a
        /// failed result.
        /// </summary>
        private static readonly TimeSpan OneHundredMilliseconds = new TimeSpan(0, 0, 0, 0, 100);
        private string _pattern;
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
			try {
				// Starts as a failure, so the null and blank exits report an error.
				ValidationResult result = new ValidationResult(false, ErrorMessage);
				if (value == null) {
					return result;
				}
				// Whitespace-only input such as "   " counts as blank after Trim.
				if (value.ToString().Trim() == string.Empty)
					return result;
				string IPValue = value.ToString().Trim();
				// When Pattern is null or empty, the regex check is skipped and only the address
				// checks apply.
				if (!string.IsNullOrEmpty(_pattern) && !new Regex(_pattern, RegexOptions.Compiled, OneHundredMilliseconds).IsMatch(IPValue)) {
					result = new ValidationResult(false, ErrorMessage);
					return result;
				}
				else if (IPValue == "0.0.0.0")
					return new ValidationResult(false, ErrorMessage);
				else if (GeneralMethods.IPAddressToNumber(IPAddress.Parse(IPValue).ToString()) >= GeneralMethods.IPAddressToNumber(IPAddress.Parse("127.0.0.0").ToString()) && GeneralMethods.IPAddressToNumber(IPAddress.Parse(IPValue).ToString()) <= GeneralMethods.IPAddressToNumber(IPAddress.Parse("127.255.255.255").ToString()))
					return new ValidationResult(false, ErrorMessage);
				return new ValidationResult(true,null);
			} catch {
                // IPAddress.Parse throws on text it cannot parse, so such input ends here as
                // invalid.
                return new ValidationResult(false, ErrorMessage);
            }
        }

        public string Pattern {
            get {
                return _pattern;
            }
            set {
                _pattern = value;
            }
        }
    }

}
