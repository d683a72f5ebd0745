using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace LibPurpleObject
{
    /// <summary>
    /// Функции, которых нет ни в одной библиотеке: их работа сделана здесь над API libpurple и glib.
    /// Цикл событий glib крутится в потоке, вызвавшем LibPurpleInit, до LibPurpleDispose.
    /// </summary>
    public static partial class ImportFunctions
    {
        private const string UserDataFolder = "USERDATA";
        private const string PluginsSavedPref = "/purple/user/plugins/saved";
        private const int GlibReadCondition = 1 | 8 | 16;        // G_IO_IN | G_IO_ERR | G_IO_HUP
        private const int GlibWriteCondition = 4 | 8 | 16 | 32;  // G_IO_OUT | G_IO_ERR | G_IO_HUP | G_IO_NVAL
        private const int DebugLevelError = 4;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate uint NTimeoutAdd(uint interval, IntPtr function, IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate bool NSourceRemove(uint handle);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate uint NInputAdd(int fd, int condition, IntPtr function, IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NInputFunction(IntPtr data, int fd, int condition);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate bool NIoFunc(IntPtr channel, int condition, IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate bool NSourceFunc(IntPtr data);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NDebugPrint(int level, IntPtr category, IntPtr text);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate bool NDebugEnabled(int level, IntPtr category);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NPointer(IntPtr p);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] internal delegate void NPointer3(IntPtr a, IntPtr b, IntPtr c);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NWrite(IntPtr conv, IntPtr who, IntPtr message, PurpleMessageFlags flags, long time);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NWriteConv(IntPtr conv, IntPtr name, IntPtr alias, IntPtr message, PurpleMessageFlags flags, long time);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr NRequest();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr NRequestAction(IntPtr title, IntPtr primary, IntPtr secondary, int defaultAction, IntPtr account, IntPtr who, IntPtr conv, IntPtr userData, UIntPtr actionCount, IntPtr actions);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr NRequestActionWithIcon(IntPtr title, IntPtr primary, IntPtr secondary, int defaultAction, IntPtr account, IntPtr who, IntPtr conv, IntPtr iconData, UIntPtr iconSize, IntPtr userData, UIntPtr actionCount, IntPtr actions);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr NRequestFields(IntPtr title, IntPtr primary, IntPtr secondary, IntPtr fields, IntPtr okText, IntPtr okCb, IntPtr cancelText, IntPtr cancelCb, IntPtr account, IntPtr who, IntPtr conv, IntPtr userData);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate IntPtr NRequestFile(IntPtr title, IntPtr filename, bool saveDialog, IntPtr okCb, IntPtr cancelCb, IntPtr account, IntPtr who, IntPtr conv, IntPtr userData);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NCloseRequest(int type, IntPtr handle);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NRequestFileCb(IntPtr userData, byte[] fileName);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)] private delegate void NRequestActionCb(IntPtr userData, int action);

        // делегаты, переданные в libpurple, живут до конца процесса
        private static readonly List<Delegate> Keep = new List<Delegate>();
        private static readonly Dictionary<int, KeyValuePair<NInputFunction, IntPtr>> Inputs = new Dictionary<int, KeyValuePair<NInputFunction, IntPtr>>();
        private static readonly IntPtr SignalHandle = Marshal.AllocHGlobal(IntPtr.Size);
        private static int _inputKey;
        private static IntPtr _ioFunc, _ioDestroy;
        private static volatile bool _running;
        private static NssError _nssError;
        private static DBuddy _updateBuddy;

        #region core
        public static void InitNSSLog(IntPtr nssLog)
        {
            _nssError = Callback<NssError>(nssLog, 0);
        }

        public static bool LibPurpleInit(IntPtr pluginPath, IntPtr coreUiOps, byte[] ui, byte[] folder, byte[] appId, bool debug)
        {
            g_set_application_name(Z(appId));
            purple_util_set_user_dir(Z(Path.Combine(Encoding.UTF8.GetString(folder), UserDataFolder)));
            purple_debug_set_enabled(debug);
            purple_debug_set_ui_ops(Ops(6, new NDebugPrint(DebugPrint), new NDebugEnabled((level, category) => level >= DebugLevelError)));
            purple_plugins_add_search_path(pluginPath);

            // coreUiOps несёт только ui_init и quit; PurpleCoreUiOps: ui_prefs_init, debug_ui_init, ui_init, quit, get_ui_info, 3 резерва
            IntPtr coreOps = Ops(8);
            Marshal.WriteIntPtr(coreOps, 2 * IntPtr.Size, Marshal.ReadIntPtr(coreUiOps, 0));
            Marshal.WriteIntPtr(coreOps, 3 * IntPtr.Size, Marshal.ReadIntPtr(coreUiOps, IntPtr.Size));
            purple_core_set_ui_ops(coreOps);
            InitPurpleEventLoopUiOps();

            if (!purple_core_init(Z(ui)))
            {
                return false;
            }
            purple_set_blist(purple_blist_new());
            purple_blist_load();
            purple_prefs_load();
            purple_plugins_load_saved(Z(PluginsSavedPref));

            _running = true;
            while (_running)
            {
                g_main_context_iteration(IntPtr.Zero, true);
            }
            return true;
        }

        public static void LibPurpleDispose()
        {
            if (!_running) { return; }
            InLoop(() =>
            {
                purple_core_quit();
                _running = false;
            });
        }

        private static void DebugPrint(int level, IntPtr category, IntPtr text)
        {
            if (_nssError != null && level >= DebugLevelError && PurpleObject.PtrToString(category) == "nss")
            {
                _nssError(text);
            }
        }

        public static void InitPurpleEventLoopUiOps()
        {
            _ioFunc = Fn(new NIoFunc(InputInvoke));
            _ioDestroy = Fn(new NPointer(data => { lock (Inputs) { Inputs.Remove((int)data); } }));
            // timeout_add, timeout_remove, input_add, input_remove, input_get_error, timeout_add_seconds, 3 резерва
            purple_eventloop_set_ui_ops(Ops(9,
                new NTimeoutAdd(g_timeout_add),
                new NSourceRemove(g_source_remove),
                new NInputAdd(InputAdd),
                new NSourceRemove(g_source_remove),
                null,
                new NTimeoutAdd(g_timeout_add_seconds)));
        }

        private static uint InputAdd(int fd, int condition, IntPtr function, IntPtr data)
        {
            int key;
            lock (Inputs)
            {
                key = ++_inputKey;
                Inputs[key] = new KeyValuePair<NInputFunction, IntPtr>(Marshal.GetDelegateForFunctionPointer<NInputFunction>(function), data);
            }
            int glibCondition = ((condition & 1) != 0 ? GlibReadCondition : 0) | ((condition & 2) != 0 ? GlibWriteCondition : 0);
            IntPtr channel = g_io_channel_unix_new(fd);
            uint id = g_io_add_watch_full(channel, 0, glibCondition, _ioFunc, (IntPtr)key, _ioDestroy);
            g_io_channel_unref(channel);
            return id;
        }

        private static bool InputInvoke(IntPtr channel, int condition, IntPtr data)
        {
            KeyValuePair<NInputFunction, IntPtr> input;
            lock (Inputs)
            {
                if (!Inputs.TryGetValue((int)data, out input)) { return false; }
            }
            int purpleCondition = ((condition & GlibReadCondition) != 0 ? 1 : 0) | ((condition & GlibWriteCondition) != 0 ? 2 : 0);
            input.Key(input.Value, g_io_channel_unix_get_fd(channel), purpleCondition);
            return true;
        }
        #endregion

        #region accounts and buddies
        public static void AccoutStatusChangeInit(IntPtr events)
        {
            OnPresenceChanged changed = Callback<OnPresenceChanged>(events, 0);
            Connect(purple_accounts_get_handle(), "account-status-changed",
                new NPointer3((account, oldStatus, newStatus) => changed?.Invoke(account, Primitive(oldStatus), Primitive(newStatus))));
        }

        public static void AuuthorizationBuddy(PurpleAccountRequestAuthorizationCb authorize, IntPtr userData, IntPtr account, IntPtr remoteUser)
        {
            authorize?.Invoke(userData);
        }

        public static void SetUIBuddyOps(IntPtr buddyOps)
        {
            DBuddy on = Callback<DBuddy>(buddyOps, 0), off = Callback<DBuddy>(buddyOps, 1), remove = Callback<DBuddy>(buddyOps, 3);
            DBuddy update = _updateBuddy = Callback<DBuddy>(buddyOps, 2);
            IntPtr blist = purple_blist_get_handle();
            Connect(blist, "buddy-signed-on", new NPointer(buddy => on?.Invoke(buddy)));
            Connect(blist, "buddy-signed-off", new NPointer(buddy => off?.Invoke(buddy)));
            Connect(blist, "buddy-added", new NPointer(buddy => update?.Invoke(buddy)));
            Connect(blist, "buddy-status-changed", new NPointer3((buddy, oldStatus, newStatus) => update?.Invoke(buddy)));
            Connect(blist, "buddy-removed", new NPointer(buddy => remove?.Invoke(buddy)));
        }

        /// <summary>
        /// Повторно сообщает приложению обо всех контактах аккаунта.
        /// </summary>
        public static void UpdateBuddy(IntPtr account)
        {
            if (_updateBuddy == null) { return; }
            IntPtr list = purple_find_buddies(account, IntPtr.Zero);
            for (IntPtr node = list; node != IntPtr.Zero; node = Marshal.ReadIntPtr(node, IntPtr.Size))
            {
                _updateBuddy(Marshal.ReadIntPtr(node));
            }
            g_slist_free(list);
        }

        /// <summary>
        /// Добавляет контакт в локальный список (на сервер его отправляет purple_account_add_buddy_with_invite).
        /// </summary>
        public static void AddBuddy(IntPtr account, byte[] user, byte[] alias, byte[] group)
        {
            if (purple_find_buddy(account, Z(user)) != IntPtr.Zero) { return; }
            IntPtr purpleGroup = purple_find_group(Z(group));
            if (purpleGroup == IntPtr.Zero)
            {
                purpleGroup = purple_group_new(Z(group));
                purple_blist_add_group(purpleGroup, IntPtr.Zero);
            }
            byte[] buddyAlias = Z(alias);
            purple_blist_add_buddy(purple_buddy_new(account, Z(user), buddyAlias != null && buddyAlias.Length > 1 ? buddyAlias : null), IntPtr.Zero, purpleGroup, IntPtr.Zero);
        }

        public static void DeleteBuddy(IntPtr buddy)
        {
            purple_account_remove_buddy(purple_buddy_get_account(buddy), buddy, purple_buddy_get_group(buddy));
            purple_blist_remove_buddy(buddy);
        }

        public static bool IsBuddyNull(IntPtr buddy)
        {
            return buddy == IntPtr.Zero;
        }

        public static PurpleConnectionError GetError(IntPtr account)
        {
            IntPtr info = purple_account_get_current_error(account);
            return info == IntPtr.Zero ? PurpleConnectionError.PURPLE_CONNECTION_ERROR_OTHER_ERROR : (PurpleConnectionError)Marshal.ReadInt32(info);
        }

        internal static PurpleStatusPrimitive Primitive(IntPtr status)
        {
            return status == IntPtr.Zero ? PurpleStatusPrimitive.PURPLE_STATUS_UNSET : purple_status_type_get_primitive(purple_status_get_type(status));
        }

        /// <summary>
        /// Подписка XMPP-контакта; JabberBuddy: GList *resources, char *error_msg, invisible, subscription.
        /// </summary>
        internal static BuddySubscriptionType Subscription(IntPtr buddy)
        {
            IntPtr account = purple_buddy_get_account(buddy);
            IntPtr gc = purple_account_get_connection(account);
            if (gc == IntPtr.Zero || PurpleObject.PtrToString(purple_account_get_protocol_id(account)) != "prpl-jabber")
            {
                return BuddySubscriptionType.SUB_NONE;
            }
            IntPtr jabberBuddy = jabber_buddy_find(purple_connection_get_protocol_data(gc), purple_buddy_get_name(buddy), false);
            return jabberBuddy == IntPtr.Zero ? BuddySubscriptionType.SUB_NONE : (BuddySubscriptionType)Marshal.ReadInt32(jabberBuddy, 2 * IntPtr.Size + 4);
        }
        #endregion

        #region conversations
        public static void InitConversationUIOps(IntPtr events)
        {
            DNewConversation create = Callback<DNewConversation>(events, 0);
            DWriteIm writeIm = Callback<DWriteIm>(events, 1);
            DWriteSystemIm writeSystem = Callback<DWriteSystemIm>(events, 2);
            DBuddyPresenceChanged presence = Callback<DBuddyPresenceChanged>(events, 3);
            DDestroy destroy = Callback<DDestroy>(events, 4);

            NWrite write = (conv, who, message, flags, time) =>
            {
                string whoText = Utf8(who), text = Utf8(message);
                if ((flags & (PurpleMessageFlags.PURPLE_MESSAGE_SYSTEM | PurpleMessageFlags.PURPLE_MESSAGE_ERROR)) != 0)
                {
                    writeSystem?.Invoke(conv, whoText, text, (uint)time);
                }
                else
                {
                    writeIm?.Invoke(conv, whoText, text, (uint)time, flags);
                }
            };
            // create_conversation, destroy_conversation, write_chat, write_im, write_conv, ... (19 указателей)
            purple_conversations_set_ui_ops(Ops(19,
                new NPointer(conv => create?.Invoke(conv)),
                new NPointer(conv => destroy?.Invoke(conv)),
                write,
                write,
                new NWriteConv((conv, name, alias, message, flags, time) => write(conv, name, message, flags, time))));

            Connect(purple_blist_get_handle(), "buddy-status-changed", new NPointer3((buddy, oldStatus, newStatus) =>
            {
                IntPtr conv = purple_find_conversation_with_account(PurpleConversationType.PURPLE_CONV_TYPE_IM, purple_buddy_get_name(buddy), purple_buddy_get_account(buddy));
                if (conv != IntPtr.Zero) { presence?.Invoke(conv, buddy); }
            }));
        }

        internal static void ConnectTyping(NPointer3 typing, NPointer3 stopped)
        {
            Connect(purple_conversations_get_handle(), "buddy-typing", typing);
            Connect(purple_conversations_get_handle(), "buddy-typing-stopped", stopped);
        }

        internal static void SendTyping(IntPtr gc, IntPtr name, PurpleTypingState state)
        {
            if (gc != IntPtr.Zero) { serv_send_typing(gc, name, state); }
        }

        private static string Utf8(IntPtr text)
        {
            return Utf8Marshaler.GetInstance(null).MarshalNativeToManaged(text) as string;
        }
        #endregion

        #region requests
        public static void InitRequset(IntPtr events)
        {
            RequestInput input = Callback<RequestInput>(events, 0);
            RequestChoice choice = Callback<RequestChoice>(events, 1);
            RequestFields fields = Callback<RequestFields>(events, 2);
            CloseRequest close = Callback<CloseRequest>(events, 3);
            RequestFile file = Callback<RequestFile>(events, 4);
            RequestFolder folder = Callback<RequestFolder>(events, 5);
            RequestActionWithIcon action = Callback<RequestActionWithIcon>(events, 6);

            // request_input, request_choice, request_action, request_fields, request_file, close_request,
            // request_folder, request_action_with_icon, request_screenshare_media, 2 резерва
            purple_request_set_ui_ops(Ops(11,
                new NRequest(() => { input?.Invoke(); return IntPtr.Zero; }),
                new NRequest(() => { choice?.Invoke(); return IntPtr.Zero; }),
                new NRequestAction((title, primary, secondary, defaultAction, account, who, conv, userData, count, actions) =>
                    Act(action, title, primary, who, userData, (int)count, actions)),
                new NRequestFields((title, primary, secondary, requestFields, okText, okCb, cancelText, cancelCb, account, who, conv, userData) =>
                {
                    fields?.Invoke(who, account, primary, FirstField(requestFields), requestFields, okCb, cancelCb, userData);
                    return IntPtr.Zero;
                }),
                new NRequestFile((title, fileName, saveDialog, okCb, cancelCb, account, who, conv, userData) =>
                {
                    file?.Invoke(fileName, who, okCb, cancelCb, userData, saveDialog, account);
                    return IntPtr.Zero;
                }),
                new NCloseRequest((type, handle) => close?.Invoke()),
                new NRequest(() => { folder?.Invoke(); return IntPtr.Zero; }),
                new NRequestActionWithIcon((title, primary, secondary, defaultAction, account, who, conv, icon, iconSize, userData, count, actions) =>
                    Act(action, title, primary, who, userData, (int)count, actions))));
        }

        /// <summary>
        /// Ответ на запрос с действиями: Ok — первое действие (Принять/Да/OK), иначе последнее.
        /// </summary>
        private static IntPtr Act(RequestActionWithIcon ask, IntPtr title, IntPtr primary, IntPtr who, IntPtr userData, int count, IntPtr actions)
        {
            ResponseType response = ask != null ? ask(title, primary, who) : ResponseType.Cancel;
            int index = response == ResponseType.Ok ? 0 : count - 1;
            IntPtr callback = IntPtr.Zero;
            for (int i = 0; i <= index; i++)
            {
                VaArg(actions);            // текст действия
                callback = VaArg(actions); // его обработчик
            }
            if (callback != IntPtr.Zero)
            {
                NRequestActionCb actionCb = Marshal.GetDelegateForFunctionPointer<NRequestActionCb>(callback);
                InLoop(() => actionCb(userData, index));
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Следующий аргумент-указатель из va_list (x86-64 System V: gp_offset, fp_offset, overflow_arg_area, reg_save_area).
        /// </summary>
        private static IntPtr VaArg(IntPtr vaList)
        {
            int gpOffset = Marshal.ReadInt32(vaList);
            if (gpOffset < 48)
            {
                Marshal.WriteInt32(vaList, gpOffset + 8);
                return Marshal.ReadIntPtr(Marshal.ReadIntPtr(vaList, 16), gpOffset);
            }
            IntPtr overflow = Marshal.ReadIntPtr(vaList, 8);
            Marshal.WriteIntPtr(vaList, 8, overflow + 8);
            return Marshal.ReadIntPtr(overflow);
        }

        private static IntPtr FirstField(IntPtr fields)
        {
            IntPtr groups = purple_request_fields_get_groups(fields);
            if (groups == IntPtr.Zero) { return IntPtr.Zero; }
            IntPtr groupFields = purple_request_field_group_get_fields(Marshal.ReadIntPtr(groups));
            return groupFields == IntPtr.Zero ? IntPtr.Zero : Marshal.ReadIntPtr(groupFields);
        }

        public static void AcceptFileTransfer(IntPtr functionOk, IntPtr data, byte[] path)
        {
            NRequestFileCb ok = Marshal.GetDelegateForFunctionPointer<NRequestFileCb>(functionOk);
            byte[] fileName = Z(path);
            InLoop(() => ok(data, fileName));
        }

        public static void CancelFileTransfer(IntPtr functionCancel, IntPtr data)
        {
            NRequestFileCb cancel = Marshal.GetDelegateForFunctionPointer<NRequestFileCb>(functionCancel);
            InLoop(() => cancel(data, null));
        }
        #endregion

        #region helpers
        private static T Callback<T>(IntPtr structure, int index) where T : Delegate
        {
            IntPtr function = Marshal.ReadIntPtr(structure, index * IntPtr.Size);
            return function == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer<T>(function);
        }

        private static IntPtr Fn(Delegate function)
        {
            if (function == null) { return IntPtr.Zero; }
            lock (Keep) { Keep.Add(function); }
            return Marshal.GetFunctionPointerForDelegate(function);
        }

        /// <summary>
        /// Нативная структура из count указателей; первые заполняются функциями, остальные нулями.
        /// </summary>
        private static IntPtr Ops(int count, params Delegate[] functions)
        {
            IntPtr ops = Marshal.AllocHGlobal(count * IntPtr.Size);
            for (int i = 0; i < count; i++)
            {
                Marshal.WriteIntPtr(ops, i * IntPtr.Size, i < functions.Length ? Fn(functions[i]) : IntPtr.Zero);
            }
            return ops;
        }

        private static void Connect(IntPtr instance, string signal, Delegate callback)
        {
            purple_signal_connect(instance, Z(Encoding.ASCII.GetBytes(signal)), SignalHandle, Fn(callback), IntPtr.Zero);
        }

        /// <summary>
        /// Выполняет действие в потоке цикла событий libpurple.
        /// </summary>
        private static void InLoop(Action action)
        {
            NSourceFunc once = null;
            once = data =>
            {
                lock (Keep) { Keep.Remove(once); }
                action();
                return false;
            };
            g_idle_add(Fn(once), IntPtr.Zero);
        }

        private static byte[] Z(string text)
        {
            return Z(Encoding.UTF8.GetBytes(text));
        }

        private static byte[] Z(byte[] text)
        {
            if (text == null) { return null; }
            if (text.Length > 0 && text[text.Length - 1] == 0) { return text; }
            byte[] result = new byte[text.Length + 1];
            Array.Copy(text, result, text.Length);
            return result;
        }
        #endregion
    }
}
