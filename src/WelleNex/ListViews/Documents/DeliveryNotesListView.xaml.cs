/*
 * Connects delivery notes (DokumentLieferschein) to a list helper. LieferscheinListHelper extends
 * ListHelperClass over StaticTables.Lieferscheine. Through its overrides it receives this
 * control's refresh and search buttons, search box, list, counter and progress bar, and it saves
 * through DbModel.DAL.DokumentLieferschein. The static constructor sets Instance before creating
 * the helper and calling Load, because every override reads Instance. SelectedLieferschein gets
 * and sets the selection of ListViewLieferscheine.
 */
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Liste der Dokumente vom Typ Lieferschein (Suche, Auswahl); Speichern und Löschen über Helper und DAL.DokumentLieferschein
    /// </summary>
    public partial class DeliveryNotesListView : UserControl
    {
        public static DeliveryNotesListView Instance { get; private set; }

        static DeliveryNotesListView()
        {
            Instance = new DeliveryNotesListView();
            Instance.Helper = new LieferscheinListHelper();
            Instance.Helper.Load();
        }

        private DeliveryNotesListView()
        {
            InitializeComponent();
        }

        public LieferscheinListHelper Helper { get; private set; }

        public DokumentLieferschein SelectedLieferschein
        {
            // The as cast gives null for an empty selection or an item of another type.
            get { return ListViewLieferscheine.SelectedItem as DokumentLieferschein; }
            set { ListViewLieferscheine.SelectedItem = value; }
        }

        public class LieferscheinListHelper : ListHelperClass<DokumentLieferschein>
        {
            public LieferscheinListHelper()
                : base(StaticTables.Lieferscheine)
            {
            }

            /// <summary>
            /// The overrides return controls of the single Instance, not of any other object of
            /// this class.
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
                return Instance.ListViewLieferscheine;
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
            /// oldElement is part of the base signature and is not used here.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentLieferschein element, ElementAction action, DokumentLieferschein oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        // On insert, the value returned by UpdateInsertDelete becomes the
                        // element's ID; on update, the returned value is ignored.
                        element.ID = DbModel.DAL.DokumentLieferschein.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.DokumentLieferschein.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        // Deleting marks the element with _DELETE = true and then makes the same
                        // DAL call; the mark stays on the object. Any other action value is
                        // ignored by the switch.
                        element._DELETE = true;
                        DbModel.DAL.DokumentLieferschein.UpdateInsertDelete(element);
                        break;
                }
            }
        }
    }
}
