/*
 * Backs the system options screen with one DataSet shared across tasks. GetOption, which also runs
 * on every Initialize, loads the options into DS and returns them as a recordset. PropertyChange
 * edits values in that in-memory table, and SaveOption sends the whole DataSet back and marks
 * option state dirty. PropertyChange and SaveOption depend on GetOption having filled DS first.
 * Each task answers OK and reports failures through TaskResult errors instead of throwing.
 */
using System;
using SelsaRo.U8.IM.Client;
using SelsaRo.U8.Framework.UIProcess;
using System.Data;
using ADODB;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers.Service;

using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.SystemInfo.BF;
using SelsaRo.U8.EX.Framework.ExceptionProNet;


namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 系统选项
    /// </summary>
    public class SysInfo : IMControllerBase
    {

        /// <summary>
        /// Options loaded by the latest GetOption; edits stay here until SaveOption sends them.
        /// </summary>
        private DataSet DS;
        private DataTable SystemOptionTable
        {
            get
            {
                return DS.Tables[0];
            }
        }
        public SysInfo()
        {

        }
        protected override void Initialize(TaskResult result)
        {
            //每次初始化重新读取选项，使客户端直接修改的选项无需重启即可生效
            GetOption();
            // Also returns the FloatRateRule enum values, sorted by key, to the caller.
            SelsaRo.U8.IM.Client.Enum.EnumService enumService = new SelsaRo.U8.IM.Client.Enum.EnumService();
            string[] FloatRateRuleArray = enumService.GetEnumDataArrySortByKey("FloatRateRule");
            SelsaRo.U8.IM.Client.Controllers.Service.VoucherService.AddToResult(this.TaskResult, "FloatRateRuleArray", FloatRateRuleArray);
        }
        /// <summary>
        /// BF
        /// </summary>
        private SysInfoBF BF
        {
            // A new facade is built and bound to the login context on each access.
            get
            {
                SysInfoBF bf = new SysInfoBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }
        /// <summary>
        /// 修改属性值
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("PropertyChange")]
        public string PropertyChange()
        {
            try
            {
                //为了方便框架的开发，本组件的参数有诸如Property之类的差异，因为这个数据一般都是来自UI界面，所以本组件选择UI

                string cName = this.task["PName"].ToString();
                string cValue;
                if (task.Contains("PValue")) cValue = this.task["PValue"].ToString();
                else cValue = "";
                // Compares each row's cName case-insensitively with the trimmed name, so every
                // matching row changes. No match leaves the table unchanged, and a missing PValue
                // sets an empty value.
                for (int i = 0; i < SystemOptionTable.Rows.Count; i++)
                {
                    if (SystemOptionTable.Rows[i]["cName"].ToString().ToLower() == cName.Trim().ToLower())
                        SystemOptionTable.Rows[i]["cValue"] = cValue;
                }

                return "OK";
            }
            catch (UFBizException ex)
            {
                // Both catches record the message and still return OK, so callers must look at the
                // TaskResult errors.
                this.TaskResult.AddError(this.TransferedErrName, ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                this.TaskResult.AddError(this.TransferedErrName, ex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 获取选项
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetOption")]
        public string GetOption()
        {
            try
            {
                DS = BF.GetOption();
                // The option table is converted into a recordset under the SystemInfoHeader key
                // before it is added to the result.
                ADODB.Recordset rs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(DS, "SystemInfoHeader");

                VoucherService.AddToResult(TaskResult, "SystemInfoHeader", rs);
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.TaskResult.AddError(this.TransferedErrName, ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                this.TaskResult.AddError(this.TransferedErrName, ex.Message);
                return "OK";
            }
        }

        [TaskAttribute("SaveOption")]
        public string SaveOption()
        {
            try
            {
                BF.SaveOption(this.DS);

                // After saving, option state for this login and the voucher service are both
                // marked dirty, through separate calls.
                OptionRepManager.SetDirty(LoginProductContext.Login.Context);
                SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF VoucherBF = new SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF();
                LoginProductContext.SetContext(VoucherBF);
                VoucherBF.SetDirty();
                return "OK";
            }
            catch (UFBizException ex)
            {
                this.TaskResult.AddError(this.TransferedErrName, ex.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                this.TaskResult.AddError(this.TransferedErrName, ex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Exit")]
        public string Exit()
        {
            // Exit only acknowledges; edits made since the last SaveOption remain only in DS.
            return "OK";
        }


    }

}
