/*
 * Builds and interprets a small XML control protocol for an encrypted chat and file-transfer
 * session, and wraps a Cryptographer that holds the RSA keys. Each outgoing method returns a
 * compact SecurityChat document with a Version attribute and one command child, such as Open with
 * a timeout and our public key, Accepted, Cancel or an encrypted Message. ProcessProtocol takes an
 * incoming document and dispatches on the name of its first child element. It stores the peer's
 * public key when one arrives and raises events for the caller. The caller-owned SecureState,
 * together with IsSecurityMode, decides which incoming commands are acted on.
 */
using System;
using System.Xml;
using System.Linq;
using System.Xml.Linq;
using NLog;
using NLog.Fluent;

namespace CryptModule
{
    public sealed class CryptProvider
    {
        /// <summary>
        /// Element and attribute names are compared exactly and case-sensitively, so both peers
        /// must use identical strings, including this spelling of CancelFIleTransfer.
        /// </summary>
        private const string RSecurityChat = "SecurityChat";
        /// <summary>
        /// Written into the Version attribute of every outgoing message; ProcessProtocol does not
        /// read the incoming value.
        /// </summary>
        private const string RVersionNumber = "0.1";
        private const string RVersionAttribute = "Version";
        private const string ROpen = "Open";
        private const string RPublicKey = "PublicKey";
        private const string RAccepted = "Accepted";
        private const string RError = "Error";
        public const string RCancel = "Cancel";
        public const string RCancelFileTransfer = "CancelFIleTransfer";
        public const string RMessage = "Message";
        public const string RFileTransfer = "OpenFileTransfer";
        private const string RFileTransferAccept = "OpenFileTransferAccepted";
        private const string RTimeout = "Timeout";

        private string _remoteVersionClient = string.Empty;

        #region Logger
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        #endregion

        #region FIELDS

        /// <summary>
        /// Set by ExtractValueFromXml to the element it last parsed, and replaced on each call.
        /// </summary>
        private XElement _xml;
        private SecureChatState _secureChatState;
        private bool _isSecuriryMode;
        /// <summary>
        /// Owns our key pair and the peer's public key; every encryption, decryption and key
        /// exchange in this class goes through it.
        /// </summary>
        private Cryptographer _cryptographer; 

        #endregion

        #region public contructors

        /// <summary>
        /// Only creates the Cryptographer. No keys exist until CreateKeys runs, directly or through
        /// Create or CreateFileTransfer, and before then any message that embeds OurPublicKey fails
        /// when the empty key string is parsed.
        /// </summary>
        public CryptProvider()
        {
            _cryptographer = new Cryptographer();
        }

        #endregion

        #region delegates/events
        /// <summary>
        /// Each event starts with an empty delegate, so the null checks in the On methods pass even
        /// with no subscribers, and the state changes made inside those checks still happen.
        /// </summary>
        public event EventHandler RequestSecureChat = delegate { };
        public event EventHandler OurRequestSecureChat = delegate { };
        public event EventHandler RequestSecureFileTransfer = delegate { };
        public event EventHandler AcceptedKeyFileTransfer = delegate { };
        public event EventHandler AcceptedKey = delegate { };
        public event EventHandler Message = delegate { };
        public event EventHandler Cancel = delegate { };
        public event EventHandler CancelFileTransfer = delegate { };
        public event EventHandler Error = delegate { };

        private void OnRequestSecureChat()
        {
            EventHandler handler = RequestSecureChat;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnOurRequestSecureChat()
        {
            EventHandler handler = OurRequestSecureChat;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnAcceptedKeyFileTransfer()
        {
            EventHandler handler = AcceptedKeyFileTransfer;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnRequestSecureFileTransfer()
        {
            EventHandler handler = RequestSecureFileTransfer;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Switches IsSecurityMode on before subscribers run, so handlers already see the session
        /// as secured; ProcessProtocol stores the peer key only after this returns.
        /// </summary>
        private void OnAcceptedKey()
        {
            EventHandler handler = AcceptedKey;

            if (handler != null)
            {
                IsSecurityMode = true;
                handler(this, EventArgs.Empty);
            }
        }

        private void OnMessage(MessageEventArgs args)
        {
            EventHandler handler = Message;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Clears IsSecurityMode before notifying, so an incoming Message is rejected until
        /// security mode is turned on again.
        /// </summary>
        private void OnCancel()
        {
            EventHandler handler = Cancel;
            IsSecurityMode = false;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnCancelFileTransfer()
        {
            EventHandler handler = CancelFileTransfer;          

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// An error drops security mode, logs the event args and passes them to subscribers, who
        /// receive them typed as plain EventArgs.
        /// </summary>
        private void OnError(ErrorEventArgs e)
        {
            EventHandler handler = Error;

            if (handler != null)
            {
                IsSecurityMode = false;
                RLogger.Log(LogLevel.Error, e);
                handler(this, e);
            }
        }

        #endregion

        #region public properties

        /// <summary>
        /// Set by the caller as the handshake advances and never assigned inside this class.
        /// ProcessProtocol reads it to ignore Accepted unless the state is RequestOut, Cancel and
        /// Error when it is None, and Message unless it is Secured.
        /// </summary>
        public SecureChatState SecureState
        {
            get { return _secureChatState; }
            set { _secureChatState = value; }
        }

        /// <summary>
        /// Passes through to the Cryptographer, which uses this key for outgoing encryption. It
        /// starts empty until ProcessProtocol stores a key from Open, Accepted or
        /// OpenFileTransferAccepted.
        /// </summary>
        private string ReceivedPublicKey
        {
            get
            {
                return this._cryptographer.ReceivedPublicKey; 
            }
            set
            {
                this._cryptographer.ReceivedPublicKey = value;
            }
        }

        private string OurPublicKey 
        {
            get 
            {
                return this._cryptographer.OurPublicKey;
            }
        }

        /// <summary>
        /// Holds the Timeout value of the last incoming Open or OpenFileTransfer. It stays 0 until
        /// one parses, and keeps its old value when parsing fails.
        /// </summary>
        public int ReceivedTimeOut { get; private set; }

        /// <summary>
        /// Turned on by OnAcceptedKey and off by OnCancel and OnError; incoming Message commands
        /// are decrypted only while it is true.
        /// </summary>
        public bool IsSecurityMode
        {
            get { return _isSecuriryMode; } 
            set { _isSecuriryMode = value; }    
        }

        public string RemoteVersionClient
        {
            get { return _remoteVersionClient; }
        }

        #endregion

        public void CreateKeys()
        {
            this._cryptographer.CreateKeys();
        }

        /// <summary>
        /// Order matters: fresh keys must exist before the Open message embeds OurPublicKey, and
        /// OurRequestSecureChat fires before the message string is returned. Each call replaces any
        /// earlier key pair.
        /// </summary>
        public string Create(int timeout)
        {
            CreateKeys();
            OnOurRequestSecureChat();
            return RequestSecurytiChat(timeout);
        }

        /// <summary>
        /// Keys are generated only when no peer key is held, so a transfer started after an
        /// existing exchange reuses the current pair. No key travels in this request; the accepting
        /// side sends its key through AcceptSecurytiFileTransfer.
        /// </summary>
        public string CreateFileTransfer(int timeout)
        {
            if (string.IsNullOrEmpty(this.ReceivedPublicKey))
            {
                CreateKeys();
            }
            return RequestSecurytiFileTransfer(timeout);
        }
        
        /// <summary>
        /// Drops security mode and raises Cancel locally, then returns the Cancel message for the
        /// caller to send to the peer.
        /// </summary>
        public string StopSecretChat()
        {
            OnCancel();
            return this.CancelSecurytiChat();
        }

        public string StopSecretFileTransfer()
        {
            OnCancelFileTransfer();
            return this.CancelSecurytiFileTransfer();
        }

        /// <summary>
        /// Returns true only for well-formed XML whose root element is named SecurityChat. Plain
        /// chat text fails to parse and yields false without logging, while other exceptions, such
        /// as a null message, are logged first.
        /// </summary>
        public static bool IsSecurityProtocol(string msg)
        {
            try
            {
                var xdoc = XDocument.Parse(msg);

                if (xdoc.Root.Name == RSecurityChat)
                {
                    return true;
                }
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
            catch (Exception e)
            {
                RLogger.Log(NLog.LogLevel.Error, e.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds, for example, &lt;SecurityChat Version="0.1"&gt;&lt;Open
        /// Timeout="30"&gt;&lt;PublicKey&gt;key
        /// XML&lt;/PublicKey&gt;&lt;/Open&gt;&lt;/SecurityChat&gt;. The key string is parsed into
        /// an element so it nests as XML rather than escaped text, which is how ProcessProtocol
        /// recovers it from the first node of PublicKey.
        /// </summary>
        public string RequestSecurytiChat(int timeout)
        {
            var message = new XDocument(
                               new XElement(RSecurityChat,
                                    new XAttribute(RVersionAttribute, RVersionNumber),
                                    new XElement(ROpen,
                                         new XAttribute(RTimeout,timeout.ToString()),
                                         new XElement(RPublicKey, XElement.Parse(_cryptographer.OurPublicKey)))));
            return message.ToString(SaveOptions.DisableFormatting);
        }

        public string RequestSecurytiFileTransfer(int timeout)
        {
            var message = new XDocument(
                     new XElement(RSecurityChat,
                          new XAttribute(RVersionAttribute, RVersionNumber),
                          new XElement(RFileTransfer, new XAttribute(RTimeout, timeout.ToString()))));
           
            return message.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Answers an incoming OpenFileTransfer with our public key, which the requester stores as
        /// its peer key for file encryption.
        /// </summary>
        public string AcceptSecurytiFileTransfer()
        {
            var message = new XDocument(
                      new XElement(RSecurityChat,
                           new XAttribute(RVersionAttribute, RVersionNumber),
                           new XElement(RFileTransferAccept, 
                                new XElement(RPublicKey, XElement.Parse(_cryptographer.OurPublicKey)))));
            return message.ToString(SaveOptions.DisableFormatting);
        }
   
        /// <summary>
        /// The Cancel and CancelFIleTransfer messages carry no payload beyond the version. Only
        /// StopSecretChat and StopSecretFileTransfer build them.
        /// </summary>
        private string CancelSecurytiChat()
        {
            var message = new XDocument(
                  new XElement(RSecurityChat,
                  new XAttribute(RVersionAttribute, RVersionNumber),
                  new XElement(RCancel)));
            return message.ToString(SaveOptions.DisableFormatting);
        }

        private string CancelSecurytiFileTransfer()
        {
            var message = new XDocument(
                    new XElement(RSecurityChat,
                    new XAttribute(RVersionAttribute, RVersionNumber),
                    new XElement(RCancelFileTransfer)));
            return message.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Malformed XML is logged and reported as EcryptionOff without dispatch. Otherwise the
        /// command is the first element below the root, so a peer's Open message selects case
        /// ROpen. Any exception in a branch or a handler, including a missing PublicKey element, is
        /// logged and turned into UnspecifiedError.
        /// </summary>
        public void ProcessProtocol(string protocolMsg, DateTime time)
        {
            XDocument xdoc = null;

            try
            {
                xdoc = XDocument.Parse(protocolMsg);
            }
            catch(Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                OnError(new ErrorEventArgs(SecurityChatError.EcryptionOff));
                return;
            }

            try
            {
                // GetProtocolCommand parses the string a second time; a root without child
                // elements throws here and ends in the catch below.
                switch (GetProtocolCommand(protocolMsg))
                {
                    case ROpen:
                        // The timeout is read and RequestSecureChat raised before the peer key is
                        // stored, so subscribers run while ReceivedPublicKey still holds any
                        // earlier value.
                        ReciveTimeout(xdoc);
                        OnRequestSecureChat();
                        // FirstNode is the embedded key element, serialized unformatted back into
                        // a key XML string.
                        ReceivedPublicKey = xdoc.Descendants(RPublicKey).FirstOrDefault().FirstNode.ToString(SaveOptions.DisableFormatting);
                        break;

                    case RAccepted:
                        // The key is accepted only by a side in RequestOut; an Accepted arriving
                        // in any other state is dropped without an event.
                        if (this.SecureState == SecureChatState.RequestOut)
                        {
                            OnAcceptedKey();
                            ReceivedPublicKey = xdoc.Descendants(RAccepted).Descendants(RPublicKey).FirstOrDefault().FirstNode.ToString(SaveOptions.DisableFormatting);
                        }
                        break;

                    case RCancel:
                        // A Cancel is ignored while the state is None.
                        if (this.SecureState != SecureChatState.None)
                        {
                            OnCancel();
                        }
                        break;

                    case RMessage:
                        // Both flags must agree: security mode, set by the accepted handshake, and
                        // the caller's Secured state. Otherwise the text is not decrypted and
                        // EcryptionOff is reported.
                        if (IsSecurityMode && this.SecureState == SecureChatState.Secured)
                        {
                            var strDecrypt = this.GetMessage(protocolMsg);
                            OnMessage(new MessageEventArgs(strDecrypt, time));
                        }
                        else
                        {
                            OnError(new ErrorEventArgs(SecurityChatError.EcryptionOff));
                        }
                        break;

                    case RFileTransfer:
                        ReciveTimeout(xdoc);
                        OnRequestSecureFileTransfer();
                        break;

                    case RFileTransferAccept:
                        // While a chat is Secured, the key from that chat is kept for files too;
                        // otherwise the accepting peer's key replaces the stored one. The event
                        // fires in either case.
                        if (this.SecureState != SecureChatState.Secured)
                        {
                            ReceivedPublicKey = xdoc.Descendants(RFileTransferAccept).Descendants(RPublicKey).FirstOrDefault().FirstNode.ToString(SaveOptions.DisableFormatting);
                        }
                        OnAcceptedKeyFileTransfer();
                        break;

                    case RCancelFileTransfer:
                        OnCancelFileTransfer();
                        break;

                    case RError:
                        // A peer Error is ignored while the state is None and otherwise forwarded
                        // as SecurityChatError.Error.
                        if (this.SecureState != SecureChatState.None)
                        {
                            OnError(new ErrorEventArgs(SecurityChatError.Error));
                        }
                        break;

                    default:
                        // Any unknown command, including a differently spelled one, is reported as
                        // UnspecifiedError.
                        OnError(new ErrorEventArgs(SecurityChatError.UnspecifiedError));
                        break;
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e.Message);
                OnError(new ErrorEventArgs(SecurityChatError.UnspecifiedError));
            }
        }

        /// <summary>
        /// Takes the text of the first Message element and decrypts it with our private key. A
        /// document without a Message element gives null, which DecryptMessage turns into an empty
        /// string.
        /// </summary>
        public string GetMessage(string protocolMsg)
        {
            var strDecrypt = DecryptMsg(ExtractValueFromXml(RMessage, protocolMsg));
            return strDecrypt;
        }

        /// <summary>
        /// The reply to a received Open wraps our public key in Accepted; the requester uses it
        /// only while in RequestOut.
        /// </summary>
        public string CraeteAcceptSecurityAnswer()
        {
            var message = new XDocument(
                     new XElement(RSecurityChat, 
                     new XAttribute(RVersionAttribute, RVersionNumber),
                     new XElement(RAccepted, 
                          new XElement(RPublicKey, XElement.Parse(_cryptographer.OurPublicKey)))));
            return message.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Encrypts with the peer's public key whether or not security mode is on. An empty msg
        /// skips encryption and yields &lt;SecurityChat
        /// Version="0.1"&gt;&lt;Message&gt;&lt;/Message&gt;&lt;/SecurityChat&gt;, which decrypts
        /// back to an empty string.
        /// </summary>
        public string CreateEncryptMessage(string msg)
        {
            return IncludeValueToXml(RMessage, _cryptographer.EncryptMessage(msg));
        }

        /// <summary>
        /// Does the same extraction and decryption as GetMessage, without the IsSecurityMode and
        /// SecureState checks that ProcessProtocol applies.
        /// </summary>
        public string GetDecryptMessage(string msg)
        {
            var decryptedMsg = DecryptMsg(ExtractValueFromXml(RMessage, msg));
            return decryptedMsg;
        }
        /// <summary>
        /// Files follow the same key rule as messages: they are encrypted with the peer's key and
        /// decrypted with our private key, and each call is given only a path.
        /// </summary>
        public void EncryptFile(string path)
        {
           this._cryptographer.EncryptFile(path);
        }

        public void DecryptFile(string path)
        {
            this._cryptographer.DecryptFile(path);
        }

        /// <summary>
        /// Takes the first Timeout attribute anywhere in the document, so Timeout="30" gives 30. A
        /// missing or non-numeric attribute is logged and leaves ReceivedTimeOut unchanged, and the
        /// command still proceeds.
        /// </summary>
        private void ReciveTimeout(XDocument document)
        {
            try
            {
                ReceivedTimeOut = Convert.ToInt32(document.Descendants().Attributes(RTimeout).FirstOrDefault().Value);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e.Message);
            }
        }

        private string DecryptMsg(string msg)
        {
            return this._cryptographer.DecryptMessage(msg);
        }

        /// <summary>
        /// Returns the text unchanged while security mode is off.
        /// </summary>
        private string EncryptMsg(string msg)
        {
            if (IsSecurityMode)
            {
                return this._cryptographer.EncryptMessage(msg);
            }
            return msg;
        }

        /// <summary>
        /// Invalid XML, or a root with no child elements, throws to the caller.
        /// </summary>
        public string GetProtocolCommand(string protocolMsg)
        {
            var xdoc = XDocument.Parse(protocolMsg);
            return xdoc.Root.Descendants().FirstOrDefault().Name.ToString();
        }

        /// <summary>
        /// Returns the text of the first matching element at any depth, or null when the tag is
        /// absent.
        /// </summary>
        private string ExtractValueFromXml(string tag, string xml)
        {
            _xml = XElement.Parse(xml);

            var result = _xml.Descendants(tag).Select(e => e.Value).FirstOrDefault();

            return result;
        }

        /// <summary>
        /// Places value as the text of a Message element under the SecurityChat root, so special
        /// characters are escaped and come back intact through ExtractValueFromXml.
        /// </summary>
        private string IncludeValueToXml(string tag, string value)
        {
            var message = new XDocument(
                    new XElement(RSecurityChat, 
                                 new XAttribute(RVersionAttribute, RVersionNumber),
                                 new XElement(RMessage,value)));
            return message.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Throws if the tag or the attribute is missing, because both lookups are dereferenced
        /// directly.
        /// </summary>
        private static string GetAttribute(string protocolMsg, string tag, string att)
        {
            var xdoc = XDocument.Parse(protocolMsg);
            return xdoc.Root.Descendants(tag).FirstOrDefault().Attribute(att).Value;
        }

        /// <summary>
        /// A null element yields an empty string rather than an exception.
        /// </summary>
        private static string GetValue(XElement protocolMsg)
        {
            if (protocolMsg != null)
            {
                return protocolMsg.Value;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Carries the SecurityChatError code given to OnError; subscribers receive it through the
    /// Error event.
    /// </summary>
    internal class ErrorEventArgs : EventArgs
    {
        #region private fields

        /// <summary>
        /// The error code chosen by ProcessProtocol, such as EcryptionOff or UnspecifiedError.
        /// </summary>
        private SecurityChatError _securityChatError;

        #endregion
        #region ctors

        public ErrorEventArgs(SecurityChatError error)
        {
            _securityChatError = error;
        }

        #endregion
    }
}
