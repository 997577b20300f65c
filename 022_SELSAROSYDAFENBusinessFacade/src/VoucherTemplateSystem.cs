/*
 * Wraps access to adjustment voucher templates. Each method first checks its arguments with
 * ApplicationAssert.CheckCondition, using resource error texts. Reads then open a
 * VoucherTemplateAccess in a using block and return its VoucherTemplateData. Insert, update,
 * delete and batch import are handed to a new VoucherTemplate rules object. The page size used for
 * paged lists is read once, in the constructor.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
    using BusinessRules;
    using Common.Data;
    using Common.Resources;
    using Common.Util;
    using DataAccess;
    using System;
    using System.Resources;
    using SELSARO.SYDAFEN.SystemFramework;
    using SELSARO.SYDAFEN.SystemFramework.UserException;




    /// <summary>
    /// VoucherTemplateSystem 的摘要说明。
    /// </summary>
    public class VoucherTemplateSystem : SystemBase
    {
        /// <summary>
        /// Error texts for the argument checks come from the shared SYDAFEN resource manager.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Error number passed to CommonException.FindErrorByNumber when an integer check fails.
        /// </summary>
        private const long AbnormalError = 3000;
        private int nLineNumPerPage;
        /// <summary>
        /// The page size is read from the system settings when the object is built, so a later
        /// change to that setting does not reach this instance.
        /// </summary>
        public VoucherTemplateSystem(string AccConnStr)
            : base(AccConnStr)
        {
            SYDAFENSysParaSystem sydafenSystem = new SYDAFENSysParaSystem(this.GetAccConnStr());
            nLineNumPerPage = sydafenSystem.LineNumPerPage;
        }

        /// <summary>
        /// 根据凭证ID查询调整模板数据（包含模板头和模板行项目数据）
        /// </summary>
        public SYDAFEN.Common.Data.VoucherTemplateData GetVoucherTemplateByVoucherID(int voucherID, string firmCode)
        {
            // A voucher ID of zero or below fails before any database access.
            ApplicationAssert.CheckCondition(voucherID > 0, resMgr.GetString("Error.VoucherIDIsNullError"), ApplicationAssert.LineNumber);
            // Only the empty string is rejected here, so a null firmCode passes this check.
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            //'检查voucherID是否是数值型
            bool flag = SYDAFENString.IsInt(SYDAFENString.ToString(voucherID));
            SYDAFEN.Common.Data.VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            // The integer check runs on the text of an int, so the CommonException branch is
            // reached only if SYDAFENString.IsInt rejects that text.
            if (flag)
            {
                using (VoucherTemplateAccess voucherTemplateAccess = new VoucherTemplateAccess(this.GetAccConnStr()))
                {
                    voucherTemplateData = voucherTemplateAccess.GetVoucherTemplateByVoucherID(voucherID, firmCode);
                }
            }
            else
            {
                CommonException ex = new CommonException();
                ex.FindErrorByNumber(AbnormalError);
                throw ex;
            }
            return voucherTemplateData;
        }

        /// <summary>
        /// 根据对应分录IDList建议查询调整模板数据(包含模板头数据和模板行项目数据)
        /// </summary>
        public SYDAFEN.Common.Data.VoucherTemplateData GetVoucherTemplateByVoucherIDList(string voucherIDList, string sampleID)
        {
            // voucherIDList is not checked and goes to the access layer as given.
            ApplicationAssert.CheckCondition(sampleID != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            SYDAFEN.Common.Data.VoucherTemplateData voucherTemplateData = new VoucherTemplateData();

            using (VoucherTemplateAccess voucherTemplateAccess = new VoucherTemplateAccess(this.GetAccConnStr()))
            {
                voucherTemplateData = voucherTemplateAccess.GetVoucherTemplateByVoucherIDList(voucherIDList, sampleID);
            }

            return voucherTemplateData;
        }

        /// <summary>
        /// 查询调整模板列表（模板头数据）
        /// </summary>
        public SYDAFEN.Common.Data.VoucherTemplateData GetVoucherTemplateList(string firmCode, ref int RowCount, int pageNo)
        {
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            //'检查pageNo是否是数值型
            bool flag = SYDAFENString.IsInt(SYDAFENString.ToString(pageNo));
            SYDAFEN.Common.Data.VoucherTemplateData voucherTemplateData = new VoucherTemplateData();
            if (flag)
            {
                using (VoucherTemplateAccess voucherTemplateAccess = new VoucherTemplateAccess(this.GetAccConnStr()))
                {
                    // RowCount is passed on by reference together with the page size read in the
                    // constructor, so the access call can set it for the caller.
                    voucherTemplateData = voucherTemplateAccess.GetVoucherTemplateList(firmCode, ref RowCount, pageNo, this.nLineNumPerPage);
                }
            }
            else
            {
                CommonException ex = new CommonException();
                ex.FindErrorByNumber(AbnormalError);
                throw ex;
            }
            return voucherTemplateData;
        }

        /// <summary>
        ///  查询全部调整模板列表（模板头数据）
        /// </summary>
        public SYDAFEN.Common.Data.VoucherTemplateData GetAllVoucherTemplateList(string firmCode)
        {
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            SYDAFEN.Common.Data.VoucherTemplateData voucherTemplateData = new VoucherTemplateData();

            using (VoucherTemplateAccess voucherTemplateAccess = new VoucherTemplateAccess(this.GetAccConnStr()))
            {
                voucherTemplateData = voucherTemplateAccess.GetAllVoucherTemplateList(firmCode);
            }
            return voucherTemplateData;
        }

        /// <summary>
        /// Looks templates up by a numeric sample ID instead of a firm code.
        /// </summary>
        public SYDAFEN.Common.Data.VoucherTemplateData GetAllVoucherTemplateList(int sampleID)
        {
            // The call goes ahead only when sampleID is not 0; a zero value fails this check.
            ApplicationAssert.CheckCondition(sampleID != 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
            SYDAFEN.Common.Data.VoucherTemplateData voucherTemplateData = new VoucherTemplateData();

            using (VoucherTemplateAccess voucherTemplateAccess = new VoucherTemplateAccess(this.GetAccConnStr()))
            {
                voucherTemplateData = voucherTemplateAccess.GetAllVoucherTemplateList(sampleID);
            }
            return voucherTemplateData;
        }

        /// <summary>
        /// 查询允许使用的调整模板MoldID（当前方案ID允许使用的调整模板ID ）
        /// </summary>
        public SYDAFEN.Common.Data.VoucherTemplateData GetAllCanUsedVoucherTemplate(string sampleID)
        {
            // Only the empty string is rejected for the string sampleID.
            ApplicationAssert.CheckCondition(sampleID != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            SYDAFEN.Common.Data.VoucherTemplateData voucherTemplateData = new VoucherTemplateData();

            using (VoucherTemplateAccess voucherTemplateAccess = new VoucherTemplateAccess(this.GetAccConnStr()))
            {
                voucherTemplateData = voucherTemplateAccess.GetAllCanUsedVoucherTemplate(sampleID);
            }
            return voucherTemplateData;
        }

        /// <summary>
        /// 模板录入
        /// </summary>
        public bool InsertSingleVoucherTemplate(string firmCode, SYDAFEN.Common.Data.VoucherTemplateData data)
        {
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);
            // Both checks run before the rules object is created, so a failed check creates no
            // VoucherTemplate.
            VoucherTemplate voucherTemplate = new VoucherTemplate(this.GetAccConnStr());
            return voucherTemplate.InsertSingleVoucherTemplate(firmCode, data);
        }

        /// <summary>
        /// 修改模板
        /// </summary>
        public bool UpdateSingleVoucherTemplate(string firmCode, SYDAFEN.Common.Data.VoucherTemplateData data)
        {
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);
            VoucherTemplate voucherTemplate = new VoucherTemplate(this.GetAccConnStr());
            return voucherTemplate.UpdateSingleVoucherTemplate(firmCode, data);
        }

        /// <summary>
        /// 删除模板
        /// </summary>
        public bool DeleteSingleVoucherTemplate(string firmCode, int voucherID, String timeStamp)
        {
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            // Only the firm code and a positive voucher ID are checked. timeStamp is passed on as
            // given.
            ApplicationAssert.CheckCondition(voucherID > 0, resMgr.GetString("Error.InstanceIDIsNullError"), ApplicationAssert.LineNumber);
            VoucherTemplate voucherTemplate = new VoucherTemplate(this.GetAccConnStr());
            return voucherTemplate.DeleteSingleVoucherTemplate(firmCode, voucherID, timeStamp);
        }

        /// <summary>
        ///  批量导入抵销分录
        /// </summary>
        public bool BatchImportVoucherTemplateAsManualData(int sampleID, int instanceID, string firmCode,
            SYDAFEN.Common.Data.EliminationVoucherData data)
        {
            // sampleID and instanceID are not checked here. Only the firm code and the data set
            // are checked before the import is handed on.
            ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);
            VoucherTemplate voucherTemplate = new VoucherTemplate(this.GetAccConnStr());
            return voucherTemplate.BatchImportVoucherTemplateAsManualData(sampleID, instanceID, firmCode, data);
        }
    }
}
