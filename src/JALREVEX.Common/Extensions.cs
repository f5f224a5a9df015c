using System;
using System.Windows;
using System.Windows.Threading;

namespace JALREVEX.Common {
    /// <summary>
    /// Extension methods for WPF elements.
    /// </summary>
    public static class Extensions {
        private static readonly Action EmptyDelegate = delegate { };

        /// <summary>
        /// Lets the dispatcher process pending layout and render work, so changes made to the
        /// element are drawn before the caller continues.
        /// </summary>
        public static void Refresh(this UIElement uiElement) {
            uiElement.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
        }
    }
}
