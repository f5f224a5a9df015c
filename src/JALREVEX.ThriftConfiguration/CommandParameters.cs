using JALREVEX.Common.Infrastructure;
using System.Collections.Generic;

namespace JALREVEX.ThriftConfiguration
{
    /// <summary>
    /// Serial port settings sent with terminal_set_configuration.
    /// </summary>
    public class SerialParameter : CommandParameter
    {
        public Serial_params_settings SerialSetting { get; set; }
    }

    /// <summary>
    /// Mobile network settings sent with terminal_set_configuration.
    /// </summary>
    public class MobileSettingParameters : CommandParameter
    {
        public Mobile_network_settings MobileNetworkSetting { get; set; }
    }

    /// <summary>
    /// Arguments of password_set.
    /// </summary>
    public class PasswordParameter : CommandParameter
    {
        public int Id { get; set; }

        public string OldPasswordParameter { get; set; }

        public string NewPasswordParameter { get; set; }
    }

    /// <summary>
    /// Passphrases of the two SSL profiles; an empty one is not sent.
    /// </summary>
    public class PassphraseParameter : CommandParameter
    {
        public string pwdPassphraseSSLProfile0 { get; set; }

        public string pwdPassphraseSSLProfile1 { get; set; }
    }

    /// <summary>
    /// Key types offered for key_reset; the selected ones are sent.
    /// </summary>
    public class ResetCryptographicKeys : CommandParameter
    {
        public List<ResetCryptographicKeyTypes> ResetCryptographickeyType { get; set; }
    }

    public class ResetCryptographicKeyTypes : BaseEnumEntity
    {
        private Cls_card_type _cryptographicKeys;
        public Cls_card_type CryptographicKeys
        {
            get
            {
                return _cryptographicKeys;
            }
            set
            {
                _cryptographicKeys = value;
                NotifyPropertyChange("CryptographicKeys");
            }
        }
    }
}
