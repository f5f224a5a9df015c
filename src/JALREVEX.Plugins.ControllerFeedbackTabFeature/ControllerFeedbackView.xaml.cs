/*
 * A WPF user control, shown as its own tab, that reads the controller feedback settings of the
 * selected device and writes them back. It covers a common part and three transports: IP, serial
 * and Wiegand. Values move as string keys through the plugin's GetDeviceKey and SetDeviceKey, plus
 * a separate serial-port config call. The control is its own DataContext, so the XAML binds
 * straight to the properties below. Many property setters cascade into other properties and also
 * toggle named controls directly, so the order of assignments decides what the user sees.
 * SelectedDeviceChanged must run first; the Loaded handler and the Read and Write buttons all rely
 * on the device and flags it stores.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using JALREVEX.PluginLoader;
using JALREVEX.Device;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Interfaces;
using JALREVEX.Plugins.ControllerFeedbackTabFeature.Resources;

namespace JALREVEX.Plugins.ControllerFeedbackTabFeature
{
    /// <summary>
    /// Interaction logic for ControllerFeedbackView.xaml
    /// </summary>
    public partial class ControllerFeedbackView : BaseUserControl, ITabItemFeature
    {
        #region member variables

        /// <summary>
        /// Owning plugin; every device read, write and log entry goes through it.
        /// </summary>
        private ControllerFeedbackPlugin mControllerFeedbackPlugin;
        /// <summary>
        /// Set only when the selected device passed CanProcess, otherwise null; the read and write
        /// methods use a null value as their signal to do nothing.
        /// </summary>
        private IConfigDevice device;
        /// <summary>
        /// Same object as device, seen through the communication-layer interface; it is passed to
        /// the serial config get and set calls.
        /// </summary>
        private IConfigCommLayersDevice deviceCommunication;
        /// <summary>
        /// Tab that hosts this control; it is built in the constructor and handed out through
        /// TabFeatureItem.
        /// </summary>
        private TabItem _tabItem;

        /// <summary>
        /// Refreshed on each device change. When false, ReadSerialSettings does nothing and
        /// WriteSerialSettings returns false.
        /// </summary>
        private bool isSerialConfigurable = false;
        /// <summary>
        /// True when the selected device is an ILegacyDevice; the common, IP and Wiegand readers
        /// then return without reading anything.
        /// </summary>
        private bool isMA2G = false;

        /// <summary>
        /// Chosen transport: 1 is IP, 2 is serial, 3 is Wiegand; any other value leaves every
        /// transport group collapsed.
        /// </summary>
        private int mFeedbackInterface;
        private int mKeypadPassthruTimeout;

        private bool mIPExpanderEnabled;
        private bool mIPSendRemoteMessge;
        private int mIPRemoteMessageMode;

        private string mIPAddress_Host1;
        private bool mIPIsHost1Enabled;
        private int mIPPort_Host1;
        private int mIPProtocol_Host1;
        private int mIPTimeout_Host1;

        private bool mIPIsHost2Enabled;
        private string mIPAddress_Host2;
        private int mIPPort_Host2;
        private int mIPProtocol_Host2;
        private int mIPTimeout_Host2;
        private bool mIPIsHostOnNoResponse;

        private bool mSerialExpanderEnabled;
        private bool mSerialSendRemoteMessge;
        private int mReplyTimeout;
        private bool mIsVisiblePreCheckPanelState;
        private bool mIsVisibleReplyTimeout;

        private bool mWiegandExpanderEnabled;
        private int mWiegandFeedbackLines;
        private int mWiegandTimeout;
        private int mWiegandPanelMode;
        private bool mWiegandIsOnelineSettingsVisible;
        private bool mPreCheckPanelState;
        private bool mWiegandConsiderTimeoutAsReject;
        private bool mWiegandIsTimeoutAsRejectEnabled;
        private bool mWiegandIsPINEnabled;

        private int mWiegandGranted;
        private int mWiegandGrantedPulseWidth;
        private int mWiegandGrantedPulseInterval;
        private bool mWiegandIsGrantedPulseEnabled;

        private int mWiegandDenied;
        private int mWiegandDeniedPulseWidth;
        private int mWiegandDeniedPulseInterval;
        private bool mWiegandIsDeniedPulseEnabled;

        private int mWiegandPIN;
        private int mWiegandPINPulseWidth;
        private int mWiegandPINPulseInterval;
        private bool mWiegandIsPINPulseEnabled;

        #endregion


        #region propertys
        /// <summary>
        /// The setter has no equality check, so assigning the same value still resets the groups
        /// and raises the notification.
        /// </summary>
        public int FeedbackInterface
        {
            get => mFeedbackInterface;
            set
            {
                mFeedbackInterface = value;
                // All three groups are disabled and collapsed first, so at most one of them ends
                // up open after the switch below.
                IPExpanderEnabled = false;
                expControllerFeedbackIP.IsExpanded = false;
                SerialExpanderEnabled = false;
                expControllerFeedbackSerial.IsExpanded = false;
                WiegandExpanderEnabled = false;
                expControllerFeedbackWiegand.IsExpanded = false;
                switch (value)
                {
                    // For example, value 1 with the mode set to Backup opens the IP group, turns
                    // on sending and enables both host 1 and host 2.
                    case 1:
                        IPExpanderEnabled = true;
                        expControllerFeedbackIP.IsExpanded = true;
                        IPSendRemoteMessge = true;
                        IPIsHost1Enabled = true;
                        // Host 2 applies only in Repeat or Backup mode; in any other mode its
                        // fields stay disabled.
                        IPIsHost2Enabled = ((mIPRemoteMessageMode == (int)RemoteMessageTypes.Repeat) || (mIPRemoteMessageMode == (int)RemoteMessageTypes.Backup));
                        break;
                    case 2:
                        SerialExpanderEnabled = true;
                        expControllerFeedbackSerial.IsExpanded = true;
                        SerialSendRemoteMessge = true;
                        // Set directly here because the SerialSendRemoteMessge setter only updates
                        // the grid when its value changes, and it may already be true.
                        grdSerialSettings.IsEnabled = true;
                        break;
                    case 3:
                        WiegandExpanderEnabled = true;
                        expControllerFeedbackWiegand.IsExpanded = true;
                        break;
                    // Covers 0, the -1 that never comes from this file's reader, and any unknown
                    // number; all groups stay closed.
                    default:
                        break;
                }
                NotifyPropertyChange("FeedbackInterface");
            }
        }
        public int KeypadPassthruTimeout
        {
            get => mKeypadPassthruTimeout;
            set
            {
                mKeypadPassthruTimeout = value;
                NotifyPropertyChange("KeypadPassthruTimeout");
            }
        }

        /// <summary>
        /// Enables the IP group. It also tells the Write button whether the IP keys should be
        /// validated and written.
        /// </summary>
        public bool IPExpanderEnabled 
        {
            get => mIPExpanderEnabled;
            set
            {
                if (value != mIPExpanderEnabled)
                {
                    mIPExpanderEnabled = value;
                    NotifyPropertyChange("IPExpanderEnabled");
                }
            }
        }
        /// <summary>
        /// Master switch for IP sending. It drives the enabled state of both host blocks.
        /// </summary>
        public bool IPSendRemoteMessge 
        {
            get => mIPSendRemoteMessge;
            set
            {
                if (value != mIPSendRemoteMessge)
                {
                    mIPSendRemoteMessge = value;
                    // Turning sending on enables host 1 always and host 2 only in Repeat or Backup
                    // mode; in other modes host 2 keeps its current enabled state.
                    if (mIPSendRemoteMessge)
                    {
                        IPIsHost1Enabled = true;
                        if ((mIPRemoteMessageMode == (int)RemoteMessageTypes.Repeat) || (mIPRemoteMessageMode == (int)RemoteMessageTypes.Backup))
                        {
                            IPIsHost2Enabled = true;
                        }
                    }
                    else
                    {
                        IPIsHost1Enabled = false;
                        IPIsHost2Enabled = false;
                    }
                  
                    NotifyPropertyChange("IPSendRemoteMessge");
                }

            }
        }
        /// <summary>
        /// A mode change recomputes host 2 availability, which needs both a Repeat or Backup mode
        /// and IP sending switched on.
        /// </summary>
        public int IPRemoteMessageMode 
        {
            get => mIPRemoteMessageMode;
            set
            {
                if (value != mIPRemoteMessageMode)
                {
                    mIPRemoteMessageMode = value;
                    IPIsHost2Enabled = (((IPRemoteMessageMode == (int)RemoteMessageTypes.Repeat) || (IPRemoteMessageMode == (int)RemoteMessageTypes.Backup)) && IPSendRemoteMessge);
                    NotifyPropertyChange("IPRemoteMessageMode");
                }

            }
        }
        public string IPAddress_Host1 
        {
            get => mIPAddress_Host1;
            set
            {
                mIPAddress_Host1 = value;
                NotifyPropertyChange("IPAddress_Host1");
            }
        }
        public bool IPIsHost1Enabled
        {
            get => mIPIsHost1Enabled;
            set
            {
                if (value != mIPIsHost1Enabled)
                {
                    mIPIsHost1Enabled = value;
                    NotifyPropertyChange("IPIsHost1Enabled");
                }
            }
        }
        public int IPPort_Host1 
        {
            get => mIPPort_Host1;
            set
            {
                mIPPort_Host1 = value;
                NotifyPropertyChange("IPPort_Host1");
            }
        }
        /// <summary>
        /// Protocol index for host 1; the reader stores -1 here when the device value does not
        /// parse.
        /// </summary>
        public int IPProtocol_Host1 
        {
            get => mIPProtocol_Host1;
            set
            {
                if(value != mIPProtocol_Host1)
                {
                    mIPProtocol_Host1 = value;
                    NotifyPropertyChange("IPProtocol_Host1");
                }
               
            }
        }
        public int IPTimeout_Host1 
        {
            get => mIPTimeout_Host1;
            set
            {
                mIPTimeout_Host1 = value;
                NotifyPropertyChange("IPTimeout_Host1");
            }
        }

        public bool IPIsHost2Enabled
        {
            get => mIPIsHost2Enabled;
            set
            {
                if (value != mIPIsHost2Enabled)
                {
                    mIPIsHost2Enabled = value;
                    NotifyPropertyChange("IPIsHost2Enabled");
                }
            }
        }
        public string IPAddress_Host2 
        {
            get => mIPAddress_Host2;
            set
            {
                mIPAddress_Host2 = value;
                NotifyPropertyChange("IPAddress_Host2");
            }
        }
        public int IPPort_Host2 
        {
            get => mIPPort_Host2;
            set
            {
                mIPPort_Host2 = value;
                NotifyPropertyChange("IPPort_Host2");
            }
        }
        public int IPProtocol_Host2 
        {
            get => mIPProtocol_Host2;
            set
            {
                if(value != mIPProtocol_Host2)
                {
                    mIPProtocol_Host2 = value;
                    NotifyPropertyChange("IPProtocol_Host2");
                }
            }
        }
        public int IPTimeout_Host2 
        {
            get => mIPTimeout_Host2;
            set
            {
                mIPTimeout_Host2 = value;
                NotifyPropertyChange("IPTimeout_Host2");
            }
        }
        /// <summary>
        /// When set, the write sends the key host_on_no_response as "1", otherwise as "0".
        /// </summary>
        public bool IPIsHostOnNoResponse 
        {
            get => mIPIsHostOnNoResponse;
            set
            {
                if (value != mIPIsHostOnNoResponse)
                {
                    mIPIsHostOnNoResponse = value;
                    NotifyPropertyChange("IPIsHostOnNoResponse");
                }
            }
        }

        /// <summary>
        /// Enables the serial group and gates serial validation and writing in the Write button
        /// handler.
        /// </summary>
        public bool SerialExpanderEnabled
        {
            get => mSerialExpanderEnabled;
            set
            {
                if (value != mSerialExpanderEnabled)
                {
                    mSerialExpanderEnabled = value;
                    NotifyPropertyChange("SerialExpanderEnabled");
                }
            }
        }
        /// <summary>
        /// Besides notifying, this setter enables or disables the serial settings grid, so the grid
        /// always follows the send flag whenever the flag changes.
        /// </summary>
        public bool SerialSendRemoteMessge 
        {
            get => mSerialSendRemoteMessge;
            set
            {
                if (value != mSerialSendRemoteMessge)
                {
                    mSerialSendRemoteMessge = value;
                    grdSerialSettings.IsEnabled = mSerialSendRemoteMessge;
                    NotifyPropertyChange("SerialSendRemoteMessge");
                }
            }
        }
        /// <summary>
        /// Written and read only while IsVisibleReplyTimeout is true.
        /// </summary>
        public int ReplyTimeout 
        {
            get => mReplyTimeout;
            set
            {
                mReplyTimeout = value;
                NotifyPropertyChange("ReplyTimeout");
            }
        }
        /// <summary>
        /// Decides whether the pre-check panel state key is read and written; WiegandFeedbackLines
        /// sets it.
        /// </summary>
        public bool IsVisiblePreCheckPanelState
        {
            get => mIsVisiblePreCheckPanelState;
            set
            {
                mIsVisiblePreCheckPanelState = value;
                NotifyPropertyChange("IsVisiblePreCheckPanelState");
            }
        }
        /// <summary>
        /// Computed in the Loaded handler from device series and version, and checked by both the
        /// serial read and the serial write.
        /// </summary>
        public bool IsVisibleReplyTimeout
        {
            get => mIsVisibleReplyTimeout;
            set
            {
                mIsVisibleReplyTimeout = value;
                NotifyPropertyChange("IsVisibleReplyTimeout");
            }
        }

        /// <summary>
        /// Enables the Wiegand group; the Write button writes Wiegand keys only while this is true.
        /// </summary>
        public bool WiegandExpanderEnabled
        {
            get => mWiegandExpanderEnabled;
            set
            {
                if (value != mWiegandExpanderEnabled)
                {
                    mWiegandExpanderEnabled = value;
                    NotifyPropertyChange("WiegandExpanderEnabled");
                }
            }
        }
        /// <summary>
        /// Stored zero-based: the device key holds this value plus one, so 0 means a single
        /// feedback line.
        /// </summary>
        public int WiegandFeedbackLines 
        {
            get => mWiegandFeedbackLines;
            set
            {
                mWiegandFeedbackLines = value;
                // Single-line mode shows the one-line settings and reapplies the Denied choice
                // from the combo box. That replay re-runs the Denied setter, which sets whether
                // timeout-as-reject can be edited.
                if(WiegandFeedbackLines == 0) //Single Message Mode.
                {
                    WiegandIsOnelineSettingsVisible = true;
                    WiegandDenied = cmbWiegandDenied.SelectedIndex;
                    IsVisiblePreCheckPanelState = false;
                }
                else
                {
                    WiegandIsOnelineSettingsVisible = false;
                    // Any other value, including the -1 the reader stores for a bad key, shows
                    // pre-check only when the device supports it. Timeout-as-reject stays
                    // editable.
                    IsVisiblePreCheckPanelState = device.SupportsPreCheckPanelState;
                    WiegandIsTimeoutAsRejectEnabled = true;
                }
                NotifyPropertyChange("WiegandFeedbackLines");
            }
        }
        public int WiegandTimeout 
        {
            get => mWiegandTimeout;
            set
            {
                mWiegandTimeout = value;
                NotifyPropertyChange("WiegandTimeout");
            }
        }
        /// <summary>
        /// Stored zero-based, like the line count; the write adds one before sending the panel
        /// mode.
        /// </summary>
        public int WiegandPanelMode 
        {
            get => mWiegandPanelMode;
            set
            {
                if (value != mWiegandPanelMode)
                {
                    mWiegandPanelMode = value;
                    // Emulation mode enables the PIN combo box and PIN pulse fields. It then
                    // replays the combo's current PIN choice through the WiegandPIN setter, which
                    // reads pulse values again for pulse choices.
                    if (WiegandPanelMode == (int)WiegandPanelModes.Emulation)
                    {
                        cmbWiegandPIN.IsEnabled = true;
                        WiegandIsPINPulseEnabled = true;
                        WiegandPIN = cmbWiegandPIN.SelectedIndex;
                    }
                    else
                    {
                        // Outside Emulation the PIN selection is locked. The PIN pulse fields are
                        // disabled even if a pulse option was chosen.
                        cmbWiegandPIN.IsEnabled = false;
                        WiegandIsPINPulseEnabled = false;
                    }
                    NotifyPropertyChange("WiegandPanelMode");
                }
            }
        }
        public bool WiegandIsOnelineSettingsVisible
        {
            get => mWiegandIsOnelineSettingsVisible;
            set
            {
                if (value != mWiegandIsOnelineSettingsVisible)
                {
                    mWiegandIsOnelineSettingsVisible = value;
                    NotifyPropertyChange("WiegandIsOnelineSettingsVisible");
                }
            }
        }
        public bool PreCheckPanelState
        {
            get => mPreCheckPanelState;
            set
            {
                if (value != mPreCheckPanelState)
                {
                    mPreCheckPanelState = value;
                    NotifyPropertyChange("PreCheckPanelState");
                }
            }
        }
        /// <summary>
        /// Sent as timeout_as_reject, "1" for true and "0" for false.
        /// </summary>
        public bool WiegandConsiderTimeoutAsReject 
        {
            get => mWiegandConsiderTimeoutAsReject;
            set
            {
                if (value != mWiegandConsiderTimeoutAsReject)
                {
                    mWiegandConsiderTimeoutAsReject = value;
                    NotifyPropertyChange("WiegandConsiderTimeoutAsReject");
                }
            }
        }
        public bool WiegandIsTimeoutAsRejectEnabled
        {
            get => mWiegandIsTimeoutAsRejectEnabled;
            set
            {
                if (value != mWiegandIsTimeoutAsRejectEnabled)
                {
                    mWiegandIsTimeoutAsRejectEnabled = value;
                    NotifyPropertyChange("WiegandIsTimeoutAsRejectEnabled");
                }
            }
        }
        public bool WiegandIsPINEnabled
        {
            get => mWiegandIsPINEnabled;
            set
            {
                if (value != mWiegandIsPINEnabled)
                {
                    mWiegandIsPINEnabled = value;
                    NotifyPropertyChange("WiegandIsPINEnabled");
                }
            }
        }

        /// <summary>
        /// Maps the Granted choice to a width and interval pair. None gives width None and interval
        /// LowToHigh; ActiveLow gives width LowToHigh and interval None.
        /// ReadWiegandGrantedConfiguration applies the same pairs in reverse.
        /// </summary>
        public int WiegandGranted 
        {
            get => mWiegandGranted;
            set
            {
                if (value != mWiegandGranted)
                {
                    mWiegandGranted = value;
                    if (WiegandGranted == (int)WiegandDeniedGranted.None)
                    {
                        WiegandGrantedPulseWidth = (int)WiegandLevelTransitions.None;
                        WiegandGrantedPulseInterval = (int)WiegandLevelTransitions.LowToHigh;
                        WiegandIsGrantedPulseEnabled = false;
                    }
                    else if (WiegandGranted == (int)WiegandDeniedGranted.ActiveLow)
                    {
                        WiegandGrantedPulseWidth = (int)WiegandLevelTransitions.LowToHigh;
                        WiegandGrantedPulseInterval = (int)WiegandLevelTransitions.None;
                        WiegandIsGrantedPulseEnabled = false;
                    }
                    else 
                    {
                        GetGrantedPulseWidth();
                        GetGrantedPulseInterval();
                        WiegandIsGrantedPulseEnabled = true;
                    }
                    NotifyPropertyChange("WiegandGranted");
                }
            }
        }
        public int WiegandGrantedPulseWidth 
        {
            get => mWiegandGrantedPulseWidth;
            set
            {
                mWiegandGrantedPulseWidth = value;
                NotifyPropertyChange("WiegandGrantedPulseWidth");
            }
        }
        public int WiegandGrantedPulseInterval 
        {
            get => mWiegandGrantedPulseInterval;
            set
            {
                mWiegandGrantedPulseInterval = value;
                NotifyPropertyChange("WiegandGrantedPulseInterval");
            }
        }
        public bool WiegandIsGrantedPulseEnabled
        {
            get => mWiegandIsGrantedPulseEnabled;
            set
            {
                if (value != mWiegandIsGrantedPulseEnabled)
                {
                    mWiegandIsGrantedPulseEnabled = value;
                    NotifyPropertyChange("WiegandIsGrantedPulseEnabled");
                }
            }
        }
        
        /// <summary>
        /// Unlike Granted, this setter has no equality check, so replaying the same value re-runs
        /// the mapping and rereads the device.
        /// </summary>
        public int WiegandDenied 
        {
            get => mWiegandDenied;
            set
            {
                mWiegandDenied = value;

                // None uses the dedicated Denied pulse enums rather than WiegandLevelTransitions.
                // In single-line mode it is the only choice that leaves timeout-as-reject
                // editable.
                if (WiegandDenied == (int)WiegandDeniedGranted.None)
                {
                    WiegandDeniedPulseWidth = (int)WiegandDeniedPulseWidthValues.None;
                    WiegandDeniedPulseInterval = (int)WiegandDeniedPulseIntervalValues.None;
                    WiegandIsDeniedPulseEnabled = false;
                    if (WiegandFeedbackLines == 0)
                        WiegandIsTimeoutAsRejectEnabled = true;
                }
                else if (WiegandDenied == (int)WiegandDeniedGranted.ActiveLow)
                {
                    WiegandDeniedPulseWidth = (int)WiegandLevelTransitions.None;
                    WiegandDeniedPulseInterval = (int)WiegandLevelTransitions.LowToHigh;
                    WiegandIsDeniedPulseEnabled = false;
                    if (WiegandFeedbackLines == 0)
                        WiegandIsTimeoutAsRejectEnabled = false;
                }
                else if (WiegandDenied == (int)WiegandDeniedGranted.ActiveHigh)
                {
                    WiegandDeniedPulseWidth = (int)WiegandLevelTransitions.LowToHigh;
                    WiegandDeniedPulseInterval = (int)WiegandLevelTransitions.None;
                    WiegandIsDeniedPulseEnabled = false;
                    if (WiegandFeedbackLines == 0)
                        WiegandIsTimeoutAsRejectEnabled = false;
                }
                else
                {
                    GetDeniedPulseWidth();
                    GetDeniedPulseInterval();
                    WiegandIsDeniedPulseEnabled = true;
                    if (WiegandFeedbackLines == 0)
                        WiegandIsTimeoutAsRejectEnabled = false;
                }
                NotifyPropertyChange("WiegandDenied");
            }
            
        }
        public int WiegandDeniedPulseWidth 
        {
            get => mWiegandDeniedPulseWidth;
            set
            {
                mWiegandDeniedPulseWidth = value;
                NotifyPropertyChange("WiegandDeniedPulseWidth");
            }
        }
        public int WiegandDeniedPulseInterval 
        {
            get => mWiegandDeniedPulseInterval;
            set
            {
                mWiegandDeniedPulseInterval = value;
                NotifyPropertyChange("WiegandDeniedPulseInterval");
            }
        }
        public bool WiegandIsDeniedPulseEnabled
        {
            get => mWiegandIsDeniedPulseEnabled;
            set
            {
                if (value != mWiegandIsDeniedPulseEnabled)
                {
                    mWiegandIsDeniedPulseEnabled = value;
                    NotifyPropertyChange("WiegandIsDeniedPulseEnabled");
                }
            }
        }
        
        /// <summary>
        /// Same mapping as Granted, without an equality check. For a pulse choice, the pulse fields
        /// are enabled only when the panel mode is Emulation.
        /// </summary>
        public int WiegandPIN 
        {
            get => mWiegandPIN;
            set
            {
                mWiegandPIN = value;
                if (WiegandPIN == (int)WiegandDeniedGranted.None)
                {
                    WiegandPINPulseWidth = (int)WiegandLevelTransitions.None;
                    WiegandPINPulseInterval = (int)WiegandLevelTransitions.LowToHigh;
                    WiegandIsPINPulseEnabled = false;
                }
                else if (WiegandPIN == (int)WiegandDeniedGranted.ActiveLow)
                {
                    WiegandPINPulseWidth = (int)WiegandLevelTransitions.LowToHigh;
                    WiegandPINPulseInterval = (int)WiegandLevelTransitions.None;
                    WiegandIsPINPulseEnabled = false;
                }
                else 
                {
                    GetPINPulseWidth();
                    GetPINPulseInterval();
                    if (WiegandPanelMode == (int)WiegandPanelModes.Emulation)
                    {
                        WiegandIsPINPulseEnabled = true;
                    }
                }
                NotifyPropertyChange("WiegandPIN");
            }
        }
        public int WiegandPINPulseWidth 
        {
            get => mWiegandPINPulseWidth;
            set
            {
                mWiegandPINPulseWidth = value;
                NotifyPropertyChange("WiegandPINPulseWidth");
            }
        }
        public int WiegandPINPulseInterval 
        {
            get => mWiegandPINPulseInterval;
            set
            {
                mWiegandPINPulseInterval = value;
                NotifyPropertyChange("WiegandPINPulseInterval");
            }
        }
        public bool WiegandIsPINPulseEnabled
        {
            get => mWiegandIsPINPulseEnabled;
            set
            {
                if (value != mWiegandIsPINPulseEnabled)
                {
                    mWiegandIsPINPulseEnabled = value;
                    NotifyPropertyChange("WiegandIsPINPulseEnabled");
                }
            }
        }

        #endregion

        #region Construtor

        /// <summary>
        /// The tab item is created before InitializeComponent and takes this control as its
        /// content.
        /// </summary>
        public ControllerFeedbackView(ControllerFeedbackPlugin controllerFeedbackPlugin)
        {
            _tabItem = new TabItem()
            {
                Header = ControllerFeedbackResource.CONFIG_FEATURE_NAME,
                Content = this
            };

            mControllerFeedbackPlugin = controllerFeedbackPlugin;
            InitializeComponent();

            // Binding to itself lets the XAML bind straight to the public properties of this
            // class.
            this.DataContext = this;

        }
        #endregion

        /// <summary>
        /// Called by the host whenever the selection changes. It must run before the Loaded handler
        /// or the buttons, since they only work through the device and flags stored here.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            var ralsalioDevice = mControllerFeedbackPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = CanProcess(ralsalioDevice);
            //hook device when being configured
            device = IsEnabled ? ralsalioDevice as IConfigDevice : null;
            deviceCommunication = device as IConfigCommLayersDevice;
            grpControllerFeedback.IsEnabled = IsEnabled;
            // False when the device has no communication-layer interface; this then blocks the
            // serial read and write.
            isSerialConfigurable = deviceCommunication?.isSerialConfigurable() ?? false;
            // Computed from the host's device even when it is unsupported; the readers only use it
            // once device is non-null.
            isMA2G = ralsalioDevice is ILegacyDevice;
        }

        /// <summary>
        /// Tab controller Item
        /// </summary>
        public TabItem TabFeatureItem
        {
            get
            {
                return _tabItem;
            }
        }

        /// <summary>
        /// Check wheather the device selected is supported
        /// </summary>
        /// <param name="ralsalioDevice"></param>
        /// <returns></returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // Both configuration interfaces are required. Border control devices are excluded.
            return (ralsalioDevice as IConfigDevice != null) &&
                   (ralsalioDevice as IConfigCommLayersDevice != null) &&
                   (!ralsalioDevice.IsBorderControlDevice);
        }

        #region webserver features

        #region EVENTS

        /// <summary>
        /// Runs on every Loaded event, but only while this tab is selected and a supported device
        /// is stored.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_tabItem.IsSelected)
            {
                RalsalioDevice ralsalioDevice = device as RalsalioDevice;
                if (ralsalioDevice != null)
                {
                    // Resets state before anything is read. The IP flags are written to backing
                    // fields, so no setter cascades run for them.
                    FillControllerFeedbackUI();

                    // All groups start collapsed. A later read of the feedback interface reopens
                    // the matching one.
                    WiegandExpanderEnabled = false;
                    expControllerFeedbackWiegand.IsExpanded = false;
                    SerialExpanderEnabled = false;
                    expControllerFeedbackSerial.IsExpanded = false;
                    IPExpanderEnabled = false;
                    expControllerFeedbackIP.IsExpanded = false;

                    // Devices without a keyboard cannot use panel modes or keypad pass-through, so
                    // both inputs are locked.
                    if (!ralsalioDevice.HasKeyboard)
                    {
                        cmbWiegandPanelModes.IsEnabled = false;
                        txtKeypadTimeout.IsEnabled = false;
                    }

                    if (ralsalioDevice.IsSigmaLiteSeries)
                    {
                        cmbItem_FeedbackOverSerial.IsEnabled = false;
                    }

                    // Example: a SigmaWide device on a version below Version_MA3_2_0 hides the
                    // reply timeout, and so does any SigmaLite device; every other device shows
                    // it. This must be set before ReadSerialSettings, which checks it.
                    IsVisibleReplyTimeout = !ralsalioDevice.IsSigmaLiteSeries && (!ralsalioDevice.IsSigmaWide || VersionInformation.SupportedOnward(ralsalioDevice.Version, VersionInformation.Version_MA3_2_0));
                    // Only MA5G terminals are read automatically on load; the others wait for the
                    // Read button.
                    if (ralsalioDevice.TerminalType == DeviceType.MA5G)
                    {
                        GeneralMethods.CursorAnimation(CusorState.Wait);
                        try
                        {
                            // The connection check only logs and returns false on failure. The UI
                            // then keeps its reset values, but the refresh below still runs.
                            if (IsDeviceConnected(device as RalsalioDevice))
                            {
                                // Common keys are read before IP, so the feedback interface is
                                // known before the Wiegand reader builds its state.
                                ReadCommonControllerFeedbackUI();
                                ReadAllControllerIPConfigurations();
                                ReadAllControllerWiegandConfigurations();
                                ReadSerialSettings();
                            }

                            this.Refresh();
                        }
                        catch (Exception exc)
                        {
                            mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
                        }
                        finally
                        {
                            GeneralMethods.CursorAnimation(CusorState.Normal);
                        }
                    }
                      
                }
            }
        }      

        /// <summary>
        /// Reads every group from the device in the order common, IP, serial, Wiegand. Each reader
        /// catches and logs its own errors, so one failing group does not stop the next.
        /// </summary>
        private void btnReadControllerFeedback_Click(object sender, RoutedEventArgs e)
        {
            if (device == null)
                return;
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Clears validation markers from an earlier write attempt so that stale error
                // styles do not stay after fresh values load.
                RemoveControllerFeedbackErrorTemplate();    
                ReadCommonControllerFeedbackUI();
                ReadAllControllerIPConfigurations();
                ReadSerialSettings();
                ReadAllControllerWiegandConfigurations();
                
            }
            catch (Exception exc)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        /// <summary>
        /// Validation runs before anything is written: first the serial net ID, then each enabled
        /// group through the base Validate. Any failure aborts the write with no keys sent.
        /// </summary>
        private void btnWriteControllerFeedback_Click(object sender, RoutedEventArgs e)
        {
            if (!ValidateControllerSerialConfigurations())
                return;

            if (IPExpanderEnabled && !Validate(expControllerFeedbackIP))
                return;
            if (SerialExpanderEnabled && !Validate(expControllerFeedbackSerial))
                return;
            if (WiegandExpanderEnabled && !Validate(expControllerFeedbackWiegand))
                return;

            if (device == null)
                return;

            GeneralMethods.CursorAnimation(CusorState.Wait);
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string contextInfo = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";" +
                                  ControllerFeedbackResource.CONTROLLER_FEEDBACK_SETTINGS_WRITE_CONFIG + ";";
            try
            {

                // The &= uses the non-short-circuit & on bools, so every enabled group is still
                // written after an earlier one has failed.
                bool writeSuccess = WriteAllControllerCommonConfiguration();
                if (IPExpanderEnabled)
                    writeSuccess &= WriteAllControllerIPConfigurations();
                if (SerialExpanderEnabled)
                    writeSuccess &= WriteSerialSettings();
                if (WiegandExpanderEnabled)
                    writeSuccess &= WriteAllControllerWiegandConfigurations();
                

                // A single message box reports the combined result of all groups that were
                // written.
                if (writeSuccess)
                {
                    MessageBox.Show(ControllerFeedbackResource.INFOMSG_CONTROLLER_FEEDBACK_WRITE_SUCCESS,
                                    ControllerFeedbackResource.MESSAGE_HEADER,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                    contextInfo += ControllerFeedbackResource.SUCCESS;
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    MessageBox.Show(ControllerFeedbackResource.ERRMSG_CONTROLLER_FEEDBACK_WRITE_FAIL,
                                    ControllerFeedbackResource.MESSAGE_HEADER,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    contextInfo += ControllerFeedbackResource.FAILED;
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            catch (Exception exc)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
            finally
            {
                // The summary is logged even after an exception, using whatever level and context
                // had been set by then.
                mControllerFeedbackPlugin.Result(logLevel, contextInfo, null);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion


        #region Private_Method

        /// <summary>
        /// Fill the UI with default values
        /// this method is used to reset all values before reading
        /// </summary>
        private void FillControllerFeedbackUI()
        {
            // These backing fields are set directly to skip the setter cascades and notifications;
            // the two Wiegand lines below go through setters and do notify.
            mIPSendRemoteMessge = false;
            mIPIsHost1Enabled = false;
            mIPIsHost2Enabled = false;

            WiegandIsOnelineSettingsVisible = true;
            mWiegandIsPINPulseEnabled = false;
            WiegandExpanderEnabled = false;
        }

        /// <summary>
        /// Sets the controller parameters
        /// Writes the GUI controls values to the product and 
        /// </summary>
        private bool WriteAllControllerCommonConfiguration()
        {
            // Writes the feedback interface number as text, for example 3 becomes "3", plus the
            // keypad pass-through timeout on keyboard devices only.
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;
            if (ralsalioDevice == null)
                return false;
            try
            {
                bool status = true;
                status = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_conf.feedback_interface", this.FeedbackInterface.ToString());
                if (ralsalioDevice.HasKeyboard)
                {
                    // The new result is combined with the earlier one through &, so a failed
                    // interface write stays false even if this write succeeds.
                    status = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.keypad_passthru_timeout", this.KeypadPassthruTimeout.ToString()) & status;
                }
                return status;

            }
            catch (Exception e)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, e);
                return false;
            }
        }

        /// <summary>
        /// Sets the controller ip parameters
        /// Writes the GUI controls values to the product and 
        /// </summary>
        private bool WriteAllControllerIPConfigurations()
        {
            // The no-response flag and the send state are always written. The mode and host keys
            // are written only while sending is on, and host 2 only in Backup or Repeat mode. Each
            // key is tried even after one fails.
            bool writeSuccess = true;
            if (device == null)
                return false;
            try
            {
                // Bools are written as "1" and "0", the same form the readers compare against.
                string hostOnNoResponse = IPIsHostOnNoResponse ? "1" : "0";
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_on_no_response", hostOnNoResponse) & writeSuccess;

                string sendEthernetState = IPSendRemoteMessge ? "1" : "0";
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_conf.send_ethernet_state", sendEthernetState) & writeSuccess;

                if (IPSendRemoteMessge)
                {

                    string ipMode = IPRemoteMessageMode.ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.mode", ipMode) & writeSuccess;

                    //host1 settings 
                    string host1IP = IPAddress_Host1;
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_ip", host1IP) & writeSuccess;

                    string host1Port = IPPort_Host1.ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_port", host1Port) & writeSuccess;

                    string host1protocol = IPProtocol_Host1.ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_protocol", host1protocol) & writeSuccess;

                    string host1Timeout = IPTimeout_Host1.ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_timeout", host1Timeout) & writeSuccess;

                    //host2 settings only needed for mode ==backup or mode == repeat 
                    if ((IPRemoteMessageMode == (int)RemoteMessageTypes.Backup) ||
                        (IPRemoteMessageMode == (int)RemoteMessageTypes.Repeat))
                    {
                        string host2IP = IPAddress_Host2;
                        writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_ip", host2IP) & writeSuccess;

                        string host2Port = IPPort_Host2.ToString();
                        writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_port", host2Port) & writeSuccess;

                        string host2protocol = IPProtocol_Host2.ToString();
                        writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_protocol", host2protocol) & writeSuccess;

                        string host2Timeout = IPTimeout_Host2.ToString();
                        writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_timeout", host2Timeout) & writeSuccess;
                    }
                }
            }
            catch (Exception e)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, e);
                writeSuccess = false;
            }
            return writeSuccess;

        }

        /// <summary>
        /// Save the serial settings to device.
        /// </summary>
        /// <returns></returns>
        private bool WriteSerialSettings()
        {
            // Returns false for devices whose serial port cannot be configured. With the serial
            // group enabled, that makes the overall write report failure.
            if (device == null || !isSerialConfigurable)
                return false;

            EnumLogLevel logLevel;
            string contextInfo;
            try
            {
                uint netID;
                // The net ID must parse as an unsigned integer no greater than 65534; for example
                // "65535", "-1" and "abc" are rejected and shown with the error style.
                if (!uint.TryParse(textbox_serialsettings_netid.Text, out netID) || netID > 65534)
                {
                    textbox_serialsettings_netid.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    textbox_serialsettings_netid.ToolTip = ControllerFeedbackResource.INVALID_TERMINAL_IDENTIFIER;
                    return false;
                }
                else
                {
                    // A valid ID restores the default TextBox style and the normal tooltip.
                    textbox_serialsettings_netid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    textbox_serialsettings_netid.ToolTip = ControllerFeedbackResource.SERIALSETTINGS_LABEL_NETID;
                }

                string sendSerialState = this.SerialSendRemoteMessge ? "1" : "0";
                // The send state is written whatever the outcome, and its result is not checked.
                this.mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_conf.send_serial_state", sendSerialState);

                // With sending off, only the state flag matters, so nothing else is written.
                if (!this.SerialSendRemoteMessge)
                    return true;

                if (IsVisibleReplyTimeout)
                {
                    string replyTimeout = this.ReplyTimeout.ToString();
                    this.mControllerFeedbackPlugin.SetDeviceKey(device, "remote_msg_conf.serial_reply_timeout", replyTimeout);
                }

                // Baud rate, data bits and stop bits are parsed from the combo text as numbers and
                // cast to their enums; parity comes from the selected index. Text that is not
                // numeric throws and ends in the catch below.
                SerialSettings settings = new SerialSettings()
                {
                    netID = netID,
                    baudRate = (BaudRate)uint.Parse(combobox_serialsettings_baudrate.Text),
                    dataBits = (DataBits)uint.Parse(combobox_serialsettings_databits.Text),
                    stopBits = (StopBits)uint.Parse(combobox_serialsettings_stopbits.Text),
                    parityBit = (ParityBit)combobox_serialsettings_paritybit.SelectedIndex
                };
                // Half duplex is used only when its radio button is checked; otherwise full duplex
                // is sent.
                if (radiobutton_serialsettings_type_half.IsChecked == true)
                    settings.communicationSystemType = SerialCommunicationSystemType.HALF_DUPLEX;
                else
                    settings.communicationSystemType = SerialCommunicationSystemType.FULL_DUPLEX;

                if (mControllerFeedbackPlugin.SetDeviceSerialConfig(deviceCommunication, settings))
                {
                    contextInfo = ControllerFeedbackResource.INFOMSG_SERIAL_WRITE_SUCCESS;
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    contextInfo = ControllerFeedbackResource.ERRMSG_SERIAL_WRITE_FAIL;
                    logLevel = EnumLogLevel.ERROR;
                    return false;
                }

                mControllerFeedbackPlugin.Result(logLevel, contextInfo, null);
            }
            catch (Exception e)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, ControllerFeedbackResource.ERRMSG_SERIAL_WRITE_FAIL, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the controller wiegand parameters
        /// Writes the GUI controls values to the product and 
        /// </summary>
        private bool WriteAllControllerWiegandConfigurations()
        {
            // Writes the Wiegand keys. It has no catch, so an exception goes up to the Write
            // handler while the finally block still logs.
            bool writeSuccess = true;
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;
            if (ralsalioDevice == null)
                return false;

            // Unless Wiegand is the chosen interface, nothing is written, and this counts as
            // success.
            if (FeedbackInterface != 3)
                return true;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string contextInfo = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" +
                                  ControllerFeedbackResource.SERIALSETTINGS_LOAD_CONFIG + ";";
            try
            {


                // The one-based device value is rebuilt from the zero-based property: 0 becomes
                // "1", 1 becomes "2", and the reader's fallback of -1 becomes "0".
                string feedbackLines = (WiegandFeedbackLines + 1).ToString(); //send 1 if mFeedbackLines equals 0
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.feedback_lines", feedbackLines) & writeSuccess;

                string panelTimeout = WiegandTimeout.ToString();
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.panel_timeout", panelTimeout) & writeSuccess;

                // Pre-check state is sent only when the line count and device support made it
                // visible.
                if (IsVisiblePreCheckPanelState)
                {
                    string preCheckPanelState = PreCheckPanelState ? "1" : "0";
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.pre_check_panel_state", preCheckPanelState) & writeSuccess;
                }

                string timeoutAsReject = WiegandConsiderTimeoutAsReject ? "1" : "0";
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.timeout_as_reject", timeoutAsReject) & writeSuccess;

                string grandedPulseWidth = WiegandGrantedPulseWidth.ToString();
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.granted_pulse_width", grandedPulseWidth) & writeSuccess;

                string grandedPulseInterval = WiegandGrantedPulseInterval.ToString();
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.granted_pulse_interval", grandedPulseInterval) & writeSuccess;

                string deniedPulseWidth = WiegandDeniedPulseWidth.ToString();
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.denied_pulse_width", deniedPulseWidth) & writeSuccess;

                string deniedPulseInterval = WiegandDeniedPulseInterval.ToString();
                writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.denied_pulse_interval", deniedPulseInterval) & writeSuccess;

                // Panel mode and PIN pulses exist only on keyboard devices; panel mode is shifted
                // back to one-based, so 0 becomes "1".
                if ((device as RalsalioDevice)?.HasKeyboard ?? false)
                {
                    string panelMode = (WiegandPanelMode + 1).ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.panel_mode", panelMode) & writeSuccess;

                    string pinPulseWidth = WiegandPINPulseWidth.ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.PIN_pulse_width", pinPulseWidth) & writeSuccess;

                    string pinPulseInterval = WiegandPINPulseInterval.ToString();
                    writeSuccess = mControllerFeedbackPlugin.SetDeviceKey(device, "controller_feedback.PIN_pulse_interval", pinPulseInterval) & writeSuccess;
                }

                if (writeSuccess)
                {
                    contextInfo = ControllerFeedbackResource.INFOMSG_WIEGAND_WRITE_SUCCESS;
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    contextInfo = ControllerFeedbackResource.ERRMSG_WIEGAND_WRITE_FAIL;
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            finally
            {
                mControllerFeedbackPlugin.Result(logLevel, contextInfo, null);
            }
            return writeSuccess;
        }

        /// <summary>
        /// Runs the same net ID check as WriteSerialSettings before any write starts, but only
        /// while serial sending is on.
        /// </summary>
        private bool ValidateControllerSerialConfigurations()
        {
            if (this.SerialSendRemoteMessge)
            {
                uint netID;
                if (!uint.TryParse(textbox_serialsettings_netid.Text, out netID) || netID > 65534)
                {
                    textbox_serialsettings_netid.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    textbox_serialsettings_netid.ToolTip = ControllerFeedbackResource.INVALID_TERMINAL_IDENTIFIER;
                    return false;
                }
                else
                {
                    textbox_serialsettings_netid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    textbox_serialsettings_netid.ToolTip = ControllerFeedbackResource.SERIALSETTINGS_LABEL_NETID;
                }
            }

            return true;
        }

        /// <summary>
        /// Removes all controller feedback error template
        /// </summary>
        private void RemoveControllerFeedbackErrorTemplate()
        {
            // ClearValidation comes from the base control and clears validation markers.
            ClearValidation();
           
        }

        /// <summary>
        /// Load all controller Feedback parameters from the device and update the UI
        /// </summary>
        private void ReadCommonControllerFeedbackUI()
        {
            // Reads the keypad pass-through timeout on keyboard devices; a value that does not
            // parse shows as 0. Legacy devices are skipped.
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;
            if (ralsalioDevice == null || isMA2G)
                return;

            try
            {
                if (ralsalioDevice.HasKeyboard)
                {
                    int passthruTimeout;
                    if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.keypad_passthru_timeout"), out passthruTimeout))
                    {
                        KeypadPassthruTimeout = passthruTimeout;
                    }
                    else
                    {
                        KeypadPassthruTimeout = 0;
                    }
                }
            }
            catch (Exception exc)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
        }

        /// <summary>
        /// Load all controller IP parameters from the device and update the UI
        /// </summary>
        private void ReadAllControllerIPConfigurations()
        {
            // Reads the interface choice and every IP key. Values that do not parse fall back:
            // port and timeout to 0, protocol and mode to -1.
            if (device == null || isMA2G)
                return;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string contextInfo = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";" +
                                  ControllerFeedbackResource.INFOMSG_IP_RETRIEVE_CONFIG + ";";

            try
            {
                int intValue;

                // Setting the interface first opens the right group. For IP it also forces sending
                // on, which the send-state read below then replaces with the device value.
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_conf.feedback_interface"), out intValue))
                    this.FeedbackInterface = intValue;


                #region host settings
                // The mode is read before the send state, so host 2 availability below is computed
                // from the new mode.
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.mode"), out intValue))
                {
                    IPRemoteMessageMode = intValue;
                }
                else
                {
                    IPRemoteMessageMode = -1;
                }

                if (mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_conf.send_ethernet_state") == "1")
                {
                    IPSendRemoteMessge = true;
                    IPIsHost1Enabled = true;
                    IPIsHost2Enabled = (IPRemoteMessageMode == (int)RemoteMessageTypes.Backup) || (IPRemoteMessageMode == (int)RemoteMessageTypes.Repeat);
                }
                else
                {
                    IPSendRemoteMessge = false;
                    IPIsHost1Enabled = false;
                    IPIsHost2Enabled = false;
                }


                //host 1 ip address
                string iPAddress1 = mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_ip");
                // Addresses are stored as returned by the device, without parsing or checks.
                IPAddress_Host1 = iPAddress1;

                //host 1 port number
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_port"), out intValue))
                {
                    IPPort_Host1 = intValue;
                }
                else
                {
                    IPPort_Host1 = 0;
                }

                //host 1 protocol
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_protocol"), out intValue))
                {
                    IPProtocol_Host1 = intValue;
                }
                else
                {
                    IPProtocol_Host1 = -1;
                }

                //host 1 timeout
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_timeout"), out intValue))
                {
                    IPTimeout_Host1 = intValue;
                }
                else
                {
                    IPTimeout_Host1 = 0;
                }




                //host 2 ip address

                string iPAddress2 = mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_ip");
                IPAddress_Host2 = iPAddress2;

                //host 2 port Number
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_port"), out intValue))
                {
                    IPPort_Host2 = intValue;
                }
                else
                {
                    IPPort_Host2 = 0;
                }

                //host 2 protocol
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_protocol"), out intValue))
                {
                    IPProtocol_Host2 = intValue;
                }
                else
                {
                    IPProtocol_Host2 = -1;
                }

                //host 2 timeout
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_timeout"), out intValue))
                {
                    IPTimeout_Host2 = intValue;
                }
                else
                {
                    IPTimeout_Host2 = 0;
                }


                string isHostOnNoResponse = mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_on_no_response");
                // Only the exact string "1" counts as true; anything else, including an empty
                // result, reads as false.
                IPIsHostOnNoResponse = isHostOnNoResponse == "1";
                #endregion



                // Logged as success once every key has been processed, since parse failures fall
                // back to defaults and raise no error.
                contextInfo += ControllerFeedbackResource.SUCCESS;
                logLevel = EnumLogLevel.INFO;

                mControllerFeedbackPlugin.Result(logLevel, contextInfo, null);

            }
            catch (Exception exc)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
        }


        /// <summary>
        /// Reads the send flag, the optional reply timeout and the port parameters. Only the send
        /// flag and the port config result decide between the success and failed log entries.
        /// </summary>
        private void ReadSerialSettings()
        {
            if (device == null || !isSerialConfigurable)
                return;

            EnumLogLevel logLevel;
            string contextInfo = (device as RalsalioDevice).Name + " " + (device as RalsalioDevice).SerialNumber + ";" +
                                  ControllerFeedbackResource.INFOMSG_SERIAL_RETRIEVE_CONFIG + ";";
            try
            {
                string sendSerialState = this.mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_conf.send_serial_state");
                // This setter also enables or disables the serial grid to match the device.
                this.SerialSendRemoteMessge = sendSerialState == "1";

                if (IsVisibleReplyTimeout)
                {
                    // int.Parse throws on a missing or non-numeric value. The catch then logs it,
                    // and the port settings below are not read.
                    this.ReplyTimeout = int.Parse(this.mControllerFeedbackPlugin.GetDeviceKey(device, "remote_msg_conf.serial_reply_timeout"));
                }

                SerialSettings settings;
                if (mControllerFeedbackPlugin.GetDeviceSerialConfig(deviceCommunication, out settings))
                {
                    contextInfo += ControllerFeedbackResource.SUCCESS;
                    logLevel = EnumLogLevel.INFO;
                    // Enum values are shown as their numeric text, so the combo boxes hold numbers
                    // that the write path can parse back with uint.Parse.
                    textbox_serialsettings_netid.Text = settings.netID.ToString();
                    combobox_serialsettings_baudrate.Text = ((uint)settings.baudRate).ToString();
                    combobox_serialsettings_databits.Text = ((uint)settings.dataBits).ToString();
                    combobox_serialsettings_stopbits.Text = ((uint)settings.stopBits).ToString();
                    combobox_serialsettings_paritybit.SelectedIndex = (int)settings.parityBit;
                    if (settings.communicationSystemType == SerialCommunicationSystemType.HALF_DUPLEX)
                        radiobutton_serialsettings_type_half.IsChecked = true;
                    else
                        radiobutton_serialsettings_type_full.IsChecked = true;
                }
                else
                {
                    contextInfo += ControllerFeedbackResource.FAILED;
                    logLevel = EnumLogLevel.ERROR;
                }

                mControllerFeedbackPlugin.Result(logLevel, contextInfo, null);
            }
            catch (Exception e)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, e);
            }
        }

        /// <summary>
        /// Derives the Granted choice from the device's width and interval. Example: width None
        /// with interval LowToHigh gives None. If both keys fail to parse, both fall back to None,
        /// which matches neither pair and so gives ActiveHigh.
        /// </summary>
        private void ReadWiegandGrantedConfiguration()
        {
                GetGrantedPulseWidth();
                GetGrantedPulseInterval();
                if (WiegandGrantedPulseWidth == (int)WiegandLevelTransitions.None && WiegandGrantedPulseInterval == (int)WiegandLevelTransitions.LowToHigh)
                {
                    // Assigning the choice runs its setter when the value changes. For the pulse
                    // choice, that reads the width and interval from the device again.
                    WiegandGranted = (int)WiegandDeniedGranted.None;
                }
                else if (WiegandGrantedPulseWidth == (int)WiegandLevelTransitions.LowToHigh && WiegandGrantedPulseInterval == (int)WiegandLevelTransitions.None)
                {
                    WiegandGranted = (int)WiegandDeniedGranted.ActiveLow;
                }
                else
                {
                    WiegandGranted = (int)WiegandDeniedGranted.ActiveHigh;
                }
            
        }

        /// <summary>
        /// Four-way decode matching the Denied setter's pairs. Anything that matches no pair is
        /// taken as PulseModeActiveHigh.
        /// </summary>
        private void ReadWiegandDeniedConfiguration()
        {
                GetDeniedPulseWidth();
                GetDeniedPulseInterval();
                

                // The None check uses the dedicated Denied enums, while the two level checks below
                // use WiegandLevelTransitions, the same enums the setter writes.
                if (WiegandDeniedPulseWidth == (int)WiegandDeniedPulseWidthValues.None && WiegandDeniedPulseInterval == (int)WiegandDeniedPulseIntervalValues.None)
                {
                    WiegandDenied = (int)WiegandDeniedGranted.None;
                }
                else if (WiegandDeniedPulseWidth == (int)WiegandLevelTransitions.None && WiegandDeniedPulseInterval == (int)WiegandLevelTransitions.LowToHigh)
                {
                    WiegandDenied = (int)WiegandDeniedGranted.ActiveLow;
                }
                else if (WiegandDeniedPulseWidth == (int)WiegandLevelTransitions.LowToHigh && WiegandDeniedPulseInterval == (int)WiegandLevelTransitions.None)
                {
                    WiegandDenied = (int)WiegandDeniedGranted.ActiveHigh;
                }
                else
                {
                    WiegandDenied = (int)WiegandDeniedGranted.PulseModeActiveHigh;
                }
            
        }

        /// <summary>
        /// Same decode as Granted, applied to the PIN pulse keys; it is only called for keyboard
        /// devices.
        /// </summary>
        private void ReadWiegandPINPulseWidthConfiguration()
        {
                GetPINPulseWidth();
                GetPINPulseInterval();
                if (WiegandPINPulseWidth == (int)WiegandLevelTransitions.None && WiegandPINPulseInterval == (int)WiegandLevelTransitions.LowToHigh)
                {
                    WiegandPIN = (int)WiegandDeniedGranted.None;
                }
                else if (WiegandPINPulseWidth == (int)WiegandLevelTransitions.LowToHigh && WiegandPINPulseInterval == (int)WiegandLevelTransitions.None)
                {
                    WiegandPIN = (int)WiegandDeniedGranted.ActiveLow;
                }
                else
                {
                    WiegandPIN = (int)WiegandDeniedGranted.ActiveHigh;
                }
        }

        /// <summary>
        /// Load all Wiegand parameters from the device and update the UI
        /// </summary>
        private void ReadAllControllerWiegandConfigurations()
        {
            // Order matters here. The line count comes first because it sets pre-check visibility
            // and how Denied handles timeout-as-reject. Panel mode comes before the PIN decode,
            // since PIN pulse fields are enabled only in Emulation.
            RalsalioDevice ralsalioDevice = device as RalsalioDevice;
            if (ralsalioDevice == null || isMA2G)
                return;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string contextInfo = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" +
                                  ControllerFeedbackResource.INFOMSG_WIEGAND_RETRIEVE_CONFIG + ";";
            try
            {
                int intValue;
                string stringValue;

                // Only bio terminals store the line count. Other terminals are always shown in
                // one-line mode.
                if (ralsalioDevice.TerminalType == DeviceType.MA5G) //fill remote settings
                {
                    // Example: a device value of "2" gives 1. A value of "0", a negative value or
                    // an unparsable value gives -1, which the setter treats as multi-line.
                    if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.feedback_lines"), out intValue)
                        && intValue > 0)
                    {
                        WiegandFeedbackLines = intValue - 1;
                    }
                    else
                    {
                        WiegandFeedbackLines = -1;
                    }
                }

                else
                {
                    // Non-MA5G terminals are always shown as single-line, whatever the device
                    // holds.
                    WiegandFeedbackLines = 0;
                }


                if (!(ralsalioDevice.HasKeyboard))
                {
                    WiegandPanelMode = (int)WiegandPanelModes.None;
                }
                else
                {
                    // Panel mode is stored one-based on the device; the same conversion applies,
                    // so "1" becomes 0, and "0" or a bad value becomes -1.
                    if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.panel_mode"), out intValue)
                        && intValue > 0)
                    {
                        WiegandPanelMode = intValue - 1;

                    }
                    else
                    {
                        WiegandPanelMode = -1;
                    }
                    ReadWiegandPINPulseWidthConfiguration();
                }

                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.panel_timeout"), out intValue))
                {
                    WiegandTimeout = intValue;
                }
                else
                {
                    WiegandTimeout = 0;
                }

                // Granted and Denied are decoded after the line count, because the Denied setter
                // checks it.
                ReadWiegandGrantedConfiguration();
                ReadWiegandDeniedConfiguration();

                if (IsVisiblePreCheckPanelState)
                {
                    stringValue = mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.pre_check_panel_state");
                    PreCheckPanelState = stringValue == "1";
                }

                // Read every time, even when the Denied choice has locked the checkbox.
                stringValue = mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.timeout_as_reject");
                WiegandConsiderTimeoutAsReject = stringValue == "1";

                
                contextInfo += ControllerFeedbackResource.SUCCESS;
                logLevel = EnumLogLevel.INFO;

                mControllerFeedbackPlugin.Result(logLevel, contextInfo, null);

            }
            catch (Exception exc)
            {
                mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, string.Empty, exc);
            }
        }

        /// <summary>
        /// Retrieves the PIN pulse Interval value 
        /// </summary>
        /// <returns></returns>
        private bool GetPINPulseInterval()
        {
            // PIN keys are read only for keyboard devices; when the key fails to parse, the
            // interval falls back to None and false is returned.
            if ((device as RalsalioDevice)?.HasKeyboard ?? false)
            {
                Int32 intValue;
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.PIN_pulse_interval"), out intValue))
                {
                    WiegandPINPulseInterval = intValue;
                    return true;
                }
                else
                {
                    WiegandPINPulseInterval = (int)WiegandLevelTransitions.None;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Retrieves the PIN pulse Width value 
        /// </summary>
        /// <returns></returns>
        private bool GetPINPulseWidth()
        {
            // Same rule as the interval reader: keyboard devices only, and None when the key fails
            // to parse.
            if ((device as RalsalioDevice)?.HasKeyboard ?? false)
            {
                Int32 intValue;
                if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.PIN_pulse_width"), out intValue))
                {
                    WiegandPINPulseWidth = intValue;
                    return true;
                }
                else
                {
                    WiegandPINPulseWidth = (int)WiegandLevelTransitions.None;
                    return false;
                }                
            }
            return false;
        }

        /// <summary>
        /// Retrieves the Denied pulse Interval value 
        /// </summary>
        /// <returns></returns>
        private bool GetDeniedPulseInterval()
        {
            // Unlike the PIN readers, this runs for every device; a value that fails to parse
            // falls back to WiegandLevelTransitions.None and gives false.
            bool result = true;
            Int32 intValue;
            if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.denied_pulse_interval"), out intValue))
            {
                WiegandDeniedPulseInterval = intValue;
            }
            else
            {
                WiegandDeniedPulseInterval = (int)WiegandLevelTransitions.None;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Retrieves the Denied pulse Width value 
        /// </summary>
        /// <returns></returns>
        private bool GetDeniedPulseWidth()
        {
            // Falls back to None on a parse failure, so the Denied decode can still pick one of
            // its four choices.
            bool result = true;
            Int32 intValue;
            if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.denied_pulse_width"), out intValue))
            {
                WiegandDeniedPulseWidth = intValue;
            }
            else //default
            {
                WiegandDeniedPulseWidth = (int)WiegandLevelTransitions.None;
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Retrieves the Granted pulse Interval value 
        /// </summary>
        /// <returns></returns>
        private bool GetGrantedPulseInterval()
        {
            // Writes straight through the property, so a bound interval field updates as soon as
            // the key is read.
            bool result = true;
            Int32 intValue;
            if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.granted_pulse_interval"), out intValue))
            {
                WiegandGrantedPulseInterval = intValue;
            }
            else
            {
                WiegandGrantedPulseInterval = (int)WiegandLevelTransitions.None;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Retrieves the Granted pulse Width value 
        /// </summary>
        /// <returns></returns>
        private bool GetGrantedPulseWidth()
        {
            // Read both by the Granted decode and by the Granted setter whenever a pulse choice is
            // made.
            bool result = true;
            Int32 intValue;
            if (int.TryParse(mControllerFeedbackPlugin.GetDeviceKey(device, "controller_feedback.granted_pulse_width"), out intValue))
            {
                WiegandGrantedPulseWidth = intValue;
            }
            else
            {
                WiegandGrantedPulseWidth = (int)WiegandLevelTransitions.None;
                result = false;
            }
            return result;
        }
        #endregion

        #region IP expander supporting functions

        /// <summary>
        /// checkbox event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdHost1IPv4_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the IPv4 option clears host 1's address, both in the property and in the IP
            // input box.
            ClearHost1IPAddressValue();
        }

        /// <summary>
        /// checkbox event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdHost2IPv4_Click(object sender, RoutedEventArgs e)
        {
            // Same as for host 1, applied to host 2's address and its IP box.
            ClearHost2IPAddressValue();
        }

        private void ClearHost1IPAddressValue()
        {
            // The property is cleared first, so the bound value is empty even if the box itself
            // fails to clear.
            this.IPAddress_Host1 = string.Empty;
            try
            {
                // Exceptions from the IP box are swallowed, so a failed clear leaves the box text
                // as it was.
                this.txtHost1IPv4Address.ClearIPBox();
            }
            catch { }
        }

        private void ClearHost2IPAddressValue()
        {
            // The bound host 2 value is emptied before the box is touched.
            this.IPAddress_Host2 = string.Empty;
            try
            {
                this.txtHost2IPv4Address.ClearIPBox();
            }
            catch { }
        }

       
        #endregion 

        #region Refresh_Device_Configuration

        /// <summary>
        /// Indicates if the device is really connected and calling the 
        /// method IsConnected
        /// </summary>
        /// <param name="device"></param>
        private bool IsDeviceConnected(RalsalioDevice device)
        {
            // Connection is judged only by whether IsConnected throws. A device that is not an
            // IDevice counts as not connected.
            var singleDevice = (device as IDevice);
            if (singleDevice != null)
            {
                try
                {
                    singleDevice.IsConnected();
                    return true;

                }
                catch (Exception exc)
                {
                    // The failure is logged with the device name and serial number, and false is
                    // returned; the Loaded handler then skips reading.
                    string context = device.Name + " " + device.SerialNumber + "; " + ControllerFeedbackResource.DEVICE_CONNECTION_FAILED + ";";
                    mControllerFeedbackPlugin.Result(EnumLogLevel.ERROR, context, exc);
                    return false;
                }
            }
            else return false;
        }

        #endregion
       

        #endregion
    }
}
