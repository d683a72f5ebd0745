using System;
using System.Collections.Generic;

namespace ElleLia.SoapEngine.EventHandlers
{
    /// <summary>
    ///     Args for Synch delegate
    /// </summary>
    /// <typeparam name="T"> Messages </typeparam>
    public class EnvelopeMessageSynchArgs<T> : EventArgs
    {
        public IEnumerable<T> Messages { get; private set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="EnvelopeMessageSynchArgs{T}" /> class.
        /// </summary>
        /// <param name="messages">message for synch</param>
        public EnvelopeMessageSynchArgs(IEnumerable<T> messages)
        {
            this.Messages = messages;
        }
    }
}
