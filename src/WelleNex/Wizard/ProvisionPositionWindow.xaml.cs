/*
 * Hosts a WizardProvisionPosition view model, which the XAML supplies as DataContext, hands it the
 * invoice position, and closes the window whenever the view model raises RequestClose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WelleNex.Apps.Commission;
using WelleNex.DbModel.TableDescription;
using WelleNex.ExceptionHandler;

namespace WelleNex.Wizard
{
    /// <summary>
    /// Interaktionslogik für ProvisionPositionWindow.xaml
    /// </summary>
    public partial class ProvisionPositionWindow : Window
    {

        public ProvisionPositionWindow(DokumentRechnungPosition position)
        {
            InitializeComponent();
            // This relies on the XAML setting DataContext to a WizardProvisionPosition, so it must
            // run after InitializeComponent; any other type makes the cast throw.
            var wizardProvisionPosition = (WizardProvisionPosition) DataContext;
            wizardProvisionPosition.SetRechnung(position);
            // Lets the view model close the window without holding a reference to it.
            wizardProvisionPosition.RequestClose += ViewModelRequestClose;
        }

        private void ViewModelRequestClose(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
