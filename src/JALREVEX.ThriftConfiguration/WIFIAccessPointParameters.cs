/*
 * Wraps one WIFI_settings value in a CommandParameter subtype, exposed through WIFISettings, which
 * stores and returns it unchanged with no checks.
 */
namespace JALREVEX.ThriftConfiguration
{
    /// <summary>
    /// ThriftConfiguration
    /// WIFIAccessPointParameters class
    /// </summary>
    public class WIFIAccessPointParameters : CommandParameter
    {
        #region Variables       

        private WIFI_settings _wIFI_settings;

        public WIFI_settings WIFISettings 
        {
            get
            {
                return _wIFI_settings;
            }
            set
            {
                _wIFI_settings = value;
            }
        }
        #endregion
    }
}
