/*
 * Wizard step for the document's address. For an order (DokumentBestellung) the list shows
 * distributors, otherwise customers, and a search box filters it. An entry can be taken by button,
 * by double click or through the contact person dialog; its fields are copied into NewDocument and
 * the preview is refreshed. A separate button checks the document's UID number and shows the
 * result.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WelleNex.Common;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;

namespace WelleNex.Wizard
{
    /// <summary>
    ///     Schritt Kunde (bei einer Bestellung Lieferant): Adresse aus der Liste übernehmen, mit Ansprechpartner, und bearbeiten
    /// </summary>
    public partial class StepCustomerView : UserControl
    {
        private readonly BodyWizardViewModel _viewModel;
        private readonly ListCollectionView _adressen;

        public StepCustomerView(BodyWizardViewModel vm)
        {
            _viewModel = vm;
            DataContext = vm;
            InitializeComponent();
            // The list source is fixed when the view is created, based on the document's type at
            // that moment.
            _adressen = _viewModel.NewDocument is DokumentBestellung
                ? new ListCollectionView(StaticTables.Distributors.Collection)
                : new ListCollectionView(StaticTables.Customers.Collection);
            ListViewAdressen.ItemsSource = _adressen;
        }

        private void TextBoxSuche_TextChanged(object sender, TextChangedEventArgs e)
        {
            var suche = TextBoxSuche.Text.ToLower();
            // Each change of text replaces the filter. The term is lower-cased and matched as a
            // substring of number, names and town joined by spaces, so "wien" finds an entry in
            // "Wien".
            _adressen.Filter = adresse =>
            {
                var kunde = adresse as Customer;
                var lieferant = adresse as Distributor;
                var text = kunde != null
                    ? kunde.Nummer + " " + kunde.Firma + " " + kunde.Vorname + " " + kunde.Nachname + " " + kunde.Ort
                    : lieferant.Nummer + " " + lieferant.Name + " " + lieferant.Ort;
                return text.ToLower().Contains(suche);
            };
        }

        private void ButtonUebernehmen_Click(object sender, RoutedEventArgs e)
        {
            AdresseUebernehmen(ListViewAdressen.SelectedItem);
        }

        private void ListViewAdressen_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            AdresseUebernehmen(ListViewAdressen.SelectedItem);
        }

        private void ButtonAnsprechpartner_Click(object sender, RoutedEventArgs e)
        {
            var kunde = ListViewAdressen.SelectedItem as Customer;
            var lieferant = ListViewAdressen.SelectedItem as Distributor;
            // A result is taken only if the dialog's DialogResult is true. The address used is
            // then the one the dialog returns, not the list entry directly.
            var dialog = _wiAnsprechpartner.Instance;
            if (kunde != null)
            {
                dialog.SetData(kunde);
            }
            else if (lieferant != null)
            {
                dialog.SetData(lieferant);
            }
            else
            {
                // With nothing selected, no dialog opens.
                return;
            }
            dialog.ShowDialog();
            if (dialog.DialogResult)
            {
                AdresseUebernehmen(kunde != null ? (object)dialog.GetDataCustomer() : dialog.GetDataDistributor());
            }
        }

        private void ButtonUidPruefen_Click(object sender, RoutedEventArgs e)
        {
            // Spaces are removed, the first two characters are taken as the country code and the
            // rest as the number. For example, "ATU 1234" becomes "AT" and "U1234". Two characters
            // or fewer count as not verified, with no check made.
            var uid = (_viewModel.NewDocument.UID ?? "").Replace(" ", "");
            var status = uid.Length > 2 ? UIDCheck.VerifyUID(uid.Substring(0, 2), uid.Substring(2)) : UIDStatus.NotVerified;
            // Confirmed is shown as correct and NotVerified as wrong. Any other status is reported
            // as a failed check.
            TextBlockUidStatus.Text = status == UIDStatus.Confirmed
                ? Strings.DIE_ANGEGEBENE_UID_NUMMER_IST_KORREKT
                : status == UIDStatus.NotVerified
                    ? Strings.DIE_ANGEGEBENE_UID_NUMMER_IST_FALSCH
                    : Strings.UEBERPRUEFUNG_DER_UID_NUMMER_FEHLGESCHLAGEN_USW;
        }

        private void AdresseUebernehmen(object adresse)
        {
            var dokument = _viewModel.NewDocument;
            var kunde = adresse as Customer;
            var lieferant = adresse as Distributor;
            if (kunde != null)
            {
                dokument.Customer = kunde;
                // A missing customer number is stored as an empty string.
                dokument.KundeNummer = kunde.Nummer != null ? kunde.Nummer.Value : "";
                dokument.KundeAnrede = kunde.Anrede;
                dokument.KundeTitel = kunde.Titel;
                // Without a company name the person's name is used. It is trimmed so that a
                // missing first or last name leaves no stray space: "" + " " + "Huber" gives
                // "Huber".
                dokument.KundeName = string.IsNullOrEmpty(kunde.Firma) ? (kunde.Vorname + " " + kunde.Nachname).Trim() : kunde.Firma;
                dokument.KontaktPerson = kunde.Kontaktperson;
                dokument.KundeAdresse = kunde.Straße;
                dokument.KundePLZ = kunde.PLZ;
                dokument.KundeOrt = kunde.Ort;
                dokument.KundeLand = kunde.Land;
                dokument.KundeEmail = kunde.Email;
                dokument.KundeTelefon = kunde.TelefonFirma;
                dokument.UID = kunde.UID;
                dokument.LieferAdresse = kunde.LieferAdresse;
                dokument.NotUseMwst = kunde.NotUseMwst;
            }
            else if (lieferant != null)
            {
                // A distributor sets no salutation, title or delivery address, so those document
                // fields keep their earlier values.
                dokument.Distributor = lieferant;
                dokument.KundeNummer = lieferant.Nummer != null ? lieferant.Nummer.Value : "";
                dokument.KundeName = lieferant.Name;
                dokument.KontaktPerson = lieferant.KontaktpersonName;
                dokument.KundeAdresse = lieferant.Straße;
                dokument.KundePLZ = lieferant.PLZ;
                dokument.KundeOrt = lieferant.Ort;
                dokument.KundeLand = lieferant.Land;
                dokument.KundeEmail = lieferant.Email;
                dokument.KundeTelefon = lieferant.TelefonFirma;
                dokument.UID = lieferant.UID;
                dokument.NotUseMwst = lieferant.NotUseMwst;
            }
            else
            {
                return;
            }
            // A new address clears the result of any earlier UID check.
            TextBlockUidStatus.Text = "";
            _viewModel.WizardView.Refresh(dokument);
        }
    }
}
