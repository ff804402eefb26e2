/*
 * Checks and activates licences through a COM licence object created from a fixed CLSID, and shows
 * the result as pages in one central content area. The parameterless constructor runs the full
 * startup sequence in DoMirage: register the licence executable, create and configure the object,
 * check the licence file, Prepare it, reject a file bound to another computer, copy module flags
 * into Credential.Instance, then pick a demo or expired page when the main licence code is 0. The
 * bool constructor only creates the object and Prepares the file, which is enough for the
 * activation pages. Those pages call the public Mirage methods, which share lic, ptrReadKey and
 * the module state, and then refresh Credential.Instance.
 */
using WelleNex.ExceptionHandler;
using WelleNex.FileUtility;
using WelleNex._Resources.Languages;
using LicProtector;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;

namespace WelleNex.Mirage
{
    /// <summary>
    /// Interaktionslogik für MirageStart.xaml
    /// </summary>
    public partial class MirageStart : Window
    {
        /// <summary>
        /// Stays true unless MirageCheckDaysLeft finds a non-zero licence code; in that case no
        /// demo or expired page is loaded.
        /// </summary>
        public bool IsToShow = true;
        /// <summary>
        /// Static, so it is shared by all instances. MirageStart(bool) overwrites it, and the
        /// parameterless constructor leaves it unchanged.
        /// </summary>
        public static bool Upgrade { get; private set; }
        /// <summary>
        /// Remaining days of KB2014, filled by MirageCheckDaysLeft and handed to DemoView in the
        /// StartView case.
        /// </summary>
        private int DaysLeft;
        /// <summary>
        /// Status returned by Prepare. MirageCheckLicFileComputer reads it, so Prepare has to run
        /// before that check.
        /// </summary>
        private LPStatusEXE313 FehlerRes;
        /// <summary>
        /// Set only when the expired page is shown. From then on, closing the window shuts the
        /// application down.
        /// </summary>
        private bool _istAbgelaufen;
        private ActivateLicence activatelicence;
        private ActivateModule activatemodule;
        /// <summary>
        /// Main-module serial stored by MirageApplyActivationKey and prefilled into ActivateLicence
        /// by the Upgrade case.
        /// </summary>
        private string activationlicence;
        private DemoView demo;
        private ExpiredView expired;
        /// <summary>
        /// Built by MirageLoadOnlineFehler; the OnlineErrorView case shows the instance built
        /// there.
        /// </summary>
        private OnlineErrorView fehler;
        private LicProtectorEXE313 lic;
        private int licenc;
        public bool mirageactivationdone;
        private string moduleList;
        /// <summary>
        /// BSTR copy of the read key made in MirageApplySecureKey. MirageApplyPrepare converts it
        /// back to a string for Prepare, so the key has to be applied first.
        /// </summary>
        private IntPtr ptrReadKey { get; set; }

        /// <summary>
        /// Full startup path: every licence check runs inside the constructor, and it may pick the
        /// initial page.
        /// </summary>
        public MirageStart()
        {
            InitializeComponent();
            DoMirage();
        }

        /// <summary>
        /// Upgrade path: no executable registration and no module or day checks are done, only
        /// object creation and Prepare.
        /// </summary>
        public MirageStart(bool upgrade)
        {
            InitializeComponent();
            Upgrade = upgrade;
            MirageApplySecureKey();
            MirageApplyPrepare();
        }

        /// <summary>
        /// Each case except OnlineErrorView builds a fresh page and puts it in the central content
        /// control. A name matching no case leaves the current content unchanged.
        /// </summary>
        public void SwitchContent(string view)
        {
            switch (view)
            {
                case "ExpiredView":
                    _istAbgelaufen = true;
                    expired = new ExpiredView();
                    ContentControlCentral.Content = expired;
                    break;

                case "OnlineErrorView":
                    ContentControlCentral.Content = fehler;
                    break;

                case "ActivateModule":

                    activatemodule = new ActivateModule();
                    ContentControlCentral.Content = activatemodule;
                    break;

                case "ActivateLicence":

                    activatelicence = new ActivateLicence();
                    ContentControlCentral.Content = activatelicence;
                    break;

                // Same page as ActivateLicence, but with the serial stored by
                // MirageApplyActivationKey already filled in.
                case "Upgrade":

                    activatelicence = new ActivateLicence
                    {
                        SerienNummer = activationlicence
                    };
                    ContentControlCentral.Content = activatelicence;
                    break;

                case "StartView":

                    // DemoDaysLeft has to be set before WieLangeNochTesten runs, since the page is
                    // built from DaysLeft.
                    demo = new DemoView
                    {
                        DemoDaysLeft = DaysLeft
                    };
                    demo.WieLangeNochTesten();
                    ContentControlCentral.Content = demo;

                    break;
            }
        }

        /// <summary>
        /// The order matters. The object has to exist before Prepare, Prepare sets the status read
        /// by the computer check, and the module check sets CommonCode.LizenzCode, which the day
        /// check reads. An exception escaping a step is shown with its full text in a message box.
        /// </summary>
        private void DoMirage()
        {
            try
            {
                MirageApplyRegisterExe();
                MirageApplySecureKey();
                MirageCheckLicFileExists();
                MirageApplyPrepare();
                MirageCheckLicFileComputer();
                MirageCheckModuleList();
                MirageCheckDaysLeft();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the licence executable with /regserver and waits for it to exit, before the COM
        /// object is created from its CLSID.
        /// </summary>
        private void MirageApplyRegisterExe()
        {
            // If the executable is missing, the user gets its name and the download page, and
            // shutdown is requested.
            if (!Paths.LicProtectorDatei.Exists())
            {
                MessageBox.Show(Paths.LicProtectorDatei.Name + Strings.X_NICHT_GEFUNDEN);
                CommonCode.OpenLink("http://www.vendor.example/handbuch/weitere-downloads/index.html");
                App.Shutdown();
            }
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    FileName = Paths.LicProtectorDatei.AbsoluterPfad,
                    CreateNoWindow = false,
                    UseShellExecute = false,
                    Arguments = " /regserver"
                };
                using (Process exeProcess = Process.Start(startInfo))
                {
                    exeProcess.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageApplyRegisterExe", ex, true);
            }
        }

        /// <summary>
        /// Builds the read key into a read-only SecureString, creates the licence object from its
        /// CLSID and sets its language and register-dialog options, then keeps the key as a BSTR
        /// pointer for Prepare.
        /// </summary>
        private void MirageApplySecureKey()
        {
            try
            {
                SecureString readKey = new SecureString();
                foreach (char keyChar in "READ_KEY_PLACEHOLDER")
                {
                    readKey.AppendChar(keyChar);
                }
                readKey.MakeReadOnly();
                lic = (LicProtectorEXE313)Activator.CreateInstance(System.Type.GetTypeFromCLSID(new System.Guid("AFD2E3DB-4E5D-47DA-967E-F289D1B2C488")));

                lic.SecurityLevel = 0;
                lic.SetLanguage("1");
                lic.SetRegisterLanguages("");
                lic.CheckSysdateChanged = false;
                lic.SetRegisterLicTransfer(false, "", "");
                lic.SetRegisterSettings("", true, true, "WelleNex GmbH", "WelleNex 2014", true, false, "", "", false, "", false, "", "", 0, "https://shop.vendor.example/", "http://www.vendor.example/handbuch/aktivieren/index.html", "logo.png", 1, 0, "office@vendor.example", false);
                ptrReadKey = Marshal.SecureStringToBSTR(readKey);
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageApplySecureKey", ex, true);
            }
        }

        private void MirageCheckLicFileExists()
        {
            try
            {
                // A missing licence file leads to a message naming the full path, the download
                // page and a shutdown request.
                if (!File.Exists(Paths.MirageLicDatei.AbsoluterPfad))
                {
                    MessageBox.Show(Strings.DIE_DATEI + Paths.MirageLicDatei.AbsoluterPfad + Strings.IST_NICHT_VORHANDEN);
                    CommonCode.OpenLink("http://www.vendor.example/handbuch/weitere-downloads/index.html");
                    App.Shutdown();
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageCheckLicFileExists", ex, true);
            }
        }

        private void MirageApplyPrepare()
        {
            try
            {
                // Tests the ReadOnly bit of the file attributes. Prepare runs only when the bit is
                // clear, and a read-only file gets a message and a shutdown request instead.
                if ((File.GetAttributes(Paths.MirageLicDatei.AbsoluterPfad) & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                {
                    FehlerRes = lic.Prepare(Paths.MirageLicDatei.AbsoluterPfad, Marshal.PtrToStringBSTR(ptrReadKey));
                }
                else
                {
                    MessageBox.Show(Strings.DIE_DATEI + Paths.MirageLicDatei.AbsoluterPfad + Strings.IST_SCHREIBGESCHUETZT_BITTE_ENTFERNEN_USW);
                    App.Shutdown();
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageApplyPrepare", ex, true);
            }
        }

        /// <summary>
        /// Relies on FehlerRes from MirageApplyPrepare. Only lpInvalidInstCode triggers the message
        /// and shutdown; other statuses pass silently.
        /// </summary>
        private void MirageCheckLicFileComputer()
        {
            try
            {
                if (FehlerRes == LPStatusEXE313.lpInvalidInstCode)
                {
                    MessageBox.Show(Strings.DIE_DATEI + Paths.MirageLicDatei.AbsoluterPfad + Strings.IST_VON_ANDEREM_COMPUTER);
                    CommonCode.OpenLink("http://www.vendor.example/handbuch/weitere-downloads/index.html");
                    App.Shutdown();
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageCheckLicFileComputer", ex, true);
            }
        }

        /// <summary>
        /// Public so that activation methods can re-run it and Credential.Instance reflects newly
        /// applied keys. The module list has to contain KB2014. Its licence count becomes
        /// CommonCode.LizenzCode and, via an enum cast, the credential type: a count of 0 maps to
        /// the CredentialType member with value 0.
        /// </summary>
        public void MirageCheckModuleList()
        {
            try
            {
                moduleList = lic.GetModuleList(false, false);
                if (moduleList == null)
                {
                    MessageBox.Show(Strings.FALSCHE_MODULLISTE_IN_DER_LIZENZDATEI);
                    CommonCode.OpenLink("http://www.vendor.example/handbuch/weitere-downloads/index.html");
                    App.Shutdown();
                }

                if (!moduleList.Contains("KB2014"))
                {
                    MessageBox.Show(Strings.FALSCHE_MODULLISTE_IN_DER_LIZENZDATEI);
                    CommonCode.OpenLink("http://www.vendor.example/handbuch/weitere-downloads/index.html");
                    App.Shutdown();
                }
                licenc = lic.TotalLicences("KB2014");
                CommonCode.LizenzCode = licenc;
                Credential.Instance.Type = (CredentialType)Enum.ToObject(typeof(CredentialType), licenc);
                //"zuMo" module

                Credential.Instance.Statistik = lic.TotalLicences("ZUMO01") == 1;
                Credential.Instance.StatistikClean = lic.GetVal("ZUMO01", "EXO").Contains("1899-12-30");
                Credential.Instance.StatistikDaysLeft = lic.RemainingDays("ZUMO01");
                // Example: DMO "true" with 12 days left gives true; 0 or 31 days give false.
                Credential.Instance.StatistikTestActive = lic.GetVal("ZUMO01", "DMO").Contains("true") &&
                    Credential.Instance.StatistikDaysLeft > 0 && Credential.Instance.StatistikDaysLeft < 31;
                //zuMo2
                Credential.Instance.Lager = lic.TotalLicences("ZUMO02") == 1;
                Credential.Instance.LagerClean = lic.GetVal("ZUMO02", "EXO").Contains("1899-12-30");
                Credential.Instance.LagerDaysLeft = lic.RemainingDays("ZUMO02");
                Credential.Instance.LagerTestActive = lic.GetVal("ZUMO02", "DMO").Contains("true") &&
                Credential.Instance.LagerDaysLeft > 0 && Credential.Instance.LagerDaysLeft < 31;
                //zuMo3
                Credential.Instance.Kassenbuch = lic.TotalLicences("ZUMO03") == 1;
                Credential.Instance.KassenbuchClean = lic.GetVal("ZUMO03", "EXO").Contains("1899-12-30");
                Credential.Instance.KassenbuchDaysLeft = lic.RemainingDays("ZUMO03");
                Credential.Instance.KassenbuchTestActive = lic.GetVal("ZUMO03", "DMO").Contains("true") &&
                Credential.Instance.KassenbuchDaysLeft > 0 && Credential.Instance.KassenbuchDaysLeft < 31;
                //zuMo4
                Credential.Instance.Ausgaben = lic.TotalLicences("ZUMO04") == 1;
                Credential.Instance.AusgabenClean = lic.GetVal("ZUMO04", "EXO").Contains("1899-12-30");
                Credential.Instance.AusgabenDaysLeft = lic.RemainingDays("ZUMO04");
                Credential.Instance.AusgabenTestActive = lic.GetVal("ZUMO04", "DMO").Contains("true") &&
                Credential.Instance.AusgabenDaysLeft > 0 && Credential.Instance.AusgabenDaysLeft < 31;
                //zuMo5
                Credential.Instance.Provisionen = lic.TotalLicences("ZUMO05") == 1;
                Credential.Instance.ProvisionenClean = lic.GetVal("ZUMO05", "EXO").Contains("1899-12-30");
                Credential.Instance.ProvisionenDaysLeft = lic.RemainingDays("ZUMO05");
                Credential.Instance.ProvisionenTestActive = lic.GetVal("ZUMO05", "DMO").Contains("true") &&
                Credential.Instance.ProvisionenDaysLeft > 0 && Credential.Instance.ProvisionenDaysLeft < 31;
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageCheckModuleList", ex, true);
            }
        }

        /// <summary>
        /// Applies only when LizenzCode is 0. If EXO equals the marker, ValidatesYes runs before
        /// the days are read. Example: 1 to 30 days shows StartView, while 0 or 45 shows
        /// ExpiredView. Exceptions go to a message box instead of the handler.
        /// </summary>
        private void MirageCheckDaysLeft()
        {
            try
            {
                if (CommonCode.LizenzCode == 0)
                {
                    string tmp = lic.GetVal("KB2014", "EXO");
                    if (tmp == "1899-12-30")
                    {
                        lic.ValidatesYes("KB2014");
                    }
                    DaysLeft = lic.RemainingDays("KB2014");
                    if (DaysLeft > 0 && DaysLeft <= 30)
                    {
                        this.SwitchContent("StartView");
                    }
                    else
                    {
                        this.SwitchContent("ExpiredView");
                    }
                }
                else
                {
                    IsToShow = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Maps activation status codes to error texts and shows the error page for the matched
        /// code. A code not listed still builds fehler, but the central content is left unchanged.
        /// </summary>
        private void MirageLoadOnlineFehler(LPStatusEXE313 iRes)
        {
            fehler = new OnlineErrorView();
            if (iRes == LPStatusEXE313.lpKeyAlreadyUsed)
            {
                fehler.FehlerMsg = string.Format(Strings.DIE_GEWAEHLTE_SERIENNUMMER_WURDE_BEREITS_EINGETRAGEN);
                ContentControlCentral.Content = fehler;
            }

            if (iRes == LPStatusEXE313.lpWebserviceError)
            {
                fehler.FehlerMsg = string.Format(Strings.KEINE_VERBINDUNG_ZU_AKTIVIERUNGSSERVER);
                ContentControlCentral.Content = fehler;
            }

            if (iRes == (LPStatusEXE313)3009)
            {
                fehler.FehlerMsg = "Reading from database failed";
                ContentControlCentral.Content = fehler;
            }

            if (iRes == (LPStatusEXE313)3010)
            {
                fehler.FehlerMsg = string.Format(Strings.SERIENNUMMER_WURDE_ZU_OFT_AKTIVIERT);
                ContentControlCentral.Content = fehler;
            }

            if (iRes == (LPStatusEXE313)3014)
            {
                fehler.FehlerMsg = string.Format(Strings.MIRAGE_AKTIVIERUNG_3014);
                ContentControlCentral.Content = fehler;
            }

            if (iRes == (LPStatusEXE313)3018)
            {
                fehler.FehlerMsg = string.Format(Strings.SERIENNUMMER_WURDE_GESPERRT);
                ContentControlCentral.Content = fehler;
            }
        }

        /// <summary>
        /// Opens the licence component's own viewer window.
        /// </summary>
        public void MirageLoadViewer()
        {
            try
            {
                lic.ShowLicViewer();
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.LoadViewer", ex, true);
            }
        }

        /// <summary>
        /// Starts a test for the given module: writes the EXO marker, validates it, sets DMO to
        /// "1", then rereads the module list. activatemodule has to have been built by
        /// SwitchContent("ActivateModule") for the refresh.
        /// </summary>
        public void MirageApplyTest(string ZUMO)
        {
            try
            {
                lic.SetVal(ZUMO, "EXO", "1899-12-30");
                lic.ValidatesYes(ZUMO);
                lic.SetVal(ZUMO, "DMO", "1");
                MirageCheckModuleList();
                activatemodule.InitWhatIsActivated();
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageApplyTest", ex, true);
            }
        }

        public void MirageApplyActivationKey(string key)
        {
            try
            {
                // An invalid key shows an error and stops before anything is applied.
                if (!lic.IsKeyValid(key))
                {
                    MessageBox.Show(Strings.DIE_EINGEGEBENE_SERIENNUMMER_IST_NICHT_KORREKT, Strings.FEHLER);
                    return;
                }
                // A main-module key is not applied here; it is stored and the Upgrade page is
                // shown so that the online registration path handles it.
                if (lic.GetKeyModule(key) == "KB2014")
                {
                    activationlicence = key;
                    this.SwitchContent("Upgrade");
                }
                else
                {
                    // An add-on that already has one licence only produces a notice, and the key
                    // is still applied afterwards.
                    if (lic.TotalLicences(lic.GetKeyModule(key)) == 1)
                    {
                        MessageBox.Show("Das Zusatzmodul " + lic.GetVal(lic.GetKeyModule(key), "MON") + " ist bereits aktiviert.");
                    }
                    lic.ApplyActivationKey(key);
                    MirageCheckModuleList();
                    activatemodule.InitWhatIsActivated();
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageApplyActivationKey", ex, true);
            }
        }

        /// <summary>
        /// Three separate steps: validate the key, require it to belong to KB2014, then register
        /// online. A non-zero registration result shows the matching error page and returns without
        /// applying the key.
        /// </summary>
        public void MirageActivateLicence(string key, string email, string name)
        {
            try
            {
                if (!lic.IsKeyValid(key))
                {
                    MessageBox.Show(Strings.DIE_EINGEGEBENE_SERIENNUMMER_IST_NICHT_KORREKT, Strings.FEHLER);
                    return;
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageCheckSerialCorrect", ex, true);
            }
            try
            {
                if (lic.GetKeyModule(key) != "KB2014")
                {
                    MessageBox.Show(Strings.DIES_IST_KEINE_SERIENNUMMER_FUER_KBX, Strings.FEHLER);
                    return;
                }
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageCheckSerialVersion", ex, true);
            }
            try
            {
                var iRes = lic.WebRegisterExt("SolvoZo", "KB2014", key, email, false, name, "", false);
                if (iRes != 0)
                {
                    MirageLoadOnlineFehler(iRes);
                    return;
                }
                // After a successful registration the key is applied, WST and EXO are written, the
                // SolvoZo executable is started and the process exits with code 0.
                lic.ApplyActivationKey(key);
                lic.SetVal("KB2014", "WST", "2");
                lic.SetVal("KB2014", "EXO", "1899-12-30");
                try
                {
                    // Started in its own try, so a launch failure is handled and Environment.Exit
                    // still runs.
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = Paths.SolvoZoDatei.AbsoluterPfad,
                    };
                    Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                    Handler.HandleException("WelleNex.Mirage.MainView.MirageActivateLicence", ex, true);
                }

                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                Handler.HandleException("WelleNex.Mirage.MainView.MirageActivateLicence", ex, true);
            }
        }

        /// <summary>
        /// Once the expired page has been shown, closing the window shuts the application down, so
        /// the window cannot be dismissed to continue.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_istAbgelaufen == true)
            {
                App.Shutdown();
            }
        }


    }
}
