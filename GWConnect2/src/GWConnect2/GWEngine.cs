using System;
using System.Management;
using System.Security.Cryptography;

using NLog;

using ElleLia;
using ElleLia.Abstract;
using ElleLia.SoapEngine.EventArguments;
using ElleLia.SoapEngine.Interfaces;

namespace GWConnect2 {
    public interface IGWEngine : IExternalContactProvider, IDisposable, IFolderWorker, IAddressBooksWorker, ISynchronizationEvents {
        event EventHandler<UpdatedABEventArgs> OnlineABStatusChangedEvent;
        event EventHandler OnDispose;
        void OnlineBookSaveToStorageCompleted(object sender, OnlineBookInfoArgs args);
        bool SendCallEvent(ref WebReference.Mail gwMess, string containerId, WebReference.Mail idMessage);
        bool SendSMSEvent(WebReference.Mail msg, string containerId);
        bool SendImEvent(WebReference.Mail imMessage, string containerId, bool onlyModify, out string idMsg);
        bool ModifyImEvent(WebReference.Mail mail, string containerId);
        bool StartGroupWisePing();
        bool SendEmail(string email, string subject, string text, string emailType);
        bool IsInitialized { get; }
    }

    enum GwMessageType {
        IncomingCall = 1,
        OutgoingCall = 2,
        MissingCall = 3,
        EmailRecord = 4
    }
}
