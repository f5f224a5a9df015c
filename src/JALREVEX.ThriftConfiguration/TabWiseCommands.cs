/*
 * Defines the command inputs for firmware upgrade, reset and error log. Each extends
 * CommandParameter, so it also carries a name, a success flag and result text.
 * ConfigurationParameter exposes these through its SetFirmwareUpgrade, ResetCommandPerameter and
 * SetErrorLogCommandParameters members.
 */
using JALREVEX.Common.Infrastructure;
using JALREVEX.ThriftConfiguration.com.ralsalio.morphosmart.sdk.thrift.morphosmart_configuration_service_Package;
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    #region Device Info - IP and Firmware

    #region Firmware Upgrade & Reset

    public class GetFirmwareUpgradeParameter : CommandParameter
    {
        /// <summary>
        /// Starts null, unlike the inherited CommandName, which starts empty.
        /// </summary>
        private string mFileName;

        public string FileName
        {
            get { return mFileName; }
            set
            {
                mFileName = value;
                NotifyPropertyChange("FileName");
            }
        }
    }

    public class ResetCommandPerameter : CommandParameter
    {
        private List<ResetParameterItems> _resetCommandParameterItems;

        public List<ResetParameterItems> ResetCommandParameterItems
        {
            get { return _resetCommandParameterItems; }
            // The setter replaces the list without calling NotifyPropertyChange, and the list
            // stays null until assigned.
            set { _resetCommandParameterItems = value; }
        }
    }

    #endregion        

    #region Unsecure SSL

    #endregion

    #region Diagnostics File

    #endregion

    #region Error Log

    public class ErrorLogCommandParameter : CommandParameter
    {
        #region Private

        /// <summary>
        /// The flags pair by name with values: SetErrorLogMode with IsErrorLogEnable and
        /// SetErrorLogLevel with SelectedErrorLogLevel. This class does not enforce that pairing.
        /// </summary>
        private bool _setErrorLogMode;
        private bool _isErrorLogEnable;
        /// <summary>
        /// _setErroLogLevel backs SetErrorLogLevel.
        /// </summary>
        private bool _setErroLogLevel;
        /// <summary>
        /// Holds the ErrorLogLevel enum's default value until a level is assigned.
        /// </summary>
        private ErrorLogLevel _selectedErrorLogLevel;

        #endregion

        #region Public

        public bool SetErrorLogMode { get { return _setErrorLogMode; } set { _setErrorLogMode = value; NotifyPropertyChange("SetErrorLogMode"); } }
        public bool IsErrorLogEnable { get { return _isErrorLogEnable; } set { _isErrorLogEnable = value; NotifyPropertyChange("IsErrorLogEnable"); } }
        public bool SetErrorLogLevel { get { return _setErroLogLevel; } set { _setErroLogLevel = value; NotifyPropertyChange("SetErrorLogLevel"); } }
        public ErrorLogLevel SelectedErrorLogLevel { get { return _selectedErrorLogLevel; } set { _selectedErrorLogLevel = value; NotifyPropertyChange("SelectedErrorLogLevel"); } }

        #endregion
    }

    #endregion

    #endregion
}
