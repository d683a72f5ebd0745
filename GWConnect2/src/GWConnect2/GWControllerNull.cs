using Locale;
using NLog;
using ElleLia;
using ElleLia.Abstract;
using ElleLia.EventArguments;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Data;
using ElleLia.SoapEngine.EventArguments;
using ElleLia.SoapEngine.EventHandlers;
using ElleLia.SoapEngine.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;

namespace GWConnect2
{
	/// <summary>
	///     Object whitch keeps data and synchronize connector when working in non windows OS's(Linux e.g)
	/// </summary>
	internal class GWControllerNull : IExternalContactProvider, IDisposable, IGWEngine, IAddressBooksWorker, ISynchronizationEvents, IFolderWorker
	{
		#region Events

		#region Implement of IGWEngine event

		public event EventHandler<EmailConnectEventArgs> ConnectChangedEvent;

		public event EventHandler<UpdatedABEventArgs> OnlineABStatusChangedEvent;

		public event EventHandler<EmailConnectEventArgs> AccountCheckCompleted;

		public event EventHandler<OnlineBookInfoArgs> OnOnlineContactsSaveToStorage;

		public event EventHandler<GetAddressBookNameListEventArgs> GetAddressBookNameListCompletedEvent;

		public event EventHandler<ContactsLoadFromAddressBookArgs> ContactsLoadFromAddressBookEvent;

		public event EventHandler<ExternalSynchArgs> SMSMessageSyncEvent;

		public event EventHandler AllSmsSynchCompleted;

		// callevents

		public event EventHandler AllCallEventSynchCompleted;

		public event EventHandler<ExternalSynchArgs> MessageSyncEvent;

		// im events

		public event EventHandler<ExternalSynchArgs> ImMessageSyncEvent;

		public event EventHandler AllImEventSynchCompleted;

		public event EventHandler OnDispose;

		#endregion

		#region Implement of IFolderWorker event

		private GWAccountInfo _gwAccountInfo;

		/// <summary>
		///     Occurs when folders over admin SOAP queries is completed
		/// </summary>
		public event EventHandler<MailFolderArgs> GetFoldersEvent;

		private IConfigFolders _callsFolder;
		/// <summary>
		///     Base Folder on GWZarafa.Processing with calls
		/// </summary>
		public IConfigFolders CallsFolder
		{
			get
			{
				return this._callsFolder;
			}
			set
			{
				this._callsFolder = value;
			}
		}

		public event EventHandler AllGChatEventSynchCompleted;

		public event EventHandler<ExternalSynchArgs> GroupChatMessageSyncEvent;
		#endregion
		#endregion

		public bool Connected
		{
			get
			{
				return false;
			}
		}
		
		#region Implement of IAddressBooksWorker

		/// <summary>
		///     Onlie address books
		/// </summary>
		public AbstractOnlineAddressBooks OnlineBooks
		{
			get
			{
				return new OnlineAddressBookSOAP();
			}
		}

		/// <summary>
		///     Address of GroupWise email box
		/// </summary>
		public IBaseAccountInfo AccountInfo
		{
			get
			{
				return this._gwAccountInfo;
			}
		}

		public void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args)
		{

		}

		/// <summary>
		///     Logon to Exchange server
		/// </summary>
		public void Login()
		{
		}

		/// <summary>
		///     Logoff from Exchange
		/// </summary>
		public void Logout()
		{
		}

		/// <summary>
		///     Update online address books on the server
		/// </summary>
		/// <param name="name">Name of address book to updating</param>
		public bool UpdateOnlineAddressBook(string name)
		{
			return false;
		}

		public void UpdateOnlineAddressBooks()
		{

		}

		#endregion

		#region Implement of IFolderWorker

		public void GetFolderList()
		{
			if (this.GetFoldersEvent != null)
			{
				this.GetFoldersEvent(this, new MailFolderArgs(new List<MailFolder>()));
			}
		}

		#endregion

		#region Implement of ISmsSynchronizationEvents

		/// <inheritdoc />
		/// <summary>
		///     Send information about SSL event to GW
		/// </summary>
		public bool SendCallEvent(ref WebReference.Mail gwMess, string containerId, WebReference.Mail idMessage)
		{
			return false;
		}

		/// <summary>
		///     Send event SMS vie SOAP as mail
		/// </summary>
		/// <param name="msg">Information about SMS event</param>
		public bool SendSMSEvent(WebReference.Mail msg, string containerId)
		{
			return false;
		}
		
		/// <summary>
		///     Send IM event in a standard way
		/// </summary>
		/// <param name="imMessage">Content of IM event</param>
		public bool SendImEvent(WebReference.Mail imMessage, string containerId, bool onlyModify, out string idMsg)
		{
			idMsg = string.Empty;
			return false;
		}

		public bool ModifyImEvent(WebReference.Mail mail, string containerId)
		{
			return false;
		}
		#endregion

		#region Implement of ISynchronizationEvents

		public bool StartGroupWisePing()
		{
			return false;
		}

		/// <summary>
		///     Wylay wiadomość email
		/// </summary>
		/// <param name="email"> Email adress</param>
		/// <param name="subject"> Subject</param>
		/// <param name="text"> Text email.</param>
		/// <param name="emailType"> Email type</param>
		/// <returns></returns>
		public bool SendEmail(string email, string subject, string text, string emailType)
		{
			return false;
		}
		#endregion

		#region Implement of IDisposable

		/// <inheritdoc />
		///  <summary>
		///      Realease the source it is an part of Implement of IDisposable
		///  </summary>
		public void Dispose()
		{

		}

		#endregion

		#region IExternalContactProvider
		/// <summary>
		/// Get Address list name
		/// </summary>
		public void GetAddressBookNameListAsync()
		{
			if (this.GetAddressBookNameListCompletedEvent != null)
				this.GetAddressBookNameListCompletedEvent(this, new GetAddressBookNameListEventArgs(new List<AddressBookInfo>()));
		}

		/// <summary>
		/// Start geting information about certehmin addresses book
		/// </summary>
		/// <param name="addressBookName">Name of adress book</param>
		/// <returns></returns>
		public bool GetAddressBookContactsAsync(string addressBookName)
		{
			if (this.ContactsLoadFromAddressBookEvent != null)
				global::System.Threading.Tasks.Task.Factory.StartNew(delegate
				{
					Thread.Sleep(1000);
					this.ContactsLoadFromAddressBookEvent(this, new ContactsLoadFromAddressBookArgs(String.Empty, new List<ExternalContact>()));
				});
			return true;
		}
		#endregion

		/// <summary>
		///     We already inialized IGWEngine an methodology
		/// </summary>
		public bool IsInitialized
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		///     Indicate is site set off-line
		/// </summary>
		public bool IsSetOffline
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// We sending empty body becouse have too implement because its goes from IGWEngine, but do nothing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void PutSmsToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeSmsMessage> args)
		{
		}

		/// <summary>
		/// We sending empty body becouse have too implement because its goes from IGWEngine, but do nothing
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void PutCallToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeCallMessage> args)
		{
		}

		/// <summary>
		/// Send IM message to GroupWise over it implements interface
		/// </summary>
		/// <param name="sender">Actual null maybe, because we are now only in Linux (if </param>
		/// <param name="args">Message to sending over Im to GroupWise</param>
		public void PutImToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeImMessage> args)
		{
			// do nothing
		}

		/// <summary>
		/// Send gchat message over standard way (by SOAP)
		/// </summary>
		/// <param name="sender">No information</param>
		/// <param name="args">Message to is going to be send</param>
		public void PutGChatToSynchronize(object sender, EnvelopeMessageSynchArgs<SynchronizeGChatMessage> args)
		{
			// do nothing
		}

        public bool RemoteStorageIsActive()
        {
            return Connected;
        }
    }
}
