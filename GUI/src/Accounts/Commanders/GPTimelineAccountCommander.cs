using System;
using System.Collections.Generic;
using System.Threading;
using ElleLia.Common;
using ElleLia.Enums;
using NLog;
using System.Linq;
using GUI.WPF.ViewModel;
using System.Windows;
using CommunicationProviders;
using CommunicationProviders.Providers.GooglePlus;
using GUI.Infrastructure;
using GUI.Accounts.StatusFactories;
using SkyLock;
using IntegrationHelpers;
using Google.Apis.Plus.v1.Data;
using Newtonsoft.Json.Linq;
using PelnoTro.SocialMedia.GPlus;

namespace GUI.Accounts.Commanders
{
    public partial class GPTimelineAccountCommander : BaseAccountCommnader, ElleLia.Abstract.IStatusCommander
    {
        private readonly GPlusParser _parser = new GPlusParser();

        public void SetAccountsOnline()
        {
            SetGPAccountsStartup();
        }

        public void ReconnectAccounts()
        {
            SetOffline(AccountStatusCommandFactory.Instance.GPTimelineStatusCommandFactory);
            SetGPAccountsStartup();
        }

        public void CorrelateAccounts()
        {
        }

        public void RemoveOldAccounts()
        {
        }

        #region Privates

        void DeleteDisabledAccounts(List<GPTimelineAccount> accounts)
        {
            var localProvider = ProviderFactory.GPTimelineProvider;
            if (accounts == null)
            {
                return;
            }
            foreach (var account in accounts)
            {
                if (!GwtalkProfile.Instance.Profile.IsAccountExist(account))
                {
                    localProvider.DestroyGPTimelineAccount(account.ID);
                }
            }
        }

        void SetGPAccountsStartup()
        {
            var account = GUI.Infrastructure.GwtalkProfile.Instance.Profile.GPlusAccount;
            if (GwtalkProfile.Instance.CanEnableAccounts && account.Enabled)
            {
                SetGPAccount(account);
            }

        }

        void SetGPAccount(GarviDex.Objects.TorbeLioSocialAccount profile)
        {
            try
            {
                Thread workerHandleGPItems = new Thread(() => HandleGPTimelineItems(profile));

                workerHandleGPItems.IsBackground = true;
                workerHandleGPItems.Start();
            }
            catch
            { }
        }

        void HandleGPTimelineItems(GarviDex.Objects.TorbeLioSocialAccount profile)
        {
            var GPTimelineAccount = CommunicationProviders.ProviderFactory.GPTimelineProvider.CreateGPTimelineAccount(profile.UserID, profile.Password);
            GPTimelineAccount.HubMessage -= HandleHubMessage;
            GPTimelineAccount.HubMessage += HandleHubMessage;

            var dispatcher = VisualLoggerWindow.Instance.Dispatcher;

            try
            {
                GPTimelineAccount.RefreshAccountToken(profile.RefreshToken, GarviDex.Common.ApplicationProxy.CreateProxyFromProfile(GwtalkProfile.Instance.Profile.Proxy));


                if (!Validator.IsValid((GarviDex.Objects.TorbeLioIM)GwtalkProfile.Instance.Profile.IM.GoogleTalk))
                {
                    return;
                }
                var gtlkPurplePlugin = CommunicationProviders.ProviderFactory.LibPurpleProvider;
                if (gtlkPurplePlugin == null)
                {
                    return;
                }

                var googleTalkAccount = gtlkPurplePlugin.GetGoogleTalkAccount();

                if (googleTalkAccount == null || !googleTalkAccount.Connected)
                {
                    return;
                }

                bool connected = false;
                if ((GPTimelineAccount != null) && GPTimelineAccount.Enabled)
                    connected = sendHubMessage(GPTimelineAccount);
                else
                    dispatcher.Invoke(() => dispatcher.Invoke(() => VisualLoggerWindow.Instance.Logger.Log("GPTimeline Account is not initialized or is not enabled")));

                while (!connected)
                {
                    connected = sendHubMessage(GPTimelineAccount);
                }
            }
            catch (Exception ex)
            {
                dispatcher.Invoke(() => dispatcher.Invoke(() => VisualLoggerWindow.Instance.Logger.Log(ex.Message)));
                dispatcher.Invoke(() => dispatcher.Invoke(() => VisualLoggerWindow.Instance.Logger.Log(ex.StackTrace)));
            }


            DeleteDisabledAccounts(CommunicationProviders.ProviderFactory.GPTimelineProvider.TimelineAccounts);
            var signalRServerAddress = GUI.Infrastructure.GwtalkProfile.Instance.Profile.SignalR.AriaServerAddress;
            GPTimelineAccount.StartHubConnection(signalRServerAddress, GarviDex.Common.ApplicationProxy.CreateProxyFromProfile(GUI.Infrastructure.GwtalkProfile.Instance.Profile.Proxy));
        }

        /// <summary>A timeline event of the hub: the activity and its author's person, parsed into the Google+ posts.</summary>
        void HandleHubMessage(string data)
        {
            try
            {
                var message = JObject.Parse(data);
                var post = _parser.Parse(message["activity"].ToObject<Activity>(), message["person"].ToObject<Person>());
                if (post != null)
                {
                    GPlusManager.Instance.Items.Add(post);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        bool sendHubMessage(GPTimelineAccount GPTimelineAccount)
        {
            Thread.Sleep(5000);
            var dispatcher = VisualLoggerWindow.Instance.Dispatcher;

            var signalRServerAddress = GUI.Infrastructure.GwtalkProfile.Instance.Profile.SignalR.AriaServerAddress;
            GPTimelineAccount.StartHubConnection(signalRServerAddress, GarviDex.Common.ApplicationProxy.CreateProxyFromProfile(GUI.Infrastructure.GwtalkProfile.Instance.Profile.Proxy));
            while (!GPTimelineAccount.GetConnected())
            {
            }
            dispatcher.Invoke(() => dispatcher.Invoke(() => VisualLoggerWindow.Instance.Logger.Log("Hub status: " + GPTimelineAccount.GetConnected())));
            GPTimelineAccount.FailedToConnect = false;
            dispatcher.Invoke(() => dispatcher.Invoke(() => VisualLoggerWindow.Instance.Logger.Log("FAILED TO CONNECT SET FALSE")));
            string userEmail = GUI.Infrastructure.GwtalkProfile.Instance.Profile.GPlusAccount.Email;


            string hashed_email = Utils.CalculateHash(userEmail);
            string initialMessage = "{ \"auth_email\" : \"" + userEmail + "\"," + "\"auth_hash\" : \"" + hashed_email + "\"," + "\"event\": \"subscribe\" , \"timestap\": \"" + DateTime.Now + "\", \"role\": \"listener\" }";
            GPTimelineAccount.SendHubMessage(initialMessage);
            return true;
        }

        void SetOffline(IStatusCommandFactory commandFactory)
        {
            if (commandFactory != null)
            {
            }
        }
        #endregion
    }
}
