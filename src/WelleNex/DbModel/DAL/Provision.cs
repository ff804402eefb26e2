/*
 * Static data access for the Provision table: reads go through one shared DalTable bound to that
 * table name, while writes, including deletes, go through DalBase.UpdateInsertDelete, whose
 * returned ID is stored back on the entity.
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
	public static class Provision
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.Provision> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.Provision>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.Provision>(ret);
		}

		public static TrulyObservableCollection<TableDescription.Provision> GetHigherIdThan(int x)
		{
			// Appends the number to an ID filter; for x = 5 it returns rows with ID 6 and above.
			return table.Get("ID > " + x);
		}

		public static void Delete(TableDescription.Provision provision)
		{
			// Deletion is only a flag on the entity, which the shared write path below acts on.
			provision._DELETE = true;
			UpdateInsertDelete(provision);
		}

		public static int UpdateInsertDelete(TableDescription.Provision provision)
		{
			// Null input returns 0 without touching the database.
			if(provision == null)
				return 0;

			provision.ID = DalBase.UpdateInsertDelete(table.TableName, provision);

			return provision.ID;
		}

		public static TableDescription.Provision GetOne(int id)
		{
			// Returns null when no row has this ID; SingleOrDefault throws if more than one row
			// does.
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.Provision> table = new DalTable<TableDescription.Provision>("Provision");
	}
}
