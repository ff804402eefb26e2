/*
 * Wraps one DokumentPosition as a report line item. The constructor copies the position's values
 * into properties, takes the article number from the linked product when there is one, and renames
 * the group fields Kapitel and Unterkapitel. Each setter stores a new value only when it differs
 * from the current one and raises nothing, so the object is a plain snapshot. Dokument creates one
 * of these for each position.
 */
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.ListLabel
{
    public class DokumentPositionen
    {
        private string _artikelname;
        private string _artikelnummer;
        private string _beschreibung;
        private string _einheit;
        private decimal _einzelpreisNetto;
        private string _hauptGruppe;
        private bool _isAlternativposition;
        private decimal _menge;
        /// <summary>
        /// Starts at -1, but the only constructor always assigns MwStProzent, so after construction
        /// it holds the position's own rate.
        /// </summary>
        private decimal _mwStProzent = -1;
        private string _posNummer;
        private decimal _rabattProzent;
        private string _subGruppe;

        /// <summary>
        /// A null position throws NullReferenceException on the first property read.
        /// </summary>
        public DokumentPositionen(DokumentPosition position)
        {
            Artikelname = position.Artikelname;
            // The product's CodeNr takes priority over the number stored on the position. With a
            // linked product whose CodeNr is 4711, the result is "4711" whatever
            // position.Artikelnummer holds. Without a product, the stored text is used, and it may
            // be null.
            Artikelnummer = (position.Product != null) ? position.Product.CodeNr.ToString() : position.Artikelnummer;
            Beschreibung = position.Beschreibung;
            Einheit = position.Einheit;
            EinzelpreisNetto = position.EinzelpreisNetto;
            // HauptGruppe is exposed as Kapitel; SubGruppe becomes Unterkapitel at the end.
            Kapitel = position.HauptGruppe;
            IsAlternativposition = position.IsAlternativposition;
            Menge = position.Menge;
            MwStProzent = position.MwStProzent;
            PosNummer = position.PosNummer;
            RabattProzent = position.RabattProzent;
            Unterkapitel = position.SubGruppe;
        }

        #region Properties

        public string Artikelname
        {
            get { return _artikelname; }
            // Every setter here follows the same pattern: compare, assign only on a change, and
            // raise no event.
            set
            {
                if (_artikelname != value)
                {
                    _artikelname = value;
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
                }
            }
        }

        public decimal EinzelpreisNetto
        {
            get { return _einzelpreisNetto; }
            set
            {
                if (_einzelpreisNetto != value)
                {
                    _einzelpreisNetto = value;
                }
            }
        }

        /// <summary>
        /// Backed by _hauptGruppe; the report name Kapitel differs from both the field name and the
        /// source name.
        /// </summary>
        public string Kapitel
        {
            get { return _hauptGruppe; }
            set
            {
                if (_hauptGruppe != value)
                {
                    _hauptGruppe = value;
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
                }
            }
        }

        /// <summary>
        /// The rate as stored on the position; no conversion between percent and fraction happens
        /// here.
        /// </summary>
        public decimal MwStProzent
        {
            get { return _mwStProzent; }
            set
            {
                if (_mwStProzent != value)
                {
                    _mwStProzent = value;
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
                }
            }
        }

        /// <summary>
        /// Backed by _subGruppe and filled from the position's SubGruppe.
        /// </summary>
        public string Unterkapitel
        {
            get { return _subGruppe; }
            set
            {
                if (_subGruppe != value)
                {
                    _subGruppe = value;
                }
            }
        }

        #endregion
    }
}
