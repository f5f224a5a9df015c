/*
 * Code-behind for the key-entry tab. Its public properties are the binding source, since
 * DataContext is the view itself. The click handler validates the grid, converts the hex key text
 * to bytes and calls the plugin's DeriveKey. The result is logged through the plugin's Result, and
 * the fields are reset afterwards. The plugin calls SelectedDeviceChanged to enable the tab only
 * for DESFire-configurable crypto devices. The Loaded handler fills the key-type and key-id
 * choices when a device is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JALREVEX.PluginLoader;
using System.Resources;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;

namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    /// <summary>
    /// Interaction logic for DESFireKeysConfigView.xaml
    /// </summary>
    public partial class DESFireKeysConfigView : BaseUserControl, ITabItemFeature
    {
        #region Private Fields

        private ResourceManager mResourceManager;
        private TabItem _tabItem;
        /// <summary>
        /// The owning plugin. It provides the host, key loading and logging.
        /// </summary>
        private DESFireKeysConfigPlugin mDiversifiedKeysPlugin;
        private string mResult;
        private string mVersion;
        private string mBasedKey;
        private string mValidityDuration;
        private DateTime mStartdate;
        private List<string> _KeyList;
        private string mSelectedKey;
        private List<string> _keyTypeList;
        private string _selectedKeyType;

        #endregion

        /// <summary>
        /// View constructor.
        /// </summary>
        /// <param name="plugin">Diversified keys plugin</param>
        /// <param name="resourceManager">Resource manager</param>
        public DESFireKeysConfigView(DESFireKeysConfigPlugin plugin, ResourceManager resourceManager)
        {
            mDiversifiedKeysPlugin = plugin;
            mResourceManager = resourceManager;

            // The tab wraps this control, and the plugin exposes it as the feature's tab.
            _tabItem = new TabItem();
            _tabItem.Header = mResourceManager.GetString("CONFIG_DIVERSIFIED_KEYS_FEATURE_NAME");
            _tabItem.Content = this;

            InitializeComponent();
            
            // The defaults are set after InitializeComponent and before DataContext is assigned.
            // Bindings therefore read DES, the current time and key "0" as soon as the context is
            // set.
            SelectedKeyType = mResourceManager.GetString("DESFIRE_DES");
            Startdate = DateTime.Now;
            // Set through the field, so no change notification is raised. Assigning DataContext
            // below still makes the bindings read "0".
            mSelectedKey = "0";

            DataContext = this;
        }

        #region Public Properties

        /// <summary>
        /// This setter and the other scalar setters below skip the notification when the value is
        /// unchanged. KeyTypeList and KeyList always notify.
        /// </summary>
        public string Version
        {
            get { return mVersion; }
            set
            {
                if (value == mVersion)
                    return;

                mVersion = value;

                base.NotifyPropertyChange("Version");
            }
        }

        public DateTime Startdate {
            get { return mStartdate; }
            set
            {
                if (value == mStartdate)
                    return;

                mStartdate = value;

                base.NotifyPropertyChange("Startdate");
            }
        }

        public string BasedKey
        {
            get { return mBasedKey; }
            set
            {
                if (value == mBasedKey)
                    return;

                mBasedKey = value;

                base.NotifyPropertyChange("BasedKey");
            }
        }

        public string ValidityDuration
        {
            get { return mValidityDuration; }
            set
            {
                if (value == mValidityDuration)
                    return;

                mValidityDuration = value;

                base.NotifyPropertyChange("ValidityDuration");
            }
        }

        public string Result
        {
            get { return mResult; }
            set
            {
                if (value == mResult)
                    return;

                mResult = value;

                base.NotifyPropertyChange("Result");
            }
        }

        public List<string> KeyTypeList
        {
            get { return _keyTypeList; }
            set
            {
                _keyTypeList = value;
                NotifyPropertyChange("KeyTypeList");
            }
        }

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
                    NotifyPropertyChange("SelectedKeyType");
                }
            }
        }

        public List<string> KeyList
        {
            get { return _KeyList; }
            set
            {
                _KeyList = value;
                NotifyPropertyChange("KeyList");
            }
        }

        public string SelectedKey
        {
            get { return mSelectedKey; }
            set
            {
                if (value == mSelectedKey)
                    return;

                mSelectedKey = value;

                base.NotifyPropertyChange("SelectedKey");
            }
        }
        #endregion

        /// <summary>
        /// Reads two characters per byte as base 16, e.g. "0A1F" gives {0x0A, 0x1F}. With an odd
        /// length, the last Substring runs past the end and throws. A non-hex pair throws
        /// FormatException. Both exceptions reach the click handler's catch.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Derive key event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_deriveKey_Click(object sender, RoutedEventArgs e)
        {
            EnumLogLevel logLevel;
            string strMessage = mResourceManager.GetString("LOG_COMPUTE_KEY") + ";";
            try
            {
                // Validate comes from BaseUserControl and checks the grid's bound fields. On
                // failure nothing is logged and the cursor is never changed.
                if (!Validate(mainGrid))
                {
                    return;

                }
                GeneralMethods.CursorAnimation(CusorState.BUSY);
                byte[] bytePassphraseValue = StringToByteArray(this.BasedKey);
                
                // DeriveKey catches its own errors and returns false. Exceptions reaching the
                // catch below come from this method's own steps, such as the hex conversion or a
                // call on a null value.
                if (mDiversifiedKeysPlugin.DeriveKey(this.SelectedKeyType, this.SelectedKey,bytePassphraseValue, this.Version, Startdate,this.ValidityDuration))
                {
                    logLevel = EnumLogLevel.SUCCESS;
                    // The success entry reads as the compute-key label, the no-error label and the
                    // success label, separated by semicolons.
                    strMessage = strMessage + mResourceManager.GetString("NO_ERROR") + ";"
                        + mResourceManager.GetString("SUCCESS");
                    mDiversifiedKeysPlugin.Result(logLevel, strMessage);
                }
                else
                {
                    logLevel = EnumLogLevel.ERROR;
                    strMessage = strMessage + mResourceManager.GetString("FAILED");
                    mDiversifiedKeysPlugin.Result(logLevel, strMessage);
                    this.Result = string.Empty;
                }
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
                // Runs after both success and failure, but not after an exception, so inputs are
                // kept when the conversion throws.
                ClearUI();
            }
            catch (Exception ex)
            {
                logLevel = EnumLogLevel.ERROR;
                strMessage = strMessage + ex.ToString() + ";" +
                mResourceManager.GetString("FAILED");
                mDiversifiedKeysPlugin.Result(logLevel, strMessage);
                // The cursor is reset here too, because the normal reset above is skipped when
                // something throws.
                GeneralMethods.CursorAnimation(CusorState.NORMAL);
            }
        }

        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        public bool CanProcess(JALREVEX.Device.RalsalioDevice ralsalioDevice)
        {
            return true;
        }

        private void ClearUI()
        {
            passphraseTextBox.Text = "";
            // The version and duration boxes are reset to "0". Passed on to DeriveKey, a 0
            // duration means an empty end date.
            versionTextBox.Text = "0";
            SelectedKey = "0";
            Startdate = DateTime.Now;
            durationTextBox.Text = "0";
        }

        /// <summary>
        /// User Control Loaded Event 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The choices are filled only when a device is selected at load time. Otherwise both
            // lists stay null.
            if (mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice() != null)
            {
                List<string> keyTypeList = new List<string>();
                keyTypeList.Add(mResourceManager.GetString("DESFIRE_DES"));
                keyTypeList.Add(mResourceManager.GetString("DESFIRE_AES"));
                KeyTypeList = keyTypeList;

                List<string> keyList = new List<string>();
                // Key ids 0 through 15, as text. DeriveKey later converts the chosen one to a
                // UInt16.
                List<int> range = Enumerable.Range(0, 16).ToList();
                List<string> stringBytes = range.ConvertAll(i => i.ToString());
                keyList.AddRange(stringBytes);
                KeyList = keyList;
            }
        }

        #region ITabItemFeature Members

        /// <summary>
        /// This method will be called by the host when the selected device changes, so the
        /// plugin can do anything to make the feature valid with the new conditions
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // A legacy device always disables the tab. Otherwise the tab is enabled only for a
            // crypto device that reports isDESFireConfigurable. No selection also disables it.
            ILegacyDevice iLegacyDevice = mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice() as ILegacyDevice;
            if (iLegacyDevice != null)
            {
                IsEnabled = false;
            }
            else

            {
                ICryptoDevice iCryptoDevice = mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
                if (iCryptoDevice == null || !iCryptoDevice.isDESFireConfigurable())
                {
                    IsEnabled = false;
                }
                else
                {
                    this.IsEnabled = true;
                }

            }
        }
        #endregion

        /// <summary>
        /// Logs an error when the selected device is a legacy device
        /// </summary>
        public void checkDevice()
        {
              // Writes an ERROR entry made of the feature name and the device-mode label, but only
              // when the selected device is a legacy device. Otherwise it does nothing.
              ILegacyDevice iLegacyDevice = mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice() as ILegacyDevice;
              if (iLegacyDevice != null)
              {
                  EnumLogLevel logLevel;
                  string strMessage = mResourceManager.GetString("CONFIG_DIVERSIFIED_KEYS_FEATURE_NAME") + ";" 
                      + mResourceManager.GetString("DEVICE_MODE");
                  logLevel = EnumLogLevel.ERROR;
                  mDiversifiedKeysPlugin.Result(logLevel, strMessage);
              }
        }

    }
}
