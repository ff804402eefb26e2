/*
 * View model of the open-items window. It feeds a list of invoices with status 3 to MainView,
 * opens a modal payment window for the selected invoice, and books or deletes payments there.
 * Booking and deleting follow the same order: change the database and the in-memory collections,
 * recompute the invoice's totals and status, then save the invoice. Rechnung and NeueZahlung are
 * the state shared with the payment window, and the list is refreshed once that window closes.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using DAL = WelleNex.DbModel.DAL;

namespace WelleNex.Apps.OutstandingPayments
{
    /// <summary>
    ///     Offene Posten: die offenen Rechnungen (Status 3) mit Suche; je Rechnung ein Buchungsfenster, in dem Zahlungen
    ///     mit Mahnspesen und Skonto gebucht und gelöscht werden und der offene Betrag der Rechnung nachgeführt wird
    /// </summary>
    public class OutstandingPayments : ViewModelBase
    {
        private readonly MainView _view;
        private DokumentRechnung _rechnung;
        private Payment _neueZahlung;

        public OutstandingPayments(MainView view)
        {
            _view = view;
            // The handler receives the invoice checksum, a full load (all IDs above 0) and a
            // loader that takes an ID and returns only open invoices with a larger ID.
            Liste = new MainView.OffenePostenListe(view, new TableHandler<DokumentRechnung>(DAL.DokumentRechnung.Checksum, () => LadeOffeneRechnungen(0), LadeOffeneRechnungen));
            OeffneBuchungsFenster = new RelayCommand(OeffneBuchungsFensterExecute, o => _view.ListViewOutstandings.SelectedItem is DokumentRechnung);
            // Booking needs an invoice and a payment whose amount, discount and dunning fees add
            // up to more than zero. For example, Betrag 0 with Skonto 5 is allowed, but all zeros
            // are not.
            ZahlungBuchen = new RelayCommand(o => BucheZahlung(), o => Rechnung != null && NeueZahlung != null && NeueZahlung.Betrag + NeueZahlung.Skonto + NeueZahlung.MahnspesenVerzugszinsen > 0);
            Init();
        }

        #region Properties

        public MainView.OffenePostenListe Liste { get; private set; }

        public ICommand OeffneBuchungsFenster { get; private set; }

        public ICommand ZahlungBuchen { get; private set; }

        /// <summary>
        ///     Die Rechnung im Buchungsfenster
        /// </summary>
        public DokumentRechnung Rechnung
        {
            get { return _rechnung; }
            set
            {
                _rechnung = value;
                OnPropertyChanged("Rechnung");
            }
        }

        /// <summary>
        ///     Die Zahlung, die "Buchen" der Rechnung hinzufügt
        /// </summary>
        public Payment NeueZahlung
        {
            get { return _neueZahlung; }
            set
            {
                _neueZahlung = value;
                OnPropertyChanged("NeueZahlung");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Bucht die neue Zahlung auf die Rechnung: Zahlung speichern, offenen Betrag und Status der Rechnung nachführen
        /// </summary>
        public void BucheZahlung()
        {
            // The invoice ID is set before saving so that the payment row is linked. The payment
            // is added to Payments before BerechneOffenenBetrag so that it counts toward the open
            // amount.
            NeueZahlung.ID_DokumentRechnung = Rechnung.ID;
            Rechnung.Payments.Add(NeueZahlung);
            DAL.Payment.UpdateInsertDelete(NeueZahlung);
            StaticTables.Payments.Collection.Add(NeueZahlung);
            BerechneOffenenBetrag();
            SpeichereRechnungsInformationen(Rechnung);
            // A new payment, prefilled with the remaining open amount, replaces the one just
            // booked, so the next booking starts from the rest.
            NeueZahlung = new Payment { Betrag = Rechnung.OffeneBetrag };
        }

        public void LoescheZahlung(Payment zahlung)
        {
            // Mirrors BucheZahlung: the payment is removed from the database and from both
            // collections before recomputing, so the totals no longer include it.
            DAL.Payment.Delete(zahlung);
            Rechnung.Payments.Remove(zahlung);
            StaticTables.Payments.Collection.Remove(zahlung);
            BerechneOffenenBetrag();
            SpeichereRechnungsInformationen(Rechnung);
        }

        public void SpeichereRechnungsInformationen(DokumentRechnung rechnung)
        {
            DAL.DalBase.UpdateInsertDelete("DokumentRechnung", rechnung);
        }

        // DokumentRechnung.CalculateSummen: Brutto weniger Zahlungen und Skonto; ganz bezahlt heißt Status 1
        private void BerechneOffenenBetrag()
        {
            Rechnung.CalculateSummen();
            // For example, a gross of 100 with payments of 98 and a discount of 2 leaves 0 and
            // gives status 1. Any other value, including a negative one, keeps status 3.
            Rechnung.Status = Rechnung.OffeneBetrag == 0 ? 1 : 3;
        }

        private void OeffneBuchungsFensterExecute(object o)
        {
            // The command's CanExecute has already ensured that the selected item is a
            // DokumentRechnung.
            Rechnung = (DokumentRechnung)_view.ListViewOutstandings.SelectedItem;
            NeueZahlung = new Payment { Betrag = Rechnung.OffeneBetrag };
            new PaymentsView(this) { Owner = _view }.ShowDialog();
            // The list refreshes after the modal window closes. Because the loader selects only
            // status 3, an invoice now set to 1 no longer matches it.
            Liste.Refresh();
        }

        private static ObservableCollection<DokumentRechnung> LadeOffeneRechnungen(int id)
        {
            return new ObservableCollection<DokumentRechnung>(DAL.DalBase.SQL_select<DokumentRechnung>("SELECT * FROM DokumentRechnung WHERE Status = 3 AND ID > " + id));
        }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
            // The list is loaded only in production initialisation, not in the designer.
            Liste.Load();
        }

        #endregion
    }
}
