/*
 * Passes a bound collection of Ansprechpartner items on to the AnsprechpartnerViewModel that the
 * XAML sets as DataContext. A parent binds the dependency property, and the change callback copies
 * each new value into the view model. The constructor copies the starting value once.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Common
{
    /// <summary>
    /// Interaktionslogik für AnsprechpartnerControl.xaml
    /// </summary>
    public partial class AnsprechpartnerControl : UserControl
    {
        #region Properties

        public static readonly DependencyProperty AnsprechpartnerCollectionProperty =
            DependencyProperty.Register("AnsprechpartnerCollection",
                typeof(ObservableCollection<Ansprechpartner>), typeof(AnsprechpartnerControl),
                new PropertyMetadata(AnsprechpartnerCollectionChanged));

        public ObservableCollection<Ansprechpartner> AnsprechpartnerCollection
        {
            get { return (ObservableCollection<Ansprechpartner>)GetValue(AnsprechpartnerCollectionProperty); }
            set { SetValue(AnsprechpartnerCollectionProperty, value); }
        }

        /// <summary>
        /// Both casts throw if the DataContext is null or not an AnsprechpartnerViewModel.
        /// </summary>
        private static void AnsprechpartnerCollectionChanged(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            ((AnsprechpartnerViewModel)((AnsprechpartnerControl)o).DataContext).AnsprechpartnerCollection = ((AnsprechpartnerControl)o).AnsprechpartnerCollection;
        }
        #endregion

        public AnsprechpartnerControl()
        {
            // Must run before the copy below, because it creates the DataContext; at that point
            // the property still holds its default, null.
            InitializeComponent();

            ((AnsprechpartnerViewModel)DataContext).AnsprechpartnerCollection = AnsprechpartnerCollection;
        }
    }
}
