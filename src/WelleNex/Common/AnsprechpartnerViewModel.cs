/*
 * Holds the contact collection that the bound control shows and edits; neither initialisation
 * loads anything, so the collection is null until a caller assigns one.
 */
using System.Collections.ObjectModel;
using WelleNex.DbModel.TableDescription;

namespace WelleNex.Common
{
    /// <summary>
    ///     Die Ansprechpartner, die AnsprechpartnerControl zeigt und bearbeitet
    /// </summary>
    public class AnsprechpartnerViewModel : ViewModelBase
    {
        private ObservableCollection<Ansprechpartner> _ansprechpartnerCollection;

        public AnsprechpartnerViewModel()
        {
            Init();
        }

        public ObservableCollection<Ansprechpartner> AnsprechpartnerCollection
        {
            get { return _ansprechpartnerCollection; }
            set
            {
                // Assigning the same collection instance, or null when it is already null, raises
                // no change notification; ObservableCollection is compared by reference here.
                if (Equals(value, _ansprechpartnerCollection))
                {
                    return;
                }
                _ansprechpartnerCollection = value;
                OnPropertyChanged("AnsprechpartnerCollection");
            }
        }

        protected override void InitDesigner()
        {
        }

        protected override void InitProduction()
        {
        }
    }
}
