using System;

namespace ElleLia.Providers
{
    /// <summary>
    /// checking message event arguments
    /// </summary>
    public class CheckMessageArgs : EventArgs
    {
        private IncomingMessageArgs _messageArgs;

        private bool _isHandle;

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckMessageArgs" /> class.
        /// </summary>
        /// <param name="messageArgs">message body</param>
        public CheckMessageArgs(IncomingMessageArgs messageArgs)
        {
            this._messageArgs = messageArgs;
        }

        /// <summary>
        ///     Gets a message body
        /// </summary>
        public IncomingMessageArgs MessageArgs { get { return this._messageArgs; } private set { this._messageArgs = value; } }

        /// <summary>
        ///     Gets or sets a value indicating whether is message handle
        /// </summary>
        public bool IsHandle { get { return this._isHandle; } set { this._isHandle = value; } }
    }
}
