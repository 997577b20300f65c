/*
 * Gives callers the budget account's exchange rate list and data, saves rate list changes, and
 * looks up a currency's decimal places. Each method builds its own ExchangeRateAccess from the
 * login data, so no state is kept between calls.
 */
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 汇率外观类 
    /// </summary>
    public class ExchangeRateFacade : FacadeBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="objLogin">登陆信息数据对象</param>
        public ExchangeRateFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// 得到预算账套汇率列表
        /// </summary>
        /// <returns></returns>
        public string GetRateList()
        {
            Access.ExchangeRateAccess access = new Access.ExchangeRateAccess(GetLoginData(), null);
            return access.GetRateList();
        }


        /// <summary>
        /// 获取汇率数据信息
        /// </summary>
        /// <returns></returns>
        public ExchangeRateData GetRateData()
        {
            Access.ExchangeRateAccess access = new Access.ExchangeRateAccess(GetLoginData(), null);
            return access.GetRateData();
        }

        /// <summary>
        /// 更新汇率列表
        /// </summary>
        /// <param name="updateXml"></param>
        public string UpdateRateList(string updateXml)
        {
            Access.ExchangeRateAccess access = new Access.ExchangeRateAccess(GetLoginData(), null);
            access.UpdateRateList(updateXml);
            // The access object's ShareString after the update is returned as the result text.
            return access.ShareString;
        }

        /// <summary>
        /// 根据外币币名得到该币的小数位数
        /// </summary>
        /// <param name="sFcName">外币币名</param>
        /// <returns>该外币币名对应的币的小数位数</returns>
        public string GetCurrencyPrecision(string sFcName)
        {
            try
            {
                // This is the only method here that disposes its access object, through using.
                using (Access.ExchangeRateAccess access = new Access.ExchangeRateAccess(GetLoginData(), null))
                {
                    return access.GetCurrencyPrecision(sFcName).ToString();
                }
            }
            catch
            {
            }
            // Any exception during the lookup is swallowed and "-1" is returned in its place; on
            // success the precision is returned as its string form.
            return "-1";
        }
    }
}
