/*
 * Window that gives the requested shutdown type to its WaitForCloseVm DataContext when it is
 * built.
 */
using System.Windows;

namespace WelleNex.Common
{
    /// <summary>
    /// Interaktionslogik für WaitForClose.xaml
    /// </summary>
    public partial class WaitForClose : Window
    {
        public WaitForClose(WaitForCloseVm.ShutdownType type)
        {
            InitializeComponent();
            // If the DataContext is not a WaitForCloseVm, the type is not set.
            var svm = DataContext as WaitForCloseVm;
            if (svm != null) svm.Type = type;
        }
    }
}
