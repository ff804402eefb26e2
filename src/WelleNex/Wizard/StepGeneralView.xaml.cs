/*
 * A wizard step view that shares the wizard's view model, copies the document's netto flag and
 * opening and closing texts into its controls, and writes text edits back to the document as they
 * happen. Its handlers refresh the wizard preview from the document. A new document date sets the
 * due date from a configured number of days, and the next dunning date is set to one day after the
 * due date.
 */
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex._Resources.Languages;

namespace WelleNex.Wizard
{
    public partial class StepGeneralView : UserControl
    {
        private readonly BodyWizardViewModel _dataContext;
        /// <summary>
        /// Starts true so that the first call of RbNettoBruttoChanged_Click only clears it and
        /// skips the preview refresh.
        /// </summary>
        private bool _firstTimeRbButton = true;

        public StepGeneralView(BodyWizardViewModel vm)
        {
            _dataContext = vm;
            this.DataContext = _dataContext;
            InitializeComponent();
            RbNetto.IsChecked = !_dataContext.NewDocument.IsBrutto;
            RichTextBoxVortext.Text = _dataContext.NewDocument.Vortext;
            RichTextBoxSchlusstext.Text = _dataContext.NewDocument.Schlusstext;
            // These handlers are attached after the texts are loaded, so loading the texts does
            // not write them back into the document.
            RichTextBoxVortext.TextChanged += (sender, e) => _dataContext.NewDocument.Vortext = RichTextBoxVortext.Text;
            RichTextBoxSchlusstext.TextChanged += (sender, e) => _dataContext.NewDocument.Schlusstext = RichTextBoxSchlusstext.Text;
        }

        private void RefreshPreview(object sender, RoutedEventArgs e)
        {
            _dataContext.WizardView.Refresh(_dataContext.NewDocument);
        }

        private void RbNettoBruttoChanged_Click(object sender, RoutedEventArgs e)
        {
            if (_firstTimeRbButton)
            {
                _firstTimeRbButton = false;
                return;
            }
            _dataContext.WizardView.Refresh(_dataContext.NewDocument);
        }

        private void DatePickerDokumentDatum_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (_dataContext.SelectedDocument != null &&
                e.OldValue == null) return; //Datum von neu angelegtem Dokument machmal falsch
            if (DatePickerDokumentDatum.Value == null) return;

            var oldValue = _dataContext.NewDocument.FaelligkeitsDatum;

            int zeit;
            
            // FaelligkeitZeit is read as a number of days, so a Datum on the 1st with "14" gives a
            // due date on the 15th. If the setting is not an integer or Datum is null, the due
            // date is left as it was.
            if (int.TryParse(Settings.Instance.FaelligkeitZeit, out zeit))
            {
                if(_dataContext.NewDocument.Datum!=null) _dataContext.NewDocument.FaelligkeitsDatum = _dataContext.NewDocument.Datum.Value.AddDays(zeit);  
            }

            // While MahnStatus is above zero, the earlier due date is put back and NextMahnDatum
            // is not changed.
            if (_dataContext.NewDocument.MahnStatus > 0)
            {
                MessageBox.Show(Strings.WENN_DAS_MAHNVERFAHREN_FUER_EIN_DOKUMENT_USW, Strings.WARNUNG);
                _dataContext.NewDocument.FaelligkeitsDatum = oldValue;
                return;
            }

            if (_dataContext.NewDocument.FaelligkeitsDatum != null) _dataContext.NewDocument.NextMahnDatum = _dataContext.NewDocument.FaelligkeitsDatum.Value.AddDays(1);
            else _dataContext.NewDocument.NextMahnDatum = null;
        }

        private void DatePickerFaelligkeitsdatum_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Apart from a cleared picker, this takes NextMahnDatum from the document's
            // FaelligkeitsDatum, not from the picker value.
            if (DatePickerFaelligkeitsdatum.Value == null) return;

            if (_dataContext.NewDocument.FaelligkeitsDatum != null) _dataContext.NewDocument.NextMahnDatum = _dataContext.NewDocument.FaelligkeitsDatum.Value.AddDays(1);
            else _dataContext.NewDocument.NextMahnDatum = null;
        }
    }
}
