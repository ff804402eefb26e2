/*
 * Static data access for the Umsatzstatistikuvaeingangsrechnung table, matching
 * Umsatzstatistikuva: Checksum comes back as a double, GetHigherIdThen as a List, and there is no
 * GetOne.
 */
using System.Collections.Generic;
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
	public static class Umsatzstatistikuvaeingangsrechnung
	{
		public static double Checksum()
		{
			return table.Checksum();
		}

		public static List<TableDescription.Umsatzstatistikuvaeingangsrechnung> GetHigherIdThen(int x)
		{
			// Returns rows with an ID above x, e.g. x = 100 yields 101 onward, copied into a new
			// List.
			return table.Get("ID > " + x).ToList();
		}

		public static DataTable GetDataTable(string addWhere = "")
		{
			return table.GetDataTable(addWhere);
		}

		public static TrulyObservableCollection<TableDescription.Umsatzstatistikuvaeingangsrechnung> Get()
		{
			var ret = DalBase.SQL_select<TableDescription.Umsatzstatistikuvaeingangsrechnung>("SELECT * FROM " + table.TableName);
			return new TrulyObservableCollection<TableDescription.Umsatzstatistikuvaeingangsrechnung>(ret);
		}

		public static void Delete(TableDescription.Umsatzstatistikuvaeingangsrechnung uva)
		{
			uva._DELETE = true;
			UpdateInsertDelete(uva);
		}

		/// <summary>
		/// Null returns 0 with no write; otherwise DalBase stores the row, or removes it when
		/// Delete has set _DELETE first, and the ID read afterwards is returned.
		/// </summary>
		public static int UpdateInsertDelete(TableDescription.Umsatzstatistikuvaeingangsrechnung uva)
		{
			if(uva == null)
				return 0;

			DalBase.UpdateInsertDelete(table.TableName, uva);

			return uva.ID;
		}

		/// <summary>
		/// Single shared handle for this table; all reads use it or its TableName.
		/// </summary>
		static readonly DalTable<TableDescription.Umsatzstatistikuvaeingangsrechnung> table = new DalTable<TableDescription.Umsatzstatistikuvaeingangsrechnung>("Umsatzstatistikuvaeingangsrechnung");
	}
}
