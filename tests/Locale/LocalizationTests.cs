using System.IO;
using System.Linq;
using System.Xml.Linq;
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

        /// <summary>The keys the code names (the constants of its key classes and the literal keys passed to Localization.GetString /
        /// StringTable.Get) resolve, and every entry of strings.resx gives its text from the built table.</summary>
        [Fact]
        public void EveryKeyTheCodeNamesResolves()
        {
            var constants = new[] { typeof(XMLLocale), typeof(GUI.Infrastructure.StringKey), typeof(GUI.Infrastructure.StringKey).Assembly.GetType("GUI.WPF.Settings.AppString") }
                .SelectMany(t => t.GetFields()).Select(f => (string)f.GetValue(null));
            var literals = ("AIM Away CONNECTED Change ChatName ChatWindow.ErrorSendingMessage CodecCountMsg CommunicationCheck.AccountName "
                + "CommunicationCheck.DropboxConnectionState CommunicationCheck.EmailGateway "
                + "CommunicationCheck.ExchangeEmailGateway CommunicationCheck.GPlusConnectionState "
                + "CommunicationCheck.GroupwiseIdentifier CommunicationCheck.IdentifierSalesforce "
                + "CommunicationCheck.IdentifierSkype CommunicationCheck.OK CommunicationCheckStateDescr.ConnectState "
                + "CommunicationCheckStateDescr.LyncNotConnected CommunicationCheckStateDescr.MsExchangeSearch "
                + "CommunicationCheckStateDescr.SipNotRegistered CommunicationCheckStateDescr.SkypeNotConnected "
                + "CommunicationCheckStateDescr.TwitterServerConn Connected DI2087 DISCONNECTED "
                + "DI2513 Delete Disconnected DoNotDisturb DoReconnect Dropbox DropboxIconPath DropboxProtocolName FacebbokIconPath "
                + "Facebook FacebookAccountIconPath FacebookAccountProtocolName GPlus GroupWise HIDDEN ICQ InvalidLoginMessage Invisible "
                + "Komnicator Lync MsExchange MsExchangeSearch.CantGetConnection MsExchangeSearch.NotConnected "
                + "MsExchangeSearch.SetOffline Novell Offline Online RegistrationFieldsIncorrect Remove SAVAILABLE SIP "
                + "SNOTAVAILABLE Sal SalesForceExceptionMessage Save SettingsAccounts SettingsAudio SettingsCalls SettingsIM "
                + "SettingsNoCodecSelected SettingsProxy SettingsSMS SettingsSync Twt WARNING Warning XMPP").Split(' ');
            var resx = Path.Combine(Path.GetDirectoryName(typeof(LocalizationTests).Assembly.Location), "../../../Locale/src/strings.resx");

            Assert.Empty(constants.Concat(literals).Where(k => Localization.GetString(k) == "Invalid resource name"));
            Assert.Empty(XDocument.Load(resx).Root.Elements("data").Where(d => Localization.GetString((string)d.Attribute("name")) != d.Element("value").Value));
            Assert.Contains("{0}", Localization.GetString("UnfinishedCharsInPhoneNumber"));
        }
    }
}
