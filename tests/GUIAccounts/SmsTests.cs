using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Configuration;
using ElleLia.Enums;
using GUI.SMS;
using GUI.WPF.Controls.PopupPhoneBox;
using GUI.WPF.SMSForm;
using GWConnect2.SMS;
using Xunit;

namespace Tests.GUIAccounts
{
    /// <summary>An SMS sent by the client's engine to the vendor's SMS service (its stand-in), as the SMS window sends it.</summary>
    public class SmsTests : System.IDisposable
    {
        private readonly VendorServices.VendorServer _server;
        private readonly string _data = Path.GetTempFileName();
        private readonly global::GarviDex.Objects.TorbeLioGwTalk _account;

        public SmsTests()
        {
            _account = Tests.GUIProfile.ClientProfile.Load().KomnicatorAccount;
            if (string.IsNullOrEmpty(_account.UserID))
            {
                _account.UserID = "sms.user@vendor.test";
                _account.Password = "sms-pw";
            }
            File.WriteAllText(_data, $"<Vendor><User Email='{_account.UserID}' Password='{_account.Password}'/></Vendor>");

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            _server = new VendorServices.VendorServer(url, _data);
            _server.Start();
            var settings = (ApplicationSettingsBase)typeof(GUI.WebHelper).Assembly.GetType("GUI.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["GUI_eu_ralrelix_sms_SMSService"] = url + "SKySMSService.asmx";
        }

        public void Dispose()
        {
            _server.Dispose();
            File.Delete(_data);
        }

        private static SmsMessage Message(params PhoneBox[] recipients)
        {
            var message = new SmsMessage { Text = "See you at 5", SmsType = SmsTypes.KomnicatorSMS };
            foreach (var box in recipients) message.Recipients.Add(box);
            return message;
        }

        [Fact]
        public void Sent_TheServiceHoldsSenderRecipientsAndText()
        {
            var result = new SmsEngine().SendSMS(Message(new PhoneBox("Ann", "<Ann> +100 200"), new PhoneBox("300400")));

            Assert.True(result.Result, result.Error);
            var sms = _server.SentSms.Single();
            Assert.Equal(_account.UserID, (string)sms.Attribute("Sender"));
            Assert.Equal("<number> 00100200 </number><number> 300400 </number>", (string)sms.Attribute("Recipients"));
            Assert.Equal("See you at 5", sms.Value);
        }

        /// <summary>With the dialling rules adding country and city codes, a national number's leading zero gives way to the country code.</summary>
        [Fact]
        public void DialingRules_NationalNumberLosesItsZeroBeforeTheCountryCode()
        {
            var profile = Tests.GUIProfile.ClientProfile.Load().Profile;
            var dialLogic = profile.DialLogic;
            profile.DialLogic = new global::GarviDex.Objects.TorbeLioDialLogic { AddCountryCode = true, AddCityCode = true, CountryCode = "0049", CityCode = "030", ADigits = 11, BDigits = 7 };
            try
            {
                var result = new SmsEngine().SendSMS(Message(new PhoneBox("0301234567")));

                Assert.True(result.Result, result.Error);
                Assert.Equal("<number> 0049301234567 </number>", (string)_server.SentSms.Single().Attribute("Recipients"));
            }
            finally
            {
                profile.DialLogic = dialLogic;
            }
        }

        [Fact]
        public void WrongSignIn_GivesTheServicesAnswerAsTheError()
        {
            var password = _account.Password;
            _account.Password = "wrong";
            try
            {
                var result = new SmsEngine().SendSMS(Message(new PhoneBox("300400")));

                Assert.False(result.Result);
                Assert.Equal("Login or password is wrong", result.Error);
                Assert.Empty(_server.SentSms);
            }
            finally
            {
                _account.Password = password;
            }
        }

        [Fact]
        public void NumberWithLetters_SentOnlyWhenTheUserAllowsIt()
        {
            var engine = new SmsEngine();
            string asked = null;
            var allow = false;
            engine.WrongCharsInPhoneNumber += (s, e) => { asked = e.Caption; e.AllowSendSms = allow; };

            Assert.False(engine.SendSMS(Message(new PhoneBox("Bob", "CALL-ME"))).Result);
            Assert.NotNull(asked);
            Assert.Empty(_server.SentSms);

            allow = true;
            Assert.True(engine.SendSMS(Message(new PhoneBox("Bob", "CALL-ME"))).Result);
            Assert.Single(_server.SentSms);
        }

        /// <summary>An SMS for the GroupWise SMS server, built as the SMS window builds it, keeps a text holding "]]>" whole in its body and title.</summary>
        [Fact]
        public void GroupWiseSms_TextWithClosingBrackets_StaysWhole()
        {
            const string text = "Use a[b[1]]>0 in the sheet";
            var args = new AbstractSMSMessageArgs { smsServerEmail = "sms@example.org", text = text, mailsCount = 1, guid = "{1}" };

            var properties = System.Xml.Linq.XElement.Parse("<PROPS>" + new MailSMSMessage(args, "300400", false).GetSmsXmlProperties() + "</PROPS>")
                .Elements("PROP").ToDictionary(prop => (string)prop.Attribute("ID"), prop => prop.Value);

            Assert.Equal(text, properties["KomnicatorSMSBody"]);
            Assert.Equal(text, properties["KomnicatorSMSTitle"]);
        }

        /// <summary>A text longer than one SMS gives the GroupWise SMS server a title of its first 160 characters.</summary>
        [Fact]
        public void GroupWiseSms_LongText_TitledWithItsBeginning()
        {
            string text = new string('a', 159) + "bc";
            var args = new AbstractSMSMessageArgs { smsServerEmail = "sms@example.org", text = text, mailsCount = 2, guid = "{1}" };

            Assert.Equal(text.Substring(0, 160), new MailSMSMessage(args, "300400", false).Subject);
        }

        /// <summary>An SMS for the GroupWise SMS server, to one number or to several, names each number as a recipient the XML reads back.</summary>
        [Fact]
        public void GroupWiseSms_RecipientNumbers_ReadBackFromTheXml()
        {
            var args = new AbstractSMSMessageArgs { smsServerEmail = "sms@example.org", text = "See you at 5", mailsCount = 2, guid = "{1}" };

            var bulk = System.Xml.Linq.XElement.Parse(new BulkSMSMessage(args, new[] { "300400", "+100 200" }).MessageAsXml);
            var single = System.Xml.Linq.XElement.Parse(new MailSMSMessage(args, "300400", false).MessageAsXml);

            Assert.Equal(new[] { "300400", "+100 200" }, bulk.Descendants("MEMBER").Select(member => (string)member.Attribute("ID")));
            Assert.Equal("300400", (string)single.Descendants("MEMBER").Single().Attribute("ID"));
        }
    }
}
