/*
 * Presents a tab that reads and writes a terminal's Wiegand and clock-and-data settings, and the
 * control is its own binding source. SelectedDeviceChanged records the selected device. The Loaded
 * handler or the Read button then builds the choice lists from enums, localized strings and the
 * device's custom format slots. It reads raw device keys through the plugin and maps each value to
 * a list entry, by position or by enum value, so the lists must exist before any read. Write
 * validates the input, turns the selections back into numbers and sends each key. Controller
 * feedback modes cascade through setters that fill the pulse pairs and enable flags.
 */
using JALREVEX.Common;
using JALREVEX.Common.Infrastructure;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;

namespace JALREVEX.Plugins.WiegandTabFeature
{
    public partial class WiegandConfigurationView : BaseUserControl, ITabItemFeature
    {
        #region Private fields

        private string _name;
        /// <summary>
        /// Created in the constructor with this control as its content; TabFeatureItem hands it to
        /// the host, and its IsSelected state gates the Loaded handler.
        /// </summary>
        private TabItem _tabItem;
        private ResourceManager mResourceManager;
        /// <summary>
        /// Gives access to the host's selected device and to GetDeviceKey, SetDeviceKey and Result,
        /// through which all device traffic and logging in this class pass.
        /// </summary>
        private WiegandConfigurationPlugin mWiegandConfigurationPlugin;
        /// <summary>
        /// Holds the selected device only while CanProcess accepts it, otherwise null; every read,
        /// write and list fill goes through it.
        /// </summary>
        private IConfigDevice device;
        /// <summary>
        /// The same device viewed as a comm-layer device, used here only to ask whether serial
        /// settings are configurable.
        /// </summary>
        private IConfigCommLayersDevice deviceCommunication;
        private bool isSerialConfigurable;
        /// <summary>
        /// Parsed from the PrintStackTrace application setting in the constructor.
        /// </summary>
        private bool isStackTraceLogged;
        /// <summary>
        /// True when the selected device is an ILegacyDevice; both read methods return early for
        /// it, so the bound properties keep their previous values.
        /// </summary>
        private bool isMA2G;
        /// <summary>
        /// Input format choices shared by the prox-port and external-port combos; rebuilt on each
        /// read so that it reflects which custom slots the device has filled.
        /// </summary>
        private List<WiegandInputFormatEntity> mWiegandIOFormatList;
        /// <summary>
        /// Selection for the prox port, or for the HID card number key on iClass-configurable
        /// devices, depending on which key ReadAllWiegandParameters chose.
        /// </summary>
        private WiegandInputFormatEntity mProxPortInputFormat;
        private bool mActivateWiegandOutput;
        private WiegandInputFormatEntity mExternalPortInputFormat;
        /// <summary>
        /// The four event selections are matched on read and written by their OutputFormatType
        /// value, not by list position.
        /// </summary>
        private WiegandOutputFormatEntity mOutputVerificationPass;
        private WiegandOutputFormatEntity mOutputVerificationFail;
        private WiegandOutputFormatEntity mOutputIdentificationPass;
        private WiegandOutputFormatEntity mOutputIdentificationFail;
        /// <summary>
        /// Both output lists start empty rather than null, so bindings have a list before the first
        /// fill replaces it.
        /// </summary>
        private List<WiegandOutputFormatEntity> mWiegandOutputIOVerificationFormatList = new List<WiegandOutputFormatEntity>();
        private List<WiegandOutputFormatEntity> mWiegandOutputIOIdentificationFormatList = new List<WiegandOutputFormatEntity>();
        /// <summary>
        /// Shared by the external port input and output type combos; the device values of those
        /// keys are positions in this list.
        /// </summary>
        private List<ExternalPortIOTypeEntity> mExternalPortIOTypeEntityList;
        private ExternalPortIOTypeEntity mWiegandInputType;
        private ExternalPortIOTypeEntity mWiegandOutputType;
        private List<DuressEntity> mDuressList;
        /// <summary>
        /// Raw duress values 0 and 1 are positions in DuressList and higher ones are DuressType
        /// values; Tamper follows the same rule.
        /// </summary>
        private DuressEntity mDuress;
        private List<TamperEntity> mTamperList;
        private TamperEntity mTamper;
        /// <summary>
        /// Accepted only from 20 to 100 by ValidateWiegandSettingsUI; the interval below must lie
        /// between 200 and 20000.
        /// </summary>
        private uint mPulseWidth;
        private uint mPulseInterval;
        /// <summary>
        /// Shared by the four line-level combos; device values are positions in this list.
        /// </summary>
        private List<ClockNDataIOTypeEntity> mClockNDataIOTypeEntityList;
        private ClockNDataIOTypeEntity mInputDataLine;
        private ClockNDataIOTypeEntity mOutputDataLine;
        private ClockNDataIOTypeEntity mInputClockLine;
        private ClockNDataIOTypeEntity mOutputClockLine;
        private bool mWiegandExpanderEnabled;
        /// <summary>
        /// Zero shows the one-line settings; any other value hides them and enables
        /// timeout-as-reject, as the property setter does.
        /// </summary>
        private int mWiegandFeedbackLines;
        private int mWiegandTimeout;
        /// <summary>
        /// Panel mode 1 enables the PIN pulse fields; the controller read stores the device value
        /// minus one, 0 without a keyboard, or -1 when the value cannot be read.
        /// </summary>
        private int mWiegandPanelMode;
        private bool mWiegandIsOnelineSettingsVisible;
        private bool mPreCheckPanelState;
        /// <summary>
        /// Taken from the device as true only when it answers exactly 1.
        /// </summary>
        private bool mWiegandConsiderTimeoutAsReject;
        /// <summary>
        /// Controls whether the timeout-as-reject option is enabled; set by WiegandFeedbackLines
        /// and, while feedback lines is 0, by WiegandDenied.
        /// </summary>
        private bool mWiegandIsTimeoutAsRejectEnabled;
        private bool mWiegandIsPINEnabled;
        /// <summary>
        /// Granted mode: 0 and 1 stand for the fixed width/interval pairs (0,1) and (1,0); 2 means
        /// a custom pair read from the device.
        /// </summary>
        private int mWiegandGranted;
        private int mWiegandGrantedPulseWidth;
        private int mWiegandGrantedPulseInterval;
        private bool mWiegandIsGrantedPulseEnabled;
        /// <summary>
        /// Denied mode has four cases: 0 for (-1,-1), 1 for (0,1), 2 for (1,0) and 3 for a custom
        /// pair.
        /// </summary>
        private int mWiegandDenied;
        private int mWiegandDeniedPulseWidth;
        private int mWiegandDeniedPulseInterval;
        private bool mWiegandIsDeniedPulseEnabled;
        /// <summary>
        /// PIN mode uses the same three cases as Granted, but only keyboard devices have their PIN
        /// pulse read.
        /// </summary>
        private int mWiegandPIN;
        private int mWiegandPINPulseWidth;
        private int mWiegandPINPulseInterval;
        private bool mWiegandIsPINPulseEnabled;
        #endregion

        #region Public fields
        /// <summary>
        /// Picks the label resource from the current device: iClass-configurable devices get the
        /// card number format text, all others the prox port text. It is evaluated on each read, so
        /// it follows device changes.
        /// </summary>
        public string WiegandInputFormatLabel
        {
            get
            {
                if (IsIClassProduct())
                {
                    return mResourceManager.GetString("HID_CARD_NUMBER_FORMAT");
                }
                return mResourceManager.GetString("PROX_PORT_INPUT_FORMAT");
            }
        }
        /// <summary>
        /// Raises a change only when a different list instance is assigned; the fill method builds
        /// a new list each time, so each fill notifies.
        /// </summary>
        public List<WiegandInputFormatEntity> WiegandIOFormatList 
        {
            get
            {
                return mWiegandIOFormatList;
            }
            set
            {
                if (value != mWiegandIOFormatList)
                {
                    mWiegandIOFormatList = value;
                    NotifyPropertyChange("WiegandIOFormatList");
                }
            }
        }
        public List<WiegandOutputFormatEntity> WiegandOutputIOVerificationFormatList
        {
            get
            {
                return mWiegandOutputIOVerificationFormatList;
            }
            set
            {
                if (value != mWiegandOutputIOVerificationFormatList)
                {
                    mWiegandOutputIOVerificationFormatList = value;
                    NotifyPropertyChange("WiegandOutputIOVerificationFormatList");
                }
            }
        }
        public List<WiegandOutputFormatEntity> WiegandOutputIOIdentificationFormatList
        {
            get
            {
                return mWiegandOutputIOIdentificationFormatList;
            }
            set
            {
                if (value != mWiegandOutputIOIdentificationFormatList)
                {
                    mWiegandOutputIOIdentificationFormatList = value;
                    NotifyPropertyChange("WiegandOutputIOIdentificationFormatList");
                }
            }
        }
        public WiegandInputFormatEntity ProxPortInputFormat
        {
            get
            {
                return mProxPortInputFormat;
            }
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
        /// Besides storing the flag, enables or disables the whole output grid, so every output
        /// control follows this one check box. Assigning the current value does nothing.
        /// </summary>
        public bool ActivateWiegandOutput
        {
            get
            {
                return mActivateWiegandOutput;
            }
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

        public WiegandInputFormatEntity ExternalPortInputFormat
        {
            get
            {
                return mExternalPortInputFormat;
            }
            set
            {
                if (value != mExternalPortInputFormat)
                {
                    mExternalPortInputFormat = value;
                    NotifyPropertyChange("ExternalPortInputFormat");
                }
            }
        }

        public WiegandOutputFormatEntity OutputVerificationPass
        {
            get
            {
                return mOutputVerificationPass;
            }
            set
            {
                if (value != mOutputVerificationPass)
                {
                    mOutputVerificationPass = value;
                    NotifyPropertyChange("OutputVerificationPass");
                }
            }
        }

        public WiegandOutputFormatEntity OutputVerificationFail
        {
            get
            {
                return mOutputVerificationFail;
            }
            set
            {
                if (value != mOutputVerificationFail)
                {
                    mOutputVerificationFail = value;
                    NotifyPropertyChange("OutputVerificationFail");
                }
            }
        }

        public WiegandOutputFormatEntity OutputIdentificationPass
        {
            get
            {
                return mOutputIdentificationPass;
            }
            set
            {
                if (value != mOutputIdentificationPass)
                {
                    mOutputIdentificationPass = value;
                    NotifyPropertyChange("OutputIdentificationPass");
                }
            }
        }

        public WiegandOutputFormatEntity OutputIdentificationFail
        {
            get
            {
                return mOutputIdentificationFail;
            }
            set
            {
                if (value != mOutputIdentificationFail)
                {
                    mOutputIdentificationFail = value;
                    NotifyPropertyChange("OutputIdentificationFail");
                }
            }
        }

        public List<ExternalPortIOTypeEntity> ExternalPortIOTypeEntityList
        {
            get
            {
                return mExternalPortIOTypeEntityList;
            }
            set
            {
                if (value != mExternalPortIOTypeEntityList)
                {
                    mExternalPortIOTypeEntityList = value;
                    NotifyPropertyChange("ExternalPortIOTypeEntityList");
                }
            }
        }

        public ExternalPortIOTypeEntity WiegandInputType
        {
            get
            {
                return mWiegandInputType;
            }
            set
            {
                if (value != mWiegandInputType)
                {
                    mWiegandInputType = value;
                    NotifyPropertyChange("WiegandInputType");
                }
            }
        }
        public ExternalPortIOTypeEntity WiegandOutputType
        {
            get
            {
                return mWiegandOutputType;
            }
            set
            {
                if (value != mWiegandOutputType)
                {
                    mWiegandOutputType = value;
                    NotifyPropertyChange("WiegandOutputType");
                }
            }
        }

        public List<DuressEntity> DuressList
        {
            get
            {
                return mDuressList;
            }
            set
            {
                if (value != mDuressList)
                {
                    mDuressList = value;
                    NotifyPropertyChange("DuressList");
                }
            }
        }

        public DuressEntity Duress
        {
            get
            {
                return mDuress;
            }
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
            get
            {
                return mTamperList;
            }
            set
            {
                if (value != mTamperList)
                {
                    mTamperList = value;
                    NotifyPropertyChange("TamperList");
                }
            }
        }

        public TamperEntity Tamper
        {
            get
            {
                return mTamper;
            }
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
        /// Unlike most setters here, there is no equality check: every assignment raises a change,
        /// even with the same value.
        /// </summary>
        public uint PulseWidth
        {
            get
            {
                return this.mPulseWidth;
            }
            set
            {
                mPulseWidth = value;
                NotifyPropertyChange("PulseWidth");
            }
        }
        public uint PulseInterval
        {
            get
            {
                return this.mPulseInterval;
            }
            set
            {
                mPulseInterval = value;
                NotifyPropertyChange("PulseInterval");
            }
        }
        public List<ClockNDataIOTypeEntity> ClockNDataIOTypeEntityList
        {
            get
            {
                return mClockNDataIOTypeEntityList;
            }
            set
            {
                if (value != mClockNDataIOTypeEntityList)
                {
                    mClockNDataIOTypeEntityList = value;
                    NotifyPropertyChange("ClockNDataIOTypeEntity");
                }
            }
        }

        public ClockNDataIOTypeEntity InputDataLine
        {
            get
            {
                return mInputDataLine;
            }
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
            get
            {
                return mOutputDataLine;
            }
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
            get
            {
                return mInputClockLine;
            }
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
            get
            {
                return mOutputClockLine;
            }
            set
            {
                if (value != mOutputClockLine)
                {
                    mOutputClockLine = value;
                    NotifyPropertyChange("OutputClockLine");
                }
            }
        }

        public bool WiegandExpanderEnabled
        {
            get
            {
                return this.mWiegandExpanderEnabled;
            }
            set
            {
                if (value != this.mWiegandExpanderEnabled)
                {
                    this.mWiegandExpanderEnabled = value;
                    NotifyPropertyChange("WiegandExpanderEnabled");
                }
            }
        }
        /// <summary>
        /// No equality check, so every assignment re-applies the visibility rule. Example: 0 makes
        /// the one-line settings visible and leaves timeout-as-reject as it was; 1 hides them and
        /// enables timeout-as-reject. While the value is 0, WiegandDenied decides timeout-as-reject
        /// instead.
        /// </summary>
        public int WiegandFeedbackLines
        {
            get
            {
                return this.mWiegandFeedbackLines;
            }
            set
            {
                this.mWiegandFeedbackLines = value;
                if (WiegandFeedbackLines == 0)
                {
                    WiegandIsOnelineSettingsVisible = true;
                }
                else
                {
                    WiegandIsOnelineSettingsVisible = false;
                    WiegandIsTimeoutAsRejectEnabled = true;
                }
                NotifyPropertyChange("WiegandFeedbackLines");
            }
        }
        public int WiegandTimeout
        {
            get
            {
                return this.mWiegandTimeout;
            }
            set
            {
                this.mWiegandTimeout = value;
                NotifyPropertyChange("WiegandTimeout");
            }
        }
        /// <summary>
        /// Only an actual change re-evaluates the PIN pulse flag: 1 enables it, and any other
        /// value, including -1, disables it. The WiegandPIN setter reads this value, so it has to
        /// be set before WiegandPIN when both are loaded.
        /// </summary>
        public int WiegandPanelMode
        {
            get
            {
                return this.mWiegandPanelMode;
            }
            set
            {
                if (value != this.mWiegandPanelMode)
                {
                    this.mWiegandPanelMode = value;
                    if (WiegandPanelMode == 1)
                    {
                        WiegandIsPINPulseEnabled = true;
                    }
                    else
                    {
                        WiegandIsPINPulseEnabled = false;
                    }
                    NotifyPropertyChange("WiegandPanelMode");
                }
            }
        }
        public bool WiegandIsOnelineSettingsVisible
        {
            get
            {
                return this.mWiegandIsOnelineSettingsVisible;
            }
            set
            {
                if (value != this.mWiegandIsOnelineSettingsVisible)
                {
                    this.mWiegandIsOnelineSettingsVisible = value;
                    NotifyPropertyChange("WiegandIsOnelineSettingsVisible");
                }
            }
        }
        public bool PreCheckPanelState
        {
            get
            {
                return this.mPreCheckPanelState;
            }
            set
            {
                if (value != this.mPreCheckPanelState)
                {
                    this.mPreCheckPanelState = value;
                    NotifyPropertyChange("PreCheckPanelState");
                }
            }
        }
        public bool WiegandConsiderTimeoutAsReject
        {
            get
            {
                return this.mWiegandConsiderTimeoutAsReject;
            }
            set
            {
                if (value != this.mWiegandConsiderTimeoutAsReject)
                {
                    this.mWiegandConsiderTimeoutAsReject = value;
                    NotifyPropertyChange("WiegandConsiderTimeoutAsReject");
                }
            }
        }
        public bool WiegandIsTimeoutAsRejectEnabled
        {
            get
            {
                return this.mWiegandIsTimeoutAsRejectEnabled;
            }
            set
            {
                if (value != this.mWiegandIsTimeoutAsRejectEnabled)
                {
                    this.mWiegandIsTimeoutAsRejectEnabled = value;
                    NotifyPropertyChange("WiegandIsTimeoutAsRejectEnabled");
                }
            }
        }
        public bool WiegandIsPINEnabled
        {
            get
            {
                return this.mWiegandIsPINEnabled;
            }
            set
            {
                if (value != this.mWiegandIsPINEnabled)
                {
                    this.mWiegandIsPINEnabled = value;
                    NotifyPropertyChange("WiegandIsPINEnabled");
                }
            }
        }
        /// <summary>
        /// Choosing a mode fills the pulse pair that represents it, and the controller read maps
        /// that pair back to the same mode. Mode 0 gives width 0 and interval 1; mode 1 gives width
        /// 1 and interval 0. Any other value re-reads both from the device and unlocks the pulse
        /// fields. Assigning the current value does nothing, so no device read happens then.
        /// </summary>
        public int WiegandGranted
        {
            get
            {
                return this.mWiegandGranted;
            }
            set
            {
                if(value != this.mWiegandGranted)
                {
                    this.mWiegandGranted = value;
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
            get
            {
                return this.mWiegandGrantedPulseWidth;
            }
            set
            {
                this.mWiegandGrantedPulseWidth = value;
                NotifyPropertyChange("WiegandGrantedPulseWidth");
            }
        }
        public int WiegandGrantedPulseInterval
        {
            get
            {
                return this.mWiegandGrantedPulseInterval;
            }
            set
            {
                this.mWiegandGrantedPulseInterval = value;
                NotifyPropertyChange("WiegandGrantedPulseInterval");
            }
        }
        public bool WiegandIsGrantedPulseEnabled
        {
            get
            {
                return this.mWiegandIsGrantedPulseEnabled;
            }
            set
            {
                if (value != this.mWiegandIsGrantedPulseEnabled)
                {
                    this.mWiegandIsGrantedPulseEnabled = value;
                    NotifyPropertyChange("WiegandIsGrantedPulseEnabled");
                }
            }
        }
        /// <summary>
        /// No equality check, so reassigning the same mode repeats its side effects, including the
        /// device read for custom. Mode 0 stores -1 for both pulse values; 1 and 2 store the pairs
        /// (0,1) and (1,0); anything else reads the pair from the device and unlocks editing. While
        /// feedback lines is 0, only mode 0 enables timeout-as-reject and every other mode disables
        /// it.
        /// </summary>
        public int WiegandDenied
        {
            get
            {
                return this.mWiegandDenied;
            }
            set
            {
                this.mWiegandDenied = value;
                if (WiegandDenied == 0)
                {
                    WiegandDeniedPulseWidth = -1;
                    WiegandDeniedPulseInterval = -1;
                    WiegandIsDeniedPulseEnabled = false;
                    if(WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = true;
                    }
                }
                else if (WiegandDenied == 1)
                {
                    WiegandDeniedPulseWidth = 0;
                    WiegandDeniedPulseInterval = 1;
                    WiegandIsDeniedPulseEnabled = false;
                    if(WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = false;
                    }
                }
                else if (WiegandDenied == 2)
                {
                    WiegandDeniedPulseWidth = 1;
                    WiegandDeniedPulseInterval = 0;
                    WiegandIsDeniedPulseEnabled = false;
                    if(WiegandFeedbackLines == 0)
                    {
                        WiegandIsTimeoutAsRejectEnabled = false;
                    }
                }
                else
                {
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
            get
            {
                return this.mWiegandDeniedPulseWidth;
            }
            set
            {
                this.mWiegandDeniedPulseWidth = value;
                NotifyPropertyChange("WiegandDeniedPulseWidth");
            }
        }
        public int WiegandDeniedPulseInterval
        {
            get
            {
                return this.mWiegandDeniedPulseInterval;
            }
            set
            {
                this.mWiegandDeniedPulseInterval = value;
                NotifyPropertyChange("WiegandDeniedPulseInterval");
            }
        }
        public bool WiegandIsDeniedPulseEnabled
        {
            get
            {
                return this.mWiegandIsDeniedPulseEnabled;
            }
            set
            {
                if (value != this.mWiegandIsDeniedPulseEnabled)
                {
                    this.mWiegandIsDeniedPulseEnabled = value;
                    NotifyPropertyChange("WiegandIsDeniedPulseEnabled");
                }
            }
        }
        /// <summary>
        /// Modes 0 and 1 store the fixed pairs and lock the pulse fields. Other values read the
        /// pair from the device and unlock the fields only when panel mode is 1; otherwise the flag
        /// keeps whatever value it had. Without a keyboard those reads return false and leave the
        /// pulse values unchanged.
        /// </summary>
        public int WiegandPIN
        {
            get
            {
                return this.mWiegandPIN;
            }
            set
            {
                this.mWiegandPIN = value;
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
                    GetPINPulseWidth();
                    GetPINPulseInterval();
                    if (WiegandPanelMode == 1)
                    {
                        WiegandIsPINPulseEnabled = true;
                    }
                }
                NotifyPropertyChange("WiegandPIN");
            }
        }
        public int WiegandPINPulseWidth
        {
            get
            {
                return this.mWiegandPINPulseWidth;
            }
            set
            {
                this.mWiegandPINPulseWidth = value;
                NotifyPropertyChange("WiegandPINPulseWidth");
            }
        }
        public int WiegandPINPulseInterval
        {
            get
            {
                return this.mWiegandPINPulseInterval;
            }
            set
            {
                this.mWiegandPINPulseInterval = value;
                NotifyPropertyChange("WiegandPINPulseInterval");
            }
        }
        public bool WiegandIsPINPulseEnabled
        {
            get
            {
                return this.mWiegandIsPINPulseEnabled;
            }
            set
            {
                if (value != this.mWiegandIsPINPulseEnabled)
                {
                    this.mWiegandIsPINPulseEnabled = value;
                    NotifyPropertyChange("WiegandIsPINPulseEnabled");
                }
            }
        }
        #endregion

        /// <summary>
        /// The resource manager is stored first because the tab header comes from it. The
        /// PrintStackTrace setting must exist and parse as a boolean: a missing key gives null from
        /// AppSettings, so ToString throws, and other text makes Boolean.Parse throw. DataContext
        /// is set to the control itself after InitializeComponent, and that is what lets the XAML
        /// bind to these properties.
        /// </summary>
        public WiegandConfigurationView(WiegandConfigurationPlugin wiegandConfigurationPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            _name = mResourceManager.GetString("CONFIG_FEATURE_NAME");
            _tabItem = new TabItem();
            _tabItem.Header = _name;
            _tabItem.Content = this;
            mWiegandConfigurationPlugin = wiegandConfigurationPlugin;
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());
            InitializeComponent();
            DataContext = this;                                            
        }

        /// <summary>
        /// Needs to run whenever the host changes the selection, since every other method reads the
        /// fields set here. A device that CanProcess rejects, or a null one, disables the control
        /// and clears device, while isMA2G is still taken from the raw selection. Serial capability
        /// is false when there is no comm-layer view.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            var currentDevice = mWiegandConfigurationPlugin.PluginHost.GiveSelectedDevice();
            IsEnabled = CanProcess(currentDevice);
            this.device = IsEnabled ? currentDevice as IConfigDevice : null;
            this.deviceCommunication = this.device as IConfigCommLayersDevice;
            isMA2G = currentDevice is ILegacyDevice;
            this.isSerialConfigurable = this.deviceCommunication != null ? this.deviceCommunication.isSerialConfigurable() : false;
        }

        /// <summary>
        /// Returns the same TabItem built in the constructor on every call.
        /// </summary>
        public TabItem TabFeatureItem
        {
            get { return _tabItem; }
        }

        /// <summary>
        /// This accepts only comm-layer devices that are not border-control units.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            // The type test comes first and short-circuits, so a null device returns false without
            // IsBorderControlDevice being read.
            return ((ralsalioDevice is IConfigCommLayersDevice) && (!ralsalioDevice.IsBorderControlDevice));
        }

        /// <summary>
        /// Refreshes the input and output format, duress and tamper lists before reading, because
        /// the read maps raw values to entries in them. The clock-and-data and external port lists
        /// are built only in the Loaded handler, and controller feedback is not re-read here. The
        /// fill calls are outside any catch, so their exceptions leave the handler after the
        /// finally restores the cursor.
        /// </summary>
        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                RemoveWiegandSettingsErrorTemplate();
                FillWiegandIOFormatList();
                FillWiegandOutputIOFormatList();
                FillDuressList();
                FillTamperList();
                ReadAllWiegandParameters();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// The finally restores the normal cursor even when writing throws.
        /// </summary>
        private void btnWrite_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                WriteWiegandSettings();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Opens the custom settings window modally for the current device, and this handler waits
        /// until the window closes. Nothing here re-reads the device afterwards, so newly filled
        /// custom slots appear in the lists only after the next read.
        /// </summary>
        private void btnCustomWiegandSettings_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                CustomWiegandSettings customWiegandSettings = new CustomWiegandSettings(mWiegandConfigurationPlugin, device);
                customWiegandSettings.ShowDialog();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }        
        }

        /// <summary>
        /// Runs only when the tab is selected, device is a RalsalioDevice and the connection probe
        /// succeeds. The order is enum lists, duress and tamper, then format lists, then controller
        /// feedback, then the Wiegand keys, so every read finds its list ready. Errors inside the
        /// try are passed to Result at ERROR level, and both branches end by setting the normal
        /// cursor.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var ralsalioDevice = device as RalsalioDevice;
            if (_tabItem.IsSelected && ralsalioDevice != null)
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                if (IsDeviceConnected(ralsalioDevice))
                {
                    FillDuressList();
                    FillClockNDataIOTypeEntityList();
                    FillExternalPortIOTypeList();
                    FillTamperList();
                    // The duress combo is disabled on terminals without a RalsalioSmart sensor.
                    // Whether it is visible is decided later, in ReadAllWiegandParameters.
                    cmb_Output_Duress.IsEnabled = ralsalioDevice.HasRalsalioSmartSensor;
                    try
                    {
                        FillWiegandIOFormatList();
                        FillWiegandOutputIOFormatList();
                        ReadAllControllerWiegandConfigurations();
                        ReadAllWiegandParameters();
                        this.Refresh();
                    }
                    catch (Exception ex)
                    {
                        mWiegandConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
                    }
                    finally
                    {
                        GeneralMethods.CursorAnimation(CusorState.Normal);
                    }
                }
                else
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                }
            }
        }

        /// <summary>
        /// Only whether IsConnected throws matters, and its return value is ignored. A throw is
        /// logged with the device name, serial number and a localized failure text, and gives
        /// false. A device that is not an IDevice also gives false, with nothing logged.
        /// </summary>
        private bool IsDeviceConnected(RalsalioDevice device)
        {
            var deviceConnection = device as IDevice;
            if (deviceConnection != null)
            {
                try
                {
                    deviceConnection.IsConnected();
                    return true;
                }
                catch (Exception exception)
                {
                    var message = device.Name + " " + device.SerialNumber + "; " + mResourceManager.GetString("DEVICE_CONNECTION_FAILED") + ";";                    
                    mWiegandConfigurationPlugin.Result(EnumLogLevel.ERROR, message, exception);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads each Wiegand key as text and parses it with int.Parse or uint.Parse. A non-numeric
        /// value throws, skips every later key and logs FAILED, while properties set before it keep
        /// their new values. A null device, a legacy device or a device that reports Wiegand as not
        /// configurable is skipped with nothing logged.
        /// </summary>
        private void ReadAllWiegandParameters()
        {
            if (device == null)
            {
                return;
            }
            if (isMA2G == true)
            {
                return;
            }
            if (!device.IsWiegandConfigurable())
            {
                return;
            }

            int wiegandValue;
            EnumLogLevel eLogLevel = EnumLogLevel.INFO;
            // The direct cast assumes every IConfigDevice here is a RalsalioDevice. Any other
            // implementation throws InvalidCastException before the try block.
            string sMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("WIEGAND_READ") + ";";
            try
            {
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.external_port_output_status"));
                // Only the exact value 1 turns output on; any other number, including -1, turns it
                // off.
                if (wiegandValue == 1)
                {
                    ActivateWiegandOutput = true;
                }
                else
                {
                    ActivateWiegandOutput = false;
                }
                
                // The HID key replaces the prox key only when the firmware is MA1_2_6 or later and
                // the device is iClass-configurable. WriteWiegandSettings picks the key by the
                // same rule, so read and write address the same key.
                string strPhysicalPortInputFormat = "wiegand.prox_port_input_format";
                if (VersionInformation.SupportedOnward(((device as RalsalioDevice).Version), VersionInformation.Version_MA1_2_6) && IsIClassProduct())
                {
                     strPhysicalPortInputFormat = "sc.HID_card_number_format";
                }
                // When the key may not be changed, the combo and its label are collapsed. Nothing
                // in this class makes them visible again, and WriteWiegandSettings skips this key
                // while the combo is collapsed.
                if ((device as RalsalioDevice).IsConfigurationChangeAllowed(strPhysicalPortInputFormat)) 
                { 
                    wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, strPhysicalPortInputFormat));
                    // -1 leaves the previous selection. Any other value is matched against each
                    // entry's enum value, not its position, and with no match Find returns null
                    // and the property becomes null. Example: raw 4 selects the entry whose
                    // InputFormatType is 4.
                    if (wiegandValue > -1)
                    {
                        ProxPortInputFormat = WiegandIOFormatList.Find(delegate(WiegandInputFormatEntity x) { return (int)x.InputFormatType == wiegandValue; });
                    }
                }
                else
                {
                    cmb_ProxPortInputFormat.Visibility = Visibility.Collapsed;
                    lbl_ProxPortInputFormat.Visibility = Visibility.Collapsed;
                }

                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.external_port_input_format"));
                if (wiegandValue > -1)
                {
                    // Same enum-value matching as the prox port; removed entries such as the TWIC
                    // formats can never match.
                    ExternalPortInputFormat = WiegandIOFormatList.Find(delegate(WiegandInputFormatEntity x) { return (int)x.InputFormatType == wiegandValue; });
                }

                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.external_port_input_type"));
                if (wiegandValue > -1)
                {
                    // Here the raw value is a list position, not an enum value, matching the
                    // IndexOf used on write; a value at or past the list length throws and ends
                    // the read.
                    WiegandInputType = ExternalPortIOTypeEntityList[wiegandValue];
                }

                // The four event keys have no -1 check: a value with no matching OutputFormatType
                // sets that selection to null.
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.event_verify_pass"));
                {
                    OutputVerificationPass = WiegandOutputIOVerificationFormatList.Find(delegate(WiegandOutputFormatEntity x) { return (int)x.OutputFormatType == wiegandValue; });
                }
                
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.event_verify_fail"));
                {
                    OutputVerificationFail = WiegandOutputIOVerificationFormatList.Find(delegate(WiegandOutputFormatEntity x) { return (int)x.OutputFormatType == wiegandValue; });
                }

                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.event_identify_pass"));
                {
                    OutputIdentificationPass = WiegandOutputIOIdentificationFormatList.Find(delegate(WiegandOutputFormatEntity x) { return (int)x.OutputFormatType == wiegandValue; });
                }
                
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.event_identify_fail"));
                {
                    OutputIdentificationFail = WiegandOutputIOIdentificationFormatList.Find(delegate(WiegandOutputFormatEntity x) { return (int)x.OutputFormatType == wiegandValue; });
                }

                if((device as RalsalioDevice).IsConfigurationChangeAllowed("wiegand.event_duress_finger"))
                {
                    wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.event_duress_finger"));
                    if (wiegandValue > -1)
                    {
                        // Raw 0 and 1 are positions in DuressList, and larger values are
                        // DuressType values. Example: raw 1 picks the second entry; raw 5 picks
                        // the entry whose DuressType is 5, or null if the custom slot filtering
                        // removed it.
                        if(wiegandValue <= 1)
                        {
                            Duress = DuressList[wiegandValue];
                        }
                        else
                        {
                            Duress = DuressList.Find(delegate(DuressEntity x) { return (int)x.DuressType == wiegandValue; });
                        }
                    }
                }
                else
                {
                    // Collapsing here also makes WriteWiegandSettings skip the duress key.
                    cmb_Output_Duress.Visibility = Visibility.Collapsed;
                    lbl_Output_Duress.Visibility = Visibility.Collapsed;
                }
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.event_tamper"));
                if (wiegandValue > -1)
                { 
                    // Same split as duress: 0 and 1 index TamperList, and higher values are
                    // matched on TamperType.
                    if(wiegandValue <= 1)
                    {
                        Tamper = TamperList[wiegandValue];
                    }
                    else
                    {
                        Tamper = TamperList.Find(delegate(TamperEntity x) { return (int)x.TamperType == wiegandValue; });
                    }
                }
                // Parsed as uint, so a negative value throws and ends the read.
                PulseWidth = uint.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.pulse_width"));

                PulseInterval = uint.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.pulse_interval"));
                
                // Position lookup like the input type, so its range follows
                // ExternalPortIOTypeEntityList.
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.external_port_output_type"));
                if (wiegandValue > -1)
                {
                    WiegandOutputType = ExternalPortIOTypeEntityList[wiegandValue];
                }

                // The line levels index the list directly with no -1 check, so a negative or
                // too-large value throws ArgumentOutOfRangeException and is caught below as
                // FAILED. The list must come from FillClockNDataIOTypeEntityList, which only the
                // Loaded handler calls.
                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "clock_and_data_protocol.input_data_line_level"));
                InputDataLine = ClockNDataIOTypeEntityList[wiegandValue];

                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "clock_and_data_protocol.input_clock_line_level"));
                InputClockLine = ClockNDataIOTypeEntityList[wiegandValue];

                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "clock_and_data_protocol.output_data_line_level"));
                OutputDataLine = ClockNDataIOTypeEntityList[wiegandValue];

                wiegandValue = int.Parse(mWiegandConfigurationPlugin.GetDeviceKey(device, "clock_and_data_protocol.output_clock_line_level"));
                OutputClockLine = ClockNDataIOTypeEntityList[wiegandValue];



                sMessage += mResourceManager.GetString("SUCCESS");
                eLogLevel = EnumLogLevel.INFO;
            }
            catch (Exception ex)
            {
                // The exception is logged here on its own, and the finally then logs the FAILED
                // summary, so a failed read produces two entries.
                sMessage += mResourceManager.GetString("FAILED");
                eLogLevel = EnumLogLevel.ERROR;
                mWiegandConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                mWiegandConfigurationPlugin.Result(eLogLevel, sMessage);
            }
        }

        /// <summary>
        /// Both boxes are checked even after the first fails, so each one gets its error or normal
        /// style. The text is tested as well as the property, so an empty box fails even though the
        /// property still holds a number. Passing boxes get the default TextBox style found by
        /// type.
        /// </summary>
        private bool ValidateWiegandSettingsUI()
        {
            bool isValid = true;
            if (string.IsNullOrEmpty(txt_Output_Pulse_PulseWidth.Text) ||
                this.PulseWidth < 20 || this.PulseWidth > 100)
            {
                txt_Output_Pulse_PulseWidth.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style;
                isValid = false;
            }
            else
            {
                txt_Output_Pulse_PulseWidth.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }
            if (string.IsNullOrEmpty(txt_Output_Pulse_Interval.Text) ||
                this.PulseInterval < 200 || this.PulseInterval > 20000)
            {
                txt_Output_Pulse_Interval.Style = Application.Current.Resources["ErrorTextBoxStyle"] as Style; 
                isValid = false;
            }
            else
            {
                txt_Output_Pulse_Interval.Style = Application.Current.TryFindResource(typeof(TextBox)) as Style;
            }
            return isValid;
        }

        private void WriteWiegandSettings()
        {
            bool isWriteSucceeded = true;
            // The || short-circuits: when the base Validate fails, the pulse checks do not run, so
            // their box styles keep their previous state. A failed validation returns with nothing
            // written and nothing logged.
            if (!Validate(grpWiegandSettings) || !ValidateWiegandSettingsUI())
            {
                return;
            }

            // A null or non-configurable device returns silently, after validation has already
            // run.
            if (device == null || !device.IsWiegandConfigurable())
            {
                return;
            }

            EnumLogLevel eLogLevel = EnumLogLevel.INFO;
            string sMessage = ((RalsalioDevice)device).Name + " " + ((RalsalioDevice)device).SerialNumber + ";" + mResourceManager.GetString("WIEGAND_WRITE") + ";";
            
            try
            {
                var ralsalioDevice = device as RalsalioDevice;
                // The combo's visibility, set during the read, decides whether this key is written
                // at all.
                if(cmb_ProxPortInputFormat.Visibility == Visibility.Visible)
                {
                    // Positions 0 to 6 are written as the list position and later positions as the
                    // enum value. Example: position 3 writes 3, and position 9 writes
                    // (int)InputFormatType. The read matches by enum value, so the first seven
                    // positions must equal their enum values for a write to read back as the same
                    // entry. A null selection gives -1, which is written and which the read then
                    // ignores.
                    var wiegandValue = WiegandIOFormatList.IndexOf(ProxPortInputFormat);
                    if (wiegandValue > 6)
                        wiegandValue = (int)ProxPortInputFormat.InputFormatType;
                    string strPhysicalPortInputFormat = "wiegand.prox_port_input_format";
                    if (VersionInformation.SupportedOnward(((device as RalsalioDevice).Version), VersionInformation.Version_MA1_2_6) && IsIClassProduct())
                    {
                        strPhysicalPortInputFormat = "sc.HID_card_number_format";
                    }
                    // Placing isWriteSucceeded last in the AND means every key is still written
                    // after an earlier failure.
                    isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, strPhysicalPortInputFormat, wiegandValue.ToString()) && isWriteSucceeded;
                    
                }
                var exwiegandValue = WiegandIOFormatList.IndexOf(ExternalPortInputFormat);
                if (exwiegandValue > 6)
                    exwiegandValue = (int)ExternalPortInputFormat.InputFormatType;
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.external_port_input_format", exwiegandValue.ToString()) && isWriteSucceeded;

                var exPortInputTypeValue = ExternalPortIOTypeEntityList.IndexOf(WiegandInputType);
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.external_port_input_type", exPortInputTypeValue.ToString()) && isWriteSucceeded;
                
                // Written as 1 or 0, the values the read maps back to the check box.
                int exwiegandOutputStatus = ActivateWiegandOutput == true ? 1:0 ;
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.external_port_output_status", exwiegandOutputStatus.ToString()) && isWriteSucceeded;

                // These four keys take the enum value directly, since the read matches them by
                // OutputFormatType. A null selection throws here after the earlier keys were
                // already sent, and that is caught and logged as FAILED.
                var outputVerificationPassValue = (int)OutputVerificationPass.OutputFormatType;
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.event_verify_pass", outputVerificationPassValue.ToString()) && isWriteSucceeded;

                var outputVerificationFailValue = (int)OutputVerificationFail.OutputFormatType;
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.event_verify_fail", outputVerificationFailValue.ToString()) && isWriteSucceeded;

                var outputIdentificationPassValue = (int)OutputIdentificationPass.OutputFormatType;
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.event_identify_pass", outputIdentificationPassValue.ToString()) && isWriteSucceeded;

                var outputIdentificationFailValue = (int)OutputIdentificationFail.OutputFormatType;
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.event_identify_fail", outputIdentificationFailValue.ToString()) && isWriteSucceeded;

                if (cmb_Output_Duress.Visibility == Visibility.Visible)
                {
                    // Duress and tamper use the same rule as the read: positions 0 and 1 are
                    // written as positions, later ones as their enum value.
                    var duress = DuressList.IndexOf(Duress);
                    if (duress > 1) 
                        duress = (int)Duress.DuressType;
                    isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.event_duress_finger", duress.ToString()) && isWriteSucceeded;
                }
                var tamper = TamperList.IndexOf(Tamper);
                if (tamper > 1) 
                    tamper = (int)Tamper.TamperType;

                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.event_tamper", tamper.ToString()) && isWriteSucceeded;

                // Pulse width and interval were range-checked by ValidateWiegandSettingsUI before
                // reaching this point.
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.pulse_width", PulseWidth.ToString()) && isWriteSucceeded;

                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.pulse_interval", PulseInterval.ToString()) && isWriteSucceeded;

                var outputTypeValue = ExternalPortIOTypeEntityList.IndexOf(WiegandOutputType);
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "wiegand.external_port_output_type", outputTypeValue.ToString()) && isWriteSucceeded;

                // The line levels are written as list positions, the same positions the read uses
                // as indexes.
                var dataSignalInputValue = ClockNDataIOTypeEntityList.IndexOf(InputDataLine);
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "clock_and_data_protocol.input_data_line_level", dataSignalInputValue.ToString()) && isWriteSucceeded;

                var clockSignalInputValue = ClockNDataIOTypeEntityList.IndexOf(InputClockLine);
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "clock_and_data_protocol.input_clock_line_level", clockSignalInputValue.ToString()) && isWriteSucceeded;

                var dataSignalOutputValue = ClockNDataIOTypeEntityList.IndexOf(OutputDataLine);
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "clock_and_data_protocol.output_data_line_level", dataSignalOutputValue.ToString()) && isWriteSucceeded;

                var clockSignalOutputValue = ClockNDataIOTypeEntityList.IndexOf(OutputClockLine);
                isWriteSucceeded = mWiegandConfigurationPlugin.SetDeviceKey(device, "clock_and_data_protocol.output_clock_line_level", clockSignalOutputValue.ToString()) && isWriteSucceeded;

                // A false from any SetDeviceKey makes the summary FAILED without an exception, and
                // the keys that succeeded stay written.
                if (isWriteSucceeded)
                {
                    sMessage += mResourceManager.GetString("SUCCESS");
                    eLogLevel = EnumLogLevel.INFO;
                }
                else
                {
                    sMessage += mResourceManager.GetString("FAILED");
                    eLogLevel = EnumLogLevel.ERROR;
                }
            }
            catch (Exception ex)
            {
                sMessage += mResourceManager.GetString("FAILED");
                eLogLevel = EnumLogLevel.ERROR;
                mWiegandConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
            finally
            {
                mWiegandConfigurationPlugin.Result(eLogLevel, sMessage);
            }
        }
        
        /// <summary>
        /// Clears the validation state through the base class before a read.
        /// </summary>
        private void RemoveWiegandSettingsErrorTemplate()
        {
            base.ClearValidation();
        }

        /// <summary>
        /// Builds one entry per WiegandInputFormat name, with the localized text taken from the
        /// resource of the same name, then removes the choices the device cannot use. Entries are
        /// removed by reference after Find or by matching their description. List.Remove with null
        /// just returns false, so a missing entry leaves the list unchanged.
        /// </summary>
        private void FillWiegandIOFormatList()
        {
            try
            {
                var ret = new List<WiegandInputFormatEntity>();
                foreach (var inputFormatType in Enum.GetNames(typeof(WiegandInputFormat)))
                {
                    ret.Add(new WiegandInputFormatEntity((WiegandInputFormat)Enum.Parse(typeof(WiegandInputFormat), inputFormatType), mResourceManager.GetString(inputFormatType)));
                }

                // && binds tighter than ||, so AUTO_DETECT is dropped for IsSigmaLiteSeries or
                // IsSigmaWide devices below MA3_1_0, and for any firmware whose version starts
                // with FA, whatever the series.
                if (((device as RalsalioDevice).IsSigmaLiteSeries || (device as RalsalioDevice).IsSigmaWide) &&
                    !VersionInformation.SupportedOnward((device as RalsalioDevice).Version, VersionInformation.Version_MA3_1_0) || (device as RalsalioDevice).Version.StartsWith("FA"))
                {
                    ret.Remove(ret.Find(p => (p.InputFormatType == WiegandInputFormat.AUTO_DETECT)));
                }

                // The two TWIC formats are removed from the input choices for every device.
                var twic75Obj = ret.Find(p => (p.InputFormatType == WiegandInputFormat.TWIC_75));
                if (twic75Obj != null)
                {
                    ret.Remove(twic75Obj);
                }

                var twic200BcdObj = ret.Find(p => (p.InputFormatType == WiegandInputFormat.TWIC_200_BCD));
                if (twic200BcdObj != null)
                {
                    ret.Remove(twic200BcdObj);
                }

                // The NONE entry is found by its localized text, not its enum value, so its
                // removal depends on the resource strings matching.
                var noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("NONE"));
                ret.Remove(noneObj);

                var reservedForFuture = ret.Find(p => (p.InputFormatType == WiegandInputFormat.RESERVED_FOR_FUTURE));
                ret.Remove(reservedForFuture);

                // Each custom slot costs one device read, and a slot whose key comes back null or
                // empty loses its CUSTOMn entry. Example: slots 0 and 2 filled and the rest empty
                // leaves only CUSTOM0 and CUSTOM2.
                string strCustomWiegandIOFormatSlot0 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot0");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot0))
                {
                    ret.Remove(noneObj);
                }

                string strCustomWiegandIOFormatSlot1 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot1");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot1))
                {
                    ret.Remove(noneObj);
                }

                string strCustomWiegandIOFormatSlot2 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot2");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot2))
                {
                    ret.Remove(noneObj);
                }
                string strCustomWiegandIOFormatSlot3 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot3");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot3))
                {
                    ret.Remove(noneObj);
                }

                string strCustomWiegandIOFormatSlot4 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot4");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot4))
                {
                    ret.Remove(noneObj);
                }

                string strCustomWiegandIOFormatSlot5 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot5");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot5))
                {
                    ret.Remove(noneObj);
                }

                string strCustomWiegandIOFormatSlot6 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot6");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot6))
                {
                    ret.Remove(noneObj);
                }

                string strCustomWiegandIOFormatSlot7 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot7");
                noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
                if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot7))
                {
                    ret.Remove(noneObj);
                }

                WiegandIOFormatList = ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the output choices the same way but with no try block. The last enum member is
        /// moved to the front, so it becomes the first combo entry.
        /// </summary>
        private void FillWiegandOutputIOFormatList()
        {
           var ret = new List<WiegandOutputFormatEntity>();
            foreach (var outputFormatType in Enum.GetNames(typeof(WiegandOutputFormat)))
            {
                ret.Add(new WiegandOutputFormatEntity((WiegandOutputFormat)Enum.Parse(typeof(WiegandOutputFormat), outputFormatType), mResourceManager.GetString(outputFormatType)));
            }

            var noneObj = ret[ret.Count - 1];
            ret.Remove(noneObj);
            ret.Insert(0, noneObj);
            
            var reservedForFuture = ret.Find(p => (p.OutputFormatType == WiegandOutputFormat.RESERVED_FOR_FUTURE));
            ret.Remove(reservedForFuture);
            // PROPAGATE_INPUT_FORMAT is dropped under the same device and firmware rule that drops
            // AUTO_DETECT from the input list.
            if (((device as RalsalioDevice).IsSigmaLiteSeries || (device as RalsalioDevice).IsSigmaWide) &&
                    !VersionInformation.SupportedOnward((device as RalsalioDevice).Version, VersionInformation.Version_MA3_1_0) || (device as RalsalioDevice).Version.StartsWith("FA"))
            {
                ret.Remove(ret.Find(p => (p.OutputFormatType == WiegandOutputFormat.PROPAGATE_INPUT_FORMAT)));
            }

            string strCustomWiegandIOFormatSlot0 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot0");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot0))
            {
                ret.Remove(noneObj);
            }

            string strCustomWiegandIOFormatSlot1 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot1");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot1))
            {
                ret.Remove(noneObj);
            }

            string strCustomWiegandIOFormatSlot2 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot2");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
            if(String.IsNullOrEmpty(strCustomWiegandIOFormatSlot2))
            {
                ret.Remove(noneObj);
            }
            string strCustomWiegandIOFormatSlot3 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot3");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot3))
            {
                ret.Remove(noneObj);
            }

            string strCustomWiegandIOFormatSlot4 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot4");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot4))
            {
                ret.Remove(noneObj);
            }

            string strCustomWiegandIOFormatSlot5 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot5");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot5))
            {
                ret.Remove(noneObj);
            }

            string strCustomWiegandIOFormatSlot6 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot6");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot6))
            {
                ret.Remove(noneObj);
            }

            string strCustomWiegandIOFormatSlot7 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot7");
            noneObj = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
            if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot7))
            {
                ret.Remove(noneObj);
            }

            // The verification list copies the references before PROPAGATE_INPUT_FORMAT is
            // removed, so it keeps that choice while the identification list loses it. The two
            // lists are separate objects, so a removal from one does not touch the other.
            var outputVerificationFormatList = new List<WiegandOutputFormatEntity>();
            outputVerificationFormatList.AddRange(ret);

            var newOutputIdentifyRet = ret.Find(p => (p.OutputFormatType == WiegandOutputFormat.PROPAGATE_INPUT_FORMAT));
            if (newOutputIdentifyRet != null)
            {
                ret.Remove(newOutputIdentifyRet);
            }

            WiegandOutputIOIdentificationFormatList = ret;
            WiegandOutputIOVerificationFormatList = outputVerificationFormatList;
        }

        /// <summary>
        /// The property receives an empty list first and is filled afterwards, so the explicit
        /// notification is what makes bindings see the entries. Enum.GetNames returns names in
        /// value order, and read and write use list positions as device values, so position n is
        /// the nth enum member by value.
        /// </summary>
        private void FillClockNDataIOTypeEntityList()
        {
            ClockNDataIOTypeEntityList = new List<ClockNDataIOTypeEntity>();
            foreach (var clockNDataIOType in Enum.GetNames(typeof(ClockNDataIOType)))
            {
                ClockNDataIOTypeEntityList.Add(new ClockNDataIOTypeEntity((ClockNDataIOType)Enum.Parse(typeof(ClockNDataIOType), clockNDataIOType), mResourceManager.GetString(clockNDataIOType)));
            }            
            NotifyPropertyChange("ClockNDataIOTypeEntityList");
        }
        
        /// <summary>
        /// Same pattern as the clock-and-data list; positions here are the device values of the
        /// external port input and output type keys.
        /// </summary>
        private void FillExternalPortIOTypeList()
        {
            ExternalPortIOTypeEntityList = new List<ExternalPortIOTypeEntity>();
            foreach (var externalPortIOType in Enum.GetNames(typeof(ExternalPortIOType)))
            {
                ExternalPortIOTypeEntityList.Add(new ExternalPortIOTypeEntity((ExternalPortIOType)Enum.Parse(typeof(ExternalPortIOType), externalPortIOType), mResourceManager.GetString(externalPortIOType)));
            }            
            NotifyPropertyChange("ExternalPortIOTypeEntityList");
        }

        /// <summary>
        /// Starts from every Duress value. Then, for each CUSTOMn member of WiegandInputFormat, it
        /// reads that slot and drops the duress entry carrying the CUSTOMn text when the slot is
        /// empty. Removal goes by localized description, so a Duress member is affected only if its
        /// text equals the CUSTOMn resource.
        /// </summary>
        private void FillDuressList()
        {
            var ret = new List<DuressEntity>();
            foreach (var duressType in Enum.GetValues(typeof(Duress)))
            {
                ret.Add(new DuressEntity((Duress)duressType, mResourceManager.GetString(duressType.ToString())));
            }

            foreach (var duressType in Enum.GetValues(typeof(WiegandInputFormat)))
            {
                switch ((WiegandInputFormat)duressType)
                {
                    case WiegandInputFormat.CUSTOM0:
                        String strCustomWiegandIOFormatSlot0 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot0");
                        var rmDuress0 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot0))
                        {
                            ret.Remove(rmDuress0);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM1:
                        String strCustomWiegandIOFormatSlot1 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot1");
                        var rmDuress1 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot1))
                        {
                            ret.Remove(rmDuress1);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM2:
                        String strCustomWiegandIOFormatSlot2 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot2");
                        var rmDuress2 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot2))
                        {
                            ret.Remove(rmDuress2);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM3:
                        String strCustomWiegandIOFormatSlot3 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot3");
                        var rmDuress3 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot3))
                        {
                            ret.Remove(rmDuress3);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM4:
                        String strCustomWiegandIOFormatSlot4 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot4");
                        var rmDuress4 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot4))
                        {
                            ret.Remove(rmDuress4);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM5:
                        String strCustomWiegandIOFormatSlot5 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot5");
                        var rmDuress5 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot5))
                        {
                            ret.Remove(rmDuress5);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM6:
                        String strCustomWiegandIOFormatSlot6 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot6");
                        var rmDuress6 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot6))
                        {
                            ret.Remove(rmDuress6);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM7:
                        String strCustomWiegandIOFormatSlot7 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot7");
                        var rmDuress7 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot7))
                        {
                            ret.Remove(rmDuress7);
                        }
                        break;
                    default:
                        break;
                }
            }

            DuressList = ret;
            NotifyPropertyChange("DuressList");
        }

        /// <summary>
        /// Same filtering as FillDuressList, applied to Tamper entries. Both lists read the eight
        /// slots again, so one Loaded pass or one Read click reads each slot four times.
        /// </summary>
        private void FillTamperList()
        {
            var ret = new List<TamperEntity>();
            foreach (var tamperType in Enum.GetNames(typeof(Tamper)))
            {
                ret.Add(new TamperEntity((Tamper)Enum.Parse(typeof(Tamper), tamperType), mResourceManager.GetString(tamperType)));
            }

            foreach (var tamperType in Enum.GetValues(typeof(WiegandInputFormat)))
            {
                switch ((WiegandInputFormat)tamperType)
                {
                    case WiegandInputFormat.CUSTOM0:
                        String strCustomWiegandIOFormatSlot0 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot0");
                        var rmDuress0 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM0"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot0))
                        {
                            ret.Remove(rmDuress0);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM1:
                        String strCustomWiegandIOFormatSlot1 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot1");
                        var rmDuress1 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM1"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot1))
                        {
                            ret.Remove(rmDuress1);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM2:
                        String strCustomWiegandIOFormatSlot2 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot2");
                        var rmDuress2 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM2"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot2))
                        {
                            ret.Remove(rmDuress2);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM3:
                        String strCustomWiegandIOFormatSlot3 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot3");
                        var rmDuress3 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM3"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot3))
                        {
                            ret.Remove(rmDuress3);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM4:
                        String strCustomWiegandIOFormatSlot4 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot4");
                        var rmDuress4 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM4"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot4))
                        {
                            ret.Remove(rmDuress4);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM5:
                        String strCustomWiegandIOFormatSlot5 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot5");
                        var rmDuress5 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM5"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot5))
                        {
                            ret.Remove(rmDuress5);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM6:
                        String strCustomWiegandIOFormatSlot6 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot6");
                        var rmDuress6 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM6"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot6))
                        {
                            ret.Remove(rmDuress6);
                        }
                        break;
                    case WiegandInputFormat.CUSTOM7:
                        String strCustomWiegandIOFormatSlot7 = mWiegandConfigurationPlugin.GetDeviceKey(device, "wiegand.custom_format_slot7");
                        var rmDuress7 = ret.FirstOrDefault(x => x.Description == mResourceManager.GetString("CUSTOM7"));
                        if (String.IsNullOrEmpty(strCustomWiegandIOFormatSlot7))
                        {
                            ret.Remove(rmDuress7);
                        }
                        break;
                    default:
                        break;
                }
            }

            TamperList = ret;
            NotifyPropertyChange("TamperList");
            // Tamper is raised as well, so its selected-item binding is evaluated again against
            // the new list.
            NotifyPropertyChange("Tamper");
        }

        /// <summary>
        /// This reads the controller feedback keys and maps raw pulse pairs to the Granted, Denied
        /// and PIN modes. It does nothing for non-Ralsalio or legacy devices. Any exception is logged
        /// and no FAILED summary is produced.
        /// </summary>
        private void ReadAllControllerWiegandConfigurations()
        {
            var ralsalioDevice = device as RalsalioDevice;
            if (ralsalioDevice == null)
            {
                return;
            }
            if (isMA2G)
            {
                return;
            }
            EnumLogLevel eLogLevel = EnumLogLevel.INFO;
            string sMessage = ralsalioDevice.Name + " " + ralsalioDevice.SerialNumber + ";" + mResourceManager.GetString("INFOMSG_WIEGAND_RETRIEVE_CONFIG") + ";";
            try
            {
                int temp;
                bool isDataReadSucceeded = true;
                // No DeviceType stands for a BioBridge terminal, so no device takes this branch.
                if (false)
                {
                    if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.feedback_lines"), out temp) && temp > 0)
                    {
                        WiegandFeedbackLines = temp - 1;
                    }
                    else
                    {
                        WiegandFeedbackLines = -1;
                    }
                    temp = -1;
                }
                else
                {
                    WiegandFeedbackLines = 1;
                }
                // Panel mode is set before the PIN values because the WiegandPIN setter reads it.
                // Example: no keyboard gives 0; panel_mode 2 gives 1, which enables the PIN pulse
                // fields; 0 or an unreadable value gives -1.
                if(ralsalioDevice.HasKeyboard == false)
                {
                    WiegandPanelMode = 0;
                }
                else if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.panel_mode"), out temp) && temp > 0)
                {
                    WiegandPanelMode = temp - 1;
                }
                else
                {
                    WiegandPanelMode = -1;
                }
                temp = -1;
                // An unreadable timeout becomes 0 instead of failing the read.
                if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.panel_timeout"), out temp))
                {
                    WiegandTimeout = temp;
                }
                else
                {
                    WiegandTimeout = 0;
                }
                temp = -1;

                // Each getter runs even after an earlier failure because it stands first in the
                // &&. A failed parse stores 0, so two failures give the pair (0,0), which maps to
                // Granted 2.
                isDataReadSucceeded = GetGrantedPulseWidth() && isDataReadSucceeded;
                isDataReadSucceeded = GetGrantedPulseInterval() && isDataReadSucceeded;

                if (WiegandGrantedPulseWidth == 0 && WiegandGrantedPulseInterval == 1)
                {
                    WiegandGranted = 0;
                }
                else if (WiegandGrantedPulseWidth == 1 && WiegandGrantedPulseInterval == 0)
                {
                    WiegandGranted = 1;
                }
                else
                {
                    // Assigning mode 2 reads the pulse pair from the device again through the
                    // setter, but only when the mode actually changes.
                    WiegandGranted = 2;
                }

                isDataReadSucceeded = GetDeniedPulseWidth() && isDataReadSucceeded;
                isDataReadSucceeded = GetDeniedPulseInterval() && isDataReadSucceeded;

                // Example: width 1 and interval 0 give Denied 2, and the setter then stores the
                // same pair again. Width 300 and interval 500 give 3, and the setter reads the
                // device a second time.
                if (WiegandDeniedPulseWidth == -1 && WiegandDeniedPulseInterval == -1)
                {
                    WiegandDenied = 0;
                }
                else if (WiegandDeniedPulseWidth == 0 && WiegandDeniedPulseInterval == 1)
                {
                    WiegandDenied = 1;
                }
                else if (WiegandDeniedPulseWidth == 1 && WiegandDeniedPulseInterval == 0)
                {
                    WiegandDenied = 2;
                }
                else
                {
                    WiegandDenied = 3;
                }
                // PIN values are read only for keyboard devices; otherwise they keep their
                // previous values.
                if (ralsalioDevice.HasKeyboard == true)
                {
                    isDataReadSucceeded = GetPINPulseWidth() && isDataReadSucceeded;
                    isDataReadSucceeded = GetPINPulseInterval() && isDataReadSucceeded;

                    if (WiegandPINPulseWidth == 0 && WiegandPINPulseInterval == 1)
                    {
                        WiegandPIN = 0;
                    }
                    else if (WiegandPINPulseWidth == 1 && WiegandPINPulseInterval == 0)
                    {
                        WiegandPIN = 1;
                    }
                    else
                    {
                        WiegandPIN = 2;
                    }
                }
                // Only the exact text 1 counts as true; anything else, including null, gives
                // false.
                if (mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.timeout_as_reject") == "1")
                {
                    WiegandConsiderTimeoutAsReject = true;
                }
                else
                {
                    WiegandConsiderTimeoutAsReject = false;
                }

                sMessage += mResourceManager.GetString("SUCCESS");
                eLogLevel = EnumLogLevel.INFO;
                mWiegandConfigurationPlugin.Result(eLogLevel, sMessage);
            }
            catch (Exception ex)
            {
                // Only the exception is logged; the summary message is written on success alone.
                mWiegandConfigurationPlugin.Result(EnumLogLevel.ERROR, string.Empty, ex);
            }
        }

        /// <summary>
        /// Reads the PIN interval only for keyboard devices. A parse failure stores 0 and returns
        /// false, while a device without a keyboard returns false and leaves the property
        /// unchanged.
        /// </summary>
        private bool GetPINPulseInterval()
        {
            if ((device as RalsalioDevice)?.HasKeyboard == true)
            {
                int pulseInterval;
                if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.PIN_pulse_interval"), out pulseInterval))
                {
                    WiegandPINPulseInterval = pulseInterval;
                    return true;
                }
                WiegandPINPulseInterval = 0;
                return false;
            }
            else
            {
                return false;
            }
           
        }

        /// <summary>
        /// Same rules as GetPINPulseInterval, applied to the PIN width key.
        /// </summary>
        private bool GetPINPulseWidth()
        {
            if ((device as RalsalioDevice)?.HasKeyboard == true)
            {
                int pulseWidth;
                if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.PIN_pulse_width"), out pulseWidth))
                {
                    WiegandPINPulseWidth = pulseWidth;
                    return true;
                }
                WiegandPINPulseWidth = 0;
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A parse failure stores 0 rather than -1, so an unreadable pair never maps to Denied 0.
        /// The return value feeds the success flag in ReadAllControllerWiegandConfigurations, and
        /// the setter calls ignore it.
        /// </summary>
        private bool GetDeniedPulseInterval()
        {
            bool isDataReadSucceeded = true;
            int pulseInterval = -1;
            if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.denied_pulse_interval"), out pulseInterval))
            {
                WiegandDeniedPulseInterval = pulseInterval;
            }
            else
            {
                WiegandDeniedPulseInterval = 0;
                isDataReadSucceeded = false;
            }
            return isDataReadSucceeded;
        }

        /// <summary>
        /// Same rules as GetDeniedPulseInterval, applied to the denied width key.
        /// </summary>
        private bool GetDeniedPulseWidth()
        {
            bool isDataReadSucceeded = true;
            int pulseWidth = -1;
            if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.denied_pulse_width"), out pulseWidth))
            {
                WiegandDeniedPulseWidth = pulseWidth;
            }
            else
            {
                WiegandDeniedPulseWidth = 0;
                isDataReadSucceeded = false;
            }
            return isDataReadSucceeded;
        }

        /// <summary>
        /// A parse failure stores 0 and returns false; the property setter raises a change on every
        /// assignment.
        /// </summary>
        private bool GetGrantedPulseInterval()
        {
            bool isDataReadSucceeded = true;
            int pulseInterval = -1;
            if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.granted_pulse_interval"), out pulseInterval))
            {
                WiegandGrantedPulseInterval = pulseInterval;
            }
            else
            {
                WiegandGrantedPulseInterval = 0;
                isDataReadSucceeded = false;
            }
            return isDataReadSucceeded;
        }

        /// <summary>
        /// Same rules as GetGrantedPulseInterval, applied to the granted width key.
        /// </summary>
        private bool GetGrantedPulseWidth()
        {
            bool isDataReadSucceeded = true;
            int pulseWidth = -1;
            if (Int32.TryParse(mWiegandConfigurationPlugin.GetDeviceKey(device, "controller_feedback.granted_pulse_width"), out pulseWidth))
            {
                WiegandGrantedPulseWidth = pulseWidth;
            }
            else
            {
                WiegandGrantedPulseWidth = 0;
                isDataReadSucceeded = false;
            }
            return isDataReadSucceeded;
        }
        /// <summary>
        /// False when device is null or not an ICryptoDevice, because the null-conditional result
        /// is compared with true.
        /// </summary>
        private bool IsIClassProduct()
        {
            return (device as ICryptoDevice)?.isIClassConfigurable() == true;
        }
    }
}
