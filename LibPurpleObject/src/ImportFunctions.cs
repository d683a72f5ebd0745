using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    /// <summary>
    /// Объявления функций libpurple 2.x, glib и NSPR.
    /// </summary>
    public static partial class ImportFunctions
    {
        private const string Purple = "libpurple.so.0";
        private const string Glib = "libglib-2.0.so.0";
        private const string Nspr = "libnspr4.so";
        private const string Jabber = "libjabber.so.0"; // загружена libpurple вместе с протоколом XMPP

        #region core
        [DllImport(Nspr)] public static extern int PR_Cleanup();
        [DllImport(Purple)] internal static extern void purple_core_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] internal static extern bool purple_core_init(byte[] ui);
        [DllImport(Purple)] internal static extern void purple_core_quit();
        [DllImport(Purple)] internal static extern void purple_eventloop_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] internal static extern void purple_debug_set_enabled(bool enabled);
        [DllImport(Purple)] internal static extern void purple_debug_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] internal static extern void purple_util_set_user_dir(byte[] dir);
        [DllImport(Purple)] internal static extern void purple_plugins_add_search_path(IntPtr path);
        [DllImport(Purple)] internal static extern void purple_plugins_load_saved(byte[] key);
        [DllImport(Purple)] internal static extern void purple_prefs_load();
        [DllImport(Purple)] internal static extern IntPtr purple_blist_new();
        [DllImport(Purple)] internal static extern void purple_set_blist(IntPtr list);
        [DllImport(Purple)] internal static extern void purple_blist_load();
        [DllImport(Purple)] internal static extern ulong purple_signal_connect(IntPtr instance, byte[] signal, IntPtr handle, IntPtr func, IntPtr data);
        [DllImport(Purple)] internal static extern IntPtr purple_accounts_get_handle();
        [DllImport(Purple)] internal static extern IntPtr purple_blist_get_handle();
        [DllImport(Purple)] internal static extern IntPtr purple_conversations_get_handle();
        [DllImport(Purple)] internal static extern void purple_conversations_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] internal static extern void purple_request_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] public static extern void purple_xfers_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] public static extern void g_free(IntPtr mem);
        [DllImport(Purple)] public static extern unsafe IntPtr purple_markup_escape_text(char* text, long length);
        #endregion

        #region glib
        [DllImport(Glib)] internal static extern void g_set_application_name(byte[] name);
        [DllImport(Glib)] internal static extern bool g_main_context_iteration(IntPtr context, bool mayBlock);
        [DllImport(Glib)] internal static extern void g_main_context_wakeup(IntPtr context);
        [DllImport(Glib)] internal static extern uint g_timeout_add(uint interval, IntPtr function, IntPtr data);
        [DllImport(Glib)] internal static extern uint g_timeout_add_seconds(uint interval, IntPtr function, IntPtr data);
        [DllImport(Glib)] internal static extern uint g_idle_add(IntPtr function, IntPtr data);
        [DllImport(Glib)] internal static extern bool g_source_remove(uint tag);
        [DllImport(Glib)] internal static extern IntPtr g_io_channel_unix_new(int fd);
        [DllImport(Glib)] internal static extern int g_io_channel_unix_get_fd(IntPtr channel);
        [DllImport(Glib)] internal static extern void g_io_channel_unref(IntPtr channel);
        [DllImport(Glib)] internal static extern uint g_io_add_watch_full(IntPtr channel, int priority, int condition, IntPtr func, IntPtr data, IntPtr notify);
        [DllImport(Glib)] internal static extern void g_slist_free(IntPtr list);
        #endregion

        #region account
        [DllImport(Purple)] public static extern IntPtr purple_account_new(IntPtr username, IntPtr protocolId);
        [DllImport(Purple)] public static extern void purple_accounts_delete(IntPtr account);
        [DllImport(Purple)] public static extern void purple_accounts_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] public static extern void purple_account_set_password(IntPtr account, IntPtr password);
        [DllImport(Purple)] public static extern void purple_account_set_remember_password(IntPtr account, bool value);
        [DllImport(Purple)] public static extern void purple_account_set_int(IntPtr account, IntPtr name, int value);
        [DllImport(Purple)] public static extern void purple_account_set_string(IntPtr account, IntPtr name, IntPtr value);
        [DllImport(Purple)] public static extern void purple_account_set_bool(IntPtr account, IntPtr name, bool value);
        [DllImport(Purple)] public static extern bool purple_account_get_enabled(IntPtr account, IntPtr ui);
        [DllImport(Purple)] public static extern void purple_account_set_enabled(IntPtr account, IntPtr ui, bool value);
        [DllImport(Purple)] public static extern void purple_account_set_alias(IntPtr account, IntPtr alias);
        [DllImport(Purple)] public static extern void purple_account_set_username(IntPtr account, IntPtr username);
        [DllImport(Purple)] public static extern bool purple_account_is_connected(IntPtr account);
        [DllImport(Purple)] public static extern bool purple_account_is_connecting(IntPtr account);
        [DllImport(Purple)] public static extern bool purple_account_is_disconnected(IntPtr account);
        [DllImport(Purple)] public static extern void purple_account_set_proxy_info(IntPtr account, IntPtr info);
        [DllImport(Purple)] public static extern IntPtr purple_account_get_username(IntPtr account);
        [DllImport(Purple)] public static extern IntPtr purple_account_get_string(IntPtr account, IntPtr name, IntPtr defaultValue);
        [DllImport(Purple)] public static extern int purple_account_get_int(IntPtr account, IntPtr name, int defaultValue);
        [DllImport(Purple)] public static extern IntPtr purple_account_get_connection(IntPtr account);
        [DllImport(Purple)] public static extern IntPtr purple_account_get_alias(IntPtr account);
        [DllImport(Purple)] public static extern IntPtr purple_account_get_protocol_id(IntPtr account);
        [DllImport(Purple)] public static extern void purple_account_add_buddy_with_invite(IntPtr account, IntPtr buddy, IntPtr message);
        [DllImport(Purple)] internal static extern void purple_account_remove_buddy(IntPtr account, IntPtr buddy, IntPtr group);
        [DllImport(Purple)] internal static extern IntPtr purple_account_get_current_error(IntPtr account);
        [DllImport(Purple)] public static extern IntPtr purple_proxy_get_setup(IntPtr account);
        #endregion

        #region status
        [DllImport(Purple)] public static extern IntPtr purple_savedstatus_new(IntPtr title, PurpleStatusPrimitive type);
        [DllImport(Purple)] public static extern void purple_savedstatus_activate(IntPtr savedStatus);
        [DllImport(Purple)] public static extern void purple_savedstatus_activate_for_account(IntPtr savedStatus, IntPtr account);
        [DllImport(Purple)] public static extern PurpleStatusPrimitive purple_savedstatus_get_type(IntPtr savedStatus);
        [DllImport(Purple)] public static extern void purple_savedstatus_set_type(IntPtr savedStatus, PurpleStatusPrimitive type);
        [DllImport(Purple)] public static extern IntPtr purple_status_get_type(IntPtr status);
        [DllImport(Purple)] public static extern PurpleStatusPrimitive purple_status_type_get_primitive(IntPtr statusType);
        [DllImport(Purple)] internal static extern IntPtr purple_presence_get_active_status(IntPtr presence);
        #endregion

        #region connection
        [DllImport(Purple)] public static extern void purple_connections_set_ui_ops(IntPtr ops);
        [DllImport(Purple)] public static extern bool purple_connection_error_is_fatal(int reason);
        [DllImport(Purple)] public static extern IntPtr purple_connection_get_account(IntPtr gc);
        [DllImport(Purple)] public static extern IntPtr purple_connection_get_display_name(IntPtr gc);
        [DllImport(Purple)] internal static extern IntPtr purple_connection_get_protocol_data(IntPtr gc);
        [DllImport(Purple)] internal static extern void serv_send_typing(IntPtr gc, IntPtr name, PurpleTypingState state);
        #endregion

        #region buddy list
        [DllImport(Purple)] public static extern IntPtr purple_find_buddy(IntPtr account, IntPtr name);
        [DllImport(Purple, EntryPoint = "purple_find_buddy")] internal static extern IntPtr purple_find_buddy(IntPtr account, byte[] name);
        [DllImport(Purple)] internal static extern IntPtr purple_find_buddies(IntPtr account, IntPtr name);
        [DllImport(Purple)] public static extern IntPtr purple_blist_get_buddies();
        [DllImport(Purple)] internal static extern IntPtr purple_find_group(byte[] name);
        [DllImport(Purple)] internal static extern IntPtr purple_group_new(byte[] name);
        [DllImport(Purple)] internal static extern IntPtr purple_group_get_name(IntPtr group);
        [DllImport(Purple)] internal static extern void purple_blist_add_group(IntPtr group, IntPtr node);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_new(IntPtr account, byte[] name, byte[] alias);
        [DllImport(Purple)] internal static extern void purple_blist_add_buddy(IntPtr buddy, IntPtr contact, IntPtr group, IntPtr node);
        [DllImport(Purple)] internal static extern void purple_blist_remove_buddy(IntPtr buddy);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_get_account(IntPtr buddy);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_get_name(IntPtr buddy);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_get_alias(IntPtr buddy);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_get_group(IntPtr buddy);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_get_presence(IntPtr buddy);
        [DllImport(Purple)] internal static extern IntPtr purple_buddy_get_icon(IntPtr buddy);
        [DllImport(Jabber)] internal static extern IntPtr jabber_buddy_find(IntPtr js, IntPtr name, bool create);
        #endregion

        #region conversation
        [DllImport(Purple)] public static extern IntPtr purple_conversation_new(PurpleConversationType type, IntPtr account, IntPtr name);
        [DllImport(Purple)] public static extern void purple_conversation_destroy(IntPtr conv);
        [DllImport(Purple)] public static extern IntPtr purple_conversation_get_account(IntPtr conv);
        [DllImport(Purple)] public static extern IntPtr purple_conversation_get_chat_data(IntPtr conv);
        [DllImport(Purple)] public static extern IntPtr purple_conversation_get_im_data(IntPtr conv);
        [DllImport(Purple)] public static extern IntPtr purple_conversation_get_title(IntPtr conv);
        [DllImport(Purple)] public static extern void purple_conversation_set_title(IntPtr conv, IntPtr title);
        [DllImport(Purple)] public static extern IntPtr purple_conversation_get_name(IntPtr conv);
        [DllImport(Purple)] public static extern void purple_conversation_set_name(IntPtr conv, IntPtr name);
        [DllImport(Purple)] public static extern IntPtr purple_conversation_get_gc(IntPtr conv);
        [DllImport(Purple)] internal static extern IntPtr purple_find_conversation_with_account(PurpleConversationType type, IntPtr name, IntPtr account);
        [DllImport(Purple)] public static extern void purple_conv_im_send_with_flags(IntPtr im, IntPtr message, PurpleMessageFlags flags);
        #endregion

        #region request
        [DllImport(Purple)] internal static extern IntPtr purple_request_fields_get_groups(IntPtr fields);
        [DllImport(Purple)] internal static extern IntPtr purple_request_field_group_get_fields(IntPtr group);
        #endregion

        #region xfer
        [DllImport(Purple)] public static extern IntPtr purple_xfer_get_remote_user(IntPtr xfer);
        [DllImport(Purple)] public static extern IntPtr purple_xfer_get_filename(IntPtr xfer);
        [DllImport(Purple)] public static extern void purple_xfer_set_filename(IntPtr xfer, byte[] filename);
        [DllImport(Purple)] public static extern IntPtr purple_xfer_get_local_filename(IntPtr xfer);
        [DllImport(Purple)] public static extern uint purple_xfer_get_bytes_sent(IntPtr xfer);
        [DllImport(Purple)] public static extern uint purple_xfer_get_bytes_remaining(IntPtr xfer);
        [DllImport(Purple)] public static extern long purple_xfer_get_start_time(IntPtr xfer);
        [DllImport(Purple)] public static extern long purple_xfer_get_end_time(IntPtr xfer);
        [DllImport(Purple)] public static extern PurpleXferType purple_xfer_get_type(IntPtr xfer);
        [DllImport(Purple)] public static extern PurpleXferStatusType purple_xfer_get_status(IntPtr xfer);
        [DllImport(Purple)] public static extern void purple_xfer_conversation_write(IntPtr xfer, IntPtr message, bool isError);
        [DllImport(Purple)] public static extern IntPtr purple_xfer_get_account(IntPtr xfer);
        #endregion

        #region proxy
        [DllImport(Purple)] public static extern PurpleProxyType purple_proxy_info_get_type(IntPtr info);
        [DllImport(Purple)] public static extern void purple_proxy_info_set_type(IntPtr info, PurpleProxyType type);
        [DllImport(Purple)] public static extern IntPtr purple_proxy_info_get_host(IntPtr info);
        [DllImport(Purple)] public static extern void purple_proxy_info_set_host(IntPtr info, IntPtr host);
        [DllImport(Purple)] public static extern int purple_proxy_info_get_port(IntPtr info);
        [DllImport(Purple)] public static extern void purple_proxy_info_set_port(IntPtr info, int port);
        [DllImport(Purple)] public static extern IntPtr purple_proxy_info_get_username(IntPtr info);
        [DllImport(Purple)] public static extern void purple_proxy_info_set_username(IntPtr info, IntPtr username);
        [DllImport(Purple)] public static extern IntPtr purple_proxy_info_get_password(IntPtr info);
        [DllImport(Purple)] public static extern void purple_proxy_info_set_password(IntPtr info, IntPtr password);
        #endregion
    }
}
