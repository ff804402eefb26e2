/*
 * Connects invoices (DokumentRechnung) to a list helper. RechnungListHelper extends
 * ListHelperClass over StaticTables.Rechnungen, gets this control's search, refresh, list, counter
 * and progress controls through its overrides, and writes through DbModel.DAL.DokumentRechnung.
 * The static constructor assigns Instance before creating and loading the helper, because the
 * overrides read Instance. The same helper also inserts the invoices created from repetitions, and
 * the Wiederholungen button switches to the repetition list.
 */
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Common;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Liste der Dokumente vom Typ Rechnung (Suche, Auswahl); Speichern und Löschen über Helper und DAL.DokumentRechnung
    /// </summary>
    public partial class InvoicesListView : UserControl
    {
        public static InvoicesListView Instance { get; private set; }

        static InvoicesListView()
        {
            Instance = new InvoicesListView();
            Instance.Helper = new RechnungListHelper();
            Instance.Helper.Load();
        }

        private InvoicesListView()
        {
            InitializeComponent();
        }

        public RechnungListHelper Helper { get; private set; }

        public DokumentRechnung SelectedRechnung
        {
            // A missing selection or an item of another type gives null.
            get { return ListViewRechnungen.SelectedItem as DokumentRechnung; }
            set { ListViewRechnungen.SelectedItem = value; }
        }

        /// <summary>
        ///     Die Rechnungen, wie die Liste sie gerade zeigt, für den Export
        /// </summary>
        public DataTable Rechungen
        {
            // Items holds the rows as the list control presents them. Cast throws if any item is
            // not a DokumentRechnung, and with no items the table has no rows.
            get { return ExportView.ConvertToDataTable(ListViewRechnungen.Items.Cast<DokumentRechnung>()); }
        }

        /// <summary>
        ///     Filter nach Wiederholungen: die Liste der Rechnungswiederholungen
        /// </summary>
        private void ButtonWiederholungen_Click(object sender, RoutedEventArgs e)
        {
            // Switches the main content to the repetition list, which filters the same
            // StaticTables.Rechnungen collection.
            Start.Instance.SwitchContent(Start.SwitchContentType.InRepetitionList);
        }

        public class RechnungListHelper : ListHelperClass<DokumentRechnung>
        {
            public RechnungListHelper()
                : base(StaticTables.Rechnungen)
            {
            }

            /// <summary>
            /// Every override reads the static Instance, so the helper always targets the one view.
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
                return Instance.ListViewRechnungen;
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
            /// oldElement comes from the base signature and is unused here.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentRechnung element, ElementAction action, DokumentRechnung oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        // Only an insert keeps the value returned by UpdateInsertDelete, as the
                        // new ID. This is the path taken for invoices created from repetitions.
                        element.ID = DbModel.DAL.DokumentRechnung.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.DokumentRechnung.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        // Delete makes the same call after setting _DELETE to true on the element,
                        // which keeps the flag afterwards. Action values outside these three do
                        // nothing.
                        element._DELETE = true;
                        DbModel.DAL.DokumentRechnung.UpdateInsertDelete(element);
                        break;
                }
            }
        }
    }
}
