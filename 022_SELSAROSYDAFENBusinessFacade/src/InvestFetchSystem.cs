/*
 * Checks and forwards investment recovery requests for a single sample. Each public method first
 * checks that the sample ID is positive with ApplicationAssert, using a localized message. It then
 * tests the ID's text form with SYDAFENString.IsInt. On success it reads through InvestFetchAccess
 * or writes through InvestFetch. When IsInt reports false, it throws a CommonException prepared
 * from AbnormalError.
 */
using System.Text;
using System.Resources;

using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 投资回收相关业务逻辑类
    /// </summary>
    public class InvestFetchSystem : SystemBase
    {
        /// <summary>
        /// 系统异常编号
        /// </summary>
        private const long AbnormalError = 3000;

        /// <summary>
        /// 资源文件
        /// </summary> 
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="AccConnStr">连接字符串</param>
        public InvestFetchSystem(string AccConnStr)
            : base(AccConnStr)
        {
        }

        /// <summary>
        /// 根据案例ID查询当前案例投资回收数据(包含投资回收科目表中关键字段)
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <returns>投资回收数据</returns>
        public InvestFetchData GetInvestFetchAndConItemDataBySampleID(int sampleID)
        {
            // The message comes from key Error.SampleIDIsNullError in the shared resource manager
            // held in resMgr; the condition rejects 0 and negative IDs.
            ApplicationAssert.CheckCondition(sampleID > 0,
                                             resMgr.GetString("Error.SampleIDIsNullError"),
                                             ApplicationAssert.LineNumber);

            // The int is turned into text and checked as an integer; for an int that has passed
            // the check above this is expected to be true, so the exception branch below only runs
            // if SYDAFENString rejects it.
            bool isNum = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));

            InvestFetchData data = new InvestFetchData();

            if (isNum)
            {
                // The access object is disposed when the using block ends, after the query result
                // has been taken for return.
                using (InvestFetchAccess investFetchAccess = new InvestFetchAccess(GetAccConnStr()))
                {
                    data = investFetchAccess.GetInvestFetchAndConItemDataBySampleID(sampleID);
                    return data;
                }
            }
            else
            {
                // FindErrorByNumber fills in the exception from the code in AbnormalError before
                // it is thrown, so callers receive that numbered error instead of an empty result.
                CommonException ce = new CommonException();
                ce.FindErrorByNumber(AbnormalError);
                throw ce;
            }
        }

        /// <summary>
        /// 根据案例ID查询当前案例已定义好的投资回收数据(不包含投资回收本项以及其科目表)
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <returns>投资回收数据</returns>
        public InvestFetchData GetHasDefinedInvestFetchDataBySampleID(int sampleID)
        {
            // Same guard and IsInt test as the method above; only the InvestFetchAccess query
            // differs.
            ApplicationAssert.CheckCondition(sampleID > 0,
                                             resMgr.GetString("Error.SampleIDIsNullError"),
                                             ApplicationAssert.LineNumber);

            bool isNum = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));

            InvestFetchData data = new InvestFetchData();

            if (isNum)
            {
                using (InvestFetchAccess investFetchAccess = new InvestFetchAccess(GetAccConnStr()))
                {
                    data = investFetchAccess.GetHasDefinedInvestFetchDataBySampleID(sampleID);
                    return data;
                }
            }
            else
            {
                CommonException ce = new CommonException();
                ce.FindErrorByNumber(AbnormalError);
                throw ce;
            }
        }

        /// <summary>
        /// 编辑生成案例投资回收参数
        /// </summary>
        /// <param name="sampleID">案例ID</param>
        /// <param name="data">投资回收参数数据</param>
        /// <returns>编辑成功则返回true,否则返回false</returns>
        public bool UpdateSampleInvestFetchData(int sampleID, InvestFetchData data)
        {
            ApplicationAssert.CheckCondition(sampleID > 0,
                                             resMgr.GetString("Error.SampleIDIsNullError"),
                                             ApplicationAssert.LineNumber);

            bool isNum = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));

            if (isNum)
            {
                InvestFetch investFetch = new InvestFetch(GetAccConnStr());
                // isNum is reused to carry the update result, so the method returns the boolean
                // from InvestFetch.UpdateSampleInvestFetchData; data is forwarded without a null
                // check here.
                isNum = investFetch.UpdateSampleInvestFetchData(sampleID, data);
            }
            else
            {
                CommonException ce = new CommonException();
                ce.FindErrorByNumber(AbnormalError);
                throw ce;
            }

            return isNum;
        }
    }//class
}
