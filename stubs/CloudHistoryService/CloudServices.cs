// Stand-in for the vendor's cloud history service (GwtalkHistory.svc) and cloud licence
// service (LicenseManager.svc). History uploads are kept in memory and appended to a file;
// the licence service always refuses.
namespace CloudHistoryService
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    using QualeZa.Concrete;
    using ralrelix.eu._2014._07._18;
    using ralrelix.eu.datacontract._2014._04._22.ServiceFault;

    /// <summary>Keeps every uploaded history item.</summary>
    public static class HistoryStore
    {
        private static readonly List<BaseHistoryItem> _items = new List<BaseHistoryItem>();

        public static string FilePath { get; set; }

        public static BaseHistoryItem[] Items
        {
            get { lock (_items) { return _items.ToArray(); } }
        }

        public static void Add(string user, BaseHistoryItem item)
        {
            lock (_items)
            {
                _items.Add(item);
                if (!string.IsNullOrEmpty(FilePath))
                {
                    File.AppendAllText(FilePath, string.Join("\t", user, item.GetType().Name, item.Id, item.Account,
                        item.EventTime.ToString("o"), item.RemotePartyName, item.ContactName, item.Message) + Environment.NewLine);
                }
            }
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class GwtalkHistoryService : IGwtalkHistory
    {
        private string _user;

        public bool Authenticate(string user, string password)
        {
            _user = string.IsNullOrEmpty(user) ? null : user;
            return _user != null;
        }

        public void AddCallHistoryItem(CallHistoryItem item) { Store(item); }

        public void AddImHistoryItem(ImHistoryItem item) { Store(item); }

        public void AddSmsHistoryItem(SmsHistoryItem item) { Store(item); }

        private void Store(BaseHistoryItem item)
        {
            if (_user == null)
            {
                throw new FaultException("Not authenticated");
            }
            HistoryStore.Add(_user, item);
        }
    }

    /// <summary>Server side of QualeZa.Abstract.ILicenseManager.</summary>
    [ServiceContract(Namespace = "http://licensing.example/2014/07/18", Name = "ILicenseManager", SessionMode = SessionMode.Required)]
    public interface ILicenseManagerService
    {
        [OperationContract]
        bool Authenticate(string user, string password);

        [OperationContract]
        [FaultContract(typeof(ServiceFault), Name = "ServiceFault", Namespace = "http://licensing.example/datacontract/2014/04/22/ServiceFault")]
        LicenseInfo LicenseKey();
    }

    /// <summary>The licence service stand-in: no user is known, no key is handed out.</summary>
    public class LicenseManagerService : ILicenseManagerService
    {
        public bool Authenticate(string user, string password)
        {
            return false;
        }

        public LicenseInfo LicenseKey()
        {
            throw new FaultException<ServiceFault>(new ServiceFault { Operation = "LicenseKey", Message = "No licence" });
        }
    }

    /// <summary>Hosts both services over net.tcp without transport security.</summary>
    public sealed class CloudServicesHost : IDisposable
    {
        private readonly ServiceHost _history, _license;

        public CloudServicesHost(string historyUrl, string licenseUrl)
        {
            _history = new ServiceHost(typeof(GwtalkHistoryService));
            _history.AddServiceEndpoint(typeof(IGwtalkHistory), new NetTcpBinding(SecurityMode.None), historyUrl);
            _history.Open();
            _license = new ServiceHost(typeof(LicenseManagerService));
            _license.AddServiceEndpoint(typeof(ILicenseManagerService), new NetTcpBinding(SecurityMode.None), licenseUrl);
            _license.Open();
        }

        public void Dispose()
        {
            _history.Close();
            _license.Close();
        }
    }
}
