/*
 * Turns XML documents into typed data sets for import into business archives, and turns queried
 * data sets back into XML for export; the per-document work is left to subclasses. Import runs
 * _Init to load the data set, EntityCount to size the cursor and MoveToFirst, then an optional
 * reference-buffer refresh, then one _ExecuteImport and MoveToNext per entity, recording a result
 * row for each. Export turns an XML filter into a parenthesised condition string, fetches a data
 * set by document type and writes it as XML under the export node name. The loaded data set, the
 * row cursor and the result message are instance state shared by these paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using UFIDA.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DTF.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using System.Reflection;
using SelsaRo.U8.WELNOREN.Base;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using System.IO;
namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// XML 格式业务UIP转换处理对象类
    /// </summary>
    internal abstract class XmlUIPParserObject : IXmlUIPParser, IContextContainer, IDataImporter, IDataExporter
    {
        /// <summary>
        /// Each thread has its own copy of this field, created on first use by _EaiUIPController.
        /// </summary>
        [ThreadStatic()]
        protected static EAIUIPController m_EaiUIPController = null;
        /// <summary>
        /// 业务档案名与节点名进行转换
        /// </summary>
        private static readonly Hashtable __topNodeName = new Hashtable();
        /// <summary>
        /// Selects the data set class built by _Init, the export root name and the key passed to
        /// the data fetch.
        /// </summary>
        private EnumDocType __docType;
        private EnumDocOpType __opType;
        
        /// <summary>
        /// 数据源
        /// </summary>
        private DataSet __data = null;
        /// <summary>
        /// 当前处理数据行号，总共还有多少笔数据
        /// </summary>
        private int __curendUIPRowNo = int.MinValue;
        /// <summary>
        /// Stays int.MinValue until EntityCount runs; MoveToNext and MoveToLast compute the last
        /// index from it.
        /// </summary>
        private int __totalUIPData = int.MinValue;
        private string __uipObjectName = string.Empty;


        /// <summary>
        /// Both converters are looked up from AppContext when each instance is constructed and back
        /// the display and enum conversion helpers.
        /// </summary>
        private readonly SelsaRo.U8.WELNOREN.DP.DisplayEnum.IDisplayEnumService DisplayEnum =
(SelsaRo.U8.WELNOREN.DP.DisplayEnum.IDisplayEnumService)UFIDA.U8.WELNOREN.AppContext.Instance.GetObject("DisplayEnumService");
        private SelsaRo.U8.WELNOREN.DP.DisplayEnumConvert EnumConvert =
(SelsaRo.U8.WELNOREN.DP.DisplayEnumConvert)UFIDA.U8.WELNOREN.AppContext.Instance.GetObject("IntEnumConvert");

        /// <summary>
        /// 处理错误信息
        /// </summary>
        private string __errorMessage = String.Empty;
        /// <summary>
        /// 错误信息XML创建者
        /// </summary>
        private readonly XmlDataCreator __xmlCreator = new XmlDataCreator(true);

        private Hashtable __whereXmlDBFields = new Hashtable();//过滤的字段对

        /// <summary>
        /// Export root names for known document types; any type not listed falls back to the
        /// embedded template lookup in _TopExportNodeName. WorkCenter and WorkShift map to plural
        /// names.
        /// </summary>
        static XmlUIPParserObject()
        {
            __topNodeName[EnumDocType.ATPRules] = "ATPRules";
            __topNodeName[EnumDocType.Bom] = "Bom";
            __topNodeName[EnumDocType.ForecastVSes] = "ForecastVSes";
            __topNodeName[EnumDocType.MOrder] = "MOrder";
            __topNodeName[EnumDocType.Operation] = "Operation";
            __topNodeName[EnumDocType.PartProLine] = "PartProLine";
            __topNodeName[EnumDocType.Resource] = "Resource";
            __topNodeName[EnumDocType.ResourceList] = "ResourceList";
            __topNodeName[EnumDocType.Routing] = "Routing";
            __topNodeName[EnumDocType.TimeBucket] = "TimeBucket";
            __topNodeName[EnumDocType.TimeFence] = "TimeFence";
            __topNodeName[EnumDocType.WorkCenter] = "WorkCenters";
            __topNodeName[EnumDocType.WorkShift] = "WorkShifts";
        }

        public XmlUIPParserObject(EnumDocType docType)
        {
            __docType = docType;
        }

        #region IXmlUIPParser 成员
        /// <summary>
        /// 初始化XML接口数据
        /// </summary>
        /// <param name="xmlData"></param>
        void IXmlUIPParser.Init(XmlDocument xmlData)
        {
            // The document is serialized with OuterXml so both overloads share the same
            // string-based loading.
            _Init(xmlData.OuterXml);
        }

        void IXmlUIPParser.Init(string xmlData)
        {
            _Init(xmlData);
        }
        /// <summary>
        /// 设定操作的UIP业务档案名称
        /// </summary>
        /// <param name="uipObjectName"></param>
        void IXmlUIPParser.SetUIPName(string uipObjectName)
        {
            __uipObjectName = uipObjectName;
        }
        /// <summary>
        /// 获取业务档案属性值
        /// </summary>
        /// <param name="propertyNames"></param>
        /// <returns></returns>
        string[] IXmlUIPParser.GetPropertyValues(string[] propertyNames)
        {
            int propCount = propertyNames.Length;
            string[] retValues = new string[propCount];
            for (int iName = 0; iName < propCount; iName++)
            {
                // Each name is resolved on its own by the subclass, so results keep the input
                // order.
                retValues[iName] = _GetPropertyValue(propertyNames[iName]);
            }
            return retValues;
        }
        /// <summary>
        /// 返回UIP记录行数量
        /// </summary>
        /// <returns></returns>
        int IXmlUIPParser.EntityCount()
        {
            // With no top table, the whole document counts as one entity, which lets a subclass
            // import every row in a single _ExecuteImport call.
            if (_TopTableName == null || _TopTableName.Length == 0)
            {
                __totalUIPData = 1;
                return __totalUIPData;
            }

            if (__data.Tables.Contains(_TopTableName))
            {

                __totalUIPData = __data.Tables[_TopTableName].Rows.Count;
                return __totalUIPData;
            }
            // A top table absent from the XML yields 0, and Import then returns true without
            // importing anything.
            __totalUIPData = 0;
            return __totalUIPData;
        }
        /// <summary>
        /// 定位UIP到首行
        /// </summary>
        /// <returns></returns>
        bool IXmlUIPParser.MoveToFirst()
        {
            // The count is not checked, so the cursor is set to 0 even for an empty set.
            _CurrentUIPRowNo = 0;
            return true;
        }
        /// <summary>
        /// 定位UIP到上一行
        /// </summary>
        /// <returns></returns>
        bool IXmlUIPParser.MoveToPrev()
        {
            if (_CurrentUIPRowNo == 0)
            {
                return false;
            }
            _CurrentUIPRowNo--;
            return true;
        }
        /// <summary>
        /// 定位UIP到下一行
        /// </summary>
        /// <returns></returns>
        bool IXmlUIPParser.MoveToNext()
        {
            // The cursor stops on the last row; for example, with 3 entities it moves 0 to 1 to 2
            // and then returns false.
            if (_CurrentUIPRowNo == (__totalUIPData - 1))
            {
                return false;
            }
            _CurrentUIPRowNo++;
            return true;
        }
        /// <summary>
        /// 定位行UIP到最后一行
        /// </summary>
        /// <returns></returns>
        bool IXmlUIPParser.MoveToLast()
        {
            // For an empty set this sets the cursor to -1.
            _CurrentUIPRowNo = __totalUIPData - 1;
            return true;
        }

        #endregion

        #region 需要继承这个类的属性或方法
        protected abstract string _TopTableName
        {
            get;
        }

        protected abstract string _GetPropertyValue(string propetryName);

        /// <summary>
        /// Import passes its loop index here, which equals the cursor position at that moment.
        /// </summary>
        protected abstract bool _ExecuteImport(int topTableRowNo);
        #endregion

        /// <summary>
        /// EAI框架UIP操作控制器对象
        /// </summary>
        protected static EAIUIPController _EaiUIPController
        {
            get
            {
                // Because the field is per thread, each thread builds its own controller the first
                // time it asks.
                if (m_EaiUIPController == null)
                {
                    lock (typeof(XmlUIPParserObject))
                    {
                        m_EaiUIPController = new EAIUIPController();
                    }
                }
                return m_EaiUIPController;
            }
        }

        /// <summary>
        /// 获取或设置当前处理数据行号
        /// </summary>
        protected int _CurrentUIPRowNo
        {
            set
            {
                __curendUIPRowNo = value;
            }
            get
            {
                return __curendUIPRowNo;
            }
        }
        /// <summary>
        /// 获取当前处理的UIP业务对象名称
        /// </summary>
        protected string _UIPObjectName
        {
            get
            {
                return __uipObjectName;
            }
        }
        /// <summary>
        /// 数据源
        /// </summary>
        protected DataSet _DataSource
        {
            get
            {
                return __data;
            }
        }
        /// <summary>
        /// 初始化XML接口数据
        /// </summary>
        /// <param name="xmlData"></param>
        /// <returns></returns>
        protected int _Init(string xmlData)
        {
            // The class name is built from the document type; for example, ATPRules gives
            // "SelsaRo.U8.WELNOREN.DTF.DataSchema.ATPRulesDS". A type with no matching class
            // leaves t null, and Activator.CreateInstance then throws ArgumentNullException.
            string strType = "SelsaRo.U8.WELNOREN.DTF.DataSchema." + __docType.ToString() + "DS";
            Type t = Assembly.GetExecutingAssembly().GetType(strType);
            __data = (DataSet)Activator.CreateInstance(t);
            TextReader reader = new StringReader(xmlData);
            XmlReaderSettings settings = new XmlReaderSettings();
            // Any DTD in the input raises an error, and with no resolver no external resources are
            // fetched while reading.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            try
            {
                // The new data set is already assigned before reading, so a failed read still
                // replaces the previous data. The original exception is only traced and is not
                // attached to the thrown U8MDTFException.
                __data.ReadXml(XmlReader.Create(reader, settings));
            }
            catch (Exception exxml)
            {
                Utils.TraceWriteException(exxml);
                throw new U8MDTFException(CResource.CreateResource("U8.WELNOREN.DTF.DataFormat.Error"));
            }
            // Returns the number of tables read; the callers shown ignore it.
            return __data.Tables.Count;
        }
        protected void _AddError(string errorString)
        {
            // These rows carry only a Message and no RowNo or Success, unlike the rows Import
            // writes.
            __xmlCreator.NewDataRow();
            __xmlCreator.AddData("Message", errorString);
            __xmlCreator.EndDataRow();
        }
        /// <summary>
        /// 将XML数据中的枚举代表的值转换为显示值
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="dataValue"></param>
        /// <returns></returns>
        protected string _GetDisplayValue(EnumDisplayType enumType, object dataValue)
        {
            // Only an exact runtime type of string or int is converted; any other type, such as
            // long or decimal, yields an empty string, and a null value throws from GetType.
            if(dataValue.GetType()==typeof(string))
            {
                return DisplayEnum.TransStringValue2Display(enumType, (string)dataValue);
            }
            else if (dataValue.GetType() == typeof(int))
            {
                return DisplayEnum.TransValue2Display(enumType, dataValue);
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// 将XML中的BOOL值转换为bool值
        /// </summary>
        /// <param name="displayValue"></param>
        /// <returns></returns>
        protected bool _GetBoolValue(string displayValue)
        {
            // "True" and "False" are matched without regard to case; any other text is looked up
            // as a bool display value, where 1 means true.
            if (displayValue.ToLower() == System.Boolean.TrueString.ToLower())
            {
                return true;
            }
            else if (displayValue.ToLower() == System.Boolean.FalseString.ToLower())
            {
                return false;
            }
            else
            {
                return (EnumConvert.GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, displayValue) == 1);
            }
        }
        /// <summary>
        /// 将XML数据中的枚举的显示值转换为值
        /// </summary>
        /// <param name="enumType"></param>
        /// <param name="displayValue"></param>
        /// <returns></returns>
        protected int _GetEnumValue(EnumDisplayType enumType, string displayValue)
        {
            try
            {
                // Numeric text is returned as is, e.g. "2" gives 2. Null gives 0 through
                // Convert.ToInt32, and non-numeric text drops to the display-value lookup.
                return Convert.ToInt32(displayValue);
            }
            catch
            {
                if (enumType == EnumDisplayType.Enum_BoolType)//bool型
                {
                    // Bool enums go through _GetBoolValue, so both "true" and a localized display
                    // value are accepted.
                    return DataConvertor.ToInt32(_GetBoolValue(displayValue));
                }
                else
                {
                    return DisplayEnum.TransDisplay2IntValue(enumType, displayValue);
                }
            }
        }

        protected string _GetEnumNameFromDisplayValue(EnumDisplayType enumType, string displayValue)
        {
            return EnumConvert.GetEnumNameFromDisplayValue(enumType, displayValue);
        }

        protected System.Enum _GetEnum(EnumDisplayType enumType, string displayValue)
        {
            return EnumConvert.GetEnumValue(enumType, displayValue);
        }
        #region IDataImporter 成员
        /// <summary>
        /// 导入数据接口
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        bool IDataImporter.Import(string data)
        {
            // One failed row makes the result false, but the loop still imports the remaining
            // rows.
            bool retValue = true;
            _Init(data);
            int importCount = ((IXmlUIPParser)this).EntityCount();
            if (importCount == 0)
            {
                // An empty import writes no result rows and leaves __errorMessage as it was
                // before.
                return true;
            }
            System.Diagnostics.Trace.WriteLine(this.GetType().Name + " Biz Import Start ");
            ((IXmlUIPParser)this).MoveToFirst();
            /*预参照定义*/
            PreReferenceDefine[] aPreReferenceDefine = _PreparePreReferenceDefineData();
            /*更新参照缓冲*/
            _RefreshReferenceBuffer(aPreReferenceDefine, __data);
            for (int iImport = 0; iImport < importCount; iImport++)
            {
                /*整理错误信息*/
                __xmlCreator.NewDataRow();
                // Each result row records RowNo, Success ("1" or "0") and Message.
                __xmlCreator.AddData("RowNo", iImport.ToString());
                try
                {
                    _ExecuteImport(iImport);
                    /*整理错误信息*/
                    __xmlCreator.AddData("Success", "1");
                    __xmlCreator.AddData("Message", "OK!");
                }
                catch (Exception exImport)
                {
                    retValue = false;
                    // The exception is turned into text by this thread's controller and stored in
                    // place of "OK!".
                    string err = _EaiUIPController.GetExceptionMessage(exImport);
                    /*整理错误信息*/
                    __xmlCreator.AddData("Success", "0");
                    __xmlCreator.AddData("Message", err);
                }
                ((IXmlUIPParser)this).MoveToNext();
                /*整理错误信息*/
                __xmlCreator.EndDataRow();
            }
            // The collected result rows become the string returned by GetErrors on both
            // interfaces.
            __errorMessage = __xmlCreator.PushData();
            System.Diagnostics.Trace.WriteLine(this.GetType().Name + " Biz Import End ");
            return retValue;
        }

        string IDataImporter.GetErrors()
        {
            return __errorMessage;
        }
        #region DTFPreReference

        /// <summary>
        /// By default there is nothing to preload, so _RefreshReferenceBuffer returns immediately.
        /// </summary>
        protected virtual PreReferenceDefine[] _PreparePreReferenceDefineData()
        {
            return null;
        }

        /// <summary>
        /// 重新加载当前业务单据使用为非档案参类型
        /// </summary>
        /// <param name="aPreReferenceDefine"></param>
        /// <param name="aDS"></param>
        protected void _RefreshReferenceBuffer(PreReferenceDefine[] aPreReferenceDefine, DataSet aDS)
        {
            if (aPreReferenceDefine == null || aPreReferenceDefine.Length == 0)
            {
                return;
            }
            foreach (var item in aPreReferenceDefine)
            {
                List<string> listValue = new        List<string>();
                // Collects the column's distinct values in first-seen order; for example, the
                // values A, B, A give ["A","B"].
                foreach (DataRow dr in aDS.Tables[item.TableName].Rows)
                {
                    if (!listValue.Contains(dr[item.ColumName].ToString()))
                    {
                        listValue.Add(dr[item.ColumName].ToString());
                    }
                }
                string[] arrValue = listValue.ToArray();

                // A delegate takes precedence. Otherwise the named method is found by reflection
                // among public and non-public instance methods of the reference object, and a
                // missing object or method is skipped without error.
                if (item.LoadMethodDelegate != null)
                {
                    item.LoadMethodDelegate(arrValue);
                }
                else if (item.LoadDataMethod != null)
                {
                    SelsaRo.U8.BAS.BE.BASReferenceObject myBase = PreReferenceDefine.GetReferenceObject(item.RefDataType);

                    if (myBase != null)
                    {
                        MethodInfo mi2 = myBase.GetType().GetMethod(item.LoadDataMethod, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                        if (mi2 != null)
                            mi2.Invoke(myBase, new object[] { arrValue });
                    }
                }

            }

        }

        #endregion
        #endregion

        #region IDataExporter 成员

        protected virtual void _PrepartXmlDBFieldPairs(ref Hashtable fields)
        {
        }

        protected virtual string _TopExportNodeName
        {
            get
            {
                // Listed types use the static table. Others read the embedded template
                // "<DocType>XmlRs.xml" and use the name of the root element's first child, or fall
                // back to the enum name if there is no such resource.
                if (!__topNodeName.Contains(__docType))
                {
                    string resourceName = "SelsaRo.U8.WELNOREN.DTF.Template." + __docType.ToString() + "XmlRs.xml";
                    System.IO.Stream rs=Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                    if (rs == null)
                    {
                        return __docType.ToString();
                    }
                    XmlReader reader = new XmlTextReader(rs);
                    XmlDocument oDoc = new XmlDocument();
                    oDoc.Load(reader);
                    return oDoc.LastChild.FirstChild.Name;
                }
                else
                    return (string)__topNodeName[__docType];
            }
        }

        string IDataExporter.Export(string filterCondition)
        {
            // The document type name is the key for the fetch, and this instance is passed as the
            // context container.
            string conditionString = __GenerateWhereCondition(filterCondition);
            DataSet oDataSet = __GetExportData(__docType, conditionString);
            if (oDataSet == null)
            {
                // No data set means Export returns null rather than an empty document.
                return null;
            }
            // DataSetName becomes the root element of the written XML.
            oDataSet.DataSetName = this._TopExportNodeName;
            MemoryStream oStream = new MemoryStream();
            oDataSet.WriteXml(oStream, XmlWriteMode.IgnoreSchema);
            // IgnoreSchema writes data only, and the stream is rewound so the reader starts at its
            // first byte.
            oStream.Position =0;
            StreamReader oStreamReader = new StreamReader(oStream);
            string realDataString = oStreamReader.ReadToEnd();
            oStreamReader.Close();
            oStream.Close();
            return realDataString;
        }



        string IDataExporter.GetErrors()
        {
            return __errorMessage;
        }

        private string __GenerateWhereCondition(string filerCondition)
        {
            // A missing filter yields a condition that is always true, so every row is fetched.
            if (filerCondition == null || filerCondition.Length == 0)
            {
                return " ( 1 = 1 ) ";
            }
            XmlDocument oDoc = new XmlDocument();
            oDoc.XmlResolver = null;
            oDoc.LoadXml(filerCondition);
            // The filter definition is read from the document's last child for this document type.
            strExportDocFilter oFilter = strExportDocFilter.CreateExportFielter(__docType, oDoc.LastChild);
            if (oFilter.FilterCondition.Length == 0)
            {
                return " ( 1 = 1 ) ";
            }
            StringBuilder oBuilder = new StringBuilder();
            foreach (strExportConditon oCondition in oFilter.FilterCondition)
            {
                if (oCondition != null)
                {
                    // Each condition contributes "DBName Operation value LogicRelation"; for
                    // example, cCode, "=", O'K and "and" give "cCode = 'O''K' and ".
                    oBuilder.Append(oCondition.DBName + " " + oCondition.Operation + " ");
                    if (oCondition.NeedSpaceOutChar)
                    {
                        // Quoted values have each single quote doubled, and a null value becomes
                        // an empty string through the string concatenation.
                        oBuilder.Append("'" + (oCondition.FilterValue + string.Empty).Replace("'", "''") + "' " + oCondition.LogicRelation + " ");
                    }
                    else
                    {
                        oBuilder.Append(oCondition.FilterValue + " " + oCondition.LogicRelation + " ");
                    }
                }
            }
            // If every condition was null, the result falls back to the always-true condition.
            if (oBuilder.Length == 0)
            {
                return " ( 1 = 1 ) ";
            }
            else
            {
                return " ( " + oBuilder + " ) ";
            }
        }
        private DataSet __GetExportData(EnumDocType docType, string whereCondition)
        {
            return 
                (DataSet)WELNORENCommonExecutor.BFDTF_GetDataByCondition(docType.ToString(), whereCondition, this);
        }
        #endregion

        #region IContextContainer 成员
        private Context __context;
        public Context context
        {
            get
            {
                // The context is created on first read from the client user context, and the
                // setter can replace it.
                if (__context == null)
                {
                    __context = new Context();
                    __context.calledContext = ClientUserContext.Instance.Context;
                }
                return __context;
            }
            set
            {
                __context = value;
            }
        }

        #endregion

        /// <summary>
        /// 业务单据订制卡片号(子类可提供)
        /// </summary>
        protected virtual string _BillCardNumber
        {
            get
            {
                return null;
            }
        }


        protected string _GetDefaultVTID()
        {
            return _GetDefaultVTID(false);
        }
        /// <summary>
        /// 获取默认单据模板
        /// </summary>
        /// <returns></returns>
        int m_defaultVTID = int.MinValue;
        /// <summary>
        /// The template id is fetched once and cached; reNew forces a new fetch, and a stored -1 is
        /// returned as an empty string.
        /// </summary>
        protected string _GetDefaultVTID(bool reNew)
        {
            if (m_defaultVTID == int.MinValue || reNew)
            {
                // _BillCardNumber is passed as the only argument; its default of null is sent
                // unless a subclass overrides it.
                m_defaultVTID = (int)WELNORENCommonExecutor.BFSystem_GetSystemInfo("DefaultVTID", this, new string[] { _BillCardNumber });
            }
            if (m_defaultVTID == -1)
                return string.Empty;
            return Convert.ToString(m_defaultVTID);
        }

        /// <summary>
        /// Gets or sets the type of the operation.
        /// </summary>
        /// <value>The type of the operation.</value>
        public EnumDocOpType OperationType
        {
            get { return __opType; }
            set { __opType = value; }
        }

        /// <summary>
        /// Gets or sets the type of the doc.
        /// </summary>
        /// <value>The type of the doc.</value>
        protected EnumDocType DocType
        {
            get
            {
                return __docType;
            }
            // Changing the type affects later loads, export names and fetches, but not a data set
            // already loaded.
            set
            {
                __docType = value;
            }
        }
    }
}
