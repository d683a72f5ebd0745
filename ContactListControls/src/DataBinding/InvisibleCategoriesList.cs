using System.Collections.Generic;

namespace ContactListControls.DataBinding
{
    /// <summary>
    /// Ids (as text) of the categories whose offline contacts the contact list does not show.
    /// </summary>
    public class InvisibleCategoriesList : List<string>
    {
        public bool Contains(long categoryId)
        {
            return Contains(categoryId.ToString());
        }
    }
}
