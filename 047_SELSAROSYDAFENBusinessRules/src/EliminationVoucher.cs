/*
 * Validates and saves single-firm manual elimination vouchers through EliminationVoucherAccess.
 * Insert and update both check the sample ID and the data. They then reject any voucher item whose
 * consolidation item code appears in the list fetched from ConsolidateItemAccess, throwing a
 * CommonException looked up from ERROR_VOUCHER_CONSOLIDATEITEMISUNUSED; only after that is the
 * access object opened. Status changes skip the item check and instead validate the voucher ID,
 * the status flag and the timestamp.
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
    public class EliminationVoucher : RuleBase
    {
        //创建资源
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        private const int ERROR_VOUCHER_CONSOLIDATEITEMISUNUSED=3123;



		public EliminationVoucher(string AccConnStr) : base(AccConnStr)
		{
		}

        /// <summary>
        /// 保存单户手工的抵消分录
        /// </summary>
        /// <param name="sampleID">样式ID</param>
        /// <param name="data">抵消分录数据</param>
        /// <returns></returns>
        public bool UpdateSingleManualEliminationVoucher(int sampleID, EliminationVoucherData data)
        {
            // Sample IDs of zero or below fail the check. The message key is resolved through the
            // shared resource manager.
            ApplicationAssert.CheckCondition((sampleID > 0), resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);
            // Called only for its exception. It returns nothing, so reaching the next line means
            // no voucher item uses a listed code.
            JudgeConsolidateItemIsUnused(sampleID, data);
            using (EliminationVoucherAccess eliveoAccess = new EliminationVoucherAccess(GetAccConnStr()))
            {
                return eliveoAccess.UpdateSingleManualEliminationVoucher(sampleID, data);
            }

        }

       /// <summary>
       /// 增加单户手工的抵消分录
       /// </summary>
       /// <param name="sampleID"></param>
       /// <param name="data"></param>
       /// <returns></returns>
        public bool InsertSingleManualEliminationVoucher(int sampleID, EliminationVoucherData data)
        {
            ApplicationAssert.CheckCondition((sampleID > 0), resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);
            // Same order as the update: the arguments are checked, then the items, then a fresh
            // access object is opened and disposed after the insert.
            JudgeConsolidateItemIsUnused(sampleID, data);
            using (EliminationVoucherAccess eliveoAccess = new EliminationVoucherAccess(GetAccConnStr()))
            {
                return eliveoAccess.InsertSingleManualEliminationVoucher(sampleID, data);
            }

        }



        public string UpdateSingleManualEliminationVoucherStatus(int sampleID, int eliminationVoucherID, string status, string voucherTimeStamp)
        {
            ApplicationAssert.CheckCondition((sampleID > 0), resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(eliminationVoucherID > 0, resMgr.GetString("Error.VoucherIDIsNullError"), ApplicationAssert.LineNumber);
            // Only "T" and "F" are accepted, compared case-sensitively, so "t" fails.
            ApplicationAssert.CheckCondition(status == "T" || status == "F", resMgr.GetString("Error.VoucherStatusIsError"), ApplicationAssert.LineNumber);
            // Only a null timestamp is rejected here; any other value is passed to the access
            // layer unchanged.
            ApplicationAssert.CheckCondition(voucherTimeStamp != null, resMgr.GetString("Error.VoucherTimeStampIsNullError"), ApplicationAssert.LineNumber);

            using (EliminationVoucherAccess eliveoAccess = new EliminationVoucherAccess(GetAccConnStr()))
            {
                // The access layer's string result is returned as is.
                return eliveoAccess.UpdateSingleManualEliminationVoucherStatus(sampleID, eliminationVoucherID, status, voucherTimeStamp);
            }
        }

        /// <summary>
        /// 检查模板中涉及的合并项目是否已被删除
        /// </summary>
        private void JudgeConsolidateItemIsUnused(int sampleID, EliminationVoucherData data)
        {
            string[] citems;
            using (ConsolidateItemAccess citemAccess = new ConsolidateItemAccess(sampleID, this.GetAccConnStr()))
            {
                // Codes come from the sample's item list fetched with "2". An empty list skips the
                // search entirely.
                citems = citemAccess.GetItemList("2");
            }
            if (citems.Length > 0)
            {

                string temp = "";
                System.Data.DataView dvEVI = data.Tables["EliminationVoucherItem"].DefaultView;
                // FindRows requires the view to be sorted on ConsolidateItemCode before searching.
                dvEVI.Sort = "ConsolidateItemCode";
                for (int count = 0; count < citems.Length; count++)
                {
                    temp = citems[count];
                    // For example, with codes {"C1","C2"} and a voucher item coded "C1", the
                    // method throws on the first pass and never searches for "C2".
                    System.Data.DataRowView [] drvList = dvEVI.FindRows(temp);
                    if (drvList.Length > 0)
                    {
                        CommonException c_end = new CommonException();
                        c_end.FindErrorByNumber(ERROR_VOUCHER_CONSOLIDATEITEMISUNUSED);
                        throw c_end;
                    }
                }
            }
        }

    }
}
