/*
 * Its (int, string) signature lets BackgroundWorker.ReportProgress subscribe directly, with the
 * message becoming UserState.
 */
namespace GUI.Import
{
    public class ProgressEventHandlers
    {
        public delegate void ShowExportProgress(int progressPercentage, string message);
    }
}
