namespace GUI.WPF.Commands
{
    #region system

    using System;
    using System.Diagnostics;
    using System.Windows.Input;

    #endregion

    /// <summary>
    /// команда для вывода окна с руководством пользователя или настройками аккаунта на сервере
    /// </summary>
    public class ShowGuideOrManualCommand : ICommand
    {
        #region events

        public event EventHandler CanExecuteChanged;

        #endregion

        #region props

        #region Field data

        /// <summary>
        ///  url для показа
        /// </summary>
        private string _url;
        #endregion

        #endregion

        #region constructors

        public ShowGuideOrManualCommand(string url)
        {
            _url = url;
        }

        #endregion

        #region methods

        #region ICommand Members

        public bool CanExecute(object parameter)
        {
            return true; // всегда доступна
        }

        public void Execute(object parameter)
        {
            Process.Start(_url);
        }

        #endregion

        #endregion
    }
}
