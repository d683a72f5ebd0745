/*
 * Connects the GUI to the Lync provider: the constructor takes the shared provider, subscribes to
 * its network-status, presence, buddy, invite, history and new-chat events, and then picks the
 * Lync status command factory. Network and presence events update the main view model's Lync
 * presence and visual log. Buddy changes either refresh stored presence or add a new contact, and
 * conversation invites are answered through a Yes/No dialog. History events are raised again to
 * this class's own subscribers. EnableAccounts asks for online status through the command factory,
 * and ShutDown stops the provider only while it is connected.
 */
using System;
using System.Windows;
using NLog;
using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.MultiGroupChat;
using CommunicationProviders.Providers.Lync;
using LyncWrapper.Args;
using DataStore.Operations;
using DataStore.Presences;
using GUI.Accounts.StatusFactories;
using GUI.WPF.ViewModel;
using Locale;
using Localization = Locale.Localization;
using ElleLia;
using ElleLia.Abstract;
using ElleLia.Common;
using ElleLia.Enums;
using ElleLia.Providers;

namespace GUI.Accounts {
  public class LyncAccounts {
    #region Statics

    private const string RGroupName = "Lync";
    private static readonly Logger RLogger;

    #endregion

    #region Properties and indexers

    #endregion

    #region Public Events

    /// <summary>
    /// Raised again from the provider's OnHistory with the same sender, message and time.
    /// </summary>
    public event HistoryEventDelegate OnHistory;
    public event HistoryEventDelegate OnGroupChatHistory;

    public event HistoryEventDelegate OnSecureChatHistory;

    #endregion

    #region Private Fields

    /// <summary>
    /// Shared contact-list store from ContactListMethods.Instance; BuddyChange reads its presence
    /// map and writes presence updates or new contacts through it.
    /// </summary>
    private readonly DataStore.Operations.ContactListMethods _storage;

    #endregion

    #region Public Methods

    #endregion

    #region Private methods
    #endregion

    #region Constructors

    static LyncAccounts() {
      RLogger = LogManager.GetCurrentClassLogger();
    }

    #endregion

    #region initializing

    public LyncAccounts() {
      _storage = ContactListMethods.Instance;

      // Both steps must finish before EnableAccounts, which dereferences _statusCommandFactory set
      // by InitCommand.
      InitLyncProvider();
      InitCommand();
    }

    private void InitLyncProvider() {
      _provider = ProviderFactory.LyncProvider;

      _provider.ChangedNetworkStatus += ChangedNetworkStatus;
      _provider.PresenceChanged += PresenceChanged;
      _provider.BuddyChange += BuddyChange;
      _provider.ConversationInvite += ConversationInvite;
      _provider.OnHistory += IMOnHistory;
      _provider.OnSecureChatHistory += IMOnSecureChatHistory;
      // New chats go straight to the GroupChatManager singleton instead of through a handler of
      // this class.
      _provider.NewChat += GroupChatManager.Instance.OnNewChat;
    }

    /// <summary>Processing secure chat messages.</summary>
    /// <param name="sender"></param>
    /// <param name="message"></param>
    /// <param name="time"></param>
    private void IMOnSecureChatHistory(object sender, string message, DateTime time) {
      // With no subscribers the secure message is dropped instead of raising on a null delegate.
      if (OnSecureChatHistory != null) {
        OnSecureChatHistory(sender, message, time);
      }
    }

    /// <summary>Processing instant messages.</summary>
    /// <param name="sender"></param>
    /// <param name="message"></param>
    /// <param name="time"></param>
    private void IMOnHistory(object sender, string message, DateTime time) {
      if (OnHistory != null) {
        OnHistory(sender, message, time);
      }
    }

    private void ConversationInvite(LyncAccount account, LyncConversationInviteArgs args) {
      // The whole prompt, including the accept or decline reply, runs inside the WindowsInvoker
      // call.
      WindowsInvoker.Invoke(
        () => {
          RLogger.Log(LogLevel.Info, "Conversation Invite");

          var msg = string.Format("Do you allow conversation with:\n {0} ?", args.Invite.RemoteAddress);
          var rs = MessageBox.Show(msg, "Conversation Invite", MessageBoxButton.YesNo);

          // Only Yes accepts; every other dialog result declines the invite.
          if (rs == MessageBoxResult.Yes) {
            args.Invite.Accept();
          }
          else {
            args.Invite.Decline();
          }

          RLogger.Log(LogLevel.Info, "End Conversation Invite");
        });
    }

    protected virtual void BuddyChange(AbstractAccount account, BuddyChangedArgs args) {
      var buddy = args.Buddy as LyncBuddy;
      // Display name prefers the alias, so an alias of "" with name "a@b" gives "a@b".
      var name = string.IsNullOrEmpty(args.Buddy.Alias) ? args.Buddy.Name : args.Buddy.Alias;
      var contactIsPresent = false;

      // A buddy can be listed as both Lync and LyncGroup; each matching entry gets its own update,
      // under the Lync contact list or the providers list.
      if (_storage.PresenceMap.IsBuddyInMap(buddy.Name, BuddyType.Lync)) {
        contactIsPresent = true;
        var presenceState = new PresenceState(
          buddy.Name,
          (long)BuddyType.Lync,
          BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence),
          new AccountId());

        _storage.UpdatePresence(
          presenceState, name, GroupInfo.Items.ContactListLync, true, account.CanNotify);
      }
      if (_storage.PresenceMap.IsBuddyInMap(
        buddy.Name, BuddyType.LyncGroup)) {
        contactIsPresent = true;
        var presenceState = new PresenceState(
          buddy.Name,
          (long)BuddyType.LyncGroup,
          BuddyTypeConverter.ToInt64FromEnuBuddyStatus(buddy.Presence),
          new AccountId());

        _storage.UpdatePresence(
          presenceState, name, GroupInfo.Items.ContactListProviders, true, account.CanNotify);
      }
      // Only a buddy found under neither type is stored as a new contact.
      if (!contactIsPresent) {
        AddNewContact(buddy);
      }
    }

    private void AddNewContact(LyncBuddy buddy) {
      // The contact is stored under the buddy's own name, type and group, with its ContactInfo and
      // a null second import argument.
      _storage.AddContact(
        new ContactImportInformation(buddy.ContactInfo, null), buddy.Name, buddy.BuddyType, buddy.GroupName);
    }

    protected virtual void PresenceChanged(AbstractAccount account, EnuBuddyStatus currentPresence) {
      MainViewModel.Instance.LyncPresence.SetStatus(currentPresence);
    }

    private void InitCommand() {
      _statusCommandFactory = AccountStatusCommandFactory.Instance.LyncCommandFactory;
    }

    protected virtual void ChangedNetworkStatus(AbstractAccount account, NetworkConnectionStateArgs args) {
      // An error takes precedence: it is logged and presence is left unchanged whatever Status
      // holds.
      if (args.HasError) {
        MainViewModel.Instance.VisualLogger.Log(
          string.Format("{0} has an error: {1}", account.AuthName, args.Error));
      }
      else {
        // Disconnected maps to INVISIBLE and Connected to ONLINE; any other status changes
        // nothing.
        if (args.Status == ConnectionsStatusAccount.Disconnected) {
          MainViewModel.Instance.VisualLogger.Log(
            string.Format("{0}: {1}", account.AuthName, Localization.GetString("Disconnected")));
          MainViewModel.Instance.LyncPresence.SetStatus(EnuBuddyStatus.INVISIBLE);
        }
        else if (args.Status == ConnectionsStatusAccount.Connected) {
          MainViewModel.Instance.VisualLogger.Log(
            string.Format("{0}: {1}", account.AuthName, Localization.GetString("Connected")));
          MainViewModel.Instance.LyncPresence.SetStatus(EnuBuddyStatus.ONLINE);
        }
      }
    }

    public void EnableAccounts() {
      // Online is requested through the command factory, not by calling the provider directly.
      _statusCommandFactory.OnlineCommand.Execute();
    }

    #region Shutdown

    internal void ShutDown() {
      var provider = ProviderFactory.LyncProvider;

      // Reads ProviderFactory.LyncProvider again instead of _provider; a missing or not connected
      // provider makes this call do nothing.
      if (provider != null && provider.Status == EnuProviderStatus.Connected) {
        provider.Shutdown();
      }
    }

    #endregion

    #region Provider

    protected LyncProvider _provider;

    #endregion

    protected IStatusCommandFactory _statusCommandFactory;

    #endregion
  }
}
