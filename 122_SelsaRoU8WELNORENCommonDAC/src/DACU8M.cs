/*
 * Fills DataSets from named SQL entries and answers whether a record key is the first or last one
 * for a navigation resource. GetDataNavigateInfo looks the resource name up in
 * DataNavigateDACProvider's static registry, which creates the registered class with the current
 * user context, and compares the key with that DAC's GetFirstId and GetLastId results.
 * GetDataNavigateInfoByXMLResouce instead reads an embedded XML definition, loads the DAC type by
 * assembly and class name, passes this object's user context to it, and invokes the named methods
 * by reflection. The registry is filled once by the static constructor and only read afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.IO;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.AssemblyAssist;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNORENCommon.DAC
{
    /// <summary>
    /// Each fill method builds an empty parameter set and delegates to the inherited _Fill, naming
    /// the DataSet table to load and returning _Fill's integer result unchanged.
    /// </summary>
    public class DACU8M : DACObject
    {

        #region WELNORENCommon

        /// <summary>
        /// 获取最后的标准bom
        /// </summary>
        /// <param name="doObj">返回的表</param>
        /// <returns>填充结果</returns>
        public int GetLastStandardBom(DataSet doObj)
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();

            //执行SQL 并获取返回结果
            return this._Fill(doObj,
                "StandardBom", "WELNOREN", "SQLCU8M", "GetLastStandardBom",
                EnumSqlFunctionType.Unknown,
                executeParams);


        }

        /// <summary>
        /// 读取序列号定义表
        /// </summary>
        /// <param name="ds">序列号定义dataset</param>
        /// <returns></returns>
        public int GetBESortSeqDefine(DataSet ds)
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();

            //执行SQL,并获取结果
            return this._Fill(ds, "SortSeqDefine", "WELNOREN", "SQLCGlobal", "BESortSeqDefine",
                EnumSqlFunctionType.ExecuteDataset, executeParams);
        }
        #endregion

        #region 数据导航
        /// <summary>
        /// 根据资源名获取定义XML信息
        /// </summary>
        /// <param name="name">资源名称</param>
        /// <param name="isFirst">是否为首个资源行</param>
        /// <param name="isLast">是否为末尾资源行</param>
        public void GetDataNavigateInfo(string name, object key, out bool isFirst, out bool isLast)
        {
            try
            {
                // An unregistered or null name yields null, and in that case both flags stay false
                // rather than an exception being raised.
                IDataNavigateDAC dacNavigate = DataNavigateDACProvider.GetDataNavigateDAC(name);//示范导航dac
                // Both out parameters must be assigned on every path, so they are cleared before
                // the lookup can leave them untouched.
                isFirst = false;
                isLast = false;
                if (dacNavigate != null)
                {
                    // The comparison uses the returned ID's own Equals, so types must match as
                    // well as values: a boxed int 5 against a key boxed as long 5 gives false.
                    object obj = dacNavigate.GetLastId();
                    isLast = obj.Equals(key);
                    obj = dacNavigate.GetFirstId();
                    isFirst = obj.Equals(key);
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its original stack trace after
                // it has been traced.
                Utils.TraceWriteException(ex, "GetDataNavigateInfo:");
                throw;
            }
        }
        /// <summary>
        /// 根据传入的参数，获取参数数组
        /// </summary>
        /// <param name="objs">参数值</param>
        /// <returns>反射的参数数组</returns>
        private Type[] GetTypes(object[] objs)
        {
            Type[] types;

            if (objs != null)
            {
                types = new Type[objs.Length];
                for (int i = 0; i < objs.Length; i++)
                {
                    types[i] = objs[i].GetType();
                }
            }
            else
            {
                types = new Type[0];
            }

            return types;
        }
        /// <summary>
        /// 获取导航的xml文件，从xml文件中获取dac，反射相应的值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="key"></param>
        /// <param name="isFirst"></param>
        /// <param name="isLast"></param>
        public void GetDataNavigateInfoByXMLResouce(string name, object key, out bool isFirst, out bool isLast)
        {
            try
            {
                XmlNode xmlNode;
                // GetManifestResourceStream needs the exact namespace-qualified name of the
                // embedded file and returns null when no resource has that name.
                const string resouceFile = "SelsaRo.U8.WELNORENCommon.DAC.DataNavigateDefine.xml";

                Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resouceFile);
                using (XmlTextReader reader = new XmlTextReader(stream))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(reader);

                    //获取资源名称对应的定义对象
                    xmlNode = doc.LastChild.SelectSingleNode("./" + name);
                    // The resource name is inserted into the XPath as a child element name, so it
                    // must be a valid XML element name for the query to parse; a name with no
                    // matching element gives false for both flags.
                    if (xmlNode == null)
                    {
                        // The out flags are assigned before this early return because the compiler
                        // requires every path to set them.
                        reader.Close();
                        isFirst = false;
                        isLast = false;
                        return;
                    }
                    //设置方法信息
                    //方法信息未使用，如需要再处理
                    Hashtable h = new Hashtable();
                    h["Table"] = xmlNode.Attributes["Table"].Value;
                    h["IDField"] = xmlNode.Attributes["IDField"].Value;
                    h["IDDataType"] = xmlNode.Attributes["IDDataType"].Value;
                    h["NavigateField"] = xmlNode.Attributes["NavigateField"].Value;
                    h["NavigateDataType"] = xmlNode.Attributes["NavigateDataType"].Value;
                    
                    reader.Close();
                }

                //获得dac对象
                Type desDac = TypeBuffer.GetType(
                    xmlNode.SelectSingleNode("./DAC").Attributes["Assembly"].Value,
                    xmlNode.SelectSingleNode("./DAC").Attributes["Class"].Value);

                // xmlNode stays usable after the reader is disposed because XmlDocument has
                // already loaded the whole tree into memory. The DAC type comes from the Assembly
                // and Class attributes of the DAC child element, and the as cast yields null when
                // the created instance is not a DACObject.
                DACObject dac = Activator.CreateInstance(desDac) as DACObject;

                // Runs before either navigation method is invoked, so whatever context it passes
                // from this object to the new DAC is in place for those calls.
                UserContextHelper.TransUserContext(this, dac);

                // LastID and FirstID each name a public method that is invoked with the single
                // argument true; GetMethod by name alone throws AmbiguousMatchException if that
                // name is overloaded.
                string methodNextName = xmlNode.SelectSingleNode("./DAC/LastID").Attributes["Method"].Value;
                string methodFirstName = xmlNode.SelectSingleNode("./DAC/FirstID").Attributes["Method"].Value;
                object[] args = new object[] { true };

               
                MethodInfo mi = dac.GetType().GetMethod(methodNextName);
                // Both the invoked result and the key are unboxed to int, so this route only
                // handles Int32 IDs: a key boxed as long or string throws InvalidCastException,
                // whereas the Equals route above would just compare false.
                isLast = ((int)mi.Invoke(dac, args) == (int)key);

                mi = dac.GetType().GetMethod(methodFirstName);
                isFirst = ((int)mi.Invoke(dac, args) == (int)key);

            }
            catch (Exception ex)
            {
                Utils.TraceWriteException(ex, "GetDataNavigateInfo:");
                throw;
            }
        }
        #endregion

    }
    /// <summary>
    /// 数据导航dac提供类
    /// </summary>
    public class DataNavigateDACProvider
    {
        #region 数据导航资源定义
        //将资源注册定义
        //注册DAC名称以及配置文件中的KEY，注意不要重复
        private readonly static Dictionary<string, DataNavigateDACDefine> defs = new Dictionary<string, DataNavigateDACDefine>();
        #endregion
        /// <summary>
        /// Runs once, before the class is first used. The indexer assignments mean a repeated key
        /// silently replaces the earlier entry instead of throwing as Add would. DP01001 is given
        /// the very same define object as BO01001, so both names create the same DAC class.
        /// </summary>
        static DataNavigateDACProvider()
        {
            //将资源注册定义
            //注册DAC名称以及配置文件中的KEY，注意不要重复 
            //*************************************BO************************************
            //物料清单
            defs["BO01001"] = new DataNavigateDACDefine("SelsaRo.U8.BO.DAC", "SelsaRo.U8.BO.DAC.DACStandardBom");

            //*************************************DP************************************
            //制造BOM
            defs["DP01001"] = defs["BO01001"];

            //*************************************MO************************************
            //固定材料清单
            defs["MO01003"] = new DataNavigateDACDefine("SelsaRo.U8.MO.DAC", "SelsaRo.U8.MO.DAC.DACPartProline");

            //生产订单
            defs["MO02001"] = new DataNavigateDACDefine("SelsaRo.U8.MO.DAC", "SelsaRo.U8.MO.DAC.DACMOrder");

            //重排订单
            defs["MO02002"] = new DataNavigateDACDefine("SelsaRo.U8.MO.DAC", "SelsaRo.U8.MO.DAC.DACRemOrder");


            //审核生产订单
            defs["MO03002"] = new DataNavigateDACDefine("SelsaRo.U8.MO.DAC", "SelsaRo.U8.MO.DAC.AuditMoDataNavigate");


            //审核重排订单
            defs["MO03003"] = new DataNavigateDACDefine("SelsaRo.U8.MO.DAC", "SelsaRo.U8.MO.DAC.AuditRemOrderDataNavigate");
            //*************************************ECN***********************************
            //变更申请单
            defs["EC02001"] = new DataNavigateDACDefine("SelsaRo.U8.ECN.DAC", "SelsaRo.U8.ECN.DAC.DACEcnApply");

            //变更通知单
            defs["EC02002"] = new DataNavigateDACDefine("SelsaRo.U8.ECN.DAC", "SelsaRo.U8.ECN.DAC.DACEcnNote");

            //物料清单(变更)
            defs["EC03001"] = new DataNavigateDACDefine("SelsaRo.U8.ECN.DAC", "SelsaRo.U8.ECN.DAC.DACEcnStandardBom");

            //工艺路线(变更)
            defs["EC03002"] = new DataNavigateDACDefine("SelsaRo.U8.ECN.DAC", "SelsaRo.U8.ECN.DAC.DACEcnStdPRouting");


            //*************************************FC************************************
            //资源
            defs["FC01004"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DACResource");

            //工序
            defs["FC01005"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DACOperation");

            //标准工艺路线
            defs["FC01006"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DACPRouting");


            //生产单据参数
            defs["FC02002"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DataNavigateMoRouting");

            //重排单据参数
            defs["FC02003"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DataNavigateRemRouting");


            //工时核算单
            defs["FC03001"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DACOpTransForm");

            //工时登记单(单表)
            defs["FC03002"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DataNavigateWorkHrNoteTotal");



            //工时登记单(双表)
            defs["FC03005"] = new DataNavigateDACDefine("SelsaRo.U8.SF.DAC", "SelsaRo.U8.SF.DAC.DataNavigateWorkHrNoteDetail");




            //*************************************CP************************************
            //资源清单
            defs["CP01003"] = new DataNavigateDACDefine("SelsaRo.U8.CRP.DAC", "SelsaRo.U8.CRP.DAC.DACResList");


            //*************************************MP************************************
            //时间栅栏维护
            defs["MP01002"] = new DataNavigateDACDefine("SelsaRo.U8.MPS.DAC", "SelsaRo.U8.MPS.DAC.DACTimeFence");

            //MPSMRP分区维护
            defs["MP01003"] = new DataNavigateDACDefine("SelsaRo.U8.MPS.DAC", "SelsaRo.U8.MPS.DAC.DACTimeBucket");


            //销售预测
            defs["MP02001"] = new DataNavigateDACDefine("SelsaRo.U8.MPS.DAC", "SelsaRo.U8.MPS.DAC.DACForecast");
        }

        #region 方法
        /// <summary>
        /// 根据资源名获取数据导航接口
        /// </summary>
        /// <param name="name">资源名称</param>
        /// <returns>数据导航接口</returns>
        public static IDataNavigateDAC GetDataNavigateDAC(string name)
        {
            DataNavigateDACDefine define = __getDefine(name);
            if (define != null)
            {
                // ClassFactory builds the instance from the registered assembly and class names;
                // the cast here and the IDataNavigateDAC cast below throw InvalidCastException
                // unless the registered class is both.
                DACObject dac = (DACObject)ClassFactory.Instance.Create(
                    define.AssemblyName, define.ClassName);
                // The current user context is set on the DAC before it is returned, so callers get
                // an instance ready for GetFirstId and GetLastId.
                dac.context = UserContextGetter.UserContext;
                return (IDataNavigateDAC)dac;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据资源名获取注册定义
        /// </summary>
        /// <param name="name">资源名称</param>
        /// <returns>注册定义，未注册时返回null</returns>
        private static DataNavigateDACDefine __getDefine(string name)
        {
            DataNavigateDACDefine define;
            // The null check must come first because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            if (name == null || !defs.TryGetValue(name, out define))
                return null;
            return define;
        }
        #endregion

        #region 类
        /// <summary>
        /// 数据导航dac接口描述
        /// </summary>
        //IDataNavigateDAC Define
        private class DataNavigateDACDefine
        {
            #region 构造器
            /// <summary>
            /// 构造器
            /// </summary>
            /// <param name="assemblyName">程序集名称</param>
            /// <param name="clsName">类名称</param>
            public DataNavigateDACDefine(string assemblyName, string clsName)
            {
                // Both fields are readonly, so a define cannot change after registration, which
                // lets one instance be shared by several keys as BO01001 and DP01001 are.
                this.__assemblyName = assemblyName;
                this.__clsName = clsName;
            }
            #endregion

            #region 字段

            /// <summary>
            /// 程序集名称字段
            /// </summary>
            private readonly string __assemblyName;

            /// <summary>
            /// 类名称字段
            /// </summary>
            private readonly string __clsName;
            #endregion

            #region 属性
            /// <summary>
            /// 程序集名称
            /// </summary>
            public string AssemblyName
            { get { return __assemblyName; } }

            /// <summary>
            /// 类名称
            /// </summary>
            public string ClassName
            { get { return __clsName; } }

            #endregion
        }
        #endregion
    }
}
