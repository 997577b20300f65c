/*
 * Serves the customer pyramid page: Load only returns OK. Showing copies the model OID, the trade
 * date range and the CusConi value from task into TaskResult unchanged.
 */
using log4net;

using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.BF;

using SelsaRo.U8.CRM.BF.Customer;

using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.Customer;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
	/// 客户金字塔页面流程控制类 
	/// </summary>
    public class CusPyramidController:ControllerBase
    {
        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        private static readonly ILog log = LogManager.GetLogger(typeof(CusPyramidController));

        public CusPyramidController()
        {
        }

        /// <summary>
		/// 流程的任务，负责生成打开窗体时调用。
		/// </summary>
		/// <returns></returns>
		[Task("Load")]
        public string Load()
        {
            return "OK";
        }

        /// <summary>
		/// 流程的任务，负责金字塔页面加载时调用。
		/// </summary>
		/// <returns></returns>
		[Task("Showing")]
        protected string Showing()
		{
			// Each value is cast to string, so a non-string value under any of these keys throws,
			// and nothing here catches it.
			TaskResult.Add("ModelOID", (string)task["ModelOID"]);

			TaskResult.Add("TradeDateStart", (string)task["TradeDateStart"]);

			TaskResult.Add("TradeDateEnd", (string)task["TradeDateEnd"]);

			TaskResult.Add("CusConi", (string)task["CusConi"]);

			return "OK";
		}
    }
}
