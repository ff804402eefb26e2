/*
 * Builds six statements that copy DocumentStatus rows into DatensatzInformation, one per
 * DocumentType 0 to 5. Each statement routes DocumentID into the matching ID_Dokument column. Rows
 * with any other DocumentType are not copied.
 */
using System;
using System.Collections.Generic;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListDocumentStatusV12
    {
        public static String target;
        public static List<String> getSQLStatement(string targetPath)
        {
            target = targetPath;
            //Nur in speziellen Fällen gleich
            List<String> result = new List<string>();
            for (int i = 0; i <= 5; i++)
            {

                // RememberMe and RememberDate become ShowErinnerung and ShowErinnerungDate. For
                // example, DocumentType = 4 sends DocumentID to ID_DokumentLieferschein.
                result.Add(SQLStatementCopyAll.getRenameStatement("[ID], [Comment], [CreateTime], [RememberMe], [RememberDate], [DocumentID]","[ID], [Comment], [CreateTime], [ShowErinnerung], [ShowErinnerungDate], ID_Dokument"+getTyp(i), "DocumentStatus", "DatensatzInformation", target) + " WHERE DocumentType = " + i);
            }
            return result;
        }
        /// <summary>
        /// This numbering differs from the ActionLog one. Here 0 is Rechnung, 3 is Gutschrift, 4 is
        /// Lieferschein and 5 is Bestellung; there those types are 1, 5, 4 and 6.
        /// </summary>
        private static String getTyp(int i)
        {
            switch (i)
            {
                case 0:
                    return "Rechnung";
                case 1:
                    return "Angebot";
                case 2:
                    return "Auftrag";
                case 3:
                    return "Gutschrift";
                case 4:
                    return "Lieferschein";
                case 5:
                    return "Bestellung";
                default:
                    return "ERROR";

            }
        }
    }
}
