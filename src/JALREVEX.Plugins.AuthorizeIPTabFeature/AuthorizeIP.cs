/*
 * Holds one authorized address entry (a from address, a to address and a row-selected flag) and
 * raises PropertyChanged when these are set, so a bound view can refresh. FromIpAddress and
 * ToIpAddress notify on every assignment, even when the value is unchanged. IsSelected notifies
 * only when its value actually changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace JALREVEX.Plugins.AuthorizeIPTabFeature
{
    public class AuthorizeIP : INotifyPropertyChanged
    {     
     
        private string mFromIpAddress;
        
        /// <summary>
        /// to maintain From IP address
        /// </summary>
        public string FromIpAddress
        {
            get { return mFromIpAddress; }
            set
            {
                mFromIpAddress = value;
                NotifyPropertyChange("FromIpAddress");
            }
        }

        private string mToIpAddress;
        
        /// <summary>
        /// to maintain To IP address
        /// </summary>
        public string ToIpAddress
        {
            get { return mToIpAddress; }
            set
            {
                mToIpAddress = value;
                NotifyPropertyChange("ToIpAddress");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;        
        /// <summary>
        /// When no name is passed, CallerMemberName fills in the calling property's name, so
        /// IsSelected reports "IsSelected" without passing a string.
        /// </summary>
        public void NotifyPropertyChange([CallerMemberName] string propertyName = null)
        {
            // The null check skips raising the event while no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool mIsSelected;       

        /// <summary>
        /// Is row selected 
        /// </summary>
        public bool IsSelected
        {
            get { return mIsSelected; }
            set
            {
                // Assigning the current value returns early, so re-selecting an already selected
                // row raises no event.
                if (value == mIsSelected)
                {
                    return;
                }
                mIsSelected = value;
                NotifyPropertyChange();
            }
        }
    }
}
