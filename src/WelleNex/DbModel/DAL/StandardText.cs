/*
 * Static data access for the StandardText table, following the same pattern as the other DAL
 * classes here: reads go through a shared DalTable or a raw SELECT, and writes and deletes go
 * through one UpdateInsertDelete.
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
	public static class StandardText
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static TrulyObservableCollection<TableDescription.StandardText> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		/// <summary>
		/// Builds a new observable collection from every row of the table.
		/// </summary>
		public static TrulyObservableCollection<TableDescription.StandardText> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.StandardText>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.StandardText>(ret);
		}

		/// <summary>
		/// Sets the delete flag and reuses the write path, so the flag on the object stays true
		/// after the call.
		/// </summary>
		public static void Delete(TableDescription.StandardText standardText)
		{
			standardText._DELETE = true;
			UpdateInsertDelete(standardText);
		}

		/// <summary>
		/// Null gives 0 and no database call; any other text is handed to DalBase and its ID is
		/// returned afterwards.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.StandardText standardText)
		{
			if(standardText == null)
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, standardText);

			return standardText.ID;
		}

		public static TableDescription.StandardText GetOne(int id)
		{
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.StandardText> table = new DalTable<TableDescription.StandardText>("StandardText");
	}
}
