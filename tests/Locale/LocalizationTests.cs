using System.Linq;
using Locale;
using Xunit;

namespace Tests.Locale
{
    public class LocalizationTests
    {
        [Fact]
        public void KnownKeyGivesItsTextUnknownKeyThePlaceholder()
        {
            Assert.Equal("Cannot decrypt file", Localization.GetString("CannotDecryptFile"));
            Assert.Equal("Invalid resource name", Localization.GetString("NoSuchKey_123"));
        }

        [Fact]
        public void UnsupportedCultureFallsBackToDefault()
        {
            var changed = 0;
            System.EventHandler handler = (s, e) => changed++;
            Localization.LanguageChanged += handler;
            try
            {
                Localization.CurrentCulturalInfo = "xx-invalid-culture-name";
                Assert.Equal(1, changed);
                Assert.Equal("Cannot decrypt file", Localization.GetString("CannotDecryptFile"));
            }
            finally
            {
                Localization.LanguageChanged -= handler;
                Localization.CurrentCulturalInfo = null;
            }
        }

        /// <summary>The keys the code names: the constants of its key classes and the literal keys passed to Localization.GetString / StringTable.Get.</summary>
        [Fact]
        public void EveryKeyTheCodeNamesResolves()
        {
            var constants = new[] { typeof(XMLLocale), typeof(GUI.Infrastructure.StringKey), typeof(GUI.Infrastructure.StringKey).Assembly.GetType("GUI.WPF.Settings.AppString") }
                .SelectMany(t => t.GetFields()).Select(f => (string)f.GetValue(null));
            var literals = ("AIM Away ChatWindow.ErrorSendingMessage CodecCountMsg CommunicationCheck.AccountName "
                + "CommunicationCheck.DropboxConnectionState CommunicationCheck.EmailGateway "
                + "CommunicationCheck.ExchangeEmailGateway CommunicationCheck.GPlusConnectionState "
                + "CommunicationCheck.GroupwiseIdentifier CommunicationCheck.IdentifierSalesforce "
                + "CommunicationCheck.IdentifierSkype CommunicationCheck.OK CommunicationCheckStateDescr.ConnectState "
                + "CommunicationCheckStateDescr.MsExchangeSearch CommunicationCheckStateDescr.TwitterServerConn DI2087 "
                + "DI2513 Delete DoNotDisturb DoReconnect Dropbox DropboxIconPath DropboxProtocolName FacebbokIconPath "
                + "Facebook FacebookAccountIconPath FacebookAccountProtocolName GPlus GroupWise HIDDEN ICQ Invisible "
                + "Komnicator Lync MsExchange MsExchangeSearch.CantGetConnection MsExchangeSearch.NotConnected "
                + "MsExchangeSearch.SetOffline Novell Offline Online RegistrationFieldsIncorrect Remove SAVAILABLE SIP "
                + "SNOTAVAILABLE Sal Save SettingsAccounts SettingsAudio SettingsCalls SettingsIM "
                + "SettingsNoCodecSelected SettingsProxy SettingsSMS SettingsSync Twt XMPP").Split(' ');

            Assert.Empty(constants.Concat(literals).Where(k => Localization.GetString(k) == "Invalid resource name"));
            Assert.Contains("{0}", Localization.GetString("UnfinishedCharsInPhoneNumber"));
        }
    }
}
