using Microsoft.Win32;

namespace WelleNex.Common
{
    /// <summary>
    ///     Dateidialoge des Programms
    /// </summary>
    public static class WellenexFileDialog
    {
        /// <summary>
        ///     Fragt nach dem Speicherort einer Datei; null, wenn der Benutzer abbricht
        /// </summary>
        public static string SaveFileDialog(string ordner, string endung, string dateiname, string titel)
        {
            var dialog = new SaveFileDialog
            {
                InitialDirectory = ordner ?? "",
                FileName = dateiname ?? "",
                DefaultExt = endung,
                Filter = endung.ToUpperInvariant() + " (*." + endung + ")|*." + endung,
                Title = titel ?? ""
            };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
