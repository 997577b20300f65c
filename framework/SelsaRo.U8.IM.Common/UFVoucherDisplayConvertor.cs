using System.Data;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.IM.Common
{
    /// <summary>An IM voucher table as the ADO XML rowset the voucher screen shows (the EX convertor over the plain table).</summary>
    public class UFVoucherDisplayConvertor
    {
        public static string GetVoucherXML(DataTable table)
        {
            return SelsaRo.U8.EX.Common.UFVoucherDisplayConvertor.GetVoucherXML(new UFDataTable(table));
        }
    }

    /// <summary>An IM list's table as the ADO recordset the list screen shows (the EX convertor over the plain DataSet).</summary>
    public class UFVoucherListDisplayConvertor
    {
        public static ADODB.Recordset GetVoucherListRecordSet(DataSet data, string tableName)
        {
            return SelsaRo.U8.EX.Common.UFVoucherListDisplayConvertor.GetVoucherListRecordSet(new UFDataSet(data), tableName);
        }
    }
}
