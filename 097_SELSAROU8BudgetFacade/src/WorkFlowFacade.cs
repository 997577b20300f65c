/*
 * Answers workflow questions for the current login. Each method opens a WorkFlowRules object
 * inside a using block so that it is disposed after the call. GetWorkFlowStateList turns a bill's
 * approval history into a script for a cell control. The script is wrapped in "with oCell" and
 * "end with", and holds one SetRows command and five quoted .S commands per state row.
 */
using System;
using System.Data;
using System.Text;

using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 业务相关
    /// </summary>
    public class WorkFlowFacade : FacadeBase
    {
        public WorkFlowFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        public bool IsStartWorkFlow(WorkFlowObject objectType)
        {
            using (WorkFlowRules rules = new WorkFlowRules(GetLoginData()))
            {
                return rules.IsStartWorkFlow(objectType);
            }
        }

        public string IsStartBill(string billCode)
        {
            try
            {
                using (WorkFlowRules rules = new WorkFlowRules(GetLoginData()))
                {
                    // The boolean is returned as bool.TrueString or bool.FalseString. Any
                    // exception returns its bare message, which callers must tell apart from those
                    // two strings.
                    bool staus = rules.GetIntoWorkFlowState(billCode, "1");

                    if (staus) return bool.TrueString;
                    return bool.FalseString;
                  
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// 获取审批流状态信息列表
        /// </summary>
        /// <param name="billCode">单据编码</param>
        /// <returns>CELL语句字符串</returns>
        public string GetWorkFlowStateList(string billCode)
        {
            try
            {
                // The header is put in front only after the body is built, so the final text reads
                // header, .SetRows, the .S lines, then "end with".
                string cellHeader = "with oCell" + "\n";
                string cellEnd = "\n" + "end with";
                string strTemp = "";
                StringBuilder sbWorkFlow = new StringBuilder();
                using (WorkFlowRules rules = new WorkFlowRules(GetLoginData()))
                {
                    DataSet dsWorkFlow = rules.GetWorkFlowStateList(billCode, "1");
                    DataTable dtWorkFlow = dsWorkFlow.Tables[0];
                    // One extra row leaves row 0 for headers, so two states give ".SetRows 3,0".
                    sbWorkFlow.Append(".SetRows " + Convert.ToString(dtWorkFlow.Rows.Count + 1) + ",0" + "\n");

                    for (int i = 0; i < dtWorkFlow.Rows.Count; i++)
                    {
                        // Inner double quotes are doubled to stay inside the quoted literal. For
                        // example, a value of a"b is written as "a""b". The table needs at least
                        // five columns.
                        strTemp = dtWorkFlow.Rows[i][0].ToString().Replace("\"", "\"\"");
                        sbWorkFlow.Append(".S 1," + (i + 1) + ",0," + "\"" + strTemp + "\"" + "\n");     // 审批序号
                        strTemp = dtWorkFlow.Rows[i][1].ToString();
                        strTemp = strTemp.Replace("\"", "\"\"");
                        sbWorkFlow.Append(".S 2," + (i + 1) + ",0," + "\"" + strTemp + "\"" + "\n");     // 审批单号
                        strTemp = dtWorkFlow.Rows[i][2].ToString().Replace("\"", "\"\"");
                        sbWorkFlow.Append(".S 3," + (i + 1) + ",0," + "\"" + strTemp + "\"" + "\n");     // 审批人
                        strTemp = dtWorkFlow.Rows[i][3].ToString().Replace("\"", "\"\"");
                        sbWorkFlow.Append(".S 4," + (i + 1) + ",0," + "\"" + strTemp + "\"" + "\n");    // 审批状态
                        strTemp = dtWorkFlow.Rows[i][4].ToString().Replace("\"", "\"\"");
                        sbWorkFlow.Append(".S 5," + (i + 1) + ",0," + "\"" + strTemp + "\"" + "\n");    // 审批来源
                    }
                }
                sbWorkFlow.Append(cellEnd);
                return cellHeader + sbWorkFlow.ToString();
            }
            catch (AppException e)
            {
                // Only AppException gets the "Err:" prefix; other exceptions return their bare
                // message.
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
