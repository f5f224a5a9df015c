using System.Globalization;
using System.Windows.Controls;

namespace JALREVEX.Common.ErrorProvider {
    /// <summary>
    /// Rejects a missing or blank value.
    /// </summary>
    public class RequiredValidationRule : ValidationRuleBase {
        public RequiredValidationRule() {
            ErrorMessage = "A value is required.";
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            if (value == null || value.ToString().Trim().Length == 0)
                return new ValidationResult(false, ErrorMessage);
            return ValidationResult.ValidResult;
        }
    }

    /// <summary>
    /// Accepts only letters and digits (a blank value is left to RequiredValidationRule).
    /// </summary>
    public class AlphaNumericValidationRule : ValidationRuleBase {
        public AlphaNumericValidationRule() {
            ErrorMessage = "Only letters and digits are allowed.";
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            string text = value == null ? string.Empty : value.ToString().Trim();
            if (text.Length > 0 && !RegxValidation.IsAlphaNumeric(text))
                return new ValidationResult(false, ErrorMessage);
            return ValidationResult.ValidResult;
        }
    }

    /// <summary>
    /// Accepts a whole number from 0 to UInt32.MaxValue, the range of the unsigned fields it
    /// guards (a blank value is left to RequiredValidationRule).
    /// </summary>
    public class RangeValidator : ValidationRuleBase {
        public RangeValidator() {
            ErrorMessage = "The value must be a whole number from 0 to 4294967295.";
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            string text = value == null ? string.Empty : value.ToString().Trim();
            uint number;
            if (text.Length > 0 && !uint.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                return new ValidationResult(false, ErrorMessage);
            return ValidationResult.ValidResult;
        }
    }
}
