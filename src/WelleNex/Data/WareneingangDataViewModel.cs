/*
 * Collects goods-receipt lines, either single products from the product list or all product lines
 * of an order, and books them in one step. Buchen turns each line into an incoming stock movement,
 * raises the product's total stock and saves the product. It logs receipts that came from an
 * order, then empties the list, refreshes the shared tables and closes the view.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using WelleNex.DbModel;
using WelleNex.DbModel.TableDescription;
using WelleNex._Resources.Languages;

namespace WelleNex.Data
{
    /// <summary>
    ///     Wareneingang: gesammelte Artikel (aus der Artikelliste oder den Positionen einer Bestellung) mit ihrer Menge;
    ///     Buchen legt je Position eine eingehende Lagerbewegung an, erhöht den Lagerstand und vermerkt den Eingang
    ///     einer Bestellung im ActionLog.
    /// </summary>
    public class WareneingangDataViewModel : ViewModelBase
    {
        private bool _showProduct;

        public WareneingangDataViewModel()
        {
            Positionen = new ObservableCollection<WareneingangPosition>();
            // Booking is possible only while at least one line is collected.
            BuchenCommand = new RelayCommand(Buchen, o => Positionen.Count > 0);
            Init();
        }

        #region Properties

        /// <summary>
        ///     true: Wareneingang aus der Artikelliste, false: aus einer Bestellung
        /// </summary>
        public bool ShowProduct
        {
            get { return _showProduct; }
            set
            {
                // Setting the same value again raises no change notification.
                if (value == _showProduct)
                {
                    return;
                }
                _showProduct = value;
                OnPropertyChanged("ShowProduct");
            }
        }

        public ObservableCollection<Product> Produkte
        {
            get { return StaticTables.Products.Collection; }
        }

        public ObservableCollection<DokumentBestellung> Bestellungen
        {
            get { return StaticTables.Bestellungen.Collection; }
        }

        public ObservableCollection<WareneingangPosition> Positionen { get; private set; }

        public ICommand BuchenCommand { get; private set; }

        #endregion

        #region Methods

        public void AddProduct(Product product)
        {
            if (product != null)
            {
                // A product starts with quantity 1; adding the same product twice gives two
                // separate lines and so two movements.
                Positionen.Add(new WareneingangPosition { Product = product, Menge = 1 });
            }
        }

        public void AddBestellung(DokumentBestellung bestellung)
        {
            if (bestellung == null)
            {
                return;
            }
            // Order lines without a product are skipped; every other line keeps its ordered
            // quantity and a link to the order.
            foreach (var position in bestellung.Positionen.Where(position => position.Product != null))
            {
                Positionen.Add(new WareneingangPosition { Product = position.Product, Menge = position.Menge, Bestellung = bestellung });
            }
        }

        private void Buchen(object o)
        {
            foreach (var position in Positionen)
            {
                // A line from the product list has no order, so its movement gets order ID 0.
                var bewegung = new ProductMovement
                {
                    ID_Product = position.Product.ID,
                    ID_DokumentBestellung = position.Bestellung == null ? 0 : position.Bestellung.ID,
                    Incoming = true,
                    Quantity = position.Menge,
                    MovementDate = DateTime.Now,
                    Comment = Strings.WARENEINGANG,
                    Author = Environment.UserName
                };
                // Example: a total stock of 5 and a line of 3 give 8.
                position.Product.StockTot += position.Menge;
                position.Product.ProductMovements.Add(bewegung);
                // The product is saved with the new movement in its list before the log entry
                // below reads the movement's ID.
                DbModel.DAL.Product.UpdateInsertDelete(position.Product);

                if (position.Bestellung != null)
                {
                    DbModel.DAL.ActionLog.UpdateInsertDelete(new ActionLog
                    {
                        Task = (int)ActionLogTaskType.GoodsReceipt,
                        Source_ID_DokumentBestellung = position.Bestellung.ID,
                        ID_ProductMovement = bewegung.ID,
                        ActionTime = DateTime.Now
                    });
                }
            }
            // Clearing the lines before closing keeps a booked receipt from being booked a second
            // time.
            Positionen.Clear();
            // The shared movement and log tables are reloaded so that other views show the new
            // rows.
            StaticTables.ProductMovements.Refresh();
            StaticTables.Actionlog.Refresh();
            CloseCommand.Execute(null);
        }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
        }

        #endregion
    }

    /// <summary>
    ///     Ein Artikel des Wareneingangs
    /// </summary>
    public class WareneingangPosition
    {
        public Product Product { get; set; }

        public decimal Menge { get; set; }

        public DokumentBestellung Bestellung { get; set; }
    }
}
