// Stand-in for Xceed.Wpf.Toolkit.SplitButton (Xceed WPF toolkit, not served): a standard button.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class SplitButton : Button
    {
    }
}
