/*
 * ProductMovement holds one row of the ProductMovement table: a quantity moved in or out for one
 * product, linked by integer ID to up to four documents. The constructor copies a
 * ProductMovementDescription straight into the backing fields, and GetDbObject builds a new
 * description from the properties. Its setters raise PropertyChanged only on a real change. Unlike
 * ProductPrice, it keeps no object references. The owning Product is looked up by ID_Product in
 * Managers.Product only when GetAllOwners is called, and Product.InitForeignKeys finds movements
 * by that same ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

namespace WelleNex.NewDbModel.DbModel
{
    // Table: ProductMovement
    public class ProductMovement : DbModelBase
    {
        private string _author;

        private string _comment;

        private int _idDokumentBestellung;

        private int _idDokumentGutschrift;

        private int _idDokumentLieferschein;

        private int _idDokumentRechnung;

        /// <summary>
        /// Backs ID_Product. Product.InitForeignKeys matches on this value to gather a product's
        /// movements.
        /// </summary>
        private int _idProducts;

        private bool _incoming;

        private DateTime? _movementDate;

        private decimal _quantity;

        /// <summary>
        /// All fields keep their defaults: null strings and date, zero IDs and quantity, and
        /// Incoming false.
        /// </summary>
        public ProductMovement() : base(new ProductMovementDescription())
        {
        }

        /// <summary>
        /// Assigns the backing fields directly instead of going through the setters, so building
        /// from a description raises no PropertyChanged events.
        /// </summary>
        public ProductMovement(ProductMovementDescription productMovement) : base(productMovement)
        {
            _author = productMovement.Author;
            _comment = productMovement.Comment;
            _idDokumentBestellung = productMovement.ID_DokumentBestellung;
            _idDokumentGutschrift = productMovement.ID_DokumentGutschrift;
            _idDokumentLieferschein = productMovement.ID_DokumentLieferschein;
            _idDokumentRechnung = productMovement.ID_DokumentRechnung;
            _idProducts = productMovement.ID_Product;
            _incoming = productMovement.Incoming;
            _movementDate = productMovement.MovementDate;
            _quantity = productMovement.Quantity;
        }

        public string Author
        {
            get { return _author; }
            set
            {
                // As in every setter in this class, an unchanged value raises no event.
                if (_author != value)
                {
                    _author = value;
                    OnPropertyChanged("Author");
                }
            }
        }

        public DateTime? MovementDate
        {
            get { return _movementDate; }
            set
            {
                if (_movementDate != value)
                {
                    _movementDate = value;
                    OnPropertyChanged("MovementDate");
                }
            }
        }

        public int ID_DokumentGutschrift
        {
            get { return _idDokumentGutschrift; }
            set
            {
                if (_idDokumentGutschrift != value)
                {
                    _idDokumentGutschrift = value;
                    OnPropertyChanged("ID_DokumentGutschrift");
                }
            }
        }

        public int ID_DokumentRechnung
        {
            get { return _idDokumentRechnung; }
            set
            {
                if (_idDokumentRechnung != value)
                {
                    _idDokumentRechnung = value;
                    OnPropertyChanged("ID_DokumentRechnung");
                }
            }
        }

        public int ID_DokumentLieferschein
        {
            get { return _idDokumentLieferschein; }
            set
            {
                if (_idDokumentLieferschein != value)
                {
                    _idDokumentLieferschein = value;
                    OnPropertyChanged("ID_DokumentLieferschein");
                }
            }
        }

        public int ID_DokumentBestellung
        {
            get { return _idDokumentBestellung; }
            set
            {
                if (_idDokumentBestellung != value)
                {
                    _idDokumentBestellung = value;
                    OnPropertyChanged("ID_DokumentBestellung");
                }
            }
        }

        public decimal Quantity
        {
            get { return _quantity; }
            set
            {
                if (_quantity != value)
                {
                    _quantity = value;
                    OnPropertyChanged("Quantity");
                }
            }
        }

        public bool Incoming
        {
            get { return _incoming; }
            set
            {
                if (_incoming != value)
                {
                    _incoming = value;
                    OnPropertyChanged("Incoming");
                }
            }
        }

        public string Comment
        {
            get { return _comment; }
            set
            {
                if (_comment != value)
                {
                    _comment = value;
                    OnPropertyChanged("Comment");
                }
            }
        }

        /// <summary>
        /// A Product that has already loaded its ProductMovements does not scan again after this ID
        /// changes. Its getter loads only while its field is null.
        /// </summary>
        public int ID_Product
        {
            get { return _idProducts; }
            set
            {
                if (_idProducts != value)
                {
                    _idProducts = value;
                    OnPropertyChanged("ID_Product");
                }
            }
        }

        protected override void Clone(DbModelBase instance)
        {
            // Any other type yields null and nothing is copied.
            var productMovement = instance as ProductMovement;
            if (productMovement != null)
            {
                // Copies every public writable property, inherited ones included, through its
                // setter. The order GetProperties returns them in is not guaranteed, but these
                // setters do not depend on each other.
                var propinfo = typeof (ProductMovement).GetProperties().Where(p => p.CanWrite);
                foreach (var info in propinfo)
                {
                    info.SetValue(this, info.GetValue(productMovement));
                }
            }
        }

        protected override DbModelBase NewInstance()
        {
            return new ProductMovement();
        }

        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            // Both dependency lists are empty: no rows are listed for insert, update or delete of
            // a movement.
            return new List<DbModelBase>();
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override DbDescriptionBase GetDbObject()
        {
            // Builds a new description from the current property values on each call.
            return new ProductMovementDescription
            {
                Author = Author,
                ID_Product = ID_Product,
                Comment = Comment,
                ID_DokumentBestellung = ID_DokumentBestellung,
                ID_DokumentGutschrift = ID_DokumentGutschrift,
                ID_DokumentLieferschein = ID_DokumentLieferschein,
                ID_DokumentRechnung = ID_DokumentRechnung,
                Incoming = Incoming,
                MovementDate = MovementDate,
                Quantity = Quantity
            };
        }

        protected override void DeleteFromManager(DbModelBase element)
        {
            // The cast throws InvalidCastException if the element is not a ProductMovement.
            Managers.ProductMovement.Remove((ProductMovement) element);
        }

        protected override void AddToManager(DbModelBase element)
        {
            Managers.ProductMovement.Add((ProductMovement)element);
        }

        protected override bool ManagerContains(DbModelBase element)
        {
            // Tests membership by the element's equality, not by row ID.
            return Managers.ProductMovement.Collection.Contains(element);
        }

        public override Type GetDbDescriptionType()
        {
            return typeof(ProductMovementDescription);
        }

        public override string GetTableName()
        {
            return Managers.ProductMovement.TableName;
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // Always returns a one-element list. With ID_Product = 5 it holds the product whose
            // DatenbankObjekt.ID is 5, and FirstOrDefault puts null there when no product has that
            // ID.
            return new List<DbModelBase> {Managers.Product.Collection.FirstOrDefault(product => product.DatenbankObjekt.ID == ID_Product)};
        }
    }
}
