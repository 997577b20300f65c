/*
 * Manages total-sort records. Inserts first pass through InsertRule, which looks up an existing
 * total by sample ID, operating firm code and name, and allows the insert only when none is found.
 * Deletes first pass through DeleteRule. When a rule check fails, the public method throws a
 * CommonException built from the matching error number instead of returning false. Each database
 * step opens its own TotalAccess on the connection string stored at construction.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 常用数据
	/// </summary>
	public class TotalRule:RuleBase
	{
        #region 错误号定义
        /// <summary>
        /// These error numbers are given to CommonException when the insert or delete rule check
        /// fails.
        /// </summary>
        private const int ERROR_TOTALSORT_INSERT = 1091; //添加合计数据失败
        private const int ERROR_TOTALSORT_DELETE = 1092; //删除合计数据失败
        #endregion 

        #region 变量定义
        private string mAccConnStr;
		#endregion		

		public TotalRule(string AccConnStr) : base(AccConnStr)
		{
			mAccConnStr = AccConnStr;
		}
		#region 合计管理模块
		/// <summary>
		/// 插入合计信息表
		/// </summary>
		/// <param name="totalData">合计信息数据</param>
        public bool InsertTotalSort(TotalSortData totalData)
		{
			// A duplicate name leads to an exception, so a false return from this method can only
			// come from the access layer.
			if ( InsertRule( totalData ) )
            {
                using (TotalAccess totalAcc = new TotalAccess(mAccConnStr))
                {
                    return totalAcc.InsertTotalSort(totalData);
                }
            }
            else
            {
                CommonException commonEx = new CommonException(ERROR_TOTALSORT_INSERT);
                throw commonEx;
            }
        }

        /// <summary>
        /// 根据合计ID删除合计信息
        /// </summary>
        /// <param name="totalID">合计ID</param>
        public bool DeleteTotalSortByID(string totalID)
        {
            if (DeleteRule(totalID))
            {
                using (TotalAccess vTot = new TotalAccess(mAccConnStr))
                {
                    return vTot.DeleteTotalSortByID(totalID);
                }
            }
            else
            {
                CommonException commonEx = new CommonException(ERROR_TOTALSORT_DELETE);
                throw commonEx;
            }
        }

        /// <summary>
        /// 添加合计数据的规则检查
        /// </summary>
        /// <param name="totalData">合计信息数据</param>
        private bool InsertRule( TotalSortData totalData )
        {
            // Only the first row of HB_TotalSort is checked; an empty table makes Rows[0] throw
            // instead of passing.
            System.Data.DataTable dt = totalData.Tables["HB_TotalSort"];
            string sampleID = dt.Rows[0]["SampleID"].ToString();
            string operFirmCode = dt.Rows[0]["OperFirmCode"].ToString();
            string totalName = dt.Rows[0]["TotalName"].ToString();

            TotalSortData aZdb = new TotalSortData();
            using (TotalAccess vTot = new TotalAccess(mAccConnStr))
            {
                aZdb = vTot.GetTotalSortByName(sampleID, operFirmCode, totalName);
            }
            // A null result or an empty HB_TotalSort table means no total with this name exists.
            // For example, a new name under the same sample and firm is accepted, while a second
            // insert of the same name is rejected.
            if (aZdb == null || aZdb.Tables["HB_TotalSort"].Rows.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除合计数据的规则检查
        /// </summary>
        /// <param name="totalID">合计ID</param>
        private bool DeleteRule(string totalID)
        {
            return true;
        }
		#endregion

        /// <summary>
        /// 取的合计操作对应的扩展表数据
        /// </summary>
        /// <param name="sampleID">样表编码</param>
        /// <param name="AliasList">扩展列</param>
        /// <param name="period">期间</param>
        public string GetExpandTableData( string sampleID,  string AliasList, string period )
        {
            return "";
        }
	}
}
