/*
 * Describes one kind of incoming invoice by a name and an integer Geldverkehr value, with setters
 * that raise a notification only on a real change. Refresh reloads the row by ID and copies its
 * database-typed properties back onto the object. RefreshAll reloads the whole cached list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using WelleNex.DbModel.DAL;
using WelleNex.Einstellungen;

namespace WelleNex.DbModel.TableDescription
{
    [Serializable]
    public class EingangsrechnungRechnungsart : DbModelBase, ICloneable
    {
        private int _geldverkehr;
        private string _name;

        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        [DisplayName("Geldverkehr")]
        public int Geldverkehr
        {
            get { return _geldverkehr; }
            set
            {
                if (_geldverkehr != value)
                {
                    _geldverkehr = value;
                    OnPropertyChanged("Geldverkehr");
                }
            }
        }


        /// <summary>
        /// This is a shallow copy, so the clone keeps the same ID.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Returns false and leaves Name and Geldverkehr untouched when no row with this ID is
        /// found.
        /// </summary>
        public override bool Refresh()
        {
            var data = DAL.EingangsrechnungRechnungsart.GetOne(ID);

            if (data != null)
            {
                var properties =
                    data.GetType().GetProperties().Where(
                        x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));

                foreach (var propertyInfo in properties)
                {
                    propertyInfo.SetValue(this, propertyInfo.GetValue(data));
                }
                return true;
            }
            return false;
        }

        public override bool RefreshAll()
        {
            return StaticTables.EingangsrechnungsRechnungsarten.Refresh();
        }

        /// <summary>
        /// Empty, so calling it leaves the object unchanged.
        /// </summary>
        public void CHECK()
        {
        }
    }
}
