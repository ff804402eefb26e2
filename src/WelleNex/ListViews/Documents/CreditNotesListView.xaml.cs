/*
 * Wires credit notes (DokumentGutschrift) to a list helper. GutschriftListHelper builds on
 * ListHelperClass over StaticTables.Gutschriften. Its Get overrides give it this control's refresh
 * and search buttons, search box, list, counter and progress bar, and it writes changes through
 * DbModel.DAL.DokumentGutschrift. The static constructor first creates the single instance, then
 * the helper, and then calls Load, so the overrides, which read Instance, find it already set.
 */
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Liste der Dokumente vom Typ Gutschrift (Suche, Auswahl); Speichern und Löschen über Helper und DAL.DokumentGutschrift
    /// </summary>
    public partial class CreditNotesListView : UserControl
    {
        public static CreditNotesListView Instance { get; private set; }

        static CreditNotesListView()
        {
            Instance = new CreditNotesListView();
            Instance.Helper = new GutschriftListHelper();
            Instance.Helper.Load();
        }

        private CreditNotesListView()
        {
            InitializeComponent();
        }

        public GutschriftListHelper Helper { get; private set; }

        public DokumentGutschrift SelectedGutschrift
        {
            // The as cast yields null, rather than throwing, when nothing is selected or the item
            // is not a DokumentGutschrift.
            get { return ListViewGutschriften.SelectedItem as DokumentGutschrift; }
            set { ListViewGutschriften.SelectedItem = value; }
        }

        public class GutschriftListHelper : ListHelperClass<DokumentGutschrift>
        {
            public GutschriftListHelper()
                : base(StaticTables.Gutschriften)
            {
            }

            /// <summary>
            /// Each Get override reaches the control through the static Instance, so the helper
            /// only ever works against the single view.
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
                return Instance.ListViewGutschriften;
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
            /// oldElement is accepted for the base signature but not read here.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentGutschrift element, ElementAction action, DokumentGutschrift oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        // Only an insert stores the value that UpdateInsertDelete returns, as the
                        // element's new ID; the update branch discards it.
                        element.ID = DbModel.DAL.DokumentGutschrift.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.DokumentGutschrift.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        // Delete goes through the same DAL call, with _DELETE set to true
                        // beforehand, and the flag stays set on the object. An action value other
                        // than these three falls through the switch and does nothing.
                        element._DELETE = true;
                        DbModel.DAL.DokumentGutschrift.UpdateInsertDelete(element);
                        break;
                }
            }
        }
    }
}
