// ReSharper disable once CheckNamespace
namespace WelleNex.Wizard
{
	/// <summary>
	/// Interaction logic for UcWiederholung.xaml
	/// </summary>
	public partial class UcWiederholung
	{
		#region Main functions

		public UcWiederholung(BodyWizardViewModel vm)
		{
			DataContext = new WiederholungViewModel(vm);
			InitializeComponent();
		}

		#endregion // Main functions
	}
}
