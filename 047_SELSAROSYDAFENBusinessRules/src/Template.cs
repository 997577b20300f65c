/*
 * Stores a template's private data for a sample. After asserting that the sample ID is positive,
 * it passes the draft, invest-fetch, consolidate-item and elimination-relate data to
 * TemplateAccess in one call and returns that call's result.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for Template.
	/// </summary>
    public class Template : RuleBase
    {
        #region 错误信息
        /// <summary>
        /// 资源文件
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        #endregion

        #region 构造函数        
        public Template(string AccConnStr)
            : base(AccConnStr)
        {
        }
        #endregion

        public bool InsertTemplatePrivateData(int sampleID, DefineDraftData draftData, InvestFetchData investFetchData, ConsolidateItemData itemData, EliminationRelateData relateData)
        {
            // A sample ID of zero or below fails with the localized resource message before any
            // database access is opened.
            ApplicationAssert.CheckCondition(sampleID > 0, this.resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            using (TemplateAccess vPriv = new TemplateAccess(GetAccConnStr()))
            {
                return vPriv.InsertTemplatePrivateData(sampleID, draftData, investFetchData, itemData, relateData);
            }
        }
    }
}
