using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Reflection;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.ECN.UIP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
    public class EC02003 : DPQuery, IBatchLinkedDP
    {
        #region Member

        private EcnApplyProcessDs __ds = null;

        private bool[] __select;
        private bool[] __sucess;

        /// <summary>
        ///  应变管理处理记录表
        ///</summary>
        private DataTable __data;

        private DataSet __errDs = null;

        private bool __selectAll = false;
        private Hashtable __condition = new Hashtable();

        private DateTime __minDate;
        private DateTime __maxDate;
        #endregion Member

        #region Constructor
        /// <summary>
        ///  EC02003_应变管理处理构造函数
        /// </summary>
        public EC02003()
            : base("ECN")
        {
            __CreateDataTable();

            __minDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;

            __maxDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
        }

        #endregion Constructor

        #region Parameter

        /// <summary>
        /// 起始变更单号
        /// </summary>
        [Parameter("StartDocCode", typeof(string), "", "StartDocCode", EnumDPParameterType.GreaterThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "StartDocCode", "DocCode")]
        [ParameterFieldProperty(1, "StartDocCode", "StartDocCode", "EC", "EC21", null, null)]
        public string SCode
        {
            set { __condition["SCode"] = value; }
        }

        /// <summary>
        /// 终止变更单号
        /// </summary>
        [Parameter("EndDocCode", typeof(string), "", "EndDocCode", EnumDPParameterType.LessThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "EndDocCode", "DocCode")]
        [ParameterFieldProperty(1, "EndDocCode", "EndDocCode", "EC", "EC21", null, null)]
        public string ECode
        {
            set { __condition["ECode"] = value; }
        }

        /// <summary>
        /// 起始日期
        /// </summary>
        [Parameter("StartDocDate", typeof(string), "", "StartDocDate", EnumDPParameterType.GreaterThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "StartDocDate", "ApplyDate")]
        public string SDate
        {
            set {
                if (value == "")
                {
                    __condition["SDate"] = __minDate;
                }
                else
                {
                    if (!Utils.IsDateTimeString(value, false))
                        return;

                    __condition["SDate"] = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 终止日期
        /// </summary>
        [Parameter("EndDocDate", typeof(string), "", "EndDocDate", EnumDPParameterType.LessThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "EndDocDate", "ApplyDate")]
        public string EDate
        {
            set {
                if (value == "")
                {
                    __condition["EDate"] = __maxDate;
                }
                else
                {
                    if (!Utils.IsDateTimeString(value, false))
                        return;

                    __condition["EDate"] = Convert.ToDateTime(value);
                }
            }
        }
        /// <summary>
        /// 起始申请人
        /// </summary>
        [Parameter("StartPerson", typeof(string), "", "StartPerson", EnumDPParameterType.GreaterThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "StartPerson", "EmployeeID")]
        [ParameterFieldProperty(1, "StartPerson", "StartPerson", "HR", "HrBaseUIP_H_EmployeeRef_Q", "EmployeeID", "ChineseName")]
        public string SEmpl
        {
            set { __condition["SEmpl"] = value; }
        }

        /// <summary>
        /// 终止申请人
        /// </summary>
        [Parameter("EndPerson", typeof(string), "", "EndPerson", EnumDPParameterType.LessThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "EndPerson", "EmployeeID")]
        [ParameterFieldProperty(1, "EndPerson", "EndPerson", "HR", "HrBaseUIP_H_EmployeeRef_Q", "EmployeeID", "ChineseName")]
        public string EEmpl
        {
            set { __condition["EEmpl"] = value; }
        }
        /// <summary>
        /// 起始部门
        /// </summary>
        [Parameter("StartDept", typeof(String), "", "StartDept", EnumDPParameterType.GreaterThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "StartDept", "DeptCode")]
        [ParameterFieldProperty(1, "StartDept", "StartDept", "HR", "HrBDUIP_H_DepartmentRef_Q", "DeptCode", "DeptName")]
        public string SDept
        {
            set { __condition["SDept"] = value; }
        }

        /// <summary>
        /// 终止部门
        /// </summary>
        [Parameter("EndDept", typeof(String), "", "EndDept", EnumDPParameterType.LessThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof (EnumTranslatorType), "ReferInfo", "EndDept", "DeptCode")]
        [ParameterFieldProperty(1, "EndDept", "EndDept", "HR", "HrBDUIP_H_DepartmentRef_Q", "DeptCode", "DeptName")]
        public string EDept
        {
            set { __condition["EDept"] = value; }
        }

        /// <summary>
        /// 起始数量
        /// </summary>
        [Parameter("StartGrade", typeof(string), "", "StartGrade", EnumDPParameterType.GreaterThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "StartGrade", "Status")]
        public string SGrade
        {
            set
            {
                if (value != "")
                {
                    __condition["SGrade"] = Convert.ToInt32(value);
                }
                else
                {
                    __condition["SGrade"] = 0;
                }
            }
        }

        /// <summary>
        /// 终止数量
        /// </summary>
        [Parameter("EndGrade", typeof(string), "", "EndGrade", EnumDPParameterType.LessThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "EndGrade", "Status")]
        public string EGrade
        {
            set
            {
                if (value != "")
                {
                    __condition["EGrade"] = Convert.ToInt32(value);
                }
                else
                {
                    __condition["EGrade"] = 9;
                }
            }
        }
        /// <summary>
        /// 起始计划执行日期
        /// </summary>
        [Parameter("StartPlanDoDate", typeof(string), "", "StartPlanDoDate", EnumDPParameterType.GreaterThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "StartPlanDoDate", "PlanDoDate")]
        public string SPDate
        {
            set
            {
                if (value == "")
                {
                    __condition["SPDate"] = __minDate;
                }
                else
                {
                    if (!Utils.IsDateTimeString(value, false))
                        return;

                    __condition["SPDate"] = Convert.ToDateTime(value);
                }
            }
        }

        /// <summary>
        /// 终止计划执行日期
        /// </summary>
        [Parameter("EndPlanDoDate", typeof(string), "", "EndPlanDoDate", EnumDPParameterType.LessThanOREqual), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "EndPlanDoDate", "PlanDoDate")]
        public string EPDate
        {
            set
            {
                if (value == "")
                {
                    __condition["EPDate"] = __maxDate;
                }
                else
                {
                    if (!Utils.IsDateTimeString(value, false))
                        return;

                    __condition["EPDate"] = Convert.ToDateTime(value);
                }
            }
        }
        /// <summary>
        /// 状态
        /// （审核中\未开始\执行中\完成\终止）
        /// </summary>
        [Parameter("Status1", typeof(Int32), "Status1", "Status1", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefStatus")]
        public string Status1
        {
            set { __condition["Status1"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }

        [Parameter("Status2", typeof(Int32), "Status2", "Status2", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefStatus")]
        public string Status2
        {
            set { __condition["Status2"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }

        [Parameter("Status3", typeof(Int32), "Status3", "Status3", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefStatus")]
        public string Status3
        {
            set { __condition["Status3"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }

        /// <summary>
        /// 审核状态
        /// （未审核\已审核\已批准）
        /// </summary>
        [Parameter("AuditStatus1", typeof(Int32), "AuditStatus1", "AuditStatus1", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefAuditStatus")]
        public string AuditStatus1
        {
            set { __condition["AuditStatus1"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }

        [Parameter("AuditStatus2", typeof(Int32), "AuditStatus2", "AuditStatus2", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefAuditStatus")]
        public string AuditStatus2
        {
            set { __condition["AuditStatus2"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }

        [Parameter("AuditStatus3", typeof(Int32), "AuditStatus3", "AuditStatus3", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefAuditStatus")]
        public string AuditStatus3
        {
            set { __condition["AuditStatus3"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }

        [Parameter("AuditStatus4", typeof(Int32), "AuditStatus4", "AuditStatus4", EnumDPParameterType.LogicalOperate), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterTranslate(typeof(EnumTranslatorType), "RefType", System.Int32.MinValue, System.Int32.MaxValue, "RefAuditStatus")]
        public string AuditStatus4
        {
            set { __condition["AuditStatus4"] = (value == "0" ? 0 : Convert.ToInt32(value)); }
        }
        #endregion Parameter

        #region 是否启用工作流

        [Parameter("IsWFControlled", typeof(System.Boolean), "")]
        public string IsWFControlled
        {
            get
            {
                Hashtable h = new Hashtable();

                h.Add("BizObjectId", "EC21");
                h.Add("BizEventId", "EC21.Submit");

                bool result = BASExecutor.BFBasProcess_ControlByWF(h, this);

                return Convert.ToInt16(result).ToString();
            }
        }


        [Parameter("SelectAll", typeof(System.Boolean), "", "SelectAll", EnumDPParameterType.LogicalOperate)]
        public string SelectAll
        {
            get
            {
                return _GetDisplayValue(__selectAll);
            }
            set
            {
                if (value == string.Empty) __selectAll = false;

                __selectAll = _GetBoolValue(value);

                if (__ds != null && __ds.EcnApplyProcess.Rows.Count > 0)
                {
                    int i = 0;
                    foreach (EcnApplyProcessDs.EcnApplyProcessRow dr in __ds.EcnApplyProcess.Rows)
                        __select[i++] = __selectAll;
                }
            }
        }
        #endregion

        #region detail property

        [DetailParameter("DocCode", typeof(string), "", "DocCode"), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [ParameterFieldProperty(1, "DocCode", "DocCode", "EC", "EC21", null, null)]
        [DetailParameterTranslate(typeof(EnumTranslatorType), "ReferInfo", "DocCode", "DocCode")]
        private string __detailDocCode
        {
            get { return __ds.EcnApplyProcess[this._CurrentDetailPropertyRow].DocCode; }
        }

        /// <summary>
        ///选择列
        ///<DataField>Text</DataField>
        ///</summary>
        [DetailParameter("selcol", typeof(System.String), "选择列", "selcol"), System.CodeDom.Compiler.GeneratedCodeAttribute("UFMODELER", "WELNOREN Modeler GenerateCode version 3.0")]
        [DetailParameterGrid(0, 1, GridPropertyCategory.RowSelect)]
        private string __detailselcol
        {
            get { return _GetDisplayValue(__select[this._CurrentDetailPropertyRow]); }
            set { __select[this._CurrentDetailPropertyRow] = _GetBoolValue(value); }
        }


        #endregion

        private string __detailDSucess
        {
            get { return _GetDisplayValue(__sucess[this._CurrentDetailPropertyRow]); }
            set { __sucess[this._CurrentDetailPropertyRow] = _GetBoolValue(value); }
        }

        private string __detailDeptCode
        {
            get
            {
                string strValue = string.Empty;

                if (__ds.EcnApplyProcess[this._CurrentDetailPropertyRow].IsDeptCodeNull())
                {
                    return strValue;
                }

                strValue = __ds.EcnApplyProcess[this._CurrentDetailPropertyRow].DeptCode;

                return strValue;
            }
        }

        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            schemaName = "EC02003Head";
            dataXml = "";
            return true;
        }

        protected override DataSet _LoadData()
        {
            __data.Clear();

            __errDs = null;

            //清除选择键
            __ds = null;
            __selectAll = false;

            if (__condition.Count > 0)
            {
                __ds = ECNExecutor.BFEcnApply_GetApplyProcess(__condition,this);
            }

            if (__ds == null)
            {
                __ds = new EcnApplyProcessDs();
            }

            //加一选择列
            DataColumn col = __ds.EcnApplyProcess.Columns.Add("selcol", typeof(System.String));

            col.AllowDBNull = true;

            int i = __ds.EcnApplyProcess.Rows.Count;

            if (i > 0)
            {
                __select = new bool[i];
                __sucess = new bool[i];

                string select = _GetDisplayValue(__selectAll);

                i = 0;
                foreach (EcnApplyProcessDs.EcnApplyProcessRow dr in __ds.EcnApplyProcess.Rows)
                {
                    __select[i++] = __selectAll;

                    dr["selcol"] = string.Empty;
                }
            }

            return __ds;
        }

        protected override void _Delete(int row)
        {
        }

        protected override int _Save()
        {
            return 1;
        }

        protected override void _UnDo()
        {
        }


        //审核应变变更处理单
        public void Audit()
        {
            EcnApplyProcessDs.EcnApplyProcessRow row;

            string userId = ClientUserContext.Instance.UserId;
            DateTime now = ClientUserContext.Instance.LoginDate;

            //设置表名 其他方法会改变表名为操作类型
           
            __data.TableName = "U8.ECN.Process.Audit";

            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i]) continue;

                row = __ds.EcnApplyProcess[i];

                Hashtable param = new Hashtable();
                param.Add("ApplyId", row.ApplyId);
                param.Add("AuditStatus", 1);
                param.Add("VerifyState", 0);
                param.Add("DocCode", row.DocCode);                
                param.Add("Auditor", userId);
                param.Add("AuditDate", now);
                param.Add("Ufts", row.Ufts1);
                string exceptionStr = string.Empty;
                try
                {
                    //调用优化过的业务逻辑
                    ECNExecutor.BFEcnApply_AduitApply(param, this);
                    __AddMsgRow(i, true, row.DocCode, exceptionStr);
                }
                catch (Exception e)
                {
                    exceptionStr = e.Message;
                    __AddMsgRow(i, exceptionStr.Length == 0, row.DocCode, exceptionStr);
                }
            }
        }
        //批量审核应变变更处理单
        public void BatchAudit()
        {
            __data.TableName = "U8.ECN.Process.Audit";
            //需要批量审核的业务对象参数集合            
            string batchKeySet = __GetBatchXml();
            //业务对象审核后输出参数
            if (batchKeySet.Length == 0) return;
            string auditState = string.Empty;
            //创建审核服务代理类的实例，通过反射调用审核方法
            System.Type AuditServiceProxyType =
                System.Type.GetType(
                    "UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
            MethodInfo mi = AuditServiceProxyType.GetMethod("BatchAudit",
                                                            new Type[]
                                                                {
                                                                    typeof (string),
                                                                    typeof (CalledContext),
                                                                    Type.GetType("System.String&"),
                                                                    typeof (int)
                                                                });
            object[] parameters = new object[] { batchKeySet, ClientUserContext.Instance.Context, auditState, 10 };
            object AuditServiceProxy = Activator.CreateInstance(AuditServiceProxyType);
            mi.Invoke(AuditServiceProxy, parameters);
            auditState = parameters[2].ToString();

            __ProcessBatchInfo(auditState);
        }
        //批量弃审应变变更处理单
        public void BatchUnAudit()
        {
            __data.TableName = "U8.ECN.Process.UnAudit";
            //业务对象审核后输出参数
            string auditState = string.Empty;
            //需要批量审核的业务对象参数集合     
            string batchKeySet = __GetBatchXml();
            if (batchKeySet.Length == 0) return;
            //创建审核服务代理类的实例，通过反射调用审核方法
            System.Type AuditServiceProxyType =
                System.Type.GetType(
                    "UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
            MethodInfo mi = AuditServiceProxyType.GetMethod("BatchAbandon",
                                                            new Type[]
                                                                {
                                                                    typeof (string),
                                                                    typeof (CalledContext),
                                                                    Type.GetType("System.String&"),
                                                                    typeof (int)
                                                                });
            object[] parameters = new object[] { batchKeySet, ClientUserContext.Instance.Context, auditState, 10 };
            object AuditServiceProxy = Activator.CreateInstance(AuditServiceProxyType);
            mi.Invoke(AuditServiceProxy, parameters);
            auditState = parameters[2].ToString();

            __ProcessBatchInfo(auditState);
        }

        //弃审应变变更处理单
        public void UnAudit()
        {
            __data.TableName = "U8.ECN.Process.UnAudit";
            EcnApplyProcessDs.EcnApplyProcessRow row;

            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i])
                    continue;

                row = __ds.EcnApplyProcess[i];
                Hashtable param = new Hashtable();
                param.Add("ApplyId", row.ApplyId);
                param.Add("VerifyState", 0);
                param.Add("AuditStatus", 1);
                param.Add("Ufts", row.Ufts1);
                param.Add("DocCode", row.DocCode);                
                //调用优化过的业务逻辑
                try
                {
                    ECNExecutor.BFEcnApply_UnAduitApply(param, this);
                    __AddMsgRow(i,true,row.DocCode,string.Empty);
                }
                catch (Exception e)
                {
                    __AddMsgRow(i, false, row.DocCode, e.Message);
                }
            }
        }

        //提交变更处理单
        public void Submit()
        {
            __data.TableName = "U8.ECN.Process.Submit";

            EcnApplyProcessDs.EcnApplyProcessRow row;

            string userId = ClientUserContext.Instance.UserId;
            DateTime now = ClientUserContext.Instance.LoginDate;
            
            Byte[] ufts;

            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i])
                    continue;

                row = __ds.EcnApplyProcess[i];

                ufts = row.Ufts;
                //调用优化过的业务逻辑
                try
                {
                    ECNExecutor.BFEcnApply_SubmitApply(row.ApplyId, row.ReturnCount, row.DocCode, userId, now, ufts, this);
                    __AddMsgRow(i, true, row.DocCode, string.Empty);
                }
                catch (Exception e)
                {
                    __AddMsgRow(i, false, row.DocCode, e.Message);
                }
            }
        }

        //取消提交变更处理单
        public void UnDoSubmit()
        {
            __data.TableName = "U8.ECN.Process.UnDoSubmit";
            EcnApplyProcessDs.EcnApplyProcessRow row;

            string userId = ClientUserContext.Instance.UserId;
            DateTime now = ClientUserContext.Instance.LoginDate;

            Byte[] ufts;

            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i]) continue;

                row = __ds.EcnApplyProcess[i];

                ufts = row.Ufts;

                //调用优化过的业务逻辑
                try
                {
                    ECNExecutor.BFEcnApply_UnSubmitApply(row.ApplyId, row.DocCode, ufts, this);
                    __AddMsgRow(i, true, row.DocCode, string.Empty);
                }
                catch (Exception e)
                {
                    __AddMsgRow(i, false, row.DocCode, e.Message);
                }
            }
        }

        //发放应变变更处理单
        /// <summary>
        /// 发放单据
        /// </summary>
        public void Release()
        {
            __data.TableName = "U8.ECN.Process.Audit.Release";

            __errDs = null;
            
            EcnApplyDs ds;
            EcnApplyProcessDs.EcnApplyProcessRow row;

            Byte[] ufts;
            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i])
                    continue;

                row = __ds.EcnApplyProcess[i];

                if (row.Status == 3)        //执行中
                {
                    //存储调用的时间戳
                    ufts = row.Ufts;

                    ds = ECNExecutor.BFEcnApply_LoadData("LoadById", row.ApplyId, "", this);

                    __IsDocChanged(ufts, ds.EcnApply[0].Ufts);

                    try
                    {
                        //调用优化过的业务逻辑
                        ECNExecutor.BFEcnProcess_ReleaseProcess(ds, this);
                    }
                    catch (WELNORENPersistenceError e)
                    {
                        if (__errDs == null)
                            __errDs = e.ErrorDataSet;
                        else if (e.ErrorDataSet != null)
                            __errDs.Merge(e.ErrorDataSet);
                    }
                }
            }
        }

        //关闭应变变更处理单
        /// <summary>
        /// 关闭单据
        /// </summary>
        public void Close()
        {
            __data.TableName = "U8.ECN.Process.Close";
            EcnApplyProcessDs.EcnApplyProcessRow row;
            Byte[] ufts;
            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i]) continue;

                row = __ds.EcnApplyProcess[i];

                ufts = row.Ufts;

                //调用优化过的业务逻辑
                try
                {
                    ECNExecutor.BFEcnApply_CloseApply(row.ApplyId, row.DocCode, ufts, this);
                    __AddMsgRow(i, true, row.DocCode, string.Empty);
                }
                catch (Exception e)
                {
                    __AddMsgRow(i, false, row.DocCode, e.Message);
                }
            }
        }

        //打开应变变更处理单
        /// <summary>
        /// 打开关闭单据
        /// </summary>
        public void Open()
        {
            __data.TableName = "U8.ECN.Process.Open";

            EcnApplyProcessDs.EcnApplyProcessRow row;

            Byte[] ufts;
            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i]) continue;

                row = __ds.EcnApplyProcess[i];

                ufts = row.Ufts;

                //调用优化过的业务逻辑
                try
                {
                    ECNExecutor.BFEcnApply_OpenApply(row.ApplyId, row.DocCode, ufts, this);
                    __AddMsgRow(i, true, row.DocCode, string.Empty);
                }
                catch (Exception e)
                {
                    __AddMsgRow(i, false, row.DocCode, e.Message);
                }
            }
        }
        public void Delete()
        {
            __data.TableName = "U8.ECN.Process.Delete";

            EcnApplyProcessDs.EcnApplyProcessRow row;

            EcnApplyDs ds;

            Byte[] ufts;
            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++) 
            {
                
                if (!__select[i]) continue;

                row = __ds.EcnApplyProcess[i];

                ufts = row.Ufts;
                
                ds = ECNExecutor.BFEcnApply_LoadData("LoadById", row.ApplyId, "", this);
                
                try
                {
                    __IsDocChanged(ufts, ds.EcnApply[0].Ufts);

                    //是否有删除的权限
                    if (!ECNExecutor.BFEcnApply_IsHaveAuth(row.ApplyId, 2, this))
                    {
                        __AddMsgRow(i, false, row.DocCode, ResourceFormatter.Format(CResource.CreateResource("U8.ECN.1012046", row.DocCode)));
                        continue;
                    }
                    
                    ds.EcnApply[0].Delete();

                    ECNExecutor.BFEcnProcess_SaveEcnApply(ds, null, this);
                    __AddMsgRow(i, true, row.DocCode, "");
                }
                catch (UFBusinessException e)
                {
                     __AddMsgRow(i, false, row.DocCode, e.Message);
                     
                }
            }
        }

        /// <summary>
        /// 错误提示样式,根据类生成个性化的错误提示
        /// </summary>
        protected override EnumDPInfoShowType _CheckErrorShowType
        {
            get
            {
                if (__data.TableName == "U8.ECN.Process.Audit.Release")
                    return EnumDPInfoShowType.Default;

                return EnumDPInfoShowType.Simple;
            }
        }

        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            errorDataSet = __errDs;

            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");

            __errDs = null;
        }

        public override void GetCheckError(out object[] error, out CResource errorDesc)
        {
            ArrayList warnings = new ArrayList();

            CResource r = null;

            int sucess = 0, fail = 0;

            if (__data.Rows.Count > 0)
            {
                __GetProcessInfo(out sucess, out fail);

                r = CResource.CreateResource(__data.TableName, sucess, fail);

                warnings.Add(r);

                __AddSucessMsg(ref warnings);
            }

            if (fail > 0) __AddFailMsg(ref warnings);

            error = warnings.ToArray();

            errorDesc = null;

            __data.Clear(); 

        }

        /// <summary>
        /// 获取批量操作xml参数
        /// </summary>
        private string __GetBatchXml()
        {
            string str = string.Empty;
            EcnApplyProcessDs.EcnApplyProcessRow dr;

            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i]) continue;

                dr = __ds.EcnApplyProcess[i];

                str += __GetNodeData(dr);
            }

            return str == string.Empty ? str : "<BatchKeySet>" + str + "</BatchKeySet>";
        }

        private string __GetNodeData(EcnApplyProcessDs.EcnApplyProcessRow dr)
        {
            string str = "<KeySet><Key name='VoucherType' value='EC21'/><Key name='VoucherId' value='{0}'/>";
            str += "<Key name='VoucherCode' value='{1}'/><Key name='Ufts' value='{2}'/><Key name='AuthId' value=''/><Key name='DeptName' value='{3}'/></KeySet>";

            string DeptName = string.Empty;
            DataRow[] dtRows = __ds.Tables[0].Select("ApplyId = " + dr.ApplyId.ToString());
            if(!(dtRows.Length <= 0  || dtRows[0].IsNull("cDepName")))
               DeptName = dtRows[0]["cDepName"].ToString();

            return string.Format(str, dr.ApplyId, System.Security.SecurityElement.Escape(dr.DocCode), dr.Ufts1, System.Security.SecurityElement.Escape(DeptName));
        }
        /// <summary>
        /// 处理批量结果
        /// </summary>
        /// <param name="result"></param>
        private void __ProcessBatchInfo(string result)
        {
            XmlDataDocument doc = new XmlDataDocument();
            doc.XmlResolver = null;
            doc.LoadXml(result);

            XmlNode node;
            int Id;
            string xpath, erroMsg, Vouchercode, InnerText, aduitResult;
            CResource r;

            for (int i = 0; i < __ds.EcnApplyProcess.Rows.Count; i++)
            {
                
                if (!__select[i]) continue;

                Id = __ds.EcnApplyProcess[i].ApplyId;
                Vouchercode = __ds.EcnApplyProcess[i].DocCode;
                xpath = "Result[@VoucherId='" + Id.ToString() + "']";

                node = doc.DocumentElement.SelectSingleNode(xpath);

                if (node != null)
                {
                    aduitResult = node.Attributes["AuditResult"].Value.ToLower();

                    if (aduitResult == "true")
                    {
                        __AddMsgRow(i, true, Vouchercode, string.Empty);
                    }
                    else
                    {
                        erroMsg = node.Attributes["errMsg"].Value;

                        InnerText = node.FirstChild.InnerText;

                        if (erroMsg.Length > 0)
                        {
                            __AddMsgRow(i, false, Vouchercode, erroMsg);
                        }
                        else
                        {
                            __AddMsgRow(i, false, Vouchercode, InnerText);
                        }
                    }
                }
                else
                {
                    r = CResource.CreateResource("U8.ECN.1020118", Vouchercode);

                    __AddMsgRow(i, false, Vouchercode, ResourceFormatter.Format(r));
                }
            }
        }

        #region 私有方法
        /// <summary>
        /// 检测单据时间戳
        /// </summary>
        private void __IsDocChanged(byte[] oldufts, byte[] newufts)
        {
            if (oldufts.Length != newufts.Length)
                throw new UFBusinessException(CResource.CreateResource("U8.ECN.1012042"));

            for (int i = 0; i < oldufts.Length; i++)
            {
                if (oldufts[i] != newufts[i])
                    throw new UFBusinessException(CResource.CreateResource("U8.ECN.1012042"));
            }
        }
        /// <summary>
        /// 设置并初始化数据容器
        /// </summary>
        private void __CreateDataTable()
        {
            __data = new DataTable();

            __data.Columns.Add("ID", typeof(Int32));
            __data.Columns.Add("Type", typeof(Int32));
            __data.Columns.Add("DocCode", typeof(string));
            __data.Columns.Add("Exception", typeof(string));
        }
        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="id">批量操作的ID</param>
        /// <param name="flag">日志类型01－表示成功，其他数字表示失败</param>
        /// <param name="docCode">单据编号</param>
        /// <param name="msgNo">错误信息</param>
        private void __AddMsgRow(int id,bool flag,string docCode,string msgNo)
        {
            DataRow dr = __data.NewRow();

            dr["ID"] = id;
            dr["Type"] = Convert.ToInt16(flag);
            dr["DocCode"] = docCode;
            dr["Exception"] = msgNo;

            __data.Rows.Add(dr);
        }
        /// <summary>
        /// 处理日志
        /// </summary>
        private void __GetProcessInfo(out int sucess, out int fail)
        {
            sucess = __data.Select("Type = 1").Length;
            fail = __data.Rows.Count - sucess;
        }
        /// <summary>
        /// 显示成功日志
        /// </summary>
        private void __AddSucessMsg(ref ArrayList warnings)
        {
            CResource r = null;

            string tableName = __data.TableName;

            foreach (DataRow dr in __data.Rows)
            {

                if (Convert.ToInt16(dr["Type"]) == 0) continue;

                r = CResource.CreateResource(tableName + ".OK", dr["DocCode"]);

                warnings.Add(r);
            }
        }
        /// <summary>
        /// 显示失败日志
        /// </summary>
        private void __AddFailMsg(ref ArrayList warnings)
        {
            warnings.Add("\r\n");

            foreach (DataRow dr in __data.Rows)
            {

                if (Convert.ToInt16(dr["Type"]) == 1) continue;

                warnings.Add(dr["Exception"].ToString());

                warnings.Add("\r\n");
            }
        }

        #endregion

        #region IBatchLinkedDP 成员

        public DPObject GetLinkedBillDP(string linkUIPType)
        {
            return new EC02001();
        }
        #endregion
    }
}
