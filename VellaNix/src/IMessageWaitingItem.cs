/*
 * A read-only entry describing message-waiting state. It holds an EMWIType plus four int counters
 * for new, old, new urgent and old urgent messages, each fetched from the native object by its
 * DispId.
 */
namespace VellaNix
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("128BF70F-F59C-4617-9326-B5A772B3693C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMessageWaitingItem
    {
        [DispId(1)]
        EMWIType Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
        [DispId(2)]
        int NewMessageCount { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(3)]
        int OldMessageCount { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// Whether urgent messages are also counted in NewMessageCount and OldMessageCount is set
        /// by the native side, so check before summing the counters.
        /// </summary>
        [DispId(4)]
        int NewUrgentMessageCount { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(5)]
        int OldUrgentMessageCount { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
