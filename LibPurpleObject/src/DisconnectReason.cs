namespace LibPurpleObject
{
    /// <summary>
    /// Причины отсоединения
    /// </summary>
    public enum PurpleConnectionError
    {
        PURPLE_CONNECTION_ERROR_NETWORK_ERROR,
        PURPLE_CONNECTION_ERROR_INVALID_USERNAME,
        PURPLE_CONNECTION_ERROR_AUTHENTICATION_FAILED,
        PURPLE_CONNECTION_ERROR_AUTHENTICATION_IMPOSSIBLE,
        PURPLE_CONNECTION_ERROR_NO_SSL_SUPPORT,
        PURPLE_CONNECTION_ERROR_ENCRYPTION_ERROR,
        PURPLE_CONNECTION_ERROR_NAME_IN_USE,
        PURPLE_CONNECTION_ERROR_INVALID_SETTINGS,
        PURPLE_CONNECTION_ERROR_CERT_NOT_PROVIDED,
        PURPLE_CONNECTION_ERROR_CERT_UNTRUSTED,
        PURPLE_CONNECTION_ERROR_CERT_EXPIRED,
        PURPLE_CONNECTION_ERROR_CERT_NOT_ACTIVATED,
        PURPLE_CONNECTION_ERROR_CERT_HOSTNAME_MISMATCH,
        PURPLE_CONNECTION_ERROR_CERT_FINGERPRINT_MISMATCH,
        PURPLE_CONNECTION_ERROR_CERT_SELF_SIGNED,
        PURPLE_CONNECTION_ERROR_CERT_OTHER_ERROR,
        PURPLE_CONNECTION_ERROR_OTHER_ERROR
    };

    public enum PurpleConnectionState
    {
        PURPLE_DISCONNECTED,
        PURPLE_CONNECTED,
        PURPLE_CONNECTING
    }

    /// <summary>
    /// Типы разговоров
    /// </summary>
    public enum PurpleConversationType
    {
        /// <summary>
        /// Неизвестный тип.
        /// </summary>
        PURPLE_CONV_TYPE_UNKNOWN = 0,
        /// <summary>
        /// Тип диалога.
        /// </summary>
        PURPLE_CONV_TYPE_IM,
        /// <summary>
        /// Тип чата.
        /// </summary>
        PURPLE_CONV_TYPE_CHAT,
        PURPLE_CONV_TYPE_MISC,
        PURPLE_CONV_TYPE_ANY
    };
}
