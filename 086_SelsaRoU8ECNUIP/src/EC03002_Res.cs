/*
 * Presents one routing operation and its list of resource rows as an editable bill form.
 * InitEntryData takes a hashtable holding the routing entity, the chosen operation and its index,
 * and keeps a copy of the routing data set. The framework builds the header XML from the
 * operation's read-only string properties and the detail XML from the resource accessors. Each
 * resource accessor reads or writes the row at the base class's _CurrentDetailPropertyRow. The
 * paging methods move CurrentId through the routing's operation list and replace __detail, while
 * QueryClose and Save run the operation's structure check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// 工序工作中心资源维护。
    /// 返回类型：SelsaRo.U8.ECN.UIP.EC03002_Res
    /// </summary>
    public class EC03002_Res : DPBill, IPageUpDown, IDataLoad,IBillCommand
    {
        #region 加载生成XML Schema和OD数据

        /// <summary>
        /// Set from the "Type" key of the entry hashtable in InitEntryData.
        /// </summary>
        private string __type;
        /// <summary>
        /// The operation on screen. Every accessor and both XML builders read through it, and each
        /// paging method replaces it with the operation at the new CurrentId.
        /// </summary>
        private PRoutingDetail __detail = null;
        /// <summary>
        /// Routing entity whose PRouting.PRoutingDetails list the paging methods index with
        /// CurrentId.
        /// </summary>
        private BasePRouting __prouting = null;
        /// <summary>
        /// Result of Copy() on the routing data set, taken in InitEntryData before this form edits
        /// anything. QueryClose hands it back under "EntityDataSet" whether the user confirms or
        /// cancels.
        /// </summary>
        private PRoutingDs __copyData = null;
        /// <summary>
        /// Position of __detail in the routing's operation list. It stays -1 until InitEntryData
        /// sets it from the "Row" entry.
        /// </summary>
        private int __currentId = -1;
        /// <summary>
        /// EC03002_Res 构造
        /// </summary>
        public EC03002_Res()
            : base("ECN")
        {
        }
        /// <summary>
        /// 返回工序对象的资源集合。
        /// </summary>
        protected BusinessRowCollection _Details
        {
            // Resource rows of the current operation. Reading this before InitEntryData has set
            // __detail throws NullReferenceException.
            get { return __detail.PRoutingDRess; }
        }

        #region 资源组对象的属性访问器

        /// <summary>
        /// Resource sequence as text. The getter returns empty when PRoutingResId is null, not when
        /// ResSeq is null. In the setter, empty text clears ResSeq and other text goes through
        /// Convert.ToInt32, so "10" stores 10 and "abc" throws FormatException.
        /// </summary>
        private string __detailDResSeq
        {
            get
            {

                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!res.IsPropertyNull("PRoutingResId"))
                    val = res.ResSeq.ToString();
                return val;
            }
            set
            {
                if (value.Equals("")) __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResSeq");
                else __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResSeq = Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Resource code. The getter follows the Resource reference only when both PRoutingResId
        /// and ResId are set.
        /// </summary>
        private string __detailDResCode
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!(res.IsPropertyNull("PRoutingResId") || res.IsPropertyNull("ResId")))
                    val = res.Resource.ResCode;
                return val;
            }
            set
            {
                // Empty input is ignored rather than clearing the resource. Otherwise the code and
                // the operation's work center id (-1 when the operation has none) are passed to
                // SetResId to resolve the resource.
                if (value.Length > 0)
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetResId(value, DWcId);
                // Runs even when the input was empty, so a warning already pending on the row is
                // still surfaced.
                GetWarning();
            }
        }
        /// <summary>
        /// Read-only description of the linked resource, guarded by the same two null checks as the
        /// code getter.
        /// </summary>
        private string __detailDResDescription
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!(res.IsPropertyNull("PRoutingResId") || res.IsPropertyNull("ResId")))
                    val = res.Resource.Description;
                return val;
            }
        }
        private string __detailDResActivity
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!res.IsPropertyNull("ResActivity")) val = res.ResActivity;
                return val;
            }
            // Empty text clears ResActivity instead of storing an empty string, so the getter maps
            // it back to "".
            set { if (value.Equals("")) __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResActivity"); else __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResActivity = value; }
        }
        private string __detailDBaseType
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                // The enum is shown through the framework's display-value mapping, not its numeric
                // value.
                if (!res.IsPropertyNull("BaseType")) val = _GetDisplayValue(res.BaseType);
                return val;
            }
            set
            {
                // Empty text clears BaseType. Other text is mapped back through the EnumBaseType
                // display table and cast to the enum, after which the first pending row warning is
                // pushed.
                if (value.Equals(""))
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("BaseType");
                else
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseType = (SelsaRo.U8.WELNOREN.Common.EnumBaseType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumBaseType, value);
                GetWarning();
            }
        }
        private string __detailDBaseQtyN
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!res.IsPropertyNull("BaseQtyN")) val = res.BaseQtyN.ToString();
                return val;
            }
            // Unlike most setters here, empty input stores 0 instead of null. After clearing the
            // field, the getter therefore shows "0" rather than "".
            set { if (value.Equals("")) __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseQtyN = new decimal(0); else __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseQtyN = Convert.ToDecimal(value); }
        }
        private string __detailDBaseQtyD
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!res.IsPropertyNull("BaseQtyD")) val = res.BaseQtyD.ToString();
                return val;
            }
            // Same rule as the numerator: empty stores 0, and other text is parsed with
            // Convert.ToDecimal using the current culture.
            set { if (value.Equals("")) __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseQtyD = new decimal(0); else __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseQtyD = Convert.ToDecimal(value); }
        }
        private string __detailDPlanFlag
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                // Defaults to the display text of EnumPlanFlag.Leave, so a null PlanFlag never
                // shows as blank.
                string val = _GetDisplayValue(EnumPlanFlag.Leave);
                if (!res.IsPropertyNull("PlanFlag")) val = _GetDisplayValue(res.PlanFlag);
                return val;
            }
            set
            {
                // Empty input stores Leave rather than null, which matches the getter's default.
                if (!value.Equals(""))
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = (SelsaRo.U8.WELNOREN.Common.EnumPlanFlag)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanFlag, value);
                else
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = EnumPlanFlag.Leave;
                // Unlike GetWarning, this passes the whole warning array to _PushWarnings, not
                // just the first entry.
                if (__detail.PRoutingDRess[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
                {
                    object[] warnnings = __detail.PRoutingDRess[_CurrentDetailPropertyRow].GetCheckWarnnings(true);
                    _PushWarnings(warnnings);
                }

            }
        }
        private string __detailDResQty
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                if (!res.IsPropertyNull("ResQty")) val = res.ResQty.ToString();
                return val;
            }
            // Any non-empty text is parsed as a decimal; empty text clears ResQty to null.
            set { if (value.Length > 0) __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResQty = Convert.ToDecimal(value); else __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResQty"); }
        }
        private string __detailDEfficiencyRate
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string val = "";
                // The null check uses the property name "EffRate" while the value is read through
                // EfficiencyRate; the setter clears the same "EffRate" name.
                if (!res.IsPropertyNull("EffRate")) val = res.EfficiencyRate.ToString();
                return val;
            }
            set { if (value.Length > 0) __detail.PRoutingDRess[_CurrentDetailPropertyRow].EfficiencyRate = Convert.ToDecimal(value); else __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("EffRate"); }
        }
        private string __detailDFeeType
        {
            // No null check is made here, so the getter always returns the display text of
            // whatever FeeType holds.
            get { return _GetDisplayValue(__detail.PRoutingDRess[_CurrentDetailPropertyRow].FeeType); }
            set
            {
                // Empty input resets the fee type to EnumFeeType.BaseType instead of clearing it.
                if (value.Equals(""))
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].FeeType = EnumFeeType.BaseType;
                }
                else
                {
                    int val = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumFeeType, value);
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].FeeType = (EnumFeeType)val;
                }

            }
        }
        private string __detailDIsCrp//是否为产能资源
        {
            get
            {
                // Answers "1" or "0" from an SFExecutor call with the work center id and resource
                // id, either of which may be -1 when unset. The detail builder reads this once per
                // resource row, so each row costs one call.
                return SFExecutor.BFOperation_GetCrpFlagByWcIdResId(DWcId, __detailDResId, this) ? "1" : "0";
            }
        }
        #endregion


        #region 工序对象的属性访问器

        private int __detailDResId
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                // -1 stands in for a null ResId so callers such as __detailDIsCrp always get an
                // int.
                if (!res.IsPropertyNull("ResId")) return res.ResId; else return -1;
            }
        }

        /// <summary>
        /// 工作中心Id
        /// </summary>
        private int DWcId
        {
            get
            {
                // -1 when the operation has no work center; SetResId and the capacity lookup
                // receive it as is.
                if (!__detail.IsPropertyNull("WcId")) return __detail.WcId; else return -1;
            }
        }

        /// <summary>
        /// 工序顺序号
        /// </summary>
        public string DOpSeq
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("OpSeq")) val = __detail.OpSeq;
                return val;
            }
        }

        /// <summary>
        /// 工序代码
        /// </summary>
        public string DOpCode
        {
            get
            {
                string val = "";
                // The operation code is read only when OperationId is set and BASBEValidater
                // accepts the Operation object; otherwise it is empty.
                if (!__detail.IsPropertyNull("OperationId") && BASBEValidater.IsValidOperation(__detail.Operation))
                    val = __detail.Operation.OpCode;
                return val;
            }
        }

        /// <summary>
        /// 工序说明
        /// </summary>
        public string DDescription
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("Description")) val = __detail.Description;
                return val;
            }
        }

        /// <summary>
        /// 工作中心代码
        /// </summary>
        public string DWcCode
        {
            get
            {
                string val = "";
                // The WorkCenter reference is followed only when WcId is set, so an operation
                // without a work center shows empty code and description.
                if (!__detail.IsPropertyNull("WcId"))
                {
                    val = __detail.WorkCenter.WcCode;
                }
                return val;
            }
        }

        /// <summary>
        /// 工作中心描述
        /// </summary>
        public string DWcDescription
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("WcId"))
                {
                    val = __detail.WorkCenter.Description;
                }
                return val;
            }
        }

        /// <summary>
        /// 委外工序
        /// </summary>
        public string DSubFlag
        {
            get
            {
                // When SubFlag is null, the display text for false is shown.
                if (!__detail.IsPropertyNull("SubFlag"))
                {
                    return _GetDisplayValue(__detail.SubFlag);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
        }

        /// <summary>
        /// 委外供应商编码
        /// </summary>
        public string DSVendorCode
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("SVendorCode")) val = __detail.SVendorCode;
                return val;
            }
        }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string DVenName
        {
            get
            {
                string val = "";
                // The vendor name depends on SVendorCode being set, not on a separate vendor id.
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    val = __detail.Vendor.VenName;
                }
                return val;
            }
        }

        /// <summary>
        /// 选择性替代
        /// </summary>
        public string DRltOptionFlag
        {
            get
            {
                if (!__detail.IsPropertyNull("RltOptionFlag")) return _GetDisplayValue(__detail.RltOptionFlag); else return _GetDisplayValue(false);
            }
        }

        /// <summary>
        /// 生效日期
        /// </summary>
        public string DEffBegDate
        {
            get
            {
                string val = "";
                // ToShortDateString formats with the current culture's short date pattern.
                if (!__detail.IsPropertyNull("EffBegDate")) val = __detail.EffBegDate.ToShortDateString();
                return val;
            }
        }

        /// <summary>
        /// 失效日期
        /// </summary>
        public string DEffEndDate
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("EffEndDate")) val = __detail.EffEndDate.ToShortDateString();
                return val;
            }
        }

        /// <summary>
        /// 累计批量
        /// </summary>
        public string DLtPercent
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("LtPercent")) val = __detail.LtPercent.ToString();
                return val;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string DRemark
        {
            get
            {
                string val = "";
                if (!__detail.IsPropertyNull("Remark")) val = __detail.Remark;
                return val;
            }
        }


        /// <summary>
        /// 是否报工
        /// </summary>
        public string DIsReport
        {
            get
            {
                // A null ReportFlag displays as true. A set flag is shown through IsReportPoint.
                if (!__detail.IsPropertyNull("ReportFlag"))
                {
                    return _GetDisplayValue(__detail.IsReportPoint);
                }
                else
                {
                    return _GetDisplayValue(true);
                }
            }
        }

        /// <summary>
        /// 转台
        /// </summary>
        public string DIsBF
        {
            get
            {
                // A null BFFlag displays as false; a set flag is shown through IsBF.
                if (!__detail.IsPropertyNull("BFFlag"))
                {
                    return _GetDisplayValue(__detail.IsBF);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
        }


        /// <summary>
        /// 计费
        /// </summary>
        public string DIsFee
        {
            get
            {
                // A null FeeFlag displays as true, like the report flag.
                if (!__detail.IsPropertyNull("FeeFlag"))
                {
                    return _GetDisplayValue(__detail.IsFee);
                }
                else
                {
                    return _GetDisplayValue(true);
                }
            }
        }

        /// <summary>
        /// 是否计划外
        /// </summary>
        public string DIsPlanSub
        {
            get
            {
                // A null PlanSubFlag displays as false.
                if (!__detail.IsPropertyNull("PlanSubFlag"))
                {
                    return _GetDisplayValue(__detail.IsPlanSub);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
        }

        /// <summary>
        /// 默认提前期
        /// </summary>
        public string DDeliverDays
        {
            get
            {
                if (!__detail.IsPropertyNull("DeliveryDays"))
                {
                    return __detail.DeliveryDays.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 计量单位代码
        /// </summary>
        public string DOpUnitCode
        {
            get
            {
                // Both the unit code and the unit name check "AuxUnitCode" for null, then read
                // OpUnitCode and ComMetricUnit.UnitName.
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.OpUnitCode.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 计量单位
        /// </summary>
        public string DOpUnitName
        {
            get
            {
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.ComMetricUnit.UnitName.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 计量单位换算率
        /// </summary>
        public string DChangeRate
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    return __detail.ChangeRate.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion



        /// <summary>
        /// Returns the operation's user-defined item at the given index as text. The header builder
        /// calls it for indexes 22 to 37.
        /// </summary>
        public string GetUserDefinedItemProperty(int index)
        {
            return __detail.UserDefinedItem[index].ToString();
        }
        #endregion

        #region 框架方法
        /// <summary>
        /// 应用头headXmlSchema,并设置数据.
        /// </summary>
        /// <param name="schemaName">out 对应的xmlschema的名称.</param>
        /// <param name="dataXml">out xml数据.</param>
        /// <returns>bool</returns>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is fixed. With no operation loaded, empty data is returned with
            // true, so the header still binds.
            schemaName = "EC03002Detail";
            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator mainData = new XmlDataCreator();
            mainData.NewDataRow();
            mainData.AddData("DOpSeq", DOpSeq);
            mainData.AddData("DOpCode", DOpCode);
            mainData.AddData("DDescription", DDescription);
            mainData.AddData("DWcCode", DWcCode);
            mainData.AddData("DWcDescription", DWcDescription);
            mainData.AddData("DSubFlag", DSubFlag);
            mainData.AddData("DSVendorCode", DSVendorCode);
            mainData.AddData("DVenName", DVenName);
            mainData.AddData("DRltOptionFlag", DRltOptionFlag);
            mainData.AddData("DEffBegDate", DEffBegDate);
            mainData.AddData("DEffEndDate", DEffEndDate);
            mainData.AddData("DLtPercent", DLtPercent);
            mainData.AddData("DRemark", DRemark);
            mainData.AddData("DIsReport", DIsReport);
            mainData.AddData("DIsBF", DIsBF);
            mainData.AddData("DDeliverDays", DDeliverDays);
            mainData.AddData("DIsFee", DIsFee);
            mainData.AddData("DIsPlanSub", DIsPlanSub);
            mainData.AddData("DOpUnitCode", DOpUnitCode);
            mainData.AddData("DOpUnitName", DOpUnitName);
            mainData.AddData("DChangeRate", DChangeRate);
            // Adds 16 user-defined columns. For example, i = 22 adds "DDefine_22" with
            // UserDefinedItem[22], and the loop ends with "DDefine_37".
            for (int i = 22; i <= 37; i++)
            {
                mainData.AddData("DDefine_" + i.ToString(), GetUserDefinedItemProperty(i));
            }
            // Every row carries an empty editprop column alongside the data columns.
            mainData.AddData("editprop", "");
            mainData.EndDataRow();
            dataXml = mainData.PushData();
            return true;
        }

        /// <summary>
        /// 应用表体XmlSchema，并设置数据.
        /// </summary>
        /// <param name="schemaName">out 对应的xmlschema的名称.</param>
        /// <param name="dataXml">out xml数据.</param>
        /// <returns>bool</returns>	
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Returns empty data with true when no operation is loaded, matching the header
            // builder.
            schemaName = "EC03002_ResDetail";
            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator dataCreator = new XmlDataCreator();
            int resCount = __detail.PRoutingDRess.Count;
            for (int i = 0; i < resCount; i++)
            {
                // The accessors read the row at _CurrentDetailPropertyRow, so it must be set to i
                // before any AddData call for that row. If it were set later, the values would
                // come from the previous row.
                _CurrentDetailPropertyRow = i;
                dataCreator.NewDataRow();
                dataCreator.AddData("DResSeq", this.__detailDResSeq);
                dataCreator.AddData("DResCode", this.__detailDResCode);
                dataCreator.AddData("DResDescription", this.__detailDResDescription);
                dataCreator.AddData("DResActivity", this.__detailDResActivity);
                dataCreator.AddData("DBaseType", this.__detailDBaseType);
                dataCreator.AddData("DBaseQtyN", this.__detailDBaseQtyN);
                dataCreator.AddData("DBaseQtyD", this.__detailDBaseQtyD);
                dataCreator.AddData("DPlanFlag", this.__detailDPlanFlag);
                dataCreator.AddData("DResQty", this.__detailDResQty);
                dataCreator.AddData("DEfficiencyRate", this.__detailDEfficiencyRate);
                dataCreator.AddData("DFeeType", this.__detailDFeeType);
                dataCreator.AddData("DIsCrp", this.__detailDIsCrp);
                dataCreator.AddData("editprop", "");
                dataCreator.EndDataRow();
            }
            dataXml = dataCreator.PushData();
            return true;
        }
        #endregion

        /// <summary>
        /// 加载实体数据
        /// </summary>
        /// <param name="data">Hashtable 加载的工序序列表实体等基本数据</param>
        public override void InitEntryData(object data)
        {
            // Expects the keys "Type", "Row", "Detail" and "PRoutingEntity". A value of the wrong
            // type fails the cast, and a missing "Row" fails when unboxed to int.
            Hashtable ht = (Hashtable)data;
            __type = (string)ht["Type"];
            this.CurrentId = (int)ht["Row"];
            __detail = (PRoutingDetail)ht["Detail"];
            __prouting = (BasePRouting)ht["PRoutingEntity"];
            // The snapshot is taken before any edit, and QueryClose returns it as the entity data
            // set.
            __copyData = (PRoutingDs)__prouting.DataObject.Copy();
        }

        /// <summary>
        /// 外部是否必需注入实体才能打开该UIP
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Required means the form needs entry data through InitEntryData before it can
                // open.
                return EnumRequirmentOfEntryData.Required;
            }
        }

        #region IPageUpDown Members

        /// <summary>
        /// 首页记录
        /// </summary>
        public void LoadFirst()
        {
            // Returns at once when already on the first operation, leaving __detail unchanged.
            if (this.CurrentId == 0) return;

            this.CurrentId = 0;
            __detail = __prouting.PRouting.PRoutingDetails[this.CurrentId];

        }

        /// <summary>
        /// 下一条记录
        /// </summary>
        public void LoadNext()
        {
            // The last valid index is Count - 1. For example, with 3 operations, index 2 stays put
            // and index 1 moves to 2.
            int detailCount = __prouting.PRouting.PRoutingDetails.Count - 1;
            if (this.CurrentId >= detailCount) return;
            this.CurrentId += 1;
            __detail = __prouting.PRouting.PRoutingDetails[this.CurrentId];
        }

        /// <summary>
        /// 指定页记录
        /// </summary>
        /// <param name="Id">指定工序Id</param>
        public void LoadById(int Id)
        {
            int count = __prouting.PRouting.PRoutingDetails.Count;
            // Ids outside 0 to Count - 1 are ignored, and the current operation stays on screen.
            if (Id < 0 || Id >= count) return;
            this.CurrentId = Id;
            __detail = __prouting.PRouting.PRoutingDetails[this.CurrentId];

        }

        /// <summary>
        /// 前一页记录
        /// </summary>
        public void LoadPrev()
        {
            // At index 0 or below nothing moves. Otherwise the index drops by one and the earlier
            // operation is loaded.
            if (this.CurrentId <= 0) return;

            this.CurrentId -= 1;
            __detail = __prouting.PRouting.PRoutingDetails[this.CurrentId];

        }

        /// <summary>
        /// 尾页记录
        /// </summary>
        public void LoadLast()
        {
            // Jumps straight to index Count - 1, unless the form is already there.
            int detailCount = __prouting.PRouting.PRoutingDetails.Count - 1;
            if (this.CurrentId == detailCount) return;
            this.CurrentId = detailCount;
            __detail = __prouting.PRouting.PRoutingDetails[this.CurrentId];
        }
        #endregion

        #region IDataLoad Members

        /// <summary>
        /// 窗体关闭询问阶段
        /// </summary>
        /// <param name="isOk">确定或取消</param>
        /// <param name="data">数据</param>
        /// <returns>bool</returns>
        public override bool QueryClose(bool isOk, out object data)
        {
            // The data is filled before any check, so the caller receives the snapshot on every
            // return path, including a failed check.
            Hashtable table = new Hashtable();
            table["EntityDataSet"] = __copyData;
            data = table;

            if (isOk)
            {
                try
                {
                    // The check runs only when the user confirmed. A
                    // RowStructureIntegrityException turns into a false result, and other
                    // exceptions propagate.
                    __detail.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException)
                {
                    return false;
                }


            }



            return true;
        }

        /// <summary>
        /// The form is its own data loader, so IDataLoad calls land on the paging members below.
        /// </summary>
        public IDataLoad DataLoader
        {
            get { return this; }
        }

        #endregion

        #region IBillCommand Members

        public void New()
        {
        }

        public void Edit()
        {
            // Switches the bill to edit mode and does nothing else.
            _BillEditingMode = EnumBillEditingMode.Edit;


        }

        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer rowContainer = null;
            try
            {
                // A null __detail is reported as UFRunTimeException, with the original
                // NullReferenceException kept as its inner exception.
                rowContainer = this.__detail.PRoutingDRess;
            }
            catch (System.NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom ResQty entity object is null", ex);
            }
            rowContainer.Remove(row);
            // After the row is removed, the base class's sort bookkeeping is updated for the same
            // index so the grid stays aligned with PRoutingDRess.
            this._SynchroDataSortDelete(row);
        }

        public void Delete()
        {
        }

        public int Save()
        {
            // Result codes: -1 when no operation is loaded, 0 when the operation is blank (the
            // structure check is skipped), and 1 once CheckStructureIntegrity returns without
            // throwing.
            if (object.Equals(this.__detail, null)) return -1;
            try
            {
                if (__detail.IsBlank()) return 0;
                __detail.CheckStructureIntegrity();
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is wrapped; an integrity exception from the check
                // propagates to the caller unchanged.
                throw new UFRunTimeException("the bom entity object is null", ex);
            }
            return 1;
        }

        public virtual void Undo()
        {
        }

        #endregion

        #region IDataLoad 成员
        void IDataLoad.LoadById(object Id)
        {
            // Casts the object id to int, so a non-int argument throws InvalidCastException before
            // any paging happens.
            this.LoadById((int)Id);
        }

        public int CurrentId
        {
            get { return __currentId; }
            set { this.__currentId = value; }
        }
        /// <summary>
        /// The object form boxes and unboxes the int CurrentId, so a non-int assignment throws
        /// InvalidCastException.
        /// </summary>
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                this.CurrentId = (int)value;
            }
        }

        #endregion

        protected override int _DetailCount
        {
            get
            {
                // Row count the base class uses for the detail grid; it needs __detail to be
                // loaded.
                return __detail.PRoutingDRess.Count;
            }
        }

        private void GetWarning()
        {
            // Reads the warnings of the row at _CurrentDetailPropertyRow and pushes only the first
            // one, so several warnings from one edit show as a single message.
            if (__detail.PRoutingDRess[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
            {
                object[] warnnings = __detail.PRoutingDRess[_CurrentDetailPropertyRow].GetCheckWarnnings(true);
                this._PushWarnings(new System.Object[] { warnnings[0] });
            }
        }
    }
}
