/*
 * ProductPrice holds one price entry for a product, optionally tied to a distributor and a
 * customer, with an article number, a price and a comment. Each link exists twice: as an integer
 * ID column and as an object resolved from the shared managers. The setters keep these in step:
 * each ID setter looks up its object, and each object setter writes the ID back and updates
 * ForeignKeys. The objects are resolved lazily, since reading or writing Product, Distributor or
 * Customer while ForeignKeys is null first runs InitForeignKeys. GetDbObject sends only the IDs
 * and the scalar columns back into a ProductPriceDescription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WelleNex.DbModel.TableDescription;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    public class ProductPrice : DbModelBase
    {
        private string _artikelNummer;

        private Customer _customers;

        private Distributor _distributors;

        private int _idCustomer;

        private int _idDistributor;

        private int _idProduct;

        private string _kommentar;

        private decimal _preis;

        /// <summary>
        /// _products, _distributors and _customers cache the objects that match the ID fields. They
        /// stay null until InitForeignKeys or a setter fills them.
        /// </summary>
        private Product _products;

        public ProductPrice() : base(new ProductPriceDescription())
        {
        }

        /// <summary>
        /// Fills the backing fields directly, so no lookups run here. The object fields stay null
        /// until a link property is first used.
        /// </summary>
        public ProductPrice(ProductPriceDescription productPrice) : base(productPrice)
        {
            _kommentar = productPrice.Kommentar;
            _idCustomer = productPrice.ID_Customer;
            _idDistributor = productPrice.ID_Distributor;
            _idProduct = productPrice.ID_Product;
            _artikelNummer = productPrice.ArtikelNummer;
            _preis = productPrice.Preis;
            _kommentar = productPrice.Kommentar;
        }

        public int ID_Distributor
        {
            get { return _idDistributor; }
            set
            {
                if (_idDistributor != value)
                {
                    _idDistributor = value;
                    // Resolving the object here keeps Distributor matching the new ID. The
                    // Distributor setter then writes the same ID back, which the guard above turns
                    // into a no-op.
                    Distributor = GetDistributor();
                    OnPropertyChanged("ID_Distributor");
                }
            }
        }

        public Product Product
        {
            get
            {
                // Lazy: the first access while ForeignKeys is null resolves all three links at
                // once.
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _products;
            }
            set
            {
                if (_products != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    // The old object is removed from ForeignKeys before the new one is added, so a
                    // replaced product does not linger there.
                    if (_products != null)
                    {
                        ForeignKeys.Remove(_products);
                    }
                    _products = value;
                    if (_products != null)
                    {
                        ForeignKeys.Add(_products);
                        // This calls the ID_Product setter. Example: setting Product to an object
                        // with ID 7 while ID_Product is 3 changes the ID to 7. That lookup returns
                        // the same object if the manager holds it, and this setter's guard then
                        // ends the round trip.
                        ID_Product = _products.DatenbankObjekt.ID;
                    }
                    else
                    {
                        // Clearing the link sets the ID column to 0.
                        ID_Product = 0;
                    }
                    OnPropertyChanged("Product");
                }
            }
        }

        public Distributor Distributor
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _distributors;
            }
            set
            {
                if (_distributors != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    if (_distributors != null)
                    {
                        ForeignKeys.Remove(_distributors);
                    }
                    _distributors = value;
                    if (_distributors != null)
                    {
                        ForeignKeys.Add(_distributors);
                        ID_Distributor = _distributors.DatenbankObjekt.ID;
                    }
                    else
                    {
                        ID_Distributor = 0;
                    }
                    OnPropertyChanged("Distributor");
                }
            }
        }

        public int ID_Product
        {
            get { return _idProduct; }
            set
            {
                if (_idProduct != value)
                {
                    _idProduct = value;
                    // Resolves the product for the new ID from Managers.Product, keeping Product
                    // in step with the column.
                    Product = GetProduct();
                    OnPropertyChanged("ID_Product");
                }
            }
        }

        public int ID_Customer
        {
            get { return _idCustomer; }
            set
            {
                if (_idCustomer != value)
                {
                    _idCustomer = value;
                    // Resolves the customer for the new ID, in the same way ID_Product and
                    // ID_Distributor do.
                    Customer = GetCustomer();
                    OnPropertyChanged("ID_Customer");
                }
            }
        }

        public Customer Customer
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _customers;
            }
            set
            {
                if (_customers != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }
                    if (_customers != null)
                    {
                        ForeignKeys.Remove(_customers);
                    }
                    _customers = value;
                    if (_customers != null)
                    {
                        ForeignKeys.Add(_customers);
                        ID_Customer = _customers.DatenbankObjekt.ID;
                    }
                    else
                    {
                        ID_Customer = 0;
                    }
                    OnPropertyChanged("Customer");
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

        public decimal Preis
        {
            get { return _preis; }
            set
            {
                if (_preis != value)
                {
                    _preis = value;
                    OnPropertyChanged("Preis");
                }
            }
        }

        public string ArtikelNummer
        {
            get { return _artikelNummer; }
            set
            {
                if (_artikelNummer != value)
                {
                    _artikelNummer = value;
                    OnPropertyChanged("ArtikelNummer");
                }
            }
        }

        private void InitForeignKeys()
        {
            // InitFk must run first. The three setters below call InitForeignKeys again whenever
            // ForeignKeys is still null.
            InitFk();
            // Each lookup goes through its property setter. ForeignKeys therefore gains each
            // resolved object, and PropertyChanged fires for every link that changes.
            Distributor = GetDistributor();
            Customer = GetCustomer();
            Product = GetProduct();
        }
        
        private Product GetProduct()
        {
            // Searches the manager collection linearly by row ID and returns null when nothing
            // matches. The two lookups below work the same way.
            return Managers.Product.Collection.FirstOrDefault(carriers => carriers.DatenbankObjekt.ID == ID_Product);
        }

        private Distributor GetDistributor()
        {
            return Managers.Distributor.Collection.FirstOrDefault(distributor => distributor.DatenbankObjekt.ID == ID_Distributor);
        }

        private Customer GetCustomer()
        {
            return Managers.Customer.Collection.FirstOrDefault(customers => customers.DatenbankObjekt.ID == ID_Customer);
        }

        protected override void Clone(DbModelBase instance)
        {
            // Any other type yields null and nothing is copied.
            var productPrice = instance as ProductPrice;
            if (productPrice != null)
            {
                // The writable set includes the three link objects and their IDs, and
                // GetProperties returns them in no guaranteed order. The copied links therefore
                // pass through the syncing setters in varying order.
                var propinfo = typeof(ProductPrice).GetProperties().Where(p => p.CanWrite);
                foreach (var info in propinfo)
                {
                    info.SetValue(this, info.GetValue(productPrice));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new ProductPrice();
        }

        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // Only the ID columns are stored; the resolved objects are not part of the
            // description.
            return new ProductPriceDescription
            {
                Kommentar = Kommentar,
                ID_Customer = ID_Customer,
                ID_Distributor = ID_Distributor,
                ArtikelNummer = ArtikelNummer,
                ID_Product = ID_Product,
                Preis = Preis
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            Managers.ProductPrice.Remove((ProductPrice) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.ProductPrice.Add((ProductPrice)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            return Managers.ProductPrice.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(ProductPriceDescription);
        }

        public override string GetTableName()
        {
            return Managers.ProductPrice.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // Reads Product and Distributor through their getters, which can trigger
            // InitForeignKeys. Either entry is null when unresolved, and Customer is not included.
            return new List<DbModelBase> {Product, Distributor};
        }
        
    }
}
