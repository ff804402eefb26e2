/*
 * The central carrier list with search, held as one instance. A shared helper is created and
 * loaded in the static constructor. The generic ListHelperClass base reaches this view's search
 * box, buttons, list, counter and progress bar through the overridden getters. InsertUpdateDelete
 * writes an inserted, updated or deleted carrier to the database.
 */
using System.Windows.Controls;
using WelleNex.DataViews;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex.FileUtility;

namespace WelleNex.ListViews.Carriers
{
    /// <summary>
    ///     Interaktionslogik für ListView.xaml: die zentrale Liste der Spediteure mit Suche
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

        public static CarriersHelper Helper { get; private set; }

        static ListView()
        {
            // The view is created before the helper, because every helper getter reaches its
            // control through Instance.
            Instance = new ListView();
            Helper = new CarriersHelper(StaticTables.Carriers);
            Helper.Load();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Helper

        public class CarriersHelper : ListHelperClass<Carrier>
        {
            public CarriersHelper(TableHandler<Carrier> collectionHandler)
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
                // Goes through the embedded list control to the WelleNexListView inside it, which
                // has the same name.
                return Instance.ListViewCarriers.ListViewCarriers;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return Instance.TextBlockAnzahl;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            protected override void InsertUpdateDelete(Carrier element, ElementAction action, Carrier oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        // Only an insert stores the returned value as the element's new ID. An
                        // update ignores it.
                        element.ID = DbModel.DAL.Carrier.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        DbModel.DAL.Carrier.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        // The ID is saved first and used after the database delete to remove the
                        // carrier's stored files below SpediteureDateienRootOrdner via
                        // DateienControl.
                        var id = element.ID;
                        DbModel.DAL.Carrier.Delete(element);
                        DateienControl.Loeschen(Paths.SpediteureDateienRootOrdner, id);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
