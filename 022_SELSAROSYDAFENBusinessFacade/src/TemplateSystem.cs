/*
 * Inserts the private data of a template for a sample table. The sample ID is asserted positive
 * and its string form is checked with SYDAFENString.IsInt. The draft, fetch, item and relation
 * sets are then handed to the Template business-rule object, and its boolean result is returned.
 */
using System;
using System.Resources;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.BusinessFacade
{
    public class TemplateSystem : SystemBase
    {
        ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        private const Int64 AbnormalError = 3000;

        public TemplateSystem(string AccConnStr)
            : base(AccConnStr)
        {
        }



        public bool InsertTemplatePrivateData(int sampleID, DefineDraftData draftData, InvestFetchData investFetchData,
            ConsolidateItemData itemData, EliminationRelateData relateData)
        {
            ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            bool b_TryIntSampleID = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
            if (b_TryIntSampleID)
            {
                return new Template(this.GetAccConnStr()).InsertTemplatePrivateData(sampleID, draftData, investFetchData, itemData, relateData);
            }
            else
            {
                // When the check fails, a CommonException is filled by FindErrorByNumber with
                // AbnormalError (3000) and thrown instead of returning false.
                CommonException e = new CommonException();
                e.FindErrorByNumber(AbnormalError);
                throw e;
            }
        }

    }
}
