/*
 * Document helpers: a raw DataTable query over any document table, and an update dispatcher that
 * hands each document to the list-view helper for its concrete type. Update tests the types in a
 * fixed order (offer, order confirmation, order, credit note, delivery note, invoice). It stops at
 * the first match and logs an error when no type matches.
 */
using WelleNex.Extensions.Lists;
using WelleNex.ListViews.Documents;
using System.Data;

namespace WelleNex.DbModel.DAL
{
    public static class Dokument
    {
        public static DataTable GetDataTable(string tableName, int idCustomer)
        {
            // An idCustomer of -1 returns every row of the table; any other value filters on
            // ID_Customer. The table name and the id are joined directly into the SQL text.
            DataTable ret = idCustomer != -1 ? DalBase.SQL_select_DataTable("SELECT  * FROM " + tableName + " WHERE ID_Customer = " + idCustomer) :
                                               DalBase.SQL_select_DataTable("SELECT  * FROM " + tableName);
            return ret;
        }
        
        /// <summary>
        /// oldDokument is cast to the same concrete type as dokument, so a previous version of a
        /// different type makes the cast throw InvalidCastException.
        /// </summary>
        public static void Update(DbModel.TableDescription.Dokument dokument, DbModel.TableDescription.Dokument oldDokument)
        {
            var angebot = dokument as TableDescription.DokumentAngebot;


            if (angebot != null)                                                                                                    
            {
                // The list-view helper performs the actual update, receiving both the new and the
                // previous version of the document.
                OffersListView.Instance.Helper.DoInsertUpdateDelete(angebot, ElementAction.Update, (TableDescription.DokumentAngebot)oldDokument); 
                return;
            }

            var auftragsbestätigung = dokument as TableDescription.DokumentAuftrag;
            if (auftragsbestätigung != null)
            {
                OrderConfirmationsListView.Instance.Helper.DoInsertUpdateDelete(auftragsbestätigung, ElementAction.Update, (TableDescription.DokumentAuftrag)oldDokument);
                return;
            }

            var bestellung = dokument as TableDescription.DokumentBestellung;
            if (bestellung != null)
            {
                OrdersListView.Instance.Helper.DoInsertUpdateDelete(bestellung, ElementAction.Update, (TableDescription.DokumentBestellung)oldDokument);
                return;
            }

            var gutschrift = dokument as TableDescription.DokumentGutschrift;
            if (gutschrift != null)
            {
                CreditNotesListView.Instance.Helper.DoInsertUpdateDelete(gutschrift, ElementAction.Update, (TableDescription.DokumentGutschrift)oldDokument);
                return;
            }

            var lieferschein = dokument as TableDescription.DokumentLieferschein;
            if (lieferschein != null)
            {
                DeliveryNotesListView.Instance.Helper.DoInsertUpdateDelete(lieferschein, ElementAction.Update, (TableDescription.DokumentLieferschein)oldDokument);
                return;
            }

            var rechnung = dokument as TableDescription.DokumentRechnung;
            if (rechnung != null)
            {
                InvoicesListView.Instance.Helper.DoInsertUpdateDelete(rechnung, ElementAction.Update, (TableDescription.DokumentRechnung)oldDokument);
                return;
            }

            // Reached when dokument is null or is not one of the six handled types.
            Logger.Error("Unknown Document");
        }
    }
}
