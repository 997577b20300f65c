/*
 * Serves sample setup records. Reads go through SampleAttribAccess in using blocks. Create,
 * update, delete, cease and employ go through SampleAttrib, and clearing an in-use sample goes
 * through SampleEdit. The page size for list queries is read once from SYDAFENSysParaSystem in the
 * constructor and kept in nLineNumPerPage, so a later change to that parameter reaches only
 * instances built afterwards. Guards differ by method: some check arguments with ApplicationAssert
 * and resource messages, DeleteSampleAttrib returns false instead, and the firm-code queries pass
 * their code through unchecked.
 */
using System.Text;
using System.Resources;

using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// 案例设置相关业务逻辑类
	/// </summary>
    public class SampleAttribSystem : SystemBase
    {
        /// <summary>
        /// 记录集每页显示数目
        /// </summary>
        private int nLineNumPerPage;

        /// <summary>
        /// 资源管理器
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AccConnStr">连接字符串</param>
        public SampleAttribSystem(string AccConnStr)
            : base(AccConnStr)
        {
            // Runs on every construction, before any method can use the page size;
            // GetSampleAttribList is the only method here that reads nLineNumPerPage.
            SYDAFENSysParaSystem hsps = new SYDAFENSysParaSystem(GetAccConnStr());
            nLineNumPerPage = hsps.LineNumPerPage;
        }

        /// <summary>
        /// 取得案例数据根据ID
        /// </summary>
        /// <param name="SampleAttribID">案例ID</param>
        /// <returns>案例数据</returns>
        public SampleAttribData GetSampleAttribByID(int SampleAttribID)
        {
            // Zero passes this check (>= 0), while SampleCease, SampleEmploy and DeleteUsedSample
            // require a positive ID, so a sample with ID 0 can be read but not ceased, employed or
            // cleared through this class.
            ApplicationAssert.CheckCondition(SampleAttribID >= 0, resMgr.GetString("Error.SampleAttribIDError"), ApplicationAssert.LineNumber);

            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                return access.LoadSampleAttribByID(SampleAttribID);
            }
        }

        /// <summary>
        /// 新建案例
        /// </summary>
        /// <param name="data">案例设置信息</param>
        /// <returns></returns>
        public bool CreateSampleAttrib(SampleAttribData data)
        {
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.SampleContentError"), ApplicationAssert.LineNumber);

            SampleAttrib obj = new SampleAttrib(GetAccConnStr());
            obj.Insert(data);

            // The value returned is a fixed true, reached once Insert has come back without an
            // exception.
            return true;
        }

        /// <summary>
        /// 保存案例
        /// </summary>
        /// <param name="data">案例设置信息</param>
        /// <returns></returns>
        public bool UpdateSampleAttrib(SampleAttribData data)
        {
            ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.SampleContentError"), ApplicationAssert.LineNumber);

            SampleAttrib obj = new SampleAttrib(GetAccConnStr());
            // Unlike CreateSampleAttrib, this returns the boolean that SampleAttrib.Update
            // produces.
            return obj.Update(data);
        }

        /// <summary>
        /// 删除案例
        /// </summary>
        /// <param name="sampleAttribID">案例ID</param>
        /// <param name="sampleAttribStamp">案例Stamp</param>
        /// <returns></returns>
        public bool DeleteSampleAttrib(int sampleAttribID, string sampleAttribStamp)
        {
            // Bad input here yields false rather than an assertion: an ID of 0 or less, or a null
            // or empty stamp, returns before any SampleAttrib is built.
            if (sampleAttribID <= 0)
                return false;

            if (sampleAttribStamp == null || "" == sampleAttribStamp)
                return false;

            SampleAttrib obj = new SampleAttrib(GetAccConnStr());
            // The stamp travels with the ID; how it is matched against the stored row is decided
            // in SampleAttrib.Delete.
            return obj.Delete(sampleAttribID, sampleAttribStamp);
        }

        /// <summary>
        /// 按条件模糊查询案例数据
        /// </summary>
        /// <param name="FirmCode">公司代码</param>
        /// <param name="RowCount">行数</param>
        /// <param name="pageNo">可有分页参数</param>
        /// <returns>案例数据</returns>
        public SampleAttribData GetSampleAttribList(string FirmCode, ref int RowCount, int pageNo)
        {
            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                // RowCount is passed by reference so the access layer can set the total count for
                // paging, while pageNo and the configured page size choose which rows come back.
                return access.LoadSampleAttribList(FirmCode, ref RowCount, pageNo, nLineNumPerPage);
            }
        }

        /// <summary>
        /// 案例停用
        /// </summary>
        /// <param name="SampleAttribID">案例ID</param>
        /// <param name="SampleStamp">案例Stamp</param>
        public void SampleCease(int SampleAttribID, string SampleStamp)
        {
            ApplicationAssert.CheckCondition(SampleAttribID > 0, resMgr.GetString("Error.SampleAttribIDError"), ApplicationAssert.LineNumber);           

            SampleAttrib obj = new SampleAttrib(GetAccConnStr());
            // Only the ID is checked; the stamp is forwarded even when null or empty, unlike in
            // DeleteSampleAttrib.
            obj.Cease(SampleAttribID, SampleStamp);
        }

        /// <summary>
        /// 案例启用
        /// </summary>
        /// <param name="SampleAttribID">案例ID</param>
        /// <param name="SampleStamp">案例Stamp</param>
        public void SampleEmploy(int SampleAttribID, string SampleStamp)
        {
            ApplicationAssert.CheckCondition(SampleAttribID > 0, resMgr.GetString("Error.SampleAttribIDError"), ApplicationAssert.LineNumber);

            SampleAttrib obj = new SampleAttrib(GetAccConnStr());
            obj.Employ(SampleAttribID, SampleStamp);
        }


        /// <summary>
        /// 取得公司ID(公司代码)下已经被启用的案例(编辑)
        /// </summary>
        /// <param name="FirmCode">公司代码</param>
        /// <returns>已被启用的案例</returns>
        public SampleAttribData GetUsedSampleByFirmID(string FirmCode)
        {
            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                return access.GetUsedSampleByFirmID(FirmCode);
            }

        }

        /// <summary>
        /// 将被启用的案例置为未被启用
        /// </summary>
        /// <param name="SampleAttribID">案例ID</param>
        /// <param name="SampleStamp">案例Stamp</param>
        public void DeleteUsedSample(int SampleAttribID, string SampleStamp)
        {
            ApplicationAssert.CheckCondition(SampleAttribID > 0, resMgr.GetString("Error.SampleAttribIDError"), ApplicationAssert.LineNumber);

            SampleEdit obj = new SampleEdit(GetAccConnStr());
            // This goes through SampleEdit rather than SampleAttrib, behind the same positive-ID
            // guard as cease and employ.
            obj.DeleteUsedSample(SampleAttribID, SampleStamp);
        }

        /// <summary>
        /// 取得公司ID(公司代码)下可以被启用的案例(编辑)
        /// </summary>
        /// <param name="FirmCode">公司代码</param>
        /// <returns>可以被启用的案例</returns>
        public SampleAttribData GetCanUsedSampleByFirmID(string FirmCode)
        {
            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                return access.GetCanUsedSampleByFirmID(FirmCode);
            }
        }

        /// <summary>
        /// 取得当前公司下司可合并的案例
        /// </summary>
        /// <param name="FirmCode">公司代码</param>
        /// <returns>可合并的案例</returns>
        public SampleAttribData GetCanConsolidationSampleByFirmID(string FirmCode)
        {
            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                return access.GetCanConsolidationSampleList(FirmCode);
            }

        }

        /// <summary>
        /// 取得所有可以合并的公司合并数据集
        /// </summary>
        /// <returns>所有公司中可合并的案例</returns>
        public SampleAttribData GetAllCanConsolidationSample()
        {
            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                return access.GetAllCanConsolidationSampleList();
            }

        }

        /// <summary>
        /// 取得所有公司中未被使用的案例
        /// </summary>
        /// <returns>可启用的所有公司案例</returns>
        public SampleAttribData GetAllCanUsedSample()
        {
            using (SampleAttribAccess access = new SampleAttribAccess(GetAccConnStr()))
            {
                return access.GetAllCanUsedSample();
            }
        }

        /// <summary>
        /// 返回案例状态
        /// </summary>
        /// <param name="sampleID">sampleID</param>
        /// <param name="hypoFirmCode">hypoFirmCode</param>
        /// <returns>案例状态</returns>
        public string GetSampleState(string sampleID, out string hypoFirmCode)
        {
            SampleAttribData sad = new SampleAttribData();
            using (SampleAttribAccess sa = new SampleAttribAccess(GetAccConnStr()))
            {
                // A non-numeric ID is converted by SYDAFENString.ToInt, so the outcome depends on how
                // that helper handles bad input.
                sad = sa.LoadSampleAttribByID(SYDAFENString.ToInt(sampleID));
            }

            // hypoFirmCode is set before the row check so that the out parameter is assigned on
            // both paths; when no sample matches, both it and the return value are null.
            hypoFirmCode = null;
            if (sad.Tables[0].Rows.Count > 0)
            {
                hypoFirmCode = SYDAFENString.ToString(sad.Tables[0].Rows[0]["FirmCode"]);
                // Only the first row of the first table is read: its FirmCode goes to
                // hypoFirmCode, and its Apply column, converted to text, is returned as the state.
                return SYDAFENString.ToString(sad.Tables[0].Rows[0]["Apply"]).ToString();
            }
            else
                return null;
        }

    }
}
