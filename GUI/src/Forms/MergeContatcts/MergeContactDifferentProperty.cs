/*
 * Holds one contact property whose value differs between the source and destination contacts. The
 * values are set once through the constructor and are read-only after that.
 */
namespace GUI.Forms.MergeContatcts
{
    using Tools.Base;

    public class MergeContactDifferentProperty
    {
        public string PropertyName { get; private set; }

        public string SourceContactValue { get; private set; }

        public string DestinationContactValue { get; private set; }
        
        /// <summary>
        /// Stores the arguments as given, without null checks.
        /// </summary>
        public MergeContactDifferentProperty(string propertyName, string sourceContactValue, string destinationContactValue)
        {
            PropertyName = propertyName;
            this.SourceContactValue = sourceContactValue;
            this.DestinationContactValue = destinationContactValue;
        }
    }
}
