using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex.Extensions;

namespace WelleNex.DbModel.DAL
{
    /// <summary>
    /// Data access for the Eingangsrechnung header table. Saving a header also saves or deletes its
    /// positions, payments and Skonto rows.
    /// </summary>
    public static class Eingangsrechnung
    {
        private static readonly DalTable<TableDescription.Eingangsrechnung> table = new DalTable<TableDescription.Eingangsrechnung>("Eingangsrechnung");

        /// <summary>
        /// Returns this tables tablename string
        /// </summary>
        public static string TableName()
        {
            return table.TableName;
        }

        /// <summary>
        /// Input the Primary Key to this function and get the item where the id is higher.
        /// </summary>
        /// <param name="x">The Primary Key of an entity. e.g. from FillRecord.KeyField</param>
        /// <returns>Higher entity.</returns>
        public static TrulyObservableCollection<TableDescription.Eingangsrechnung> GetHigherIdThen(int x)
        {
            // The int is formatted into the filter, so x = 5 gives "ID > 5".
            return table.Get("ID > " + x);
        }

        /// <summary>
        /// retuns number
        /// </summary>
        /// <returns>the checksum of the whole table.</returns>
        public static long Checksum()
        {
            return table.Checksum();

        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        /// <summary>
        /// Gets every entitiy in the "ENTITYNAME" table in the database if NO ID is given. Else gets the fitting entity on the ID.
        /// </summary>
        /// <param name="id">The id of the entity.</param>
        /// <returns>The entity with the given ID</returns>
        public static TrulyObservableCollection<TableDescription.Eingangsrechnung> Get(int id = -1)
        {
            /* Generate the Statement to select entity*/
            string sqlStatement = "SELECT * FROM " + table.TableName;

            // -1 is the only value that means all rows. Any other value, including 0, adds a
            // filter, so Get(42) appends " WHERE ID = 42".
            if (id != -1)
            {
                sqlStatement += " WHERE ID = " + id;
            }
            /*  Gets all Daten from the database as list.*/
            List<TableDescription.Eingangsrechnung> listfinished = DalBase.SQL_select<TableDescription.Eingangsrechnung>(sqlStatement);
            return new TrulyObservableCollection<TableDescription.Eingangsrechnung>(listfinished);
        }

        /// <summary>
        /// Deletes the passed PrintingRecord in the database. (not really because _DELETE}
        /// </summary>
        /// <param name="eingangsrechnung">PrintingRecord to delete.</param>
        public static void Delete(TableDescription.Eingangsrechnung eingangsrechnung)
        {
            // Löschflag setzen
            eingangsrechnung._DELETE = true;

            // Zahlungen löschen
            foreach (var position in eingangsrechnung.EingangsrechnungenZahlungen)
            {
                // Payments are written to the database here, one by one, before the header.
                // Positions and Skonto rows are only flagged here and get written by the child
                // loops in UpdateInsertDelete.
                position._DELETE = true;
                EingangsrechnungZahlung.UpdateInsertDelete(position);
            }

            // Positionen und Zahlungsbelege zum Löschen markieren
            foreach (var position in eingangsrechnung.EingangsrechnungenPositionen.Where(position => position != null))
                position._DELETE = true;
            foreach (var skonto in eingangsrechnung.EingangsrechnungenSkonto.Where(skonto => skonto != null))
                skonto._DELETE = true;

            // Kopf löschen / Update DB
            UpdateInsertDelete(eingangsrechnung);
        }

        /// <summary>
        /// Returns null when no row has this ID. An id of -1 hits the sentinel in Get and yields
        /// the first row of the whole table.
        /// </summary>
        public static TableDescription.Eingangsrechnung First(int id)
        {
            TrulyObservableCollection<TableDescription.Eingangsrechnung> coll = Get(id);

            TableDescription.Eingangsrechnung ret = null;

            if (coll.Count > 0)
                ret = coll[0];

            return ret;
        }

        /// <summary>
        /// Updates the entry in the database. 
        /// If ID == 0, it inserts a new row into the database with the 'ID_*' column
        /// If ID != 0, it checks if Fields._DELETE is set, and will DELETE the entity in the database.
        /// </summary>
        /// <param name="eingangsrechnung">PrintingRecord to update/insert/delete</param>
        public static int UpdateInsertDelete(TableDescription.Eingangsrechnung eingangsrechnung)
        {
            // The header is saved first. The child loops below copy eingangsrechnung.ID into
            // ID_Eingangsrechnung only after this call.
            DalBase.UpdateInsertDelete(table.TableName, eingangsrechnung, false);

            // Reloads the stored record so its children can be compared by ID with the passed
            // ones. This is null when no row has this ID, and then the removal step is skipped.
            TableDescription.Eingangsrechnung altEr = First(eingangsrechnung.ID);
            if (altEr != null)
            {
                // Positionen löschen
                foreach (TableDescription.EingangsrechnungPosition altePosition in altEr.EingangsrechnungenPositionen.Where(altePosition => eingangsrechnung.EingangsrechnungenPositionen.All(neuePosition => neuePosition.ID != altePosition.ID)))
                {
                    // A stored child survives only when a passed child has the same ID. An empty
                    // passed collection therefore deletes every stored child of that kind.
                    EingangsrechnungPosition.Delete(altePosition);
                }

                // Zahlungsbeleg löschen
                foreach (TableDescription.EingangsrechnungSkonto altePosition in altEr.EingangsrechnungenSkonto.Where(altePosition => eingangsrechnung.EingangsrechnungenSkonto.All(neuePosition => neuePosition.ID != altePosition.ID)))
                {
                    EingangsrechnungSkonto.Delete(altePosition);
                }

                // Zahlungen löschen
                foreach (TableDescription.EingangsrechnungZahlung altePosition in altEr.EingangsrechnungenZahlungen.Where(altePosition => eingangsrechnung.EingangsrechnungenZahlungen.All(neuePosition => neuePosition.ID != altePosition.ID)))
                {
                    EingangsrechnungZahlung.Delete(altePosition);
                }
            }

            // Positionen updaten und einfügen
            foreach (TableDescription.EingangsrechnungPosition position in eingangsrechnung.EingangsrechnungenPositionen.Where(position => position != null))
            {
                // The foreign key is set on every non-null child, including children already
                // flagged _DELETE.
                position.ID_Eingangsrechnung = eingangsrechnung.ID;
                EingangsrechnungPosition.UpdateInsertDelete(position);
            }

            // Zahlungen updaten und einfügen
            foreach (TableDescription.EingangsrechnungZahlung zahlung in eingangsrechnung.EingangsrechnungenZahlungen.Where(zahlung => zahlung != null))
            {
                zahlung.ID_Eingangsrechnung = eingangsrechnung.ID;
                EingangsrechnungZahlung.UpdateInsertDelete(zahlung);
            }

            // Zahlungsbeleg updaten und einfügen
            foreach (TableDescription.EingangsrechnungSkonto position in eingangsrechnung.EingangsrechnungenSkonto.Where(position => position != null))
            {
                position.ID_Eingangsrechnung = eingangsrechnung.ID;
                EingangsrechnungSkonto.UpdateInsertDelete(position);
            }
            return eingangsrechnung.ID;
        }

        /// <summary>
        /// Gets an Entity by ID
        /// </summary>
        /// <returns>Entity with given id</returns>
        public static TableDescription.Eingangsrechnung GetOne(int id)
        {
            // SingleOrDefault returns null for no match and throws when more than one row has this
            // ID.
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
