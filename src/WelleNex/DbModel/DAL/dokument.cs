using System.Data;

namespace WelleNex.DbModel.DAL
{
    public static partial class Dokument
    {
        public static DataTable GetDataTable(string tableName, int idCustomer)
        {
            DataTable ret = idCustomer != -1 ? DalBase.SQL_select_DataTable("SELECT  * FROM " + tableName + " WHERE ID_Customer = " + idCustomer) :
                                               DalBase.SQL_select_DataTable("SELECT  * FROM " + tableName);
            return ret;
        }
    }
}
