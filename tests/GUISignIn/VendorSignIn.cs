using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ElleLia.Common;
using GarviDex;
using GUI.Infrastructure;
using GUI.Infrastructure.SystemStatistic;

namespace Tests.GUISignIn
{
    /// <summary>
    /// The vendor's stand-in on 127.0.0.1 holding one user, the client's StatisticServiceUrl and registration/SMS addresses
    /// pointed at it, and the client's profile loaded as at its start; each check signs in with that user's vendor account.
    /// GwtalkProfile's own handler of the token status goes on into the WPF main view model (presence, visual
    /// log), which Mono can't load: the exception there would end the test process. It is detached for good,
    /// since after a good sign-in the client's token timer raises the status every three minutes.
    /// </summary>
    public sealed class VendorSignIn : IDisposable
    {
        public const string User = "grace@vendor.test";
        public const string Password = "grace-secret";
        private readonly string _data = Path.GetTempFileName();
        private readonly VendorServices.VendorServer _server;

        public VendorSignIn()
        {
            File.WriteAllText(_data, "<Vendor><User Email=\"" + User + "\" Password=\"" + Password + "\" XmppUser=\"grace\" SipUser=\"grace\" /></Vendor>");
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new VendorServices.VendorServer("http://127.0.0.1:" + port + "/", _data);
            _server.Start();
            var settings = (ApplicationSettingsBase)typeof(GwtalkProfile).Assembly.GetType("GUI.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["StatisticServiceUrl"] = "http://127.0.0.1:" + port + "/public_ws";
            settings["GUI_eu_ralrelix_gwtalk_GWTalkService"] = "http://127.0.0.1:" + port + "/GWTalkRegistration.asmx";
            settings["GUI_eu_ralrelix_sms_SMSService"] = "http://127.0.0.1:" + port + "/SKySMSService.asmx";

            Tests.GUIProfile.ClientProfile.Load();
            var wpfBound = typeof(GwtalkProfile).GetMethod("OnTokenStatusChanged", BindingFlags.Instance | BindingFlags.NonPublic);
            Statistican.Instance.TokenStatusChanged -= (EventHandler<TokenStatus>)Delegate.CreateDelegate(typeof(EventHandler<TokenStatus>), GwtalkProfile.Instance, wpfBound);
        }

        /// <summary>Checks the vendor account as the client does (GwtalkProfile.CheckValidKomnicatorAccount) with the given password: the status the service's answer gives.</summary>
        public TokenStatus? Check(string password)
        {
            GwtalkProfile.Instance.KomnicatorAccount.UserID = User;
            GwtalkProfile.Instance.KomnicatorAccount.Password = password;
            TokenStatus? status = null;
            var done = new ManualResetEventSlim();
            EventHandler<TokenStatus> handler = (s, e) =>
            {
                status = status ?? e;
                done.Set();
            };
            Statistican.Instance.TokenStatusChanged += handler;
            GwtalkProfile.Instance.CheckValidKomnicatorAccount();
            done.Wait(TimeSpan.FromSeconds(20));
            Statistican.Instance.TokenStatusChanged -= handler;
            return status;
        }

        public void Dispose()
        {
            _server.Dispose();
            File.Delete(_data);
        }
    }
}
