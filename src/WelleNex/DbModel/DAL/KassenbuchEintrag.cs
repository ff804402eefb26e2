using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using WelleNex._Resources.Languages;
using WelleNex.Extensions;
using WelleNex.Kassabuch;

namespace WelleNex.DbModel.DAL
{
    public static class KassenbuchEintrag
    {
        private static readonly DalTable<TableDescription.KassenbuchEintrag> table = new DalTable<TableDescription.KassenbuchEintrag>("KassenbuchEintrag");
        
        /// <summary>
        /// retuns number
        /// </summary>
        /// <returns>the checksum of the whole table.</returns>
        public static long Checksum()
        {
            return table.Checksum();

        }

        /// <summary>
        /// Input the Primary Key to this function and get the item where the id is higher.
        /// </summary>
        /// <param name="x">The Primary Key of an entity. e.g. from FillRecord.KeyField</param>
        /// <returns>Higher entity.</returns>
        public static TrulyObservableCollection<TableDescription.KassenbuchEintrag> GetHigherIdThen(int x)
        {
            return table.Get("ID > " + x);
        }

        public static DataTable GetDataTable(string addWhere = "")
        {
            return table.GetDataTable(addWhere);
        }

        /// <summary>
        /// Gets every entitiy in the "ENTITYNAME" table in the database.
        /// </summary>
        /// <returns>All entities</returns>
        public static TrulyObservableCollection<TableDescription.KassenbuchEintrag> Get()
        {
            /* Generate the Statement to select entity*/
            string sqlStatement = "SELECT * FROM " + table.TableName;
            /*  Gets all Daten from the database as list.*/
            List<TableDescription.KassenbuchEintrag> listfinished = DalBase.SQL_select<TableDescription.KassenbuchEintrag>(sqlStatement);
            return new TrulyObservableCollection<TableDescription.KassenbuchEintrag>(listfinished);
        }

        /// <summary>
        /// Deletes the passed PrintingRecord in the database. (not really because _DELETE}
        /// </summary>
        /// <param name="kassenbuchEintrag">PrintingRecord to delete.</param>
        public static void Delete(TableDescription.KassenbuchEintrag kassenbuchEintrag)
        {
            kassenbuchEintrag._DELETE = true;
            UpdateInsertDelete(kassenbuchEintrag);
        }

        /// <summary>
        /// Updates the entry in the database. 
        /// If ID == 0, it inserts a new row into the database with the 'ID_*' column
        /// If ID != 0, it checks if Fields._DELETE is set, and will DELETE the entity in the database.
        /// </summary>
        /// <param name="kassenbuchEintrag">PrintingRecord to update/insert/delete</param>
        public static int UpdateInsertDelete(TableDescription.KassenbuchEintrag kassenbuchEintrag)
        {
            /* Falle für die speicherung*/
            if (kassenbuchEintrag == null)
                return 0;

            // Eintrag gerade erstellt
            if (kassenbuchEintrag.ID == 0 && kassenbuchEintrag.ID_KassenbuchKasse != 0 && kassenbuchEintrag.Datum != null && kassenbuchEintrag.KassenbuchKasse != null)
            {
                if (ResetStyle.ResetStyleItemSource[kassenbuchEintrag.KassenbuchKasse.ResetStyle] == Strings.JAEHRLICH)
                {    
                    if (DateTime.Now.Year == kassenbuchEintrag.Datum.Value.Year)
                        kassenbuchEintrag.KassenbuchKasse.NaechsteNummer = kassenbuchEintrag.Nummer + 1;
                } else if (ResetStyle.ResetStyleItemSource[kassenbuchEintrag.KassenbuchKasse.ResetStyle] == Strings.MONATLICH)
                {
                    if (DateTime.Now.Month == kassenbuchEintrag.Datum.Value.Month)
                    {
                        if (DateTime.Now.Year == kassenbuchEintrag.Datum.Value.Year)
                            kassenbuchEintrag.KassenbuchKasse.NaechsteNummer = kassenbuchEintrag.Nummer + 1;
                    }
                }
                kassenbuchEintrag.KassenbuchKasse.NaechsteNummerTimeStamp = DateTime.Now;
                DAL.KassenbuchKasse.UpdateInsertDelete(kassenbuchEintrag.KassenbuchKasse);
            }
            
            DalBase.UpdateInsertDelete(table.TableName, kassenbuchEintrag, false);
            return kassenbuchEintrag.ID;
        }

        /// <summary>
        /// Gets an Entity by ID
        /// </summary>
        /// <returns>Entity with given id</returns>
        public static TableDescription.KassenbuchEintrag GetOne(int id)
        {
            return table.Get("ID = " + id).SingleOrDefault();
        }
    }
}
