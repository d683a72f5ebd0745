using System;

namespace GUI.Infrastructure.Args
{
    /// <summary>
    /// excaption about gwtalk profile == null
    /// </summary>
    class GwtalkProfileNullException : Exception
    {
        public GwtalkProfileNullException()
        { }

    }
}
