using System.Windows.Controls;

namespace WelleNex.Extensions.Lists
{
    /// <summary>
    ///     Die Liste der WelleNex-Listenansichten; ListHelperClass füllt, filtert und zählt sie
    /// </summary>
    public class WelleNexListView : ListView
    {
    }
}
