using System;
using System.Data;

namespace SelsaRo.U8.HR.Common.DataAccessLayer
{
    /// <summary>
    /// Finds whether other records refer to a record: the fields of the HR data dictionary that refer
    /// to its table (vreferenceobj) or carry its key as a foreign key (fk_ and the key field).
    /// </summary>
    public class RefrenceChecker
    {
        /// <summary>Success when no record refers to the key; otherwise the message names the referring table.</summary>
        public static ResultInfo HasNoRef(string tableCode, string keyField, DataType.GuidEX key)
        {
            PersistBroker broker = new PersistBroker();
            DataTable refs = broker.Fill("select d.ctablecode, d.citemcode, s.vtablename from hr_sys_itemdict d left join hr_sys_setdict s on s.ctablecode = d.ctablecode"
                + " where d.ctablecode <> @p0 and (d.vreferenceobj = @p0 or d.citemcode = @p1)", tableCode, "fk_" + keyField);
            foreach (DataRow row in refs.Rows)
            {
                DataTable count = broker.Fill("select count(*) from " + row["ctablecode"] + " where " + row["citemcode"] + " = @p0", key.Value);
                if (Convert.ToInt32(count.Rows[0][0]) > 0)
                {
                    ResultInfo info = new ResultInfo(false);
                    info.ErrorMessage = "数据已被[" + Convert.ToString(row["vtablename"]).Trim() + "]引用，不能删除";
                    info.ErrorCode = Convert.ToString(row["ctablecode"]).Trim();
                    return info;
                }
            }
            return new ResultInfo(true);
        }
    }
}
