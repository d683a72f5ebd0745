using System;

namespace ElleLia.EventBroker
{
    /// <summary>
    /// Hands a message of type T from whoever raises it to every subscriber, without the two knowing each other.
    /// </summary>
    public static class EventBroker<T>
    {
        public static event EventHandler<T> Events;

        public static void DoEvent(object sender, T args)
        {
            var handler = Events;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
    }

    /// <summary>
    /// Asks the main window to open the calls window.
    /// </summary>
    public class OpenCallsWindowRequest : EventArgs
    {
    }

    /// <summary>
    /// Asks the Skype authorization window to close.
    /// </summary>
    public class SkypeAuthCloseRequest : EventArgs
    {
    }
}
