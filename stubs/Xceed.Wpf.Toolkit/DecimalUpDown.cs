// Stand-in for Xceed.Wpf.Toolkit.DecimalUpDown (Xceed WPF toolkit, not served): a text box; the code reads and writes its Text.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class DecimalUpDown : TextBox
    {
    }
}
