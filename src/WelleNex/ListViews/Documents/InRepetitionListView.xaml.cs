/*
 * Shows the invoices whose WiederholungStatus is true. It does this through a filtered
 * ListCollectionView over the shared StaticTables.Rechnungen collection, so no separate list is
 * kept. The filter is evaluated again each time the control becomes visible.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.ListViews.Documents
{
    /// <summary>
    ///     Die Rechnungen, die sich wiederholen (WiederholungStatus), mit ihrer nächsten Wiederholung
    /// </summary>
    public partial class InRepetitionListView : UserControl
    {
        private readonly ListCollectionView _rechnungen;

        public static InRepetitionListView Instance { get; private set; }

        static InRepetitionListView()
        {
            Instance = new InRepetitionListView();
        }

        private InRepetitionListView()
        {
            InitializeComponent();
            // The filter casts every item to DokumentRechnung, so the source collection may hold
            // nothing else.
            _rechnungen = new ListCollectionView(StaticTables.Rechnungen.Collection)
            {
                Filter = rechnung => ((DokumentRechnung)rechnung).WiederholungStatus
            };
            ListViewWiederholungen.ItemsSource = _rechnungen;
        }

        public DokumentRechnung SelectedRechnung
        {
            get { return ListViewWiederholungen.SelectedItem as DokumentRechnung; }
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A ListCollectionView applies its filter when the collection changes, not when a
            // property of an item changes. Refreshing on show picks up invoices whose
            // WiederholungStatus changed while the control was hidden.
            if ((bool)e.NewValue)
            {
                _rechnungen.Refresh();
            }
        }
    }
}
