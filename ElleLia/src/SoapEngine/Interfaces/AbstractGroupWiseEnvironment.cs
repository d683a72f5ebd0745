/*
 * Declares the contracts for a mail environment driver: email login and logout with connection
 * events, folder listing, address book updates, contact data, and pushing SMS, call, IM and
 * group-chat records for synchronization. IEnvironmentDriver gathers five of these interfaces and
 * IDisposable into one type, and adds Twitter-message sync and an address-book save completion
 * callback. Each Put...ToSynchronize method has the (sender, args) shape of an event handler.
 * OnlineBookSaveToStorageCompleted matches EventHandler<OnlineBookInfoArgs>, the same type as
 * IAddressBooksWorker.OnOnlineContactsSaveToStorage.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using ElleLia.Abstract;
using ElleLia.EventArguments;
using ElleLia.SocialMedia.EventArguments;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventHandlers;
using Task = System.Threading.Tasks.Task;
using TaskCreationOptions = System.Threading.Tasks.TaskCreationOptions;
using TaskScheduler = System.Threading.Tasks.TaskScheduler;
using TaskStatus = System.Threading.Tasks.TaskStatus;

namespace ElleLia.SoapEngine.Interfaces
{
    /// <summary>
    /// UpdateOnlineAddressBook targets one book by name and returns a bool;
    /// UpdateOnlineAddressBooks takes no name and returns nothing.
    /// </summary>
    public interface IAddressBooksWorker
    {
        AbstractOnlineAddressBooks OnlineBooks { get; }
        bool UpdateOnlineAddressBook(string name);
        void UpdateOnlineAddressBooks();
        event EventHandler<OnlineBookInfoArgs> OnOnlineContactsSaveToStorage;
    }

    /// <summary>
    /// Read-only name and email address, exposed through IEmailAutorization.AccountInfo.
    /// </summary>
    public interface IBaseAccountInfo
    {
        string EMail { get;  }
        string Name { get;  }
    }

    /// <summary>
    /// Folder identifiers, one per record kind, all read-write; ISynchronizationEvents.CallsFolder
    /// and IFoldersSettings.ConfigFolders both expose this type.
    /// </summary>
    public interface IConfigFolders
    {
        string DialedFolderId { set; get; }
        string IncomingFolderId { set; get; }
        string MissedFolderId { set; get; }
        string RecordsFolderId { set; get; }
        string SmsFolderId { set; get; }
        string IMFolderId { set; get; }
        string SocialFolderId { set; get; }
        string GChatFolderId { set; get; }
    }

    /// <summary>
    /// Contact record with read-write fields; GetContatcInfoForStorage returns the contact as
    /// string-to-string pairs.
    /// </summary>
    public interface IContact
    {
        string GWContactID { set; get; }
        string FirstName { set; get; }
        string LastName { set; get; }
        string Displayname { set; get; }
        byte[] Avatar { set; get; }
        string Email { set; get; }
        string OfficePhoneNumber { set; get; }
        string HomePhoneNumber { set; get; }
        string MobilePhoneNumber { set; get; }
        string FaxNumber { set; get; }

        Dictionary<string, string> GetContatcInfoForStorage();

        string Organization { set; get; }
        string Title { set; get; }
        string Department { set; get; }
        string OfficeAddress { set; get; }
        string HomeAddress { set; get; }
        string OtherAddress { set; get; }
        string Birthday { set; get; }
        string Country { set; get; }

        string DefaultPhone { set; get; }
    }

    /// <summary>
    /// Login and Logout return void; Connected and IsSetOffline hold the state, and both events
    /// carry EmailConnectEventArgs.
    /// </summary>
    public interface IEmailAutorization
    {
        IBaseAccountInfo AccountInfo { get; }
        event EventHandler<EmailConnectEventArgs> ConnectChangedEvent;
        event EventHandler<EmailConnectEventArgs> AccountCheckCompleted;
        bool Connected { get;  }
        bool IsSetOffline { get; }
        void Login();
        void Logout();
    }

    public interface IEmailConnectEventArgs
    {
        string LoginResult { get; }
    }

    public interface IEnvironmentDriver : IExternalContactProvider, IFolderWorker, 
        ISynchronizationEvents, IDisposable, IEmailAutorization, IAddressBooksWorker
    {
        /// <summary>
        /// Put info tweet message on synch
        /// <param name="args">data of tweet message</param>
        /// </summary>
        void PutTwitterMessageToSynchronize(object sender, SynchTwitterGroupWiseArgs args);

        /// <summary>
        /// Уведомление об окончании сохранения в личный профиль
        /// </summary>
        void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args);
    }

    /// <summary>
    /// GetFolderList returns nothing, so GetFoldersEvent, typed with MailFolderArgs, is the only
    /// folder-data output here.
    /// </summary>
    public interface IFolderWorker
    {
        event EventHandler<MailFolderArgs> GetFoldersEvent;
        void GetFolderList();
        bool RemoteStorageIsActive();
    }

    /// <summary>
    /// Read-only access to folder IDs; unlike ISynchronizationEvents.CallsFolder, it has no setter.
    /// </summary>
    public interface IFoldersSettings
    {
        IConfigFolders ConfigFolders { get; }
    }

    /// <summary>
    /// Four record kinds (SMS, call, IM and group chat) each have a Put method taking
    /// EnvelopeMessageSynchArgs of their message type and an All...Completed event; four
    /// ExternalSynchArgs events sit beside them, one of them the generically named
    /// MessageSyncEvent.
    /// </summary>
    public interface ISynchronizationEvents
    {
        IConfigFolders CallsFolder { set; get; }
        event EventHandler AllSmsSynchCompleted;
        event EventHandler AllCallEventSynchCompleted;
        event EventHandler AllImEventSynchCompleted;
        event EventHandler AllGChatEventSynchCompleted;
        event EventHandler<ExternalSynchArgs> MessageSyncEvent;
        event EventHandler<ExternalSynchArgs> ImMessageSyncEvent;
        event EventHandler<ExternalSynchArgs> SMSMessageSyncEvent;
        event EventHandler<ExternalSynchArgs> GroupChatMessageSyncEvent;
        /// <summary>
        /// Put sms message on synch
        /// <param name="args">data of sms message</param>
        /// </summary>
        void PutSmsToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeSmsMessage> args);

        /// <summary>
        /// Put call event on synch
        /// <param name="args">data of call event</param>
        /// </summary>
        void PutCallToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeCallMessage> args);

        /// <summary>
        /// Put IM message on synch
        /// <param name="args">data of IM message</param>
        /// </summary>

        void PutImToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeImMessage> args);

        /// <summary>
        /// Put group chat message on synch
        /// <param name="args">data of group chat message</param>
        /// </summary>
        void PutGChatToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeGChatMessage> args);
    }
}
