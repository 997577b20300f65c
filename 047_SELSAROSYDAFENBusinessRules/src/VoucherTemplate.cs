/*
 * Maintains voucher templates per firm and bulk-imports elimination vouchers. Single inserts and
 * updates read the first row of the VoucherTemplate table and call
 * JudgeVoucherTemplateIsOnlyByCodeOrName, which throws a CommonException when another template
 * already uses the code or the name. Deletes only assert their arguments. The batch import first
 * rejects data whose item rows use any code in the list returned by GetItemList("2"). It then
 * renumbers voucher codes to follow the bottom voucher of sort "M" and hands the data to
 * EliminationVoucherAccess. Every database step opens its own access object with the connection
 * string from the base class.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using System.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for VoucherTemplate.
	/// </summary>
	public class VoucherTemplate : RuleBase
	{
        #region 该类中用到的错误号
        /// <summary>
        /// These error numbers are looked up through FindErrorByNumber for a duplicate code, a
        /// duplicate name, and item codes found in the consolidate-item list during batch import.
        /// </summary>
        private const int ERROR_VOUCHERTEMPLATE_SAMECODEEXCEPTION = 3110;
        private const int ERROR_VOUCHERTEMPLATE_SAMENAMEEXCEPTION = 3111;
        private const int ERROR_VOUCHERTEMPLATE_CONSOLIDATEITEMISUNUSED = 3122;
        #endregion

        #region 错误信息
        /// <summary>
        /// 资源文件
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        #endregion 
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AccConnStr">账套数据库连接</param>
        public VoucherTemplate(string AccConnStr):base(AccConnStr)
		{
		}
		#endregion
		#region 公共方法
		#region 单张导入模版表数据

		/// <summary>
		/// 单张导入分户转抵消模版表数据
		/// </summary>
        /// <param name="firmCode">单位编码</param>
        /// <param name="data">抵消分录数据</param>
        public bool InsertSingleVoucherTemplate(string firmCode, VoucherTemplateData data)
        {
            // Only an empty string is rejected here; a null firmCode passes this check.
            ApplicationAssert.CheckCondition(firmCode != "", this.resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, this.resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);      
            
            // Only the first row of the VoucherTemplate table is validated; an empty table throws
            // when Rows[0] is read.
            DataTable dt = data.Tables["VoucherTemplate"];
            string voucherCode = SYDAFENString.ToString(dt.Rows[0]["VoucherCode"]);
            string voucherName = SYDAFENString.ToString(dt.Rows[0]["VoucherName"]);
            // There is no own ID to exclude, so any existing template that shares the code or the
            // name makes this check throw.
            if (this.JudgeVoucherTemplateIsOnlyByCodeOrName("", firmCode, voucherCode, voucherName))
            {
                using (VoucherTemplateAccess vchTemplateAccess = new VoucherTemplateAccess(GetAccConnStr()))
                {
                    return vchTemplateAccess.InsertSingleVoucherTemplate(firmCode, data);	
                }
            }
            else
                return false;
        }
        /// <summary>
        /// 单张更新分户转抵消模版表数据
        /// </summary>
        /// <param name="firmCode">单位编码</param>
        /// <param name="data">抵消分录数据</param>
        public bool UpdateSingleVoucherTemplate(string firmCode, VoucherTemplateData data)
        {
            ApplicationAssert.CheckCondition(firmCode != "", this.resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, this.resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);
            
            DataTable dt = data.Tables["VoucherTemplate"];
            // VoucherID is read as a string so it can be compared with the ID strings found by the
            // uniqueness check.
            string voucherID = SYDAFENString.ToString(dt.Rows[0]["VoucherID"]);
            string voucherCode = SYDAFENString.ToString(dt.Rows[0]["VoucherCode"]);
            string voucherName = SYDAFENString.ToString(dt.Rows[0]["VoucherName"]);
            // The template's own VoucherID is passed so that finding itself by code or name is not
            // a duplicate. Taking another template's code or name still throws.
            if (this.JudgeVoucherTemplateIsOnlyByCodeOrName(voucherID, firmCode, voucherCode, voucherName))
            {
                using (VoucherTemplateAccess vchTemplateAccess = new VoucherTemplateAccess(GetAccConnStr()))
                {
                    return vchTemplateAccess.UpdateSingleVoucherTemplate(firmCode, data);	
                }
            }
            else
                return false;
        }
        /// <summary>
        /// 单张删除分户转抵消模版表数据
        /// </summary>
        /// <param name="firmCode">单位编码</param>
        /// <param name="voucherID">模板ID</param>
        public bool DeleteSingleVoucherTemplate(string firmCode, int voucherID, string timeStamp)
        {
            ApplicationAssert.CheckCondition(firmCode != "", this.resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(voucherID > 0, this.resMgr.GetString("Error.VoucherIDIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(timeStamp != null, this.resMgr.GetString("Error.VoucherTimeStampIsNullError"), ApplicationAssert.LineNumber);            
            // Unlike insert and update, delete runs no uniqueness check; the timestamp goes to the
            // access layer together with the firm code and ID.
            using (VoucherTemplateAccess vchTemplateAccess = new VoucherTemplateAccess(GetAccConnStr()))
            {
                return vchTemplateAccess.DeleteSingleVoucherTemplate(firmCode, voucherID, timeStamp);	
            }
        }
		#endregion

        /// <summary>
        /// 批量导入分户转抵消模版数据
        /// </summary>
        /// <param name="sampleID">指标库编码</param>
        /// <param name="instanceID">出表实例编码</param>
        /// <param name="firmCode">单位编码</param>
        /// <param name="data">抵消分录数据</param>
        public bool BatchImportVoucherTemplateAsManualData(int sampleID, int instanceID, string firmCode, EliminationVoucherData data)
        {
            ApplicationAssert.CheckCondition(firmCode != "", this.resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, this.resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);

            string topVchCode = "";
            int endVouchID = 0;
            // dt is the EliminationVoucher table of data, and its rows get new voucher codes
            // below.
            DataTable dt = data.Tables["EliminationVoucher"];

            // This check runs before any numbering, so rejected data is left unchanged; the error
            // thrown carries ERROR_VOUCHERTEMPLATE_CONSOLIDATEITEMISUNUSED.
            if (!JudgeConsolidateItemIsUnused(sampleID, data))
            {
                CommonException ex = new CommonException();
                ex.FindErrorByNumber(ERROR_VOUCHERTEMPLATE_CONSOLIDATEITEMISUNUSED);
                throw ex;
            }

            using (EliminationVoucherAccess elmnVchAccess = new EliminationVoucherAccess(GetAccConnStr()))
            {
                // Fetches the bottom voucher of sort "M" for this sample, instance and firm, which
                // sets where numbering continues.
                EliminationVoucherData vData = elmnVchAccess.GetBottomEliminationVoucherByInstanceAndSort(sampleID, instanceID, firmCode, "M");

                // Exactly one row supplies the starting code; zero rows or several rows fall back
                // to "0", so numbering starts at 1.
                if (vData.Tables[0].Rows.Count == 1)
                    topVchCode = SYDAFENString.ToString(vData.Tables[0].Rows[0]["VoucherCode"]);
                else
                    topVchCode = "0";

                // Codes are assigned one after another. For example, a bottom code of "41" gives
                // 42, 43 and 44 for three rows. The rows of dt are changed in place, so the
                // caller's data object is altered before it is imported.
                endVouchID = SYDAFENString.ToInt(topVchCode) + 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["VoucherCode"] = SYDAFENString.ToString(endVouchID + i);
                }
                // The renumbered data is imported while the same access object is still open.
                return elmnVchAccess.BatchImportVoucherTemplateAsManualData(sampleID, instanceID, firmCode, data);
            }
        }
        #endregion



        #region  自定义方法

        #region 判别模板名称或模板编码是否唯一
        /// <summary>
        /// Reads the templates of the firm that match the code, then those that match the name, and
        /// compares the ID of the first match of each with voucherID. A match with a different ID
        /// throws the same-code error first, then the same-name error. The method returns true or
        /// throws; it never returns false.
        /// </summary>
        private bool JudgeVoucherTemplateIsOnlyByCodeOrName(string voucherID, string firmCode, string voucherCode, string voucherName)
        {
            VoucherTemplateData codeData = new VoucherTemplateData();
            VoucherTemplateData nameData = new VoucherTemplateData();

            using (VoucherTemplateAccess vchTemplateAccess = new VoucherTemplateAccess(GetAccConnStr()))
            {
                codeData = vchTemplateAccess.GetVoucherTemplateByVoucherNameOrCode(firmCode, voucherCode, "");
                nameData = vchTemplateAccess.GetVoucherTemplateByVoucherNameOrCode(firmCode, "", voucherName);

                DataTable codeDt = codeData.Tables["VoucherTemplate"];
                DataTable nameDt = nameData.Tables["VoucherTemplate"];
                if (codeDt.Rows.Count != 0 && SYDAFENString.ToString(codeDt.Rows[0]["VoucherID"]) != voucherID)
                {
                    CommonException ex = new CommonException();
                    ex.FindErrorByNumber(ERROR_VOUCHERTEMPLATE_SAMECODEEXCEPTION);
                    throw ex;
                }
                else if (nameDt.Rows.Count != 0 && SYDAFENString.ToString(nameDt.Rows[0]["VoucherID"]) != voucherID)
                {
                    CommonException ex = new CommonException();
                    ex.FindErrorByNumber(ERROR_VOUCHERTEMPLATE_SAMENAMEEXCEPTION);
                    throw ex;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when no template of this firm has the given name; unlike the combined
        /// check, it does not throw and excludes no ID.
        /// </summary>
        private bool JudgeVoucherTemplateIsOnlyByName(string firmCode, string voucherName)
        {
            VoucherTemplateData data = new VoucherTemplateData();

            using (VoucherTemplateAccess vchTemplateAccess = new VoucherTemplateAccess(GetAccConnStr()))
            {
                data = vchTemplateAccess.GetVoucherTemplateByVoucherNameOrCode(firmCode, "", voucherName);
                DataTable dt = data.Tables["VoucherTemplate"];
                if (dt.Rows.Count == 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Code-only counterpart of JudgeVoucherTemplateIsOnlyByName; it returns true when no
        /// template of the firm uses voucherCode.
        /// </summary>
        private bool JudgeVoucherTemplateIsOnlyByCode(string firmCode, string voucherCode)
        {
            VoucherTemplateData data = new VoucherTemplateData();

            using (VoucherTemplateAccess vchTemplateAccess = new VoucherTemplateAccess(GetAccConnStr()))
            {
                data = vchTemplateAccess.GetVoucherTemplateByVoucherNameOrCode(firmCode, voucherCode, "");
                DataTable dt = data.Tables["VoucherTemplate"];
                if (dt.Rows.Count == 0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// 导入数据前判断合并项目是否有未使用
        /// </summary>
        /// <param name="firmCode">单位编码</param>
        /// <param name="data">抵消分录数据</param>
        private bool JudgeConsolidateItemIsUnused(string firmCode, EliminationVoucherData data)
        {
            // This overload builds ConsolidateItemAccess from firmCode, while the overload below
            // uses the sample ID; otherwise the logic is the same.
            string[] list;
            using (ConsolidateItemAccess itemAccess = new ConsolidateItemAccess(firmCode, GetAccConnStr()))
            {
                list = itemAccess.GetItemList("2");
            }
            if (list.Length > 0)
            {
                string code = "";
                DataView dvwItem = data.Tables["EliminationVoucherItem"].DefaultView;
                // FindRows searches on the view's sort key, so the sort must be set to
                // ConsolidateItemCode before the lookups.
                dvwItem.Sort = "ConsolidateItemCode";
                for (int i = 0; i < list.Length; i++)
                {
                    code = list[i];
                    DataRowView[] dr = dvwItem.FindRows(code);
                    if (dr.Length > 0)
                        return false;
                }
                return true;
            }
            else
                return true;
        }

        /// <summary>
        /// Batch import uses this sample-based overload. It returns false as soon as any code in
        /// the item list appears in the ConsolidateItemCode column of the voucher item rows.
        /// </summary>
        private bool JudgeConsolidateItemIsUnused(int sampleID, EliminationVoucherData data)
        {
            string[] list;
            using (ConsolidateItemAccess itemAccess = new ConsolidateItemAccess(sampleID, GetAccConnStr()))
            {
                list = itemAccess.GetItemList("2");
            }
            // An empty list, or a list with no matching code, lets the import go on.
            if (list.Length > 0)
            {
                string code = "";
                DataView dvwItem = data.Tables["EliminationVoucherItem"].DefaultView;
                // Setting Sort here also changes the DefaultView of the caller's
                // EliminationVoucherItem table for any other code that reads it.
                dvwItem.Sort = "ConsolidateItemCode";
                for (int i = 0; i < list.Length; i++)
                {
                    code = list[i];
                    DataRowView[] dr = dvwItem.FindRows(code);
                    if (dr.Length > 0)
                        return false;
                }
                return true;
            }
            else
                return true;
        }

        #endregion
        #endregion

    }
}
