/*
 * Base class for web services that gives session key names as constants, plus helpers to read and
 * write string values in the service's session.
 */
using System;
using System.Web.UI;
using System.Web.Services;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Util;
//状态服务
using SELSARO.SYDAFEN.Common.Resources;
using System.Resources;

namespace SELSARO.SYDAFEN.Web.common
{
	/// <summary>
	/// WebService的摘要说明。
	/// </summary>
    public class WebServiceBase : System.Web.Services.WebService
    {
        /// <summary>
        /// 会话变量关键字 - 帐套连接字符串
        /// </summary>
        public static readonly string SESSION_ACCCONNSTR = "CR_AccConnStr";

        /// <summary>
        /// 会话变量关键字 - 用户编码
        /// </summary>
        public static readonly string SESSION_USERCODE = "CR_UserCode";

        // Session值：监管页面传入的参数
        public static readonly string SESSION_REGULATE_SAMPLEID = "CR_Regulate_SampleId";
        public static readonly string SESSION_REGULATE_FIRMNAME = "CR_Regulate_FirmName";
        public static readonly string SESSION_REGULATE_FIRMCODE = "CR_Regulate_FirmCode";
        public static readonly string SESSION_REGULATE_DURING = "CR_Regulate_During";

        // Session值：监管投管层投管关系页面的相关变量
        public static readonly string SESSION_INVESTMANAGE_SAMPLEID = "CR_InvestMangage_SampleId";
        public static readonly string SESSION_INVESTMANAGE_SELFFIRMNAME = "CR_InvestMangage_SeflFirmName";
        public static readonly string SESSION_INVESTMANAGE_SELFFIRMCODE = "CR_InvestMangage_SeflFirmCode";
        public static readonly string SESSION_INVESTMANAGE_OTHERFIRMNAME = "CR_InvestMangage_OtherFirmName";
        public static readonly string SESSION_INVESTMANAGE_OTHERFIRMCODE = "CR_InvestMangage_OtherFirmCode";

        public WebServiceBase()
        {
        }

        /// <summary>
        /// Returns "" when the key is absent or when the stored object's type name does not contain
        /// "String"; for example, a stored int 5 gives "".
        /// </summary>
        public string GetSessionStringValue(string key)
        {
            string strKey = key;
            if (Session[strKey] == null)
            {
                return "";
            }
            else if (Session[strKey].GetType().ToString().IndexOf("String") >= 0)
            {
                return (string)Session[strKey];
            }

            return "";
        }

        /// <summary>
        /// Stores the value as it is under the given key, replacing any earlier value.
        /// </summary>
        public void SetSessionStringValue(string key, string keyValue)
        {
            string strKey = key;
            Session[strKey] = keyValue;
        }

    }
}
