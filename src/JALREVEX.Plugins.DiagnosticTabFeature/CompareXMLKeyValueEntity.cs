/*
 * Holds one key with the value read from the device and the value read from the file. A comparison
 * status is derived from the two values on every read. Each setter raises a notice only when the
 * value actually differs. CommonCompareEntity counts these per-item statuses to build its
 * aggregate.
 */
namespace JALREVEX.Plugins.DiagnosticTabFeature
{
    public class CompareXMLKeyValueEntity : JALREVEX.Common.Infrastructure.BaseEntity
    {
        #region Key

        private string mKey;
        public string Key
        {
            get { return mKey; }
            set
            {
                if (value == mKey)
                    return;
                mKey = value;
                NotifyPropertyChange("Key");
            }
        }
        #endregion

        #region DeviceValue

        private string mDeviceValue;
        public string DeviceValue
        {
            get { return mDeviceValue; }
            set
            {
                if (value == mDeviceValue)
                    return;
                mDeviceValue = value;
                NotifyPropertyChange("DeviceValue");
            }
        }
        #endregion

        #region FileValue

        private string mFileValue;
        public string FileValue
        {
            get { return mFileValue; }
            set
            {
                if (value == mFileValue)
                    return;
                mFileValue = value;
                NotifyPropertyChange("FileValue");
            }
        }
        #endregion

        public EntityStatus EntityStatus
        {
            get
            {
                // Null and empty strings both count as absent, so a null DeviceValue with an empty
                // FileValue gives VALUENOTFOUNDINBOTH. The final comparison is an ordinal,
                // case-sensitive string check with no trimming or parsing, so "5" against "05" is
                // CHANGE.
                if (string.IsNullOrEmpty(this.DeviceValue) && string.IsNullOrEmpty(this.FileValue))
                    return JALREVEX.Plugins.DiagnosticTabFeature.EntityStatus.VALUENOTFOUNDINBOTH;
                else if (string.IsNullOrEmpty(this.DeviceValue) && !string.IsNullOrEmpty(this.FileValue))
                    return JALREVEX.Plugins.DiagnosticTabFeature.EntityStatus.VALUENOTINDEVICE;
                else if (string.IsNullOrEmpty(this.FileValue) && !string.IsNullOrEmpty(this.DeviceValue))
                    return JALREVEX.Plugins.DiagnosticTabFeature.EntityStatus.VALUENOTINFILE;
                else if (this.mFileValue != this.mDeviceValue)
                    return JALREVEX.Plugins.DiagnosticTabFeature.EntityStatus.CHANGE;
                else
                    return JALREVEX.Plugins.DiagnosticTabFeature.EntityStatus.NOCHANGE;
            }
        }
    }
}
