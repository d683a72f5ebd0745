/*
 * Carries an import's counts and whether a limit was reached, both set once in the constructor and
 * read-only to others.
 */
namespace GUI.Import
{
    using System;

    using ElleLia.Common;

    public class ImportCompletedArgs : EventArgs
    {

        private ImportInfo _importResult;
        public ImportInfo ImportResult
        {
            get
            {
                return _importResult;
            }
            private set
            {
                _importResult = value;
            }
        }

        private bool _freeModeLimitExceeded;
        public bool FreeModeLimitExceeded
        {
            get
            {
                return _freeModeLimitExceeded;
            }
            private set
            {
                _freeModeLimitExceeded = value;
            }
        }

        public ImportCompletedArgs(bool freeModeLimitExceeded, ImportInfo importResult)
        {
            ImportResult = importResult;
            FreeModeLimitExceeded = freeModeLimitExceeded;
        }
    }
}
