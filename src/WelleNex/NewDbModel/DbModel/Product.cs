/*
 * Product holds one row of the Product table as a change-notifying model built on DbModelBase. The
 * constructor takes its values from a ProductDescription, and GetDbObject builds a new
 * ProductDescription from the current property values. Each scalar setter stores a value and
 * raises OnPropertyChanged only when the value differs. The ProductMovement and ProductPrice rows
 * that point at this product are collected lazily from the shared managers into ForeignKeys the
 * first time either collection is read. Those collections are what the insert/update and delete
 * dependency overrides return, the manager overrides tie each instance to Managers.Product, and
 * PhotoPath looks for an image file named after the row ID.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using WelleNex.DbModel.TableDescription;
using WelleNex.FileUtility;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    // Table: Product
    public class Product : DbModelBase
    {
        private string _barCodeNr;

        private string _category;

        /// <summary>
        /// Stored as a NumberString. The constructor and GetDbObject each build a new NumberString
        /// from Value instead of passing the description's object along.
        /// </summary>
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
        /// Both collection fields stay null until ProductMovements or Productprices is first read.
        /// At that point InitForeignKeys fills both fields together.
        /// </summary>
        private ObservableCollection<ProductMovement> _productmovements;

        private ObservableCollection<ProductPrice> _productprices;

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

        /// <summary>
        /// Passes an empty ProductDescription to the base and copies nothing. Every field keeps its
        /// default: null strings, dates and CodeNr, zero decimals and false flags.
        /// </summary>
        public Product() : base(new ProductDescription())
        {
        }

        /// <summary>
        /// Copies each column through the public setters, so each value that differs from the
        /// default raises PropertyChanged during construction. The description's CodeNr must not be
        /// null, because its Value is read.
        /// </summary>
        public Product(ProductDescription product) : base(product)
        {
            Field1 = product.Field1;
            Field2 = product.Field2;
            Field3 = product.Field3;
            Field4 = product.Field4;
            Field5 = product.Field5;
            Field6 = product.Field6;
            Field7 = product.Field7;
            Field8 = product.Field8;
            Field9 = product.Field9;
            Field10 = product.Field10;
            BarCodeNr = product.BarCodeNr;
            Name = product.Name;
            IsBrutto = product.IsBrutto;
            PurchasePrice = product.PurchasePrice;
            RegisterDate = product.RegisterDate;
            SalesPrice = product.SalesPrice;
            SalesPriceMax = product.SalesPriceMax;
            SalesPriceMin = product.SalesPriceMin;
            ShortComment = product.ShortComment;
            StockMax = product.StockMax;
            StockMin = product.StockMin;
            StockTot = product.StockTot;
            StorehouseName = product.StorehouseName;
            TimeStamp = product.TimeStamp;
            Unavailability = product.Unavailability;
            UnavailabilityDate = product.UnavailabilityDate;
            Undiscountable = product.Undiscountable;
            Unit = product.Unit;
            UseStock = product.UseStock;
            VAT = product.VAT;
            Category = product.Category;
            // Wraps the description's Value in a new NumberString, so this model and the
            // description hold separate objects.
            CodeNr = new NumberString(product.CodeNr.Value);
            Description = product.Description;
            Discount = product.Discount;
        }

        // Foreign Keys
        public ObservableCollection<ProductPrice> Productprices
        {
            get
            {
                // Lazy load: related rows are read from the managers only on first access.
                // InitForeignKeys assigns both this field and _productmovements in one pass.
                if (_productprices == null)
                {
                    InitForeignKeys();
                }
                return _productprices;
            }
        }

        public ObservableCollection<ProductMovement> ProductMovements
        {
            get
            {
                // Uses the same lazy path as Productprices, so whichever property is read first
                // loads both.
                if (_productmovements == null)
                {
                    InitForeignKeys();
                }
                return _productmovements;
            }
        }

        public DateTime? TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                // The inequality check means assigning the same value again raises no
                // PropertyChanged. All scalar setters in this class follow this pattern, each
                // passing its own property name.
                if (_timeStamp != value)
                {
                    _timeStamp = value;
                    OnPropertyChanged("TimeStamp");
                }
            }
        }


        public decimal StockTot
        {
            get { return _stockTot; }
            set
            {
                if (_stockTot != value)
                {
                    _stockTot = value;
                    OnPropertyChanged("StockTot");
                }
            }
        }

        public decimal StockMin
        {
            get { return _stockMin; }
            set
            {
                if (_stockMin != value)
                {
                    _stockMin = value;
                    OnPropertyChanged("StockMin");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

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

        public decimal VAT
        {
            get { return _vat; }
            set
            {
                if (_vat != value)
                {
                    _vat = value;
                    OnPropertyChanged("VAT");
                }
            }
        }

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

        // Helpers
        public string PhotoPath
        {
            // Returns the full path of the first file in the product photo folder whose name is
            // the row ID followed by an extension. Returns null when the folder is missing or no
            // such file exists.
            get
            {
                // Checked first because Directory.GetFiles throws DirectoryNotFoundException for a
                // missing folder.
                if (Paths.ArtikelbilderOrdner.Exists())
                {
                    // With DatenbankObjekt.ID = 42 the pattern is "42.*", which matches 42.jpg or
                    // 42.png but not 142.jpg. Only the top folder is searched, not subfolders.
                    var photos = Directory.GetFiles(Paths.ArtikelbilderOrdner.AbsoluterPfad, DatenbankObjekt.ID + ".*", SearchOption.TopDirectoryOnly);
                    if (photos.Length > 0)
                    {
                        // When several files match, the order Directory.GetFiles returns them in
                        // is not guaranteed. Which file is returned therefore depends on the file
                        // system.
                        return photos[0];
                    }
                    return null;
                }
                return null;
            }
        }

        // Methods
        private void InitForeignKeys()
        {
            // InitFk runs first because the loops below add to ForeignKeys and GetForeignKey reads
            // from it.
            InitFk();
            // A row ID of zero or less matches no stored child, so both scans are skipped. The
            // collections are then built only from what ForeignKeys holds after InitFk.
            if (DatenbankObjekt.ID > 0)
            {
                // Picks every movement, then every price, in the shared manager collections whose
                // ID_Product equals this row's ID, and registers each as a foreign key. Each load
                // scans both manager collections in full.
                foreach (var productmovements in Managers.ProductMovement.Collection.Where(productmovements => productmovements.ID_Product == DatenbankObjekt.ID))
                {
                    ForeignKeys.Add(productmovements);
                }
                foreach (var productPrice in Managers.ProductPrice.Collection.Where(productPrice => productPrice.ID_Product == DatenbankObjekt.ID))
                {
                    ForeignKeys.Add(productPrice);
                }
            }

            // GetForeignKey builds the typed collections from ForeignKeys. From then on, the two
            // getters return these instances without loading again.
            _productmovements = GetForeignKey<ProductMovement>();
            _productprices = GetForeignKey<ProductPrice>();
        }

        protected override void Clone(DbModelBase instance)
        {
            // A non-Product argument gives null and the call copies nothing.
            var product = instance as Product;
            if (product != null)
            {
                // GetProperties returns every public instance property, inherited ones included.
                // Only those with a setter are copied, so Productprices, ProductMovements and
                // PhotoPath are left out.
                var propinfo = typeof (Product).GetProperties();
                foreach (var info in propinfo.Where(p => p.CanWrite))
                {
                    // Values go through the setters, so each differing value raises
                    // PropertyChanged on this instance. CodeNr is assigned as read, not rebuilt
                    // from Value as the constructor does.
                    info.SetValue(this, info.GetValue(product));
                }
            }
        }


        protected override DbModelBase NewInstance()
        {
            // Returns a blank Product built on an empty ProductDescription.
            return new Product();
        }

        protected override System.Collections.Generic.List<DbModelBase> InsertUpdateDependencies()
        {
            // Reading Productprices and ProductMovements here triggers the lazy load if it has not
            // happened yet. Prices come first in the list, followed by movements.
            var deps = new System.Collections.Generic.List<DbModelBase>(Productprices);
            deps.AddRange(ProductMovements);
            return deps;
        }

        protected override System.Collections.Generic.List<DbModelBase> DeleteDependencies()
        {
            // Only the price rows are returned for delete; the movement rows are not in this list.
            return new System.Collections.Generic.List<DbModelBase>(Productprices);
        }

        protected override WelleNex.NewDbModel.DbDescription.DbDescriptionBase GetDbObject()
        {
            // Builds a new description from the current property values on each call, again
            // wrapping CodeNr in a new NumberString. CodeNr must be set, because its Value is
            // read.
            return new ProductDescription
            {
                BarCodeNr = BarCodeNr,
                Field1 = Field1,
                Field2 = Field2,
                Field10 = Field10,
                Field4 = Field4,
                Field5 = Field5,
                Field6 = Field6,
                Field7 = Field7,
                Field8 = Field8,
                Field9 = Field9,
                Name = Name,
                IsBrutto = IsBrutto,
                PurchasePrice = PurchasePrice,
                RegisterDate = RegisterDate,
                SalesPrice = SalesPrice,
                SalesPriceMax = SalesPriceMax,
                SalesPriceMin = SalesPriceMin,
                ShortComment = ShortComment,
                StockMax = StockMax,
                StockMin = StockMin,
                StockTot = StockTot,
                StorehouseName = StorehouseName,
                TimeStamp = TimeStamp,
                Unavailability = Unavailability,
                UnavailabilityDate = UnavailabilityDate,
                Undiscountable = Undiscountable,
                Unit = Unit,
                UseStock = UseStock,
                VAT = VAT,
                Category = Category,
                CodeNr = new NumberString(CodeNr.Value),
                Description = Description,
                Discount = Discount,
                Field3 = Field3
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if the element is not a Product. The same holds
            // for AddToManager below.
            Managers.Product.Remove((Product)element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.Product.Add((Product)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // Membership is tested with the collection's Contains, which uses the element's
            // equality, not its row ID.
            return Managers.Product.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(ProductDescription);
        }

        public override string GetTableName()
        {
            // The table name comes from the Product manager rather than from a literal here.
            return Managers.Product.TableName;
        }

        public override System.Collections.Generic.List<DbModelBase> GetAllOwners()
        {
            // Product has no owner rows, so this always returns an empty list.
            return new System.Collections.Generic.List<DbModelBase>();
        }
    }
}
