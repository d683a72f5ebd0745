/*
 * Wraps a favorite request on one timeline post as a WPF ICommand. Execute disables the bound
 * control and hands the post and CallBack to the command service. The callback raises OnFavorited
 * on success and re-enables the control either way. If the call itself throws, the error is logged
 * and the control is re-enabled at once, so the control stays disabled only while a request is
 * outstanding.
 */
using System;
using System.Windows.Input;
using NLog;
using ElleLia.SocialMedia;
using ElleLia.SocialMedia.Twitter;
using ComponentLicenseProvider = System.ComponentModel.LicenseProviderAttribute;

namespace GUI.WPF.TimeLine.Twitter.Command
{
    [ComponentLicenseProvider(typeof(FullLicenseProvider))]
    public class TwitterFavoriteCommand : ICommand
    {
        private readonly ITwitterCommand _command;
        private readonly SocialPost _post;
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        private readonly PelnoTro.UI.Control.TimeLine.IControlController _control;

        /// <summary>
        /// Starts with a no-op delegate, so invoking it never needs a null check.
        /// </summary>
        public event EventHandler CanExecuteChanged = (param0, param1) => { };
        public event EventHandler OnFavorited;

        public TwitterFavoriteCommand(ITwitterCommand command, SocialPost post, PelnoTro.UI.Control.TimeLine.IControlController control)
        {
            _command = command;
            _post = post;
            _control = control;
        }

        public bool CanExecute(object parameter)
        {
            if (_command == null
                || _post == null
                || _control == null)
            {
                return false;
            }


            return true;
        }

        public void Execute(object parameter)
        {
            try
            {
                // Repeats the CanExecute null checks, since Execute can be invoked without
                // CanExecute being consulted first.
                if (_control != null && _command != null && _post != null)
                {
                    _control.Enable = false;
                    _command.Favorite(_post, CallBack);
                }
            }
            catch (Exception error)
            {
                RLogger.Log(LogLevel.Error, error);
                _control.Enable = true;
            }
        }

        /// <summary>
        /// Receives the outcome of the favorite request; a false result skips OnFavorited but still
        /// re-enables the control.
        /// </summary>
        private void CallBack(bool result)
        {
            if (result)
            {
                this.OnFavoritedHandler();
            }

            _control.Enable = true;
        }

        private void OnFavoritedHandler()
        {
            if (OnFavorited != null)
            {
                OnFavorited(this, new EventArgs());
            }
        }
    }
}
