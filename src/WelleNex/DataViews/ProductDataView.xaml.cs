using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für ProductDataView.xaml: bearbeitet NewProduct, die Kopie des gewählten Datensatzes (SelectedProduct) oder einen neuen
    /// </summary>
    public partial class ProductDataView : UserControl
    {
        private Product _newProduct;

        private ProductDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static ProductDataView Instance { get; private set; }

        static ProductDataView()
        {
            Instance = new ProductDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Properties

        /// <summary>
        ///     Der bearbeitete Datensatz der Liste; null bei einem neuen
        /// </summary>
        public Product SelectedProduct { get; set; }

        /// <summary>
        ///     Der angezeigte Datensatz, der beim Speichern eingefügt oder übernommen wird
        /// </summary>
        public Product NewProduct
        {
            get { return _newProduct; }
            set
            {
                _newProduct = value;
                DataContext = value;
                Dateien.ID = value == null ? 0 : value.ID;
            }
        }

        #endregion
    }
}
