/*
 * Answers whether an account may be added by calling three delegates supplied by the caller. Two
 * of them return an error message, where null or empty means allowed, and CanAdd and
 * AllwowedAccount wrap that message in a CheckerResult. The third returns a count-based yes or no
 * directly. Dispose sets every delegate to null, so any check called afterwards throws
 * NullReferenceException.
 */
using System;

namespace GUI.WPF.Settings.Checks
{
    public class AccountChecker : IDisposable
    {
        private Func<String> _resolveAdd;
        private Func<String> _canChanged;
        private Func<Boolean> _canAddByCount;

        public AccountChecker(Func<String> resolveAdd, Func<String> canChanged, Func<Boolean> canAddByCount)
        {
            _resolveAdd = resolveAdd;
            _canChanged = canChanged;
            _canAddByCount = canAddByCount;
        }
        /// <summary>
        /// Возвращает можно ли новую учетную запись
        /// </summary>
        public CheckerResult CanAdd()
        {
            var errMsg = _resolveAdd.Invoke();
            // Any non-empty message sets Success to false and is kept as Error.
            Boolean result = String.IsNullOrEmpty(errMsg);
            return new CheckerResult(result, errMsg);
        }

        public bool CanAddByCount()
        {
            return _canAddByCount.Invoke();
        }

        /// <summary>
        /// Возвращает можно ли создать новую учетную запись, в соответствии с лицензией
        /// </summary>
        public CheckerResult AllwowedAccount()
        {
            // Uses the canChanged delegate, not resolveAdd, so this licence check is independent
            // of CanAdd.
            var errMsg = _canChanged.Invoke();
            Boolean result = String.IsNullOrEmpty(errMsg);
            return new CheckerResult(result, errMsg);
        }

        public void Dispose()
        {
            _resolveAdd = null;
            _canChanged = null;
            _canAddByCount = null;
        }
    }
}
