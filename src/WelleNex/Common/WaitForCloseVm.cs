using System;
using System.Diagnostics;
using System.Windows.Threading;
using WelleNex.FileUtility;

namespace WelleNex.Common
{
    /// <summary>
    ///     Beendet das Programm oder startet es neu, sobald kein Worker mehr Dokumente speichert; so lange zeigt
    ///     WaitForClose seinen Fortschrittsbalken
    /// </summary>
    public class WaitForCloseVm
    {
        public enum ShutdownType
        {
            Shutdown,
            Restart
        }

        private readonly Dispatcher _dispatcher;

        public WaitForCloseVm()
        {
            _dispatcher = Dispatcher.CurrentDispatcher;
            BackgroundWorkerHandler.Subscribe(WorkerActiveChanged);
            // falls der letzte Worker schon fertig ist
            WorkerActiveChanged();
        }

        public ShutdownType Type { get; set; }

        /// <summary>
        ///     Wartet in WaitForClose, solange gespeichert wird; dann löscht es die temporären Kopien und beendet das
        ///     Programm oder startet es neu
        /// </summary>
        public static void Beenden(ShutdownType type)
        {
            if (BackgroundWorkerHandler.IsAnyWorkerActive)
            {
                new WaitForClose(type).ShowDialog();
                return;
            }
            CopyFileToTempHandler.CleanTemporaryPaths();
            DruckVorlagenToTempHandler.CleanTemporaryPaths();
            if (type == ShutdownType.Restart)
            {
                Process.Start(Paths.SolvoZoDatei.AbsoluterPfad);
            }
            Environment.Exit(0);
        }

        /// <summary>
        ///     Kommt auch vom Thread eines Workers: geprüft wird auf dem Thread der Oberfläche
        /// </summary>
        private void WorkerActiveChanged()
        {
            _dispatcher.BeginInvoke(new Action(() =>
            {
                if (!BackgroundWorkerHandler.IsAnyWorkerActive)
                {
                    Beenden(Type);
                }
            }));
        }
    }
}
