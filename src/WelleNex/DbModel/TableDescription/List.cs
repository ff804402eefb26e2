/*
 * Stores a generic lookup row made of a section, a sort index and a display value, with change
 * notifications on each of these. ToString returns Val, so list controls that display items
 * through ToString show that value. Refresh reloads the row by ID through the DAL class of the
 * same name and copies supported properties onto this instance by reflection.
 */
namespace WelleNex.DbModel.TableDescription
{
	using WelleNex.Extensions;
	using System.Linq;
	using System.Reflection;
	using WelleNex.DbModel;
	using WelleNex.DbModel.DAL;

	[System.Serializable()]
	public class List :DbModelBase, System.ICloneable 
	{
		// Private fields
		private string SortIndex_;
		private string Section_;
		private string Val_;


		[System.ComponentModel.DisplayName("SortIndex")]
		public string SortIndex
		{
			get
			{
				return SortIndex_;
			}
			set
			{
				if (SortIndex_ != value)
				{
					SortIndex_ = value;
					OnPropertyChanged("SortIndex");
				}
			}
		}

		[System.ComponentModel.DisplayName("Section")]
		public string Section
		{
			get
			{
				return Section_;
			}
			set
			{
				if (Section_ != value)
				{
					Section_ = value;
					OnPropertyChanged("Section");
				}
			}
		}

		[System.ComponentModel.DisplayName("Val")]
		public string Val
		{
			get
			{
				return Val_;
			}
			set
			{
				if (Val_ != value)
				{
					Val_ = value;
					OnPropertyChanged("Val");
				}
			}
		}

		/// <summary>
		/// A plain auto-property: assigning it raises no change notification, unlike the other
		/// properties.
		/// </summary>
		public KassenbuchKasse Kassenbuch { get; set; }
		
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		public override bool RefreshAll()
		{
			return StaticTables.Lists.Refresh();
		}
		
		/// <summary>
		/// Has nothing to fill in, so calling it has no effect.
		/// </summary>
		public void CHECK()
		{
		}

		public override bool Refresh()
		{
			List data = WelleNex.DbModel.DAL.List.GetOne(ID);
			
			if (data != null)
			{
				// Only readable, writable properties with a database-supported type are copied,
				// each through its setter.
				System.Collections.Generic.IEnumerable<PropertyInfo> propertyCollection = data.GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && DalBase.IsDataBaseSupportedType(x.PropertyType));
				
				foreach(PropertyInfo pi in propertyCollection)
					pi.SetValue(this, pi.GetValue(data));
					
				return true;
			}
			// Returns false and leaves this instance unchanged when no row with this ID exists.
			return false;
		}

		/// <summary>
		/// The string used in ComboBox drop downs
		/// </summary>
		/// <returns>The string used in ComboBox drop downs</returns>
		public override string ToString()
		{
			// Returns null when Val is unset.
			return Val;
		}
	}
}
