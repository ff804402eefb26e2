/*
 * Represents one product row as a bindable object whose setters raise a change notification only
 * when the value differs; StockDiff is also notified whenever either of the two stock fields it is
 * computed from changes. A product built with loadingScreen false gets a new article number, the
 * current time and the default VAT from Settings, while the parameterless constructor skips all of
 * that. Prices and movements are filtered lazily from the shared StaticTables collections by this
 * product's ID, and PhotoPath looks for an image file named after the ID. Refresh reloads the row
 * through the DAL, Check fills missing dates, and CheckForDoubleNumber tests the code number
 * against the reloaded product table.
 */
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using WelleNex._Resources.Languages;
using WelleNex.FileUtility;
using System.Reflection;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class Product : DbModelBase, ICloneable, IPropertyNames
    {
        /// <summary>
        /// Passes true, so objects created this way get no code number, timestamp or VAT and keep
        /// the default field values until something assigns them.
        /// </summary>
        public Product() : this(true)
        {
        }

        public Product(bool loadingScreen)
        {
            // Only a product created with loadingScreen false is treated as new and given initial
            // values.
            if (!loadingScreen)
            {
                // When the network setting equals "1", RefreshNummern runs first, so the increment
                // below works on the counters as they are after that refresh and not on the values
                // Settings.Instance already held.
                if (Settings.Instance.NetworkInUse == "1")
                {
                    Settings.Instance.RefreshNummern();
                }
                // The code number is the value returned by Increment on a Hochzaehlen built from
                // Settings.Instance.ArtikelnummerNn, wrapped in a NumberString.
                CodeNr = new NumberString(new Dokumente.Hochzaehlen(Settings.Instance.ArtikelnummerNn).Increment());
                // TimeStamp starts at the moment of creation and VAT at the configured default
                // rate; callers can overwrite both afterwards.
                TimeStamp = DateTime.Now;
                VAT = Settings.Instance.MwStSatzStandardValue;
            }
        }

        /// <summary>
        /// The DisplayName attributes only repeat the property names; the translated labels come
        /// from GetPropertyDisplayNames.
        /// </summary>
        [DisplayName("Productprice")]
        public TrulyObservableCollection<ProductPrice> Productprices
        {
            get
            {
                // The collection is built on the first read by filtering
                // StaticTables.ProductPrices.Collection on ID_Product == ID and is then cached in
                // _productprices. Later reads return the cached collection, so a change of ID or
                // of the shared table after the first read shows up only after the property is set
                // again; setting it to null makes the next read rebuild the collection.
                return _productprices ?? (_productprices = new TrulyObservableCollection<ProductPrice>(
                    StaticTables.ProductPrices.Collection.Where(productprices => productprices.ID_Product == ID)));
            }
            set
            {
                // There is no equality check here, so every assignment raises the notification,
                // even an assignment of the same collection.
                _productprices = value;
                OnPropertyChanged("Productprices");
            }
        }

        [DisplayName("ProductMovements")]
        public TrulyObservableCollection<ProductMovement> ProductMovements
        {
            get
            {
                // Uses the same lazy pattern as Productprices:
                // StaticTables.ProductMovements.Collection is filtered on ID_Product and the
                // result is cached in _productmovements until the property is set again.
                return _productmovements ?? (_productmovements = new TrulyObservableCollection<ProductMovement>(
                    StaticTables.ProductMovements.Collection.Where(productmovements => productmovements.ID_Product == ID)));
            }
            set
            {
                _productmovements = value;
                OnPropertyChanged("ProductMovements");
            }
        }

        /// <summary>
        /// The non-loading constructor sets this at creation, and Check fills it when it is still
        /// null.
        /// </summary>
        [DisplayName("TimeStamp")]
        public DateTime? TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                // The lifted != on DateTime? treats null and a value as different and two nulls as
                // equal, so clearing an already empty timestamp raises nothing.
                if (_timeStamp != value)
                {
                    _timeStamp = value;
                    OnPropertyChanged("TimeStamp");
                }
            }
        }

        [DisplayName("StockTot")]
        public decimal StockTot
        {
            get { return _stockTot; }
            set
            {
                if (_stockTot != value)
                {
                    _stockTot = value;
                    OnPropertyChanged("StockTot");
                    // StockDiff has no field of its own, so bindings to it are told to re-read it
                    // whenever StockTot changes.
                    OnPropertyChanged("StockDiff");
                }
            }
        }

        /// <summary>
        /// Computed on every read. For example, StockTot 5 and StockMin 8 give -3, so the value is
        /// negative whenever stock is below the minimum.
        /// </summary>
        public decimal StockDiff => StockTot - StockMin;

        [DisplayName("StockMin")]
        public decimal StockMin
        {
            get { return _stockMin; }
            set
            {
                if (_stockMin != value)
                {
                    _stockMin = value;
                    OnPropertyChanged("StockMin");
                    // Raised for the same reason as in StockTot, because StockMin is the other
                    // operand of StockDiff.
                    OnPropertyChanged("StockDiff");
                }
            }
        }

        [DisplayName("Description")]
        public string Description
        {
            get { return _description; }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // raises no notification.
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        [DisplayName("Category")]
        public string Category
        {
            get { return _category; }
            set
            {
                if (_category != value)
                {
                    _category = value;
                    OnPropertyChanged("Category");
                }
            }
        }

        [DisplayName("ShortComment")]
        public string ShortComment
        {
            get { return _shortComment; }
            set
            {
                if (_shortComment != value)
                {
                    _shortComment = value;
                    OnPropertyChanged("ShortComment");
                }
            }
        }

        /// <summary>
        /// Check sets this to the current time when it is null, regardless of the separate
        /// Unavailability flag.
        /// </summary>
        [DisplayName("UnavailabilityDate")]
        public DateTime? UnavailabilityDate
        {
            get { return _unavailabilityDate; }
            set
            {
                if (_unavailabilityDate != value)
                {
                    _unavailabilityDate = value;
                    OnPropertyChanged("UnavailabilityDate");
                }
            }
        }

        [DisplayName("StorehouseName")]
        public string StorehouseName
        {
            get { return _storehouseName; }
            set
            {
                if (_storehouseName != value)
                {
                    _storehouseName = value;
                    OnPropertyChanged("StorehouseName");
                }
            }
        }

        /// <summary>
        /// Field1 to Field10 are free text fields; GetPropertyDisplayNames gives their labels, and
        /// Settings can rename them.
        /// </summary>
        [DisplayName("Field8")]
        public string Field8
        {
            get { return _field8; }
            set
            {
                if (_field8 != value)
                {
                    _field8 = value;
                    OnPropertyChanged("Field8");
                }
            }
        }

        [DisplayName("VAT")]
        public decimal VAT
        {
            get { return _vat; }
            set
            {
                // Decimal != compares numeric value and ignores scale, so changing 19.0 to 19.00
                // raises no notification.
                if (_vat != value)
                {
                    _vat = value;
                    OnPropertyChanged("VAT");
                }
            }
        }

        [DisplayName("Field7")]
        public string Field7
        {
            get { return _field7; }
            set
            {
                if (_field7 != value)
                {
                    _field7 = value;
                    OnPropertyChanged("Field7");
                }
            }
        }

        [DisplayName("Undiscountable")]
        public bool Undiscountable
        {
            get { return _undiscountable; }
            set
            {
                if (_undiscountable != value)
                {
                    _undiscountable = value;
                    OnPropertyChanged("Undiscountable");
                }
            }
        }

        [DisplayName("SalesPrice")]
        public decimal SalesPrice
        {
            get { return _salesPrice; }
            set
            {
                if (_salesPrice != value)
                {
                    _salesPrice = value;
                    OnPropertyChanged("SalesPrice");
                }
            }
        }

        [DisplayName("Field6")]
        public string Field6
        {
            get { return _field6; }
            set
            {
                if (_field6 != value)
                {
                    _field6 = value;
                    OnPropertyChanged("Field6");
                }
            }
        }

        [DisplayName("Discount")]
        public decimal Discount
        {
            get { return _discount; }
            set
            {
                if (_discount != value)
                {
                    _discount = value;
                    OnPropertyChanged("Discount");
                }
            }
        }

        [DisplayName("PurchasePrice")]
        public decimal PurchasePrice
        {
            get { return _purchasePrice; }
            set
            {
                if (_purchasePrice != value)
                {
                    _purchasePrice = value;
                    OnPropertyChanged("PurchasePrice");
                }
            }
        }

        [DisplayName("IsBrutto")]
        public bool IsBrutto
        {
            get { return _isBrutto; }
            set
            {
                if (_isBrutto != value)
                {
                    _isBrutto = value;
                    OnPropertyChanged("IsBrutto");
                }
            }
        }

        [DisplayName("Unit")]
        public string Unit
        {
            get { return _unit; }
            set
            {
                if (_unit != value)
                {
                    _unit = value;
                    OnPropertyChanged("Unit");
                }
            }
        }

        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [DisplayName("Field2")]
        public string Field2
        {
            get { return _field2; }
            set
            {
                if (_field2 != value)
                {
                    _field2 = value;
                    OnPropertyChanged("Field2");
                }
            }
        }

        [DisplayName("Unavailability")]
        public bool Unavailability
        {
            get { return _unavailability; }
            set
            {
                if (_unavailability != value)
                {
                    _unavailability = value;
                    OnPropertyChanged("Unavailability");
                }
            }
        }

        [DisplayName("Field1")]
        public string Field1
        {
            get { return _field1; }
            set
            {
                if (_field1 != value)
                {
                    _field1 = value;
                    OnPropertyChanged("Field1");
                }
            }
        }

        [DisplayName("UseStock")]
        public bool UseStock
        {
            get { return _useStock; }
            set
            {
                if (_useStock != value)
                {
                    _useStock = value;
                    OnPropertyChanged("UseStock");
                }
            }
        }

        [DisplayName("SalesPriceMin")]
        public decimal SalesPriceMin
        {
            get { return _salesPriceMin; }
            set
            {
                if (_salesPriceMin != value)
                {
                    _salesPriceMin = value;
                    OnPropertyChanged("SalesPriceMin");
                }
            }
        }

        [DisplayName("SalesPriceMax")]
        public decimal SalesPriceMax
        {
            get { return _salesPriceMax; }
            set
            {
                if (_salesPriceMax != value)
                {
                    _salesPriceMax = value;
                    OnPropertyChanged("SalesPriceMax");
                }
            }
        }

        [DisplayName("Field4")]
        public string Field4
        {
            get { return _field4; }
            set
            {
                if (_field4 != value)
                {
                    _field4 = value;
                    OnPropertyChanged("Field4");
                }
            }
        }

        [DisplayName("BarCodeNr")]
        public string BarCodeNr
        {
            get { return _barCodeNr; }
            set
            {
                if (_barCodeNr != value)
                {
                    _barCodeNr = value;
                    OnPropertyChanged("BarCodeNr");
                }
            }
        }

        /// <summary>
        /// CheckForDoubleNumber compares this property's Value with the CodeNr of every product in
        /// the shared table.
        /// </summary>
        [DisplayName("CodeNr")]
        public NumberString CodeNr
        {
            get { return _codeNr; }
            set
            {
                if (_codeNr != value)
                {
                    _codeNr = value;
                    OnPropertyChanged("CodeNr");
                }
            }
        }

        [DisplayName("Field9")]
        public string Field9
        {
            get { return _field9; }
            set
            {
                if (_field9 != value)
                {
                    _field9 = value;
                    OnPropertyChanged("Field9");
                }
            }
        }

        [DisplayName("StockMax")]
        public decimal StockMax
        {
            get { return _stockMax; }
            set
            {
                if (_stockMax != value)
                {
                    _stockMax = value;
                    OnPropertyChanged("StockMax");
                }
            }
        }

        /// <summary>
        /// Check also fills this with the current time when it is null.
        /// </summary>
        [DisplayName("RegisterDate")]
        public DateTime? RegisterDate
        {
            get { return _registerDate; }
            set
            {
                if (_registerDate != value)
                {
                    _registerDate = value;
                    OnPropertyChanged("RegisterDate");
                }
            }
        }

        [DisplayName("Field10")]
        public string Field10
        {
            get { return _field10; }
            set
            {
                if (_field10 != value)
                {
                    _field10 = value;
                    OnPropertyChanged("Field10");
                }
            }
        }

        [DisplayName("Field5")]
        public string Field5
        {
            get { return _field5; }
            set
            {
                if (_field5 != value)
                {
                    _field5 = value;
                    OnPropertyChanged("Field5");
                }
            }
        }

        [DisplayName("Field3")]
        public string Field3
        {
            get { return _field3; }
            set
            {
                if (_field3 != value)
                {
                    _field3 = value;
                    OnPropertyChanged("Field3");
                }
            }
        }

        [DisplayName("PhotoPath")]
        public string PhotoPath
        {
            get
            {
                // Computed from the file system on every read and never notified. It returns null
                // when the picture folder does not exist.
                if (!Paths.ArtikelbilderOrdner.Exists()) return null;
                // Searches only the top level of the folder for files named after the ID with any
                // extension; for example, ID 42 gives the pattern "42.*", which matches "42.jpg".
                var photos = Directory.GetFiles(Paths.ArtikelbilderOrdner.AbsoluterPfad, ID + ".*", SearchOption.TopDirectoryOnly);
                // With several matches, the first entry from Directory.GetFiles is used, and the
                // framework does not guarantee the order of that array, so which file wins is not
                // fixed.
                return photos.Length > 0 ? photos[0] : null;
            }
        }

        public object Clone()
        {
            // Shallow copy: reference-type fields, such as the cached price and movement
            // collections, are shared with the original, so changing those objects affects both
            // products.
            return MemberwiseClone();
        }

        public Dictionary<string, string> GetPropertyDisplayNames()
        {
            // A new dictionary is built on every call, so labels renamed in Settings appear at
            // once. Field1 to Field10 use the ZusatzfeldProdukt setting with the same number when
            // it is not null or empty, and the resource label otherwise. Of the properties
            // declared here, Productprices, ProductMovements, StockDiff and PhotoPath have no
            // entry.
            var dict = new Dictionary<string, string>
                           {
                               {"BarCodeNr", Strings.DBBarCodeNr},
                               {"Category", Strings.DBCategory},
                               {"CodeNr", Strings.DBCodeNr},
                               {"Description", Strings.DBDescription},
                               {"Discount", Strings.DBDiscount},
                               {"IsBrutto", Strings.DBIsBrutto},
                               {"Field1",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt1)
                                    ? Strings.DBField1
                                    : Settings.Instance.ZusatzfeldProdukt1},
                               {"Field2",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt2)
                                    ? Strings.DBField2
                                    : Settings.Instance.ZusatzfeldProdukt2},
                               {"Field3",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt3)
                                    ? Strings.DBField3
                                    : Settings.Instance.ZusatzfeldProdukt3},
                               {"Field4",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt4)
                                    ? Strings.DBField4
                                    : Settings.Instance.ZusatzfeldProdukt4},
                               {"Field5",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt5)
                                    ? Strings.DBField5
                                    : Settings.Instance.ZusatzfeldProdukt5},
                               {"Field6",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt6)
                                    ? Strings.DBField6
                                    : Settings.Instance.ZusatzfeldProdukt6},
                               {"Field7",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt7)
                                    ? Strings.DBField7
                                    : Settings.Instance.ZusatzfeldProdukt7},
                               {"Field8",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt8)
                                    ? Strings.DBField8
                                    : Settings.Instance.ZusatzfeldProdukt8},
                               {"Field9",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt9)
                                    ? Strings.DBField9
                                    : Settings.Instance.ZusatzfeldProdukt9},
                               {"Field10",
                                string.IsNullOrEmpty(Settings.Instance.ZusatzfeldProdukt10)
                                    ? Strings.DBField10
                                    : Settings.Instance.ZusatzfeldProdukt10},
                               {"Name", Strings.DBName},
                               {"PurchasePrice", Strings.DBPurchasePrice},
                               {"RegisterDate", Strings.DBRegisterDate},
                               {"SalesPrice", Strings.DBSalesPrice},
                               {"SalesPriceMax", Strings.DBSalesPriceMax},
                               {"SalesPriceMin", Strings.DBSalesPriceMin},
                               {"ShortComment", Strings.DBShortComment},
                               {"StockMax", Strings.DBStockMax},
                               {"StockMin", Strings.DBStockMin},
                               {"StockTot", Strings.DBStockTot},
                               {"StorehouseName", Strings.DBStorehouseName},
                               {"TimeStamp", Strings.DBTimeStamp},
                               {"Unavailability", Strings.DBUnavailability},
                               {"UnavailabilityDate", Strings.DBUnavailabilityDate},
                               {"Undiscountable", Strings.DBUndiscountable},
                               {"Unit", Strings.DBUnit},
                               {"UseStock", Strings.DBUseStock},
                               {"VAT", Strings.DBVAT}
                           };
            return dict;
        }

        public override bool RefreshAll()
        {
            // Reloads the whole shared product table, not just this row, and returns the result of
            // that reload.
            return StaticTables.Products.Refresh();
        }

        // Alle public properties werden durch die vom dahinterhängenden DAL-Objekt ersetzt
        public override bool Refresh()
        {
            // Returns false and leaves every value unchanged when no row exists for ID.
            var product = DAL.Product.GetOne(ID);
            if (product == null) return false;
            // Values are assigned through the setters, so every copied property whose value
            // differs raises its change notification.
            foreach (var propertyInfo in product.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType)))
                propertyInfo.SetValue(this, propertyInfo.GetValue(product, null), null);
            return true;
        }

        /// <summary>
        /// Fills each missing date with the current time and leaves dates that are already set
        /// untouched. DateTime.Now is read separately for each date, so the three values can differ
        /// slightly, and each assignment raises its notification.
        /// </summary>
        public void Check()
        {
            if (!TimeStamp.HasValue)
                TimeStamp = DateTime.Now;
            if (!UnavailabilityDate.HasValue)
                UnavailabilityDate = DateTime.Now;
            if (!RegisterDate.HasValue)
                RegisterDate = DateTime.Now;
        }

        public bool CheckForDoubleNumber()
        {
            // The shared table is reloaded first, so numbers stored since the last load are
            // included in the check.
            StaticTables.Products.Refresh();
            // Returns true when any product in the reloaded table has the same CodeNr.Value. The
            // comparison does not skip this product's own ID, so a product whose row is already in
            // the table matches itself.
            var res = StaticTables.Products.Collection.Any(product => product.CodeNr.Value == CodeNr.Value);
            return res;

        }

        #region Fields

        private string _barCodeNr;
        private string _category;
        private NumberString _codeNr;
        private string _description;
        private decimal _discount;
        private string _field1;
        private string _field10;
        private string _field2;
        private string _field3;
        private string _field4;
        private string _field5;
        private string _field6;
        private string _field7;
        private string _field8;
        private string _field9;
        private bool _isBrutto;
        private string _name;
        /// <summary>
        /// Null until the first read of ProductMovements, which fills it from the shared table;
        /// assigning the property replaces it.
        /// </summary>
        private TrulyObservableCollection<ProductMovement> _productmovements;
        /// <summary>
        /// Null until the first read of Productprices, which fills it from
        /// StaticTables.ProductPrices; assigning null makes the next read rebuild it.
        /// </summary>
        private TrulyObservableCollection<ProductPrice> _productprices;
        private decimal _purchasePrice;
        private DateTime? _registerDate;
        private decimal _salesPrice;
        private decimal _salesPriceMax;
        private decimal _salesPriceMin;
        private string _shortComment;
        private decimal _stockMax;
        private decimal _stockMin;
        private decimal _stockTot;
        private string _storehouseName;
        private DateTime? _timeStamp;
        private bool _unavailability;
        private DateTime? _unavailabilityDate;
        private bool _undiscountable;
        private string _unit;
        private bool _useStock;
        private decimal _vat;

        #endregion
    }
}
