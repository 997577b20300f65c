/*
 * Sends issued data by one of three transfer modes named by a string: "file", "email" or "online".
 * Each mode is handled by a method of a new DataSend, and any other string throws. Email mode
 * needs exactly one stored mail delivery record and the sending organisation's e-mail, looked up
 * through OrganRules. Online mode treats any result other than "true" as a failure.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using static SELSARO.U8.Budget.BO.BGEnum;

namespace SELSARO.U8.Budget.Rules
{
    public class SystemDownRules : RulesBase
    {
        /// <summary>
        /// 按传递方式发送下发数据
        /// </summary>
        /// <param name="objID">数据ID列表</param>
        /// <param name="functionID">传递方式</param>
        /// <returns></returns>
        public Object SystemDownSend(Object objID, string functionID, DataExchange objDataExchange)
        {
            //创建DataSend
            DataSend dataSend = new DataSend();
            // Mode strings are compared exactly, so a different case or extra spaces fall through
            // to the final exception.
            if (functionID == "file")
            {
                return dataSend.SystemDown_File(objID, objDataExchange);
            }
            else if (functionID == "email")
            {                
                DataDeliverMailCollection objs= (new DataDeliverMailRules(GetLoginData(), base.Transaction)).GetDataDeliverMails();
                // Zero records and two or more records both raise the mail setting error.
                if (objs.Count != 1)
                { 
                    throw new Exception("邮件设置不正确！");
                }
                // After the count check, Values[0] is the one and only mail record.
                DataDeliverMail objDataDeliverMail= (DataDeliverMail)objs.Values[0];
                return dataSend.SystemDown_Mail(objID, objDataExchange, GetLoginData(), GetSendOrgEmail(objDataExchange.Condition.SendOrgCode),
                   objDataDeliverMail.MailServer, objDataDeliverMail.UserName, objDataDeliverMail.PassWord,
                   objDataDeliverMail.Port.ToString());               
            }
            else if (functionID == "online")
            {                
                string strResult = dataSend.SystemDown_Online(objID, objDataExchange);
                // SystemDown_Online reports success as the literal text "true". Any other text is
                // thrown as the error message, so this branch returns only "true".
                if (strResult != "true")
                { 
                    throw new Exception(strResult);
                }
                return "true";               
            }
            throw new Exception("您所选的传递方式不存在！");
        
        }

        /// <summary>
        /// Returns the organisation's EMail, or an empty string when no organisation is found for
        /// the code. Any failure in the lookup is rethrown as a new Exception with the original
        /// message appended.
        /// </summary>
        public string GetSendOrgEmail(string SendOrgCode)
        {
            try
            {
                Organ objOrgan = new OrganRules(base.GetLoginData(), base.Transaction).GetOrgan(SendOrgCode);
                if (objOrgan != null)
                {
                    return objOrgan.EMail;
                }
                return "";
            }
            catch (Exception ex)
            {
                throw new Exception("获取发送方Email地址时发生错误!！(" + ex.Message + ")");
            }
        }


        public SystemDownRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        { }

    }
}
