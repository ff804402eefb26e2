/*
 * Static data access for the PayReminderLogPayment table, which holds the payment rows of a
 * payment reminder. PayReminderLog.UpdateInsertDelete calls UpdateInsertDelete here for each
 * payment after setting its foreign key or its delete flag.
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
	public static class PayReminderLogPayment
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static TrulyObservableCollection<TableDescription.MahnungsZahlung> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.MahnungsZahlung> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.MahnungsZahlung>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.MahnungsZahlung>(ret);
		}

		/// <summary>
		/// Deleting is not a separate statement: the flag is set and the row goes through the same
		/// write path as an insert or update.
		/// </summary>
		public static void Delete(TableDescription.MahnungsZahlung zahlung)
		{
			zahlung._DELETE = true;
			UpdateInsertDelete(zahlung);
		}

		/// <summary>
		/// Returns 0 for null without writing; otherwise returns the payment's ID as read after
		/// DalBase has written it.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.MahnungsZahlung zahlung)
		{
			if(zahlung == null)
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, zahlung);

			return zahlung.ID;
		}

		public static TableDescription.MahnungsZahlung GetOne(int id)
		{
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.MahnungsZahlung> table = new DalTable<TableDescription.MahnungsZahlung>("PayReminderLogPayment");
	}
}
