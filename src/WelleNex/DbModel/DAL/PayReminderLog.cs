/*
 * Static data access for the PayReminderLog table. Reads go through the shared DalTable field or a
 * raw SELECT via DalBase. Writes go through UpdateInsertDelete, which stores the Mahnung row first
 * and then passes each of its Zahlungen to PayReminderLogPayment, so a reminder and its payments
 * are saved or deleted together.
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
	public static class PayReminderLog
	{
		public static Int64 Checksum()
		{
			return table.Checksum();
		}

		public static TrulyObservableCollection<TableDescription.Mahnung> GetHigherIdThen(int x)
		{
			return table.Get("ID > " + x);
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.Mahnung> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.Mahnung>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.Mahnung>(ret);
		}

		public static void Delete(TableDescription.Mahnung mahnung)
		{
			mahnung._DELETE = true;
			UpdateInsertDelete(mahnung);
		}

		/// <summary>
		/// Null returns 0 with no write. The parent is written before the loop because its result
		/// becomes each payment's ID_PayReminderLog. On delete the payments are flagged for
		/// deletion instead of being re-keyed, and null entries are skipped.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.Mahnung mahnung)
		{
			if(mahnung == null)
				return 0;

			var ret = DalBase.UpdateInsertDelete(table.TableName, mahnung);

			if(mahnung.Zahlungen != null)
				foreach(var position in mahnung.Zahlungen.Where(mahnungsZahlung => mahnungsZahlung != null))
				{
					if(mahnung._DELETE)
						position._DELETE = true;
					else
						position.ID_PayReminderLog = ret;
					PayReminderLogPayment.UpdateInsertDelete(position);
				}

			return ret;
		}

		public static TableDescription.Mahnung GetOne(int id)
		{
			// SingleOrDefault yields null when no row has this ID.
			return table.Get("ID = " + id).SingleOrDefault();
		}

		static readonly DalTable<TableDescription.Mahnung> table = new DalTable<TableDescription.Mahnung>("PayReminderLog");
	}
}
