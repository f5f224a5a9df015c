using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace JALREVEX.Common.Infrastructure {
    /// <summary>
    /// Walks an element tree (logical and visual children) and validates or clears the
    /// bindings found on it. Used by BaseUserControl and ErrorProvider.
    /// </summary>
    internal static class BindingValidation {

        /// <summary>
        /// Runs the validation rules of each binding on the current target value; returns false
        /// if any binding is left with an error.
        /// </summary>
        internal static bool Validate(DependencyObject root) {
            bool isValid = true;
            foreach (DependencyObject element in Descendants(root)) {
                foreach (BindingExpressionBase expression in Bindings(element)) {
                    expression.ValidateWithoutUpdate();
                    if (expression.HasError)
                        isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Removes the validation errors of each binding below <paramref name="root"/>.
        /// </summary>
        internal static void Clear(DependencyObject root) {
            foreach (DependencyObject element in Descendants(root))
                foreach (BindingExpressionBase expression in Bindings(element))
                    System.Windows.Controls.Validation.ClearInvalid(expression);
        }

        private static IEnumerable<BindingExpressionBase> Bindings(DependencyObject element) {
            List<BindingExpressionBase> expressions = new List<BindingExpressionBase>();
            LocalValueEnumerator values = element.GetLocalValueEnumerator();
            while (values.MoveNext()) {
                BindingExpressionBase expression = BindingOperations.GetBindingExpressionBase(element, values.Current.Property);
                if (expression != null)
                    expressions.Add(expression);
            }
            return expressions;
        }

        private static IEnumerable<DependencyObject> Descendants(DependencyObject root) {
            HashSet<DependencyObject> seen = new HashSet<DependencyObject>();
            Stack<DependencyObject> pending = new Stack<DependencyObject>();
            pending.Push(root);
            while (pending.Count > 0) {
                DependencyObject current = pending.Pop();
                if (!seen.Add(current))
                    continue;
                yield return current;
                foreach (object child in LogicalTreeHelper.GetChildren(current)) {
                    DependencyObject childObject = child as DependencyObject;
                    if (childObject != null)
                        pending.Push(childObject);
                }
                if (current is Visual || current is System.Windows.Media.Media3D.Visual3D) {
                    int count = VisualTreeHelper.GetChildrenCount(current);
                    for (int i = 0; i < count; i++)
                        pending.Push(VisualTreeHelper.GetChild(current, i));
                }
            }
        }
    }
}
