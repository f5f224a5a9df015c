/*
 * Wraps three generated configuration enums (reset setting, Wi-Fi encryption type and error log
 * level) in list items that pair each enum value with a Description inherited from BaseEnumEntity.
 * It also adds a map that records which of six terminal kinds support a given reset setting. Each
 * item can be built empty or in one step from a value and its text. The one-step constructors
 * assign through the property setter, so the change notification fires during construction, before
 * Description is stored. ResetParameterItems is the element type of the list carried by
 * ResetCommandPerameter.
 */
using System;
using JALREVEX.Common.Infrastructure;
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;
using System.ComponentModel;

namespace JALREVEX.ThriftConfiguration
{
    public class ResetParameterItems : BaseEnumEntity
    {
        private Terminal_reset_settings_type _resetParameter;
        public Terminal_reset_settings_type ResetParameter
        {
            get
            {
                return _resetParameter;
            }
            set
            {
                _resetParameter = value;
                // The property name is passed as a string literal, so renaming ResetParameter
                // means updating this string by hand; the compiler does not check it.
                NotifyPropertyChange("ResetParameter");
            }
        }

        /// <summary>
        /// Leaves ResetParameter at the enum's default value and Description as the base leaves it,
        /// so callers using this form must set both afterwards.
        /// </summary>
        public ResetParameterItems()
        {
        }

        public ResetParameterItems(Terminal_reset_settings_type resetPerameter, String description)
        {
            // Assigning through the property rather than the field raises the ResetParameter
            // notification as part of construction.
            ResetParameter = resetPerameter;
            base.Description = description;
        }
    }

    /// <summary>
    /// Holds one reset setting and a support flag for each of six terminal kinds; every flag starts
    /// false, so the map reports support only where a caller set it.
    /// </summary>
    public class ResetParamAndTerminalMap : BaseEntity
    {
        private Terminal_reset_settings_type _terminalResetSettingsType;
        private bool _isMASigmaSupported = false;
        private bool _isMASigmaExtremeSupported = false;
        private bool _isMALiteSSupported = false;
        private bool _isMALiteSupported = false;
        private bool _isRalsalioWaveCompactSupported = false;
        private bool _isVisionPassSupported = false;

        public Terminal_reset_settings_type TerminalResetSettingsType
        {
            get { return _terminalResetSettingsType; }
            set
            {
                // Writing the value already held returns early, so a no-op assignment raises no
                // notification.
                if (value == _terminalResetSettingsType)
                    return;

                _terminalResetSettingsType = value;
                NotifyPropertyChange("TerminalResetSettingsType");
            }
        }

        /// <summary>
        /// Unlike TerminalResetSettingsType, these six setters call no NotifyPropertyChange, so
        /// flag changes are not announced to anything listening through it.
        /// </summary>
        public bool IsMASigmaSupported { get => _isMASigmaSupported; set => _isMASigmaSupported = value; }
        public bool IsMASigmaExtremeSupported { get => _isMASigmaExtremeSupported; set => _isMASigmaExtremeSupported = value; }
        public bool IsMALiteSupported { get => _isMALiteSupported; set => _isMALiteSupported = value; }
        public bool IsMALiteSSupported { get => _isMALiteSSupported; set => _isMALiteSSupported = value; }
        public bool IsRalsalioWaveCompactSupported { get => _isRalsalioWaveCompactSupported; set => _isRalsalioWaveCompactSupported = value; }
        public bool IsVisionPassSupported { get => _isVisionPassSupported; set => _isVisionPassSupported = value; }
    }

    /// <summary>
    /// Pairs a WIFI_encryption_type with display text; WiFiConfiguration.EncType holds the same
    /// enum type, so a selected item's EncType matches that field's type directly.
    /// </summary>
    public class WiFiEncryptionKeyTypeItem : BaseEnumEntity
    {
        private WIFI_encryption_type _encType;
        public WIFI_encryption_type EncType
        {
            get
            {
                return _encType;
            }
            set
            {
                _encType = value;
                NotifyPropertyChange("EncType");
            }
        }

        public WiFiEncryptionKeyTypeItem()
        {
        }

        public WiFiEncryptionKeyTypeItem(WIFI_encryption_type encType, String description)
        {
            // Sets the enum through the property, which raises the EncType notification, then
            // stores the description on the base.
            EncType = encType;
            base.Description = description;
        }
    }

    /// <summary>
    /// Pairs an ErrorLogLevel with display text; ErrorLogCommandParameter.SelectedErrorLogLevel
    /// holds the same enum type.
    /// </summary>
    public class ErrorLogLevelTypeItem : BaseEnumEntity
    {
        private ErrorLogLevel _errorLogLevelItem;
        public ErrorLogLevel ErrorLogLevelItem
        {
            get
            {
                return _errorLogLevelItem;
            }
            set
            {
                _errorLogLevelItem = value;
                NotifyPropertyChange("ErrorLogLevelItem");
            }
        }

        public ErrorLogLevelTypeItem()
        {
        }

        public ErrorLogLevelTypeItem(ErrorLogLevel errorLogLevelItem, String description)
        {
            // As in the other items, the value goes through the notifying property first and the
            // description is stored on the base afterwards.
            ErrorLogLevelItem = errorLogLevelItem;
            base.Description = description;
        }
    }
}
