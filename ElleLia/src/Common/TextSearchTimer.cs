/*
 * Debounces a search callback: each RunSearchWithDelay call cancels the pending one-shot timer,
 * stores the latest text and, when the text is long enough, restarts the countdown, so the
 * callback only sees text left after typing pauses. Delay and minimum length are static, shared by
 * all instances.
 */
using System;
using System.Timers;


namespace ElleLia.Common {
    public class TextSearchTimer : IDisposable {
        public static void UpdateDelayValues(int timeDelay, int numberSymbolsDelay) {
            // Seconds become the milliseconds Timer.Interval expects, so 2 gives 2000.
            _timeDelay = timeDelay * 1000;
            _numberSymbolsDelay = numberSymbolsDelay;
        }

        public TextSearchTimer(Action<string> searchMethod) {
            _searchMethod = searchMethod;
            _searchTimer = new Timer();
            // One-shot, so each pause triggers exactly one search.
            _searchTimer.AutoReset = false;
            _searchTimer.Elapsed += SearchTimerElapsed;
        }

        private void SearchTimerElapsed(object sender, ElapsedEventArgs e) {
            if (_searchMethod != null) {
                // Runs on a thread-pool thread, not the caller's.
                _searchMethod.Invoke(_entrySymbols);
            }
        }

        public void RunSearchWithDelay(string symbols) {
            // Stopping first cancels any pending search for older text.
            _searchTimer.Stop();
            _entrySymbols = symbols;

            if (String.IsNullOrEmpty(symbols)) {
                return;
            }

            // With a minimum of 3, "ab" only cancels while "abc" restarts the countdown.
            if (symbols.Length >= _numberSymbolsDelay) {
                _searchTimer.Interval = _timeDelay;
                _searchTimer.Start();
            }
        }

        #region dispose

        public void Dispose() {
            if (!_disposed) {
                _disposed = true;

                if (_searchTimer != null) {
                    _searchTimer.Stop();
                    _searchTimer.Dispose();
                    _searchTimer = null;
                }
            }
        }

        ~TextSearchTimer() {
            Dispose();
        }
        #endregion dispose

        #region private fields
        private Action<string> _searchMethod;
        private string _entrySymbols;
        private Timer _searchTimer;
        private static int _timeDelay = 1000;
        private static int _numberSymbolsDelay = 0;
        private bool _disposed;
        #endregion private fields
    }
}
