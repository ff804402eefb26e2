/*
 * Holds the process-wide licence state: an edition type plus enabled, clean, test-active and
 * days-left values for five modules. The edition checks compare Type, but IsOnline first runs
 * SetKbOnline, which hides top-bar buttons, sets module defaults, sets Type to Online and then
 * applies lines from the access-rights file, possibly switching to Plus and hiding content panels.
 * SetGUIInvisible reads the same file on its own and passes each matching line, minus its prefix,
 * to a caller's callback. The UI paths touch WPF elements, so they need existing view instances
 * and the thread that owns them.
 */
using WelleNex.FileUtility;
using WelleNex.Home;
using System;
using System.IO;

namespace WelleNex
{
    public sealed class Credential
    {
        /// <summary>
        /// Callback for SetGUIInvisible; it receives an access-rights line with the given prefix
        /// removed.
        /// </summary>
        public delegate void SetGUIInvisibleDelegate(string name);

        /// <summary>
        /// Volatile so the unlocked first check in Instance sees a fully constructed object.
        /// </summary>
        private static volatile Credential instance;
        private static readonly object syncRoot = new Object();

        private Credential()
        { }

        public static Credential Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once created; the inner
                // check stops two threads that both passed the outer one from creating two
                // instances.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Credential();
                    }
                }
                return instance;
            }
        }

        public CredentialType Type { get; set; }

        public bool Statistik { get; set; }
        public bool StatistikClean { get; set; }
        public bool StatistikTestActive { get; set; }
        public int StatistikDaysLeft { get; set; }
        public bool Lager { get; set; }
        public bool LagerClean { get; set; }
        public bool LagerTestActive { get; set; }
        public int LagerDaysLeft { get; set; }
        public bool Kassenbuch { get; set; }
        public bool KassenbuchClean { get; set; }
        public bool KassenbuchTestActive { get; set; }
        public int KassenbuchDaysLeft { get; set; }
        public bool Ausgaben { get; set; }
        public bool AusgabenClean { get; set; }
        public bool AusgabenTestActive { get; set; }
        public int AusgabenDaysLeft { get; set; }
        public bool Provisionen { get; set; }
        public bool ProvisionenClean { get; set; }
        public bool ProvisionenTestActive { get; set; }
        public int ProvisionenDaysLeft { get; set; }

        public bool IsDemo()
        {
            return Type == CredentialType.Demo;
        }

        public bool IsSmart()
        {
            return Type == CredentialType.Smart;
        }

        public bool IsPlus()
        {
            return Type == CredentialType.Plus;
        }

        public bool IsPremium()
        {
            // Online is counted as Premium here.
            return Type == CredentialType.Premium || Type == CredentialType.Online;
        }

        public bool IsOnline()
        {
            // SetKbOnline runs before the comparison and overwrites Type, so the result reflects
            // the Type it leaves, not the one held before the call; each call also repeats the UI
            // hiding and the file read.
            SetKbOnline();

            return
                Type == CredentialType.Premium;
        }

        private void SetKbOnline()
        {
            TopContentView.Instance.ButtonModuleFreischalten.Visibility = System.Windows.Visibility.Hidden;
            TopContentView.Instance.ButtonChangeMandant.Visibility = System.Windows.Visibility.Hidden;
            TopContentView.Instance.ButtonHandbuch.Visibility = System.Windows.Visibility.Hidden;
            TopContentView.Instance.ButtonBackup.Visibility = System.Windows.Visibility.Hidden;

            // Defaults applied before the file is read; Provisionen is not reset here and keeps
            // its earlier value unless the file enables it.
            Lager = true;
            Statistik = true;
            Kassenbuch = false;
            Ausgaben = false;

            Type = CredentialType.Online;

            // Without the file the defaults stand. Lines must match whole and case-sensitively;
            // unknown lines are ignored, and order does not matter because each line only moves
            // its flag one way.
            if (File.Exists(Paths.AccessRightsDatei.AbsoluterPfad))
            {
                var lineList = File.ReadAllLines(Paths.AccessRightsDatei.AbsoluterPfad);

                foreach (var line in lineList)
                {
                    if (line == "KeinLager")
                        Lager = false;
                    else if (line == "KeineStatistik")
                        Statistik = false;
                    else if (line == "AktiviereKassenbuch")
                        Kassenbuch = true;
                    else if (line == "AktiviereEingangsrechnungen")
                        Ausgaben = true;
                    else if (line == "AktiviereProvisionen")
                        Provisionen = true;
                    else if (line == "AktivierePlusVersion")
                    {
                        // Plus replaces the Online type set above.
                        Type = CredentialType.Plus;
                        ContentView.Instance.StackPanelAuftraege.Visibility = System.Windows.Visibility.Hidden;
                        ContentView.Instance.StackPanelLieferscheine.Visibility = System.Windows.Visibility.Hidden;

                        ContentView.Instance.ButtonNeueRechnungSmart.Visibility = System.Windows.Visibility.Visible;
                        ContentView.Instance.ButtonNeueRechnungPremium.Visibility = System.Windows.Visibility.Hidden;

                        ContentView.Instance.StackPanelGutschriften.Visibility = System.Windows.Visibility.Hidden;
                    }                    
                }
            }
        }

        public static void SetGUIInvisible(string rootNamespace, SetGUIInvisibleDelegate method)
        {
            // Any exception, from file access or from the callback, is swallowed; callbacks
            // already made keep their effect.
            try
            {
                if (File.Exists(Paths.AccessRightsDatei.AbsoluterPfad))
                {
                    var lineList = File.ReadAllLines(Paths.AccessRightsDatei.AbsoluterPfad);

                    var rootNamespaceXaml = "";
                    foreach (var line in lineList)
                    {
                        if (line.StartsWith(rootNamespace))
                        {
                            // Replace removes every occurrence, not only the leading one; prefix
                            // "A." and line "A.B" give "B". An empty rootNamespace matches every
                            // line but makes Replace throw, so the catch ends the loop before any
                            // callback.
                            rootNamespaceXaml = line.Replace(rootNamespace, "");
                            method(rootNamespaceXaml);
                        }
                    }
                }
            }
            catch 
            { }
        }
    }
}
