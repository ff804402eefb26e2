/*
 * Models files and folders as a relative path below a root chosen per PfadType, resolved to an
 * absolute path on each access. Folders can nest, so RelativerPfad walks the parent chain.
 * AbsoluterPfad combines it with the root from AktuelleWurzel, which for Settingsabhaengig reads
 * the network settings from the ini file every time. Subclasses supply the file- or
 * folder-specific creation and copy steps. With erstellen set, each read of AbsoluterPfad also
 * creates the folder it needs.
 */
using System;
using System.IO;

namespace WelleNex.FileUtility
{
    /// <summary>
    ///     Woran sich der Pfad einer Datei oder eines Ordners festmacht
    /// </summary>
    public enum PfadType
    {
        /// <summary>Hauptordner des Mandanten (Pfad.Root)</summary>
        KbOnlineAbhaengig,
        /// <summary>Hauptordner, den das Programm mit KingNotes teilt (Pfad.Root)</summary>
        ImmerKnRoot,
        /// <summary>Programmordner (Pfad.AppRoot), unabhängig vom Mandanten</summary>
        ImmerRoot,
        /// <summary>Einstellungen von KingNotes (Pfad.Root)</summary>
        KingNotesSettings,
        /// <summary>Netzwerkpfad aus settings.ini [Network] Path, wenn InUse = 1, sonst Pfad.Root</summary>
        Settingsabhaengig,
        /// <summary>Lokal beim Programm (Pfad.AppRoot)</summary>
        Nichts
    }

    /// <summary>
    ///     Eine Datei oder ein Ordner, relativ zu einer Wurzel, die sich nach dem PfadType richtet
    /// </summary>
    public abstract class Pfad
    {
        /// <summary>
        /// Shared by every Pfad. While it is null, Root falls back to AppRoot.
        /// </summary>
        private static string _root;
        private readonly Ordner _ordner;
        private readonly bool _erstellen;

        protected Pfad(Ordner ordner, string name, PfadType pfadType, bool erstellen)
        {
            _ordner = ordner;
            Name = name;
            PfadType = pfadType;
            _erstellen = erstellen;
        }

        public static string AppRoot
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        ///     Hauptordner der Daten: der Programmordner oder der Ordner des gewählten Mandanten
        /// </summary>
        public static string Root
        {
            get { return _root ?? AppRoot; }
            set { _root = value; }
        }

        public string Name { get; private set; }

        public PfadType PfadType { get; private set; }

        public string RelativerPfad
        {
            // A folder "Dateien" holding "a.txt" gives "Dateien\a.txt". A top-level entry is just
            // its name.
            get { return _ordner == null ? Name : Path.Combine(_ordner.RelativerPfad, Name); }
        }

        public string AbsoluterPfad
        {
            get
            {
                var pfad = GetPathWithAnotherRoot(AktuelleWurzel());
                // This runs on every read of the property, so Exists and CopyFrom also create the
                // folder when erstellen is set.
                if (_erstellen)
                {
                    Erstellen(pfad);
                }
                return pfad;
            }
        }

        public string GetPathWithAnotherRoot(string root)
        {
            return Path.Combine(root, RelativerPfad);
        }

        public bool IsNetworkDependent()
        {
            return PfadType == PfadType.Settingsabhaengig;
        }

        /// <summary>
        ///     Kopiert die Datei oder den Ordner aus einer anderen Wurzel (alte Installation oder Mandant) an den aktuellen Ort
        /// </summary>
        public void CopyFrom(string rootOldPath, string mandantenPath, string customName = null)
        {
            // A given mandantenPath takes precedence over rootOldPath. The same relative path is
            // used under whichever root is picked.
            var quelle = GetPathWithAnotherRoot(mandantenPath ?? rootOldPath);
            // With customName, the copy lands in the same target folder under the new name.
            var ziel = customName == null ? AbsoluterPfad : Path.Combine(Path.GetDirectoryName(AbsoluterPfad), customName);
            Kopieren(quelle, ziel);
        }

        public abstract bool Exists();

        protected abstract void Erstellen(string pfad);

        protected abstract void Kopieren(string quelle, string ziel);

        private string AktuelleWurzel()
        {
            switch (PfadType)
            {
                case PfadType.ImmerRoot:
                case PfadType.Nichts:
                    return AppRoot;
                case PfadType.Settingsabhaengig:
                    var settings = new IniReader(Paths.SettingsDatei.AbsoluterPfad);
                    var netzwerkPfad = settings.GetSetting("Network", "Path");
                    // The network path is used only when InUse is exactly "1" and Path is
                    // non-empty. Otherwise, including when the settings file is missing, Root is
                    // used.
                    return settings.GetSetting("Network", "InUse") == "1" && netzwerkPfad != "" ? netzwerkPfad : Root;
                // KbOnlineAbhaengig, ImmerKnRoot and KingNotesSettings all resolve against Root.
                default:
                    return Root;
            }
        }
    }

    public class Ordner : Pfad
    {
        public Ordner(string name, PfadType pfadType, bool erstellen) : base(null, name, pfadType, erstellen)
        {
        }

        /// <summary>
        /// A child folder takes the parent's PfadType, so it resolves against the same root.
        /// </summary>
        public Ordner(Ordner ordner, string name, bool erstellen) : base(ordner, name, ordner.PfadType, erstellen)
        {
        }

        public override bool Exists()
        {
            return Directory.Exists(AbsoluterPfad);
        }

        public void Create()
        {
            Directory.CreateDirectory(AbsoluterPfad);
        }

        public void Delete()
        {
            // The true argument deletes all contents recursively.
            Directory.Delete(AbsoluterPfad, true);
        }

        protected override void Erstellen(string pfad)
        {
            Directory.CreateDirectory(pfad);
        }

        protected override void Kopieren(string quelle, string ziel)
        {
            DirectoryCopy.Copy(quelle, ziel, true);
        }
    }

    public class Datei : Pfad
    {
        public Datei(string name, PfadType pfadType, bool erstellen) : base(null, name, pfadType, erstellen)
        {
        }

        public Datei(Ordner ordner, string name, bool erstellen) : base(ordner, name, ordner.PfadType, erstellen)
        {
        }

        /// <summary>
        /// Lets a file resolve against a different root than its folder's PfadType would give.
        /// </summary>
        public Datei(Ordner ordner, string name, PfadType pfadType, bool erstellen) : base(ordner, name, pfadType, erstellen)
        {
        }

        public override bool Exists()
        {
            return File.Exists(AbsoluterPfad);
        }

        protected override void Erstellen(string pfad)
        {
            // For a file, only the containing directory is created, never the file itself.
            Directory.CreateDirectory(Path.GetDirectoryName(pfad));
        }

        protected override void Kopieren(string quelle, string ziel)
        {
            // Overwrites an existing target file.
            File.Copy(quelle, ziel, true);
        }
    }
}
