/*
 * Holds one stock movement row as a change-notifying model. The constructor stamps the movement
 * with the current time. Each property setter stores a value and calls OnPropertyChanged only when
 * the new value differs from the stored one. Refresh reloads the row by ID through the data access
 * layer and copies it back property by property through those same setters, so a reload raises
 * notifications only for columns whose values actually changed. RefreshAll leaves this instance
 * alone and reloads the shared ProductMovements table cache instead.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Lagerbewegung eines Artikels (Eingang oder Ausgang), gegebenenfalls mit dem auslösenden Dokument
    /// </summary>
    [Serializable]
    public class ProductMovement : DbModelBase
    {
        #region Private Variables

        private string _author;
        private string _comment;
        /// <summary>
        /// The four document IDs are independent ints defaulting to 0; nothing in this class
        /// requires exactly one of them to be set or checks that they point to an existing
        /// document.
        /// </summary>
        private int _idDokumentBestellung;
        private int _idDokumentGutschrift;
        private int _idDokumentLieferschein;
        private int _idDokumentRechnung;
        private int _idProduct;
        private bool _incoming;
        /// <summary>
        /// Nullable, so a movement without a date can be held; the constructor still fills it, so
        /// it is empty only after an explicit null assignment or a refresh from a row with no date.
        /// </summary>
        private DateTime? _movementDate;
        private decimal _quantity;

        #endregion

        #region Public Methods

        /// <summary>
        ///     Konstructor
        /// </summary>
        public ProductMovement()
        {
            // Goes through the setter: the field starts as null, so this assignment always differs
            // and raises the MovementDate notification during construction. DateTime.Now is local
            // time, not UTC.
            MovementDate = DateTime.Now;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     GetSet für ID_Product
        /// </summary>
        [DisplayName("ID_Product")]
        public int ID_Product
        {
            get { return _idProduct; }
            set
            {
                // Guard shared by every setter in this class: an equal value returns early, so
                // assigning the same ID again neither writes nor notifies.
                if (value == _idProduct)
                    return;
                _idProduct = value;
                OnPropertyChanged("ID_Product");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentBestellung
        /// </summary>
        [DisplayName("ID_DokumentBestellung")]
        public int ID_DokumentBestellung
        {
            get { return _idDokumentBestellung; }
            set
            {
                if (value == _idDokumentBestellung)
                    return;
                _idDokumentBestellung = value;
                OnPropertyChanged("ID_DokumentBestellung");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentRechnung
        /// </summary>
        [DisplayName("ID_DokumentRechnung")]
        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (value == _idDokumentRechnung)
                    return;
                _idDokumentRechnung = value;
                OnPropertyChanged("ID_DokumentRechnung");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentLieferschein
        /// </summary>
        [DisplayName("ID_DokumentLieferschein")]
        public int ID_DokumentLieferschein
        {
            get { return _idDokumentLieferschein; }
            set
            {
                if (value == _idDokumentLieferschein)
                    return;
                _idDokumentLieferschein = value;
                OnPropertyChanged("ID_DokumentLieferschein");
            }
        }

        /// <summary>
        ///     GetSet für ID_DokumentGutschrift
        /// </summary>
        [DisplayName("ID_DokumentGutschrift")]
        public int ID_DokumentGutschrift
        {
            get { return _idDokumentGutschrift; }
            set
            {
                if (value == _idDokumentGutschrift)
                    return;
                _idDokumentGutschrift = value;
                OnPropertyChanged("ID_DokumentGutschrift");
            }
        }

        /// <summary>
        ///     GetSet für MovementDate
        /// </summary>
        [DisplayName("MovementDate")]
        public DateTime? MovementDate
        {
            get { return _movementDate; }
            set
            {
                // Lifted nullable comparison: null against null counts as equal and returns early,
                // while null against any date counts as a change.
                if (value == _movementDate)
                    return;
                _movementDate = value;
                OnPropertyChanged("MovementDate");
            }
        }

        /// <summary>
        ///     GetSet für Incoming
        /// </summary>
        [DisplayName("Incoming")]
        public bool Incoming
        {
            get { return _incoming; }
            set
            {
                // The direction of the movement lives only in this flag; the setter does not touch
                // Quantity, so Quantity's sign is whatever the caller stores.
                if (value == _incoming)
                    return;
                _incoming = value;
                OnPropertyChanged("Incoming");
            }
        }

        /// <summary>
        ///     GetSet für Quantity
        /// </summary>
        [DisplayName("Quantity")]
        public decimal Quantity
        {
            get { return _quantity; }
            set
            {
                // Decimal equality ignores scale: with 1.0 stored, assigning 1.00 compares equal,
                // returns early, and the field keeps 1.0.
                if (value == _quantity)
                    return;
                _quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        /// <summary>
        ///     GetSet für Comment
        /// </summary>
        [DisplayName("Comment")]
        public string Comment
        {
            get { return _comment; }
            set
            {
                // String == compares contents ordinally, so null and an empty string differ:
                // assigning "" over null stores it and notifies.
                if (value == _comment)
                    return;
                _comment = value;
                OnPropertyChanged("Comment");
            }
        }

        /// <summary>
        ///     GetSet für Author
        /// </summary>
        [DisplayName("Author")]
        public string Author
        {
            get { return _author; }
            set
            {
                if (value == _author)
                    return;
                _author = value;
                OnPropertyChanged("Author");
            }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // GetOne fetches the row with this instance's ID; a null result means no row was
            // found, and the method returns false with every property left as it was.
            var productMovement = DAL.ProductMovement.GetOne(ID);
            if (productMovement == null) return false;
            // The property list comes from the fetched object's type, and only properties that can
            // be read and written and whose type the database layer supports are copied onto this
            // instance.
            var properties =
                productMovement.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                // SetValue runs the public setters, so each copied column passes the equality
                // guard and notifies only if its value changed.
                propertyInfo.SetValue(this, propertyInfo.GetValue(productMovement));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Returns whatever the cache's Refresh reports; this instance itself is not updated
            // here.
            return StaticTables.ProductMovements.Refresh();
        }

        #endregion
    }
}
