/*
 * Observer base for GwtalkProfile notifications. Subscribe keeps the returned token so Unsubscribe
 * or OnCompleted can dispose it, and subclasses override OnNext to react to each profile value.
 */
namespace GUI.WPF.Chat.Commands
{
    using System;
    using GUI.Infrastructure;
    using PelnoTro.UI.Control.TimeLine.Command;

    public class ProfileObservable : IObserver<GUI.Infrastructure.GwtalkProfile>
    {
        private IDisposable unsubscriber;

        public void Subscribe(IObservable<GUI.Infrastructure.GwtalkProfile> provider)
        {
            if (provider != null)
            {
                unsubscriber = provider.Subscribe(this);
            }
        }

        /// <summary>
        /// Needs an earlier Subscribe with a non-null provider; otherwise the token is still null.
        /// </summary>
        public void Unsubscribe()
        {
            unsubscriber.Dispose();
        }

        public void OnCompleted()
        {
            unsubscriber.Dispose();
        }

        /// <summary>
        /// Provider errors are ignored and the subscription is kept.
        /// </summary>
        public void OnError(Exception error)
        {

        }

        public virtual void OnNext(GwtalkProfile value)
        {

        }

    }
}
