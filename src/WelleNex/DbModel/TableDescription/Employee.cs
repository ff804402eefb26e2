/*
 * Holds one employee row as a bindable model. Private fields back public properties for personal,
 * contact and employment data, several start values and dates, and a block of Von, Bis, Pause and
 * Sollstunden for each weekday. Each setter stores a new value and calls OnPropertyChanged with
 * the property's name, and skips both when the value equals the stored one. CHECK fills
 * DatumAustritt with today's date when IstAusgetreten is true and no date is set. Refresh reloads
 * the row by the inherited ID through DAL.Employee.GetOne and copies supported properties back
 * through the same setters. RefreshAll refreshes the shared StaticTables.Employees collection
 * instead of this instance.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Mitarbeiter; Pause und Sollstunden je Wochentag in Minuten
    /// </summary>
    [Serializable]
    public class Employee : DbModelBase
    {
        #region Private Variables

        /// <summary>
        /// Backing fields. Inside this class each one is written only by its property setter, so
        /// both Refresh and CHECK pass through the equality check and the notification. String and
        /// nullable fields start as null, ints as 0 and the bool as false.
        /// </summary>
        private string _abteilung;
        private string _anrede;
        private string _bemerkungen;
        /// <summary>
        /// Nullable dates use null for "no value". DateTime equality compares ticks only, so the
        /// setters treat a value equal in time but different in DateTimeKind as unchanged.
        /// </summary>
        private DateTime? _berechnungStart;
        private DateTime? _datumAustritt;
        private DateTime? _datumEintritt;
        private DateTime? _datumGeburt;
        /// <summary>
        /// The weekday fields come in groups of four per prefix Mo, Di, Mi, Do, Fr, Sa and So: a
        /// nullable Von and Bis and an int Pause and Sollstunden. The groups are not tied together,
        /// so each of the 28 values is set and announced on its own.
        /// </summary>
        private DateTime? _diBis;
        private int _diPause;
        private int _diSollstunden;
        private DateTime? _diVon;
        private DateTime? _doBis;
        private int _doPause;
        private int _doSollstunden;
        private DateTime? _doVon;
        private string _emailFirma;
        private string _emailPrivat;
        private string _faxFirma;
        private DateTime? _frBis;
        private int _frPause;
        private int _frSollstunden;
        private DateTime? _frVon;
        private string _gruppe;
        /// <summary>
        /// _istAusgetreten and _datumAustritt are linked only through CHECK. Neither setter updates
        /// the other field.
        /// </summary>
        private bool _istAusgetreten;
        private string _kommentar;
        private string _land;
        private DateTime? _miBis;
        private int _miPause;
        private int _miSollstunden;
        private DateTime? _miVon;
        private DateTime? _moBis;
        private int _moPause;
        private int _moSollstunden;
        private DateTime? _moVon;
        private string _nachname;
        private string _ort;
        private string _plz;
        private string _position;
        private DateTime? _saBis;
        private int _saPause;
        private int _saSollstunden;
        private DateTime? _saVon;
        private DateTime? _soBis;
        private int _soPause;
        private int _soSollstunden;
        private DateTime? _soVon;
        private string _strasse;
        private string _svNummer;
        private string _telefonFirma;
        private string _telefonMobil;
        private string _telefonPrivat;
        private string _titel;
        /// <summary>
        /// UeberstundenStart, UrlaubstageStart, Urlaubstage and the two start dates are plain
        /// stored values; nothing in this class computes with them.
        /// </summary>
        private int _ueberstundenStart;
        private DateTime? _urlaubBerechnungStart;
        private int _urlaubstage;
        private int _urlaubstageStart;
        private string _username;
        private string _vorname;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für Anrede
        /// </summary>
        [DisplayName("Anrede")]
        public string Anrede
        {
            get { return _anrede; }
            set
            {
                // String == is an ordinal, case-sensitive value comparison. Assigning an equal
                // string returns here without notifying, while a change in case alone, or null to
                // an empty string, counts as a change.
                if (value == _anrede)
                    return;
                _anrede = value;
                // The name string is not checked by the compiler, so renaming the property
                // requires updating this literal. Every setter below follows the same pattern.
                OnPropertyChanged("Anrede");
            }
        }

        /// <summary>
        ///     GetSet für Titel
        /// </summary>
        [DisplayName("Titel")]
        public string Titel
        {
            get { return _titel; }
            set
            {
                if (value == _titel)
                    return;
                _titel = value;
                OnPropertyChanged("Titel");
            }
        }

        /// <summary>
        ///     GetSet für Vorname
        /// </summary>
        [DisplayName("Vorname")]
        public string Vorname
        {
            get { return _vorname; }
            set
            {
                if (value == _vorname)
                    return;
                _vorname = value;
                OnPropertyChanged("Vorname");
            }
        }

        /// <summary>
        ///     GetSet für Nachname
        /// </summary>
        [DisplayName("Nachname")]
        public string Nachname
        {
            get { return _nachname; }
            set
            {
                // Equal strings return early, so when Refresh re-assigns the current value of an
                // unchanged column, no notification is raised.
                if (value == _nachname)
                    return;
                _nachname = value;
                OnPropertyChanged("Nachname");
            }
        }

        /// <summary>
        ///     GetSet für Strasse
        /// </summary>
        [DisplayName("Strasse")]
        public string Strasse
        {
            get { return _strasse; }
            set
            {
                if (value == _strasse)
                    return;
                _strasse = value;
                OnPropertyChanged("Strasse");
            }
        }

        /// <summary>
        ///     GetSet für PLZ
        /// </summary>
        [DisplayName("PLZ")]
        public string PLZ
        {
            get { return _plz; }
            set
            {
                // PLZ is a string, so leading zeros are kept, and no format or length check is
                // made.
                if (value == _plz)
                    return;
                _plz = value;
                OnPropertyChanged("PLZ");
            }
        }

        /// <summary>
        ///     GetSet für Ort
        /// </summary>
        [DisplayName("Ort")]
        public string Ort
        {
            get { return _ort; }
            set
            {
                if (value == _ort)
                    return;
                _ort = value;
                OnPropertyChanged("Ort");
            }
        }

        /// <summary>
        ///     GetSet für Land
        /// </summary>
        [DisplayName("Land")]
        public string Land
        {
            get { return _land; }
            set
            {
                if (value == _land)
                    return;
                _land = value;
                OnPropertyChanged("Land");
            }
        }

        /// <summary>
        ///     GetSet für TelefonFirma
        /// </summary>
        [DisplayName("TelefonFirma")]
        public string TelefonFirma
        {
            get { return _telefonFirma; }
            set
            {
                if (value == _telefonFirma)
                    return;
                _telefonFirma = value;
                OnPropertyChanged("TelefonFirma");
            }
        }

        /// <summary>
        ///     GetSet für FaxFirma
        /// </summary>
        [DisplayName("FaxFirma")]
        public string FaxFirma
        {
            get { return _faxFirma; }
            set
            {
                if (value == _faxFirma)
                    return;
                _faxFirma = value;
                OnPropertyChanged("FaxFirma");
            }
        }

        /// <summary>
        ///     GetSet für EmailFirma
        /// </summary>
        [DisplayName("EmailFirma")]
        public string EmailFirma
        {
            get { return _emailFirma; }
            set
            {
                // No format check is made. Any string, including null, is stored and announced if
                // it differs from the current value.
                if (value == _emailFirma)
                    return;
                _emailFirma = value;
                OnPropertyChanged("EmailFirma");
            }
        }

        /// <summary>
        ///     GetSet für TelefonPrivat
        /// </summary>
        [DisplayName("TelefonPrivat")]
        public string TelefonPrivat
        {
            get { return _telefonPrivat; }
            set
            {
                if (value == _telefonPrivat)
                    return;
                _telefonPrivat = value;
                OnPropertyChanged("TelefonPrivat");
            }
        }

        /// <summary>
        ///     GetSet für TelefonMobil
        /// </summary>
        [DisplayName("TelefonMobil")]
        public string TelefonMobil
        {
            get { return _telefonMobil; }
            set
            {
                if (value == _telefonMobil)
                    return;
                _telefonMobil = value;
                OnPropertyChanged("TelefonMobil");
            }
        }

        /// <summary>
        ///     GetSet für EmailPrivat
        /// </summary>
        [DisplayName("EmailPrivat")]
        public string EmailPrivat
        {
            get { return _emailPrivat; }
            set
            {
                if (value == _emailPrivat)
                    return;
                _emailPrivat = value;
                OnPropertyChanged("EmailPrivat");
            }
        }

        /// <summary>
        ///     GetSet für Kommentar
        /// </summary>
        [DisplayName("Kommentar")]
        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                // Kommentar and Bemerkungen are separate fields. Neither setter reads or updates
                // the other.
                if (value == _kommentar)
                    return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        /// <summary>
        ///     GetSet für Abteilung
        /// </summary>
        [DisplayName("Abteilung")]
        public string Abteilung
        {
            get { return _abteilung; }
            set
            {
                // Stored as free text with no lookup against a list. Only the ordinal comparison
                // decides whether a notification is raised.
                if (value == _abteilung)
                    return;
                _abteilung = value;
                OnPropertyChanged("Abteilung");
            }
        }

        /// <summary>
        ///     GetSet für Position
        /// </summary>
        [DisplayName("Position")]
        public string Position
        {
            get { return _position; }
            set
            {
                if (value == _position)
                    return;
                _position = value;
                OnPropertyChanged("Position");
            }
        }

        /// <summary>
        ///     GetSet für SVNummer
        /// </summary>
        [DisplayName("SVNummer")]
        public string SVNummer
        {
            get { return _svNummer; }
            set
            {
                // Stored as given with no validation. A value that differs only in spaces or case
                // counts as a change.
                if (value == _svNummer)
                    return;
                _svNummer = value;
                OnPropertyChanged("SVNummer");
            }
        }

        /// <summary>
        ///     GetSet für Gruppe
        /// </summary>
        [DisplayName("Gruppe")]
        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (value == _gruppe)
                    return;
                _gruppe = value;
                OnPropertyChanged("Gruppe");
            }
        }

        /// <summary>
        ///     GetSet für Username
        /// </summary>
        [DisplayName("Username")]
        public string Username
        {
            get { return _username; }
            set
            {
                if (value == _username)
                    return;
                _username = value;
                OnPropertyChanged("Username");
            }
        }

        /// <summary>
        ///     GetSet für Bemerkungen
        /// </summary>
        [DisplayName("Bemerkungen")]
        public string Bemerkungen
        {
            get { return _bemerkungen; }
            set
            {
                if (value == _bemerkungen)
                    return;
                _bemerkungen = value;
                OnPropertyChanged("Bemerkungen");
            }
        }

        /// <summary>
        ///     GetSet für DatumEintritt
        /// </summary>
        [DisplayName("DatumEintritt")]
        public DateTime? DatumEintritt
        {
            get { return _datumEintritt; }
            set
            {
                // For nullable dates, null == null is true, so clearing an already empty date does
                // nothing. Going from null to a date, or from a date to null, is a change and is
                // announced.
                if (value == _datumEintritt)
                    return;
                _datumEintritt = value;
                OnPropertyChanged("DatumEintritt");
            }
        }

        /// <summary>
        ///     GetSet für DatumAustritt
        /// </summary>
        [DisplayName("DatumAustritt")]
        public DateTime? DatumAustritt
        {
            get { return _datumAustritt; }
            set
            {
                // CHECK writes through this setter when IstAusgetreten is true and the value is
                // null. A date assigned here directly is kept by CHECK, even if it lies in the
                // future or before DatumEintritt.
                if (value == _datumAustritt)
                    return;
                _datumAustritt = value;
                OnPropertyChanged("DatumAustritt");
            }
        }

        /// <summary>
        ///     GetSet für DatumGeburt
        /// </summary>
        [DisplayName("DatumGeburt")]
        public DateTime? DatumGeburt
        {
            get { return _datumGeburt; }
            set
            {
                // The full DateTime is compared, so the same day with a different time of day
                // counts as a change.
                if (value == _datumGeburt)
                    return;
                _datumGeburt = value;
                OnPropertyChanged("DatumGeburt");
            }
        }

        /// <summary>
        ///     GetSet für Urlaubstage
        /// </summary>
        [DisplayName("Urlaubstage")]
        public int Urlaubstage
        {
            get { return _urlaubstage; }
            set
            {
                // Plain int equality with no range check, so negative values are stored and
                // announced like any other.
                if (value == _urlaubstage)
                    return;
                _urlaubstage = value;
                OnPropertyChanged("Urlaubstage");
            }
        }

        /// <summary>
        ///     GetSet für UrlaubstageStart
        /// </summary>
        [DisplayName("UrlaubstageStart")]
        public int UrlaubstageStart
        {
            get { return _urlaubstageStart; }
            set
            {
                if (value == _urlaubstageStart)
                    return;
                _urlaubstageStart = value;
                OnPropertyChanged("UrlaubstageStart");
            }
        }

        /// <summary>
        ///     GetSet für UeberstundenStart
        /// </summary>
        [DisplayName("UeberstundenStart")]
        public int UeberstundenStart
        {
            get { return _ueberstundenStart; }
            set
            {
                // A fresh object holds 0 here, so assigning 0 before any other value raises no
                // notification.
                if (value == _ueberstundenStart)
                    return;
                _ueberstundenStart = value;
                OnPropertyChanged("UeberstundenStart");
            }
        }

        /// <summary>
        ///     GetSet für BerechnungStart
        /// </summary>
        [DisplayName("BerechnungStart")]
        public DateTime? BerechnungStart
        {
            get { return _berechnungStart; }
            set
            {
                if (value == _berechnungStart)
                    return;
                _berechnungStart = value;
                OnPropertyChanged("BerechnungStart");
            }
        }

        /// <summary>
        ///     GetSet für UrlaubBerechnungStart
        /// </summary>
        [DisplayName("UrlaubBerechnungStart")]
        public DateTime? UrlaubBerechnungStart
        {
            get { return _urlaubBerechnungStart; }
            set
            {
                // Kept apart from BerechnungStart; no order between the two dates is enforced.
                if (value == _urlaubBerechnungStart)
                    return;
                _urlaubBerechnungStart = value;
                OnPropertyChanged("UrlaubBerechnungStart");
            }
        }

        /// <summary>
        ///     GetSet für IstAusgetreten
        /// </summary>
        [DisplayName("IstAusgetreten")]
        public bool IstAusgetreten
        {
            get { return _istAusgetreten; }
            set
            {
                // Setting this to true does not fill DatumAustritt by itself; that happens only
                // when CHECK runs. Setting it back to false leaves any stored date in place.
                if (value == _istAusgetreten)
                    return;
                _istAusgetreten = value;
                OnPropertyChanged("IstAusgetreten");
            }
        }

        /// <summary>
        ///     GetSet für MoVon
        /// </summary>
        [DisplayName("MoVon")]
        public DateTime? MoVon
        {
            get { return _moVon; }
            set
            {
                // Von and Bis hold full nullable DateTime values, and the setter compares date and
                // time together. Two values with the same clock time but different dates therefore
                // count as a change. No check keeps Von before Bis.
                if (value == _moVon)
                    return;
                _moVon = value;
                OnPropertyChanged("MoVon");
            }
        }

        /// <summary>
        ///     GetSet für MoBis
        /// </summary>
        [DisplayName("MoBis")]
        public DateTime? MoBis
        {
            get { return _moBis; }
            set
            {
                if (value == _moBis)
                    return;
                _moBis = value;
                OnPropertyChanged("MoBis");
            }
        }

        /// <summary>
        ///     GetSet für MoPause
        /// </summary>
        [DisplayName("MoPause")]
        public int MoPause
        {
            get { return _moPause; }
            set
            {
                // Nothing relates Pause to the Von–Bis span or to Sollstunden; each int is stored
                // as given.
                if (value == _moPause)
                    return;
                _moPause = value;
                OnPropertyChanged("MoPause");
            }
        }

        /// <summary>
        ///     GetSet für MoSollstunden
        /// </summary>
        [DisplayName("MoSollstunden")]
        public int MoSollstunden
        {
            get { return _moSollstunden; }
            set
            {
                // 0 is the default, so a day that was never assigned reads as 0, and assigning 0
                // to it raises nothing.
                if (value == _moSollstunden)
                    return;
                _moSollstunden = value;
                OnPropertyChanged("MoSollstunden");
            }
        }

        /// <summary>
        ///     GetSet für DiVon
        /// </summary>
        [DisplayName("DiVon")]
        public DateTime? DiVon
        {
            get { return _diVon; }
            set
            {
                if (value == _diVon)
                    return;
                _diVon = value;
                OnPropertyChanged("DiVon");
            }
        }

        /// <summary>
        ///     GetSet für DiBis
        /// </summary>
        [DisplayName("DiBis")]
        public DateTime? DiBis
        {
            get { return _diBis; }
            set
            {
                if (value == _diBis)
                    return;
                _diBis = value;
                OnPropertyChanged("DiBis");
            }
        }

        /// <summary>
        ///     GetSet für DiPause
        /// </summary>
        [DisplayName("DiPause")]
        public int DiPause
        {
            get { return _diPause; }
            set
            {
                // An int, so only whole values can be stored, and negative values are not
                // rejected.
                if (value == _diPause)
                    return;
                _diPause = value;
                OnPropertyChanged("DiPause");
            }
        }

        /// <summary>
        ///     GetSet für DiSollstunden
        /// </summary>
        [DisplayName("DiSollstunden")]
        public int DiSollstunden
        {
            get { return _diSollstunden; }
            set
            {
                if (value == _diSollstunden)
                    return;
                _diSollstunden = value;
                OnPropertyChanged("DiSollstunden");
            }
        }

        /// <summary>
        ///     GetSet für MiVon
        /// </summary>
        [DisplayName("MiVon")]
        public DateTime? MiVon
        {
            get { return _miVon; }
            set
            {
                // A null here and a null in MiBis are both valid, and no rule requires the two to
                // be set together.
                if (value == _miVon)
                    return;
                _miVon = value;
                OnPropertyChanged("MiVon");
            }
        }

        /// <summary>
        ///     GetSet für MiBis
        /// </summary>
        [DisplayName("MiBis")]
        public DateTime? MiBis
        {
            get { return _miBis; }
            set
            {
                if (value == _miBis)
                    return;
                _miBis = value;
                OnPropertyChanged("MiBis");
            }
        }

        /// <summary>
        ///     GetSet für MiPause
        /// </summary>
        [DisplayName("MiPause")]
        public int MiPause
        {
            get { return _miPause; }
            set
            {
                if (value == _miPause)
                    return;
                _miPause = value;
                OnPropertyChanged("MiPause");
            }
        }

        /// <summary>
        ///     GetSet für MiSollstunden
        /// </summary>
        [DisplayName("MiSollstunden")]
        public int MiSollstunden
        {
            get { return _miSollstunden; }
            set
            {
                if (value == _miSollstunden)
                    return;
                _miSollstunden = value;
                OnPropertyChanged("MiSollstunden");
            }
        }

        /// <summary>
        ///     GetSet für DoVon
        /// </summary>
        [DisplayName("DoVon")]
        public DateTime? DoVon
        {
            get { return _doVon; }
            set
            {
                if (value == _doVon)
                    return;
                _doVon = value;
                OnPropertyChanged("DoVon");
            }
        }

        /// <summary>
        ///     GetSet für DoBis
        /// </summary>
        [DisplayName("DoBis")]
        public DateTime? DoBis
        {
            get { return _doBis; }
            set
            {
                if (value == _doBis)
                    return;
                _doBis = value;
                OnPropertyChanged("DoBis");
            }
        }

        /// <summary>
        ///     GetSet für DoPause
        /// </summary>
        [DisplayName("DoPause")]
        public int DoPause
        {
            get { return _doPause; }
            set
            {
                if (value == _doPause)
                    return;
                _doPause = value;
                OnPropertyChanged("DoPause");
            }
        }

        /// <summary>
        ///     GetSet für DoSollstunden
        /// </summary>
        [DisplayName("DoSollstunden")]
        public int DoSollstunden
        {
            get { return _doSollstunden; }
            set
            {
                if (value == _doSollstunden)
                    return;
                _doSollstunden = value;
                OnPropertyChanged("DoSollstunden");
            }
        }

        /// <summary>
        ///     GetSet für FrVon
        /// </summary>
        [DisplayName("FrVon")]
        public DateTime? FrVon
        {
            get { return _frVon; }
            set
            {
                if (value == _frVon)
                    return;
                _frVon = value;
                OnPropertyChanged("FrVon");
            }
        }

        /// <summary>
        ///     GetSet für FrBis
        /// </summary>
        [DisplayName("FrBis")]
        public DateTime? FrBis
        {
            get { return _frBis; }
            set
            {
                if (value == _frBis)
                    return;
                _frBis = value;
                OnPropertyChanged("FrBis");
            }
        }

        /// <summary>
        ///     GetSet für FrPause
        /// </summary>
        [DisplayName("FrPause")]
        public int FrPause
        {
            get { return _frPause; }
            set
            {
                if (value == _frPause)
                    return;
                _frPause = value;
                OnPropertyChanged("FrPause");
            }
        }

        /// <summary>
        ///     GetSet für FrSollstunden
        /// </summary>
        [DisplayName("FrSollstunden")]
        public int FrSollstunden
        {
            get { return _frSollstunden; }
            set
            {
                if (value == _frSollstunden)
                    return;
                _frSollstunden = value;
                OnPropertyChanged("FrSollstunden");
            }
        }

        /// <summary>
        ///     GetSet für SaVon
        /// </summary>
        [DisplayName("SaVon")]
        public DateTime? SaVon
        {
            get { return _saVon; }
            set
            {
                // Weekend groups use the same four fields and setters as weekdays; nothing here
                // treats them differently.
                if (value == _saVon)
                    return;
                _saVon = value;
                OnPropertyChanged("SaVon");
            }
        }

        /// <summary>
        ///     GetSet für SaBis
        /// </summary>
        [DisplayName("SaBis")]
        public DateTime? SaBis
        {
            get { return _saBis; }
            set
            {
                if (value == _saBis)
                    return;
                _saBis = value;
                OnPropertyChanged("SaBis");
            }
        }

        /// <summary>
        ///     GetSet für SaPause
        /// </summary>
        [DisplayName("SaPause")]
        public int SaPause
        {
            get { return _saPause; }
            set
            {
                if (value == _saPause)
                    return;
                _saPause = value;
                OnPropertyChanged("SaPause");
            }
        }

        /// <summary>
        ///     GetSet für SaSollstunden
        /// </summary>
        [DisplayName("SaSollstunden")]
        public int SaSollstunden
        {
            get { return _saSollstunden; }
            set
            {
                if (value == _saSollstunden)
                    return;
                _saSollstunden = value;
                OnPropertyChanged("SaSollstunden");
            }
        }

        /// <summary>
        ///     GetSet für SoVon
        /// </summary>
        [DisplayName("SoVon")]
        public DateTime? SoVon
        {
            get { return _soVon; }
            set
            {
                // Sunday's group is stored exactly like the others, so a null Von alongside a
                // non-zero Sollstunden is accepted.
                if (value == _soVon)
                    return;
                _soVon = value;
                OnPropertyChanged("SoVon");
            }
        }

        /// <summary>
        ///     GetSet für SoBis
        /// </summary>
        [DisplayName("SoBis")]
        public DateTime? SoBis
        {
            get { return _soBis; }
            set
            {
                // Bis may be earlier than Von or fall on another date; the setter stores it
                // without comparing it to SoVon.
                if (value == _soBis)
                    return;
                _soBis = value;
                OnPropertyChanged("SoBis");
            }
        }

        /// <summary>
        ///     GetSet für SoPause
        /// </summary>
        [DisplayName("SoPause")]
        public int SoPause
        {
            get { return _soPause; }
            set
            {
                if (value == _soPause)
                    return;
                _soPause = value;
                OnPropertyChanged("SoPause");
            }
        }

        /// <summary>
        ///     GetSet für SoSollstunden
        /// </summary>
        [DisplayName("SoSollstunden")]
        public int SoSollstunden
        {
            get { return _soSollstunden; }
            set
            {
                // Like the other weekday ints, Refresh copies this value only if int passes
                // DalBase.IsDataBaseSupportedType.
                if (value == _soSollstunden)
                    return;
                _soSollstunden = value;
                OnPropertyChanged("SoSollstunden");
            }
        }

        /// <summary>
        ///     Prüfung vor dem Speichern: ein ausgetretener Mitarbeiter ohne Austrittsdatum bekommt das heutige Datum
        /// </summary>
        public void CHECK()
        {
            // Only the combination of IstAusgetreten true and DatumAustritt null triggers the
            // fill. For example, with IstAusgetreten true and no date, the call sets DatumAustritt
            // to today at local midnight. A second call then finds a date and does nothing. When
            // IstAusgetreten is false, any stored date is left alone.
            if (IstAusgetreten && DatumAustritt == null)
            {
                // The assignment goes through the property rather than the field, so listeners
                // receive a DatumAustritt notification.
                DatumAustritt = DateTime.Today;
            }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // The lookup uses the ID inherited from the base class.
            var employee = DAL.Employee.GetOne(ID);
            // A null result returns false before any property of this object is written.
            if (employee == null) return false;
            // Properties are taken from the loaded object's runtime type and then written onto
            // this. Reflection allows that only if the loaded type is this class or a base class
            // of it. Read-only and write-only properties, and types that
            // DalBase.IsDataBaseSupportedType rejects, are left out.
            var properties =
                employee.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            // The iteration order is whatever GetProperties returns, which reflection does not
            // guarantee, so notifications may arrive in any order.
            foreach (var propertyInfo in properties)
            {
                // Each copy runs through the setter, so only differing values raise notifications,
                // one per property. Listeners may see a mix of old and new values until the loop
                // ends. CHECK is not run during a refresh.
                propertyInfo.SetValue(this, propertyInfo.GetValue(employee));
            }
            return true;
        }

        /// <summary>
        /// Returns the result of the shared collection's Refresh unchanged and leaves this
        /// instance's values as they are.
        /// </summary>
        public override bool RefreshAll()
        {
            return StaticTables.Employees.Refresh();
        }

        #endregion
    }
}
