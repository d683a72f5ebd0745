namespace GUI.WPF.ChoiceAccount
{
    using Locale;

    /// <summary>
    /// Локализация окна с выбором пользователя
    /// </summary>
    internal static class Localization
    {
        #region Static data

        /// <summary>
        /// Choice Resources part 1 text
        /// </summary>
        public static string ChoiceResourcesLb1Text
        {
            get
            {
                return Locale.Localization.GetString("ChoiceResourcesLb1Text");
            }
        }

        /// <summary>
        /// Choice Resources part 2 text
        /// </summary>
        public static string ChoiceResourcesLb2Text
        {
            get
            {
                return Locale.Localization.GetString("ChoiceResourcesLb2Text");
            }
        }
        #endregion
    }
}
