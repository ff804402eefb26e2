namespace WelleNex.Wizard
{
    /// <summary>
    ///     Der Wizard: links der Schritt (ContentControlCentral), rechts die Vorschau; DataContext ist das BodyWizardViewModel
    /// </summary>
    public partial class BodyWizardView
    {
        public BodyWizardView(ViewModelBase viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
