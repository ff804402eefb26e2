/*
 * Represents one payment reminder as a serializable row object with change notifications. It
 * carries its own block of customer fields (Kunde*), separate from the linked Customer object,
 * plus amounts, dates, texts and template settings. The invoice and customer links follow the
 * key-plus-cached-object pattern: ID_DokumentRechnung and ID_Customer hold the keys, and the
 * DokumentRechnung and Customer getters resolve the objects from StaticTables on first read.
 * Payments are loaded on first read from StaticTables.PaymentReminderLogPayments by matching
 * ID_PayReminderLog to this ID. Refresh reloads the row through the PayReminderLog DAL and copies
 * supported properties by reflection.
 */
namespace WelleNex.DbModel.TableDescription
{
	using WelleNex.Extensions;
	using System.Linq;
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using WelleNex.DbModel;
	using WelleNex.DbModel.DAL;

	[Serializable()]
	public class Mahnung : DbModelBase, System.ICloneable
	{
		// Private fields
		private string _bearbeiter;
		private string _betreff;
		private string _bezeichnung;
		private string _curCode;
		private Customer _customer;
		private DateTime? _datum;
		private DateTime? _datumRechnung;
		private DateTime? _faelligkeitsDatum;
		private int _idCustomers;
		private int _idDokumentRechnung;
		private string _kommentar;
		private string _kontaktperson;
		private string _kundeAdresse;
		private string _kundeAnrede;
		private string _kundeEmail;
		private string _kundeField1;
		private string _kundeField10;
		private string _kundeField2;
		private string _kundeField3;
		private string _kundeField4;
		private string _kundeField5;
		private string _kundeField6;
		private string _kundeField7;
		private string _kundeField8;
		private string _kundeField9;
		private string _kundeFirma;
		private string _kundeLand;
		private string _kundeMobil;
		private string _kundeName;
		private string _kundeNummer;
		private string _kundeOrt;
		private string _kundePlz;
		private string _kundeSteuerNr;
		private string _kundeTelefax;
		private string _kundeTelefonFirma;
		private string _kundeTelefonPrivat;
		private string _kundeTitel;
		private string _lieferadresse;
		private decimal _mahnspesen;
		private decimal _offen;
		private DokumentRechnung _rechnung;
		private int _status;
		private decimal _summeBrutto;
		private string _template;
		private string _templateDatei;
		private string _uid;
		private int _versandtyp;
		private decimal _verzugszinsen;
		private string _vortext;
		/// <summary>
		/// A plain List, so adding or removing payments raises no notification; only assigning a
		/// new list through the setter does.
		/// </summary>
		private List<MahnungsZahlung> _zahlungen;
		private string _zahlungsBedingungen;
		private bool _zeigeFaelligkeit;
		private bool _zeigeLogo;

		public List<MahnungsZahlung> Zahlungen
		{
			// Filtered once and cached. Payments added to StaticTables later are not picked up
			// until Zahlungen is set to null or replaced.
			get => _zahlungen ?? (_zahlungen = new List<MahnungsZahlung>(StaticTables.PaymentReminderLogPayments.Collection.Where(mahnungsZahlung => mahnungsZahlung.ID_PayReminderLog == ID)));
			set
			{
				_zahlungen = value;
				OnPropertyChanged("Zahlungen");
			}
		}

		public string TemplateDatei
		{
			get => _templateDatei;
			set
			{
				// No equality guard here, so every assignment notifies, even with the same value.
				_templateDatei = value;
				OnPropertyChanged("TemplateDatei");
			}
		}

		
		public string KundeTitel
		{
			get
			{
				return _kundeTitel;
			}
			set
			{
				// The string == operator compares content, so assigning an equal string returns
				// early and raises no notification. The other string properties below follow the
				// same rule.
				if (value == _kundeTitel) return;
				_kundeTitel = value;
				OnPropertyChanged("KundeTitel");
			}
		}

		public DateTime? DatumRechnung
		{
			get
			{
				return _datumRechnung;
			}
			set
			{
				// Nullable Equals treats null and null as equal and compares two dates by value.
				// Setting null while already null therefore returns without notifying.
				if (value.Equals(_datumRechnung)) return;
				_datumRechnung = value;
				OnPropertyChanged("DatumRechnung");
			}
		}

		public DateTime? FaelligkeitsDatum
		{
			get
			{
				return _faelligkeitsDatum;
			}
			set
			{
				if (value.Equals(_faelligkeitsDatum)) return;
				_faelligkeitsDatum = value;
				OnPropertyChanged("FaelligkeitsDatum");
			}
		}
		
		public string Bearbeiter
		{
			get
			{
				return _bearbeiter;
			}
			set
			{
				if (value == _bearbeiter) return;
				_bearbeiter = value;
				OnPropertyChanged("Bearbeiter");
			}
		}
		
		public decimal Mahnspesen
		{
			get
			{
				return _mahnspesen;
			}
			set
			{
				// The decimal == operator compares numeric value, so 1.0 and 1.00 count as equal
				// and assigning one over the other does not notify. This applies to all the amount
				// properties.
				if (value == _mahnspesen) return;
				_mahnspesen = value;
				OnPropertyChanged("Mahnspesen");
			}
		}
		
		public decimal Verzugszinsen
		{
			get
			{
				return _verzugszinsen;
			}
			set
			{
				if (value == _verzugszinsen) return;
				_verzugszinsen = value;
				OnPropertyChanged("Verzugszinsen");
			}
		}
		
		public decimal Offen
		{
			get
			{
				return _offen;
			}
			set
			{
				if (value == _offen) return;
				_offen = value;
				OnPropertyChanged("Offen");
			}
		}
		
		public decimal SummeBrutto
		{
			get
			{
				return _summeBrutto;
			}
			set
			{
				if (value == _summeBrutto) return;
				_summeBrutto = value;
				OnPropertyChanged("SummeBrutto");
			}
		}
		
		public string KundeLand
		{
			get
			{
				return _kundeLand;
			}
			set
			{
				if (value == _kundeLand) return;
				_kundeLand = value;
				OnPropertyChanged("KundeLand");
			}
		}
		
		public string KundeAnrede
		{
			get
			{
				return _kundeAnrede;
			}
			set
			{
				if (value == _kundeAnrede) return;
				_kundeAnrede = value;
				OnPropertyChanged("KundeAnrede");
			}
		}
		
		public string KundeNummer
		{
			get
			{
				return _kundeNummer;
			}
			set
			{
				if (value == _kundeNummer) return;
				_kundeNummer = value;
				OnPropertyChanged("KundeNummer");
			}
		}
		
		public string KundeName
		{
			get
			{
				return _kundeName;
			}
			set
			{
				if (value == _kundeName) return;
				_kundeName = value;
				OnPropertyChanged("KundeName");
			}
		}
		
		public string KundeFirma
		{
			get
			{
				return _kundeFirma;
			}
			set
			{
				if (value == _kundeFirma) return;
				_kundeFirma = value;
				OnPropertyChanged("KundeFirma");
			}
		}
		
		public string KundeEmail
		{
			get
			{
				return _kundeEmail;
			}
			set
			{
				if (value == _kundeEmail) return;
				_kundeEmail = value;
				OnPropertyChanged("KundeEmail");
			}
		}
		
		public string KundeMobil
		{
			get
			{
				return _kundeMobil;
			}
			set
			{
				if (value == _kundeMobil) return;
				_kundeMobil = value;
				OnPropertyChanged("KundeMobil");
			}
		}
		
		public string KundeTelefonFirma
		{
			get
			{
				return _kundeTelefonFirma;
			}
			set
			{
				if (value == _kundeTelefonFirma) return;
				_kundeTelefonFirma = value;
				OnPropertyChanged("KundeTelefonFirma");
			}
		}
		
		public string KundeTelefax
		{
			get
			{
				return _kundeTelefax;
			}
			set
			{
				if (value == _kundeTelefax) return;
				_kundeTelefax = value;
				OnPropertyChanged("KundeTelefax");
			}
		}
		
		public string KundeTelefonPrivat
		{
			get
			{
				return _kundeTelefonPrivat;
			}
			set
			{
				if (value == _kundeTelefonPrivat) return;
				_kundeTelefonPrivat = value;
				OnPropertyChanged("KundeTelefonPrivat");
			}
		}
		
		public string KundeAdresse
		{
			get
			{
				return _kundeAdresse;
			}
			set
			{
				if (value == _kundeAdresse) return;
				_kundeAdresse = value;
				OnPropertyChanged("KundeAdresse");
			}
		}
		
		public string KundePLZ
		{
			get
			{
				return _kundePlz;
			}
			set
			{
				if (value == _kundePlz) return;
				_kundePlz = value;
				OnPropertyChanged("KundePLZ");
			}
		}
		
		public string KundeOrt
		{
			get
			{
				return _kundeOrt;
			}
			set
			{
				if (value == _kundeOrt) return;
				_kundeOrt = value;
				OnPropertyChanged("KundeOrt");
			}
		}
		
		public string KundeSteuerNr
		{
			get
			{
				return _kundeSteuerNr;
			}
			set
			{
				if (value == _kundeSteuerNr) return;
				_kundeSteuerNr = value;
				OnPropertyChanged("KundeSteuerNr");
			}
		}
		
		/// <summary>
		/// KundeField1 to KundeField10 are numbered free text fields, each with the same guarded
		/// setter.
		/// </summary>
		public string KundeField1
		{
			get
			{
				return _kundeField1;
			}
			set
			{
				if (value == _kundeField1) return;
				_kundeField1 = value;
				OnPropertyChanged("KundeField1");
			}
		}
		
		public string KundeField2
		{
			get
			{
				return _kundeField2;
			}
			set
			{
				if (value == _kundeField2) return;
				_kundeField2 = value;
				OnPropertyChanged("KundeField2");
			}
		}
		
		public string KundeField3
		{
			get
			{
				return _kundeField3;
			}
			set
			{
				if (value == _kundeField3) return;
				_kundeField3 = value;
				OnPropertyChanged("KundeField3");
			}
		}
		
		public string KundeField4
		{
			get
			{
				return _kundeField4;
			}
			set
			{
				if (value == _kundeField4) return;
				_kundeField4 = value;
				OnPropertyChanged("KundeField4");
			}
		}
		
		public string KundeField5
		{
			get
			{
				return _kundeField5;
			}
			set
			{
				if (value == _kundeField5) return;
				_kundeField5 = value;
				OnPropertyChanged("KundeField5");
			}
		}
		
		public string KundeField6
		{
			get
			{
				return _kundeField6;
			}
			set
			{
				if (value == _kundeField6) return;
				_kundeField6 = value;
				OnPropertyChanged("KundeField6");
			}
		}
		
		public string KundeField7
		{
			get
			{
				return _kundeField7;
			}
			set
			{
				if (value == _kundeField7) return;
				_kundeField7 = value;
				OnPropertyChanged("KundeField7");
			}
		}
		
		public string KundeField8
		{
			get
			{
				return _kundeField8;
			}
			set
			{
				if (value == _kundeField8) return;
				_kundeField8 = value;
				OnPropertyChanged("KundeField8");
			}
		}
		
		public string KundeField9
		{
			get
			{
				return _kundeField9;
			}
			set
			{
				if (value == _kundeField9) return;
				_kundeField9 = value;
				OnPropertyChanged("KundeField9");
			}
		}
		
		public string KundeField10
		{
			get
			{
				return _kundeField10;
			}
			set
			{
				if (value == _kundeField10) return;
				_kundeField10 = value;
				OnPropertyChanged("KundeField10");
			}
		}
		
		public string UID
		{
			get
			{
				return _uid;
			}
			set
			{
				if (value == _uid) return;
				_uid = value;
				OnPropertyChanged("UID");
			}
		}
		
		public string Kontaktperson
		{
			get
			{
				return _kontaktperson;
			}
			set
			{
				if (value == _kontaktperson) return;
				_kontaktperson = value;
				OnPropertyChanged("Kontaktperson");
			}
		}
		
		public bool ZeigeLogo
		{
			get
			{
				return _zeigeLogo;
			}
			set
			{
				// Compares bool values; assigning the current value returns without notifying.
				if (value.Equals(_zeigeLogo)) return;
				_zeigeLogo = value;
				OnPropertyChanged("ZeigeLogo");
			}
		}
		
		public bool ZeigeFaelligkeit
		{
			get
			{
				return _zeigeFaelligkeit;
			}
			set
			{
				if (value.Equals(_zeigeFaelligkeit)) return;
				_zeigeFaelligkeit = value;
				OnPropertyChanged("ZeigeFaelligkeit");
			}
		}
		
		public string CurCode
		{
			get
			{
				return _curCode;
			}
			set
			{
				if (value == _curCode) return;
				_curCode = value;
				OnPropertyChanged("CurCode");
			}
		}
		
		public string Vortext
		{
			get
			{
				return _vortext;
			}
			set
			{
				if (value == _vortext) return;
				_vortext = value;
				OnPropertyChanged("Vortext");
			}
		}
		
		public string Lieferadresse
		{
			get
			{
				return _lieferadresse;
			}
			set
			{
				if (value == _lieferadresse) return;
				_lieferadresse = value;
				OnPropertyChanged("Lieferadresse");
			}
		}
		
		public string ZahlungsBedingungen
		{
			get
			{
				return _zahlungsBedingungen;
			}
			set
			{
				if (value == _zahlungsBedingungen) return;
				_zahlungsBedingungen = value;
				OnPropertyChanged("ZahlungsBedingungen");
			}
		}
		
		public string Template
		{
			get
			{
				return _template;
			}
			set
			{
				if (value == _template) return;
				_template = value;
				OnPropertyChanged("Template");
			}
		}
		
		[System.ComponentModel.DisplayName("DokumentRechnung")]
		public DokumentRechnung DokumentRechnung
		{
			// FirstOrDefault takes the first matching invoice, so duplicate IDs do not throw. A
			// miss returns null, which is not cached, so each read searches again.
			get => _rechnung ?? (_rechnung = StaticTables.Rechnungen.Collection.FirstOrDefault(dokumentrechnung => dokumentrechnung.ID == ID_DokumentRechnung));
			set
			{
				if (value != null)
				{
					// This writes the key field directly, bypassing the ID_DokumentRechnung
					// setter, which would null the cache being set. As a result no
					// ID_DokumentRechnung notification fires.
					_idDokumentRechnung = value.ID;
				}

				// A null value clears only the cache; the key stays, so the next get resolves the
				// same invoice again.
				_rechnung = value;
				OnPropertyChanged("DokumentRechnung");
			}
		}

		[System.ComponentModel.DisplayName("Customer")]
		public Customer Customer
		{
			// Resolves the customer by ID_Customer in the same way, with the first match winning
			// and a miss left uncached.
			get => _customer ?? (_customer = StaticTables.Customers.Collection.FirstOrDefault(customers => customers.ID == ID_Customer));
			set
			{
				if (value != null)
				{
					// Bypasses the ID_Customer setter for the same reason: its clearing of the
					// cache would undo this assignment.
					_idCustomers = value.ID;
				}

				_customer = value;
				OnPropertyChanged("Customer");
			}
		}

		[System.ComponentModel.DisplayName("Kommentar")]
		public string Kommentar
		{
			get
			{
				return _kommentar;
			}
			set
			{
				if (_kommentar != value)
				{
					_kommentar = value;
					OnPropertyChanged("Kommentar");
				}
			}
		}

		[System.ComponentModel.DisplayName("Bezeichnung")]
		public string Bezeichnung
		{
			get
			{
				return _bezeichnung;
			}
			set
			{
				if (_bezeichnung != value)
				{
					_bezeichnung = value;
					OnPropertyChanged("Bezeichnung");
				}
			}
		}

		[System.ComponentModel.DisplayName("Versandtyp")]
		public int Versandtyp
		{
			get
			{
				return _versandtyp;
			}
			set
			{
				if (_versandtyp != value)
				{
					_versandtyp = value;
					OnPropertyChanged("Versandtyp");
				}
			}
		}

		[System.ComponentModel.DisplayName("Betreff")]
		public string Betreff
		{
			get
			{
				return _betreff;
			}
			set
			{
				if (_betreff != value)
				{
					_betreff = value;
					OnPropertyChanged("Betreff");
				}
			}
		}

		[System.ComponentModel.DisplayName("Datum")]
		public DateTime? Datum
		{
			get
			{
				return _datum;
			}
			set
			{
				// Same result as the Equals check used for DatumRechnung: notifies only when null
				// status or the date itself changes.
				if (_datum.HasValue != value.HasValue || (_datum.HasValue && _datum.GetValueOrDefault() != value.GetValueOrDefault()))
				{
					_datum = value;
					OnPropertyChanged("Datum");
				}
			}
		}

		[System.ComponentModel.DisplayName("ID_Customer")]
		public int ID_Customer
		{
			get
			{
				return _idCustomers;
			}
			set
			{
				// Guarded by inequality, so setting the same key again keeps the cached Customer,
				// unlike the key setter in the cash book entry type.
				if (_idCustomers != value)
				{
					_idCustomers = value;
					// Dropping the cached object makes the next Customer read look up the new key.
					Customer = null;
					OnPropertyChanged("ID_Customer");
				}
			}
		}

		[System.ComponentModel.DisplayName("ID_DokumentRechnung")]
		public int ID_DokumentRechnung
		{
			get
			{
				return _idDokumentRechnung;
			}
			set
			{
				if (_idDokumentRechnung != value)
				{
					_idDokumentRechnung = value;
					// Dropping the cached invoice makes the next DokumentRechnung read look up the
					// new key.
					DokumentRechnung = null;
					OnPropertyChanged("ID_DokumentRechnung");
				}
			}
		}

		[System.ComponentModel.DisplayName("Status")]
		public int Status
		{
			get
			{
				return _status;
			}
			set
			{
				if (_status != value)
				{
					_status = value;
					OnPropertyChanged("Status");
				}
			}
		}

		public override bool Refresh()
		{
			// The DAL class named PayReminderLog returns this row type.
			Mahnung data = PayReminderLog.GetOne(ID);
			
			if (data != null)
			{
				// Each value goes through its setter, so a changed ID_Customer or
				// ID_DokumentRechnung also clears the matching cached object. Lazy getters of
				// properties whose type fails the filter are never called.
				System.Collections.Generic.IEnumerable<PropertyInfo> propertyCollection = data.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
				
				foreach(PropertyInfo pi in propertyCollection)
					pi.SetValue(this, pi.GetValue(data));
					
				return true;
			}
			// Returns false and leaves this instance unchanged when no reminder with this ID
			// exists.
			return false;
		}
		
		public object Clone()
		{
			// Shallow copy: the clone shares the cached payments list, Customer and
			// DokumentRechnung objects.
			return this.MemberwiseClone();
		}

		public override bool RefreshAll()
		{
			// Reloads StaticTables.PaymentsReminderLogs, which is a different table from
			// PaymentReminderLogPayments used for Zahlungen.
			return StaticTables.PaymentsReminderLogs.Refresh();
		}
		
		public void CHECK()
		{
			// Sets a missing date to now; an existing date is kept.
			if (!Datum.HasValue)
			{
				Datum = DateTime.Now;
			}
		}
	}
}
