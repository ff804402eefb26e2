/*
 * Static data access for the Setting table, read through the shared DalTable field or a raw SELECT
 * and written through DalBase.UpdateInsertDelete.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using WelleNex._Resources.Languages;
using WelleNex;
using WelleNex.DbModel;
using WelleNex.DbModel.DAL;
using WelleNex.DbModel.TableDescription;
using WelleNex.Dokumente;
using WelleNex.Einstellungen;
using WelleNex.Extensions;
using WelleNex.FileUtility;

namespace WelleNex.DbModel.DAL
{
	public static class Setting
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		/// <summary>
		/// Returns only rows whose ID is strictly greater than x; x = 0 returns every row with a
		/// positive ID.
		/// </summary>
		public static TrulyObservableCollection<TableDescription.Setting> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.Setting> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.Setting>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.Setting>(ret);
		}

		public static void Delete(TableDescription.Setting setting)
		{
			setting._DELETE = true;
			UpdateInsertDelete(setting);
		}

		/// <summary>
		/// dontCheck is passed on to DalBase unchanged; Delete always uses the default false. Null
		/// returns 0 without writing, otherwise the setting's ID is returned after the write.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.Setting setting, bool dontCheck = false)
		{
			if(setting == null)
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, setting, dontCheck);

			return setting.ID;
		}

		public static TableDescription.Setting GetOne(int id)
		{
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.Setting> table = new DalTable<TableDescription.Setting>("Setting");
	}
}
