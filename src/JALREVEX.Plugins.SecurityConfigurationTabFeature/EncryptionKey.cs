/*
 * Holds the editable fields of an encryption key (passphrase, file name, version, validity
 * duration and start date, and the chosen key type) as a bindable entity built on BaseEntity. Most
 * setters raise a change notification only when the value actually changes. Choosing a key type
 * through SelectedKeyType resets the three "required" flags together: the OSDP_SCBK type turns all
 * of them on, and any other value turns all of them off. Version and ValidityDuration are
 * unsigned, so they can never be negative, and ValidityStartDate stays at default(DateTime) until
 * it is assigned.
 */
using System;
using System.Collections.Generic;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using Resources = JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources;

namespace JALREVEX.Plugins.SecurityConfigurationTabFeature
{
    public class EncryptionKey : BaseEntity
    {
        private string _passphrase;
        private string _fileName;
        private uint _version;
        private uint _validityDuration;
        private DateTime _validityStartDate;
        private List<string> _keyTypeList;
        private string _selectedKeyType;
        private bool _isDateRequired;
        private bool _isVersionRequired;
        private bool _isDurationRequired;

        public string Passphrase
        {
            get { return _passphrase; }
            set
            {
                if (value != _passphrase)
                {
                    _passphrase = value;
                    NotifyPropertyChange("Passphrase");
                }
            }
        }

        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (value != _fileName)
                {
                    _fileName = value;
                    NotifyPropertyChange("FileName");
                }
            }
        }

        public uint Version
        {
            get { return _version; }
            set
            {
                if (value != _version)
                {
                    _version = value;
                    NotifyPropertyChange("Version");
                }
            }
        }

        public uint ValidityDuration
        {
            get { return _validityDuration; }
            set
            {
                if (value != _validityDuration)
                {
                    _validityDuration = value;
                    NotifyPropertyChange("ValidityDuration");
                }
            }
        }

        public DateTime ValidityStartDate
        {
            get { return _validityStartDate; }
            set
            {
                if (value != _validityStartDate)
                {
                    _validityStartDate = value;
                    NotifyPropertyChange("ValidityStartDate");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this setter always raises a notification, even when the
        /// same list instance is assigned again.
        /// </summary>
        public List<string> KeyTypeList
        {
            get { return _keyTypeList; }
            set
            {
                _keyTypeList = value;
                NotifyPropertyChange("KeyTypeList");
            }
        }

        /// <summary>
        /// Selecting a type notifies SelectedKeyType first and only then updates the flags, so a
        /// handler listening for SelectedKeyType still sees the previous flag values.
        /// </summary>
        public string SelectedKeyType
        {
            get { return _selectedKeyType; }
            set
            {
                if (value != _selectedKeyType)
                {
                    _selectedKeyType = value;
                    NotifyPropertyChange("SelectedKeyType");
                    UpdateBooleanValues(value);
                }
            }
        }

        /// <summary>
        /// Sets the three flags as one group from the key type, for example OSDP_SCBK gives true,
        /// true, true and any other string gives false, false, false. Because each flag setter
        /// ignores values it already holds, only flags that actually change raise a notification.
        /// </summary>
        private void UpdateBooleanValues(string value)
        {
            // This is an ordinal string comparison against the resource text, so a null or unknown
            // type falls through to the branch that clears the flags.
            if (value == Resources.SecurityConfigurationResource.OSDP_SCBK)
            {
                IsVersionRequired = true;
                IsDurationRequired = true;
                IsDateRequired = true;
                return;
            }
            IsVersionRequired = false;
            IsDurationRequired = false;
            IsDateRequired = false;
        }


        /// <summary>
        /// The flag setters are public, so the flags can be changed on their own, but the next
        /// change to SelectedKeyType overwrites all three.
        /// </summary>
        public bool IsDateRequired
        {
            get { return _isDateRequired; }
            set
            {
                if (value == _isDateRequired)
                {
                    return;
                }
                _isDateRequired = value;
                NotifyPropertyChange("IsDateRequired");
            }
        }

        public bool IsVersionRequired
        {
            get { return _isVersionRequired; }
            set
            {
                if (value == _isVersionRequired)
                {
                    return;
                }
                _isVersionRequired = value;
                NotifyPropertyChange("IsVersionRequired");
            }
        }
        public bool IsDurationRequired
        {
            get { return _isDurationRequired; }
            set
            {
                if (value == _isDurationRequired)
                {
                    return;
                }
                _isDurationRequired = value;
                NotifyPropertyChange("IsDurationRequired");
            }
        }
    }
}
