/*
 * Loads one production order narrowed to a single order line. It first resolves the line id to its
 * order id through a scalar query, then fills the header, the line, and that line's allocation and
 * allocation-sub rows. The two retrieve variants differ only in the line table: MOrderDetails
 * through SQLCMOrder, or RemOrderDetails through SQLCRemOrder.
 */
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// 订单行数据库连接类
    /// </summary>
    public class DACOrderDetail : DACObject
    {
        /// <summary>
        /// 根据生产订单行标识号获取生产订单数据
        /// </summary>
        public int RetrieveMOrderById(DataSet doObj, int moDId)
        {
            int ret = 0;
            ExecuteParameters paramters = new ExecuteParameters();
            int moId = GetMoIdByMoDId(moDId);
            // An unresolved line (-1) returns 0 and makes no fill call, so doObj is not touched.
            if (moId == -1)
            {
                return 0;
            }
            // Both ids share one parameter set, so every fill below receives @MoId and @MoDId;
            // only the header fill's result is returned.
            paramters.Add("@MoId", moId);
            paramters.Add("@MoDId", moDId);

            ret = _Fill(doObj, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.QueryView, paramters);
            _Fill(doObj, "MOrderDetails", "MO", "SQLCMOrder", "SelectMOrderDetail", EnumSqlFunctionType.Select, paramters);
            _Fill(doObj, "MoAllocates", "MO", "SQLCMom", "SelectMoAllocatesByMoDId", EnumSqlFunctionType.Select, paramters);
            _Fill(doObj, "MoAllocateSubs", "MO", "SQLCMom", "SelectMoAllocateSubsByMoDId", EnumSqlFunctionType.Select, paramters);

            return ret;
        }

        /// <summary>
        /// 根据生产订单行标识号获取生产订单数据
        /// </summary>
        public int RetrieveRemOrderById(DataSet doObj, int moDId)
        {
            int ret = 0;
            ExecuteParameters paramters = new ExecuteParameters();
            int moId = GetMoIdByMoDId(moDId);
            if (moId == -1)
            {
                return 0;
            }
            paramters.Add("@MoId", moId);
            paramters.Add("@MoDId", moDId);

            ret = _Fill(doObj, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.QueryView, paramters);
            // Only this line fill differs from RetrieveMOrderById; the header and allocation fills
            // are identical.
            _Fill(doObj, "RemOrderDetails", "MO", "SQLCRemOrder", "SelectRemOrderDetail", EnumSqlFunctionType.Select, paramters);
            _Fill(doObj, "MoAllocates", "MO", "SQLCMom", "SelectMoAllocatesByMoDId", EnumSqlFunctionType.Select, paramters);
            _Fill(doObj, "MoAllocateSubs", "MO", "SQLCMom", "SelectMoAllocateSubsByMoDId", EnumSqlFunctionType.Select, paramters);

            return ret;
        }

        public int GetMoIdByMoDId(int moDId)
        {
            ExecuteParameters paramters = new ExecuteParameters();
            paramters.Add("@MoDId", moDId);

            object ret = this._ExecuteScalar("MO", "SQLCMom", "GetMoIdByMoDId", paramters);

            // Null maps to -1, which both retrieve methods check for; any other value is unboxed
            // with (int) and must be a boxed Int32.
            if (ret == null)
            {
                return -1;
            }
            return (int)ret;

        }

    }
}
