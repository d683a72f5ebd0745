/*
 * Connects a Twitter manager to a social media tab. Event handlers react to rate-limit errors,
 * time zone changes, connection status and deleted tweets. Handlers that change the tab or its
 * list pass their work to Invoker with the tab. Public methods forward posting, refresh, timer and
 * filter requests. Date and text updates walk the container's items, while deletions edit the
 * tab's timeline control list. Sync requests go to both the GroupWise and Exchange managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GUI.Enums;
using GUI.Infrastructure;
using GUI.WPF.AccountPresenter.Presence;
using GUI.WPF.Tabs;
using GUI.WPF.TimeLine;
using GUI.WPF.TimeLine.PostForm;
using GUI.WPF.TimeLine.PostForm.ViewModel;
using GWConnect2;
using PelnoTro.SocialMedia.Twitter;
using PelnoTro.UI.Model;
using MsExchangeDriver;
using NLog;
using ElleLia;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.EventArguments;
using ElleLia.SocialMedia.Twitter;
using Locale;

namespace GUI.WPF.SocialMedia
{
    public class TwitterTabController : ITabController
    {
        private readonly Logger RLogger;
        /// <summary>
        /// Supplies the tab icon for the Online and Offline states when the connection status
        /// changes.
        /// </summary>
        private TwitterPresence _presence;


        /// <summary>
        /// Twitter mangager instance
        /// </summary>
        private readonly TwitterManager _twitterManager;
        /// <summary>
        /// GW manager
        /// </summary>
        private readonly GWManager _gwManager;
        /// <summary>
        /// Exchange manager
        /// </summary>
        private readonly ExchangeManager _exchangeManager;

        /// <summary>
        /// Container of twiiter
        /// </summary>

        private readonly TwitterContainer _conteiner;

        /// <summary>
        /// Twitter socialmedia tab instanse
        /// </summary>
        private readonly ISocialMediaTab _tab;

        string _includingContent;

        public string IncludingContent
        {
            get { return _includingContent; }
            set { _includingContent = value; }
        }

        private void TwitterManager_LimitRateExceptionEvent(object sender, EventArgs<string> e)
        {
            // The rate-limit text from the event's Data is put on the tab unchanged.
            _tab.LimitErrorExceeded = e.Data;
        }

        /// <summary>
        /// Only items in the container's collection recompute their displayed date; the handler
        /// does not touch the tab's own list.
        /// </summary>
        private void TimeZoneChanged(object sender, EventArgs e)
        {
            foreach (var item in _conteiner.Items)
            {
                item.UpdateDate();
            }


        }

        /// <summary>
        /// The same sender and arguments go first to GroupWise, then to Exchange; if the GroupWise
        /// call throws, the Exchange call is skipped.
        /// </summary>
        void OnSendToGroupwiseAction(object sender, SynchTwitterGroupWiseArgs e)
        {
            _gwManager.PutTwitterMessageToGroupwise(sender, e);
            _exchangeManager.PutTwitterMessageToSynchronize(sender, e);
        }

        private void TwitterOnConnectionStatusChanged(object sender, TwitterStatusEventArgs e)
        {
            System.Action action = () =>
                                       {
                                           // Name and icon change only when DisplayName differs
                                           // from ServiceDescription. When connected, the tab
                                           // shows the display name with the online icon.
                                           // Otherwise it shows the localized disconnected text
                                           // with the offline icon.
                                           if(_twitterManager.DisplayName != _twitterManager.ServiceDescription)
                                               {
                                                   _tab.AccountName = _twitterManager.Connected
                                                                          ? _twitterManager.DisplayName
                                                                          : Localization.GetString("TwitterTabDisconnected");
                                                   _tab.TabIcon = _twitterManager.Connected
                                                                      ? _presence.GetPresence(EnuBuddyStatus.Online)
                                                                      : _presence.GetPresence(EnuBuddyStatus.Offline);
                                               }   

                                       };
            // The lambda is run through Invoker with the tab, as in the other handlers here that
            // change the tab.
            Invoker.InvokeInWinFormThread(_tab, action);
        }

        private void TwitterOnDeleteFromTimeLineEvent(object sender, EventArgs<long> e)
        {
            Action action = () =>
            {
                // Only the first item whose Id equals the deleted id is removed. When no item
                // matches, the list is left as it is.
                var itemForRemove = ItemsPost.FirstOrDefault(p => p.Id == e.Data);
                if (itemForRemove != null)
                    ItemsPost.Remove(itemForRemove);
            };

            Invoker.InvokeInWinFormThread(_tab, action);
        }

        public void GettingMoreCommand_NeedGetTweets(object sender, EventArgs e)
        {
            // The bottom panel animation starts before the request, and
            // GetPreviousMessagesCallBack stops it again.
            TimeLineHandler.BottomPanel.StartAnimation();
            _twitterManager.GetMessages(GetPreviousMessagesCallBack);
        }

        private void GetPreviousMessagesCallBack(int requested, int received)
        {
            // The requested and received counts are ignored; the callback only stops the
            // animation, through Invoker with the tab.
            System.Action action = () => TimeLineHandler.BottomPanel.StopAnimation();
            Invoker.InvokeInWinFormThread(_tab, action);
        }

        private IList<ITimeLineContent> ItemsPost
        {
            get
            {
                // This is the tab's timeline control list, not the container's collection, so
                // deletions act on what the tab holds.
                return _tab.UITimeLineControl.Items;
            }
        }

        public TimeLineHandler TimeLineHandler
        { get { return _tab.UITimeLineControl.TimeLineHandler; } }


        public void PostMessageClicked()
        {
            // Does nothing while disconnected. Otherwise it opens a modal form centred on its
            // owner, filled with the display name, an empty string and the service description.
            if (!_twitterManager.Connected) return;
            PostFormView form = new PostFormView();
            form.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            form.ViewModel = new PostFormViewModel(_twitterManager.DisplayName, String.Empty, _twitterManager.ServiceDescription);
            form.ShowDialog();
        }

        public void RefreshTimeline()
        {
            _twitterManager.RefreshTimeline();
        }

        /// <summary>
        /// Id social account 
        /// </summary>
        public Guid Id { get { return Guid.Empty; } }

        /// <summary>
        /// Set filter
        /// </summary>
        public void SetFilter(TimelineFilterModel filter, string filterName)
        {
            _tab.FilterName = filterName;
            _tab.ExcludingContent = filter.Excluding;
            _tab.IncludingContent = filter.Including;
            _tab.DateEnd = filter.EndDate;
            _tab.DateStart = filter.StartDate;
            // The tab's display fields are set first, and the filter object itself is handed to
            // the timeline handler last.
            _tab.UITimeLineControl.TimeLineHandler.Filter = filter;


        }

        /// <summary>
        /// Clear current filter
        /// </summary>
        public void ClearCurrentFilter()
        {
            // Only the handler's filter is cleared. The tab's FilterName, dates and content fields
            // keep the values that SetFilter gave them.
            _tab.UITimeLineControl.TimeLineHandler.Filter = null;
        }

        public void UpdateText()
        {
            foreach (var item in _conteiner.Items)
            {
                item.UpdateText();
            }
        }

        public void StopRefreshTimer()
        {
            _twitterManager.StopRefreshTimer();
        }

        public void StartRefreshTimer()
        {
            _twitterManager.StartRefreshTimer();
        }


        /// <summary>
        /// Reads the update interval from the shared profile singleton on every call.
        /// </summary>
        static int GetTwitterSyncInterval()
        {
            return GwtalkProfile.Instance.Profile.App.TwitterInUpdateInterval;
        }

        static bool IfTwitterEnabled()
        {
            // True when at least one stored token is enabled; an empty token list gives false.
            return GwtalkProfile.Instance.Profile.TwitterTokens.Any(t => t.Enabled);
        }
    }
}
