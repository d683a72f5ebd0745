namespace ElleLia.Enums
{
    /// <summary>
    /// Category types of the store that count as the user's own (Categories_Type ids).
    /// </summary>
    public enum CategoriesTypes
    {
        InternalCategory = 1,
        MyContacts = 4
    }
}
