/*
 * Abstract base for EX controllers. Subclasses supply factories for their business objects and an
 * object ID, while the base supplies shared services. These include a lazily created logger and
 * login, null-tolerant reads from a task result, and exception handling that logs and then records
 * an "ERROR" entry in the task result. It also provides enum lookups and two page tasks that
 * publish enum lists. Each access to enumdata constructs a new EnumData bound to the current login
 * context.
 */
using System;
using System.Collections.Generic;
using U8Login;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using ADODB;
using SelsaRo.U8.EX.Client.Controller.Observer;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface.CommonBF;
using System.Reflection;
using SelsaRo.U8.EX.Framework.Rule;
using EnumData = SelsaRo.U8.EX.Framework.Rule.EnumData;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using log4net;

using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using static SelsaRo.U8.EX.Client.LoginProductContext;
namespace SelsaRo.U8.EX.Client.Controller
{
    public abstract class EXControlBase : ControllerBase
    {
            /// <summary>
            /// Filled on first use by the log property.
            /// </summary>
            protected ILog _log;
            /// <summary>What a task returns when it has run; its errors travel in the TaskResult.</summary>
            protected const string OK = "OK";
            /// <summary>
            /// Same value as OK under another name.
            /// </summary>
            protected const string STR_OK = OK;
            /// <summary>
            /// Default operation type, which a subclass or caller can change through OperationType.
            /// </summary>
            UFBizOperationTypeEnum _operationType = UFBizOperationTypeEnum.融资;

            public EXControlBase()
            {
                // Each controller constructed drops the system option entry keyed by the current
                // login token.
                SystemOption.OptionRepManager.Remove(ProductContext.calledContext.token);
            }

            /// <summary>
            /// 创建组装回写BF 可被重写
            /// </summary>
            /// <returns></returns>
            public abstract object CreateBF();

            public abstract object CreateQueryBF();

            public abstract string GetObjectID();

            /// <summary>
            /// 创建终结回写BF，根据需要可以重写
            /// </summary>
            /// <returns></returns>
            public virtual object CreateFS()
            {
                return null;
            }

            /// <summary>            
            /// 给子类提供的log对象
            /// </summary>
            protected ILog log
            {
                get
                {
                    // The logger is named after the type declaring this getter, which is
                    // EXControlBase. Every subclass therefore logs under the same logger name.
                    if (_log == null)
                    {
                        _log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                    }
                    return _log;
                }
            }

            /// <summary>
            /// 对象类型
            /// </summary>
            public UFBizOperationTypeEnum OperationType
            {
                get { return _operationType; }
                set { _operationType = value; }
            }
            U8Login.clsLogin _login;
            /// <summary>
            /// 获取U8登录对象
            /// </summary>
            protected clsLogin login
            {
                get
                {
                    // Read from the "login" state property on first use. If no clsLogin is stored
                    // there, the field stays null and is read again on the next get.
                    if (_login == null)
                    {
                        _login = (State.GetProperty("login") as U8Login.clsLogin);
                    }
                    return _login;
                }
                set { _login = value; }
            }
            
            #region 获取返回结果中的单个item，并做null check
            public object getResultItem(TaskResult result, string propertyName)
            {
                // Returns null instead of failing when the key is missing. getResultItemAsString
                // turns that null into an empty string.
                if (result.Contains(propertyName)) return result.GetProperty(propertyName);
                else return null;            
            }
            public string getResultItemAsString(TaskResult result, string propertyName)
            {
                object o = getResultItem(result, propertyName);
                return o != null ? o.ToString() : string.Empty;
            }
            #endregion
        /// <summary>
        /// 写自定义的ErrLog文件 BMJS上的Log内容太少，使用此法
        /// </summary>
        /// <param name="ae"></param>
        protected void WriteErrorLog(ApplicationException ae)
        {
            // Writes the message followed by the stack trace, only when error-level logging is
            // enabled.
            if (log.IsErrorEnabled)
            {
                log.Error(ae.Message + ae.StackTrace);
            }
        }
        /// <summary>
        /// 写自定义的FatalLog文件
        /// </summary>
        /// <param name="e"></param>
        protected void WriteFatalLog(Exception e)
        {
            if (log.IsFatalEnabled)
            {
                log.Fatal(e.Message + e.StackTrace);
            }
        }
        /// <summary>
        /// 统一处理App的
        /// </summary>
        /// <param name="ae"></param>
        protected void HandleAppException(ApplicationException ae, string resid)
        {
            // Logs at error level, then records the wrapped exception, built with resid, as an
            // "ERROR" entry in the task result.
            WriteErrorLog(ae);
            SetErrorToTaskResult(GetNewUFBizException(resid,ae));
        }
        /// <summary>
        /// 统一处理Sys Exception
        /// </summary>
        protected void HandleException(Exception e, string resid)
        {
            // Same as HandleAppException but logs at fatal level, for exceptions not derived from
            // ApplicationException.
            WriteFatalLog(e);
            SetErrorToTaskResult(GetNewUFBizException(resid,e));
        }
        protected UFBizException GetNewUFBizException(string resid, Exception e)
        {
            // Wraps e with the shared resource name "SelsaRo.U8.EX.CommonErrNameRes" and the given
            // resource ID.
            return new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", resid, e);
        }
        /// <summary>
        /// Only the exception's message is stored, under the key "ERROR".
        /// </summary>
        protected void SetErrorToTaskResult(UFBizException ufe)
        {
            //为兼容之前的组装进行的                     
            base.TaskResult.AddError("ERROR", ufe.Message);                        
        }

        #region 公共枚举数据读取
        /// <summary>
        /// 获取枚举控件提示信息除enum表外的数据
        /// </summary>
        /// <returns></returns>
        private IEnumDataQueryBF GetEnumQueryIBF()
        {
            // Each call builds a new enum query object with the login context set.
            EnumDataqueryBF mybf = new EnumDataqueryBF();
            LoginProductContext.SetContext(mybf);
            return mybf as IEnumDataQueryBF;
        }

        #region protected EnumData enumdata
        protected EnumData enumdata
        {
            get
            {
                return new EnumData(LoginProductContext.ProductContext.calledContext, GetEnumQueryIBF());
            }
        }
        #endregion 

        /// <summary>
        /// 获取关键字段的枚举列表 fieldname 只能是cXqlx,cpplx,cthb 
        /// </summary>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        protected virtual void GetComboxContext(string fieldname, ref string[] enums)
        {

        }

        /// <summary>
        /// 获取枚举控件提示信息
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetComboxContext")]
        public string GetComboxContext()
        {
            try
            {
                string _fieldname = Task["FIELDNAME"].ToString();
                // The two plan-date fields only call the hook with a one-element array and return
                // without adding anything to the task result.
                if (_fieldname == "cplandatefield" || _fieldname == "cplandatefieldname")
                {
                    string[] tmp = new string[1];
                    GetComboxContext(_fieldname, ref tmp);
                    return "OK";
                }
                // The field-specific list is tried first, then the codes from AAEnum. If both are
                // null, nothing is added and the task still returns "OK".
                string[] enums = this.enumdata.GetComboxContext(_fieldname);
                if (enums == null) enums = this.enumdata.GetEnumCodesFromAAEnum(_fieldname);
                if (enums != null)
                {
                    GetComboxContext(_fieldname, ref enums);
                    TaskResult.Add("COMBOXCONTEXT", enums);
                    return "OK";
                }
                return "OK";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 枚举控件数据获取
        /// </summary>
        /// <param name="enumTable">枚举数据表名称</param>
        /// <returns>string[] 枚举项</returns>
        public string[] GetEnumDataArray(string enumTable)
        {
            return this.enumdata.GetEnumDataArray(enumTable);
        }

        /// <summary>
        /// 获取枚举项值
        /// </summary>
        /// <param name="enumTable">枚举数据表名称</param>
        /// <param name="key">枚举ID</param>
        /// <returns>string 枚举项值</returns>
        public string GetEnumDataValue(string enumTable, short key)
        {
            // Used by subclasses to turn a numeric flag into its display text, such as key 0 or 1
            // of "ex_boolean".
            return this.enumdata.GetEnumDataValue(enumTable, key);
        }

        public Int16 GetEnumDataID(string enumTable, string value)
        {
            return this.enumdata.GetEnumDataID(enumTable, value);
        }
        /// <summary>
        /// 获取所有枚举项
        /// </summary>
        /// <param name="enumTable">枚举表名称</param>
        /// <returns>UFDataSet 枚举项，ID，以及对应的值</returns>
        public UFDataSet GetEnumData(string enumTable)
        {
            return this.enumdata.GetEnumDataSet(enumTable);
        }

        /// <summary>
        /// 清除缓存数据
        /// </summary>
        /// <param name="enumTable"> 枚举表名称</param>
        public void RemoveEnumData(string enumTable)
        {
            this.enumdata.Remove(enumTable);
        }


        /// <summary>
        /// 枚举控件数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetEnumData")]
        public string GetEnumData()
        {
            try
            {
                // Unlike GetComboxContext, a failure here is recorded as an "ERROR" entry in the
                // task result instead of propagating to the caller.
                string enumTable = Task["enumTable"].ToString();
                string[] enum1 = this.enumdata.GetEnumDataArray(enumTable);
                TaskResult.Add("ENUMDATA", enum1);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException newEX = new UFBizException("", "", " SelsaRo.U8.EX.GetHeadCellEditState", ex);
                TaskResult.AddError("ERROR", newEX.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 将枚举显示值设置到行
        /// </summary>
        /// <param name="dt">要设置的表</param>
        /// <param name="r">行索引</param>
        /// <param name="columnname">显示值数据列名称</param>
        public void SetEnumData(UFDataTable dt,int r,string columnname)
        {
            // Delegates to EnumData to set the display value on row r of dt.
            this.enumdata.SetEnumData(dt, r, columnname);
        }
        #endregion
    }
}
