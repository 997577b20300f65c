/*
 * Manages extraction-mode settings per firm and per user through FetchParameterAccess, opening and
 * disposing one access object per call with the base class connection string. The constructor
 * reads the lines-per-page system parameter once and keeps it for the paged list, so every page
 * request made through the same instance uses that value. The other methods forward their
 * arguments and return the access layer's result unchanged.
 */
namespace SELSARO.SYDAFEN.BusinessFacade
{
	#region using
	using System.Data.SqlClient;
	using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.DataAccess;
    #endregion
    /// <summary>
    /// FetchParameterSystem 的摘要说明。
    /// </summary>
    public class FetchParameterSystem : SystemBase
	{
        /// <summary>
        /// Page size cached at construction; only the paged GetFetchParameterListByUserCode reads
        /// it.
        /// </summary>
        int nLineNumPerPage;
        /// <summary>
		/// 初始化一个新的实例。
		/// </summary>
		/// <param name="AccConnStr">账套数据库连结</param>
        public FetchParameterSystem(string AccConnStr)
            : base(AccConnStr)
        {
            //获取系统参数判断每页行数
            SYDAFENSysParaSystem system = new SYDAFENSysParaSystem(GetAccConnStr());
            // Read here only once, so an instance that is already built keeps this value for its
            // whole lifetime.
            nLineNumPerPage = system.LineNumPerPage;
        }
        /// <summary>
        /// 通过用户编码得到该用户所在集团汇总的提取方式设置情况
        /// </summary>
        /// <param name="strUserCode">用户编码</param>
        /// <param name="isAdmin">是否系统管理员</param>
        /// <returns>包含jtfs提取方式和ybt原表表号的FetchParameterData</returns>
        public FetchParameterData GetFetchParameterListByUserCode(string strUserCode, string isAdmin)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                // isAdmin is a string and is forwarded without parsing; the unpaged overload
                // returns whatever the access layer selects for the user.
                return access.GetFetchParameterListByUserCode(strUserCode, isAdmin);
            }
        }
        /// <summary>
        /// 通过用户编码得到该用户所在集团汇总的提取方式设置情况(分页)
        /// </summary>
        /// <param name="strUserCode">用户编码</param>
        /// <param name="isAdmin">是否系统管理员</param>
        /// <returns>包含jtfs提取方式和ybt原表表号的FetchParameterData</returns>
        public FetchParameterData GetFetchParameterListByUserCode(string strUserCode, string isAdmin, ref int RowCount, int pageNo)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                // Unlike ConsolidateInstanceSystem, no start row is computed here: the raw pageNo
                // and the cached page size both go to the access layer, which can also fill
                // RowCount through the ref parameter.
                return access.GetFetchParameterListByUserCode(strUserCode, isAdmin, ref RowCount, pageNo, nLineNumPerPage);
            }
        }
        /// <summary>
        ///根据机构编码得到jtfs提取方式信息
        /// </summary>
        /// <param name="strFirmCode">机构编码</param>
        /// <returns>jtfs提取方式的DataSet</returns>
        public FetchParameterData GetFetchParameterByFirmCode(string strFirmCode)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                // Lookup by firm code; the lookup by ID below works the same way but takes its ID
                // as a string.
                return access.GetFetchParameterByFirmCode(strFirmCode);
            }
        }
        /// <summary>
        ///根据ID得到jtfs提取方式信息
        /// </summary>
        /// <param name="strFetchParameterID">提取方式设置信息ID</param>
        /// <returns>jtfs提取方式的DataSet</returns>
        public FetchParameterData GetFetchParameterByID(string strFetchParameterID)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                return access.GetFetchParameterByID(strFetchParameterID);
            }
        }
        /// <summary>
        /// 用户提交提取方式设置
        /// </summary>
        /// <param name="fetchParameterData">提取方式设置信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool CreateFetchParameter(FetchParameterData fetchParameterData)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                // Create and update both hand the whole FetchParameterData to the access layer and
                // return its success flag without further checks.
                return access.CreateFetchParameter(fetchParameterData);
            }
        }
        /// <summary>
        /// 用户修改选择后的JTFS提取方式
        /// </summary>
        /// <param name="fetchParameterData">提取方式设置信息</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool UpdateFetchParameter(FetchParameterData fetchParameterData)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                return access.UpdateFetchParameter(fetchParameterData);
            }
        }
        /// <summary>
        /// 删除指定的jtfs提取方式对应信息
        /// </summary>
        /// <param name="intFetchParameterID">提取方式设置信息ID</param>
        /// <returns>成功返回true，否则返回false</returns>
        public bool DeleteFetchParameter(int intFetchParameterID)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                // Deletion takes an integer ID, while the lookup by ID above takes a string.
                return access.DeleteFetchParameterByID(intFetchParameterID);
            }
        }
        /// <summary>
        /// 判断指定单位是否已经设置过提取方式
        /// </summary>
        /// <param name="strFirmCode">单位编号</param>
        /// <returns>设置返回true，未设置返回false</returns>
        public bool IsFetchParameterDefined(string strFirmCode)
        {
            using (FetchParameterAccess access = new FetchParameterAccess(GetAccConnStr()))
            {
                // Returns the access layer's answer for the firm code; nothing is cached, so each
                // call opens a new access object.
                return access.IsFetchParameterDefined(strFirmCode);
            }
        }
    }//End of FetchParameterSystem

}
