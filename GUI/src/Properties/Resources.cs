namespace GUI.Properties
{
    /// <summary>The client's own texts that FilterForm reads as resources.</summary>
    internal static class Resources
    {
        internal static string stMenuItem_SearchFilter
        {
            get { return "Search filter"; }
        }
    }
}
