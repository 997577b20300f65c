/*
 * Saves equity investment data for a sample through InvestFetchAccess, but only when the sample's
 * attribute record exists exactly once with Apply set to "T". If the rule fails, false is returned
 * and the investment data is not touched. If it passes, the access layer's own result is returned.
 */
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;         
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.BusinessRules
{
    public class InvestFetch : RuleBase
    {
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        public InvestFetch(string AccConnStr) : base(AccConnStr)
		{
		}

        /// <summary>
        /// 保存权益投资数据
        /// </summary>
        /// <param name="sampleID">样式ID</param>
        /// <param name="data">权益投资数据</param>
        /// <returns></returns>
        public bool UpdateSampleInvestFetchData(int sampleID, InvestFetchData data)
        {

            // Sample IDs of zero or below fail this check before the attribute lookup.
            ApplicationAssert.CheckCondition((sampleID > 0), resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);

            bool bl = IsRightUpdateInvestFetchRule(sampleID);
            
            if (bl)
            {
                using (InvestFetchAccess invesstAccess = new InvestFetchAccess(GetAccConnStr()))
                {
                    return invesstAccess.UpdateSampleInvestFetchData(sampleID, data);
                }
            }
            else
            {
                return bl;
            }
        }


        /// <summary>
        /// 检查权益投资的合理性
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private bool IsRightUpdateInvestFetchRule(int sampleID)
        {
            using (SampleAttribAccess saaccess = new SampleAttribAccess(GetAccConnStr()))
            {
                SampleAttribData saData = new SampleAttribData();
                saData = saaccess.LoadSampleAttribByID(sampleID);
                // A missing record and duplicate records for the ID both make the rule fail.
                if (saData.Tables["SampleAttrib"].Rows.Count != 1)
                {
                    return false;
                }

                string czApply = SYDAFENString.ToString(saData.Tables["SampleAttrib"].Rows[0]["Apply"]);
                // The comparison is exact, so an Apply of "t" or "F" makes the update return
                // false.
                if (czApply != "T")
                {
                    return false;
                }
                return true;
            }
        }
    }
}
