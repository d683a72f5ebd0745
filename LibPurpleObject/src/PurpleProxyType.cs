namespace LibPurpleObject
{
    /// <summary>
    /// Типы прокси-сервера
    /// </summary>
    public enum PurpleProxyType
    {
        /// <summary>
        /// Глобал.
        /// </summary>
        PURPLE_PROXY_USE_GLOBAL = -1,
        /// <summary>
        /// Не используется.
        /// </summary>
        PURPLE_PROXY_NONE = 0,
        PURPLE_PROXY_HTTP,
        PURPLE_PROXY_SOCKS4,
        PURPLE_PROXY_SOCKS5,
        PURPLE_PROXY_USE_ENVVAR
    };
}
