/*
 * Provides the tab that lists the phone profiles stored on the selected device and lets the user
 * read them, add one and delete one. The constructor needs the plugin's PluginHost to be set
 * already, because it calls SelectedDeviceChanged, which asks the host for the selected device and
 * sets IsEnabled and mDevice; the plugin also attaches that same method as the observer for later
 * selection changes. All device access goes through the plugin's GetDeviceVideophoneConfig and
 * SetDeviceVideophoneConfig, and reads, writes and deletes log a "name serial;action;outcome" line
 * through Result. Writes and deletes send the whole profile list, rebuilt from
 * VideoPhoneParameters, and a successful send is followed by a read-back that replaces that list.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;
using System.Windows.Controls;

using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Common.ErrorProvider;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;

namespace JALREVEX.Plugins.VideoSettingsTabFeature
{
    /// <summary>
    /// Interaction logic for VideoPhoneSettingsView.xaml
    /// </summary>
    public partial class VideoPhoneSettingsView : BaseUserControl, ITabItemFeature
    {
        #region Member Fields

        /// <summary>
        /// Represents the _name
        /// </summary>
        private string _name;

        ///<summary>
        /// Represents the tabItem.
        /// </summary>
        private TabItem _tabItem;

        /// <summary>
        /// Represents the Resource manager
        /// </summary>
        private ResourceManager mResourceManager;

        /// <summary>
        /// VideoPhoneSettingsPlugin instance
        /// </summary>
        private VideoPhoneSettingsPlugin mVideoPhoneSettingsPlugin;

        /// <summary>
        /// Represents the current device
        /// </summary>
        private IConfigVideophoneDevice mDevice;

        /// <summary>
        /// List of VideophoneParameters entity class
        /// </summary>
        private List<VideophoneParameters> _videoPhoneParameters;

        /// <summary>
        /// Represents the new VideophoneParameters entity
        /// </summary>
        private VideophoneParameters _newVideoPhone;

        #endregion

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VideoPhoneSettingsView(VideoPhoneSettingsPlugin videoPhoneSettingsPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            mVideoPhoneSettingsPlugin = videoPhoneSettingsPlugin;
            InitializeComponent();
            // Must run after InitializeComponent and before the labels are chosen, since the
            // WaveXP branch below reads mDevice and changes headers of controls created by
            // InitializeComponent.
            this.SelectedDeviceChanged();
            
            // The tab title and the group box headers are fixed here from the device selected at
            // construction time; SelectedDeviceChanged later updates only IsEnabled and mDevice,
            // so these labels stay as set now.
            if (mDevice != null)
            {
                // CanProcess passed, so mDevice is a RalsalioDevice here and this cast is not null.
                if ((mDevice as RalsalioDevice).IsRalsalioWaveXP)
                {
                    //Set the diaplayed names
                    _name = mResourceManager.GetString("CONFIG_AUDIOPHONE_FEATURE_NAME");
                    (newVideoPhonGroupBox.Header as TextBlock).Text = mResourceManager.GetString("NEW_AUDIO_PHONE_TEXT");
                    (VideoPhoneList.Header as TextBlock).Text = mResourceManager.GetString("GROUP_BUTTON_AUDIO");
                }
                else
                {
                    //Set the diaplayed names
                    _name = mResourceManager.GetString("CONFIG_VIDEOPHONE_FEATURE_NAME");
                }
            }
            else
            {
                //Set the diaplayed names
                _name = mResourceManager.GetString("CONFIG_VIDEOPHONE_FEATURE_NAME");

            }

            // The TabItem wraps this control as its content and is handed out unchanged by
            // TabFeatureItem.
            this._tabItem = new TabItem();
            //Set the name in tab.
            this._tabItem.Header = _name;
            // Set the Content in tab.
            this._tabItem.Content = this;
            this._tabItem.IsSelected = true;
            // With the view as its own DataContext, XAML bindings without an explicit source
            // resolve against VideoPhoneParameters and NewVideoPhone.
            this.DataContext = this;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the VideoPhoneParameters 
        /// </summary>
        public List<VideophoneParameters> VideoPhoneParameters
        {
            get { return _videoPhoneParameters; }
            set
            {
                // The comparison is by reference, so only assigning a different list raises the
                // change; adding or removing items in the same List<T> raises nothing.
                if (value == _videoPhoneParameters)
                {
                    return;
                }
                _videoPhoneParameters = value;
                this.NotifyPropertyChange("VideoPhoneParameters");
            }
        }

        /// <summary>
        /// Gets or sets the VideophoneParameters NewVideoPhone
        /// </summary>
        public VideophoneParameters NewVideoPhone
        {
            get { return _newVideoPhone; }
            set
            {
                // A null NewVideoPhone means no insert is in progress; button_Cancel_Click sets it
                // back to null, and button_New_Click assigns a fresh instance.
                if (value == _newVideoPhone)
                {
                    return;
                }
                _newVideoPhone = value;
                this.NotifyPropertyChange("NewVideoPhone");
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get the Tab item
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return this._tabItem; }
        }

        /// <summary>
        /// Enables/disables the View 
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // A null device fails the "is" test, so the whole check returns false without touching
            // the other two properties.
            return (ralsalioDevice is IConfigVideophoneDevice &&
                    ralsalioDevice.CertificateSource != CertificateSource.None &&
                    ralsalioDevice.SupportsVideophoneConfiguration);
        }

        /// <summary>
        /// Method to set current device to enable etc.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // Called once from the constructor and then by the host on every selection change.
            var ralsalioDevice = mVideoPhoneSettingsPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = CanProcess(ralsalioDevice);
            // mDevice is null whenever the view is disabled, which is what ReadVideoPhoneParameter
            // and BaseUserControl_Loaded test before touching the device; a disabled WPF control
            // also disables its child buttons.
            mDevice = IsEnabled ? ralsalioDevice as IConfigVideophoneDevice : null;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event Handler for Read button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Routed event arguments</param>
        private void button_read_Click(object sender, RoutedEventArgs e)
        {
            // The finally block restores the cursor even when the read throws; the exception is
            // logged instead of reaching the UI.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                RemoveErrorTemplates();
                ReadVideoPhoneParameter();

            }
            catch (Exception ex)
            {
                mVideoPhoneSettingsPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Event Handler for Delete button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Routed event arguments</param>
        private void button_delete_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                RemoveErrorTemplates();
                // Returning here still runs the finally block, so the cursor is restored.
                if(sender == null)
                {
                    return;
                }
                Button button = sender as Button;

                // The delete button's CommandParameter is expected to hold the ListViewItem of its
                // row, whose Content is the profile to remove.
                ListViewItem lstItem = button.CommandParameter as ListViewItem;

                VideophoneParameters item = lstItem.Content as VideophoneParameters;
                if (item == null)
                {
                    return;
                }
                string result = string.Empty;
                EnumLogLevel level;
                // Builds the log prefix, for example "Dev 1234;<delete text>;", to which SUCCESS
                // or FAILED is appended below.
                result = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";"
                            + ((mDevice as RalsalioDevice).IsRalsalioWaveXP ? mResourceManager.GetString("VIDEOPHONE_DELETE_AUDIO") : mResourceManager.GetString("VIDEOPHONE_DELETE")) + ";";

                // The position is taken before removal so a failed write can put the item back in
                // the same place; for example, deleting the second of three profiles gives index
                // 1, the two others are sent, and on failure the item is inserted again at 1.
                int index = VideoPhoneParameters?.IndexOf(item) ?? -1;
                if (VideoPhoneParameters != null && VideoPhoneParameters.Count != 0)
                {
                    // The row is dropped from the local list first; the remaining rows are then
                    // written, and a read-back replaces the list. A failed write puts it back.
                    VideoPhoneParameters.Remove(item);
                }
                // The device receives the complete remaining list rather than a single deletion,
                // so deleting the last profile sends an empty list.
                List<VideophoneParams> videoPhoneParametersToDevice = new List<VideophoneParams>();
                if (VideoPhoneParameters != null && VideoPhoneParameters.Count != 0)
                {
                    foreach (VideophoneParameters record in VideoPhoneParameters)
                    {
                        videoPhoneParametersToDevice.Add(new VideophoneParams() { profileName = record.ProfileName, ipAddress = record.IpAddress, portNumber = record.PortNumber });
                    }
                }

                if (mVideoPhoneSettingsPlugin.SetDeviceVideophoneConfig(mDevice, videoPhoneParametersToDevice))
                {
                    result += mResourceManager.GetString("SUCCESS");
                    level = EnumLogLevel.INFO;
                    // The read-back replaces VideoPhoneParameters with what the device now reports
                    // and refreshes the list view.
                    ReadVideoPhoneParameter();
                    
                    if ((mDevice as RalsalioDevice).IsRalsalioWaveXP)
                    {
                        MessageBox.Show(mResourceManager.GetString("DELETE_SUCCESSFUL_AUDIO"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("DELETE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    result += mResourceManager.GetString("FAILED");
                    level = EnumLogLevel.ERROR;
                    // An index of -1 means the item was not in the list, so there is nothing to
                    // restore.
                    if (index >= 0)
                    {
                        VideoPhoneParameters.Insert(index, item);
                    }
                    if ((mDevice as RalsalioDevice).IsRalsalioWaveXP)
                    {
                        MessageBox.Show(mResourceManager.GetString("DELETE_FAILED_AUDIO"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("DELETE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }

                mVideoPhoneSettingsPlugin.Result(level, result);
            }
            catch (Exception ex)
            {
                mVideoPhoneSettingsPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Event Handler for Write button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Routed event arguments</param>
        private void button_write_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Invalid input returns before anything is sent; the error styles set by
                // ValidateUI stay until RemoveErrorTemplates runs.
                if (!ValidateUI())
                {
                    return;
                }
                string result = string.Empty;
                EnumLogLevel level;
                result = ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";"
                            + ((mDevice as RalsalioDevice).IsRalsalioWaveXP ? mResourceManager.GetString("LOAD_CONFIG_AUDIOPHONE") : mResourceManager.GetString("LOAD_CONFIG_VIDEOPHONE")) + ";";
                // Only the profiles held in VideoPhoneParameters are copied, and those are the
                // ones that passed the read filter in ReadVideoPhoneParameter; the new profile is
                // appended after them.
                List<VideophoneParams> videoPhoneParametersToDevice = new List<VideophoneParams>();
                if (VideoPhoneParameters != null && VideoPhoneParameters.Count != 0)
                {
                    foreach (VideophoneParameters record in VideoPhoneParameters)
                    {
                        videoPhoneParametersToDevice.Add(new VideophoneParams() { profileName = record.ProfileName, ipAddress = record.IpAddress, portNumber = record.PortNumber });
                    }
                }
                // Add the New record created to Device.
                videoPhoneParametersToDevice.Add(new VideophoneParams(NewVideoPhone.ProfileName, NewVideoPhone.IpAddress, NewVideoPhone.PortNumber));

                if (mVideoPhoneSettingsPlugin.SetDeviceVideophoneConfig(mDevice, videoPhoneParametersToDevice))
                {
                    result += mResourceManager.GetString("SUCCESS");
                    level = EnumLogLevel.INFO;
                    ReadVideoPhoneParameter();
                    if((mDevice as RalsalioDevice).IsRalsalioWaveXP)
                    {
                        MessageBox.Show(mResourceManager.GetString("WRITE_SUCCESSFUL_AUDIO"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("WRITE_SUCCESSFUL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    result += mResourceManager.GetString("FAILED");
                    level = EnumLogLevel.ERROR;
                    if ((mDevice as RalsalioDevice).IsRalsalioWaveXP)
                    {
                        MessageBox.Show(mResourceManager.GetString("WRITE_FAILED_AUDIO"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        MessageBox.Show(mResourceManager.GetString("WRITE_FAILED"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                mVideoPhoneSettingsPlugin.Result(level, result);
                // The entry fields are reset after a failed write as well as after a successful
                // one, with the port text set back to "0".
                this.textboxIp4Address.ClearIPBox();
                this.txt_ProfileName.Text = string.Empty;
                this.txt_PortNumber.Text = "0";
            }
            catch (Exception ex)
            {
                mVideoPhoneSettingsPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Event Handler for New button.
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Routed event arguments</param>
        private void button_New_Click(object sender, RoutedEventArgs e)
        {
            RemoveErrorTemplates();
            // At most 20 profiles are allowed: with 20 already listed the insert is refused, and
            // with 19 the later write sends 20.
            if (this.VideoPhoneParameters != null && this.VideoPhoneParameters.Count >= 20)
            {
                MessageBox.Show(mResourceManager.GetString("ERROR_OUT_OF_RANGE"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            this.NewVideoPhone = new VideophoneParameters();
            // Clears the IPv4 box so no address from an earlier entry is carried into the new
            // profile.
            this.textboxIp4Address.IPAddress = string.Empty;
            SetInsertView();
        }

        /// <summary>
        /// Event handler for Cancel Button
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Routed event arguments</param>
        private void button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Dropping NewVideoPhone discards the unsaved entry before the input group box is
            // hidden.
            this.NewVideoPhone = null;
            SetDisplayView();
        }

        /// <summary>
        /// Method called when Entire UI gets loaded
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Routed event arguments</param>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //if UI is getting Displayed and Tab is already selected
            if (this._tabItem.IsSelected && this.mDevice != null)
            {
                // The device is read only when this tab is already selected and a supported device
                // is set; WPF can raise Loaded more than once, and each time it triggers a fresh
                // read.
                GeneralMethods.CursorAnimation(CusorState.Wait);
                try
                {
                    RemoveErrorTemplates();
                    ReadVideoPhoneParameter();
                }
                catch (Exception ex)
                {
                    mVideoPhoneSettingsPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                }
                finally
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                }
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Method to modify layout to Display mode.
        /// </summary>
        private void SetDisplayView()
        {
            // Collapsed hides the input group box and frees its layout space, leaving only the
            // list.
            this.newVideoPhonGroupBox.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Method to modify layout to Insert mode.
        /// </summary>
        private void SetInsertView()
        {
            this.newVideoPhonGroupBox.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Method to Load the profile data from device into the list.
        /// </summary>
        private void ReadVideoPhoneParameter()
        {
            // Without a supported device the method returns without reading, logging or changing
            // the view.
            if (mDevice == null)
            {
                return;
            }
            string result = string.Empty;
            EnumLogLevel level;
            
            result =  ((RalsalioDevice)mDevice).Name + " " + ((RalsalioDevice)mDevice).SerialNumber + ";"
                    + ((mDevice as RalsalioDevice).IsRalsalioWaveXP ? mResourceManager.GetString("RETRIEVE_CONFIG_VIDEOPHONE_AUDIO") : mResourceManager.GetString("RETRIEVE_CONFIG_VIDEOPHONE")) + ";";

            List<VideophoneParams> videoPhoneParameterFromDevice;
            if (mVideoPhoneSettingsPlugin.GetDeviceVideophoneConfig(mDevice, out videoPhoneParameterFromDevice))
            {
                result += mResourceManager.GetString("SUCCESS");
                level = EnumLogLevel.INFO;
                // A new list is assigned before it is filled, so the property change fires while
                // it is still empty; List<T> raises no item notifications, which is why
                // lstVideoDevice is refreshed after the loop.
                VideoPhoneParameters = new List<VideophoneParameters>();
                foreach (VideophoneParams record in videoPhoneParameterFromDevice)
                {
                    //display if parameter value is not null
                    if (record != null && record.ipAddress != "::" && record.portNumber != 0) //waveXP
                    {
                        VideoPhoneParameters.Add(new VideophoneParameters()
                        {
                            ProfileName = record.profileName,
                            IpAddress = record.ipAddress,
                            PortNumber = record.portNumber
                        });
                    }
                }
                //Refresh the UI List
                lstVideoDevice.Items.Refresh();
            }
            else
            {
                // On failure the previous list is kept unchanged, but the view still returns to
                // display mode and the failure is logged.
                result += mResourceManager.GetString("FAILED");
                level = EnumLogLevel.ERROR;
            }
            SetDisplayView();
            mVideoPhoneSettingsPlugin.Result(level, result);
        }

        /// <summary>
        /// Method to validate the entry given by the User.
        /// </summary>
        /// <returns>True if valid</returns>
        private bool ValidateUI()
        {
            // Every check below runs even after an earlier one fails, so all invalid fields are
            // marked in a single pass.
            bool isValid = true;
            
            if (this.NewVideoPhone == null || this.mDevice == null)
            {
                isValid = false;
            }
            
            // The profile name must have 1 to 20 characters; a 21-character name is rejected and
            // marked with the error style and tooltip.
            if (string.IsNullOrEmpty(this.NewVideoPhone.ProfileName) || this.NewVideoPhone.ProfileName.Length > 20)
            {
                this.txt_ProfileName.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                this.txt_ProfileName.ToolTip = mResourceManager.GetString("PROFILE_NAME_TOOLTIP");
                isValid = false;
            }
            else
            {
                // TryFindResource with the type as key looks up the implicit TextBox style, which
                // restores the normal appearance.
                this.txt_ProfileName.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                this.txt_ProfileName.ToolTip = mResourceManager.GetString("PROFILE_NAME");
            }

            // IsChecked is a nullable bool, so only an explicit false selects the IPv6 text box;
            // true or null fall through to the IPv4 box.
            if (this.ip4RadioButton.IsChecked == false)
            {
                // For IPv6 the address is taken from NewVideoPhone and checked with
                // RegxValidation.IsValidIP6.
                if (string.IsNullOrEmpty(this.NewVideoPhone.IpAddress) || !RegxValidation.IsValidIP6(this.NewVideoPhone.IpAddress))
                {
                    this.txt_IpAddress.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    this.txt_IpAddress.ToolTip = mResourceManager.GetString("CONFIG_VIDEOPHONE_BAD_PARAM");
                    isValid = false;
                }
                else
                {
                    this.txt_IpAddress.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    this.txt_IpAddress.ToolTip = mResourceManager.GetString("IPADDRESS");
                }
            }
            else
            {
                // For IPv4 the address is taken from the IPBox control itself and checked with
                // RegxValidation.IsValidIP4.
                if (string.IsNullOrEmpty(this.textboxIp4Address.IPAddress) || !RegxValidation.IsValidIP4(this.textboxIp4Address.IPAddress))
                {
                    this.textboxIp4Address.Style = Application.Current.Resources["ErrorIPBoxStyle"] as Style;
                    this.textboxIp4Address.ToolTip = mResourceManager.GetString("CONFIG_VIDEOPHONE_BAD_PARAM");
                    isValid = false;
                }
                else
                {
                    this.textboxIp4Address.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
                    this.textboxIp4Address.ToolTip = mResourceManager.GetString("IPADDRESS");
                }

            }
            uint result;
            // PortNumber is already a uint, so the parse of its own text always succeeds, and the
            // effective test is the range 1 to 65535: 0 and 65536 fail, 5060 passes.
            if (!uint.TryParse(this.NewVideoPhone.PortNumber.ToString(),out result) || this.NewVideoPhone.PortNumber== 0 || this.NewVideoPhone.PortNumber > 65535)
            {
                this.txt_PortNumber.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                isValid = false;
            }
            else
            {
                this.txt_PortNumber.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }

            return isValid;
        }

        /// <summary>
        /// To remove Error templates from field if invalid earlier.
        /// </summary>
        private void RemoveErrorTemplates()
        {
            // Resets the four input fields to their default styles, and three of them to their
            // default tooltips; the port field gets no tooltip here because ValidateUI never sets
            // one.
            this.txt_ProfileName.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            this.txt_ProfileName.ToolTip = mResourceManager.GetString("PROFILE_NAME");
            this.txt_IpAddress.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            this.txt_IpAddress.ToolTip = mResourceManager.GetString("IPADDRESS");
            this.textboxIp4Address.Style = Application.Current.TryFindResource(typeof(IPBox)) as Style;
            this.textboxIp4Address.ToolTip = mResourceManager.GetString("IPADDRESS");
            this.txt_PortNumber.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
        }

        /// <summary>
        /// Mehtod to handle Ip address type
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">EventArgs object</param>
        private void ip4RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Switching the address type clears the old address so a value typed for one format is
            // not checked against the other.
            ClearHost1IPAddressValue();
        }

        /// <summary>
        /// Clear the host1 ip address value
        /// </summary>
        private void ClearHost1IPAddressValue()
        {
            // Nothing is cleared unless an insert is in progress, because the address is stored on
            // NewVideoPhone.
            if (this.NewVideoPhone != null)
            {
                try
                {
                    // A failure inside ClearIPBox is swallowed, so the address on NewVideoPhone is
                    // still cleared below.
                    this.textboxIp4Address.ClearIPBox();
                }
                catch
                {
                    //ignore exception.
                }

                this.NewVideoPhone.IpAddress = string.Empty;
            }
        }
        #endregion

    }
}
