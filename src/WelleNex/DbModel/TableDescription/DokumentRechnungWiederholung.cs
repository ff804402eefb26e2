/*
 * Holds the repeat schedule of an outgoing invoice and turns it into new invoices when due. The
 * next date comes from the start date plus the interval times the number of repeats already made,
 * counted in months or years. IstFaellig checks that date against today and against the end rule.
 * ErstelleFaelligeRechnungen walks the cached invoices and hands a copy of each due one to the
 * caller's save delegate. It then raises the count and writes the schedule back, so each call
 * moves every due schedule forward by one period.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Dokumente;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class DokumentRechnungWiederholung : DbModelBase, ICloneable
    {
        public const string ZeitMonate = "Monate";
        public const string ZeitJahre = "Jahre";

        /// <summary>
        /// The number of Zeit units between two invoices; it is multiplied by TotWiederholung to
        /// get the offset from DatumVon.
        /// </summary>
        private int _abstand;

        /// <summary>
        /// Chooses the end rule in IstFaellig: 1 stops after DatumBis, and any other value stops
        /// once TotWiederholung reaches Max.
        /// </summary>
        private int _bisGesamt;

        private DateTime? _datumBis;

        private DateTime? _datumVon;

        private int _idDokumentRechnung;
        private int _max;
        private int _totWiederholung;
        /// <summary>
        /// The unit of Abstand; only the value ZeitJahre selects years, and anything else, null
        /// included, counts in months.
        /// </summary>
        private string _zeit;

        /// <summary>
        /// The defaults give a one-year window starting now, a step of one unit, end-date mode and
        /// a cap of 99; Zeit stays null, so months apply.
        /// </summary>
        public DokumentRechnungWiederholung()
        {
            _datumVon = DateTime.Now;
            _datumBis = DateTime.Now.AddYears(1);

            _abstand = 1;
            _bisGesamt = 1;
            _max = 99;
        }

        [DisplayName("Zeit")]
        public string Zeit
        {
            get { return _zeit; }
            set
            {
                if (_zeit != value)
                {
                    _zeit = value;
                    OnPropertyChanged("Zeit");
                }
            }
        }

        [DisplayName("DatumVon")]
        public DateTime? DatumVon
        {
            get { return _datumVon; }
            set
            {
                if (_datumVon != value)
                {
                    _datumVon = value;
                    OnPropertyChanged("DatumVon");
                }
            }
        }

        [DisplayName("Max")]
        public int Max
        {
            get { return _max; }
            set
            {
                if (_max != value)
                {
                    _max = value;
                    OnPropertyChanged("Max");
                }
            }
        }

        [DisplayName("DatumBis")]
        public DateTime? DatumBis
        {
            get { return _datumBis; }
            set
            {
                if (_datumBis != value)
                {
                    _datumBis = value;
                    OnPropertyChanged("DatumBis");
                }
            }
        }

        [DisplayName("BisGesamt")]
        public int BisGesamt
        {
            get { return _bisGesamt; }
            set
            {
                if (_bisGesamt != value)
                {
                    _bisGesamt = value;
                    OnPropertyChanged("BisGesamt");
                }
            }
        }

        [DisplayName("TotWiederholung")]
        public int TotWiederholung
        {
            get { return _totWiederholung; }
            set
            {
                if (_totWiederholung != value)
                {
                    _totWiederholung = value;
                    OnPropertyChanged("TotWiederholung");
                    // NaechsteWiederholung is derived from this count, so bound views are told
                    // that it changed too.
                    OnPropertyChanged("NaechsteWiederholung");
                }
            }
        }

        [DisplayName("Abstand")]
        public int Abstand
        {
            get { return _abstand; }
            set
            {
                if (_abstand != value)
                {
                    _abstand = value;
                    OnPropertyChanged("Abstand");
                }
            }
        }

        [DisplayName("ID_DokumentRechnung")]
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

        [DisplayName("DokumentRechnung")]
        public DokumentRechnung DokumentRechnung { get; set; }

        public object Clone()
        {
            // This is a shallow copy, so the clone shares the same DokumentRechnung reference.
            return MemberwiseClone();
        }

        public void CHECK()
        {
            // Empty dates are filled with the current time so that the date comparisons in
            // IstFaellig can become true.
            if (DatumVon == null)
                DatumVon = DateTime.Now;
            if (DatumBis == null)
                DatumBis = DateTime.Now;
        }

        /// <summary>
        /// Copies every readable and writable public property of the freshly loaded record,
        /// including the DokumentRechnung reference, through the setters, so values that differ
        /// raise notifications. It returns false and leaves the object unchanged when no record has
        /// this ID.
        /// </summary>
        public override bool Refresh()
        {
            var data = DAL.DokumentRechnungWiederholung.GetOne(ID);

            if (data != null)
            {
                var properties =
                    data.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite);

                foreach (var propertyInfo in properties)
                {
                    propertyInfo.SetValue(this, propertyInfo.GetValue(data));
                }
                return true;
            }
            return false;
        }

        public override bool RefreshAll()
        {
            return StaticTables.DokumentRechnungWiederholung.Refresh();
        }

        /// <summary>
        ///     Das Datum der nächsten Rechnung: DatumVon plus TotWiederholung mal Abstand Monate oder Jahre
        /// </summary>
        public DateTime? NaechsteWiederholung
        {
            // Example: Zeit "Monate", Abstand 3 and TotWiederholung 2 give the date of DatumVon
            // plus 6 months. The time of day is dropped, and a null DatumVon yields null.
            get { return Zeit == ZeitJahre ? DatumVon?.Date.AddYears(TotWiederholung * Abstand) : DatumVon?.Date.AddMonths(TotWiederholung * Abstand); }
        }

        /// <summary>
        ///     Ob die nächste Rechnung fällig ist: ihr Datum (DatumVon plus TotWiederholung mal Abstand Monate oder Jahre)
        ///     ist erreicht und die Wiederholung läuft noch (BisGesamt 1: bis DatumBis, 0: insgesamt Max Mal)
        /// </summary>
        public bool IstFaellig(DateTime heute)
        {
            var naechste = NaechsteWiederholung;
            // A comparison with null is false, so the invoice is never due when DatumVon is null,
            // or when DatumBis is null in end-date mode. A next date equal to heute counts as due.
            // Example: with BisGesamt 0 and Max 99, a TotWiederholung of 98 is still due and 99 is
            // not.
            return naechste <= heute && (BisGesamt == 1 ? naechste <= DatumBis : TotWiederholung < Max);
        }

        /// <summary>
        ///     Macht für jede Rechnung mit eingeschalteter, fälliger Wiederholung die nächste: eine Kopie mit heutigem Datum
        ///     und der nächsten Rechnungsnummer, gespeichert mit speichern; TotWiederholung zählt sie
        /// </summary>
        public static void ErstelleFaelligeRechnungen(Action<DokumentRechnung> speichern)
        {
            // ToList takes a snapshot of the due invoices before any copy is saved, so changes the
            // save delegate makes to the collection do not disturb the loop.
            foreach (var rechnung in StaticTables.Rechnungen.Collection.Where(r => r.WiederholungStatus && r.RechnungWiederholung != null && r.RechnungWiederholung.IstFaellig(DateTime.Today)).ToList())
            {
                speichern((DokumentRechnung)DokumentCopy<DokumentRechnung>.Copy(new DokumentCopyDescription(), rechnung));
                // The count is raised only after speichern returns, so a save that throws leaves
                // the schedule due. A schedule several periods behind gets one copy per call.
                rechnung.RechnungWiederholung.TotWiederholung++;
                DAL.DokumentRechnungWiederholung.UpdateInsertDelete(rechnung.RechnungWiederholung);
            }
        }
    }
}
