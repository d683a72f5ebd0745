/*
 * Base class for one chat session that sends text over a protocol the subclass supplies, and
 * routes everything it sends or receives through a crypt provider and a history provider. Incoming
 * text either goes to the crypt provider as a security-protocol message or passes check handlers
 * and is raised and saved to plain history. Decrypted text comes back through the provider's
 * Message event and is saved to secure history. Outgoing text is encrypted only while the provider
 * is in security mode. Handshakes for secure chats and secure file transfers are started or
 * answered here and forwarded as protocol messages, and the provider's callbacks are re-raised as
 * this class's events.
 */
using System;
using System.Linq;
using CryptModule;
using ElleLia.Enums;


namespace ElleLia.Providers {
    public abstract class BaseChat : IAbstractChat
    {
        #region Fields

        /// <summary>
        /// Created and wired in the constructor and never replaced, so all subscriptions to its
        /// events live as long as the chat.
        /// </summary>
        private CryptProvider _cryptProvider;
        private HistoryProvider _historyProvider;
        /// <summary>
        /// Set by subclasses. When true, sending our own "Cancel" protocol command also closes the
        /// session through the provider.
        /// </summary>
        protected bool _closeAfterCancel;


        /// <summary>
        /// Current chat type. It is written only through the ChatType setter, which also records
        /// the first value.
        /// </summary>
        private ChatType _chatType;

        /// <summary>
        /// Holds the first type ever assigned to ChatType. UnusedChat means nothing has been
        /// assigned yet. ResetChatTypeToInitialState later overwrites it with GroupChat.
        /// </summary>
        private ChatType _firstChatType = ChatType.UnusedChat;

        #endregion

        /// <summary>
        /// Subscribes to every crypt provider event before anything can be sent, so no handshake
        /// callback is lost.
        /// </summary>
        public BaseChat(HistoryProvider historyProvider)
        {
            _historyProvider = historyProvider;

            _cryptProvider = new CryptProvider();
            _cryptProvider.Message += EventHandlerOnCryptMessage;
            _cryptProvider.Error += CryptProviderError;
            _cryptProvider.Cancel += CryptProviderCancel;
            _cryptProvider.RequestSecureChat += CryptProviderRequersSecureChat;
            _cryptProvider.OurRequestSecureChat += CryptProviderOurRequersSecureChat;
            _cryptProvider.AcceptedKey += CryptProviderAccepted;
            _cryptProvider.RequestSecureFileTransfer += FileTransferRequest;
            _cryptProvider.AcceptedKeyFileTransfer += AcceptedFileTransfer;
            _cryptProvider.CancelFileTransfer += FileTransferCancel;
            
            // Secure history saving starts on, and is turned back on whenever a secure chat is
            // cancelled.
            ResetSecureChatSaveHistorySettings();
            // ContactId starts at -1 until a caller or subclass assigns one.
            ContactId = -1;
        }

        private void ResetSecureChatSaveHistorySettings() {
            SaveSecureChat = true;
        }

        /// <summary>
        /// Forwards the provider as sender, not this chat, as the file-transfer handlers below also
        /// do.
        /// </summary>
        private void CryptProviderOurRequersSecureChat(object sender, EventArgs e) {
            SecureChatOurRequest(sender, e);
        }

        public CryptProvider CryptProvider {
            get { return _cryptProvider; }
        }

        public bool IsSecurityModeOn
        {
            get { return _cryptProvider.IsSecurityMode; }
            set { _cryptProvider.IsSecurityMode = value; }
        }

        /// <summary>
        /// The getter reads the provider directly, so only assignments through this setter raise
        /// SecureStateChanged. State changes made inside the provider are not reported here.
        /// </summary>
        public SecureChatState SecureState {
            get {
                return _cryptProvider.SecureState;
            }
            set {
                _cryptProvider.SecureState = value;
                SecureStateChanged(this, new NewSecureStateEventArgs(value));
            }
        }

        #region IAbstractBuddy

        public virtual bool IsIncoming { get; set; }

        public virtual AbstractAccount Account { get; set; }

        public virtual string AccountName { get; set; }

        public virtual string AccountDomain { get; set; }

        public virtual string RemoteName { get; set; }

        public virtual string RemoteAddress { get; set; }

        public virtual long ContactId { get; set; }

        #endregion

        #region PublicMethod

        /// <summary>
        /// Restores the first recorded type unless it was GroupChat, in which case it falls back to
        /// OutgoingSimpleChat. It then marks the first type as GroupChat, so every later call
        /// yields OutgoingSimpleChat. For a chat whose type was never set, the first call assigns
        /// UnusedChat and any later call assigns OutgoingSimpleChat.
        /// </summary>
        public void ResetChatTypeToInitialState() {
            if (_firstChatType != ChatType.GroupChat) {
                ChatType = _firstChatType;
            } else {
                ChatType = ChatType.OutgoingSimpleChat;
            }

            _firstChatType = ChatType.GroupChat;
        }

        public string EncryptMessage(string message) {
            return _cryptProvider.CreateEncryptMessage(message);
        }

        public string DecryptMessage(string message) {
            return _cryptProvider.GetDecryptMessage(message);
        }

        public void EncryptFile(string path) {
            _cryptProvider.EncryptFile(path);
        }

        public void DecryptFile(string path) {
            _cryptProvider.DecryptFile(path);
        }

        /// <summary>
        /// Acts as a toggle: outside security mode it builds a handshake request with the given
        /// timeout, and inside it builds a stop message. Either result is sent as a raw protocol
        /// message.
        /// </summary>
        public void CreateSecurityChat(int timeout) {
            string message;
            // если не в защищенном режиме
            if (IsSecurityModeOn == false) {
                message = _cryptProvider.Create(timeout);
                SecureState = SecureChatState.RequestOut;
            } else {
                message = _cryptProvider.StopSecretChat();
            }

            SendMessageByProtocol(message);
        }

        public void CreateRequestSecureFileTransfer(int timeout) {
            string message = _cryptProvider.CreateFileTransfer(timeout);
            SendMessageByProtocol(message);
        }

        /// <summary>
        /// Keys must be created before the accept answer is built, because the answer comes from
        /// the provider after key creation.
        /// </summary>
        public void CreateSecurityFileTransfer() {
            _cryptProvider.CreateKeys();
            string message = _cryptProvider.AcceptSecurytiFileTransfer();
            SendMessageByProtocol(message);
        }

        /// <summary>
        /// Does nothing outside security mode. Otherwise it raises OnIncomingOurMessage and saves
        /// the text to secure history with the incoming flag false, using one timestamp for both.
        /// </summary>
        public void IncomingOurCryptMessage(string message) {
            if (IsSecurityModeOn) {
                var handler = OnIncomingOurMessage;

                DateTime time = DateTime.Now;
                if (handler != null) {
                    handler(this, new IncomingMessageArgs(message, time));
                    _historyProvider.SaveSecureChatHistory(this, message, time, false);
                    
                }
            }
        }

        #endregion

        #region HandlerSecureChat

        private void CryptProviderCancel(object sender, EventArgs e) {
            SecureChatCanceled(this, e);
            ResetSecureChatSaveHistorySettings();
        }

        private void CryptProviderError(object sender, EventArgs e) {
            SecureChatError(this, e);
        }

        private void CryptProviderAccepted(object sender, EventArgs e) {
            SecureState = SecureChatState.Secured;
            SecureChatAccepted(this, e);
        }

        private void AcceptedFileTransfer(object sender, EventArgs e) {
            SecureFileTransferAccept(sender, e);
        }

        private void FileTransferRequest(object sender, EventArgs e) {
            SecureFileTransferRequest(sender, e);
        }

        private void FileTransferCancel(object sender, EventArgs e) {
            SecureFileTransferCanceled(sender, e);
        }


        void EventHandlerOnCryptMessage(object sender, EventArgs e)
        {
            var args = (MessageEventArgs)e;
            IncommingSecureChatMessageHandler(args.Message, args.Time);
        }

        public event EventHandler SecuringRequest = delegate{    };

        /// <summary>
        /// With no SecureChatRequest subscriber, it raises SecuringRequest with this chat and null
        /// args. Otherwise only the most recently added SecureChatRequest subscriber runs, through
        /// DynamicInvoke with the provider's original sender and args.
        /// </summary>
        private void CryptProviderRequersSecureChat(object sender, EventArgs e) {
            if (SecureChatRequest == null) {
                SecuringRequest(this, null);
            }

            if (SecureChatRequest != null) {
                var invocations = SecureChatRequest.GetInvocationList();
                invocations.LastOrDefault().DynamicInvoke( new object[] { sender, e });
            }
        }

        /// <summary>
        /// Security mode is switched on and SecureChatAccepted raised only if the transport reports
        /// the answer as sent. Active is raised in either case.
        /// </summary>
        public void AcceptSecureChat() {
            _cryptProvider.CreateKeys();
            var message = _cryptProvider.CraeteAcceptSecurityAnswer();
            bool isSendOuterSide = SendMessageByProtocol(message);
            if (isSendOuterSide) {
                IsSecurityModeOn = true;
                SecureState = SecureChatState.Secured;
                SecureChatAccepted(this, new EventArgs());
            }
            Active();
        }

        public void CancelSecureChat() {
            SendMessageByProtocol(_cryptProvider.StopSecretChat());
        }

        public void CancelSecureFileTransfer() {
            SendMessageByProtocol(_cryptProvider.StopSecretFileTransfer());
        }

        /// <summary>
        /// In security mode the text is sent encrypted, and the plaintext is echoed through
        /// IncomingOurMessageHandler, which saves it to secure history. The echo happens even when
        /// the transport fails. The return value is the transport's result, or false with nothing
        /// sent when the text cannot be encrypted.
        /// </summary>
        public bool SendMessage(String message)
        {
            if (_cryptProvider.IsSecurityMode) {

                try {
                    EncryptMessage(message);
                } catch (Exception) {
                    return false;
                }

                var output = SendMessageByProtocol(EncryptMessage(message));

                IncomingOurMessageHandler(message, DateTime.Now);

                return output;
            }

            return SendMessageByProtocol(message);

            
        }

        #endregion

        #region Events

        #region Fields

        #region ChatState
        public event EventHandler<NewSecureStateEventArgs> SecureStateChanged = delegate{};
        #endregion

        /// <summary>
        /// Starts with an empty delegate, so the raise calls below never hit null.
        /// </summary>
        private CheckMessageEventHandler _checkIncomingMessage = delegate { };

        /// <summary>
        /// The add accessor skips a delegate equal to one already present, so subscribing the same
        /// handler twice still runs it once per message.
        /// </summary>
        public event CheckMessageEventHandler CheckIncomingMessage {
            add {
                foreach (Delegate existing in _checkIncomingMessage.GetInvocationList()) {
                    if (existing == (Delegate)value) {
                        return;
                    }
                }
                _checkIncomingMessage += value;
            }
            remove {
                _checkIncomingMessage -= value;
            }
        }

        public event IncomingMessageEventHandler OnIncommingMessage = delegate{    };
        public event IncomingMessageEventHandler OnIncomingOurMessage = delegate { };
        public event IncomingMessageEventHandler OnOutGoingMessage = delegate { };
        public event ChatClosedEventHandler OnChatClose = delegate{    };
        public event EventHandler OnCloseChatSession = delegate{    };
        public event IncommingSystemMessage OnSystemMessage = delegate{    };
        public event PresenceChangedEventHandler OnBuddyPresenceChanged = delegate{    };

        public event EventHandler ActiveChat = delegate { };
        public event EventHandler SecureChatRequest;
        public event EventHandler SecureChatOurRequest = delegate { };
        public event EventHandler SecureChatError = delegate { };
        public event EventHandler SecureChatCanceled = delegate { };
        public event EventHandler SecureChatAccepted = delegate { };
        public event EventHandler SecureFileTransferRequest = delegate { };
        public event EventHandler SecureFileTransferAccept = delegate { };
        public event EventHandler SecureFileTransferCanceled = delegate { };

        #endregion

        #endregion

        /// <summary>
        /// Only the first assignment is remembered in _firstChatType. Later assignments change only
        /// the current type.
        /// </summary>
        public ChatType ChatType {
            get { return _chatType; }
            set {
                _chatType = value;
                if (this._firstChatType.Equals(ChatType.UnusedChat)) {
                    _firstChatType = value;
                }
            }
        }

        private bool _imChatCreated;

        /// <summary>
        /// Every assignment of false raises ClosingIMChatConversation with null args when someone
        /// is subscribed, even if the value was already false.
        /// </summary>
        public bool ImChatCreated {
            get { return _imChatCreated; }
            set {
                _imChatCreated = value;
                if (!_imChatCreated && ClosingIMChatConversation != null) {
                    ClosingIMChatConversation(this, null);
                }
            }
        }

        public bool SaveSecureChat { get; set; }

        /// <summary>
        /// Subscribers can change the args before the save, so the message, time and SaveInHistory
        /// flag written to history are the values they leave. The history flag passed is null,
        /// unlike the true or false used for chat messages.
        /// </summary>
        public virtual void SystemMessageHandler(string message, DateTime time)
        {
            var args = new SystemMessageArgs(message, time);
            var handler = OnSystemMessage;
            if (handler != null) {
                handler(this, args);
            }

            if (args.SaveInHistory) {
                _historyProvider.SaveHistory(this, args.Message, args.Time, null);
            }
        }

        /// <summary>
        /// Raised only when buddyId equals RemoteAddress, ignoring case under the current culture.
        /// Two null values count as equal.
        /// </summary>
        public virtual void PresenceChangedHandler(EnuBuddyStatus presence, string buddyId)
        {
            var handler = OnBuddyPresenceChanged;
            if (handler != null && string.Equals(buddyId, RemoteAddress, StringComparison.CurrentCultureIgnoreCase)) {
                handler(this, presence);
            }
        }

        public virtual void PresenceChangedHandlerWithoutID(EnuBuddyStatus presence)
        {
            if (OnBuddyPresenceChanged != null) {
                OnBuddyPresenceChanged(this, presence);
            }
        }

        /// <summary>
        /// Security-protocol messages go entirely to the crypt provider and are neither raised nor
        /// saved here. Other text passes the check handlers first, and any of them can set IsHandle
        /// to stop it from being raised and saved to plain history as incoming.
        /// </summary>
        protected virtual void IncommingMessageHandler(String message, DateTime time)
        {
            if (CryptProvider.IsSecurityProtocol(message))
            {
                _cryptProvider.ProcessProtocol(message, time);
                return;
            }
            
            CheckMessageArgs args = new CheckMessageArgs(new IncomingMessageArgs(message, time));
            if (_checkIncomingMessage != null) {
                _checkIncomingMessage(this, args);
            }

            if (args.IsHandle) {
                return;
            }

            var handler = OnIncommingMessage;
            if (handler != null) {
                handler(this, new IncomingMessageArgs(message, time));
                _historyProvider.SaveHistory(this, message, time, true);
            }
        }

        /// <summary>
        /// Reached through the provider's Message event, and it follows the same check-handler
        /// rules as plain incoming text. Its text is written to secure history instead.
        /// </summary>
        private void IncommingSecureChatMessageHandler(String message, DateTime time) {
            CheckMessageArgs args = new CheckMessageArgs(new IncomingMessageArgs(message, time));
            if (_checkIncomingMessage != null) {
                _checkIncomingMessage(this, args);
            }

            if (args.IsHandle) {
                return;
            }

            var handler = OnIncommingMessage;
            if (handler != null) {
                handler(this, new IncomingMessageArgs(message, time));
                _historyProvider.SaveSecureChatHistory(this, message, time, true);
            }
        }

        private bool GroupChatWasCreated {
            get { return ChatType == ChatType.GroupChat; }
        }

        /// <summary>
        /// Our own protocol messages are never shown or saved. Ordinary text is always raised. In
        /// security mode it is then saved only to secure history. In a group chat, text is saved
        /// only if it contains "Private". Anything else goes to plain history as outgoing.
        /// </summary>
        protected virtual void IncomingOurMessageHandler(String message, DateTime time)
        {
            if (CryptProvider.IsSecurityProtocol(message)) {
                var command = _cryptProvider.GetProtocolCommand(message);
                if (command == "Cancel" && _closeAfterCancel) {
                    CloseSessionByProvider();
                }
                return;
            }

            IncomingMessageEventHandler handler = OnIncomingOurMessage;
            if (handler != null) {
                handler(this, new IncomingMessageArgs(message, time));
            }

            if (_cryptProvider.IsSecurityMode) {
                _historyProvider.SaveSecureChatHistory(this, message, time, false);
                return;
            }

            if (this.GroupChatWasCreated && !message.Contains("Private")) {
                return;
            }

            _historyProvider.SaveHistory(this, message, time, false);
        }

        protected virtual void OnChatCloseHandler()
        {
            ChatClosedEventHandler handler = OnChatClose;
            if (handler != null) {
                handler(this, this);
            }
        }

        public virtual void Active()
        {
            var handler = ActiveChat;

            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises OnOutGoingMessage and saves to plain history as not incoming. The crypt provider
        /// is not consulted.
        /// </summary>
        public virtual void OutgoingMessageHandler(string message, DateTime time)
        {
            var handler = OnOutGoingMessage;
            if (handler != null)
            {
                handler(this, new IncomingMessageArgs(message, time));
                _historyProvider.SaveHistory(this, message, time, false);
            }
        }

        /// <summary>
        /// In the Accepted, Canceling or Inviting state, a stop message is sent before the provider
        /// closes the transport, because it could not go out afterwards. OnCloseChatSession is
        /// raised last, after the provider has closed.
        /// </summary>
        public void CloseSession()
        {
            if (SecureState == SecureChatState.Accepted ||
                SecureState == SecureChatState.Canceling ||
                SecureState == SecureChatState.Inviting) {
                CancelSecureChat();
            }

            CloseSessionByProvider();
            OnCloseChatSession(this, new EventArgs());
        }

        public event EventHandler ClosingIMChatConversation;

        #region Abstract
        public abstract ElleLia.Enums.EnuBuddyStatus OnlineStatus { get; }

        public abstract BaseTyping IncomingTypingState { get; protected set; }

        public abstract BaseTyping OutgoingTypeState { get; protected set; }

        public abstract ElleLia.Enums.BuddyType Type { get; }

        public abstract bool CanSendFiles { get; }

        protected abstract void CloseSessionByProvider();
        /// <summary>
        /// Returns whether the transport accepted the message. AcceptSecureChat and SendMessage
        /// depend on this result.
        /// </summary>
        protected abstract bool SendMessageByProtocol(String message);

        public abstract void UpdateSession();

        public abstract string GetAccointId();
        public abstract bool IsPrepared { get; }
        public abstract bool SendWithWaitingPrepare(string message);

        #endregion

    }
}
