/*
 * Base class for voucher processing that serves head and detail values to the voucher UI, builds
 * head and detail XML from subclass schemas, and manages automatic document numbers. The
 * constructor reads U8VourcherAttribute from the concrete type. When that attribute is present and
 * the bill is in New mode, the document-number feature is active. Reading an empty document ID
 * then asks VoucherNumberService for one, and writing a prefix field regenerates it. _GetVoucherID
 * records each non-empty number it hands out as the formula's CurrentDocNo, which _ApplyRealDocID
 * and _PackDocParameter compare against the head value to detect a changed number.
 */
using System;
using System.Reflection;
using System.Collections;

using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.Sort;
using SelsaRo.U8.WELNOREN.DP.VoucherService;
using SelsaRo.U8.Framework;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.WELNOREN.DP
{
    /// <summary>
    /// 单据业务处理类基类。
    /// 具体的单据业务处理类应从该类继承；该类是U8M框架中所有单据业务处理类的基类。
    /// </summary>
    public abstract class DPBill : DPObject, IBill, IDPDataSort
    {
        #region constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="moduleName">模块名称</param>
        protected DPBill(string moduleName)
            : base(moduleName)
        {
            // The attribute is read from this.GetType(), so the one on the concrete subclass
            // counts. When it is absent the field stays null, which keeps __ActiveDocNoFeature
            // false for the object's lifetime because nothing else assigns it.
            __voucherFeature = (U8VourcherAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(U8VourcherAttribute)); ;
            __dataSortMgr = new BillDataSortManager(this);
        }
        #endregion

        #region member field
        /// <summary>
        /// 获取单据行的当前选中的表体行号
        /// </summary>
        private int __currentDetailPropertyRow = 0;

        /// <summary>
        /// 单据虚表特性定义
        /// </summary>
        private U8VourcherAttribute __voucherFeature = null;

        private IDataSorterOfDPManager __dataSortMgr = null;

        public IDataSorterOfDPManager DataSortMgr
        {
            get { return __dataSortMgr; }
        }

        /// <summary>
        /// Defaults are 10 initial and 1 added blank rows. Neither setter limits the value, so zero
        /// or negative counts are stored as given.
        /// </summary>
        private int __firstDetailBlankRowCount = 10;
        /// <summary>
        /// 单据默认表体空白行数量设置，用于单据编辑状态下，自动布局空白行的设置
        /// </summary>
        public int FirstDetailBlankRowCount
        {
            get { return __firstDetailBlankRowCount; }
            set { __firstDetailBlankRowCount = value; }
        }

        private int __newDetailBlankRowCount = 1;
        /// <summary>
        /// 单据弹出单行自动录入时，新增空白行数量设置
        /// </summary>
        public int NewDetailBlankRowCount
        {
            get { return __newDetailBlankRowCount; }
            set { __newDetailBlankRowCount = value; }
        }
        #endregion

        #region member
        /// <summary>
        /// [internal]单据编辑模式
        /// </summary>
        private EnumBillEditingMode __billEditingMode = EnumBillEditingMode.Display;

        /// <summary>
        /// [internal]单据编辑模式
        /// </summary>
        protected internal EnumBillEditingMode _BillEditingMode
        {
            get { return __billEditingMode; }
            set { __billEditingMode = value; }
        }
        #endregion

        #region IBill 接口成员
        /// <summary>
        /// 获取 TUFlexCardView 单据表头显示的xml描述字符串 
        /// </summary>
        string IBill.HeadXml
        {
            get { return _HeadXml; }
        }

        /// <summary>
        /// 获取 TGridCard 单据表体显示的xml描述字符串 
        /// </summary>
        string IBill.DetailXml
        {
            get { return _DetailXml; }
        }

        /// <summary>
        /// 获取表头缓存当前值
        /// </summary>
        /// <param name="propertyName">属性名</param>
        /// <returns>表头属性值</returns>
        string IBill.GetHeadProperty(String propertyName)
        {
            // __ActiveDocNoFeature is tested first, so __voucherFeature is known to be non-null
            // before DocIDPropertyName is read. Outside New mode every name takes the plain path.
            if (__ActiveDocNoFeature() && __voucherFeature.DocIDPropertyName == propertyName)
            {
                //查询值
                string strretval = _GetProperty(propertyName);
                //当单据Id为Empty时，给予其一个正确的值
                if (strretval.Length == 0)
                {
                    // A preview number (isRealID false) is requested. If one comes back it is
                    // written through IBill.SetHeadProperty so later reads return it; an empty
                    // result is returned as is.
                    strretval = _GetVoucherID(false);
                    if (strretval != String.Empty)
                    {
                        ((IBill)this).SetHeadProperty(propertyName, strretval);
                    }
                }
                return strretval;
            }
            else
            {
                return _GetProperty(propertyName);
            }
        }

        /// <summary>
        /// 设置表头缓冲区值
        /// </summary>
        /// <param name="propertyName">属性名</param>
        /// <param name="data">属性值</param>
        void IBill.SetHeadProperty(String propertyName, String data)
        {
            // The value is stored before the prefix check so that _RefreshDocID builds the new
            // number from it. In New mode, changing any field the formula uses as a prefix
            // immediately regenerates the preview document ID.
            _SetProperty(propertyName, data);

            //系统支持[单据号格式化]表达式
            if (__ActiveDocNoFeature() && __voucherFeature.VouDocNoFormula.IsPrefixField(propertyName))
            {
                _RefreshDocID(false);
            }
        }

        /// <summary>
        /// 获取表体特定行=row的缓冲区属性值
        /// </summary>
        /// <param name="row">当前行号</param>
        /// <param name="propertyName">属性名</param>
        /// <returns>表体属性值</returns>
        string IBill.GetDetailProperty(int row, String propertyName)
        {
            // Parsing matches DPArchive's grid accessors. "Qty_3" calls member
            // "__GetDetailQtyProperty" with index 3 through _GetPropertyValue, while "Qty" becomes
            // "__detailQty". A non-numeric suffix makes Convert.ToInt32 throw FormatException.
            this._CurrentDetailPropertyRow = row;
            int iPos = propertyName.LastIndexOf("_");
            if (iPos > 0)
            {
                string s = propertyName.Substring(0, iPos);
                s = "__GetDetail" + s + "Property";
                int iRow = Convert.ToInt32(propertyName.Substring(iPos + 1, propertyName.Length - iPos - 1));

                return _GetPropertyValue(s, iRow, false);
            }
            else
            {
                return _GetPropertyValue("__detail" + propertyName, false);
            }
        }

        /// <summary>
        /// 设置表体特定行=row的缓冲区属性值
        /// </summary>
        /// <param name="row">当前行号</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="data">属性值</param>
        void IBill.SetDetailProperty(int row, String propertyName, String data)
        {
            // Mirrors GetDetailProperty, using "__SetDetail…Property" and "__detail…" names and
            // storing the row before the value is set.
            this._CurrentDetailPropertyRow = row;
            int iPos = propertyName.LastIndexOf("_");
            if (iPos > 0)
            {
                string s = propertyName.Substring(0, iPos);
                s = "__SetDetail" + s + "Property";
                int iRow = Convert.ToInt32(propertyName.Substring(iPos + 1, propertyName.Length - iPos - 1));

                _SetPropertyValue(s, iRow, data, false);
            }
            else
            {
                _SetPropertyValue("__detail" + propertyName, data, false);
            }
        }

        /// <summary>
        /// 获取表体行数
        /// </summary>
        int IBill.DetailCount
        {
            // Passes through the subclass's abstract _DetailCount.
            get { return _DetailCount; }
        }
        #endregion

        #region protected
        /// <summary>
        /// 获取表头显示的xml字符串
        /// </summary>
        protected string _HeadXml
        {
            // Returns an empty string when the subclass reports no schema or data. Otherwise the
            // schema name and data go to the inherited _GenerateU8RecordSetXml.
            get
            {
                string schemaName;
                string dataXml;

                //加载xmlschema数据
                if (!_ApplyHeadXmlSchemaAndData(out schemaName, out dataXml))
                    return String.Empty;

                return _GenerateU8RecordSetXml(schemaName, dataXml);
            }
        }

        protected string _DetailXml
        {
            // Follows the same flow as _HeadXml, using the detail schema and data from the
            // subclass; dataXml is passed on exactly as the subclass set it.
            get
            {
                string schemaName;
                string dataXml;

                //加载xmlschema数据
                if (!_ApplyDetailXmlSchemaAndData(out schemaName, out dataXml))
                    return String.Empty;

                return _GenerateU8RecordSetXml(schemaName, dataXml);
            }
        }
        /// <summary>
        /// Subclasses fill both out values and return false to make the matching XML property
        /// return an empty string.
        /// </summary>
        protected abstract bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml);
        protected abstract bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml);

        /// <summary>
        /// 获取表体行数
        /// </summary>
        protected abstract int _DetailCount
        {
            get;
        }

        /// <summary>
        /// 获取单据行的当前选中的表体行号
        /// </summary>
        protected int _CurrentDetailPropertyRow
        {
            get { return __currentDetailPropertyRow; }
            set
            {
                __currentDetailPropertyRow = value;
                __dataSortMgr.SortMap.GetSortedKeyValueByDataRowNo(__currentDetailPropertyRow);
            }
        }

        /// <summary>
        /// 获取系统的单据ID
        /// 不启用单据号格式化设置时，将返回Empty字符串
        /// </summary>
        /// <returns>系统的单据ID</returns>
        protected string _GetVoucherID(bool isRealID)
        {
            // The service is asked only in New mode with the attribute present. A null answer
            // becomes an empty string, and only a non-empty number is recorded as CurrentDocNo, so
            // an empty reply leaves the previously recorded number untouched.
            if (__ActiveDocNoFeature())
            {
                string strVoucherID = VoucherNumberService.Instance.GetVoucherID(this, __voucherFeature.VouDocNoFormula, isRealID);
                if (strVoucherID == null)
                    return String.Empty;
                if (strVoucherID.Length > 0)
                    __voucherFeature.VouDocNoFormula.SetCurrentDocNo(strVoucherID);
                return strVoucherID;
            }
            return String.Empty;
        }

        /// <summary>
        /// 调用保存动作时，在后台进行实际的单据号替换的动作
        /// 仅当当前单据号仍为_GetVoucherID最近分配的单据号时，此方法才起作用
        /// </summary>
        protected bool _ApplyRealDocID(bool overwriteCurrentDocID)
        {
            if (__ActiveDocNoFeature())
            {
                // The real number is applied only if the head still holds the last number handed
                // out, so a document ID the user typed over is kept. Returns false when the
                // feature is inactive, the ID was changed, or the service returns nothing.
                string strDocID = _GetProperty(__voucherFeature.DocIDPropertyName);

                if (strDocID == __voucherFeature.VouDocNoFormula.CurrentDocNo)
                {
                    string strVoucherID = _GetVoucherID(true);
                    if (strVoucherID.Length > 0)
                    {
                        ((IBill)this).SetHeadProperty(__voucherFeature.DocIDPropertyName, strVoucherID);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 刷新后台单据ID
        /// </summary>
        protected bool _RefreshDocID(bool isRealID)
        {
            //刷新当前单据的ID
            if (__ActiveDocNoFeature())
            {
                // Unlike _ApplyRealDocID, this overwrites the head document ID whenever the
                // service returns a non-empty number, without comparing it to CurrentDocNo.
                string strVoucherID = _GetVoucherID(isRealID);
                if (strVoucherID.Length > 0)
                {
                    ((IBill)this).SetHeadProperty(__voucherFeature.DocIDPropertyName, strVoucherID);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Has a side effect: the first qualifying call activates the attribute's feature, and
        /// later calls skip activation once Actived reports true.
        /// </summary>
        private bool __ActiveDocNoFeature()
        {
            //仅当单据新增状态下才启用单据号特性
            if (__voucherFeature == null || __billEditingMode != EnumBillEditingMode.New)
                return false;
            if (!__voucherFeature.Actived)
            {
                __voucherFeature.ActiveFeature();
            }
            return true;
        }

        protected AutoDocNoGenerateParam _PackDocParameter()
        {
            // Returns null outside New mode or without the attribute. fDocGenerate is true when
            // the head document ID differs from CurrentDocNo; for example, the recorded number was
            // 0001 and the field now holds 0005.
            if (__ActiveDocNoFeature())
            {
                bool fDocGenerate = false;
                string strDocID = _GetProperty(__voucherFeature.DocIDPropertyName);
                if (strDocID != __voucherFeature.VouDocNoFormula.CurrentDocNo)
                {
                    fDocGenerate = true;
                }
                EnumAutoDocNoType iDocNoGenType = __voucherFeature.VouDocNoFormula.DocNoGenType;

                // The service collects the prefix field values from this bill, and they are passed
                // on together with the generation type and voucher type.
                Hashtable vfieldValues = VoucherNumberService.Instance.GetPrefixFieldValues(this, __voucherFeature.VouDocNoFormula);

                AutoDocNoGenerateParam objParam = new AutoDocNoGenerateParam(iDocNoGenType, __voucherFeature.VoucherType,
                    fDocGenerate, vfieldValues);
                return objParam;
            }
            return null;
        }
        #endregion

        #region IDPDataSort 成员

        void IDPDataSort.SetSortCondition(string[] sortDetailProperties, string[] sortOrderes)
        {
            // Uses the same defaulting as DPArchive: null or empty lists are ignored, and every
            // property type becomes "string".
            if (sortDetailProperties == null || sortDetailProperties.Length == 0)
                return;
            string[] propertyTypes = new string[sortDetailProperties.Length];
            for (int i = 0; i < propertyTypes.Length; i++)
                propertyTypes[i] = "string";
            __dataSortMgr.SetSortCondition(sortDetailProperties, propertyTypes, sortOrderes);
        }

        void IDPDataSort.SetSortCondition(string[] sortDetailProperties, string[] propertyTypes, string[] sortOrderes)
        {
            __dataSortMgr.SetSortCondition(sortDetailProperties, propertyTypes, sortOrderes);
        }

        void IDPDataSort.DataSort()
        {
            // Sorts only when conditions were set; DPArchive's version of this method has an empty
            // body.
            if (__dataSortMgr.HasSortInfo)
                __dataSortMgr.DataSort();
        }

        void IDPDataSort.SetDataSort(string[] sortedKeyValues)
        {
        }

        void IDPDataSort.RestoreOriginalSort()
        {
            __dataSortMgr.RestoreOriginalSort();
        }

        #endregion

        protected void _AddSortedKeyValue(XmlDataCreator xml)
        {
            // Uses the row stored by the most recent GetDetailProperty or SetDetailProperty call;
            // the field name equals _SortedKeyField.
            xml.AddData("WELNORENSortedKey", __dataSortMgr.SortMap.GetSortedKeyValueByDataRowNo(_CurrentDetailPropertyRow));
        }

        protected string _SortedKeyField
        {
            // Name of the field that carries each row's sort key, as written by
            // _AddSortedKeyValue.
            get { return "WELNORENSortedKey"; }
        }

        protected string _SortedDotNetRowNo
        {
            get { return "WELNORENDotNetRowNo"; }
        }

        #region internal members

        int IDPDataSort.GetBizRowNo(int row)
        {
            // Maps a displayed row to its business row through BillDataSortManager.
            return __dataSortMgr.GetBizRowNo(row);
        }

        protected void _SynchroDataSortDelete(int row)
        {
            // Drops the row number from the sort map. DPArchive's Delete does this by itself,
            // whereas here it is left to callers of this protected method.
            __dataSortMgr.SortMap.DeleteDataRowNo(row);
        }
        #endregion
    }
}
