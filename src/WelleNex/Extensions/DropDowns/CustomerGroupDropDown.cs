using System.Linq;
using System.Windows.Controls;
using WelleNex.DbModel;

namespace WelleNex.Extensions.DropDowns
{
    /// <summary>
    ///     Auswahl einer Kundengruppe: die Einträge der Tabelle List mit Section CustomerGroup und die Gruppen der Kunden
    /// </summary>
    public class CustomerGroupDropDown : ComboBox
    {
        public CustomerGroupDropDown()
        {
            StaticTables.Lists.Refresh();
            ItemsSource = StaticTables.Lists.Collection.Where(eintrag => eintrag.Section == "CustomerGroup").Select(eintrag => eintrag.Val)
                .Union(StaticTables.Customers.Collection.Select(kunde => kunde.Gruppe).Where(gruppe => !string.IsNullOrEmpty(gruppe))).ToList();
        }
    }
}
