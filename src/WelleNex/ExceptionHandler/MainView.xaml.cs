/*
 * A modal dialog that shows an exception text and lets the user fill in a description, sender name
 * and sender email before choosing to send. The name and email boxes start with the company name
 * and company email from Settings.Instance. The public properties read and write the text boxes
 * directly, so a caller can read what the user typed after ShowDialog returns.
 */
using System.Windows;
using WelleNex.Einstellungen;
using WelleNex.Extensions;

namespace WelleNex.ExceptionHandler
{
    public partial class MainView : WellenexWindow
    {
        #region Fields

        public string ExceptionMessage { get; set; }

        public string Beschreibung
        {
            get { return TextBoxBeschreibung.Text; }
            set { TextBoxBeschreibung.Text = value; }
        }
        public string SenderName
        {
            get { return TextBoxName.Text; }
            set { TextBoxName.Text = value; }
        }

        public new bool? DialogResult
        {
            get { return base.DialogResult; }
            set { base.DialogResult = value; }
        }

        public string SenderAddress
        {
            get { return TextBoxEmail.Text; }
            set { TextBoxEmail.Text = value; }
        }

        #endregion

        #region Constructor - Destructor

        public MainView(string exceptionText)
        {
            InitializeComponent();
            // ExceptionMessage keeps the constructor text; later edits in TextBoxException do not
            // change it.
            ExceptionMessage = exceptionText;
            TextBoxException.Text = ExceptionMessage;
            TextBoxName.Text = Settings.Instance.Firma;
            TextBoxEmail.Text = Settings.Instance.FirmenEmail;
        }

        #endregion

        #region Methods

        private void ButtonSend_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true makes ShowDialog return true, which tells the caller
            // that the user chose to send.
            DialogResult = true;
            Close();
        }

        #endregion
    }
}
