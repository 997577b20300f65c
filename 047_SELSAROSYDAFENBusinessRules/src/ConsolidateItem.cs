/*
 * Checks and carries out inserts, updates, state changes and deletes of consolidation items, then
 * hands each write to ConsolidateItemAccess. Each public method first runs a chain of checks
 * through the private helpers. Each helper opens its own ConsolidateItemAccess for firmCode and
 * the connection string, so the checks and the final write do not share one access object. A
 * failed business check throws a CommonException filled by FindErrorByNumber with one of the
 * numbers below, and bad input fails an ApplicationAssert with a resource message. Delete takes
 * the longest path: it checks the item, collects the firm's sample IDs, refuses items used in
 * drafts or vouchers, removes the dependent data and only then removes the item.
 */
using System;
using System.Data;
using System.Resources;  
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.DataAccess;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 合并项目表的维护功能（Insert/Update/Delete)
	/// </summary>
	public class ConsolidateItem : RuleBase
	{
		#region const
		/// <summary>
		/// Numbers looked up by CommonException.FindErrorByNumber; each is thrown by the method
		/// whose check fails, for example 101 when Insert meets a code that already exists.
		/// </summary>
		private const int ERROR_INSERTCODEEXIST = 101;
		private const int ERROR_INSERTFATHERISENDANDUSED = 102;
		private const int ERROR_DELUSED = 103;
		private const int ERROR_DELNOTEND = 104;
		private const int ERROR_DELSYS = 105;
		private const int ERROR_APPLYNOTEND = 106;
		private const int ERROR_ITEMNOTEXIST = 107;
		private const int ERROR_UPDATEOVERTIME = 108;
		private const int ERROR_DELITEM = 110;
		/// <summary>
		/// Stale-stamp error for SetState, kept apart from 108, which Update raises for the same
		/// kind of mismatch.
		/// </summary>
		private const int ERROR_STATEOVERTIME = 3518;
		#endregion

		#region 单位代码和资源管理identifier
		/// <summary>
		/// Set once in the constructor and passed to every ConsolidateItemAccess and to the sample
		/// lookup in Delete, so one instance works on one firm's items.
		/// </summary>
		private string firmCode;
		/// <summary>
		/// Supplies the text for the ApplicationAssert messages, such as ConsItem.InsertError.
		/// </summary>
		System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#endregion
        
		#region Construct
		
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="firmCode"></param>
		public ConsolidateItem(string firmCode,string AccConnStr):base(AccConnStr)
		{
			this.firmCode = firmCode;
		}

		#endregion
		#region Insert Update Delete

		/// <summary>
		/// 插入功能
		/// </summary>
		/// <param name="ciData"></param>
		/// <returns>是否插入成功</returns>
		public bool Insert(ConsolidateItemData ciData)
		{
			// Only the first row of the ConsolidateItem table is used; an empty table fails here,
			// before Rows[0] is read.
			ApplicationAssert.CheckCondition(ciData.Tables["ConsolidateItem"].Rows.Count > 0, resMgr.GetString("ConsItem.InsertError"), ApplicationAssert.LineNumber);

			DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
			string consolidateItemCode = SYDAFENString.ToString(dr["ConsolidateItemCode"]);
			// The code must be new; this lookup runs before the parent check, so a duplicate code
			// is reported as 101 even when the parent would also fail.
			if(IsConsolidateItemExistByCode(consolidateItemCode))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_INSERTCODEEXIST);
				throw error; 
			}
			string fatherCode = SYDAFENString.ToString(dr["FatherCode"]);
			// An empty FatherCode means a top-level item and skips the parent checks; the && stops
			// at the first false, so the leaf lookup runs only for a used parent. Example: parent
			// with Status "1" that is also end-level gives 102.
			if(fatherCode != "" && IsConsolidateItemUsedByCode(fatherCode) && IsConsolidateItemEndLevelByCode(fatherCode))
			{
				CommonException error = new CommonException();
                error.FindErrorByNumber(ERROR_INSERTFATHERISENDANDUSED);
				throw error; 
			}


			// The whole dataset, not just row 0, goes to the access layer.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				return ciaccess.InsertConsolidateItem(ciData);
			}
		}

		/// <summary>
		/// 更新功能
		/// </summary>
		/// <param name="ciData"></param>
		/// <returns>是否更新成功</returns>
		public bool Update(ConsolidateItemData ciData)
		{
			ApplicationAssert.CheckCondition(ciData.Tables["ConsolidateItem"].Rows.Count > 0, resMgr.GetString("ConsItem.UpdateError"), ApplicationAssert.LineNumber);

			DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
			string consolidateItemCode = SYDAFENString.ToString(dr["ConsolidateItemCode"]);
			// The stamp the caller last read; it is compared with the stored one to detect a
			// change made since then.
			string stamp = SYDAFENString.ToString(dr["Stamp"]);
			// Existence is checked first because the stamp check reads Rows[0] of the lookup.
			if(!IsConsolidateItemExistByCode(consolidateItemCode))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_ITEMNOTEXIST);
				throw error; 
			}
			// Stored stamp "A1" against given "A1" passes; any difference raises 108 and nothing
			// is written.
			if(IsConsolidateItemStampOvertime(consolidateItemCode, stamp))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_UPDATEOVERTIME);
				throw error; 
			}
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				return ciaccess.UpdateConsolidateItem(ciData);
			}
		}

		/// <summary>
		/// 删除功能
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <returns>是否删除成功</returns>
		public bool Delete(string consolidateItemID)
		{
			// The ID must be non-empty; every later lookup in Delete uses it.
			ApplicationAssert.CheckCondition(consolidateItemID.Length > 0, resMgr.GetString("ConsItem.IDError"), ApplicationAssert.LineNumber);

			// Existence comes first because IsConsolidateItemSysByID reads Rows[0] without
			// checking the count.
			if(!IsConsolidateItemExistByID(consolidateItemID))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_ITEMNOTEXIST);
				throw error; 
			}
			// Only end-level (leaf) items may be deleted; a parent item gives 104.
			if(!IsConsolidateItemEndLevelByID(consolidateItemID))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_DELNOTEND);
				throw error; 
			}
			// Items whose ConsolidateItemType is "S" are system items and give 105.
			if(IsConsolidateItemSysByID(consolidateItemID))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_DELSYS);
				throw error; 
			}

			string consolidateItemCode="";
			string consolidateItemType="";
			// Loads the item again to get its code and type, which the usage check and the
			// cascading delete need; if no row comes back, Delete returns false without deleting.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData  = new ConsolidateItemData();
				ciData = ciaccess.GetConsolidateItemByID(consolidateItemID);
				if(ciData.Tables["ConsolidateItem"].Rows.Count > 0)
				{
					DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
					consolidateItemCode = Convert.ToString(dr["ConsolidateItemCode"]);
					consolidateItemType = Convert.ToString(dr["ConsolidateItemType"]);
				}
				else
				{
					return false;
				}
			}

			// Starts empty and is replaced by every sample ID of the firm; the usage check and the
			// cascading delete both work across these samples.
			string[] sampleIDAry = new string[0];

			using(SampleAttribAccess sampleAccess = new SampleAttribAccess(GetAccConnStr()))
			{
				sampleIDAry = sampleAccess.GetAllSampleIDArrayByFirmCode(firmCode);
			}

            // An item used by a draft or voucher in any of the firm's samples gives 110 before
            // anything is deleted.
            if (this.IsUsedByDraftOrVoucher(sampleIDAry, consolidateItemCode))
            {
                CommonException ex = new CommonException();
                ex.FindErrorByNumber(ERROR_DELITEM);
                throw ex;
            }

			bool result = false;
			// Dependent data tied to the item code and type goes first; the item row is deleted
			// only when this step returns true.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				result = ciaccess.DeleteERAndVoucherAndTradeByItemCode(sampleIDAry, consolidateItemCode, consolidateItemType);
			}

			if(result)
			{
				using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
				{
					return ciaccess.DeleteConsolidateItem(consolidateItemID);
				}
			}
			else
				return false;
		}

		/// <summary>
		/// 修改状态
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <returns>是否修改状态成功</returns>
		public bool SetState(string consolidateItemID, string stamp, int state)
		{
			// Same ID rule as Delete.
			ApplicationAssert.CheckCondition(consolidateItemID.Length > 0,resMgr.GetString("ConsItem.IDError"), ApplicationAssert.LineNumber);

			if(!IsConsolidateItemExistByID(consolidateItemID))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_ITEMNOTEXIST);
				throw error; 
			}
			// Uses the ID-based stamp comparison, because SetState is given an ID rather than a
			// data row.
			if(IsConsolidateItemStampOvertimeByID(consolidateItemID, stamp))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_STATEOVERTIME);
				throw error; 
			}

			// Only leaf items can change state; a parent item gives 106.
			if(!IsConsolidateItemEndLevelByID(consolidateItemID))
			{
				CommonException error = new CommonException();
				error.FindErrorByNumber(ERROR_APPLYNOTEND);
				throw error; 
			}
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{	
				return ciaccess.SetState(consolidateItemID, state);
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// 合并项目是否是系统级
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <returns>是否存在</returns>
		private bool IsConsolidateItemSysByID(string consolidateItemID)
		{

			// Reads Rows[0] directly, so it depends on the caller having already confirmed that
			// the ID exists, as Delete does.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData  = ciaccess.GetConsolidateItemByID(consolidateItemID);
				DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
				string type = SYDAFENString.ToString(dr["ConsolidateItemType"]);
				if(type == "S")
					return true;
                return false;
			}
		}

		/// <summary>
		/// 合并项目是否用过
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <returns>是否删除成功</returns>
		private bool IsConsolidateItemUsedByID(string consolidateItemID)
		{

			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData  = ciaccess.GetConsolidateItemByID(consolidateItemID);
				DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
				string status = SYDAFENString.ToString(dr["Status"]);
				if(status == "1")
					return true;
                 return false;
			}
		}

		/// <summary>
		/// 合并项目是否用过
		/// </summary>
		/// <param name="consolidateItemCode"></param>
		/// <returns>是否删除成功</returns>
		private bool IsConsolidateItemUsedByCode(string consolidateItemCode)
		{

			// Status "1" counts as used; any other value, including an empty one, counts as
			// unused.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData  = ciaccess.GetConsolidateItemByCode(consolidateItemCode);
				DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
				string state = SYDAFENString.ToString(dr["Status"]);
				if(state == "1")
					return true;
                 return false;
			}
		}

		/// <summary>
		/// 合并项目是否末节点
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <returns>是否删除成功</returns>
		private bool IsConsolidateItemEndLevelByID(string consolidateItemID)
		{
			// Whether the item is end-level is decided entirely by the access layer.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				return ciaccess.IsConsolidateItemEndLevelByID(consolidateItemID);
			}
		}

		/// <summary>
		/// 合并项目是否末节点
		/// </summary>
		/// <param name="consolidateItemCode"></param>
		/// <returns>是否删除成功</returns>
		private bool IsConsolidateItemEndLevelByCode(string consolidateItemCode)
		{
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				return ciaccess.IsConsolidateItemEndLevelByCode(consolidateItemCode);
			}
		}

		/// <summary>
		/// 合并项目是否存在
		/// </summary>
		/// <param name="consolidateItemCode"></param>
		/// <returns>是否存在</returns>
		private bool IsConsolidateItemExistByCode(string consolidateItemCode)
		{
			// True when the code lookup returns at least one row.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData = ciaccess.GetConsolidateItemByCode(consolidateItemCode);
				int count = ciData.Tables["ConsolidateItem"].Rows.Count;
				if(ciData.Tables["ConsolidateItem"].Rows.Count > 0)
					return true;
				return false;
			}
		}

		/// <summary>
		/// 用CONSOLIDATEITEMID判断合并项目是否存在
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <returns>是否存在</returns>
		private bool IsConsolidateItemExistByID(string consolidateItemID)
		{
			// Same test as IsConsolidateItemExistByCode, but keyed by ID.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData = ciaccess.GetConsolidateItemByID(consolidateItemID);
				int count = ciData.Tables["ConsolidateItem"].Rows.Count;
				if(ciData.Tables["ConsolidateItem"].Rows.Count > 0)
					return true;
				return false;
			}
		}

		/// <summary>
		/// 用合并项目代码判断合并项目是否被修改过
		/// </summary>
		/// <param name="consolidateItemCode"></param>
		/// <param name="newStamp"></param>
		/// <returns>是否存在</returns>
		private bool IsConsolidateItemStampOvertime(string consolidateItemCode, string newStamp)
		{
			// Returns true when the stored stamp differs from newStamp, meaning the row changed
			// after the caller read it; Update checks existence first, since Rows[0] is read here.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData = ciaccess.GetConsolidateItemByCode(consolidateItemCode);
				DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
				string stamp = SYDAFENString.ToString(dr["Stamp"]);
				if(stamp.Equals(newStamp))
					return false;
				return true;
			}
		}

		/// <summary>
		/// 用合并项目ID判断合并项目是否被修改过
		/// </summary>
		/// <param name="consolidateItemID"></param>
		/// <param name="newStamp"></param>
		/// <returns>是否存在</returns>
		private bool IsConsolidateItemStampOvertimeByID(string consolidateItemID, string newStamp)
		{
			// ID-keyed copy of the stamp comparison used by SetState.
			using(ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode,GetAccConnStr()))
			{
				ConsolidateItemData ciData = ciaccess.GetConsolidateItemByID(consolidateItemID);
				DataRow dr = ciData.Tables["ConsolidateItem"].Rows[0];
				string stamp = SYDAFENString.ToString(dr["Stamp"]);
				if(stamp.Equals(newStamp))
					return false;
				return true;
			}
		}

        /// <summary>
        /// Passes the sample IDs and item code to the access layer and returns its answer
        /// unchanged.
        /// </summary>
        private bool IsUsedByDraftOrVoucher(string[] sampleIDAry, string itemCode)
        {
            bool result = false;
            using (ConsolidateItemAccess ciaccess = new ConsolidateItemAccess(firmCode, GetAccConnStr()))
            {
               result= ciaccess.IsUsedByDraftOrVoucher(sampleIDAry, itemCode);
            }
            return result;
        }
		#endregion

	}
}
