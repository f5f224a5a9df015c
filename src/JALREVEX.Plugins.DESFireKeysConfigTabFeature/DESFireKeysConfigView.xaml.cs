using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.DESFireKeysConfigTabFeature.Resources;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;
namespace JALREVEX.Plugins.DESFireKeysConfigTabFeature
{
    /// <summary>
    /// Interaction logic for DESFireKeysConfigView.xaml
    /// </summary>
    public partial class DESFireKeysConfigView : ITabItemFeature
    {
        #region private attributes
        /// <summary>
        /// resource manager for multilanguage display.
        /// </summary>
        private ResourceManager mResourceManager;
        /// <summary>
        /// tabitem for events
        /// </summary>
        private TabItem _tabItem;
        /// <summary>
        /// mDiversifiedKeysPlugin contains a ref to myplugin class.
        /// </summary>
        private DESFireKeysConfigPlugin mDiversifiedKeysPlugin;
        /// <summary>
        /// mStringResToKeyIndex contains a mapping of the key value to their resources.
        /// </summary>
        private readonly Dictionary<string, UInt16> mStringResToKeyIndex;
        /// <summary>
        /// mResult attribut.
        /// </summary>
        private string mResult;
        /// <summary>
        /// mVersion attribut.
        /// </summary>
        private string mVersion;
        /// <summary>
        /// mBasedKey attribut.
        /// </summary>
        private string mBasedKey;
        /// <summary>
        /// mValidityDuration attribut.
        /// </summary>
        private string mValidityDuration;
        /// <summary>
        /// mStartdate attribut.
        /// </summary>
        private DateTime mStartdate;
        /// <summary>
        /// _comboKeyIndexList attribut.
        /// </summary>
        private List<string> _KeyList;
        /// <summary>
        /// mSelectedKey attribut.
        /// </summary>
        private string mSelectedKey;
        /// <summary>
        /// _keyTypeList attribut.
        /// </summary>
        private List<string> _keyTypeList;
        /// <summary>
        /// _selectedKeyType attribut.
        /// </summary>
        private string _selectedKeyType;


        #endregion private attributes
        #region public attributes
        /// <summary>
        /// Access to the version attribut.
        /// </summary>
        public string Version
        {
            get { return mVersion; }
            set
            {
                if (value == mVersion)
                    return;
                mVersion = value;
                NotifyPropertyChange("Version");
            }
        }
        /// <summary>
        /// Access to the startdate attribut.
        /// </summary>
        public DateTime Startdate
        {
            get { return mStartdate; }
            set
            {
                if (value == mStartdate)
                    return;
                mStartdate = value;
                NotifyPropertyChange("Startdate");
            }
        }
        /// <summary>
        /// Access to the basedkey attribut.
        /// </summary>
        public string BasedKey
        {
            get { return mBasedKey; }
            set
            {
                if (value == mBasedKey)
                    return;
                mBasedKey = value;
                NotifyPropertyChange("BasedKey");
            }
        }
        /// <summary>
        /// Access to the validtyduration attribut.
        /// </summary>
        public string ValidityDuration
        {
            get { return mValidityDuration; }
            set
            {
                if (value == mValidityDuration)
                    return;
                mValidityDuration = value;
                NotifyPropertyChange("ValidityDuration");
            }
        }
        /// <summary>
        /// Access to the Result attribut.
        /// </summary>
        public string Result
        {
            get { return mResult; }
            set
            {
                if (value == mResult)
                    return;
                mResult = value;
                NotifyPropertyChange("Result");
            }
        }
        /// <summary>
        /// Access to the keyTypeList attribut.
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
        /// Access to the selectedKeyType attribut.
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
                }
            }
        }
        /// <summary>
        /// Access to the KeyList attribut.
        /// </summary>
        public List<string> KeyList
        {
            get { return _KeyList; }
            set
            {
                _KeyList = value;
                NotifyPropertyChange("KeyList");
            }
        }
        /// <summary>
        /// Access to the SelectedKey attribut.
        /// </summary>
        public string SelectedKey
        {
            get { return mSelectedKey; }
            set
            {
                if (value == mSelectedKey)
                    return;
                mSelectedKey = value;
                NotifyPropertyChange("SelectedKey");
            }
        }
        #endregion public attributes
        #region public function
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="plugin">the current plugin instance</param>
        /// <param name="resourceManager">reference to the name of the localization file or resource container module</param>
        public DESFireKeysConfigView(DESFireKeysConfigPlugin plugin, ResourceManager resourceManager)
        {
            mDiversifiedKeysPlugin = plugin;
            mResourceManager = resourceManager;
            _tabItem = new TabItem();
            _tabItem.Header = mResourceManager.GetString("CONFIG_DIVERSIFIED_KEYS_FEATURE_NAME");
            _tabItem.Content = this;
            InitializeComponent();
            // This must equal the text DeriveKey compares against, or the default would load as
            // AES.
            SelectedKeyType = mResourceManager.GetString("DESFIRE_DES");
            Startdate = DateTime.Now;
            // The field is set without notification. Bindings still read it, because DataContext
            // is assigned after all defaults.
            mSelectedKey = DESFireKeysConfigResources.LABEL_MASTER_KEY;
            // The keys are localized resource strings, the same ones used to fill KeyList, so the
            // combo items match these keys under one UI culture. A SelectedKey outside these three
            // makes the lookup at the click throw.
            mStringResToKeyIndex = new Dictionary<string, UInt16>()
            {
                { DESFireKeysConfigResources.LABEL_MASTER_KEY, 0x00 },
                { DESFireKeysConfigResources.LABEL_WRITE_KEY, 0x01 },
                { DESFireKeysConfigResources.LABEL_READ_KEY, 0x02 }
            };
            // This is set last, so the bindings pick up the defaults above on their first read.
            this.DataContext = this;
        }
        /// <summary>
        /// StringToByteArray this method Converts string to byte array
        /// </summary>
        /// <param name="hex"></param>
        public static byte[] StringToByteArray(string hex)
        {
            // Each pair of hex digits becomes one byte, e.g. "0A1B" gives { 0x0A, 0x1B }. Odd
            // length, a null value or non-hex digits throw.
            int NumberChars = hex.Length;
            byte[] bytes = new byte[NumberChars / 2];
            for (int i = 0; i < NumberChars; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return bytes;
        }
        /// <summary>
        /// btn_deriveKey_Click this method Call derive Key method and set log statements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_deriveKey_Click(object sender, RoutedEventArgs e)
        {
            EnumLogLevel loglevel;
            string log = mResourceManager.GetString("LOG_COMPUTE_KEY") + ";";
            try
            {
                // Nothing reaches the device when Validate returns false, and the cursor is never
                // set to busy.
                if (!Validate(this.mainGrid))
                {
                    return;
                }
                // The busy cursor is reset on both the normal path and the exception path.
                GeneralMethods.CursorAnimation(CusorState.Wait);
                Byte[] passphraseValue = StringToByteArray(BasedKey);
                // SelectedKey must be one of the three labels in mStringResToKeyIndex.
                if (mDiversifiedKeysPlugin.DeriveKey(SelectedKeyType, mStringResToKeyIndex[SelectedKey], passphraseValue, Version, Startdate, ValidityDuration))
                {
                    loglevel = EnumLogLevel.INFO;
                    log += mResourceManager.GetString("NO_ERROR") + ";" + mResourceManager.GetString("SUCCESS");
                    mDiversifiedKeysPlugin.Result(loglevel, log);
                }
                else
                {
                    loglevel = EnumLogLevel.ERROR;
                    log += mResourceManager.GetString("FAILED");
                    mDiversifiedKeysPlugin.Result(loglevel, log);
                    // Result is cleared only on failure.
                    Result = string.Empty;
                }
                GeneralMethods.CursorAnimation(CusorState.Normal);
                // The form is reset after success and after a false return. After an exception it
                // is left as entered, so the operator can correct it.
                ClearUI();
            }
            catch (Exception ex)
            {
                loglevel = EnumLogLevel.ERROR;
                // The full exception text, type and stack included, goes into the log line.
                log += ex.ToString() + ";" + mResourceManager.GetString("FAILED");
                mDiversifiedKeysPlugin.Result(loglevel, log);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion public function
        #region events
        /// <summary>
        /// Feature in its own tab.
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }
        /// <summary>
        /// Checks whether the device supports DESFire key configuration.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            var isDeviceValid = (ralsalioDevice as ICryptoDevice) != null;
            // A null device fails the first test, and the rest are skipped. All four conditions
            // must hold for the tab to be enabled.
            return isDeviceValid && !(ralsalioDevice is ILegacyDevice) && !ralsalioDevice.IsBorderControlDevice && (ralsalioDevice as ICryptoDevice).isDESFireConfigurable();
        }
        /// <summary>
        /// clear code on UI.
        /// </summary>
        private void ClearUI()
        {
            // These fields are reset through the controls. The TwoWay bindings then push the new
            // text back to BasedKey, Version and ValidityDuration.
            passphraseTextBox.Text = "";
            // Both version and duration go back to "0": initial version, and no end date.
            versionTextBox.Text = "0";
            SelectedKey = DESFireKeysConfigResources.LABEL_MASTER_KEY;
            Startdate = DateTime.Now;
            durationTextBox.Text = "0";
        }
        #endregion events
        #region override functions
        /// <summary>
        /// BaseUserControl_Loaded this method fills the key type and key lists
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The lists are filled only when a device is selected at the moment the control loads.
            // Otherwise both combo boxes stay empty. WPF can raise Loaded again, and each time the
            // lists are rebuilt.
            if (mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice() != null)
            {
                List<string> keyTypeList = new List<string>();
                keyTypeList.Add(mResourceManager.GetString("DESFIRE_DES"));
                keyTypeList.Add(mResourceManager.GetString("DESFIRE_AES"));
                KeyTypeList = keyTypeList;
                List<string> comboKeyIndexList = new List<string>();
                comboKeyIndexList.Add(DESFireKeysConfigResources.LABEL_MASTER_KEY);
                comboKeyIndexList.Add(DESFireKeysConfigResources.LABEL_WRITE_KEY);
                comboKeyIndexList.Add(DESFireKeysConfigResources.LABEL_READ_KEY);
                KeyList = comboKeyIndexList;
            }
        }
        /// <summary>
        /// Called when the property SelectedDevice was changed.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Updates field availability
            IsEnabled = CanProcess(mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice());
        }

        public void checkDevice()
        {
            // This only logs. It does not change whether the tab is enabled.
            if (mDiversifiedKeysPlugin.PluginHost.GiveSelectedDevice() is ILegacyDevice)
            {
                mDiversifiedKeysPlugin.Result(EnumLogLevel.ERROR, DESFireKeysConfigResources.CONFIG_DIVERSIFIED_KEYS_FEATURE_NAME + ";" + DESFireKeysConfigResources.DEVICE_MODE);
            }
        }
        #endregion override functions
    }
}
