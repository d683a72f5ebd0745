/*
 * Wraps one multi-group-chat participant for display: presence through a protocol-specific
 * Presence chosen by buddy type, the protocol icon path, the name, close visibility and
 * secure-chat state. When the participant has a BaseChat, the constructor subscribes to its
 * presence, secure-state and secure-chat handshake events and mirrors them into properties;
 * secure-state changes are re-raised as ParticipantChangesSecureState. An incoming secure-chat
 * request opens an accept/decline box on the UI thread, and closing it either accepts or cancels
 * the secure chat. SecureState is not stored here but read and written through BaseChat.
 * UnsunscribeIvents and UnsubscribeOnsecureChatEvents detach the handlers again.
 */
namespace GUI.WPF.MultiGroupChat.ViewModel
{
    using Localization = Locale.Localization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Windows;
    using System.Windows.Input;

    using GUI.WPF.ChatGroup.Commands;
    using GUI.WPF.ViewModel;

    using Locale;

    using NLog;

    using ElleLia.Enums;
    using ElleLia.Providers;

    using CryptModule;

    using CommunicationProviders;
    using GUI.WPF.AccountPresenter.Presence;

    public class ParticipantViewModel : ViewModelBase
    {
        private const string RSecureChatIconSmallOpen = "pack://application:,,,/Garrivan;component/Icons/lock_small.png";
        private const string RSecureChatIconSmallLock = "pack://application:,,,/Garrivan;component/Icons/lock_red.png";

        /// <summary>
        /// Mirrors BaseChat.IsSecurityModeOn as it was at the last accept or cancel event; it
        /// starts as false.
        /// </summary>
        private bool _isSecureMode;

        /// <summary>
        /// When BaseChat is null, presence starts as OFFLINE, ParticipantSecureGChatCommand stays
        /// null and no handler is attached.
        /// </summary>
        public ParticipantViewModel(CommunicationProviders.MultiGroupChat.Participant participant, bool isCanClose)
        {
            _participant = participant;
            IsCanClose = isCanClose;
            _presence = GetPresenceOf(participant.RepBuddyType);
            _buddyPresence = participant.BaseChat != null ? participant.BaseChat.OnlineStatus : EnuBuddyStatus.OFFLINE;
            ProtocolIconPath = GetFullPathProtocolIcon(participant.RepBuddyType, participant.RepBuddy);
            DeleteParticipantCommand = new DeleteParticipantCommand(this);
            PrivateModeCommand = new PrivateModeCommand(this);
            if (participant.BaseChat != null)
            {
                ParticipantSecureGChatCommand = new GUI.WPF.Chat.Commands.SecurityChatCommand(participant.BaseChat);
                participant.BaseChat.OnBuddyPresenceChanged += this.BaseChat_OnBuddyPresenceChanged;
                participant.BaseChat.SecureStateChanged += this.BaseChat_SecureStateChanged;
            }
            SubscribeOnsecureChatEvents();
        }

        /// <summary>
        /// Any buddy type not listed here falls back to NovellPresence.
        /// </summary>
        private static Presence GetPresenceOf(BuddyType type)
        {
            switch (type)
            {
                case BuddyType.XMPP:
                    return new XMPPPresence();
                case BuddyType.ICQ:
                    return new ICQPresence();
                case BuddyType.AIM:
                    return new AIMPresence();
                case BuddyType.Facebook:
                    return new FacebookPresence();
                case BuddyType.Lync:
                    return new LyncPresence();
                case BuddyType.SKYPE:
                    return new SkypePresence();
                case BuddyType.Twitter:
                    return new TwitterPresence(true);
                default:
                    return new NovellPresence();
            }
        }

        public ICommand ParticipantSecureGChatCommand { get; private set; }

        public DeleteParticipantCommand DeleteParticipantCommand { get; private set; }

        public PrivateModeCommand PrivateModeCommand { get; private set; }

        public event EventHandler<NewSecureStateEventArgs> ParticipantChangesSecureState;

        /// <summary>
        /// SecureChatError goes to the cancel handler, so an error resets state the same way a
        /// cancel does.
        /// </summary>
        private void SubscribeOnsecureChatEvents()
        {
            if (_participant.BaseChat != null)
            {
                _participant.BaseChat.SecureChatAccepted += this.Participant_SecureChatAccepted;
                _participant.BaseChat.SecureChatCanceled += this.Participant_SecureChatCanceled;
                _participant.BaseChat.SecureChatError += this.Participant_SecureChatCanceled;
                _participant.BaseChat.SecureChatOurRequest += this.Participant_SecureChatOurRequest;
                _participant.BaseChat.SecureChatRequest += this.Participant_SecureChatRequest;
            }
        }

        /// <summary>
        /// Removes exactly the handlers that SubscribeOnsecureChatEvents added, with the same null
        /// guard.
        /// </summary>
        public void UnsubscribeOnsecureChatEvents()
        {
            if (_participant.BaseChat != null)
            {
                _participant.BaseChat.SecureChatAccepted -= this.Participant_SecureChatAccepted;
                _participant.BaseChat.SecureChatCanceled -= this.Participant_SecureChatCanceled;
                _participant.BaseChat.SecureChatError -= this.Participant_SecureChatCanceled;
                _participant.BaseChat.SecureChatOurRequest -= this.Participant_SecureChatOurRequest;
                _participant.BaseChat.SecureChatRequest -= this.Participant_SecureChatRequest;
            }
        }

        private void Participant_SecureChatAccepted(object sender, EventArgs e)
        {
            // The flag is copied from BaseChat rather than set to true.
            this.IsSecureMode = _participant.BaseChat.IsSecurityModeOn;
            this.SecureState = SecureChatState.Secured;
        }

        /// <summary>
        /// The event may be raised off the UI thread. BeginInvoke queues ShowMsg and returns
        /// without waiting.
        /// </summary>
        private void Participant_SecureChatRequest(object sender, EventArgs e)
        {
            // ALWAYS PERFORM IN THE UI THREAD
            WindowsInvoker.BeginInvoke(() => this.ShowMsg(sender, e));
        }

        /// <summary>
        /// RequestIn is set before the box opens; OnMessageBoxClosed checks it to decide whether to
        /// cancel.
        /// </summary>
        private void ShowMsg(object sender, EventArgs e)
        {
            // ALWAYS PERFORM IN THE UI THREAD
            this.SecureState = SecureChatState.RequestIn;

            // Requires sender to be a CryptProvider; any other sender throws at this cast. The
            // value is passed to the box as its timeout.
            int timeOut = ((CryptProvider)sender).ReceivedTimeOut;

            string tips = string.Format(Localization.GetString("SecureChatRequest"), BaseChat.RemoteName);

            _messageBox = new MesageBoxEx(tips, Localization.GetString("TitleSecureChat"), MessageBoxImage.Question, SpecialButton.AcceptDecline, Visibility.Hidden, timeOut);
            // Closed is hooked before the box is shown, so every way of closing it reaches
            // OnMessageBoxClosed.
            _messageBox.Closed += this.OnMessageBoxClosed;
            _messageBox.ShowSpecialIcon();
        }

        /// <summary>
        /// A Yes result accepts only if security is not already on. Any other result cancels only
        /// while the state is still RequestIn, so a request that was already cancelled or accepted
        /// is not cancelled twice.
        /// </summary>
        private void OnMessageBoxClosed(object sender, EventArgs e)
        {
            if (_messageBox != null)
            {
                if (_messageBox.Result == MessageBoxResult.Yes)
                {
                    if (!_participant.BaseChat.IsSecurityModeOn)
                    {
                        _participant.BaseChat.AcceptSecureChat();
                        // Calls the accepted handler directly, with null args, so IsSecureMode and
                        // SecureState are updated here.
                        Participant_SecureChatAccepted(sender, null);
                    }
                }
                else if (this.SecureState == SecureChatState.RequestIn)
                {
                    _participant.BaseChat.CancelSecureChat();
                }

                // Unhooking and clearing the field lets a later request open a fresh box.
                _messageBox.Closed -= this.OnMessageBoxClosed;
                _messageBox = null;
            }
        }

        public bool IsSecureMode
        {
            get
            {
                return _isSecureMode;
            }

            set
            {
                // PropertyChanged is raised only when the value actually changes.
                if (value != _isSecureMode)
                {
                    _isSecureMode = value;
                    this.OnPropertyChanged("IsSecureMode");
                }
            }
        }

        /// <summary>
        /// Secure mode is offered only for participants that can be closed.
        /// </summary>
        public bool IsSecureModeAllow
        {
            get
            {
                return this.IsCanClose;
            }
        }

        public string ParticipantSecureChatIcon
        {
            get
            {
                // Returns the open lock icon while not secure and the red lock icon while secure;
                // these are the same URIs as the two constants above.
                if (!this.IsSecureMode)
                {
                    return @"pack://application:,,,/Garrivan;component/Icons/lock_small.png";
                }

                return @"pack://application:,,,/Garrivan;component/Icons/lock_red.png";
            }
        }

        /// <summary>
        /// Requires a non-null BaseChat. The setter writes only when the value differs and raises
        /// no PropertyChanged of its own.
        /// </summary>
        public SecureChatState SecureState
        {
            get
            {
                return this._participant.BaseChat.SecureState;
            }

            set
            {
                if (this.BaseChat.SecureState != value)
                {
                    this._participant.BaseChat.SecureState = value;
                }
            }
        }

        private void BaseChat_SecureStateChanged(object sender, NewSecureStateEventArgs args)
        {
            if (this.ParticipantChangesSecureState != null)
            {
                // Re-raised with this view model as the sender and the original args.
                this.ParticipantChangesSecureState(this, args);
            }
        }

        /// <summary>
        /// An outgoing request uses the same RequestIn state as an incoming one.
        /// </summary>
        private void Participant_SecureChatOurRequest(object sender, EventArgs e)
        {
            if (this.SecureState != SecureChatState.RequestIn)
            {
                this.SecureState = SecureChatState.RequestIn;
            }
        }

        private void Participant_SecureChatCanceled(object sender, EventArgs e)
        {
            // OnPropertyChanged is raised explicitly afterwards because the IsSecureMode setter
            // stays silent when the value has not changed, and bindings still need to refresh.
            this.SecureState = SecureChatState.None;
            this.IsSecureMode = _participant.BaseChat.IsSecurityModeOn;
            this.OnPropertyChanged("IsSecureMode");
        }

        /// <summary>
        /// Set only in the constructor; every other member reads through it.
        /// </summary>
        private CommunicationProviders.MultiGroupChat.Participant _participant;
        
        private Presence _presence;
        private EnuBuddyStatus _buddyPresence;

        /// <summary>
        /// Full path to protocol icon name
        /// </summary>
        public static string GetFullPathProtocolIcon(BuddyType buddyType, string buddyId)
        {
            // Looks up the icon file name for the type and id, then prefixes the icon folder.
            return GetFullPathProtocolIcon(ProtocolIconName.GetCurrentProtocolIconName(buddyType, buddyId));
        }

        /// <summary>
        /// Full path to protocol icon name
        /// </summary>
        public static string GetFullPathProtocolIcon(string protocolIcon)
        {
            // RApplicationPath is the executable's directory followed by
            // ..\..\proto_status_icons\plugin, without normalizing. For an icon named x.png the
            // result is that path plus \x.png.
            return string.Format(@"{0}\{1}",
                                 RApplicationPath,
                                 protocolIcon);
        }

        /// <summary>
        /// Full path to '\Bin\proto_status_icons\plugin'
        /// </summary>
        private static readonly string RApplicationPath = string.Format("{0}{1}{2}",
                                                                        Path.GetDirectoryName(
                                                                            System.Windows.Forms.Application.ExecutablePath),
                                                                        Path.DirectorySeparatorChar,
                                                                        @"..\..\proto_status_icons\plugin");

        private string _protocolIconPath;

        public string ProtocolIconPath
        {
            get
            {
                return _protocolIconPath;
            }
            private set
            {
                _protocolIconPath = value;
            }
        }

        public CommunicationProviders.MultiGroupChat.Participant ParticipantModel
        {
            get
            {
                return _participant;
            }
        }

        public string BuddyId
        {
            get
            {
                return _participant.RepBuddy;
            }
        }

        public string DisplayName
        {
            get
            {
                return _participant.DisplayName;
            }
        }

        /// <summary>
        /// protocol icon name
        /// </summary>
        public string ProtocolIcon
        {
            get
            {
                // Recomputed on each read from the current Presence through the protocol helper
                // chosen in the constructor.
                return _presence.GetPresence(Presence);
            }
        }

        public BaseChat BaseChat
        {
            get
            {
                return _participant.BaseChat;
            }
        }
        
        public EnuBuddyStatus Presence
        {
            get
            {
                return _buddyPresence;
            }
            // Changed only by BaseChat presence events; the setter raises PropertyChanged for
            // Presence.
            private set
            {
                _buddyPresence = value;
                OnPropertyChanged("Presence");
            }
        }

        public Visibility CanCloseVisibility
        {
            get
            {
                // Collapsed, not Hidden, so the close control takes no layout space when closing
                // is not allowed.
                return IsCanClose ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public ElleLia.Enums.BuddyType BuddyType
        {
            get
            {
                return _participant.RepBuddyType;
            }
        }

        private bool _isCanClose;
        /// <summary>
        /// Holds the request box from ShowMsg until its Closed handler clears it; null when no box
        /// is open.
        /// </summary>
        private MesageBoxEx _messageBox;
        private SecureChatState _secureState;

        /// <summary>
        /// Requires a non-null BaseChat. It removes only the presence and secure-state handlers;
        /// the handshake handlers need UnsubscribeOnsecureChatEvents.
        /// </summary>
        public void UnsunscribeIvents()
        {
            _participant.BaseChat.OnBuddyPresenceChanged -= this.BaseChat_OnBuddyPresenceChanged;
            _participant.BaseChat.SecureStateChanged -= this.BaseChat_SecureStateChanged;
        }

        /// <summary>
        /// Set once in the constructor, and it drives both close visibility and IsSecureModeAllow.
        /// </summary>
        private bool IsCanClose
        {
            get
            {
                return _isCanClose;
            }
            set
            {
                _isCanClose = value;
            }
        }

        private void BaseChat_OnBuddyPresenceChanged(object sender, EnuBuddyStatus status)
        {
            Presence = status;
        }
    }
}
