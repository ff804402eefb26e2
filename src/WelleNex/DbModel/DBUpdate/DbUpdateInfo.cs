/*
 * Holds the static catalogue of database update steps: Updates maps each version number from 0 to
 * 17 to a dictionary of named steps, each tagged with an UpdateType. CurrentDbVersion is 18, one
 * above the highest key, and LastKb2013DbVersion supplies key 12. The static constructor fills the
 * catalogue once, and a duplicate key there throws and leaves the class unusable. Step names line
 * up with the shown SQL builders, e.g. "Whole" at versions 0 and 10 with SQLStatementListWholeV0
 * and V10, which return lists.
 */
using System.Collections.Generic;

namespace WelleNex.DbModel.DBUpdate
{
    static class DbUpdateInfo
    {
        /// <summary>
        /// Tags each named step; nothing in this class acts on the tags. The shown builders fit two
        /// kinds: one-string builders such as SQLStatementBuchhaltungKassenbuchEintragV12 fit
        /// SQLStatement, and list builders fit SQLStatementList.
        /// </summary>
        public enum UpdateType
        {
            SQLStatement,
            SQLStatementList,
            SQLStatementListWithNewPath,
            SQLStatementWithException
        }

        /// <summary>
        /// Serves as the key of the version-12 block; a value already taken by another Add, 0 to 11
        /// or 13 to 17, makes the static constructor throw.
        /// </summary>
        public const int LastKb2013DbVersion = 12;
        /// <summary>
        /// Exceeds the highest key in Updates, 17, by one.
        /// </summary>
        public const int CurrentDbVersion = 18;

        /// <summary>
        /// Runs once, before Updates is first touched, because reading a const does not trigger it;
        /// an exception here surfaces as TypeInitializationException, and every later use of the
        /// class fails the same way.
        /// </summary>
        static DbUpdateInfo()
        {
            // Each Add below throws ArgumentException on a key already present, so every version
            // number appears once.
            Updates = new Dictionary<int, Dictionary<string, UpdateType>>();

            // Versions 0 to 10 each hold the single step "Whole" of kind SQLStatementList.
            Dictionary<string, UpdateType> V0 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(0, V0);

            Dictionary<string, UpdateType> V1 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(1, V1);

            Dictionary<string, UpdateType> V2 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(2, V2);

            Dictionary<string, UpdateType> V3 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(3, V3);

            Dictionary<string, UpdateType> V4 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(4, V4);
            
            Dictionary<string, UpdateType> V5 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(5, V5);

            Dictionary<string, UpdateType> V6 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(6, V6);

            Dictionary<string, UpdateType> V7 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(7, V7);

            Dictionary<string, UpdateType> V8 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(8, V8);

            Dictionary<string, UpdateType> V9 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(9, V9);

            Dictionary<string, UpdateType> V10 = new Dictionary<string, UpdateType>() { { "Whole", UpdateType.SQLStatementList } };
            Updates.Add(10, V10);

            // Version 11 has a key but no steps.
            Dictionary<string, UpdateType> V11 = new Dictionary<string, UpdateType>();
            Updates.Add(11, V11);

            #region LastKb2013DbVersion
            // Collection initializers call Add, so a name listed twice in one block throws, while
            // a name may recur in another version, as KassenbuchKasse does in version 17. Two
            // entries here use SQLStatementWithException and six use SQLStatementListWithNewPath;
            // the rest use SQLStatement.
            Dictionary<string, UpdateType> vlast = new Dictionary<string, UpdateType>() 
            { 
                { "KassenbuchKasseUpdate", UpdateType.SQLStatement },
                { "BuchhaltungKassenbuchEintrag", UpdateType.SQLStatement },
                { "KassenbuchKasse", UpdateType.SQLStatement },
                { "Carriers", UpdateType.SQLStatement },
                { "Customers", UpdateType.SQLStatementWithException },
                { "Distributors", UpdateType.SQLStatement },
                { "DokumentAuftrag", UpdateType.SQLStatementWithException },
                { "DokumentAuftragProdukte", UpdateType.SQLStatement },
                { "DokumentBestellung", UpdateType.SQLStatement },
                { "DokumentBestellungProdukte", UpdateType.SQLStatement },
                { "DokumentGutschrift", UpdateType.SQLStatement },
                { "DokumentGutschriftProdukte", UpdateType.SQLStatement },
                { "DokumentLieferschein", UpdateType.SQLStatement },
                { "DokumentLieferscheinProdukte", UpdateType.SQLStatement },
                { "EingangsrechnungenPositionen", UpdateType.SQLStatement },
                { "EingangsrechnungenRechnungsarten", UpdateType.SQLStatement },
                { "EingangsrechnungenSkonto", UpdateType.SQLStatement },
                { "EingangsrechnungenZahlungen", UpdateType.SQLStatement },
                { "TeamworkEmployee", UpdateType.SQLStatement },
                { "Employees", UpdateType.SQLStatement },
                { "Invoices", UpdateType.SQLStatement },
                { "InRepetitions", UpdateType.SQLStatement },
                { "InRptDetails", UpdateType.SQLStatement },
                { "Lists", UpdateType.SQLStatement },
                { "NewsletterState", UpdateType.SQLStatement },
                { "Offers", UpdateType.SQLStatement },
                { "OffRptDetails", UpdateType.SQLStatement },
                { "Payments", UpdateType.SQLStatement },
                { "PayReminderLogs", UpdateType.SQLStatement },
                { "StandardTexts", UpdateType.SQLStatement },
                { "ProductMovements", UpdateType.SQLStatement },
                { "Products", UpdateType.SQLStatement },
                { "SmsTexte", UpdateType.SQLStatement },
                { "CreateTeamworkProvision", UpdateType.SQLStatement },
                { "TeamworkProvision", UpdateType.SQLStatement },
                { "UmsatzstatistikUva", UpdateType.SQLStatement },
                { "UmsatzstatistikUvaEingangsrechnung", UpdateType.SQLStatement },
                { "UmsatzstatistikUvaRechnung", UpdateType.SQLStatement },

                { "ActionLog", UpdateType.SQLStatementListWithNewPath },
                { "Ansprechpartner", UpdateType.SQLStatementListWithNewPath },
                { "DocumentStatus", UpdateType.SQLStatementListWithNewPath },
                { "ProductPrices", UpdateType.SQLStatementListWithNewPath },
                { "Eingangsrechnungen", UpdateType.SQLStatementListWithNewPath },
                { "StandardTextsUpdate", UpdateType.SQLStatement },
                { "SettingsUpdate", UpdateType.SQLStatement },
                { "EingangsrechnungsartenUpdate", UpdateType.SQLStatement },
                { "DokumentAuftragUpdate", UpdateType.SQLStatement },
                { "DokumentBestellungUpdate", UpdateType.SQLStatement },
                { "DokumentGutschriftUpdate", UpdateType.SQLStatement },
                { "DokumentLieferscheinUpdate", UpdateType.SQLStatement },
                { "InvoicesUpdate", UpdateType.SQLStatement },
                { "OffersUpdate", UpdateType.SQLStatement },
                
                { "VersandkostenRabattZuschlag", UpdateType.SQLStatementListWithNewPath },
            };
            // Registered under the constant rather than a literal, which puts it between versions
            // 11 and 13.
            Updates.Add(LastKb2013DbVersion, vlast);
            #endregion

            // Versions 13 to 17 use SQLStatement only; version 13 has six Position steps.
            Dictionary<string, UpdateType> V13 = new Dictionary<string, UpdateType>() 
            { 
                { "DokumentAngebotPosition", UpdateType.SQLStatement },      
                { "DokumentAuftragPosition", UpdateType.SQLStatement },      
                { "DokumentBestellungPosition", UpdateType.SQLStatement },      
                { "DokumentGutschriftPosition", UpdateType.SQLStatement },      
                { "DokumentLieferscheinPosition", UpdateType.SQLStatement },      
                { "DokumentRechnungPosition", UpdateType.SQLStatement },      
            };
            Updates.Add(13, V13);

            Dictionary<string, UpdateType> V14 = new Dictionary<string, UpdateType>()
            {
                {"Carrier", UpdateType.SQLStatement},
                {"Customer", UpdateType.SQLStatement},
                {"Distributor", UpdateType.SQLStatement},
                {"DokumentAngebot", UpdateType.SQLStatement},
                {"DokumentAuftrag", UpdateType.SQLStatement},
                {"DokumentBestellung", UpdateType.SQLStatement},
                {"DokumentGutschrift", UpdateType.SQLStatement},
                {"DokumentLieferschein", UpdateType.SQLStatement},
                {"DokumentRechnung", UpdateType.SQLStatement},
                {"PayReminderLog", UpdateType.SQLStatement},
                {"DokumentAngebotWiederholungsStatus", UpdateType.SQLStatement},
                {"DokumentAuftragWiederholungsStatus", UpdateType.SQLStatement},
                {"DokumentBestellungWiederholungsStatus", UpdateType.SQLStatement},
                {"DokumentGutschriftWiederholungsStatus", UpdateType.SQLStatement},
                {"DokumentLieferscheinWiederholungsStatus", UpdateType.SQLStatement},
                {"DokumentRechnungWiederholungsStatus", UpdateType.SQLStatement},
                {"PayReminderLogPayment", UpdateType.SQLStatement},
                { "ProductMovement", UpdateType.SQLStatement }
            };
            Updates.Add(14, V14);

            // DokumentRechnung appears in versions 14, 15 and 16 as separate steps, which separate
            // per-version dictionaries allow.
            Dictionary<string, UpdateType> V15 = new Dictionary<string, UpdateType>()
            {
                {"DokumentRechnung", UpdateType.SQLStatement},
                {"DokumentRechnung2", UpdateType.SQLStatement},
                {"CreateTeamworkProvision", UpdateType.SQLStatement }
            };
            Updates.Add(15, V15);

            Dictionary<string, UpdateType> V16 = new Dictionary<string, UpdateType>()
            {
                {"DokumentRechnung", UpdateType.SQLStatement}
            };
            Updates.Add(16, V16);

            Dictionary<string, UpdateType> V17 = new Dictionary<string, UpdateType>()
            {
                {"KassenbuchKasse", UpdateType.SQLStatement}
            };
            Updates.Add(17, V17);
        }

        /// <summary>
        /// The setter is public, so code that can reach this internal class can replace the whole
        /// catalogue after the constructor ran.
        /// </summary>
        public static Dictionary<int, Dictionary<string, UpdateType>> Updates { get; set; }
    }
}
