/*
 * Connects offers (DokumentAngebot) to a list helper. AngebotListHelper extends ListHelperClass
 * over StaticTables.Angebote. Its overrides supply this control's refresh and search buttons,
 * search box, list, counter and progress bar, and it saves through DbModel.DAL.DokumentAngebot.
 * The static constructor sets Instance before the helper is created and Load is called, since each
 * override reads Instance. SelectedAngebot gets and sets the selection of ListViewAngebote.
 */
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Liste der Dokumente vom Typ Angebot (Suche, Auswahl); Speichern und Löschen über Helper und DAL.DokumentAngebot
    /// </summary>
    public partial class OffersListView : UserControl
    {
        public static OffersListView Instance { get; private set; }

        static OffersListView()
        {
            Instance = new OffersListView();
            Instance.Helper = new AngebotListHelper();
            Instance.Helper.Load();
        }

        private OffersListView()
        {
            InitializeComponent();
        }

        public AngebotListHelper Helper { get; private set; }

        public DokumentAngebot SelectedAngebot
        {
            // The as cast returns null when nothing or an item of another type is selected.
            get { return ListViewAngebote.SelectedItem as DokumentAngebot; }
            set { ListViewAngebote.SelectedItem = value; }
        }

        public class AngebotListHelper : ListHelperClass<DokumentAngebot>
        {
            public AngebotListHelper()
                : base(StaticTables.Angebote)
            {
            }

            /// <summary>
            /// The overrides resolve the controls through the single static Instance.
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
                return Instance.ListViewAngebote;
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
            /// oldElement exists for the base signature and is not read.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentAngebot element, ElementAction action, DokumentAngebot oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                        // On insert, the returned value becomes the ID; on update, it is dropped.
                        element.ID = DbModel.DAL.DokumentAngebot.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Update:
                        DbModel.DAL.DokumentAngebot.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        // Deletion sets _DELETE to true and reuses the same DAL call; the element
                        // stays flagged afterwards. Any other action value leaves the switch
                        // without effect.
                        element._DELETE = true;
                        DbModel.DAL.DokumentAngebot.UpdateInsertDelete(element);
                        break;
                }
            }
        }
    }
}
