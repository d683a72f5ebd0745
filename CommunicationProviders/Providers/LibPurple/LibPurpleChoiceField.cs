using LibPurpleObject;

namespace CommunicationProviders.Providers.LibPurple
{
    /// <summary>Fields libpurple asks the user to fill in (such as the buddy's resource a file goes to).</summary>
    public class LibPurpleChoiceField
    {
        public LibPurpleChoiceField(ChoiceFields fields)
        {
            Fields = fields;
        }

        public ChoiceFields Fields { get; private set; }
    }
}
