/*
 * Upgrades the application's Jet .mdb databases to DbUpdateInfo.CurrentDbVersion. For a migration
 * from an older installation it also copies that installation's settings, report templates, data
 * folders and Mandant folders into the current root. MigrationDatabaseUpdate drives a full
 * migration: it reads the old settings, calls CopyFiles and MandantenMigration, and then runs
 * UpdateDatabase for the main database, while StartupDatabaseUpdate only upgrades a database in
 * place. UpdateDatabase works from a ".migrationtemp" copy of the source, can apply the
 * MigrateToKb2011 changes to that copy, gathers version patches from SQLStatement classes found by
 * reflection, runs them on the target connection and then records the new version. The static
 * Pfad.Root is shared state that each step sets before resolving Paths, and Settings.Instance
 * receives the migrated counters and reminder steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using WelleNex;
using WelleNex._Resources.Languages;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.DBUpdate.UpdateTables;
using WelleNex.DbModel.TableDescription;
using WelleNex.Einstellungen;
using WelleNex.ExceptionHandler;
using WelleNex.Extensions;
using WelleNex.FileUtility;
using SelsaVan.DBUpdate.V12;
using MessageBox = System.Windows.MessageBox;

namespace WelleNex.DbModel.DBUpdate
{
    /// <summary>
    /// Apart from its constants it keeps no state. All members are static, and what persists
    /// between calls is written to Pfad.Root, Settings.Instance and the files on disk.
    /// </summary>
    public static class DatabaseUpdater
    {
        /// <summary>
        /// Jet connection string with Global Partial Bulk Ops set. UpdateDatabase uses it for the
        /// temp copy and the target, and GetDbVersion for the version query; {0} takes the .mdb
        /// path.
        /// </summary>
        private const string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Global Partial Bulk Ops=1";
        /// <summary>
        /// Same provider without the bulk-ops option; only OnTheFlyUpdatesTillV12 uses it.
        /// </summary>
        private const string NonBulkOpsConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";
        /// <summary>
        /// Used by MigrateToKb2011, import_db_images and table_exist, which open the database with
        /// Persist Security Info turned off.
        /// </summary>
        private const string ConnectionStringTemplate = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False";
        /// <summary>
        /// Progress callback taking a percentage from 0 to 100 and a message for the user.
        /// UpdateDatabase checks it for null, but CopyFiles and MandantenMigration call it
        /// directly, so those two need a non-null delegate.
        /// </summary>
        public delegate void ReportProgress(int progressInPercent, string message);

        /// <summary>
        /// Applies the pre-2011 schema and data changes to the temp copy made by UpdateDatabase. It
        /// runs every statement in sqlstructures, recomputes two start-number settings, imports
        /// employees and dropdown values from the old ".set" text files, and finally copies product
        /// pictures with import_db_images over a connection of its own. Each statement and each
        /// file import swallows its own failure, so a partly migrated database still gets the
        /// remaining steps.
        /// </summary>
        private static void MigrateToKb2011(string database)
        {
            var connectionString = string.Format(ConnectionStringTemplate, database);
            // The ".set" files sit in a "list" folder beside the "database" folder, so that folder
            // is derived by replacing the tail of the temp path.
            // "C:\App\Database\Main.mdb.migrationtemp" is lowercased and becomes "c:\app\list". If
            // the path does not end that way nothing is replaced, the combined ".set" paths point
            // below the database file, File.Exists reports them as missing, and both imports are
            // skipped.
            string listpath = database.ToLower().Replace(Path.Combine("database", "main.mdb.migrationtemp"), "list");

            // The ".set" files are read as ISO-8859-1, so each byte above 127 maps to one Latin-1
            // character such as an umlaut.
            var encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

            // Mitarbeiter (Employee)
            string employee = Path.Combine(listpath, "Employee.set");
            // OleDb binds "?" placeholders by position, so the name given to AddWithValue further
            // down does not need to match anything in this text.
            string sqlEmployee = "INSERT INTO Employees(Nachname)VALUES(?);";

            // Office DropDownlisten
            var lists = new List<KeyValuePair<string, string>>();
            // Each pair maps the Section value stored in Lists to the ".set" file whose lines
            // become its Val rows. For example, every line of CustCountry.set is inserted with
            // Section "CustomerCountry".
            lists.Add(new KeyValuePair<string, string>("CustomerCountry", Path.Combine(listpath, "CustCountry.set")));
            lists.Add(new KeyValuePair<string, string>("CustomerGroup", Path.Combine(listpath, "CustGroup.set")));
            lists.Add(new KeyValuePair<string, string>("CustomerSalutation", Path.Combine(listpath, "CustSalutation.set")));
            lists.Add(new KeyValuePair<string, string>("ProductCategory", Path.Combine(listpath, "ProdGroup.set")));
            lists.Add(new KeyValuePair<string, string>("ProductUnit", Path.Combine(listpath, "ProdUnit.set")));
            string sqllist = "INSERT INTO Lists([Section],[Val])VALUES(?,?);";

            // Strukturanpassungen
            var sqlstructures = new List<string>();

            // These statements run later in list order, one at a time and each in its own try. A
            // statement that fails, for instance because its column or table already exists, is
            // skipped and the rest still run. The Lists and Employees tables are created in this
            // list, so the file imports that follow it have their target tables.
            sqlstructures.Add("Alter Table Customers add column Field1 text(255), Field2 text(255), Field3 text(255), Field4 text(255), Field5 text(255)");

            sqlstructures.Add("Alter Table InRptDetails add column SubGruppe text(255)");
            // Price, amount, discount and VAT columns become decimal(24,6): up to 24 digits, 6 of
            // them after the decimal point.
            sqlstructures.Add("Alter Table InRptDetails alter column Betrag decimal(24,6)");
            sqlstructures.Add("Alter Table InRptDetails alter column Menge decimal(24,6)");
            sqlstructures.Add("Alter Table InRptDetails alter column Summe decimal(24,6)");
            sqlstructures.Add("Alter Table InRptDetails alter column perRabatt decimal(24,6)");
            sqlstructures.Add("Alter Table InRptDetails alter column valRabatt decimal(24,6)");
            sqlstructures.Add("Alter Table InRptDetails alter column ProdMwSt decimal(24,6)");
            sqlstructures.Add("Alter Table InRptDetails alter column HauptGruppe text(255)");
            sqlstructures.Add("Alter Table InRptHeads alter column KndRabatt decimal(24,6)");
            sqlstructures.Add("Alter Table InRptHeads alter column MwSt decimal(24,6)");
            sqlstructures.Add("Alter Table InRptHeads alter column ExtraConditionsValue decimal(24,6)");
            sqlstructures.Add("alter table Invoices alter column GesSumNetto decimal(24,6)");
            sqlstructures.Add("alter table Invoices alter column TotMwst decimal(24,6)");
            sqlstructures.Add("alter table Invoices alter column GesamtBetrag decimal(24,6)");
            sqlstructures.Add("alter table Invoices alter column OffeneBetrag decimal(24,6)");

            sqlstructures.Add("Alter Table Offers alter column GesSumNetto decimal(24,6)");
            sqlstructures.Add("Alter Table Offers alter column TotMwst decimal(24,6)");
            sqlstructures.Add("Alter Table Offers alter column GesamtBetrag decimal(24,6)");

            sqlstructures.Add("Alter Table OffRptDetails add column SubGruppe text(255)");
            sqlstructures.Add("Alter Table OffRptDetails alter column HauptGruppe text(255)");
            sqlstructures.Add("Alter Table OffRptDetails alter column Betrag decimal(24,6)");
            sqlstructures.Add("Alter Table OffRptDetails alter column Menge decimal(24,6)");
            sqlstructures.Add("Alter Table OffRptDetails alter column Summe decimal(24,6)");
            sqlstructures.Add("Alter Table OffRptDetails alter column perRabatt decimal(24,6)");
            sqlstructures.Add("Alter Table OffRptDetails alter column valRabatt decimal(24,6)");
            sqlstructures.Add("Alter Table OffRptDetails alter column ProdMwSt decimal(24,6)");
            sqlstructures.Add("alter table OffRptHeads alter column KndRabatt decimal(24,6)");
            sqlstructures.Add("alter table OffRptHeads alter column MwSt decimal(24,6)");
            sqlstructures.Add("alter table OffRptHeads alter column ExtraConditionsValue decimal(24,6)");

            sqlstructures.Add("Alter Table Payments Alter column Betrag decimal(24,6)");
            sqlstructures.Add("Alter Table Payments Alter column Mahnspesen decimal(24,6)");
            sqlstructures.Add("Alter Table Payments Alter column Verzugszinsen decimal(24,6)");
            sqlstructures.Add("alter table PaymentsReminder alter column Mahnspesen decimal(24,6)");
            sqlstructures.Add("alter table PaymentsReminder alter column Verzugszinsen decimal(24,6)");
            sqlstructures.Add("alter table Products alter column PurchasePrice decimal(24,6)");
            sqlstructures.Add("alter table Products alter column SalesPriceMin decimal(24,6)");
            sqlstructures.Add("alter table Products alter column SalesPrice decimal(24,6)");
            sqlstructures.Add("alter table Products alter column SalesPriceMax decimal(24,6)");
            sqlstructures.Add("alter table Products alter column Discount decimal(24,6)");
            sqlstructures.Add("alter table Products alter column VAT decimal(24,6)");
            sqlstructures.Add("alter table Products alter column StockTot decimal(24,6)");
            sqlstructures.Add("alter table Products alter column StockTot decimal(24,6)");
            sqlstructures.Add("alter table Products alter column StockMax decimal(24,6)");

            sqlstructures.Add("Alter Table Products add column Field1 text(255), Field2 text(255), Field3 text(255), Field4 text(255), Field5 text(255)");

            // Three document types each get a head table with identical columns and a positions
            // table. The positions table points to its head through AuftragID, GutschriftID or
            // LieferscheinID. Datum defaults to the insert time through NOW().
            sqlstructures.Add("Create Table DokumentAuftrag (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Status text(50), Betreff text(255),Referenz text(255),Datum DATETIME DEFAULT NOW() NOT NULL, Leistungszeitraum text(255), ZeigeLogo smallint DEFAULT 0,Waehrung text(5),ZeigeSumme smallint DEFAULT 1,KundeID long, Anrede text(255), KundenName text(255), Kontaktperson text(255), Adresse text(255), Plz text(255), Ort text(255), Land text(255), UID text(255), MwStAktiv smallint DEFAULT 1, RabattProzent decimal(24,6), SummeNetto decimal(24,6), SummeMwst decimal(24,6), SummeBrutto decimal(24,6),Vortext memo, ExtraText memo, Zahlungsbedingung memo, Schlusstext memo, Bearbeiter text(255), LieferAdresse text(255))");
            sqlstructures.Add("Create Table DokumentAuftragProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,AuftragID long, ProdID long, Artikelname text(255), Beschreibung memo, EinzelpreisNetto decimal(24,6), Einheit text(255), Menge decimal(24,6), RabattProzent decimal(24,6), RabattWert decimal(24,6), MwStProzent decimal(24,6), MwStWert decimal(24,6), SummeNetto decimal(24,6), SummeBrutto decimal(24,6), HauptGruppe text(255), SubGruppe text(255), SortID smallint default 0, Positionsnummer text(50))");

            sqlstructures.Add("Create Table DokumentGutschrift (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Status text(50), Betreff text(255),Referenz text(255),Datum DATETIME DEFAULT NOW() NOT NULL, Leistungszeitraum text(255), ZeigeLogo smallint DEFAULT 0,Waehrung text(5),ZeigeSumme smallint DEFAULT 1,KundeID long, Anrede text(255), KundenName text(255), Kontaktperson text(255), Adresse text(255), Plz text(255), Ort text(255), Land text(255), UID text(255), MwStAktiv smallint DEFAULT 1, RabattProzent decimal(24,6), SummeNetto decimal(24,6), SummeMwst decimal(24,6), SummeBrutto decimal(24,6),Vortext memo, ExtraText memo, Zahlungsbedingung memo, Schlusstext memo, Bearbeiter text(255), LieferAdresse text(255))");
            sqlstructures.Add("Create Table DokumentGutschriftProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,GutschriftID long, ProdID long, Artikelname text(255), Beschreibung memo, EinzelpreisNetto decimal(24,6), Einheit text(255), Menge decimal(24,6), RabattProzent decimal(24,6), RabattWert decimal(24,6), MwStProzent decimal(24,6), MwStWert decimal(24,6), SummeNetto decimal(24,6), SummeBrutto decimal(24,6), HauptGruppe text(255), SubGruppe text(255), SortID smallint default 0, Positionsnummer text(50))");

            sqlstructures.Add("Create Table DokumentLieferschein (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Status text(50), Betreff text(255),Referenz text(255),Datum DATETIME DEFAULT NOW() NOT NULL, Leistungszeitraum text(255), ZeigeLogo smallint DEFAULT 0,Waehrung text(5),ZeigeSumme smallint DEFAULT 1,KundeID long, Anrede text(255), KundenName text(255), Kontaktperson text(255), Adresse text(255), Plz text(255), Ort text(255), Land text(255), UID text(255), MwStAktiv smallint DEFAULT 1, RabattProzent decimal(24,6), SummeNetto decimal(24,6), SummeMwst decimal(24,6), SummeBrutto decimal(24,6),Vortext memo, ExtraText memo, Zahlungsbedingung memo, Schlusstext memo, Bearbeiter text(255), LieferAdresse text(255))");
            sqlstructures.Add("Create Table DokumentLieferscheinProdukte (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,LieferscheinID long, ProdID long, Artikelname text(255), Beschreibung memo, EinzelpreisNetto decimal(24,6), Einheit text(255), Menge decimal(24,6), RabattProzent decimal(24,6), RabattWert decimal(24,6), MwStProzent decimal(24,6), MwStWert decimal(24,6), SummeNetto decimal(24,6), SummeBrutto decimal(24,6), HauptGruppe text(255), SubGruppe text(255), SortID smallint default 0, Positionsnummer text(50))");

            // Target of the list import at the end of this method; that import fills only Section
            // and Val, so SortIndex stays NULL.
            sqlstructures.Add("Create Table Lists (ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,[Section] text(255),[Val] text(255),SortIndex text(50))");

            sqlstructures.Add("Update Products set PicID=0 where PicID is NULL");
            // Order matters here. A NULL TypID first becomes 0, and then any customer with a NULL
            // or empty Firma is set to 1, so a row with a NULL TypID and Firma '' ends with TypID
            // 1.
            sqlstructures.Add("Update Customers set TypID=0 where TypID is NULL");
            sqlstructures.Add("Update Customers set TypID=1 where Firma is NULL or Firma=''");
            sqlstructures.Add("Update Customers set PicID=0 where PicID is NULL");

            // Seeds the subject prefixes and start number 1 for the OrderSubject,
            // CreditNoteSubject and DeliveryNoteSubject families in the Document section.
            sqlstructures.Add("Insert Into Settings ([Section],[Key],[Val]) values ('Document','OrderSubject','Auftragsbestätigung 2010-');");
            sqlstructures.Add("Insert Into Settings ([Section],[Key],[Val]) values ('Document','StartOrderNr','1');");
            sqlstructures.Add("Insert Into Settings ([Section],[Key],[Val]) values ('Document','CreditNoteSubject','Gutschrift 2010-');");
            sqlstructures.Add("Insert Into Settings ([Section],[Key],[Val]) values ('Document','StartCreditNoteNr','1');");
            sqlstructures.Add("Insert Into Settings ([Section],[Key],[Val]) values ('Document','DeliveryNoteSubject','Lieferschein 2010-');");
            sqlstructures.Add("Insert Into Settings ([Section],[Key],[Val]) values ('Document','StartDeliveryNoteNr','1');");

            // Abstand of InRepetitions is changed to smallint.
            sqlstructures.Add("ALTER Table InRepetitions ALTER column Abstand smallint");

            // table_exist runs while the list is being built, before any statement has executed,
            // so it sees whether DokumentAuftrag existed before this migration. The same batch
            // creates that table. The two divisions below cannot be repeated without changing the
            // values again, so this check keeps them from running a second time.
            if (!table_exist(database, "DokumentAuftrag"))
            {
                // Turns stored gross values into net values for detail rows of invoices with Typ
                // '1' that have a matching InRptHeads row. A Betrag of 120 with ProdMwSt 20
                // becomes 120 / (1 + 20/100) = 100. ProdMwSt is altered to decimal earlier in the
                // list, so it already has that type when this runs.
                sqlstructures.Add("update inrptDetails set betrag = betrag / ( 1 + prodmwst/100) where InRptDetails.ID IN (SELECT InRptDetails.ID FROM InRptDetails INNER JOIN (Invoices INNER JOIN InRptHeads ON Invoices.ID = InRptHeads.ReID) ON InRptDetails.ReID = Invoices.ID WHERE (((Invoices.Typ)='1')))");
                sqlstructures.Add("update inrptDetails set summe =  summe / ( 1 + prodmwst/100) where InRptDetails.ID IN (SELECT InRptDetails.ID FROM InRptDetails INNER JOIN (Invoices INNER JOIN InRptHeads ON Invoices.ID = InRptHeads.ReID) ON InRptDetails.ReID = Invoices.ID WHERE (((Invoices.Typ)='1')))");
            }

            // Benutzerverwaltung

            sqlstructures.Add("Create Table Employees(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,[Nachname] text(255),[Vorname] text(255),[Titel] text(255),[Position] text(255),[Straße] text(255),[PLZ] text(255),[Ort] text(255),[Land] text(255),[OfficeTelefon] text(255),[OfficeFax] text(255),[OfficeEmail] text(255),[PrivatTelefon1] text(255),[PrivatTelefon2] text(255),[PrivatEmail] text(255),[Gruppe] text(255),[Username] text(255),[Bemerkungen] memo)");

            // Drops the Templates and Reports tables; if either is missing, the DROP fails and is
            // skipped like any other statement here.
            sqlstructures.Add("DROP TABLE  Templates;");
            sqlstructures.Add("DROP TABLE  Reports;");
            // One Time invoice text :)
            sqlstructures.Add("Alter Table InRptTexts add column [ExtraText] memo;");
            sqlstructures.Add("Alter Table OffRptTexts add column [ExtraText] memo;");

            //Fix for wrongly saved missing values.
            sqlstructures.Add("update InRepetitions set Zeit ='Monate' where Zeit ='Monaten'");

            //wrong label
            sqlstructures.Add("update inrepetitions set bisgesamt=5 where bisgesamt=0");
            // Together with the statement before it and the one after it, this swaps the bisgesamt
            // values 0 and 1, using 5 as a temporary value: 0 becomes 5, 1 becomes 0, then 5
            // becomes 1. A row that already held 5 also ends as 1.
            sqlstructures.Add("update inrepetitions set bisgesamt=0 where bisgesamt=1");
            sqlstructures.Add("update inrepetitions set bisgesamt=1 where bisgesamt=5");

            // Each pair holds a SELECT that computes a new start number and an UPDATE template
            // that receives it in {0}. The SELECT adds one more than the highest existing number
            // to the stored value. With StartInvoiceNr 1 and a highest ReNr of 41, the new value
            // is 1 + 42 = 43.
            List<KeyValuePair<string, string>> startupdates = new List<KeyValuePair<string, string>>();
            startupdates.Add(
                new KeyValuePair<string, string>(
                    "SELECT SUM([Val]+ (SELECT max([ReNr])+1 FROM Invoices)) FROM Settings WHERE [Section]='Document' AND [Key]='StartInvoiceNr'",
                    "UPDATE Settings SET [Val]={0} WHERE [Section]='Document' AND [Key]='StartInvoiceNr'"));
            // Same for offers: StartOfferNr is moved past the highest KVNr.
            startupdates.Add(
                new KeyValuePair<string, string>(
                    "SELECT SUM([Val]+ (SELECT max([KVNr])+1 FROM Offers)) FROM Settings WHERE [Section]='Document' AND [Key]='StartOfferNr'",
                    "UPDATE Settings SET [Val]={0} WHERE [Section]='Document' AND [Key]='StartOfferNr'"));

            OleDbConnection conn = null;
            try
            {
                // One connection serves every statement and import in this method; the finally
                // below closes it even when an import fails.
                conn = new OleDbConnection(connectionString);
                conn.Open();


                // A single command is reused. Its CommandText is replaced for each statement and
                // its Parameters are cleared before each insert, so no parameter from an earlier
                // row or list is carried over.
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                // Stukturanpassungen
                foreach (var sql in sqlstructures)
                {
                    // Errors are swallowed per statement, so the loop always reaches the last
                    // statement.
                    try
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                    }
                }

                // Aktualisieren der Startnummern
                foreach (var sql in startupdates)
                {
                    try
                    {
                        // The SELECT returns one row with one column. An empty Invoices or Offers
                        // table makes that value NULL; Convert.ToInt32 then throws, and the catch
                        // leaves that setting unchanged.
                        DataTable dt = new DataTable();
                        OleDbDataAdapter dataAdap = new OleDbDataAdapter(sql.Key, conn);
                        dataAdap.Fill(dt);
                        var _value = DbNullInt32(Convert.ToInt32(dt.Rows[0].ItemArray[0]));
                        cmd.CommandText = string.Format(sql.Value, _value);
                        cmd.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                }

                // The employee file is optional. Each line becomes one Employees row: every '|' is
                // removed and surrounding whitespace trimmed, so "Sales |" is stored as "Sales".
                // An empty line gives an empty Nachname.
                if (File.Exists(employee))
                {
                    using (var reader = new StreamReader(employee, encoding))
                    {
                        // The try surrounds the whole read loop, so the first failing insert ends
                        // the import of the remaining lines of the file.
                        try
                        {
                            string row;
                            while((row = reader.ReadLine()) != null)
                            {
                                cmd.CommandText = sqlEmployee;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@Nachname", row.Replace("|", "").Trim());
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // Each list file is handled on its own: a missing file is skipped, and a failing
                // insert stops only the rest of that file.
                foreach (var list in lists)
                {
                    if (!File.Exists(list.Value)) continue;

                    using (var reader = new StreamReader(list.Value, encoding))
                    {
                        try
                        {
                            string row;
                            while((row = reader.ReadLine()) != null)
                            {
                                cmd.CommandText = sqllist;
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@Section", list.Key);
                                cmd.Parameters.AddWithValue("@Val", row.Replace("|", "").Trim());
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors that escape the inner catches, such as failing to open the connection,
                // end here and go to Handler.HandleException. The picture import below still runs
                // because it has its own try.
                Handler.HandleException("Exception on WelleNex.BussinessLayer.DbUpgrade.PreviousUpgrade.Migrate(string)", ex, false);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
            
            // Runs after the connection above has been closed, and import_db_images opens its own.
            // A missing database file surfaces here as a FileNotFoundException and is handled in
            // the same way.
            try
            {
                import_db_images(database);
            }
            catch (Exception ex)
            {
                Handler.HandleException("Exception on WelleNex.BussinessLayer.DbUpgrade.PreviousUpgrade.Migrate(string)", ex, false);
            }
        }

        /// <summary>
        /// Converts a database value to int. DBNull gives 0; anything else is parsed from its
        /// ToString() text. So 42 or "42" give 42, while "4.5" or "abc" give 0 because TryParse
        /// fails and writes 0 to output.
        /// </summary>
        private static int DbNullInt32(Object value)
        {
            int output = 0;

            if (DBNull.Value == value)
            {
                return output;
            }

            int.TryParse(value.ToString(), out output);

            return output;
        }

        /// <summary>
        /// Copies each product's picture from the path in Products.PicturePath into
        /// ArtikelbilderOrdner as "&lt;ID&gt;.jpg". All rows are read and the connection is closed
        /// before the first file is copied.
        /// </summary>
        private static void import_db_images(string database)
        {
            // Thrown before any connection is opened; MigrateToKb2011 catches it and passes it to
            // Handler.HandleException.
            if (!File.Exists(database))
            {
                throw new FileNotFoundException("Die Datenbank wurde nicht gefunden", database);
            }

            var connectionString = string.Format(ConnectionStringTemplate, database);
            const string sqlforeach = "select ID,PicturePath from products";

            OleDbConnection conn = null;
            // Declared outside the try so the rows can be used after the connection is closed. An
            // error in Fill has no catch here and reaches the caller once the finally has run.
            DataTable dt;
            try
            {
                conn = new OleDbConnection(connectionString);
                conn.Open();

                using (OleDbDataAdapter dataAdap = new OleDbDataAdapter(sqlforeach, conn))
                {
                    dt = new DataTable();
                    dataAdap.Fill(dt);
                    dataAdap.Dispose();
                }
            }
            finally
            {
                // Errors while closing are ignored, so they cannot take the place of an exception
                // already leaving the try.
                try
                {
                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
                catch
                {
                    // pass
                }
            }

            foreach (DataRow dr in dt.Rows)
            {
                var articleID = DbNullInt32(dr["ID"]);
                // Trim('\0') strips NUL characters at both ends of the stored path; NUL characters
                // in the middle stay.
                var oldPicPath = DbNullStr(dr["PicturePath"]).Trim('\0');
                // The target name depends only on the product ID, formatted with
                // CultureBindingHelper.CurrentCulture. Product 17 gives
                // "<ArtikelbilderOrdner>\17.jpg", whatever extension the old file had.
                var newPicPath = string.Format("{0}.jpg", Path.Combine(Paths.ArtikelbilderOrdner.AbsoluterPfad, articleID.ToString(CultureBindingHelper.CurrentCulture)));
                // A picture already at the target is kept, and rows whose old file does not exist
                // are skipped; File.Copy is also told not to overwrite.
                if (!File.Exists(newPicPath) && File.Exists(oldPicPath))
                {
                    try
                    {
                        // A failed copy skips only this product, and the loop goes on with the
                        // next row.
                        File.Copy(oldPicPath, newPicPath, false);
                    }
                    catch
                    {
                        // pass
                    }
                }
            }
        }

        /// <summary>
        /// DBNull becomes an empty string; any other value uses ToString().
        /// </summary>
        private static string DbNullStr(Object value)
        {
            return value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// Probes for a table by reading at most one row from it. Any exception, whether from a
        /// missing table or from a database that cannot be opened, yields false. The name goes into
        /// the SQL text unquoted; the only call here passes a constant.
        /// </summary>
        private static bool table_exist(string database, string table)
        {
            var connectionString = string.Format(ConnectionStringTemplate, database);

            OleDbConnection conn = null;
            try
            {
                conn = new OleDbConnection(connectionString);
                conn.Open();

                var sql = string.Format("select top 1 * from {0}", table);
                OleDbDataAdapter dataAdap = new OleDbDataAdapter(sql, conn);
                DataTable dt = new DataTable();
                dataAdap.Fill(dt);
                dt.Dispose();
                dataAdap.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                try
                {
                    if (conn != null)
                    {
                        conn.Close();
                        conn.Dispose();
                    }
                }
                catch
                {
                    // pass
                }
            }
        }

        /// <summary>
        /// Upgrades the database at path in place, starting from currentVersion instead of reading
        /// the stored version. With a null report, UpdateDatabase makes no backup, no temp copy and
        /// no new empty database, and the queued statements run directly on path. The result is
        /// always true; exceptions from UpdateDatabase reach the caller.
        /// </summary>
        public static bool StartupDatabaseUpdate(string path, int currentVersion)
        {
            UpdateDatabase(path, path, null, 0, 0, true, currentVersion);
            return true;
        }

        /// <summary>
        /// Copies the settings file, report templates and data folders of an old installation. It
        /// reports fixed percentages from 0 to 100, whatever progress range the caller is using.
        /// mandantenPath is non-null when the target is a Mandant folder, and networkInUse is
        /// passed on to MigrationCopy for network-dependent items.
        /// </summary>
        private static void CopyFiles(string oldRoot, bool networkInUse, ReportProgress reportProgress, string mandantenPath)
        {
            reportProgress(0, Strings.KopiereSettingsdatei);
            MigrationCopy(Paths.SettingsDatei, oldRoot, networkInUse, mandantenPath);

            reportProgress(10, Strings.KopiereDruckvorlage);
            // Report folders are copied only for a network installation or a Mandant. oldroot
            // starts as the Mandant path. For a network installation it is replaced by the
            // NETWORK/PATH value read from the settings file under mandantenPath, or under oldRoot
            // when mandantenPath is null.
            if (networkInUse || mandantenPath!=null)
            {
                string newroot = Pfad.AppRoot;
                string oldroot = mandantenPath;
                if (networkInUse)
                {
                    IniReader networkSettings = new IniReader(Paths.SettingsDatei.GetPathWithAnotherRoot(mandantenPath??oldRoot));
                    oldroot = networkSettings.GetSetting("NETWORK", "PATH");
                }
                // ReportsInUseOrdner and ReportsOrdnerLokal are each copied between their location
                // under the application root and under oldroot. The third argument is true for the
                // first folder and false for the second.
                DirectoryCopy.Copy(Paths.ReportsInUseOrdner.GetPathWithAnotherRoot(newroot), Paths.ReportsInUseOrdner.GetPathWithAnotherRoot(oldroot), true);
                DirectoryCopy.Copy(Paths.ReportsOrdnerLokal.GetPathWithAnotherRoot(newroot), Paths.ReportsOrdnerLokal.GetPathWithAnotherRoot(oldroot), false);
            }

            reportProgress(20, Strings.KopiereDruckvorlage);
            try
            {
                // Copies the main report file under the name "Druckvorlage13.lst". In the network
                // case MigrationCopy writes it into ReportsOrdnerNetzwerk under the old network
                // path. The next lines then move the file from ReportsOrdnerNetzwerk into
                // ReportsInUseOrdner.
                MigrationCopy(Paths.MainReportDatei, oldRoot, networkInUse, mandantenPath, "Druckvorlage13.lst", true);
                // File.Move throws when the target exists, so an older Druckvorlage13.lst in
                // ReportsInUseOrdner is deleted first. If the source is missing, Move throws and
                // the catch only logs a warning, so the folder copies below still run.
                if (File.Exists(Paths.ReportsInUseOrdner.AbsoluterPfad + "//Druckvorlage13.lst"))
                {
                    File.Delete(Paths.ReportsInUseOrdner.AbsoluterPfad + "//Druckvorlage13.lst");
                }
                File.Move(Paths.ReportsOrdnerNetzwerk.AbsoluterPfad + "//Druckvorlage13.lst", Paths.ReportsInUseOrdner.AbsoluterPfad + "//Druckvorlage13.lst");
            }
            catch (Exception ex)
            {
                Logger.Warning("Couldnt open old MainReport file: " + ex.StackTrace, Logger.EmptyParameter);
            }

            reportProgress(30, Strings.KopiereProdukteOrdner);
            // MigrationCopy logs its own errors, so a failure in one folder does not stop the
            // later folders from being copied.
            MigrationCopy(Paths.ArtikelOrdner, oldRoot, networkInUse, mandantenPath);

            reportProgress(40, Strings.KopiereArtikelBilder);
            MigrationCopy(Paths.ArtikelbilderOrdner, oldRoot, networkInUse, mandantenPath);

            reportProgress(50, Strings.KOPIERE_AUSGABEN);
            MigrationCopy(Paths.EingangsrechnungenOrdner, oldRoot, networkInUse, mandantenPath);

            reportProgress(60, Strings.KopiereTeamworkOrdner);
            MigrationCopy(Paths.TeamworkOrdner, oldRoot, networkInUse, mandantenPath);

            reportProgress(70, Strings.KopiereNewsletterOrdner);
            MigrationCopy(Paths.NewsletterOrdner, oldRoot, networkInUse, mandantenPath);

            reportProgress(100, Strings.Kopieren_Abgeschlossen);
        }

        /// <summary>
        /// Migrates every named Mandant listed in the old installation's Mandanten settings file
        /// and returns 1 plus their number, which the caller uses to split its progress bar. Three
        /// named Mandanten give 4, and the main database later gets the range 75 to 100. If the old
        /// file is missing, no Mandant is copied and 1 is returned.
        /// </summary>
        public static double MandantenMigration(string oldRoot, bool networkInUse, ReportProgress reportProgress,
            bool before2011)
        {
            // Get All Mandanten
            double migrationCount = 1; // First is this Database, 1 is $(this mandant), 1...Count are Mandanten
            string oldMandantenSettingsDateiPath = Path.Combine(oldRoot, Paths.MandantenSettingsDatei.Name);
            var mandantenSettings = new IniReader(oldMandantenSettingsDateiPath);
            string mandantenpath = Paths.MandantenOrdner.AbsoluterPfad;
            // Creates the current Mandanten folder up front; Directory.CreateDirectory does
            // nothing if the folder already exists.
            Directory.CreateDirectory(mandantenpath);
            string counter;
            string mandantsettingsCounter;
            if (File.Exists(oldMandantenSettingsDateiPath))
            {
                counter = mandantenSettings.GetSetting("GENERAL", "COUNTER");
                // A missing COUNTER counts as 0. A non-numeric one makes int.Parse throw, which
                // MigrationDatabaseUpdate catches and logs.
                int mandantenCountSingle = int.Parse(counter ?? "0");
                int mandantCount = 0;
                // Slots 0 through COUNTER inclusive are read, so COUNTER 3 means four slots. Only
                // slots that return a Mandant with a non-empty Name are counted.
                for (double i = 0; i <= mandantenCountSingle; i++)
                {
                    Mandant mandant = Mandant.ReadMandant(oldMandantenSettingsDateiPath, (int) i,
                        Paths.MandantenOrdner.GetPathWithAnotherRoot(oldRoot));
                    if (mandant != null && (!String.IsNullOrEmpty(mandant.Name)))
                    {
                        mandantCount++;
                    }
                }

                migrationCount += mandantCount;

                if (mandantCount > 0)
                {
                    // The user is asked only if the current installation already has a Mandanten
                    // settings file with a named Mandant. The question comes once, at the first
                    // such Mandant: Yes keeps doMandanten true, No skips the whole Mandant
                    // migration.
                    bool doMandanten = true;
                    // Check ob true
                    if (Paths.MandantenSettingsDatei.Exists())
                    {
                        var oldMandantenSettings = new IniReader(Paths.MandantenSettingsDatei.AbsoluterPfad);
                        mandantsettingsCounter = oldMandantenSettings.GetSetting("GENERAL", "COUNTER");
                        int ctr = int.Parse(mandantsettingsCounter ?? "0");
                        for (double i = 0; i <= ctr; i++)
                        {
                            Mandant mandant = Mandant.ReadMandant(Paths.MandantenSettingsDatei.AbsoluterPfad, (int) i, null);
                            if (mandant != null && (!String.IsNullOrEmpty(mandant.Name)))
                            {
                                MessageBoxResult result =
                                    MessageBox.Show(Strings.Alte_Mandanten_vorhanden_USW, Strings.Alte_Mandanten_migrieren,
                                        MessageBoxButton.YesNo, MessageBoxImage.Question);
                                if (result == MessageBoxResult.Yes)
                                {
                                    break;
                                }
                                doMandanten = false;
                                break;
                            }
                        }
                    }

                    if (doMandanten)
                    {
                        // The Mandanten settings file itself is copied first, with no Mandant
                        // path.
                        MigrationCopy(Paths.MandantenSettingsDatei, oldRoot, networkInUse, null);
                        // actualest counts the Mandanten migrated so far and picks each one's
                        // progress sub-range, while i also counts empty slots.
                        int actualest = 0;
                        for (double i = 0; i <= mandantenCountSingle; i++)
                        {
                            //Do Copying of Files
                            Pfad.Root = Pfad.AppRoot;
                            // Pfad.Root was reset to the application root just above, because the
                            // previous pass switched it to that pass's Mandant folder.
                            string mandantenOldPath = Paths.MandantenOrdner.GetPathWithAnotherRoot(oldRoot);
                            Mandant mandant = Mandant.ReadMandant(oldMandantenSettingsDateiPath, (int) i,
                                mandantenOldPath);
                            // The progress shown before each Mandant uses the slot index: slot 2
                            // with migrationCount 4 reports 2/4*100 = 50 percent.
                            if (mandant != null && (!String.IsNullOrEmpty(mandant.Name)))
                            {
                                // Fortschrittsstatusmeldung
                                reportProgress.Invoke(
                                    (int) (i/migrationCount*100),
                                    "Vorbeireitung der Migration von Mandant Nr. " + (actualest + 1) +
                                    " von " + mandantCount + " ...");

                                // Copy Files to Folders
                                string source = Path.Combine(mandantenOldPath, mandant.Nummer);
                                // Each Mandant's folder is named by its Nummer, both under the old
                                // and under the current Mandanten folder.
                                string dest = Path.Combine(Paths.MandantenOrdner.AbsoluterPfad, mandant.Nummer);

                                // DestnationPath delete

                                if (Directory.Exists(dest))
                                {
                                    // An existing destination folder is removed with its contents
                                    // and created again, so files from an earlier run do not mix
                                    // with the new copy.
                                    Directory.Delete(dest,true);
                                }
                                Directory.CreateDirectory(dest);

                                //Copy SettingsFile
                                File.Copy(Paths.SettingsDatei.GetPathWithAnotherRoot(source), Paths.SettingsDatei.GetPathWithAnotherRoot(dest), true);
                                //.Copy software/Settings/Software.ini  Software/mandanten/temp/Settings/Software.ini
                                if (mandant.Netzwerk != "1")
                                {
                                    // Copy Database files to Database Folder
                                    string oldPath = Path.Combine(source, Paths.DatabaseOrdner.Name, Paths.DatabaseDatei.Name);
                                    // For a local Mandant (Netzwerk not "1"), the database is
                                    // copied from the old Mandant folder into the new one.
                                    // Pfad.Root is switched to the new Mandant folder before
                                    // CopyFiles and UpdateDatabase run. With actualest 0 and
                                    // migrationCount 4, the database update reports within 0 to
                                    // 25.
                                    string newPath = Path.Combine(dest, Paths.DatabaseOrdner.Name, Paths.DatabaseDatei.Name);
                                    // Path changed to Mandant folder in Mandanten folder Folder for Directory.copy.
                                    Pfad.Root = Path.Combine(mandantenpath, mandant.Nummer);
                                    // CopyFiles gets dest as mandantenPath, so the report folders
                                    // are copied for this Mandant as well.
                                    CopyFiles(source, false, reportProgress, dest);
                                    // Migrate Database Files 
                                    UpdateDatabase(oldPath, newPath, reportProgress,
                                        ((int) ((actualest)/migrationCount*100)),
                                        ((int) ((actualest + 1)/migrationCount*100)), false, null, before2011);
                                }
                                else
                                {
                                    // A network Mandant keeps its database at the NETWORK/PATH
                                    // from its old settings file. That file is upgraded in place,
                                    // and only when its version is at or below
                                    // LastKb2013DbVersion.
                                    IniReader newsettings =
                                        new IniReader(Paths.SettingsDatei.GetPathWithAnotherRoot(source));
                                    string databasePath = Path.Combine(newsettings.GetSetting("NETWORK", "PATH"),
                                        Paths.DatabaseOrdner.Name, Paths.DatabaseDatei.Name);
                                    Pfad.Root = Path.Combine(mandantenpath, mandant.Nummer);
                                    // The version is read before CopyFiles runs.
                                    int DBversion = GetDbVersion(databasePath);
                                    CopyFiles(source, true, reportProgress, null);

                                    if (DBversion <= DbUpdateInfo.LastKb2013DbVersion)
                                    {
                                        // Migrate Database Files 
                                        UpdateDatabase(databasePath, databasePath, reportProgress,
                                            ((int) ((actualest)/migrationCount*100)),
                                            ((int) ((actualest + 1)/migrationCount*100)), true, null, before2011);
                                    }
                                }
                                actualest++;
                            }
                        }
                    }
                }
            }
            return migrationCount;
        }

        /// <summary>
        /// Entry point for a migration from an old installation at oldPath to dbPath. It returns
        /// false when fileCopyWorker asks to cancel before copying starts or when an exception
        /// escapes, and true otherwise. When CommonCode.IsKbOnline is set, it only runs an in-place
        /// upgrade of dbPath with the progress range 10 to 100.
        /// </summary>
        public static bool MigrationDatabaseUpdate(string oldPath, string dbPath, ReportProgress reportProgress, BackgroundWorker fileCopyWorker, bool before2011)
        {
            Pfad.Root = Pfad.AppRoot;
            try
            {

                //Copy Files to new place, to use them
                bool networkInUse = false;
                Logger.Information("Copying Inis and Folders", Logger.EmptyParameter);
                string newdatabasePath = dbPath;
                if (!CommonCode.IsKbOnline)
                {
                    string oldRoot = oldPath;
                    try
                    {
                        IniReader wellenexSettings =
                            new IniReader(Paths.SettingsDatei.GetPathWithAnotherRoot(oldRoot));
                        // The network flag counts as set only for the exact text "1". If the old
                        // settings file cannot be read, a warning is logged and the migration
                        // continues as a local one with dbPath as the source.
                        networkInUse = (wellenexSettings.GetSetting("Network", "InUse") == "1");
                        string netpath = wellenexSettings.GetSetting("Network", "Path");
                        //get DatabasePath
                        if (networkInUse)
                        {
                            // For a network installation, the database to migrate is the one under
                            // the old network path, not dbPath.
                            newdatabasePath = Paths.DatabaseDatei.GetPathWithAnotherRoot(netpath);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warning("Couldnt open old Settings file: " + ex.StackTrace, Logger.EmptyParameter);
                    }
                    //Check if application was closed 
                    if (fileCopyWorker.CancellationPending)
                    {
                        // Cancellation is checked only here, before anything is optimized or
                        // copied; the later steps run to the end.
                        return false;
                    }

                    //Optimize
                    try
                    {
                        // Backup.Backup.Optimize runs on the source database before anything is
                        // copied; a failure is logged and the migration continues.
                        Backup.Backup.Optimize(newdatabasePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex.StackTrace, Logger.EmptyParameter);
                    }
                    // The main installation's files are copied with the application root as
                    // Pfad.Root and no Mandant path.
                    Pfad.Root = Pfad.AppRoot;
                    CopyFiles(oldRoot, networkInUse, reportProgress, null);

                    // Diese Mandanten werden nun beim kopieren der dateien behandelt									
                    double migrationCount = MandantenMigration(oldRoot, networkInUse, reportProgress, before2011);

                    // With migrationCount 4 this reports 3/4*100 = 75, the start of the main
                    // database's share.
                    reportProgress.Invoke(
                        (int) (((migrationCount - 1)/migrationCount*100)),
                        "Vorbereitung der Migration der Hauptdatenbank ...");

                    // Migrate Database Files 
                    int DBversion = GetDbVersion(newdatabasePath);

                    // The main database is migrated only at or below LastKb2013DbVersion. A newer
                    // database is left as it is, and progress still jumps to 100.
                    if (DBversion <= DbUpdateInfo.LastKb2013DbVersion)
                    {
                        // MandantenMigration can leave Pfad.Root pointing at a Mandant folder, so
                        // it is reset before the main update.
                        Pfad.Root = Pfad.AppRoot;
                        // A local database (newdatabasePath equal to dbPath) is written to
                        // Paths.DatabaseDatei under the application root, and its source is kept
                        // because replaceDatabase is false. A network database is upgraded in
                        // place, after a backup, because replaceDatabase receives networkInUse,
                        // which is then true.
                        UpdateDatabase(newdatabasePath, (newdatabasePath == dbPath) ? Paths.DatabaseDatei.AbsoluterPfad : newdatabasePath, reportProgress,
                            ((int) (((migrationCount - 1)/migrationCount*100))), 100, networkInUse, null, before2011);
                    }
                    reportProgress.Invoke(100, "Fertig.");
                }
                else
                {
                    Pfad.Root = Pfad.AppRoot;
                    UpdateDatabase(newdatabasePath, newdatabasePath, reportProgress, 10, 100, true);  
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace, Logger.EmptyParameter);
                // Any exception that escapes the steps above is logged with its stack trace and
                // turned into false.
                return false;
            }
        }

        /// <summary>
        /// Runs two table updates from UpdateTables against the temp copy, each in its own try, so
        /// a failure in the first does not skip the second. UpdateDatabase calls it when its loop
        /// reaches LastKb2013DbVersion and a progress callback is present.
        /// </summary>
        private static void OnTheFlyUpdatesTillV12(string temppath)
        {
            // These updates use the connection string without the bulk-ops option.
            String myConnectionString = String.Format(NonBulkOpsConnectionString, temppath);

            Logger.Information("Ansprechpartnerupdate", Logger.EmptyParameter);
            //Update Ansprechpartner

            try
            {
                UpdateTables.Ansprechpartner.UpdateDataFieds(myConnectionString);
            }
            catch (Exception ex)
            {
                Logger.Warning(ex.StackTrace, Logger.EmptyParameter);
            }

            Logger.Information("Customerupdate", Logger.EmptyParameter);
            //Update Customernummer from 0 to leer
            try
            {
                UpdateTables.Customer.UpdateFreeDeliveryAndCarrierIdAndLieferantennummer(myConnectionString);
            }
            catch (Exception ex)
            {
                Logger.Warning(ex.StackTrace, Logger.EmptyParameter);
            }
        }

        /// <summary>
        /// Calls the static getAlternativeSQLStatement of classtype, public or not, passing the
        /// temp path. GetMethod returns null when no such method exists, so the call then throws a
        /// NullReferenceException, which the alternative-statement step in UpdateDatabase catches
        /// and logs.
        /// </summary>
        private static string GetAlternativeQuery(Type classtype, string temppath)
        {
            return (string)classtype.GetMethod("getAlternativeSQLStatement", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { temppath });
        }

        /// <summary>
        /// Calls the static getSQLStatement of classtype with the temp path and returns the result
        /// untyped. An exception inside that method arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static object GetQuery(Type classtype, string temppath)
        {
            return (object)classtype.GetMethod("getSQLStatement", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { temppath });
        }

        /// <summary>
        /// The result must be a string; any other type makes the cast throw an
        /// InvalidCastException.
        /// </summary>
        private static string GetQueryWithReflections(Type classtype, string temppath)
        {
            return (string)GetQuery(classtype, temppath);
        }

        /// <summary>
        /// The result must be a List&lt;string&gt;; any other type makes the cast throw.
        /// </summary>
        private static List<string> GetQueriesWithReflections(Type classtype, string temppath)
        {
            return (List<string>)GetQuery(classtype, temppath);
        }

        /// <summary>
        /// Builds the type name of a single-statement class: table "Customer" and version 12 give
        /// "SelsaVan.DBUpdate.SQLStatementCustomerV12". Type.GetType with a name that has no
        /// assembly part searches only the calling assembly and mscorlib, so a class elsewhere
        /// yields null and is skipped.
        /// </summary>
        private static string GetSqlStatementClassName(string table, int version)
        {
            return "SelsaVan.DBUpdate.SQLStatement" + table + "V" + version;
        }

        /// <summary>
        /// Same for statement lists: "Customer" and 12 give
        /// "SelsaVan.DBUpdate.SQLStatementListCustomerV12".
        /// </summary>
        private static string GetSqlStatementListClassName(string table, int version)
        {
            return "SelsaVan.DBUpdate.SQLStatementList" + table + "V" + version;
        }

        /// <summary>
        /// Maps a progress value from 0 to 100 into the range from..to and truncates. From 20, to
        /// 60 and progress 50 give (40 * 50 / 100) + 20 = 40.
        /// </summary>
        private static int CalculateProgress(int from, int to, double progress)
        {
            return (int)((to - from) * progress / 100 + from);
        }

        /// <summary>
        /// Upgrades the database at oldPath into newPath, from its stored version (or
        /// manualDbVersion) up to DbUpdateInfo.CurrentDbVersion. A non-null report means a copying
        /// migration, with a temp copy of the source and a new database prepared at newPath. With a
        /// null report, the statements run directly on newPath. Steps run in this order: optional
        /// MigrateToKb2011, collecting and partly executing patches per version, running the queued
        /// statements, post-processing for old databases, deleting the temp file, and writing the
        /// version.
        /// </summary>
        public static void UpdateDatabase(string oldPath, string newPath, ReportProgress report, int progressRangeFrom, int progressRangeTo, bool replaceDatabase = false, int? manualDbVersion = null, bool before2011 = false)
        {

            Logger.Information("Database update started, old Path = " + oldPath + ", new Path = " + newPath, Logger.EmptyParameter);
            Logger.Information(replaceDatabase ? "Replacing Database" : "Copying Database", Logger.EmptyParameter);
            // The temp copy is oldPath with ".migrationtemp" appended: "main.mdb" becomes
            // "main.mdb.migrationtemp", the form MigrateToKb2011 expects when it derives its list
            // folder.
            string temppath = oldPath + ".migrationtemp";

            if (report != null)
            {
                if (replaceDatabase)
                {
                    //backupdatabase
                    string backuppath = oldPath + "migrations.backup";
                    // With replaceDatabase, the source is first copied to oldPath +
                    // "migrations.backup", so "main.mdb" gets "main.mdbmigrations.backup",
                    // replacing any older backup.
                    File.Copy(oldPath, backuppath, true);
                }

                // The temp copy is taken before LeereDatenbank.Erstellen is called on newPath, so
                // the source data stay readable from temppath even when newPath equals oldPath.
                File.Copy(oldPath, temppath, true);
                FileInfo info = new FileInfo(newPath);
                if (info.DirectoryName != null)
                {
                    Directory.CreateDirectory(info.DirectoryName);
                }
                LeereDatenbank.Erstellen(newPath);
            }

            // The pre-2011 changes are applied to the temp copy before its version is read, so
            // they become part of the source.
            if (before2011)
            {
                MigrateToKb2011(temppath);
            }

            // manualDbVersion skips reading the version from the temp file.
            var dbVersion = manualDbVersion ?? GetDbVersion(temppath);

            // Table of sql updates to pass to database

            var sqlstatements = new List<string>();

            Logger.Information("Going through SQL Queries, DBVersion = " + dbVersion, Logger.EmptyParameter);

            Logger.Information("Current highest DB Version = " + DbUpdateInfo.CurrentDbVersion, Logger.EmptyParameter);

            // Queued statements run on newPath. temppath is the source: reflected statement
            // classes receive it, and list statements before version 11 change it.
            string newConnectionString = String.Format(ConnectionString, newPath);
            string oldConnectionString = String.Format(ConnectionString, temppath);

            using (var oldConn = new OleDbConnection(oldConnectionString))
            {
                using (var conn = new OleDbConnection(newConnectionString))
                {
                    conn.Open();
                    // oldConn to the temp copy is opened only for a copying migration.
                    if (report != null)
                    {
                        oldConn.Open();
                    }

                    // Applies one patch set per version, from dbVersion up to CurrentDbVersion -
                    // 1. Starting from 9 with CurrentDbVersion 14 runs versions 9 to 13, and a
                    // database already at 14 or higher gets none.
                    for (var i = dbVersion; i < DbUpdateInfo.CurrentDbVersion; i++)
                    {
                        Logger.Information("Applying DB Patch for Version " + i, Logger.EmptyParameter);

                        // When the loop reaches LastKb2013DbVersion, the on-the-fly updates change
                        // the temp copy before that version's classes are asked for their
                        // statements.
                        if (i == DbUpdateInfo.LastKb2013DbVersion)
                        {
                            if (report != null)
                            {
                                OnTheFlyUpdatesTillV12(temppath);
                            }
                        }

                        Dictionary<string, DbUpdateInfo.UpdateType> updates;
                        DbUpdateInfo.Updates.TryGetValue(i, out updates);
                        // A version with no entry in DbUpdateInfo.Updates has nothing to apply.
                        // Each entry maps a table name to the way its statements are obtained.
                        if (updates == null) continue;

                        foreach (var update in updates)
                        {
                            string sqlStatement;
                            Type type;

                            switch (update.Value)
                            {
                                // A single statement is queued and runs after all versions have
                                // been collected; a missing class adds nothing.
                                case DbUpdateInfo.UpdateType.SQLStatement:
                                    {
                                        sqlStatement = GetSqlStatementClassName(update.Key, i);
                                        type = Type.GetType(sqlStatement);
                                        if (type != null)
                                        {
                                            sqlstatements.Add(GetQueryWithReflections(type, temppath));
                                        }
                                    }
                                    break;
                                case DbUpdateInfo.UpdateType.SQLStatementList:
                                    {
                                        sqlStatement = GetSqlStatementListClassName(update.Key, i);
                                        type = Type.GetType(sqlStatement);
                                        // Lists of versions below 11 run immediately on oldConn,
                                        // the temp copy, instead of being queued. The try
                                        // surrounds the loop, so the first failing statement ends
                                        // the rest of that list and is logged.
                                        if (i < 11)
                                        {
                                            try
                                            {
                                                var sqlstatementList = new List<string>();
                                                if (type != null)
                                                {
                                                    sqlstatementList.AddRange(GetQueriesWithReflections(type, temppath));
                                                }


                                                OleDbCommand listCommand = new OleDbCommand { Connection = oldConn };

                                                foreach (var sql in sqlstatementList)
                                                {

                                                    listCommand.CommandText = sql;
                                                    listCommand.ExecuteNonQuery();
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Logger.Warning(ex.StackTrace, Logger.EmptyParameter);
                                            }
                                        }
                                        else
                                        {
                                            if (type != null)
                                            {
                                                // From version 11 on, lists are queued like single
                                                // statements.
                                                sqlstatements.AddRange(GetQueriesWithReflections(type, temppath));
                                            }
                                        }
                                    }
                                    break;
                                // Queued in every version, without the immediate execution used
                                // for older lists.
                                case DbUpdateInfo.UpdateType.SQLStatementListWithNewPath:
                                    {
                                        sqlStatement = GetSqlStatementListClassName(update.Key, i);
                                        type = Type.GetType(sqlStatement);
                                        if (type != null)
                                        {
                                            sqlstatements.AddRange(GetQueriesWithReflections(type, temppath));
                                        }
                                    }
                                    break;
                                // Runs immediately on the target connection, so it executes before
                                // every queued statement, including those from earlier versions.
                                // If it fails, the class's alternative statement is tried on the
                                // same command; a second failure is only logged.
                                case DbUpdateInfo.UpdateType.SQLStatementWithException:
                                    {
                                        sqlStatement = GetSqlStatementClassName(update.Key, i);
                                        type = Type.GetType(sqlStatement);
                                        if (type != null)
                                        {
                                            string sqlStatementString = GetQueryWithReflections(type, temppath);
                                            OleDbCommand statementCommand = new OleDbCommand() { Connection = conn, CommandText = sqlStatementString };
                                            try
                                            {
                                                //first we try the normal statement
                                                statementCommand.ExecuteNonQuery();
                                            }
                                            catch
                                            {
                                                //if this fails, we try the more failsafe one
                                                try
                                                {
                                                    Logger.Warning("Alternative Statement for " + sqlStatement, Logger.EmptyParameter);
                                                    sqlStatementString = GetAlternativeQuery(type, temppath);
                                                    statementCommand.CommandText = sqlStatementString;
                                                    statementCommand.ExecuteNonQuery();
                                                }
                                                catch (Exception ex)
                                                {
                                                    Logger.Warning("Alternative Statement exception:\n " + ex.StackTrace, Logger.EmptyParameter);
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }

                        }
                    }

                    // Runs the queued statements in the order they were added, each reporting
                    // progress in the first half of the caller's range. With 4 statements and the
                    // range 0 to 100, statement 1 reports (1/4)*50 = 12.5, truncated to 12.
                    OleDbCommand cmd = new OleDbCommand {Connection = conn};

                    for (int statementindex = 0; statementindex < sqlstatements.Count; statementindex++)
                    {
                        var progress = CalculateProgress(progressRangeFrom, progressRangeTo, (statementindex + 1.0)/sqlstatements.Count*50);
                        if (report != null)
                            report.Invoke(progress,
                            "Führe Migrationsschritt " + (statementindex + 1) + " von " + sqlstatements.Count + " aus");
                        var sql = sqlstatements[statementindex];
                        try
                        {
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                        catch (OleDbException ex)
                        {
                            // Only the first provider error is inspected. SQL state 3022 or 3078,
                            // or a null first error, is logged as a warning; any other state as an
                            // error. Either way execution continues with the next statement.
                            var err = ex.Errors[0];
                            if (err != null && err.SQLState != "3022" && err.SQLState != "3078")
                            {
                                Logger.Error(ex.Message + " " + sql, Logger.EmptyParameter);
                            }
                            else
                            {
                                Logger.Warning(ex.Message + " " + sql, Logger.EmptyParameter);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex.StackTrace, Logger.EmptyParameter);
                        }
                    }
                }

                // After the queued statements, the caller sees the middle of its range; the
                // reminder migration below fills the second half.
                int statementProgress = CalculateProgress(progressRangeFrom, progressRangeTo, 50);
                if (report != null)
                    report.Invoke(statementProgress, "Aktualisiere Tabellen");

                // Databases at or below LastKb2013DbVersion get their reminders, settings, cash
                // book and number counters carried over.
                if (dbVersion <= DbUpdateInfo.LastKb2013DbVersion)
                {
                    // Standardvorlage is switched to Druckvorlage13.lst only if that file is
                    // present in ReportsInUseOrdner.
                    if (File.Exists(Path.Combine(Paths.ReportsInUseOrdner.AbsoluterPfad, "Druckvorlage13.lst")))
                    {
                        Settings.Instance.Standardvorlage = "Druckvorlage13.lst";
                    }

                    // A fresh connection to the temp copy is opened from oldConn's connection
                    // string, so this step works whether or not oldConn was opened.
                    OleDbConnection nowConnection = new OleDbConnection(oldConn.ConnectionString);
                    nowConnection.Open();

                    //Rework Mahnungen
                    UpdateMahnungenV12(nowConnection, report, progressRangeFrom, progressRangeTo);
                    //Check Kassenbuch, neu anlegen falls nicht vorhanden

                    if (DAL.KassenbuchKasse.Get().Count == 0)
                    {
                        // A database without any KassenbuchKasse gets one named "Standardkasse"
                        // with an opening balance of 0 and next number 1.
                        TableDescription.KassenbuchKasse kasse = new TableDescription.KassenbuchKasse
                        {
                            Name = "Standardkasse",
                            ResetStyle = 0,
                            Anfangssaldo = 0,
                            NaechsteNummer = 1,
                            NaechsteNummerTimeStamp = DateTime.Now
                        };
                        DAL.KassenbuchKasse.UpdateInsertDelete(kasse);
                    }

                    //Write Settings 

                    UpdateSettingsV12(nowConnection);
                    // Closed once the settings are copied; the counters below are read through the
                    // DAL classes.
                    nowConnection.Close();

                    // For products, Eingangsrechnungen, customers, distributors and carriers, the
                    // number of the row with the highest ID becomes the matching counter setting.
                    // A blank number becomes "0000", and nothing changes when the list is empty or
                    // the highest ID is 0. Products with IDs 3 and 8, where ID 8 has CodeNr
                    // "A-0042", set ArtikelnummerNn to "A-0042".
                    int? max;
                    //Set Starting Number for Articles to Database in ini File
                    if (DAL.Product.Get().Count > 0)
                    {
                        max = DAL.Product.Get().Max(product => product.ID);
                        if (max != null)
                        {
                            if (max != 0)
                            {
                                string countern = DAL.Product.Get().Single(product => product.ID == max.Value).CodeNr.Value;
                                if (string.IsNullOrEmpty(countern.Trim()))
                                {
                                    countern = "0000";
                                }
                                Settings.Instance.ArtikelnummerNn = countern;
                                Logger.Debug("StaticSettings.Instance.ArtikelnummerNn: " + Settings.Instance.ArtikelnummerNn, Logger.EmptyParameter);
                            }
                        }
                    }
                    //Set Starting Number for Ausgangsrechnung to Database in ini File
                    if (DAL.Eingangsrechnung.Get().Count > 0)
                    {
                        // Eingangsrechnung rows use Buchungsnummer for EingangsrechnungsnummerNn.
                        max = DAL.Eingangsrechnung.Get().Max(eingangsrechnung => eingangsrechnung.ID);
                        if (max != null)
                        {
                            if (max != 0)
                            {
                                string countereg = DAL.Eingangsrechnung.Get().Single(eingangsrechnung => eingangsrechnung.ID == max.Value).Buchungsnummer.Value;
                                if (string.IsNullOrEmpty(countereg.Trim()))
                                {
                                    countereg = "0000";
                                }
                                Settings.Instance.EingangsrechnungsnummerNn = countereg;
                                Logger.Debug("StaticSettings.Instance.EingangsrechnungsnummerNn: " + Settings.Instance.EingangsrechnungsnummerNn, Logger.EmptyParameter);
                            }
                        }
                    }
                    //Set Starting Number for customer to Database in ini File
                    if (DAL.Customer.Get().Count > 0)
                    {
                        // Customers use Nummer for KundennummerNn.
                        max = DAL.Customer.Get().Max(customer => customer.ID);
                        if (max != null)
                        {
                            if (max != 0)
                            {
                                string counterk = DAL.Customer.Get().Single(customer => customer.ID == max.Value).Nummer.Value;
                                if (string.IsNullOrEmpty(counterk.Trim()))
                                {
                                    counterk = "0000";
                                }
                                Settings.Instance.KundennummerNn = counterk;
                                Logger.Debug("StaticSettings.Instance.KundennummerNn: " + Settings.Instance.KundennummerNn, Logger.EmptyParameter);
                            }
                        }
                    }
                    //Set Starting Number for distributor to Database in ini File
                    if (DAL.Distributor.Get().Count > 0)
                    {
                        // Distributors use Nummer for LieferantennummerNn.
                        max = DAL.Distributor.Get().Max(distributor => distributor.ID);
                        if (max != null)
                        {
                            if (max != 0)
                            {
                                string countertoe = DAL.Distributor.Get().Single(distributor => distributor.ID == max.Value).Nummer.Value;
                                if (string.IsNullOrEmpty(countertoe.Trim()))
                                {
                                    countertoe = "0000";
                                }
                                Settings.Instance.LieferantennummerNn = countertoe;
                                Logger.Debug("StaticSettings.Instance.LieferantennummerNn: " + Settings.Instance.LieferantennummerNn, Logger.EmptyParameter);
                            }
                        }
                    }
                    //Set Starting Number for carriers to Database in ini File
                    if (DAL.Carrier.Get().Count > 0)
                    {
                        // Carriers use Nummer for SpediteursnummerNn.
                        max = DAL.Carrier.Get().Max(carrier => carrier.ID);
                        if (max != null)
                        {
                            if (max != 0)
                            {
                                string counterto = DAL.Carrier.Get().Single(carrier => carrier.ID == max.Value).Nummer.Value;
                                if (string.IsNullOrEmpty(counterto.Trim()))
                                {
                                    counterto = "0000";
                                }
                                Settings.Instance.SpediteursnummerNn = counterto;
                                Logger.Debug("StaticSettings.Instance.SpediteursnummerNn: " + Settings.Instance.SpediteursnummerNn, Logger.EmptyParameter);
                            }
                        }   
                    }
                }

                // Reports the end of the caller's range once post-processing has finished.
                int altprog = CalculateProgress(progressRangeFrom, progressRangeTo, 100);
                if (report != null)
                    report.Invoke(altprog, "Migration der Datenbank erfolgreich.");
            }
        
            // The temp file is deleted only after the using block has disposed oldConn and conn. A
            // failed delete is logged, and the version is still written.
            Logger.Information("Deleting temporary files", Logger.EmptyParameter);
            //Delete temp
            try
            {
                File.Delete(temppath);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, Logger.EmptyParameter);
            }

            //write database version
            Logger.Information("Writing DB Version", Logger.EmptyParameter);
            // The new version goes into the Setting table of newPath. An existing Database/Version
            // row is updated by its ID; otherwise a row is inserted. ExecuteScalar returns null
            // when no row matches, and Convert.ToInt32(null) gives 0, which is then unused.
            using (var versionConnection = new OleDbConnection(newConnectionString))
            {
                versionConnection.Open();
                // GetDbVersion queries Settings first and falls back to this Setting table when
                // that query fails.
                OleDbCommand checkdbversioncommand = new OleDbCommand("SELECT [ID] FROM Setting WHERE [Section] = 'Database' AND [Key] = 'Version'", versionConnection);
                var result = checkdbversioncommand.ExecuteScalar();
                int ID = Convert.ToInt32(result);
                OleDbCommand dbversioncommand =
                    new OleDbCommand(result == null ? "INSERT INTO Setting ([Section], [Key], [Val]) VALUES ('Database', 'Version', '" + DbUpdateInfo.CurrentDbVersion + "')" :
                        "UPDATE Setting Set Val = " + DbUpdateInfo.CurrentDbVersion + "  WHERE [ID] = " + ID + " ", versionConnection);
                dbversioncommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Copies every row of the old Settings table into the current settings through
        /// DAL.Setting. A setting with the same Key and Section is updated; any other is inserted.
        /// Document/Logo becomes "True" for "1" and "False" for anything else, the text that
        /// bool.ToString() gives. One try surrounds the loop, so the first error stops the
        /// remaining rows and is logged.
        /// </summary>
        private static void UpdateSettingsV12(OleDbConnection oldConnection)
        {
            try
            {
                OleDbCommand cmd2 = new OleDbCommand("SELECT [ID], [Key], [Val], [Section] FROM Settings", oldConnection);
                OleDbDataReader dbreader2 = cmd2.ExecuteReader();
                // The current settings are loaded once, before the loop, and matched in memory.
                TrulyObservableCollection<TableDescription.Setting> settings = DAL.Setting.Get();
                
                while (dbreader2 != null && dbreader2.Read())
                {
                    var newsetting = new TableDescription.Setting
                    {
                        Key = dbreader2["Key"].ToString(),
                        Section = dbreader2["Section"].ToString(),
                        Val = dbreader2["Val"].ToString()
                    };
                    if (newsetting.Key == "Logo" && newsetting.Section == "Document")
                    {
                        //change logo from int to boolstring "1" -> true
                        newsetting.Val = (newsetting.Val == "1").ToString();
                    }
                    // Key and Section are compared with ordinal string equality, so keys that
                    // differ only in case count as different settings.
                    TableDescription.Setting oldsetting = settings.FirstOrDefault(setting => setting.Key == newsetting.Key && setting.Section == newsetting.Section);
                    if (oldsetting != null)
                    {
                        oldsetting.Val = newsetting.Val;
                        DAL.Setting.UpdateInsertDelete(oldsetting, false);
                    }
                    else
                    {
                        DAL.Setting.UpdateInsertDelete(newsetting, false);
                    }
                }
            } 
          catch(Exception ex)
            {
                Logger.Error(ex.StackTrace, Logger.EmptyParameter);
            }

        }

        /// <summary>
        /// Moves reminder data from the old database into the current model in two passes. First
        /// each PayReminderLogs row is converted into a Mahnung and its payments, and both are
        /// saved. Then each PaymentsReminder row becomes the Mahnschritt for level Typ in
        /// Settings.Instance. Any exception ends the whole method and is logged.
        /// </summary>
        private static void UpdateMahnungenV12(OleDbConnection oldConnection, ReportProgress report, int progressRangeFrom, int progressRangeTo)
        {
            try
            {
                OleDbCommand cmd2 = new OleDbCommand("SELECT ID, Variablen, Felder FROM PayReminderLogs", oldConnection);
                using (OleDbDataReader dbreader2 = cmd2.ExecuteReader())
                {
                    //Rework for PayReminderLogs
                    TrulyObservableCollection<Mahnung> mahnungen = PayReminderLog.Get();
                    // count numbers the rows read so far and drives the progress in the second
                    // half of the range.
                    double count = 0;
                    while (dbreader2 != null && dbreader2.Read())
                    {
                        // With 20 loaded Mahnungen and the range 0 to 100, row 5 reports
                        // 5/20*50+50 = 62.5, truncated to 62.
                        int progress = CalculateProgress(progressRangeFrom, progressRangeTo, count/mahnungen.Count*50+50);
                        if (report != null)
                            report.Invoke(progress, "Aktualisiere Tabellen Schritt " + count + " von " + mahnungen.Count);
                        // The converter receives the Mahnungen already loaded. A null result means
                        // no Mahnung is saved for this row, but its payments are still converted
                        // below.
                        var mahnung = MahnungsConverter.ConvertRowToMahnung(dbreader2, mahnungen);

                        if (mahnung != null)
                        {

                            PayReminderLog.UpdateInsertDelete(mahnung);
                        }

                        var mahnzahlungen = MahnungsConverter.ConvertRowToMahnungsZahlungen(dbreader2);
                        if (mahnzahlungen != null)
                        {
                            foreach (var mahnzahlung in mahnzahlungen)
                            {
                                PayReminderLogPayment.UpdateInsertDelete(mahnzahlung);
                            }
                        }
                        count++;
                    }
                }

                cmd2 =
                    new OleDbCommand("SELECT Typ, Bezeichnung, Vortext, Bedingungen, Frist, Mahnspesen, Verzugszinsen FROM PaymentsReminder", oldConnection);
                using (OleDbDataReader dbreader2 = cmd2.ExecuteReader())
                {
                    while (dbreader2 != null && dbreader2.Read())
                    {
                        // Typ is parsed strictly, so a NULL or non-numeric Typ throws and ends the
                        // method. A NULL in any other column leaves that Mahnschritt property at
                        // its default.
                        int typ = int.Parse(dbreader2["Typ"].ToString());
                        var schritt = new Mahnungen.Mahnschritt();
                        if (dbreader2["Bezeichnung"] != DBNull.Value)
                        {
                            schritt.Bezeichnung = dbreader2["Bezeichnung"].ToString();
                        }

                        if (dbreader2["Vortext"] != DBNull.Value)
                        {
                            schritt.Vortext = dbreader2["Vortext"].ToString();
                        }

                        if (dbreader2["Bedingungen"] != DBNull.Value)
                        {
                            schritt.Bedingungen = dbreader2["Bedingungen"].ToString();
                        }

                        if (dbreader2["Frist"] != DBNull.Value)
                        {
                            schritt.Frist = Convert.ToInt32(dbreader2["Frist"]);
                        }
                        if (dbreader2["Mahnspesen"] != DBNull.Value)
                        {
                            schritt.Mahnspesen = Convert.ToDecimal(dbreader2["Mahnspesen"]);
                        }

                        if (dbreader2["Verzugszinsen"] != DBNull.Value)
                        {
                            schritt.Verzugszinsen = Convert.ToDecimal(dbreader2["Verzugszinsen"]);
                        }
                        Settings.Instance.SetMahnSchrittByLevel(typ, schritt);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error(ex.StackTrace, Logger.EmptyParameter);
            }
        }

        /// <summary>
        /// Copies one file or folder of an old installation. If the item is not network dependent,
        /// or no network is used, it goes through CopyFrom with the Mandant path and custom name. A
        /// network-dependent item in a network installation is copied only when
        /// druckvorlage13Handle is set with a customName; it then goes, overwriting, into
        /// ReportsOrdnerNetzwerk of the old network path under that name. Errors are logged and
        /// never thrown.
        /// </summary>
        private static void MigrationCopy(Pfad fileOrFolderToCopy, string rootOldPath, bool networkInUse,
            string mandantenPath, string customName = null, bool druckvorlage13Handle = false)
        {
            try
            {
                Logger.Debug("fileOrFolderToCopy: " + fileOrFolderToCopy.Name + " rootOldPath: " + rootOldPath, Logger.EmptyParameter);
                if (!fileOrFolderToCopy.IsNetworkDependent() || !networkInUse)
                {
                    fileOrFolderToCopy.CopyFrom(rootOldPath, mandantenPath, customName);
                }
                else if (druckvorlage13Handle && customName != null)
                {
                    IniReader networkSettings = new IniReader(Paths.SettingsDatei.GetPathWithAnotherRoot(rootOldPath));
                    string oldnetPath = networkSettings.GetSetting("NETWORK", "PATH");
                    string dest = Paths.ReportsOrdnerNetzwerk.GetPathWithAnotherRoot(oldnetPath);
                    File.Copy(fileOrFolderToCopy.GetPathWithAnotherRoot(rootOldPath), Path.Combine(dest, customName), true);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, Logger.EmptyParameter);
            }
        }

        /// <summary>
        /// Reads the stored version from the Settings table and, if that query fails, from Setting.
        /// A missing row or a non-numeric value gives 0, because Convert.ToString(null) is "" and
        /// TryParse then yields 0; "12" gives 12.
        /// </summary>
        public static int GetDbVersion(string oldpath)
        {
            var connectionString = string.Format(ConnectionString, oldpath);
            OleDbConnection conn = new OleDbConnection(connectionString);
            OleDbCommand cmd = new OleDbCommand("select Val from Settings where [Section]='Database' AND [Key]='Version'", conn);

            int currentdbversion;
            try
            {
                // The fallback query in the catch reuses the same connection, and the finally
                // closes it if it is open.
                if (conn.State != ConnectionState.Open) conn.Open();
                string var = Convert.ToString(cmd.ExecuteScalar());
                int.TryParse(var, out currentdbversion);
            }
            catch
            {
                cmd = new OleDbCommand("select Val from Setting where [Section]='Database' AND [Key]='Version'", conn);
                string var = Convert.ToString(cmd.ExecuteScalar());
            
                int.TryParse(var, out currentdbversion);
            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
            }
            return currentdbversion;
        }
        
        /// <summary>
        /// Logs the name of each table reported with type TABLE, followed by the names of its
        /// columns; errors are logged, not thrown.
        /// </summary>
        private static void LogTable(OleDbConnection conn)
        {
            try
            {
                var tables = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null, null, null, "TABLE" });

                if (tables != null)
                {
                    for (int i = 0; i < tables.Rows.Count; i++)
                    {
                        // In the OLE DB tables schema the third column is TABLE_NAME, and the
                        // columns query passes that name as its third restriction.
                        string tablename = tables.Rows[i].ItemArray[2].ToString();
                        Logger.Information(tablename, Logger.EmptyParameter);
                        var columns = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] { null, null, tablename});
                        if (columns != null)
                        {
                            foreach (DataRow dr in columns.Rows)
                            {
                                Logger.Information(dr["COLUMN_NAME"].ToString(), Logger.EmptyParameter);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString(), Logger.EmptyParameter);
            }
        }
    }
}
