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
			ComboBoxKasse.ItemsSource = DbModel.StaticTables.KassenbuchKasse.Collection;
		}

		#endregion // Main functions
	}
}
