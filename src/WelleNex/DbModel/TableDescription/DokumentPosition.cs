/*
 * Forms the base for one line item of a document. It holds article data, quantity, discount, VAT
 * rate and net unit price, and derives the gross price and all totals from them. Only the net unit
 * price is stored. The gross price is computed on read and converted back to net on write. A VAT
 * change adjusts prices according to the owning Dokument's IsBrutto flag. Product is looked up
 * lazily in StaticTables.Products by ID_Product and cached until ID_Product changes. Subclasses
 * supply the Dokument link.
 */
using System.ComponentModel;
using System.Linq;
using WelleNex.Einstellungen;

namespace WelleNex.DbModel.TableDescription
{
   using System;

   [Serializable]
   public abstract class DokumentPosition : DbModelBase, ICloneable
   {
      #region Konstruktor

      /// <summary>
      /// With init false the VAT rate stays at its -1 marker and the quantity at 0.
      /// </summary>
      public DokumentPosition(bool init)
      {
         if (init)
         {
            MwStProzent = Settings.Instance.MwStSatzStandardValue;
            Menge = 1;
         }
      }

      #endregion

      #region private members

      private int _idProduct;
      /// <summary>
      /// -1 marks a rate that was never set; the MwStProzent setter uses it to skip the
      /// gross-preserving conversion on the first assignment.
      /// </summary>
      private decimal _mwStProzent = -1;
      private decimal _rabattProzent;
      private decimal _einzelpreisNetto;
      private string _artikelname;
      private string _einheit;
      private decimal _menge;
      private string _artikelnummer;
      private int _posIndex;
      private string _posNummer;
      private string _beschreibung;
      private string _hauptGruppe;
      private string _subGruppe;
      protected Dokument _dokument;
      private Product _product;
      private bool _isAlternativposition;

      #endregion

      #region Properties

      [DisplayName("ID_Product")]
      public int ID_Product
      {
         get { return _idProduct; }
         set
         {
            _idProduct = value;
            // Clearing the cache makes the next Product read look up the new ID.
            Product = null;
            OnPropertyChanged("ID_Product");
         }
      }

      [DisplayName("Product")]
      public Product Product
      {
         get
         {
            // SingleOrDefault throws if two products share the ID. It yields null if none matches,
            // and a null result is not cached, so the lookup repeats on every read.
            if (_product == null)
               _product = StaticTables.Products.Collection.SingleOrDefault(product => product.ID == _idProduct);
            return _product;
         }
         set
         {
            // Assigning null clears the cache but keeps the old ID, so the next read loads that
            // same product again.
            if (value != null)
               _idProduct = value.ID;
            _product = value;
            OnPropertyChanged("Product");
            OnPropertyChanged("SummeEinkauf");
         }
      }

      [DisplayName("IsAlternativ")]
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

      [DisplayName("SummeEinkauf")]
      public decimal SummeEinkauf
      {
         // Purchase cost of the line, e.g. purchase price 4.50 × quantity 3 = 13.50; it is 0
         // without a product.
         get { return Product == null ? 0 : Product.PurchasePrice * Menge; }
      }

      [DisplayName("SubGruppe")]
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

      [DisplayName("MwStProzent")]
      public decimal MwStProzent
      {
         get { return _mwStProzent; }
         set
         {
            if (_mwStProzent != value)
            {
               decimal oldValue = _mwStProzent;
               _mwStProzent = value;
               // With a zero net price both prices stay zero, so only the rate changes.
               if (EinzelpreisNetto != 0)
               {
                  if (Dokument != null)
                  {
                     // In net mode the net price is kept and only the derived gross price is
                     // rewritten. In gross mode the gross price is kept: net 100 at 19% is gross
                     // 119, and switching to 7% gives net 119 / 1.07 ≈ 111.21. On the first
                     // assignment, while the old rate is still -1, the net price is left as it is.
                     if (!Dokument.IsBrutto)
                        EinzelpreisBrutto = EinzelpreisNetto * (1 + _mwStProzent/100);
                     else if (oldValue != -1)
                        EinzelpreisNetto = EinzelpreisNetto * (1 + oldValue/100)/(1 + _mwStProzent/100);
                  }
                  else
                  {
                     // Without an owning document the line behaves as in net mode.
                     EinzelpreisBrutto = EinzelpreisNetto * (1 + _mwStProzent / 100);
                  }
               }
               OnPropertyChanged("MwStProzent");
            }
         }
      }

      [DisplayName("RabattProzent")]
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

      [DisplayName("EinzelpreisNetto")]
      public decimal EinzelpreisNetto
      {
         get { return _einzelpreisNetto; }
         set
         {
            if (_einzelpreisNetto != value)
            {
               _einzelpreisNetto = value;
               OnPropertyChanged("EinzelpreisNetto");
               OnPropertyChanged("EinzelpreisBrutto");
            }
         }
      }

      [DisplayName("EinzelpreisBrutto")]
      public decimal? EinzelpreisBrutto
      {
         // Derived on every read, e.g. net 100 at 19% gives 119. While the rate is still -1 the
         // factor is 0.99, so net 100 reads as 99.
         get { return _einzelpreisNetto*(1 + _mwStProzent/100); }
         set
         {
            // Converts gross back to net, e.g. 119 at 19% gives 100. A null value divides to null
            // and stores a net price of 0.
            decimal? oldValue = value / (1 + _mwStProzent / 100);
            if (_einzelpreisNetto != oldValue)
            {
               _einzelpreisNetto = oldValue ?? 0;
               OnPropertyChanged("EinzelpreisNetto");
            }
            // Raised even when the net price did not change, so a rejected or rounded edit still
            // redraws the gross field.
            OnPropertyChanged("EinzelpreisBrutto");
         }
      }

      [DisplayName("Artikelname")]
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

      [DisplayName("Einheit")]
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

      [DisplayName("Menge")]
      public decimal Menge
      {
         get { return _menge; }
         set
         {
            if (_menge != value)
            {
               _menge = value;
               OnPropertyChanged("Menge");
               OnPropertyChanged("SummeEinkauf");
            }
         }
      }

      [DisplayName("Artikelnummer")]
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

      [DisplayName("PosIndex")]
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

      [DisplayName("PosNummer")]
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

      [DisplayName("Beschreibung")]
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

      [DisplayName("HauptGruppe")]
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

      [DisplayName("SummeRabatt")]
      public decimal SummeRabatt
      {
         // Discount amount, e.g. net 10 × quantity 3 at 5% gives 30 / 100 × 5 = 1.50.
         get { return (EinzelpreisNetto*Menge/100)*RabattProzent; }
      }

      [DisplayName("SummeNetto")]
      public decimal SummeNetto
      {
         // Net total after discount, e.g. 10 × 3 × 0.95 = 28.50. No rounding is applied here, so
         // SummeNettoUngerundet below returns the same value.
         get { return (EinzelpreisNetto*Menge)*(1 - RabattProzent/100); }
      }

      [DisplayName("SummeNettoUngerundet")]
      public decimal SummeNettoUngerundet
      {
         get { return (EinzelpreisNetto*Menge)*(1 - RabattProzent/100); }
      }

      public decimal SummeBrutto
      {
         get
         {
            // Applies the discount to the gross unit price, e.g. 11.90 × 3 × 0.95 = 33.915, which
            // is left unrounded.
            return EinzelpreisBrutto != null
                      ? ((decimal) (EinzelpreisBrutto))*Menge*(1 - RabattProzent/100)
                      : (decimal) 0;
         }
      }

      #endregion

      #region Methoden

      /// <summary>
      /// Each subclass implements the link to its owning document. MwStProzent reads IsBrutto
      /// through it.
      /// </summary>
      public abstract Dokument Dokument { get; set; }

      public object Clone()
      {
         // Shallow copy: the clone shares the cached Product and the _dokument reference with the
         // original.
         return MemberwiseClone();
      }

      public void SetProduct(int id)
      {
         // Sets the ID without clearing the cached Product or raising notifications, unlike the
         // ID_Product setter. A product cached earlier is still returned afterwards.
         _idProduct = id;
      }

      #endregion
   }
}
