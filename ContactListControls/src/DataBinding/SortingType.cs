namespace ContactListControls.DataBinding
{
    /// <summary>
    /// Order of the contacts inside a category: by name, or the ones online first.
    /// </summary>
    public enum SortingType
    {
        Unsorted = 0,
        ByPresence = 1
    }
}
