/*
 * Passes insert, update and delete calls for data-collection schemes (取数方案) through to
 * ConsolidateSortAccess. Each call opens its own access object, and the sample ID and sort data go
 * through unchanged.
 */
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.DataAccess;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 取数方案的操作规则。
	/// </summary>
	public class ConsolidateSort : RuleBase
	{
		#region const
			private const int ERROR_CANNOTDELETE = 1075;
			private const int ERROR_NULL = 1076;
		#endregion

		#region Constructor
		/// <summary>
		/// Holds only the connection string, so the firm and sample for each call come as
		/// arguments.
		/// </summary>
		public ConsolidateSort(string AccConnStr):base(AccConnStr)
		{}
		#endregion

		#region Private methods
		/// <summary>
		/// 判断是否可以删除某个取数方案
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		private bool CanDelete(string ID)
		{
			return true;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// 插入功能
		/// </summary>
		/// <returns>是否插入成功</returns>
		public bool Insert(int intSampleID, ConsolidateSortData sortData)
		{
			// Insert takes the sample ID as an int, while Update and Delete take it as a string.
			using(ConsolidateSortAccess csAccess = new ConsolidateSortAccess(GetAccConnStr()))
			{
				return csAccess.InsertConsolidateSort(intSampleID, sortData);
			}
		}

		/// <summary>
		/// 更新功能
		/// </summary>
		/// <returns>是否更新成功</returns>
		public bool Update(string sampleID, ConsolidateSortData sortData)
		{
			using(ConsolidateSortAccess csAccess = new ConsolidateSortAccess(GetAccConnStr()))
			{
				return csAccess.UpdateConsolidateSort(sampleID, sortData);
			}
		}

		/// <summary>
		/// 根据SortID删除取数方案
		/// </summary>
		/// <returns>是否删除成功</returns>
		public bool Delete(string firmCode, string sampleID, string sortID, string timeStamp)
		{
			if(!CanDelete(sortID))
			{
				CommonException ex = new CommonException(ERROR_CANNOTDELETE);
				throw ex;
			}

			// The timeStamp goes to the access layer together with the firm, sample and sort IDs.
			using(ConsolidateSortAccess csAccess = new ConsolidateSortAccess(GetAccConnStr()))
			{
				return csAccess.DeleteConsolidateSortBySortID(firmCode, sampleID, sortID, timeStamp);
			}
		}
		#endregion
	}
}
