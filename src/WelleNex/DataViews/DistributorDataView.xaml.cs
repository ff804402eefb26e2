using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für DistributorDataView.xaml: bearbeitet NewDistributor, die Kopie des gewählten Datensatzes (SelectedDistributor) oder einen neuen
    /// </summary>
    public partial class DistributorDataView : UserControl
    {
        private Distributor _newDistributor;

        private DistributorDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static DistributorDataView Instance { get; private set; }

        static DistributorDataView()
        {
            Instance = new DistributorDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Properties

        /// <summary>
        ///     Der bearbeitete Datensatz der Liste; null bei einem neuen
        /// </summary>
        public Distributor SelectedDistributor { get; set; }

        /// <summary>
        ///     Der angezeigte Datensatz, der beim Speichern eingefügt oder übernommen wird
        /// </summary>
        public Distributor NewDistributor
        {
            get { return _newDistributor; }
            set
            {
                _newDistributor = value;
                DataContext = value;
                ControlAnsprechpartner.AnsprechpartnerCollection = value == null ? null : value.Ansprechpartner;
                Dateien.ID = value == null ? 0 : value.ID;
            }
        }

        #endregion
    }
}
