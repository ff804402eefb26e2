/*
 * Extends BackgroundWorker so that Abort can request cancellation of work already running.
 * OnDoWork records the thread executing the work. Abort acts only once that thread is known.
 */
using System.ComponentModel;
using System.Threading;

namespace WelleNex.DbModel.DBUpdate
{
    public class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread _workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Until DoWork starts, this field is null and Abort does nothing.
            _workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                this.Dispose();
            }
        }

        public void Abort()
        {
            if (_workerThread != null)
            {
                // .NET kennt kein Thread.Abort mehr: die Arbeit wird abgebrochen, sobald sie CancellationPending prüft
                WorkerSupportsCancellation = true;
                CancelAsync();
                // Clearing the field makes a repeated Abort call a no-op.
                _workerThread = null;
            }
        }
    }
}
