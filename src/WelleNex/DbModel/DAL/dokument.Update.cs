using WelleNex.Extensions.Lists;
using WelleNex.ListViews.Documents;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DbModel.DAL
{
    public static partial class Dokument
    {
        public static void Update(DbModel.TableDescription.Dokument dokument, DbModel.TableDescription.Dokument oldDokument)
        {
            var angebot = dokument as DokumentAngebot;


            if (angebot != null)                                                                                                    
            {
                OffersListView.Instance.Helper.DoInsertUpdateDelete(angebot, ElementAction.Update, (DokumentAngebot)oldDokument); 
            }

            var auftragsbestätigung = dokument as DokumentAuftrag;
            if (auftragsbestätigung != null)
            {
                OrderConfirmationsListView.Instance.Helper.DoInsertUpdateDelete(auftragsbestätigung, ElementAction.Update, (DokumentAuftrag)oldDokument);
            }

            var bestellung = dokument as DokumentBestellung;
            if (bestellung != null)
            {
                OrdersListView.Instance.Helper.DoInsertUpdateDelete(bestellung, ElementAction.Update, (DokumentBestellung)oldDokument);
            }

            var gutschrift = dokument as DokumentGutschrift;
            if (gutschrift != null)
            {
                CreditNotesListView.Instance.Helper.DoInsertUpdateDelete(gutschrift, ElementAction.Update, (DokumentGutschrift)oldDokument);
            }

            var lieferschein = dokument as DokumentLieferschein;
            if (lieferschein != null)
            {
                DeliveryNotesListView.Instance.Helper.DoInsertUpdateDelete(lieferschein, ElementAction.Update, (DokumentLieferschein)oldDokument);
            }

            var rechnung = dokument as DokumentRechnung;
            if (rechnung != null)
            {
                InvoicesListView.Instance.Helper.DoInsertUpdateDelete(rechnung, ElementAction.Update, (DokumentRechnung)oldDokument);
            }

            Logger.Error("Unknown Document");
        }
    }
}
