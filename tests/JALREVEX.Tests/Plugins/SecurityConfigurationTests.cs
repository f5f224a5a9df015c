/*
 * Checks the security plugin's password change, the password rules in PasswordValidation, and the
 * AES key lookup in KeyManager. UpdatePassword is driven with CallRecorder doubles. The password
 * type chosen by its resource label on a PasswordEntity decides the PasswordId sent with
 * SetPassword. A locked-password exception becomes a false result with the resource's locked
 * message logged. The rule tests pin the length and character-class limits.
 */
using System.Linq;
using JALREVEX.Device;
using JALREVEX.Interfaces;
using JALREVEX.PluginLoader;
using JALREVEX.Plugins.ContactlessKeyConfigTabFeature;
using JALREVEX.Plugins.SecurityConfigurationTabFeature;
using JALREVEX.Plugins.SecurityConfigurationTabFeature.Utility;
using Xunit;
using Res = JALREVEX.Plugins.SecurityConfigurationTabFeature.Resources.SecurityConfigurationResource;

namespace JALREVEX.Tests.Plugins
{
    public class SecurityConfigurationTests
    {
        [Theory]
        [InlineData(true, PasswordId.WEBSERVER)]
        [InlineData(false, PasswordId.LOCAL_MENU)]
        public void ChangePasswordSendsTheChosenPasswordToTheDevice(bool webServer, PasswordId expected)
        {
            ICryptoDevice device = CallRecorder.Create<ICryptoDevice>();
            var plugin = new SecurityConfigurationPlugin { PluginHost = CallRecorder.Create<IPluginHost>() };
            // SelectedPasswordType holds the resource label; SelectedPasswordId maps the web
            // server label to WEBSERVER and the admin menu label to LOCAL_MENU, as the inline data
            // expects.
            var entity = new PasswordEntity { SelectedPasswordType = webServer ? Res.WEBSERVER_PASSWORD_TYPE : Res.ADMIN_MENU_PASSWORD_TYPE };

            Assert.True(plugin.UpdatePassword(device, entity.SelectedPasswordId, "1234", "5678"));

            var call = Assert.Single(CallRecorder.CallsOf(device));
            Assert.Equal("SetPassword", call.Name);
            // The arguments arrive unchanged and in order: the id, then the two strings as given.
            Assert.Equal(new object[] { expected, "1234", "5678" }, call.Args);
        }

        [Fact]
        public void LockedPasswordFailsWithTheLockedMessage()
        {
            IPluginHost host = CallRecorder.Create<IPluginHost>();
            // Every device call throws a password exception with the max-retry lock code, and the
            // host must then receive an ERROR log whose message is exactly
            // Res.ERRMSG_PASSWORD_LOCKED.
            ICryptoDevice device = CallRecorder.Create<ICryptoDevice>((m, a) => throw new DevicePasswordException("locked",
                DevicePasswordException.PasswordErrorCode.TERMINAL_SEC_PASSWORD_LOCKED_MAX_RETRY_LIMIT_REACHED));
            var plugin = new SecurityConfigurationPlugin { PluginHost = host };

            Assert.False(plugin.UpdatePassword(device, PasswordId.LOCAL_MENU, "1234", "5678"));
            Assert.Contains(CallRecorder.CallsOf(host), c => c.Name == "Log" && (EnumLogLevel)c.Args[0] == EnumLogLevel.ERROR
                && (string)c.Args[1] == Res.ERRMSG_PASSWORD_LOCKED);
        }

        [Theory]
        [InlineData("1234", true)]
        [InlineData("12345678", true)]
        [InlineData("123", false)]
        [InlineData("123456789", false)]
        [InlineData("12a4", false)]
        public void LocalMenuPasswordIsFourToEightDigits(string password, bool valid)
        {
            // The inline data brackets the range: 4 and 8 digits pass, 3 and 9 fail, and a letter
            // fails even at length 4.
            Assert.Equal(valid, PasswordValidation.IsAdminMenuPasswordValid(password));
        }

        [Theory]
        [InlineData("Abcdefghijk1", true)]  // upper, lower, digit
        [InlineData("abcdefghij1!", true)]  // lower, digit, special
        [InlineData("abcdefghijk1", false)] // two classes only
        [InlineData("Abcdefghij1", false)]  // 11 characters
        public void WebServerPasswordNeedsTwelveCharactersOfThreeClasses(string password, bool valid)
        {
            Assert.Equal(valid, PasswordValidation.IsWebserverPasswordValid(password));
        }

        [Fact]
        public void WebServerPasswordIsAtMost65535Characters()
        {
            // "A1" followed by 65533 'a' is 65535 characters with upper case, digit and lower
            // case, so adding one more character can fail only on length.
            string longest = "A1" + new string('a', 65533);
            Assert.True(PasswordValidation.IsWebserverPasswordValid(longest));
            Assert.False(PasswordValidation.IsWebserverPasswordValid(longest + "a"));
            // The separate length check also rejects the 65536-character password.
            Assert.False(PasswordValidation.IsWebserverPasswordUnderMaxLength(longest + "a"));
        }

        [Fact]
        public void OsdpKeyIsDerivedFromThePassphraseAndSscpKeyIsNot()
        {
            var manager = new KeyManager(Res.ResourceManager);

            Assert.True(manager.GetAESKeyConfig("pass phrase", AesKeyId.OSDP_SECURE_CHANNEL_BASE_KEY, out AESKeyEntity first));
            manager.GetAESKeyConfig("pass phrase", AesKeyId.OSDP_SECURE_CHANNEL_BASE_KEY, out AESKeyEntity again);
            manager.GetAESKeyConfig("other phrase", AesKeyId.OSDP_SECURE_CHANNEL_BASE_KEY, out AESKeyEntity other);
            // The derived key is 16 bytes, the size of an AES-128 key; the same passphrase gives
            // the same bytes, and another passphrase gives different ones.
            Assert.Equal(16, first.AESKey.Length);
            Assert.Equal(first.AESKey, again.AESKey);
            Assert.NotEqual(first.AESKey, other.AESKey);
            // SSCP_KEY gives false even with the same passphrase.
            Assert.False(manager.GetAESKeyConfig("pass phrase", AesKeyId.SSCP_KEY, out _));
        }
    }
}
