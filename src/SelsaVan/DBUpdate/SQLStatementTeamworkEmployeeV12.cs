/*
 * Builds the statement that moves TeamworkEmployee into Employee. Twenty-eight base columns are
 * followed by 28 weekday columns. GetNewColumnNames yields four new names per day, and
 * GetOldColumnNames yields four matching old expressions in the same Tage order, so both lists
 * stay 56 long.
 */
using System.Data.OleDb;
using System.Linq;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementTeamworkEmployeeV12
    {
        /// <summary>
        /// This order sets the weekday order in both generated lists. For example, ", [MoVon],
        /// [MoBis], [MoPause], [MoSollstunden]" comes first.
        /// </summary>
        private readonly static string[] Tage = { "Mo", "Di", "Mi", "Do", "Fr", "Sa", "So" };

        public static string getSQLStatement(string targetPath)
        {
            string cols1 = "[ID], [Anrede], [Titel], [Vorname], [Nachname], [Strasse], [PLZ], [Ort], [Land], [TelefonFirma]," +
                            " [FaxFirma], [EmailFirma], [TelefonPrivat], [TelefonMobil], [EmailPrivat], [Kommentar], [Abteilung]," +
                            " [Position], [SVNummer], [DatumEintritt], [DatumAustritt], [DatumGeburt], [Urlaubstage], [UrlaubstageStart]," +
                            " [UeberstundenStart], [BerechnungStart], [UrlaubBerechnungStart], [IstAusgetreten]" +
                            GetNewColumnNames();
            // BerechnungStart feeds both BerechnungStart and UrlaubBerechnungStart. IstAusgetreten
            // is true when DatumAustritt holds a value.
            string cols2 = "ID, Anrede, Titel, Vorname, Nachname, Strasse, PLZ, Ort, Land, OfficeTelefon, OfficeFax, OfficeEmail, PrivatTelefon, " +
                            "Mobil, PrivatEmail, Kommentar, Abteilung, Position, SVNummer, DatumEintritt, DatumAustritt, DatumGeburt, Urlaubstage, UrlaubstageStart, " +
                            "UeberstundenStart, BerechnungStart, BerechnungStart, NOT(DatumAustritt) Is Null" + GetOldColumnNames();

            string from = "TeamworkEmployee";
            string to = "Employee";
            return SQLStatementCopyAll.getRenameStatement(cols2, cols1, from, to, targetPath);
        }
        private static string GetNewColumnNames()
        {
            string result = "";

            foreach (string t in Tage)
            {
                result += ", [" + t + "Von]";
                result += ", [" + t + "Bis]";
                result += ", [" + t + "Pause]";
                result += ", [" + t + "Sollstunden]";
            }

            return result;
        }

        /// <summary>
        /// Every day takes the same ArbeitBeginn and ArbeitEnde. Saturday and Sunday get 0 for
        /// pause and 0 for target minutes; weekdays get the converted Mittagspause and Sollstunden.
        /// </summary>
        private static string GetOldColumnNames()
        {
            string result = "";

            foreach (string t in Tage)
            {
                result += ", [ArbeitBeginn]";
                result += ", [ArbeitEnde]";
                if (t == "So" || t == "Sa")
                {
                    result += ", 0";
                    result += ", 0";
                }
                else
                {
                    result += ", " + GetMittagsPause();
                    result += ", " + GetSollStunden();
                }
            }

            return result;
        }

        /// <summary>
        /// Turns h:mm text into minutes. For "1:30" the colon sits at position 2, so 1 * 60 + 30
        /// gives 90. Only two digits after the colon are read, and the text must contain a colon.
        /// </summary>
        private static string GetMittagsPause()
        {
            return "Mid([Mittagspause],1,InStr(1,[Mittagspause],':')-1) * 60 + Mid([Mittagspause],InStr(1,[Mittagspause],':')+1,2)";
        }

        private static string GetSollStunden()
        {
            return "Mid([Sollstunden],1,InStr(1,[Sollstunden],':')-1) * 60 + Mid([Sollstunden],InStr(1,[Sollstunden],':')+1,2)";
        }
    }
}
