/*
 * Event arguments that carry one item of any type, set once in the constructor and read-only after
 * that.
 */
using System;

namespace PelnoTro.SocialMedia.Infrastructure
{
    public class SocialItemArgs<T> : EventArgs
    {
        private T _item;

        public T Item
        {
            get { return _item; }
            private set { _item = value; }
        }

        public SocialItemArgs(T item)
        {
            Item = item;
        }
    }
}
