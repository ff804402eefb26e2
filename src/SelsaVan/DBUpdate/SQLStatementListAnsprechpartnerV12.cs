/*
 * Builds three statements that copy Ansprechpartner rows into a table of the same name. The
 * generic FremdID is split into ID_Carrier, ID_Distributor or ID_Customer according to FremdIdTyp
 * 0, 1 or 2. Rows with any other FremdIdTyp are not copied.
 */
using System;
using System.Collections.Generic;

namespace SelsaVan.DBUpdate
{
    //Gleich
    public class SQLStatementListAnsprechpartnerV12
    {
        public static String target;
        public static List<String> getSQLStatement(string targetPath)
        {
            target = targetPath;
            List<String> result = new List<string>();
            for (int i = 0; i <= 2; i++)
            {
                // Each statement keeps the other eleven columns unchanged and filters on the old
                // FremdIdTyp. For example, i = 2 sends FremdID to ID_Customer.
                result.Add(SQLStatementCopyAll.getRenameStatement( "ID, Vorname, Nachname, Funktion, Telefon, Mobil, Email, FremdID, Adresse, PLZ, Ort, Firma", "ID, Vorname, Nachname, Funktion, Telefon, Mobil, Email, ID_" + getTyp(i) + ", Adresse, PLZ, Ort, Firma", "Ansprechpartner", "Ansprechpartner", target) + " WHERE FremdIdTyp = " + i);
            }
            return result;
        }
        /// <summary>
        /// This numbering is local to this file: 0 is Carrier, 1 is Distributor, 2 is Customer.
        /// </summary>
        private static String getTyp(int i)
        {
            switch (i)
            {
                case 0:
                    return "Carrier";
                case 1:
                    return "Distributor";
                case 2:
                    return "Customer";
                default:
                    return "ERROR";

            }
        }
    }
}
