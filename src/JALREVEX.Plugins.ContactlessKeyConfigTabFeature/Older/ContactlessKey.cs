/*
 * Holds the editable settings for generating a contactless key and calls the inherited
 * NotifyPropertyChange with the property name whenever a property takes a new value. Assigning a
 * new SelectedKeyType also recomputes three flags, IsDESFire, IsL1Key and IsDateRequired, by
 * comparing the chosen text with localized strings from the ResourceManager given to the
 * constructor. That manager must therefore be set before SelectedKeyType is first changed. Most
 * setters skip notification when the value is unchanged, while KeyTypeList notifies on every
 * assignment.
 */
namespace JALREVEX.Plugins.ContactlessKeyConfigTabFeature
{
    using JALREVEX.Plugins.ContactlessKeyConfigTabFeature.Resources;
    using JALREVEX.Common.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Resources;

    /// <summary>
    /// ContactlessKey Class available to generate a new key with diversification
    /// </summary>
    public class ContactlessKey : BaseEntity
    {
        #region Variables

        /// <summary>
        /// Source of the localized key-type names used by UpdateBooleanValues; the constructor
        /// stores it without a check, so a null manager makes the first change of SelectedKeyType
        /// throw a NullReferenceException.
        /// </summary>
        private ResourceManager mResourceManager;
        private string _passphrase;
        private uint _version;
        private uint _validityDuration;
        private DateTime _validityStartDate;
        private string _fileName;
        /// <summary>
        /// The list instance is exposed as is, so adding or removing items in it raises no
        /// notification; only assigning a new list through KeyTypeList does.
        /// </summary>
        private List<string> _keyTypeList;
        private string _selectedKeyType;
        private bool _isDateRequired;
        private bool _isDESFire;
        private bool _isL1Key;
        private string _primaryL1Key;
        private string _secondaryL1Key;
        private string _usbKey;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor ContactlessKey
        /// </summary>
        /// <param name="resourceManager">resourceManager parameter</param>
        public ContactlessKey(ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Passphrase.
        /// </summary>
        public string Passphrase
        {
            get
            {
                return _passphrase;
            }
            set
            {
                // Strings compare by value here, so assigning equal text held in a different
                // instance raises no notification.
                if (value != _passphrase)
                {
                    _passphrase = value;
                    NotifyPropertyChange("Passphrase");
                }
            }
        }

        /// <summary>
        /// Gets or sets Version.
        /// </summary>
        public uint Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (value != _version)
                {
                    _version = value;
                    NotifyPropertyChange("Version");
                }
            }
        }

        /// <summary>
        /// Gets or sets ValidityDuration.
        /// </summary>
        public uint ValidityDuration
        {
            get
            {
                return _validityDuration;
            }
            set
            {
                if (value != _validityDuration)
                {
                    _validityDuration = value;
                    NotifyPropertyChange("ValidityDuration");
                }
            }
        }

        /// <summary>
        /// Gets or sets ValidityStartDate.
        /// </summary>
        public DateTime ValidityStartDate
        {
            get
            {
                return _validityStartDate;
            }
            set
            {
                // DateTime equality compares ticks only, so a value differing just in Kind counts
                // as unchanged and is not stored.
                if (value != _validityStartDate)
                {
                    _validityStartDate = value;
                    NotifyPropertyChange("ValidityStartDate");
                }
            }
        }

        /// <summary>
        /// Gets or sets FileName.
        /// </summary>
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
                    NotifyPropertyChange("FileName");
                }
            }
        }

        /// <summary>
        /// Gets or sets KeyTypeList.
        /// </summary>
        public List<string> KeyTypeList
        {
            get
            {
                return _keyTypeList;
            }
            // Unlike the other setters, this one has no equality check and notifies even when the
            // same list instance is assigned again.
            set { _keyTypeList = value; NotifyPropertyChange("KeyTypeList"); }
        }

        /// <summary>
        /// Gets or sets SelectedKeyType.
        /// </summary>
        public string SelectedKeyType
        {
            get
            {
                return _selectedKeyType;
            }
            set
            {
                if (value != _selectedKeyType)
                {
                    _selectedKeyType = value;
                    // Notification for SelectedKeyType is raised before the flags are updated, so
                    // a listener reacting to it still sees the flags of the previous selection.
                    NotifyPropertyChange("SelectedKeyType");
                    UpdateBooleanValues(value);
                }
            }
        }

        /// <summary>
        /// Updates the properties based on the selected protocol.
        /// </summary>
        /// <param name="value">The Selected Key Type</param>
        private void UpdateBooleanValues(string value)
        {
            // Matching is exact, case-sensitive equality with resource text for the current UI
            // culture, so key-type entries must come from the same resource set. For example,
            // either DESFire name gives IsDESFire true, IsL1Key false and IsDateRequired true.
            if ((value == mResourceManager.GetString("DESFIRE_3DES")) || (value == mResourceManager.GetString("DESFIRE_AES")))
            {
                IsDESFire = true;
                IsL1Key = false;
                IsDateRequired = true;
            }
            else if (value == mResourceManager.GetString("L1_KEY"))
            {
                // An L1 key turns on the L1 fields and needs no validity date.
                IsDESFire = false;
                IsL1Key = true;
                IsDateRequired = false;
            }
            else if (value == mResourceManager.GetString("USB_KEY"))
            {
                // A USB key clears all three flags, so neither the DESFire nor the L1 fields apply
                // and no date is required.
                IsDESFire = false;
                IsL1Key = false;
                IsDateRequired = false;
            }
            else
            {
                // Any text matching none of the four resource strings falls back to a plain key
                // that still needs a validity date.
                IsDESFire = false;
                IsL1Key = false;
                IsDateRequired = true;
            }
        }

        /// <summary>
        /// Gets or sets IsDateRequired.
        /// </summary>
        public bool IsDateRequired
        {
            get { return _isDateRequired; }
            set
            {
                // The early return means UpdateBooleanValues, which sets all three flags on every
                // call, only raises notifications for flags whose value actually changes.
                if (value == _isDateRequired)
                    return;
                _isDateRequired = value;
                NotifyPropertyChange("IsDateRequired");
            }
        }

        /// <summary>
        /// Gets or sets IsDESFire.
        /// </summary>
        public bool IsDESFire
        {
            get { return _isDESFire; }
            set
            {
                if (value == _isDESFire)
                    return;
                _isDESFire = value;
                NotifyPropertyChange("IsDESFire");
            }
        }

        /// <summary>
        /// Gets or sets IsL1Key.
        /// </summary>
        public bool IsL1Key
        {
            get { return _isL1Key; }
            set
            {
                if (value == _isL1Key)
                    return;
                _isL1Key = value;
                NotifyPropertyChange("IsL1Key");
            }
        }

        /// <summary>
        /// Gets or sets PrimaryL1Key.
        /// </summary>
        public string PrimaryL1Key
        {
            get { return _primaryL1Key; }
            set
            {
                if (value == _primaryL1Key)
                    return;
                _primaryL1Key = value;
                NotifyPropertyChange("PrimaryL1Key");
            }
        }

        /// <summary>
        /// Gets or sets SecondaryL1Key.
        /// </summary>
        public string SecondaryL1Key
        {
            get { return _secondaryL1Key; }
            set
            {
                if (value == _secondaryL1Key)
                    return;
                _secondaryL1Key = value;
                NotifyPropertyChange("SecondaryL1Key");
            }
        }

        /// <summary>
        /// Gets or sets USBKey.
        /// </summary>
        public string USBKey
        {
            get { return _usbKey; }
            set
            {
                if (value == _usbKey)
                    return;
                _usbKey = value;
                NotifyPropertyChange("USBKey");
            }
        }
        #endregion
    }
}
