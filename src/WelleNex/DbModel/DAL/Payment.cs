/*
 * Static data access for the Payment table. Every read uses the shared DalTable field or a SELECT
 * over its table name, and every write, including Delete, goes through UpdateInsertDelete and
 * DalBase.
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
	public static class Payment
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		/// <summary>
		/// Returns rows with an ID strictly above x, so passing the highest ID already held, e.g.
		/// 40, returns only rows 41 and up.
		/// </summary>
		public static TrulyObservableCollection<TableDescription.Payment> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.Payment> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.Payment>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.Payment>(ret);
		}

		public static void Delete(TableDescription.Payment payment)
		{
			payment._DELETE = true;
			UpdateInsertDelete(payment);
		}

		public static int UpdateInsertDelete(TableDescription.Payment payment)
		{
			if(payment == null)
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, payment);

			return payment.ID;
		}

		public static TableDescription.Payment GetOne(int id)
		{
			// SingleOrDefault gives null when no row matches and throws if several do.
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.Payment> table = new DalTable<TableDescription.Payment>("Payment");
	}
}
