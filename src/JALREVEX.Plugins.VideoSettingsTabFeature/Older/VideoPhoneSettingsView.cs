/*
 * Implements the videophone settings tab, which lists the profiles stored on the selected device
 * and lets the user add or delete one. SelectedDeviceChanged sets mDevice and enables or disables
 * the tab. Reading converts the device's VideophoneParams into displayed VideophoneParameters.
 * Every add or delete rebuilds the full list from the displayed entries, writes it back through
 * the plugin, and reads again after success. NewVideoPhone holds the insert form's values; New
 * shows that form's group box, and Cancel or any read hides it. The control is its own
 * DataContext, so bindings resolve against these properties.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JALREVEX.PluginLoader;
using System.Windows.Controls;
using System.Resources;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.Common.ErrorProvider;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using System.Windows;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    /// <summary>
    /// Interaction logic for VideoPhoneSettingsView.xaml
    /// </summary>
    public partial class VideoPhoneSettingsView : BaseUserControl, ITabItemFeature
    {
        private string _name;
        private TabItem _tabItem;
        private System.Resources.ResourceManager mResourceManager;
        private VideoPhoneSettingsPlugin mVideoPhoneSettingsPlugin;
        private IConfigVideophoneDevice mDevice = null;
        /// <summary>
        /// Holds the displayed profiles. A successful read replaces the whole list, and delete
        /// changes it in place.
        /// </summary>
        private List<VideophoneParameters> _videoPhoneParameters;
        private VideophoneParameters _newVideoPhone;

        /// <summary>
        /// The setter notifies only when a different list instance is assigned. In-place Add or
        /// Remove raise no change, so ReadVideoPhoneParameter refreshes the list view itself after
        /// filling a new list.
        /// </summary>
        public List<VideophoneParameters> VideoPhoneParameters
        {
            get { return _videoPhoneParameters; }
            set
            {
                if (value == _videoPhoneParameters) return;
                _videoPhoneParameters = value;
                NotifyPropertyChange("VideoPhoneParameters");
            }
        }

        public VideophoneParameters NewVideoPhone
        {
            get { return _newVideoPhone; }
            set
            {
                if (value == _newVideoPhone) return;
                _newVideoPhone = value;
                NotifyPropertyChange("NewVideoPhone");
            }
        }

        /// <summary>
        /// SelectedDeviceChanged relies on the plugin's PluginHost, which Register sets before this
        /// constructor runs. DataContext is assigned last, after the device has been chosen.
        /// </summary>
        public VideoPhoneSettingsView(VideoPhoneSettingsPlugin videoPhoneSettingsPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("CONFIG_VIDEOPHONE_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            // Because the tab starts out selected, BaseUserControl_Loaded reads from the device as
            // soon as the control loads.
            _tabItem.IsSelected = true;
            mVideoPhoneSettingsPlugin = videoPhoneSettingsPlugin;
            InitializeComponent();
            SelectedDeviceChanged();
            DataContext = this;
        }

        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        /// Matches by interface name through reflection. It returns true when the device's runtime
        /// type implements an interface named IConfigVideophoneDevice.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type t = ralsalioDevice.GetType();
            Type iMulticastGroup = t.GetInterface("IConfigVideophoneDevice");
            if (iMulticastGroup == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Disables the tab when nothing is selected, when the device is an MALite series device,
        /// or when the device lacks the videophone interface. mDevice is reassigned only once the
        /// first check passes.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            var selectedDevice = mVideoPhoneSettingsPlugin.PluginHost.GiveSelectedDevice();
            if (selectedDevice == null || selectedDevice.IsMALiteSeries)
            {
                IsEnabled = false;
                return;
            }
            mDevice = mVideoPhoneSettingsPlugin.PluginHost.GiveSelectedDevice() as IConfigVideophoneDevice;

            if (mDevice == null)
            {
                IsEnabled = false;
                return;
            }
            IsEnabled = true;
        }

        private void button_read_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Busy);
            try
            {
                RemoveErrorTemplates();
                ReadVideoPhoneParameter();
            }
            catch (Exception ex)
            {
                mVideoPhoneSettingsPlugin.Result(EnumLogLevel.LOG_ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Default);
            }
        }

        private void button_delete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Busy);
            try
            {
                RemoveErrorTemplates();
                if (sender == null)
                    return;
                // The delete button's CommandParameter carries its ListViewItem, whose Content is
                // that row's profile. Any other parameter type throws, and the catch below logs
                // the exception.
                VideophoneParameters deleteVideoDevice = ((ListViewItem)((Button)sender).CommandParameter).Content as VideophoneParameters;
                if (deleteVideoDevice == null)
                    return;

                EnumLogLevel level;
                // mDevice is cast to RalsalioDevice for the log; this assumes every
                // IConfigVideophoneDevice is also a RalsalioDevice.
                string log = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("VIDEOPHONE_DELETE") + ";";

                // Captured before the removal below. It is -1 when the list is null or lacks the
                // entry, and then nothing is restored. Example: deleting B from [A, B, C] gives
                // index 1 and sends [A, C]; if the write fails, B goes back in at index 1.
                int index = VideoPhoneParameters?.IndexOf(deleteVideoDevice) ?? -1;
                if (VideoPhoneParameters != null && VideoPhoneParameters.Count != 0)
                {
                    // Removed from the local list first; if the device write then fails, the
                    // entry is put back in its place.
                    VideoPhoneParameters.Remove(deleteVideoDevice);
                }

                // Deleting the last displayed profile sends an empty list.
                List<VideophoneParams> listVideoPhoneParams = new List<VideophoneParams>();

                if (VideoPhoneParameters != null && VideoPhoneParameters.Count != 0)
                {
                    foreach (VideophoneParameters videoDeviceParam in VideoPhoneParameters)
                    {
                        listVideoPhoneParams.Add(new VideophoneParams { profileName = videoDeviceParam.ProfileName, ipAddress = videoDeviceParam.IpAddress, portNumber = videoDeviceParam.PortNumber });
                    }
                }
                if (mVideoPhoneSettingsPlugin.SetDeviceVideophoneConfig(mDevice, listVideoPhoneParams))
                {
                    log += mResourceManager.GetString("SUCCESS");
                    level = EnumLogLevel.LOG_INFORMATION;
                    // After a successful write, the list is reread from the device instead of
                    // keeping the local copy.
                    ReadVideoPhoneParameter();
                    System.Windows.MessageBox.Show(mResourceManager.GetString("DELETE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    log += mResourceManager.GetString("FAILED");
                    level = EnumLogLevel.LOG_ERROR;
                    if (index >= 0)
                        VideoPhoneParameters.Insert(index, deleteVideoDevice);
                    System.Windows.MessageBox.Show(mResourceManager.GetString("DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                mVideoPhoneSettingsPlugin.Result(level, log);
            }
            catch (Exception ex)
            {
                mVideoPhoneSettingsPlugin.Result(EnumLogLevel.LOG_ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Default);
            }
        }

        private void button_write_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Busy);
            try
            {
                // ValidateUI also returns false when no form is open or no device is set, so Write
                // then does nothing.
                bool validUI = ValidateUI();
                if (!validUI)
                    return;
                EnumLogLevel level;
                // The log line has the form "<name> <serial>;<action text>;" and gets SUCCESS or
                // FAILED appended after the write.
                string log = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("LOAD_CONFIG_VIDEOPHONE") + ";";

                List<VideophoneParams> listVideoPhoneParams = new List<VideophoneParams>();

                if (VideoPhoneParameters != null && VideoPhoneParameters.Count != 0)
                {
                    foreach (VideophoneParameters videoDeviceParam in VideoPhoneParameters)
                    {
                        listVideoPhoneParams.Add(new VideophoneParams { profileName = videoDeviceParam.ProfileName, ipAddress = videoDeviceParam.IpAddress, portNumber = videoDeviceParam.PortNumber });
                    }
                }

                // IsChecked is a nullable bool, so both checked and indeterminate count as IPv4,
                // and the address is then copied from the IPv4 box. For IPv6,
                // NewVideoPhone.IpAddress is used as entered.
                if (ip4RadioButton.IsChecked != false)
                    NewVideoPhone.IpAddress = textboxIp4Address.IPAddress;
                // The new profile goes after every displayed one, so the device receives the
                // existing list plus the addition.
                listVideoPhoneParams.Add(new VideophoneParams(NewVideoPhone.ProfileName, NewVideoPhone.IpAddress, NewVideoPhone.PortNumber));

                if (mVideoPhoneSettingsPlugin.SetDeviceVideophoneConfig(mDevice, listVideoPhoneParams))
                {
                    log += mResourceManager.GetString("SUCCESS");
                    level = EnumLogLevel.LOG_INFORMATION;
                    ReadVideoPhoneParameter();
                    System.Windows.MessageBox.Show(mResourceManager.GetString("WRITE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    log += mResourceManager.GetString("FAILED");
                    level = EnumLogLevel.LOG_ERROR;
                    System.Windows.MessageBox.Show(mResourceManager.GetString("WRITE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                // The result is logged once the message box closes, and the input fields are then
                // cleared whether the write succeeded or failed.
                mVideoPhoneSettingsPlugin.Result(level, log);

                //Clear UIElement TextBox
                textboxIp4Address.ClearIPBox();
                txt_ProfileName.Text = string.Empty;
                txt_PortNumber.Text = "0";
            }
            catch (Exception ex)
            {
                mVideoPhoneSettingsPlugin.Result(EnumLogLevel.LOG_ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Default);
            }

        }

        private void button_New_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RemoveErrorTemplates();
            // Adding is refused once 20 or more profiles are displayed. The count covers only the
            // entries kept by the read filter.
            if (VideoPhoneParameters != null && VideoPhoneParameters.Count >= 20)
            {
                System.Windows.MessageBox.Show(mResourceManager.GetString("ERROR_OUT_OF_RANGE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            NewVideoPhone = new VideophoneParameters();
            // A fresh NewVideoPhone and an empty IPv4 box start the form blank before it is shown.
            textboxIp4Address.IPAddress = string.Empty;
            SetInsertView();
        }

        private void button_Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // With NewVideoPhone discarded, a later Write fails validation until New is pressed
            // again.
            NewVideoPhone = null;
            SetDisplayView();
        }

        private void BaseUserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Reads automatically only when this tab is selected and a videophone device has been
            // set.
            if (_tabItem.IsSelected && mDevice != null)
            {
                GeneralMethods.CursorAnimation(CusorState.Busy);
                try
                {
                    RemoveErrorTemplates();
                    ReadVideoPhoneParameter();
                }
                catch (Exception ex)
                {
                    mVideoPhoneSettingsPlugin.Result(EnumLogLevel.LOG_ERROR, string.Empty, ex);
                }
                finally
                {
                    GeneralMethods.CursorAnimation(CusorState.Default);
                }
            }
        }

        private void SetDisplayView()
        {
            // Hidden, unlike Collapsed, keeps the group box's layout space while it is invisible.
            newVideoPhonGroupBox.Visibility = System.Windows.Visibility.Hidden;
        }

        private void SetInsertView()
        {
            newVideoPhonGroupBox.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Returns quietly when there is no device. On success, the list is replaced by a new one
        /// holding only entries that are not null, not at address "::" and not on port 0. On
        /// failure, the old list stays. In both cases the insert form is hidden and the result is
        /// logged.
        /// </summary>
        private void ReadVideoPhoneParameter()
        {
            //Validate Device is not null
            if (mDevice == null)
                return;

            EnumLogLevel level;
            string log = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";" + mResourceManager.GetString("RETRIEVE_CONFIG_VIDEOPHONE") + ";";

            List<VideophoneParams> listVideoDeviceParams;

            if (mVideoPhoneSettingsPlugin.GetDeviceVideophoneConfig(mDevice, out listVideoDeviceParams))
            {
                log += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.LOG_INFORMATION;

                // Assigning the new list raises the change notification while it is still empty,
                // so the Items.Refresh below is what shows the added rows.
                VideoPhoneParameters = new List<VideophoneParameters>();

                foreach (VideophoneParams videoDeviceParam in listVideoDeviceParams)
                {
                    if (videoDeviceParam != null && videoDeviceParam.ipAddress != "::" && videoDeviceParam.portNumber != 0)
                    {
                        VideoPhoneParameters.Add(new VideophoneParameters { ProfileName = videoDeviceParam.profileName, IpAddress = videoDeviceParam.ipAddress, PortNumber = videoDeviceParam.portNumber });
                    }
                }
                lstVideoDevice.Items.Refresh();
            }
            else
            {
                log += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.LOG_ERROR;
            }
            //New video Device Layout
            SetDisplayView();
            mVideoPhoneSettingsPlugin.Result(level, log);
        }

        /// <summary>
        /// Validate Profile, IP
        /// </summary>
        /// <returns></returns>
        private bool ValidateUI()
        {
            // Every field is checked instead of stopping at the first failure, so each invalid box
            // gets the error style and tooltip in one pass.
            bool isValidateUI = true;
            //If null
            if (NewVideoPhone == null || mDevice == null)
            {
                return false;
            }

            // Profile names must have 1 to 20 characters.
            if (string.IsNullOrEmpty(NewVideoPhone.ProfileName) || NewVideoPhone.ProfileName.Length > 20)
            {
                txt_ProfileName.Style = System.Windows.Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                txt_ProfileName.ToolTip = mResourceManager.GetString("PROFILE_NAME_TOOLTIP");
                isValidateUI = false;
            }
            else
            {
                txt_ProfileName.Style = System.Windows.Application.Current.TryFindResource(typeof(TextBox)) as Style;
                txt_ProfileName.ToolTip = mResourceManager.GetString("PROFILE_NAME");
            }
            uint port;

            // Only an explicit false selects IPv6, which validates NewVideoPhone.IpAddress.
            // Checked or indeterminate validates the IPv4 box text instead, matching the choice
            // Write makes.
            if (ip4RadioButton.IsChecked == false)
            {
                if (string.IsNullOrEmpty(NewVideoPhone.IpAddress) || !RegxValidation.IsValidIP6(NewVideoPhone.IpAddress))
                {
                    txt_IpAddress.Style = System.Windows.Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    txt_IpAddress.ToolTip = mResourceManager.GetString("CONFIG_VIDEOPHONE_BAD_PARAM");
                    isValidateUI = false;
                }
                else
                {
                    txt_IpAddress.Style = System.Windows.Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    txt_IpAddress.ToolTip = mResourceManager.GetString("IPADDRESS");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(textboxIp4Address.IPAddress) || !RegxValidation.IsValidIP4(textboxIp4Address.IPAddress))
                {
                    textboxIp4Address.Style = System.Windows.Application.Current.Resources["ErrorIPBoxStyle"] as Style;
                    textboxIp4Address.ToolTip = mResourceManager.GetString("CONFIG_VIDEOPHONE_BAD_PARAM");
                    isValidateUI = false;
                }
                else
                {
                    textboxIp4Address.Style = System.Windows.Application.Current.TryFindResource(typeof(IPBox)) as Style;
                    textboxIp4Address.ToolTip = mResourceManager.GetString("IPADDRESS");
                }
            }

            // Valid ports run from 1 to 65535. For example, 0 or 70000 marks the port box in
            // error.
            if (!uint.TryParse(NewVideoPhone.PortNumber.ToString(), out port) || NewVideoPhone.PortNumber == 0 || NewVideoPhone.PortNumber > 65535)
            {
                txt_PortNumber.Style = System.Windows.Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                isValidateUI = false;
            }
            else
            {
                txt_PortNumber.Style = System.Windows.Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }
            return isValidateUI;
        }

        /// <summary>
        /// Remove Error Template for UIElement Textbox
        /// </summary>
        private void RemoveErrorTemplates()
        {
            // Restores each field's implicit style, looked up by its control type, along with its
            // default tooltip. The port box has no tooltip to reset.
            txt_ProfileName.Style = System.Windows.Application.Current.TryFindResource(typeof(TextBox)) as Style;
            txt_ProfileName.ToolTip = mResourceManager.GetString("PROFILE_NAME");
            txt_IpAddress.Style = System.Windows.Application.Current.TryFindResource(typeof(TextBox)) as Style;
            txt_IpAddress.ToolTip = mResourceManager.GetString("IPADDRESS");
            textboxIp4Address.Style = System.Windows.Application.Current.TryFindResource(typeof(IPBox)) as Style;
            textboxIp4Address.ToolTip = mResourceManager.GetString("IPADDRESS");
            txt_PortNumber.Style = System.Windows.Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        private void ip4RadioButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Switching the address family clears the address entered so far.
            ClearHost1IPAddressValue();
        }

        /// <summary>
        /// Acts only while the insert form holds a NewVideoPhone. Any exception from ClearIPBox is
        /// ignored, so NewVideoPhone.IpAddress is still emptied.
        /// </summary>
        private void ClearHost1IPAddressValue()
        {
            if (NewVideoPhone != null)
            {
                try
                {
                    textboxIp4Address.ClearIPBox();
                }
                catch { }
                NewVideoPhone.IpAddress = string.Empty;
            }
        }
    }
}
