/*
 * Carries a mail connection outcome to event handlers: a result string plus a success flag, also
 * readable through the interface it implements.
 */
using ElleLia.SoapEngine.Interfaces;

namespace ElleLia.EventArguments
{
    public class EmailConnectEventArgs : System.EventArgs, IEmailConnectEventArgs
    {
        /// <summary>
        /// Результат соединения с почтой
        /// </summary>
        public string LoginResult { get; private set; }

        /// <summary>
        /// Признак успешного соединения
        /// </summary>
        public bool Success { get; private set; }
        
        /// <summary>
        /// Success keeps its default false, so handlers see this as an unsuccessful connection.
        /// </summary>
        public EmailConnectEventArgs(string loginResult)
        {
            LoginResult = loginResult;
        }

        public EmailConnectEventArgs(string loginResult, bool success)
        {
            LoginResult = loginResult;
            Success = success;
        }
    }

}
