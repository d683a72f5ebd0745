/*
 * Holds two public boolean flags, ApplyForAll and Delete, which the constructor initialises to
 * false.
 */
namespace DataStore.Operations
{
    public class ApplyDeleteHistories
    {
        public bool ApplyForAll;
        public bool Delete;

        public ApplyDeleteHistories()
        {
            ApplyForAll = false;
            Delete = false;
        }
    }
}
