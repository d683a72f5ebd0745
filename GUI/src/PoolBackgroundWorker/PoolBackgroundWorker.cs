/*
 * Runs a caller-supplied function on a BackgroundWorker and reports around it through optional
 * callbacks. AddThread creates the worker and wraps it in BackgroundThread, which subscribes to
 * DoWork and RunWorkerCompleted. It starts the work at once and returns the worker so the caller
 * can cancel it. The start callback and the function run inside DoWork, while the end and result
 * callbacks run from the completion handler.
 */
using System.ComponentModel;

namespace GUI.PoolBackgroundWorker
{
    public static class PoolBackgroundWorker
    {
        /// <param name="funk">Функция, которую нужно выполнить в потоке</param>
        /// <param name="result">Обработчик события, когда поток завершит работу
        ///  в котором можно будет получить результат потока</param>
        /// <param name="eventStart">Обработчик события, когда поток начнёт работу</param>
        /// <param name="eventEnd">Обработчик события, когда поток завершит работу</param>
        /// <param name="startValue">
        /// Аргументы с которыми будет вызвана функка указанная в funk
        /// </param>
        /// <returns>Ссылка на поток</returns>
        public static BackgroundWorker AddThread(Funktion funk,
            EventResult result, EventStart eventStart, EventEnd eventEnd, object startValue)
        {
            var worker = new BackgroundWorker();

            var pbw = new BackgroundThread(worker, eventStart, eventEnd, result, funk, startValue);
            pbw.Run();

            return worker;
        }

        private class BackgroundThread
        {
            private readonly BackgroundWorker _worker;

            private EventStart _funkStart;
            private EventEnd _funkEnd;
            private EventResult _result;
            private Funktion _funk;
            private object _value;

            public BackgroundThread(BackgroundWorker worker,
                EventStart eventStart, EventEnd eventEnd, 
                EventResult eventResult, Funktion funktion, object value)
            {
                _worker = worker;
                _funkStart = eventStart;
                _funkEnd = eventEnd;
                _result = eventResult;
                _funk = funktion;
                _value = value;

                // Cancellation is switched on here so that CancelAsync, from the caller or the
                // finalizer, is allowed instead of throwing InvalidOperationException.
                if (_worker != null)
                {
                    _worker.DoWork += _worker_DoWork;
                    _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

                    //возможность отменить обращение к потоку
                    _worker.WorkerSupportsCancellation = true;
                }
            }

            //запустить бэкграунд
            public void Run()
            {
                if (_worker != null)
                {
                    _worker.RunWorkerAsync();
                }
            }

            private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                // A cancelled run fires neither the end nor the result callback, so the caller
                // gets no notice after cancelling.
                if (e.Cancelled)
                    return;

                if (_funkEnd != null)
                    _funkEnd();
                // If the function threw, e.Error is set and reading e.Result would throw, so only
                // the end callback runs.
                if (_result != null && e.Error == null)
                    _result(e.Result);
            }

            private void _worker_DoWork(object sender, DoWorkEventArgs e)
            {
                if (_funkStart != null)
                    _funkStart();
                // Checking for cancellation after the start callback lets a cancel requested
                // meanwhile skip the function, leaving e.Result null.
                if (_funk != null && !_worker.CancellationPending)
                    e.Result = _funk(_value);
                // Marking Cancel even after the function finished makes the completion handler
                // treat the run as cancelled and drop its result.
                if (_worker.CancellationPending)
                    e.Cancel = true;
            }

            ~BackgroundThread()
            {
                if (_worker.IsBusy)
                {
                    _worker.CancelAsync();
                }
                _worker.Dispose();
            }
        }
    }
}
