/*
 * Runs customer credit checks for a document and records the outcome on the AuditArgs passed in.
 * CreditControl skips both checks when either result is already present. Otherwise it runs the
 * credit period check first and then the credit amount check. Each check runs only when the
 * receivables option and its own option are on, and it asks CreditDataSourceEngine for the
 * customer's figures using the options' inclusion flags. Each check leaves a non-null result on
 * AuditArgs, which defaults to a pass.
 */
using System;
using System.Data;
using System.EnterpriseServices.CompensatingResourceManager;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 注释：信用控制管理
    /// 说明：信用控制工具类。
    /// </summary>
    [Serializable]
    public class CreditManager
    {

        /// <summary>
        /// The login and the document object id are passed to every CreditDataSourceEngine query.
        /// </summary>
        private LoginService _login;
        private DataSet _ds;
        private string _objectid;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="login">LoginService</param>
        /// <param name="objectid">Objectid</param>
        /// <param name="ds">需要进行信用检查数据集</param>
        public CreditManager(LoginService login , string objectid, DataSet ds)
        {
            _login = login;
            _objectid = objectid;
            _ds = ds;
        }

        //系统配置
        private SysOption option
        {
            // Fetched through OptionRepManager on every access rather than kept in a field.
            get
            {
                return OptionRepManager.Option(_login.Context);
            }
        }

        /// <summary>
        /// cid为客户编码
        /// </summary>
        /// <param name="cid">cid</param>
        public void CreditControl(string cid, AuditArgs auditarg)
        {

            // A result already on either argument means no check runs: any missing result object
            // is created, and both are marked successful.
            if (auditarg.creditArg != null || auditarg.creditDateArg != null)
            {
                if (auditarg.creditArg == null)
                { auditarg.creditArg = new CreditArgs();}

                if (auditarg.creditDateArg == null)
                { auditarg.creditDateArg = new CreditDateArgs(); }

                auditarg.creditArg.bSuccess = true;
                auditarg.creditDateArg.bSuccess = true;

                return;
            }
            else
            {
                //信用期检查
                CreditDateControl(cid, auditarg);
                //信用额度检查
                CreditMoneyControl(cid, auditarg);
            }
            

        }


        /// <summary>
        /// 信用额度检查
        /// </summary>
        /// <param name="cid">cid</param>
        public void CreditMoneyControl(string cid, AuditArgs auditarg)
        {
            if (option.bARStart && option.bCheckCredit)
            {
                CreditDataSourceEngine dse = new CreditDataSourceEngine(_login);

                CreditArgs args;
                args = dse.GetCreditInfo(cid, _objectid,
                    option.bAddUnFinishOrderCredit,
                    option.bAddUnFinishConsignmentCredit,
                    option.bAddUnFinishInvoiceCredit,
                    option.bAddUnFinishSAOrderCredit,
                    option.bAddUnFinishSAConsignCredit,
                    option.bAddUnFinishSAInvoiceCredit,
                    option.bAddUnFinishSAFareCredit,
                    option.bAddUnFinishContractCredit,
                    option.bAddUnFinishARCredit);
                
                // The engine's result is kept only when the overdue credit amount is positive, and
                // then always with bSuccess false; otherwise the default below applies.
                if (args != null&& args.fOverdurCredit > 0)
                {
                    // bSuccess="false"表示信用控制不通过。
                    if (args.fOverdurCredit > 0)
                    {
                        args.bSuccess = false;
                    }
                    else
                    {
                        args.bSuccess = true;
                    }
                    auditarg.creditArg = args;
                    
                }
               
            }
            // Ensures creditArg is non-null for callers, defaulting to a pass when checking is off
            // or nothing is overdue.
            if (auditarg.creditArg == null)
            {
                CreditArgs args = new CreditArgs();
                args.bSuccess = true;
                auditarg.creditArg = args;
            }
            
        }

        /// <summary>
        /// 信用期检查
        /// </summary>
        ///<param name="cid">cid</param>
        public void CreditDateControl(string cid, AuditArgs auditarg)
        {
            if (option.bARStart && option.bCheckCreditAccDate)
            {
                CreditDataSourceEngine dse = new CreditDataSourceEngine(_login);

                CreditDateArgs args;
                // The operating date string from the login is parsed with DateTime.Parse, which
                // throws if it is not a valid date.
                args = dse.GetCreditDateInfo(DateTime.Parse(_login.UserInfo.operDate), cid, _objectid,
                        option.bAddUnPaySA,
                        option.bAddUnPaySAFare,
                        option.bAddUnPayEX,
                        option.bAddUnPayCM,
                        option.bAddUnPayAR);
                // Any non-null result from the engine is treated as a failed credit period check.
                if (args !=null)
                {
                    args.bSuccess = false;
                    auditarg.creditDateArg = args;
                }
            }
            // As in the amount check, a passing result is supplied when none was set.
            if (auditarg.creditDateArg == null)
            {
                CreditDateArgs args = new CreditDateArgs();
                args.bSuccess = true;
                auditarg.creditDateArg = args;
            }
        }
    }
}
