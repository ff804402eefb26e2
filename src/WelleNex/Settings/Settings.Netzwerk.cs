using WelleNex.FileUtility;

namespace WelleNex.Einstellungen
{
    public partial class Settings
    {
        /// <summary>
        ///     Arbeiten am Netzwerkpfad, auf dem die Daten eines Mandanten liegen können
        /// </summary>
        public static class Netzwerk
        {
            /// <summary>
            ///     Kopiert einen Ordner (etwa die Daten aus einer Sicherung) samt Unterordnern auf den Netzwerkpfad
            /// </summary>
            public static void CopyToNetworkPath(string netzwerkPfad, string quellOrdner)
            {
                DirectoryCopy.Copy(quellOrdner, netzwerkPfad, true);
            }
        }
    }
}
