/*
 * Carries the name of a removed category to handlers as one argument object.
 */
using VellaNix;

namespace AxVellaNix
{
    public class _IPhoneEvents_OnCategoryRemovedEvent
    {
        public string name;

        public _IPhoneEvents_OnCategoryRemovedEvent(string name)
        {
            this.name = name;
        }
    }
}
