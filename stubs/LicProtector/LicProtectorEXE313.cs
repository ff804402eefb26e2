// Stand-in for LicProtector.LicProtectorEXE313 (the LicProtector 3.13 licence COM server): it knows no licence and no module,
// accepts no key, stores nothing and reaches no activation server, so every check of MirageStart refuses.
namespace LicProtector
{
    public class LicProtectorEXE313
    {
        public int SecurityLevel { get; set; }

        public bool CheckSysdateChanged { get; set; }

        public void SetLanguage(string language)
        {
        }

        public void SetRegisterLanguages(string languages)
        {
        }

        public void SetRegisterLicTransfer(bool allowed, string url, string text)
        {
        }

        public void SetRegisterSettings(string url, bool showBuy, bool showRegister, string vendor, string product, bool showVendor,
            bool showCompany, string company, string address, bool showPhone, string phone, bool showFax, string fax, string info,
            int infoType, string shopUrl, string helpUrl, string logo, int logoType, int style, string email, bool showEmail)
        {
        }

        /// <summary>
        /// Gives 0, the success code, and ignores both the licence file and the read key; the real
        /// server opens that licence file with the key here, so in this stub no licence is ever
        /// loaded.
        /// </summary>
        public LPStatusEXE313 Prepare(string licenceFile, string readKey)
        {
            return 0;
        }

        public string GetModuleList(bool withNames, bool onlyActive)
        {
            return "";
        }

        public int TotalLicences(string module)
        {
            return 0;
        }

        public string GetVal(string module, string key)
        {
            return "";
        }

        public void SetVal(string module, string key, string value)
        {
        }

        public int RemainingDays(string module)
        {
            return 0;
        }

        public void ValidatesYes(string module)
        {
        }

        public void ShowLicViewer()
        {
        }

        public bool IsKeyValid(string key)
        {
            return false;
        }

        public string GetKeyModule(string key)
        {
            return "";
        }

        public void ApplyActivationKey(string key)
        {
        }

        public LPStatusEXE313 WebRegisterExt(string program, string module, string key, string email, bool showDialog,
            string name, string info, bool silent)
        {
            return LPStatusEXE313.lpWebserviceError;
        }
    }
}
