/*
 * Immutable pair of an Alliace value and a buddy ID, both set once in the constructor.
 */
namespace DataStore
{
    public class BuddyInfo
    {
        public string Alliace { get; private set; }
        public string ID { get; private set; }

        public BuddyInfo(string alliace, string buddy)
        {
            Alliace = alliace;
            ID = buddy;
        }
    }
}
