/*
 * The central customer list with search, kept as one instance. A shared helper is built and loaded
 * in the static constructor. The generic ListHelperClass base works through the getter overrides
 * to find this view's controls. InsertUpdateDelete writes inserted, updated or deleted customers
 * to the database. TopListView deletes through this helper and exports from its Collection.
 */
using System.Windows.Controls;
using WelleNex.DataViews;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;
using WelleNex.FileUtility;

namespace WelleNex.ListViews.Customers
{
    /// <summary>
    ///     Interaktionslogik für ListView.xaml: die zentrale Liste der Kunden mit Suche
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

        public static CustomersHelper Helper { get; private set; }

        static ListView()
        {
            // The instance must come first, because the helper's getters reach every control
            // through Instance.
            Instance = new ListView();
            Helper = new CustomersHelper(StaticTables.Customers);
            Helper.Load();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Helper

        public class CustomersHelper : ListHelperClass<Customer>
        {
            public CustomersHelper(TableHandler<Customer> collectionHandler)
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
                // The outer name is the embedded list control, and the inner one is its
                // WelleNexListView.
                return Instance.ListViewCustomers.ListViewCustomers;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return Instance.TextBlockAnzahl;
            }

            protected override ProgressBar GetProgressBar()
            {
                return Instance.ProgressBarSearch;
            }

            protected override void InsertUpdateDelete(Customer element, ElementAction action, Customer oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    {
                        // The value returned by the DAL becomes the new ID only on insert. On
                        // update it is discarded.
                        element.ID = DbModel.DAL.Customer.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Update:
                    {
                        DbModel.DAL.Customer.UpdateInsertDelete(element);
                        break;
                    }
                    case ElementAction.Delete:
                    {
                        // The ID is kept before the database delete so that the customer's stored
                        // files below KundenDateienRootOrdner can be removed afterwards with it.
                        var id = element.ID;
                        DbModel.DAL.Customer.Delete(element);
                        DateienControl.Loeschen(Paths.KundenDateienRootOrdner, id);
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
