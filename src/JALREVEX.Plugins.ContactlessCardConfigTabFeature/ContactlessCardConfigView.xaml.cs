/*
 * A WPF tab that reads and writes two device keys, sc.verify_user_id and sc.enroll_user_id,
 * offering each as a choice from HID_Enroll_Verify_User_ID. SelectedDeviceChanged takes the host's
 * selected device into mDevice, sets isMA2G and enables the control only for non-MA2G iCLASS or
 * Multi product types. FillHIDVerifyEnrollID builds the two option lists from the enum and trims
 * them by product type and firmware version. ReadAllHIDParameters then picks the list items that
 * match the device values, so both call sites fill the lists first. Read and write each report a
 * summary line through the plugin's Result, and also the exception when one occurs.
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

namespace JALREVEX.Plugins.ContactlessCardConfigTabFeature
{
    /// <summary>
    /// Interaction logic for ContactlessCardConfigView.xaml
    /// </summary>
    public partial class ContactlessCardConfigView : BaseUserControl, ITabItemFeature
    {
        #region Variables

        private string mName;
        private TabItem mTabItem;
        private bool isStackTraceLogged;
        private ResourceManager mResourceManager;
        private ContactlessCardConfigPlugin mContactlessCardConfigPlugin;
        /// <summary>
        /// Set by SelectedDeviceChanged; while true, loading, reading and writing do nothing even
        /// if a device is selected.
        /// </summary>
        private bool isMA2G = false;
        /// <summary>
        /// Null until SelectedDeviceChanged finds an IConfigDevice; each method that uses the
        /// device checks for null first.
        /// </summary>
        private IConfigDevice mDevice;

        private List<HIDSettingsEntity> mVerifyUserIDList;
        /// <summary>
        /// Replaced as a whole by FillHIDVerifyEnrollID; the setter compares references, so each
        /// new list raises a notification.
        /// </summary>
        public List<HIDSettingsEntity> VerifyUserIDList
        {
            get { return mVerifyUserIDList; }
            set
            {
                if (value != mVerifyUserIDList)
                {
                    mVerifyUserIDList = value;
                    NotifyPropertyChange("VerifyUserIDList");
                }
            }
        }

        private HIDSettingsEntity mVerifyUserID;
        /// <summary>
        /// Set by ReadAllHIDParameters to an item of VerifyUserIDList, or to null when the device
        /// value is not in the trimmed list; WriteHIDSettings writes it back.
        /// </summary>
        public HIDSettingsEntity VerifyUserID
        {
            get { return mVerifyUserID; }
            set
            {
                if (value != mVerifyUserID)
                {
                    mVerifyUserID = value;
                    NotifyPropertyChange("VerifyUserID");
                }
            }
        }

        private List<HIDSettingsEntity> mEnrollUserIDList;
        /// <summary>
        /// Built like VerifyUserIDList but trimmed further, since enroll options are removed under
        /// more conditions.
        /// </summary>
        public List<HIDSettingsEntity> EnrollUserIDList
        {
            get { return mEnrollUserIDList; }
            set
            {
                if (value != mEnrollUserIDList)
                {
                    mEnrollUserIDList = value;
                    NotifyPropertyChange("EnrollUserIDList");
                }
            }
        }

        private HIDSettingsEntity mEnrollUserID;
        /// <summary>
        /// Selected enroll option; null when the device's stored value is missing from
        /// EnrollUserIDList.
        /// </summary>
        public HIDSettingsEntity EnrollUserID
        {
            get { return mEnrollUserID; }
            set
            {
                if (value != mEnrollUserID)
                {
                    mEnrollUserID = value;
                    NotifyPropertyChange("EnrollUserID");
                }
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Construction throws if the PrintStackTrace app setting is absent (AppSettings returns
        /// null) or is not a valid boolean string.
        /// </summary>
        public ContactlessCardConfigView(ContactlessCardConfigPlugin contactlessCardConfigPlugin, ResourceManager resourceManager)
        {
            mResourceManager = resourceManager;
            mName = mResourceManager.GetString("GROUP_HEADER_CONTACTLESS_CONFIGURATION");
            mTabItem = new TabItem();
            mTabItem.Header = mName;
            mTabItem.Content = this;

            mContactlessCardConfigPlugin = contactlessCardConfigPlugin;
            isStackTraceLogged = Boolean.Parse(ConfigurationManager.AppSettings["PrintStackTrace"].ToString());

            InitializeComponent();
            // Bindings in the XAML resolve against this control's own properties, and the property
            // setters notify them.
            DataContext = this;
        }

        #endregion

        #region Functions

        #region ITabItemFeature Members

        public TabItem TabFeatureItem
        {
            get { return mTabItem; }
        }

        #endregion



        /// <summary>
        /// Returns true when the device's runtime type implements an interface named IConfigDevice,
        /// found by name through reflection.
        /// </summary>
        public bool CanProcess(RalsalioDevice ralsalioDevice)
        {
            Type configDeviceInterface = ralsalioDevice.GetType().GetInterface("IConfigDevice");

            if (configDeviceInterface == null)
                return false;
            else
                return true;
        }

        #endregion

        #region Events

        /// <summary>
        /// The wait cursor is restored in finally even if WriteHIDSettings throws before its own
        /// try block.
        /// </summary>
        private void btnWriteHIDSettings_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                WriteHIDSettings();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Unlike the Loaded handler, exceptions are not caught here; the product and MA2G checks
        /// happen inside ReadAllHIDParameters.
        /// </summary>
        private void btnReadHIDSettings_Click(object sender, RoutedEventArgs e)
        {
            GeneralMethods.CursorAnimation(CusorState.Wait);
            try
            {
                FillHIDVerifyEnrollID();
                ReadAllHIDParameters();
            }
            finally
            {
                GeneralMethods.CursorAnimation(CusorState.Normal);
            }
        }

        /// <summary>
        /// Reads only when this tab is selected and a non-MA2G, HID-capable device is present; any
        /// failure is logged via Result with an empty message.
        /// </summary>
        private void BaseUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (mTabItem.IsSelected && mDevice != null && !isMA2G && IsHIDSupported())
            {
                GeneralMethods.CursorAnimation(CusorState.Wait);
                try
                {
                    FillHIDVerifyEnrollID();
                    ReadAllHIDParameters();
                }
                catch (Exception exception)
                {
                    mContactlessCardConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
                }
                finally
                {
                    GeneralMethods.CursorAnimation(CusorState.Normal);
                }
            }
        }

        private bool IsMultiProduct()
        {
            if (mDevice == null)
                return false;

            // Assumes every IConfigDevice here is a RalsalioDevice; any other implementation gives
            // a NullReferenceException.
            switch ((mDevice as RalsalioDevice).TerminalProductType)
            {
                case ProductType.Sigma_Wide_Multi:
                case ProductType.Sigma_Wide_Multi_WR:
                case ProductType.Sigma_Lite_Multi:
                case ProductType.Sigma_Lite_Multi_WR:
                case ProductType.Sigma_Lite_Plus_Multi_WR:
                case ProductType.Sigma_Extreme_Multi:
                case ProductType.Sigma_Extreme_Multi_FFD:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True only for the seven iCLASS product types listed; IsHIDSupported combines this with
        /// IsMultiProduct.
        /// </summary>
        private bool IsIClassProduct()
        {
            if (mDevice == null)
                return false;

            switch ((mDevice as RalsalioDevice).TerminalProductType)
            {
                case ProductType.Sigma_Wide_iCLASS:
                case ProductType.Sigma_Wide_iCLASS_WR:
                case ProductType.Sigma_Lite_iCLASS:
                case ProductType.Sigma_Lite_iCLASS_WR:
                case ProductType.Sigma_Lite_Plus_iCLASS_WR:
                case ProductType.Sigma_Extreme_iCLASS:
                case ProductType.Sigma_Extreme_iCLASS_FFD:
                    return true;
                default:
                    return false;
            }
        }

        private bool IsHIDSupported()
        {
            if (mDevice == null)
                return false;

            if (IsIClassProduct() == true || IsMultiProduct() == true)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Starts with all seven enum values in both lists, then removes entries. Removing an entry
        /// already gone is harmless: SingleOrDefault gives null and Remove(null) changes nothing.
        /// Example: a device that is not Sigma Extreme or Lite series, where SupportedOnward is
        /// false for 1.3.5.x, 1.3.2.x and 1.2.4.x, ends with No_CSN, Standard_CSN and Reverse_CSN
        /// in both lists.
        /// </summary>
        private void FillHIDVerifyEnrollID()
        {
            try
            {
                if (mDevice == null)
                    return;

                List<HIDSettingsEntity> verifyUserIDList = new List<HIDSettingsEntity>();
                List<HIDSettingsEntity> enrollUserIDList = new List<HIDSettingsEntity>();
                string version = (mDevice as RalsalioDevice).Version;

                // Each enum name also serves as the resource key for its display text.
                foreach (string userID in Enum.GetNames(typeof(HID_Enroll_Verify_User_ID)))
                {
                    // The same entity instance goes into both lists, so a change to one item shows
                    // in both.
                    HIDSettingsEntity userData = new HIDSettingsEntity((HID_Enroll_Verify_User_ID)Enum.Parse(typeof(HID_Enroll_Verify_User_ID), userID), mResourceManager.GetString(userID));
                    verifyUserIDList.Add(userData);
                    enrollUserIDList.Add(userData);
                }

                if (!(mDevice as RalsalioDevice).TerminalProductType.IsSigmaExtreme())
                {
                    // Together with the Sigma Extreme branch below, this takes Binary_ID out of
                    // the enroll list for every device.
                    enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.Binary_ID));
                }

                // HID_Reverse_CSN is removed from the enroll list whatever the product or version.
                enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));

                if (IsMultiProduct())
                {
                    verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Card_Number));
                    verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));

                    enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Card_Number));
                    enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));
                }

                if ((mDevice as RalsalioDevice).TerminalProductType.IsSigmaExtreme())
                {
                    enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));
                    enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.Binary_ID));
                }
                else if ((!(mDevice as RalsalioDevice).IsSigmaLiteSeries) && (!VersionInformation.SupportedOnward(version, "1.3.5.x")))
                {
                    if (VersionInformation.SupportedOnward(version, "1.3.2.x"))
                    {
                        verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));
                        enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));
                    }
                    else
                    {
                        if (VersionInformation.SupportedOnward(version, "1.2.4.x"))
                        {
                            verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Card_Number));
                            verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));

                            enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Card_Number));
                            enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));
                        }
                        else
                        {
                            verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.Binary_ID));
                            verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.Legacy_CSN));
                            verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Card_Number));
                            verifyUserIDList.Remove(verifyUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));

                            enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.Binary_ID));
                            enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.Legacy_CSN));
                            enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Card_Number));
                            enrollUserIDList.Remove(enrollUserIDList.SingleOrDefault(f => f.UserID == HID_Enroll_Verify_User_ID.HID_Reverse_CSN));
                        }
                    }
                }

                // New lists hold new entity instances, so earlier selections no longer match;
                // ReadAllHIDParameters sets them again.
                VerifyUserIDList = verifyUserIDList;
                EnrollUserIDList = enrollUserIDList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Key values come back as strings and are parsed as integers, so a non-numeric reply goes
        /// to the catch. Example: if the enroll key returns 6 (HID_Reverse_CSN), Find gives null
        /// because that option is never in the enroll list.
        /// </summary>
        private void ReadAllHIDParameters()
        {
            if (mDevice == null || isMA2G || !IsHIDSupported())
                return;

            EnumLogLevel result = EnumLogLevel.INFO;
            // The summary is device name, serial number, then the localized read and settings
            // words, separated by semicolons; SUCCESS or FAILED is appended later.
            string resultMessage = (mDevice as RalsalioDevice).Name + " " + (mDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("READ") + " " + mResourceManager.GetString("SETTINGS") + ";";

            try
            {
                int verifyResult = int.Parse(mContactlessCardConfigPlugin.GetDeviceKey(mDevice, "sc.verify_user_id"));

                VerifyUserID = VerifyUserIDList.Find(f => (int)f.UserID == verifyResult);

                int enrollResult = int.Parse(mContactlessCardConfigPlugin.GetDeviceKey(mDevice, "sc.enroll_user_id"));

                EnrollUserID = EnrollUserIDList.Find(f => (int)f.UserID == enrollResult);

                resultMessage += mResourceManager.GetString("SUCCESS");
                result = EnumLogLevel.INFO;
            }
            catch (Exception exception)
            {
                resultMessage += mResourceManager.GetString("FAILED");
                result = EnumLogLevel.ERROR;
                // On failure Result is called twice: first with the exception, then with the
                // summary line in finally.
                mContactlessCardConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
            finally
            {
                mContactlessCardConfigPlugin.Result(result, resultMessage, null);
            }
        }

        /// <summary>
        /// Both keys are written even if the first write fails; isSucceed becomes false once any
        /// SetDeviceKey returns false and stays false.
        /// </summary>
        private void WriteHIDSettings()
        {
            bool isSucceed = true;
            if (mDevice == null || isMA2G || !IsHIDSupported())
                return;

            EnumLogLevel result = EnumLogLevel.INFO;
            string resultMessage = (mDevice as RalsalioDevice).Name + " " + (mDevice as RalsalioDevice).SerialNumber + ";" + mResourceManager.GetString("WRITE") + " " + mResourceManager.GetString("SETTINGS") + ";";

            try
            {
                // Convert.ToInt16 turns the enum into its number, e.g. HID_Card_Number gives "5";
                // a null selection throws here and the catch reports FAILED.
                isSucceed = mContactlessCardConfigPlugin.SetDeviceKey(mDevice, "sc.verify_user_id", Convert.ToInt16(VerifyUserID.UserID).ToString()) ? isSucceed : false;

                isSucceed = mContactlessCardConfigPlugin.SetDeviceKey(mDevice, "sc.enroll_user_id", Convert.ToInt16(EnrollUserID.UserID).ToString()) ? isSucceed : false;

                if (isSucceed)
                {
                    resultMessage += mResourceManager.GetString("SUCCESS");
                    result = EnumLogLevel.INFO;
                }
                else
                {
                    resultMessage += mResourceManager.GetString("FAILED");
                    result = EnumLogLevel.ERROR;
                }
            }
            catch (Exception exception)
            {
                resultMessage += mResourceManager.GetString("FAILED");
                result = EnumLogLevel.ERROR;
                mContactlessCardConfigPlugin.Result(EnumLogLevel.ERROR, string.Empty, exception);
            }
            finally
            {
                mContactlessCardConfigPlugin.Result(result, resultMessage, null);
            }
        }

        #endregion

        /// <summary>
        /// Must run before any read or write can act, since it is what sets mDevice.
        /// </summary>
        public void SelectedDeviceChanged()
        {
            mDevice = mContactlessCardConfigPlugin.PluginHost.GiveSelectedDevice() as IConfigDevice;

            if (mDevice == null)
            {
                IsEnabled = false;
            }
            else if ((mDevice as RalsalioDevice).TerminalType == DeviceType.MA2G)
            {
                isMA2G = true;
                IsEnabled = false;
            }
            else
            {
                isMA2G = false;
                // Otherwise the control is enabled only for iCLASS or Multi product types.
                if (IsHIDSupported())
                    IsEnabled = true;
                else
                    IsEnabled = false;
            }
        }
    }
}
