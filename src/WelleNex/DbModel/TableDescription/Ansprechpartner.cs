/*
 * Holds one contact row as a bindable model. Thirteen private fields back thirteen public
 * properties. Each setter stores a new value and calls OnPropertyChanged with the property's name,
 * and skips both when the value is unchanged. Refresh reloads the row by the inherited ID through
 * DAL.Ansprechpartner.GetOne. It copies each readable, writable property whose type passes
 * DalBase.IsDataBaseSupportedType from the loaded object onto this one, through those same
 * setters, so only real changes are announced. RefreshAll hands off to the shared
 * StaticTables.Ansprechpartner collection and does not touch this instance.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Ansprechpartner eines Spediteurs (ID_Carrier), Kunden (ID_Customer) oder Lieferanten (ID_Distributor)
    /// </summary>
    [Serializable]
    public class Ansprechpartner : DbModelBase
    {
        #region Private Variables

        /// <summary>
        /// Backing fields for the properties below. Within this class they are written only by the
        /// setters, so every stored change passes the equality check and the notification call.
        /// </summary>
        private string _adresse;
        private string _email;
        private string _firma;
        private string _funktion;
        /// <summary>
        /// The three IDs are independent ints that start at 0. Nothing in this class requires one
        /// of them to be set or keeps them from being set together.
        /// </summary>
        private int _idCarrier;
        private int _idCustomer;
        private int _idDistributor;
        private string _mobil;
        private string _nachname;
        private string _ort;
        private string _plz;
        private string _telefon;
        private string _vorname;

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für Vorname
        /// </summary>
        [DisplayName("Vorname")]
        public string Vorname
        {
            get { return _vorname; }
            set
            {
                // String == compares by value and case-sensitively. Assigning an equal string
                // returns here with no notification, while "abc" to "Abc" or null to "" counts as
                // a change and is announced.
                if (value == _vorname)
                    return;
                _vorname = value;
                // The literal is the property's own name and is not checked by the compiler, so a
                // rename has to update it by hand; every setter in this class follows the same
                // pattern.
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
                if (value == _nachname)
                    return;
                _nachname = value;
                OnPropertyChanged("Nachname");
            }
        }

        /// <summary>
        ///     GetSet für Funktion
        /// </summary>
        [DisplayName("Funktion")]
        public string Funktion
        {
            get { return _funktion; }
            set
            {
                if (value == _funktion)
                    return;
                _funktion = value;
                OnPropertyChanged("Funktion");
            }
        }

        /// <summary>
        ///     GetSet für Telefon
        /// </summary>
        [DisplayName("Telefon")]
        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (value == _telefon)
                    return;
                _telefon = value;
                OnPropertyChanged("Telefon");
            }
        }

        /// <summary>
        ///     GetSet für Mobil
        /// </summary>
        [DisplayName("Mobil")]
        public string Mobil
        {
            get { return _mobil; }
            set
            {
                if (value == _mobil)
                    return;
                _mobil = value;
                OnPropertyChanged("Mobil");
            }
        }

        /// <summary>
        ///     GetSet für Email
        /// </summary>
        [DisplayName("Email")]
        public string Email
        {
            get { return _email; }
            set
            {
                if (value == _email)
                    return;
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        /// <summary>
        ///     GetSet für Adresse
        /// </summary>
        [DisplayName("Adresse")]
        public string Adresse
        {
            get { return _adresse; }
            set
            {
                if (value == _adresse)
                    return;
                _adresse = value;
                OnPropertyChanged("Adresse");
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
        ///     GetSet für Firma
        /// </summary>
        [DisplayName("Firma")]
        public string Firma
        {
            get { return _firma; }
            set
            {
                if (value == _firma)
                    return;
                _firma = value;
                OnPropertyChanged("Firma");
            }
        }

        /// <summary>
        ///     GetSet für ID_Carrier
        /// </summary>
        [DisplayName("ID_Carrier")]
        public int ID_Carrier
        {
            get { return _idCarrier; }
            set
            {
                // For ints the check is plain value equality. A fresh object holds 0, so assigning
                // 0 raises nothing, and no range check stops a negative ID from being stored.
                if (value == _idCarrier)
                    return;
                _idCarrier = value;
                OnPropertyChanged("ID_Carrier");
            }
        }

        /// <summary>
        ///     GetSet für ID_Customer
        /// </summary>
        [DisplayName("ID_Customer")]
        public int ID_Customer
        {
            get { return _idCustomer; }
            set
            {
                if (value == _idCustomer)
                    return;
                _idCustomer = value;
                OnPropertyChanged("ID_Customer");
            }
        }

        /// <summary>
        ///     GetSet für ID_Distributor
        /// </summary>
        [DisplayName("ID_Distributor")]
        public int ID_Distributor
        {
            get { return _idDistributor; }
            set
            {
                if (value == _idDistributor)
                    return;
                _idDistributor = value;
                OnPropertyChanged("ID_Distributor");
            }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // A null result returns false before any property is written, so this instance keeps
            // its current values.
            var ansprechpartner = DAL.Ansprechpartner.GetOne(ID);
            if (ansprechpartner == null) return false;
            // Properties are read from the loaded object's runtime type and then written onto
            // this. Reflection allows that only if the loaded type is this class or a base class
            // of it. The filter leaves out read-only and write-only properties and any property
            // type that DalBase.IsDataBaseSupportedType rejects.
            var properties =
                ansprechpartner.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // Each value goes through the setter, so only properties whose value actually
                // differs raise a notification, one per property. Listeners can see the object
                // half updated between those notifications.
                propertyInfo.SetValue(this, propertyInfo.GetValue(ansprechpartner));
            }
            return true;
        }

        /// <summary>
        /// Returns the result of the shared collection's Refresh unchanged.
        /// </summary>
        public override bool RefreshAll()
        {
            return StaticTables.Ansprechpartner.Refresh();
        }

        #endregion
    }
}
