/*
 * Static data access for the ProductMovement table; Product.UpdateInsertDelete writes each
 * movement of a product here after setting its ID_Product.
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
	public static class ProductMovement
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static TrulyObservableCollection<TableDescription.ProductMovement> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.ProductMovement> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.ProductMovement>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.ProductMovement>(ret);
		}

		public static void Delete(TableDescription.ProductMovement movement)
		{
			movement._DELETE = true;
			UpdateInsertDelete(movement);
		}

		/// <summary>
		/// Movements are only inserted or deleted, never updated: null, or an existing row (ID
		/// above 0) not flagged for deletion, returns 0 without writing. For example, ID 7
		/// unflagged returns 0, ID 7 flagged is written as a delete, and ID 0 is inserted.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.ProductMovement movement)
		{
			if(movement == null || (movement.ID > 0 && !movement._DELETE))
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, movement);

			return movement.ID;
		}

		public static TableDescription.ProductMovement GetOne(int id)
		{
			return table.Get("ID = " + id).SingleOrDefault();
		}

		/// <summary>
		/// Shared table handle whose TableName feeds the raw SELECT in Get.
		/// </summary>
		static readonly DalTable<TableDescription.ProductMovement> table = new DalTable<TableDescription.ProductMovement>("ProductMovement");
	}
}
