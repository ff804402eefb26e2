using System.IO;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using WelleNex.Common;
using WelleNex.DbModel.TableDescription;
using WelleNex.FileUtility;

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

        //---------------------------------------------------------------------
        #region Events

        /// <summary>
        ///     Wandelt das gewählte Bild in das Artikelbild Artikelbilder\ID.jpg; ein neuer Artikel sammelt es unter der ID 0 bis zum Einfügen
        /// </summary>
        private void ButtonArtikelbild_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "Bilder|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff" };
            if (dialog.ShowDialog() != true)
            {
                return;
            }
            ImageEditor.ConvertImageToJpg(dialog.FileName, Path.Combine(Paths.ArtikelBilderRootOrdner, NewProduct.ID + ".jpg"));
            Artikelbild.GetBindingExpression(Image.SourceProperty).UpdateTarget();
        }

        #endregion
    }
}
