using System;

namespace GUI.WPF.Controls
{
    /// <summary>The text the search box searches for.</summary>
    public class SearchTextArgs : EventArgs
    {
        public SearchTextArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }
}
