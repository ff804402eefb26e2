/*
 * Wizard step that builds the positions. ProduktUebhernehmen takes the product selected in the
 * filtered list, prices it and adds it to NewDocument as a new position; a grid lets positions be
 * removed. Buttons switch the wizard to the input controls for discount, surcharge and shipping,
 * and for invoices also to payments and repetition. Commission needs a saved invoice position and
 * the matching credential.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;

namespace WelleNex.Wizard
{
    /// <summary>
    ///     Schritt Artikel: Positionen aus der Artikelliste übernehmen (Strg+Enter), bearbeiten und löschen;
    ///     von hier Rabatt, Ab-/Zuschlag, Versandkosten und bei Rechnungen Zahlungen, Wiederholung und Provisionen
    /// </summary>
    public partial class StepProductView : UserControl
    {
        private readonly BodyWizardViewModel _viewModel;
        private readonly ListCollectionView _artikel;

        public StepProductView(BodyWizardViewModel vm)
        {
            _viewModel = vm;
            DataContext = vm;
            InitializeComponent();
            _artikel = new ListCollectionView(StaticTables.Products.Collection);
            ListViewArtikel.ItemsSource = _artikel;
            var istRechnung = vm.NewDocument is DokumentRechnung;
            ButtonAnzahlung.Visibility = istRechnung ? Visibility.Visible : Visibility.Collapsed;
            ButtonWiederholung.Visibility = istRechnung ? Visibility.Visible : Visibility.Collapsed;
            // The commission button needs an invoice and either the Provisionen or the
            // ProvisionenTestActive credential.
            ButtonProvision.Visibility = istRechnung && (Credential.Instance.Provisionen || Credential.Instance.ProvisionenTestActive) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        ///     Der gewählte Artikel wird mit der eingegebenen Menge eine neue Position
        /// </summary>
        public void ProduktUebhernehmen()
        {
            var produkt = ListViewArtikel.SelectedItem as Product;
            if (produkt == null)
            {
                return;
            }
            decimal menge;
            // An empty or unparsable quantity falls back to 1. Parsing uses the current culture's
            // decimal separator.
            if (!decimal.TryParse(TextBoxMenge.Text, out menge))
            {
                menge = 1;
            }

            var dokument = _viewModel.NewDocument;
            var bestellung = dokument is DokumentBestellung;
            // A special price applies only to this product and the document's partner: the
            // distributor on an order, otherwise the customer. A partner ID of 0 never matches, so
            // a document without a partner uses list prices. The first match wins.
            var sonderpreis = StaticTables.ProductPrices.Collection.FirstOrDefault(preis => preis.ID_Product == produkt.ID
                && (bestellung ? preis.ID_Distributor != 0 && preis.ID_Distributor == dokument.ID_Distributor
                               : preis.ID_Customer != 0 && preis.ID_Customer == dokument.ID_Customer));
            // Without a special price, an order uses the purchase price and any other document the
            // sales price.
            var einzelpreis = sonderpreis != null ? sonderpreis.Preis : bestellung ? produkt.PurchasePrice : produkt.SalesPrice;
            // A gross sales list price is made net; for example, 120 at VAT 20 gives 120 / 1.2 =
            // 100. Special prices and purchase prices are used as they are.
            if (sonderpreis == null && !bestellung && produkt.IsBrutto)
            {
                einzelpreis = einzelpreis / (1 + produkt.VAT / 100);
            }

            var position = dokument.NewPosition();
            position.Dokument = dokument;
            position.Product = produkt;
            position.Artikelname = produkt.Name;
            position.Artikelnummer = produkt.CodeNr != null ? produkt.CodeNr.Value : "";
            position.Beschreibung = produkt.Description;
            position.Einheit = produkt.Unit;
            // On a document with NotUseMwst, each new position gets 0 percent VAT.
            position.MwStProzent = dokument.NotUseMwst ? 0 : produkt.VAT;
            position.EinzelpreisNetto = einzelpreis;
            position.Menge = menge;
            // PosIndex is the count before adding, so it is one past the last index.
            // RearrangePositionNumbers then lets the document renumber its positions.
            position.PosIndex = dokument.Positionen.Count;
            dokument.Positionen.Add(position);
            dokument.RearrangePositionNumbers();
            _viewModel.WizardView.Refresh(dokument);
        }

        private void TextBoxSuche_TextChanged(object sender, TextChangedEventArgs e)
        {
            var suche = TextBoxSuche.Text.ToLower();
            // A null CodeNr concatenates as empty text, so a product without a code is still
            // matched by name.
            _artikel.Filter = artikel => (((Product)artikel).CodeNr + " " + ((Product)artikel).Name).ToLower().Contains(suche);
        }

        private void ButtonUebernehmen_Click(object sender, RoutedEventArgs e)
        {
            ProduktUebhernehmen();
        }

        private void ListViewArtikel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ProduktUebhernehmen();
        }

        private void ButtonPositionLoeschen_Click(object sender, RoutedEventArgs e)
        {
            var position = DataGridPositionen.SelectedItem as DokumentPosition;
            if (position == null)
            {
                return;
            }
            // After the removal the rest are renumbered and the preview is refreshed, so totals
            // follow.
            _viewModel.NewDocument.Positionen.Remove(position);
            _viewModel.NewDocument.RearrangePositionNumbers();
            _viewModel.WizardView.Refresh(_viewModel.NewDocument);
        }

        private void ButtonRabatt_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SwitchContent("Rabatt");
        }

        private void ButtonAbZuschlag_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SwitchContent("AbZuschlag");
        }

        private void ButtonVersandkosten_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SwitchContent("Versandkosten");
        }

        private void ButtonAnzahlung_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SwitchContent("Anzahlung");
        }

        private void ButtonWiederholung_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.SwitchContent("Wiederholung");
        }

        private void ButtonProvision_Click(object sender, RoutedEventArgs e)
        {
            // Only invoice positions qualify. A position with ID 0 is not yet stored, so the user
            // is asked to save the document first.
            var position = DataGridPositionen.SelectedItem as DokumentRechnungPosition;
            if (position == null)
            {
                return;
            }
            if (position.ID == 0)
            {
                MessageBox.Show(Strings.DOKUMENT_SPEICHERN);
                return;
            }
            new ProvisionPositionWindow(position).ShowDialog();
        }
    }
}
