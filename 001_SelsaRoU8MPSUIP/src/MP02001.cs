/*
 * Backs a forecast bill screen. The MP02001 class wraps one Forecast business object in
 * __forecast, shows its header fields and detail rows as display strings, and turns them into head
 * and detail XML rows through the DPBill overrides. Every detail property reads the row chosen by
 * _CurrentDetailPropertyRow, so callers must set that index first, as SetPartId and
 * _ApplyDetailXmlSchemaAndData do. Header-level start and end dates, average type, active flag,
 * time bucket and rounding mode live only in fields of this class, and detail getters copy them
 * into rows whose own value is null. New, the Load methods, Undo, Save and Delete replace or
 * persist __forecast through MPSExecutor and switch _BillEditingMode; copying takes two calls,
 * CopyCurrentForecast and then New.
 */
namespace SelsaRo.U8.MPS.UIP
{
    using SelsaRo.U8.MPS.BE;

    using System;
    using System.Collections.Generic;

    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.WELNOREN.DP;
    using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
    using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;

    using SelsaRo.U8.WELNOREN.DOSchema.MPS;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using static SelsaRo.U8.WELNOREN.DP.DPObject;
    using SelsaRo.U8.WELNOREN.Exceptions;
    using SelsaRo.U8.Framework.ContextSrv;

    ///<summary>预测单</summary>
    [U8VourcherAttribute("MP21", "FoCode")]
    public class MP02001 : DPBill, IPageUpDown, IDataLoad, IBillCommand, IDPInfoGetter
    {
        #region 内部成员
        /// <summary>
        /// The single forecast being shown or edited. It is replaced by New, by each successful
        /// load and by Undo, and it is null until one of them runs; only the two XML builders check
        /// for null.
        /// </summary>
        Forecast __forecast;

        /// <summary>
        /// Header-level date window kept only in this class. MinValue and MaxValue mean an unset
        /// start or end, and the getters show them as empty strings.
        /// </summary>
        private DateTime _startDate = DateTime.MinValue;
        private DateTime _endDate = DateTime.MaxValue;
        /// <summary>
        /// Header defaults for detail rows: average type, active flag, time bucket and rounding
        /// mode. Detail getters write them into a row when its own value is null.
        /// </summary>
        private EnumAvgType _aveType;
        private bool _bActiveFlag = true;
        private TimeBucketRefItem _TbItem;
        private EnumAvgRounded _AvgRounded = EnumAvgRounded.四舍五入;
        #endregion

        /// <summary>
        /// No forecast exists after construction, so New or a load method must run before any
        /// property is read.
        /// </summary>
        public MP02001()
            : base("MPS")
        { }

        #region 属性Property

        #region 表头属性Header Property
        #region 预计单ID
        /// <summary>
        /// Read-only. An unsaved forecast with a null ForecastId gives an empty string, and the
        /// header define accessors are gated on this same null test.
        /// </summary>
        public string ForecastId
        {
            get
            {
                if (__forecast.IsPropertyNull("ForecastId"))
                    return string.Empty;
                else
                    return __forecast.ForecastId.ToString();
            }
        }
        #endregion

        #region 预计单编码
        /// <summary>
        /// The setter reads value.Length, so it expects a non-null string; empty text sets the code
        /// to null rather than storing an empty string.
        /// </summary>
        public string FoCode
        {
            get
            {
                if (__forecast.IsPropertyNull("FoCode"))
                    return string.Empty;
                else
                    return __forecast.FoCode;
            }
            set
            {
                if (value.Length == 0)
                    __forecast.SetPropertyNull("FoCode");
                else
                    __forecast.FoCode = value.ToString();
            }
        }
        #endregion

        #region 日期
        public string DocDate
        {
            get
            {
                // Reading a null date fills it with the client login date, so this getter also
                // writes to the forecast. ToShortDateString follows the current culture.
                if (__forecast.IsPropertyNull("DocDate"))
                {
                    __forecast.DocDate = SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.LoginDate;
                }
                return __forecast.DocDate.ToShortDateString();
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored without error. The
                // empty-string branch below runs only if that check accepts an empty string.
                if (!Utils.IsDateTimeString(value)) { return; }
                if (value.Length == 0)
                    __forecast.SetPropertyNull("DocDate");
                else
                    __forecast.DocDate = Convert.ToDateTime(value);
            }
        }
        #endregion

        #region 预测方式
        public string MpsFlag
        {
            get
            {
                if (__forecast.IsPropertyNull("MpsFlag"))
                    __forecast.MpsFlag = EnumPlanType.物料需求计划;
                return _GetDisplayValue(__forecast.MpsFlag);
            }
            set
            {
                // Only the exact text "2" selects 独立需求的除外计划. Every other text maps to 物料需求计划,
                // including the enum name that New passes in.
                EnumPlanType mpsFlag = EnumPlanType.物料需求计划;
                if (value.Equals("2"))
                {
                    mpsFlag = EnumPlanType.独立需求的除外计划;
                }
                // Empty text is ignored while the flag is already 物料需求计划. Otherwise empty text
                // falls through and resets the flag to 物料需求计划.
                if (string.Equals(value, string.Empty) && __forecast.MpsFlag == EnumPlanType.物料需求计划)
                    return;
                // The plan type is locked once any detail row exists. This check comes before the
                // comparison, so it throws even when the value matches the current flag.
                if (__forecast.ForecastDetails.Count > 0)
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015008"));
                // A real change also passes an empty string to SetFVersionId, so the version
                // linked under the old plan type is not kept.
                if (__forecast.MpsFlag != mpsFlag)
                {
                    __forecast.MpsFlag = mpsFlag;
                    __forecast.SetFVersionId(string.Empty);
                }
            }
        }
        #endregion

        #region 预测方案
        /// <summary>
        /// Version and VersionDesc read through RefFVersion and return empty when BASBEValidater
        /// rejects it. The setter passes the text straight to SetFVersionId; SetDefaultData calls
        /// that method with an int instead.
        /// </summary>
        public string Version
        {
            get
            {
                if (BASBEValidater.IsValidForecastVersion(__forecast.RefFVersion))
                {
                    return __forecast.RefFVersion.Version;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                __forecast.SetFVersionId(value);
            }
        }

        public string VersionDesc
        {
            get
            {
                if (BASBEValidater.IsValidForecastVersion(__forecast.RefFVersion))
                {
                    return __forecast.RefFVersion.Description;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region 自定义栏目
        /// <summary>
        /// User-defined header items are read and written only once the forecast has a ForecastId.
        /// Before the first save, reads return empty and writes are dropped. The head XML reads
        /// indexes 1 to 16.
        /// </summary>
        public string GetDefineProperty(int index)
        {
            if (__forecast.IsPropertyNull("ForecastId"))
            {
                return string.Empty;
            }
            else
            {
                return __forecast.UserDefinedItem[index].ToString();
            }
        }
        public void SetDefineProperty(int index, string val)
        {
            if (!__forecast.IsPropertyNull("ForecastId"))
            {
                __forecast.UserDefinedItem[index] = val;
            }
        }
        #endregion

        #region 单据类型
        /// <summary>
        /// Empty text sets VTid to null. Other text goes through Convert.ToInt32, which throws on
        /// text that is not a whole number.
        /// </summary>
        public string VTid
        {
            get
            {
                if (__forecast.IsPropertyNull("VTid"))
                {
                    return string.Empty;
                }
                return __forecast.VTid.ToString();
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __forecast.SetPropertyNull("VTid");
                }
                else
                {
                    __forecast.VTid = Convert.ToInt32(value);
                }
            }
        }
        #endregion

        #region 制单人
        /// <summary>
        /// Looks the stored user code up in UserRef. When the user is valid and has a name, that
        /// name is shown; otherwise the raw code is returned. ModifyUser below uses the same steps.
        /// </summary>
        public string CreateUser
        {
            get
            {
                if (__forecast.CommonItem.IsPropertyNull("CreateUser"))
                    return string.Empty;

                string realProperty = __forecast.CommonItem.CreateUser;
                UserRefItem item0 = UserRef.Instance[realProperty];
                if (BASBEValidater.IsValidUser(item0) && !item0.IsPropertyNull("UserName"))
                {//取操作员姓名，如果没有姓名则取编码
                    return item0.UserName;
                }
                return realProperty;
            }
        }
        #endregion

        #region 制单日期
        /// <summary>
        /// Uses DateTime.ToString, so unlike DocDate the result includes the time of day.
        /// </summary>
        public string CreateDate
        {
            get
            {
                if (__forecast.CommonItem.IsPropertyNull("CreateDate"))
                    return string.Empty;
                else
                    return __forecast.CommonItem.CreateDate.ToString();
            }
        }
        #endregion

        #region 审核人

        public string ModifyUser
        {
            get
            {
                if (__forecast.CommonItem.IsPropertyNull("ModifyUser"))
                    return string.Empty;

                string realProperty = __forecast.CommonItem.ModifyUser;
                UserRefItem item0 = UserRef.Instance[realProperty];
                if (BASBEValidater.IsValidUser(item0) && !item0.IsPropertyNull("UserName"))
                {//取操作员姓名，如果没有姓名则取编码
                    return item0.UserName;
                }
                return realProperty;
            }
        }
        #endregion

        #region 审核日期

        public string ModifyDate
        {
            get
            {
                if (__forecast.CommonItem.IsPropertyNull("ModifyDate"))
                    return string.Empty;
                else
                    return __forecast.CommonItem.ModifyDate.ToString();
            }
        }
        #endregion

        #region 开始日期
        /// <summary>
        /// Kept only in _startDate and never written to the forecast. It supplies the start date
        /// for detail rows whose own start is null.
        /// </summary>
        public string StartDate
        {
            get
            {
                if (_startDate == DateTime.MinValue)
                {
                    return string.Empty;
                }
                else
                {
                    return _startDate.ToShortDateString();
                }
            }
            set
            {
                // Empty text restores MinValue before the date check runs, so clearing always
                // works.
                if (value==string.Empty)
                {
                    _startDate = DateTime.MinValue;
                    return;
                }
                if(!Utils.IsDateTimeString(value)){return;}
                DateTime date = Convert.ToDateTime(value);
                // While no end is set, _endDate is MaxValue and any start passes. A start equal to
                // the end is accepted; only a later one throws.
                if (date > _endDate)//应小于结束日期
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015088"));
                _startDate = date;
            }
        }
        #endregion

        #region 截止日期
        public string EndDate
        {
            get
            {
                if (_endDate == DateTime.MaxValue)
                {
                    return string.Empty;
                }
                else
                {
                    return _endDate.ToShortDateString();
                }
            }
            set
            {
                if (value==string.Empty)
                {
                    _endDate = DateTime.MaxValue;
                    return;
                }
                if(!Utils.IsDateTimeString(value)){return;}
                DateTime date = Convert.ToDateTime(value);
                // Mirrors StartDate. An end earlier than the start throws the same resource, and
                // with no start set (MinValue) any end passes.
                if (date < _startDate)
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015088"));
                _endDate = date;
            }
        }
        #endregion

        #region 批量计算方式
        /// <summary>
        /// Empty text maps to EnumAvgType.无. Other text is turned back into the enum through the
        /// EnumAvgType display table.
        /// </summary>
        public string AverageType
        {
            get
            {
                return _GetDisplayValue(_aveType);
            }
            set
            {
                if (string.Equals(value, string.Empty))
                {
                    _aveType = EnumAvgType.无;
                    return;
                }
                _aveType = (EnumAvgType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumAvgType, value);
            }
        }
        #endregion

        #region 变更理由码
        /// <summary>
        /// Empty text sets ReasonCode to null instead of storing an empty string.
        /// </summary>
        public string ReasonCode
        {
            get
            {
                if (__forecast.IsPropertyNull("ReasonCode"))
                {
                    return string.Empty;
                }
                return __forecast.ReasonCode;
            }
            set
            {
                if (string.Equals(value, string.Empty))
                {
                    __forecast.SetPropertyNull("ReasonCode");
                    return;
                }
                __forecast.ReasonCode = value;
            }
        }
        #endregion

        #region 变更理由描述
        public string ReasonDesc
        {
            get
            {
                // A null ReasonItem gives an empty description.
                if (__forecast.ReasonItem == null)
                    return string.Empty;
                else
                    return __forecast.ReasonItem.ReasonName;
            }
        }
        #endregion

        #region 批量计算是否启用

        /// <summary>
        /// Header-only boolean, true until changed. It is shown through _GetDisplayValue and parsed
        /// by _GetBoolValue. ClearDefaultData does not reset it, so it keeps its value across
        /// loads.
        /// </summary>
        public string ActiveFlag
        {
            get
            {
                return _GetDisplayValue(_bActiveFlag);
            }
            set
            {
                _bActiveFlag = _GetBoolValue(value);
            }
        }
        #endregion

        #region 时格编码
        /// <summary>
        /// The setter passes the forecast and the code to TimeBucket.CheckTimeBucket and keeps the
        /// returned item. Both getters return empty while BASBEValidater rejects that item.
        /// </summary>
        public string TbCode
        {
            get
            {
                if (!BASBEValidater.IsValidTimeBucket(_TbItem))
                {
                    return string.Empty;
                }
                return _TbItem.TbCode;
            }
            set
            {
                _TbItem = TimeBucket.CheckTimeBucket(__forecast, value);
            }
        }
        #endregion

        #region 时格描述
        public string TbDesc
        {
            get
            {
                if (!BASBEValidater.IsValidTimeBucket(_TbItem))
                {
                    return string.Empty;
                }
                return _TbItem.Description;
            }
        }
        #endregion
        #region 对时格内的取数约束修正

        /// <summary>
        /// Defaults to 四舍五入, and ClearDefaultData resets it to that value. Unlike AverageType, the
        /// setter has no empty-string branch, so empty text goes straight to the enum lookup.
        /// </summary>
        public string AvgRounded
        {
            get
            {
                return _GetDisplayValue(_AvgRounded);
            }
            set
            {
                _AvgRounded = (EnumAvgRounded)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumAvgRounded, value);
            }
        }
        #endregion

        #endregion

        #region 表体属性Detail Property

        /// <summary>
        /// Every detail accessor below goes through this indexer. _CurrentDetailPropertyRow
        /// therefore decides which row is read or written and must be a valid row index before use.
        /// </summary>
        private ForecastDetail _FDetail
        {
            get
            {
                return __forecast.ForecastDetails[_CurrentDetailPropertyRow];
            }
        }

        #region 物料开始日期
        /// <summary>
        /// When the row start is null and a header start is set, the getter writes the header start
        /// into the row. With no header start it returns empty and leaves the row null.
        /// </summary>
        private string __detailDStartDate
        {
            get
            {
                if (_FDetail.IsPropertyNull("StartDate"))
                {
                    if (_startDate == DateTime.MinValue)
                        return string.Empty;
                    _FDetail.StartDate = _startDate;
                }
                return _FDetail.StartDate.ToShortDateString();
            }
            set
            {
                // Empty input falls back to the header start, or to the current local time when no
                // header start is set. Other text goes straight to Convert.ToDateTime without the
                // IsDateTimeString check the header uses.
                if (value.Length == 0)
                {
                    if (_startDate == DateTime.MinValue)
                        _FDetail.StartDate = System.DateTime.Now;
                    else
                        _FDetail.StartDate = _startDate;
                }
                else
                    _FDetail.StartDate = Convert.ToDateTime(value);
            }
        }
        #endregion

        #region 物料结束日期
        /// <summary>
        /// Same rules as the start date, using _endDate and its MaxValue marker.
        /// </summary>
        private string __detailDEndDate
        {
            get
            {
                if (_FDetail.IsPropertyNull("EndDate"))
                {
                    if (_endDate == DateTime.MaxValue)
                        return string.Empty;
                    _FDetail.EndDate = _endDate;
                }
                return _FDetail.EndDate.ToShortDateString();
            }
            set
            {
                if (value.Length == 0)
                {
                    if (_endDate == DateTime.MaxValue)
                        _FDetail.EndDate = System.DateTime.Now;
                    else
                        _FDetail.EndDate = _endDate;
                }
                else
                    _FDetail.EndDate = Convert.ToDateTime(value);
            }
        }
        #endregion

        #region 物料预计量
        private string __detailDFQty
        {
            get
            {
                if (_FDetail.IsPropertyNull("FQty"))
                {
                    return "0";
                }
                return _FDetail.FQty.ToString();
            }
            set
            {
                // A blank or non-positive quantity writes zero to FQty and returns.
                // Convert.ToDecimal throws on text that is not numeric.
                if (value.Length == 0 || Convert.ToDecimal(value) <= 0)
                {
                    _FDetail.FQty = 0;
                    return;
                }
                _FDetail.FQty = Convert.ToDecimal(value);
            }
        }
        #endregion

        #region 物料预计辅助单位数量
        /// <summary>
        /// Same rules as DFQty: null reads as "0", and blank or non-positive input stores zero. For
        /// example, "-3" stores 0 and "2.5" stores 2.5.
        /// </summary>
        private string __detailDAuxFQty
        {
            get
            {
                if (_FDetail.IsPropertyNull("AuxFQty"))
                {
                    return "0";
                }
                return _FDetail.AuxFQty.ToString();
            }
            set
            {
                if (value.Length == 0 || Convert.ToDecimal(value) <= 0)
                {
                    _FDetail.AuxFQty = 0;
                    return;
                }
                _FDetail.AuxFQty = Convert.ToDecimal(value);
            }
        }
        #endregion

        #region 物料计算方式
        /// <summary>
        /// A null row average type is filled from the header _aveType when read, and empty input
        /// also takes the header value.
        /// </summary>
        private string __detailDAvgType
        {
            get
            {
                if (_FDetail.IsPropertyNull("AvgType"))
                    _FDetail.AvgType = _aveType;
                return _GetDisplayValue(_FDetail.AvgType);
            }
            set
            {
                if (value.Equals(string.Empty))
                    _FDetail.AvgType = _aveType;
                else
                    _FDetail.AvgType = (EnumAvgType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumAvgType, value);
                // Any average type other than 期间比率分解 clears the row's time bucket, by passing
                // empty text through __detailDTbCode to SetTBId. A row keeps a bucket only with
                // that type.
                if (_FDetail.AvgType != EnumAvgType.期间比率分解)
                    __detailDTbCode = string.Empty;
            }
        }
        #endregion

        #region 物料是否预测展开
        /// <summary>
        /// Shows an asterisk only when the row has an inventory flagged IsForecastExpand; otherwise
        /// it is empty.
        /// </summary>
        private string __detailDIsForecastExpand
        {
            get
            {
                if (_FDetail.RefInventory == null)
                {
                    return string.Empty;
                }
                if (_FDetail.RefInventory.IsForecastExpand)
                {
                    return "*";
                }
                return string.Empty;
            }
        }
        #endregion

        #region 备注
        /// <summary>
        /// Unlike the header text setters, empty input is stored as empty text, not as null.
        /// </summary>
        private string __detailDRemark
        {
            get
            {
                if (_FDetail.IsPropertyNull("Remark"))
                {
                    return string.Empty;
                }
                return _FDetail.Remark;
            }
            set
            {
                _FDetail.Remark = value;
            }
        }
        #endregion

        #region 物料编码
        /// <summary>
        /// The getter reads the code from the resolved RefInventory, while the setter writes
        /// InvCode on the row. Null or empty input leaves the row unchanged; clearing the item goes
        /// through SetPartId instead.
        /// </summary>
        private string __detailDInvCode
        {
            get
            {
                if (BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return _FDetail.RefInventory.InvCode;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (value == null || value.Length == 0)
                {
                    return;
                }
                _FDetail.InvCode = value;
            }
        }
        #endregion

        #region 物料BOM版本ID
        /// <summary>
        /// Read-only here; the row's PartId is written through SetPartId.
        /// </summary>
        private string __detailDPartId
        {
            get
            {
                if (_FDetail.IsPropertyNull("PartId"))
                {
                    return string.Empty;
                }
                else
                {
                    return _FDetail.PartId.ToString();
                }
            }

        }
        #endregion 

        #region 物料自由项
        private string __detailDInvAddCode
        {
            get
            {
                if (BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return _FDetail.RefInventory.InvAddCode;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Row free items are read from RefPart only while the row has a PartId. Without one, reads
        /// return empty and writes are skipped, so RefPart is never dereferenced for such a row.
        /// </summary>
        private string __GetDetailDInvFreeProperty(int index)
        {
            if (_FDetail.IsPropertyNull("PartId"))
            {
                return string.Empty;
            }
            else
            {
                return _FDetail.RefPart.PartFreeItems[index];
            }
        }
        private void __SetDetailDInvFreeProperty(int index, string value)
        {
            if (!_FDetail.IsPropertyNull("PartId"))
            {
                _FDetail.RefPart.PartFreeItems[index] = value;
            }

        }
        #endregion

        #region 行自定义项
        /// <summary>
        /// Row user-defined items are also gated on PartId, so a row without an item cannot hold
        /// them. The detail XML reads indexes 22 to 37.
        /// </summary>
        private string __GetDetailDDefineProperty(int index)
        {
            if (_FDetail.IsPropertyNull("PartId"))
            {
                return string.Empty;
            }
            else
            {
                return _FDetail.UserDefinedItem[index].ToString();
            }
        }
        private void __SetDetailDDefineProperty(int index, string value)
        {
            if (!_FDetail.IsPropertyNull("PartId"))
            {
                _FDetail.UserDefinedItem[index] = value;
            }
        }
        /// <summary>
        /// Public entry to the row setter. It acts on the row last selected through
        /// _CurrentDetailPropertyRow, for example by SetPartId.
        /// </summary>
        public void SetDetailDDefine(int index, string value)
        {
            __SetDetailDDefineProperty(index, value);
        }
        #endregion

        #region 只读物料库存批次
        /// <summary>
        /// Inventory free-item definitions reached through RefPart.Inventory; read-only and empty
        /// while the row has no PartId.
        /// </summary>
        private string __GetDetailDBStrFreeProperty(int index)
        {
            if (_FDetail.IsPropertyNull("PartId"))
            {
                return string.Empty;
            }
            else
            {
                return _FDetail.RefPart.Inventory.StrFreeItemDefinition[index].ToString();
            }
        }
        #endregion

        #region 只读物料库存批号
        private string __GetDetailDBFreeProperty(int index)
        {
            if (_FDetail.IsPropertyNull("PartId"))
            {
                return string.Empty;
            }
            else
            {
                return _FDetail.RefPart.Inventory.FreeItemDefinition[index].ToString();
            }
        }
        #endregion

        #region 只读物料库存自定义
        /// <summary>
        /// Inventory user-defined values, also reached through RefPart.Inventory and gated on
        /// PartId. The detail XML reads indexes 1 to 16.
        /// </summary>
        private string __GetDetailDInvDefineProperty(int index)
        {
            if (_FDetail.IsPropertyNull("PartId"))
            {
                return string.Empty;
            }
            else
            {
                return _FDetail.RefPart.Inventory.InvDefined[index].ToString();
            }
        }
        private void __SetDetailDInvDefineProperty(int index, string value)
        {
            if (!_FDetail.IsPropertyNull("PartId"))
            {
                _FDetail.RefPart.Inventory.InvDefined[index] = value;
            }
        }
        #endregion

        #region 只读物料名称
        private string __detailDInvName
        {
            get
            {
                if (BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return _FDetail.RefInventory.InvName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region 只读物料规格
        private string __detailDInvStd
        {
            get
            {
                if (BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return _FDetail.RefInventory.InvStd;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        #region 只读物料基本计量单位名称
        /// <summary>
        /// Returns empty when the inventory is invalid or has no ComMetricUnit; the unit name is
        /// read only when both are present.
        /// </summary>
        private string __detailDComUnitName
        {
            get
            {
                if (!BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return string.Empty;
                }
                else
                {
                    if (_FDetail.RefInventory.ComMetricUnit == null)
                    {
                        return string.Empty;
                    }
                    return _FDetail.RefInventory.ComMetricUnit.UnitName;
                }
            }
        }
        #endregion

        #region 物料转换率
        /// <summary>
        /// Writes both the row's UnitCode and its own AuxUnitCode so the two stay equal. Empty
        /// input sets both to null.
        /// </summary>
        private string __detailDAuxUnitCode
        {
            get
            {
                if (_FDetail.UnitCode.IsPropertyNull("AuxUnitCode"))
                {
                    return string.Empty;
                }
                else
                {
                    return _FDetail.UnitCode.AuxUnitCode;
                }
            }
            set
            {
                if (value.Length == 0)
                {
                    _FDetail.UnitCode.SetPropertyNull("AuxUnitCode");
                    _FDetail.SetPropertyNull("AuxUnitCode");
                }
                else
                {
                    _FDetail.UnitCode.AuxUnitCode = value;
                    _FDetail.AuxUnitCode = value;
                }
            }
        }


        /// <summary>
        /// Once AuxUnitCode is set, this dereferences UnitCode.AuxUnit and so relies on that code
        /// resolving to a unit.
        /// </summary>
        private string __detailDAuxUnitName
        {
            get
            {
                if (_FDetail.UnitCode.IsPropertyNull("AuxUnitCode"))
                {
                    return string.Empty;
                }
                else
                {
                    return _FDetail.UnitCode.AuxUnit.UnitName;
                }
            }
        }

        private string __detailDChangeRate
        {
            get
            {
                // A null or non-positive rate is shown as "0.00", not as an empty string.
                if (_FDetail.UnitCode.IsPropertyNull("ChangeRate") || _FDetail.UnitCode.ChangeRate <= 0)
                {
                    return "0.00";
                }
                else
                {
                    return _FDetail.UnitCode.ChangeRate.ToString();
                }
            }
            set
            {
                // Keeps UnitCode.ChangeRate and the row ChangeRate equal, storing 0 for blank or
                // non-positive text. Both branches end by calling SetQty with "ChangeRate".
                if (value.Length == 0 || Convert.ToDecimal(value) <= 0)
                {
                    _FDetail.UnitCode.ChangeRate = 0;
                    _FDetail.ChangeRate = 0;
                }
                else
                {
                    _FDetail.UnitCode.ChangeRate = Convert.ToDecimal(value);
                    _FDetail.ChangeRate = Convert.ToDecimal(value);
                }
                _FDetail.SetQty("ChangeRate");
            }
        }
        #endregion

        #region 只读物料换算率组
        /// <summary>
        /// Group type and group code come from the inventory's ComMetricUnit, with the same empty
        /// fallbacks as the unit name.
        /// </summary>
        private string __detailDGroupType
        {
            get
            {
                if (!BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return string.Empty;
                }
                else
                {
                    if (_FDetail.RefInventory.ComMetricUnit == null)
                    {
                        return string.Empty;
                    }
                    return _FDetail.RefInventory.ComMetricUnit.GroupType.ToString();
                }
            }
        }
        private string __detailDGroupCode
        {
            get
            {
                if (!BASBEValidater.IsValidInventory(_FDetail.RefInventory))
                {
                    return string.Empty;
                }
                else
                {
                    if (_FDetail.RefInventory.ComMetricUnit == null)
                    {
                        return string.Empty;
                    }
                    return _FDetail.RefInventory.ComMetricUnit.GroupCode;
                }
            }
        }
        #endregion

        #region 物料ECN版本号
        private string _detailDBasEngineerFigNo
        {
            get
            {
                // Empty when the part is invalid or its BasEngineerFigNo is null.
                if (!BASBEValidater.IsValidPart(_FDetail.RefPart) || _FDetail.RefPart.IsPropertyNull("BasEngineerFigNo"))
                {
                    return string.Empty;
                }
                else
                {
                    return _FDetail.RefPart.BasEngineerFigNo;
                }
            }
        }
        #endregion

        #region 批量计算是否启用
        /// <summary>
        /// A null row ActiveFlag takes the header _bActiveFlag when read, and empty input also
        /// takes the header value.
        /// </summary>
        private string __detailDActiveFlag
        {
            get
            {
                if (_FDetail.IsPropertyNull("ActiveFlag"))
                {
                    _FDetail.ActiveFlag = _bActiveFlag;
                }
                return _GetDisplayValue(_FDetail.ActiveFlag);
            }
            set
            {
                if (value == string.Empty)
                {
                    _FDetail.ActiveFlag = _bActiveFlag;
                    return;
                }
                _FDetail.ActiveFlag = _GetBoolValue(value);
            }
        }
        #endregion

        #region 时格编码
        private string __detailDTbCode
        {
            // The getter has three cases. If ActiveFlag and TBId are both set, the row's own
            // bucket is shown. If ActiveFlag is set and the average type is not 期间比率分解, the result
            // is empty. Otherwise the header bucket is used.
            get
            {
                if (!_FDetail.IsPropertyNull("ActiveFlag") && !_FDetail.IsPropertyNull("TBId"))
                {
                    return _FDetail.RefTimeBucket.TbCode;
                }
                else if (!_FDetail.IsPropertyNull("ActiveFlag") && _FDetail.AvgType != EnumAvgType.期间比率分解)
                {
                    return string.Empty;
                }
                else
                {
                    // Example of the fallback: an empty header TbCode gives empty; a header code
                    // with _aveType 无 also gives empty; a header code with 期间比率分解 is written into
                    // the row through SetTBId and read back.
                    if (TbCode == string.Empty)
                    {
                        return string.Empty;
                    }
                    if (_aveType != EnumAvgType.期间比率分解)
                        return string.Empty;
                    _FDetail.SetTBId(TbCode);
                    return _FDetail.RefTimeBucket.TbCode;
                }
            }
            set
            {
                // Passes the text straight to SetTBId, including the empty text sent by the
                // AvgType setter.
                _FDetail.SetTBId(value);
            }
        }

        /// <summary>
        /// Calls the __detailDTbCode getter first, so it can also copy the header bucket into the
        /// row. It returns empty when no code results or RefTimeBucket is invalid.
        /// </summary>
        private string __detailDTbDesc
        {
            get
            {
                if (__detailDTbCode == string.Empty)
                {
                    return string.Empty;
                }
                if (BASBEValidater.IsValidTimeBucket(_FDetail.RefTimeBucket))
                    return _FDetail.RefTimeBucket.Description;
                else
                    return string.Empty;
            }
        }
        #endregion

        #region 对时格内的取数约束修正
        /// <summary>
        /// A null row rounding mode takes the header _AvgRounded when read, and empty input also
        /// takes the header value.
        /// </summary>
        private string __detailDAvgRounded
        {
            get
            {
                if (_FDetail.IsPropertyNull("AvgRounded"))
                {
                    _FDetail.AvgRounded = _AvgRounded;
                }
                return _GetDisplayValue(_FDetail.AvgRounded);
            }
            set
            {
                if (value == string.Empty)
                {
                    _FDetail.AvgRounded = _AvgRounded;
                    return;
                }
                _FDetail.AvgRounded = (EnumAvgRounded)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumAvgRounded, value);
            }

        }
        #endregion 
        #endregion

        #endregion

        #region Method 

        #region 设置某行的物料
        /// <summary>
        /// Makes Row the current detail row and leaves it selected, so later detail calls act on
        /// it. A null or empty invCode sets PartId to null, which makes the PartId-gated accessors
        /// return empty; any other code goes to the row's SetPartId together with the free items.
        /// </summary>
        public void SetPartId(int Row, string invCode, string[] freeItem)
        {
            if (_CurrentDetailPropertyRow != Row)
            {
                _CurrentDetailPropertyRow = Row;
            }
            if (invCode == null || invCode == string.Empty)
            {
                _FDetail.SetPropertyNull("PartId");
                return;
            }
            _FDetail.SetPartId(invCode, freeItem);
        } 
        #endregion

        #region 获取基础数据保存方法
        /// <summary>
        /// Builds one data row under schema MP02001Head. With no forecast loaded it returns empty
        /// data but still reports success.
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP02001Head";
            if (__forecast == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator headDataCreator = new XmlDataCreator();
            headDataCreator.NewDataRow();

            // Reading DocDate and MpsFlag here can write their defaults into the forecast as a
            // side effect.
            headDataCreator.AddData("ForecastId", ForecastId);
            headDataCreator.AddData("FoCode", FoCode);
            headDataCreator.AddData("DocDate", DocDate);
            headDataCreator.AddData("MpsFlag", MpsFlag);
            headDataCreator.AddData("Version", Version);
            headDataCreator.AddData("VersionDesc", VersionDesc);
            headDataCreator.AddData("VTid", VTid);

            for (int i = 1; i <= 16; i++)
                headDataCreator.AddData("Define_" + i, GetDefineProperty(i));

            // Start date, end date and time bucket are reset here and sent as empty, so these
            // header-only defaults start over each time the header is built. AverageType,
            // ActiveFlag and AvgRounded are sent with their current values.
            _startDate = DateTime.MinValue;
            headDataCreator.AddData("StartDate", string.Empty);
            _endDate = DateTime.MaxValue;
            headDataCreator.AddData("EndDate", string.Empty);
            headDataCreator.AddData("AverageType", AverageType);
            headDataCreator.AddData("ReasonCode", ReasonCode);
            headDataCreator.AddData("ReasonDesc", ReasonDesc);
            // Creation and audit fields are added by EntityCommonItemProxy over CommonItem, not
            // through this class's CreateUser and ModifyUser properties.
            new EntityCommonItemProxy(__forecast.CommonItem).AppendStandardXmlData(headDataCreator, false);
            headDataCreator.AddData("ActiveFlag", ActiveFlag);
            _TbItem = null;
            headDataCreator.AddData("TbCode", string.Empty);
            headDataCreator.AddData("TbDesc", string.Empty);
            headDataCreator.AddData("AvgRounded", AvgRounded);
            headDataCreator.AddData("editprop", string.Empty);
            headDataCreator.EndDataRow();
            dataXml = headDataCreator.PushData();
            return true;
        }

        /// <summary>
        /// Walks the detail rows in order, points _CurrentDetailPropertyRow at each one so the
        /// private accessors read it, and emits one data row per detail under MP02001Detail. When
        /// rows exist, the current row is left at the last index.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP02001Detail";
            if (__forecast == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();

            int counter = __forecast.ForecastDetails.Count;
            for (int i = 0; i < counter; i++)
            {
                _CurrentDetailPropertyRow = i;
                creator.NewDataRow();
                // Several getters in this loop write defaults into the row: the dates, AvgType,
                // ActiveFlag, AvgRounded and the time bucket. Building the XML therefore also
                // fills in the forecast.
                creator.AddData("DStartDate", __detailDStartDate);
                creator.AddData("DEndDate", __detailDEndDate);
                creator.AddData("DFQty", __detailDFQty);
                creator.AddData("DAuxFQty", __detailDAuxFQty);
                creator.AddData("DAvgType", __detailDAvgType);
                creator.AddData("DInvCode", __detailDInvCode);
                creator.AddData("DPartId", __detailDPartId);
                creator.AddData("DInvAddCode", __detailDInvAddCode);
                creator.AddData("DInvName", __detailDInvName);
                creator.AddData("DInvStd", __detailDInvStd);
                creator.AddData("DComUnitName", __detailDComUnitName);
                for (int index = 1; index <= 10; index++)
                {
                    creator.AddData("DInvFree_" + index, __GetDetailDInvFreeProperty(index));
                }
                for (int index = 22; index <= 37; index++)
                {
                    creator.AddData("DDefine_" + index, __GetDetailDDefineProperty(index));
                }
                for (int index = 1; index <= 10; index++)
                {
                    creator.AddData("DBStrFree_" + index, __GetDetailDBStrFreeProperty(index));
                }
                for (int index = 1; index <= 16; index++)
                {
                    creator.AddData("DInvDefine_" + index, __GetDetailDInvDefineProperty(index));
                }
                creator.AddData("DGroupCode", __detailDGroupCode);
                creator.AddData("DGroupType", __detailDGroupType);
                creator.AddData("DAuxUnitCode", __detailDAuxUnitCode);
                creator.AddData("DAuxUnitName", __detailDAuxUnitName);
                creator.AddData("DChangeRate", __detailDChangeRate);
                creator.AddData("DIsForecastExpand", __detailDIsForecastExpand);
                creator.AddData("DRemark", __detailDRemark);
                // DActiveFlag is read before DTbCode, so the row's ActiveFlag is already filled
                // when the time-bucket getter tests it. A row with no TBId then takes the header
                // bucket only when its AvgType is 期间比率分解.
                creator.AddData("DActiveFlag", __detailDActiveFlag);
                creator.AddData("DTbCode", __detailDTbCode);
                creator.AddData("DAvgRounded", __detailDAvgRounded);
                // DTbDesc comes after DTbCode and calls the same getter again, which returns the
                // same code once it has been written.
                creator.AddData("DTbDesc", __detailDTbDesc);
                creator.AddData("DBasEngineerFigNo", _detailDBasEngineerFigNo);
                creator.AddData("editprop", string.Empty);
                creator.EndDataRow();
            }
            dataXml = creator.PushData();
            return true;
        }
        #endregion

        #region 获取UI上有多少行表体
        /// <summary>
        /// Row count of the current forecast; CopyCurrentForecastDetailRow uses it as the next row
        /// index.
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                return __forecast.ForecastDetails.Count;
            }
        }
        #endregion

        #region 单据命令

        /// <summary>
        /// Set by CopyCurrentForecast and consumed by the next New, which clears it.
        /// </summary>
        bool IsCopy = false;
        /// <summary>
        /// Enters 新建 mode. Normally it builds an empty ForecastDs with one header row, sets the
        /// plan type to 物料需求计划 through the MpsFlag setter, and then looks up a default version.
        /// After CopyCurrentForecast it clones the current forecast instead.
        /// </summary>
        public void New()
        {
            _BillEditingMode = EnumBillEditingMode.新建;
            if (!(IsCopy))
            {
                ForecastDs ds = new ForecastDs();
                ForecastDs.ForecastRow ForecastRow = ds.Forecast.NewForecastRow();
                ds.Forecast.AddForecastRow(ForecastRow);
                __forecast = new Forecast(ds);
                // Must run before SetDefaultData, which chooses the default version from this
                // flag.
                MpsFlag = Convert.ToString(EnumPlanType.物料需求计划);
                SetDefaultData();
            }
            else
            {
                // _CopyForecast reads the current __forecast, so copying needs a loaded forecast.
                // Clearing IsCopy makes the next New start empty again.
                __forecast = _CopyForecast();
                IsCopy = false;
            }
        }

        public void LoadById(int id)
        {
            LoadData("LoadById", id);
        }

        public void LoadFirst()
        {
            LoadData("LoadFirst", -1);
        }

        public void LoadLast()
        {
            LoadData("LoadLast", -1);
        }

        /// <summary>
        /// Prev and Next pass CurrentId as the starting point; First and Last pass -1.
        /// </summary>
        public void LoadPrev()
        {
            LoadData("LoadPrev", CurrentId);
        }

        public void LoadNext()
        {
            LoadData("LoadNext", CurrentId);
        }

        /// <summary>
        /// Clears the header-only defaults, then asks MPSExecutor for the dataset named by
        /// LoadMethodName. __forecast and CurrentId change only when a dataset comes back; on null
        /// the old forecast stays, yet the mode still becomes 浏览. An unknown name leaves ds null.
        /// </summary>
        private void LoadData(string LoadMethodName, int id)
        {
            ClearDefaultData();
            ForecastDs ds = null;
            switch (LoadMethodName)
            {
                case "LoadById":
                    ds = MPSExecutor.BFForecast_LoadData("LoadById", id, this);
                    break;
                case "LoadFirst":
                    ds = MPSExecutor.BFForecast_LoadData("LoadFirst", -1, this);
                    break;
                case "LoadLast":
                    ds = MPSExecutor.BFForecast_LoadData("LoadLast", -1, this);
                    break;
                case "LoadPrev":
                    ds = MPSExecutor.BFForecast_LoadData("LoadPrev", id, this);
                    break;
                case "LoadNext":
                    ds = MPSExecutor.BFForecast_LoadData("LoadNext", id, this);
                    break;
            }
            if (ds != null)
            {
                __forecast = new Forecast(ds);
                CurrentId = __forecast.ForecastId;
            }
            _BillEditingMode = EnumBillEditingMode.浏览;
        }

        /// <summary>
        /// Resets every header-only default except _bActiveFlag.
        /// </summary>
        private void ClearDefaultData()
        {
            _TbItem = null;
            _AvgRounded = EnumAvgRounded.四舍五入;
            _aveType = EnumAvgType.无;
            _startDate = DateTime.MinValue;
            _endDate = DateTime.MaxValue;
        }

        /// <summary>
        /// Changes only the editing mode; nothing is loaded or copied.
        /// </summary>
        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.编辑;
        }

        public void Delete()
        {
            __forecast.Delete();
            _BillEditingMode = EnumBillEditingMode.浏览;
        }

        /// <summary>
        /// Reloads the forecast by CurrentId, dropping the edits held in the old object. The steps
        /// match LoadById without the switch.
        /// </summary>
        public void Undo()
        {
            ClearDefaultData();
            int id = CurrentId;
            ForecastDs ds = null;
            ds = MPSExecutor.BFForecast_LoadData("LoadById", id, this);
            if (ds != null)
            {
                __forecast = new Forecast(ds);
                CurrentId = __forecast.ForecastId;
            }
            _BillEditingMode = EnumBillEditingMode.浏览;
        }

        /// <summary>
        /// Returns 0 without calling the server when the forecast is blank or its dataset has no
        /// changes. Otherwise it checks structure, packs, adds numbering parameters only in 新建
        /// mode, and saves. It reloads when the returned id is positive and returns 1 in every case
        /// that reaches the save.
        /// </summary>
        public int Save()
        {
            ForecastDs ds = null;
            if (__forecast.IsBlank())
            {
                return 0;
            }
            else
            {
                ds = (ForecastDs)__forecast.DataObject;
                if (!ds.HasChanges())
                {
                    return 0;
                }
            }
            __forecast.CheckStructureIntegrity();
            __forecast.Pack();
            AutoDocNoGenerateParam DocNoParam = null;
            if (_BillEditingMode == EnumBillEditingMode.新建)
            {
                DocNoParam = _PackDocParameter();
            }
            int forecastId = MPSExecutor.BFForecast_Save(ds, DocNoParam, this);
            // The reload goes through LoadData, so header-only defaults are cleared and the saved
            // forecast replaces the edited one.
            if (forecastId > 0)
                LoadById(forecastId);
            _BillEditingMode = EnumBillEditingMode.浏览;
            return 1;
        }

        /// <summary>
        /// Set after a re-average so the next MessInfo query shows the message once;
        /// GetInfoShowType clears it.
        /// </summary>
        bool isShowMsg = false;
        /// <summary>
        /// Uses the current ForecastId and does not reload the forecast afterwards, so the rows on
        /// screen are not refreshed here.
        /// </summary>
        public void ReAverageFO()
        {
            MPSExecutor.BFForecast_ReAverageFO(__forecast.ForecastId, this);
            CResource _info = CResource.CreateResource("U8.MPS.1015091");
            isShowMsg = true;
            base._PushMessInfos(new object[] { _info }, new CResource[] { });
        }
        #endregion

        #region 删除当前对象某行的预计单条目
        /// <summary>
        /// Removes the row from the business container, then calls _SynchroDataSortDelete with the
        /// same index so the base class stays in step.
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer _tbItem = null;
            _tbItem = __forecast.ForecastDetails;
            _tbItem.Remove(row);
            base._SynchroDataSortDelete(row);
        }
        #endregion

        #region 复制预计单条目Row
        /// <summary>
        /// The target row is read at index _DetailCount, one past the last existing row. The copy
        /// then takes the header ActiveFlag and becomes the current row. For example, with 3 rows,
        /// copying row 1 writes into index 3.
        /// </summary>
        public void CopyCurrentForecastDetailRow(int RowNo)
        {
            _CurrentDetailPropertyRow = RowNo;
            int addedRow = _DetailCount;
            ForecastDetail toDetail = __forecast.ForecastDetails[addedRow];
            ForecastDetail.CopyData(_FDetail, toDetail);
            toDetail.ActiveFlag = _bActiveFlag;
            _CurrentDetailPropertyRow = addedRow;
        }
        #endregion

        /// <summary>
        /// Builds a fresh one-row ForecastDs, sets DocDate to the login date, and then lets
        /// Forecast.CopyData fill it from the current forecast.
        /// </summary>
        private Forecast _CopyForecast()
        {
            ForecastDs ds = new ForecastDs();
            ForecastDs.ForecastRow tmp = ds.Forecast.NewForecastRow();
            ds.Forecast.AddForecastRow(tmp);
            Forecast toData = new Forecast(ds);
            toData.DocDate = SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.LoginDate;
            Forecast.CopyData(this.__forecast, toData);
            return toData;
        }

        /// <summary>
        /// Acts only when no version is set. It asks MPSExecutor for the default version id for the
        /// current MpsFlag and applies it only when the id is positive.
        /// </summary>
        private void SetDefaultData()
        {
            if (__forecast.IsPropertyNull("FVersionId"))
            {
                int versionId = MPSExecutor.BFForecastVersion_GetDefaultIdByMpsFlag(this.__forecast.MpsFlag, this);
                if (versionId > 0)
                {
                    __forecast.SetFVersionId(versionId);
                }
            }
        }

        public void CopyCurrentForecast()
        {
            IsCopy = true;
        }

        #endregion
         
        #region IDataLoad 成员
        /// <summary>
        /// Explicit IDataLoad entry; the unboxing cast throws when Id is not an int.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }

        /// <summary>
        /// -1 until a load succeeds. LoadPrev, LoadNext and Undo use it as their starting id.
        /// </summary>
        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }
        object IDataLoad.CurrentId
        {
            get { return CurrentId; }
            set { CurrentId = (int)value; }
        }
        int __currentId = -1;
        /// <summary>
        /// 加载数据器
        /// </summary>
        public IDataLoad DataLoader
        {
            // Returns this object, since the bill itself implements IDataLoad.
            get
            {
                return this;
            }
        }
        #endregion

        #region IDPInfoGetter 成员
        /// <summary>
        /// Errors and warnings use the base class settings. MessInfo returns ShowAlways once after
        /// ReAverageFO and then falls back to _MessInfosShowType. Any other type is not shown in
        /// the memo.
        /// </summary>
        EnumDPInfoShowType IDPInfoGetter.GetInfoShowType(EnumDPInfoType infoType)
        {
            switch (infoType)
            {
                case EnumDPInfoType.Error:
                    return _CheckErrorShowType;
                case EnumDPInfoType.Warn:
                    return _WarningsShowType;
                case EnumDPInfoType.MessInfo:
                    if (isShowMsg)
                    {
                        isShowMsg = false;
                        return EnumDPInfoShowType.ShowAlways;
                    }
                    else
                        return _MessInfosShowType;
                default:
                    return EnumDPInfoShowType.NotShowInMemo;
            }
        }
        #endregion

    }
}
