using DecimalNumbers = WelleNex._Resources.Resources.Extensions.DecimalNumbers;

// ReSharper disable once CheckNamespace
namespace WelleNex.Wizard
{
	/// <summary>
	/// Interaction logic for UcAnzahlung.xaml
	/// </summary>
	public partial class UcAnzahlung
	{
		#region Main functions

		public UcAnzahlung(BodyWizardViewModel vm)
		{
			DataContext = new AnzahlungViewModel(vm);
			InitializeComponent();
		}

		#endregion // Main functions
	}
}
