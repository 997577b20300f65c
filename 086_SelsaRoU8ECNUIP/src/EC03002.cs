/*
 * Shows one process routing and its linked application (申请单) as a bill page. Routing data sets are
 * loaded through ECNExecutor by id or by navigation and wrapped in an EcnProutingEntity, and the
 * linked application's ids, audit status, status and row version are read in alongside. Header
 * properties and per-line `__detailD*` properties turn entity values into display strings and
 * parse edited strings back. The two `_Apply...XmlSchemaAndData` overrides walk these properties
 * to build one header XML row and one XML row per detail line. After each load, `__CreateObj`
 * resets cached state, `LoadApply` refills the application fields, and `__SetPartVriables` caches
 * the part's item collections that header getters read. `LoadApplyByCodeSeq` checks an application
 * picked by code and sequence and seeds part, version or identity code into the entity, and
 * `PRoutingCopy` then reuses those staged values.
 */
using System;
using System.Collections;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.ECN.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.FilterStructs;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.DOSchema.ECN;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    ///工艺路线
    /// </summary>
    public class EC03002 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        //实体
        private EcnProutingEntity __entity = null;
        //标准工艺路线
        private PRouting __prouting = null;

        /// <summary>
        /// Starts as not audited. `LoadApply` and `LoadApplyByCodeSeq` overwrite it from the
        /// application. `Delete` refuses to run unless it is still ENUM_NoAudit, and the
        /// `AuditStatus` property shows it as display text through `_GetDisplayValue`.
        /// </summary>
        private EnumAuditStatus __AuditStatus = EnumAuditStatus.ENUM_NoAudit;
        //存储ApplyDetails时间戳
        private byte[] __ufts;

        /// <summary>
        /// Stays 1 until `LoadApplyByCodeSeq` replaces it with the application part's SupplyType
        /// converted to int. `PartType` exposes it as text for the header XML.
        /// </summary>
        private int __partType = 1;

        //物料id
        private int __partId = -1;

        //工艺路线状态
        private string __status;

        /// <summary>
        /// Only hands the fixed string to the DPBill base. `__entity` stays null until New, NewSub,
        /// a load or `GetEntryReturnData` builds one, and most header getters need it.
        /// </summary>
        public EC03002() : base("ECN") { }

        //返回跟编辑工艺替代路线的值进行对比
        public string PartType
        {
            get { return __partType.ToString(); }
        }

        #region 申请单相关信息

        //审核状态
        public string AuditStatus
        {
            get
            {
                string tmpString = "";
                tmpString = _GetDisplayValue(__AuditStatus);
                return tmpString;
            }
        }
        //申请单id
        private int __applyId;

        //申请单id属性
        public string ApplyId
        {
            get { return __applyId.ToString(); }
            // An empty string maps to 0 so that `__ResetVarible` can clear the id with "". Other
            // text goes through Convert.ToInt32, which throws FormatException for non-numeric text
            // and OverflowException outside the int range.
            set
            {
                if (value.Equals(""))
                {
                    __applyId = 0;
                }
                else
                {
                    __applyId = Convert.ToInt32(value);
                }
            }
        }

        //申请单明细ID
        private int __applyDId = 0;
        //申请单明细ID
        public string ApplyDId
        {
            get { return __applyDId.ToString(); }
            // Holds the application detail id that `Delete` and `Save` read back with
            // Convert.ToInt32, so the value must round-trip as decimal text. For example,
            // `LoadApply` writes "57", this stores 57, and the getter returns "57".
            set
            {
                if (value.Equals(""))
                {
                    __applyDId = 0;
                }
                else
                {
                    __applyDId = Convert.ToInt32(value);
                }
            }
        }

        //申请单号
        private string __applyCode;
        //申请单号
        public string ApplyCode
        {
            get { return __applyCode; }
            set
            {
                if (value.Equals("")) { __applyCode = ""; }
                else { __applyCode = value; }
            }
        }

        //申请单序号
        private int __applySortSeq;
        //申请单序号
        public string ApplySortSeq
        {
            get
            {
                // A stored 0 reads back as "", so both a cleared sequence and a real sequence of 0
                // show as empty in the header.
                if (__applySortSeq == 0) return "";
                else return __applySortSeq.ToString();
            }
            set
            {
                if (value.Equals("")) { __applySortSeq = 0; }
                else
                { __applySortSeq = Convert.ToInt32(value); }
            }
        }

        //工艺路线类型
        public string RountingType
        {
            // Returns empty while no entity is loaded, so the header can be built before New or a
            // load. Otherwise it shows the routing type through `_GetDisplayValue`.
            get { return __entity == null ? string.Empty : _GetDisplayValue(__entity.PRoutingType); }
        }
        #endregion

        #region 物料信息

        /// <summary>
        ///  设置物料id
        /// </summary>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // Forwards to the cached routing object, so an entity must already exist. The part
            // caches used by the `InvFree`, `BStrFree` and `InvDefine` getters are refreshed only
            // by `__SetPartVriables`, and this method does not call it.
            __PRouting.SetPartId(invCode, freeItem);
        }

        //存货编码
        public string cInvCode
        {
            // Returns an empty code while PartId is null. `CheckPartType` treats a non-empty
            // result as the sign that a current part exists.
            get { return !__PRouting.IsPropertyNull("PartId") ? __PRouting.Part.InvCode : string.Empty; }
        }

        //获取自定义项
        public string GetUserDefinedItemProperty(int index)
        {
            // Returns "" until `__SetPartVriables` has cached a valid part. The index goes
            // straight to the collection, and the header builder asks for 1 through 16.
            if (__partInvDef == null) return "";
            else return __partInvDef[index].ToString();
        }

        //获取自由项业务属性
        public string GetBStrFreeItemDefProperty(int index)
        {
            // Falls back to the text "False" rather than an empty string when no part is cached.
            // The header builder asks for indexes 1 through 10.
            if (__partStrFree == null) return "False";
            else
                return __partStrFree[index].ToString();
        }

        //获取存货自由项
        public string GetInvFreeProperty(int index)
        {
            // Returns an empty string without a cached part. Otherwise the element at the given
            // index is returned as is, for indexes 1 through 10 from the header builder.
            if (__partFreeItems == null) return string.Empty;
            else
                return __partFreeItems[index];
        }

        //获取某个自定义项的属性，该属性对所有层次、所有操作都生效
        public string GetDefineProperty(int index)
        {
            // Reads the routing's own user-defined items, not the part caches, so it needs a
            // loaded entity. The header builder calls it for 1 through 16.
            return __entity.PRouting.UserDefinedItem[index].ToString();
        }

        /// <summary>
        /// Part-level caches filled by `__SetPartVriables` from a valid part and its inventory, and
        /// cleared together by `__SetNullPartInfo` or when the part is not valid.
        /// </summary>
        private UserDefinedItems __partInvDef = null;
        private FreeItemDef __partStrFree = null;
        private FreeItems __partFreeItems = null;

        /// <summary>
        ///  存货名称
        /// </summary>
        public string cInvName
        {
            get { return !__PRouting.IsPropertyNull("PartId") ? __PRouting.Part.Inventory.InvName : string.Empty; }
        }


        /// <summary>
        /// 存货规格
        /// </summary>
        public string cInvStd
        {
            get { return !__PRouting.IsPropertyNull("PartId") ? __PRouting.Part.Inventory.InvStd : string.Empty; }
        }


        /// <summary>
        /// 辅助属性
        /// </summary>
        public string cInvAddCode
        {
            get { return !__PRouting.IsPropertyNull("PartId") ? __PRouting.Part.Inventory.InvAddCode : string.Empty; }
        }

        /// <summary>
        /// 提前期
        /// </summary>
        public string InvAdvance
        {
            // The lead time is numeric and is turned into text here. Like the other inventory
            // getters, it gives an empty string while PartId is null.
            get { return !__PRouting.IsPropertyNull("PartId") ? __PRouting.Part.Inventory.LeadTime.ToString() : string.Empty; }
        }

        #endregion

        #region  替代信息
        /// <summary>
        /// 版本号
        /// </summary>
        public string Version
        {
            // Empty when the entity has no VersionInfo or its Version column is null.
            // `VersionDesc` and `VersionEffDate` test for this empty result, so they dereference
            // VersionInfo only when a version is present.
            get { return __entity.VersionInfo != null && !__entity.VersionInfo.IsPropertyNull("Version") ? __entity.VersionInfo.Version.ToString() : string.Empty; }
        }

        /// <summary>
        /// 版本说明
        /// </summary>
        public string VersionDesc
        {
            get { return Version == string.Empty ? string.Empty : __entity.VersionInfo.VersionDesc; }
        }

        /// <summary>
        /// 版本生效日期
        /// </summary>
        public string VersionEffDate
        {
            // ToLongDateString follows the current culture's long date pattern, so the header text
            // depends on the client's culture.
            get { return Version == string.Empty ? string.Empty : __entity.VersionInfo.VersionEffDate.ToLongDateString(); }
        }
        /// <summary>
        /// Staged copies of the application's version values. `LoadApplyByCodeSeq` fills them for
        /// standard routings and `PRoutingCopy` stamps them onto copied data. Before that they hold
        /// -1, null and DateTime.MinValue.
        /// </summary>
        private int __version = -1;
        private string __versionDesc = null;
        private DateTime __versionEffDate = DateTime.MinValue;

        public string IdentCode
        {
            get
            {
                // Empty when there is no SubstituteInfo or its IdentCode is null. `IdentDesc` uses
                // this empty result as its guard before reading SubstituteInfo.
                return __entity.SubstituteInfo != null && !__entity.SubstituteInfo.IsPropertyNull("IdentCode") ? __entity.SubstituteInfo.IdentCode : string.Empty;
            }

        }
        /// <summary>
        /// Staged from the application in the substitute branch of `LoadApplyByCodeSeq` and written
        /// into copied data by `PRoutingCopy`, together with `__identDesc`.
        /// </summary>
        private string __identCode;
        public string IdentDesc
        {
            get { return IdentCode == string.Empty ? string.Empty : __entity.SubstituteInfo.IdentDesc; }
        }
        private string __identDesc;
        #endregion

        //模板ID
        public string VTid
        {
            // The null test is made on the routing's VTid column while the text shown comes from
            // `__entity.VourcherTemplateID`. The setter parses with Convert.ToInt32, so empty text
            // throws FormatException.
            get { return __entity.PRouting.IsPropertyNull("VTid") ? string.Empty : __entity.VourcherTemplateID.ToString(); }
            set { __entity.PRouting.VTid = Convert.ToInt32(value); }
        }

        //工艺路线状态
        public string Status
        {
            // Null until an application is loaded. After that it holds the application status
            // converted to Int16 and then to text.
            get { return __status; }
        }

        //单位编码（主计量单位）
        public string cInvUnit
        {
            // BASBEValidater.IsValidPart guards the inventory dereference, so an empty code comes
            // back when no valid part is set.
            get { return BASBEValidater.IsValidPart(__PRouting.Part) ? __PRouting.Part.Inventory.ComMetricUnit.UnitCode : string.Empty; }
        }

        //单位编码（主计量单位名称）
        public string cInvUnitName
        {
            get { return BASBEValidater.IsValidPart(__PRouting.Part) ? __PRouting.Part.Inventory.ComMetricUnit.UnitName : string.Empty; }
        }

        #region 辅助计量单位

        //辅助计量单位编码
        public string OpUnitCode
        {
            // The null test uses the AuxUnitCode column while the value comes from OpUnitCode. A
            // trimmed blank clears both the unit and ChangeRate, so a rate is never left without a
            // unit here. Detail lines fall back to these header values.
            get { return __entity.PRouting.IsPropertyNull("AuxUnitCode") ? string.Empty : __entity.PRouting.OpUnitCode; }
            set
            {
                if (value.Trim().Equals(""))
                {
                    __entity.PRouting.SetPropertyNull("AuxUnitCode");
                    __entity.PRouting.SetPropertyNull("ChangeRate");
                }
                else
                {
                    __entity.PRouting.OpUnitCode = value;
                }
            }
        }

        //辅助计量单位名称
        public string OpUnitName
        {
            // Empty when no auxiliary unit is set. Otherwise it returns the name of the unit
            // object bound to the routing.
            get { return __entity.PRouting.IsPropertyNull("AuxUnitCode") ? string.Empty : __entity.PRouting.ComMetricUnit.UnitName; }
        }

        //辅助计量单位换算率
        public string ChangeRate
        {
            // Blank text after Trim clears the rate. Other text goes through Convert.ToDecimal
            // with the current culture, so "2.5" becomes 2.5 where the dot is the decimal
            // separator. `__detailDChangeRate` copies this header value into lines that have none.
            get { return __entity.PRouting.IsPropertyNull("ChangeRate") ? string.Empty : __entity.PRouting.ChangeRate.ToString(); }
            set
            {
                if (value.Trim().Equals(""))
                {
                    __entity.PRouting.SetPropertyNull("ChangeRate");
                }
                else
                {
                    __entity.PRouting.ChangeRate = Convert.ToDecimal(value);
                }
            }
        }
        #endregion

        public string BasEngineerFigNo
        {
            get
            {
                // Stays empty unless the part is valid and its BasEngineerFigNo column is set.
                string tmpCdfrpno = string.Empty;
                PartRefItem part = __PRouting.Part;
                if (BASBEValidater.IsValidPart(part))
                {
                    tmpCdfrpno = part.IsPropertyNull("BasEngineerFigNo") ? string.Empty : part.BasEngineerFigNo;
                }
                return tmpCdfrpno;
            }
        }
        /// <summary>
        /// 设置某个自定义项，同时设置所有层次、所有操作中该自定义项的属性
        /// </summary>
        public void SetDefineProperty(int index, string val)
        {

            // An empty value sets the item to null instead of storing "", so a cleared item reads
            // back as null rather than as empty text.
            if (val.Equals(String.Empty))
            {
                __entity.UserDefinedItem.SetItemNull(index);
            }
            else
            {
                __entity.UserDefinedItem[index] = val;
            }
        }


        //作业顺序
        private string __detailDOpSeq
        {
            get
            {
                // Each read normalises the stored OpSeq through Utils.GetFormatNum and writes it
                // back, so building the detail XML rewrites this column on every line.
                if (!__CurrentDetail.IsPropertyNull("OpSeq"))
                {
                    __CurrentDetail.OpSeq = Utils.GetFormatNum(__CurrentDetail.OpSeq);
                }
                return __CurrentDetail.IsPropertyNull("OpSeq") ? string.Empty : __CurrentDetail.OpSeq;
            }
            set
            {
                // The check runs before the empty test, so "" reaches SetPropertyNull only if
                // Utils.IsValidNum accepts it. Rejected text throws CheckException -1019905
                // carrying the value.
                bool flag = Utils.IsValidNum(value);
                if (!flag)
                {
                    throw new CheckException(-1019905, __CurrentDetail, CResource.CreateResource("U8.BAS.1019905", value));
                }
                flag = !value.Equals(string.Empty);
                if (!flag)
                {
                    __CurrentDetail.SetPropertyNull("OpSeq");
                }
                else
                {
                    __CurrentDetail.OpSeq = Utils.GetFormatNum(value);
                }
            }
        }

        //工序编码
        private string __detailDOpCode
        {
            // Empty unless the operation is valid and has an OpCode. The setter passes the header
            // part to SetOperationId, so the part should be set before operation codes are
            // entered.
            get { return BASBEValidater.IsValidOperation(__CurrentDetail.Operation) && !__CurrentDetail.Operation.IsPropertyNull("OpCode") ? __CurrentDetail.Operation.OpCode : string.Empty; }
            set
            {
                __CurrentDetail.SetOperationId(value, __PRouting.Part);
            }
        }


        //工序描述
        private string __detailDDescription
        {
            get { return __CurrentDetail.IsPropertyNull("Description") ? string.Empty : __CurrentDetail.Description; }
            set
            {
                if (value.Equals(""))
                {
                    __CurrentDetail.SetPropertyNull("Description");
                }
                else
                {
                    __CurrentDetail.Description = value;
                }
            }
        }

        //工作中心编码
        private string __detailDWcCode
        {
            // When set to "", WcCode is cleared only if the current work center is valid.
            // Otherwise SetWcId is left to resolve the code.
            get { return BASBEValidater.IsValidWorkCenter(__CurrentDetail.WorkCenter) && !__CurrentDetail.WorkCenter.IsPropertyNull("WcCode") ? __CurrentDetail.WorkCenter.WcCode : string.Empty; }
            set
            {
                if (value.Equals(""))
                {
                    if (BASBEValidater.IsValidWorkCenter(__CurrentDetail.WorkCenter)) __CurrentDetail.SetPropertyNull("WcCode");
                }
                else
                {
                    __CurrentDetail.SetWcId(value);
                }
            }
        }

        //工作中心描述
        private string __detailDWcDescription
        {
            get { return BASBEValidater.IsValidWorkCenter(__CurrentDetail.WorkCenter) && !__CurrentDetail.WorkCenter.IsPropertyNull("Description") ? __CurrentDetail.WorkCenter.Description : string.Empty; }
        }


        //是否有代外协商
        private string __detailDSubFlag
        {
            // Null shows as an empty string, and other values pass through `_GetDisplayValue`.
            get { return __CurrentDetail.IsPropertyNull("SubFlag") ? string.Empty : _GetDisplayValue(__CurrentDetail.SubFlag); }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("SubFlag");
                }
                else
                {
                    __CurrentDetail.SubFlag = _GetBoolValue(value);
                }
                // Runs after either branch, so a line whose SubFlag reads false also loses its
                // SVendorCode. Vendor and flag therefore stay consistent however the flag was set.
                if (__CurrentDetail.SubFlag == false)
                    __CurrentDetail.SetPropertyNull("SVendorCode");
            }
        }
        //外协供应商

        private string __detailDSVendorCode
        {
            get { return __CurrentDetail.IsPropertyNull("SVendorCode") ? string.Empty : __CurrentDetail.SVendorCode; }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("SVendorCode");
                }
                else
                {
                    __CurrentDetail.SVendorCode = value;
                }
            }
        }

        //外协供应商名称
        private string __detailDVenName
        {
            // The name comes from the vendor object. It is empty when the vendor is not valid or
            // has no VenName.
            get { return BASBEValidater.IsValidVendor(__CurrentDetail.Vendor) && !__CurrentDetail.Vendor.IsPropertyNull("VenName") ? __CurrentDetail.Vendor.VenName : string.Empty; }
        }


        //替代件是否可选
        private string __detailDRltOptionFlag
        {
            // Null shows as empty. The setter converts display text back to bool with
            // `_GetBoolValue`, and "" clears the column.
            get { return __CurrentDetail.IsPropertyNull("RltOptionFlag") ? string.Empty : _GetDisplayValue(__CurrentDetail.RltOptionFlag); }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("RltOptionFlag");
                }
                else
                {
                    __CurrentDetail.RltOptionFlag = _GetBoolValue(value);
                }
            }
        }

        //研决百分比
        private string __detailDLtPercent
        {
            get
            {
                // When the value is set, the stored value is shown. When it is null, the getter
                // writes 0, so reading it changes the data.
                if (__CurrentDetail.IsPropertyNull("LtPercent"))
                {
                    __CurrentDetail.LtPercent = 0;
                }
                return __CurrentDetail.LtPercent.ToString();
            }
            set
            {
                // Empty text stores null, although the getter turns null into 0 on the next read.
                // Other text uses Convert.ToInt32, so "12.5" throws FormatException.
                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("LtPercent");
                }
                else
                {
                    __CurrentDetail.LtPercent = Convert.ToInt32(value);
                }
            }
        }

        //生效日期
        private string __detailDEffBegDate
        {
            get
            {
                // A null start date is filled in and written back. Standard routings take the
                // entity's version effective date and other types take the system minimum date, so
                // a standard line under a version effective on 1 March shows 1 March.
                if (__CurrentDetail.IsPropertyNull("EffBegDate"))
                {
                    if (__entity.PRoutingType == EnumRountingType.ENUM_Standard)
                    {
                        __CurrentDetail.EffBegDate = __entity.VersionInfo.VersionEffDate;
                    }
                    else
                    {
                        __CurrentDetail.EffBegDate = __SystemMinDate;
                    }
                }
                return __CurrentDetail.EffBegDate.ToLongDateString();
            }
            set
            {
                // Text that Utils.IsDateTimeString rejects is ignored without an exception.
                // Because the empty test comes after this check, "" clears the column only if the
                // check accepts it.
                if (!Utils.IsDateTimeString(value)) return;
                if (value.Equals(""))
                {
                    __CurrentDetail.SetPropertyNull("EffBegDate");
                }
                else
                { __CurrentDetail.EffBegDate = Convert.ToDateTime(value); }
            }
        }

        //失效日期
        private string __detailDEffEndDate
        {
            get
            {
                // A null end date is written back as the system maximum date from the date
                // settings, so every line shows an end date once it has been read.
                if (__CurrentDetail.IsPropertyNull("EffEndDate"))
                {
                    __CurrentDetail.EffEndDate = __SystemMaxDate;
                }
                return __CurrentDetail.EffEndDate.ToLongDateString();
            }
            set
            {
                // Same silent check as the start date: invalid text leaves EffEndDate unchanged.
                if (!Utils.IsDateTimeString(value)) return;

                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("EffEndDate");
                }
                else
                {
                    __CurrentDetail.EffEndDate = Convert.ToDateTime(value);
                }
            }
        }

        //备注
        private string __detailDRemark
        {
            get { return __CurrentDetail.IsPropertyNull("Remark") ? string.Empty : __CurrentDetail.Remark; }
            set
            {
                if (value.Equals(""))
                {
                    __CurrentDetail.SetPropertyNull("Remark");
                }
                else
                {
                    __CurrentDetail.Remark = value;
                }
            }
        }

        //是否报工点
        private string __detailDIsReport
        {
            // Null ReportFlag shows as true. The value itself is read and written through
            // IsReportPoint. The setter always writes a bool, so this flag cannot be cleared back
            // to null.
            get { return __CurrentDetail.IsPropertyNull("ReportFlag") ? _GetDisplayValue(true) : _GetDisplayValue(__CurrentDetail.IsReportPoint); }
            set { __CurrentDetail.IsReportPoint = _GetBoolValue(value); }
        }

        //是否委外
        private string __detailDIsBF
        {
            // Null BFFlag shows as false, while the `IsFee` getter below shows true for null. The
            // defaults differ from flag to flag.
            get { return __CurrentDetail.IsPropertyNull("BFFlag") ? _GetDisplayValue(false) : _GetDisplayValue(__CurrentDetail.IsBF); }
            set { __CurrentDetail.IsBF = _GetBoolValue(value); }
        }



        //设置某个自定义项的属性
        private void __SetDetailDDefineProperty(int index, string val)
        {
            // Stores the value as given, including an empty string. The header `SetDefineProperty`
            // turns "" into null instead.
            __CurrentDetail.UserDefinedItem[index] = val;
        }


        //是否计件
        private string __detailDIsFee
        {
            get { return __CurrentDetail.IsPropertyNull("FeeFlag") ? _GetDisplayValue(true) : _GetDisplayValue(__CurrentDetail.IsFee); }
            set { __CurrentDetail.IsFee = _GetBoolValue(value); }
        }


        //是否计划替代
        private string __detailDIsPlanSub
        {
            // Null PlanSubFlag shows as false. The setter writes a bool through `_GetBoolValue`.
            get { return __CurrentDetail.IsPropertyNull("PlanSubFlag") ? _GetDisplayValue(false) : _GetDisplayValue(__CurrentDetail.IsPlanSub); }
            set { __CurrentDetail.IsPlanSub = _GetBoolValue(value); }
        }

        //交货期间
        private string __detailDDeliverDays
        {
            // Null shows as empty. The setter stores 0 for empty text instead of null, so a
            // cleared value reads back as "0".
            get { return __CurrentDetail.IsPropertyNull("DeliveryDays") ? string.Empty : __CurrentDetail.DeliveryDays.ToString(); }
            set
            {
                if (value.Equals(""))
                {
                    __CurrentDetail.DeliveryDays = 0;
                }
                else
                {
                    __CurrentDetail.DeliveryDays = Convert.ToInt32(value);
                }
            }
        }

        //工序计量单位
        private string __detailDOpUnitCode
        {
            get
            {
                // When the line has no unit and the header has one, reading copies the header
                // unit into the line.
                if (__CurrentDetail.IsPropertyNull("AuxUnitCode"))
                {
                    if (OpUnitCode != "") __CurrentDetail.OpUnitCode = OpUnitCode;
                }
                return __CurrentDetail.IsPropertyNull("AuxUnitCode") ? string.Empty : __CurrentDetail.OpUnitCode;
            }
            set
            {
                // Clearing the line unit also clears its ChangeRate, matching the header
                // `OpUnitCode` setter.
                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("AuxUnitCode");
                    __CurrentDetail.SetPropertyNull("ChangeRate");
                }
                else
                {
                    __CurrentDetail.OpUnitCode = value;
                }
            }
        }

        //工序计量单位名称
        private string __detailDOpUnitName
        {
            // With no unit on the line, the header unit name is shown.
            get { return __CurrentDetail.IsPropertyNull("AuxUnitCode") ? OpUnitName : __CurrentDetail.ComMetricUnit.UnitName; }
        }

        //转换率
        private string __detailDChangeRate
        {
            get
            {
                if (__CurrentDetail.IsPropertyNull("ChangeRate") == true && ChangeRate != string.Empty)
                    __CurrentDetail.ChangeRate = Convert.ToDecimal(ChangeRate);

                return __CurrentDetail.IsPropertyNull("ChangeRate") ? string.Empty : __CurrentDetail.ChangeRate.ToString();
            }
            set
            {
                if (value.Equals(string.Empty))
                {
                    __CurrentDetail.SetPropertyNull("ChangeRate");
                }
                else
                {
                    __CurrentDetail.ChangeRate = Convert.ToDecimal(value);
                }
            }
        }



        //获取某个自定义项的属性
        private string __GetDetailDDefineProperty(int index)
        {
            // Calls ToString on the stored item. The detail builder asks for indexes 22 through
            // 37.
            return __CurrentDetail.UserDefinedItem[index].ToString();
        }


        //根据当前查看的FirstRow指向的行将所需的头部数据数据汇总生成XmlScriptString
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is fixed. With no entity loaded, an empty data string is returned
            // and still reported as success.
            schemaName = "EC03002Head";

            if (__entity == null)
            {
                dataXml = "";
                return true;
            }

            // Builds exactly one data row holding every header column.
            XmlDataCreator dataCreator = new XmlDataCreator();

            dataCreator.NewDataRow();
            dataCreator.AddData("PRoutingId", __entity.PRoutingId.ToString());
            dataCreator.AddData("AuditStatus", AuditStatus);
            dataCreator.AddData("RountingType", RountingType);

            dataCreator.AddData("ApplyCode", ApplyCode);
            dataCreator.AddData("ApplySortSeq", ApplySortSeq);
            dataCreator.AddData("cInvCode", cInvCode);
            dataCreator.AddData("cInvName", cInvName);
            dataCreator.AddData("cInvStd", cInvStd);
            dataCreator.AddData("cInvAddCode", cInvAddCode);
            dataCreator.AddData("cInvUnit", cInvUnit);
            dataCreator.AddData("InvAdvance", InvAdvance);
            dataCreator.AddData("PartType", PartType);
            dataCreator.AddData("cInvUnitName", cInvUnitName);

            dataCreator.AddData("BasEngineerFigNo", BasEngineerFigNo);
            dataCreator.AddData("OpUnitCode", OpUnitCode);
            dataCreator.AddData("OpUnitName", OpUnitName);
            dataCreator.AddData("ChangeRate", ChangeRate);
            dataCreator.AddData("Status", Status);
            // Standard routings emit the version columns and any other type emits the identity
            // code columns. The row carries one set or the other, never both.
            if (__entity.PRoutingType == EnumRountingType.ENUM_Standard)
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

            //记录性属性
            new EntityCommonItemProxy(__entity.PRouting.CommonItem).AppendStandardXmlData(dataCreator, false);

            //存货自由项
            for (int i = 1; i <= 10; i++)
                dataCreator.AddData("InvFree_" + i.ToString(), GetInvFreeProperty(i));
            //业务相关的自由项
            for (int i = 1; i <= 10; i++)
                dataCreator.AddData("BStrFree_" + i.ToString(), GetBStrFreeItemDefProperty(i));
            //存货自定义项
            for (int i = 1; i <= 16; i++)
                dataCreator.AddData("InvDefine_" + i.ToString(), GetUserDefinedItemProperty(i));
            //工艺路线自定义项
            for (int i = 1; i <= 16; i++)
                dataCreator.AddData("Define_" + i.ToString(), GetDefineProperty(i));
            //编辑格属性
            dataCreator.AddData("editprop", "");

            // The loops before this emit InvFree_1..10 and BStrFree_1..10 from the part caches,
            // InvDefine_1..16 from the inventory's defined items, and Define_1..16 from the
            // routing itself. An empty editprop column is added last.
            dataCreator.EndDataRow();
            dataXml = dataCreator.PushData();
            return true;
        }

        //将所有明细行的数据汇总生成XmlScriptString
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // With no entity loaded, an empty data string is returned as success, as in the header
            // builder.
            schemaName = "EC03002Detail";

            if (__entity == null)
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator dataCreator = new XmlDataCreator();

            // The count is read once before the loop. Several detail getters write defaults into
            // the lines they read (OpSeq format, LtPercent, dates, unit, rate), so building this
            // XML changes the entity's data.
            int count = __entity.PRouting.PRouting.PRoutingDetails.Count;
            for (int row = 0; row < count; row++)
            {
                // Every `__detailD*` accessor resolves its line through `__CurrentDetail`, which
                // indexes by `_CurrentDetailPropertyRow`. That row must be set before any column
                // of the line is read.
                _CurrentDetailPropertyRow = row;
                dataCreator.NewDataRow();
                dataCreator.AddData("DOpSeq", __detailDOpSeq);
                dataCreator.AddData("DOpCode", __detailDOpCode);
                dataCreator.AddData("DDescription", __detailDDescription);
                dataCreator.AddData("DWcCode", __detailDWcCode);
                dataCreator.AddData("DWcDescription", __detailDWcDescription);
                dataCreator.AddData("DSubFlag", __detailDSubFlag);
                dataCreator.AddData("DSVendorCode", __detailDSVendorCode);
                dataCreator.AddData("DVenName", __detailDVenName);
                dataCreator.AddData("DEffBegDate", __detailDEffBegDate);
                dataCreator.AddData("DEffEndDate", __detailDEffEndDate);
                dataCreator.AddData("DRltOptionFlag", __detailDRltOptionFlag);
                dataCreator.AddData("DLtPercent", __detailDLtPercent);
                dataCreator.AddData("DRemark", __detailDRemark);
                dataCreator.AddData("DIsBF", __detailDIsBF);
                dataCreator.AddData("DIsFee", __detailDIsFee);
                dataCreator.AddData("DIsPlanSub", __detailDIsPlanSub);
                dataCreator.AddData("DIsReport", __detailDIsReport);
                dataCreator.AddData("DDeliverDays", __detailDDeliverDays);
                dataCreator.AddData("DOpUnitCode", __detailDOpUnitCode);
                dataCreator.AddData("DOpUnitName", __detailDOpUnitName);
                dataCreator.AddData("DChangeRate", __detailDChangeRate);

                //明细自定义项
                for (int i = 22; i <= 37; i++)
                    dataCreator.AddData("DDefine_" + i.ToString(), __GetDetailDDefineProperty(i));
                //编辑格属性
                dataCreator.AddData("editprop", "");

                // Each line ends with DDefine_22..37 and an empty editprop column before its row
                // is closed.
                dataCreator.EndDataRow();
            }
            dataXml = dataCreator.PushData();
            return true;
        }

        #region 商业逻辑  日期：2008-8-6

        //单据的各种显示状态的转化应由T层提供

        //新增(原始单据状态的改变，该操作之后应当以一种过渡性的状态存在，以便增加单据的词条处理)
        public void New()
        {
            // Builds an empty data set and wraps it with the flag true, while loads pass false.
            // Neither New nor NewSub calls `LoadApply` or `__SetPartVriables`, so application
            // fields stay as reset and the part caches stay null.
            PRoutingDs Ds = EcnNewProcess.NewEcnProutingEmpty(this, 1);
            __CreateObj(Ds, true);
        }

        public void NewSub()
        {
            // Differs from New only in the integer passed to EcnNewProcess.NewEcnProutingEmpty.
            PRoutingDs Ds = EcnNewProcess.NewEcnProutingEmpty(this, 2);
            __CreateObj(Ds, true);
        }

        //按Id装载数据
        public void LoadById(int id)
        {
            PRoutingDs ds = null;
            try
            {
                // UFArgumentException is rewrapped as UFRunTimeException. After the entity is
                // built, `LoadApply` uses the CurrentId taken from the new entity, and then the
                // part caches are refreshed; this create, apply, part order is repeated by every
                // load.
                ds = ECNExecutor.BFEcnStdPRouting_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call BOMExecutor.BFStandardBom_LoadData!", ex);
            }
            __CreateObj(ds, false);
            LoadApply(CurrentId);
            __SetPartVriables();
        }

        //装载第一笔记录
        public void LoadFirst()
        {
            PRoutingDs ds = null;
            try
            {
                // Passes -1 because no current id is needed for the first record.
                ds = ECNExecutor.BFEcnStdPRouting_LoadData("LoadFirst", -1, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnStdPRouting_LoadFirst!", ex);
            }
            catch (UFNoDataException ex)
            {
                // When no record exists, the entity and cached routing are dropped and CurrentId
                // becomes -1 before rethrowing. `_DetailCount` then returns 0 and both XML
                // builders return empty data.
                __entity = null;
                __prouting = null;
                CurrentId = -1;
                throw ex;
            }
            __CreateObj(ds, false);
            LoadApply(CurrentId);
            __SetPartVriables();
        }

        //装载最后一笔记录
        public void LoadLast()
        {
            PRoutingDs ds = null;
            try
            {
                ds = ECNExecutor.BFEcnStdPRouting_LoadData("LoadLast", -1, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnStdPRouting_LoadLast!", ex);
            }
            catch (UFNoDataException ex)
            {
                __entity = null;
                __prouting = null;
                CurrentId = -1;
                throw ex;
            }
            __CreateObj(ds, false);
            LoadApply(CurrentId);
            __SetPartVriables();
        }

        //装载上一笔记录
        public void LoadPrev()
        {
            PRoutingDs ds = null;
            try
            {
                // Navigates relative to CurrentId. UFNoDataException is not caught here, so it
                // propagates with the previous entity still in place because `__CreateObj` is
                // never reached.
                ds = ECNExecutor.BFEcnStdPRouting_LoadData("LoadPrev", CurrentId, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnStdPRouting_LoadPrev!", ex);
            }
            __CreateObj(ds, false);
            LoadApply(CurrentId);
            __SetPartVriables();
        }

        //装载下一笔记录
        public void LoadNext()
        {
            PRoutingDs ds = null;
            try
            {
                ds = ECNExecutor.BFEcnStdPRouting_LoadData("LoadNext", CurrentId, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnStdPRouting_LoadNext!", ex);
            }
            __CreateObj(ds, false);
            LoadApply(CurrentId);
            __SetPartVriables();
        }

        //编辑状态
        public void Edit()
        {
            // Only switches the base class's editing mode. No data is reloaded or checked.
            _BillEditingMode = EnumBillEditingMode.Editing;
        }

        //删除
        public void Delete()
        {
            //只允许未审核的申请单下的工艺路线执行删除
            if (__AuditStatus != EnumAuditStatus.ENUM_NoAudit)
            {
                // The message comes from the U8.BAS.1019910 resource and is thrown as a plain
                // Exception.
                CResource resource = CResource.CreateResource("U8.BAS.1019910");
                string msg = ResourceFormatter.Format(resource);
                throw new Exception(msg);
            }
            // The application detail id and the row version `__ufts` from the last `LoadApply` go
            // to the delete call. Afterwards the entity is dropped but CurrentId keeps the deleted
            // id.
            __entity.EcnPRouting.Delete(Convert.ToInt32(ApplyDId), __ufts);
            __entity = null;
            __prouting = null;
        }

        //当前数据放弃更改，恢复数据源原始数据
        public void Undo()
        {

            int Id = -1;
            try
            {
                // Reads CurrentId as the id to reload. A failure here is rewrapped as
                // UFRunTimeException.
                Id = CurrentId;
            }
            catch (SystemException ex)
            {
                throw new UFRunTimeException("The property CurrentId is mistype to call Undo", ex);
            }
            PRoutingDs ds = null;
            try
            {
                // Reloads the stored record by id, discarding in-memory edits. The entity is then
                // rebuilt, the application fields refreshed and the part caches reset, as in
                // `LoadById`.
                ds = ECNExecutor.BFEcnStdPRouting_LoadData("LoadById", Id, this);
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnStdPRouting_LoadData!", ex);
            }
            __CreateObj(ds, false);
            LoadApply(CurrentId);
            __SetPartVriables();

        }


        //保存方法
        //保存标志
        public int Save()
        {
            // The data set is taken before the checks. A blank routing or one without changes
            // returns 0 without calling the server.
            PRoutingDs ds = __entity.DataObject;
            try
            {
                if (__entity.PRouting.IsBlank()) return 0;
                if (!__entity.PRouting.DataObject.HasChanges()) return 0;
                // The structure check and Pack run before the save. A NullReferenceException from
                // a missing routing object inside this block is rewrapped as UFRunTimeException.
                __entity.PRouting.CheckStructureIntegrity();
                __entity.PRouting.Pack();

            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the StdPRouting entity object is null", ex);
            }

            // Sends the data set with the application detail id and the stored row version.
            // `LoadById` with the returned id then rebuilds the entity and refreshes `__ufts`, so
            // a later save or delete uses the new row version. A successful save returns 1.
            int retId = ECNExecutor.BFEcnProcess_SaveEcnRouting(ds, Convert.ToInt32(ApplyDId), __ufts, this);
            LoadById(retId);
            return 1;

        }

        /// <summary>
        /// Removes the line from the routing's detail collection first, then lets
        /// `_SynchroDataSortDelete` bring the base class's row bookkeeping into step for the same
        /// index.
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer c = null;
            try
            {
                c = __PRouting.PRoutingDetails;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some StdPRouting entity object is null", ex);
            }
            c.Remove(row);
            _SynchroDataSortDelete(row);
        }

        //返回跳转词条传递的数据

        public override Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable Data = new Hashtable();
            // A loaded routing with no part is refused with a business exception. When
            // `__PRouting` is null, the check is skipped, and the NullReferenceException from the
            // entity access below is rewrapped.
            if (__PRouting != null && __PRouting.IsPropertyNull("PartId"))
                throw new UFBusinessException(CResource.CreateResource("U8.ECN.1012028"));
            try
            {
                Data.Add("PRoutingEntity", __entity.PRouting);
                Data.Add("Detail", __PRouting.PRoutingDetails[row]);
                // "Std" is sent for standard routings and "Sub" for any other type, together with
                // the whole routing entity, the detail at the given row and the row number.
                Data.Add("Type", __entity.PRoutingType == EnumRountingType.ENUM_Standard ? "Std" : "Sub");
                Data.Add("Row", row);
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("The Operation entity object is null", ex);
            }
            return Data;
        }

        //返回从词条传回来的数据
        public override void GetEntryReturnData(object data)
        {
            Hashtable Data = (Hashtable)data;
            // Casts the returned table directly, so a missing CloseType key fails at the unboxing.
            // The data set is taken over only when CloseType is false.
            bool flag = (bool)Data["CloseType"];
            Hashtable Table = (Hashtable)Data["Data"];
            if (!flag)
            {
                PRoutingDs ds = (PRoutingDs)Table["EntityDataSet"];
                // The entity is built directly rather than through `__CreateObj`, so CurrentId,
                // application fields and part caches keep their earlier values. Only the cached
                // routing is cleared so that `__PRouting` rebinds.
                __entity = new EcnProutingEntity(ds, false);
                __prouting = null;
            }
        }

        /// <summary>
        /// The unboxing cast requires a boxed int. Any other type throws InvalidCastException
        /// before `LoadById` runs.
        /// </summary>
        void IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }

        /// <summary>
        /// -1 stands for no loaded record. LoadFirst and LoadLast set it when no data exists.
        /// </summary>
        private int __currentId = -1;

        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }
        object IDataLoad.CurrentId
        {
            get { return this.CurrentId; }
            set { this.CurrentId = (int)value; }
        }

        /// <summary>
        /// Returns this page itself, since it implements IDataLoad.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }

        #endregion
        public void LoadApply(int Id)
        {
            EcnApply apply = null;
            EcnApplyDs ds = null;
            try
            {
                // Passes 2 as the reference type, marked by the inline comment as routing. Only
                // the first application detail and the first EcnApplyDetail row are read below.
                ds = ECNExecutor.BFEcnApply_GetApplyByReferenceId(2, Id, this);//类型：工艺 
            }
            catch (UFArgumentException ex)
            {
                throw new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnStandardBom_LoadData!", ex);
            }
            catch (UFNoDataException ex)
            {
                throw ex;
            }
            apply = new EcnApply(ds);

            ApplyId = apply.ApplyId.ToString();
            ApplyDId = apply.ApplyDetails[0].ApplyDId.ToString();
            ApplyCode = apply.DocCode;
            ApplySortSeq = apply.ApplyDetails[0].SortSeq.ToString();
            __AuditStatus = apply.AuditStatus;

            __status = Convert.ToInt16(apply.Status).ToString();

            // The row version kept here is what `Delete` and `Save` later pass to the server.
            __ufts = ds.EcnApplyDetail[0].Ufts;
        }

        //设置实体对象
        private void __CreateObj(PRoutingDs ds, bool flag)
        {
            // Clearing runs first because `__ResetVarible` also drops the entity and the cached
            // routing. CurrentId then comes from the new entity, and callers follow with
            // `LoadApply` because the reset zeroed the application fields.
            __ResetVarible();
            __entity = new EcnProutingEntity(ds, flag);
            CurrentId = __entity.PRoutingId;
        }

        public void LoadApplyByCodeSeq(string applyCode, string applySortSeq)
        {
            EcnApply apply = null;
            EcnApplyDs ds = null;
            int[] retId;
            try
            {
                // The sequence text goes through Convert.ToInt32, so empty or non-numeric text
                // throws before the lookup.
                retId = ECNExecutor.BFEcnApply_GetApplyDIdBySortSeq(applyCode, Convert.ToInt32(applySortSeq), this);
            }
            catch (UFArgumentException ex)
            {
                UFRunTimeException newex = new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_GetApplyDIdBySortSeq!", ex);
                throw newex;
            }

            // A null result means no application detail matched, and the U8.ECN.1012003 message is
            // thrown.
            if (retId == null)
            {
                CResource resource = CResource.CreateResource("U8.ECN.1012003");
                string msg = ResourceFormatter.Format(resource);
                throw new Exception(msg);
            }

            // The first element is used as the application id and the second as the detail id.
            // Both are rewritten from the loaded application further down.
            ApplyId = retId[0].ToString();
            ApplyDId = retId[1].ToString();

            try
            {
                ds = ECNExecutor.BFEcnApply_GetApplyByApplyDId(Convert.ToInt32(ApplyId), Convert.ToInt32(ApplyDId), this);
            }
            catch (UFArgumentException ex)
            {
                UFRunTimeException newex = new UFRunTimeException("The parameter is invalid to call ECNExecutor.BFEcnApply_GetApplyByApplyDId!", ex);
                throw newex;
            }

            apply = new EcnApply(ds);

            // A detail whose ReferenceId is positive is rejected with the U8.ECN.1012023 message.
            if (apply.ApplyDetails[0].ReferenceId > 0)
            {
                CResource resource = CResource.CreateResource("U8.ECN.1012023");
                string msg = ResourceFormatter.Format(resource);
                throw new Exception(msg);
            }

            ApplyId = apply.ApplyId.ToString();
            ApplyDId = apply.ApplyDetails[0].ApplyDId.ToString();
            ApplyCode = apply.DocCode;
            ApplySortSeq = apply.ApplyDetails[0].SortSeq.ToString();

            // The detail type is kept as integer text. It is compared below with "1" for standard
            // routings and "2" for substitute routings.
            string permit = ((int)apply.ApplyDetails[0].Type).ToString();

            __partType = Convert.ToInt32(apply.ApplyDetails[0].Part.Inventory.SupplyType);

            // Audit status, row version and status are stored before the checks that follow. If
            // one of them throws, these fields already hold this application's values.
            __AuditStatus = apply.AuditStatus;
            __ufts = ds.EcnApplyDetail[0].Ufts;

            __status = Convert.ToInt16(apply.Status).ToString();

            // The application must still be ENUM_NoIssue, and the detail must be ENUM_Modify, or
            // loading stops with an exception.
            if (apply.Status != EnumStatus.ENUM_NoIssue)
            {
                throw new CheckException(-1012020, apply, CResource.CreateResource("U8.ECN.1012020"));
            }

            if (apply.ApplyDetails[0].EcnType != EnumEcnType.ENUM_Modify)
            {
                CResource resource = CResource.CreateResource("U8.ECN.1012008");
                string msg = ResourceFormatter.Format(resource);
                throw new Exception(msg);
            }


            // The detail type must match the routing type already held by `__entity`, so New or
            // NewSub has to run before this method. A standard routing needs "1" and a substitute
            // routing needs "2".
            if ((__entity.PRoutingType == EnumRountingType.ENUM_Standard && permit != "1") ||
                (__entity.PRoutingType == EnumRountingType.ENUM_Substitute && permit != "2"))
            {
                CResource resource = CResource.CreateResource("U8.ECN.1012008");
                string msg = ResourceFormatter.Format(resource);
                throw new Exception(msg);
            }

            bool newFlag = apply.ApplyDetails[0].NewFlag;
            // For a detail flagged as new, the part's version (type "1") or identity code
            // (otherwise) is checked through ECNExecutor, and a rejected value throws
            // CheckException -1012024.
            if (newFlag) // 新增带过来的情况,校验物料的版本或标识码
            {
                int partId = apply.ApplyDetails[0].PartId;
                if (permit == "1") //调入数据为工艺路线
                {
                    int version = apply.ApplyDetails[0].VersionInfo.Version;//版本
                    if (!ECNExecutor.BFEcnProcess_IsValidRoutingPartVersion(partId, version, this))
                    {
                        throw new CheckException(-1012024, apply, CResource.CreateResource("U8.ECN.1012031"));
                    }
                }
                else//调入数据为替代路线
                {
                    string identCode = apply.ApplyDetails[0].SubstituteInfo.IdentCode; //标识码
                    if (!ECNExecutor.BFEcnProcess_IsValidRoutingPartIdentCode(partId, identCode, this))
                    {
                        throw new CheckException(-1012024, apply, CResource.CreateResource("U8.ECN.1012032"));
                    }
                }
            }

            if (__entity.PRoutingType == EnumRountingType.ENUM_Standard)
            {
                if (!newFlag)
                {
                    // For a detail that is not new, the existing standard routing for this part
                    // and version is looked up. If it is found, its data is copied as new rows,
                    // stamped as standard and replaces the entity; CurrentId is not changed by
                    // this.
                    int retID = SFExecutor.BFStdPRouting_GetIdByVersion(apply.ApplyDetails[0].PartId, apply.ApplyDetails[0].VersionInfo.Version, this);
                    if (retID > 0)
                    {
                        PRoutingDs data = SFExecutor.BFStdPRouting_LoadData("LoadById", retID, this);
                        if (data != null)
                        {
                            data = __GetNewCopyDs(data);
                            data.Prouting[0].RountingType = (byte)EnumRountingType.ENUM_Standard;
                            __entity = new EcnProutingEntity(data, true);
                            __prouting = null;
                        }
                    }
                }
                // The part id is staged for `PRoutingCopy` and written to the routing. The version
                // fields are staged and copied into VersionInfo.
                __partId = apply.ApplyDetails[0].PartId;
                __PRouting.PartId = __partId;
                if (__entity.PRoutingType == EnumRountingType.ENUM_Standard)
                {
                    DateTime maxVersionDate = __SystemMaxDate;
                    __version = apply.ApplyDetails[0].VersionInfo.Version;
                    __versionEffDate = apply.ApplyDetails[0].VersionInfo.VersionEffDate;
                    __versionDesc = apply.ApplyDetails[0].VersionInfo.VersionDesc;
                    __entity.VersionInfo.Version = __version;
                    __entity.VersionInfo.VersionEffDate = __versionEffDate;
                    __entity.VersionInfo.VersionDesc = __versionDesc;

                    for (int i = 0; i < __PRouting.PRoutingDetails.Count; ++i)
                    {
                        __PRouting.PRoutingDetails[i].EffBegDate = __versionEffDate;
                        __PRouting.PRoutingDetails[i].EffEndDate = maxVersionDate;
                    }
                }
            }

            if (__entity.PRoutingType == EnumRountingType.ENUM_Substitute)
            {
                if (!newFlag)
                {
                    // Same lookup as the standard branch, by part and identity code, loading
                    // through the same LoadById call.
                    int retID = SFExecutor.BFSubPRouting_GetIdByIdentCode(apply.ApplyDetails[0].PartId, apply.ApplyDetails[0].SubstituteInfo.IdentCode, this);
                    if (retID > 0)
                    {
                        PRoutingDs data = SFExecutor.BFStdPRouting_LoadData("LoadById", retID, this);
                        data = __GetNewCopyDs(data);
                        if (data != null)
                        {
                            data = __GetNewCopyDs(data);
                            data.Prouting[0].RountingType = (byte)EnumRountingType.ENUM_Substitute;
                            __entity = new EcnProutingEntity(data, true);
                            __prouting = null;
                        }
                    }
                }
                // The part id, identity code and description are staged for `PRoutingCopy` and
                // written into the routing and its SubstituteInfo.
                __partId = apply.ApplyDetails[0].PartId;
                __identCode = apply.ApplyDetails[0].SubstituteInfo.IdentCode;
                __identDesc = apply.ApplyDetails[0].SubstituteInfo.IdentDesc;
                __PRouting.PartId = __partId;
                __entity.SubstituteInfo.IdentCode = __identCode;
                __entity.SubstituteInfo.IdentDesc = __identDesc;
            }
            // The part may have changed, so the header item caches are rebuilt from it.
            __SetPartVriables();
        }


        public void PRoutingCopy(int id, int type)
        {
            // Copies another routing's data by id and type. `CheckPartType` compares the source
            // part with the current one before the part id is overwritten with `__partId`, which
            // `LoadApplyByCodeSeq` staged and which is -1 otherwise.
            PRoutingDs data = ECNExecutor.BFEcnProcess_PRoutingCopy(id, type, this);

            CheckPartType(data.ProutingPart[0].PartId);//校对
            data.ProutingPart[0].PartId = __partId;

            // Standard copies take the staged version values and dates from the version effective
            // date to the system maximum, and drop identity code data. Other copies take the
            // staged identity code, dates from system minimum to maximum, and drop every version
            // column.
            if (__entity.PRoutingType == EnumRountingType.ENUM_Standard)
            {
                data.Prouting[0].RountingType = (byte)EnumRountingType.ENUM_Standard;
                data.Prouting[0].Version = __version;
                data.Prouting[0].VersionDesc = __versionDesc;
                data.Prouting[0].VersionEffDate = __versionEffDate;
                foreach (PRoutingDs.ProutingDetailRow detailrow in data.ProutingDetail)
                {
                    detailrow.EffBegDate = __versionEffDate;
                    detailrow.EffEndDate = __SystemMaxDate;
                }
                data.Prouting[0].SetIdentCodeNull();
                data.Prouting[0].SetIdentDescNull();
            }
            else
            {
                data.Prouting[0].RountingType = (byte)EnumRountingType.ENUM_Substitute;
                data.Prouting[0].IdentCode = __identCode;
                data.Prouting[0].IdentDesc = __identDesc;
                foreach (PRoutingDs.ProutingDetailRow detailrow in data.ProutingDetail)
                {
                    detailrow.EffBegDate = __SystemMinDate;
                    detailrow.EffEndDate = __SystemMaxDate;
                }
                data.Prouting[0].SetVersionEffDateNull();
                data.Prouting[0].SetVersionEndDateNull();
                data.Prouting[0].SetVersionDescNull();
                data.Prouting[0].SetVersionNull();
            }

            // The entity is built directly, so CurrentId and the part caches are not refreshed
            // here.
            __entity = new EcnProutingEntity(data, false);
            __prouting = null;
        }

        private void __SetPartVriables()
        {
            // All three caches are filled from a valid part or all three are cleared, so header
            // getters never mix values from two parts.
            PartRefItem part = __PRouting.Part;
            if (BASBEValidater.IsValidPart(part))
            {
                __partFreeItems = part.PartFreeItems;
                __partInvDef = part.Inventory.InvDefined;
                __partStrFree = part.Inventory.StrFreeItemDefinition;
            }
            else
            {
                __partFreeItems = null;
                __partInvDef = null;
                __partStrFree = null;
            }
        }

        //判断复制来源物料的属性是否与当前物料相符
        public void CheckPartType(int newid)
        {
            // Nothing is checked while there is no current part code or the source id is not
            // positive. Every rejection throws CheckException -1014078.
            PartRefItem olditem = __PRouting.Part;
            if (cInvCode != "" && newid > 0)
            {
                PartRefItem newItem = PartRef.Instance[newid];
                // A planning current part requires a planning source. Otherwise, only when the
                // current part is flagged IsSub or IsMom, the ATO-plus-model pairing must match in
                // both directions and the source must itself be IsMom or IsSub. For example, a
                // non-ATO IsMom part rejects an ATO model source.
                if (olditem.Inventory.InvAttr.IsPlan == true)
                {
                    if (newItem.Inventory.InvAttr.IsPlan == false)
                        throw new CheckException(-1014078, __PRouting, CResource.CreateResource("U8.SFC.1014078"));
                }
                else
                {
                    if (olditem.Inventory.InvAttr.IsSub == true || olditem.Inventory.InvAttr.IsMom == true)
                    {
                        if (olditem.Inventory.InvAttr.IsAto == true && olditem.Inventory.InvAttr.IsModel == true)
                        {
                            if (!(newItem.Inventory.InvAttr.IsAto == true && newItem.Inventory.InvAttr.IsModel == true))
                                throw new CheckException(-1014078, __PRouting, CResource.CreateResource("U8.SFC.1014078"));
                        }
                        else
                        {
                            if (newItem.Inventory.InvAttr.IsAto == true && newItem.Inventory.InvAttr.IsModel == true)
                                throw new CheckException(-1014078, __PRouting, CResource.CreateResource("U8.SFC.1014078"));
                        }

                        if (!(newItem.Inventory.InvAttr.IsMom == true || newItem.Inventory.InvAttr.IsSub == true))
                            throw new CheckException(-1014078, __PRouting, CResource.CreateResource("U8.SFC.1014078"));
                    }
                }
            }
        }


        /// <summary>
        /// Clears the three part caches without touching the entity.
        /// </summary>
        private void __SetNullPartInfo()
        {
            __partFreeItems = null;
            __partInvDef = null;
            __partStrFree = null;
        }

        private PRoutingDs __GetNewCopyDs(PRoutingDs oldDs)
        {
            // The array is sized to the data set's table count, but the first five slots are
            // filled by name in a fixed order. The data set therefore needs at least five tables,
            // and CopyAsNewState receives these names.
            string[] TableName = new string[oldDs.Tables.Count];
            TableName[0] = oldDs.Prouting.TableName;
            TableName[1] = oldDs.ProutingPart.TableName;
            TableName[2] = oldDs.ProutingDInsp.TableName;
            TableName[3] = oldDs.ProutingDetail.TableName;
            TableName[4] = oldDs.ProutingDRes.TableName;
            return (PRoutingDs)SelsaRo.U8.WELNOREN.Common.DataObjectReBuilder.CopyAsNewState(oldDs, TableName);
        }

        /// <summary>
        /// Returns 0 while no entity is loaded, so callers can ask before New or a load.
        /// </summary>
        protected override int _DetailCount
        {
            get { return (__PRouting == null ? 0 : __PRouting.PRoutingDetails.Count); }
        }

        private void __ResetVarible()
        {
            __prouting = null;
            // Clears through the property setters with "", so the ids and sequence become 0 and
            // the code becomes empty. Audit status, row version, status, part type and staged
            // version or identity values are not touched.
            ApplyId = "";
            ApplyDId = "";
            ApplyCode = "";
            ApplySortSeq = "";
            __entity = null;
            __SetNullPartInfo();
        }

        /// <summary>
        /// Read lazily from the application's system context on first use and kept for the life of
        /// the page.
        /// </summary>
        private WELNORENDateSettings __dateSettings = null;
        private WELNORENDateSettings __systemDateSettings
        {
            get
            {
                if (null == __dateSettings)
                    __dateSettings = WELNORENApp.Instance.SystemContext.DateSettings;
                return __dateSettings;
            }
        }
        private DateTime __SystemMaxDate
        {
            get
            {
                return __systemDateSettings.MaxSystemDate;
            }
        }
        private DateTime __SystemMinDate
        {
            get
            {
                return __systemDateSettings.MinSystemDate;
            }
        }

        /// <summary>
        /// Caches the entity's inner routing on first read. Every place that replaces or drops
        /// `__entity` also nulls `__prouting`, so the next read rebinds to the new entity.
        /// </summary>
        private PRouting __PRouting
        {
            get
            {
                if (__prouting == null && __entity != null) __prouting = __entity.PRouting.PRouting;
                return __prouting;
            }
        }

        /// <summary>
        /// Indexes the detail collection by the base class's current row, so an entity must be
        /// loaded and the row must be in range.
        /// </summary>
        private PRoutingDetail __CurrentDetail
        {
            get { return __PRouting.PRoutingDetails[_CurrentDetailPropertyRow]; }
        }
        
    }
}
