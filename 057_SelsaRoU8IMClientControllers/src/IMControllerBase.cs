/*
 * Base controller for the IM screens, built on the platform ControllerBase. It supplies the error
 * key TransferedErrName and hooks that derived controllers override: Data returns null and the
 * three name methods throw unless overridden. GetAuthString builds SQL data-permission conditions
 * from the enabled permission options. The UniQuery task copies the detail table named by
 * GetDSDetailName and sends it with ObjectID() to UniQueryBF. Depending on how many rows come
 * back, it asks the client either to open one voucher or to show a list.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;
using SelsaRo.U8.IM.Framework.DataModle;
using System.Reflection;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;
using ADODB;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 控制器基类
    /// 1、为什么从企业平台的Controllerbase中继承：
    ///     因为要使用U8的打印和插件部分，因此从Controllerbase中继承。
    ///
    /// </summary>
    public class IMControllerBase : ControllerBase
    {
        /// <summary>
        /// Derived tasks use this as both the key for TaskResult.AddError and the status string
        /// they return on failure.
        /// </summary>
        public readonly string TransferedErrName = "Error";
        public IMControllerBase()
        {
        }

        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
        }

        /// <summary>
        /// Notifies the specified task result.
        /// </summary>
        /// <param name="taskResult">The task result.</param>
        protected override void OnNotify(TaskResult taskResult)
        {
            base.OnNotify(taskResult);
        }

        /// <summary>
        /// 单据体数据集
        /// </summary>
        protected virtual IMDataSet Data { get { return null; } }
        /// <summary>
        /// 业务对象表头名称对应
        /// </summary>
        /// <returns></returns>
        protected virtual string GetDSHeaderName()
        {
            throw new Exception("请重写IMControllerBase的GetDSHeaderName方法");
        }

        /// <summary>
        /// 业务对象表体名称对应
        /// </summary>
        /// <returns></returns>
        protected virtual string GetDSDetailName()
        {
            // UniQuery calls this and ObjectID, so both need overrides wherever UniQuery is used.
            // GetDSHeaderName is not called in this class.
            throw new Exception("请重写IMControllerBase的GetDSDetailName方法");
        }

        /// <summary>
        /// 业务对象Object id
        /// </summary>
        /// <returns></returns>
        protected virtual string ObjectID()
        {
            throw new Exception("请重写IMControllerBase的ObjectID方法");
        }

        /// <summary>
        /// Like the BF properties elsewhere, each access creates a new UniQueryBF with the login
        /// context set.
        /// </summary>
        SelsaRo.U8.IM.Server.BusinessFacade.UniQueryBF BFU { get { SelsaRo.U8.IM.Server.BusinessFacade.UniQueryBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.UniQueryBF();LoginProductContext.SetContext(bf); return bf; } }

        #region  数据权限控制处理
        protected virtual string GetAuthString(string archivename, SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterArg e)
        {
            SelsaRo.U8.EX.Framework.Auth.IDataAuthAdapter dataAuth = new SelsaRo.U8.EX.Framework.Auth.U8DataAuthService();
            SelsaRo.U8.EX.Common.LoginService U8BaseLoginService = new SelsaRo.U8.EX.Common.LoginService(LoginProductContext.ProductContext.calledContext);
            string strAuth = string.Empty;
            string Forauth = string.Empty;

            // The archive name is lower-cased, so matching ignores case. A name with no case below
            // leaves strAuth empty and returns "".
            string temp = archivename.ToLower();
            switch (temp)
            {
                // For this archive, up to four dimensions (vendor, department, person, operator)
                // are checked. Each one is enabled by its own option flag. Non-empty conditions
                // are joined with " and ", so vendor X plus department Y give "( iid in X and
                // cdepcode in Y)".
                case "im_refer_ordertofeeinvoice":
                    Forauth = string.Empty;
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bVendorControl)
                    {
                        Forauth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Vendor", "w"));

                        // The column prefix is added only when the service returned text. An empty
                        // result adds no condition for that dimension.
                        if (Forauth.Trim() != string.Empty) Forauth = " iid in " + Forauth;

                        if (Forauth.Trim() != string.Empty)
                        {
                            strAuth = Forauth;
                        }
                    }
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bDepartmentControl)
                    {
                        Forauth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Department", "w"));
                        if (Forauth.Trim() != string.Empty) Forauth = " cdepcode in " + Forauth;
                        if (Forauth.Trim() != string.Empty)
                        {
                            if (strAuth != string.Empty)
                            {
                                strAuth = strAuth + " and " + Forauth;
                            }
                            else
                            {
                                strAuth = Forauth;
                            }
                        }
                    }
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bPersonControl)
                    {
                        Forauth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Person", "w"));
                        // Rows whose cpersoncode is null or empty always pass. Only rows that do
                        // have a person code are limited to the permitted set.
                        if (Forauth.Trim() != string.Empty) Forauth = " (isnull(cpersoncode,'')='' or isnull(cpersoncode,'')<>'' and cpersoncode in " + Forauth + ")";
                        if (Forauth.Trim() != string.Empty)
                        {
                            if (strAuth != string.Empty)
                            {
                                strAuth = strAuth + " and " + Forauth;
                            }
                            else
                            {
                                strAuth = Forauth;
                            }
                        }
                    }
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bOperatorControl)
                    {
                        Forauth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("user", "w"));
                        if (Forauth.Trim() != string.Empty) Forauth = " cmaker in " + Forauth;
                        if (Forauth.Trim() != string.Empty)
                        {
                            if (strAuth != string.Empty)
                            {
                                strAuth = strAuth + " and " + Forauth;
                            }
                            else
                            {
                                strAuth = Forauth;
                            }
                        }
                    }
                    break;
                // Each single-archive case returns only its own dimension. When the option is off,
                // it stays empty.
                case "vendor":
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bVendorControl)
                    {
                        strAuth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Vendor", "w"));
                        if (strAuth.Trim() != string.Empty) strAuth = " iid in " + strAuth;
                    }
                    break;
                case "inventory":
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bInventoryControl)
                    {
                        strAuth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Inventory", "w"));
                        if (strAuth.Trim() != string.Empty) strAuth = " iid in " + strAuth;
                    }
                    break;
                case "department":
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bDepartmentControl)
                    {
                        strAuth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Department", "w"));
                        if (strAuth.Trim() != string.Empty) strAuth = " cdepcode in " + strAuth;
                    }
                    break;
                case "person":
                    if (SelsaRo.U8.IM.Framework.SystemInfo.OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).AuthControlOpt.bPersonControl)
                    {
                        strAuth = dataAuth.GetAuthString(U8BaseLoginService, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Person", "w"));
                        if (strAuth.Trim() != string.Empty) strAuth = " cpersoncode in " + strAuth;
                    }
                    break;
            }
            // Wrapping a non-empty result in parentheses keeps the and-chain grouped when a caller
            // combines it with other conditions.
            if (strAuth.Length > 0)
            {
                return "(" + strAuth + ")";
            }
            else
            {
                return strAuth;
            }
        }
        #endregion

        #region uniquery

        /// <summary>
        /// 倒查单据流
        /// </summary>
        /// <returns>Task's Status</returns>
        [Task("UniQuery")]
        public virtual string UniQuery()
        {
            string ObjectId = Convert.ToString(Task.GetProperty("objectId"));
            TaskResult.Add("objectId", ObjectId);
            string sUniQueryType = Convert.ToString(Task.GetProperty("UniQueryType"));
            // The detail table is copied because a DataTable that already belongs to one DataSet
            // cannot be added to another.
            System.Data.DataTable curdss = Data.Tables[GetDSDetailName()].Copy();
            System.Data.DataSet dsData = new System.Data.DataSet();
            dsData.Tables.Add(curdss);
            try
            {
                
                System.Data.DataSet dss = BFU.UniQuery(ObjectID(), dsData, sUniQueryType);
                //处理列表数据
                Recordset rd = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(dss, dss.Tables[0].TableName);
                // Exactly one row returns "VOUCHER" with its ID, so the client opens that voucher
                // directly. Zero or several rows fall through to the list result.
                if (dss.Tables[0].Rows.Count == 1)
                {
                    TaskResult.Add("ID", dss.Tables[0].Rows[0]["ID"]);
                    TaskResult.Add("Type", "uniquery");
                    TaskResult.Add("ListData", rd);
                    return "VOUCHER";
                }
                else
                {
                    TaskResult.Add("ListData", rd);
                }
            }
            catch (UFBizException uEx)
            {
                // Failures still return "OK", with the error carried only in TaskResult.
                TaskResult.AddError(TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException newEx = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UniQueryFAIL", ex);
                TaskResult.AddError(TransferedErrName, newEx.Message);
                return "OK";
            }
            return "OK";
        }

        #endregion
    }
}
