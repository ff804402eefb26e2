/*
 * Wraps a StandardTextDescription record as a bindable model of category, key and value: the
 * second constructor copies all three fields from the record, and each setter stores a differing
 * value and raises a change notification named after its property.
 */
using WelleNex.NewDbModel.DbDescription;

namespace WelleNex.NewDbModel.DbModel
{
    public partial class StandardText : DbModelBase
    {
        private string _category;

        private string _key;

        private string _val;

        /// <summary>
        /// Passes a new description to the base class, and the backing fields stay null until set.
        /// </summary>
        public StandardText() : base(new StandardTextDescription())
        {
        }

        public StandardText(StandardTextDescription dbObject) : base(dbObject)
        {
            _category = dbObject.Category;
            _key = dbObject.Key;
            _val = dbObject.Val;
        }

        public string Category
        {
            get { return _category; }
            set
            {
                // Strings compare by value, so assigning an equal string changes nothing and
                // raises no notification.
                if (_category != value)
                {
                    _category = value;
                    OnPropertyChanged("Category");
                }
            }
        }

        public string Key
        {
            get { return _key; }
            set
            {
                if (_key != value)
                {
                    _key = value;
                    OnPropertyChanged("Key");
                }
            }
        }

        public string Val
        {
            get { return _val; }
            set
            {
                if (_val != value)
                {
                    _val = value;
                    OnPropertyChanged("Val");
                }
            }
        }
    }
}
