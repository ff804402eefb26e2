/*
 * Holds one employee record in memory as a change-notifying model over an EmployeeDescription. The
 * loading constructor copies every description value into private backing fields. Each public
 * setter raises OnPropertyChanged only when the new value differs, and GetDbObject builds a fresh
 * EmployeeDescription from the current state whenever the base class asks for one. Per-day Pause
 * and Sollstunden values are kept as whole minutes and shown as TimeSpan. Clone copies writable
 * public properties from another Employee by reflection, the manager hooks send adds, removals and
 * lookups to Managers.Employee, and PhotoPath searches the disk by the record's ID on each read.
 */
using WelleNex.FileUtility;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WelleNex.NewDbModel.DbModel
{
    /// <summary>
    /// Extends DbModelBase by supplying the hooks overridden at the end of the class: description
    /// conversion, cloning, dependency lists and manager registration, all tied to
    /// Managers.Employee and EmployeeDescription.
    /// </summary>
    public class Employee : DbModelBase
    {
        /// <summary>
        /// Each backing field matches an EmployeeDescription member of the same name. The loading
        /// constructor fills it and GetDbObject writes it back, so a field added here needs both
        /// places updated or it will neither load nor save.
        /// </summary>
        private string _abteilung;
        private string _anrede;
        private string _bemerkungen;
        /// <summary>
        /// _berechnungStart and the other DateTime? fields stay null when the description holds no
        /// value. Their setters compare with the lifted != operator, so null over null raises
        /// nothing, while null to a date, or a date to null, does.
        /// </summary>
        private DateTime? _berechnungStart;
        private DateTime? _datumAustritt;
        private DateTime? _datumEintritt;
        private DateTime? _datumGeburt;
        private DateTime? _diBis;
        /// <summary>
        /// _diPause and the other int Pause and Sollstunden fields store whole minutes, copied
        /// unchanged from the description. Their properties turn them into TimeSpan with
        /// FromMinutes on read and truncate TotalMinutes to int on write.
        /// </summary>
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
        /// _istAusgetreten is a plain flag copied as is; nothing in this class derives it from
        /// _datumAustritt or the other way round, so each must be set on its own.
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
        /// _ueberstundenStart is an int exposed without any TimeSpan conversion, unlike the minute
        /// fields, so its unit is whatever EmployeeDescription stores and its setter uses exact
        /// equality.
        /// </summary>
        private int _ueberstundenStart;
        private DateTime? _urlaubBerechnungStart;
        /// <summary>
        /// _urlaubstage and _urlaubstageStart are raw ints exposed unchanged and compared exactly,
        /// not with the 0.1 tolerance used for minute values.
        /// </summary>
        private int _urlaubstage;
        private int _urlaubstageStart;
        private string _username;
        private string _vorname;

        /// <summary>
        /// Hands a new, empty EmployeeDescription to the base, but the backing fields are not
        /// loaded from it. They keep their type defaults: null strings and dates, zero minutes and
        /// counts, and false.
        /// </summary>
        public Employee()
            : base(new EmployeeDescription())
        {
        }

        /// <summary>
        /// dbObject must not be null, since every line below reads one of its members.
        /// </summary>
        public Employee(EmployeeDescription dbObject)
            : base(dbObject)
        {
            // Fields are assigned directly instead of through the properties, so loading a record
            // raises no OnPropertyChanged for each of its members.
            _kommentar = dbObject.Kommentar;
            _gruppe = dbObject.Gruppe;
            _frVon = dbObject.FrVon;
            _frSollstunden = dbObject.FrSollstunden;
            _frPause = dbObject.FrPause;
            _frBis = dbObject.FrBis;
            _faxFirma = dbObject.FaxFirma;
            _emailPrivat = dbObject.EmailPrivat;
            _emailFirma = dbObject.EmailFirma;
            _doVon = dbObject.DoVon;
            _doSollstunden = dbObject.DoSollstunden;
            _doPause = dbObject.DoPause;
            _doBis = dbObject.DoBis;
            _diVon = dbObject.DiVon;
            _diSollstunden = dbObject.DiSollstunden;
            _diPause = dbObject.DiPause;
            _diBis = dbObject.DiBis;
            _datumGeburt = dbObject.DatumGeburt;
            _datumEintritt = dbObject.DatumEintritt;
            _datumAustritt = dbObject.DatumAustritt;
            _berechnungStart = dbObject.BerechnungStart;
            _bemerkungen = dbObject.Bemerkungen;
            _anrede = dbObject.Anrede;
            _abteilung = dbObject.Abteilung;
            _istAusgetreten = dbObject.IstAusgetreten;
            _land = dbObject.Land;
            _miBis = dbObject.MiBis;
            _miPause = dbObject.MiPause;
            _miSollstunden = dbObject.MiSollstunden;
            _miVon = dbObject.MiVon;
            _moBis = dbObject.MoBis;
            _moPause = dbObject.MoPause;
            _moSollstunden = dbObject.MoSollstunden;
            _moVon = dbObject.MoVon;
            _nachname = dbObject.Nachname;
            _vorname = dbObject.Vorname;
            _ort = dbObject.Ort;
            _plz = dbObject.PLZ;
            _position = dbObject.Position;
            _svNummer = dbObject.SVNummer;
            _saBis = dbObject.SaBis;
            _saPause = dbObject.SaPause;
            _saSollstunden = dbObject.SaSollstunden;
            _saVon = dbObject.SaVon;
            _soBis = dbObject.SoBis;
            _soPause = dbObject.SoPause;
            _soSollstunden = dbObject.SoSollstunden;
            _soVon = dbObject.SoVon;
            _strasse = dbObject.Strasse;
            _telefonFirma = dbObject.TelefonFirma;
            _telefonMobil = dbObject.TelefonMobil;
            _telefonPrivat = dbObject.TelefonPrivat;
            _titel = dbObject.Titel;
            _ueberstundenStart = dbObject.UeberstundenStart;
            _urlaubBerechnungStart = dbObject.UrlaubBerechnungStart;
            _urlaubstage = dbObject.Urlaubstage;
            _urlaubstageStart = dbObject.UrlaubstageStart;
            _username = dbObject.Username;
        }

        /// <summary>
        /// String setters use the string != operator, which compares contents, so assigning an
        /// equal string, or null over null, raises no notification; every string property below
        /// follows this same pattern.
        /// </summary>
        public string Username
        {
            get { return _username; }
            set
            {
                if (_username != value)
                {
                    _username = value;
                    // The notification comes after the assignment, so a handler that reads the
                    // property already sees the new value.
                    OnPropertyChanged("Username");
                }
            }
        }

        /// <summary>
        /// The getter rebuilds a TimeSpan from the stored minutes, so 480 stored reads back as 8
        /// hours; this conversion is shared by every Sollstunden and Pause property.
        /// </summary>
        public TimeSpan SoSollstunden
        {
            get { return TimeSpan.FromMinutes(_soSollstunden); }
            set
            {
                // The 0.1 tolerance compares the stored int with TotalMinutes as a double. With
                // 480 stored, setting 8 hours gives 480.0 and raises nothing. Setting 90 minutes
                // 30 seconds against 90 stored gives a difference of 0.5, so the event fires even
                // though the line below stores 90 again.
                if (Math.Abs(_soSollstunden - value.TotalMinutes) > 0.1)
                {
                    // The int cast truncates toward zero, so 59.9 minutes becomes 59 and minus 1.5
                    // minutes becomes minus 1; seconds are never kept.
                    _soSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("SoSollstunden");
                }
            }
        }

        /// <summary>
        /// Because storage is in whole minutes, a Pause set with seconds reads back shorter, for
        /// example 45 minutes 40 seconds reads back as 45 minutes.
        /// </summary>
        public TimeSpan SaPause
        {
            get { return TimeSpan.FromMinutes(_saPause); }
            set
            {
                if (Math.Abs(_saPause - value.TotalMinutes) > 0.1)
                {
                    _saPause = (int)value.TotalMinutes;
                    OnPropertyChanged("SaPause");
                }
            }
        }

        public string PLZ
        {
            get { return _plz; }
            set
            {
                if (_plz != value)
                {
                    _plz = value;
                    OnPropertyChanged("PLZ");
                }
            }
        }

        public TimeSpan DiSollstunden
        {
            get { return TimeSpan.FromMinutes(_diSollstunden); }
            set
            {
                if (Math.Abs(_diSollstunden - value.TotalMinutes) > 0.1)
                {
                    _diSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("DiSollstunden");
                }
            }
        }

        public string Ort
        {
            get { return _ort; }
            set
            {
                if (_ort != value)
                {
                    _ort = value;
                    OnPropertyChanged("Ort");
                }
            }
        }

        /// <summary>
        /// The full DateTime, date part included, is kept and compared exactly, so two values that
        /// differ only in ticks still count as a change and raise SaBis.
        /// </summary>
        public DateTime? SaBis
        {
            get { return _saBis; }
            set
            {
                if (_saBis != value)
                {
                    _saBis = value;
                    OnPropertyChanged("SaBis");
                }
            }
        }

        public bool IstAusgetreten
        {
            get { return _istAusgetreten; }
            set
            {
                if (_istAusgetreten != value)
                {
                    _istAusgetreten = value;
                    OnPropertyChanged("IstAusgetreten");
                }
            }
        }

        public DateTime? DoVon
        {
            get { return _doVon; }
            set
            {
                if (_doVon != value)
                {
                    _doVon = value;
                    OnPropertyChanged("DoVon");
                }
            }
        }

        public DateTime? MiVon
        {
            get { return _miVon; }
            set
            {
                if (_miVon != value)
                {
                    _miVon = value;
                    OnPropertyChanged("MiVon");
                }
            }
        }

        public TimeSpan SaSollstunden
        {
            get { return TimeSpan.FromMinutes(_saSollstunden); }
            set
            {
                if (Math.Abs(_saSollstunden - value.TotalMinutes) > 0.1)
                {
                    _saSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("SaSollstunden");
                }
            }
        }

        public TimeSpan MoSollstunden
        {
            get { return TimeSpan.FromMinutes(_moSollstunden); }
            set
            {
                if (Math.Abs(_moSollstunden - value.TotalMinutes) > 0.1)
                {
                    _moSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("MoSollstunden");
                }
            }
        }

        public string Strasse
        {
            get { return _strasse; }
            set
            {
                if (_strasse != value)
                {
                    _strasse = value;
                    OnPropertyChanged("Strasse");
                }
            }
        }

        public string Bemerkungen
        {
            get { return _bemerkungen; }
            set
            {
                if (_bemerkungen != value)
                {
                    _bemerkungen = value;
                    OnPropertyChanged("Bemerkungen");
                }
            }
        }

        /// <summary>
        /// Any int is accepted here, negative values included; no range check is made before
        /// storing.
        /// </summary>
        public int UeberstundenStart
        {
            get { return _ueberstundenStart; }
            set
            {
                if (_ueberstundenStart != value)
                {
                    _ueberstundenStart = value;
                    OnPropertyChanged("UeberstundenStart");
                }
            }
        }

        public string EmailPrivat
        {
            get { return _emailPrivat; }
            set
            {
                if (_emailPrivat != value)
                {
                    _emailPrivat = value;
                    OnPropertyChanged("EmailPrivat");
                }
            }
        }

        public string Titel
        {
            get { return _titel; }
            set
            {
                if (_titel != value)
                {
                    _titel = value;
                    OnPropertyChanged("Titel");
                }
            }
        }

        public string SVNummer
        {
            get { return _svNummer; }
            set
            {
                if (_svNummer != value)
                {
                    _svNummer = value;
                    OnPropertyChanged("SVNummer");
                }
            }
        }

        public DateTime? MoVon
        {
            get { return _moVon; }
            set
            {
                if (_moVon != value)
                {
                    _moVon = value;
                    OnPropertyChanged("MoVon");
                }
            }
        }

        public string FaxFirma
        {
            get { return _faxFirma; }
            set
            {
                if (_faxFirma != value)
                {
                    _faxFirma = value;
                    OnPropertyChanged("FaxFirma");
                }
            }
        }

        public TimeSpan MiSollstunden
        {
            get { return TimeSpan.FromMinutes(_miSollstunden); }
            set
            {
                if (Math.Abs(_miSollstunden - value.TotalMinutes) > 0.1)
                {
                    _miSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("MiSollstunden");
                }
            }
        }

        public TimeSpan DiPause
        {
            get { return TimeSpan.FromMinutes(_diPause); }
            set
            {
                if (Math.Abs(_diPause - value.TotalMinutes) > 0.1)
                {
                    _diPause = (int)value.TotalMinutes;
                    OnPropertyChanged("DiPause");
                }
            }
        }

        public TimeSpan DoSollstunden
        {
            get { return TimeSpan.FromMinutes(_doSollstunden); }
            set
            {
                if (Math.Abs(_doSollstunden - value.TotalMinutes) > 0.1)
                {
                    _doSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("DoSollstunden");
                }
            }
        }

        public TimeSpan MiPause
        {
            get { return TimeSpan.FromMinutes(_miPause); }
            set
            {
                if (Math.Abs(_miPause - value.TotalMinutes) > 0.1)
                {
                    _miPause = (int)value.TotalMinutes;
                    OnPropertyChanged("MiPause");
                }
            }
        }

        public string Nachname
        {
            get { return _nachname; }
            set
            {
                if (_nachname != value)
                {
                    _nachname = value;
                    OnPropertyChanged("Nachname");
                }
            }
        }

        public TimeSpan SoPause
        {
            get { return TimeSpan.FromMinutes(_soPause); }
            set
            {
                if (Math.Abs(_soPause - value.TotalMinutes) > 0.1)
                {
                    _soPause = (int)value.TotalMinutes;
                    OnPropertyChanged("SoPause");
                }
            }
        }

        public DateTime? DatumEintritt
        {
            get { return _datumEintritt; }
            set
            {
                if (_datumEintritt != value)
                {
                    _datumEintritt = value;
                    OnPropertyChanged("DatumEintritt");
                }
            }
        }

        public TimeSpan FrSollstunden
        {
            get { return TimeSpan.FromMinutes(_frSollstunden); }
            set
            {
                if (Math.Abs(_frSollstunden - value.TotalMinutes) > 0.1)
                {
                    _frSollstunden = (int)value.TotalMinutes;
                    OnPropertyChanged("FrSollstunden");
                }
            }
        }

        public DateTime? DatumAustritt
        {
            get { return _datumAustritt; }
            set
            {
                if (_datumAustritt != value)
                {
                    _datumAustritt = value;
                    OnPropertyChanged("DatumAustritt");
                }
            }
        }

        public DateTime? DatumGeburt
        {
            get { return _datumGeburt; }
            set
            {
                if (_datumGeburt != value)
                {
                    _datumGeburt = value;
                    OnPropertyChanged("DatumGeburt");
                }
            }
        }

        public DateTime? SoBis
        {
            get { return _soBis; }
            set
            {
                if (_soBis != value)
                {
                    _soBis = value;
                    OnPropertyChanged("SoBis");
                }
            }
        }

        public DateTime? DiBis
        {
            get { return _diBis; }
            set
            {
                if (_diBis != value)
                {
                    _diBis = value;
                    OnPropertyChanged("DiBis");
                }
            }
        }

        public string Gruppe
        {
            get { return _gruppe; }
            set
            {
                if (_gruppe != value)
                {
                    _gruppe = value;
                    OnPropertyChanged("Gruppe");
                }
            }
        }

        public DateTime? MiBis
        {
            get { return _miBis; }
            set
            {
                if (_miBis != value)
                {
                    _miBis = value;
                    OnPropertyChanged("MiBis");
                }
            }
        }

        public string Abteilung
        {
            get { return _abteilung; }
            set
            {
                if (_abteilung != value)
                {
                    _abteilung = value;
                    OnPropertyChanged("Abteilung");
                }
            }
        }

        public TimeSpan MoPause
        {
            get { return TimeSpan.FromMinutes(_moPause); }
            set
            {
                if (Math.Abs(_moPause - value.TotalMinutes) > 0.1)
                {
                    _moPause = (int)value.TotalMinutes;
                    OnPropertyChanged("MoPause");
                }
            }
        }

        public DateTime? BerechnungStart
        {
            get { return _berechnungStart; }
            set
            {
                if (_berechnungStart != value)
                {
                    _berechnungStart = value;
                    OnPropertyChanged("BerechnungStart");
                }
            }
        }

        public DateTime? FrVon
        {
            get { return _frVon; }
            set
            {
                if (_frVon != value)
                {
                    _frVon = value;
                    OnPropertyChanged("FrVon");
                }
            }
        }

        public DateTime? SoVon
        {
            get { return _soVon; }
            set
            {
                if (_soVon != value)
                {
                    _soVon = value;
                    OnPropertyChanged("SoVon");
                }
            }
        }

        public string Vorname
        {
            get { return _vorname; }
            set
            {
                if (_vorname != value)
                {
                    _vorname = value;
                    OnPropertyChanged("Vorname");
                }
            }
        }

        public DateTime? SaVon
        {
            get { return _saVon; }
            set
            {
                if (_saVon != value)
                {
                    _saVon = value;
                    OnPropertyChanged("SaVon");
                }
            }
        }

        public TimeSpan DoPause
        {
            get { return TimeSpan.FromMinutes(_doPause); }
            set
            {
                if (Math.Abs(_doPause - value.TotalMinutes) > 0.1)
                {
                    _doPause = (int)value.TotalMinutes;
                    OnPropertyChanged("DoPause");
                }
            }
        }

        public string TelefonMobil
        {
            get { return _telefonMobil; }
            set
            {
                if (_telefonMobil != value)
                {
                    _telefonMobil = value;
                    OnPropertyChanged("TelefonMobil");
                }
            }
        }

        public int Urlaubstage
        {
            get { return _urlaubstage; }
            set
            {
                if (_urlaubstage != value)
                {
                    _urlaubstage = value;
                    OnPropertyChanged("Urlaubstage");
                }
            }
        }

        public DateTime? DoBis
        {
            get { return _doBis; }
            set
            {
                if (_doBis != value)
                {
                    _doBis = value;
                    OnPropertyChanged("DoBis");
                }
            }
        }

        public DateTime? MoBis
        {
            get { return _moBis; }
            set
            {
                if (_moBis != value)
                {
                    _moBis = value;
                    OnPropertyChanged("MoBis");
                }
            }
        }

        public string Land
        {
            get { return _land; }
            set
            {
                if (_land != value)
                {
                    _land = value;
                    OnPropertyChanged("Land");
                }
            }
        }

        public string Kommentar
        {
            get { return _kommentar; }
            set
            {
                if (_kommentar != value)
                {
                    _kommentar = value;
                    OnPropertyChanged("Kommentar");
                }
            }
        }

        public string Position
        {
            get { return _position; }
            set
            {
                if (_position != value)
                {
                    _position = value;
                    OnPropertyChanged("Position");
                }
            }
        }

        public int UrlaubstageStart
        {
            get { return _urlaubstageStart; }
            set
            {
                if (_urlaubstageStart != value)
                {
                    _urlaubstageStart = value;
                    OnPropertyChanged("UrlaubstageStart");
                }
            }
        }

        public string EmailFirma
        {
            get { return _emailFirma; }
            set
            {
                if (_emailFirma != value)
                {
                    _emailFirma = value;
                    OnPropertyChanged("EmailFirma");
                }
            }
        }

        public DateTime? FrBis
        {
            get { return _frBis; }
            set
            {
                if (_frBis != value)
                {
                    _frBis = value;
                    OnPropertyChanged("FrBis");
                }
            }
        }

        public string TelefonPrivat
        {
            get { return _telefonPrivat; }
            set
            {
                if (_telefonPrivat != value)
                {
                    _telefonPrivat = value;
                    OnPropertyChanged("TelefonPrivat");
                }
            }
        }

        public DateTime? UrlaubBerechnungStart
        {
            get { return _urlaubBerechnungStart; }
            set
            {
                if (_urlaubBerechnungStart != value)
                {
                    _urlaubBerechnungStart = value;
                    OnPropertyChanged("UrlaubBerechnungStart");
                }
            }
        }

        public string Anrede
        {
            get { return _anrede; }
            set
            {
                if (_anrede != value)
                {
                    _anrede = value;
                    OnPropertyChanged("Anrede");
                }
            }
        }

        public TimeSpan FrPause
        {
            get { return TimeSpan.FromMinutes(_frPause); }
            set
            {
                if (Math.Abs(_frPause - value.TotalMinutes) > 0.1)
                {
                    _frPause = (int)value.TotalMinutes;
                    OnPropertyChanged("FrPause");
                }
            }
        }

        public string TelefonFirma
        {
            get { return _telefonFirma; }
            set
            {
                if (_telefonFirma != value)
                {
                    _telefonFirma = value;
                    OnPropertyChanged("TelefonFirma");
                }
            }
        }

        public DateTime? DiVon
        {
            get { return _diVon; }
            set
            {
                if (_diVon != value)
                {
                    _diVon = value;
                    OnPropertyChanged("DiVon");
                }
            }
        }

        /// <summary>
        /// Computed on every read rather than stored, and it has no setter, so Clone skips it and
        /// GetDbObject never saves it.
        /// </summary>
        public string PhotoPath
        {
            get
            {
                // Checking for the folder first returns null for a missing folder, instead of
                // letting Directory.GetFiles throw DirectoryNotFoundException.
                if (Directory.Exists(Paths.MitarbeiterBilderOrdner.AbsoluterPfad))
                {
                    // The pattern is the record's ID plus ".*". With ID 42 it matches names like
                    // 42.jpg or 42.png but not 420.jpg, because the dot is literal.
                    // TopDirectoryOnly leaves subfolders unsearched.
                    var files = Directory.GetFiles(Paths.MitarbeiterBilderOrdner.AbsoluterPfad, DatenbankObjekt.ID + ".*",
                        SearchOption.TopDirectoryOnly);

                    // Directory.GetFiles gives no ordering guarantee, so when several files share
                    // the ID, which one is returned is not fixed.
                    if (files.Length > 0)
                        return files[0];
                }

                // Null also comes back when the folder exists but holds no matching file, so
                // callers must handle null in both cases.
                return null;
            }
        }

        /// <summary>
        /// Copies state from instance into this object, not the reverse; an instance that is not an
        /// Employee leaves this object unchanged and raises no error.
        /// </summary>
        protected override void Clone(DbModelBase instance)
        {
            var empInstance = instance as Employee;
            if (empInstance != null)
            {
                // GetProperties with no arguments returns public properties, including public ones
                // inherited from DbModelBase, so any base property with a setter is copied as
                // well.
                var properties = typeof (Employee).GetProperties();
                foreach (var property in properties)
                {
                    // Read-only properties such as PhotoPath are skipped. Each copy goes through
                    // the public setter, so OnPropertyChanged fires for every value that differs.
                    // Minute properties pass from int to TimeSpan and back and arrive as the same
                    // whole minutes.
                    if (property.CanWrite)
                        property.SetValue(this, property.GetValue(empInstance));
                }
            }
        }

        /// <summary>
        /// Returns an Employee built by the parameterless constructor, with default field values
        /// and its own new EmployeeDescription.
        /// </summary>
        protected override DbModelBase NewInstance()
        {
            return new Employee();
        }

        /// <summary>
        /// A new empty list on each call: saving an Employee brings no other model along, and a
        /// caller that adds to the list affects nothing shared.
        /// </summary>
        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// Likewise empty, so deleting an Employee cascades to no other model through this hook.
        /// </summary>
        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        /// <summary>
        /// Builds a new EmployeeDescription on every call, so later edits to this model never
        /// change a description already returned. Minute values go across as the raw int fields,
        /// matching the ints the loading constructor reads. Dates and strings are read through
        /// properties or fields alike, since those getters only return the field.
        /// </summary>
        protected override DbDescriptionBase GetDbObject()
        {
            return new EmployeeDescription
            {
                Kommentar = Kommentar,
                Gruppe = Gruppe,
                FrVon = FrVon,
                FrSollstunden = _frSollstunden,
                FrPause = _frPause,
                FrBis = _frBis,
                FaxFirma = FaxFirma,
                EmailPrivat = EmailPrivat,
                EmailFirma = EmailFirma,
                DoVon = _doVon,
                DoSollstunden = _doSollstunden,
                DoPause = _doPause,
                DoBis = DoBis,
                DiVon = DiVon,
                DiSollstunden = _diSollstunden,
                DiPause = _diPause,
                DiBis = DiBis,
                DatumGeburt = DatumGeburt,
                DatumEintritt = DatumEintritt,
                DatumAustritt = DatumAustritt,
                BerechnungStart = BerechnungStart,
                Bemerkungen = Bemerkungen,
                Anrede = Anrede,
                Abteilung = Abteilung,
                IstAusgetreten = IstAusgetreten,
                Land = Land,
                MiBis = MiBis,
                MiPause = _miPause,
                MiSollstunden = _miSollstunden,
                MiVon = MiVon,
                MoBis = MoBis,
                MoPause = _moPause,
                MoSollstunden = _moSollstunden,
                MoVon = MoVon,
                Nachname = Nachname,
                Vorname = Vorname,
                Ort = Ort,
                PLZ = PLZ,
                Position = Position,
                SVNummer = SVNummer,
                SaBis = SaBis,
                SaPause = _saPause,
                SaSollstunden = _saSollstunden,
                SaVon = SaVon,
                SoBis = SoBis,
                SoPause = _soPause,
                SoSollstunden = _soSollstunden,
                SoVon = SoVon,
                Strasse = Strasse,
                TelefonFirma = TelefonFirma,
                TelefonMobil = TelefonMobil,
                TelefonPrivat = TelefonPrivat,
                Titel = Titel,
                UeberstundenStart = UeberstundenStart,
                UrlaubBerechnungStart = UrlaubBerechnungStart,
                Urlaubstage = Urlaubstage,
                UrlaubstageStart = UrlaubstageStart,
                Username = Username

            };
        }

        /// <summary>
        /// The cast throws InvalidCastException if element is not an Employee, so this hook and
        /// AddToManager accept only Employee instances.
        /// </summary>
        protected override void DeleteFromManager(DbModelBase element)
        {
            // Removes the element passed in, which need not be this instance, from the shared
            // employee manager.
            Managers.Employee.Remove((Employee)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            // Adds the element passed in to Managers.Employee; this hook does not check whether it
            // is already there.
            Managers.Employee.Add((Employee)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // Checks the element against the manager's Collection without any cast, so unlike the
            // Add and Remove hooks a non-Employee argument does not throw.
            return Managers.Employee.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            // Names the description type paired with this model, the same type the loading
            // constructor takes and GetDbObject builds.
            return typeof(EmployeeDescription);
        }

        public override string GetTableName()
        {
            // The table name is read from Managers.Employee on each call rather than stored in
            // this class.
            return Managers.Employee.TableName;
        }

        /// <summary>
        /// A new empty list, so in this class no other model is reported as owning an Employee.
        /// </summary>
        public override List<DbModelBase> GetAllOwners()
        {
            return new List<DbModelBase>();
        }
    }
}
