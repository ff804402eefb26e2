// Stand-in for Xceed.Wpf.Toolkit.MessageBox (Xceed WPF toolkit, not served): shows the standard WPF message box.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public class MessageBox : System.Windows.Controls.Control
    {
        public static MessageBoxResult Show(string messageText)
        {
            return System.Windows.MessageBox.Show(messageText);
        }
    }
}
