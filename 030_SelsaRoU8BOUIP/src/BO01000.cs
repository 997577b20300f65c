/*
 * An abstract page object for editing one bill of materials. It keeps a BomEntity in _bom, a
 * BomProxy for header values and a cached ComponentProxy for whichever detail row the base class's
 * _CurrentDetailPropertyRow points at, and exposes header and detail values as strings. Those
 * values are written as XML rows for the "BO01001Head" and "BO01001Detail" schemas. Loading,
 * navigating, saving, deleting and state changes go through BOMExecutor and BomStateProcess, and
 * most of them reload the record by __currentId afterwards. The routing id is cached in
 * __pRoutingId, where Int32.MinValue means not yet looked up and 0 means none was found.
 * Subclasses supply BomType and several detail flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;

using SelsaRo.U8.WELNOREN.DOSchema.BO;

using SelsaRo.U8.BO.BE;

using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.UIP.Schema;

using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Exceptions;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE.Exceptions;

using SelsaRo.U8.BAS.BE;

using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// 标准BOM页面处理对象
    /// </summary>
    public abstract class BO01000 : DPBill,
        IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// A 24-hour timestamp format, so that CloseTime and RelsTime show the full date and time
        /// rather than the culture-dependent long date used by the other date properties.
        /// </summary>
        const string LONGDATETIME = "yyyy-MM-dd HH:mm:ss";

        #region 变量、属性声明

        /// <summary>
        /// BOM的Entity
        /// </summary>
        protected BomEntity _bom;

        /// <summary>
        /// Bom属性代理
        /// </summary>
        protected BomProxy _bomProxy;

        /// <summary>
        /// 组件属性代理
        /// </summary>
        protected ComponentProxy __cmpProxy;

        /// <summary>
        /// 当前业务实体主键值
        /// </summary>
        private Int32 __currentId = (-1);

        /// <summary>
        /// 工艺路线主键值
        /// </summary>
        private Int32 __pRoutingId = Int32.MinValue;

        /// <summary>
        /// 默认基本用量
        /// </summary>
        private System.Decimal __defaultBaseQtyD = 1;

        /// <summary>
        /// 保存BO保存错误集合
        /// </summary>
        private System.Data.DataSet __errorDs;

        #endregion

        /// <summary>
        /// 标准BOM页面处理对象类的构造函数
        /// </summary>
        public BO01000()
            : base("BO")
        { }

        #region 表头属性

        /// <summary>
        /// BOM ID
        /// </summary>
        public int BomId
        {
            get
            {
                // Reads the id straight from the entity, so this throws NullReferenceException
                // while _bom is null; _ApplyHeadXmlSchemaAndData checks for null before it reads
                // this.
                return _bom.BomId;
            }
        }

        /// <summary>
        /// BOM表类型
        /// </summary>
        public abstract string BomType
        {
            get;
            set;
        }

        /// <summary>
        /// 父件编码
        /// </summary>
        public string PartId
        {
            get
            {
                // Parent part values come through the BomProxy that is built together with _bom,
                // so they follow whichever entity was last loaded or created.
                return this._bomProxy.PartProperty.PartId;
            }
        }

        /// <summary>
        /// 父项料品编码
        /// </summary>
        public string ParentId
        {
            get
            {
                // Another name for PartId, used as the "ParentId" column in the header XML.
                return this.PartId;
            }
        }

        /// <summary>
        /// 工艺路线ID
        /// </summary>
        public string PRoutingId
        {
            get
            {
                // Lazy lookup: MinValue means no lookup has run since the last reset, so the first
                // read calls _GetSFCPRoutingInfo. Reading this property can therefore query the
                // server.
                if (__pRoutingId == System.Int32.MinValue)
                {
                    _GetSFCPRoutingInfo();
                }
                // 0 is the stored value for "no routing found"; it is shown as empty, and it is
                // not MinValue, so later reads do not query again. For example, a lookup result of
                // 57 is shown as "57", and a result of -1 is stored as 0 and shown as "".
                if (__pRoutingId == 0)
                {
                    return string.Empty;
                }
                else
                {
                    return __pRoutingId.ToString();
                }
            }
        }

        /// <summary>
        /// 父件编码
        /// </summary>
        public string InvCode
        {
            get
            {
                return this._bomProxy.PartProperty.InvCode;
            }
        }

        /// <summary>
        /// 厂商料号
        /// </summary>
        public string InvAddCode
        {
            get
            {
                return _bomProxy.PartProperty.InvAddCode;
            }
        }

        /// <summary>
        /// 料品名称
        /// </summary>
        public string InvName
        {
            get
            {
                return _bomProxy.PartProperty.InvName;
            }
        }

        /// <summary>
        /// 料品图号
        /// </summary>
        public string BasEngineerFigNo
        {
            get
            {
                return this._bomProxy.PartProperty.BasEngineerFigNo;
            }
        }

        /// <summary>
        /// 父项规格
        /// </summary>
        public string InvStd
        {
            get
            {
                return this._bomProxy.PartProperty.InvStd;
            }
        }

        /// <summary>
        /// 单位编码
        /// </summary>
        public string InvUnit
        {
            get
            {
                return _bomProxy.PartProperty.InvUnit;
            }
        }

        /// <summary>
        /// 单位名称
        /// </summary>
        public string InvUnitName
        {
            get
            {
                return _bomProxy.PartProperty.InvUnitName;
            }
        }

        /// <summary>
        /// 制品报废率
        /// </summary>
        public string ParentScrap
        {
            get
            {
                // A null scrap rate is shown as an empty string rather than 0, so the page can
                // tell "never set" apart from zero.
                if (!_bom.Bom.IsPropertyNull("ParentScrap"))
                {
                    return _bom.Bom.ParentScrap.ToString();
                }
                return string.Empty;
            }
            set
            {
                // The parent part must be valid before a scrap rate is accepted; otherwise
                // _CheckBomParentPart throws a CheckException and the value is not stored.
                _CheckBomParentPart();
                // An empty entry becomes 0, so clearing the field stores a zero rate instead of a
                // null.
                if (value.Length == 0)
                {
                    value = "0";
                }
                _bom.Bom.ParentScrap = DataConvertor.ToDecimal(value);
            }
        }



        /// <summary>
        /// BOM版本
        /// </summary>
        public string Version
        {
            get
            {
                // Version data exists only when VersionInfo is present; without it, or with a null
                // version, the page gets an empty string.
                if (_bom.VersionInfo != null && !_bom.VersionInfo.IsPropertyNull("Version"))
                {
                    return _bom.VersionInfo.Version.ToString();
                }
                return string.Empty;
            }
            set
            {
                // Without VersionInfo the setter silently ignores the value, so assigning this on
                // an entity that has no version data has no effect.
                if (_bom.VersionInfo == null)
                {
                    return;
                }
                // Empty input clears the stored version to null rather than converting "" to a
                // number.
                if (value.Length == 0)
                {
                    this._bom.VersionInfo.SetPropertyNull("Version");
                    return;
                }
                _bom.VersionInfo.Version = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// BOM版本描述
        /// </summary>
        public string VersionDesc
        {
            get
            {
                if (_bom.VersionInfo != null && !_bom.VersionInfo.IsPropertyNull("VersionDesc"))
                {
                    return _bom.VersionInfo.VersionDesc;
                }
                return string.Empty;
            }
            set
            {
                if (_bom.VersionInfo == null)
                {
                    return;
                }
                if (value.Length == 0)
                {
                    this._bom.VersionInfo.SetPropertyNull("VersionDesc");
                    return;
                }
                _bom.VersionInfo.VersionDesc = value;
            }
        }

        /// <summary>
        /// BOM版本生效日期
        /// </summary>
        public string VersionEffDate
        {
            get
            {
                // Only a standard BOM with version data has an effective date; other BOM types
                // always show an empty string here.
                if (this._bom.BomType == EnumBOMCatalogType.StandardBOM &&
                    this._bom.VersionInfo != null)
                {
                    // A getter with a side effect: a null date is written into the entity as the
                    // default version date from MParameters. That stored date then feeds the
                    // routing lookup and the default component start date in __detailDEffBegDate.
                    if (_bom.VersionInfo.IsPropertyNull("VersionEffDate"))
                        _bom.VersionInfo.VersionEffDate = MParameters.Instance.DefaultVersionDate;
                    // ToLongDateString follows the current culture, so the text sent to the page
                    // depends on regional settings.
                    return _bom.VersionInfo.VersionEffDate.ToLongDateString();
                }
                return string.Empty;
            }
            set
            {
                if (_bom.VersionInfo == null)
                {
                    return;
                }
                // Clearing the date nulls it and resets the routing cache. On the next PRoutingId
                // read the standard-BOM date lookup is skipped, and the routing ends up as 0,
                // shown as empty.
                if (value.Length == 0)
                {
                    this._bom.VersionInfo.SetPropertyNull("VersionEffDate");
                    this._ResetSFCPRoutingInfo();
                    return;
                }
                // The routing is recomputed right after the date changes, because the standard
                // routing is chosen by effective date; if the date were written without this call,
                // the cached routing could belong to the old date.
                _bom.VersionInfo.VersionEffDate = DataConvertor.ToDateTime(value);
                this._GetSFCPRoutingInfo();
            }
        }

        /// <summary>
        /// BOM识别字
        /// </summary>
        public string IdentCode
        {
            get
            {
                // Identification data exists only when SubstituteInfo is present; otherwise the
                // page gets an empty string.
                if (this._bom.SubstituteInfo != null && !this._bom.SubstituteInfo.IsPropertyNull("IdentCode"))
                {
                    return _bom.SubstituteInfo.IdentCode;
                }
                return string.Empty;
            }
            set
            {
                // Without SubstituteInfo the assignment is ignored.
                if (_bom.SubstituteInfo == null)
                {
                    return;
                }
                // Clearing the code nulls it and drops the cached routing, because the substitute
                // routing lookup needs a non-null IdentCode.
                if (value.Length == 0)
                {
                    this._bom.SubstituteInfo.SetPropertyNull("IdentCode");
                    this._ResetSFCPRoutingInfo();
                    return;
                }
                _bom.SubstituteInfo.IdentCode = value;
                // The routing is looked up again at once, because a substitute BOM's routing is
                // found by its identification code.
                this._GetSFCPRoutingInfo();
            }
        }

        /// <summary>
        /// BOM识别字描述
        /// </summary>
        public string IdentDesc
        {
            get
            {
                if (_bom.SubstituteInfo != null && !_bom.SubstituteInfo.IsPropertyNull("IdentDesc"))
                {
                    // Null or missing descriptions are shown as an empty string.
                    return _bom.SubstituteInfo.IdentDesc;
                }
                return string.Empty;
            }
            set
            {
                if (_bom.SubstituteInfo == null)
                {
                    return;
                }
                // An empty description is stored as null instead of an empty string.
                if (value.Length == 0)
                {
                    this._bom.SubstituteInfo.SetPropertyNull("IdentDesc");
                    return;
                }
                _bom.SubstituteInfo.IdentDesc = value;
            }
        }

        /// <summary>
        /// 取父项自由项内容
        /// </summary>
        /// <param name="index">自由项序号，1-10</param>        
        /// <returns>返回指定序号的自由项名称</returns>
        public string GetInvFreeProperty(int index)
        {
            // Parent free-item values are delegated to the part proxy; the index range is checked
            // there, not here.
            return this._bomProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        /// <summary>
        /// 获取父项料品档案档案号档案类型档分类自定义项的内容
        /// </summary>
        /// <param name="index">序号1-15</param>
        /// <returns>返回字符串</returns>
        public string GetInvUserDefinedItemProperty(int index)
        {
            // Parent inventory-archive user-defined items are delegated to the part proxy as well.
            return this._bomProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// 取Bom扩展自定义项内容
        /// </summary>
        /// <param name="index">序号</param>
        /// <returns>返回Bom扩展自定义项项内容</returns>
        public string GetUserDefinedItemProperty(int index)
        {
            // Reads the BOM's own extended user-defined item from the entity and converts it to
            // text with ToString.
            return _bom.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// 设置Bom扩展自定义项内容
        /// </summary>
        /// <param name="index">序号1-15</param>
        /// <param name="val">字符串型</param>
        public void SetDefineProperty(int index, string val)
        {
            // Another entry point that forwards to SetUserDefinedItemProperty.
            SetUserDefinedItemProperty(index, val);
        }

        /// <summary>
        /// 设置Bom扩展自定义项内容
        /// </summary>
        /// <param name="index">序号1-15</param>
        /// <param name="val">字符串型</param>
        public void SetUserDefinedItemProperty(int index, string val)
        {
            // Writes the raw string into the entity's user-defined item collection; any conversion
            // or validation happens in that collection.
            _bom.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// 取父项库存默认单位b自由项内容
        /// </summary>
        /// <param name="index">表头BaseStrFreeItem自由项索引，1-5</param>
        /// <returns>返回具体库存默认单位b自由项内容</returns>
        public string GetBStrFreeItemDefProperty(int index)
        {
            // Parent free items in the default inventory unit are delegated to the part proxy.
            return _bomProxy.PartProperty.GetBStrFreeProperty(index);
        }

        /// <summary>
        /// Bom明细凭证模版名称
        /// </summary>
        public string VoucherTemplateID
        {
            get
            {
                // The null check is made on InstanceBom, but the value itself is read through the
                // entity's VoucherTemplateID property.
                if (!_bom.InstanceBom.IsPropertyNull("VoucherTemplateID"))
                {
                    return _bom.VoucherTemplateID.ToString();
                }
                return string.Empty;
            }
            set
            {
                // Any one-character value clears the template id, whatever the character; two
                // characters or more are converted with DataConvertor.ToInt32.
                if (value.Length == 1) //只有一位
                {
                    //因为有些控件在未录入时会自动补上默认值，N 但是将其转化为int型进行判断会有溢出（溢出值：131）
                    _bom.InstanceBom.SetPropertyNull("VoucherTemplateID");
                    return;
                }
                _bom.VoucherTemplateID = DataConvertor.ToInt32(value);
            }
        }

        /// <summary>
        /// 制单人
        /// </summary>
        public string CreateUser
        {
            get
            {
                // The creator and modifier values are already formatted by the proxy's CommonItem,
                // so these four properties just pass them through.
                return _bomProxy.CommonItem.CreateUser;
            }
        }

        /// <summary>
        /// 制单日期
        /// </summary>
        public string CreateDate
        {
            get
            {
                return _bomProxy.CommonItem.CreateDate;
            }
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyUser
        {
            get
            {
                return _bomProxy.CommonItem.ModifyUser;
            }
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string ModifyDate
        {
            get
            {
                return _bomProxy.CommonItem.ModifyDate;
            }
        }

        /// <summary>
        /// 申请单号
        /// 业务未提供
        /// </summary>
        public virtual string ApplyCode
        {
            get
            {
                // Always empty here; a subclass can override it to supply an application code for
                // the header XML.
                return string.Empty;
            }
        }

        /// <summary>
        /// 申请版本
        /// 业务未提供
        /// </summary>
        public virtual string ApplySeq
        {
            get
            {
                // Always empty unless a subclass overrides it.
                return string.Empty;
            }
        }

        /// <summary>
        /// 制品Bom默认基本用量
        /// </summary>
        public string DefaultQty
        {
            get
            {
                // The default base quantity lives only on this page object, not in the entity.
                // _CurrentComponent stamps it as the denominator on a component reached at or past
                // the current row count, and New and __CreateBomEntity reset it to 1.
                return __defaultBaseQtyD.ToString();
            }
            set
            {
                // Empty input becomes 0 rather than a parse error.
                if (value.Length == 0)
                {
                    value = "0";
                }
                __defaultBaseQtyD = DataConvertor.ToDecimal(value);
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string BomState
        {
            get
            {
                // The enum is turned into display text by a helper from the base class.
                return this._GetDisplayValue(this._bom.BomState);
            }
            set
            {
                // Display text is converted back to the integer enum value before it is cast; the
                // text must be one that the base-class mapping knows.
                int val = this._GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumBomState, value);
                this._bom.BomState = (EnumBomState)val;
            }
        }

        /// <summary>
        /// 废弃人
        /// </summary>
        public string CloseUser
        {
            get
            {
                if (!_bom.InstanceBom.IsPropertyNull("CloseUser"))
                {
                    // Stored user ids are resolved to user names through the UserRef cache.
                    return UserRef.Instance[_bom.InstanceBom.CloseUser].UserName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 废弃日期
        /// </summary>
        public string CloseDate
        {
            get
            {
                if (!this._bom.InstanceBom.IsPropertyNull("CloseDate"))
                {
                    // Culture-dependent long date, without the time; the time is exposed
                    // separately by CloseTime.
                    return _bom.InstanceBom.CloseDate.ToLongDateString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 审批日期
        /// </summary>
        public string RelsDate
        {
            get
            {
                if (!_bom.InstanceBom.IsPropertyNull("RelsDate"))
                {
                    return _bom.InstanceBom.RelsDate.ToLongDateString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 废弃时间
        /// </summary>
        public string CloseTime
        {
            get
            {
                if (!_bom.InstanceBom.IsPropertyNull("CloseTime"))
                {
                    // Uses LONGDATETIME, so a close time is shown with seconds in 24-hour form.
                    return _bom.InstanceBom.CloseTime.ToString(LONGDATETIME);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 审核时间
        /// </summary>
        public string RelsTime
        {
            get
            {
                if (!_bom.InstanceBom.IsPropertyNull("RelsTime"))
                {
                    // Uses the same fixed format as CloseTime.
                    return _bom.InstanceBom.RelsTime.ToString(LONGDATETIME);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 审查人
        /// </summary>
        public string RelsUser
        {
            get
            {
                if (!_bom.InstanceBom.IsPropertyNull("RelsUser"))
                {
                    // The approving user's id is resolved to a name through UserRef in the same
                    // way as CloseUser.
                    return UserRef.Instance[_bom.InstanceBom.RelsUser].UserName;
                }
                return string.Empty;
            }
        }

        #endregion
        #region 表体属性

        /// <summary>
        /// Every detail property below reads or writes through _CurrentCmpProxy, so callers must
        /// first set _CurrentDetailPropertyRow to the row they mean; otherwise the values belong to
        /// whichever row was selected last.
        /// </summary>
        protected string __detailDSortSeq
        {
            get
            {
                return this._CurrentCmpProxy.SortSeq;
            }
            set
            {
                this._CurrentCmpProxy.SortSeq = value;
            }
        }

        /// <summary>
        /// 工序序号
        /// </summary>
        protected string __detailDOpSeq
        {
            get
            {
                // The operation sequence is passed through the component proxy as text, with no
                // conversion here.
                return this._CurrentCmpProxy.OpSeq;
            }
            set
            {
                _CurrentCmpProxy.OpSeq = value;
            }
        }
        /// <summary>
        /// 待提供编码
        /// </summary>
        protected abstract string __detailDWIPType
        {
            // Subclasses decide how the WIP type is mapped to text.
            get;
            set;
        }

        /// <summary>
        /// 是否为子件编码
        /// </summary>
        protected virtual string __detailDSubFlag
        {
            // Always empty here; subclasses can override it.
            get { return string.Empty; }
        }

        /// <summary>
        /// 变换设置时间
        /// </summary>
        protected virtual string __detailDSubDate
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// 计提成本标识
        /// </summary>
        protected abstract string __detailDByproductFlag
        { get; set; }

        /// <summary>
        /// 子件编码
        /// </summary>
        protected string __detailDInvCode
        {
            get
            {
                // Component part values are read through the proxy's PartProperty, which
                // _CurrentCmpProxy rebuilds when the row's part changes.
                return this._CurrentCmpProxy.PartProperty.InvCode;
            }
        }

        /// <summary>
        /// 厂商料号
        /// </summary>
        protected string __detailDInvAddCode
        {
            get
            {
                return this._CurrentCmpProxy.PartProperty.InvAddCode;
            }
        }

        /// <summary>
        /// 料品类型
        /// </summary>
        protected abstract string __detailDProductType
        {
            get;
            set;
        }

        /// <summary>
        /// 计成本累计产量标志
        /// </summary>
        protected abstract string __detailDAccuCostFlag
        { get; set; }

        /// <summary>
        /// 可选标识
        /// </summary>
        protected abstract string __detailDOptionalFlag
        { get; set; }

        /// <summary>
        /// 互斥规则
        /// </summary>
        protected abstract string __detailDMutexRule
        { get; set; }

        /// <summary>
        /// 取子件自由项内容
        /// </summary>
        /// <param name="index">自由项序号</param>
        /// <returns>返回具体子件自由项内容</returns>
        protected string __GetDetailDInvFreeProperty(int index)
        {
            // The index range is checked by the part proxy, not here.
            return _CurrentCmpProxy.PartProperty.GetInvStrFreeProperty(index);
        }

        /// <summary>
        /// 取子件权限分档自定义项内容
        /// </summary>
        /// <param name="index">自定义项索引1-15</param>
        /// <returns>返回</returns>
        protected string __GetDetailDInvDefineProperty(int index)
        {
            // Reads the component's inventory-archive user-defined items through the part proxy.
            return _CurrentCmpProxy.PartProperty.GetUserDefinedItemProperty(index);
        }

        /// <summary>
        /// 取获取子件扩展自定义项内容
        /// </summary>
        /// <param name="index">索引1-15</param>
        /// <returns>返回具体扩展自定义项项内容</returns>
        protected string __GetDetailDDefineProperty(int index)
        {
            // Unlike the other detail reads, this goes straight to the component entity rather
            // than through the proxy.
            return _CurrentComponent.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// 设置子件扩展自定义项内容
        /// </summary>
        /// <param name="index">序号1-15</param>
        /// <param name="val">字符串型</param>
        protected void __SetDetailDDefineProperty(int index, string val)
        {
            // Writes directly into the current component's user-defined item collection.
            _CurrentComponent.UserDefinedItem[index] = val;
        }

        /// <summary>
        /// 取子件库存默认单位b自由项内容
        /// </summary>
        /// <param name="index">表身，BStrFreeItem，自由项索引，1-5</param>
        /// <returns>返回具体库存默认单位b自由项内容</returns>
        protected string __GetDetailDBStrFreeProperty(int index)
        {
            // Component free items in the default inventory unit are delegated to the part proxy.
            return this._CurrentCmpProxy.PartProperty.GetBStrFreeProperty(index);
        }

        /// <summary>
        /// 料品名称
        /// </summary>
        protected string __detailDInvName
        {
            get
            {
                return this._CurrentCmpProxy.PartProperty.InvName;
            }
        }

        protected string __detailDInvStd
        {
            get
            {
                return this._CurrentCmpProxy.PartProperty.InvStd;
            }
        }

        /// <summary>
        /// 料品图号
        /// </summary>
        protected string __detailDBasEngineerFigNo
        {
            get
            {
                return this._CurrentCmpProxy.PartProperty.BasEngineerFigNo;
            }
        }

        /// <summary>
        /// 料品属性
        /// </summary>
        protected string __detailDPartAttr
        {
            get
            {
                // The part attribute comes from the component's part, not from the BOM line.
                return _CurrentCmpProxy.PartProperty.PartAttr;
            }
        }

        /// <summary>
        /// 库存单位编码
        /// </summary>
        protected string __detailDInvUnit
        {
            get
            {
                return _CurrentCmpProxy.PartProperty.InvUnit;
            }
        }

        /// <summary>
        /// 库存单位名称
        /// </summary>
        protected string __detailDInvUnitName
        {
            get
            {
                return _CurrentCmpProxy.PartProperty.InvUnitName;
            }
        }

        /// <summary>
        /// 基本用量（分子）
        /// </summary>
        protected string __detailDBaseQtyN
        {
            get
            {
                // Numerator and denominator are kept as separate strings; the proxy turns them
                // into the quantity that __detailDQty reads.
                return this._CurrentCmpProxy.BaseQtyN;
            }
            set
            {
                this._CurrentCmpProxy.BaseQtyN = value;
            }
        }

        /// <summary>
        /// 基本用量（分母）
        /// </summary>
        protected string __detailDBaseQtyD
        {
            get
            {
                // A row taken at or past the current row count gets its denominator from
                // DefaultQty before this getter reads it.
                return this._CurrentCmpProxy.BaseQtyD;
            }
            set
            {
                this._CurrentCmpProxy.BaseQtyD = value;
            }
        }

        /// <summary>
        /// 损耗率
        /// </summary>
        protected string __detailDCompScrap
        {
            get
            {
                // The component scrap rate is passed through the proxy as text.
                return this._CurrentCmpProxy.CompScrap;
            }
            set
            {
                this._CurrentCmpProxy.CompScrap = value;
            }
        }

        /// <summary>
        /// 母件用量
        /// </summary>
        protected string __detailDQty
        {
            get
            {
                // Caculate Qty
                return this._CurrentCmpProxy.Qty;
            }
        }

        /// <summary>
        /// 组代码
        /// </summary>
        protected string __detailDGroupCode
        {
            get
            {
                // Group code, name and type come from the component's part through the proxy.
                return this._CurrentCmpProxy.PartProperty.GroupCode;
            }
        }

        /// <summary>
        /// 组名称
        /// </summary>
        protected string __detailDGroupName
        {
            get
            {
                return this._CurrentCmpProxy.PartProperty.GroupName;
            }
        }

        /// <summary>
        /// 组类型
        /// 0： 一般件
        /// 1：选项类
        /// 2：可配置件
        /// </summary>
        protected string __detailDGroupType
        {
            get
            {
                // The documented codes are 0, 1 and 2 for the three group kinds; the text is
                // passed through unchanged.
                return this._CurrentCmpProxy.PartProperty.GroupType;
            }
        }

        /// <summary>
        /// 换算率
        /// </summary>
        protected string __detailDChangeRate
        {
            get
            {
                // Conversion rate and auxiliary unit values are stored on the component through
                // the proxy.
                return _CurrentCmpProxy.ChangeRate;
            }
            set
            {
                _CurrentCmpProxy.ChangeRate = value;
            }
        }

        /// <summary>
        /// 辅料单位编码
        /// </summary>
        protected string __detailDAuxUnitCode
        {
            get
            {
                return _CurrentCmpProxy.AuxUnitCode;
            }
            set
            {
                _CurrentCmpProxy.AuxUnitCode = value;
            }
        }

        /// <summary>
        /// 辅料单位名称U
        /// </summary>
        protected string __detailDAuxUnitName
        {
            get
            {
                return _CurrentCmpProxy.AuxUnitName;
            }
        }

        /// <summary>
        /// 辅料单位基本用量（分子）
        /// </summary>
        protected string __detailDAuxBaseQtyN
        {
            get
            {
                return _CurrentCmpProxy.AuxBaseQtyN;
            }
            set
            {
                _CurrentCmpProxy.AuxBaseQtyN = value;
            }
        }
        /// <summary>
        /// 辅助母件用量
        /// </summary>
        protected string __detailDAuxQty
        {
            //DIS元件辅助母件用量（DIS计划辅助母件用量）
            get
            {
                // Read-only, like __detailDQty; the proxy supplies the auxiliary quantity.
                return this._CurrentCmpProxy.AuxQty;
            }
        }

        /// <summary>
        /// 联副产品标识
        /// </summary>
        protected virtual string __detailDByDocType
        {
            // the co-/by-product flag is the line's product type
            get { return __detailDProductType; }
            // The co- and by-product flag is stored as the product type, so setting either
            // property changes the other.
            set { __detailDProductType = value; }
        }

        /// <summary>
        /// 关键子件标识
        /// </summary>
        protected string __detailDFVFlag
        {
            get
            {
                // The key-component flag is passed through the proxy as text.
                return _CurrentCmpProxy.FVFlag;
            }
            set
            {
                _CurrentCmpProxy.FVFlag = value;
            }
        }

        /// <summary>
        /// 生效日期
        /// </summary>
        protected string __detailDEffBegDate
        {
            get
            {
                // A getter with a side effect: a null start date is filled in on the entity before
                // it is returned.
                if (_CurrentComponent.IsPropertyNull("EffBegDate"))
                {
                    // A standard BOM line starts on the version's effective date when one is set;
                    // otherwise the system minimum date is used. For example, with a version date
                    // but a substitute BOM type, the minimum date is stored.
                    if (this._bom.BomType == EnumBOMCatalogType.StandardBOM &&
                        !this._bom.VersionInfo.IsPropertyNull("VersionEffDate"))
                    {
                        this._CurrentComponent.EffBegDate = this._bom.VersionInfo.VersionEffDate;
                    }
                    else
                    {
                        this._CurrentComponent.EffBegDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    }
                }
                return this._CurrentCmpProxy.EffBegDate;
            }
            set
            {
                this._CurrentCmpProxy.EffBegDate = value;
            }
        }

        /// <summary>
        /// 失效日期
        /// </summary>
        protected string __detailDEffEndDate
        {
            get
            {
                // A null end date is filled in with the system maximum date, so an open-ended line
                // is stored and shown as lasting until that date.
                if (this._CurrentComponent.IsPropertyNull("EffEndDate"))
                {
                    this._CurrentComponent.EffEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
                }
                return this._CurrentCmpProxy.EffEndDate;
            }
            set
            {
                this._CurrentCmpProxy.EffEndDate = value;
            }
        }

        /// <summary>
        /// 提前期偏置量
        /// </summary>
        protected string __detailDOffset
        {
            get
            {
                // Offset, planning rate, warehouse and department values are passed through the
                // proxy; the warehouse and department names are derived from their codes and are
                // read-only.
                return _CurrentCmpProxy.Offset;
            }
            set
            {
                _CurrentCmpProxy.Offset = value;
            }
        }

        /// <summary>
        /// 计划比例
        /// </summary>
        protected string __detailDPlanRate
        {
            get
            {
                return this._CurrentCmpProxy.PlanRate;
            }
            set
            {
                this._CurrentCmpProxy.PlanRate = value;
            }
        }

        /// <summary>
        /// 领料库
        /// </summary>
        protected string __detailDWhCode
        {
            get
            {
                return _CurrentCmpProxy.WhCode;
            }
            set
            {
                _CurrentCmpProxy.WhCode = value;
            }
        }

        /// <summary>
        /// 领料库名称
        /// </summary>
        protected string __detailDWhName
        {
            get
            {
                return _CurrentCmpProxy.WhName;
            }
        }

        /// <summary>
        /// 领料车间编码
        /// </summary>
        protected string __detailDDeptCode
        {
            get
            {
                return _CurrentCmpProxy.DeptCode;
            }
            set
            {
                _CurrentCmpProxy.DeptCode = value;
            }
        }

        /// <summary>
        /// 领料车间名称
        /// </summary>
        protected string __detailDDeptName
        {
            get
            {
                return _CurrentCmpProxy.DeptName;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        protected string __detailDRemark
        {
            get
            {
                return this._CurrentCmpProxy.Remark;
            }
            set
            {
                this._CurrentCmpProxy.Remark = value;
            }
        }
        #endregion

        #region IPageData的实现(页面数据转换为Schema-Xml)

        /// <summary>
        /// The schema name is set before the null check so that the out parameter is always
        /// assigned. With no entity loaded, the data is empty and the method still returns true.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO01001Head";
            if (_bom == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            dataCreator.NewDataRow();
            //单据描述字段
            dataCreator.AddData("BomId", BomId.ToString());
            dataCreator.AddData("BomType", BomType);
            // Reading PRoutingId here can start a routing lookup if the cache was reset.
            dataCreator.AddData("PRoutingId", PRoutingId);
            dataCreator.AddData("ParentId", ParentId);
            // The parent part's columns are written by its proxy into the same data row.
            this._bomProxy.PartProperty.AppendStandardXmlData(dataCreator, false);
            dataCreator.AddData("ParentScrap", ParentScrap);
            // Standard BOMs write the version columns and substitute BOMs write the identification
            // columns. Reading VersionEffDate can store a default date into the entity.
            if (this._bom.BomType == EnumBOMCatalogType.StandardBOM)
            {
                dataCreator.AddData("Version", Version);
                dataCreator.AddData("VersionDesc", VersionDesc);
                dataCreator.AddData("VersionEffDate", VersionEffDate);
            }
            else
            {
                dataCreator.AddData("IdentCode", IdentCode);
                dataCreator.AddData("IdentDesc", IdentDesc);
            }
            // The BOM's user-defined items are written by a separate proxy built on the current
            // entity.
            MasterUserDefineItemPropertyProxy bomUserDefinedProxy = new MasterUserDefineItemPropertyProxy(_bom);
            bomUserDefinedProxy.AppendStandardXmlData(dataCreator, false);
            dataCreator.AddData("VoucherTemplateID", VoucherTemplateID);
            this._bomProxy.CommonItem.AppendStandardXmlData(dataCreator, false);
            dataCreator.AddData("ApplyCode", ApplyCode);
            dataCreator.AddData("ApplySeq", ApplySeq);
            dataCreator.AddData("DefaultQty", DefaultQty);
            dataCreator.AddData("BomState", BomState);
            dataCreator.AddData("CloseUser", CloseUser);
            dataCreator.AddData("CloseTime", CloseTime);
            dataCreator.AddData("CloseDate", CloseDate);
            dataCreator.AddData("RelsUser", RelsUser);
            dataCreator.AddData("RelsTime", RelsTime);
            dataCreator.AddData("RelsDate", RelsDate);
            // "editprop" is always written as an empty column.
            dataCreator.AddData("editprop", "");
            // The header produces one XML row: NewDataRow opens it, EndDataRow closes it, and
            // PushData returns the finished XML.
            dataCreator.EndDataRow();
            dataXml = dataCreator.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "BO01001Detail";

            // dataXml is assigned up front so that the early return with no entity still sets it.
            dataXml = string.Empty;
            if (this._bom == null)
            {
                return true;
            }
            XmlDataCreator dataCreator = new XmlDataCreator();
            int rows = this._bom.Bom.Components.Count;
            // One XML row is written for each component. With three components, rows 0, 1 and 2
            // are produced in order.
            for (int index = 0; index < rows; ++index)
            {
                // Moving the row pointer is what points _CurrentComponent and _CurrentCmpProxy at
                // this component; after the loop the pointer stays on the last row.
                this._CurrentDetailPropertyRow = index;
                dataCreator.NewDataRow();
                // Passing true marks these as detail data for the proxies, whereas the header
                // calls pass false.
                this._CurrentCmpProxy.AppendStandardXmlData(dataCreator, true);
                DetailUserDefineItemPropertyProxy componentUDItemProxy
                    = new DetailUserDefineItemPropertyProxy(this._CurrentComponent);
                componentUDItemProxy.AppendStandardXmlData(dataCreator, true);
                dataCreator.EndDataRow();

            }
            dataXml = dataCreator.PushData();
            return true;
        }
        #endregion

        #region IBillCommand的实现

        /// <summary>
        /// 创建新BOM
        /// </summary>
        public void New()
        {
            // Clears any stored save errors before the new entity replaces the current one.
            this._ResetTempVriables();
            // The empty dataset comes from BomNewProcess, which receives this page object.
            StandardBomDs bomDs = BomNewProcess.NewEmpty(this);
            this._bom = new BomEntity(bomDs);
            // Defaults are applied to the raw entity before the header proxy is built, so the
            // proxy wraps an entity that already has its close or approval fields set.
            this.__SetDefaultValue();
            this._bomProxy = new BomProxy(this._bom);
            this._BillEditingMode = EnumBillEditingMode.New;
            // Only resets the routing cache; the lookup waits until PRoutingId is first read.
            this._ResetSFCPRoutingInfo();
            // Each new BOM starts again from a default base quantity of 1. CurrentId is not
            // changed here, so it still holds the previously loaded id.
            this.__defaultBaseQtyD = 1;
        }

        /// <summary>
        /// 加载具体的BOM对象
        /// </summary>
        /// <param name="bomDs">BOM的Entity对象</param>
        private void __CreateBomEntity(StandardBomDs bomDs)
        {
            // With a null dataset the previous entity, proxy and CurrentId stay in place, but the
            // mode is still set to Modify and the routing is recomputed.
            if (bomDs != null)
            {
                // Reference data is loaded into the dataset before the entity and proxy are built
                // on it.
                BomBEReferenceDataUtils.LoadBOMReferenceData(bomDs);
                this._bom = new BomEntity(bomDs);
                this._bomProxy = new BomProxy(this._bom);
                this.CurrentId = this._bom.BomId;
            }
            this._BillEditingMode = EnumBillEditingMode.Modify;
            // Unlike New, a loaded BOM gets its routing looked up right away.
            this._GetSFCPRoutingInfo();
            this.__defaultBaseQtyD = 1;
        }

        /// <summary>
        /// 加载具有指定主键值的BOM对象
        /// </summary>
        public void LoadById(int id)
        {
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                // BFStandardBom_LoadData takes a command name plus an anchor id; LoadFirst and
                // LoadLast pass -1 and the relative loads pass CurrentId.
                bomDs = BOMExecutor.BFStandardBom_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException ex)
            {
                // Argument errors from the executor are wrapped in UFRunTimeException; other
                // exceptions pass through unchanged.
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            this.__CreateBomEntity(bomDs);
        }

        /// <summary>
        /// 取第一条记录的数据，并创建BOM对象
        /// </summary>
        public void LoadFirst()
        {
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                bomDs = BOMExecutor.BFStandardBom_LoadData("LoadFirst", -1, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // With no record to show, the entity is dropped and CurrentId is set to -1 before
                // the exception is thrown again, so the page is left with nothing loaded.
                this._bom = null;
                this.CurrentId = -1;
                throw ex;
            }
            this.__CreateBomEntity(bomDs);
        }

        /// <summary>
        /// 取最后一条记录的数据，并创建BOM对象
        /// </summary>
        public void LoadLast()
        {
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                bomDs = BOMExecutor.BFStandardBom_LoadData("LoadLast", -1, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                // Same handling as LoadFirst when no record exists.
                this._bom = null;
                this.CurrentId = -1;
                throw ex;
            }
            this.__CreateBomEntity(bomDs);
        }

        /// <summary>
        /// 根据当前记录的主键值取上一条记录的数据，并创建BOM对象
        /// </summary>
        public void LoadPrev()
        {
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                // The previous record is found relative to CurrentId. A UFNoDataException is not
                // caught here, so it propagates and leaves the current entity as it was.
                bomDs = BOMExecutor.BFStandardBom_LoadData("LoadPrev", this.CurrentId, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            this.__CreateBomEntity(bomDs);
        }

        /// <summary>
        /// 根据当前记录的主键值取下一条记录的数据，并创建BOM对象
        /// </summary>
        public void LoadNext()
        {
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                // The next record is found relative to CurrentId, with the same exception
                // behaviour as LoadPrev.
                bomDs = BOMExecutor.BFStandardBom_LoadData("LoadNext", this.CurrentId, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            this.__CreateBomEntity(bomDs);
        }

        /// <summary>
        /// 进入编辑状态
        /// </summary>
        public void Edit()
        {
            // Only the mode changes; no data is loaded or checked.
            this._BillEditingMode = EnumBillEditingMode.Edit;
        }

        /// <summary>
        /// 删除当前BOM
        /// </summary>
        public void Delete()
        {
            // The dataset is taken before Delete marks the instance, then saved by the executor
            // that matches the BOM type.
            StandardBomDs bomDs = (StandardBomDs)this._bom.InstanceBom.DataObject;
            this._bom.InstanceBom.Delete();
            if (this._bom.BomType == EnumBOMCatalogType.StandardBOM)
            {
                SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFStandardBom_Save(bomDs, this);
            }
            else
            {
                SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFSubstituteBom_Save(bomDs, this);
            }
            // After deleting, the page reloads by CurrentId.
            this._BillEditingMode = EnumBillEditingMode.Modify;
            this.LoadById(this.CurrentId);
        }

        /// <summary>
        /// 放弃修改，重新加载当前BOM
        /// </summary>
        public void Undo()
        {
            // Undo discards in-memory changes by reloading the record at CurrentId from the
            // server.
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                bomDs = BOMExecutor.BFStandardBom_LoadData("LoadById", this.CurrentId, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            this.__CreateBomEntity(bomDs);
        }

        /// <summary>
        /// 验收导入完成保存工程图
        /// </summary>
        /// <returns></returns>
        public int SaveByImport()
        {
            // SaveByImport passes false and Save passes true; both run the same __Save sequence.
            return this.__Save(false);
        }

        /// <summary>
        /// 保存BOM
        /// </summary>
        /// <param name="withReLoad">加载标识</param>
        /// <returns>返回1，保存成功；返回0，状态不为新建或修改；返回-1，保存失败</returns>
        private int __Save(bool withReLoad)
        {
            // Clearing the old error set first means that __errorDs afterwards describes only this
            // save attempt.
            this._ResetTempVriables();
            StandardBomDs bomDs;
            try
            {
                // A blank instance or a dataset with no changes returns 0 before any check or
                // server call.
                if (this._bom.InstanceBom.IsBlank())
                {
                    return 0;
                }
                bomDs = (StandardBomDs)this._bom.InstanceBom.DataObject;
                if (!bomDs.HasChanges())
                {
                    return 0;
                }
                // The structure check and Pack run before the save call; a NullReferenceException
                // in this block, such as from a missing entity, is wrapped in UFRunTimeException.
                this._bom.InstanceBom.CheckStructureIntegrity();
                this._bom.InstanceBom.Pack();
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the bom entity object is null", ex);
            }
            // 检查组件的生效失效日期是否重叠
            this._bom.Bom.Components.CheckComponentEffDateOverlap();
            CResource slientWarning;
            try
            {
                if (this._bom.BomType == EnumBOMCatalogType.StandardBOM)
                {
                    // The executor returns the saved id, which becomes the current id and is used
                    // for the reload.
                    this.__currentId = BOMExecutor.BFStandardBom_Save(bomDs, this, out slientWarning);
                }
                else
                {
                    this.__currentId = BOMExecutor.BFSubstituteBom_Save(bomDs, this, out slientWarning);
                }
                // A non-fatal warning from the save is passed on to the base class's warning list
                // rather than thrown.
                if (slientWarning != null)
                {
                    base._PushWarnings(new object[] { slientWarning }, new CResource[0]);
                }
            }
            catch (WELNORENPersistenceError ex)
            {
                // A persistence error is not thrown; its error dataset is kept for GetCheckError
                // and -1 is returned.
                this.__errorDs = ex.ErrorDataSet;
                return -1;
            }
            // On success the saved record is reloaded, so the entity, proxies and routing reflect
            // the persisted state.
            this.LoadById(this.__currentId);
            return 1;
        }

        /// <summary>
        /// 保存BOM
        /// </summary>
        /// <returns>返回1，保存成功；返回0，状态不为新建或修改；返回-1，保存失败</returns>
        public int Save()
        {
            return this.__Save(true);
        }

        public override void GetCheckError(out System.Data.DataSet errorDataSet, out CResource errorDesc)
        {
            // Returns the error set left by the last failed __Save. Most public methods call
            // _ResetTempVriables, which sets it back to null, so this must be read before any such
            // call.
            errorDataSet = this.__errorDs;
            errorDesc = CResource.CreateResource("U8.WELNOREN.CheckLogic.BOMLogic.Error");
        }
        #endregion

        /// <summary>
        /// 删除明细行
        /// </summary>
        public void DeleteDetail(int row)
        {
            // The row is removed from the component container, with a missing entity reported as
            // UFRunTimeException.
            this._ResetTempVriables();
            IBusinessRowItemContainer items;
            try
            {
                items = this._bom.Bom.Components;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom entity object is null", ex);
            }
            items.Remove(row);
            // A new BOM stays in New mode; any other mode becomes Edit after a line is deleted.
            if (this._BillEditingMode != EnumBillEditingMode.New)
            {
                this._BillEditingMode = EnumBillEditingMode.Edit;
            }
            // The base class is told about the deletion so that its sort data stays aligned with
            // the rows.
            base._SynchroDataSortDelete(row);
        }

        public override Hashtable GetEntryData(string entryType, int row)
        {
            this._ResetTempVriables();
            Hashtable hash = new Hashtable();
            try
            {
                switch (entryType)
                {
                    // "CommonBom" puts the id and entity into the table, then checks that the BOM
                    // exists and that its parent has at least one standard BOM in New, Auditing or
                    // state 0; otherwise it throws, and the table is never returned.
                    case "CommonBom":
                        hash.Add("BomId", BomId);
                        hash.Add("BomEntity", _bom);
                        if (!BOMExecutor.BFBom_IsBomIdExist(this.BomId, this))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011092"));
                        }
                        int parentId = this._bom.Bom.ParentId;
                        int[] status = new int[] { (int)EnumBomState.New, (int)EnumBomState.Auditing, 0 };
                        int[] bomIds = BOMExecutor.BFBom_GetBomIdsByPartIdStatus(parentId, status, EnumBOMCatalogType.StandardBOM, this);
                        if (bomIds.Length < 1)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020021"));
                        }
                        break;
                    case "ComponentSubstitute":
                        // For "ComponentSubstitute" the parent and the row's component must both
                        // be set, the parent must not be a PTO or option-class part, and the
                        // component must be neither a by-product nor WIP type RePlan.
                        Component component = _bom.Bom.Components[row];
                        if (_bom.Bom.IsPropertyNull("ParentId") || component.IsPropertyNull("ComponentId"))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011061"));
                        }
                        PartAttribute partAttr = this._bom.Bom.Parent.Inventory.InvAttr;
                        if (partAttr.IsPto || partAttr.IsOptionClass)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011098"));
                        }
                        if (component.ByproductFlag || component.ComponentOpt.WIPType == EnumWIPType.RePlan)
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011015"));
                        }
                        hash.Add("BomEntity", _bom);
                        hash.Add("BomComponent", _bom.Bom.Components[row]);
                        hash.Add("Row", row);
                        break;
                    // Any other entry type just passes the entity, the component at that row and
                    // the row index.
                    default:
                        hash.Add("BomEntity", _bom);
                        hash.Add("BomComponent", _bom.Bom.Components[row]);
                        hash.Add("Row", row);
                        break;
                }
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The bom entity object is null", ex);
            }
            return hash;
        }

        public override void GetEntryReturnData(object data)
        {
            this._ResetTempVriables();
            Hashtable hash1 = (Hashtable)data;
            // "CommonBom" returns nothing that needs to be applied.
            if ((string)hash1["EntryType"] == "CommonBom")
            {
                return;
            }
            // The table is expected to hold a bool "CloseType" and a nested "Data" table; when
            // CloseType is false, the entity is rebuilt from its "EntityDataSet".
            bool closeType = (bool)hash1["CloseType"];
            Hashtable hash2 = (Hashtable)hash1["Data"];
            if (!closeType)
            {
                // 如果界面需要替代料录入修改后的Bom行，需要
                StandardBomDs ds = (StandardBomDs)hash2["EntityDataSet"];
                // The entity is replaced and _bomProxy is rebuilt for it.
                this._bom = new BomEntity(ds);
                // CurrentId and the routing cache are not changed here. The cached component proxy
                // is checked against the current component the next time it is used.
                this._bomProxy = new BomProxy(this._bom);
            }
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // This page reports that it does not need entry data.
                return EnumRequirmentOfEntryData.NotRequired;
            }
        }

        #region IDataLoad 成员
        void IDataLoad.LoadById(object Id)
        {
            // The object id must be a boxed Int32; any other type makes the unboxing cast throw.
            this.LoadById((Int32)Id);
        }

        public Int32 CurrentId
        {
            get
            {
                return this.__currentId;
            }
            set
            {
                // A plain store; changing the id does not load anything, but later relative loads,
                // Undo, Delete and the state actions use it.
                this.__currentId = value;
            }
        }

        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Unboxes the same way as IDataLoad.LoadById.
                this.CurrentId = (Int32)value;
            }
        }

        public IDataLoad DataLoader
        {
            get
            {
                // The page object serves as its own loader.
                return this;
            }
        }

        #endregion
        /// <summary>
        /// 是否可复制
        /// </summary>
        /// <returns>返回复制标识</returns>
        public bool CanBomCopy()
        {
            // Whether copying is allowed is decided by BomCopyProcess using the current entity.
            return BomCopyProcess.CanBomCopy(this._bom);
        }

        /// <summary>
        /// BOM复制
        /// </summary>
        /// <param name="bomId">需要复制的BOMID</param>
        public void BomCopy(int bomId)
        {
            this._ResetTempVriables();
            // The entity is passed by ref, so the copy process can replace _bom directly.
            BomCopyProcess.BomCopy(ref this._bom, bomId, this);
        }

        #region SFCPRouting的属性处理方法

        /// <summary>
        /// 获取工艺路线信息
        /// </summary>
        protected void _GetSFCPRoutingInfo()
        {
            // The cache is reset first, and the temporary value starts at MinValue, so every path
            // that finds nothing ends up storing 0.
            Int32 tempPRoutingID = Int32.MinValue;
            this._ResetSFCPRoutingInfo();
            if (!this._bom.Bom.IsPropertyNull("ParentId"))
            {
                // A standard BOM with an effective date looks up the standard routing valid on
                // that date.
                if (this._bom.BomType == EnumBOMCatalogType.StandardBOM &&
                    !this._bom.VersionInfo.IsPropertyNull("VersionEffDate"))
                {
                    //根据版本生效日期验证工艺路线的生效失效日期
                    tempPRoutingID = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFStdPRouting_GetIdByDate(this._bom.Bom.ParentId, this._bom.VersionInfo.VersionEffDate, this);
                }
                else if (this._bom.BomType == EnumBOMCatalogType.SubstituteBOM &&
                    !this._bom.SubstituteInfo.IsPropertyNull("IdentCode"))
                {
                    // A substitute BOM with an identification code looks up its substitute routing
                    // by that code.
                    tempPRoutingID = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFSubPRouting_GetIdByIdentCode(this._bom.Bom.ParentId, this._bom.SubstituteInfo.IdentCode, this);
                    // If no substitute routing exists (a result below 1), the standard routing
                    // valid on the server's system date is used instead. For example, a code
                    // lookup returning 0 followed by a date lookup returning 42 caches 42.
                    if (tempPRoutingID < 1)
                    {
                        tempPRoutingID = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFStdPRouting_GetIdByDate(this._bom.Bom.ParentId, SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this), this);
                    }
                }
            }
            // Any non-positive result, or a case with no lookup at all such as a missing parent,
            // is stored as 0, which PRoutingId shows as empty without querying again.
            if (tempPRoutingID > 0)
            {
                this.__pRoutingId = tempPRoutingID;
            }
            else
            {
                this.__pRoutingId = 0;
            }
        }

        /// <summary>
        /// 清除工艺路线信息
        /// </summary>
        protected void _ResetSFCPRoutingInfo()
        {
            // MinValue marks the cache as stale, so the next PRoutingId read looks the routing up
            // again.
            this.__pRoutingId = Int32.MinValue;
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 检验组件编码
        /// </summary>
        protected void _CheckComponentPart()
        {
            // Throws a CheckException tied to the current component when its part reference is not
            // valid according to PartRef.
            if (PartRef.Instance.IsInvalidRefItem(this._CurrentComponent.ComponentPart))
            {
                throw new CheckException(_CurrentComponent, CResource.CreateResource("U8.BOM.1011083"));
            }
        }

        /// <summary>
        /// 检验BOM父件编码
        /// </summary>
        protected void _CheckBomParentPart()
        {
            // Used by the ParentScrap setter; the CheckException is tied to the BOM header.
            if (PartRef.Instance.IsInvalidRefItem(this._bom.Bom.Parent))
            {
                throw new CheckException(_bom.Bom, CResource.CreateResource("U8.BOM.1011084"));
            }
        }

        /// <summary>
        /// 重置状态
        /// </summary>
        protected void _ResetTempVriables()
        {
            // Resets only the saved error dataset.
            this.__errorDs = null;
        }

        protected override int _DetailCount
        {
            // Reads the entity directly, so it throws if no BOM is loaded.
            get { return this._bom.Bom.Components.Count; }
        }
        #endregion

        #region 辅助属性
        protected Component _CurrentComponent
        {
            get
            {
                Component component;
                // A row index at or past the current count still indexes the container, and the
                // component it returns gets DefaultQty as its base-quantity denominator. Rows
                // below the count are returned unchanged.
                if (this._CurrentDetailPropertyRow >= this._bom.Bom.Components.Count)
                {
                    component = this._bom.Bom.Components[this._CurrentDetailPropertyRow];
                    //设置缺少量的默认浮点数值
                    component.ComponentQty.BaseQtyD = this.__defaultBaseQtyD;
                }
                else
                {
                    component = this._bom.Bom.Components[this._CurrentDetailPropertyRow];
                }
                return component;
            }
        }

       /// <summary>
        /// 审核BOM
        /// </summary>
        public void StateAuditing()
        {
            // Each state action hands the entity to BomStateProcess and then reloads by CurrentId,
            // so the page shows the state as stored on the server.
            BomStateProcess.StateAuditing(_bom, this);
            LoadById(CurrentId);
        }


        /// <summary>
        /// 批复BOM
        /// </summary>
        public void StateUnauditing()
        {
            // Same pattern: state change through BomStateProcess, then a reload.
            BomStateProcess.StateUnauditing(_bom, this);
            LoadById(CurrentId);
        }

        /// <summary>
        /// 反批复BOM
        /// </summary>
        public void StateUnabate()
        {
            // Same pattern: state change through BomStateProcess, then a reload.
            BomStateProcess.StateUnabate(_bom, this);
            LoadById(CurrentId);
        }

        /// <summary>
        /// 废弃BOM
        /// </summary>
        public void StateDisuse()
        {
            // Same pattern: state change through BomStateProcess, then a reload.
            BomStateProcess.StateDisuse(_bom, this);
            LoadById(CurrentId);
        }
        #endregion

        #region 属性代理
        public ComponentProxy _CurrentCmpProxy
        {
            get
            {
                // The cached proxy is reused only while it still wraps the current row's component
                // and that component's part. Selecting another row, or a part change on the
                // component, rebuilds it.
                if (this.__cmpProxy == null
                    || !this.__cmpProxy.SameTargetInstance(this._CurrentComponent)
                    || !this.__cmpProxy.PartProperty.SameTargetInstance(_CurrentComponent.ComponentPart))
                {
                    __cmpProxy = new ComponentProxy(this._CurrentComponent);
                }
                return __cmpProxy;
            }
        }
        protected void _SetBomParentId(string invCode, string[] freeItem)
        {
            // The entity and the header proxy are both updated with the same code and free items,
            // so the proxy's part values match the entity.
            this._bom.Bom.SetPartId(invCode, freeItem);
            this._bomProxy.SetParentId(invCode, freeItem);
        }

        protected void _SetBomComponentId(string invCode, string[] freeItem)
        {
            // The entity is updated first; its new ComponentPart then causes the next
            // _CurrentCmpProxy access to rebuild the proxy.
            this._CurrentComponent.SetPartId(invCode, freeItem);
            this._CurrentCmpProxy.SetComponentId(invCode, freeItem);
        }
        #endregion

        /// <summary>
        /// 设置缺省值
        /// </summary>
        private void __SetDefaultValue()
        {
            // Depending on the initial state, either the close or the approval user, date and time
            // are copied from the creation fields; any other state leaves them unset.
            switch (this._bom.BomState)
            {
                case EnumBomState.Disuse:
                    this._bom.InstanceBom.CloseUser = this._bom.CommonItem.CreateUser;
                    this._bom.InstanceBom.CloseDate = this._bom.CommonItem.CreateDate;
                    this._bom.InstanceBom.CloseTime = this._bom.CommonItem.CreateTime;
                    break;
                case EnumBomState.Auditing:
                    this._bom.InstanceBom.RelsUser = this._bom.CommonItem.CreateUser;
                    this._bom.InstanceBom.RelsDate = this._bom.CommonItem.CreateDate;
                    this._bom.InstanceBom.RelsTime = this._bom.CommonItem.CreateTime;
                    break;
                default:
                    break;
            }
        }
    }
}
