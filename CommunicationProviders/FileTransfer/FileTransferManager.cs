/*
 * Routes file transfers between the providers and the GUI. A provider registers how it sends a
 * file for each buddy type it serves and hands in the requests and transfers it receives; the GUI
 * asks whether a file may go to a contact, sends it, and is told of every new transfer and request.
 * Only one unfinished outgoing transfer to a contact runs at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.Interfaces;
using CommunicationProviders.MultiGroupChat.Interface;
using CommunicationProviders.Providers.LibPurple;
using ElleLia.Enums;
using ElleLia.Providers;

namespace CommunicationProviders.FileTransfer
{
    public class FileTransferManager
    {
        private static readonly FileTransferManager RInstance = new FileTransferManager();
        private readonly Dictionary<BuddyType, Func<BaseChat, string, IFileTransfer>> _senders =
            new Dictionary<BuddyType, Func<BaseChat, string, IFileTransfer>>();
        private readonly List<IFileTransfer> _transfers = new List<IFileTransfer>();

        public static FileTransferManager Instance
        {
            get { return RInstance; }
        }

        public event NewFileTransferHandler NewFileTransfer = delegate { };

        public event EventHandler<IRequestFileTransfer> RequestFileTransfer = delegate { };

        public event EventHandler<FileSavingArgs> FileTransferAccepted = delegate { };

        public event EventHandler OpenFileTransferEncrypt = delegate { };

        public event EventHandler OpenFileTransferDecrypt = delegate { };

        public event Action<LibPurpleChoiceField> ChoiceFields = delegate { };

        public void RegisterSender(BuddyType type, Func<BaseChat, string, IFileTransfer> send)
        {
            _senders[type] = send;
        }

        public bool IsSendAllow(string remoteAddress, BuddyType type)
        {
            string message;
            return CheckAllow(out message, remoteAddress, type);
        }

        public bool CheckAllow(out string message, string remoteAddress, BuddyType type)
        {
            message = string.Empty;
            if (type == BuddyType.MultiGroupChat)
            {
                return true;
            }
            if (!_senders.ContainsKey(type))
            {
                message = string.Format("Files can't be sent to {0} contacts.", type);
                return false;
            }
            if (remoteAddress != null && Running(remoteAddress))
            {
                message = string.Format("A file is being sent to {0} already.", remoteAddress);
                return false;
            }
            return true;
        }

        /// <summary>Sends the file over the chat's protocol; null when it may not go.</summary>
        public IFileTransfer SendFile(BaseChat chat, string path, string dropboxFolder, bool isAutoRemove)
        {
            string message;
            if (chat == null || !File.Exists(path) || !CheckAllow(out message, chat.RemoteAddress, chat.Type))
            {
                return null;
            }
            var transfer = _senders[chat.Type](chat, path);
            if (transfer != null)
            {
                AddTransfer(transfer);
            }
            return transfer;
        }

        /// <summary>Sends the file to every participant of the group chat.</summary>
        public void SendFile(IMultiGroupChat chat, string path, string dropboxFolder, bool isAutoRemove)
        {
            foreach (var participant in chat.Participants)
            {
                SendFile(participant.BaseChat, path, dropboxFolder, isAutoRemove);
            }
        }

        /// <summary>A provider hands in a file someone offers us.</summary>
        public void OnRequest(IRequestFileTransfer request)
        {
            RequestFileTransfer(this, request);
        }

        /// <summary>A provider hands in a transfer that has started (either way).</summary>
        public void AddTransfer(IFileTransfer transfer)
        {
            lock (_transfers)
            {
                _transfers.Add(transfer);
            }
            NewFileTransfer(transfer);
        }

        public void OnFileSaved(long transferHistoryId, string fileLocation)
        {
            FileTransferAccepted(this, new FileSavingArgs(transferHistoryId, fileLocation));
        }

        public void OnChoiceFields(LibPurpleChoiceField fields)
        {
            ChoiceFields(fields);
        }

        private bool Running(string remoteAddress)
        {
            lock (_transfers)
            {
                _transfers.RemoveAll(Finished);
                return _transfers.Any(t => t.TransferDirectionType == FileTransferType.Outgoing
                                           && string.Equals(t.Buddy, remoteAddress, StringComparison.OrdinalIgnoreCase));
            }
        }

        private static bool Finished(IFileTransfer t)
        {
            return t.CurrentState == FileTransferState.Done || t.CurrentState == FileTransferState.Error
                   || t.CurrentState == FileTransferState.LocalCanceled || t.CurrentState == FileTransferState.RemouteCanceled;
        }
    }
}
