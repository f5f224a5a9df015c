using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System.Collections;

namespace JALREVEX.Plugins.ControllerQuickConfigTabFeature
{
    /// <summary>
    /// Interaction logic for ControllerQuickConfigView.xaml
    /// </summary>
    public partial class ControllerQuickConfigView : BaseUserControl, ITabItemFeature
    {
        #region Member Variables

        /// <summary>
        /// Header text of the tab. The constructor loads it from the "CONFIG_FEATURE_NAME" resource
        /// and copies it into _tabItem.
        /// </summary>
        private string _name;
        /// <summary>
        /// The tab that hosts this control. TabFeatureItem hands it to the host, and
        /// BaseUserControl_Loaded reads from the terminal only while this tab is the selected one.
        /// </summary>
        private TabItem _tabItem;

        /// <summary>
        /// holds the reference to the ResourceManager object whose purpose is to fetch the required string for a given resource string key
        /// </summary>
        private System.Resources.ResourceManager mResourceManager;

        /// <summary>
        /// Holds an instance of the current ControllerQuickConfigPlugin plugin.
        /// </summary>
        private ControllerQuickConfigPlugin mControllerQuickConfigPlugin;

        /// <summary>
        /// Selected Device Instance
        /// </summary>
        private IConfigDevice device = null;

        /// <summary>
        /// Selected Device Instance for Communication settings
        /// </summary>
        private IConfigCommLayersDevice deviceCommunication = null;

        /// <summary>
        /// To check if the selected device supports configuring serial settings
        /// </summary>
        private bool isSerialConfigurable;

        /// <summary>
        /// To log the decoded stack trace logs into the log file
        /// </summary>
        private bool isStackTraceLogged = false;

        /// <summary>
        /// To identify whether device is MA2G product
        /// </summary>
        private bool isMA2G = false;

        /// <summary>
        /// Full allowed-value list of the per-user rule trigger. It is copied the first time
        /// FillTriggerList builds that trigger and then kept for the life of the control. While it
        /// is null, ReadTriggers and WriteTriggers use positions in the shown list instead of
        /// translating through it.
        /// </summary>
        private List<string> perUserRuleValues;
        /// <summary>
        /// Full allowed-value list of the bio-PIN user rule trigger. It is captured and used the
        /// same way as perUserRuleValues.
        /// </summary>
        private List<string> bioPinUserValues;
        #endregion

        #region Wiegand Member Variables

        /// <summary>
        /// Input format choices built by FillWiegandIOFormatList and shared by the proximity and
        /// external port selectors. The selected-format properties are turned back into numbers
        /// with IndexOf, so they must hold objects taken from this very list.
        /// </summary>
        private List<WiegandInputFormatEntity> mWiegandIOFormatList;
        /// <summary>
        /// Current proximity port input format. WriteWiegandSettings looks it up with IndexOf in
        /// WiegandIOFormatList, so an object that is not in that list gives position -1, and -1 is
        /// what gets sent.
        /// </summary>
        private WiegandInputFormatEntity mProxPortInputFormat;

        /// <summary>
        /// Mirrors the "wiegand.external_port_output_status" key. A read sets it true only for the
        /// value 1, a write sends it as 1 or 0, and the setter also switches grdWiegandOutput on or
        /// off.
        /// </summary>
        private bool mActivateWiegandOutput;
        /// <summary>
        /// External port input format. It is mapped to and from the device number the same way as
        /// the proximity format, with positions up to 6 taken directly and larger numbers matched
        /// by enum value.
        /// </summary>
        private WiegandInputFormatEntity mExternalPortInputFormat;
        /// <summary>
        /// The four event output formats are entries of the verification or identification output
        /// lists. They are stored on the terminal by enum value, not by list position, so a shorter
        /// list does not shift their meaning.
        /// </summary>
        private WiegandOutputFormatEntity mOutputVerificationPass;
        private WiegandOutputFormatEntity mOutputVerificationFail;
        private WiegandOutputFormatEntity mOutputIdentificationPass;
        private WiegandOutputFormatEntity mOutputIdentificationFail;

        /// <summary>
        /// Type choices for the external port, shared by the input and output type selections. The
        /// list is built in ExternalPortIOType enum order, so a list position is the device value
        /// itself.
        /// </summary>
        private List<ExternalPortIOTypeEntity> mExternalPortIOTypeEntityList;
        private ExternalPortIOTypeEntity mWiegandInputType;
        private ExternalPortIOTypeEntity mWiegandOutputType;

        /// <summary>
        /// Duress choices in Duress enum order, with the current selection. They are read by enum
        /// value and written as a position or an enum value.
        /// </summary>
        private List<DuressEntity> mDuressList;
        private DuressEntity mDuress;
        /// <summary>
        /// Tamper choices in Tamper enum order, with the current selection. Unlike duress, tamper
        /// is read and written without a permission check.
        /// </summary>
        private List<TamperEntity> mTamperList;
        private TamperEntity mTamper;

        /// <summary>
        /// Pulse width and pulse interval of the Wiegand output. ValidateWiegandSettingsUI limits
        /// them to 20 to 100 and 200 to 20000 before WriteWiegandSettings sends them.
        /// </summary>
        private uint mPulseWidth;
        private uint mPulseInterval;

        /// <summary>
        /// Line-level choices in ClockNDataIOType order, shared by the four clock-and-data line
        /// selections. The stored device value of each line is its position in this list.
        /// </summary>
        private List<ClockNDataIOTypeEntity> mClockNDataIOTypeEntityList;
        private ClockNDataIOTypeEntity mInputDataLine;
        private ClockNDataIOTypeEntity mOutputDataLine;
        private ClockNDataIOTypeEntity mInputClockLine;
        private ClockNDataIOTypeEntity mOutputClockLine;

        /// <summary>
        /// Both output format lists start as empty lists, so bindings have a list before
        /// FillWiegandOutputIOFormatList replaces them with lists read from the terminal.
        /// </summary>
        private List<WiegandOutputFormatEntity> mWiegandOutputIOVerificationFormatList = new List<WiegandOutputFormatEntity>();
        private List<WiegandOutputFormatEntity> mWiegandOutputIOIdentificationFormatList = new List<WiegandOutputFormatEntity>();
        #endregion

        #region Controller Feedback Member Variables

        /// <summary>
        /// Stored unchanged under "remote_msg_conf.feedback_interface". Its setter switches the IP,
        /// serial and Wiegand feedback panels each time it is assigned.
        /// </summary>
        private int mFeedbackInterface;
        /// <summary>
        /// Keypad pass-through timeout. It is read and written only for products where
        /// TerminalProductType.IsSigmaLite() is false, and a non-numeric device value is read as 0.
        /// </summary>
        private int mKeypadPassthruTimeout;

        /// <summary>
        /// IP feedback state. The send flag and the mode together decide which of the two host
        /// flags are on, and the host fields are written only while the send flag is set.
        /// </summary>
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
        /// <summary>
        /// Mirrors "remote_msg_ip_conf.host_on_no_response" as 1 or 0. It is written on every
        /// controller feedback write, whether or not IP sending is on.
        /// </summary>
        private bool mIPIsHostOnNoResponse;

        /// <summary>
        /// Serial feedback state. The send flag drives grdSerialSettings, and the reply timeout is
        /// read and written only while IsVisibleReplyTimeout is true.
        /// </summary>
        private bool mSerialSendRemoteMessge;
        private int mReplyTimeout;
        /// <summary>
        /// These visibility flags are computed from the device model and firmware. The read and
        /// write paths test them too, so they decide whether the matching keys are touched at all,
        /// not only whether the fields are shown.
        /// </summary>
        private bool mIsVisiblePreCheckPanelState;
        private bool mIsVisibleReplyTimeout;

        /// <summary>
        /// Wiegand feedback state. Feedback lines and panel mode are combo positions that are one
        /// less than the numbers stored on the terminal.
        /// </summary>
        private bool mWiegandExpanderEnabled;
        private int mWiegandFeedbackLines;
        private int mWiegandTimeout;
        /// <summary>
        /// Panel mode position. Position 1 enables the PIN feedback selector and its pulse fields,
        /// and any other position disables them.
        /// </summary>
        private int mWiegandPanelMode;
        private bool mWiegandIsOnelineSettingsVisible;
        /// <summary>
        /// Read and written only while IsVisiblePreCheckPanelState is true. Otherwise the value on
        /// the terminal stays as it was.
        /// </summary>
        private bool mPreCheckPanelState;
        private bool mWiegandConsiderTimeoutAsReject;
        private bool mWiegandIsTimeoutAsRejectEnabled;
        private bool mWiegandIsPINEnabled;
        /// <summary>
        /// Granted feedback choice: 0 Negative, 1 Positive, 2 Pulse. The width and interval fields
        /// below hold the numbers actually sent, and the choice is derived back from that pair on
        /// read.
        /// </summary>
        private int mWiegandGranted;
        private int mWiegandGrantedPulseWidth;
        private int mWiegandGrantedPulseInterval;
        private bool mWiegandIsGrantedPulseEnabled;
        /// <summary>
        /// Denied feedback choice: 0 None, 1 Negative, 2 Positive, 3 Pulse. Like granted, it is
        /// stored on the terminal only through its pulse width and interval pair.
        /// </summary>
        private int mWiegandDenied;
        private int mWiegandDeniedPulseWidth;
        private int mWiegandDeniedPulseInterval;
        private bool mWiegandIsDeniedPulseEnabled;
        /// <summary>
        /// PIN feedback choice, with the same three states as granted. Its pulse fields can be
        /// edited only in panel mode 1.
        /// </summary>
        private int mWiegandPIN;
        private int mWiegandPINPulseWidth;
        private int mWiegandPINPulseInterval;
        private bool mWiegandIsPINPulseEnabled;
        #endregion

        #region Properties

        #region Wiegand

        /// <summary>
        /// Entity to hold a list of WiegandInputFormatEntities.
        /// </summary>
        public List<WiegandInputFormatEntity> WiegandIOFormatList
        {
            get { return mWiegandIOFormatList; }
            set
            {
                // The guard compares references, so assigning a newly built list always raises a
                // change, even when its content matches the old list.
                if (value != mWiegandIOFormatList)
                {
                    mWiegandIOFormatList = value;
                    NotifyPropertyChange("WiegandIOFormatList");
                }
            }
        }

        /// <summary>
        /// Source list for OutputVerificationPass and OutputVerificationFail.
        /// FillWiegandOutputIOFormatList replaces it as a whole on each rebuild.
        /// </summary>
        public List<WiegandOutputFormatEntity> WiegandOutputIOVerificationFormatList
        {
            get { return mWiegandOutputIOVerificationFormatList; }
            set
            {
                if (value != mWiegandOutputIOVerificationFormatList)
                {
                    mWiegandOutputIOVerificationFormatList = value;
                    NotifyPropertyChange("WiegandOutputIOVerificationFormatList");
                }
            }
        }

        /// <summary>
        /// Source list for OutputIdentificationPass and OutputIdentificationFail. It is the
        /// verification list without the PROPAGATE_INPUT_FORMAT entry.
        /// </summary>
        public List<WiegandOutputFormatEntity> WiegandOutputIOIdentificationFormatList
        {
            get { return mWiegandOutputIOIdentificationFormatList; }
            set
            {
                if (value != mWiegandOutputIOIdentificationFormatList)
                {
                    mWiegandOutputIOIdentificationFormatList = value;
                    NotifyPropertyChange("WiegandOutputIOIdentificationFormatList");
                }
            }
        }

        /// <summary>
        /// Getter and Setter for ProximityPortInputFormat selection.
        /// </summary>
        public WiegandInputFormatEntity ProxPortInputFormat
        {
            get { return mProxPortInputFormat; }
            set
            {
                if (value != mProxPortInputFormat)
                {
                    mProxPortInputFormat = value;
                    NotifyPropertyChange("ProxPortInputFormat");
                }
            }
        }

        /// <summary>
        /// Besides notifying, the setter enables or disables grdWiegandOutput in code. It touches a
        /// named XAML element, so it can only run after InitializeComponent.
        /// </summary>
        public bool ActivateWiegandOutput
        {
            get { return mActivateWiegandOutput; }
            set
            {
                if (value != mActivateWiegandOutput)
                {
                    mActivateWiegandOutput = value;

                    if (ActivateWiegandOutput)
                    {
                        grdWiegandOutput.IsEnabled = true;
                    }
                    else
                    {
                        grdWiegandOutput.IsEnabled = false;
                    }

                    NotifyPropertyChange("ActivateWiegandOutput");
                }
            }
        }

        ///<summary>
        /// Getter and Setter for External PortInputFormat selection.
        ///</summary>
        public WiegandInputFormatEntity ExternalPortInputFormat
        {
            get { return mExternalPortInputFormat; }
            set
            {
                if (value != mExternalPortInputFormat)
                {
                    mExternalPortInputFormat = value;
                    NotifyPropertyChange("ExternalPortInputFormat");
                }
            }
        }

        ///<summary>
        /// Getter and Setter for Wiegand Output formats for Verfication-Pass.
        ///</summary>
        public WiegandOutputFormatEntity OutputVerificationPass
        {
            get { return mOutputVerificationPass; }
            set
            {
                if (value != mOutputVerificationPass)
                {
                    mOutputVerificationPass = value;
                    NotifyPropertyChange("OutputVerificationPass");
                }
            }
        }

        ///<summary>
        /// Getter and Setter for Wiegand Output formats for Verification-Fail.
        ///</summary>
        public WiegandOutputFormatEntity OutputVerificationFail
        {
            get { return mOutputVerificationFail; }
            set
            {
                if (value != mOutputVerificationFail)
                {
                    mOutputVerificationFail = value;
                    NotifyPropertyChange("OutputVerificationFail");
                }
            }
        }

        ///<summary>
        /// Getter and Setter for Wiegand Output formats for Identification-Pass.
        ///</summary>
        public WiegandOutputFormatEntity OutputIdentificationPass
        {
            get { return mOutputIdentificationPass; }
            set
            {
                if (value != mOutputIdentificationPass)
                {
                    mOutputIdentificationPass = value;
                    NotifyPropertyChange("OutputIdentificationPass");
                }
            }
        }

        ///<summary>
        /// Getter and Setter for Wiegand Output formats for Identification-Fail.
        ///</summary>
        public WiegandOutputFormatEntity OutputIdentificationFail
        {
            get { return mOutputIdentificationFail; }
            set
            {
                if (value != mOutputIdentificationFail)
                {
                    mOutputIdentificationFail = value;
                    NotifyPropertyChange("OutputIdentificationFail");
                }
            }
        }

        /// <summary>
        /// Source list for WiegandInputType and WiegandOutputType. FillExternalPortIOTypeList
        /// assigns a new one on each load.
        /// </summary>
        public List<ExternalPortIOTypeEntity> ExternalPortIOTypeEntityList
        {
            get { return mExternalPortIOTypeEntityList; }
            set
            {
                if (value != mExternalPortIOTypeEntityList)
                {
                    mExternalPortIOTypeEntityList = value;
                    NotifyPropertyChange("ExternalPortIOTypeEntityList");
                }
            }
        }

        /// <summary>
        /// External port input type. A write sends its position in ExternalPortIOTypeEntityList,
        /// and a read indexes the list with the stored value.
        /// </summary>
        public ExternalPortIOTypeEntity WiegandInputType
        {
            get { return mWiegandInputType; }
            set
            {
                if (value != mWiegandInputType)
                {
                    mWiegandInputType = value;
                    NotifyPropertyChange("WiegandInputType");
                }
            }
        }

        /// <summary>
        /// External port output type. It is read and written with the same position mapping as the
        /// input type.
        /// </summary>
        public ExternalPortIOTypeEntity WiegandOutputType
        {
            get { return mWiegandOutputType; }
            set
            {
                if (value != mWiegandOutputType)
                {
                    mWiegandOutputType = value;
                    NotifyPropertyChange("WiegandOutputType");
                }
            }
        }

        ///<summary>
        /// Getter and Setter for Wiegand Output formats for Duress.
        ///</summary>
        public List<DuressEntity> DuressList
        {
            get { return mDuressList; }
            set
            {
                if (value != mDuressList)
                {
                    mDuressList = value;
                    NotifyPropertyChange("DuressList");
                }
            }
        }

        /// <summary>
        /// Selected duress entry. A read looks it up by enum value and leaves it null when no entry
        /// matches.
        /// </summary>
        public DuressEntity Duress
        {
            get { return mDuress; }
            set
            {
                if (value != mDuress)
                {
                    mDuress = value;
                    NotifyPropertyChange("Duress");
                }
            }
        }

        public List<TamperEntity> TamperList
        {
            get { return mTamperList; }
            set
            {
                if (value != mTamperList)
                {
                    mTamperList = value;
                    NotifyPropertyChange("TamperList");
                }
            }
        }

        /// <summary>
        /// Selected tamper entry. FillTamperList notifies this name after rebuilding the list, so
        /// the selection is re-evaluated against the new entries.
        /// </summary>
        public TamperEntity Tamper
        {
            get { return mTamper; }
            set
            {
                if (value != mTamper)
                {
                    mTamper = value;
                    NotifyPropertyChange("Tamper");
                }
            }
        }

        /// <summary>
        /// There is no change guard, so every assignment notifies, including the same number parsed
        /// again on each read.
        /// </summary>
        public uint PulseWidth
        {
            get { return mPulseWidth; }
            set
            {
                mPulseWidth = value;
                base.NotifyPropertyChange("PulseWidth");
            }
        }

        /// <summary>
        /// Same pattern as PulseWidth. The range is checked only when writing, not when the value
        /// is assigned.
        /// </summary>
        public uint PulseInterval
        {
            get { return mPulseInterval; }
            set
            {
                mPulseInterval = value;
                base.NotifyPropertyChange("PulseInterval");
            }
        }

        /// <summary>
        /// FillClockNDataIOTypeEntityList rebuilds this list and then raises the notification by
        /// name itself after filling it.
        /// </summary>
        public List<ClockNDataIOTypeEntity> ClockNDataIOTypeEntityList
        {
            get { return mClockNDataIOTypeEntityList; }
            set
            {
                if (value != mClockNDataIOTypeEntityList)
                {
                    mClockNDataIOTypeEntityList = value;
                    NotifyPropertyChange("ClockNDataIOTypeEntity");
                }
            }
        }

        /// <summary>
        /// Input data line level. The stored device value is its position in
        /// ClockNDataIOTypeEntityList, and the write sends IndexOf of this entry.
        /// </summary>
        public ClockNDataIOTypeEntity InputDataLine
        {
            get { return mInputDataLine; }
            set
            {
                if (value != mInputDataLine)
                {
                    mInputDataLine = value;
                    NotifyPropertyChange("InputDataLine");
                }
            }
        }

        public ClockNDataIOTypeEntity OutputDataLine
        {
            get { return mOutputDataLine; }
            set
            {
                if (value != mOutputDataLine)
                {
                    mOutputDataLine = value;
                    NotifyPropertyChange("OutputDataLine");
                }
            }
        }

        public ClockNDataIOTypeEntity InputClockLine
        {
            get { return mInputClockLine; }
            set
            {
                if (value != mInputClockLine)
                {
                    mInputClockLine = value;
                    NotifyPropertyChange("InputClockLine");
                }
            }
        }

        public ClockNDataIOTypeEntity OutputClockLine
        {
            get { return mOutputClockLine; }
            set
            {
                if (value != mOutputClockLine)
                {
                    mOutputClockLine = value;
                    NotifyPropertyChange("OutputClockLine");
                }
            }
        }

        /// <summary>
        /// Trigger rows of the UCC tab, rebuilt by FillTriggerList. ReadTriggers and WriteTriggers
        /// change the rows' own properties in place and do not replace this list.
        /// </summary>
        private List<TriggerEntity> mTriggerList;
        public List<TriggerEntity> TriggerList
        {
            get { return mTriggerList; }
            set
            {
                if (value != mTriggerList)
                {
                    mTriggerList = value;
                    NotifyPropertyChange("TriggerList");
                }
            }
        }

        #endregion

        #region ControllerFeedback

        /// <summary>
        /// There is no change guard, so assigning the same interface again still runs the cascade
        /// below. A read of the terminal re-applies it this way.
        /// </summary>
        public int FeedbackInterface
        {
            get { return mFeedbackInterface; }
            set
            {
                mFeedbackInterface = value;
                // Interface 1 (IP) forces IP sending on and enables host 1; host 2 follows the
                // mode. Choosing another interface does not turn IP or serial sending off.
                if (mFeedbackInterface == 1)
                {
                    IPSendRemoteMessge = true;
                    IPIsHost1Enabled = true;

                    if (mIPRemoteMessageMode == 2)
                    {
                        IPIsHost2Enabled = true;
                    }
                    else
                    {
                        IPIsHost2Enabled = false;
                    }
                }
                // Interface 2 enables grdSerialSettings here as well as through
                // SerialSendRemoteMessge. When serial sending is already true, that setter skips
                // the unchanged value and would not touch the grid.
                if (mFeedbackInterface == 2)
                {
                    SerialSendRemoteMessge = true;
                    grdSerialSettings.IsEnabled = true;
                }
                // Only interface 3 (Wiegand) enables and expands the Wiegand expander; every other
                // value collapses it.
                if (mFeedbackInterface == 3)
                {
                    WiegandExpanderEnabled = true;
                    expControllerFeedbackWiegand.IsExpanded = true;
                }
                else
                {
                    WiegandExpanderEnabled = false;
                    expControllerFeedbackWiegand.IsExpanded = false;
                }
                NotifyPropertyChange("FeedbackInterface");
            }
        }

        /// <summary>
        /// Keypad pass-through timeout as entered. It is written as text only for products where
        /// IsSigmaLite() is false.
        /// </summary>
        public int KeypadPassthruTimeout
        {
            get { return mKeypadPassthruTimeout; }
            set
            {
                mKeypadPassthruTimeout = value;
                NotifyPropertyChange("KeypadPassthruTimeout");
            }
        }

        #region IP

        /// <summary>
        /// Turning IP sending on enables host 1, and enables host 2 only in mode 2. Turning it off
        /// disables both hosts. Because of the guard, an unchanged value does not recompute the
        /// host flags, so ReadAllControllerIPConfigurations also sets them directly.
        /// </summary>
        public bool IPSendRemoteMessge
        {
            get { return mIPSendRemoteMessge; }
            set
            {
                if (value != mIPSendRemoteMessge)
                {
                    mIPSendRemoteMessge = value;
                    if (mIPSendRemoteMessge == true)
                    {
                        IPIsHost1Enabled = true;

                        if (mIPRemoteMessageMode == 2)
                        {
                            IPIsHost2Enabled = true;
                        }
                        else
                        {
                            IPIsHost2Enabled = false;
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
        /// Mode 2 is the only mode that turns host 2 on. A read stores -1 here when the terminal's
        /// value does not parse.
        /// </summary>
        public int IPRemoteMessageMode
        {
            get { return mIPRemoteMessageMode; }
            set
            {
                if (value != mIPRemoteMessageMode)
                {
                    mIPRemoteMessageMode = value;
                    // Host 2 needs both mode 2 and IP sending. IPSendRemoteMessge applies the same
                    // rule from its side.
                    if (IPRemoteMessageMode == 2 && IPSendRemoteMessge == true)
                    {
                        IPIsHost2Enabled = true;
                    }
                    else
                    {
                        IPIsHost2Enabled = false;
                    }
                    NotifyPropertyChange("IPRemoteMessageMode");
                }
            }
        }

        /// <summary>
        /// Host 1 address as text. It is written as it stands, and ClearHost1IPAddressValue empties
        /// it when the IPv4 radio button is clicked.
        /// </summary>
        public string IPAddress_Host1
        {
            get { return mIPAddress_Host1; }
            set
            {
                mIPAddress_Host1 = value;
                NotifyPropertyChange("IPAddress_Host1");
            }
        }

        /// <summary>
        /// Recomputed by FeedbackInterface, IPSendRemoteMessge and the IP read. It is true whenever
        /// IP sending is on.
        /// </summary>
        public bool IPIsHost1Enabled
        {
            get { return mIPIsHost1Enabled; }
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
            get { return mIPPort_Host1; }
            set
            {
                mIPPort_Host1 = value;
                NotifyPropertyChange("IPPort_Host1");
            }
        }

        /// <summary>
        /// Host 1 protocol as a combo position. A read stores -1 when the terminal's value does not
        /// parse.
        /// </summary>
        public int IPProtocol_Host1
        {
            get { return mIPProtocol_Host1; }
            set
            {
                if (value != mIPProtocol_Host1)
                {
                    mIPProtocol_Host1 = value;
                    NotifyPropertyChange("IPProtocol_Host1");
                }
            }
        }

        public int IPTimeout_Host1
        {
            get { return mIPTimeout_Host1; }
            set
            {
                mIPTimeout_Host1 = value;
                NotifyPropertyChange("IPTimeout_Host1");
            }
        }

        /// <summary>
        /// Recomputed by FeedbackInterface, IPSendRemoteMessge, IPRemoteMessageMode and the IP
        /// read. In each of them it ends up true only for mode 2 with IP sending on.
        /// </summary>
        public bool IPIsHost2Enabled
        {
            get { return mIPIsHost2Enabled; }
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
            get { return mIPAddress_Host2; }
            set
            {
                mIPAddress_Host2 = value;
                NotifyPropertyChange("IPAddress_Host2");
            }
        }

        public int IPPort_Host2
        {
            get { return mIPPort_Host2; }
            set
            {
                mIPPort_Host2 = value;
                NotifyPropertyChange("IPPort_Host2");
            }
        }

        public int IPProtocol_Host2
        {
            get { return mIPProtocol_Host2; }
            set
            {
                if (value != mIPProtocol_Host2)
                {
                    mIPProtocol_Host2 = value;
                    NotifyPropertyChange("IPProtocol_Host2");
                }
            }
        }

        public int IPTimeout_Host2
        {
            get { return mIPTimeout_Host2; }
            set
            {
                mIPTimeout_Host2 = value;
                NotifyPropertyChange("IPTimeout_Host2");
            }
        }

        /// <summary>
        /// Mirrors "remote_msg_ip_conf.host_on_no_response". A read sets it true only when the
        /// terminal returns exactly "1".
        /// </summary>
        public bool IPIsHostOnNoResponse
        {
            get { return mIPIsHostOnNoResponse; }
            set
            {
                if (value != mIPIsHostOnNoResponse)
                {
                    mIPIsHostOnNoResponse = value;
                    NotifyPropertyChange("IPIsHostOnNoResponse");
                }
            }
        }
        #endregion

        #region Serial

        /// <summary>
        /// Turning serial sending on or off also enables or disables grdSerialSettings.
        /// WriteSerialSettings sends this state, then stops before the port settings when it is
        /// false.
        /// </summary>
        public bool SerialSendRemoteMessge
        {
            get { return mSerialSendRemoteMessge; }
            set
            {
                if (value != mSerialSendRemoteMessge)
                {
                    mSerialSendRemoteMessge = value;
                    if (mSerialSendRemoteMessge == true)
                    {
                        grdSerialSettings.IsEnabled = true;
                    }
                    else
                    {
                        grdSerialSettings.IsEnabled = false;
                    }
                    NotifyPropertyChange("SerialSendRemoteMessge");
                }
            }
        }

        /// <summary>
        /// Serial reply timeout in whatever unit the terminal uses for
        /// "remote_msg_conf.serial_reply_timeout". It is read and written only while
        /// IsVisibleReplyTimeout is true.
        /// </summary>
        public int ReplyTimeout
        {
            get { return mReplyTimeout; }
            set
            {
                mReplyTimeout = value;
                NotifyPropertyChange("ReplyTimeout");
            }
        }

        /// <summary>
        /// Set by the WiegandFeedbackLines setter. It decides whether
        /// "controller_feedback.pre_check_panel_state" is read and written.
        /// </summary>
        public bool IsVisiblePreCheckPanelState
        {
            get { return mIsVisiblePreCheckPanelState; }
            set
            {
                mIsVisiblePreCheckPanelState = value;
                NotifyPropertyChange("IsVisiblePreCheckPanelState");
            }
        }

        /// <summary>
        /// Set in BaseUserControl_Loaded from the device series and firmware. Both the serial read
        /// and the serial write test it before touching the reply timeout key.
        /// </summary>
        public bool IsVisibleReplyTimeout
        {
            get { return mIsVisibleReplyTimeout; }
            set
            {
                mIsVisibleReplyTimeout = value;
                NotifyPropertyChange("IsVisibleReplyTimeout");
            }
        }

        #endregion

        #region Wiegand

        /// <summary>
        /// Enables the Wiegand feedback expander. FeedbackInterface sets it true only for interface
        /// 3 and false for any other value.
        /// </summary>
        public bool WiegandExpanderEnabled
        {
            get { return mWiegandExpanderEnabled; }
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
        /// There is no change guard, so assigning the same line count again still recomputes
        /// visibility and re-applies the denied choice. Position 0 is the one-line choice and is
        /// stored on the terminal as 1.
        /// </summary>
        public int WiegandFeedbackLines
        {
            get { return mWiegandFeedbackLines; }
            set
            {
                mWiegandFeedbackLines = value;
                // One line shows the one-line grid and re-applies the denied selection, which
                // recomputes whether timeout-as-reject is enabled.
                if (WiegandFeedbackLines == 0)
                {
                    WiegandIsOnelineSettingsVisible = true;
                    // WiegandDenied has no guard, so this re-runs its branch with the current
                    // combo index. An index of -1 or above 2 takes the pulse branch, which reads
                    // the denied pulse pair from the terminal.
                    WiegandDenied = cmbWiegandDenied.SelectedIndex;
                    IsVisiblePreCheckPanelState = false;
                }
                else
                {
                    WiegandIsOnelineSettingsVisible = false;
                    // Pre-check panel state is hidden for MA Sigma firmware older than 1.2.4.
                    if (((RalsalioDevice)device).IsSigmaWide && !VersionInformation.SupportedOnward(((RalsalioDevice)device).Version, "1.2.4.x"))
                    {
                        IsVisiblePreCheckPanelState = false;
                    }
                    else
                    {
                        IsVisiblePreCheckPanelState = true;
                    }
                    // For any line count other than position 0, timeout-as-reject is enabled
                    // whatever the denied choice, because the WiegandDenied setter changes it only
                    // for one line.
                    WiegandIsTimeoutAsRejectEnabled = true;
                }

                NotifyPropertyChange("WiegandFeedbackLines");
            }
        }

        /// <summary>
        /// Panel timeout. A read uses TryParse and stores 0 when the value does not parse.
        /// </summary>
        public int WiegandTimeout
        {
            get { return mWiegandTimeout; }
            set
            {
                mWiegandTimeout = value;
                NotifyPropertyChange("WiegandTimeout");
            }
        }

        /// <summary>
        /// Guarded: assigning the current mode does nothing, so the PIN enable state is recomputed
        /// only on a real change of mode.
        /// </summary>
        public int WiegandPanelMode
        {
            get { return mWiegandPanelMode; }
            set
            {
                if (value != mWiegandPanelMode)
                {
                    mWiegandPanelMode = value;
                    // PIN feedback applies only to "Card and PIN" (mode 1). Re-applying the PIN
                    // selection refreshes its pulse values.
                    if (WiegandPanelMode == 1)
                    {
                        cmbWiegandPIN.IsEnabled = true;
                        WiegandIsPINPulseEnabled = true;
                        // WiegandPIN has no guard, so this re-runs its branch with the current
                        // combo selection and reloads the pulse pair when Pulse is chosen.
                        WiegandPIN = cmbWiegandPIN.SelectedIndex;
                    }
                    else
                    {
                        cmbWiegandPIN.IsEnabled = false;
                        WiegandIsPINPulseEnabled = false;
                    }
                    NotifyPropertyChange("WiegandPanelMode");
                }

            }
        }

        public bool WiegandIsOnelineSettingsVisible
        {
            get { return mWiegandIsOnelineSettingsVisible; }
            set
            {
                if (value != mWiegandIsOnelineSettingsVisible)
                {
                    mWiegandIsOnelineSettingsVisible = value;
                    NotifyPropertyChange("WiegandIsOnelineSettingsVisible");
                }
            }
        }

        /// <summary>
        /// Pre-check panel state, read and written as "1" or "0" only while its row is visible.
        /// </summary>
        public bool PreCheckPanelState
        {
            get { return mPreCheckPanelState; }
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
        /// Written as "1" or "0" to "controller_feedback.timeout_as_reject" on every Wiegand
        /// feedback write, even when its checkbox is disabled.
        /// </summary>
        public bool WiegandConsiderTimeoutAsReject
        {
            get { return mWiegandConsiderTimeoutAsReject; }
            set
            {
                if (value != mWiegandConsiderTimeoutAsReject)
                {
                    mWiegandConsiderTimeoutAsReject = value;
                    NotifyPropertyChange("WiegandConsiderTimeoutAsReject");
                }
            }
        }

        /// <summary>
        /// Enables the timeout-as-reject checkbox. The feedback lines setter and the denied setter
        /// are the ones that change it.
        /// </summary>
        public bool WiegandIsTimeoutAsRejectEnabled
        {
            get { return mWiegandIsTimeoutAsRejectEnabled; }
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
            get { return mWiegandIsPINEnabled; }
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
        /// Guarded setter: the branch below runs only when the choice actually changes.
        /// Re-assigning the same choice leaves the pulse fields untouched.
        /// </summary>
        public int WiegandGranted
        {
            get { return mWiegandGranted; }
            set
            {
                if (value != mWiegandGranted)
                {
                    mWiegandGranted = value;
                    // Negative and Positive are fixed pulse pairs: 0/1 for Negative and 1/0 for
                    // Positive. Pulse reloads the stored values from the terminal so that the user
                    // can edit them.
                    if (WiegandGranted == 0)
                    {
                        WiegandGrantedPulseWidth = 0;
                        WiegandGrantedPulseInterval = 1;
                        WiegandIsGrantedPulseEnabled = false;
                    }
                    else if (WiegandGranted == 1)
                    {
                        WiegandGrantedPulseWidth = 1;
                        WiegandGrantedPulseInterval = 0;
                        WiegandIsGrantedPulseEnabled = false;
                    }
                    else
                    {
                        // Any value other than 0 and 1, including 2 and -1, reads the stored
                        // granted pulse pair from the terminal and unlocks the fields for editing.
                        GetGrantedPulseWidth();
                        GetGrantedPulseInterval();
                        WiegandIsGrantedPulseEnabled = true;
                    }
                    NotifyPropertyChange("WiegandGranted");
                }
            }
        }

        /// <summary>
        /// Sent unchanged to "controller_feedback.granted_pulse_width". The fixed choices overwrite
        /// it, and only Pulse leaves it open for editing.
        /// </summary>
        public int WiegandGrantedPulseWidth
        {
            get { return mWiegandGrantedPulseWidth; }
            set
            {
                mWiegandGrantedPulseWidth = value;
                NotifyPropertyChange("WiegandGrantedPulseWidth");
            }
        }

        public int WiegandGrantedPulseInterval
        {
            get { return mWiegandGrantedPulseInterval; }
            set
            {
                mWiegandGrantedPulseInterval = value;
                NotifyPropertyChange("WiegandGrantedPulseInterval");
            }
        }

        public bool WiegandIsGrantedPulseEnabled
        {
            get { return mWiegandIsGrantedPulseEnabled; }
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
        /// Unlike WiegandGranted this setter has no guard, so WiegandFeedbackLines can re-apply it
        /// with the current combo index and recompute timeout-as-reject.
        /// </summary>
        public int WiegandDenied
        {
            get { return mWiegandDenied; }
            set
            {
                mWiegandDenied = value;
                // Denied None writes -1/-1. With one feedback line, timeout-as-reject is allowed
                // only when denied is None.
                if (WiegandDenied == 0)
                {
                    WiegandDeniedPulseWidth = -1;
                    WiegandDeniedPulseInterval = -1;
                    WiegandIsDeniedPulseEnabled = false;

                    if (WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = true;
                    }
                }
                else if (WiegandDenied == 1)
                {
                    WiegandDeniedPulseWidth = 0;
                    WiegandDeniedPulseInterval = 1;
                    WiegandIsDeniedPulseEnabled = false;
                    if (WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = false;
                    }
                }
                else if (WiegandDenied == 2)
                {
                    WiegandDeniedPulseWidth = 1;
                    WiegandDeniedPulseInterval = 0;
                    WiegandIsDeniedPulseEnabled = false;

                    if (WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = false;
                    }
                }
                else
                {
                    // Pulse, and any index that is not 0, 1 or 2 such as -1, reloads the denied
                    // pulse pair from the terminal and opens it for editing.
                    GetDeniedPulseWidth();
                    GetDeniedPulseInterval();
                    WiegandIsDeniedPulseEnabled = true;
                    if (WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = false;
                    }
                }
                NotifyPropertyChange("WiegandDenied");
            }
        }

        public int WiegandDeniedPulseWidth
        {
            get { return mWiegandDeniedPulseWidth; }
            set
            {
                mWiegandDeniedPulseWidth = value;
                NotifyPropertyChange("WiegandDeniedPulseWidth");
            }
        }

        public int WiegandDeniedPulseInterval
        {
            get { return mWiegandDeniedPulseInterval; }
            set
            {
                mWiegandDeniedPulseInterval = value;
                NotifyPropertyChange("WiegandDeniedPulseInterval");
            }
        }

        public bool WiegandIsDeniedPulseEnabled
        {
            get { return mWiegandIsDeniedPulseEnabled; }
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
        /// No guard: WiegandPanelMode re-applies this with the current selection on a mode change,
        /// which reloads the pulse pair for Pulse.
        /// </summary>
        public int WiegandPIN
        {
            get { return mWiegandPIN; }
            set
            {
                mWiegandPIN = value;
                if (WiegandPIN == 0)
                {
                    WiegandPINPulseWidth = 0;
                    WiegandPINPulseInterval = 1;
                    WiegandIsPINPulseEnabled = false;
                }
                else if (WiegandPIN == 1)
                {
                    WiegandPINPulseWidth = 1;
                    WiegandPINPulseInterval = 0;
                    WiegandIsPINPulseEnabled = false;
                }
                else
                {
                    // The pair is read in every panel mode, and only the enable flag depends on
                    // the mode. Outside mode 1 the flag keeps its earlier value, which
                    // WiegandPanelMode sets to false.
                    GetPINPulseWidth();
                    GetPINPulseInterval();

                    // The PIN pulse fields are enabled only in "Card and PIN" mode, even when
                    // Pulse is chosen.
                    if (WiegandPanelMode == 1)
                    {
                        WiegandIsPINPulseEnabled = true;
                    }

                }
                NotifyPropertyChange("WiegandPIN");
            }
        }

        /// <summary>
        /// Sent to "controller_feedback.PIN_pulse_width" only for products where IsSigmaLite() is
        /// false, whatever the panel mode.
        /// </summary>
        public int WiegandPINPulseWidth
        {
            get { return mWiegandPINPulseWidth; }
            set
            {
                mWiegandPINPulseWidth = value;
                NotifyPropertyChange("WiegandPINPulseWidth");
            }
        }

        public int WiegandPINPulseInterval
        {
            get { return mWiegandPINPulseInterval; }
            set
            {
                mWiegandPINPulseInterval = value;
                NotifyPropertyChange("WiegandPINPulseInterval");
            }
        }

        public bool WiegandIsPINPulseEnabled
        {
            get { return mWiegandIsPINPulseEnabled; }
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

        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Function to invoke the constructor of the base class and fetch the tab item content<br />
        ///  </summary>
        /// 
        public ControllerQuickConfigView(ControllerQuickConfigPlugin controllerQuickConfigPlugin, System.Resources.ResourceManager resourceManager)
        {
            // The resource manager is stored before anything else because the tab header text
            // comes from it.
            mResourceManager = resourceManager;
            // ResourceManager.GetString looks the key up for the current UI culture of the calling
            // thread.
            _name = mResourceManager.GetString("CONFIG_FEATURE_NAME");

            // A new TabItem is created for each view, and the view places itself as the tab's
            // content, so the host can insert the whole tab at once.
            _tabItem = new TabItem(); ;
            _tabItem.Header = _name;
            _tabItem.Content = this;
            // The plugin supplies PluginHost for device selection, the device key and serial reads
            // and writes, and logging through Result.
            mControllerQuickConfigPlugin = controllerQuickConfigPlugin;
            // The PrintStackTrace app setting must be present and parse as a boolean, otherwise
            // construction throws before the view is built.
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            // InitializeComponent creates the named XAML elements. The property setters that touch
            // controls, such as grdWiegandOutput or cmbWiegandPIN, need it to have run first.
            InitializeComponent();
            // The view is its own binding source, so every property below must raise
            // NotifyPropertyChange for the XAML to follow it.
            this.DataContext = this;
        }



        /// <summary>
        /// Runs when the host's device selection changes. It sets which tabs are enabled and caches
        /// the serial capability; it does not read anything from the terminal.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            // The as-cast gives null both when nothing is selected and when the selection does not
            // implement IConfigDevice. Both cases take the no-device branch.
            device = mControllerQuickConfigPlugin.PluginHost.GiveSelectedDevice() as IConfigDevice;
            // With no device selected, only the Wiegand tab frame stays enabled; its inner groups,
            // its read and write buttons and the other tabs are disabled.
            if (device == null)
            {
                IsEnabled = true;
                tabControllerFeedback.IsEnabled = false;
                tabWiegand.IsEnabled = true;
                grpWiegandSettings.IsEnabled = true;
                grpWiegandInput.IsEnabled = false;
                grpWiegandOutput.IsEnabled = false;
                grpClockDataSettings.IsEnabled = false;
                btnRead.IsEnabled = false;
                btnWrite.IsEnabled = false;
                tabUCC.IsEnabled = false;
            }
            else
            {
                // MA2G terminals disable the whole control and return early, so
                // deviceCommunication and isSerialConfigurable keep whatever values the previous
                // device left.
                if (((RalsalioDevice)device).TerminalType == DeviceType.MA2G)
                {
                    // The Wiegand, trigger and controller feedback read methods test isMA2G and
                    // return early. The serial read and the write methods do not test it.
                    isMA2G = true;
                    IsEnabled = false;
                    tabControllerFeedback.IsEnabled = false;
                    tabWiegand.IsEnabled = false;
                    tabUCC.IsEnabled = false;
                    return;
                }
                else
                {
                    isMA2G = false;
                    IsEnabled = true;
                    tabControllerFeedback.IsEnabled = true;
                    // Whether the Wiegand and UCC tabs can be used is asked of the device itself
                    // through IsWiegandConfigurable and IsUCCConfigurable.
                    tabWiegand.IsEnabled = device.IsWiegandConfigurable();
                    tabUCC.IsEnabled = device.IsUCCConfigurable();
                }

                // The same selected device is queried a second time for the communication-layer
                // interface; when it does not implement it, serial configuration is treated as
                // unavailable.
                deviceCommunication = mControllerQuickConfigPlugin.PluginHost.GiveSelectedDevice() as IConfigCommLayersDevice;
                if (deviceCommunication != null)
                {
                    // Cached here, because ReadSerialSettings and WriteSerialSettings test this
                    // flag instead of asking the device each time.
                    isSerialConfigurable = deviceCommunication.isSerialConfigurable();
                }
                else
                {
                    isSerialConfigurable = false;
                }
            }
        }

        /// <summary>Function to fetch the tab item content<br />
        ///  </summary>
        /// <returns>TabItem</returns>
        public TabItem TabFeatureItem
        {
            // Returns the TabItem built in the constructor, the same instance on every call.
            get
            {
                return _tabItem;
            }
        }

        /// <summary>
        /// Method to check whether the connected device supports the Controller Quick Config plugin.
        /// </summary>
        /// <param name="ralsalioDevice"></param>
        /// <returns></returns>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            //Property to check whether the DEVICE selected supports the the Controller Quick Config plugin feature

            Type objectType = ralsalioDevice.GetType();
            // The device is accepted only if its runtime type implements IConfigDevice, which is
            // looked up by interface name.
            Type dev = objectType.GetInterface("IConfigDevice");
            // Only the interface name is checked. Nothing else about the device, such as its
            // terminal type or firmware, affects the answer.
            if (dev == null)
            {
                return false;
            }

            return true;
        }

        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is reset in the finally block, so it is restored even when one of
            // the list fills throws.
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Both format lists are rebuilt from the terminal's custom slots before the values
                // are read, because the read maps device numbers onto list positions.
                RemoveWiegandSettingsErrorTemplate();
                // The list fills run outside any catch here. An exception from one of their
                // GetDeviceKey calls leaves this handler once the cursor is reset.
                FillWiegandIOFormatList();
                FillWiegandOutputIOFormatList();
                ReadAllWiegandParameters();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void btnWrite_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Validation, the device checks and logging all happen inside
                // WriteWiegandSettings. This handler only switches the cursor.
                WriteWiegandSettings();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void btnCustomWiegandSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog is modal. The finally block only resets the cursor, which this
                // handler never set to busy.
                CustomWiegandSettings customWiegandSettingsView = new CustomWiegandSettings(mControllerQuickConfigPlugin, device);
                // ShowDialog blocks until the dialog closes. The format lists are not rebuilt
                // afterwards, so a newly defined custom slot shows up in the selectors only after
                // the next read or load.
                customWiegandSettingsView.ShowDialog();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The initial load happens only when this tab is the selected one and a device is
            // known; otherwise the lists stay unfilled until a later load.
            if (_tabItem.IsSelected)
            {
                // device is set by SelectedDeviceChanged, so that call must come before this event
                // for anything to load.
                if (device != null)
                {
                    // The enum-based lists are built before any read, so the reads below can index
                    // into them. FillTriggerList in particular must come before ReadTriggers,
                    // which finds its rows by description.
                    FillDuressList();
                    FillClockNDataIOTypeEntityList();
                    FillExternalPortIOTypeList();
                    FillTamperList();
                    FillTriggerList();
                    // Puts the IP and Wiegand feedback flags into their starting state on every
                    // load, before the terminal is read.
                    FillControllerFeedbackUI();
                    // MA Lite has no panel mode or keypad pass-through, so those controls are
                    // disabled. Their values are also skipped on read and write below.
                    if (((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                    {
                        cmbWiegandPanelModes.IsEnabled = false;
                        txtKeypadTimeout.IsEnabled = false;
                    }

                    if (((RalsalioDevice)device).IsSigmaLiteSeries)
                    {
                        // cmbItem_FeedbackOverSerial is disabled for devices where
                        // IsSigmaLiteSeries is true. Whether the serial settings themselves are
                        // read and written still depends on isSerialConfigurable.
                        cmbItem_FeedbackOverSerial.IsEnabled = false;
                    }

                    // The serial reply timeout is hidden for the MA Lite series and for MA Sigma
                    // firmware older than 3.2.0.A4. Visibility also decides whether the value is
                    // read and written.
                    if( ((RalsalioDevice)device).IsSigmaLiteSeries ||
                        (((RalsalioDevice)device).IsSigmaWide && !VersionInformation.SupportedOnward(((RalsalioDevice)device).Version, "3.2.0.A4")))
                    {
                        IsVisibleReplyTimeout = false;
                    }
                    else
                    {
                        IsVisibleReplyTimeout = true;
                    }

                    // The terminal is read automatically only for Reader terminals. The format
                    // lists must be filled before ReadAllWiegandParameters indexes into them.
                    if (((RalsalioDevice)device).TerminalType == DeviceType.MA5G)
                    {
                        // All the reads below run under one wait cursor, which the finally block
                        // restores.
                        GeneralMethods.CursorAnimation(CusorState.Wait);
                        try
                        {
                            // Unlike btnRead_Click, this load path does not clear validation
                            // styles before reading the Wiegand settings.
                            FillWiegandIOFormatList();
                            FillWiegandOutputIOFormatList();
                            // The same ordering rule as in the controller feedback read button
                            // applies: the serial read comes after the IP read.
                            ReadTriggers();
                            ReadCommonControllerFeedbackUI();
                            ReadAllControllerIPConfigurations();
                            ReadAllControllerWiegandConfigurations();
                            ReadSerialSettings();
                            ReadAllWiegandParameters();

                            // A single catch covers the whole sequence, so an exception in one
                            // read skips every read after it.
                            this.Refresh();
                        }
                        catch (Exception ex)
                        {
                            // The plugin's Result receives the exception with an empty message. No
                            // summary line is added for the reads that were skipped.
                            mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                        }
                        finally
                        {
                            GeneralMethods.CursorAnimation(CusorState.Normal);
                        }
                    }
                }
            }
        }

        private void btn_Trigger_Read_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // ReadTriggers catches errors for each trigger separately, but its bitmask section
                // runs outside those tries, so exceptions from that section arrive here.
                ReadTriggers();
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void btn_Trigger_Write_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Exceptions thrown by the list validation, or outside the per-row tries of
                // WriteTriggers, arrive here and are logged without a summary line.
                WriteTriggers();
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        #region ControllerFeedback

        private void btnReadControllerFeedback_Click(object sender, RoutedEventArgs e)
        {
            // With no device the button does nothing, and it does not even clear the error styles.
            if (device == null)
            {
                return;
            }

            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                // Validation styles are cleared first, so errors from an earlier write attempt do
                // not stay on freshly read values.
                RemoveControllerFeedbackErrorTemplate();
                // Each read method catches and logs its own exceptions, so all four run even when
                // one fails. This catch only sees errors thrown outside their tries.
                ReadCommonControllerFeedbackUI();
                ReadAllControllerIPConfigurations();
                // The serial read comes after the IP read. The IP read's FeedbackInterface
                // assignment can force serial sending on, and running the serial read afterwards
                // lets the terminal's own send state win.
                ReadSerialSettings();
                ReadAllControllerWiegandConfigurations();

            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        private void btnWriteControllerFeedback_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs before the device check, so error styles are shown even when no
            // device is selected.
            if (!Validate(grpControllerFeedback))
            {
                return;
            }
            // The identifier check is the same one WriteSerialSettings makes. Running it here
            // stops the whole write before any key is sent.
            if (ValidateControllerSerialConfigurations() == false)
            {
                return;
            }
            if (device == null)
            {
                return;
            }

            GeneralMethods.CursorAnimation(CusorState.Wait);
            // logLevel stays at Information unless one of the status branches changes it.
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            // The summary line holds the device name and serial number, then the action text, then
            // a SUCCESS or FAILED text appended at the end.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("CONTROLLER_FEEDBACK_SETTINGS_WRITE_CONFIG") + ";";

            // Each write group runs even after an earlier one fails. The status only records
            // whether all of them succeeded.
            try
            {
                bool status = true;


                // This "? status : false" pattern keeps status false once any step has failed,
                // without stopping the steps that follow.
                status = WriteAllControllerCommonConfiguration() ? status : false;
                // The IP keys for the send state and host-on-no-response are written whatever
                // interface is chosen. Only the host details depend on IP sending being on.
                status = WriteAllControllerIPConfigurations() ? status : false;
                status = WriteSerialSettings() ? status : false;
                status = WriteAllControllerWiegandConfigurations() ? status : false;


                if (status)
                {
                    // The success message box appears only when all four groups reported success.
                    MessageBox.Show(mResourceManager.GetString("INFOMSG_CONTROLLER_FEEDBACK_WRITE_SUCCESS"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Information);
                    logMessage += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    // One failure message covers all four groups. The message does not say which
                    // group failed.
                    MessageBox.Show(mResourceManager.GetString("ERRMSG_CONTROLLER_FEEDBACK_WRITE_FAIL"), mResourceManager.GetString("MESSAGE_HEADER"), MessageBoxButton.OK, MessageBoxImage.Error);
                    logMessage += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                // The summary log entry is always written. After an exception it keeps the
                // Information level and has no result text appended.
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }
        #endregion

        #region Retrieval from device

        private void ReadAllWiegandParameters()
        {
            // This returns silently for no device, MA2G, or a terminal without Wiegand
            // configuration, and nothing is logged.
            if (device == null || isMA2G)
            {
                return;
            }
            if (device.IsWiegandConfigurable() == false)
            {
                return;
            }

            // Starts at Information and is changed only if the catch runs.
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            // The log line starts with the device name, serial number and the WIEGAND_READ text.
            // SUCCESS or FAILED is appended once, at the end.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("WIEGAND_READ") + ";";

            try
            {
                // Any key that does not parse as a number throws, and the catch below marks the
                // whole Wiegand read as failed.
                int tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.external_port_output_status"));
                if (tempValue == 1)
                {
                    // Only 1 turns the output on. Any other number, such as 0 or 2, turns it off.
                    ActivateWiegandOutput = true;
                }
                else
                {
                    ActivateWiegandOutput = false;
                }

                string key = "wiegand.prox_port_input_format";
                // iClass products on firmware 1.2.6 or later keep the proximity input format under
                // a smart-card key instead. The write path picks the same key.
                if (VersionInformation.SupportedOnward(((RalsalioDevice)device).Version, "1.2.6.x") && IsIClassProduct())
                {
                    key = "sc.HID_card_number_format";
                }
                // When the terminal does not allow this key, the combo box is collapsed.
                // WriteWiegandSettings checks that visibility to skip writing the key.
                if (((RalsalioDevice)device).IsConfigurationChangeAllowed(key))
                {
                    tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, key));
                    // A negative value from the terminal leaves the previous proximity selection
                    // in place.
                    if (tempValue > -1)
                    {
                        // Device values 0 to 6 are used directly as list positions, because the
                        // built-in formats come first in enum order. Larger values are matched by
                        // enum value, because unset custom slots have been removed from the list.
                        if (tempValue <= 6)
                            ProxPortInputFormat = WiegandIOFormatList[tempValue];
                        else
                            ProxPortInputFormat = WiegandIOFormatList.Find(p => (int)(p.InputFormatType) == tempValue);
                    }
                }
                else
                {
                    cmb_ProxPortInputFormat.Visibility = Visibility.Collapsed;
                    lbl_ProxPortInputFormat.Visibility = Visibility.Collapsed;
                }

                // The external port input format uses the same position-or-enum mapping, but
                // without a permission check or visibility change.
                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.external_port_input_format"));
                if (tempValue > -1)
                {
                    if (tempValue <= 6)
                        ExternalPortInputFormat = WiegandIOFormatList[tempValue];
                    else
                        ExternalPortInputFormat = WiegandIOFormatList.Find(p => (int)(p.InputFormatType) == tempValue);
                }

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.external_port_input_type"));
                if (tempValue > -1)
                {
                    // The input type is a list position that equals the device value, because the
                    // list is built in ExternalPortIOType enum order.
                    WiegandInputType = ExternalPortIOTypeEntityList[tempValue];   // Index Mapping with Enum
                }

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.event_verify_pass"));
                // Each output format is found in its list by its enum value, as the write path sends it.
                OutputVerificationPass = WiegandOutputIOVerificationFormatList.Find(p => (int)(p.OutputFormatType) == tempValue);

                // Find returns null when no entry has that value, for example a custom format
                // whose slot is now empty, and the selection is then cleared.
                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.event_verify_fail"));
                OutputVerificationFail = WiegandOutputIOVerificationFormatList.Find(p => (int)(p.OutputFormatType) == tempValue);

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.event_identify_pass"));
                OutputIdentificationPass = WiegandOutputIOIdentificationFormatList.Find(p => (int)(p.OutputFormatType) == tempValue);

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.event_identify_fail"));
                OutputIdentificationFail = WiegandOutputIOIdentificationFormatList.Find(p => (int)(p.OutputFormatType) == tempValue);

                if (((RalsalioDevice)device).IsConfigurationChangeAllowed("wiegand.event_duress_finger"))
                {
                    tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.event_duress_finger"));
                    if (tempValue > -1)
                    {
                        Duress = DuressList.Find(p => (int)(p.DuressType) == tempValue);
                    }
                }
                else
                {
                    cmb_Output_Duress.Visibility = Visibility.Collapsed;
                    lbl_Output_Duress.Visibility = Visibility.Collapsed;
                }

                // Tamper is read whenever this point is reached, without the permission check that
                // duress has.
                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.event_tamper"));
                if (tempValue > -1)
                {
                    Tamper = TamperList.Find(p => (int)(p.TamperType) == tempValue);
                }

                // Pulse width and interval are parsed as unsigned, so a negative device value
                // throws and fails the whole read.
                PulseWidth = uint.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.pulse_width"));

                PulseInterval = uint.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.pulse_interval"));

                // The output type uses the same position mapping as the input type, and a negative
                // value leaves the old selection.
                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.external_port_output_type"));
                if (tempValue > -1)
                {
                    WiegandOutputType = ExternalPortIOTypeEntityList[tempValue];    // Index Mapping with Enum
                }

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "clock_and_data_protocol.input_data_line_level"));
                // Clock-and-data levels are used as positions into the enum-ordered list without a
                // range check.
                InputDataLine = ClockNDataIOTypeEntityList[tempValue];  // Index Mapping with Enum

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "clock_and_data_protocol.input_clock_line_level"));
                InputClockLine = ClockNDataIOTypeEntityList[tempValue];  // Index Mapping with Enum

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "clock_and_data_protocol.output_data_line_level"));
                OutputDataLine = ClockNDataIOTypeEntityList[tempValue];  // Index Mapping with Enum

                tempValue = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "clock_and_data_protocol.output_clock_line_level"));
                OutputClockLine = ClockNDataIOTypeEntityList[tempValue];  // Index Mapping with Enum

                // Reached only if every key above parsed. A throw anywhere skips the rest, so the
                // later properties keep the values they had before.
                logMessage += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
            }
            catch (Exception ex)
            {
                logMessage += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
                // The exception is logged on its own first, and then the finally block writes the
                // FAILED summary line.
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }

        }

        #endregion
        #region Configure

        private bool ValidateWiegandSettingsUI()
        {
            // Both fields are always checked, so both get their error style at once when both are
            // wrong.
            bool status = true;

            // Pulse width must be 20 to 100 and pulse interval 200 to 20000, in milliseconds. An
            // empty box also fails.
            if (string.IsNullOrEmpty(txt_Output_Pulse_PulseWidth.Text) || PulseWidth < 20 || PulseWidth > 100)
            {
                // The error style is taken by key from the application-level resources.
                txt_Output_Pulse_PulseWidth.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                status = false;
            }
            else
            {
                // A valid value gets the implicit TextBox style back, found by type, which also
                // removes an error style left from an earlier attempt.
                txt_Output_Pulse_PulseWidth.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }

            // Boundary example: 200 and 20000 pass, while 199 and 20001 fail.
            if (string.IsNullOrEmpty(txt_Output_Pulse_Interval.Text) || PulseInterval < 200 || PulseInterval > 20000)
            {
                txt_Output_Pulse_Interval.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                status = false;
            }
            else
            {
                txt_Output_Pulse_Interval.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }

            return status;
        }

        private void WriteWiegandSettings()
        {
            // status starts true, and each SetDeviceKey result is folded into it, so every key is
            // still tried after an earlier one fails.
            bool status = true;
            // Invalid fields stop the write before any key is sent, so a partial write cannot come
            // from validation.
            if (!Validate(grpWiegandSettings) || !ValidateWiegandSettingsUI()) return;

            // With no device or no Wiegand capability the method returns silently, after
            // validation has already applied its styles.
            if (device == null || device.IsWiegandConfigurable() == false)
            {
                return;
            }

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("WIEGAND_WRITE") + ";";

            try
            {
                // index carries either a list position or an enum value, depending on the entry,
                // before it is sent as text.
                int index, value;
                // The proximity format is written only when its combo box is visible, which
                // ReadAllWiegandParameters set from IsConfigurationChangeAllowed.
                if (cmb_ProxPortInputFormat.Visibility == Visibility.Visible)
                {
                    index = WiegandIOFormatList.IndexOf(ProxPortInputFormat);
                    // Positions above 6 belong to formats whose enum value differs from their
                    // position, so the enum value is sent instead. For example, if custom slot 0
                    // is missing, later custom entries shift down one position, but their enum
                    // values stay the same.
                    if (index > 6)
                    {
                        value = (int)ProxPortInputFormat.InputFormatType;
                        // Parsing value.ToString() gives back value itself, so index becomes the
                        // enum value.
                        index = int.Parse(value.ToString());
                    }
                    string key = "wiegand.prox_port_input_format";
                    if (VersionInformation.SupportedOnward(((RalsalioDevice)device).Version, "1.2.6.x") && IsIClassProduct())
                    {
                        key = "sc.HID_card_number_format";
                    }
                    // The key is chosen the same way as in ReadAllWiegandParameters, so a read and
                    // a write of the proximity format use the same key.
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, key, index.ToString()) ? status : false;
                }

                index = WiegandIOFormatList.IndexOf(ExternalPortInputFormat);
                if (index > 6)
                {
                    value = (int)ExternalPortInputFormat.InputFormatType;
                    index = int.Parse(value.ToString());
                }
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.external_port_input_format", index.ToString()) ? status : false;

                // Positions equal ExternalPortIOType values, so the position is what is stored on
                // the terminal.
                index = ExternalPortIOTypeEntityList.IndexOf(WiegandInputType);
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.external_port_input_type", index.ToString()) ? status : false;

                value = ActivateWiegandOutput == true ? 1 : 0;
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.external_port_output_status", value.ToString()) ? status : false;

                // Each output format is written as its enum value.
                index = (int)OutputVerificationPass.OutputFormatType;
                // The verification entries may include PROPAGATE_INPUT_FORMAT, which only the
                // verification list offers.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.event_verify_pass", index.ToString()) ? status : false;

                index = (int)OutputVerificationFail.OutputFormatType;
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.event_verify_fail", index.ToString()) ? status : false;

                index = (int)OutputIdentificationPass.OutputFormatType;
                // Identification entries come from the list that has no PROPAGATE_INPUT_FORMAT
                // entry.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.event_identify_pass", index.ToString()) ? status : false;

                index = (int)OutputIdentificationFail.OutputFormatType;
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.event_identify_fail", index.ToString()) ? status : false;

                // Duress is written only when its row was left visible by the last read.
                if(cmb_Output_Duress.Visibility == Visibility.Visible)
                {
                    index = DuressList.IndexOf(Duress);
                    if (index > 1) index = (int)Duress.DuressType;
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.event_duress_finger", index.ToString()) ? status : false;
                }

                index = TamperList.IndexOf(Tamper);
                if (index > 1) index = (int)Tamper.TamperType;
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.event_tamper", index.ToString()) ? status : false;

                // The pulse values have already been checked by ValidateWiegandSettingsUI and are
                // sent as unsigned text.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.pulse_width", PulseWidth.ToString()) ? status : false;
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.pulse_interval", PulseInterval.ToString()) ? status : false;

                index = ExternalPortIOTypeEntityList.IndexOf(WiegandOutputType);
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "wiegand.external_port_output_type", index.ToString()) ? status : false;

                // Each clock-and-data line level is sent as its list position, which is exactly
                // how the read indexes the list.
                index = ClockNDataIOTypeEntityList.IndexOf(InputDataLine);
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "clock_and_data_protocol.input_data_line_level", index.ToString()) ? status : false;

                index = ClockNDataIOTypeEntityList.IndexOf(InputClockLine);
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "clock_and_data_protocol.input_clock_line_level", index.ToString()) ? status : false;

                index = ClockNDataIOTypeEntityList.IndexOf(OutputDataLine);
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "clock_and_data_protocol.output_data_line_level", index.ToString()) ? status : false;

                index = ClockNDataIOTypeEntityList.IndexOf(OutputClockLine);
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "clock_and_data_protocol.output_clock_line_level", index.ToString()) ? status : false;

                // SUCCESS is logged only when every key was written. A single failed key logs
                // FAILED without naming the key.
                if (status)
                {
                    logMessage += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    logMessage += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            catch (Exception ex)
            {
                logMessage += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }
        }

        #endregion

        #region Load Entities for UI

        private void RemoveWiegandSettingsErrorTemplate()
        {
            // Called before each Wiegand read, so error styling from an earlier write attempt does
            // not remain.
            ClearValidation();

        }

        private void FillWiegandIOFormatList()
        {
            try
            {
                // A new list is built each time, so the WiegandIOFormatList setter always
                // notifies. Selections taken from the old list are not found in the new one until
                // a read picks from it again.
                List<WiegandInputFormatEntity> inputList = new List<WiegandInputFormatEntity>();
                // One entry is made per WiegandInputFormat name in declaration order. The read and
                // write mapping depends on that order for positions 0 to 6.
                foreach (string name in Enum.GetNames(typeof(WiegandInputFormat)))
                {
                    // Each entry's description is the resource string keyed by the enum name. The
                    // removals below find entries by comparing against that text.
                    inputList.Add(new WiegandInputFormatEntity((WiegandInputFormat)Enum.Parse(typeof(WiegandInputFormat), name), mResourceManager.GetString(name)));
                }
                // AUTO_DETECT is removed for MA Lite series or MA Sigma firmware older than
                // 3.1.0.A1, and for firmware versions that start with "FA".
                if (((((RalsalioDevice)device).IsSigmaLiteSeries || ((RalsalioDevice)device).IsSigmaWide) && !VersionInformation.SupportedOnward(((RalsalioDevice)device).Version, "3.1.0.A1"))
                    || ((RalsalioDevice)device).Version.StartsWith("FA"))
                {
                    // When Find returns null, Remove(null) finds nothing to remove and returns
                    // false, leaving the list as it was.
                    inputList.Remove(inputList.Find(p => p.InputFormatType == WiegandInputFormat.AUTO_DETECT));
                }
                // The TWIC and reserved formats of the shared enum are not offered on this screen.
                inputList.RemoveAll(p => p.InputFormatType == WiegandInputFormat.TWIC_75 || p.InputFormatType == WiegandInputFormat.TWIC_200_BCD || p.InputFormatType == WiegandInputFormat.RESERVED_FOR_FUTURE);

                //Removing "Custom10-17" if not set
                WiegandInputFormatEntity tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("NONE"));
                // The entry whose description equals the NONE resource text is removed whenever it
                // is present, with no slot check.
                inputList.Remove(tempInputFormatEntity);
                // A custom format is offered only when its slot on the terminal holds a non-empty
                // definition. Slots 0 to 7 map to CUSTOM0 to CUSTOM7.
                string tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot0");
                // The slot key is read even if its entry is already gone from the list. Remove
                // then gets null and does nothing.
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
                // Only a null or empty slot value removes the entry. Any non-empty text keeps it,
                // whatever that text holds.
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot1");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot2");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot3");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot4");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot5");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot6");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot7");
                tempInputFormatEntity = inputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
                if (string.IsNullOrEmpty(tempString))
                {
                    inputList.Remove(tempInputFormatEntity);
                }

                // The finished list is assigned only at the end, so a throw above leaves the
                // previous list in place.
                WiegandIOFormatList = inputList;
            }
            catch (Exception ex)
            {
                // Rethrowing this way resets the stack trace, so callers see this method as the
                // origin.
                throw ex;
            }

        }

        private void FillWiegandOutputIOFormatList()
        {
            // There is no try here, so a failing GetDeviceKey call propagates to the caller.
            List<WiegandOutputFormatEntity> outputList = new List<WiegandOutputFormatEntity>();
            foreach (string name in Enum.GetNames(typeof(WiegandOutputFormat)))
            {
                outputList.Add(new WiegandOutputFormatEntity((WiegandOutputFormat)Enum.Parse(typeof(WiegandOutputFormat), name), mResourceManager.GetString(name)));
            }
            // WIEGAND_LAST_FORMAT_INPUT, the pass-through of the last input format, is dropped
            // under the same firmware rule that drops AUTO_DETECT from the input list.
            if (((((RalsalioDevice)device).IsSigmaLiteSeries || ((RalsalioDevice)device).IsSigmaWide) && !VersionInformation.SupportedOnward(((RalsalioDevice)device).Version, "3.1.0.A1"))
                || ((RalsalioDevice)device).Version.StartsWith("FA"))
            {
                // The removal goes by entity object. If the entry is not in the list, Remove(null)
                // does nothing.
                outputList.Remove(outputList.Find(p => p.OutputFormatType == WiegandOutputFormat.PROPAGATE_INPUT_FORMAT));
            }
            // RESERVED_FOR_FUTURE entries are never offered as output choices.
            outputList.RemoveAll(p => p.OutputFormatType == WiegandOutputFormat.RESERVED_FOR_FUTURE);

            //Removing "Custom10-17" if not set
            string tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot0");
            // The same eight slot keys as for the input list are read again here, so a full
            // refresh reads each slot twice.
            WiegandOutputFormatEntity tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot1");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot2");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot3");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot4");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot5");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot6");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            tempString = mControllerQuickConfigPlugin.GetDeviceKey(device, "wiegand.custom_format_slot7");
            tempOutputFormatEntity = outputList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
            if (string.IsNullOrEmpty(tempString))
            {
                outputList.Remove(tempOutputFormatEntity);
            }

            // The verification list keeps every remaining entry, including the last-format-input
            // choice.
            List<WiegandOutputFormatEntity> tempOutputList = new List<WiegandOutputFormatEntity>();
            // The copy is taken before the removal below, so the verification list keeps
            // everything that survived the slot checks.
            tempOutputList.AddRange(outputList);

            // When the last-format-input entry is present, the identification list drops it.
            WiegandOutputFormatEntity wiegandLastFormateEntity = outputList.Find(p => p.OutputFormatType == WiegandOutputFormat.PROPAGATE_INPUT_FORMAT);

            if (wiegandLastFormateEntity != null)
            {
                outputList.Remove(wiegandLastFormateEntity);
            }

            // Both lists are new objects, so both setters raise their notifications.
            WiegandOutputIOIdentificationFormatList = outputList;
            WiegandOutputIOVerificationFormatList = tempOutputList;
        }

        private void FillClockNDataIOTypeEntityList()
        {
            // These lists are filled in place after assignment, so the explicit notify below is
            // what refreshes the bindings.
            ClockNDataIOTypeEntityList = new List<ClockNDataIOTypeEntity>();
            foreach (string name in Enum.GetNames(typeof(ClockNDataIOType)))
            {
                // Entries follow enum declaration order, which the read and write rely on when
                // using positions as device values.
                ClockNDataIOTypeEntityList.Add(new ClockNDataIOTypeEntity((ClockNDataIOType)Enum.Parse(typeof(ClockNDataIOType), name), mResourceManager.GetString(name)));
            }
            NotifyPropertyChange("ClockNDataIOTypeEntityList");
        }

        private void FillExternalPortIOTypeList()
        {
            ExternalPortIOTypeEntityList = new List<ExternalPortIOTypeEntity>();
            foreach (string name in Enum.GetNames(typeof(ExternalPortIOType)))
            {
                // Declaration order makes each position equal its ExternalPortIOType value, which
                // both port type mappings depend on.
                ExternalPortIOTypeEntityList.Add(new ExternalPortIOTypeEntity((ExternalPortIOType)Enum.Parse(typeof(ExternalPortIOType), name), mResourceManager.GetString(name)));
            }
            NotifyPropertyChange("ExternalPortIOTypeEntityList");
        }

        private void FillDuressList()
        {
            DuressList = new List<DuressEntity>();
            // Duress and tamper are read by their enum values. The write sends the list position
            // of the first two entries, which equals their value, and the enum value of the rest.
            foreach (string name in Enum.GetNames(typeof(Duress)))
            {
                DuressList.Add(new DuressEntity((Duress)Enum.Parse(typeof(Duress), name), mResourceManager.GetString(name)));
            }
            NotifyPropertyChange("DuressList");
        }

        private void FillTamperList()
        {
            TamperList = new List<TamperEntity>();
            foreach (string name in Enum.GetNames(typeof(Tamper)))
            {
                TamperList.Add(new TamperEntity((Tamper)Enum.Parse(typeof(Tamper), name), mResourceManager.GetString(name)));
            }
            NotifyPropertyChange("TamperList");
            // Tamper is notified too, so anything bound to the selection is evaluated again
            // against the new list.
            NotifyPropertyChange("Tamper");
        }

        private void FillTriggerList()
        {
            // A fresh list is built on every load. The cached per-user and bio-PIN value lists
            // survive, because they are only created once.
            TriggerList = new List<TriggerEntity>();

            // Every capability check below uses the selected device as a RalsalioDevice.
            RalsalioDevice tempDevice = (RalsalioDevice)device;

            // Rows are added in Trigger enum order, without the ones skipped below.
            foreach (string name in Enum.GetNames(typeof(Trigger)))
            {
                // Triggers are dropped according to device capability. ReadTriggers and
                // WriteTriggers look triggers up by description, so a dropped trigger simply has
                // no row.
                if (tempDevice.IsSigmaLiteSeries && name == Trigger.FACE_AUTH_RULE.ToString())
                {
                    continue;
                }

                // Products where IsSigmaLite() is true drop the bio-PIN rule, PIN authentication
                // and keyboard trigger rows. ReadTriggers and WriteTriggers also skip the keyboard
                // bit for those products.
                if (tempDevice.TerminalProductType.IsSigmaLite() && (name == Trigger.ALLOW_BIOPIN_USER_RULE.ToString() || name == Trigger.PIN_AUTH_RULE.ToString()
                                            || name == Trigger.KEYBOARD_TRIGGER.ToString()))
                {
                    continue;
                }
                // Timed anti-passback is hidden on MA Sigma firmware older than 3.0.0.
                if (name == Trigger.TIMED_ANTI_PASSBACK.ToString() && tempDevice.IsSigmaWide &&
                   (!VersionInformation.SupportedOnward(tempDevice.Version, "3.0.0.x")))
                {
                    continue;
                }

                // Without smart-card or proximity support the contactless row is dropped.
                // ReadTriggers makes the same check before touching that row, and WriteTriggers
                // writes its bit as false when the row is missing.
                if (!tempDevice.IsSmartCardSupported() && !tempDevice.IsProxCardSupported() && name == Trigger.CONTACTLESS_CARD_TRIGGER.ToString())
                {
                    continue;
                }

                // Duress finger, record fallback and user record reference are shown only if all
                // three keys may be changed.
                if ((name == Trigger.ALLOW_DURESS_FINGER.ToString() || name == Trigger.ALLOW_RECORD_FALLBACK.ToString()
                             || name == Trigger.USER_RECORD_REFERENCE.ToString())
                    && !(tempDevice.IsConfigurationChangeAllowed("ucc.allow_duress_finger")
                    && tempDevice.IsConfigurationChangeAllowed("ucc.allow_record_fallback")
                    && tempDevice.IsConfigurationChangeAllowed("ucc.user_record_reference")))
                {
                    continue;
                }

                // The stolen card list row needs both its key to be changeable and some kind of
                // card support.
                if (name == Trigger.CHECK_STOLEN_CARD_LIST.ToString() && !(tempDevice.IsConfigurationChangeAllowed("ucc.check_stolen_card_list")
                    && (tempDevice.IsSmartCardSupported() || tempDevice.IsProxCardSupported())))
                {
                    continue;
                }

                // Each row's allowed values and device commands come from TriggerEntity, which is
                // built from the enum value and the resource manager.
                TriggerEntity tempRecord = new TriggerEntity((Trigger)Enum.Parse(typeof(Trigger), name), mResourceManager);
                TriggerList.Add(tempRecord);

                // Create list of the values available. This is necessary during refresh because you cannot
                // depend on the index previously saved as kiosk mode can be different. Therefore we need to match
                // maximum values available in both - the orginal list and the current one
                if(name == Trigger.PER_USER_RULE.ToString())
                {
                    // The full value list is captured the first time only. The device stores
                    // positions in this full list, while the shown list may lack the card-only
                    // entries.
                    if (perUserRuleValues == null)
                    {
                        perUserRuleValues = new List<string>();
                        foreach (string availableVal in tempRecord.AllowedValues)
                        {
                            perUserRuleValues.Add(availableVal);
                        }
                    }

                    // Remove this in case kiosk rules are not included
                    if (!tempDevice.IsSmartCardSupported() && !tempDevice.IsProxCardSupported())
                    {
                        // Without smart-card or proximity support, the trigger-event rule is
                        // removed from the shown values only; the cached full list keeps it.
                        tempRecord.AllowedValues.Remove(mResourceManager.GetString(Trigger_PerUserRule.TRIGGER_EVENT.ToString()));
                    }
                }

                // Create list of the values available. This is necessary during refresh because you cannot
                // depend on the index previously saved as kiosk mode can be different. Therefore we need to match
                // maximum values available in both - the orginal list and the current one
                if (name == Trigger.ALLOW_BIOPIN_USER_RULE.ToString())
                {
                    if (bioPinUserValues == null)
                    {
                        bioPinUserValues = new List<string>();
                        foreach (string availableVal in tempRecord.AllowedValues)
                        {
                            bioPinUserValues.Add(availableVal);
                        }
                    }

                    // Remove this in case kiosk rules are not included
                    if (!tempDevice.IsSmartCardSupported() && !tempDevice.IsProxCardSupported())
                    {
                        tempRecord.AllowedValues.Remove(mResourceManager.GetString(Trigger_AllowBioPinUserRule.USE_BIO_PIN.ToString()));
                    }
                }
            }

            // The list was filled after it was assigned, so this explicit notification is what
            // refreshes the bindings.
            NotifyPropertyChange("TriggerList");
        }

        private void ReadTriggers()
        {

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            if (device == null || isMA2G)
            {
                return;
            }

            if (device.IsUCCConfigurable() == false)
            {
                return;
            }

            // The summary line is built once, and FAILED is appended to it for each trigger that
            // throws.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("UCC_TRIGGER_READ") + ";";

            // These four triggers share one bitmask per level. Bit 0 is finger, bit 1 contactless
            // card, bit 2 keyboard and bit 3 external port.
            TriggerEntity triggerFM = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("FINGER_BIOMETRIC_TRIGGER"));
            // Finger and external port rows are looked up by their resource description, so the
            // lookup depends on those texts being unique in the list.
            TriggerEntity triggerEP = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("EXTERNAL_PORT_TRIGGER"));

            // These starting values are replaced by GetLowFourBits before they are read.
            bool[] bitArrayTTL0 = { false, false, false, false };
            bool[] bitArrayTTL1 = { false, false, false, false };
            bool[] bitArrayTTL2 = { false, false, false, false };
            bool[] bitArrayTTL3 = { false, false, false, false };

            // For example, a trigger_event value of 9 gives finger and external port checked at
            // level 0, with card and keyboard clear.
            int triggerData = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "ucc.trigger_event").ToString());
            // Level 0 comes from "ucc.trigger_event". Levels 1 to 3 come from the keys with the
            // TL1 to TL3 suffixes.
            bitArrayTTL0 = GetLowFourBits(triggerData);

            // Finger and external port rows are assumed present. A description lookup that returns
            // null throws here, outside the per-trigger try.
            triggerFM.IsChecked0 = bitArrayTTL0[0];
            // Bit 3 is the external port at every level, and bit 0 is finger.
            triggerEP.IsChecked0 = bitArrayTTL0[3];

            triggerData = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "ucc.trigger_event_TL1").ToString());
            bitArrayTTL1 = GetLowFourBits(triggerData);

            triggerFM.IsChecked1 = bitArrayTTL1[0];
            triggerEP.IsChecked1 = bitArrayTTL1[3];

            triggerData = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "ucc.trigger_event_TL2").ToString());
            bitArrayTTL2 = GetLowFourBits(triggerData);

            triggerFM.IsChecked2 = bitArrayTTL2[0];
            triggerEP.IsChecked2 = bitArrayTTL2[3];

            triggerData = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "ucc.trigger_event_TL3").ToString());
            bitArrayTTL3 = GetLowFourBits(triggerData);

            triggerFM.IsChecked3 = bitArrayTTL3[0];
            triggerEP.IsChecked3 = bitArrayTTL3[3];

            // These stay null when FillTriggerList did not add the row for this device.
            TriggerEntity triggerCC = null;
            TriggerEntity triggerKP = null;
            // The contactless row exists only with card support, matching the filter in
            // FillTriggerList.
            if (((RalsalioDevice)device).IsSmartCardSupported() || ((RalsalioDevice)device).IsProxCardSupported())
            {
                triggerCC = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CONTACTLESS_CARD_TRIGGER"));
                // Contactless uses bit 1 of each of the four level masks.
                triggerCC.IsChecked0 = bitArrayTTL0[1];
                triggerCC.IsChecked1 = bitArrayTTL1[1];
                triggerCC.IsChecked2 = bitArrayTTL2[1];
                triggerCC.IsChecked3 = bitArrayTTL3[1];
            }

            // MA Lite has no keyboard row, so bit 2 is not shown for it.
            if (!((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
            {
                triggerKP = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("KEYBOARD_TRIGGER"));
                // Keyboard uses bit 2 of each level mask, and it is set only for products where
                // IsSigmaLite() is false.
                triggerKP.IsChecked0 = bitArrayTTL0[2];
                triggerKP.IsChecked1 = bitArrayTTL1[2];
                triggerKP.IsChecked2 = bitArrayTTL2[2];
                triggerKP.IsChecked3 = bitArrayTTL3[2];
            }

            foreach (TriggerEntity trigger in TriggerList)
            {
                // Each trigger is read in its own try, so one bad key marks the read failed but
                // the rest are still read.
                try
                {
                    // Triggers without a level-0 command are handled by the bitmask above or not
                    // stored individually.
                    if (string.IsNullOrEmpty(trigger.TTL0Command)) { continue; }

                    if (trigger.TriggerType == typeof(bool))
                    {
                        // Only "1" counts as checked. "0" or any other text clears the box.
                        trigger.IsChecked0 = mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL0Command).ToString() == "1" ? true : false;
                        if (trigger.IsTTL123Visible)
                        {
                            // Levels 1 to 3 are read only when the row shows them and has a
                            // level-1 command. The level-2 and level-3 commands are used without
                            // their own check.
                            if (!string.IsNullOrEmpty(trigger.TTL1Command))
                            {
                                trigger.IsChecked1 = mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL1Command).ToString() == "1" ? true : false;
                                trigger.IsChecked2 = mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL2Command).ToString() == "1" ? true : false;
                                trigger.IsChecked3 = mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL3Command).ToString() == "1" ? true : false;
                            }
                        }
                    }
                    else
                    {
                        int tempIndex = -1;
                        // The stored number is a position in the allowed values. int.Parse throws
                        // on non-numeric text, and the catch turns that into a FAILED entry for
                        // this trigger alone.
                        tempIndex = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL0Command));
                        // If available values aren't the same (kiosk mode can be off), we must match
                        // otherwise UI would return -1 for unknown value
                        if (trigger.TTL0Command == "ucc.per_user_rules" && perUserRuleValues != null)
                        {
                            // The stored number is a position in the full value list. It is turned
                            // into the matching position in the shown list by comparing strings.
                            // For example, if stored position 2 is the trigger-event rule and that
                            // entry was removed, FindIndex returns -1 and no value is selected.
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == perUserRuleValues[tempIndex]);
                        }
                        else if (trigger.TTL0Command == "ucc.allow_biopin_user_rule" && bioPinUserValues != null)
                        {
                            // Same full-list to shown-list translation as for the per-user rule,
                            // using the bio-PIN value cache.
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == bioPinUserValues[tempIndex]);
                        }
                        // An unmatched value leaves the previous selection in place instead of
                        // clearing it.
                        if (tempIndex > -1)
                        {
                            trigger.SelectedValue0 = trigger.AllowedValues[tempIndex];
                        }
                        // Levels 1 to 3 repeat the same parse and translation, each with its own
                        // command.
                        tempIndex = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL1Command));
                        if (trigger.TTL0Command == "ucc.per_user_rules" && perUserRuleValues != null)
                        {
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == perUserRuleValues[tempIndex]);
                        }
                        else if (trigger.TTL0Command == "ucc.allow_biopin_user_rule" && bioPinUserValues != null)
                        {
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == bioPinUserValues[tempIndex]);
                        }
                        if (tempIndex > -1)
                        {
                            trigger.SelectedValue1 = trigger.AllowedValues[tempIndex];
                        }
                        tempIndex = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL2Command));
                        if (trigger.TTL0Command == "ucc.per_user_rules" && perUserRuleValues != null)
                        {
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == perUserRuleValues[tempIndex]);
                        }
                        else if (trigger.TTL0Command == "ucc.allow_biopin_user_rule" && bioPinUserValues != null)
                        {
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == bioPinUserValues[tempIndex]);
                        }
                        if (tempIndex > -1)
                        {
                            trigger.SelectedValue2 = trigger.AllowedValues[tempIndex];
                        }
                        tempIndex = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, trigger.TTL3Command));
                        if (trigger.TTL0Command == "ucc.per_user_rules" && perUserRuleValues != null)
                        {
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == perUserRuleValues[tempIndex]);
                        }
                        else if (trigger.TTL0Command == "ucc.allow_biopin_user_rule" && bioPinUserValues != null)
                        {
                            tempIndex = trigger.AllowedValues.FindIndex(c => c == bioPinUserValues[tempIndex]);
                        }
                        if (tempIndex > -1)
                        {
                            trigger.SelectedValue3 = trigger.AllowedValues[tempIndex];
                        }
                    }
                }
                catch (Exception ex)
                {
                    // FAILED is appended once per failing trigger, so two failures append it twice
                    // to the one summary line.
                    logMessage += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                    mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                }
            }
            // One summary line covers the whole read. It shows Information level only if no
            // trigger threw.
            mControllerQuickConfigPlugin.Result(logLevel, logMessage);
        }


        private void WriteTriggers()
        {
            // status collects every SetDeviceKey result in this method, including the four mask
            // keys written after the loop.
            bool status = true;
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logMessage;

            if (device == null)
            {
                return;
            }

            if (device.IsUCCConfigurable() == false)
            {
                return;
            }

            // Every list row must pass validation before any trigger key is written.
            if (!ValidateListItems(lstUCC)) return;

            // The summary line is built only after validation passes, so a failed validation
            // writes no log line.
            logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("UCC_TRIGGER_WRITE") + ";";
            foreach (TriggerEntity trigger in TriggerList)
            {
                try
                {
                    // The four bitmask triggers are skipped here and written together after the
                    // loop as one number per level.
                    if (!trigger.Description.Equals(mResourceManager.GetString("FINGER_BIOMETRIC_TRIGGER"))
                     && !trigger.Description.Equals(mResourceManager.GetString("CONTACTLESS_CARD_TRIGGER"))
                     && !trigger.Description.Equals(mResourceManager.GetString("KEYBOARD_TRIGGER"))
                     && !trigger.Description.Equals(mResourceManager.GetString("EXTERNAL_PORT_TRIGGER"))
                     )
                    {
                        // Rows without a level-0 command are not written individually.
                        if (string.IsNullOrEmpty(trigger.TTL0Command)) { continue; }

                        // Boolean rows are sent as "1" or "0" for each level.
                        if (trigger.TriggerType == typeof(bool))
                        {
                            status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL0Command, trigger.IsChecked0 == true ? "1" : "0") ? status : false;
                            mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL0Command, trigger.IsChecked0 == true ? "1" : "0");

                            // Levels 1 to 3 are sent when the row shows them or when it has a
                            // level-1 command.
                            if (trigger.IsTTL123Visible || !string.IsNullOrEmpty(trigger.TTL1Command))
                            {
                                status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL1Command, trigger.IsChecked1 == true ? "1" : "0") ? status : false;
                                status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL2Command, trigger.IsChecked2 == true ? "1" : "0") ? status : false;
                                status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL3Command, trigger.IsChecked3 == true ? "1" : "0") ? status : false;
                            }
                        }
                        else
                        {
                            string index0;
                            string index1;
                            string index2;
                            string index3;

                            // If available values aren't the same (kiosk mode can be off), we must match
                            // otherwise UI would return -1 for unknown value
                            if (trigger.TTL0Command == "ucc.per_user_rules" && perUserRuleValues != null)
                            {
                                // Selections are written as positions in the full cached list, so
                                // the device sees the same numbering whether or not card rules are
                                // shown.
                                index0 = perUserRuleValues.IndexOf(trigger.SelectedValue0).ToString();
                                index1 = perUserRuleValues.IndexOf(trigger.SelectedValue1).ToString();
                                index2 = perUserRuleValues.IndexOf(trigger.SelectedValue2).ToString();
                                index3 = perUserRuleValues.IndexOf(trigger.SelectedValue3).ToString();
                            }
                            else if (trigger.TTL0Command == "ucc.allow_biopin_user_rule" && bioPinUserValues != null)
                            {
                                index0 = bioPinUserValues.IndexOf(trigger.SelectedValue0).ToString();
                                index1 = bioPinUserValues.IndexOf(trigger.SelectedValue1).ToString();
                                index2 = bioPinUserValues.IndexOf(trigger.SelectedValue2).ToString();
                                index3 = bioPinUserValues.IndexOf(trigger.SelectedValue3).ToString();
                            }
                            else
                            {
                                // For the other value rows the selection is sent as its position
                                // in the shown list. IndexOf gives -1 when nothing is selected,
                                // and "-1" is then sent.
                                index0 = trigger.AllowedValues.IndexOf(trigger.SelectedValue0).ToString();
                                index1 = trigger.AllowedValues.IndexOf(trigger.SelectedValue1).ToString();
                                index2 = trigger.AllowedValues.IndexOf(trigger.SelectedValue2).ToString();
                                index3 = trigger.AllowedValues.IndexOf(trigger.SelectedValue3).ToString();
                            }


                            // All four levels are always sent for a value row, each with its own
                            // command.
                            status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL0Command, index0) ? status : false;
                            status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL1Command, index1) ? status : false;
                            status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL2Command, index2) ? status : false;
                            status = mControllerQuickConfigPlugin.SetDeviceKey(device, trigger.TTL3Command, index3) ? status : false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception marks the status as failed, but the loop continues with the
                    // next row.
                    mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                    status = false;
                }

            }


            // The mask rows are fetched again by description. The contactless and keyboard rows
            // can be null when FillTriggerList skipped them, and their bits are then written as
            // false.
            TriggerEntity triggerFM = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("FINGER_BIOMETRIC_TRIGGER"));
            TriggerEntity triggerCC = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("CONTACTLESS_CARD_TRIGGER"));
            TriggerEntity triggerKP = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("KEYBOARD_TRIGGER"));
            TriggerEntity triggerEP = TriggerList.FirstOrDefault(x => x.Description == mResourceManager.GetString("EXTERNAL_PORT_TRIGGER"));

            BitArray ttl0 = null, ttl1 = null, ttl2 = null, ttl3 = null;
            try
            {
                // MALITE use an inverted bit order: we cannot display this difference nor can
                // we re-arrange current list as the bit order is used for other major products
                if (((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                {
                    // On products where IsSigmaLite() is true, bit 2 is always written as false,
                    // matching the missing keyboard row.
                    if (triggerCC != null)
                    {
                        // BitArray puts the first bool into bit 0. For example, finger and
                        // external port checked give {true,false,false,true}, which is written as
                        // 9.
                        ttl0 = new BitArray(new bool[] { triggerFM.IsChecked0, triggerCC.IsChecked0, false, triggerEP.IsChecked0 });
                        ttl1 = new BitArray(new bool[] { triggerFM.IsChecked1, triggerCC.IsChecked1, false, triggerEP.IsChecked1 });
                        ttl2 = new BitArray(new bool[] { triggerFM.IsChecked2, triggerCC.IsChecked2, false, triggerEP.IsChecked2 });
                        ttl3 = new BitArray(new bool[] { triggerFM.IsChecked3, triggerCC.IsChecked3, false, triggerEP.IsChecked3 });
                    }
                    else
                    {
                        ttl0 = new BitArray(new bool[] { triggerFM.IsChecked0, false, false, triggerEP.IsChecked0 });
                        ttl1 = new BitArray(new bool[] { triggerFM.IsChecked1, false, false, triggerEP.IsChecked1 });
                        ttl2 = new BitArray(new bool[] { triggerFM.IsChecked2, false, false, triggerEP.IsChecked2 });
                        ttl3 = new BitArray(new bool[] { triggerFM.IsChecked3, false, false, triggerEP.IsChecked3 });
                    }
                }
                else
                {
                    // Other products keep the keyboard row, so triggerKP is read in both branches
                    // below.
                    if (triggerCC != null)
                    {
                        ttl0 = new BitArray(new bool[] { triggerFM.IsChecked0, triggerCC.IsChecked0, triggerKP.IsChecked0, triggerEP.IsChecked0 });
                        ttl1 = new BitArray(new bool[] { triggerFM.IsChecked1, triggerCC.IsChecked1, triggerKP.IsChecked1, triggerEP.IsChecked1 });
                        ttl2 = new BitArray(new bool[] { triggerFM.IsChecked2, triggerCC.IsChecked2, triggerKP.IsChecked2, triggerEP.IsChecked2 });
                        ttl3 = new BitArray(new bool[] { triggerFM.IsChecked3, triggerCC.IsChecked3, triggerKP.IsChecked3, triggerEP.IsChecked3 });
                    }
                    else
                    {
                        // Without the contactless row, bit 1 is written as false at every level.
                        ttl0 = new BitArray(new bool[] { triggerFM.IsChecked0, false, triggerKP.IsChecked0, triggerEP.IsChecked0 });
                        ttl1 = new BitArray(new bool[] { triggerFM.IsChecked1, false, triggerKP.IsChecked1, triggerEP.IsChecked1 });
                        ttl2 = new BitArray(new bool[] { triggerFM.IsChecked2, false, triggerKP.IsChecked2, triggerEP.IsChecked2 });
                        ttl3 = new BitArray(new bool[] { triggerFM.IsChecked3, false, triggerKP.IsChecked3, triggerEP.IsChecked3 });
                    }
                }

                // The four levels go to trigger_event and trigger_event_TL1 to TL3, in that order,
                // matching ReadTriggers.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "ucc.trigger_event", ToNumeral(ttl0).ToString()) ? status : false;

                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "ucc.trigger_event_TL1", ToNumeral(ttl1).ToString()) ? status : false;

                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "ucc.trigger_event_TL2", ToNumeral(ttl2).ToString()) ? status : false;

                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "ucc.trigger_event_TL3", ToNumeral(ttl3).ToString()) ? status : false;
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                status = false;
            }

            // The final status covers both the per-row writes and the four mask keys.
            if (status)
            {
                logMessage += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
            }
            else
            {
                logMessage += mResourceManager.GetString("FAILED");
                logLevel = EnumLogLevel.ERROR;
            }

            mControllerQuickConfigPlugin.Result(logLevel, logMessage);
        }

        #endregion

        #region Conversion Methods

        private bool[] GetLowFourBits(int n)
        {
            // Only the low four bits are decoded; index i of the result is bit i. For example, 6
            // gives {false,true,true,false}.
            char[] b = new char[32];
            bool[] boolbits = new bool[4];
            int pos = 0;
            // pos equals i at each step, so index i receives bit i. Bits above the fourth are
            // ignored, so 25 decodes the same as 9.
            for (int i = 0; i < 4; i++)
            {
                if ((n & (1 << i)) != 0)
                {
                    b[pos] = '1';
                    boolbits[pos] = true;
                }
                else
                {
                    b[pos] = '0';
                    boolbits[pos] = false;
                }
                pos++;
            }
            return boolbits;
        }

        #endregion

        #region ControllerQuick Config Feedback

        private void FillControllerFeedbackUI()
        {

            // The backing fields are set directly so that no enable cascade runs before the first
            // read.
            mIPSendRemoteMessge = false;
            mIPIsHost1Enabled = false;
            mIPIsHost2Enabled = false;

            // Set through the property, so the one-line settings are shown and bound until a read
            // says otherwise.
            WiegandIsOnelineSettingsVisible = true;

            mWiegandIsPINPulseEnabled = false;
            // WiegandExpanderEnabled goes through its property, so the expander binding updates as
            // well.
            WiegandExpanderEnabled = false;
        }

        /// <summary>
        /// Packs up to 32 bits into an int, with bit 0 taken from index 0. An empty array yields 0.
        /// </summary>
        private int ToNumeral(BitArray binary)
        {
            if (binary == null)
                throw new ArgumentNullException("binary");
            // More than 32 bits would not fit in the single int that CopyTo fills.
            if (binary.Length > 32)
                throw new ArgumentException("must be at most 32 bits long");

            // BitArray.CopyTo into an int array packs element i into bit i of the first int. For
            // example, {true,true,false,false} gives 3.
            var result = new int[1];
            binary.CopyTo(result, 0);
            return result[0];
        }

        #region Method to WRITE IN TERMINAL

        private bool WriteAllControllerCommonConfiguration()
        {
            bool status = true;
            // This dereferences device before the null check below.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("UCC_TRIGGER_WRITE") + ";";
            if (device == null)
            {
                return false;
            }
            try
            {
                // The feedback interface is stored as the combo box position: 0 None, 1 IP, 2
                // Serial, 3 Wiegand.
                string value = FeedbackInterface.ToString();

                // The interface is written on every controller feedback write, whatever else is
                // enabled.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_conf.feedback_interface", value) ? status : false;

                // Specific to MAXTR/SIGMA as this is not needed for MALITH
                if (!((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                {
                    value = KeypadPassthruTimeout.ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.keypad_passthru_timeout", value) ? status : false;
                }
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                status = false;
            }

            // The returned value feeds the overall status in btnWriteControllerFeedback_Click.
            return status;
        }

        private bool WriteAllControllerIPConfigurations()
        {
            bool status = true;

            if (device == null)
            {
                return false;
            }

            try
            {
                string value;

                // The host-on-no-response flag and the send state are written even when IP sending
                // is off. The host settings are written only when it is on.
                string IPHost_On_No_Response = IPIsHostOnNoResponse == true ? "1" : "0";
                // The host-on-no-response flag is sent as "1" or "0".
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_on_no_response", IPHost_On_No_Response) ? status : false;

                string SendRemoteMessageOverIP = IPSendRemoteMessge == true ? "1" : "0";
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_conf.send_ethernet_state", SendRemoteMessageOverIP) ? status : false;

                if (IPSendRemoteMessge == true)
                {
                    value = IPRemoteMessageMode.ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.mode", value) ? status : false;

                    value = IPAddress_Host1;
                    // The host 1 address is sent as the text in IPAddress_Host1, which is empty
                    // after the IPv4 radio button has cleared it.
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_ip", value) ? status : false;

                    value = IPPort_Host1.ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_port", value) ? status : false;

                    value = IPProtocol_Host1.ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_protocol", value) ? status : false;

                    value = IPTimeout_Host1.ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_1_timeout", value) ? status : false;

                    // Host 2 is written only in mode 2, which is "Two hosts"; otherwise its old
                    // values stay on the terminal.
                    if (IPRemoteMessageMode == 2)
                    {
                        value = IPAddress_Host2;
                        status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_ip", value) ? status : false;

                        value = IPPort_Host2.ToString();
                        status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_port", value) ? status : false;

                        value = IPProtocol_Host2.ToString();
                        status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_protocol", value) ? status : false;

                        value = IPTimeout_Host2.ToString();
                        status = mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_ip_conf.host_2_timeout", value) ? status : false;
                    }
                }
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                status = false;
            }

            // False if any key failed or an exception was caught, and true otherwise.
            return status;
        }

        private bool WriteSerialSettings()
        {
            // A device without serial configuration has nothing to write here, which counts as
            // success; only a missing device fails.
            if (device == null || !isSerialConfigurable)
            {
                return device != null;
            }
            EnumLogLevel logLevel = EnumLogLevel.INFO;
            // This text is replaced by the serial success message before the only log call, so it
            // is never logged as it stands.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SERIALSETTINGS_LOAD_CONFIG") + ";";

            try
            {
                uint netid;

                // The terminal identifier must parse as 0 to 65534. The netid < 0 test is always
                // false for uint.
                if (!uint.TryParse(textbox_serialsettings_netid.Text, out netid) || netid < 0 || netid > 65534)
                {
                    textbox_serialsettings_netid.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    textbox_serialsettings_netid.ToolTip = mResourceManager.GetString("INVALID_TERMINAL_IDENTIFIER");
                    // Returning here skips the send state and every serial key, and no log line is
                    // written.
                    return false;
                }
                else
                {
                    textbox_serialsettings_netid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    textbox_serialsettings_netid.ToolTip = mResourceManager.GetString("SERIALSETTINGS_LABEL_NETID");
                }

                string msgOverSerial = SerialSendRemoteMessge == true ? "1" : "0";
                // The send state is written before the early return, and its result is not
                // checked, so turning serial sending off still reaches the terminal.
                mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_conf.send_serial_state", msgOverSerial);

                if (SerialSendRemoteMessge == false)
                {
                    return true;
                }

                if (IsVisibleReplyTimeout)
                {
                    mControllerQuickConfigPlugin.SetDeviceKey(device, "remote_msg_conf.serial_reply_timeout", ReplyTimeout.ToString());
                }

                SerialSettings serialSettings = new SerialSettings();
                // netid is the value just checked to be at most 65534.
                serialSettings.netID = netid;
                // Baud, data and stop bits are taken from the combo text and cast to the enums.
                // This assumes the enum values equal those numbers, for example 9600 or 8.
                serialSettings.baudRate = (BaudRate)(int)(uint.Parse(combobox_serialsettings_baudrate.Text));
                serialSettings.dataBits = (DataBits)(int)uint.Parse(combobox_serialsettings_databits.Text);
                serialSettings.stopBits = (StopBits)(int)(uint.Parse(combobox_serialsettings_stopbits.Text));
                // Parity is taken from the selected position, not the text, so the combo order
                // must follow ParityBit.
                serialSettings.parityBit = (ParityBit)(combobox_serialsettings_paritybit.SelectedIndex);

                // A null IsChecked counts as full duplex.
                bool? halfDuplexChecked = radiobutton_serialsettings_type_half.IsChecked;
                if (halfDuplexChecked == true && halfDuplexChecked != null)
                {
                    serialSettings.communicationSystemType = SerialCommunicationSystemType.HALF_DUPLEX;
                }
                else
                {
                    serialSettings.communicationSystemType = SerialCommunicationSystemType.FULL_DUPLEX;
                }

                // A failed serial write returns false without logging, because the log call comes
                // after this branch.
                if (mControllerQuickConfigPlugin.SetDeviceSerialConfig(deviceCommunication, serialSettings))
                {
                    logMessage = mResourceManager.GetString("INFOMSG_SERIAL_WRITE_SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    logMessage = mResourceManager.GetString("ERRMSG_SERIAL_WRITE_FAIL");
                    logLevel = EnumLogLevel.ERROR;

                    return false;
                }
                // Only a successful serial write reaches this log call.
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, mResourceManager.GetString("ERRMSG_SERIAL_WRITE_FAIL"), ex);
                return false;
            }

            // Also returned after a successful write with serial sending on.
            return true;
        }

        private bool WriteAllControllerWiegandConfigurations()
        {
            bool status = true;

            // Wiegand feedback is written only when the interface is 3, which is Wiegand; any
            // other choice counts as success.
            if (FeedbackInterface != 3) return status = true;

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            // The starting log text is replaced by the Wiegand success or failure text on every
            // path that completes the writes.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("SERIALSETTINGS_LOAD_CONFIG") + ";";

            // There is no catch here. An exception still logs through finally and then propagates
            // to btnWriteControllerFeedback_Click, whose catch skips the result message box.
            try
            {
                if (device == null)
                {
                    return status = false;
                }

                // The device numbers feedback lines and panel mode from 1, while the combo boxes
                // count from 0. For example, "Two lines" at position 1 is written as 2.
                string oneLineValue = (WiegandFeedbackLines + 1).ToString();
                // Position 0 (one line) is stored as 1, and position 1 is stored as 2.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.feedback_lines", oneLineValue) ? status : false;

                string timeoutValue = WiegandTimeout.ToString();
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.panel_timeout", timeoutValue) ? status : false;

                // Pre-check panel state is written only when shown, which WiegandFeedbackLines
                // limits to two lines on supported firmware.
                if (IsVisiblePreCheckPanelState)
                {
                    string panelState = PreCheckPanelState ? "1" : "0";
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.pre_check_panel_state", panelState) ? status : false;
                }

                string timeoutAsReject = WiegandConsiderTimeoutAsReject ? "1" : "0";
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.timeout_as_reject", timeoutAsReject) ? status : false;

                string pulseWidth = WiegandGrantedPulseWidth.ToString();
                // Granted width and interval hold either the fixed pair for Negative or Positive
                // or the edited values for Pulse, so they are sent as they stand.
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.granted_pulse_width", pulseWidth) ? status : false;

                string pulseInterval = WiegandGrantedPulseInterval.ToString();
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.granted_pulse_interval", pulseInterval) ? status : false;

                // With "None" selected, denied width and interval are both -1, which is how the
                // read side recognises None.
                pulseWidth = WiegandDeniedPulseWidth.ToString();
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.denied_pulse_width", pulseWidth) ? status : false;

                pulseInterval = WiegandDeniedPulseInterval.ToString();
                status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.denied_pulse_interval", pulseInterval) ? status : false;

                // Specific to MAXTR/SIGMA as this is not needed for MALITH
                if (!((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                {
                    string panelMode = (WiegandPanelMode + 1).ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.panel_mode", panelMode) ? status : false;

                    pulseWidth = WiegandPINPulseWidth.ToString();
                    // PIN pulse values are sent whatever the panel mode. The mode only decides
                    // whether they can be edited.
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.PIN_pulse_width", pulseWidth) ? status : false;

                    pulseInterval = WiegandPINPulseInterval.ToString();
                    status = mControllerQuickConfigPlugin.SetDeviceKey(device, "controller_feedback.PIN_pulse_interval", pulseInterval) ? status : false;
                }


                if (status)
                {
                    logMessage = mResourceManager.GetString("INFOMSG_WIEGAND_WRITE_SUCCESS");
                    logLevel = EnumLogLevel.INFO;
                }
                else
                {
                    logMessage = mResourceManager.GetString("ERRMSG_WIEGAND_WRITE_FAIL");
                    logLevel = EnumLogLevel.ERROR;
                }
            }
            finally
            {
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }

            // False if any Wiegand feedback key failed, and true otherwise.
            return status;
        }

        #endregion

        #region Methods to VALIDATE

        private bool ValidateCommonControllerFeedbackUI()
        {
            // Returns true without checking anything.
            return true;
        }

        private bool ValidateControllerIPConfigurations()
        {
            bool returnValue = true;

            // This test has no effect on the return value; the method always returns true.
            if (chkIPSendRemoteMessage.IsChecked == true)
            {
                int value = IPRemoteMessageMode;
            }

            return returnValue;
        }

        private bool ValidateControllerSerialConfigurations()
        {
            // With serial sending off, any identifier text passes.
            if (SerialSendRemoteMessge)
            {
                uint netid;
                // Same 0 to 65534 rule as WriteSerialSettings. The check applies only when serial
                // sending is on.
                if (!uint.TryParse(textbox_serialsettings_netid.Text, out netid) || netid < 0 || netid > 65534)
                {
                    textbox_serialsettings_netid.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                    textbox_serialsettings_netid.ToolTip = mResourceManager.GetString("INVALID_TERMINAL_IDENTIFIER");
                    return false;
                }
                else
                {
                    textbox_serialsettings_netid.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
                    textbox_serialsettings_netid.ToolTip = mResourceManager.GetString("SERIALSETTINGS_LABEL_NETID");
                }
            }
            return true;
        }

        private bool ValidateControllerWiegandConfigurations()
        {
            return true;
        }

        #endregion

        #region Method to READ FROM TERMINAL

        private void RemoveControllerFeedbackErrorTemplate()
        {
            ClearValidation();
        }

        private void ReadCommonControllerFeedbackUI()
        {
            if (device == null || isMA2G)
            {
                return;
            }

            // This log line is built but not passed to Result. Only an exception is logged by this
            // read. The feedback interface itself is read by ReadAllControllerIPConfigurations.
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("INFOMSG_WIEGAND_RETRIEVE_CONFIG") + ";";

            try
            {
                // Specific to MAXTR/SIGMA as this is not needed for MALITH
                if (!((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                {
                    // A non-numeric timeout reads as 0 rather than failing.
                    string keypadTimeout = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.keypad_passthru_timeout");
                    int value;
                    if (int.TryParse(keypadTimeout, out value))
                    {
                        KeypadPassthruTimeout = value;
                    }
                    else
                    {
                        KeypadPassthruTimeout = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message, and KeypadPassthruTimeout keeps
                // its previous value.
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        private void ReadAllControllerIPConfigurations()
        {
            if (device == null || isMA2G)
            {
                return;
            }

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("INFOMSG_IP_RETRIEVE_CONFIG") + ";";

            try
            {
                int readValue;
                string value;


                // The interface is read first because its setter opens the Wiegand expander and
                // enables the IP hosts. The mode is read next, because the send-state step depends
                // on it to enable host 2.
                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_conf.feedback_interface");
                // A value that does not parse leaves FeedbackInterface and its cascade untouched.
                if (int.TryParse(value, out readValue))
                {
                    FeedbackInterface = readValue;
                }

                readValue = -1;
                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.mode");
                if (int.TryParse(value, out readValue))
                {
                    IPRemoteMessageMode = readValue;
                }
                else
                {
                    // Mode -1 leaves the mode combo box with no selection.
                    IPRemoteMessageMode = -1;
                }

                readValue = -1;
                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_conf.send_ethernet_state");
                // Only "1" counts as on. A missing or other value turns IP sending off.
                if (value == "1")
                {
                    IPSendRemoteMessge = true;
                    // These explicit host assignments matter when IPSendRemoteMessge already had
                    // this value, because its guarded setter would then skip recomputing the
                    // hosts.
                    IPIsHost1Enabled = true;

                    if (IPRemoteMessageMode == 2)
                    {
                        IPIsHost2Enabled = true;
                    }
                    else
                    {
                        IPIsHost2Enabled = false;
                    }
                }
                else
                {
                    IPSendRemoteMessge = false;
                    IPIsHost1Enabled = false;
                    IPIsHost2Enabled = false;
                }

                IPAddress_Host1 = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_ip");

                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_port");
                // A non-numeric port reads as 0.
                if (int.TryParse(value, out readValue))
                {
                    IPPort_Host1 = readValue;
                }
                else
                {
                    IPPort_Host1 = 0;
                }

                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_protocol");
                if (int.TryParse(value, out readValue))
                {
                    IPProtocol_Host1 = readValue;
                }
                else
                {
                    // -1 leaves the protocol combo box with no selection. Host 2 gets TryParse's
                    // output, which is 0 (TCP) on failure.
                    IPProtocol_Host1 = -1;
                }

                readValue = -1;
                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_1_timeout");
                if (int.TryParse(value, out readValue))
                {
                    IPTimeout_Host1 = readValue;
                }
                else
                {
                    IPTimeout_Host1 = 0;
                }

                readValue = -1;
                // Host 2 values are read whatever the mode, so they are filled in even when mode 2
                // is not active.
                IPAddress_Host2 = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_ip");

                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_port");
                if (int.TryParse(value, out readValue))
                {
                    IPPort_Host2 = readValue;
                }
                else
                {
                    IPPort_Host2 = 0;
                }

                readValue = -1;
                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_protocol");
                if (int.TryParse(value, out readValue))
                {
                    IPProtocol_Host2 = readValue;
                }
                else
                {
                    IPProtocol_Host2 = readValue;
                }

                readValue = -1;
                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_2_timeout");
                if (int.TryParse(value, out readValue))
                {
                    IPTimeout_Host2 = readValue;
                }
                else
                {
                    IPTimeout_Host2 = 0;
                }

                value = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_ip_conf.host_on_no_response");
                if (value == "1")
                {
                    IPIsHostOnNoResponse = true;
                }
                else
                {
                    IPIsHostOnNoResponse = false;
                }

                logMessage += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
                // The success summary is logged only when every step above ran without throwing.
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }
            catch (Exception ex)
            {
                // On an exception no summary line is written, only the exception itself.
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        private void ReadSerialSettings()
        {
            // Without serial capability the serial controls keep whatever they showed before.
            if (device == null || !isSerialConfigurable)
            {
                return;
            }

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("INFOMSG_SERIAL_RETRIEVE_CONFIG") + ";";

            try
            {
                string msgOverSerial = mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_conf.send_serial_state");
                if (msgOverSerial == "1")
                {
                    // This setter also enables or disables the serial grid when the value changes.
                    SerialSendRemoteMessge = true;
                }
                else
                {
                    SerialSendRemoteMessge = false;
                }

                if (IsVisibleReplyTimeout)
                {
                    // Parse throws on a bad value, and the catch then skips the port settings that
                    // follow.
                    ReplyTimeout = int.Parse(mControllerQuickConfigPlugin.GetDeviceKey(device, "remote_msg_conf.serial_reply_timeout"));
                }

                SerialSettings serialSettings;
                // The UI controls are set only when the serial config read succeeds; on failure
                // they keep their previous content.
                if (mControllerQuickConfigPlugin.GetDeviceSerialConfig(deviceCommunication, out serialSettings))
                {
                    logMessage += mResourceManager.GetString("SUCCESS");
                    logLevel = EnumLogLevel.INFO;

                    textbox_serialsettings_netid.Text = serialSettings.netID.ToString();

                    // Setting Text selects the item with matching content. A value that is not in
                    // the list leaves no selection.
                    combobox_serialsettings_baudrate.Text = ((uint)(serialSettings.baudRate)).ToString();
                    combobox_serialsettings_databits.Text = ((uint)(serialSettings.dataBits)).ToString();
                    combobox_serialsettings_stopbits.Text = ((uint)(serialSettings.stopBits)).ToString();

                    // Parity is applied by position, the reverse of WriteSerialSettings.
                    combobox_serialsettings_paritybit.SelectedIndex = (int)(serialSettings.parityBit);

                    // Any type other than HALF_DUPLEX selects the full duplex button.
                    if (serialSettings.communicationSystemType == SerialCommunicationSystemType.HALF_DUPLEX) { radiobutton_serialsettings_type_half.IsChecked = true; }
                    else { radiobutton_serialsettings_type_full.IsChecked = true; }
                }
                else
                {
                    logMessage += mResourceManager.GetString("FAILED");
                    logLevel = EnumLogLevel.ERROR;
                }
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        private void ReadAllControllerWiegandConfigurations()
        {
            if (device == null || isMA2G)
            {
                return;
            }

            EnumLogLevel logLevel = EnumLogLevel.INFO;
            string logMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("INFOMSG_WIEGAND_RETRIEVE_CONFIG") + ";";

            try
            {
                string returnValue;
                int tempValue;
                bool MethodInvokationStatus = true;

                // Valid for MAXTR only, as MALite series will have a default value of ONE LINE
                if (((RalsalioDevice)device).TerminalType == DeviceType.MA5G)
                {
                    // Only DeviceType.MA5G terminals read the line count. Other terminals are set
                    // to position 0.
                    returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.feedback_lines");
                    // Device values of 0 or less map to -1, which leaves the combo box without a
                    // selection.
                    if (int.TryParse(returnValue, out tempValue) && tempValue > 0)
                    {
                        // For example, a device value of 2 gives position 1, and the setter then
                        // hides the one-line settings.
                        WiegandFeedbackLines = tempValue - 1;
                    }
                    else
                    {
                        // Position -1 goes through the setter's else branch, so pre-check
                        // visibility and timeout-as-reject follow the two-line rules.
                        WiegandFeedbackLines = -1;
                    }
                    tempValue = -1;
                }
                else
                {
                    // Position 0 shows the one-line settings and re-applies the denied choice from
                    // its combo box.
                    WiegandFeedbackLines = 0;
                }

                // Valid for MAXTR and SIGMA but not MA LITE as this will always have a default value of PIN CARD
                if (((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                {
                    // Setting position 0 disables the PIN selector, but only when it changes the
                    // current mode.
                    WiegandPanelMode = 0;
                }
                else
                {
                    returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.panel_mode");
                    if (int.TryParse(returnValue, out tempValue) && tempValue > 0)
                    {
                        // For example, a device value of 2 gives position 1, which enables the PIN
                        // selector.
                        WiegandPanelMode = tempValue - 1;
                    }
                    else
                    {
                        WiegandPanelMode = -1;
                    }
                }
                tempValue = -1;

                returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.panel_timeout");
                if (int.TryParse(returnValue, out tempValue))
                {
                    WiegandTimeout = tempValue;
                }
                else
                {
                    WiegandTimeout = 0;
                }
                tempValue = -1;

                // Granted is derived from the stored pulse pair. Width 0 with interval 1 means
                // Negative, width 1 with interval 0 means Positive, and any other pair means
                // Pulse.
                MethodInvokationStatus = GetGrantedPulseWidth() ? MethodInvokationStatus : false;
                MethodInvokationStatus = GetGrantedPulseInterval() ? MethodInvokationStatus : false;

                // The pulse getters set the pulse values before WiegandGranted changes, so the
                // setter's Negative and Positive branches rewrite the same pair, and the Pulse
                // branch reads it again.
                if (WiegandGrantedPulseWidth == 0 && WiegandGrantedPulseInterval == 1)
                {
                    WiegandGranted = 0; //Negative
                }
                else if (WiegandGrantedPulseWidth == 1 && WiegandGrantedPulseInterval == 0)
                {
                    WiegandGranted = 1; //Positive
                }
                else
                {
                    WiegandGranted = 2; //Pulse
                }

                // Feedback lines were set earlier in this method, so the WiegandDenied setter
                // applies the one-line timeout-as-reject rule with the current value.
                MethodInvokationStatus = GetDeniedPulseWidth() ? MethodInvokationStatus : false;
                MethodInvokationStatus = GetDeniedPulseInterval() ? MethodInvokationStatus : false;

                // Denied adds a None state, stored as -1 and -1, ahead of the three shared states.
                if (WiegandDeniedPulseWidth == -1 && WiegandDeniedPulseInterval == -1)
                {
                    WiegandDenied = 0; //None
                }
                else if (WiegandDeniedPulseWidth == 0 && WiegandDeniedPulseInterval == 1)
                {
                    WiegandDenied = 1; //Negative
                }
                else if (WiegandDeniedPulseWidth == 1 && WiegandDeniedPulseInterval == 0)
                {
                    WiegandDenied = 2; //Positive
                }
                else
                {
                    WiegandDenied = 3; //Pulse
                }

                // Specific to MAXTR/SIGMA as this is not needed for MALITH
                if (!((RalsalioDevice)device).TerminalProductType.IsSigmaLite())
                {
                    // Panel mode was set above, so the WiegandPIN setter already knows whether to
                    // enable the PIN pulse fields.
                    MethodInvokationStatus = GetPINPulseWidth() ? MethodInvokationStatus : false;
                    MethodInvokationStatus = GetPINPulseInterval() ? MethodInvokationStatus : false;

                    if (WiegandPINPulseWidth == 0 && WiegandPINPulseInterval == 1)
                    {
                        WiegandPIN = 0; //Negative
                    }
                    else if (WiegandPINPulseWidth == 1 && WiegandPINPulseInterval == 0)
                    {
                        WiegandPIN = 1; //Positive
                    }
                    else
                    {
                        WiegandPIN = 2; //Pulse
                    }
                }

                // Uses the visibility that the WiegandFeedbackLines setter computed earlier in
                // this method.
                if (IsVisiblePreCheckPanelState)
                {
                    returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.pre_check_panel_state");
                    if (returnValue == "1")
                    {
                        PreCheckPanelState = true;
                    }
                    else
                    {
                        PreCheckPanelState = false;
                    }
                }

                returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.timeout_as_reject");
                // Only "1" means true, as with the other flags read here.
                if (returnValue == "1")
                {
                    WiegandConsiderTimeoutAsReject = true;
                }
                else
                {
                    WiegandConsiderTimeoutAsReject = false;
                }


                logMessage += mResourceManager.GetString("SUCCESS");
                logLevel = EnumLogLevel.INFO;
                mControllerQuickConfigPlugin.Result(logLevel, logMessage);
            }
            catch (Exception ex)
            {
                mControllerQuickConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        #endregion

        #region Conversions to read from terminal

        /// <summary>
        /// Each pulse getter stores 0 on a non-numeric value and returns false. The caller gathers
        /// the result but does not act on it.
        /// </summary>
        private bool GetPINPulseInterval()
        {
            bool MethodInvokationStatus = true;
            int tempValue = -1;
            string returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.PIN_pulse_interval");
            if (int.TryParse(returnValue, out tempValue))
            {
                WiegandPINPulseInterval = tempValue;
            }
            else
            {
                WiegandPINPulseInterval = 0;
                MethodInvokationStatus = false;
            }
            return MethodInvokationStatus;
        }

        /// <summary>
        /// Same pattern as GetPINPulseInterval, for "controller_feedback.PIN_pulse_width". For
        /// example, "0" sets 0 and returns true, while an empty string sets 0 and returns false.
        /// </summary>
        private bool GetPINPulseWidth()
        {
            bool MethodInvokationStatus = true;
            int tempValue = -1;
            string returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.PIN_pulse_width");
            if (int.TryParse(returnValue, out tempValue))
            {
                WiegandPINPulseWidth = tempValue;
            }
            else
            {
                WiegandPINPulseWidth = 0;
                MethodInvokationStatus = false;
            }
            return MethodInvokationStatus;
        }

        /// <summary>
        /// Same pattern, for "controller_feedback.denied_pulse_interval". A stored -1 is kept as
        /// -1, which the denied read treats as None.
        /// </summary>
        private bool GetDeniedPulseInterval()
        {
            bool MethodInvokationStatus = true;
            int tempValue = -1;
            string returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.denied_pulse_interval");
            if (int.TryParse(returnValue, out tempValue))
            {
                WiegandDeniedPulseInterval = tempValue;
            }
            else
            {
                WiegandDeniedPulseInterval = 0;
                MethodInvokationStatus = false;
            }
            return MethodInvokationStatus;
        }

        /// <summary>
        /// Same pattern, for "controller_feedback.denied_pulse_width". It is assigned through the
        /// property, so bound fields update.
        /// </summary>
        private bool GetDeniedPulseWidth()
        {
            bool MethodInvokationStatus = true;
            int tempValue = -1;
            string returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.denied_pulse_width");
            if (int.TryParse(returnValue, out tempValue))
            {
                WiegandDeniedPulseWidth = tempValue;
            }
            else
            {
                WiegandDeniedPulseWidth = 0;
                MethodInvokationStatus = false;
            }
            return MethodInvokationStatus;
        }

        /// <summary>
        /// Same pattern, for "controller_feedback.granted_pulse_interval". It is assigned through
        /// the property, so bound fields update.
        /// </summary>
        private bool GetGrantedPulseInterval()
        {
            bool MethodInvokationStatus = true;
            int tempValue = -1;
            string returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.granted_pulse_interval");
            if (int.TryParse(returnValue, out tempValue))
            {
                WiegandGrantedPulseInterval = tempValue;
            }
            else
            {
                WiegandGrantedPulseInterval = 0;
                MethodInvokationStatus = false;
            }
            return MethodInvokationStatus;
        }

        /// <summary>
        /// Same pattern, for "controller_feedback.granted_pulse_width". It is assigned through the
        /// property, so bound fields update.
        /// </summary>
        private bool GetGrantedPulseWidth()
        {
            bool MethodInvokationStatus = true;
            int tempValue = -1;
            string returnValue = mControllerQuickConfigPlugin.GetDeviceKey(device, "controller_feedback.granted_pulse_width");
            if (int.TryParse(returnValue, out tempValue))
            {
                WiegandGrantedPulseWidth = tempValue;
            }
            else
            {
                WiegandGrantedPulseWidth = 0;
                MethodInvokationStatus = false;
            }
            return MethodInvokationStatus;
        }


        #endregion

        #region IP address methods
        // We cannot clear the validation with a radiobutton unless we give an additional option 'None'
        private void rdHost1IPv4_Click(object sender, RoutedEventArgs e)
        {
            // Switching between IPv4 and IPv6 clears the host address so that the hidden field
            // keeps no stale value. Errors from clearing the box are ignored.
            ClearHost1IPAddressValue();
        }
        /// <summary>
        /// Host 2 counterpart of rdHost1IPv4_Click.
        /// </summary>
        private void rdHost2IPv4_Click(object sender, RoutedEventArgs e)
        {
            ClearHost2IPAddressValue();
        }

        private void ClearHost1IPAddressValue()
        {
            // The bound value is cleared first, so it is empty even if clearing the IP box throws.
            IPAddress_Host1 = string.Empty;
            try
            {
                txtHost1IPv4Address.ClearIPBox();
            }
            catch
            {
            }
        }

        private void ClearHost2IPAddressValue()
        {
            // The bound value is cleared first, as for host 1.
            IPAddress_Host2 = string.Empty;
            try
            {
                txtHost2IPv4Address.ClearIPBox();
            }
            catch
            {
            }
        }


        #endregion

        /// <summary>
        /// These iClass product types store the proximity format under the smart-card key on
        /// firmware 1.2.6 or later.
        /// </summary>
        private bool IsIClassProduct()
        {
            // The cast requires the selected device to be a RalsalioDevice, like the other
            // capability checks in this control.
            ProductType productType = ((RalsalioDevice)device).TerminalProductType;
            switch (productType)
            {
                case ProductType.Sigma_Wide_iCLASS:
                case ProductType.Sigma_Wide_iCLASS_WR:
                case ProductType.Sigma_Lite_iCLASS:
                case ProductType.Sigma_Lite_iCLASS_WR:
                case ProductType.Sigma_Lite_Plus_iCLASS_WR:
                case ProductType.Sigma_Extreme_iCLASS:
                case ProductType.Sigma_Extreme_iCLASS_FFD:
                    {
                        return true;
                    }
                // Every product type not listed above uses the "wiegand.prox_port_input_format"
                // key.
                default:
                    {
                        return false;
                    }
            }
        }

        #endregion
        #endregion
    }
}
