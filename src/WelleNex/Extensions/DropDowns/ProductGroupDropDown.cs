using System.Linq;
using System.Windows.Controls;
using WelleNex.DbModel;

namespace WelleNex.Extensions.DropDowns
{
    /// <summary>
    ///     Auswahl einer Artikelgruppe: die Einträge der Tabelle List mit Section ProductCategory
    /// </summary>
    public class ProductGroupDropDown : ComboBox
    {
        public ProductGroupDropDown()
        {
            StaticTables.Lists.Refresh();
            ItemsSource = StaticTables.Lists.Collection.Where(eintrag => eintrag.Section == "ProductCategory").Select(eintrag => eintrag.Val).ToList();
        }
    }
}
