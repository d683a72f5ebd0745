namespace ElleLia.GUI
{
    public static class MainWindowConstants
    {
        /// <summary>
        /// Разделитель контактов в меню переадресации исходящего звонка
        /// </summary>
        public const string RSeparatorSign = "@#||#@";

        /// <summary>
        /// Идентификатор-префикс SMS пункта в меню переадресации
        /// </summary>
        public const string RSmsSign = "@#sms#@";

        /// <summary>
        /// Идентификатор-префикс Skype пункта в меню переадресации
        /// </summary>
        public const string SkypeSign = "@#skype#@";

        /// <summary>
        /// Идентификатор-префикс ContactID пункта в меню переадресации
        /// </summary>
        public const string RContactId = "@#ContactID#@";
    }
}
