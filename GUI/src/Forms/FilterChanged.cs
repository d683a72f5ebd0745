namespace GUI.Forms
{
    using DataStore.SearchFilter;

    public delegate void FilterChanged(SearchAttributeFilter filter);
}
