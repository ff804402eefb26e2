/*
 * Builds dated ZIP backups of the application's data and restores chosen parts of such an archive.
 * For a backup, fixed lists of folders and files are copied into a fresh temp folder, network
 * folders of network clients are added, and the temp folder is zipped and then deleted. A restore
 * first extracts an archive to RestoreTempOrdner and builds a list of
 * BackupAndRestoreInstructionEntry items from the settings files found there. Restore then runs
 * the entries, and each one copies from that extracted folder, so RestorePreperation must run
 * first. Optimize compacts a Jet database file in place.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using JRO;
using WelleNex._Resources.Languages;
using WelleNex.Einstellungen;
using WelleNex.FileUtility;

namespace WelleNex.Backup
{
    public static class Backup
    {
        /// <summary>
        /// Only the current day goes into the name, so every backup made on one day targets the
        /// same file, and a later run on that day replaces it.
        /// </summary>
        public static string BackupFileName { get { return "WelleNex-Sicherung_" + DateTime.Now.ToString("yyyy_MM_dd") + ".zip"; } }

        private static string GetZipPath(string folderPath)
        {
            return Path.Combine(folderPath, BackupFileName);
        }

        /// <summary>
        /// Checks only today's name, so an archive from an earlier day counts as absent.
        /// </summary>
        public static bool DoesBackupExist(string targetFolder)
        {
            return File.Exists(GetZipPath(targetFolder));
        }




        /// <summary>
        /// Name of the second archive, built in the same daily pattern as BackupFileName, so the
        /// two archives can share a target folder.
        /// </summary>
        public static string knBackupFileName { get { return "KingNotes-Sicherung_" + DateTime.Now.ToString("yyyy_MM_dd") + ".zip"; } }

        private static string knGetZipPath(string knFolderPath)
        {
            return Path.Combine(knFolderPath, knBackupFileName);
        }

        public static bool knDoesBackupExist(string knTargetFolder)
        {
            return File.Exists(knGetZipPath(knTargetFolder));
        }


        

        /// <summary>
        /// Switches Pfad.Root to the application root so every AbsoluterPfad below resolves there,
        /// and puts the old root back at the end. The temp folder is deleted and recreated first,
        /// so nothing left from an earlier run reaches the archive. Sources that do not exist are
        /// skipped. Each copied item keeps its position relative to the root, re-rooted under the
        /// temp folder.
        /// </summary>
        private static void CopyWelleNexFoldersAndFilesToBackupTempOrdner(Ordner[] wechselOrdner, Datei[] wechselDatei, Ordner BUTempPath)
        {
            string oldRoot = Pfad.Root;
            Pfad.Root = Pfad.AppRoot;

            if (BUTempPath.Exists())
            {
                BUTempPath.Delete();
            }

            BUTempPath.Create();

            var tempPath = BUTempPath.AbsoluterPfad;

            foreach (Ordner ordner in wechselOrdner)
            {
                var ordnerPath = ordner.AbsoluterPfad;
                if (Directory.Exists(ordnerPath))
                {
                    DirectoryCopy.Copy(ordnerPath, ordner.GetPathWithAnotherRoot(tempPath), true);
                }
            }

            foreach (Datei s in wechselDatei)
            {
                var filePath = s.AbsoluterPfad;
                if (File.Exists(filePath))
                {
                    File.Copy(filePath, s.GetPathWithAnotherRoot(tempPath), true);
                }
            }

            Pfad.Root = oldRoot;
        }

        /// <summary>
        /// The main archive is always written; the second one is written only when mitKingNotes is
        /// true, into the same target folder.
        /// </summary>
        public static void DoBackup(string targetFolder, bool mitKingNotes)
        {
            KbBackup(targetFolder);
            if (mitKingNotes)
            {
                KnBackup(targetFolder);
            }
        }
        public static void KbBackup(string kbTargetFolder)
        {
            // Fills BackupTempOrdner with the folders and files from the folders and files arrays
            // before client network data is added.
            CopyWelleNexFoldersAndFilesToBackupTempOrdner(folders, files, Paths.BackupTempOrdner);

            var zipPath = GetZipPath(kbTargetFolder);
            
            foreach (Mandant man in StaticMandantenListe.Mandanten)
            {
                // Only clients whose Netzwerk value is exactly "1" have network data added; all
                // others are covered by the copied MandantenOrdner.
                if (man.Netzwerk != "1") continue;

                var mandantenName = Mandant.ConvertMandantenNummerToInternerName(man.Nummer);

                string mandantenPath = Path.Combine(Paths.MandantenOrdner.AbsoluterPfad, man.Nummer);
                // Creates the client's folder if it is missing before its settings file is read
                // from it.
                CreateFolderIfNotExists(mandantenPath);
                string mandantenSettingsPath = Path.Combine(mandantenPath, Paths.SettingsDatei.Name);
                var iniReader = new IniReader(mandantenSettingsPath);
                string networkPath = iniReader.GetSetting("Network", "Path");



                // Pfad.Root has been restored at this point, so the temp folder is located with
                // GetPathWithAnotherRoot(Pfad.AppRoot), the root it was filled under. The
                // "network" plus internal name folder is the one DoCopyOfTypeMandanten looks for
                // after extraction.
                string networkZipPath = Path.Combine(Paths.BackupTempOrdner.GetPathWithAnotherRoot(Pfad.AppRoot), "network" + mandantenName);

                DirectoryCopy.Copy(networkPath, networkZipPath, true);
            }
            // ZipFile.CreateFromDirectory throws if the archive file exists, so an archive of the
            // same day is removed first.
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }
            ZipFile.CreateFromDirectory(Paths.BackupTempOrdner.GetPathWithAnotherRoot(Pfad.AppRoot), zipPath);
            // Removes the temp folder only after a successful zip; an exception on the way leaves
            // it, and the next run deletes it at the start.
            DeleteDirectory(Paths.BackupTempOrdner.GetPathWithAnotherRoot(Pfad.AppRoot));
        }
        public static void KnBackup(string knTargetFolder)
        {
            // Same flow as KbBackup with the knFolders and knFiles lists and KnBackupTempOrdner,
            // but with no network data added.
            CopyWelleNexFoldersAndFilesToBackupTempOrdner(knFolders, knFiles, Paths.KnBackupTempOrdner);

            var knZipPath = knGetZipPath(knTargetFolder);

            if (File.Exists(knZipPath))
            {
                File.Delete(knZipPath);
            }
            ZipFile.CreateFromDirectory(Paths.KnBackupTempOrdner.GetPathWithAnotherRoot(Pfad.AppRoot), knZipPath);
            DeleteDirectory(Paths.KnBackupTempOrdner.GetPathWithAnotherRoot(Pfad.AppRoot));
        }

        /// <summary>
        /// Deletes a folder tree bottom-up. Attributes are reset to Normal first because
        /// File.Delete fails on read-only files. Once its files and subfolders are gone, each
        /// folder is empty and can be removed non-recursively.
        /// </summary>
        public static void DeleteDirectory(string targetDir)
        {
            string[] files = Directory.GetFiles(targetDir);
            string[] dirs = Directory.GetDirectories(targetDir);

            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                DeleteDirectory(dir);
            }

            Directory.Delete(targetDir, false);
        }

        /// <summary>
        /// Returns null when the archive holds no settings file at its top level or when any step
        /// throws; the exception is logged. Otherwise the list has one Daten entry, one
        /// Druckvorlagen entry and one entry per readable client. The extracted folder is left in
        /// place for DoInstruction.
        /// </summary>
        public static List<BackupAndRestoreInstructionEntry> RestorePreperation(string zipFilePath)
        {
            try
            {
                var back = new List<BackupAndRestoreInstructionEntry>();
                // ZipFile.ExtractToDirectory throws when a file it writes already exists, so the
                // previous extraction is cleared first.
                if (Paths.RestoreTempOrdner.Exists()) Paths.RestoreTempOrdner.Delete();
                ZipFile.ExtractToDirectory(zipFilePath, Paths.RestoreTempOrdner.AbsoluterPfad);
                var tempSettingsPath = Path.Combine(Paths.RestoreTempOrdner.AbsoluterPfad, Paths.SettingsDatei.Name);
                if (!File.Exists(tempSettingsPath)) return null;

                var iniReader = new IniReader(tempSettingsPath);

                // Data are restored to the network only when the backed-up settings mark the
                // network as in use with "1".
                if (iniReader.GetSetting("Network", "InUse") == "1")
                {
                    back.Add(new BackupAndRestoreInstructionEntry(LocationType.Netzwerk, BackupAndRestoreType.Daten));
                }
                else
                {
                    back.Add(new BackupAndRestoreInstructionEntry(LocationType.Lokal, BackupAndRestoreType.Daten));
                }

                back.Add(new BackupAndRestoreInstructionEntry(LocationType.Lokal, BackupAndRestoreType.Druckvorlagen));

                var tempMandantenSettingsPath = Path.Combine(Paths.RestoreTempOrdner.AbsoluterPfad, Paths.MandantenSettingsDatei.Name);
                if(File.Exists(tempMandantenSettingsPath))
                {
                    var iniReader2 = new IniReader(tempMandantenSettingsPath);
                    var counter = iniReader2.GetSetting("General", "Counter");
                    // An empty or missing Counter gives 0 clients. Example: Counter "3" reads
                    // clients 1, 2 and 3 and skips any for which ReadMandant returns null. A value
                    // that is not a number makes int.Parse throw, and the catch below turns that
                    // into null.
                    int mandanten = string.IsNullOrEmpty(counter) ? 0 : int.Parse(counter);

                    for (int i = 1; i <= mandanten; i++)
                    {
                        var man = Mandant.ReadMandant(i, tempMandantenSettingsPath);
                        if (man == null) continue;

                        // The Netzwerk flag of each backed-up client decides whether its entry is
                        // shown as network or local.
                        back.Add(new BackupAndRestoreInstructionEntry(man.Netzwerk == "1" ? LocationType.Netzwerk : LocationType.Lokal, man.Name));
                    }

                }
                return back;
            }
            catch (Exception e)
            {
                Logger.Error(e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Clears the temp folder, then writes only the main archive into BackupOrdner.
        /// </summary>
        private static void DoBackupInTemp()
        {
            var tempPath = Paths.BackupTempOrdner.AbsoluterPfad;
            if (Directory.Exists(tempPath)) Directory.Delete(tempPath, true);
            DoBackup(Paths.BackupOrdner.AbsoluterPfad, false);
        }

        public enum LocationType
        {
            Lokal,
            Netzwerk
        }
        public enum BackupAndRestoreType
        {
            Daten,
            Druckvorlagen,
            Mandant
        }

        /// <summary>
        /// Same as folders but without the two report folders. Data restores use this list, so
        /// reports come back only through a Druckvorlagen entry.
        /// </summary>
        private readonly static Ordner[] foldersWithoutReportOrdner = new[]
        {
            Paths.ArtikelbilderOrdner,
            Paths.DatabaseOrdner,
            Paths.EingangsrechnungenOrdner,
            Paths.MandantenOrdner,
            Paths.NewsletterOrdner,
            Paths.ArtikelOrdner,
            Paths.TeamworkOrdner
        };
        private readonly static Ordner[] folders = new[]
        {
            Paths.ArtikelbilderOrdner,
            Paths.DatabaseOrdner,
            Paths.EingangsrechnungenOrdner,
            Paths.MandantenOrdner,
            Paths.NewsletterOrdner,
            Paths.ArtikelOrdner,
            Paths.ReportsOrdnerNetzwerk,
            Paths.TeamworkOrdner,
            Paths.ReportsOrdnerLokal
        };
        private readonly static Datei[] files = new[]
        {
            Paths.ColumnSettingsDatei,
            Paths.SettingsDatei,
            Paths.MandantenSettingsDatei
        };
        private readonly static Ordner[] knFolders = new[]
        {
            Paths.BriefeOrdner,
            Paths.TextbausteineOrdner,
            Paths.VorlagenOrdner
        };
        private readonly static Datei[] knFiles = new[]
        {
            Paths.BriefdatenDatei
        };

        /// <summary>
        /// One restorable unit of an extracted archive: plain data, print templates, or the network
        /// data of one client, each with a local or network target.
        /// </summary>
        public class BackupAndRestoreInstructionEntry
        {
            /// <summary>
            /// Client entries get their type from this constructor; the other constructor leaves
            /// MandantenName null.
            /// </summary>
            public BackupAndRestoreInstructionEntry(LocationType location, string mandantenName)
            {
                Location = location;
                MandantenName = mandantenName;
                Type = BackupAndRestoreType.Mandant;
            }
            public BackupAndRestoreInstructionEntry(LocationType location, BackupAndRestoreType type)
            {
                Location = location;
                Type = type;
            }
            public LocationType Location { get; private set; }
            public BackupAndRestoreType Type { get; private set; }
            public string MandantenName { get; private set; }

            public bool IsSelected { get; set; }

            private string GetTypeString(BackupAndRestoreType type)
            {
                switch (type)
                {
                    case BackupAndRestoreType.Daten:
                        return Strings.DATEN;
                    case BackupAndRestoreType.Druckvorlagen:
                        return Strings.DRUCKVORLAGEN;
                    case BackupAndRestoreType.Mandant:
                        return string.Format(Strings.MANDANT_X, MandantenName);
                }
                // Reached only for a value outside the enum's three members.
                throw new ArgumentException();
            }

            /// <summary>
            /// For a network target, the network path is read from the settings file inside the
            /// archive, and only network-dependent items are re-rooted onto it. Everything else
            /// goes to its local AbsoluterPfad. Access errors are logged and the item is skipped;
            /// any other exception ends the copy and reaches DoInstruction.
            /// </summary>
            private void DoCopyOfTypeDaten(string fromRoot)
            {
                var tempSettingsPath = Path.Combine(fromRoot, Paths.SettingsDatei.Name);
                string networknameFromFile = "";
                if (Location == LocationType.Netzwerk)
                {
                    networknameFromFile = new IniReader(tempSettingsPath).GetSetting("Network", "Path");
                }
                
                // Folders and files that are not in the archive are skipped, so a partial archive
                // restores only what it contains.
                foreach (var pfad in foldersWithoutReportOrdner.Where(pfad => Directory.Exists(pfad.GetPathWithAnotherRoot(fromRoot))))
                {
                    try
                    {
                        if (Location == LocationType.Lokal)
                        {
                            DirectoryCopy.Copy(pfad.GetPathWithAnotherRoot(fromRoot), pfad.AbsoluterPfad, true);
                        }

                        if (Location == LocationType.Netzwerk)
                        {
                            DirectoryCopy.Copy(pfad.GetPathWithAnotherRoot(fromRoot), pfad.IsNetworkDependent() ? pfad.GetPathWithAnotherRoot(networknameFromFile) : pfad.AbsoluterPfad, true);
                        }
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        Logger.Warning(e.ToString());
                    }
                }
                foreach (Datei pfad in files.Where(pfad => File.Exists(pfad.GetPathWithAnotherRoot(fromRoot))))
                {
                    try
                    {
                        if (Location == LocationType.Lokal)
                        {
                            File.Copy(pfad.GetPathWithAnotherRoot(fromRoot), pfad.AbsoluterPfad, true);
                        }

                        if (Location == LocationType.Netzwerk)
                        {
                            File.Copy(pfad.GetPathWithAnotherRoot(fromRoot), pfad.IsNetworkDependent() ? pfad.GetPathWithAnotherRoot(networknameFromFile) : pfad.AbsoluterPfad, true);
                        }
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        Logger.Warning(e.ToString());
                    }
                }
            }

            private void DoCopyOfTypeDruckvorlagen(string fromRoot)
            {
                // Only the network reports folder is restored here; the local reports folder in
                // the archive is not copied back.
                DirectoryCopy.Copy(Paths.ReportsOrdnerNetzwerk.GetPathWithAnotherRoot(fromRoot), Paths.ReportsOrdnerNetzwerk.AbsoluterPfad, true);
            }

            /// <summary>
            /// Reads the client list from the settings files inside the archive and handles only
            /// the network client whose Name equals MandantenName. That client's network path comes
            /// from its settings file in the archive, and its data folder is the "network" plus
            /// internal name folder that KbBackup wrote. Both paths go to
            /// Settings.Netzwerk.CopyToNetworkPath.
            /// </summary>
            private void DoCopyOfTypeMandanten(string fromRoot)
            {
                var settingsManList = StaticMandantenListe.GetAllMandanten(Paths.SettingsDatei.GetPathWithAnotherRoot(fromRoot), Paths.MandantenSettingsDatei.GetPathWithAnotherRoot(fromRoot));
                foreach (Mandant man in settingsManList)
                {
                    if (man.Netzwerk != "1" || man.Name != MandantenName) continue;

                    var mandantenName = Mandant.ConvertMandantenNummerToInternerName(man.Nummer);
                    
                    var iniReader = new IniReader(Path.Combine(Paths.MandantenOrdner.GetPathWithAnotherRoot(fromRoot), man.Nummer, Paths.SettingsDatei.Name));
                    string sourcePath = iniReader.GetSetting("Network", "Path");
                    string destPath = Path.Combine(fromRoot, "network" + mandantenName);
                    Settings.Netzwerk.CopyToNetworkPath(sourcePath, destPath);
                }
            }


            /// <summary>
            /// Every exception is logged and rethrown, so Restore stops at the first failing entry.
            /// </summary>
            public void DoInstruction()
            {
                try
                {


                    if (Type == BackupAndRestoreType.Daten)
                    {
                        DoCopyOfTypeDaten(Paths.RestoreTempOrdner.AbsoluterPfad);
                    }

                    if (Type == BackupAndRestoreType.Druckvorlagen)
                    {
                        DoCopyOfTypeDruckvorlagen(Paths.RestoreTempOrdner.AbsoluterPfad);
                    }

                    if (Type == BackupAndRestoreType.Mandant)
                    {
                        DoCopyOfTypeMandanten(Paths.RestoreTempOrdner.AbsoluterPfad);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e.ToString());
                    throw;
                }
            }

            private string getLocationString(LocationType lt)
            {
                switch (lt)
                {
                    case LocationType.Lokal:
                        return Strings.LOKAL;
                    case LocationType.Netzwerk:
                        return Strings.NETZWERK;
                }
                throw new ArgumentException();
            }

            public override string ToString()
            {
                return getLocationString(Location) + " - " + GetTypeString(Type);
            }
        }
        /// <summary>
        /// Runs the entries in the given order. Entries that ran before a failure stay applied.
        /// </summary>
        public static void Restore(IEnumerable<BackupAndRestoreInstructionEntry> instructions)
        {
            foreach (var inst in instructions)
            {
                inst.DoInstruction();
            }
        }

        /// <summary>
        /// Compacts the Jet database at path into DatabaseOptimizeTempDatei with JRO and then
        /// copies the result over the original. The temp file is deleted beforehand because
        /// CompactDatabase cannot write to an existing file. File.Delete does not throw when the
        /// file is absent.
        /// </summary>
        public static void Optimize(string path)
        {
            string sourcePath = path;
            string targetPath = Paths.DatabaseOptimizeTempDatei.AbsoluterPfad;

            File.Delete(targetPath);

            string sourceConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sourcePath;
            string targetConString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + targetPath;

            var jro = new JetEngine();
            jro.CompactDatabase(sourceConString, targetConString);

            File.Copy(targetPath, sourcePath, true);
            File.Delete(targetPath);
        }

        /// <summary>
        /// Leaves an existing folder untouched; Directory.CreateDirectory also creates missing
        /// parent folders.
        /// </summary>
        private static void CreateFolderIfNotExists(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

        }

    }
}
