using System.Linq;
using System.Windows.Controls;
using WelleNex.DbModel;

namespace WelleNex.Extensions.DropDowns
{
    /// <summary>
    ///     Auswahl einer Artikelgruppe: die Einträge der Tabelle List mit Section ProductCategory und die Gruppen der Artikel
    /// </summary>
    public class ProductGroupDropDown : ComboBox
    {
        public ProductGroupDropDown()
        {
            StaticTables.Lists.Refresh();
            ItemsSource = StaticTables.Lists.Collection.Where(eintrag => eintrag.Section == "ProductCategory").Select(eintrag => eintrag.Val)
                .Union(StaticTables.Products.Collection.Select(artikel => artikel.Category).Where(gruppe => !string.IsNullOrEmpty(gruppe))).ToList();
        }
    }
}
