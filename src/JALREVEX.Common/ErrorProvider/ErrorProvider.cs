using System.Windows.Controls;
using JALREVEX.Common.Infrastructure;

namespace JALREVEX.Common.ErrorProvider {
    /// <summary>
    /// Container whose Validate() checks the bindings of everything inside it.
    /// </summary>
    public class ErrorProvider : Decorator {
        /// <summary>
        /// Runs the validation rules of every binding inside on the current values; returns
        /// false when any of them fails (the failing controls show their error).
        /// </summary>
        public bool Validate() {
            return BindingValidation.Validate(this);
        }
    }
}
