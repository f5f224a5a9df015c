using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace JALREVEX.Common.ErrorProvider {
    /// <summary>
    /// Marks a text box invalid with a message found by the view's own checks, as if a
    /// validation rule of its Text binding had failed.
    /// </summary>
    public class CustomValidationRule : ValidationRule {

        /// <summary>
        /// Shows <paramref name="errorMessage"/> as the validation error of the control's Text
        /// binding. A control without a Text binding is left as it is.
        /// </summary>
        public static void InValidateControl(Control control, string errorMessage) {
            BindingExpression expression = control.GetBindingExpression(TextBox.TextProperty);
            if (expression == null)
                return;
            Validation.MarkInvalid(expression, new ValidationError(new CustomValidationRule(), expression, errorMessage, null));
        }

        /// <summary>
        /// The rule itself accepts every value; errors come only from InValidateControl.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo) {
            return ValidationResult.ValidResult;
        }
    }
}
