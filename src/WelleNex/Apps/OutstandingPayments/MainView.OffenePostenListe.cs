/*
 * Binds the generic list helper to the open-items window. Each override hands the base class one
 * named control of the owning MainView, so search, refresh, counter and progress bar act on those
 * controls, and saving is routed to the invoice DAL. The rows come from the TableHandler passed to
 * the constructor.
 */
using System.Windows.Controls;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex.Extensions.Lists;

namespace WelleNex.Apps.OutstandingPayments
{
    public partial class MainView
    {
        /// <summary>
        ///     Die Liste der offenen Rechnungen dieses Fensters mit Suche, Aktualisieren, Fortschritt und Anzahl
        /// </summary>
        public class OffenePostenListe : ListHelperClass<DokumentRechnung>
        {
            /// <summary>
            /// The owning window whose controls the overrides return.
            /// </summary>
            private readonly MainView _view;

            public OffenePostenListe(MainView view, TableHandler<DokumentRechnung> offeneRechnungen)
                : base(offeneRechnungen)
            {
                _view = view;
            }

            protected override Button GetRefreshButton()
            {
                return _view.RefreshButton;
            }

            protected override TextBox GetSearchTextBox()
            {
                return _view.TextBoxSearch;
            }

            protected override Button GetSearchButton()
            {
                return _view.SearchButton;
            }

            protected override WelleNexListView GetListView()
            {
                return _view.ListViewOutstandings;
            }

            protected override TextBlock GetCounterTextBlock()
            {
                return _view.TextBlockAnzahl;
            }

            protected override ProgressBar GetProgressBar()
            {
                return _view.ProgressBarSearch;
            }

            /// <summary>
            /// Insert and Update both go through UpdateInsertDelete, and Delete goes through
            /// Delete. Any other action does nothing, and oldElement is not used.
            /// </summary>
            protected override void InsertUpdateDelete(DokumentRechnung element, ElementAction action, DokumentRechnung oldElement = null)
            {
                switch (action)
                {
                    case ElementAction.Insert:
                    case ElementAction.Update:
                        DbModel.DAL.DokumentRechnung.UpdateInsertDelete(element);
                        break;
                    case ElementAction.Delete:
                        DbModel.DAL.DokumentRechnung.Delete(element);
                        break;
                }
            }
        }
    }
}
