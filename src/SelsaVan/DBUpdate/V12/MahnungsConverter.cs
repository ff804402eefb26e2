/*
 * Converts rows read through an OleDbDataReader into reminder data: one method builds a list of
 * dated payment amounts from the "Felder" column, and the other fills fields of an already loaded
 * Mahnung, matched by the row's ID, from the "Variablen" column. Both columns hold a single string
 * that is split first on '♥' into entries and then on '♦' into key and value. Entries that do not
 * split into exactly two parts are skipped. The class keeps no state beyond the two delimiter
 * constants, but ConvertRowToMahnung only works when the Mahnung objects already exist in the
 * collection passed to it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using WelleNex;
using WelleNex.DbModel.TableDescription;
using SelsaVan.DBUpdate;

namespace SelsaVan.DBUpdate.V12
{
    public static class MahnungsConverter
    {
        /// <summary>
        /// Separates entries in the stored string; for example, "a♦1♥b♦2" yields the entries "a♦1"
        /// and "b♦2".
        /// </summary>
        const char VariablesDelimiter = '♥';
        /// <summary>
        /// Separates key from value within one entry. A value that itself contains this character
        /// splits into three parts, and the Length == 2 filter then drops the whole entry.
        /// </summary>
        const char KeyValueDelimiter = '♦';

        /// <summary>
        /// Returns null when ID is DBNull, an empty list when Felder is DBNull, and otherwise one
        /// MahnungsZahlung per valid entry. Each payment's key is read as its date, its value as
        /// its amount, and the row's ID is stored as ID_PayReminderLog.
        /// </summary>
        public static List<MahnungsZahlung> ConvertRowToMahnungsZahlungen(OleDbDataReader dbReader)
        {
            // A single try wraps the whole loop, so one unparsable date or amount discards every
            // payment already parsed for this row and null is returned instead of a partial list.
            try
            {
                object value = dbReader["ID"];
                if (value == DBNull.Value) return null;

                int id = Convert.ToInt32(value);
                var zahlungen = new List<MahnungsZahlung>();

                value = dbReader["Felder"];
                if (value != DBNull.Value)
                {
                    string variablesString = value.ToString();
                    string[] variables = variablesString.Split(VariablesDelimiter);
                    // Example: "key♦12.50♥junk" splits into ["key","12.50"] and ["junk"], and only
                    // the first pair reaches the loop body.
                    foreach (string[] keyValuePair in variables.Select(variable => variable.Split(KeyValueDelimiter)).Where(keyValuePair => keyValuePair.Length == 2))
                    {
                        string key = keyValuePair[0];
                        string scalar = keyValuePair[1];

                        // An entry such as "♦5" passes the split filter but has an empty key, so
                        // this check skips it without raising an error.
                        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(scalar))
                        {
                            // Betrag is parsed with the invariant culture, so "12.50" always uses
                            // a dot as the decimal separator. Datum is parsed with the current
                            // culture, so the accepted date format depends on the machine's
                            // settings.
                            zahlungen.Add(new MahnungsZahlung
                            {
                                ID_PayReminderLog = id,
                                Datum = Convert.ToDateTime(key),
                                Betrag = Convert.ToDecimal(scalar, CultureInfo.InvariantCulture)
                            });
                        }
                    }
                }
                return zahlungen;
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, not the exception message.
                Logger.Error(ex.StackTrace);
                return null;
            }
        }
        
        /// <summary>
        /// Finds the Mahnung whose ID equals the row's ID with FirstOrDefault, so the first of any
        /// duplicate IDs is used. It then overwrites that object's fields from the Variablen
        /// entries and returns the same instance. It returns null when ID is DBNull or no object
        /// matches. Exceptions from reading or converting ID are not caught here and reach the
        /// caller.
        /// </summary>
        public static Mahnung ConvertRowToMahnung(OleDbDataReader dbReader, IEnumerable<Mahnung> mahnungen)
        {
                object value = dbReader["ID"];
                if (value == DBNull.Value) return null;

                int id = Convert.ToInt32(value);
                // With no match, mahnung stays null, the Variablen column is not parsed, and null
                // is returned.
                Mahnung mahnung = mahnungen.FirstOrDefault(log => log.ID == id);

                value = dbReader["Variablen"];
                if (value != DBNull.Value && mahnung!=null)
                {
                    string variablesString = value.ToString();
                    string[] variables = variablesString.Split(VariablesDelimiter);
                    foreach (string[] keyValuePair in variables.Select(variable => variable.Split(KeyValueDelimiter)).Where(keyValuePair => keyValuePair.Length == 2))
                    {
                        string key = keyValuePair[0];
                        string scalar = keyValuePair[1];

                        // The try covers one entry at a time, so a failed conversion is logged and
                        // the loop moves on. Fields set by earlier entries stay, and the failing
                        // field keeps its previous value.
                        try
                        {
                            // Matching is case-sensitive. If a key occurs twice, the later entry
                            // overwrites the earlier one, except that an empty numeric or date
                            // value leaves the field as it is.
                            switch (key)
                            {
                                // The flag becomes true only for the exact text "1"; any other
                                // value, including an empty one, sets it to false.
                                case "ShowLogo":
                                    mahnung.ZeigeLogo = (scalar == "1");
                                    break;
                                case "ReceiverTitle":
                                    mahnung.KundeTitel = scalar;
                                    break;
                                case "Zusatzfeld1":
                                    mahnung.KundeField1 = scalar;
                                    break;
                                case "Zusatzfeld2":
                                    mahnung.KundeField2 = scalar;
                                    break;
                                case "Zusatzfeld3":
                                    mahnung.KundeField3 = scalar;
                                    break;
                                case "Zusatzfeld4":
                                    mahnung.KundeField4 = scalar;
                                    break;
                                case "Zusatzfeld5":
                                    mahnung.KundeField5 = scalar;
                                    break;
                                // Numeric and date keys are parsed with the current culture,
                                // unlike the payment amounts. An empty value leaves these fields
                                // unchanged, whereas an empty value for a text key overwrites that
                                // field with "".
                                case "Tax":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.Verzugszinsen = Convert.ToDecimal(scalar);
                                    break;
                                case "Receiver":
                                    mahnung.Kontaktperson = scalar;
                                    break;
                                case "Charge":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.Mahnspesen = Convert.ToDecimal(scalar);
                                    break;
                                case "ShortText":
                                    mahnung.Vortext = scalar;
                                    break;
                                case "Country":
                                    mahnung.KundeLand = scalar;
                                    break;
                                case "ClientNr":
                                    mahnung.KundeNummer = scalar;
                                    break;
                                case "UIDNr":
                                    mahnung.UID = scalar;
                                    break;
                                case "PayConditions":
                                    mahnung.ZahlungsBedingungen = scalar;
                                    break;
                                case "EmailTo":
                                    mahnung.KundeEmail = scalar;
                                    break;
                                case "Outstanding":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.Offen = Convert.ToDecimal(scalar);
                                    break;
                                case "valExpiryDate":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.FaelligkeitsDatum = Convert.ToDateTime(scalar);
                                    break;
                                case "Fax":
                                    mahnung.KundeTelefax = scalar;
                                    break;
                                case "PreSubject":
                                    mahnung.Bezeichnung = scalar;
                                    break;
                                case "PostCode":
                                    mahnung.KundePLZ = scalar;
                                    break;
                                case "LieferAdresse":
                                    mahnung.Lieferadresse = scalar;
                                    break;
                                case "CurSymbol":
                                    mahnung.CurCode = scalar;
                                    break;
                                case "Template":
                                    mahnung.Template = scalar;
                                    break;
                                case "Address":
                                    mahnung.KundeAdresse = scalar;
                                    break;
                                // Both spellings map to DatumRechnung. Any other casing falls
                                // through to the default branch.
                                case "invoiceDate":
                                case "InvoiceDate":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.DatumRechnung = Convert.ToDateTime(scalar);
                                    break;
                                case "ShowExpiryDate":
                                    mahnung.ZeigeFaelligkeit = (scalar == "1");
                                    break;
                                case "Company":
                                    mahnung.KundeName = scalar;
                                    break;
                                case "MobilePhone":
                                    mahnung.KundeMobil = scalar;
                                    break;
                                case "Amount":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.SummeBrutto = Convert.ToDecimal(scalar);
                                    break;
                                case "Phone":
                                    mahnung.KundeTelefonFirma = scalar;
                                    break;
                                case "City":
                                    mahnung.KundeOrt = scalar;
                                    break;
                                case "DocDate":
                                    if (!String.IsNullOrEmpty(scalar))
                                        mahnung.Datum = Convert.ToDateTime(scalar);
                                    break;
                                case "HomePhone":
                                    mahnung.KundeTelefonPrivat = scalar;
                                    break;
                                case "Salutation":
                                    mahnung.KundeAnrede = scalar;
                                    break;
                                case "Subject":
                                    mahnung.Betreff = scalar;
                                    break;
                                // These keys are recognised but have no target field. Listing them
                                // keeps them from producing the unknown-parameter warning.
                                case "ClientName":
                                    break;
                                case "Editor":
                                    break;
                                case "Bank":
                                    break;
                                case "Administrator":
                                    break;
                                case "CreateDate":
                                    break;
                                case "ToPay":
                                    break;
                                case "PostCode_City":
                                    break;
                                case "ExtraTextCaption":
                                    break;
                                case "ExtraTextValue":
                                    break;
                                case "SteuerNr":
                                    break;
                                case "TotalPayed":
                                    break;
                                case "Period":
                                    break;
                                case "ZusatzVorlage":
                                    break;
                                case "txtExpiryDate":
                                    break;
                                // An unknown key only produces a warning; the entry is ignored and
                                // the remaining entries are still processed.
                                default:
                                    Logger.Warning("Unknown Parameter in Mahnungsvariablen: " + key);
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex.StackTrace);
                        }
                    }
                }
                // The returned object is the same instance that is held in mahnungen, so the
                // caller's collection already reflects these changes.
                return mahnung;
        }
    }
}
