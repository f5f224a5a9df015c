using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Common.Infrastructure {
    /// <summary>
    /// Base of the feature views: property change notification and validation of the bindings
    /// below an element.
    /// </summary>
    public class BaseUserControl : UserControl, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells bound listeners that the named property changed.
        /// </summary>
        protected void NotifyPropertyChange(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Same, with the property named by an expression such as <c>() => Size</c>.
        /// </summary>
        protected void NotifyPropertyChange<T>(Expression<Func<T>> property) {
            NotifyPropertyChange(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// Runs the validation rules of every binding below <paramref name="parent"/> (the
        /// element included) on the current values; returns false when any of them fails.
        /// </summary>
        protected bool Validate(DependencyObject parent) {
            return BindingValidation.Validate(parent);
        }

        /// <summary>
        /// Removes the validation errors shown on this view's bindings.
        /// </summary>
        protected void ClearValidation() {
            BindingValidation.Clear(this);
        }

        /// <summary>
        /// Validates the bindings inside every generated row of <paramref name="listView"/>;
        /// returns true when all rows are valid.
        /// </summary>
        public static bool ValidateListItems(ListView listView) {
            bool isValid = true;
            foreach (object item in listView.Items) {
                DependencyObject container = listView.ItemContainerGenerator.ContainerFromItem(item);
                if (container != null && !BindingValidation.Validate(container))
                    isValid = false;
            }
            return isValid;
        }
    }
}
