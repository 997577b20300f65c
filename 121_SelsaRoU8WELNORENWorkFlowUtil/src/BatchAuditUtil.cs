/*
 * Drives the audit service proxy entirely through reflection. Its types, one proxy instance, one
 * accessory instance and each needed MethodInfo are looked up on first use and cached in fields of
 * the BatchAuditUtil instance. A static constructor hooks AppDomain.AssemblyResolve, so the proxy
 * assembly and its dependencies can be loaded from folders under an install path read from the
 * registry. Each public method builds an object array in the target's parameter order, invokes the
 * proxy with the CalledContext given to the constructor, and reads out-parameters back from that
 * array. Audit and UnAudit turn an XML reply into a bool and a message, while Submit and UnSubmit
 * throw when the proxy returns a non-empty error message.
 */
using System;
using System.Reflection;
using SelsaRo.U8.Framework.LoginContext;
using System.Xml;
using System.Collections;
using System.IO;
using Microsoft.Win32;

namespace SelsaRo.U8.WELNOREN.WorkFlow.Util
{
    /// <summary>
    /// 实现审核相关操作
    /// 采用BIN目录下的反射调用审核功能
    /// </summary>
    public class BatchAuditUtil
    {
        //-------------------------------------------反射相关代码-------------------
        //这样几个方法只需做一次反射.
        private object __auditServiceProxy;

        /// <summary>
        /// Created once per BatchAuditUtil and used as the target of every Invoke. If the type
        /// lookup returned null, CreateInstance throws and nothing is stored, so the next access
        /// tries again.
        /// </summary>
        private object __AuditServiceProxy
        {
            get
            {
                if (this.__auditServiceProxy == null)
                {
                    this.__auditServiceProxy = Activator.CreateInstance(this.__TypeAuditServiceProxy);
                }
                return this.__auditServiceProxy;
            }
        }

        private object __auditAccessory;

        /// <summary>
        /// One accessory object is shared by ShowAuditUI and Audit, so anything the dialog leaves
        /// on it is seen by a later Audit call on the same BatchAuditUtil.
        /// </summary>
        private object __AuditAccessory
        {
            get
            {
                if (this.__auditAccessory == null)
                {
                    this.__auditAccessory = Activator.CreateInstance(this.__TypeAuditAccessory);
                }
                return this.__auditAccessory;
            }
        }

        private Type __typeAuditServiceProxy;

        private Type __TypeAuditServiceProxy
        {
            get
            {
                if (this.__typeAuditServiceProxy == null)
                {
                    // Type.GetType with an assembly-qualified name loads that assembly on demand
                    // and consults OnAssemblyResolve when normal probing fails. A null result is
                    // not cached, so the lookup is repeated on the next access.
                    this.__typeAuditServiceProxy = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
                }
                
                return this.__typeAuditServiceProxy;
            }
        }

        private Type __typeAuditAccessory;

        private Type __TypeAuditAccessory
        {
            get
            {
                if (this.__typeAuditAccessory == null)
                {
                    this.__typeAuditAccessory = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditAccessory,UFIDA.U8.Audit.ServiceProxy");
                }
                
                return this.__typeAuditAccessory;
            }
        }

        private Type __typeAuditUIItemFlags;

        private Type __TypeAuditUIItemFlags
        {
            get
            {
                if (this.__typeAuditUIItemFlags == null)
                {
                    this.__typeAuditUIItemFlags = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditUIItemFlags,UFIDA.U8.Audit.ServiceProxy");
                }

                return this.__typeAuditUIItemFlags;
            }
        }

        private MethodInfo __showAuditUI;

        private MethodInfo __ShowAuditUI
        {
            get
            {
                if (this.__showAuditUI == null)
                {
                    ArrayList paratypes = new ArrayList();
                    paratypes.Add(this.__TypeAuditUIItemFlags);
                    paratypes.Add(typeof(CalledContext));
                    paratypes.Add(this.__TypeAuditAccessory);

                    // GetMethod with a type array matches the overload by exact parameter types
                    // and order. It returns null if none matches, and the Invoke call in
                    // ShowAuditUI then throws NullReferenceException.
                    this.__showAuditUI = this.__TypeAuditServiceProxy.GetMethod("ShowAuditUI", (Type[])paratypes.ToArray(typeof(Type)));
                }

                return this.__showAuditUI;
            }
        }

        private MethodInfo __audit;

        private MethodInfo __Audit
        {
            get
            {
                if (this.__audit == null)
                {
                    //                       string keyset,AuditAccessory auditAccesory,CalledContext callCtx,out string result
                    ArrayList paratypes = new ArrayList();

                    paratypes.Add(typeof(string));
                    paratypes.Add(this.__TypeAuditAccessory);
                    paratypes.Add(typeof(CalledContext));
                    // System.String& is the by-reference string type that stands for the trailing
                    // out result; a plain typeof(string) here would not match the out parameter.
                    paratypes.Add(Type.GetType("System.String&"));

                    this.__audit = this.__TypeAuditServiceProxy.GetMethod("Audit", (Type[])paratypes.ToArray(typeof(Type)));
                }

                return this.__audit;
            }
        }
        private MethodInfo __unAudit;

        private MethodInfo __UnAudit
        {
            get
            {
                if (this.__unAudit == null)
                {
                    // Looked up by name alone, so this needs the proxy to have exactly one public
                    // Abandon method; GetMethod(string) throws AmbiguousMatchException when there
                    // are several. UnAudit's argument array must fit that method's parameters.
                    this.__unAudit = this.__TypeAuditServiceProxy.GetMethod("Abandon");
                }

                return this.__unAudit;
            }
        }

        private MethodInfo __showUnAuditUI;

        private MethodInfo __ShowUnAuditUI
        {
            get
            {
                if (this.__showUnAuditUI == null)
                {
                    this.__showUnAuditUI = this.__TypeAuditServiceProxy.GetMethod("ShowAuditAbandonUI");
                }

                return this.__showUnAuditUI;
            }
        }

        private MethodInfo __submit;

        private MethodInfo __Submit
        {
            get
            {
                if (this.__submit == null)
                {

                    //SubmitApplicationMessage(string bizObjectId, string bzEvtId, string voucherId, CalledContext ctx, out bool rt, out string errMsg)
                    ArrayList paratypes = new ArrayList();

                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(CalledContext));
                    // Boolean& and String& stand for the out rt and errMsg parameters.
                    // MethodInfo.Invoke writes their values back into the argument array, which is
                    // where Submit reads them.
                    paratypes.Add(Type.GetType("System.Boolean&"));
                    paratypes.Add(Type.GetType("System.String&"));

                    this.__submit = this.__TypeAuditServiceProxy.GetMethod("SubmitApplicationMessage", (Type[])paratypes.ToArray(typeof(Type)));
                }

                return this.__submit;
            }
        }

        private MethodInfo __unSubmit;

        private MethodInfo __UnSubmit
        {
            get
            {
                if (this.__unSubmit == null)
                {
                    //RevokeAudition (string bizObjectId,string bzEvtId,string voucherId, string voucherType,string voucherCode,out string result, CalledContext ctx, out string errMsg)

                    ArrayList paratypes = new ArrayList();

                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(string));
                    paratypes.Add(typeof(string));
                    // Here the out result sits at index 5, before the context, and the out error
                    // message is last at index 7; these are the slots UnSubmit reads.
                    paratypes.Add(Type.GetType("System.String&"));
                    paratypes.Add(typeof(CalledContext));
                    paratypes.Add(Type.GetType("System.String&"));

                    this.__unSubmit = this.__TypeAuditServiceProxy.GetMethod("RevokeAudition", (Type[])paratypes.ToArray(typeof(Type)));
                }

                return this.__unSubmit;
            }
        }

        #region 加载U8M部件均在WA目录下
        /// <summary>
        /// Called by the runtime when an assembly cannot be found through normal probing. It maps
        /// the requested name to a file name, finds that file under the registered install path and
        /// loads it with LoadFrom.
        /// </summary>
        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string fileName = args.Name;
            string[] name = fileName.Split(new char[] { ',' }, 2);
            string file = name[0] + ".dll";

            string filePath = string.Empty;
            #region 读取U8的安装目录
            RegistryKey adminForGlobalVariable = Registry.LocalMachine;
            string key = @"Software\SelsaRo\WF\V8.700\Install\CurrentInstPath";
            RegistryKey rLocation = adminForGlobalVariable.OpenSubKey(key, false);
            // The key's default, unnamed value is taken as the install root, and GetFilePath
            // appends folder names to it directly.
            string value = (string)rLocation.GetValue("");
            #endregion

            //向AppDomain中手动载入程序集
            Assembly assembly = null;

            #region 判断是否存在该dll
            //如果是客户端程序
            try
            {
                filePath = GetFilePath(value, file);
                // A null path means no probed folder holds the file. Returning null tells the
                // runtime this handler did not resolve the assembly, so the original load fails.
                if (filePath == null)
                    return assembly;
                assembly = Assembly.LoadFrom(filePath);
                string trueString = string.Format("Succeed Load Assembly:{0} Succeed!", filePath);
                Console.WriteLine(trueString);
            }
            catch (Exception ce)
            {
                // Load errors are only written to the console; assembly stays null and the runtime
                // treats the request as unresolved.
                string faleString = string.Format("Load Assembly:{0} Failed!\nEX:{1}", filePath, ce.Message);
                Console.WriteLine(faleString);
            }
            #endregion

            return assembly;
        }

        /// <summary>
        /// Probes four folders in a fixed order and returns the first existing file, so a dll
        /// present in several folders is taken from the earliest one. Folder names are appended
        /// straight to instPath: "D:\X" with "A.dll" first tries "D:\X\Workflow\Lib\A.dll". Null
        /// means not found.
        /// </summary>
        private static string GetFilePath(string instPath, string file)
        {
            string libPath = instPath + @"\Workflow\Lib\";
            string usmcommPath = instPath + @"\Workflow\Common\";
            string waPath = instPath + @"\WA\";
            string fwkPath = instPath + @"\Framework\";
            string filePath = @"";

            filePath = libPath + file;
            if (File.Exists(filePath))
                return filePath;

            filePath = usmcommPath + file;
            if (File.Exists(filePath))
                return filePath;

            filePath = waPath + file;
            if (File.Exists(filePath))
                return filePath;

            filePath = fwkPath + file;
            if (File.Exists(filePath))
                return filePath;

            return null;
        }
        #endregion

        #region 解析XML返回的字符串
        private void ParseResult(string result, out bool flag, out string msg)
        {
            XmlDataDocument doc = new XmlDataDocument();
            doc.LoadXml(result);

            // The root element's AuditResult attribute is compared after ToLower, so "True",
            // "TRUE" and "true" all give true and "False" gives false. A root without that
            // attribute makes this throw NullReferenceException.
            flag = (doc.DocumentElement.Attributes["AuditResult"].Value.ToLower() == "true");
            XmlAttribute errAttr = doc.DocumentElement.Attributes["errMsg"];
            // With no errMsg attribute, msg is the whole XML reply. For the sample in Audit's
            // remarks, flag is false and msg is the full Result element text.
            msg = (errAttr != null) ? errAttr.Value : result;
            return;
        }
        #endregion


        //-------------------------------------------反射相关代码-------------------



        private short __state;
        /// <summary>
        /// In this class __state and __opopinion keep their initial values, 0 and an empty string,
        /// and are passed as the state and opinion arguments of ShowAuditAbandonUI and Abandon.
        /// </summary>
        private string __opopinion = string.Empty;
        private CalledContext __context;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context"></param>
        public BatchAuditUtil(CalledContext context)
        {
            this.__context = context;
        }

        // The static constructor runs once, before the first instance is made, so the handler is
        // added to the AppDomain once.
        static BatchAuditUtil()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
        }

        /// <summary>
        /// 弹出审核窗体.
        /// </summary>
        /// <returns>true/false</returns>
        public bool ShowAuditUI()
        {
            // This version always passes flag value 11, whereas Util.ShowAuditUI chooses between
            // 11 and 9.
            short state = 11;
            object[] args = new object[] { state, this.__context, this.__AuditAccessory };
            // Reading the properties in the argument list creates the proxy, the accessory and
            // their types on first use; the reflected method's return is unboxed to bool.
            return (bool)__ShowAuditUI.Invoke(this.__AuditServiceProxy, args);
        }

        /// <summary>
        /// 弹出弃审窗体
        /// </summary>
        /// <returns>true/false</returns>
        public bool ShowUnAuditUI()
        {
            object[] args = new object[] { this.__context, this.__state, this.__opopinion };
            return (bool)__ShowUnAuditUI.Invoke(this.__AuditServiceProxy, args);
        }


        /// <summary>
        /// 执行审核
        /// </summary>
        /// <param name="keySet">审核业务单元数据集</param>
        /// <param name="auditResult">返回审核信息</param>
        /// <returns>审核是否成功</returns>
        /// <remarks>
        /// auditResult 示例
        /// <Result AuditTime="2004-10-14 19:50:15.000" Auditor="demo"  AuditResult="False">
        ///		<AuditInfo defaultValue="demo" name="Operator" title="错误信息" type="String" value="demo" />
        ///		<AuditInfo defaultValue="" name="ErrMessage" title="审核信息" type="String" value=":用户当前业务不在审批状态." />
        /// </Result>
        /// </remarks>
        public bool Audit(string keySet, ref string auditResult)
        {
            bool flag;
            // auditResult fills the fourth slot for the out parameter. After Invoke that slot
            // holds the proxy's XML reply, from which ParseResult sets the returned flag and
            // overwrites auditResult with the message. A null reply makes ToString throw.
            object[] param = { keySet, this.__AuditAccessory, this.__context, auditResult };
            this.__Audit.Invoke(this.__AuditServiceProxy, param);
            ParseResult(param[3].ToString(), out flag, out auditResult);
            return flag;
        }

        /// <summary>
        /// 执行弃审
        /// </summary>
        /// <param name="keySet">弃审业务单元数据集</param>
        /// <param name="auditResult">返回弃审信息</param>
        /// <returns>审核是否成功</returns>
        public bool UnAudit(string keySet, ref string auditResult)
        {
            bool flag;

            object[] param = { keySet, this.__opopinion, this.__state, this.__context, auditResult };
            this.__UnAudit.Invoke(this.__AuditServiceProxy, param);

            // Abandon's XML reply comes back in the fifth slot and is parsed the same way as in
            // Audit.
            ParseResult(param[4].ToString(), out flag, out auditResult);
            return flag;
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="bizObjectId"></param>
        /// <param name="eventId"></param>
        /// <param name="voucherId"></param>
        public bool Submit(string bizObjectId, string eventId, string voucherId)
        {
            bool rt = false;
            string errMsg = string.Empty;

            // rt and errMsg only fill the out positions. Invoke updates the array, not the locals,
            // so both are reassigned from slots 4 and 5 afterwards.
            object[] paravalues = new object[] { bizObjectId, eventId, voucherId, this.__context, rt, errMsg };
            this.__Submit.Invoke(this.__AuditServiceProxy, paravalues);
            // Convert.ToString turns a null message into an empty string and Convert.ToBoolean
            // turns null into false, so a null reply means no error and a false result.
            errMsg = Convert.ToString(paravalues[5]);
            rt = Convert.ToBoolean(paravalues[4]);

            // A non-empty message throws a plain Exception even when rt came back true.
            if (errMsg.Length > 0)
            {
                throw new Exception(errMsg);
            }

            return rt;
        }

        /// <summary>
        /// 撤销上报
        /// </summary>
        /// <param name="bizObjectId"></param>
        /// <param name="bizEventId"></param>
        /// <param name="voucherId"></param>
        /// <param name="voucherType"></param>
        /// <param name="voucherCode"></param>
        public bool UnSubmit(string bizObjectId, string bizEventId, string voucherId, string voucherType, string voucherCode)
        {
            bool rt = false;
            string result = string.Empty;
            string errMsg = string.Empty;

            object[] paravalues = new object[] { bizObjectId, bizEventId, voucherId, voucherType, voucherCode, result, this.__context, errMsg };
            // RevokeAudition's own return value is the success flag and is cast straight to bool;
            // the out result in slot 5 is not read here.
            rt = (bool)this.__UnSubmit.Invoke(this.__AuditServiceProxy, paravalues);
            errMsg = Convert.ToString(paravalues[7]);

            if (errMsg.Length > 0)
            {
                throw new Exception(errMsg);
            }

            return rt;
        }


    }
}
