/*
 * The Google+ timeline accounts. The timeline comes from the program's hub server: the account
 * keeps a persistent connection to it, subscribes with a message, and takes the timeline events
 * it pushes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ElleLia.Enums;
using Microsoft.AspNet.SignalR.Client;

namespace CommunicationProviders.Providers.GooglePlus
{
    public class GPTimelineProvider
    {
        public GPTimelineProvider()
        {
            TimelineAccounts = new List<GPTimelineAccount>();
        }

        public List<GPTimelineAccount> TimelineAccounts { get; private set; }

        public GPTimelineAccount CreateGPTimelineAccount(string userId, string password)
        {
            var account = TimelineAccounts.FirstOrDefault(a => a.ID == userId);
            if (account == null)
            {
                account = new GPTimelineAccount(userId);
                TimelineAccounts.Add(account);
            }
            return account;
        }

        public void DestroyGPTimelineAccount(string id)
        {
            foreach (var account in TimelineAccounts.Where(a => a.ID == id).ToList())
            {
                account.StopHubConnection();
                TimelineAccounts.Remove(account);
            }
        }
    }

    public class GPTimelineAccount
    {
        private Connection _hub;
        private string _address;

        internal GPTimelineAccount(string id)
        {
            ID = id;
        }

        public string ID { get; private set; }

        public string RefreshToken { get; private set; }

        /// <summary>Signed in: the account holds the refresh token of its authorization.</summary>
        public bool Enabled
        {
            get { return !string.IsNullOrEmpty(RefreshToken); }
        }

        public bool FailedToConnect { get; set; }

        public EnuBuddyStatus Status { get; private set; }

        /// <summary>What the hub pushes: the timeline events, as JSON.</summary>
        public event Action<string> HubMessage = delegate { };

        /// <summary>Takes the account's refresh token; the hub server exchanges it for access.</summary>
        public void RefreshAccountToken(string refreshToken, Proxy proxy)
        {
            RefreshToken = refreshToken;
        }

        /// <summary>Opens the hub connection; a running one to the same address is kept, with its subscription.</summary>
        public void StartHubConnection(string address, Proxy proxy)
        {
            if (_hub != null && _hub.State != ConnectionState.Disconnected && address == _address)
            {
                return;
            }
            StopHubConnection();
            _address = address;
            _hub = new Connection(address);
            if (proxy != null && !string.IsNullOrEmpty(proxy.Host))
            {
                var webProxy = new WebProxy(proxy.Host, proxy.Port);
                if (!string.IsNullOrEmpty(proxy.UserName))
                {
                    webProxy.Credentials = new NetworkCredential(proxy.UserName, proxy.Password);
                }
                _hub.Proxy = webProxy;
            }
            _hub.Received += data => HubMessage(data);
            _hub.Start().ContinueWith(t => FailedToConnect = t.IsFaulted);
        }

        internal void StopHubConnection()
        {
            if (_hub != null)
            {
                _hub.Stop();
                _hub = null;
            }
        }

        public bool GetConnected()
        {
            return _hub != null && _hub.State == ConnectionState.Connected;
        }

        public void SendHubMessage(string message)
        {
            if (GetConnected())
            {
                _hub.Send(message).Wait();
            }
        }

        public void SetStatus(EnuBuddyStatus status)
        {
            Status = status;
        }
    }
}
