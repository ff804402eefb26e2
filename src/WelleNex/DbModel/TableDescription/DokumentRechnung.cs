/*
 * Models an invoice whose positions, payments, product movements, action log and repeat schedule
 * are filtered lazily out of the StaticTables caches by the invoice ID and kept until a setter
 * replaces them. The settings constructor fills the number, due date, texts and currency from
 * Settings and the default standard texts. The two static factories build collective invoices from
 * delivery notes and final invoices from partial invoices, applying the same defaults by hand.
 * Status doubles as the paid flag, where 1 counts as paid and anything else as not paid, and the
 * final-invoice selection and IstRechnungBezahlt depend on it. CalculateSummen derives the open
 * amount from the gross total and the payments.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using WelleNex.DbModel.DAL;
using WelleNex.Dokumente;
using WelleNex._Resources.Languages;
using WelleNex.Einstellungen;
using WelleNex.Extensions;

namespace WelleNex.DbModel.TableDescription
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    [Serializable]
    public sealed class DokumentRechnung : Dokument
    {
        private ObservableCollection<Payment> _aPayments;
        private bool? _fuerSchlussrechnungenAusgewaehlt;
        /// <summary>
        /// Set to true by CreateSammelrechnung and CreateSchlussrechnung, and never set by the
        /// constructors.
        /// </summary>
        public bool IstSchlussOderSammelrechnung = false;
        private TrulyObservableCollection<ProductMovement> _productmovements;
        private int _status;

        private DokumentRechnungWiederholung _wiederholung;
        private bool? _zumMahnenAusgewaehlt;

        public DokumentRechnung() : this(false)
        {
        }

        /// <summary>
        /// With ladeSettings false only the type text is set, which the default constructor, the
        /// copy constructor and both factories rely on before filling fields themselves.
        /// </summary>
        public DokumentRechnung(bool ladeSettings)
        {
            typ = Strings.RECHNUNG;
            if (ladeSettings)
            {
                _fuerSchlussrechnungenAusgewaehlt = false;
                Betreff = CreateBetreff();
                Datum = DateTime.Today;
                bool zeigeFaelligkeit;
                int faelligkeitszeit;
                if (bool.TryParse(Settings.Instance.Faelligkeit, out zeigeFaelligkeit))
                {
                    ZeigeFaelligkeit = zeigeFaelligkeit;
                }
                // FaelligkeitZeit is a number of days. For "14" and today's date, the due date
                // lands 14 days ahead and the next dunning date one day after that, 15 days ahead.
                if (int.TryParse(Settings.Instance.FaelligkeitZeit, out faelligkeitszeit))
                {
                    _faelligkeitsDatum = Datum.Value.AddDays(faelligkeitszeit);
                    _nextMahnDatum = _faelligkeitsDatum.Value.AddDays(1);
                }
                // The boolean local is reused here for the logo flag.
                if (bool.TryParse(Settings.Instance.Logo, out zeigeFaelligkeit))
                {
                    _zeigeLogo = zeigeFaelligkeit;
                }
                // Prices count as gross only when the setting is exactly "1".
                IsBrutto = Settings.Instance.Einzelpreise == "1";
                ZeigeSumme = true;
                CurCode = Settings.Instance.Waehrung;
                var standardPaycondition = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.PayCondition);
                if (standardPaycondition != null)
                {
                    ZahlungsBedingungen = standardPaycondition.Value;
                }
                StandardText standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.ExtraText);
                if (standardtext != null)
                {
                    ExtraText = standardtext.Value;
                }
                standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.ShortText);
                if (standardtext != null)
                {
                    Vortext = standardtext.Value;
                }
                standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.EndText);
                if (standardtext != null)
                {
                    Schlusstext = standardtext.Value;
                }
                // New invoices start with status 3, which IstRechnungBezahlt reports as not paid.
                Status = 3;
                TemplateDatei = Settings.Instance.Standardvorlage;
            }
        }

        /// <summary>
        /// Calls the parameterless constructor, so no settings are loaded before the values of
        /// oBASE are copied over.
        /// </summary>
        public DokumentRechnung(Dokument oBASE) : this()
        {
            CopyBaseToChild.DoCopy(oBASE, this);
        }

        [DisplayName("ProductMovements")]
        public TrulyObservableCollection<ProductMovement> ProductMovements
        {
            // The filter runs once on first read. Movements added to the shared cache later do not
            // show up until the property is set again.
            get { return _productmovements ?? (_productmovements = new TrulyObservableCollection<ProductMovement>(StaticTables.ProductMovements.Collection.Where(productmovements => productmovements.ID_DokumentRechnung == ID))); }
            set
            {
                _productmovements = value;
                OnPropertyChanged("ProductMovements");
            }
        }

        [DisplayName("ActionLog")]
        public override TrulyObservableCollection<ActionLog> ActionLog
        {
            // Uses the inherited ActionLogs field as its cache and matches entries by their
            // Source_ID_DokumentRechnung.
            get { return ActionLogs ?? (ActionLogs = new TrulyObservableCollection<ActionLog>(StaticTables.Actionlog.Collection.Where(status => status.Source_ID_DokumentRechnung == ID))); }
            set
            {
                ActionLogs = value;
                OnPropertyChanged("ActionLog");
            }
        }

        [DisplayName("DokumentPositionen")]
        public override TrulyObservableCollection<DokumentPosition> Positionen
        {
            get
            {
                if (_dokumentPositionen == null)
                {
                    // An unsaved invoice (ID 0 or less) gets an empty list instead of picking up
                    // every stored position whose ID_DokumentRechnung is 0.
                    if (ID > 0)
                    {
                        _dokumentPositionen = new TrulyObservableCollection<DokumentPosition>(StaticTables.RechnungenPositionen.Collection.Where(status => status.ID_DokumentRechnung == ID));
                    }
                    else
                    {
                        _dokumentPositionen = new TrulyObservableCollection<DokumentPosition>();
                    }
                }

                return _dokumentPositionen;
            }
            set
            {
                _dokumentPositionen = value;
                OnPropertyChanged("Positionen");
            }
        }


        public DokumentRechnungWiederholung RechnungWiederholung
        {
            // SingleOrDefault returns null when no repeat schedule exists and throws when several
            // exist. A null result is not cached, so each read searches again.
            get { return _wiederholung ?? (_wiederholung = StaticTables.DokumentRechnungWiederholung.Collection.SingleOrDefault(wiederholung => wiederholung.ID_DokumentRechnung == ID)); }
        }

        [DisplayName("Payments")]
        public ObservableCollection<Payment> Payments
        {
            get
            {
                if (_aPayments == null)
                {
                    // Same guard as for the positions: payments are only looked up once the
                    // invoice has a real ID.
                    if (ID > 0)
                    {
                        _aPayments = new ObservableCollection<Payment>(StaticTables.Payments.Collection.Where(payment => payment.ID_DokumentRechnung == ID));
                    }
                    else
                    {
                        _aPayments = new ObservableCollection<Payment>();
                    }
                }

                return _aPayments;
            }
            set
            {
                _aPayments = value;
                OnPropertyChanged("Payments");
            }
        }

        public bool? ZumMahnenAusgewaehlt
        {
            // An unset selection reads as false.
            get { return _zumMahnenAusgewaehlt ?? false; }
            set
            {
                // Selecting an invoice whose MahnStatus is 4 or higher shows a message and leaves
                // the selection and its notification untouched.
                if (value.Value && MahnStatus >= 4)
                {
                    MessageBox.Show(Strings.SIE_KOENNEN_DIESE_RECHNUNG_NICHT_MAHNEN);
                    return;
                }
                _zumMahnenAusgewaehlt = value;
                OnPropertyChanged("ZumMahnenAusgewaehlt");
            }
        }

        public bool? FuerSchlussrechnungenAusgewaehlt
        {
            get { return _fuerSchlussrechnungenAusgewaehlt; }
            set
            {
                if (value != _fuerSchlussrechnungenAusgewaehlt)
                {
                    // The requested value is kept only when the calculation finds exactly one VAT
                    // rate and the invoice is paid (Status 1). An invoice with lines at two rates,
                    // or one still open, is stored as false. The notification still fires, so a
                    // bound control falls back to the stored value.
                    _fuerSchlussrechnungenAusgewaehlt = DokumentRechner.Berechnung(this).MwStList.Count == 1 && Status == 1 ? value : false;
                    OnPropertyChanged("FuerSchlussrechnungenAusgewaehlt");
                }
            }
        }

        [DisplayName("Status")]
        public override int Status
        {
            get { return _status; }
            set
            {
                if (_status != value)
                {
                    _status = value;
                    OnPropertyChanged("Status");
                    // IstRechnungBezahlt is computed from Status, so its binding has to be told as
                    // well.
                    OnPropertyChanged("IstRechnungBezahlt");
                }
            }
        }

        public bool? IstRechnungBezahlt
        {
            get { return Status == 1; }
            set
            {
                // true maps to status 1. false and null both map to status 3.
                if (value == true)
                {
                    Status = 1;
                }
                else
                {
                    Status = 3;
                }
            }
        }

        public override object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares the cached position, payment and
            // movement collections with this invoice.
            return MemberwiseClone();
        }

        public override string GetPdfPfad()
        {
            // The PDF folder is a single setting shared by all invoices, and SetPdfPfad overwrites
            // it for all of them.
            return Settings.Instance.PdfRechnung;
        }

        public override void SetPdfPfad(string path)
        {
            Settings.Instance.PdfRechnung = path;
        }

        #region Summierung

        public override NumberString CreateBetreff()
        {
            // When the network setting is "1", RefreshRechnungNummer runs before the number is
            // read, so the number reflects the setting just reloaded.
            if (Settings.Instance.NetworkInUse == "1")
            {
                Settings.Instance.RefreshRechnungNummer();
            }
            // The subject is the configured prefix followed by the current invoice number, for
            // example prefix "RE-" and number "105" give "RE-105".
            return new NumberString(Settings.Instance.BetreffRechnung + Settings.Instance.NummerRechnung);
        }

        public override DokumentPosition NewPosition()
        {
            return new DokumentRechnungPosition(true);
        }

        public override void CalculateSummen()
        {
            base.CalculateSummen();

            // Open amount equals gross minus paid amounts minus cash discounts. For gross 100,
            // payments of 90 and a discount of 2, it is 8. An overpaid invoice, such as one with
            // payments of 110, is clamped to 0 below. An unsaved invoice has no payments, so its
            // open amount equals the gross total.
            OffeneBetrag = SummeBrutto - Payments.Sum(x => x.Betrag) - Payments.Sum(x => x.Skonto);
            if(OffeneBetrag < 0)
            {
                OffeneBetrag = 0;
            }
        }

        #endregion
        
        #region statische Methoden
        public static DokumentRechnung CreateSammelrechnung(IEnumerable<DokumentLieferschein> liste)
        {
            // Built with the parameterless constructor, so the settings defaults are applied by
            // hand below. The subject uses the collective-invoice prefix and does not go through
            // CreateBetreff.
            var rechnung = new DokumentRechnung
            {
                ReferenzText = "",
                Status = 3,
                Datum = DateTime.Today,
                Betreff = new NumberString(Settings.Instance.BetreffSammelrechnung + Settings.Instance.NummerRechnung),
                CurCode = Settings.Instance.Waehrung,
                IstSchlussOderSammelrechnung = true
            };
            bool zeigeFaelligkeit;
            int faelligkeitszeit;
            if (bool.TryParse(Settings.Instance.Faelligkeit, out zeigeFaelligkeit))
            {
                rechnung.ZeigeFaelligkeit = zeigeFaelligkeit;
            }
            if (int.TryParse(Settings.Instance.FaelligkeitZeit, out faelligkeitszeit))
            {
                rechnung.FaelligkeitsDatum = rechnung.Datum.Value.AddDays(faelligkeitszeit);
            }
            if (bool.TryParse(Settings.Instance.Logo, out zeigeFaelligkeit))
            {
                rechnung.ZeigeLogo = zeigeFaelligkeit;
            }
            rechnung.ZeigeSumme = true;
            var standardPaycondition = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.PayCondition);
            if (standardPaycondition != null)
            {
                rechnung.ZahlungsBedingungen = standardPaycondition.Value;
            }
            StandardText standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.ExtraText);
            if (standardtext != null)
            {
                rechnung.ExtraText = standardtext.Value;
            }
            standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.ShortText);
            if (standardtext != null)
            {
                rechnung.Vortext = standardtext.Value;
            }
            standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.EndText);
            if (standardtext != null)
            {
                rechnung.Schlusstext = standardtext.Value;
            }

            // Materialises the input once, because it is enumerated again for Any and
            // FirstOrDefault further down.
            var lieferscheine = liste as IList<DokumentLieferschein> ?? liste.ToList();
            foreach (DokumentLieferschein lieferschein in lieferscheine)
            {
                // References are joined with "; ", for example "A" and "B" give "A; B". While the
                // collected text is still empty, the next reference is taken without a separator.
                rechnung.ReferenzText += string.IsNullOrEmpty(rechnung.ReferenzText) ? lieferschein.ReferenzText : "; " + lieferschein.ReferenzText;
                foreach (DokumentPosition position in lieferschein.Positionen)
                {
                    // Copies the delivery note position, then clears ID and ID_DokumentRechnung so
                    // the copy is stored as a new invoice position. It is grouped under the
                    // delivery note's subject and short date. PosIndex is read before the Add, one
                    // less than the current count.
                    var positionNew = new DokumentRechnungPosition(position)
                    {
                        HauptGruppe = string.Format(Strings.X_vom_Y, lieferschein.Betreff, string.Format("{0:d}", lieferschein.Datum)),
                        PosIndex = rechnung.Positionen.Count - 1,
                        ID_DokumentRechnung = 0,
                        ID = 0
                    };
                    rechnung.Positionen.Add(positionNew);
                }
            }
            // Customer and address data come only from the first delivery note in the list. An
            // empty list leaves them unset.
            if (lieferscheine.Any())
            {
                DokumentLieferschein ersteRechnung = lieferscheine.FirstOrDefault();
                if (ersteRechnung != null)
                {
                    rechnung.ID_Customer = ersteRechnung.ID_Customer;
                    rechnung.KundeNummer = ersteRechnung.KundeNummer;
                    rechnung.KundeAnrede = ersteRechnung.KundeAnrede;
                    rechnung.KundeTitel = ersteRechnung.KundeTitel;
                    rechnung.KundeName = ersteRechnung.KundeName;
                    rechnung.KundeAdresse = ersteRechnung.KundeAdresse;
                    rechnung.KundePLZ = ersteRechnung.KundePLZ;
                    rechnung.KundeOrt = ersteRechnung.KundeOrt;
                    rechnung.KundeLand = ersteRechnung.KundeLand;
                    rechnung.KundeEmail = ersteRechnung.KundeEmail;
                    rechnung.KundeTelefon = ersteRechnung.KundeTelefon;
                    rechnung.UID = ersteRechnung.UID;
                }
            }
            return rechnung;
        }

        /// <summary>
        /// Combines partial invoices into one final invoice. An optional total-cost line is
        /// followed by one line per partial invoice, each carrying that invoice's net sum, positive
        /// or negated.
        /// </summary>
        public static DokumentRechnung CreateSchlussrechnung(IEnumerable<DokumentRechnung> liste, string gesamtkosten, string beschreibung, decimal betrag, decimal mwst,
                                                             bool gesamtkostenVerrechnen, bool teilrechnungenAbziehen)
        {
            // As in CreateSammelrechnung, defaults are applied by hand. The subject uses the
            // final-invoice prefix.
            var rechnung = new DokumentRechnung
            {
                Status = 3,
                Datum = DateTime.Today,
                Betreff = new NumberString(Settings.Instance.BetreffSchlussrechnung + Settings.Instance.NummerRechnung),
                CurCode = Settings.Instance.Waehrung,
                IstSchlussOderSammelrechnung = true
            };
            bool zeigeFaelligkeit;
            int faelligkeitszeit;
            if (bool.TryParse(Settings.Instance.Faelligkeit, out zeigeFaelligkeit))
            {
                rechnung.ZeigeFaelligkeit = zeigeFaelligkeit;
            }
            if (int.TryParse(Settings.Instance.FaelligkeitZeit, out faelligkeitszeit))
            {
                rechnung.FaelligkeitsDatum = rechnung.Datum.Value.AddDays(faelligkeitszeit);
            }
            if (bool.TryParse(Settings.Instance.Logo, out zeigeFaelligkeit))
            {
                rechnung.ZeigeLogo = zeigeFaelligkeit;
            }
            rechnung.ZeigeSumme = true;
            var standardPaycondition = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.PayCondition);
            if (standardPaycondition != null)
            {
                rechnung.ZahlungsBedingungen = standardPaycondition.Value;
            }
            StandardText standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.ExtraText);
            if (standardtext != null)
            {
                rechnung.ExtraText = standardtext.Value;
            }
            standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.ShortText);
            if (standardtext != null)
            {
                rechnung.Vortext = standardtext.Value;
            }
            standardtext = StandardText.GetDefaultStandardText(typeof(DokumentRechnung), StandardText.StandardTextType.EndText);
            if (standardtext != null)
            {
                rechnung.Schlusstext = standardtext.Value;
            }
            // The total-cost line is a single unit at the given net price and VAT rate, with
            // gesamtkosten used as both group and article name.
            if (gesamtkostenVerrechnen)
            {
                rechnung.Positionen.Add(new DokumentRechnungPosition(true)
                {
                    HauptGruppe = gesamtkosten,
                    Artikelname = gesamtkosten,
                    Beschreibung = beschreibung,
                    EinzelpreisNetto = betrag,
                    Menge = 1,
                    MwStProzent = mwst,
                    PosIndex = rechnung.Positionen.Count - 1
                });
            }
            var rechnungen = liste as IList<DokumentRechnung> ?? liste.ToList();
            foreach (var oRechnung in rechnungen)
            {
                var position = new DokumentRechnungPosition(true)
                {
                    Artikelname = oRechnung.Betreff.ToString(),
                    HauptGruppe = Strings.TEILRECHNUNGEN,
                    EinzelpreisNetto = teilrechnungenAbziehen ? (oRechnung.SummeNetto * (-1)) : oRechnung.SummeNetto,
                    Menge = 1,
                    MwStProzent = DokumentRechner.Berechnung(oRechnung).MwStList.FirstOrDefault(),
                    PosIndex = rechnung.Positionen.Count - 1,
                    Beschreibung = string.Format("{4}: {0} {3}\r\n{5}: {1} {3}\r\n{6}: {2} {3}", string.Format("{0:n}", oRechnung.SummeNetto),
                    string.Format("{0:n}", DokumentRechner.Berechnung(oRechnung).SummeMwst), string.Format("{0:n}", oRechnung.SummeBrutto),
                    oRechnung.CurCode, Settings.Instance.Nettotext, Settings.Instance.MwstSummeText, Settings.Instance.Bruttotext)
                };
                if (oRechnung.Payments.Count > 0)
                {
                    // A blank line separates the totals from one line per payment showing the
                    // date, remarks, amount and currency.
                    position.Beschreibung += "\r\n";
                    foreach (Payment payment in oRechnung.Payments)
                    {
                        position.Beschreibung += string.Format("\r\n{4} {0}: {1} {2} {3}", string.Format("{0:d}", payment.Datum), payment.Bemerkungen,
                                                               string.Format("{0:n}", payment.Betrag), oRechnung.CurCode, Strings.ZAHLUNG_AM);
                    }
                }
                rechnung.Positionen.Add(position);
            }
            // Customer data are copied from the first partial invoice only.
            if (rechnungen.Any())
            {
                DokumentRechnung ersteRechnung = rechnungen.FirstOrDefault();
                if (ersteRechnung != null)
                {
                    rechnung.ID_Customer = ersteRechnung.ID_Customer;
                    rechnung.KundeNummer = ersteRechnung.KundeNummer;
                    rechnung.KundeAnrede = ersteRechnung.KundeAnrede;
                    rechnung.KundeTitel = ersteRechnung.KundeTitel;
                    rechnung.KundeName = ersteRechnung.KundeName;
                    rechnung.KundeAdresse = ersteRechnung.KundeAdresse;
                    rechnung.KundePLZ = ersteRechnung.KundePLZ;
                    rechnung.KundeOrt = ersteRechnung.KundeOrt;
                    rechnung.KundeLand = ersteRechnung.KundeLand;
                    rechnung.KundeEmail = ersteRechnung.KundeEmail;
                    rechnung.KundeTelefon = ersteRechnung.KundeTelefon;
                    rechnung.UID = ersteRechnung.UID;
                }
            }
            return rechnung;
        }

        #endregion

        #region Datenbankzugriffsmethoden

        public bool CheckForDoubleNumber()
        {
            // Reloads all invoices before comparing subjects, so numbers saved since the last load
            // are included. For an invoice already saved under this number, its own row matches as
            // well.
            StaticTables.Rechnungen.Refresh();
            return
                StaticTables.Rechnungen.Collection.Any(rechnung => rechnung.Betreff.Value == Betreff.Value);
        }

        public override bool Refresh()
        {
            // Returns false when no row with this ID exists. Otherwise every readable and writable
            // property of a database-supported type is copied through its setter, which also
            // raises the Status notifications when the status changes.
            var oNewEntry = DAL.DokumentRechnung.GetOne(this.ID);

            if (oNewEntry != null)
            {
                //copy values from new entry
                var oProperties = oNewEntry.GetType().GetProperties().Where(
                  x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

                foreach (PropertyInfo oProperty in oProperties)
                {
                    oProperty.SetValue(this, oProperty.GetValue(oNewEntry));
                }
                return true;
            }
            return false;
        }

        public override bool RefreshAll()
        {
            // Reloads the whole invoice table, not only this invoice.
            return StaticTables.Rechnungen.Refresh();
        }
        #endregion

    }
}
