// ReSharper disable once CheckNamespace
namespace WelleNex.Wizard
{
	/// <summary>
	/// Interaction logic for UcVersandkosten.xaml
	/// </summary>
	public partial class UcVersandkosten
	{
		#region Main functions

		public UcVersandkosten(BodyWizardViewModel vm)
		{
			DataContext = new VersandkostenViewModel(vm);
			InitializeComponent();
		}

		#endregion // Main functions
	}
}
