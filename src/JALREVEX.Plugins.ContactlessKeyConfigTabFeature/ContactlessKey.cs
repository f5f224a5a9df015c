/*
 * Models one contactless key entry as a bindable entity. Each setter stores its value and calls
 * NotifyPropertyChange with the property's name, and most do so only when the value actually
 * changed. Choosing a key type through SelectedKeyType also resets the IsDESFire, IsL1Key and
 * IsDateRequired flags. It does this by comparing the choice against a localized name looked up in
 * the ResourceManager given to the constructor. The other properties are independent of each other
 * and are not validated.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using System;
using System.Collections.Generic;
using System.Resources;

namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    public class ContactlessKey : BaseEntity
    {
        /// <summary>
        /// Used only to look up the localized card data key name when SelectedKeyType changes. It
        /// must be non-null before that setter receives a new value.
        /// </summary>
        private readonly ResourceManager mResourceManager;
        public ContactlessKey(ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
        }

        private string _passphrase;

        public string Passphrase
        {
            get
            {
                return _passphrase;
            }
            set
            {
                // String equality here compares contents, so assigning an equal but distinct
                // string raises no notification.
                if (value != _passphrase)
                {
                    _passphrase = value;
                    this.NotifyPropertyChange(nameof(Passphrase));
                }
            }
        }

        private uint _version;
        public uint Version
        {
            get
            {
                return this._version;
            }
            set
            {
                if (value != this._version)
                {
                    this._version = value;
                    this.NotifyPropertyChange(nameof(this.Version));
                }
            }
        }

        private uint _validityDuration;
        public uint ValidityDuration
        {
            get
            {
                return this._validityDuration;
            }
            set
            {
                if (value != this._validityDuration)
                {
                    this._validityDuration = value;
                    this.NotifyPropertyChange(nameof(this.ValidityDuration));
                }
            }
        }

        private DateTime _validityStartDate;
        public DateTime ValidityStartDate
        {
            get
            {
                return this._validityStartDate;
            }
            set
            {
                if (value != this._validityStartDate)
                {
                    this._validityStartDate = value;
                    this.NotifyPropertyChange(nameof(this.ValidityStartDate));
                }
            }
        }

        private string _fileName;
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                if (value != _fileName)
                {
                    _fileName = value;
                    this.NotifyPropertyChange(nameof(this.FileName));
                }
            }
        }

        private List<string> _keyTypeList;
        public List<string> KeyTypeList
        {
            get
            {
                return this._keyTypeList;
            }
            set
            {
                // Unlike the other setters there is no equality check, so every assignment raises
                // a notification, even one that assigns the same list instance.
                this._keyTypeList = value;
                this.NotifyPropertyChange(nameof(this.KeyTypeList));
            }
        }

        private string _selectedKeyType;
        public string SelectedKeyType
        {
            get
            {
                return this._selectedKeyType;
            }
            set
            {
                // The flags are updated only on a real change, and only after SelectedKeyType's
                // own notification. A listener reacting to that notification therefore still sees
                // the previous flag values.
                if (value != this._selectedKeyType)
                {
                    this._selectedKeyType = value;
                    this.NotifyPropertyChange(nameof(this.SelectedKeyType));
                    UpdateBooleanValues(value);

                }
            }
        }

        /// <summary>
        /// If the value matches the resource string stored under the CARD_DATA_KEY enum name,
        /// IsDESFire becomes true; otherwise it becomes false. IsL1Key ends false and
        /// IsDateRequired ends true in both branches. For example, selecting any other entry clears
        /// IsDESFire and leaves the other two flags as stated.
        /// </summary>
        private void UpdateBooleanValues(string value)
        {
            // The comparison is exact and case-sensitive against the localized text. The
            // KeyTypeList entry must be that same resource string for this branch to be taken.
            if(value == mResourceManager.GetString(AesKeyId.CARD_DATA_KEY.ToString()))
            {
                IsDESFire = true;
                IsL1Key = false;
                IsDateRequired = true;
            }
            else
            {
                IsDESFire = false;
                IsL1Key = false;
                IsDateRequired = true;
            }
        }

        private bool _isDateRequired;
        public bool IsDateRequired
        {
            get
            {
                return _isDateRequired;
            }
            set
            {
                // The flag setters return early on an unchanged value, so UpdateBooleanValues
                // raises a notification only for a flag that actually flips.
                if (value == _isDateRequired)
                    return;
                _isDateRequired = value;
                this.NotifyPropertyChange(nameof(this.IsDateRequired));
            }
        }

        private bool _isDESFire;
        public bool IsDESFire
        {
            get
            {
                return _isDESFire;
            }
            set
            {
                if (value == _isDESFire)
                    return;
                _isDESFire = value;
                this.NotifyPropertyChange(nameof(this.IsDESFire));
            }
        }

        private bool _isL1Key;
        public bool IsL1Key
        {
            get
            {
                return _isL1Key;
            }
            set
            {
                if (value == _isL1Key)
                    return;
                _isL1Key = value;
                this.NotifyPropertyChange(nameof(this.IsL1Key));
            }
        }

        private string _primaryL1Key;
        public string PrimaryL1Key
        {
            get
            {
                return _primaryL1Key;
            }
            set
            {
                if (value == _primaryL1Key)
                    return;
                _primaryL1Key = value;
                this.NotifyPropertyChange(nameof(this.PrimaryL1Key));
            }
        }

        private string _secondaryL1Key;
        public string SecondaryL1Key
        {
            get
            {
                return _secondaryL1Key;
            }
            set
            {
                if (value == _secondaryL1Key)
                    return;
                _secondaryL1Key = value;
                this.NotifyPropertyChange(nameof(this.SecondaryL1Key));
            }
        }

        private string _usbKey;
        public string USBKey
        {
            get
            {
                return _usbKey;
            }
            set
            {
                if (value == _usbKey)
                    return;
                _usbKey = value;
                this.NotifyPropertyChange(nameof(this.USBKey));
            }
        }
    }
}
