/*
 * Holds one authorized address entry for binding in a list or form: a start address, an optional
 * end address and a selection flag. Setting any property raises PropertyChanged so bound controls
 * update.
 */
namespace JALREVEX.Plugins.AuthorizeIPTabFeature 
{
    /// <summary>
    /// IP item definition
    /// </summary>
    public class AuthorizeIP : System.ComponentModel.INotifyPropertyChanged
    {
        #region Define Variables
        private string mFromIpAddress;
        private string mToIpAddress;
        private bool mIsSelected;
        #endregion

        #region Properties
        public string FromIpAddress
        {
            get { return this.mFromIpAddress; }
            set 
            {
                this.mFromIpAddress = value;
                NotifyPropertyChange("FromIpAddress");
            }
        }
        public string ToIpAddress
        {
            get { return this.mToIpAddress; }
            set
            {
                this.mToIpAddress = value;
                NotifyPropertyChange("ToIpAddress");
            }
        }
        public bool IsSelected
        {
            get { return this.mIsSelected; }
            set
            {
                // Unlike the two address setters, which notify on every assignment even when the
                // value is unchanged, IsSelected skips the event when the value is the same.
                if (value == this.mIsSelected) return;
                this.mIsSelected = value;
                NotifyPropertyChange("IsSelected");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so other code can raise a change notification for any property name; when no
        /// handler is attached nothing is raised.
        /// </summary>
        public void NotifyPropertyChange(string propertyName)
        {
            if (this.PropertyChanged != null) this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion Properties
    }
}
