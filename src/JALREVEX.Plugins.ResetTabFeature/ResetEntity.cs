/*
 * Holds one selectable reset item, which is either a factory-reset setting or a cryptographic key
 * type, together with its display text and its selected, enabled and visible flags. Each setter
 * calls NotifyPropertyChange with the property's name, but only when the value actually differs,
 * so assigning an equal value raises nothing. Each constructor sets its enum and then fills the
 * description from the resource strings, keyed by the enum member's name.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.Device;
using JALREVEX.Plugins.ResetTabFeature.Resources;

namespace JALREVEX.Plugins.ResetTabFeature
{
    public class ResetEntity : BaseEntity
    {
        private readonly RalsalioDevice device;
        /// <summary>
        /// Only one of this field and mCryptographicKeysType is set, depending on which constructor
        /// ran; the other keeps its default enum value.
        /// </summary>
        private FactoryResetSettings mFactoryResetSettings;
        private string mDescription;
        private bool mIsSelected;
        /// <summary>
        /// Items start enabled, while selection and visibility start false.
        /// </summary>
        private bool mIsEnabled = true;
        private bool mIsVisible;
        private CryptographicKeyType mCryptographicKeysType;

        public FactoryResetSettings FactoryResetSetting
        {
            get { return mFactoryResetSettings; }
            set
            {
                if (value != mFactoryResetSettings)
                {
                    mFactoryResetSettings = value;
                    NotifyPropertyChange("FactoryResetSetting");
                }
            }
        }
        public CryptographicKeyType CryptographicKeyTypes
        {
            get { return mCryptographicKeysType; }
            set
            {
                if (value != mCryptographicKeysType)
                {
                    mCryptographicKeysType = value;
                    NotifyPropertyChange("CryptographicKeyTypes");
                }
            }
        }

        public string Description
        {
            get { return mDescription; }
            set
            {
                if (value != mDescription)
                {
                    mDescription = value;
                    NotifyPropertyChange("Description");
                }
            }
        }

        public bool IsSelected
        {
            get { return mIsSelected; }
            set
            {
                if (value != mIsSelected)
                {
                    mIsSelected = value;
                    NotifyPropertyChange("IsSelected");
                }
            }
        }

        public bool IsEnabled
        {
            get { return mIsEnabled; }
            set
            {
                if (value != mIsEnabled)
                {
                    mIsEnabled = value;
                    NotifyPropertyChange("IsEnabled");
                }
            }
        }

        public bool IsVisible
        {
            get { return mIsVisible; }
            set
            {
                if (value != mIsVisible)
                {
                    mIsVisible = value;
                    NotifyPropertyChange("IsVisible");
                }
            }
        }

        public ResetEntity(FactoryResetSettings resetSettings, RalsalioDevice Device)
        {
            // The device must be set before the defaults run, because the description for
            // the video-phone setting reads its camera flag.
            device = Device;
            FactoryResetSetting = resetSettings;
            SetResetDefaultProperties();
        }

        /// <summary>
        /// Builds an item for a cryptographic key type; this path never reads the device, because
        /// the description depends only on the key type.
        /// </summary>
        public ResetEntity(CryptographicKeyType cryptographicKeyTypes, RalsalioDevice Device)
        {
            device = Device;
            CryptographicKeyTypes = cryptographicKeyTypes;
            SetCryptoKeysDefaultProperties();
        }

        private void SetResetDefaultProperties()
        {
            // The video-phone setting gets a device-specific text: the video-phone wording when a front camera
            // exists, otherwise the audio-phone wording.
            if (FactoryResetSetting == FactoryResetSettings.FACTORY_VIDEO_PHONE)
            {
                // The description is written to the field rather than through Description, so no
                // NotifyPropertyChange call is made for it during construction.
                mDescription = (device.HasFrontCamera)
                                   ? ResetConfigurationResource.FACTORY_VIDEO_PHONE
                                   : ResetConfigurationResource.FACTORY_AUDIO_PHONE;
            }
            else
            {
                // The enum member's name is used as the resource key, and
                // ResourceManager.GetString returns null when no such key exists, which leaves the
                // description null.
                mDescription = ResetConfigurationResource.ResourceManager.GetString(FactoryResetSetting.ToString());
            }
        }
        private void SetCryptoKeysDefaultProperties()
        {
            // This uses the same name-keyed lookup as reset settings, with no per-device variant.
            mDescription = ResetConfigurationResource.ResourceManager.GetString(CryptographicKeyTypes.ToString());         
        }
    }
}
