using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace JALREVEX.Common.ErrorProvider {
    public class IPValidationRuleWithEmptyValue : ValidationRuleBase {




        private static readonly TimeSpan OneHundredMilliseconds = new TimeSpan(0, 0, 0, 0, 100);
        private string _pattern;
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
			try {
				// Starts as success, so the blank exit and the final return share this passing
				// result.
				ValidationResult result = new ValidationResult(true, null);
				// Null still fails; only an empty or whitespace-only string is accepted as empty.
				if (value == null) {
					result = new ValidationResult(false, ErrorMessage);
					return result;
				}
				if (value.ToString().Trim() == string.Empty)
					return result;
				string IPValue = value.ToString().Trim();
				// An empty Pattern skips the regex check, leaving only the parse and loopback
				// tests.
				if (!string.IsNullOrEmpty(_pattern) && !new Regex(_pattern, RegexOptions.Compiled, OneHundredMilliseconds).IsMatch(IPValue)) {
					result = new ValidationResult(false, ErrorMessage);
					return result;
				}
				else if (GeneralMethods.IPAddressToNumber(IPAddress.Parse(IPValue).ToString()) >= GeneralMethods.IPAddressToNumber(IPAddress.Parse("127.0.0.0").ToString()) && GeneralMethods.IPAddressToNumber(IPAddress.Parse(IPValue).ToString()) <= GeneralMethods.IPAddressToNumber(IPAddress.Parse("127.255.255.255").ToString()))
					return new ValidationResult(false, ErrorMessage);
				// Reached only for non-blank values that parsed and lie outside the loopback
				// range.
				return result;
			} catch {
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
