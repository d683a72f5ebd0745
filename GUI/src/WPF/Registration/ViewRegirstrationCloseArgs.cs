/*
 * Carries one flag telling subscribers whether the registration window has finished closing (true)
 * or is only starting to close (false).
 */
using System;

namespace GUI.WPF.Registration
{
    public class ViewRegirstrationCloseArgs : EventArgs
    {
        /// <summary>
        /// Окно закрыто
        /// </summary>
        public bool WindowClosed { get; private set; }

        public ViewRegirstrationCloseArgs(bool windowClosed)
        {
            WindowClosed = windowClosed;
        }
    }
}
