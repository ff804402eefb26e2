using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für CarrierDataView.xaml: bearbeitet NewCarrier, die Kopie des gewählten Datensatzes (SelectedCarrier) oder einen neuen
    /// </summary>
    public partial class CarrierDataView : UserControl
    {
        private Carrier _newCarrier;

        private CarrierDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static CarrierDataView Instance { get; private set; }

        static CarrierDataView()
        {
            Instance = new CarrierDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Properties

        /// <summary>
        ///     Der bearbeitete Datensatz der Liste; null bei einem neuen
        /// </summary>
        public Carrier SelectedCarrier { get; set; }

        /// <summary>
        ///     Der angezeigte Datensatz, der beim Speichern eingefügt oder übernommen wird
        /// </summary>
        public Carrier NewCarrier
        {
            get { return _newCarrier; }
            set
            {
                _newCarrier = value;
                DataContext = value;
                ControlAnsprechpartner.AnsprechpartnerCollection = value == null ? null : value.Ansprechpartner;
                Dateien.ID = value == null ? 0 : value.ID;
            }
        }

        #endregion
    }
}
