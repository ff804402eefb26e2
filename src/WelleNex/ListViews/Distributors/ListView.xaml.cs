/*
 * The central distributor list with search, one instance with a shared helper that the static
 * constructor creates and loads. The generic ListHelperClass base finds this view's search box,
 * buttons, list, counter and progress bar through the overridden getters. The helper's
 * InsertUpdateDelete writes an inserted, updated or deleted distributor to the database.
 */
using System.Windows.Controls;
using WelleNex.DataViews;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex.FileUtility;

namespace WelleNex.ListViews.Distributors
{
    /// <summary>
    ///     Interaktionslogik für ListView.xaml: die zentrale Liste der Lieferanten mit Suche
    /// </summary>
    public partial class ListView : UserControl
    {
        private ListView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static ListView Instance { get; private set; }

        public static DistributorsHelper Helper { get; private set; }

        static ListView()
        {
            // The view has to exist before the helper, since each getter of the helper reads its
            // control through Instance.
            Instance = new ListView();
            Helper = new DistributorsHelper(StaticTables.Distributors);
            Helper.Load();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Helper

        public class DistributorsHelper : ListHelperClass<Distributor>
        {
            public DistributorsHelper(TableHandler<Distributor> collectionHandler)
                : base(collectionHandler)
            {
            }

            protected override Button GetRefreshButton()
            {
                return Instance.RefreshButton;
            }

            protected override TextBox GetSearchTextBox()
            {
                return Instance.TextBoxSearch;
            }

            protected override Button GetSearchButton()
            {
                return Instance.SearchButton;
            }

            protected override WelleNexListView GetListView()
            {
                // The first name is the embedded list control; the second is the WelleNexListView
                // it contains.
                return Instance.ListViewDistributors.ListViewDistributors;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return Instance.TextBlockAnzahl;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            protected override void InsertUpdateDelete(Distributor element, ElementAction action, Distributor oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        // Only an insert keeps the returned value, as the new ID. An update drops
                        // it.
                        element.ID = DbModel.DAL.Distributor.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        DbModel.DAL.Distributor.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        // The ID is saved before the database delete and then used to remove the
                        // distributor's stored files below LieferantenDateienRootOrdner via
                        // DateienControl.
                        var id = element.ID;
                        DbModel.DAL.Distributor.Delete(element);
                        DateienControl.Loeschen(Paths.LieferantenDateienRootOrdner, id);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
