/*
 * Holds one customer record as a bindable object whose property setters raise change
 * notifications, and links it to related rows kept in memory in StaticTables. Related collections
 * and the carrier are looked up by the customer's ID on first read and cached in private fields. A
 * new customer created with the loadingScreen argument false draws its number from the customer
 * counter in the settings. Refresh reloads the row through DAL.Customer and copies each readable,
 * writable, database-supported property back onto this instance. GetPropertyDisplayNames gives the
 * localized label for each property, taking the labels of the extra fields from the settings when
 * they are filled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using WelleNex._Resources.Languages;

namespace WelleNex.DbModel.TableDescription {

	/// <summary>
	/// Serializable record with its own display-name table; Clone, Refresh and RefreshAll override
	/// members of DbModelMitDatensatzInformationen.
	/// </summary>
	[Serializable]
	public class Customer : DbModelMitDatensatzInformationen, IPropertyNames {
		/// <summary>
		/// Cache for Ansprechpartner; only that getter assigns it, so nothing in this class clears
		/// it once it is filled.
		/// </summary>
		private ObservableCollection<Ansprechpartner> _aAnsprechpartner;
		private string _anrede;

		/// <summary>
		/// Gibt alle Dokumente dieses Kunden aus
		/// </summary>
		public ObservableCollection<Dokument> GetDokumente() {
			// The ID is read once into a local, so all six filters below compare against the same
			// value.
			int ID = base.ID;

			//Läd alle Dokumente die zu diesem kunden gehören
			ObservableCollection<Dokument> RechnungenListe = new ObservableCollection<Dokument>(StaticTables.Rechnungen.Collection.Where(rechnung => rechnung.ID_Customer == ID));
			ObservableCollection<Dokument> AngebotenListe = new ObservableCollection<Dokument>(StaticTables.Angebote.Collection.Where(rechnung => rechnung.ID_Customer == ID));
			ObservableCollection<Dokument> AuftraegeListe = new ObservableCollection<Dokument>(StaticTables.Auftraege.Collection.Where(rechnung => rechnung.ID_Customer == ID));
			ObservableCollection<Dokument> BestellungenListe = new ObservableCollection<Dokument>(StaticTables.Bestellungen.Collection.Where(rechnung => rechnung.ID_Customer == ID));
			ObservableCollection<Dokument> GutschriftenListe = new ObservableCollection<Dokument>(StaticTables.Gutschriften.Collection.Where(rechnung => rechnung.ID_Customer == ID));
			ObservableCollection<Dokument> LieferscheinenListe = new ObservableCollection<Dokument>(StaticTables.Lieferscheine.Collection.Where(rechnung => rechnung.ID_Customer == ID));

			// The result is a new collection in a fixed order: invoices, then offers, orders,
			// purchase orders, credit notes and delivery notes, each in its table's order. For
			// example, a customer with two invoices and one delivery note gets three items, with
			// the invoices first. Adding to or removing from the result leaves the static tables
			// unchanged.
			return new ObservableCollection<Dokument>(RechnungenListe.Concat(AngebotenListe.Concat(AuftraegeListe.Concat(BestellungenListe.Concat(GutschriftenListe.Concat(LieferscheinenListe))))));
		}

		/// <summary>
		/// Backing field for ID_Carrier; the Carriers setter also writes it directly, without
		/// raising a notification for ID_Carrier.
		/// </summary>
		private int _idCarriers;
		private bool _isFreeDelivery;
		private bool _isPrivat;
		private string _kommentar;
		private string _kontaktperson;
		private string _land;
		private string _lieferAdresse;
		private string _meineLieferantenNummer;
		private string _nachname;
		private bool _notUseMwst;
		private bool _notUsePaymentsReminder;
		/// <summary>
		/// Stays null unless the constructor runs with loadingScreen false or the Nummer setter is
		/// called.
		/// </summary>
		private NumberString _nummer;
		private string _ort;
		private string _plz;
		/// <summary>
		/// Cache for Productprice, filled on first read or replaced by the setter.
		/// </summary>
		private TrulyObservableCollection<ProductPrice> _productprices;
		private decimal _rabatt;
		private string _steuerNr;
		private string _straße;
		private string _telefax;
		private string _telefonFirma;
		private string _telefonMobil;
		private string _telefonPrivat;
		private string _titel;
		private string _uid;
		private string _vorname;
		private string _zahlungsBedingungen;
		private string _field2;
		private string _field3;
		private string _field4;
		private string _field6;
		private string _field7;
		private string _field8;
		private string _field9;
		private string _field10;

		/// <summary>
		/// Passes true, so no number is drawn and Nummer stays null until it is assigned.
		/// </summary>
		public Customer() : this(true) {}

		public Customer(bool loadingScreen) {
			// The number counter is advanced only when loadingScreen is false.
			if (!loadingScreen) {
				// When the network setting is "1", the numbers are reloaded from the settings
				// before the counter is read, so the counter works from the stored state rather
				// than the local copy.
				if (Settings.Instance.NetworkInUse == "1") {
					Settings.Instance.RefreshNummern();
				}

				// The next customer number comes from Increment on a Hochzaehlen built from
				// KundennummerNn, wrapped in a NumberString.
				Nummer = new NumberString(new Dokumente.Hochzaehlen(Settings.Instance.KundennummerNn).Increment());
			}
		}

		[DisplayName("Ansprechpartner")]
		public ObservableCollection<Ansprechpartner> Ansprechpartner {
			get {
				// The first read decides the contents: with a positive ID the matching contacts
				// are copied from StaticTables. If it is read while ID is still 0, the empty
				// collection is cached and is returned again after an ID is assigned.
				if (ID > 0)
					return _aAnsprechpartner ?? (_aAnsprechpartner = new ObservableCollection<Ansprechpartner>(StaticTables.Ansprechpartner.Collection.Where(ansprechpartner => ID > 0 && ansprechpartner.ID_Customer == ID)));

				// The collection is separate from StaticTables.Ansprechpartner, so adding to it
				// does not add the contact to the static table.
				return _aAnsprechpartner ?? (_aAnsprechpartner = new ObservableCollection<Ansprechpartner>());
			}
		}
		[DisplayName("Productprice")]
		public TrulyObservableCollection<ProductPrice> Productprice {
			get {
				// Loads like Ansprechpartner: matching prices are copied only for a positive ID,
				// and an empty collection cached at ID 0 stays in place.
				if (ID > 0)
					return _productprices ?? (_productprices = new TrulyObservableCollection<ProductPrice>(StaticTables.ProductPrices.Collection.Where(productprices => productprices.ID_Customer == ID)));

				return _productprices ?? (_productprices = new TrulyObservableCollection<ProductPrice>());
			}
			set {
				// Replacing the collection skips the equality check, so a notification is raised
				// even when the same instance is assigned again.
				_productprices = value;
				OnPropertyChanged("Productprice");
			}
		}


		private DateTime? _datumErstellt;
		[DisplayName("DatumErstellt")]
		public DateTime? DatumErstellt {
			get { return _datumErstellt; }
			set {
				// The setters in this class raise PropertyChanged only when the value differs;
				// strings are compared by content, so assigning an equal string raises nothing.
				if (_datumErstellt != value) {
					_datumErstellt = value;
					OnPropertyChanged("DatumErstellt");
				}
			}
		}
		[DisplayName("PLZ")]
		public string PLZ {
			get { return _plz; }
			set {
				if (_plz != value) {
					_plz = value;
					OnPropertyChanged("PLZ");
				}
			}
		}
		[DisplayName("Straße")]
		public string Straße {
			get { return _straße; }
			set {
				if (_straße != value) {
					_straße = value;
					OnPropertyChanged("Straße");
				}
			}
		}
		[DisplayName("Ort")]
		public string Ort {
			get { return _ort; }
			set {
				if (_ort != value) {
					_ort = value;
					OnPropertyChanged("Ort");
				}
			}
		}
		private string _field5;
		[DisplayName("Field5")]
		public string Field5 {
			get { return _field5; }
			set {
				if (_field5 != value) {
					_field5 = value;
					OnPropertyChanged("Field5");
				}
			}
		}
		[DisplayName("Telefax")]
		public string Telefax {
			get { return _telefax; }
			set {
				if (_telefax != value) {
					_telefax = value;
					OnPropertyChanged("Telefax");
				}
			}
		}
		private string _firma;
		[DisplayName("Firma")]
		public string Firma {
			get { return _firma; }
			set {
				if (_firma != value) {
					_firma = value;
					OnPropertyChanged("Firma");
				}
			}
		}

		[DisplayName("ID_Carrier")]
		public int ID_Carrier {
			get { return _idCarriers; }
			set {
				// A changed carrier ID drops the cached Carrier, so the next read of Carriers
				// looks it up again, and both properties report the change.
				if (_idCarriers != value) {
					_idCarriers = value;
					_carriers = null;
					OnPropertyChanged("ID_Carrier");
					OnPropertyChanged("Carriers");
				}
			}
		}

		private Carrier _carriers;

		[DisplayName("Carrier")]
		public Carrier Carriers {
			// Looks up the carrier whose ID equals ID_Carrier. If none matches, null is returned
			// and nothing is cached, so every later read searches the table again.
			get { return (_carriers) ?? (_carriers = StaticTables.Carriers.Collection.FirstOrDefault(carriers => carriers.ID == ID_Carrier)); }
			set {
				// Assigning null clears the cached carrier but leaves the carrier ID unchanged, so
				// the next read of Carriers finds the same carrier again by that ID.
				if (value != null) { _idCarriers = value.ID; }
				_carriers = value;
				OnPropertyChanged("Carriers");
			}
		}

		[DisplayName("IsPrivat")]
		public bool IsPrivat {
			get { return _isPrivat; }
			set {
				if (_isPrivat != value) {
					_isPrivat = value;
					OnPropertyChanged("IsPrivat");
				}
			}
		}
		private string _email;
		[DisplayName("Email")]
		public string Email {
			get { return _email; }
			set {
				if (_email != value) {
					_email = value;
					OnPropertyChanged("Email");
				}
			}
		}
		[DisplayName("MeineLieferantenNummer")]
		public string MeineLieferantenNummer {
			get { return _meineLieferantenNummer; }
			set {
				if (_meineLieferantenNummer != value) {
					_meineLieferantenNummer = value;
					OnPropertyChanged("MeineLieferantenNummer");
				}
			}
		}
		[DisplayName("Nummer")]
		public NumberString Nummer {
			get { return _nummer; }
			set {
				// Compares references, not values: a new NumberString holding the same number
				// still replaces the field and raises the notification.
				if (ReferenceEquals(_nummer, value)) return;
				_nummer = value;
				OnPropertyChanged("Nummer");
			}
		}
		[DisplayName("Titel")]
		public string Titel {
			get { return _titel; }
			set {
				if (_titel != value) {
					_titel = value;
					OnPropertyChanged("Titel");
				}
			}
		}
		[DisplayName("NotUseMwst")]
		public bool NotUseMwst {
			get { return _notUseMwst; }
			set {
				if (_notUseMwst != value) {
					_notUseMwst = value;
					OnPropertyChanged("NotUseMwst");
				}
			}
		}
		[DisplayName("Field7")]
		public string Field7 {
			get { return _field7; }
			set {
				if (_field7 != value) {
					_field7 = value;
					OnPropertyChanged("Field7");
				}
			}
		}
		[DisplayName("Nachname")]
		public string Nachname {
			get { return _nachname; }
			set {
				if (_nachname != value) {
					_nachname = value;
					OnPropertyChanged("Nachname");
				}
			}
		}
		[DisplayName("Field8")]
		public string Field8 {
			get { return _field8; }
			set {
				if (_field8 != value) {
					_field8 = value;
					OnPropertyChanged("Field8");
				}
			}
		}
		[DisplayName("SteuerNr")]
		public string SteuerNr {
			get { return _steuerNr; }
			set {
				if (_steuerNr != value) {
					_steuerNr = value;
					OnPropertyChanged("SteuerNr");
				}
			}
		}
		[DisplayName("Field6")]
		public string Field6 {
			get { return _field6; }
			set {
				if (_field6 != value) {
					_field6 = value;
					OnPropertyChanged("Field6");
				}
			}
		}
		[DisplayName("Kontaktperson")]
		public string Kontaktperson {
			get { return _kontaktperson; }
			set {
				if (_kontaktperson != value) {
					_kontaktperson = value;
					OnPropertyChanged("Kontaktperson");
				}
			}
		}
		[DisplayName("Field9")]
		public string Field9 {
			get { return _field9; }
			set {
				if (_field9 != value) {
					_field9 = value;
					OnPropertyChanged("Field9");
				}
			}
		}
		[DisplayName("Gruppe")]
		public string Gruppe {
			get { return _gruppe; }
			set {
				if (_gruppe != value) {
					_gruppe = value;
					OnPropertyChanged("Gruppe");
				}
			}
		}
		[DisplayName("Rabatt")]
		public decimal Rabatt {
			get { return _rabatt; }
			set {
				if (_rabatt != value) {
					_rabatt = value;
					OnPropertyChanged("Rabatt");
				}
			}
		}
		[DisplayName("Anrede")]
		public string Anrede {
			get { return _anrede; }
			set {
				if (_anrede != value) {
					_anrede = value;
					OnPropertyChanged("Anrede");
				}
			}
		}
		[DisplayName("Field2")]
		public string Field2 {
			get { return _field2; }
			set {
				if (_field2 != value) {
					_field2 = value;
					OnPropertyChanged("Field2");
				}
			}
		}
		[DisplayName("Field10")]
		public string Field10 {
			get { return _field10; }
			set {
				if (_field10 != value) {
					_field10 = value;
					OnPropertyChanged("Field10");
				}
			}
		}

		[DisplayName("Vorname")]
		public string Vorname {
			get { return _vorname; }
			set {
				if (_vorname != value) {
					_vorname = value;
					OnPropertyChanged("Vorname");
				}
			}
		}
		[DisplayName("LieferAdresse")]
		public string LieferAdresse {
			get { return _lieferAdresse; }
			set {
				if (_lieferAdresse != value) {
					_lieferAdresse = value;
					OnPropertyChanged("LieferAdresse");
				}
			}
		}
		private string _field1;
		[DisplayName("Field1")]
		public string Field1 {
			get { return _field1; }
			set {
				if (_field1 != value) {
					_field1 = value;
					OnPropertyChanged("Field1");
				}
			}
		}
		[DisplayName("TelefonMobil")]
		public string TelefonMobil {
			get {
				return _telefonMobil;
			}
			set {
				if (_telefonMobil != value) {
					_telefonMobil = value;
					OnPropertyChanged("TelefonMobil");
				}
			}
		}
		private string _homepage;
		[DisplayName("Homepage")]
		public string Homepage {
			get { return _homepage; }
			set {
				if (_homepage != value) {
					_homepage = value;
					OnPropertyChanged("Homepage");
				}
			}
		}
		[DisplayName("ZahlungsBedingungen")]
		public string ZahlungsBedingungen {
			get { return _zahlungsBedingungen; }
			set {
				if (_zahlungsBedingungen != value) {
					// Once a value is set, assigning null is ignored, so payment terms cannot be
					// cleared to null. They can still be set to an empty string.
					if (value == null && _zahlungsBedingungen != null) {
						return;
					}
					_zahlungsBedingungen = value;
					OnPropertyChanged("ZahlungsBedingungen");
				}
			}
		}
		[DisplayName("Field4")]
		public string Field4 {
			get { return _field4; }
			set {
				if (_field4 != value) {
					_field4 = value;
					OnPropertyChanged("Field4");
				}
			}
		}
		[DisplayName("Land")]
		public string Land {
			get { return _land; }
			set {
				if (_land != value) {
					_land = value;
					OnPropertyChanged("Land");
				}
			}
		}
		[DisplayName("Kommentar")]
		public string Kommentar {
			get { return _kommentar; }
			set {
				if (_kommentar != value) {
					_kommentar = value;
					OnPropertyChanged("Kommentar");
				}
			}
		}
		[DisplayName("UID")]
		public string UID {
			get { return _uid; }
			set {
				if (_uid != value) {
					_uid = value;
					OnPropertyChanged("UID");
				}
			}
		}
		[DisplayName("TelefonPrivat")]
		public string TelefonPrivat {
			get {
				return _telefonPrivat;
			}
			set {
				if (_telefonPrivat != value) {
					_telefonPrivat = value;
					OnPropertyChanged("TelefonPrivat");
				}
			}
		}
		[DisplayName("NotUsePaymentsReminder")]
		public bool NotUsePaymentsReminder {
			get { return _notUsePaymentsReminder; }
			set {
				if (_notUsePaymentsReminder != value) {
					_notUsePaymentsReminder = value;
					OnPropertyChanged("NotUsePaymentsReminder");
				}
			}
		}
		[DisplayName("IsFreeDelivery")]
		public bool IsFreeDelivery {
			get { return _isFreeDelivery; }
			set {
				if (_isFreeDelivery != value) {
					_isFreeDelivery = value;
					OnPropertyChanged("IsFreeDelivery");
				}
			}
		}
		[DisplayName("TelefonFirma")]
		public string TelefonFirma {
			get {
				return _telefonFirma;
			}
			set {
				if (_telefonFirma != value) {
					_telefonFirma = value;
					OnPropertyChanged("TelefonFirma");
				}
			}
		}
		private string _gruppe;
		[DisplayName("Field3")]
		public string Field3 {
			get { return _field3; }
			set {
				if (_field3 != value) {
					_field3 = value;
					OnPropertyChanged("Field3");
				}
			}
		}

		/// <summary>
		/// Joins Vorname, Nachname and Firma with single spaces, skipping an empty surname or
		/// company, then trims the result. For example, "V", "N", "F" gives "V N F"; a null Vorname
		/// with Nachname "N" gives " N", which is trimmed to "N".
		/// </summary>
		[DisplayName("Name")]
		public string Name { get { return (Vorname + (string.IsNullOrEmpty(Nachname) ? "" : " " + Nachname) + (string.IsNullOrEmpty(Firma) ? "" : " " + Firma)).Trim(); } }

		/// <summary>
		/// Builds a new dictionary on every call, so changes to the settings show up the next time
		/// it is called. Each FieldN label is the ZusatzfeldKundeN setting when that setting is
		/// non-empty, otherwise the default resource string.
		/// </summary>
		public Dictionary<string, string> GetPropertyDisplayNames() {
			var newDisplayNames = new Dictionary<string, string> {
				{
					"Anrede", Strings.DBAnrede
				},
				{
					"Status", Strings.DBStatus
				},
				{
					"Vorname", Strings.DBVorname
				},
				{
					"UID", Strings.DBUID
				},
				{
					"Titel", Strings.DBTitel
				},
				{
					"TelefonPrivat", Strings.DBTelefonPrivat
				},
				{
					"TelefonMobil", Strings.DBTelefonMobil
				},
				{
					"TelefonFirma", Strings.DBTelefonFirma
				},
				{
					"Telefax", Strings.DBTelefax
				},
				{
					"Straße", Strings.DBStraße
				},
				{
					"SteuerNr", Strings.DBSteuerNr
				},
				{
					"Rabatt", Strings.DBRabatt
				},
				{
					"PLZ", Strings.DBPLZ
				},
				{
					"Ort", Strings.DBOrt
				},
				{
					"Nummer", Strings.DBNummer
				},
				{
					"NotUsePaymentsReminder", Strings.DBNotUsePaymentsReminder
				},
				{
					"NotUseMwst", Strings.DBNotUseMwst
				},
				{
					"Nachname", Strings.DBNachname
				},
				{
					"MeineLieferantenNummer", Strings.DBMeineLieferantenNummer
				},
				{
					"LieferAdresse", Strings.DBLieferAdresse
				},
				{
					"Land", Strings.DBLand
				},
				{
					"Kontaktperson", Strings.DBKontaktperson
				},
				{
					"Kommentar", Strings.DBKommentar
				},
				{
					"IsPrivat", Strings.DBIsPrivat
				},
				{
					"Homepage", Strings.DBHomepage
				},
				{
					"Gruppe", Strings.DBGruppe
				},
				{
					"Firma", Strings.DBFirma
				},
				{
					"Field1", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde1) ? Strings.DBField1 : Settings.Instance.ZusatzfeldKunde1)
				},
				{
					"Field2", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde2) ? Strings.DBField2 : Settings.Instance.ZusatzfeldKunde2)
				},
				{
					"Field3", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde3) ? Strings.DBField3 : Settings.Instance.ZusatzfeldKunde3)
				},
				{
					"Field4", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde4) ? Strings.DBField4 : Settings.Instance.ZusatzfeldKunde4)
				},
				{
					"Field5", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde5) ? Strings.DBField5 : Settings.Instance.ZusatzfeldKunde5)
				},
				{
					"Field6", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde6) ? Strings.DBField6 : Settings.Instance.ZusatzfeldKunde6)
				},
				{
					"Field7", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde7) ? Strings.DBField7 : Settings.Instance.ZusatzfeldKunde7)
				},
				{
					"Field8", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde8) ? Strings.DBField8 : Settings.Instance.ZusatzfeldKunde8)
				},
				{
					"Field9", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde9) ? Strings.DBField9 : Settings.Instance.ZusatzfeldKunde9)
				},
				{
					"Field10", (string.IsNullOrEmpty(Settings.Instance.ZusatzfeldKunde10) ? Strings.DBField10 : Settings.Instance.ZusatzfeldKunde10)
				},
				{
					"Email", Strings.DBEmail
				},
				{"DatumErstellt", Strings.DBDatumErstellt },
				{"ZahlungsBedingungen", Strings.DbZahlungsBedingungen },
				{"IsFreeDelivery", Strings.DbIsFreeDelivery }
			};
			return newDisplayNames;
		}

		/// <summary>
		/// MemberwiseClone makes a shallow copy: the clone shares the cached collections, the
		/// carrier and the NumberString instance with the original.
		/// </summary>
		public override object Clone() { return MemberwiseClone(); }

		public override bool Refresh() {
			// Loads a fresh copy of this row by ID. If that returns null, this object is left
			// unchanged and the method returns false.
			Customer m = DAL.Customer.GetOne(ID);
			if (m != null) {
				// Only properties with both a getter and a setter and a database-supported type
				// are copied, so computed values such as Name and NameSort are skipped.
				var properties = m.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

				foreach (var p in properties) {
					// Values are copied through the setters, so the usual rules apply:
					// notifications fire only for changed values, a changed carrier ID drops the
					// cached carrier, and a null ZahlungsBedingungen does not overwrite a stored
					// value.
					p.SetValue(this, p.GetValue(m));
				}
				return true;
			}
			return false;
		}

		public override bool RefreshAll() {
			// Reloads the whole customer table and returns the result of that reload.
			return StaticTables.Customers.Refresh();
		}

		public void CHECK() {
			// Fills in the creation date with the local current time only when it is missing; an
			// existing date is kept.
			if (!DatumErstellt.HasValue) {
				DatumErstellt = DateTime.Now;
			}
		}
	
		public string NameSort {
			// Concatenates company, surname and first name with no separators, treating null as
			// empty. For example, a null Firma, Nachname "N" and Vorname "V" give "NV".
			get { return (Firma ?? "") + (Nachname ?? "") + (Vorname ?? ""); }
		}

		public override string ToString() {
			// Reads Nummer.Value, so Nummer must be set before this is called.
			return DalSpecial.BuildNumberName(IsPrivat, Nummer.Value, Firma, Nachname, Vorname);
		}

		public bool CheckForDoubleNumber() {
			// Reloads the customer table first, so the check sees the current rows rather than an
			// older in-memory list.
			StaticTables.Customers.Refresh();

			// True when any customer in the reloaded collection has the same number value; every
			// customer in the table and this one must have a non-null Nummer.
			var f =
				StaticTables.Customers.Collection.Any(
									customer => customer.Nummer.Value == Nummer.Value);

			return f;
		}

	}
}
