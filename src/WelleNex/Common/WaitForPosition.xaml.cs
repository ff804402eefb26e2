/*
 * Window that stays open while the given Dokument reports IsSaving and closes once saving ends.
 * Polling runs on a BackgroundWorker started on load, so the UI thread is not blocked.
 */
using WelleNex.DbModel.TableDescription;
using System.ComponentModel;
using System.Threading;
using System.Windows;

namespace WelleNex.Common
{
    /// <summary>
    /// Interaction logic for WaitForPosition.xaml
    /// </summary>
    public partial class WaitForPosition : Window
    {
        private readonly Dokument _dokument;
        public WaitForPosition(Dokument dokument)
        {
            InitializeComponent();
            _dokument = dokument;
        }

        private void WaitForPosition_OnLoaded(object sender, RoutedEventArgs e)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (o, args) =>
            {
                while (_dokument.IsSaving)
                {
                    // Checks again every 100 ms.
                    Thread.Sleep(100);
                }
            };
            // Raised on the UI thread that started the worker, so Close can be called directly.
            bw.RunWorkerCompleted += (o, args) => Close();
            bw.RunWorkerAsync();
        }
    }
}
