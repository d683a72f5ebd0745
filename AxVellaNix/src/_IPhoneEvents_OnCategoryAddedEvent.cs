/*
 * Wraps the list of added category names in one argument object for handlers.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnCategoryAddedEvent
    {
        public StringList names;

        public _IPhoneEvents_OnCategoryAddedEvent(StringList names)
        {
            this.names = names;
        }
    }
}
