using System;
using System.Windows;
using System.Windows.Threading;

namespace WelleNex.Common.SplashScreen
{
    /// <summary>
    ///     Zeigt beim Start ein Fenster, bis das Startfenster aufgebaut ist
    /// </summary>
    public static class Splasher
    {
        private static Window _splash;

        public static void ShowSplash()
        {
            _splash = new SplashView();
            _splash.Show();
            // zeichnen lassen, bevor der Start weiterläuft
            _splash.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() => { }));
        }

        public static void CloseSplash()
        {
            if (_splash == null)
            {
                return;
            }
            _splash.Close();
            _splash = null;
        }
    }
}
