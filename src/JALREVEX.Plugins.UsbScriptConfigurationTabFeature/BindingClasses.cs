/*
 * Wraps a user card record for display. UserCardBinding copies an ID, a name, the card's mode text
 * and its PIN text out of a Cls_user_card, and it raises a change notification whenever any
 * property is set. UserColumnsList holds one ordered sequence of those bindings in a static field
 * shared by every caller.
 */
using Common;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace UsbScriptConfigurationTabFeature
{
    public class UserCardBinding : INotifyPropertyChanged
    {
        public string Id
        {
            get { return _id_; }
            set
            {
                _id_ = value;
                NotifyPropertyChanged("Id");
            }
        }

        public string Name
        {
            get { return _name_; }
            set
            {
                _name_ = value;
                NotifyPropertyChanged("Name");
            }
        }

        public string CardMode
        {
            get { return _cardMode_; }
            set
            {
                _cardMode_ = value;
                NotifyPropertyChanged("CardMode");
            }
        }

        public string PinCode
        {
            get { return _pin_; }
            set
            {
                _pin_ = value;
                NotifyPropertyChanged("PinCode");
            }
        }

        public Cls_user_card Card
        {
            get { return _card_; }
            set
            {
                _card_ = value;
                NotifyPropertyChanged("Card");
            }
        }

        private string _id_;
        private string _name_;
        private string _cardMode_;
        private string _pin_;
        private Cls_user_card _card_;

        public UserCardBinding()
        {

        }

        /// <summary>
        /// Derives the display strings from the card, so the card must not be null: reading
        /// card.Card_mode on a null card throws a NullReferenceException. Notifications fired here
        /// reach no one, since no handler can be attached before the constructor returns.
        /// </summary>
        public UserCardBinding(string ID, string Name, Cls_user_card card)
        {
            this.Id = ID;
            this.Name = Name;
            this.CardMode = ((Cls_card_mode)card.Card_mode).ToString();
            this.PinCode = Utilities.ByteToString(card.Pin_code);
            this.Card = card;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null and the notification is simply dropped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    public class UserColumnsList
    {
        /// <summary>
        /// The field is static, so constructing any new UserColumnsList replaces Users for all
        /// readers; the instance itself holds no state of its own.
        /// </summary>
        private static IOrderedEnumerable<UserCardBinding> _usercards;

        public static IOrderedEnumerable<UserCardBinding> Users
        {
            get { return _usercards; }
            set { _usercards = value; }
        }

        public UserColumnsList(ObservableCollection<UserCardBinding> list)
        {
            _usercards = list.OrderEntries();
        }
    }
}
