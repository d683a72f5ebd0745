using System;
using ElleLia.Enums;

namespace CommunicationProviders.Interfaces
{
    /// <summary>
    /// Counts the seconds a call is connected: from its first connection to its end.
    /// </summary>
    internal class CallTime
    {
        private DateTime? _connected;
        private DateTime? _ended;

        public int Seconds
        {
            get { return _connected == null ? 0 : (int)((_ended ?? DateTime.Now) - _connected.Value).TotalSeconds; }
        }

        public void Update(EnuCallStates state)
        {
            if (state == EnuCallStates.Connected && _connected == null)
            {
                _connected = DateTime.Now;
            }
            else if ((state == EnuCallStates.Finished || state == EnuCallStates.Error) && _connected != null && _ended == null)
            {
                _ended = DateTime.Now;
            }
        }
    }
}
