/*
 * Provides a base for timeline items that pairs abstract text, visibility and name members with id
 * and date properties, a text search, and a presenter that supplies the displayed object and
 * refreshes its text and date. Content, UpdateText and UpdateDate all need GuiRepresenter to be
 * set first. Subclasses raise change notifications through PropertyChangedHandler, which reads the
 * event's backing field.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace ElleLia.SocialMedia
{
    public abstract class TimeLineContent : ITimeLineContent, ITimelineSearchable, INotifyPropertyChanged
    {

        public abstract string RawText { get; }

        public abstract bool AlwaysVisible { get; }

        public abstract string DisplayName { get; }

        #region INotifyPropertyChanged

        /// <summary>
        /// Backing delegate for PropertyChanged; null while nobody is subscribed.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free subscribe: combines the handler with a snapshot and publishes it only if
            // the field still holds that snapshot, otherwise retries with the newer value, so
            // concurrent subscriptions are not lost.
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 =
                        (PropertyChangedEventHandler) Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler =
                        Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            // Same compare-and-retry loop for removal; removing a handler that was never added
            // leaves the list unchanged.
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 =
                        (PropertyChangedEventHandler) Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler =
                        Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }
        #endregion


        public virtual long Id { get; set; }

        public string IdStr { get; set; }

        public virtual DateTime Date { get; set; }

        public virtual DateTime DateUtc { get; set; }

        public object Content
        {
            get
            {
                
                if (this.GuiRepresenter != null)
                {
                    return this.GuiRepresenter.GetRepresentation();
                }
                // Reached when no presenter is attached, so Content cannot be read before
                // GuiRepresenter is assigned.
                throw new InvalidOperationException("GuiRepresenter must be set at first!");
            }
        }

        public IGuiPostRepresenter GuiRepresenter { get; set; }

        public bool Contains(string str)
        {
            // Null or empty RawText yields false for any search string; otherwise the match
            // ignores case under the current culture, e.g. "Hello World" contains "WORLD".
            return !string.IsNullOrEmpty(this.RawText) && this.RawText.IndexOf(str, StringComparison.CurrentCultureIgnoreCase) > -1;
        }

        protected void PropertyChangedHandler(string property)
        {
            // Raises the event only when at least one handler is subscribed.
            if (this.propertyChanged != null)
            {
                this.propertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public void UpdateText()
        {
            // Delegates to the presenter, so GuiRepresenter must be set before calling this or
            // UpdateDate.
            this.GuiRepresenter.UpdateText();
        }

        public void UpdateDate()
        {
            this.GuiRepresenter.UpdateDate();
        }
    }
}
