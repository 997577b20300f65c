/*
 * Read-only facade over firm master data. Each method opens a FirmAccess for the base connection
 * string, returns its FirmData and disposes it through a using block. The methods differ only in
 * which access query they call: one firm by code, all firms, all firms including sealed ones, or a
 * list of codes.
 */
using System.Data;

using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

using SELSARO.SYDAFEN.Common.Data;


namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 业务门面FirmSystem类
    /// </summary>
    public class FirmSystem : SystemBase
    {
        public FirmSystem(string AccConnStr) : base(AccConnStr)
        {
        }
        #region 读取单位主管理的单位信息：正常状态且非封存
        /// <summary>
        /// 读取由编码指定的单位主数据记录,为报表取数的特殊方法（不含封存单位）
        /// </summary>
        /// <param name="cComCode">单位编码</param>
        /// <returns>DataSet 包含符号条件的企业记录</returns>
        public FirmData GetFirmByCode(string cComCode)
        {
            using(FirmAccess fa = new FirmAccess(GetAccConnStr()))
            {
                // cComCode is forwarded without a check; per the summary, this lookup serves
                // report data fetching and leaves out sealed firms.
                return fa.GetFirmByCode(cComCode);
            }
        }
        #endregion
        #region 读取单位主管理的单位信息：正常状态且非封存
        /// <summary>
        /// 读取所有的单位主数据记录
        /// </summary>
        /// <returns>DataSet 包含符号条件的单位记录</returns>
        public FirmData GetAllFirms()
        {
            using(FirmAccess fa = new FirmAccess(GetAccConnStr()))
            {
                return fa.GetAllFirms();
            }
        }
        #endregion

        #region 读取单位主管理的单位信息：包括封存的单位
        /// <summary>
        /// 读取所有的单位主数据记录
        /// </summary>
        /// <returns>DataSet 包含符号条件的单位记录</returns>
        public FirmData GetAllFirmsIncludeSealed()
        {
            using(FirmAccess fa = new FirmAccess(GetAccConnStr()))
            {
                return fa.GetAllFirmsIncludeSealed();
            }
        }
        #endregion

        #region 读取代码为code的一组单位信息
        /// <summary>
        /// 读取单位的主数据记录
        /// </summary>
        /// <param name="codeList">企业代码列表</param>
        /// <returns>DataSet 包含的单位记录</returns>
        public FirmData GetFirmsByCodeList(string codeList)
        {
            using (FirmAccess fa = new FirmAccess(GetAccConnStr()))
            {
                // codeList is passed as one string; its separator format is set by the access
                // layer and is not checked here.
                return fa.GetFirmsByCodeList(codeList);
            }
        }
        #endregion

    }
}
