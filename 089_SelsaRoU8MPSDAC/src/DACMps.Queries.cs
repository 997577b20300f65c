using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.DAC
{
    /// <summary>The planning setup queries of MP03002 (items and whether MRP plans them) and MP03003 (warehouses and whether MRP counts their stock).</summary>
    public partial class DACMps
    {
        public int MP03002(DataSet ds, string sInvCode, string eInvCode, bool mrpFlag)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@sInvCode", sInvCode);
            paras.Add("@eInvCode", eInvCode);
            paras.Add("@MRPFlag", mrpFlag);
            return _Fill(ds, "MP03002", EnumProduct.MPS.ToString(), "SQLCMps", "MP03002", EnumSqlFunctionType.BatchSqlString, paras);
        }

        public int MP03003(DataSet ds)
        {
            return _Fill(ds, "MP03003", EnumProduct.MPS.ToString(), "SQLCMps", "MP03003", EnumSqlFunctionType.BatchSqlString, new ExecuteParameters());
        }
    }
}
