/*
 * Serves the pyramid-history view. Load takes a customer code, model id, trade date range and
 * MonOr value from the task, asks the CusValueBF facade for the customer's trend as an XML string,
 * and stores it in the task result under PyramidXML. Facade warnings and thrown exceptions become
 * task-result messages through ResourceConvert, and Load returns "OK" on every path.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using log4net;
using SelsaRo.U8.CRM.BF.CusValue;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.CusValue;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.Framework.UIP.Model;
namespace SelsaRo.U8.CRM.UIP.Controller
{
	public class CusPyramidHistoryController : ControllerBase
    {
        private static readonly ILog  log = LogManager.GetLogger(typeof(CusPyramidShowController)) ;
        public CusPyramidHistoryController()
        { }
        /// <summary>
        /// 获取客户金字塔的历史记录
        /// </summary>
        /// <returns>返回历史记录</returns>
        [TaskAttribute("Load")]
        public string Load()
        {
            try
            {
                // All five values are cast to string and passed unchanged to GetCusTrendValue; no
                // parsing or validation happens here.
                string CusCode = (string)task["CusCode"];
                string ModelOID = (string)task["ModelOID"];
                string TradeStart = (string)task["TradeStart"];
                string TradeEnd = (string)task["TradeEnd"];
                string MonOr = (string)task["MonOr"];

                CusValueBF facade = new CusValueBF();
                // The login context is set on the facade before any facade call is made.
                LoginProductContext.SetContext(facade);
                if (log.IsDebugEnabled)
                {
                    log.Debug("0:" + CusCode + ";" + ModelOID + ";" + TradeStart + ";" + TradeEnd + "");
                }
                string pyramidXml = facade.GetCusTrendValue(CusCode , ModelOID, TradeStart, TradeEnd, MonOr);

                if (log.IsDebugEnabled)
                {
                    log.Debug(pyramidXml);
                }
                // Only the first warning is converted and later ones are not reported; PyramidXML
                // is still added afterwards, so a warning does not stop the result from being
                // returned.
                if (facade.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)facade.context.warnings[0], TaskResult, "");
                }
                TaskResult.Add("PyramidXML", pyramidXml);
            }
            catch (BizException be)
            {
                // Business exceptions are converted as they are; PyramidXML is not added on this
                // path.
                log.Debug("errorstart:");
                log.Debug(be.Message + "\n" + be.StackTrace);
                ResourceConvert.Converse(be, TaskResult, "");
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a BizException so it is reported through the
                // same ResourceConvert path.
                log.Debug("errorstart1:");
                log.Debug(ex.Message + "\n" + ex.StackTrace);
                ResourceConvert.Converse(new BizException(ex), TaskResult, "");                
                log.Debug("CusPyramidHistoryController.ShowHistory");
            }
            // The outcome is carried by TaskResult, not by this return value.
            return "OK";
        }
        /// <summary>
        /// 初始化Task
        /// </summary>
        /// <param name="result">Task结果</param>
        protected override void Initialize(TaskResult result)
        {
            // The base initialization runs first, then ModelOID and CusCode are read from the
            // incoming result into fields.
            base.Initialize(result);
            _ModelOID = (string)result["ModelOID"];
            _CusCode = (string)result["CusCode"];
        }
        private string _ModelOID;
        private string _CusCode;
    }
}
