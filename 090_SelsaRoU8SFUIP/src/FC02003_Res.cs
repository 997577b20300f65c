/*
 * Edits the resources attached to one operation of a manufacturing order's routing, as a
 * bill-style page. InitEntryData receives the routing entity, the index of the operation and the
 * order dataset, and it keeps a copy of the routing data before any edit. String properties
 * convert between the entity fields and page text: an empty string clears a field, and a null
 * field reads back as an empty string or a default display value. The paging and bill commands
 * move CurrentId through the routing's operation list and reload __detail from it. The two XML
 * methods write the operation as one head row and its resources as detail rows, stepping
 * _CurrentDetailPropertyRow through each resource row so that the private row properties read that
 * row.
 */
using System;
using System.Collections;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DP;
using DisplayEnum = SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// 生产工序资源
    /// </summary>
    public class FC02003_Res : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        //工艺路线实体
        private MoRouting __moRouting = null;
        //工序信息实体
        private MoRoutingDetail __detail = null;

        //复制的记录集对象(保存时用到的对象)
        private MoRoutingDs __copyData=null;
        //参照传入的制造订单数据集
        private DataSet __orderdata=null;

        /// <summary>
        /// Stays -1 until InitEntryData sets it from the "Row" entry. It is the index into
        /// __moRouting.MoRoutingDetails that every paging and bill command reads and moves.
        /// </summary>
        private int __currentId = -1;

        #region 生成数据实体。不成功或无数据失败抛出异常
        /// <summary>
        /// Passes "SFC" to the DPBill base. Every property below reads __detail, so InitEntryData
        /// has to run before any of them is used.
        /// </summary>
        public FC02003_Res()
            : base("SFC")
        {
        }
        /// <summary>
        /// 获取工序明细
        /// </summary>
        protected BusinessRowCollection _Details
        {
            get
            {
                // This is the resource row collection of the loaded operation. It throws
                // NullReferenceException when __detail is null, which DeleteDetail catches and
                // wraps.
                return __detail.MoRoutingDRess;
            }
        }
        #endregion

        #region 工序明细属性
        public string DOpSeq
        {
            get 
            {
                // A null OpSeq reads as an empty string. The setter turns an empty string back
                // into null, so the two stay symmetric.
                string value = "";
                if (!__detail.IsPropertyNull("OpSeq"))
                {
                    value = __detail.OpSeq.ToString();
                }
                return value;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("OpSeq");
                }
                else
                {
                    __detail.OpSeq = value;
                }
            }
        }
        public string DOpCode
        {
            get
            {
                // Both code and description come from the linked Operation entity, gated on
                // OperationId being set. With no operation both read empty, and neither has a
                // setter.
                if (!__detail.IsPropertyNull("OperationId"))
                {
                    return __detail.Operation.OpCode;
                }
                else
                {
                    return "";
                }
            }
        }
        public string DOpDescription
        {
            get
            {
                if (!__detail.IsPropertyNull("OperationId"))
                {
                    return __detail.Operation.Description;
                }
                else
                {
                    return "";
                }
            }
        }
        public string DDescription
        {
            get
            {
                if (!__detail.IsPropertyNull("Description"))
                {
                    return __detail.Description;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Description");
                }
                else
                {
                    __detail.Description = value;
                }
            }
        }
        public string DWcCode
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WorkCenter.WcCode;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // The conversion from code to id is left to SetWcId. The WcId value it stores is
                // later passed to SetResId and to the CRP flag lookup for resources.
                __detail.SetWcId(value);
            }
        }
        int WcId
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WcId;
                }
                else
                {
                    // Returns -1 for "no work center". That sentinel then goes to SetResId and
                    // BFOperation_GetCrpFlagByWcIdResId.
                    return -1;
                }
            }
        }
        public string DWcDescription
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WorkCenter.Description;
                }
                else
                {
                    return "";
                }
            }
        }
        public string DSubFlag
        {
            get
            {
                if (!__detail.IsPropertyNull("SubFlag"))
                {
                    return _GetDisplayValue(__detail.SubFlag);
                }
                else
                {
                    // A null SubFlag is shown as the display text for false, so the page always
                    // gets a value.
                    return _GetDisplayValue(false);
                }
            }
            set
            {
                // The display text is turned back into a bool by _GetBoolValue. DSVendorCode's
                // setter reads this flag, so SubFlag must be set before the vendor code.
                __detail.SubFlag = _GetBoolValue(value);
            }
        }
        public string DSVendorCode
        {
            get
            {
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    return __detail.SVendorCode;
                }
                else
                {
                    return "";
                }
            }
            set {
                // The vendor code is kept only when SubFlag is true. An empty value or a false
                // flag nulls SVendorCode, and the early return skips the assignment.
                if (value.Equals("") || !__detail.SubFlag)
                {
                    __detail.SetPropertyNull("SVendorCode");
                    return;
                }

                __detail.SVendorCode = value;
            }
        }
        public string DVenName
        {
            get
            {
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    // The vendor name is read through the Vendor entity but gated on SVendorCode,
                    // so clearing the code also blanks the name.
                    return __detail.Vendor.VenName;
                }
                else
                {
                    return "";
                }
            }
        }
        public string DStartDate
        {
            get
            {
                if (!__detail.IsPropertyNull("StartDate"))
                {
                    return __detail.StartDate.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Any string that Utils.IsDateTimeString rejects leaves StartDate unchanged, with
                // no error raised.
                if (!Utils.IsDateTimeString(value)) //判断输入的字符串是否是Date型
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("StartDate");
                }
                else
                {
                    // Convert.ToDateTime parses with the current culture. The getter shows only
                    // the short date form, so a time part is not shown back on the page.
                    __detail.StartDate = Convert.ToDateTime(value);
                }
            }
        }
        public string DDueDate
        {
            get
            {
                if (!__detail.IsPropertyNull("DueDate"))
                {
                    return __detail.DueDate.ToShortDateString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                // Uses the same validation rule as DStartDate: a rejected string leaves DueDate as
                // it was.
                if (!Utils.IsDateTimeString(value)) //判断输入的字符串是否是Date型
                {
                    return;
                }
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("DueDate");
                }
                else
                {
                    __detail.DueDate = Convert.ToDateTime(value);
                }
            }
        }
        public string DQualifiedQty
        {
            get
            {
                if (!__detail.IsPropertyNull("QualifiedQty"))
                {
                    return __detail.QualifiedQty.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("QualifiedQty");
                }
                else {
                    // Convert.ToDecimal throws FormatException on non-numeric text. Only an empty
                    // string is treated as a clear.
                    __detail.QualifiedQty = Convert.ToDecimal(value);
                }
            }
        }
        public string DLtRate
        {
            get
            {
                if (!__detail.IsPropertyNull("LtRate"))
                {
                    return __detail.LtRate.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("LtRate");
                }
                else {
                    // LtRate follows the same empty-to-null and decimal-parse rule as
                    // QualifiedQty.
                    __detail.LtRate = Convert.ToDecimal(value);
                }
            }
        }
        public string DRemark
        {
            get
            {
                if (!__detail.IsPropertyNull("Remark"))
                {
                    return __detail.Remark;
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.SetPropertyNull("Remark");
                }
                else
                {
                    __detail.Remark = value;
                }
            }
        }
        public string DIsReport
        {
            get
            {
                if (!__detail.IsPropertyNull("ReportFlag"))
                {
                    // The null check looks at the "ReportFlag" field but the value comes from
                    // IsReportPoint. When the field is null the display defaults to true.
                    return _GetDisplayValue(__detail.IsReportPoint);
                }
                else
                {
                    return _GetDisplayValue(true);
                }
            }
        }
        public string DIsBF
        {
            get 
            {
                if (!__detail.IsPropertyNull("BFFlag"))
                {
                    // A null BFFlag is shown as false.
                    return _GetDisplayValue(__detail.IsBF);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
        }
        public string DIsFee
        {
            get
            {
                if (!__detail.IsPropertyNull("FeeFlag"))
                {
                    // A null FeeFlag is shown as true, the same default as DIsReport.
                    return _GetDisplayValue(__detail.IsFee);
                }
                else
                {
                    return _GetDisplayValue(true);
                }
            }
        }
        public string DIsPlanSub
        {
            get
            {
                if (!__detail.IsPropertyNull("PlanSubFlag"))
                {
                    // A null PlanSubFlag is shown as false.
                    return _GetDisplayValue(__detail.IsPlanSub);
                }
                else
                {
                    return _GetDisplayValue(false);
                }
            }
        }
        public string DDeliverDays
        {
            get
            {
                if (!__detail.IsPropertyNull("DeliveryDays"))
                {
                    // Read-only; the page gets the delivery days as text, or an empty string when
                    // null.
                    return __detail.DeliveryDays.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        public string DOpUnitCode
        {
            get
            {
                // Both unit properties are gated on the "AuxUnitCode" field. DOpUnitCode returns
                // OpUnitCode, and DOpUnitName reads ComMetricUnit.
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
        public string DChangeRate
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))                
                {
                    // ChangeRate is read-only here. DAuxMoQty divides by it.
                    return __detail.ChangeRate.ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        public string MoQty
        {
            get
            {
                // Takes Qty from the first row of the first table of the order dataset passed in
                // through InitEntryData. Without order data it reports "0".
                if (__orderdata != null)
                {
                    return Convert.ToString(__orderdata.Tables[0].Rows[0]["Qty"]);
                }
                else
                {
                    return "0";
                }
            }
        }
        private string DAuxMoQty
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))                
                {
                    // The auxiliary quantity is the order quantity divided by ChangeRate. For
                    // example, a MoQty of 100 with a ChangeRate of 4 gives "25". With no order
                    // data MoQty is "0", so the result is "0".
                    return (Convert.ToDecimal(this.MoQty) / __detail.ChangeRate).ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion

        #region 工序用户自定义项
        public string GetUserDefinedItemProperty(int index)
        {
            // Returns the user-defined item at the given position as text. The head XML reads
            // positions 22 through 37.
            return __detail.UserDefinedItem[index].ToString();
        }
        public void SetUserDefinedItemProperty(int index, string val)
        {
            __detail.UserDefinedItem[index] = val;
        }
        #endregion

        #region 工序资源实体
        /// <summary>
        /// 获取工序资源明细个数
        /// </summary>
        protected override int _DetailCount
        {
            get
            {
                // Counts the resource rows of the loaded operation, not the operations of the
                // routing.
                return __detail.MoRoutingDRess.Count;
            }
        }
        private string __detailDResSeq
        {
            get
            {
                // Every private row property below reads the resource at
                // _CurrentDetailPropertyRow. The caller sets that index first, as
                // _ApplyDetailXmlSchemaAndData does for each row.
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!__resource.IsPropertyNull("ResSeq"))
                {
                    value = __resource.ResSeq.ToString();
                }
                return value;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResSeq");

                }
                else {
                    // ResSeq is stored as an int, so non-integer text makes Convert.ToInt32 throw.
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].ResSeq = Convert.ToInt32(value);
                }
            }
        }
        private string __detailDResCode
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                // The resource code and description are shown only when BASBEValidater accepts the
                // linked Resource. Otherwise both read empty.
                if (BASBEValidater.IsValidResouce(__resource.Resource))
                {
                    value = __resource.Resource.ResCode;
                }
                return value;
            }
            set
            {

                if (!value.Equals(""))
                {
                    // The resource is resolved with the current operation's WcId, which is -1 when
                    // no work center is set. After the change, GetWarning pushes the row's first
                    // check warning, if there is one.
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetResId(value, WcId);
                }
                else
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResId");
                }
                GetWarning();
            }
        }
        private int __detailDResId
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                if (!__resource.IsPropertyNull("ResId"))
                {
                    // Returns -1 for "no resource", which the CRP flag lookup receives as is.
                    return __resource.ResId;
                }
                else
                {
                    return -1;
                }
            }
        }
        private string __detailDResDescription
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (BASBEValidater.IsValidResouce(__resource.Resource))
                {
                    value = __resource.Resource.Description;
                }
                return value;
            }
        }
        private string __detailDResActivity
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!__resource.IsPropertyNull("ResActivity"))
                {
                    value = __resource.ResActivity;
                }
                return value;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResActivity");
                }
                else {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].ResActivity = value;
                }
            }
        }
        private string __detailDBaseType
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!__resource.IsPropertyNull("BaseType"))
                {
                    // A null BaseType reads as an empty string, not as a default enum display.
                    value = _GetDisplayValue(__resource.BaseType);
                }
                return value;
            }
            set
            {
                // The display text is mapped back to the enum value through the EnumBaseType
                // display table. The change can raise a check warning, which GetWarning then
                // pushes.
                int val = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumBaseType, value);
                __detail.MoRoutingDRess[_CurrentDetailPropertyRow].BaseType = (EnumBaseType)val;

                GetWarning();    
            }
        }
        private string __detailDWorkHour
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!__resource.IsPropertyNull("WorkHour"))
                {
                    value = __resource.WorkHour.ToString();
                }
                return value;
            }
            set
            {
                if (value.Equals(""))
                {
                    // Unlike most setters here, an empty string stores 0 rather than null, so
                    // WorkHour never goes back to null from this path.
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].WorkHour = 0;
                }
                else
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].WorkHour = Convert.ToDecimal(value);
                }
            }
        }
        private string __detailDPlanFlag
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                // EachHeel is both the default shown for a null PlanFlag and the value stored when
                // the page sends an empty string.
                string value = _GetDisplayValue(EnumPlanFlag.EachHeel);
                if (!__resource.IsPropertyNull("PlanFlag"))
                {
                    value = _GetDisplayValue(__resource.PlanFlag);
                }
                return value;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = EnumPlanFlag.EachHeel;
                }
                else
                {
                    int v = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumPlanFlag, value);
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = (EnumPlanFlag)v;
                }
            }
        }
        private string __detailDResQty
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                if (!__resource.IsPropertyNull("ResQty"))
                {
                    value = __resource.ResQty.ToString();
                }
                return value;
            }
            set {
                // Any non-empty text is parsed as a decimal. Only the empty string clears ResQty.
                if (value.Length > 0)
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].ResQty = Convert.ToDecimal(value);
                }
                else
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResQty");
                }
            }
        }
        private string __detailDEfficiencyRate
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                string value = "";
                // The null check uses the "EffRate" field name, while the value is read and
                // written through EfficiencyRate.
                if (!__resource.IsPropertyNull("EffRate"))
                {
                    value = __resource.EfficiencyRate.ToString();
                }
                return value;
            }
            set
            {
                if (value.Length > 0)
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].EfficiencyRate = Convert.ToDecimal(value);
                }
                else
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("EffRate");
                }
            }
        }
        private string __detailDFeeType
        {
            get
            {
                MoRoutingDRes __resource = __detail.MoRoutingDRess[_CurrentDetailPropertyRow];
                // There is no null check, so the entity's FeeType value is always shown. An empty
                // input stores ByRes.
                return _GetDisplayValue(__resource.FeeType);
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].FeeType = EnumFeeType.ByRes;
                }
                else
                {
                    int v = _GetEnumValueFromDisplayValue(DisplayEnum.EnumDisplayType.EnumFeeType, value);
                    __detail.MoRoutingDRess[_CurrentDetailPropertyRow].FeeType = (EnumFeeType)v;
                }
            }
        }
        private string __detailDIsCrp
        {
            get
            {

                // The CRP flag is looked up by work center id and resource id, either of which may
                // be -1. The result is sent to the page as "1" or "0".
                bool result = SFExecutor.BFOperation_GetCrpFlagByWcIdResId(WcId, __detailDResId, this);

                if (!result)
                {
                    return "0";
                }
                else
                { 
                    return "1";
                }                 
            }
        }
        #endregion
        #region 警告处理
        /// <summary>
        /// 获取警告
        /// </summary>
        private void GetWarning()
        {
            // Only the first warning from GetCheckWarnnings(true) is pushed, together with an
            // empty resource array. With no warnings, nothing is pushed.
            if (__detail.MoRoutingDRess[_CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
            {

                object obj = (__detail.MoRoutingDRess[_CurrentDetailPropertyRow].GetCheckWarnnings(true))[0];
                _PushWarnings(new object[] { obj }, new CResource[0]);
            }

        }
        #endregion

        #region IDataEntryLoad
        public override void InitEntryData(object data)
        {
            // The caller passes a Hashtable with the keys "MoRoutingEntity", "Row" and
            // "OrderData". A missing key or a wrong type fails at the cast.
            Hashtable objs = (Hashtable)data;

            __moRouting = (SF.BE.MoRouting)objs["MoRoutingEntity"];
            // The copy is taken before __detail is loaded or edited. It is the dataset that
            // QueryClose hands back under "EntityDataSet".
            __copyData = (MoRoutingDs)__moRouting.DataObject.Copy();            
            CurrentId = (int)objs["Row"];
            // Only after this step can the operation properties and XML methods run, since they
            // all read __detail.
            __detail = __moRouting.MoRoutingDetails[CurrentId];
            __orderdata = (DataSet)objs["OrderData"];
        }


        public override bool QueryClose(bool isOk, out object data)
        {
            // The copied dataset is returned whether the page is closed with OK or not.
            Hashtable objs = new Hashtable();
            objs.Add("EntityDataSet", __copyData);
            data = objs;
            if (isOk && __detail != null)
            {
                try
                {
                    // On OK, a failed structure check on the resource rows gives false. Any
                    // exception other than RowStructureIntegrityException propagates.
                    __detail.MoRoutingDRess.CheckStructureIntegrity();
                }
                catch (SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException)
                {
                    //如果需要明细信息时-必须录入明细
                    return false;
                }
            }
            return true;
        }
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Reports that the page needs both the routing master and its operation details as
                // entry data.
                return SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData.NeedMasterAndDetailData;
            }
        }
        #endregion

        #region IPageUpDown 成员

        public void LoadFirst()
        {
            // Throws UFNoDataException when already on the first operation. It does not stay put
            // silently.
            if (CurrentId == 0)
            {
                //已第一条记录，没有上一条记录
                throw new UFNoDataException();
            }

            CurrentId = 0;

            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        public void LoadNext()
        {
            // With 5 operations the last index is 4, so LoadNext at CurrentId 4 throws. At 3 it
            // moves to 4 and reloads __detail.
            if (CurrentId >= __moRouting.MoRoutingDetails.Count - 1)
            {
                //已最后一条记录，没有下一条记录
                throw new UFNoDataException();
            }
            CurrentId++;
            __detail = __moRouting.MoRoutingDetails[CurrentId];

        }

        public void LoadById(int Id)
        {
            // Indices outside 0 to Count-1 throw UFNoDataException before CurrentId or __detail
            // changes.
            if (Id < 0 || Id >= __moRouting.MoRoutingDetails.Count)
            {
                throw new UFNoDataException();
            }
            CurrentId = Id;
            __detail = __moRouting.MoRoutingDetails[CurrentId];


        }

        public void LoadPrev()
        {
            // Going back from index 0, or from the initial -1, throws instead of moving.
            if (CurrentId <= 0)
            {
                //已为第一条记录，没有上一条记录
                throw new UFNoDataException();
            }
            CurrentId--;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        public void LoadLast()
        {
            // Like LoadFirst, this throws when already on the target row. With 5 operations and
            // CurrentId 4, LoadLast throws.
            if (CurrentId == __moRouting.MoRoutingDetails.Count - 1)
            {
                //已最后一条记录，没有下一条记录
                throw new UFNoDataException();
            }

            CurrentId = __moRouting.MoRoutingDetails.Count - 1;
            __detail = __moRouting.MoRoutingDetails[CurrentId];
        }

        public IDataLoad DataLoader
        {
            // The page acts as its own IDataLoad.
            get { return this; }
        }

        #endregion

        #region IBillCommand 成员

        public void New()
        {
            // When an operation is loaded, the index moves to Count, one past the last existing
            // index, before the detail is read there. When __detail is null, the current index is
            // reused.
            if (!object.Equals(__detail, null))
            {
                CurrentId = __moRouting.MoRoutingDetails.Count;                
            }
            __detail = __moRouting.MoRoutingDetails[CurrentId];

        }

        public void Edit()
        {
            // Editing only switches the base bill mode to HeadOrBodyChanged. Entity changes
            // already happen in the property setters.
            _BillEditingMode =  EnumBillEditingMode.HeadOrBodyChanged;
        }

        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer boms = null;
            try
            {
                // Reading _Details with no operation loaded raises NullReferenceException, which
                // is rethrown as UFRunTimeException.
                boms = _Details;
            }
            catch (NullReferenceException exp)
            {
                throw new UFRunTimeException("Some bom MOrderDetail entity object is null", exp);
            }

            // After the resource row is removed, the same row index goes to
            // _SynchroDataSortDelete.
            boms.Remove(row);
            _SynchroDataSortDelete(row);
        }
        public void Delete()
        {
            IBusinessRowItemContainer boms = null;
            try
            {
                boms = __moRouting.MoRoutingDetails;
            }
            catch (NullReferenceException exp)
            {
                throw new UFRunTimeException("Some bom entity object is null", exp);
            }

            // Removes the operation at CurrentId from the routing and leaves __detail null. Save
            // then returns -1, and both XML methods produce empty data until another operation is
            // loaded.
            boms.Remove(CurrentId);
            __detail = null;
        }

        public int Save()
        {
            //没有工序资源明细
            if (object.Equals(__detail, null))
            {
                // Save returns -1 when no operation is loaded, 0 when the operation is blank, and
                // 1 once the structure check passes.
                return -1;
            }
            try
            {
                if (__detail.IsBlank())
                    return 0;
                // Blank operations skip the structure check. Exceptions from
                // CheckStructureIntegrity itself, other than NullReferenceException, reach the
                // caller.
                __detail.CheckStructureIntegrity();
            }
            catch (NullReferenceException exp)
            {
                throw new UFRunTimeException("the bom entity object is null", exp);
            }

            return 1;
        }

        public virtual void Undo()
        {
        }

        #endregion

        #region IDataLoad 成员

        public int CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                __currentId = value;
            }
        }

        object IDataLoad.CurrentId
        {

            get
            {
                return CurrentId;
            }
            set
            {
                // A boxed value that is not an int throws InvalidCastException here and in
                // LoadById.
                CurrentId = (int)value;
            }
        }

        void IDataLoad.LoadById(object Id)
        {
            // Unboxes the id and applies the same range check as the typed LoadById.
            LoadById((int)Id);
        }

        #endregion

        #region xml数据加载
        /// <summary>
        /// 获取表头Xml数据
        /// </summary>
        /// <param name="schemaName"></param>
        /// <param name="dataXml"></param>
        /// <returns>成功或失败</returns>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The schema name is assigned before the null check, so the out parameter is set on
            // every path. Without an operation, the method returns empty data and true.
            schemaName = "SF02003Detail";

            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();
            creator.NewDataRow();

            creator.AddData("DOpSeq", this.DOpSeq);
            creator.AddData("DOpCode", this.DOpCode);
            creator.AddData("DOpDescription", this.DDescription);
            creator.AddData("DWcCode", this.DWcCode);
            creator.AddData("DWcDescription", this.DWcDescription);
            creator.AddData("DSubFlag", this.DSubFlag);
            creator.AddData("DSVendorCode", this.DSVendorCode);
            creator.AddData("DVenName", this.DVenName);
            creator.AddData("DStartDate", this.DStartDate);
            creator.AddData("DDueDate", this.DDueDate);
            creator.AddData("DQualifiedQty", this.DQualifiedQty);
            creator.AddData("DLtRate", this.DLtRate);
            creator.AddData("DRemark", this.DRemark);
            creator.AddData("DIsReport", this.DIsReport);
            creator.AddData("DIsBF", this.DIsBF);
            creator.AddData("DDeliverDays", this.DDeliverDays);
            creator.AddData("DIsFee", this.DIsFee);
            creator.AddData("DIsPlanSub", this.DIsPlanSub);
            creator.AddData("DOpUnitCode", this.DOpUnitCode);
            creator.AddData("DOpUnitName", this.DOpUnitName);
            creator.AddData("DChangeRate", this.DChangeRate);


            creator.AddData("DAuxMoQty", this.DAuxMoQty);
            // Adds 16 user-defined fields, DDefine_22 through DDefine_37, taken from the same
            // positions in UserDefinedItem.
            for (int i = 22; i <= 37; i++)
            {
                creator.AddData("DDefine_" + i, this.GetUserDefinedItemProperty(i));
            }

            // Each head row ends with an empty "editprop" value before the row is closed.
            creator.AddData("editprop", "");

            creator.EndDataRow();

            dataXml = creator.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Uses the same null handling as the head method: the schema name is always set, and
            // with no operation the data is empty.
            schemaName = "SF02003_ResDetail";
            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();
            int rowCount = __detail.MoRoutingDRess.Count;
            for (int i = 0; i < rowCount; i++)
            {
                // Setting the shared row index first is what makes each private __detailD property
                // read resource i. Afterwards it is left on the last row.
                this._CurrentDetailPropertyRow = i;
                creator.NewDataRow();

                creator.AddData("DResSeq", this.__detailDResSeq);
                creator.AddData("DResCode", this.__detailDResCode);
                creator.AddData("DResDescription", this.__detailDResDescription);
                creator.AddData("DResActivity", this.__detailDResActivity);
                creator.AddData("DBaseType", this.__detailDBaseType);
                creator.AddData("DWorkHour", this.__detailDWorkHour);
                creator.AddData("DPlanFlag", this.__detailDPlanFlag);
                creator.AddData("DResQty", this.__detailDResQty);
                creator.AddData("DEfficiencyRate", this.__detailDEfficiencyRate);
                creator.AddData("DFeeType", this.__detailDFeeType);
                // Each row triggers a CRP flag lookup through SFExecutor, so building the XML
                // makes one call per resource row.
                creator.AddData("DIsCrp", this.__detailDIsCrp);


                creator.AddData("editprop", "");
                creator.EndDataRow();
            }
            // All rows are collected before a single PushData, and the method always reports
            // success.
            dataXml = creator.PushData();
            return true;
        }

        #endregion
    }
}
