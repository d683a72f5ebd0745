/*
 * Tallies of added, updated and ignored entries, set through the constructor or properties and
 * raised one at a time by the Increment methods.
 */
namespace ElleLia.Common
{
    public class ImportInfo
    {
        private int _countAdded;
        private int _countUpdated;
        private int _countIgnored;

        public ImportInfo(int added, int updated, int ignored)
        {
            _countAdded = added;
            _countUpdated = updated;
            _countIgnored = ignored;
        }

        public int CountAdded
        {
            get { return _countAdded; }
            set { _countAdded = value; }
        }

        public int CountIgnored
        {
            get { return _countIgnored; }
            set { _countIgnored = value; }
        }

        public int CountUpdated
        {
            get { return _countUpdated; }
            set { _countUpdated = value; }
        }

        public void IncrementAdded()
        {
            _countAdded++;
        }

        public void IncrementUpdated()
        {
            _countUpdated++;
        }

        public void IncrementIgnored()
        {
            _countIgnored++;
        }
    }
}
