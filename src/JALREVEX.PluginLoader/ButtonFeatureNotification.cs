/*
 * Abstract base for button features that tells bound listeners to re-read IsEnabled. Subclasses
 * call SelectedDeviceChanged, which raises PropertyChanged for "IsEnabled".
 */
using System;
using System.ComponentModel;

namespace JALREVEX.PluginLoader
{
    public abstract class ButtonFeatureNotification : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public abstract bool IsEnabled { get; }

        protected void SelectedDeviceChanged() 
        {
            NotifyPropertyChanged("IsEnabled");
        }

        private void NotifyPropertyChanged(String propertyName)
        {
            // The event is null while nothing has subscribed, so raising it unchecked would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
