// Stand-in for Xceed.Wpf.Toolkit.BusyIndicator (Xceed WPF toolkit, not served): a plain content control around its content.
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class BusyIndicator : ContentControl
    {
    }
}
