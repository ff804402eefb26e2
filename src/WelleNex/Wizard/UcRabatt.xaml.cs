// ReSharper disable once CheckNamespace
namespace WelleNex.Wizard
{
	/// <summary>
	/// Interaction logic for UcRabatt.xaml
	/// </summary>
	public partial class UcRabatt
	{
		#region Main functions

		public UcRabatt(BodyWizardViewModel vm)
		{
			DataContext = new RabattViewModel(vm);
			InitializeComponent();
		}

		#endregion // Main functions
	}
}
