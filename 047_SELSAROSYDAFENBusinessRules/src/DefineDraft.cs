/*
 * Saves draft column definitions for a sample through DefineDraftAccess after two checks. First,
 * the sample's attribute record must exist exactly once with Apply equal to "T"; otherwise nothing
 * is saved and false is returned. Second, no code from the consolidation item list may appear in
 * the DraftDefine rows; otherwise a CommonException looked up from
 * ERROR_DEFINEDRAFT_CONSOLIDATEITEMISUNUSED is thrown.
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
    public class DefineDraft : RuleBase
    {
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        private const int ERROR_DEFINEDRAFT_CONSOLIDATEITEMISUNUSED = 3124;

        public DefineDraft(string AccConnStr) : base(AccConnStr)
		{
		}

        /// <summary>
        /// 保存制单栏目定义
        /// </summary>
        /// <param name="sampleID">样式ID</param>
        /// <param name="data">制单栏目定义数据</param>
        /// <returns></returns>
        public bool UpdateSampleDefineDraftData(int sampleID,DefineDraftData data)
        {
            // data is checked before the rules run, because JudgeConsolidateItemIsUnused reads its
            // DraftDefine table.
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateDefineDraftDataIsNull"),ApplicationAssert.LineNumber);

            bool bl = IsRightUpdateDefineDraftRule(sampleID);    //检查保存制单栏目的合理性

            if (bl)
            {
                // The item check runs only after the attribute rule has passed, so a sample that
                // fails the rule returns false without an exception.
                if (!JudgeConsolidateItemIsUnused(sampleID, data))
                {
                    CommonException c_end = new CommonException();
                    c_end.FindErrorByNumber(ERROR_DEFINEDRAFT_CONSOLIDATEITEMISUNUSED);
                    throw c_end;
                }
                using (DefineDraftAccess dfrtAccess = new DefineDraftAccess(GetAccConnStr()))
                {
                    return dfrtAccess.UpdateSampleDefineDraftData(sampleID,data);
                }
            }
            else
            {
                return bl;
            }
        }


        /// <summary>
        /// 检查保存制单栏目定义的合理性
        /// </summary>
        /// <param name="sampleID"></param>
        /// <returns></returns>
        private bool IsRightUpdateDefineDraftRule(int sampleID)
        {
            using (SampleAttribAccess saaccess = new SampleAttribAccess(GetAccConnStr()))
            {
                SampleAttribData saData = new SampleAttribData();
                saData = saaccess.LoadSampleAttribByID(sampleID);
                // Zero attribute rows and several attribute rows for the ID both count as failure.
                if (saData.Tables["SampleAttrib"].Rows.Count != 1)
                {
                    return false;
                }

                string czApply = SYDAFENString.ToString(saData.Tables["SampleAttrib"].Rows[0]["Apply"]);
                if (czApply != "T")
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 检查模板中涉及的合并项目是否已被删除
        /// </summary>
        private bool JudgeConsolidateItemIsUnused(int sampleID, DefineDraftData data)
        {
            string []citems;
            using(ConsolidateItemAccess citemAccess =new ConsolidateItemAccess(sampleID,this.GetAccConnStr()))
            {
                // Item codes are fetched with the argument "2". An empty list means nothing can
                // clash, and the method returns true.
                citems=citemAccess.GetItemList("2");
            }
            if(citems.Length>0)
            {
                string temp="";
                System.Data.DataView dvDD = data.Tables["DraftDefine"].DefaultView;
                // FindRows needs the view sorted on the column it searches, so Sort is set before
                // the lookup loop.
                dvDD.Sort = "ColidateItemCode";
                for(int count=0;count<citems.Length;count++)
                {
                    temp=citems[count];
                    // One match is enough. For example, the list {"A01","B02"} with a draft row
                    // coded "B02" returns false on the second item.
                    System.Data.DataRowView []drvList=dvDD.FindRows(temp);
                    if(drvList.Length>0)
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return true;
            }
            
        }


    }
}
