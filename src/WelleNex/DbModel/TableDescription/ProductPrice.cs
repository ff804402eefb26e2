/*
 * Holds one special price row linking a product to a customer or a distributor, with setters that
 * write and call OnPropertyChanged only when the value differs. The get-only Customers and
 * Distributors properties look up the linked record in the shared StaticTables caches on every
 * read. Refresh reloads the row by ID and copies writable, database-typed properties back through
 * the setters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using WelleNex.DbModel.DAL;

namespace WelleNex.DbModel.TableDescription
{
    /// <summary>
    ///     Sonderpreis und Artikelnummer eines Artikels (ID_Product) für einen Kunden (ID_Customer) oder Lieferanten (ID_Distributor)
    /// </summary>
    [Serializable]
    public class ProductPrice : DbModelBase
    {
        #region Private Variables

        private string _artikelNummer;
        /// <summary>
        /// A value of 0 or below means no customer for the Customers lookup; the class does not
        /// keep ID_Customer and ID_Distributor exclusive, so both can be set at once.
        /// </summary>
        private int _idCustomer;
        private int _idDistributor;
        private int _idProduct;
        private string _kommentar;
        private decimal _preis;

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
                if (value == _idProduct)
                    return;
                _idProduct = value;
                OnPropertyChanged("ID_Product");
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
        ///     GetSet für ArtikelNummer
        /// </summary>
        [DisplayName("ArtikelNummer")]
        public string ArtikelNummer
        {
            get { return _artikelNummer; }
            set
            {
                if (value == _artikelNummer)
                    return;
                _artikelNummer = value;
                OnPropertyChanged("ArtikelNummer");
            }
        }

        /// <summary>
        ///     GetSet für Preis
        /// </summary>
        [DisplayName("Preis")]
        public decimal Preis
        {
            get { return _preis; }
            set
            {
                // As with every setter here, decimal comparison ignores scale: 9.50 assigned over
                // a stored 9.5 compares equal and is ignored.
                if (value == _preis)
                    return;
                _preis = value;
                OnPropertyChanged("Preis");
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
                if (value == _kommentar)
                    return;
                _kommentar = value;
                OnPropertyChanged("Kommentar");
            }
        }

        /// <summary>
        ///     Der Kunde dieses Preises (ID_Customer), sonst null
        /// </summary>
        [DisplayName("Customers")]
        public Customer Customers
        {
            // Each read searches the cached customer collection again and keeps no result.
            // ID_Customer of 0 or less returns null without searching, and a positive ID missing
            // from the cache also gives null, e.g. ID_Customer = 7 with no cached customer 7.
            get { return ID_Customer > 0 ? StaticTables.Customers.Collection.FirstOrDefault(customer => customer.ID == ID_Customer) : null; }
        }

        /// <summary>
        ///     Der Lieferant dieses Preises (ID_Distributor), sonst null
        /// </summary>
        [DisplayName("Distributors")]
        public Distributor Distributors
        {
            // Same rule for distributors: 0 or less gives null at once, otherwise the first cached
            // distributor with that ID, or null if none matches.
            get { return ID_Distributor > 0 ? StaticTables.Distributors.Collection.FirstOrDefault(distributor => distributor.ID == ID_Distributor) : null; }
        }

        /// <summary>
        ///     Aktualisiert das aktuelle Modell aus der Datenquelle
        ///     Liefert bei Erfolg true
        /// </summary>
        public override bool Refresh()
        {
            // No row with this ID returns false and leaves the instance unchanged.
            var productPrice = DAL.ProductPrice.GetOne(ID);
            if (productPrice == null) return false;
            // Customers and Distributors have no setter, so the CanWrite filter leaves them out of
            // the copy.
            var properties =
                productPrice.GetType()
                    .GetProperties()
                    .Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

            foreach (var propertyInfo in properties)
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(productPrice));
            }
            return true;
        }

        public override bool RefreshAll()
        {
            // Reloads the shared ProductPrices cache and returns its result; this instance is not
            // changed.
            return StaticTables.ProductPrices.Refresh();
        }

        #endregion
    }
}
