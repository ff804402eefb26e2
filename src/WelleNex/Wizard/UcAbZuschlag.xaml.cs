// ReSharper disable once CheckNamespace
namespace WelleNex.Wizard
{
	/// <summary>
	/// Interaction logic for UcAbZuschlag.xaml
	/// </summary>
	public partial class UcAbZuschlag
	{
		#region Main functions

		public UcAbZuschlag(BodyWizardViewModel vm)
		{
			DataContext = new AbZuschlagViewModel(vm);
			InitializeComponent();
		}

		#endregion // Main functions
	}
}
