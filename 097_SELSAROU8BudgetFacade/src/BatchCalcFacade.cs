/*
 * Exposes batch calculation of budget data as string-returning calls. BatchCalc wraps
 * BudgetCalculator in an ApplyTask/FreeTask pair, and ReBatchCalc sets the calculation flags
 * through CalcFlagAccess before reusing BatchCalc. GetCalcFlagListXml turns the stored flag
 * records into XML. Every public method catches exceptions and returns their message text in place
 * of the normal result.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Rules.Calc;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 负责批量运算数据的外观类。
    /// </summary>
    public class BatchCalcFacade : FacadeBase
    {
        /// <summary>
        /// 构造函数，需要提供登录数据。
        /// </summary>
        /// <param name="objLogin">登录信息</param>
        public BatchCalcFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// 按情景批量运算单位或组织下所有运算数据。
        /// </summary>
        /// <param name="versionCode">情景编码</param>
        /// <param name="organCode">单位／组织编码</param>
        /// <returns>是否运算成功，如果成功，返回ok，否则返回出错信息</returns>
        public string BatchCalc(string versionCode, string organCode)
        {
            // An empty organCode selects the other task identifier, so the two kinds of run are
            // registered under different tasks.
            string taskid = "BM040502";
            if (organCode == "") taskid = "BM040503";
            // FreeTask sits in finally, so the task is released both on success and when the
            // calculation throws; the caller sees "ok" or the exception message.
            try
            {
                ApplyTask(taskid);
                BudgetCalculator calc = new BudgetCalculator(GetLoginData(), null);
                calc.BatchCalc(versionCode, organCode);

                return "ok";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                FreeTask(taskid);
            }
        }

        /// <summary>
        /// 按情景对单位或组织下所有运算数据重新全部运算。
        /// </summary>
        /// <param name="versionCode">情景编码</param>
        /// <param name="organCode">单位／组织编码</param>
        /// <returns>是否运算成功，如果成功，返回ok，否则返回出错信息</returns>
        public string ReBatchCalc(string versionCode, string organCode)
        {
            try
            {
                // The flags are set before BatchCalc is called, so the run that follows works from
                // the updated flags, and BatchCalc still does its own task handling.
                CalcFlagAccess access = new CalcFlagAccess(GetLoginData(), null);
                access.SetNeedCalcFlag(versionCode, organCode);
                // The result of BatchCalc is passed on, so a failed run returns its error text.
                return BatchCalc(versionCode, organCode);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 按情景获取单位／组织运算标记记录列表的xml描述。
        /// </summary>
        /// <param name="versionCode">情景编码</param>
        /// <returns>Xml表示的运算标记记录列表</returns>
        public string GetCalcFlagListXml(string versionCode)
        {
            try
            {
                IList<CalcFlag> items = new CalcFlagAccess(GetLoginData(), null).GetCalcFlagList(versionCode);
                // Produces a CalcFlags root with one CalcFlag child per record, holding
                // VersionCode, OrganCode, OrganName and BeCalced in that order. An empty list
                // gives <CalcFlags></CalcFlags>. A null field makes ToString throw, and the
                // message is returned instead of XML.
                XmlDocument dom = new XmlDocument();
                dom.LoadXml("<CalcFlags></CalcFlags>");
                XmlElement root = dom.DocumentElement;
                foreach (CalcFlag cf in items)
                {
                    XmlElement ele = dom.CreateElement("CalcFlag");
                    XmlNode child = dom.CreateElement("VersionCode");
                    child.InnerText = cf.VersionCode.ToString();
                    ele.AppendChild(child);
                    child = null;
                    child = dom.CreateElement("OrganCode");
                    child.InnerText = cf.OrganCode.ToString();
                    ele.AppendChild(child);
                    child = null;
                    child = dom.CreateElement("OrganName");
                    child.InnerText = cf.OrganName.ToString();
                    ele.AppendChild(child);
                    child = null;
                    child = dom.CreateElement("BeCalced");
                    child.InnerText = cf.BeCalced.ToString();
                    ele.AppendChild(child);
                    child = null;
                    root.AppendChild(ele);
                }
                return dom.InnerXml;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
