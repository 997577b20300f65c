/*
 * Returns the fetch log as XML, reading it through a new FetchLogAccess built from the login data
 * on each call.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 数据抽取日志的外观类 。
    /// </summary>
    public class FetchLogFacade:FacadeBase
	{
		public FetchLogFacade(LoginData objLogin):base(objLogin)
		{
		}

        /// <summary>
        /// 获取数据抽取日志
        /// </summary>
        /// <returns></returns>
        public string GetFetchLogXml()
        {
            FetchLogAccess access = new FetchLogAccess(GetLoginData(), null);
            return access.GetFetchLogs().GetXml();
        }
	}
}
