/*
 * Base class for data-presentation objects. It turns DataView rows into recordset-style XML, reads
 * and writes its own properties by name through reflection, and collects check errors, warnings
 * and messages for a caller to fetch. Subclasses push messages with _PushErrors, _PushWarnings and
 * _PushMessInfos into a shared DPInfoColl. GetCheckError and the IDPInfoGetter members later drain
 * that store, so each batch is handed out once. The display-value helpers delegate to
 * DisplayEnumConvert.Instance. The lazily built context carries the client user's token and task
 * id, plus the module name in portal form.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using System.Reflection;
using System.IO;

using SelsaRo.U8.Framework;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.ContextSrv;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.UIP.Schema;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.WELNOREN.DP
{
	/// <summary>
	/// DPObject 的摘要说明。
	/// </summary>
	public abstract class DPObject : IEntry, IContextContainer,IDPInfoGetter, IDisposable
    {
        /// <summary>
        /// Per-instance message store keyed by EnumDPInfoType; the _Push methods fill it, and it is
        /// emptied whenever GetDPInfo is called with clear set.
        /// </summary>
        DPInfoColl __infoColl = new DPInfoColl();

        #region 自定义内部类
        /// <summary>
        /// Builds a run of z:row elements, one attribute per column, into an in-memory string: call
        /// NewDataRow, then AddData for each column, then EndDataRow for each row, and call
        /// PushData once at the end, since PushData closes both writers.
        /// </summary>
        public class XmlDataCreator
        {
            XmlWriter __writer;

            /// <summary>
            /// Accumulates everything the XmlTextWriter emits; PushData returns its text.
            /// </summary>
            System.IO.TextWriter __tw = new StringWriter();
            public XmlDataCreator()
            {
                __writer = new XmlTextWriter(__tw);
            }

            public void NewDataRow()
            {
                __writer.WriteStartElement("z:row");
            }

            public void AddData(string name, string value)
            {
                __writer.WriteAttributeString(name, value);
            }

            public void AddData(string name, object value)
            {
                // A database null read through a DataRowView arrives as DBNull, whose ToString is
                // empty, so it becomes an empty attribute; a plain null reference makes ToString
                // throw here.
                __writer.WriteAttributeString(name, value.ToString());
            }

            public void EndDataRow()
            {
                __writer.WriteEndElement();
            }

            public string PushData()
            {
                // Both writers are flushed before the text is read so no buffered output is lost;
                // once they are closed this creator cannot write again.
                __writer.Flush();
                __tw.Flush();
                string xmlResult = __tw.ToString();
                __tw.Close();
                __writer.Close();
                return xmlResult;
            }
        }

        #endregion

        /// <summary>
        /// Fixed at construction; used to locate schemas in _GenerateU8RecordSetXml and to fill the
        /// context's subId.
        /// </summary>
        private readonly string __moduleName;

        public string ModuleName
        {
            get { return __moduleName; }
        }

        /// <summary>
        /// Empty until EntryData records the entry type of the current call.
        /// </summary>
        private string __currentEntryType = string.Empty;

        protected string _CurrentEntryType
        {
            get { return __currentEntryType; }
            set { __currentEntryType = value; }
        }

        protected DPObject(string moduleName)
        {
            __moduleName = moduleName;
        }
        #region

        /// <summary>
        /// 根据DataValue与EnumDisplayType得到DisplayValue(逻辑)
        /// </summary>
        protected string _GetDisplayValueFromDataValue(EnumDisplayType enumType, object dataValue)
        {
            // Any value whose string form is "true" in any letter case gives "1", and every other
            // value gives "0".
            string value = DataConvertor.ToString(dataValue);

            if (value.ToLower() == "true")
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// 从枚举类，得到其显示字符串
        /// </summary>
        protected string _GetDisplayValue(Enum enumData)
        {
            // The enum is converted to its integer and written in decimal, e.g. a member with
            // value 2 gives "2".
            return DataConvertor.ToInt32(enumData).ToString();
        }

        protected string _GetDisplayValue(Enum enumData, EnumDisplayType enumType)
        {
            // Gives the same text as the one-argument overload.
            return DataConvertor.ToInt32 (enumData).ToString();
        }

        /// <summary>
        /// 从枚举类，得到其显示字符串
        /// </summary>
        protected string _GetDisplayValue(bool dataValue)
        {
            // false gives "0" and true gives "1", the same display form
            // _GetDisplayValueFromDataValue produces.
            if (dataValue == false)
                return "0";
            else
                return "1";
        }

        /// <summary>
        /// 从枚举类的Display值，得到
        /// </summary>
        protected bool _GetBoolValue(string displayValue)
        {
            //兼容BoolType类型
            if (displayValue.ToLower() == true.ToString().ToLower())
                return true;
            // The words true and false are matched without regard to case first, so "True" gives
            // true without a lookup.
            if (displayValue.ToLower() == false.ToString().ToLower())
                return false;

                // Any other text is looked up as an Enum_BoolType display string, and only a
                // mapped value of 1 counts as true.
                return 1 == DisplayEnumConvert.Instance.GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, displayValue);
        }

        /// <summary>
        /// 将任意的枚举转化
        /// </summary>
        protected Enum _GetEnumValue(EnumDisplayType enumType, string displayValue)
        {
            return DisplayEnumConvert.Instance.GetEnumValue(enumType, displayValue);
        }

        /// <summary>
        /// 从显示值，得到Bool的对应值
        /// </summary>
        protected int _GetEnumValueFromDisplayValue(EnumDisplayType enumType, string displayValue)
        {
            // BoolType goes through _GetBoolValue so plain "true"/"false" text is also accepted;
            // the bool is then converted by DataConvertor.ToInt32.
            if (enumType == EnumDisplayType.Enum_BoolType)
                return DataConvertor.ToInt32(_GetBoolValue(displayValue));

            return DisplayEnumConvert.Instance.GetEnumValueFromDisplayValue(enumType, displayValue);
        }

        protected string _GetEnumNameFromDisplayValue(EnumDisplayType enumType, string displayValue)
        {
            return DisplayEnumConvert.Instance.GetEnumNameFromDisplayValue(enumType, displayValue);
        }

        /// <summary>
        /// Pair with _DataViewToXml: its z:row output is the dataXml expected here, and the result
        /// is a complete recordset document with the module's named schema in front.
        /// </summary>
        protected string _GenerateU8RecordSetXml(string schemaName, string dataXml)
        {
            string returnValue = string.Empty;
            // The data is placed between a schema head and the closing xml tag; dataXml must
            // already be the z:row elements.
            // the screen names its subsystem (SFC, MOM, ...); its schemas are in the module's assembly (SelsaRo.U8.SF.UIP, ...)
            returnValue = SchemaReader.SchemaHead + SchemaReader.ReadSchema(BizModuleNamingConvertor.ConvertToWELNORENBizModuleName(ModuleName), schemaName) +
                "\r\n<rs:data>\r\n" + dataXml + "\r\n</rs:data>\r\n</xml>";
            return returnValue;
        }

        /// <summary>
        /// 根据dataview生成xml
        /// </summary>
        protected string _DataViewToXml(DataView dv)
        {
            // Takes every column of the underlying table, so columns are written even if a
            // caller's grid would not show them.
            int cnt = dv.Table.Columns.Count;
            string[] colname = new string[cnt];
            DataColumnCollection cols = dv.Table.Columns;
            // All table columns in table order.
            for (int i = 0; i < cnt; i++)
            {
                colname[i] = cols[i].ColumnName;
            }
            return _DataViewToXml(dv, colname);
        }

        /// <summary>
        /// 根据dataview生成xml
        /// </summary>
        protected string _DataViewToXml(DataView dv, string[] colname)
        {
            // dv.Count counts only rows visible through the view's filter, and rows are read in
            // the view's sort order.
            int _count = dv.Count;
            int _colcout = colname.Length;
            XmlDataCreator xdc = new XmlDataCreator();
            for (int i = 0; i < _count; i++)
            {
                xdc.NewDataRow();
                for (int j = 0; j < _colcout; j++)
                {
                    // The value is read by column name, so a custom colname list may be a subset
                    // or in any order.
                    xdc.AddData(colname[j], dv[i][colname[j]]);
                }
                // Every row ends with an empty editprop attribute after the data columns, e.g.
                // columns Code and Name give the attributes Code, Name, editprop in that order.
                xdc.AddData("editprop", string.Empty);
                xdc.EndDataRow();
            }
            // The result holds only rows with no root element, so it is meant to be wrapped by
            // _GenerateU8RecordSetXml.
            return xdc.PushData();
        }


        /// <summary>
        /// 得到属性的值
        /// </summary>
        protected string _GetProperty(object item, string propertyName)
        {
            // Walks a dotted path one public instance property at a time, e.g.
            // "Order.Customer.Name" reads Order, then its Customer, then that object's Name.
            string[] propertys = propertyName.Split('.');
            try
            {
                foreach (string pName in propertys)
                {
                    // A null starting item or a null object partway along the path yields an empty
                    // string, while a null final value yields null below, so callers can tell the
                    // two apart.
                    if (item == null)
                    {
                        return string.Empty;
                    }
                    // The lookup uses each object's runtime type, so properties declared only on a
                    // subclass are reachable.
                    PropertyInfo info = item.GetType().GetProperty(pName, BindingFlags.Public | BindingFlags.Instance);
                    
                    item = info.GetValue(item, null);
                }
            }
            catch (TargetInvocationException te)
            {
                // Exceptions thrown inside a getter come back wrapped by reflection; the inner one
                // is rethrown so callers see the getter's own exception type.
                throw te.InnerException;
            }
            if (item == null)
            {
                //如果最终要取的项的值是null，则返回null
                return null;
            }
            return item.ToString();
        }

        /// <summary>
        /// 得到属性的值
        /// </summary>
        protected string _GetProperty(string propertyName)
        {
            // A name whose last underscore comes after the first character is treated as an
            // indexed accessor, e.g. "Qty_3" calls GetQtyProperty(3), and a name like "Unit_Price"
            // is split the same way. The suffix must parse as an integer or Convert.ToInt32
            // throws, and any other name reads a property of this object directly.
            int nPos = propertyName.LastIndexOf("_");

            if (nPos > 0)
            {
                string strName = propertyName.Substring(0, nPos);
                int index = Convert.ToInt32(propertyName.Substring(nPos + 1, propertyName.Length - nPos - 1));

                return _GetPropertyValue("Get" + strName + "Property", index);
            }
            else
            {
                return _GetPropertyValue(propertyName);
            }

        }

        /// <summary>
        /// 得到属性值
        /// </summary>
        protected string _GetPropertyValue(string propertyName)
        {
            return _GetPropertyValue(propertyName, true);
        }

        /// <summary>
        /// 得到属性值(支持公有，私有)
        /// </summary>
        protected string _GetPropertyValue(string propertyName, bool isPublic)
        {
            BindingFlags flag;
            if (isPublic)
            {
                flag = BindingFlags.Public | BindingFlags.Instance;

            }
            else
            {
                flag = BindingFlags.NonPublic | BindingFlags.Instance;
            }
            try
            {
                // The property is looked up on the runtime subclass. Its value is cast, so it must
                // be a string, and a null value becomes an empty string.
                PropertyInfo pif = this.GetType().GetProperty(propertyName, flag);
                object data = pif.GetValue(this, null);
                if (data == null)
                {
                    return string.Empty;
                }
                else
                {
                    return (string)data;
                }
            }
            catch (TargetInvocationException te)
            {
                throw te.InnerException;
            }
        }


        /// <summary>
        /// 得到属性值
        /// </summary>
        protected string _GetPropertyValue(string propertyMethodName, int index)
        {
            return _GetPropertyValue(propertyMethodName, index, true);
        }

        /// <summary>
        /// 得到属性值(支持公有，私有)
        /// </summary>
        protected string _GetPropertyValue(string propertyMethodName, int index, bool isPublic)
        {
            BindingFlags flag;
            if (isPublic)
            {
                flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            }
            else
            {
                flag = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod;
            }
            try
            {
                // The method is found by name alone and called with the index as its single
                // argument; an overloaded name makes GetMethod throw AmbiguousMatchException, and
                // the return value must be a string or null, with null becoming empty.
                MethodInfo pif = this.GetType().GetMethod(propertyMethodName, flag);
                object[] arg = new object[1];
                arg[0] = index;
                object data = pif.Invoke(this, arg);
                if (data == null)
                {
                    return string.Empty;
                }
                else
                {
                    return (string)data;
                }
            }
            catch (TargetInvocationException te)
            {
                throw te.InnerException;
            }
        }

        protected void _SetProperty(string propertyName, string data)
        {
            // Mirrors _GetProperty: "Qty_3" with data "5" calls SetQtyProperty(3, "5"); a name
            // without such a suffix assigns the named property directly.
            int nPos = propertyName.LastIndexOf("_");

            if (nPos > 0)
            {
                string strName = propertyName.Substring(0, nPos);
                int index = Convert.ToInt32(propertyName.Substring(nPos + 1, propertyName.Length - nPos - 1));

                _SetPropertyValue("Set" + strName + "Property", index, data);
            }
            else
            {
                _SetPropertyValue(propertyName, data);
            }

        }

        /// <summary>
        /// 设置属性附值
        /// </summary>
        protected void _SetPropertyValue(string propertyName, string data)
        {
            _SetPropertyValue(propertyName, data, true);
        }

        protected void _SetPropertyValue(string propertyName, string data, bool isPublic)
        {
            BindingFlags flag;
            if (isPublic)
            {
                flag = BindingFlags.Public | BindingFlags.Instance;
            }
            else
            {
                flag = BindingFlags.NonPublic | BindingFlags.Instance;
            }
            try
            {
                // The named property must exist with a setter that accepts a string.
                PropertyInfo pif = this.GetType().GetProperty(propertyName, flag);
                pif.SetValue(this, data, null);
            }
            catch (TargetInvocationException te)
            {
                throw te.InnerException;
            }
        }

        /// <summary>
        /// 设置属性附值
        /// </summary>
        protected void _SetPropertyValue(string propertyMethodName, int index, string data)
        {
            _SetPropertyValue(propertyMethodName, index, data, true);
        }
        protected void _SetPropertyValue(string propertyMethodName, int index, string data, bool isPublic)
        {
            BindingFlags flag;
            if (isPublic)
            {
                flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
            }
            else
            {
                flag = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod;
            }
            try
            {
                // The target method must take an int index followed by the string value, in that
                // order.
                MethodInfo pif = this.GetType().GetMethod(propertyMethodName, flag);
                object[] arg = new object[2];
                arg[0] = index;
                arg[1] = data;
                pif.Invoke(this, arg);
            }
            catch (TargetInvocationException te)
            {
                throw te.InnerException;
            }
        }
        #endregion

        #region IEntry 成员

        /// <summary>
        /// Returns null unless a subclass supplies the data for one row of the given entry type.
        /// </summary>
        public virtual Hashtable GetEntryData(string entryType, int row)
        {
            return null;
        }

        public virtual object EntryData(string entryType, object param)
        {
            // The entry type is saved before dispatch so an overriding GetEntryData can read
            // _CurrentEntryType. param must be a Hashtable whose "Row" value is a boxed int, and
            // without that key the result is null.
            __currentEntryType = entryType;
            Hashtable hs = (Hashtable)param;
            if (hs.Contains("Row"))
            {
                return GetEntryData(entryType, (int)hs["Row"]);
            }
            return null;
        }

        public virtual EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.Optional;
            }
        }

        public virtual void InitEntryData(object data)
        {

        }

        public virtual bool QueryClose(bool isOk, out object data)
        {
            // By default closing proceeds and no data is handed back.
            data = null;
            return true;
        }

        public virtual void GetEntryReturnData(object data)
        {

        }
        //------------ 临时的质检信息格式

        public virtual void GetCheckError(out DataSet errorDataSet, out CResource errorCaption)
        {
            // _GetCheckError calls this overload for the Grid show type, which is the default, so
            // subclasses showing errors in a grid override it to supply the DataSet.
            errorDataSet = null;
            errorCaption = null;
        }

        public virtual void GetCheckError(out object[] errorDetails, out CResource errorCaption)
        {
            // Takes the pushed check errors and clears them, so a second call with no new pushes
            // gets null details. Each detail is the entry's resource when one is set and its text
            // otherwise, in push order.
            WELNORENInfoObjectCollection errorObjs = __infoColl.GetDPInfo(EnumDPInfoType.CheckError, out errorCaption, true);

            if (errorObjs != null)
            {
                errorDetails = new object[errorObjs.Count];
                int i = 0;
                foreach (WELNORENInfoObject subErr in errorObjs)
                {
                    if (subErr.MessResource != null)
                        errorDetails[i] = subErr.MessResource;
                    else
                        errorDetails[i] = subErr.MessText;

                    i++;
                }
            }
            else
                errorDetails = null;
        }
        #endregion


        /// <summary>
        /// 向集合中推送Information
        /// </summary>
        protected void _PushErrors(object[] errorDetails, params CResource[] captions)
        {
            // Only the first caption is used; a non-null one replaces the stored caption. Details
            // are appended to anything already queued, and null details are dropped.
            __infoColl.PushDPInfo( EnumDPInfoType.CheckError, errorDetails, captions);
        }

        /// <summary>
        /// 向集合中推送Information
        /// </summary>
        protected void _PushWarnings(object[] warnDetails, params CResource[] captions)
        {
            // Same rules as _PushErrors, queued under Warning.
            __infoColl.PushDPInfo( EnumDPInfoType.Warning, warnDetails, captions);
        }

        /// <summary>
        /// 向集合中推送Information
        /// </summary>
        protected void _PushMessInfos(object[] messDetails, params  CResource[] captions)
        {
            // Same rules as _PushErrors, queued under Information.
            __infoColl.PushDPInfo(EnumDPInfoType.Information, messDetails, captions);
        }

        #region 规范化流程问题
        Context __context;
        public Context context
        {
            get
            {
                // Built on first read from the current client user's token and task id, with subId
                // set to the module name in portal form. Later reads reuse it, and setting null
                // causes a rebuild on the next read.
                if (__context == null)
                {
                    __context = new Context();
                    __context.calledContext = new CalledContext();
                    __context.calledContext.token = ClientUserContext.Instance.Context.token;
                    __context.calledContext.TaskID = ClientUserContext.Instance.Context.TaskID;
                    __context.calledContext.subId = BizModuleNamingConvertor.ConvertToPortalBizModuleName(__moduleName);
                }
                return __context;
            }
            set { __context = value; }
        }

        #region 新式的返回质检错误信息
        //采用没采用什么设置，而是会采用推荐的方式
        protected virtual EnumDPInfoShowType _CheckErrorShowType
        {
            // Defaults are a grid for check errors, a message for warnings and a text box for
            // information; GetInfoShowType reports these, and _GetCheckError branches on the
            // check-error one.
            get { return EnumDPInfoShowType.Grid; }
        }
        //采用没采用什么设置，而是会采用推荐的方式 
        protected virtual EnumDPInfoShowType _WarningsShowType
        {
            get { return EnumDPInfoShowType.Message; }//warning
        }

        //添加的消息的显示方式
        protected virtual EnumDPInfoShowType _MessInfosShowType
        {
            get { return EnumDPInfoShowType.TextBox; }
        }
        #endregion

        #endregion

        #region _GetCheckError
        protected virtual WELNORENInfoObjectCollection _GetCheckError(EnumDPInfoShowType enumInfoShowType,
           out CResource errCaption)
        {
            // Grid wraps the DataSet overload's result in one entry, and TextBox drains the pushed
            // errors into one entry per string or CResource detail; any other kind gives an empty
            // collection with a null caption. With the default Grid kind, errors queued by
            // _PushErrors are not read here.
            WELNORENInfoObjectCollection infoCol = new WELNORENInfoObjectCollection();
            WELNORENInfoObject info;
            if (enumInfoShowType == EnumDPInfoShowType.Grid)
            {
                DataSet errorDataSet;
                GetCheckError(out errorDataSet, out errCaption);
                info = new WELNORENInfoObject();
                info.DetailInfoData = errorDataSet;
                infoCol.Add(info);
                infoCol.DescResource = errCaption;
            }
            else if (enumInfoShowType == EnumDPInfoShowType.TextBox)
            {
                object[] errorDetails;
                GetCheckError(out errorDetails, out errCaption);
                if (errorDetails != null)
                {
                    foreach (object subErrorDetail in errorDetails)
                    {
                        // Null entries and details of any other type are skipped.
                        if (subErrorDetail != null)
                        {
                            if (subErrorDetail is string)
                                info = new WELNORENInfoObject((String)subErrorDetail);
                            else if (subErrorDetail is CResource)
                                info = new WELNORENInfoObject((CResource)subErrorDetail);
                            else
                                continue;

                            infoCol.Add(info);
                        }

                    }
                }
                infoCol.DescResource = errCaption;
            }
            else
                errCaption = null;

            return infoCol;
        }

        #endregion


        #region IDPInfoGetter 成员
        WELNORENInfoObjectCollection IDPInfoGetter.GetDPInfos(EnumDPInfoType infoType, out SelsaRo.U8.Framework.Resource.CResource infoTitle)
        {
            // Information and warnings are drained straight from the store, while check errors go
            // through _GetCheckError with the current show type, so overrides of either take
            // effect; other types return null.
            infoTitle = null;
            switch (infoType)
            {
                case EnumDPInfoType.Information:
                case EnumDPInfoType.Warning:
                    return __infoColl.GetDPInfo(infoType, out infoTitle, true);

                case EnumDPInfoType.CheckError:

                    EnumDPInfoShowType enumInfoShowType = ((IDPInfoGetter)this).GetInfoShowType(EnumDPInfoType.CheckError);
                    return this._GetCheckError(enumInfoShowType, out infoTitle);

                default:
                    return null;
            }
        }

        EnumDPInfoShowType IDPInfoGetter.GetInfoShowType(EnumDPInfoType infoType)
        {
            switch (infoType)
            {
                case EnumDPInfoType.CheckError:
                    return this._CheckErrorShowType;
                case EnumDPInfoType.Warning:
                    return this._WarningsShowType;
                case EnumDPInfoType.Information:
                    return this._MessInfosShowType;

                default:
                    return EnumDPInfoShowType.UnKnown;
            }
        }

        #endregion

        #region IDisposable 成员

        public virtual void Dispose()
        {
            
        }

        #endregion


        /// <summary>
        /// Holds one entry per info type: its MessText or MessResource is the caption, and its
        /// InnerInfoCollection lists the queued details.
        /// </summary>
        protected class DPInfoColl 
        {
            Hashtable __coll = new Hashtable();

            public WELNORENInfoObject this[EnumDPInfoType infoType]
            {
                get
                {
                    // Creates an empty holder on first access, so the indexer never returns null
                    // and each type keeps one holder for the life of the instance.
                    if (!__coll.ContainsKey(infoType))
                    {
                        __coll[infoType] = new WELNORENInfoObject();
                    }
                    return (WELNORENInfoObject)__coll[infoType];
                }
            }

            public WELNORENInfoObjectCollection GetDPInfo(EnumDPInfoType infoType,
              out CResource infoCatpion, bool clear)
            {
                WELNORENInfoObject info = this[infoType];
                infoCatpion = null;

                WELNORENInfoObjectCollection infoColl = null;
                // An empty queue returns null rather than an empty collection, even when a caption
                // has been set.
                if (info != null && info.InnerInfoCollection.Count > 0)
                {
                    // A resource caption takes priority; plain text is wrapped as a resource.
                    if (info.MessResource != null)
                        infoCatpion = info.MessResource;
                    else if (info.MessText != null)
                        infoCatpion = CResource.CreateStringAsResource(info.MessText);

                    infoColl = info.InnerInfoCollection;

                    // Clearing swaps in a new collection, so the one returned stays intact for the
                    // caller; the caption is kept for later batches.
                    if (clear)
                    {
                        info.InnerInfoCollection = new WELNORENInfoObjectCollection();
                    }
                }
                return infoColl;
            }

            public void PushDPInfo(EnumDPInfoType infoType, object[] infoDetails, object[] infoCaptions)
            {
                WELNORENInfoObject infoObj = this[infoType];

                // An empty captions array or a null first caption keeps the old caption. Otherwise
                // both fields are reset first, so this method leaves at most one of text and
                // resource set.
                if (infoCaptions.Length > 0 && infoCaptions[0] != null)
                {
                    infoObj.MessText = null;
                    infoObj.MessResource = null;

                    if (infoCaptions[0] is string)
                        infoObj.MessText = (string)infoCaptions[0];
                    else if (infoCaptions[0] is CResource)
                        infoObj.MessResource = (CResource)infoCaptions[0];
                }

                if (infoDetails != null)
                {
                    // Details that are neither string nor CResource are skipped without error.
                    foreach (object subErrorDetail in infoDetails)
                    {
                        if (subErrorDetail != null)
                        {
                            if (subErrorDetail is string)
                                infoObj.InnerInfoCollection.Add(new WELNORENInfoObject((String)subErrorDetail));
                            else if (subErrorDetail is CResource)
                                infoObj.InnerInfoCollection.Add(new WELNORENInfoObject((CResource)subErrorDetail));
                        }
                    }

                }

            }
        }
    }
}
