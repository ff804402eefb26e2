/*
 * Connects order confirmations (DokumentAuftrag) to a list helper. AuftragListHelper extends
 * ListHelperClass over StaticTables.Auftraege. Its overrides give it this control's refresh and
 * search buttons, search box, list, counter and progress bar, and it persists changes through
 * DbModel.DAL.DokumentAuftrag. In the static constructor, Instance is assigned first and only then
 * is the helper created and loaded, because its overrides read Instance. SelectedAuftrag reads and
 * writes the selection of ListViewAuftraege.
 */
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Liste der Dokumente vom Typ Auftrag (Suche, Auswahl); Speichern und Löschen über Helper und DAL.DokumentAuftrag
    /// </summary>
    public partial class OrderConfirmationsListView : UserControl
    {
        public static OrderConfirmationsListView Instance { get; private set; }

        static OrderConfirmationsListView()
        {
            Instance = new OrderConfirmationsListView();
            Instance.Helper = new AuftragListHelper();
            Instance.Helper.Load();
        }

        private OrderConfirmationsListView()
        {
            InitializeComponent();
        }

        public AuftragListHelper Helper { get; private set; }

        public DokumentAuftrag SelectedAuftrag
        {
            // The as cast yields null for no selection or an item of another type.
            get { return ListViewAuftraege.SelectedItem as DokumentAuftrag; }
            set { ListViewAuftraege.SelectedItem = value; }
        }

        public class AuftragListHelper : ListHelperClass<DokumentAuftrag>
        {
            public AuftragListHelper()
                : base(StaticTables.Auftraege)
            {
            }

            /// <summary>
            /// Each override returns a control of the single static Instance.
            /// </summary>
            protected override Button GetRefreshButton()
            {
                return Instance.ButtonAktualisieren;
            }

            protected override TextBox GetSearchTextBox()
            {
                return Instance.TextBoxSuche;
            }

            protected override Button GetSearchButton()
            {
                return Instance.ButtonSuche;
            }

            protected override WelleNexListView GetListView()
            {
                return Instance.ListViewAuftraege;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return Instance.TextBlockAnzahl;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSuche;
            }

            /// <summary>
            /// The base signature requires oldElement; it is unused here.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentAuftrag element, ElementAction action, DokumentAuftrag oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        // An insert stores the returned value as the element's ID; an update
                        // ignores it.
                        element.ID = DbModel.DAL.DokumentAuftrag.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.DokumentAuftrag.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        // A delete sets _DELETE to true before the same DAL call, and the flag
                        // remains on the object. Other action values are not handled and do
                        // nothing.
                        element._DELETE = true;
                        DbModel.DAL.DokumentAuftrag.UpdateInsertDelete(element);
                        break;
                }
            }
        }
    }
}
