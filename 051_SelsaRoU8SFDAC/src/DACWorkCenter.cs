#region 备注

/*
 * 功能说明：工作中心表数据库操作类。
 * */

#endregion


using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    /// <summary>
    /// Reads and writes work center rows between a DataSet table named WorkCenter and the SF
    /// queries under SQLCWorkCenter, and also looks up a center id by its code.
    /// </summary>
    public class DACWorkCenter : DACObject
    {
        public DACWorkCenter()
            : base()
        { }

        /// <summary>
        /// Fills the WorkCenter table of doObj and returns the count from _Fill. Rows are added to
        /// the caller's DataSet, which is not cleared here.
        /// </summary>
        public int RetrieveById(DataSet doObj, int id)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@WcId", id);
            int resultCount = _Fill(doObj, "WorkCenter", "SF",
                "SQLCWorkCenter", "WorkCenter", EnumSqlFunctionType.Get, ep);
            return resultCount;
        }
        public int RetrieveAll(DataSet doObj)
        {
            ExecuteParameters ep = new ExecuteParameters();
            int resultCount = _Fill(doObj, "WorkCenter", "SF",
                "SQLCWorkCenter", "SelectAll", EnumSqlFunctionType.Default, ep);
            return resultCount;
        }

        public int GetIdByCode(string wcCode)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@WcCode", wcCode);
            object getValue = _ExecuteScalar("SF", "SQLCWorkCenter", "GetIdByCode",
                                        EnumSqlFunctionType.Default, ep);
            if (!Object.Equals(getValue, null))
            {
                return (int)getValue;
            }
            return -1;
        }

        public void Save(DataSet doObj)
        {
            SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter pkp =
                new SelsaRo.U8.WELNOREN.DAC.IDSrv.PKSetterParameter();
            pkp.Add(doObj, "WorkCenter", "sfc_workcenter");

            // Ids are assigned before either persist call, so new rows already carry their key
            // when the Add step writes them. Add runs before Update, so inserted rows go out
            // before changed ones.
            this._SetIdentityValue(pkp);
            this._Persist(doObj, "WorkCenter", "SF", "SQLCWorkCenter",
                "WorkCenter", EnumSqlFunctionType.Add, null);
            this._Persist(doObj, "WorkCenter", "SF", "SQLCWorkCenter",
                "WorkCenter", EnumSqlFunctionType.Update, null);
        }

    }
}
