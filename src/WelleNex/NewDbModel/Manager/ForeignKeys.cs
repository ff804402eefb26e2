/*
 * Connects a model object to related records through a lookup delegate the caller supplies.
 * OneToManyForeignKey holds one related element and keeps Manager.ForeignKeys and the inherited Id
 * in step with it each time Element is replaced. ManyToOneForeignKey holds a collection fetched
 * for the Id. Each constructor stores the delegate before calling Init, because Init calls it.
 */
using System.Collections.ObjectModel;
using System.Windows;
using WelleNex.NewDbModel;
using WelleNex.NewDbModel.DbModel;

namespace WelleNex.NewDbModel.Manager
{
    public sealed class OneToManyForeignKey : ForeignKey
    {
        public delegate DbModelBase GetForeignObjectById(int fkid);
        private readonly GetForeignObjectById _get;
        private DbModelBase _element=null;

        public OneToManyForeignKey(ForeignKeyManager manager, GetForeignObjectById get) : base(manager)
        { 
            _get = get;
            Init();
        }
 
        public DbModelBase Element
        {
            get { return _element; }
            set
            {
                // This is a reference comparison, so assigning the same instance again does
                // nothing: there is no re-registration, no Id write and no notification.
                if (!ReferenceEquals(_element, value))
                {
                    //remove previous element if not null
                    if (_element!=null)
                    {
                         Manager.ForeignKeys.Remove(_element);
                    }
                   
                    //set the new element
                    _element = value;
                    //add the new element if not null
                    if (_element!=null)
                    {
                        Manager.ForeignKeys.Add(_element);
                        
                        Id = _element.DatenbankObjekt.ID;
                    }
                    else
                    {
                        // When the element is cleared, the key stores Id 0.
                        Id = 0;
                    }

                    //notify for update !important
                    OnPropertyChanged("Element");
                }
            }
        }

        protected override void Init()
        {
            // Init assigns the field directly rather than through Element, so the loaded element
            // is not added to Manager.ForeignKeys and no change notification is raised.
            _element = _get(Id);
        }
    }

    public class ManyToOneForeignKey : ForeignKey
    {
        public delegate ObservableCollection<DbModelBase> GetForeignObjectById(int id);
        private readonly GetForeignObjectById _get;
        private ObservableCollection<DbModelBase> _elements;

        public ManyToOneForeignKey(ForeignKeyManager manager, GetForeignObjectById get) : base(manager)
        {
            _get = get;
            Init();
        }

        public ObservableCollection<DbModelBase> Elements
        {
            get { return _elements; }
            set
            {
                // Equals(object, object) is also true when both values are null, so assigning null
                // over null raises nothing.
                if (Equals(value, _elements)) return;
                _elements = value;
                OnPropertyChanged("Elements");
            }
        }

        protected sealed override void Init()
        {
            _elements = _get(Id);
        }
    }

}
