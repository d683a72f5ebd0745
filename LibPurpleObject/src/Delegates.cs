using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    // Обратные вызовы libpurple (нативные, cdecl)
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DUi_init();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DQuit();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DBuddy(IntPtr buddy);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void NssError(IntPtr errorMessage);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DNotify_added(IntPtr account, IntPtr remote_user, IntPtr id, IntPtr alias, IntPtr message);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DStatus_changed(IntPtr account, IntPtr status);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DRequest_add(IntPtr account, IntPtr remote_user, IntPtr id, IntPtr alias, IntPtr message);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate IntPtr DRequest_authorize(IntPtr account, IntPtr remote_user, IntPtr id, IntPtr alias, IntPtr message,
        bool on_list, PurpleAccountRequestAuthorizationCb authorize_cb, PurpleAccountRequestAuthorizationCb deny_cb, IntPtr user_data);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DClose_account_request(IntPtr ui_handle);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void PurpleAccountRequestAuthorizationCb(IntPtr user_data);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void OnPresenceChanged(IntPtr account, PurpleStatusPrimitive oldStatus, PurpleStatusPrimitive newStatus);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DConnect_progress(IntPtr gc, IntPtr text, int step, int step_count);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DConnected(IntPtr gc);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DDisconnected(IntPtr gc);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DNotice(IntPtr gc, IntPtr text);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DReport_disconnect(IntPtr gc, IntPtr text);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DNetwork_connected();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DNetwork_disconnected();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DReport_disconnect_reason(IntPtr gc, PurpleConnectionError reason, IntPtr text);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DNewConversation(IntPtr conv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DWriteIm(IntPtr conv, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string who, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string message, uint time, PurpleMessageFlags flag);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DWriteSystemIm(IntPtr conv, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string who, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(Utf8Marshaler))] string message, uint time);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DBuddyPresenceChanged(IntPtr conv, IntPtr buddy);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DDestroy(IntPtr conv);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void RequestInput();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void RequestChoice();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void RequestFields(IntPtr who, IntPtr account, IntPtr lable, IntPtr field, IntPtr fields, IntPtr okFunk, IntPtr cancelFunk, IntPtr userData);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void CloseRequest();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void RequestFile(IntPtr fileName, IntPtr who, IntPtr funkOk, IntPtr funkCancel, IntPtr data, bool saveDialog, IntPtr account);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void RequestFolder();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate ResponseType RequestActionWithIcon(IntPtr tittle, IntPtr primary, IntPtr who);

    // PurpleSslOps
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate bool DInit();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DUninit();
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DConnectfunc(IntPtr gsc);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate void DClose(IntPtr gsc);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate IntPtr DRead(IntPtr gsc, IntPtr data, IntPtr len);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate IntPtr DWrite(IntPtr gsc, IntPtr data, IntPtr len);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)] public delegate IntPtr DGet_peer_certificates(IntPtr gsc);

    // События для приложения
    public delegate void InitComplite();
    public delegate void InitError(Exception ex);
    public delegate void LogNSSError(string message);
    public delegate void DBuddyEvent(PurpleBuddy buddy);
    public delegate void AccountStatusChanged(PurpleAccountImpl account, PurpleStatusPrimitive status);
    public delegate void AccountPresenceChanged(PurpleAccountImpl account, PurpleStatusPrimitive oldStatus, PurpleStatusPrimitive newStatus);
    public delegate void EventConnectionProgress(PurpleAccountImpl account, string text, int step, int stepCount);
    public delegate void EventConnected(PurpleAccountImpl account);
    public delegate void EventDisconnected(PurpleAccountImpl account, int reason, string text);
    public delegate void ShowMessage(string message);
    public delegate void ShowRequestTransfer(RequestReceivingFile request);
    public delegate void ShowFieldsMessage(ChoiceFields choice);
    public delegate void work(PurpleBuddyPovider.Presence presence);

    public class Delegates
    {
        /// <summary>
        /// Собеседник начал или закончил печатать.
        /// </summary>
        public class TypingStateArgs : EventArgs
        {
            public TypingStateArgs(PurpleAccountImpl account, string name)
            {
                Account = account;
                Name = name;
            }

            public PurpleAccountImpl Account { get; }
            public string Name { get; }
        }
    }
}
