using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.DataViews
{
    /// <summary>
    ///     Interaktionslogik für CustomerDataView.xaml: bearbeitet NewCustomer, die Kopie des gewählten Datensatzes (SelectedCustomer) oder einen neuen
    /// </summary>
    public partial class CustomerDataView : UserControl
    {
        private Customer _newCustomer;

        private CustomerDataView()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------
        #region Instance

        public static CustomerDataView Instance { get; private set; }

        static CustomerDataView()
        {
            Instance = new CustomerDataView();
        }

        #endregion

        //---------------------------------------------------------------------
        #region Properties

        /// <summary>
        ///     Der bearbeitete Datensatz der Liste; null bei einem neuen
        /// </summary>
        public Customer SelectedCustomer { get; set; }

        /// <summary>
        ///     Der angezeigte Datensatz, der beim Speichern eingefügt oder übernommen wird
        /// </summary>
        public Customer NewCustomer
        {
            get { return _newCustomer; }
            set
            {
                _newCustomer = value;
                DataContext = value;
                ControlAnsprechpartner.AnsprechpartnerCollection = value == null ? null : value.Ansprechpartner;
                Dateien.ID = value == null ? 0 : value.ID;
            }
        }

        #endregion
    }
}
