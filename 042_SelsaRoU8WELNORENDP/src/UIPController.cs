/*
 * Routes UI task requests to a business object that Initialize creates by reflection from the
 * task's module and program names, and writes each outcome into the shared taskResult. Most task
 * methods cast that object to the interface they need, such as bill, archive grid, query, business
 * process, relation list or entry form. They call it and then turn its errors and messages, or any
 * exception, into a result code through _ProcessTaskExecuteExceptionOrMessage or
 * __ProcessException. Initialize must succeed before any task runs, since the tasks read the
 * created object. Entry forms hand data between controllers through EntryDPObjectDataStorage. An
 * optional recorder logs each task that Execute runs until UIPUnload or Dispose stops it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Reflection;

using AssemblyAssist = SelsaRo.U8.Framework.AssemblyAssist;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DP.ExceptionWrap;
using SelsaRo.U8.WELNOREN.Log;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.UIPRecorder;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// UIPController类，用于处理UIP的基本任务序列 
    /// </summary>
    public class UIPController : ControllerBase
    {
        /// <summary>
        /// Task name bound to UIPUnload through its TaskAttribute.
        /// </summary>
        private const string TASK_UIPUNLOAD = "UIPUnload";

        /// <summary>
        /// Business module name after BizModuleNamingConvertor has converted the result's
        /// "ModuleName". It forms part of the assembly and class names and is passed to the grid
        /// and data set converters.
        /// </summary>
        private string __moduleName;
        /// <summary>
        /// Program name taken unchanged from the result. It becomes the last segment of the
        /// business class name that Initialize creates.
        /// </summary>
        private string __programName;
        /// <summary>
        /// Business object created in Initialize. Nearly every task casts it to an interface, so a
        /// failed Initialize leaves the tasks without their target.
        /// </summary>
        private DPObject __dpObject;

        /// <summary>
        /// Runtime type of __dpObject, cached for the interface check in Initialize and the method
        /// lookup in GeneralTask.
        /// </summary>
        private Type __dpObjectType;
        /// <summary>
        /// Same object as __dpObject, set only when its type has an interface named IEntry. The
        /// entry-form tasks call through it. When it is unset they hit a null reference, which
        /// __ProcessException reports as Error.
        /// </summary>
        private IEntry __IOpenEntry;

        /// <summary>
        /// Inventory query object, created on first use by GetInventory or GetUserDefineItems and
        /// reused by both after that.
        /// </summary>
        private IQueryInventory __dpQryInv;
        /// <summary>
        /// Reference object created on the first ClearReferenceBuffer call and reused by later
        /// calls.
        /// </summary>
        private IReferenceObjectUIP __dpRefObj;

        /// <summary>
        /// Single display enumeration service shared by all controllers and used by the three
        /// display data tasks.
        /// </summary>
        static IDisplayEnumService __displayEnumSrv = DefaultDisplayEnumService.Instance;

        #region TaskRecorder
        /// <summary>
        /// Recorder that logs each executed task. It is null when the controller was built with
        /// recordable false, and every recording step checks for that and is skipped.
        /// </summary>
        ICommandRecorder __taskRecorder;
        /// <summary>
        /// Identifier under which the recorder logs this controller's tasks. It stays Empty until
        /// Initialize takes it from entry data or creates a new one.
        /// </summary>
        Guid __recorderID = Guid.Empty;
        #endregion
        #region TokenChecker
        /// <summary>
        /// Last user token seen on this thread. __CheckUserToken uses it to notice a user change
        /// between controllers created on the same thread.
        /// </summary>
        [ThreadStatic]
        static string __currentUserToken;

        /// <summary>
        /// Token getter kept per thread. A ThreadStatic field initializer would run only on one
        /// thread, so __Init creates the getter lazily on the first controller built on each
        /// thread.
        /// </summary>
        [ThreadStatic]
        static SelsaRo.U8.Framework.ContextSrv.IUserTokenGetter __tokenGetter;
        #endregion

        #region constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public UIPController()
            : this(UIPTaskManager.Actived)
        {
        }

        /// <summary>
        /// Builds a controller that records tasks only when recordable is true. The parameterless
        /// constructor passes UIPTaskManager.Actived here.
        /// </summary>
        public UIPController(bool recordable)
        {
            __Init(recordable);
        }

        /// <summary>
        /// Runs once per controller: it registers loggers, makes sure this thread has a token
        /// getter, checks for a user change and creates the recorder. The getter must exist before
        /// __CheckUserToken, which reads it without a null check.
        /// </summary>
        private void __Init(bool recordable)
        {
            // Logger registration depends only on the two global switches, so with both off
            // nothing is registered.
            if (WELNORENLogManager.DebugLogEnabled)
                WELNORENLoggerRegister.RegisterToDebugCatalog();
            if (WELNORENLogManager.TraceLogEnabled)
                WELNORENLoggerRegister.RegisterToTraceCatalog();
            if (__tokenGetter == null)
                __tokenGetter = SelsaRo.U8.Framework.ContextSrv.UserTokenGetterFactory.CreateDefault();
            __CheckUserToken();
            if (recordable)
                __taskRecorder = new UIPTaskManager();
        }

        /// <summary>
        /// Compares the token stored for this thread with the current one. On a thread's first
        /// controller the stored token is null, so nothing is cleared. On a later controller with a
        /// different token, the reference buffer is cleared and the client context refreshed before
        /// the new token is stored.
        /// </summary>
        private void __CheckUserToken()
        {
            if (__currentUserToken != null
                && __currentUserToken != __tokenGetter.CurrentUserToken)
            {
                System.Diagnostics.Trace.WriteLine("Change user token.");
                // A new reference object is created for this one call and is not kept in
                // __dpRefObj.
                IReferenceObjectUIP refObj = (IReferenceObjectUIP)AssemblyAssist.ClassFactory.Instance.Create("SelsaRo.U8.BAS.UIP", "SelsaRo.U8.BAS.UIP.ReferenceObjectUIP");
                refObj.Clear();
                SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.RefreshContext();
            }
            // Stored on every call, changed or not, so the next controller on this thread compares
            // against this token.
            __currentUserToken = __tokenGetter.CurrentUserToken;
        }

        #endregion constructor

        /// <summary>
        /// 供程序外部直接调用的初始化方法
        /// </summary>
        /// <param name="result"></param>
        public void PublicInitialize(TaskResult result)
        {
            // taskResult is assigned before Initialize runs, so exceptions that Initialize pushes
            // through _PushException already go into this result object.
            this.taskResult = result;
            this.Initialize(result);
        }

        /// <summary>
        /// Exposes the created business object to outside callers. It returns the same reference as
        /// _DPObject.
        /// </summary>
        public object UIPInstance
        {
            get { return __dpObject; }
        }

        #region Override Method
        /// <summary>
        /// 初始化方法，通过从result中获取的模块名称和处理名称，借助反射的技术创建指定的对象，并且初始化对象中的上下文变量
        /// </summary>
        /// <param name="result">结果对象<c>SelsaRo.U8.Framework.UIProcess.TaskResult</c>实例</param>
        protected override void Initialize(TaskResult result)
        {
            System.Diagnostics.Trace.WriteLine("UIPController.Initialize Start");
            base.Initialize(result);
            try
            {
                // The casts throw if "ModuleName" or "ProgramName" is not a string. Like a missing
                // assembly or class, such a failure is caught below and reported as invalid task
                // data.
                __moduleName = BizModuleNamingConvertor.ConvertToWELNORENBizModuleName((string)result["ModuleName"]);
                __programName = (string)result["ProgramName"];

                // Example: a converted module name "Abc" and program name "AbcInfo" give assembly
                // "SelsaRo.U8.Abc.UIP" and class "SelsaRo.U8.Abc.UIP.AbcInfo".
                string dllFileName = "SelsaRo.U8." + __moduleName + ".UIP";
                //	构建DLL名称
                //CONVENTION: 根据约定约定__programName形如 <课题>Info
                string eveClassName = "SelsaRo.U8." + __moduleName + ".UIP" + "." + __programName;
                // The cast requires the created class to derive from DPObject. Otherwise an
                // InvalidCastException reaches the general catch below.
                __dpObject = (DPObject)AssemblyAssist.ClassFactory.Instance.Create(dllFileName, eveClassName);
                __dpObjectType = __dpObject.GetType();
            }
            catch (UFUserContextException ex)
            {
                // User context errors are pushed unchanged, while every other exception is wrapped
                // in UFRunTimeException. In both cases Initialize returns early, so result.State
                // is not set to OK and no recording starts.
                _PushException(ex);
                return;
            }
            catch (Exception ex)
            {
                Utils.TraceWriteException(ex, "UIPController.Initialize."); //DEBUG_RUNTIME
                _PushException(new UFRunTimeException("The data provided by task is invalid!", ex));
                return;
            }

            #region RECONSTRUCT
            //  BIT # 重新构造了__dpObject上下文的组织方式
            Context aContext = __dpObject.context;          //  BIT # 获取__dpObject当前使用的上下文对象
            aContext["BizModuleName"] = __moduleName;       //  BIT # 用__moduleName和__programName来标示业务对象的模块名称和程序入口点
            aContext["BizProgramName"] = __programName;     //
            //  BIT # GUIModuleName: 表标示用户界面，为了支持不同业务对象使用不同用户界面，使用GUI开头的上下文参数
            if (result.Contains("GUIModuleName"))
                aContext["GUIModuleName"] = result["GUIModuleName"];
            else
                aContext["GUIModuleName"] = result["BizModuleName"];

            if (result.Contains("GUIProgramName"))
                aContext["GUIProgramName"] = result["GUIProgramName"];
            else
                aContext["GUIProgramName"] = result["BizProgramName"];

            // The called context's subId copies whichever GUI module name was chosen above, so it
            // must be set after that choice.
            aContext.calledContext.subId = (string)aContext["GUIModuleName"];
            #endregion

            #region CONTROL ENTRY-FORM
            //	如果继承了IOpenEntry接口
            try
            {
                // The interface is looked up by simple name, so any interface called IEntry on the
                // type matches. A null result leaves __IOpenEntry unset and skips all entry data
                // handling.
                Type iEntryType = __dpObjectType.GetInterface(typeof(IEntry).Name);
                if (!object.Equals(iEntryType, null))
                {
                    __IOpenEntry = __dpObject;									//	预先解析IOpenEntry引用，以减少每次调用IOpenEntry接口时解析类型接口的运行时开销。
                    EnumRequirmentOfEntryData flag = __dpObject.IsEntryDataRequired;//	获取IOpenEntry接口的数据传入方式
                    switch (flag)
                    {
                        case EnumRequirmentOfEntryData.NotRequired:
                            break;
                        case EnumRequirmentOfEntryData.Required:				//	业务对象必须通过InitEntryData方法获取数据传递对象
                            // The Guid is popped before the data, the reverse of the order in
                            // which OpenEntryForm pushes them. Keeping the opener's recorder ID
                            // means the opened controller records under the same identifier.
                            __recorderID = (Guid)EntryDPObjectDataStorage.Instance.PopUp();
                            __IOpenEntry.InitEntryData(EntryDPObjectDataStorage.Instance.PopUp());
                            break;
                        case EnumRequirmentOfEntryData.Optional:				//	业务对象可选择通过InitEntryData方法获取数据传递对象
                            // In the Optional case an empty storage leaves both __recorderID and
                            // the entry data untouched. The Required case pops without checking
                            // HasData.
                            if (EntryDPObjectDataStorage.Instance.HasData)
                            {
                                __recorderID = (Guid)EntryDPObjectDataStorage.Instance.PopUp();
                                __IOpenEntry.InitEntryData(EntryDPObjectDataStorage.Instance.PopUp());
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here also return before recording starts and before result.State is set.
                _PushException(ex);
                return;
            }

            #endregion 

            #region RECORD NEW TASK
            if (__taskRecorder != null)
            {
                // A recorder ID taken from entry data is kept, and only an Empty ID gets a fresh
                // Guid, so every started recorder has a non-empty ID.
                if (__recorderID == Guid.Empty)
                    __recorderID = Guid.NewGuid();
                __taskRecorder.StartRecorder(__recorderID, this, result);
            }
            #endregion

            #region FINSH_INITIALIZE
            // Reached only when every step above succeeded. Any earlier failure returns with the
            // exception pushed into the result instead.
            result.State = TaskResultCode.OK;
            System.Diagnostics.Trace.WriteLine("UIPController.Initialize End");
            #endregion
        }

        /// <summary>
        /// Ends the controller's work by stopping the recorder and then disposing the business
        /// object. A recorder failure is only traced, so disposal still runs.
        /// </summary>
        [TaskAttribute(TASK_UIPUNLOAD)]
        public string UIPUnload()
        {
            if (__taskRecorder != null)
            {
                try
                {
                    __taskRecorder.StopRecorder();
                }
                catch (Exception ex)
                {
                    Utils.TraceWriteException(ex, "UIPController.UIPUnload");
                }
            }
            __dpObject.Dispose();
            return TaskResultCode.OK;
        }
        #endregion Override Method

        #region Virtual Method
        /// <summary>
        /// All errors pass through here into taskResult, whether they come from Initialize,
        /// argument checks or __ProcessException. A derived controller can override it to change
        /// how exceptions are reported.
        /// </summary>
        protected virtual void _PushException(Exception exception)
        {
            SelsaRo.U8.WELNOREN.DP.ExceptionWrap.ExceptionHelper.PushException(exception, ref taskResult);
        }
        #endregion Virtual Method


        #region 两个公开属性字段，用于解决主要属性 可以运行时被其它地方调用
        /// <summary>
        /// Same object as UIPInstance, exposed for derived controllers.
        /// </summary>
        protected object _DPObject
        {
            get { return __dpObject; }
        }
        protected string _ModuleName
        {
            get { return __moduleName; }
        }
        protected string _ProgramName
        {
            get { return __programName; }
        }
        #endregion 

        /// <summary>
        /// The reference object is created outside the try, so a creation failure leaves this
        /// method as an exception instead of a result code. Failures of Clear go through
        /// __ProcessException.
        /// </summary>
        [TaskAttribute("ClearReferenceBuffer")]
        public string ClearReferenceBuffer()
        {
            if (__dpRefObj == null)
                __dpRefObj = (IReferenceObjectUIP)AssemblyAssist.ClassFactory.Instance.Create("SelsaRo.U8.BAS.UIP", "SelsaRo.U8.BAS.UIP.ReferenceObjectUIP");
            try
            {
                __dpRefObj.Clear();
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// Passes the business object's check errors into taskResult through
        /// DPInfoWrapper.ProcessCheckErrorsInfo and maps its boolean answer to OK or NoData.
        /// </summary>
        [TaskAttribute("GetTaskError")]
        public string GetTaskError()
        {
            if (DPInfoWrapper.ProcessCheckErrorsInfo(__dpObject, this.taskResult))
                return TaskResultCode.OK;
            return TaskResultCode.NoData;
        }

        #region GetInventory
        /// <summary>
        /// 根据存货编码获取存货或存货档案属性值,编码在Task中以"@InvCode"赋值
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetInventory")]
        public string GetInventory()
        {
            //	以下，请注意：GetInventory只能解析基于存货名称/部门名称/客户名称/供应商名称四个基础档案的属性，否则会被解析为[null]。
            string invCode;
            string addCode;
            System.Collections.Hashtable ht;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            // If either code key is present but empty, the task skips the query. Every "@" key is
            // echoed with an empty string and OK is returned. Example: a task holding "@InvCode" =
            // "" and "P1" = "Name" returns only "@InvCode" = "".
            if (task.Contains("@InvCode") && ((string)task["@InvCode"]).Length == 0
                || task.Contains("@InvAddCode") && ((string)task["@InvAddCode"]).Length == 0)
            {
                foreach (object key in task.Keys)
                {
                    string strKey = (string)key;
                    if (strKey.StartsWith("@"))
                        taskResult.Add(strKey, "");
                }
                return TaskResultCode.OK;
            }
            // Created outside the try, so a creation failure leaves the task as an exception
            // instead of a result code.
            if (__dpQryInv == null)
                __dpQryInv = (IQueryInventory)AssemblyAssist.ClassFactory.Instance.Create("SelsaRo.U8.BAS.UIP", "SelsaRo.U8.BAS.UIP.QueryInventory");
            // The values of the non-"@" entries, not their keys, form the list of property names
            // to fetch. Each value must be a string, or the array conversion below throws outside
            // the try.
            foreach (object key in this.task.Keys)
            {
                string strKey = (string)key;
                if (!strKey.StartsWith("@"))
                    al.Add(this.task[strKey]);
            }
            string[] arrNotCusDef = (string[])al.ToArray(typeof(string));
            try
            {
                // "@InvCode" wins when both keys are present. Otherwise the lookup goes by
                // "@InvAddCode".
                if (task.Contains("@InvCode"))
                {
                    invCode = (string)task["@InvCode"];
                    ht = __dpQryInv.GetProperties(invCode, arrNotCusDef);
                }
                else
                {
                    addCode = (string)task["@InvAddCode"];
                    ht = __dpQryInv.GetPropertiesByAddCode(addCode, arrNotCusDef);
                }
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
            //	以下开始处理，合并自由项到一起更便于维护
            if (ht == null)
                return TaskResultCode.NoData;
            // Nothing from here on is inside a try. A missing "@FreeSetting" entry, or a bit array
            // shorter than ten bits, throws out of the method.
            System.Collections.BitArray bitArrFreeES = (System.Collections.BitArray)ht["@FreeSetting"];

            // Bits 0 to 9 become "@FreeSetting1" to "@FreeSetting10". For example, bit 3 is
            // reported as "@FreeSetting4".
            for (int index = 0; index < 10; index++)
            {
                taskResult.Add("@FreeSetting" + (index + 1), bitArrFreeES[index]);
            }
            //自定义项
            for (int index = 1; index <= 16; index++)
            {
                // All sixteen user-defined entries are copied whether they were requested or not.
                // An entry the query left out comes through as null, because a Hashtable returns
                // null for a missing key.
                taskResult.Add("@UserDefine" + index, ht["@UserDefine" + index]);
            }
            //其他普通项
            foreach (object key in task.Keys)
            {
                string strKey = (string)key;
                if (!strKey.StartsWith("@"))
                {
                    string property = (string)task[strKey];
                    // Each requested entry is answered under its task key but looked up by its
                    // property name. Example: task entry "P1" = "Name" reports ht["Name"] under
                    // "P1".
                    taskResult.Add(strKey, ht[property]);
                }
            }
            // Errors and messages are read from the query object, not from __dpObject. The as cast
            // gives null when the query object is not a DPObject.
            return _ProcessTaskExecuteExceptionOrMessage(__dpQryInv as DPObject);
        }
        #endregion GetInventory

        #region GetUserDefine
        /// <summary>
        /// 根据Task中的自定义项标识获取自定义项的值
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetUserDefineItems")]
        public string GetUserDefineItems()
        {
            System.Collections.Hashtable ht;
            System.Collections.Hashtable taskTableIn = new System.Collections.Hashtable();
            if (this.__dpQryInv == null)
                this.__dpQryInv = (IQueryInventory)AssemblyAssist.ClassFactory.Instance.Create("SelsaRo.U8.BAS.UIP", "SelsaRo.U8.BAS.UIP.QueryInventory");
            // Every task key is translated by UserDefineIDConvertor into the identifier the query
            // uses. If two keys convert to the same identifier, the one enumerated later
            // overwrites the earlier value.
            foreach (object key in this.task.Keys)
            {
                string strKey = (string)key;
                string strKeyValue = UserDefineIDConvertor.ConvertToId(strKey);
                taskTableIn[strKeyValue] = task[strKey];
            }
            try
            {
                ht = this.__dpQryInv.GetUserDefineItems(taskTableIn);
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }

            if (ht == null)
                return TaskResultCode.NoData;
            //其他普通项
            foreach (object key in task.Keys)
            {
                // Results are written back under the original task names, so the caller never sees
                // the converted identifiers. The string cast runs outside the try and throws if a
                // returned value is not a string.
                string strKey = (string)key;
                string strKeyValue;
                strKeyValue = UserDefineIDConvertor.ConvertToId(strKey);
                taskResult[strKey] = (string)ht[strKeyValue];
            }
            return _ProcessTaskExecuteExceptionOrMessage(__dpQryInv as DPObject);
        }
        #endregion GetUserDefine

        #region VoucherPoint
        /// <summary>
        /// LoadById
        /// 
        /// 按Task中的"Id"加载单据
        /// </summary>
        [TaskAttribute("LoadById")]
        public string LoadById()
        {
            int id;
            try
            {
                // Argument parsing has its own try, so a bad or missing "Id" is reported as an
                // argument error, separate from load failures, which go through
                // __ProcessException.
                id = DataConvertor.ToInt32(task["Id"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Id is invalid to LoadById()", ex));
                return TaskResultCode.Error;
            }
            try
            {
                // Loading goes through the bill's DataLoader. _LoadVoucherData then adds
                // CurrentId, HeadXml and DetailXml for the voucher just loaded.
                IDataLoad billLoader = ((IBillCommand)__dpObject).DataLoader;
                billLoader.LoadById(id);
                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("GetVoucherPointSign")]
        public string GetVoucherPointSign()
        {
            bool IsLast, IsFirst;

            try
            {
                #region RECONSTRUCT
                // Here __dpObject is cast to IDataLoad directly instead of through
                // IBillCommand.DataLoader. The navigation answer comes back in the two out flags.
                WELNORENCommonExecutor.BFU8M_GetDataNavigateInfo(__programName, ((IDataLoad)__dpObject).CurrentId, out IsFirst, out IsLast, __dpObject);

                #endregion
                //	返回判断结果
                this.taskResult.Add("IsLast", IsLast);
                this.taskResult.Add("IsFirst", IsFirst);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                // Every failure is wrapped in UFRunTimeException and returns Error, so this task
                // never reports NoData.
                _PushException(new UFRunTimeException("GetVoucherPointSign Error", ex));
                return TaskResultCode.Error;
            }
        }

        [TaskAttribute("LoadFirst")]
        public string LoadFirst()
        {
            try
            {
                // The four navigation tasks share one pattern: move through IPageUpDown, then
                // reload the voucher XML. A business object without IPageUpDown causes an
                // InvalidCastException, which is reported as Error.
                IPageUpDown pageUpDown = (IPageUpDown)__dpObject;
                pageUpDown.LoadFirst();
                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("LoadPrev")]
        public string LoadPrev()
        {
            try
            {
                IPageUpDown pageUpDown = (IPageUpDown)__dpObject;
                pageUpDown.LoadPrev();
                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("LoadNext")]
        public string LoadNext()
        {
            try
            {
                IPageUpDown pageUpDown = (IPageUpDown)__dpObject;
                pageUpDown.LoadNext();

                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("LoadLast")]
        public string LoadLast()
        {
            try
            {
                IPageUpDown pageUpDown = (IPageUpDown)__dpObject;
                pageUpDown.LoadLast();
                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }


        /// <summary>
        /// 获取当前定位指针对应的XML返回到客户端
        /// </summary>
        [TaskAttribute("GetBillXML")]
        public string GetBillXML()
        {
            #region RECONSTRUCT
            // Both casts happen before the try, so an object that is not a bill throws out of the
            // task. No errors or messages are checked, and OK follows the three reads.
            IDataLoad bizDataLoader = ((IBillCommand)__dpObject).DataLoader;
            IBill bill = (IBill)__dpObject;

            #endregion
            try
            {
                taskResult.Add("CurrentId", bizDataLoader.CurrentId);
                taskResult.Add("HeadXml", bill.HeadXml);
                taskResult.Add("DetailXml", bill.DetailXml);
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }
        #endregion VoucherPoint

        #region VoucherData FieldProperty
        /// <summary>
        /// GetHeadProperty
        /// 
        /// 获取单据头属性，传入单据属性名数组，接口返回属性值哈希表
        /// </summary>
        [TaskAttribute("GetHeadProperty")]
        public string GetHeadProperty()
        {
            // The cast is outside the try, and keys with empty names are skipped. Unlike the
            // setters, OK is returned without checking the business object's errors or messages.
            IBill bill = (IBill)__dpObject;
            string propName, ret;
            try
            {
                foreach (object obj in task.Keys)
                {
                    propName = (string)obj;
                    if (propName.Length > 0)
                        taskResult.Add(propName, bill.GetHeadProperty(propName));
                }
                ret = TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// GetDetailProperty
        /// 
        /// 获取单据体属性，传入单据属性名数组，接口返回属性值哈希表
        /// </summary>
        [TaskAttribute("GetDetailProperty")]
        public string GetDetailProperty()
        {
            // The row conversion has its own try, so a missing "Row" becomes an argument error.
            // The unboxing cast accepts only a boxed int, so a string or long "Row" fails the same
            // way.
            int detailIndex;    //  对外表现rowID，用于和biz对象联系
            try
            {
                detailIndex = ((IDPDataSort)__dpObject).GetBizRowNo((int)task["Row"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row is invalid to GetDetailProperty()", ex));
                return TaskResultCode.Error;
            }
            IBill bill = (IBill)__dpObject;
            string key = null;
            try
            {
                foreach (object obj in task.Keys)
                {
                    key = (string)obj;
                    // "Row" is the row selector, not a property, and is skipped. Every other key
                    // is read from the business row found above.
                    if (key != "Row")
                        taskResult.Add(key, bill.GetDetailProperty(detailIndex, key));
                }

                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                // The trace names the row and the key reached at the failure, because key is
                // updated before each call.
                System.Diagnostics.Trace.WriteLine(string.Format("GetDetailProperty[{0}][{1}] failure.", detailIndex, key));
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// SetHeadProperty
        /// 
        /// 设置单据头属性
        /// </summary>
        [TaskAttribute("SetHeadProperty")]
        public string SetHeadProperty()
        {
            IBill bill = (IBill)__dpObject;
            string key = null;
            string ret;
            try
            {
                foreach (object obj in task.Keys)
                {
                    key = (string)obj;
                    // Every key is treated as a header property, and every value must be a string.
                    // The business object's messages are checked only after all keys have been
                    // set.
                    bill.SetHeadProperty(key, (string)task[key]);
                }
                ret = _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("SetHeadProperty[{0}] failure.", key));
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// SetDetailProperty
        /// 
        /// 设置单据体属性
        /// </summary>
        [TaskAttribute("SetDetailProperty")]
        public string SetDetailProperty()
        {
            int detailIndex;
            try
            {
                detailIndex = ((IDPDataSort)__dpObject).GetBizRowNo((int)task["Row"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row in task is invalid to SetDetailProperty()", ex));
                return TaskResultCode.Error;
            }
            IBill bill = (IBill)__dpObject;
            string key = null;
            try
            {
                foreach (object obj in task.Keys)
                {
                    key = (string)obj;
                    if (key != "Row")
                        bill.SetDetailProperty(detailIndex, key, (string)task[key]);
                }
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("SetDetailProperty[{0}][{1}] failure.", detailIndex, key));
                return __ProcessException(ex);
            }
        }

        #endregion VoucherData FieldProperty

        #region NewEdit
        [TaskAttribute("New")]
        public string New()
        {
            //	为新建做初始化
            try
            {
                // Any custom detail sort is undone before the new voucher is created.
                // _ResetDataSortInfo does nothing when the object has no IDPDataSort.
                _ResetDataSortInfo(__dpObject);
                IBillCommand billCommand = (IBillCommand)__dpObject;
                billCommand.New();
                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("Edit")]
        public string Edit()
        {
            IBillCommand bizCommand = (IBillCommand)__dpObject;
            try
            {
                // Edit, Delete and UnDo return the business object's message state. Of the three,
                // only UnDo reloads the voucher XML afterwards.
                bizCommand.Edit();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }


        [TaskAttribute("Delete")]
        public string Delete()
        {
            IBillCommand bizCommand = (IBillCommand)__dpObject;

            try
            {
                bizCommand.Delete();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("UnDo")]
        public string UnDo()
        {
            IBillCommand bizCommand = (IBillCommand)__dpObject;
            try
            {
                bizCommand.Undo();
                _LoadVoucherData();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("Save")]
        public string Save()
        {
            IBillCommand bizCommand = (IBillCommand)__dpObject;
            //	调用业务对象Save逻辑。
            try
            {
                bizCommand.Save();

                //	有可能单据保存时抛出异常！
                string r = _ProcessTaskExecuteExceptionOrMessage();
                // Only OK and Warning go on to reload the voucher. Error and Information return at
                // once, without CurrentId or the XML. Example: a save that raises only warnings
                // returns Warning together with the refreshed voucher.
                if (r != TaskResultCode.OK && r != TaskResultCode.Warning)
                    return r;
                _LoadVoucherData();
                return r;
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }
        #endregion NewEdit

        #region SingleData / GridData / DataSort
        /// <summary>
        /// DeleteDetail
        /// 
        /// 删除当前表体
        /// </summary>
        [TaskAttribute("DeleteDetail")]
        public string DeleteDetail()
        {
            int detailIndex;
            try
            {
                // Like the other row tasks, the UI row from the task is mapped to the business row
                // before the detail is deleted.
                detailIndex = ((IDPDataSort)__dpObject).GetBizRowNo((int)task["Row"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row in task is invalid to DeleteDetail()", ex));
                return TaskResultCode.Error;
            }
            try
            {
                IBillCommand billCommand = (IBillCommand)__dpObject;
                billCommand.DeleteDetail(detailIndex);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }


        #region bizprocess
        /// <summary>
        /// SetProcessData
        /// 
        /// 设置业务KEY
        /// </summary>
        [TaskAttribute("SetProcessData")]
        public string SetProcessData()
        {
            System.Collections.IDictionary idc = task;
            IBizProcess bizProcess = (IBizProcess)this.__dpObject;
            string name;
            string ret;
            try
            {
                // Every task entry is passed as a business key and value, so every value must be a
                // string.
                foreach (object o in idc.Keys)
                {
                    name = (string)o;
                    bizProcess.SetData(name, (string)task[name]);
                }
                ret = _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// GetProcessData
        /// </summary>
        [TaskAttribute("GetProcessData")]
        public string GetProcessData()
        {
            System.Collections.IDictionary idc = task;
            IBizProcess bizProcess = (IBizProcess)this.__dpObject;
            string name;
            string ret;
            try
            {
                foreach (object o in idc.Keys)
                {
                    name = (string)o;
                    // Each requested name is answered under the same name. Errors and messages are
                    // checked after all reads.
                    taskResult.Add(name, bizProcess.GetData(name));
                }
                ret = _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// Process
        /// </summary>
        [TaskAttribute("Process")]
        public string Process()
        {
            IBizProcess bizProcess = (IBizProcess)this.__dpObject;
            try
            {
                bizProcess.Process();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }
        #endregion

        //============================数据体及排序功能接口========================
        #region DataSort

        /// <summary>
        /// DataSort
        /// 
        /// 对单据体数据随意排序
        /// </summary>
        [TaskAttribute("DataSort")]
        public string DataSort()
        {
            try
            {
                // _DataSort does nothing when the object has no IDPDataSort, in which case this
                // task only reports messages.
                _DataSort(__dpObject);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// SetDataSortCondition
        /// 
        /// 设置单据体数据排序条件
        /// </summary>
        [TaskAttribute("SetDataSortCondition")]
        public string SetDataSortCondition()
        {
            string[] strFields;
            string[] strTypes;
            string[] strOrders;
            try
            {
                // The three lists are read and converted together, and a failure in any of them is
                // reported as a single argument error.
                strFields = internalUtility.ConvertToStringArray((Array)this.task["FieldList"]);
                strTypes = internalUtility.ConvertToStringArray((Array)this.task["TypeList"]);
                strOrders = internalUtility.ConvertToStringArray((Array)this.task["OrderList"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row in task is invalid to SetDataSortCondition()", ex));
                return TaskResultCode.Error;
            }
            try
            {
                ((IDPDataSort)__dpObject).SetSortCondition(strFields, strTypes, strOrders);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// DataSortRestoreOriginal
        /// 
        /// 还原单据体数据排序条件
        /// </summary>
        [TaskAttribute("DataSortRestoreOriginal")]
        public string DataSortRestoreOriginal()
        {
            try
            {
                ((IDPDataSort)__dpObject).RestoreOriginalSort();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        #endregion DataSort
        #endregion SingleData / GridData / DataSort

        #region ArchiveEdit
        /// <summary>
        /// Edit
        /// </summary>
        [TaskAttribute("GridEdit")]
        public string GridEdit()
        {
            //	依赖 OnBeginEdit		但是需要调用同步上下文
            IBizArchive bizArchive = (IBizArchive)__dpObject;
            try
            {
                // Archive grid tasks use IBizArchive instead of IBillCommand, with the same result
                // handling as the bill tasks.
                bizArchive.Edit();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }


        /// <summary>
        /// Delete
        /// </summary>
        [TaskAttribute("GridDelete")]
        public string GridDelete()
        {
            int gridRow;
            try
            {
                gridRow = ((IDPDataSort)__dpObject).GetBizRowNo((int)task["Row"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row in task is invalid to GridDelete()", ex));
                return TaskResultCode.Error;
            }
            IBizArchive bizArchive = (IBizArchive)__dpObject;
            try
            {
                bizArchive.Delete(gridRow);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }


        /// <summary>
        /// Save
        /// </summary>
        [TaskAttribute("GridSave")]
        public string GridSave()
        {
            //	依赖 OnCommitEdit 和 OnSetData 和 OnGetCommitData		但是需要调用同步上下文
            IBizArchive bizArchive = (IBizArchive)__dpObject;
            try
            {
                // Save failures and the object's errors and messages are reported the same way as
                // in GridEdit.
                bizArchive.Save();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }

        }

        /// <summary>
        /// LoadData
        /// </summary>
        [TaskAttribute("GridLoadData")]
        public string GridLoadData()
        {
            //	依赖 OnLoadData所有子类均应如此

            IBizArchive bizArchive = (IBizArchive)__dpObject;
            try
            {
                // A null DataSet reports NoData and adds nothing to taskResult. Otherwise
                // internalUtility.ProcessGridData converts the data set into taskResult for this
                // module.
                DataSet ds = bizArchive.LoadData();
                if (ds == null)
                    return TaskResultCode.NoData;
                internalUtility.ProcessGridData(__moduleName, ds, false, this.taskResult);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// UnDo
        /// </summary>
        [TaskAttribute("GridUnDo")]
        public string GridUnDo()
        {
            IBizArchive bizArchive = (IBizArchive)__dpObject;

            try
            {
                bizArchive.Undo();
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// GetProperty
        /// </summary>
        [TaskAttribute("GridGetProperty")]
        public string GridGetProperty()
        {
            int gridRow;
            try
            {
                gridRow = ((IDPDataSort)__dpObject).GetBizRowNo((int)task["Row"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row is invalid to GridGetProperty()", ex));
                return TaskResultCode.Error;
            }
            IBizArchive bizArchive = (IBizArchive)__dpObject;
            string fieldName;
            try
            {
                foreach (object obj in task.Keys)
                {
                    fieldName = (string)obj;
                    // "Row" is skipped as the selector. OK is returned without checking the
                    // business object's messages.
                    if (!fieldName.Equals("Row"))
                        taskResult.Add(fieldName, bizArchive.GetGridProperty(gridRow, fieldName));
                }
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// SetProperty
        /// </summary>
        [TaskAttribute("GridSetProperty")]
        public string GridSetProperty()
        {
            int gridRow;
            try
            {
                gridRow = ((IDPDataSort)__dpObject).GetBizRowNo((int)task["Row"]);
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Row in task is invalid to GridSetProperty()", ex));
                return TaskResultCode.Error;
            }
            IBizArchive bizArchive = (IBizArchive)__dpObject;
            string fieldName;
            try
            {
                foreach (object obj in task.Keys)
                {
                    fieldName = (string)obj;
                    if (!fieldName.Equals("Row"))
                        bizArchive.SetGridProperty(gridRow, fieldName, (string)task[fieldName]);
                }
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        #endregion ArchiveEdit

        #region Query
        /// <summary>
        /// SetQueryElement
        /// 
        /// 向查询供应商档案放置一个数据单位
        /// </summary>
        [TaskAttribute("SetQueryData")]
        public string SetQueryData()
        {
            IBillQuery billQuery = (IBillQuery)this.__dpObject;
            string name;
            string ret;
            try
            {
                foreach (object obj in task.Keys)
                {
                    name = (string)obj;
                    // Every task entry becomes one query condition, so every value must be a
                    // string.
                    billQuery.SetQueryData(name, (string)task[name]);
                }
                ret = _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// GetQueryElement
        /// 
        /// 从查询供应商档案获取一个数据单位
        /// </summary>
        [TaskAttribute("GetQueryData")]
        public string GetQueryData()
        {
            IBillQuery billQuery = (IBillQuery)this.__dpObject;
            string name;
            string ret;
            try
            {
                foreach (object obj in task.Keys)
                {
                    name = (string)obj;
                    // Each requested name is read back under the same name, and OK is returned
                    // without checking messages.
                    taskResult.Add(name, billQuery.GetQueryData(name));
                }
                ret = TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }


        /// <summary>
        /// Query
        /// </summary>
        [TaskAttribute("Query")]
        public string Query()
        {
            //	依赖 OnLoadData所有子类均应如此

            IBillQuery billQuery = (IBillQuery)this.__dpObject;
            try
            {
                // Same flow as GridLoadData, but through IBillQuery.
                DataSet ds = billQuery.LoadData();
                if (ds == null)
                    return TaskResultCode.NoData;

                internalUtility.ProcessGridData(__moduleName, ds, false, this.taskResult);

                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        [TaskAttribute("GetQueryADODOM")]
        public string GetQueryADODOM()
        {
            // The as cast gives null for an object without IBillQuery, and the LoadData call then
            // throws a NullReferenceException that is reported as Error. The data set goes through
            // ProcessDataSet, not ProcessGridData.
            IBillQuery texQur = __dpObject as IBillQuery;
            DataSet ds = null;

            try
            {
                ds = texQur.LoadData();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }

            try
            {
                if (ds == null)
                    return TaskResultCode.NoData;

                internalUtility.ProcessDataSet(__moduleName, ds, this.taskResult);

                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        #endregion Query

        #region Gant
        /// <summary>
        /// GetGantData
        /// 
        /// 加载当期指定角度，指定排序的甘特任务数据
        /// </summary>
        [TaskAttribute("GetGantData")]
        public string GetGantData()
        {
            IGant bizGant = (IGant)__dpObject;
            DataSet ds;
            try
            {
                // Angle and sort are converted to strings and passed to the Gantt object. A null
                // DataSet reports NoData.
                string angle = DataConvertor.ToString(task["Angle"]);
                string sort = DataConvertor.ToString(task["Sort"]);
                ds = bizGant.GetGantData(angle, sort);
                if (ds == null)
                    return TaskResultCode.NoData;
                internalUtility.ProcessDataSet(__moduleName, ds, this.taskResult);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        #endregion Gant

        #region Display Data
        /// <summary>
        /// 显示类型数据服务
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetDisplayDataList")]
        public string GetDisplayDataList()
        {
            string strEnumType;
            try
            {
                // The cast turns a non-string "DisplayDataType" into an argument error.
                strEnumType = (string)this.task["DisplayDataType"];
            }
            catch (Exception ex)
            {
                this._PushException(new UFRunTimeException(
                        "The arguments DisplayDataType in task is invalid to DeleteDetail()", ex)
                        );
                return TaskResultCode.Error;
            }

            EnumDisplayType ed;
            String[] arrDisplayDataList;
            string[] arrKeyDataList;
            int[] arrValueDataList;
            try
            {
                // The type string is converted once, and that one enumeration type drives all
                // three lists returned as DisplayDataList, KeyDataList and ValueDataList.
                ed = DisplayEnumConstDef.ConvertEnumType(strEnumType);

                arrDisplayDataList = __displayEnumSrv.GetDisplayDataList(ed);
                arrKeyDataList = __displayEnumSrv.GetKeyDataList(ed);
                arrValueDataList = __displayEnumSrv.GetValueDataList(ed);

                this.taskResult.Add("DisplayDataList", arrDisplayDataList);
                this.taskResult.Add("KeyDataList", arrKeyDataList);
                this.taskResult.Add("ValueDataList", arrValueDataList);
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return this.__ProcessException(ex);
            }
        }

        /// <summary>
        /// 数据源转换为显示信息
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("EnumDataValueToDisplayData")]
        public string EnumDataValueToDisplayData()
        {
            string strEnumType;
            string strEnumValue;
            try
            {
                strEnumType = (string)this.task["DisplayDataType"];
                strEnumValue = (string)this.task["ValueData"];
            }
            catch (Exception ex)
            {
                this._PushException(new UFRunTimeException(
                        "The arguments DisplayDataType or DataValue  in task is invalid to DeleteDetail()", ex)
                        );
                return TaskResultCode.Error;
            }

            try
            {
                // Converts a stored value string into its display text for the given display type
                // and returns it as "Value".
                taskResult.Add("Value",
                    __displayEnumSrv.TransStringValue2Display(DisplayEnumConstDef.ConvertEnumType(strEnumType), strEnumValue));
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return this.__ProcessException(ex);
            }
        }

        /// <summary>
        /// 显示信息转换为数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("EnumDisplayValueToDataValue")]
        public string EnumDisplayValueToDataValue()
        {
            string strEnumType;
            string strEnumValue;
            try
            {
                strEnumType = (string)this.task["DisplayDataType"];
                strEnumValue = (string)this.task["DisplayData"];
            }
            catch (Exception ex)
            {
                this._PushException(new UFRunTimeException(
                        "The arguments DisplayDataType or DisplayData  in task is invalid to DeleteDetail()", ex)
                        );
                return TaskResultCode.Error;
            }

            try
            {
                // The reverse of EnumDataValueToDisplayData: display text becomes the integer
                // value, returned as "Value".
                taskResult.Add("Value",
                    __displayEnumSrv.TransDisplay2IntValue(DisplayEnumConstDef.ConvertEnumType(strEnumType), strEnumValue));
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return this.__ProcessException(ex);
            }
        }
        #endregion Display Data

        #region Override基础方法

        /// <summary>
        /// GeneralTask
        /// 
        /// 执行通用Task。
        /// 在系统架构中，客户端帮助框架使用的一些通用Taskserver
        /// 端执行的Task ，是需要通过反射机制提供支持的。
        /// </summary>
        [TaskAttribute("GeneralTask")]
        public string GeneralTask()
        {
            //	只有单据才需要此操作，元数据无此操作，同样，如果创建了元数据继承类依然不需要调用此过程。
            int paramCount = this.task.Count;
            // Parameters go to the target method in task order. With no task entries inParams
            // stays null, which Invoke accepts for a method without parameters.
            object[] inParams = null;
            if (paramCount > 0)
                inParams = new object[paramCount];
            for (int i = 0; i < paramCount; i++)
            {
                string strParamName = this.task.GetName(i);
                // Only an entry named "Row" is converted from the UI row to a business row. All
                // other entries pass unchanged, so their types must already match the method's
                // parameters.
                if (strParamName == "Row")
                {
                    //	将UI的表现行描述转换为后台的可计算行描述
                    inParams[i] = ((IDPDataSort)__dpObject).GetBizRowNo(DataConvertor.ToInt32(this.task.GetItem(i)));
                }
                else
                    inParams[i] = task.GetItem(i);
            }

            try
            {
                // The method name comes from the task's ID. An unknown name gives a null
                // MethodInfo, and an overloaded name makes GetMethod throw. Both reach the general
                // catch and are reported as Error.
                MethodInfo mInfo = __dpObjectType.GetMethod(this.task.ID);
                object result = mInfo.Invoke(__dpObject, inParams);
                // The return value is stored under "Result", and it is null for a void method.
                this.taskResult.Add("Result", result);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (TargetInvocationException tie)
            {
                // Exceptions thrown by the target method arrive wrapped in
                // TargetInvocationException. The inner exception is pushed so that the business
                // exception itself is reported.
                this._PushException(tie.InnerException);
                return TaskResultCode.Error;
            }
            catch (Exception ex)
            {
                this._PushException(
                     new UFRunTimeException(
                        "Can not execute a generic UIP [" + task.ID + "] Task", ex)
                     );
                return TaskResultCode.Error;
            }
        }
        #endregion Override基础方法

        #region Override Entry
        #region OpenEntryForm
        [TaskAttribute("OpenEntryForm")]
        public string OpenEntryForm()
        {
            string entryType;
            try
            {
                entryType = (string)task["EntryType"];
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments EntryType in task is invalid to open entry form", ex));
                return TaskResultCode.Error;
            }
            
            // When the converted task table has a "Row" entry, it is replaced by the business row
            // before the entry data is built.
            System.Collections.Hashtable hsInParams = internalUtility.ConvertTask(task);
            if (hsInParams.ContainsKey("Row"))
            {
                hsInParams["Row"] = ((IDPDataSort)__dpObject).GetBizRowNo(DataConvertor.ToInt32(hsInParams["Row"]));
            }
            object objEntryData;
            try
            {
                objEntryData = __IOpenEntry.EntryData(entryType, hsInParams);
                // The data is pushed before the recorder ID. The opened controller's Initialize
                // pops them in the reverse order, taking the ID first.
                EntryDPObjectDataStorage.Instance.Push(objEntryData);
                EntryDPObjectDataStorage.Instance.Push(__recorderID);

                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }
        #endregion OpenEntryForm

        #region GetEntryReturnData
        [TaskAttribute("GetEntryReturnData")]
        public string GetEntryReturnData()
        {
            string entryType;
            try
            {
                entryType = (string)task["EntryType"];
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments EntryType is not exist", ex));
                return TaskResultCode.Error;
            }
            object objEntryData;
            try
            {
                // The popped item must be the Hashtable pushed by QueryClose, or the cast fails as
                // Error. "EntryType" is added to it before it is passed to GetEntryReturnData.
                objEntryData = EntryDPObjectDataStorage.Instance.PopUp();
                ((Hashtable)objEntryData)["EntryType"] = entryType;
                __IOpenEntry.GetEntryReturnData(objEntryData);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }
        #endregion GetEntryReturnData

        #region QueryClose
        [TaskAttribute("QueryClose")]
        public string QueryClose()
        {
            bool isOKClose;
            try
            {
                // The unboxing cast accepts only a boxed bool, so any other value is an argument
                // error.
                isOKClose = (bool)task["IsOKClose"];
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments IsOKClose is not exist", ex));
                return TaskResultCode.Error;
            }
            object EntryData;
            bool bOpenEntryFormEnter;
            try
            {
                // A false answer returns the literal "CANCEL" and pushes nothing. Otherwise the
                // close type and data are pushed as one Hashtable, which GetEntryReturnData pops.
                bOpenEntryFormEnter = __IOpenEntry.QueryClose(isOKClose, out EntryData);
                if (!bOpenEntryFormEnter)
                    return "CANCEL";
                System.Collections.Hashtable retHt = new System.Collections.Hashtable();
                retHt["CloseType"] = isOKClose;
                retHt["Data"] = EntryData;
                EntryDPObjectDataStorage.Instance.Push(retHt);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }
        #endregion QueryClose
        #endregion Override Entry

        #region List
        /// <summary>
        /// SetRelListUpVoucher
        /// 
        /// 设置关联列表的上游单据
        /// </summary>
        [TaskAttribute("SetRelListUpVoucher")]
        public string SetRelListUpVoucher()
        {
            IRelationList billQuery = (IRelationList)this.__dpObject;
            try
            {
                // "UpVoucher" must be a string. The result then comes from the business object's
                // errors and messages.
                billQuery.SetUpriverVoucher((string)task["UpVoucher"]);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        /// <summary>
        /// SetRelListFilterData
        /// 
        /// 设置关联列表的过滤数据
        /// </summary>
        [TaskAttribute("SetRelListFilterData")]
        public string SetRelListFilterData()
        {
            IRelationList billQuery = (IRelationList)this.__dpObject;
            string name;
            string ret;
            try
            {
                foreach (object obj in task.Keys)
                {
                    name = (string)obj;
                    billQuery.SetFilterData(name, (string)task[name]);
                }
                ret = _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// GetRelListFilterData
        /// 
        /// 获取关联列表的过滤数据
        /// </summary>
        [TaskAttribute("GetRelListFilterData")]
        public string GetRelListFilterData()
        {
            IRelationList billQuery = (IRelationList)this.__dpObject;
            string name;
            string ret;
            try
            {
                foreach (object obj in task.Keys)
                {
                    name = (string)obj;
                    taskResult.Add(name, billQuery.GetFilterData(name));
                }
                ret = TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }


        /// <summary>
        /// RelListLoadData
        /// </summary>
        [TaskAttribute("RelListLoadData")]
        public string RelListLoadData()
        {
            //	依赖 OnLoadData所有子类均应如此

            IRelationList billQuery = (IRelationList)this.__dpObject;
            string name;
            string ret;
            try
            {
                if (task.Keys.Count > 0)
                {
                    foreach (object obj in task.Keys)
                    {
                        name = (string)obj;
                        // The first pass sets the upstream voucher before any filter, and only the
                        // first "UpRiverAngle" found is used. The second pass sends every other
                        // key as filter data.
                        if (name == "UpRiverAngle")
                        {
                            billQuery.SetUpriverVoucher((string)task[name]);
                            break;
                        }
                    }
                    foreach (object obj in task.Keys)
                    {
                        name = (string)obj;
                        if (name != "UpRiverAngle")
                        {
                            billQuery.SetFilterData(name, (string)task[name]);
                        }
                    }
                }
                // The list loads even when the task is empty, using the upstream voucher and
                // filters the business object already holds. OK is returned without checking
                // messages.
                billQuery.LoadListData();
                this.taskResult.Add("ListXml", billQuery.ListXml);
                ret = TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                ret = __ProcessException(ex);
            }
            return ret;
        }

        /// <summary>
        /// GetRelListXml
        /// </summary>
        [TaskAttribute("GetRelListXml")]
        public string GetRelListXml()
        {
            IRelationList billQuery = (IRelationList)this.__dpObject;
            try
            {
                this.taskResult.Add("ListXml", billQuery.ListXml);
                return TaskResultCode.OK;
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }


        /// <summary>
        /// GetLinkedBillDataXml
        /// </summary>
        [TaskAttribute("GetLinkedBillDataXml")]
        public string GetLinkedBillDataXml()
        {
            int rowId;
            string linkedUIPType = null;
            try
            {
                rowId = DataConvertor.ToInt32(task["Id"]);
                // "LinkUIPType" is optional. Without it GetLinkedBillDP receives null.
                if (task.Contains("LinkUIPType"))
                    linkedUIPType = (string)task["LinkUIPType"];
            }
            catch (Exception ex)
            {
                _PushException(new UFRunTimeException("The arguments Id is invalid to LoadById()", ex));
                return TaskResultCode.Error;
            }
            try
            {
                IBatchLinkedDP po = __dpObject as IBatchLinkedDP;
                // A business object without IBatchLinkedDP returns Error without pushing any
                // exception.
                if (po == null)
                    return TaskResultCode.Error;
                DPObject linkedBillDP = po.GetLinkedBillDP(linkedUIPType);
                IDataLoad loader= ((IBillCommand)linkedBillDP).DataLoader;
                loader.LoadById(rowId);
                // The voucher entries come from the linked object, while the result code below
                // comes from the errors and messages of __dpObject.
                _LoadLinkedVoucherData(linkedBillDP);
                return _ProcessTaskExecuteExceptionOrMessage();
            }
            catch (Exception ex)
            {
                return __ProcessException(ex);
            }
        }

        #endregion List
        #region protected Method
        /// <summary>
        /// Shared by the load, navigation, New, UnDo and Save tasks. The casts throw for an object
        /// that is not a bill, and the callers' catch blocks handle that.
        /// </summary>
        protected void _LoadVoucherData()
        {
            IDataLoad bizDataLoder = ((IBillCommand)__dpObject).DataLoader;
            IBill bizBill = (IBill)__dpObject;

            taskResult.Add("CurrentId", bizDataLoder.CurrentId);
            taskResult.Add("HeadXml", bizBill.HeadXml);
            taskResult.Add("DetailXml", bizBill.DetailXml);
        }

        /// <summary>
        /// Adds the same three entries as _LoadVoucherData, taken from the given object instead of
        /// __dpObject.
        /// </summary>
        protected void _LoadLinkedVoucherData(DPObject dPObject)
        {
            IDataLoad bizDataLoder = ((IBillCommand)dPObject).DataLoader;           
            taskResult.Add("CurrentId", bizDataLoder.CurrentId);
            IBill bizBill = (IBill)dPObject;
            taskResult.Add("HeadXml", bizBill.HeadXml);
            taskResult.Add("DetailXml", bizBill.DetailXml);
        }

        protected string _ProcessTaskExecuteExceptionOrMessage()
        {
            // Uses the controller's own business object. GetInventory and GetUserDefineItems call
            // the overload below with the query object instead.
            return _ProcessTaskExecuteExceptionOrMessage(__dpObject);
        }

        /// <summary>
        /// Checks run in a fixed order, Error, Warning, Information, then OK, and stop at the first
        /// that reports something. Example: an object with both errors and warnings returns Error,
        /// and its warnings are never added to taskResult.
        /// </summary>
        protected string _ProcessTaskExecuteExceptionOrMessage(DPObject adpObject)
        {
            if (DPInfoWrapper.ProcessCheckErrorsInfo(adpObject, this.taskResult))
                return TaskResultCode.Error;

            if (DPInfoWrapper.ProcessWarningsInfo(adpObject, this.taskResult))
                return TaskResultCode.Warning;

            if (DPInfoWrapper.ProcessMessagesInfo(adpObject, this.taskResult))
                return TaskResultCode.Information;

            return TaskResultCode.OK;
        }

        /// <summary>
        /// Static helper that restores the original detail sort only when the object supports
        /// IDPDataSort, leaving other objects untouched.
        /// </summary>
        protected static void _ResetDataSortInfo(DPObject dpObj)
        {
            if (dpObj is IDPDataSort)
                ((IDPDataSort)dpObj).RestoreOriginalSort();
        }

        /// <summary>
        /// Sorts only when the object supports IDPDataSort, and otherwise does nothing.
        /// </summary>
        protected void _DataSort(DPObject dpObj)
        {
            IDPDataSort idpDataSort = dpObj as IDPDataSort;
            if (idpDataSort != null)
                idpDataSort.DataSort();
        }
        #endregion protected Method

        /// <summary>
        /// Wraps the base dispatch so every task is recorded. The finally block records even when
        /// base.Execute throws, and that exception still propagates afterwards.
        /// </summary>
        public override TaskResult Execute(Task aTask, string aParam)
        {
            // The start time is taken before dispatch, so the recorder receives the moment the
            // task began.
            DateTime start = System.DateTime.Now;
            try
            {
                return base.Execute(aTask, aParam);
            }
            finally
            {
                if (__taskRecorder != null)
                {
                    // A task without an ID gets aParam as its ID before it is recorded, which
                    // changes the caller's task object.
                    if (aTask.ID == null)
                        aTask.ID = aParam;
                    try
                    {
                        // Recorder failures are only traced, so they cannot replace the task's
                        // result or its exception.
                        __taskRecorder.RecordTask(aTask, aParam, start);
                    }
                    catch (Exception ex)
                    {
                        Utils.TraceWriteException(ex, "UIPController.Execute"); //DEBUG_RUNTIME
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the exception and maps it to a result code. The type test is exact, so only
        /// UFNoDataException itself gives NoData. Its subclasses, UFRunTimeException and all other
        /// exceptions give Error.
        /// </summary>
        private string __ProcessException(Exception ex)
        {
            Type exType = ex.GetType();
            if (exType == typeof(UFNoDataException))
            {
                this._PushException(ex);
                return TaskResultCode.NoData;
            }
            else if (exType == typeof(UFRunTimeException))
            {
                this._PushException(ex);
                return TaskResultCode.Error;
            }
            else
            {
                this._PushException(ex);
                return TaskResultCode.Error;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The recorder is stopped here as well as in UIPUnload, and here without a surrounding
            // try.
            if (__taskRecorder != null)
                this.__taskRecorder.StopRecorder();
            base.Dispose(disposing);
        }
    }
}
