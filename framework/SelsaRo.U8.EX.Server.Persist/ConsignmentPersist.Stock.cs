using System.Data;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    public partial class ConsignmentPersist
    {
        /// <summary>The stock records (batches, inbound records) a consignment's lines are split into: the rows of the select the client built.</summary>
        public UFDataSet GetBatchRecords(string sql)
        {
            DataSet ds = new DataSet();
            DataTable table = Query(sql);
            table.TableName = "Batch";
            ds.Tables.Add(table);
            return new UFDataSet(ds);
        }

        /// <summary>The warehouses (cwhcode, cwhname) the user may use: those of the permission list ("(...)"), all when it is empty.</summary>
        public UFDataSet GetWarehouseWithAuth(string authList)
        {
            DataSet ds = new DataSet();
            DataTable table = Query("select cWhCode as cwhcode, cWhName as cwhname from Warehouse"
                + (string.IsNullOrEmpty(authList) || authList.Trim().Length == 0 ? string.Empty : " where cWhCode in " + authList));
            table.TableName = "Warehouse";
            ds.Tables.Add(table);
            return new UFDataSet(ds);
        }
    }
}
