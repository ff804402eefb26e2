using System;

namespace WelleNex.Wizard
{
    /// <summary>
    ///     Die Vorschau eines Dokuments in einem eigenen Fenster (Wizard: Öffnen); nach dem Schließen gibt Instance ein neues
    /// </summary>
    public partial class DokumentEinzelnView
    {
        private static DokumentEinzelnView _instance;

        private DokumentEinzelnView()
        {
            InitializeComponent();
        }

        public static DokumentEinzelnView Instance
        {
            get { return _instance ?? (_instance = new DokumentEinzelnView()); }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            _instance = null;
        }
    }
}
