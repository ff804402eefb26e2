/*
 * Builds the list of statements that copy ActionLog rows into a new ActionLog table.
 * getSQLStatement first stores targetPath in the static target field, because getStatement reads
 * it when appending each WHERE clause to getRenameStatement's output. The first entry handles Task
 * = 3 rows, sending FromID and ToID to Source_ID_DokumentBestellung and ID_ProductMovement. Then
 * types 0 to 6 on each side give 49 more entries, 50 in all.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListActionLogV12
    {
        /// <summary>
        /// This field is static and shared across calls. It holds the path of the most recent
        /// getSQLStatement call, and getStatement reads it.
        /// </summary>
        public static String target;
        public static List<String> getSQLStatement(string targetPath)
        {
            target = targetPath;
            List<String> result = new List<string>();
            //TypeCheck, mehrere Abfragen um alle durchzulesen
            //Zuerst eine bestimmte Action, dann nach Typ unterscheiden
            result.Add(getStatement( "ID, Task, FromID, ToID, ActionTime", "ID, Task, Source_ID_DokumentBestellung, ID_ProductMovement, ActionTime", " WHERE Task = 3"));
            // When a type is 0, its ID column is left out, so the branches below drop FromID, ToID
            // or both. For example, i = 1 and j = 6 map FromID to Source_ID_DokumentRechnung and
            // ToID to Target_ID_DokumentBestellung for rows WHERE FromTyp = 1 AND ToTyp = 6. Rows
            // with types outside 0 to 6 are copied only through the Task = 3 entry.
            for (int i = 0; i <= 6; i++)
            {
                for (int j = 0; j <= 6; j++)
                {
                    if (i == 0 && j == 0)
                    {
                        //NICHT MIT IDs:
                        result.Add(getStatement("ID, Task, ActionTime", "ID, Task, ActionTime", " WHERE FromTyp = " + i + " AND ToTyp = " + j));
                    }
                    else if (i == 0 && j > 0) //Change ToId
                    {                          
                        result.Add(getStatement("ID, Task, ToID, ActionTime", "ID, Task, Target_ID_Dokument" + getTyp(j) + ", ActionTime", " WHERE FromTyp = " + i + " AND ToTyp = " + j));
                    }
                    else if (j == 0 && i > 0) //Change FromId
                    {
                        result.Add(getStatement("ID, Task, FromID, ActionTime", "ID, Task, Source_ID_Dokument" + getTyp(i) + ", ActionTime", " WHERE FromTyp = " + i + " AND ToTyp = " + j));
                    }
                    else
                    {
                        result.Add(getStatement("ID, Task, FromID, ToID, ActionTime", "ID, Task, Source_ID_Dokument" + getTyp(i) + ", Target_ID_Dokument" + getTyp(j) + ", ActionTime", " WHERE FromTyp = " + i + " AND ToTyp = " + j));

                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Maps type numbers 1 to 6 to the suffix of the Dokument column. The loop never passes 0
        /// here, so ERROR is not reached from it.
        /// </summary>
        private static String getTyp(int i)
        {
            switch (i)
            {
                case 1:
                    return "Rechnung";
                case 2:
                    return "Angebot";
                case 3:
                    return "Auftrag";
                case 4:
                    return "Lieferschein";
                case 5:
                    return "Gutschrift";
                case 6:
                    return "Bestellung";
                default:
                    return "ERROR";

            }
        }
        /// <summary>
        /// Appends the filter to the copy built from target, so target must be set before this
        /// runs.
        /// </summary>
        private static string getStatement(string columnold, string columnnew, string wherestatement)
        {
            return SQLStatementCopyAll.getRenameStatement(columnold, columnnew, "ActionLog", "ActionLog", target) + wherestatement;
        }
    }
}
