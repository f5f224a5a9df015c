/*
 * Tab control for choosing a passphrase slot and entering a new passphrase on the selected device.
 * It binds to itself and exposes the slot list, the chosen slot and the passphrase as
 * change-notifying properties. The owning plugin supplies the resource table, the current device
 * through its host, and the write and log operations. The host calls SelectedDeviceChanged to
 * enable or disable the tab. The Change button validates the inputs, writes through the plugin,
 * shows and logs the outcome, then clears the form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System.Collections.Generic;
using System.Resources;

namespace JALREVEX.Plugins.PassphraseConfigurationTabFeature
{
    /// <summary>
    /// Interaction logic for PassphraseConfigurationView.xaml
    /// </summary>
    public partial class PassphraseConfigurationView : BaseUserControl, ITabItemFeature
    {
        #region Private Members

        private string _name;
        private TabItem _tabItem;
        private bool isStackTraceLogged;
        private ResourceManager mResourceManager = null;
        private PassphraseConfigurationPlugin mPassphrasePlugin;
        /// <summary>
        /// Refreshed by SelectedDeviceChanged; it is null when the selected device does not
        /// implement ICryptoDevice.
        /// </summary>
        public ICryptoDevice device;
        private List<PassphraseIDEntity> mPassphraseIDs;
        private PassphraseIDEntity mPassphraseID;
        private string mPassphrase;

        #endregion Private Members
        #region Public Members
        public List<PassphraseIDEntity> PassphraseIDs
        {
            get
            {
                return mPassphraseIDs;
            }
            set
            {
                if (value != mPassphraseIDs)
                {
                    mPassphraseIDs = value;
                    NotifyPropertyChange("PassphraseIDs");
                }
            }
        }

        public PassphraseIDEntity PassphraseID
        {
            get
            {
                return mPassphraseID;
            }
            set
            {
                if (value != mPassphraseID)
                {
                    mPassphraseID = value;
                    NotifyPropertyChange("PassphraseID");
                }
            }
        }

        public string Passphrase
        {
            get
            {
                return mPassphrase;
            }
            set
            {
                if (value != mPassphrase)
                {
                    mPassphrase = value;
                    NotifyPropertyChange("Passphrase");
                }
            }
        }
        #endregion Public Members

        /// <summary>
        /// The TabItem wraps this control as its content and starts out selected. The slot list is
        /// filled before InitializeComponent so it is already populated when the XAML loads.
        /// DataContext = this makes the control the source of its own bindings.
        /// </summary>
        public PassphraseConfigurationView(PassphraseConfigurationPlugin passphrasePlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("CONFIG_PASSWORD_FEATURE_NAME");
            isStackTraceLogged = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            _tabItem.IsSelected = true;
            mPassphrasePlugin = passphrasePlugin;
            FillPassphraseIDList();
            InitializeComponent();
            
            DataContext = this;
        }

        /// <summary>
        /// Builds one entry per PassphraseId name, labelled by the resource string keyed by that
        /// same name, which is null if the key is missing. The items are added after the setter has
        /// already fired for the empty list, so the explicit notification afterwards tells bindings
        /// that the contents changed.
        /// </summary>
        private void FillPassphraseIDList()
        {
            PassphraseIDs = new List<PassphraseIDEntity>();
            foreach (string passphraseIdStr in Enum.GetNames(typeof(PassphraseId)))
            {
                PassphraseId passphraseId = (PassphraseId)Enum.Parse(typeof(PassphraseId), passphraseIdStr);
                PassphraseIDs.Add(new PassphraseIDEntity(passphraseId, mResourceManager.GetString(passphraseId.ToString())));
            }
            NotifyPropertyChange("PassphraseIDs");
        }

        #region ITabItemFeature
        /// <summary>
        /// Looks up ICryptoDevice by its simple name on the runtime type, so the cast below only
        /// runs on devices that implement it. Such a device still qualifies only if it reports its
        /// passphrase as configurable.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type cryptoDeviceInterface = ralsalioDevice.GetType().GetInterface("ICryptoDevice");
            if (cryptoDeviceInterface == null)
            {
                return false;
            }
            return ((ICryptoDevice)ralsalioDevice).isPassphraseConfigurable();
        }

        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        public void SelectedDeviceChanged()
        {
            // Leaves the whole control disabled unless the host's current selection is an
            // ICryptoDevice that allows passphrase configuration. The device field keeps this
            // lookup result either way, so a later click sees null when the selection is not a
            // crypto device.
            device = mPassphrasePlugin.PluginHost.GiveSelectedDevice() as ICryptoDevice;
            if (device == null || !device.isPassphraseConfigurable())
            {
                IsEnabled = false;
                return;
            }
            IsEnabled = true;
        }
        #endregion

        private void btn_ChangePassphrase_Click(object sender, RoutedEventArgs e)
        {
            // The finally block always resets the cursor, including on the early returns below.
            // The Normal calls before each message box free it while the dialog is open.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // A validation failure or a missing device ends the handler without any message;
                // the finally block still restores the cursor.
                if (!ValidateUI())
                    return;

                if (device == null)
                    return;

                // The log line is the device name, a space and the serial number, then the
                // changing label and the outcome word, each followed by a semicolon, e.g. Name
                // Serial;label;outcome. If the device is not also a RalsalioDevice, the cast
                // throws and the catch below logs it.
                string log = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("LABEL_PASSPHRASE_CHANGING") + ";";
                // The passphrase is read straight from the password box, not from the bound
                // Passphrase property.
                if (mPassphrasePlugin.ChangePassphrase(device, PassphraseID.ID, pwdPassphrase.Password))
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("INFOMSG_PASSPHRASE_CHANGE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    log = log + mResourceManager.GetString("SUCCESS");
                    mPassphrasePlugin.Result(EnumLogLevel.INFO, log);
                }
                else
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_PASSPHRASE_CHANGE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    log = log + mResourceManager.GetString("FAILED");
                    mPassphrasePlugin.Result(EnumLogLevel.ERROR, log);
                }
                // Runs after either outcome, so the form is reset whether the change succeeded or
                // failed. An exception thrown earlier skips this call and leaves the inputs in
                // place.
                ClearUI();
            }
            catch (System.Exception ex)
            {
                mPassphrasePlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Also restores the normal styles, so error highlighting left by a failed validation does
        /// not linger after a reset.
        /// </summary>
        private void ClearUI()
        {
            PassphraseID = null;
            pwdPassphrase.Password = string.Empty;
            RemoveErrorTemplates();
        }

        private void RemoveErrorTemplates()
        {
            cmbPassphraseID.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            pwdPassphrase.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
        }

        /// <summary>
        /// Both fields are checked independently instead of stopping at the first failure. In one
        /// pass, every invalid field gets its error style and any field that is now valid loses it.
        /// </summary>
        private bool ValidateUI()
        {
            bool isInputValid = true;
            if (cmbPassphraseID.SelectedIndex < 0)
            {
                isInputValid = false;
                cmbPassphraseID.Style = Application.Current.Resources["ErrorComboBoxStyle"] as Style;
            }
            else
            {
                cmbPassphraseID.Style = Application.Current.TryFindResource(typeof(ComboBox)) as Style;
            }

            if (string.IsNullOrEmpty(pwdPassphrase.Password))
            {
                isInputValid = false;
                pwdPassphrase.Style = Application.Current.Resources["ErrorPasswordbox"] as Style;
            }
            else
            {
                pwdPassphrase.Style = Application.Current.Resources["CustomPasswordbox"] as Style;
            }
            return isInputValid;
        }

        /// <summary>
        /// Only resets the form; nothing is written to the device.
        /// </summary>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            ClearUI();
        }
    }
}
