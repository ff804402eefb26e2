/*
 * Lists the Jet DDL statements for database version 0: thirteen new columns on Distributor and
 * four new tables, Ansprechpartner, DistributorItems, Buchungen and Kontenplan, each keyed by a
 * COUNTER primary key.
 */
using System.Collections.Generic;

namespace SelsaVan.DBUpdate
{
    public class SQLStatementListWholeV0
    {
        /// <summary>
        /// Returns a new list on each call, in the order written; the statements carry no existence
        /// checks, so they fit only a database that still lacks these columns and tables.
        /// </summary>
        public static List<string> getSQLStatement(string targetPath)
        {
            // [Group] is bracketed because GROUP is an SQL keyword; Added defaults to NOW() and
            // UseVat to TRUE. Ansprechpartner starts with ID_Distributor, the column
            // Ansprechpartner.UpdateDataFieds later replaces with FremdID and FremdIdTyp.
            return new List<string>
            {
                "Alter Table Distributor add column MyCustomerNumber text(255)",
                "Alter Table Distributor add column UID text(255)",
                "Alter Table Distributor add column PayConditions memo",
                "Alter Table Distributor add column DeliveryTerms memo",
                "Alter Table Distributor add column [Group] text(255)",
                "Alter Table Distributor add column SupplierNumber text(255)",
                "Alter Table Distributor add column Added DATETIME DEFAULT NOW()",
                "Alter Table Distributor add column UseVat BIT DEFAULT TRUE",
                "Alter Table Distributor add column Field1 text(255)",
                "Alter Table Distributor add column Field2 text(255)",
                "Alter Table Distributor add column Field3 text(255)",
                "Alter Table Distributor add column Field4 text(255)",
                "Alter Table Distributor add column Field5 text(255)",
                "Create Table Ansprechpartner(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, ID_Distributor long, Vorname Text(255),Nachname text(255),Funktion text(255),Telefon text(255),Mobil text(255),Email text(255))",
                "Create Table DistributorItems(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,ID_Distributor long,ProductID long)",
                "create table Buchungen( ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY,Konto long,Nummer text(255),Datum DATETIME DEFAULT  NOW() NOT NULL,Beschreibung text(255),MwStProzent decimal(24,6),Brutto decimal(24,6))",
                "Create Table Kontenplan(ID COUNTER CONSTRAINT PrimaryKey PRIMARY KEY, Nummer text(255),Typ text(255),Beschreibung text(255),Standardtext text(255),MwSt decimal(24,6),Anfangssaldo decimal(24,6),NummerExport text(255))",
            };
        }
    }
}
