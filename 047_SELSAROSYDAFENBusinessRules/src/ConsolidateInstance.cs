/*
 * Guards inserts and deletes of consolidation instances before passing them to
 * ConsolidateInstanceAccess. An insert is allowed only when no stored instance with the same
 * sample and sort has the same period; otherwise a CommonException built from
 * ERROR_INSTANCE_NOTONLY is thrown. Deletion is gated by CanDelete.
 */
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
	public class ConsolidateInstance : RuleBase
	{

		// 不能删除
		private const int ERROR_CANNOTDELETE = 1073; 
		private const int ERROR_CANNOTUPDATE = 1074;
		private const int ERROR_NULL = 1076;

        /// <summary>
        /// Error number thrown by Insert when JudgeInstanceOnly reports a period clash.
        /// </summary>
        private const int ERROR_INSTANCE_NOTONLY = 1077;

		public ConsolidateInstance(string AccConnStr) : base(AccConnStr)
		{
		}

		public bool CanDelete(string ID,string type)
		{
			return true;
		}

		public bool Insert(string sampleID,ConsolidateInstanceData instanceData)
		{
            // The uniqueness check opens and closes its own access object before the insert's
            // connection is opened.
            if (!JudgeInstanceOnly(sampleID, instanceData))
            {
                CommonException ex1 = new CommonException(ERROR_INSTANCE_NOTONLY);
                throw ex1;
            }
			using(ConsolidateInstanceAccess access= new ConsolidateInstanceAccess(GetAccConnStr())) 
			{
				return access.InsertConsolidateInstance(sampleID,instanceData);
			}
		}


		/// <summary>
		/// 删除函数
		/// </summary>
		/// <returns></returns>
		public bool Delete(string firmCode ,string sampleID, string sortID, string instanceID, string period, string timeStamp)
		{
			// CanDelete is asked about the instance ID with type "I". A false answer throws before
			// any database access.
			if (!CanDelete(instanceID,"I")) 
			{
                CommonException ex1 = new CommonException(ERROR_CANNOTDELETE);
				throw ex1;
			}
			using(ConsolidateInstanceAccess access= new ConsolidateInstanceAccess(GetAccConnStr())) 
			{
				return access.DeleteConsolidateInstance(firmCode,sampleID,sortID,instanceID,period,timeStamp);
			}
		}

        /// <summary>
        /// 判断instanceData对应的同类项目是否已存在同一期间内容
        /// </summary>
        /// <param name="firmCode"></param>
        /// <param name="instanceData">待判断的数据源</param>
        /// <returns></returns>
        public bool JudgeInstanceOnly(string firmCode, ConsolidateInstanceData instanceData)
        {
            // Sample, sort and period are read from the first ConsolidateInstance row only.
            System.Data.DataTable temp = instanceData.Tables["ConsolidateInstance"];
            string sampleId = SYDAFENString.ToString(temp.Rows[0]["SampleID"]);
            string sortId = SYDAFENString.ToString(temp.Rows[0]["SortID"]);
            string strPeriod = SYDAFENString.ToString(temp.Rows[0]["During"]);
            using (ConsolidateInstanceAccess access = new ConsolidateInstanceAccess(GetAccConnStr()))
            {
                ConsolidateInstanceData changeData = access.GetConsolidateInstanceListBySortID(sampleId, sortId);
                System.Data.DataTable tempTable = changeData.Tables["ConsolidateInstance"];
                if (tempTable.Rows.Count == 0)
                {
                    return true;
                }
                for (int i = 0; i < tempTable.Rows.Count; i++)
                {
                    string period = SYDAFENString.ToString(tempTable.Rows[i]["During"]);
                    // The period comparison is exact and case-sensitive. With stored periods "P1"
                    // and "P2", a new "P2" returns false, while "p2" returns true.
                    if (period.Equals(strPeriod))
                    {
                        return false;
                    }
                }
                return true;

            }
        }

	}
}
