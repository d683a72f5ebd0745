/*
 * Event data reporting a change of messaging state, fixed at construction.
 */
using System;
using LyncWrapper.Enums;
using RestSharp;

namespace LyncWrapper.Args
{
    /// <summary>
    /// Message State
    /// </summary>
    public class MessagingStateArgs : EventArgs
    {
        public MessagingStateArgs(MessagingState state) {
            State = state;
        }

        public MessagingState State { get; private set; }
    }
}
