/*
 * Pairs a success flag with an error message, both set once at construction and read by callers of
 * AccountChecker.
 */
namespace GUI.WPF.Settings.Checks
{
    public class CheckerResult
    {
        public bool Success { get; private set; }

        public string Error { get; private set; }

        public CheckerResult(bool result, string error)
        {
            Success = result;
            Error = error;
        }
    }
}
