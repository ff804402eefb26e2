/*
 * Connects purchase orders (DokumentBestellung) to a list helper. BestellungListHelper extends
 * ListHelperClass over StaticTables.Bestellungen. Through its overrides it receives this control's
 * refresh and search buttons, search box, list, counter and progress bar, and it saves through
 * DbModel.DAL.DokumentBestellung. The static constructor creates Instance before the helper and
 * before Load, because the overrides depend on Instance. SelectedBestellung gets and sets the
 * selection of ListViewBestellungen.
 */
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Liste der Dokumente vom Typ Bestellung (Suche, Auswahl); Speichern und Löschen über Helper und DAL.DokumentBestellung
    /// </summary>
    public partial class OrdersListView : UserControl
    {
        public static OrdersListView Instance { get; private set; }

        static OrdersListView()
        {
            Instance = new OrdersListView();
            Instance.Helper = new BestellungListHelper();
            Instance.Helper.Load();
        }

        private OrdersListView()
        {
            InitializeComponent();
        }

        public BestellungListHelper Helper { get; private set; }

        public DokumentBestellung SelectedBestellung
        {
            // The as cast returns null if nothing is selected or the item is of another type.
            get { return ListViewBestellungen.SelectedItem as DokumentBestellung; }
            set { ListViewBestellungen.SelectedItem = value; }
        }

        public class BestellungListHelper : ListHelperClass<DokumentBestellung>
        {
            public BestellungListHelper()
                : base(StaticTables.Bestellungen)
            {
            }

            /// <summary>
            /// The overrides hand the base class controls of the single static Instance.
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
                return Instance.ListViewBestellungen;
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
            /// oldElement belongs to the base signature and is not used.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentBestellung element, ElementAction action, DokumentBestellung oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        // Only an insert assigns the value returned by UpdateInsertDelete to ID.
                        element.ID = DbModel.DAL.DokumentBestellung.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.DokumentBestellung.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        // Delete flags the element with _DELETE = true and calls the same method;
                        // the flag stays set. Action values other than these three do nothing.
                        element._DELETE = true;
                        DbModel.DAL.DokumentBestellung.UpdateInsertDelete(element);
                        break;
                }
            }
        }
    }
}
