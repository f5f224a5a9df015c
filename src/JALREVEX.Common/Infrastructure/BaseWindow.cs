using System.ComponentModel;
using System.Windows;

namespace JALREVEX.Common.Infrastructure {
    /// <summary>
    /// Base of the dialog windows that bind to their own properties.
    /// </summary>
    public class BaseWindow : Window, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tells bound listeners that the named property changed.
        /// </summary>
        protected void NotifyPropertyChange(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
