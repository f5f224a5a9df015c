using System.ComponentModel;

namespace JALREVEX.Common.Infrastructure {
    /// <summary>
    /// Base of the bindable data classes: raises PropertyChanged for a named property.
    /// </summary>
    public class BaseEntity : INotifyPropertyChanged {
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
