/*
 * Holds one row of a commission list, with customer, invoice, commission and product values side
 * by side as settable properties. It has no logic and no source object. The empty constructor
 * leaves every field at its default (null strings, zero amounts, false, DateTime.MinValue) until a
 * caller fills the properties one by one.
 */
using System;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.ListLabel
{
    public class ProvisionenListe
    {
        /// <summary>
        /// Nothing is initialised here, so any property a caller skips keeps its type default.
        /// </summary>
        public ProvisionenListe()
        {

        }

        private string _kundeName;
        private string _betreff;
        /// <summary>
        /// Exposed as RechnungsDatum, with an s that the field name lacks.
        /// </summary>
        private DateTime _rechnungDatum;
        private string _kundeNummer;
        private decimal _offenerBetrag;
        private DateTime _provisionVerrechnungsDatum;
        private string _provisionKommentar;
        private decimal _provisionProzent;
        private bool _provisionVerrechnet;
        private decimal _provisionWert;
        private string _produktArtikelnummer;
        private decimal _produktPreis;
        private string _produktName;
        private decimal _produktVAT;
        private decimal _rechnungSummeNetto;

        public string KundeName
        {
            get
            {
                return _kundeName;
            }

            set
            {
                _kundeName = value;
            }
        }

        public string Betreff
        {
            get
            {
                return _betreff;
            }

            set
            {
                _betreff = value;
            }
        }

        /// <summary>
        /// The net invoice total, kept separately from OffenerBetrag; nothing here relates the two.
        /// </summary>
        public decimal RechnungSummeNetto
        {
            get
            {
                return _rechnungSummeNetto;
            }

            set
            {
                _rechnungSummeNetto = value;
            }
        }

        public DateTime RechnungsDatum
        {
            get
            {
                return _rechnungDatum;
            }

            set
            {
                _rechnungDatum = value;
            }
        }

        public string KundeNummer
        {
            get
            {
                return _kundeNummer;
            }

            set
            {
                _kundeNummer = value;
            }
        }

        public decimal OffenerBetrag
        {
            get
            {
                return _offenerBetrag;
            }

            set
            {
                _offenerBetrag = value;
            }
        }

        /// <summary>
        /// Stays DateTime.MinValue when unset, unlike Dokument, which puts today's date in place of
        /// missing dates.
        /// </summary>
        public DateTime ProvisionVerrechnungsDatum
        {
            get
            {
                return _provisionVerrechnungsDatum;
            }

            set
            {
                _provisionVerrechnungsDatum = value;
            }
        }

        public string ProvisionKommentar
        {
            get
            {
                return _provisionKommentar;
            }

            set
            {
                _provisionKommentar = value;
            }
        }

        /// <summary>
        /// Rate and amount are separate inputs, and this class does not compute ProvisionWert from
        /// ProvisionProzent. A caller setting ProvisionProzent to 10 on a net total of 1000 must
        /// also set ProvisionWert to 100 itself.
        /// </summary>
        public decimal ProvisionProzent
        {
            get
            {
                return _provisionProzent;
            }

            set
            {
                _provisionProzent = value;
            }
        }

        /// <summary>
        /// Neither this flag nor ProvisionVerrechnungsDatum is checked against the other, so the
        /// two can disagree.
        /// </summary>
        public bool ProvisionVerrechnet
        {
            get
            {
                return _provisionVerrechnet;
            }

            set
            {
                _provisionVerrechnet = value;
            }
        }

        public decimal ProvisionWert
        {
            get
            {
                return _provisionWert;
            }

            set
            {
                _provisionWert = value;
            }
        }

        /// <summary>
        /// The Produkt values describe a single product for each row; a row holds no list of
        /// positions.
        /// </summary>
        public string ProduktArtikelnummer
        {
            get
            {
                return _produktArtikelnummer;
            }

            set
            {
                _produktArtikelnummer = value;
            }
        }

        public decimal ProduktPreis
        {
            get
            {
                return _produktPreis;
            }

            set
            {
                _produktPreis = value;
            }
        }

        public string ProduktName
        {
            get
            {
                return _produktName;
            }

            set
            {
                _produktName = value;
            }
        }

        /// <summary>
        /// Stored as given; this class does not fix whether it is a percent or an amount.
        /// </summary>
        public decimal ProduktVAT
        {
            get
            {
                return _produktVAT;
            }

            set
            {
                _produktVAT = value;
            }
        }
    }
}
