/*
 * Loads and saves the shared routing data for one standard routing. RetrieveById fills two tables
 * in the caller's DataSet, both with the same routing ID parameter. Save writes one of those
 * tables back in two passes: a non-query pass, then a stored-procedure pass. Neither method sets
 * key values before saving.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Common;
namespace SelsaRo.U8.SF.DAC
{
	public class DACCommonPRouting : DACObject
	{
		public DACCommonPRouting()
		{

		}

		/// <summary>
		///  根据标准工艺lD获取标准工艺数据
		/// </summary>
		/// <param name="doObj">返回DataSet是公共工序数据集</param>
		/// <param name="id">标准工艺ID</param>
		/// <returns>标准工艺行数</returns>
		public int RetrieveById(DataSet doObj, int id)
		{
			// Only the first fill's row count is kept and the second is discarded, so a routing
			// with 1 shared row and 4 mapping rows returns 1.
			int rowCount = 0;
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@PRoutingId", id);
            //检索共享工艺路线
            rowCount = _Fill(doObj, ConstDef.DataTable_CommonPRouting_SharingPRouting,
                "SF", "SQLCPRouting", "SelectProutingPart_All",
                EnumSqlFunctionType.DataAdapterFill, param);

            //检索公共工序对照
            this._Fill(doObj, ConstDef.DataTable_CommonPRouting_CommonPRoutings,
                "SF", "SQLCCommonPRouting", "CommonPRouting",
                EnumSqlFunctionType.DataAdapterFill, param);
            return rowCount;
		}
		/// <summary>
		/// Both passes use the same table and statement name and differ only in function type; the
		/// non-query pass, marked as the delete step, must run before the stored-procedure save
		/// step.
		/// </summary>
		public void Save(DataSet doObj)
		{
            //删除公共工序对照表
            _Persist(doObj,
                ConstDef.DataTable_CommonPRouting_CommonPRoutings,
                "SF",
                "SQLCCommonPRouting",
                "CommonPRouting",
                EnumSqlFunctionType.ExecuteNonQuery,
                null);
            //保存公共工序对照表
            _Persist(doObj,
                ConstDef.DataTable_CommonPRouting_CommonPRoutings,
                "SF",
                "SQLCCommonPRouting",
                "CommonPRouting",
                EnumSqlFunctionType.ExecuteStoredProcedure,
                null);
		}
	}
}
