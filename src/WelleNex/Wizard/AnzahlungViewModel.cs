/*
 * Records payments against a working copy of the parent wizard's invoice document. The constructor
 * clones that document and marks it paid. It also seeds a new payment with the open amount. Add
 * merges the comment into the payment remark and can book a cash-book entry. It then appends the
 * payment and hands the copy to the parent through Save. Delete takes a payment out again, and
 * Back switches the parent to "Last" without handing the copy over.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;

namespace WelleNex.Wizard
{
	public class AnzahlungViewModel : ViewModelBase
	{
		public ICommand SaveCommand { get; private set; }
		public ICommand BackCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand AddCommand { get; private set; }
		private string _kommentar;
		private Payment _newPayment;
		private KassenbuchKasse _selectedKassenbuchKasse;
		private DokumentRechnung _newDocument;
		private readonly BodyWizardViewModel _viewModel;

		public AnzahlungViewModel(BodyWizardViewModel vm)
		{
			_viewModel = vm;
			NewDocument = (DokumentRechnung)vm.NewDocument.Clone();
			// The copy gets its own payment collection, so Add and Delete change only it until
			// Save passes the copy to the parent.
			NewDocument.Payments = new ObservableCollection<Payment>(NewDocument.Payments);
			IstBezahlt = true;
			NewPayment = new Payment()
			{
				Betrag = NewDocument.OffeneBetrag
			};
			SaveCommand = new RelayCommand(Save);
			BackCommand = new RelayCommand(Back);
			DeleteCommand = new RelayCommand(Delete, DeleteCanExecute);
			AddCommand = new RelayCommand(Add);
			Init();
		}

		public bool IstBezahlt
		{
			get { return NewDocument.Status == (int)DocumentStatus.Bezahlt; }
			set
			{
				// Clearing the flag sets the status to Gemahnt, not to whatever status the
				// document had before.
				NewDocument.Status = value ? (int)DocumentStatus.Bezahlt : (int)DocumentStatus.Gemahnt;
				OnPropertyChanged("IstBezahlt");
			}
		}

		private void Add(object o)
		{
            if (NewDocument.MahnStatus > 4)
                MessageBox.Show(Strings.BITTE_INFORMIEREN_SIE_DAS_INKASSOBUERO_USW);

			// With remark "Bar" and comment "Rest" the remark becomes "Bar: Rest". An empty remark
			// takes the comment, and an empty comment leaves a set remark unchanged.
			if (!string.IsNullOrEmpty(Kommentar) && !string.IsNullOrEmpty(NewPayment.Bemerkungen))
				NewPayment.Bemerkungen = NewPayment.Bemerkungen + ": " + Kommentar;
			else if (string.IsNullOrEmpty(NewPayment.Bemerkungen))
				NewPayment.Bemerkungen = Kommentar;

			if (SelectedKassenbuchKasse != null)
			{
				var kbEntry = new KassenbuchEintrag(SelectedKassenbuchKasse)
				{
					Einnahmen = NewPayment.Betrag,
					Buchungstext = NewDocument.Betreff.Value,
					Datum = NewPayment.Datum
				};

				// Booking needs every position to share one VAT rate, so the average equals that
				// rate (all 19 gives 19). Mixed rates abort Add without appending the payment, but
				// the remark has already been merged. No positions at all also abort, since zero
				// groups is not one.
				if (NewDocument.Positionen.GroupBy(x => x.MwStProzent).Count() == 1)
				{
					kbEntry.Umsatzsteuer = NewDocument.Positionen.Average(x => x.MwStProzent);
				}
				else
				{
					MessageBox.Show(Strings.KASSENBUCH_BUCHUNG_KONNTE_NICHT_DURCHGEFUEHRT_WERDEN_AUFGRUND_MWST);
					IstBezahlt = NewDocument.OffeneBetrag == 0;
					return;
				}

				DbModel.DAL.KassenbuchEintrag.UpdateInsertDelete(kbEntry);
				NewPayment.ID_KassenbuchEintrag = kbEntry.ID;
				// The cached collection gains the entry only if no entry with its ID is there yet.
				if (StaticTables.KassenbuchEintraege.Collection.All(x => x.ID != kbEntry.ID))
					StaticTables.KassenbuchEintraege.Collection.Add(kbEntry);
			}

			NewPayment.ID_DokumentRechnung = NewDocument.ID;
			NewDocument.Payments.Add(NewPayment);

			Save(null);
		}
		private bool DeleteCanExecute(object o)
		{
			return o != null;
		}

		private void Delete(object o)
		{
			NewDocument.Payments.Remove((Payment)o);
			// Removing a payment gives its amount and discount back to the open amount, e.g. open
			// 50 plus amount 100 and discount 3 gives 153.
			NewDocument.OffeneBetrag = NewDocument.OffeneBetrag + ((Payment)o).Betrag + ((Payment)o).Skonto;
		}

		private void Back(object o)
		{
			_viewModel.SwitchContent("Last");
		}

		private void Save(object o)
		{
			_viewModel.SetAnzahlung(NewDocument);
		}

		public DokumentRechnung NewDocument
		{
			get { return _newDocument; }
			set
			{
				if (Equals(value, _newDocument)) return;
				_newDocument = value;
				OnPropertyChanged("NewDocument");
			}
		}

		public KassenbuchKasse SelectedKassenbuchKasse
		{
			get { return _selectedKassenbuchKasse; }
			set
			{
				if (Equals(value, _selectedKassenbuchKasse)) return;
				_selectedKassenbuchKasse = value;
				OnPropertyChanged("SelectedKassenbuchKasse");
			}
		}

		public Payment NewPayment
		{
			get { return _newPayment; }
			set
			{
				_newPayment = value;
				OnPropertyChanged("NewPayment");
			}
		}

		public string Kommentar
		{
			get { return _kommentar; }
			set
			{
				if (value == _kommentar) return;
				_kommentar = value;
				OnPropertyChanged("Kommentar");
			}
		}

        protected override void InitDesigner()
		{
		}

        protected override void InitProduction()
        {
        }
	}
}
