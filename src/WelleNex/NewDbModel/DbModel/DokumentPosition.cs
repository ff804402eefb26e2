/*
 * Abstract base for one line of a document. It keeps article data, quantity, unit price, MwSt rate
 * and discount, and derives the gross price and line totals from them. A description with ID 0
 * gives a new line with the default MwSt rate and a quantity of 1; otherwise the stored values are
 * copied in. The Dokument and Product references are resolved lazily through InitForeignKeys and
 * kept in step with their id properties. SetDescription writes the values back. Subclasses provide
 * GetDocument and their own description type.
 */
using System.Collections.Generic;
using System.Linq;
using WelleNex.Einstellungen;
using WelleNex.NewDbModel.DbDescription;
using WelleNex.NewDbModel.Manager;

// ReSharper disable once CheckNamespace
namespace WelleNex.NewDbModel.DbModel
{
    public abstract class DokumentPosition : DbModelBase
    {
        #region Fields

        private string _artikelname;
        private string _artikelnummer;
        private string _beschreibung;
        private Dokument _dokument;
        /// <summary>
        /// Protected so subclasses can set it directly, without the setter's document lookup and
        /// change notification.
        /// </summary>
        protected int _dokumentId;
        private string _einheit;
        private decimal _einzelpreisNetto;
        private string _hauptGruppe;
        private int _idProduct;
        private bool _isAlternativposition;
        private decimal _menge;
        private decimal _mwStProzent;
        private int _posIndex;
        private string _posNummer;
        private Product _product;
        private decimal _rabattProzent;
        private string _subGruppe;

        #endregion

        /// <summary>
        /// Resolves the owning document from _dokumentId; both the DokumentId setter and
        /// InitForeignKeys call it.
        /// </summary>
        public abstract Dokument GetDocument();

        protected DokumentPosition(DokumentPositionDescription dbObject)
            : base(dbObject)
        {
            // ID 0 marks a record that is not yet stored. Only MwSt and Menge get values; the
            // strings stay null and the prices and product id stay 0.
            if (dbObject.ID == 0)
            {
                _mwStProzent = Settings.Instance.MwStSatzStandardValue;
                _menge = 1;
                return;
            }

            // Copies fields, not properties, so no notifications fire and no references are
            // resolved yet. _dokumentId is not read here.
            _artikelname = dbObject.Artikelname;
            _artikelnummer = dbObject.Artikelnummer;
            _beschreibung = dbObject.Beschreibung;
            _einheit = dbObject.Einheit;
            _einzelpreisNetto = dbObject.EinzelpreisNetto;
            _hauptGruppe = dbObject.HauptGruppe;
            _idProduct = dbObject.ID_Product;
            _isAlternativposition = dbObject.IsAlternativposition;
            _menge = dbObject.Menge;
            _mwStProzent = dbObject.MwStProzent;
            _posIndex = dbObject.PosIndex;
            _posNummer = dbObject.PosNummer;
            _rabattProzent = dbObject.RabattProzent;
            _subGruppe = dbObject.SubGruppe;
        }

        public int DokumentId
        {
            get { return _dokumentId; }
            // Runs only on a real change. GetDocument is followed by the Dokument setter, which
            // assigns DokumentId again. Because that id now matches, the equality check ends the
            // round trip. If GetDocument returns null, the id stays and the reference is cleared.
            set
            {
                if (_dokumentId != value)
                {
                    _dokumentId = value;
                    Dokument = GetDocument();
                    OnPropertyChanged("DokumentId");
                }
            }
        }

        public int ID_Product
        {
            get { return _idProduct; }
            // No equality check: every assignment resolves the product again and raises the
            // notification. One set can cause two lookups, since the Product setter assigns
            // ID_Product back.
            set
            {
                _idProduct = value;
                Product = GetProduct();
                OnPropertyChanged("ID_Product");
            }
        }

        public Dokument Dokument
        {
            get
            {
                // The first access, read or write, resolves both references from their stored ids.
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _dokument;
            }
            set
            {
                if (_dokument != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }

                    // Removing the old reference before adding the new one keeps only the current
                    // document in ForeignKeys.
                    if (_dokument != null)
                    {
                        ForeignKeys.Remove(_dokument);
                    }

                    _dokument = value;

                    if (_dokument != null)
                    {
                        ForeignKeys.Add(_dokument);
                        // The id follows the document's stored record. Assigning null leaves
                        // DokumentId at its old value.
                        DokumentId = _dokument.DatenbankObjekt.ID;
                    }
                    OnPropertyChanged("Dokument");
                }
            }
        }

        public Product Product
        {
            get
            {
                if (ForeignKeys == null)
                {
                    InitForeignKeys();
                }
                return _product;
            }
            set
            {
                if (_product != value)
                {
                    if (ForeignKeys == null)
                    {
                        InitForeignKeys();
                    }

                    if (_product != null)
                    {
                        ForeignKeys.Remove(_product);
                    }

                    _product = value;

                    if (_product != null)
                    {
                        ForeignKeys.Add(_product);
                        ID_Product = _product.DatenbankObjekt.ID;
                    }
                    else
                    {
                        // Unlike Dokument, clearing the product also resets its id to 0.
                        ID_Product = 0;
                    }
                    OnPropertyChanged("Product");
                }
            }
        }

        public bool IsAlternativposition
        {
            get { return _isAlternativposition; }
            set
            {
                if (_isAlternativposition != value)
                {
                    _isAlternativposition = value;
                    OnPropertyChanged("IsAlternativposition");
                }
            }
        }

        public string SubGruppe
        {
            get { return _subGruppe; }
            set
            {
                if (_subGruppe != value)
                {
                    _subGruppe = value;
                    OnPropertyChanged("SubGruppe");
                }
            }
        }

        public decimal MwStProzent
        {
            get { return _mwStProzent; }
            set
            {
                // After a rate change, one price stays fixed. A net document (or a line with no
                // document) keeps the net price. A gross document keeps the gross price and
                // rescales the net price.
                if (_mwStProzent != value)
                {
                    // The field is updated first, so the old rate must be kept for the gross case.
                    var oldmwst = _mwStProzent;
                    _mwStProzent = value;
                    // A net price of 0 skips any recalculation.
                    if (EinzelpreisNetto != 0)
                    {
                        if (Dokument != null)
                        {
                            if (!Dokument.IsBrutto)
                            {
                                // The EinzelpreisBrutto setter divides by the new rate again, so
                                // the net price stays the same and only the gross price follows.
                                // Example: net 100 with 19 to 7 gives gross 107, and the setter
                                // gives net 107/1.07 = 100.
                                EinzelpreisBrutto = EinzelpreisNetto*(1 + (_mwStProzent/100));
                            }
                            else
                            {
                                // Keeps the old gross price. Example: net 100 with 19 to 7 gives
                                // 119/1.07 ≈ 111.21, so the gross price stays at about 119.
                                EinzelpreisNetto = EinzelpreisNetto*(1 + (oldmwst/100))/(1 + (_mwStProzent/100));
                            }
                        }
                        else
                        {
                            EinzelpreisBrutto = EinzelpreisNetto*(1 + (_mwStProzent/100));
                        }
                    }
                    OnPropertyChanged("MwStProzent");
                }
            }
        }

        public decimal RabattProzent
        {
            get { return _rabattProzent; }
            set
            {
                if (_rabattProzent != value)
                {
                    _rabattProzent = value;
                    OnPropertyChanged("RabattProzent");
                }
            }
        }

        public decimal EinzelpreisNetto
        {
            get { return _einzelpreisNetto; }
            set
            {
                // The gross price is derived from this field, so both notifications are raised.
                if (_einzelpreisNetto != value)
                {
                    _einzelpreisNetto = value;
                    OnPropertyChanged("EinzelpreisNetto");
                    OnPropertyChanged("EinzelpreisBrutto");
                }
            }
        }

        public decimal EinzelpreisBrutto
        {
            // Not stored: always net times (1 + rate/100). Example: 20 at 19 gives 23.80.
            get { return _einzelpreisNetto*(1 + (_mwStProzent/100)); }
            set
            {
                // Converts back at the current rate. A rate of -100 makes the divisor zero, and
                // decimal division then throws DivideByZeroException.
                var einzelPreisNetto = value/(1 + (_mwStProzent/100));
                if (_einzelpreisNetto != einzelPreisNetto)
                {
                    _einzelpreisNetto = einzelPreisNetto;
                    OnPropertyChanged("EinzelpreisNetto");
                }
                // Raised even when the net price did not change.
                OnPropertyChanged("EinzelpreisBrutto");
            }
        }

        public string Artikelname
        {
            get { return _artikelname; }
            set
            {
                if (_artikelname != value)
                {
                    _artikelname = value;
                    OnPropertyChanged("Artikelname");
                }
            }
        }

        public string Einheit
        {
            get { return _einheit; }
            set
            {
                if (_einheit != value)
                {
                    _einheit = value;
                    OnPropertyChanged("Einheit");
                }
            }
        }

        public decimal Menge
        {
            get { return _menge; }
            set
            {
                if (_menge != value)
                {
                    _menge = value;
                    OnPropertyChanged("Menge");
                }
            }
        }

        public string Artikelnummer
        {
            get { return _artikelnummer; }
            set
            {
                if (_artikelnummer != value)
                {
                    _artikelnummer = value;
                    OnPropertyChanged("Artikelnummer");
                }
            }
        }

        public int PosIndex
        {
            get { return _posIndex; }
            set
            {
                if (_posIndex != value)
                {
                    _posIndex = value;
                    OnPropertyChanged("PosIndex");
                }
            }
        }

        public string PosNummer
        {
            get { return _posNummer; }
            set
            {
                if (_posNummer != value)
                {
                    _posNummer = value;
                    OnPropertyChanged("PosNummer");
                }
            }
        }

        public string Beschreibung
        {
            get { return _beschreibung; }
            set
            {
                if (_beschreibung != value)
                {
                    _beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        public string HauptGruppe
        {
            get { return _hauptGruppe; }
            set
            {
                if (_hauptGruppe != value)
                {
                    _hauptGruppe = value;
                    OnPropertyChanged("HauptGruppe");
                }
            }
        }

        public decimal SummeRabatt
        {
            // Discount amount on the line. Example: price 20, quantity 3, discount 10 gives
            // 60/100*10 = 6.
            get { return EinzelpreisNetto*Menge/100*RabattProzent; }
        }

        public decimal SummeNetto
        {
            // Line total after discount: 20*3*0.9 = 54. Together with SummeRabatt it adds up to
            // the undiscounted 60.
            get { return EinzelpreisNetto*Menge*(1 - RabattProzent/100); }
        }

        public decimal SummeNettoUngerundet
        {
            // Uses the same expression as SummeNetto.
            get { return EinzelpreisNetto*Menge*(1 - RabattProzent/100); }
        }

        public decimal SummeBrutto
        {
            // Uses the derived gross unit price. Example: 20 net at 19 percent, quantity 3,
            // discount 10 gives 23.80*3*0.9 = 64.26.
            get { return EinzelpreisBrutto*Menge*(1 - RabattProzent/100); }
        }

        /// <summary>
        /// Order: InitFk first, then the product, then the document, each found from the id fields
        /// loaded by the constructor.
        /// </summary>
        public void InitForeignKeys()
        {
            InitFk();
            Product = GetProduct();
            Dokument = GetDocument();
        }

        /// <summary>
        ///     Holt das Produkt aus der globalen Datenbank
        /// </summary>
        public Product GetProduct()
        {
            // SingleOrDefault gives null when no product has the id, for example 0. It throws
            // InvalidOperationException when two products share one id.
            return
                Managers.Product.Collection.SingleOrDefault(
                    product => product.DatenbankObjekt.ID == _idProduct);
        }

        public override List<DbModelBase> GetAllOwners()
        {
            // A one-element list; its element is null when no document could be resolved.
            return new List<DbModelBase> {Dokument};
        }

        /// <summary>
        /// Writes back the same fourteen values the constructor reads. The document id is not part
        /// of this.
        /// </summary>
        protected void SetDescription(DokumentPositionDescription dbObject)
        {
            dbObject.Artikelname = Artikelname;
            dbObject.Artikelnummer = Artikelnummer;
            dbObject.Beschreibung = Beschreibung;
            dbObject.Einheit = Einheit;
            dbObject.EinzelpreisNetto = EinzelpreisNetto;
            dbObject.HauptGruppe = HauptGruppe;
            dbObject.ID_Product = ID_Product;
            dbObject.IsAlternativposition = IsAlternativposition;
            dbObject.Menge = Menge;
            dbObject.MwStProzent = MwStProzent;
            dbObject.PosIndex = PosIndex;
            dbObject.PosNummer = PosNummer;
            dbObject.RabattProzent = RabattProzent;
            dbObject.SubGruppe = SubGruppe;
        }

        protected override List<DbModelBase> InsertUpdateDependencies()
        {
            // The product is named as a dependency; the entry is null when no product is linked.
            return new List<DbModelBase>
            {
                Product
            };
        }

        protected override List<DbModelBase> DeleteDependencies()
        {
            return new List<DbModelBase>();
        }

        protected override void Clone(DbModelBase instance)
        {
            var dokumentPosition = instance as DokumentPosition;
            if (dokumentPosition != null)
            {
                // GetSetMethod() returns only public setters, and only properties declared on
                // DokumentPosition or its bases are copied. Some setters recompute other values:
                // MwStProzent rescales prices, EinzelpreisBrutto sets the net price, and
                // ID_Product and DokumentId resolve references again. The result can therefore
                // depend on the property order that reflection returns, which is not guaranteed.
                foreach (var prop in typeof (DokumentPosition).GetProperties().Where(p => p.GetSetMethod() != null))
                {
                    prop.SetValue(this, prop.GetValue(dokumentPosition));
                }
            }
        }
    }
}
