using System.Windows.Controls;

namespace JALREVEX.Common.ErrorProvider {
    /// <summary>
    /// Base of the validation rules: carries the message a failing value reports.
    /// </summary>
    public abstract class ValidationRuleBase : ValidationRule {
        /// <summary>
        /// Message of the ValidationResult when the value is rejected.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
