/*
 * Subscribes itself to the GwtalkProfile singleton on construction. On each profile notification
 * it pushes the app's search delay and minimal symbol count into TextSearchTimer. Completion and
 * error notifications are ignored, and an instance that is never disposed keeps receiving updates.
 */
using System;

namespace GUI.Infrastructure
{
    /// <summary>
    /// observer for <see cref="GwtalkProfile"/> changed mesage 
    /// </summary>
    public class ProfileObserver : IObserver<GwtalkProfile>, IDisposable
    {
        #region internal members

        private IDisposable _subscriber;

        #endregion

        #region Constructor 
        /// <summary>
        /// default constructor
        /// </summary>
        public ProfileObserver()
        {
            _subscriber = GwtalkProfile.Instance.Subscribe(this);
        } 
        #endregion

        #region IObserver Members

        public void OnCompleted()
        {

        }

        public void OnError(Exception error)
        {

        }

        /// <summary>
        /// value, value.Profile and Profile.App are used without null checks.
        /// </summary>
        public void OnNext(GwtalkProfile value)
        {
            // set value for search delites
            ElleLia.Common.TextSearchTimer.UpdateDelayValues(value.Profile.App.SearchDelay, value.Profile.App.SearchMinimalNumberOfSymbols);
        }

        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            if (_subscriber != null)
            {
                _subscriber.Dispose();
            }
        }

        #endregion
    }
}
