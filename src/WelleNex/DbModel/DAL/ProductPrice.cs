/*
 * Static data access for the ProductPrice table. Product.UpdateInsertDelete writes through
 * UpdateInsertDelete here, both to delete prices dropped from a product and to store the current
 * ones under the product's key.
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
	public static class ProductPrice
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static TrulyObservableCollection<TableDescription.ProductPrice> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.ProductPrice> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.ProductPrice>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.ProductPrice>(ret);
		}

		public static void Delete(TableDescription.ProductPrice productPrice)
		{
			productPrice._DELETE = true;
			UpdateInsertDelete(productPrice);
		}

		/// <summary>
		/// Returns 0 for null without writing; otherwise returns the price's ID as read from the
		/// object once DalBase has written it. Delete reaches this same path with the flag set.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.ProductPrice productPrice)
		{
			if(productPrice == null)
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, productPrice);

			return productPrice.ID;
		}

		public static TableDescription.ProductPrice GetOne(int id)
		{
			// Returns null when no price has this ID.
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.ProductPrice> table = new DalTable<TableDescription.ProductPrice>("ProductPrice");
	}
}
