using System;
using System.Windows;
using System.Windows.Threading;
using WelleNex.Common;
using WelleNex.DbModel.DBUpdate;
using WelleNex.Einstellungen;
using WelleNex.Einstellungen.SubEinstellungen;
using WelleNex.ExceptionHandler;
using WelleNex.Mirage;

namespace WelleNex
{
    /// <summary>
    ///     Das Programm. Start: Fehler an den Handler, Lizenzprüfung, Mandant, Datenbank, Land und Kultur aus den
    ///     Einstellungen, Splash, Startfenster. Es endet nur über App.Shutdown().
    /// </summary>
    public partial class App : Application
    {
        private bool _gestartet;

        /// <summary>
        ///     Beendet das Programm: wartet, bis die Dokumente gespeichert sind, und löscht die temporären Kopien
        /// </summary>
        public static new void Shutdown()
        {
            WaitForCloseVm.Beenden(WaitForCloseVm.ShutdownType.Shutdown);
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Handler.FensterAnzeigen = true;
            AppDomain.CurrentDomain.UnhandledException += (o, args) =>
                Handler.HandleException("WelleNex.App", (Exception)args.ExceptionObject, true);

            // Lizenz: weiter nur ohne Fenster (gekaufte Lizenz) oder mit "Weiter testen" der Testversion
            var mirage = new MirageStart();
            if (mirage.IsToShow && mirage.ShowDialog() != true)
            {
                Shutdown();
                return;
            }

            if (MandantenStart.Instance.Open && MandantenStart.Instance.ShowDialog() != true)
            {
                Shutdown();
                return;
            }

            DatenbankStart.Ausfuehren();

            CommonCode.ApplicationCountrySetting = CommonCode.GetCountrySetting(Settings.Instance.FirmenLand);
            CommonCode.SetCurrentCulture(CommonCode.ApplicationCountrySetting.CultureName);

            Common.SplashScreen.Splasher.ShowSplash();
            Start.Instance.Show();
            _gestartet = true;
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Handler.HandleException("WelleNex.App", e.Exception, true);
            e.Handled = true;
            // ein Fehler vor dem Startfenster lässt kein Fenster offen: dann endet das Programm
            if (!_gestartet)
            {
                Shutdown();
            }
        }
    }
}
