/*
 * Edits one routing operation row and the resource rows under it, turning both into XML for
 * display and writing edited resource values back into the entity. InitEntryData must run first:
 * it takes the routing entity and a row index from a Hashtable, keeps a copy of the dataset and
 * selects the current detail. The public D* properties format fields of that detail for the head
 * XML. The private __detailD* properties read and write the resource row at
 * _CurrentDetailPropertyRow, which the detail XML builder sets before each row. The navigation
 * methods move CurrentId and reselect __detail; QueryClose hands back the copy and checks row
 * integrity when the user confirms.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.Exceptions;
namespace SelsaRo.U8.SF.UIP
{
    public class FC01006_Res : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// Read again on every access, so it follows __detail through navigation; it throws
        /// NullReferenceException while __detail is null, which DeleteDetail catches and wraps.
        /// </summary>
        protected BusinessRowCollection _Details { get { return __detail.PRoutingDRess; } }
        /// <summary>
        /// Its PRouting.PRoutingDetails list is what CurrentId indexes in InitEntryData and in
        /// every Load method.
        /// </summary>
        private PRoutingEntity __PRoutingEntity;
        /// <summary>
        /// The detail row being shown; Delete sets it to null, and Save, QueryClose and both XML
        /// builders check for that before using it.
        /// </summary>
        private PRoutingDetail __detail;
        /// <summary>
        /// Taken in InitEntryData before any edit and returned by QueryClose under "EntityDataSet",
        /// whether the dialog closes with OK or not.
        /// </summary>
        private PRoutingDs __copyData;
        /// <summary>
        /// The string goes unchanged to DPBill and nothing else is set, so __detail stays null
        /// until InitEntryData runs, and any property that reads it before then throws
        /// NullReferenceException.
        /// </summary>
        public FC01006_Res()
            : base("SFC")
        { }

        /// <summary>
        /// Like most head properties below, a null field gives an empty string rather than an
        /// exception, so every head XML column always gets a value.
        /// </summary>
        public string DOpSeq
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("OpSeq"))
                {
                    s = __detail.OpSeq.ToString();
                }
                return s;
            }
        }

        public string DOpCode
        {
            get
            {
                // The null check is on OperationId, but the code comes through the Operation
                // navigation object.
                if (!__detail.IsPropertyNull("OperationId"))
                {
                    return __detail.Operation.OpCode;
                }
                return "";
            }
        }

        public string DDescription
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("Description"))
                {
                    s = __detail.Description;
                }
                return s;
            }
        }

        public string DWcCode
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("WcId"))
                {
                    s = __detail.WorkCenter.WcCode;
                }
                return s;
            }
        }
        /// <summary>
        /// -1 stands for "no work center" and is passed as is to SetResId and to the CRP flag
        /// lookup.
        /// </summary>
        private int DWcId
        {
            get
            {
                if (!__detail.IsPropertyNull("WcId"))
                {
                    return __detail.WcId;
                }
                return -1;
            }
        }
        public string DWcDescription
        {
            get
            {
                string s = "";

                if (!__detail.IsPropertyNull("WcId"))
                {
                    s = __detail.WorkCenter.Description;
                }
                return s;
            }
        }

        /// <summary>
        /// A null SubFlag is shown as the display text of false, so the column never comes out
        /// empty.
        /// </summary>
        public string DSubFlag
        {
            get
            {
                if (!__detail.IsPropertyNull("SubFlag"))
                {
                    return _GetDisplayValue(__detail.SubFlag);
                }
                return _GetDisplayValue(false);
            }
        }

        public string DSVendorCode
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    s = __detail.SVendorCode;
                }
                return s;
            }
        }

        public string DVenName
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("SVendorCode"))
                {
                    s = __detail.Vendor.VenName;
                }
                return s;
            }
        }

        public string DRltOptionFlag
        {
            get
            {
                if (!__detail.IsPropertyNull("RltOptionFlag"))
                {
                    return  _GetDisplayValue(__detail.RltOptionFlag);
                }
                return _GetDisplayValue(false);
            }
        }

        public string DEffBegDate
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("EffBegDate"))
                {
                    s = __detail.EffBegDate.ToShortDateString();
                }
                return s;
            }
        }

        public string DEffEndDate
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("EffEndDate"))
                {
                    s = __detail.EffEndDate.ToShortDateString();
                }
                return s;
            }
        }

        public string DLtPercent
        {
            get
            {
                string s = "";

                if (!__detail.IsPropertyNull("LtPercent"))
                {
                    s = __detail.LtPercent.ToString();
                }
                return s;
            }
        }

        /// <summary>
        /// The null check is on ReportFlag while the value comes from IsReportPoint; unlike DIsBF,
        /// a null shows the display text of true.
        /// </summary>
        public string DIsReport
        {
            get
            {
                if (!__detail.IsPropertyNull("ReportFlag"))
                {
                    return _GetDisplayValue(__detail.IsReportPoint);
                }
                return _GetDisplayValue(true);
            }
        }

        public string DIsBF
        {
            get
            {
                if (!__detail.IsPropertyNull("BFFlag"))
                {
                    return _GetDisplayValue(__detail.IsBF);
                }
                return _GetDisplayValue(false);
            }
        }

        public string DIsFee
        {
            get
            {
                // A null FeeFlag also shows as true, matching DIsReport and not the false default
                // of DIsBF and DIsPlanSub.
                if (!__detail.IsPropertyNull("FeeFlag"))
                {
                    return _GetDisplayValue(__detail.IsFee);
                }
                return _GetDisplayValue(true);
            
            }
        }

        public string DIsPlanSub
        {
            get
            {
                if (!__detail.IsPropertyNull("PlanSubFlag"))
                {
                    return _GetDisplayValue(__detail.IsPlanSub);
                }
                return _GetDisplayValue(false);

           
            }
        }

        public string DDeliverDays
        {
            get
            {
                if (!__detail.IsPropertyNull("DeliveryDays"))
                {
                    return __detail.DeliveryDays.ToString();
                }
                return "";
            }
        }

        public string DOpUnitCode
        {
            get
            {
                // Both unit properties are guarded by the AuxUnitCode null check, while
                // DOpUnitCode reads OpUnitCode and DOpUnitName goes through ComMetricUnit.
                if (!__detail.IsPropertyNull("AuxUnitCode"))
                {
                    return __detail.OpUnitCode.ToString();
                }
                return "";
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
                return "";
            }
        }

        public string DChangeRate
        {
            get
            {
                if (!__detail.IsPropertyNull("ChangeRate"))
                {
                    return __detail.ChangeRate.ToString();
                }
                return "";
            }
        }

        public string DRemark
        {
            get
            {
                string s = "";
                if (!__detail.IsPropertyNull("Remark"))
                {
                    s = __detail.Remark;
                }
                return s;
            }
        }
        /// <summary>
        /// The index goes straight to UserDefinedItem with no range check; the head XML builder
        /// calls it with 22 through 37.
        /// </summary>
        public string GetUserDefinedItemProperty(int index)
        {
            return __detail.UserDefinedItem[index].ToString();
        }
        #region 把请求的数据转化为XML格式
        protected override int _DetailCount
        {
            get
            {
                // Counts the resource rows of the current detail, not the routing details, and
                // throws while __detail is null.
                return __detail.PRoutingDRess.Count;
            }
        }

        private string __detailDResSeq
        {
            get
            {
                // Every __detailD* accessor works on the row at _CurrentDetailPropertyRow, so that
                // index must be set first, as _ApplyDetailXmlSchemaAndData does for each row.
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (!res.IsPropertyNull("ResSeq"))
                {
                    s = res.ResSeq.ToString();
                }
                return s; 
            }
            set
            {
                // An empty value leaves ResSeq unchanged; text that is not a whole number makes
                // Convert.ToInt32 throw FormatException, or OverflowException when it is out of
                // range.
                if (value.Length > 0)
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResSeq = System.Convert.ToInt32(value);
                }
            }
        }



        private string __detailDResCode
        {
            get
            {
                //单据提交时请检查，Entity的合法性
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                // The code is shown only when the validator accepts the Resource object; otherwise
                // the column is empty.
                if (BASBEValidater.IsValidResouce(res.Resource))
                {
                    s = res.Resource.ResCode;
                }
                return s;
            }
            set
            {
                if (value.Length > 0)
                {
                    // SetResId gets the entered code and the work center from DWcId, which is -1
                    // when the operation has no work center.
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetResId(value, DWcId);
                }

                // Runs even when the value was empty, so warnings already on the row are pushed
                // again.
                GetWarning();
            }
        }

        private int __detailDResId
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                // -1 means no resource and is passed to the CRP flag lookup as is.
                if (!res.IsPropertyNull("ResId"))
                {
                    return res.ResId;
                }
                return -1;
            }
        }
        private string __detailDResDescription
        {
            get
            {
                //单据提交时请检查，Entity的合法性
                PRoutingDRes Res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (BASBEValidater.IsValidResouce(Res.Resource))
                {
                    s = Res.Resource.Description; ;
                }
                return s; ;
            }
        }

        private string __detailDResActivity
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (!res.IsPropertyNull("ResActivity"))
                {
                    s = res.ResActivity;
                }
                return s; 
            }
            set
            {
                if (value.Length > 0)
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResActivity = value;
                    return;
                }
                // Clearing the text sets ResActivity to null instead of storing an empty string,
                // so the getter shows it as empty again.
                __detail.PRoutingDRess[_CurrentDetailPropertyRow].SetPropertyNull("ResActivity");
            }
        }

        private string __detailDBaseType
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (!res.IsPropertyNull("BaseType"))
                {
                    s = this._GetDisplayValue(res.BaseType);
                }
                return s; ;
            }
            set
            {
                // The display text is mapped back to the enum's integer and cast; warnings raised
                // by the change are then pushed through GetWarning.
                int i = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumBaseType, value);
                __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseType = (EnumBaseType)i;
                GetWarning();
            }
        }

        private string __detailDBaseQtyN
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (!res.IsPropertyNull("BaseQtyN"))
                {
                    s = res.BaseQtyN.ToString();
                }
                return s; ;
            }
            set
            {
                // Like BaseQtyD below, an empty value keeps the old quantity; only non-empty text
                // is converted with Convert.ToDecimal.
                if (value.Length > 0)
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseQtyN = System.Convert.ToDecimal(value);
                }
            }
        }

        private string __detailDBaseQtyD
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (!res.IsPropertyNull("BaseQtyD"))
                {
                    s = res.BaseQtyD.ToString();
                }
                return s; ;
            }
            set
            {
                if (value.Length > 0)
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].BaseQtyD = System.Convert.ToDecimal(value);
                }
            }
        }

        private string __detailDPlanFlag
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                // A null PlanFlag is shown as FNearPlan, and the setter stores FNearPlan for empty
                // text, so what is shown and what is stored agree.
                string s = _GetDisplayValue(EnumPlanFlag.FNearPlan);
                if (!res.IsPropertyNull("PlanFlag"))
                {
                    s = this._GetDisplayValue(res.PlanFlag);
                }
                return s; ;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = EnumPlanFlag.FNearPlan;
                    return;
                }

                int i = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumPlanFlag, value);
                __detail.PRoutingDRess[_CurrentDetailPropertyRow].PlanFlag = (EnumPlanFlag)i;
            }
        }

        private string __detailDResQty
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                if (!res.IsPropertyNull("ResQty"))
                {
                    s = res.ResQty.ToString();
                }
                return s; ;
            }
            set
            {
                // Unlike the base quantities, empty text stores 0 rather than keeping the old
                // value.
                if (value.Length > 0)
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResQty = System.Convert.ToDecimal(value);
                    return;
                }
                __detail.PRoutingDRess[_CurrentDetailPropertyRow].ResQty = 0;
            }
        }

        private string __detailDEfficiencyRate
        {
            get
            {
                PRoutingDRes res = __detail.PRoutingDRess[_CurrentDetailPropertyRow];
                string s = "";
                // The null check uses the name "EffRate" while the value is read from
                // EfficiencyRate.
                if (!res.IsPropertyNull("EffRate"))
                {
                    s = res.EfficiencyRate.ToString();
                }
                return s; ;
            }
            set
            {
                if (value.Length > 0)
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].EfficiencyRate = System.Convert.ToDecimal(value);
                    return;
                }
                // Empty text resets the rate to 100.00; for example, clearing a value of 85 stores
                // 100.00 instead of null.
                __detail.PRoutingDRess[_CurrentDetailPropertyRow].EfficiencyRate = 100.00m;
            }
        }

        private string __detailDFeeType
        {
            get
            {
                // There is no null check here; empty text in the setter stores FOperationQty.
                return _GetDisplayValue(__detail.PRoutingDRess[_CurrentDetailPropertyRow].FeeType);
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.PRoutingDRess[_CurrentDetailPropertyRow].FeeType = EnumFeeType.FOperationQty;
                    return;
                }

                int i = _GetEnumValueFromDisplayValue(EnumDisplayType.EnumFeeType, value);
                __detail.PRoutingDRess[_CurrentDetailPropertyRow].FeeType = (EnumFeeType)i;
            }
        }

        private string __detailDIsCrp
        {
            get
            {
                // Calls SFExecutor on every read with the work center and resource ids, either of
                // which may be -1, so building the detail XML makes one call per resource row.
                bool isCrp = SFExecutor.BFOperation_GetCrpFlagByWcIdResId(DWcId, __detailDResId, this);
                
                if (!isCrp)
                {
                    return "0";
                }
                return "1";
            }

        }
        #endregion


        #region 实现基类方法
        public override void InitEntryData(Object data)
        {
            // The caller must supply a Hashtable with "PRoutingEntity" and an int under "Row"; a
            // missing or wrongly typed entry makes a cast throw.
            Hashtable ht = (Hashtable)data;
            __PRoutingEntity = (PRoutingEntity)ht["PRoutingEntity"];
            // Copied before CurrentId and __detail are set, so the snapshot holds the dataset as
            // it was before this page changed anything.
            __copyData = (PRoutingDs)__PRoutingEntity.InstancePRouting.DataObject.Copy();

            CurrentId = (int)ht["Row"];
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            // data is filled before any check, so the caller always gets the copy, even when false
            // is returned.
            Hashtable result = new Hashtable();
            result["EntityDataSet"] = __copyData;

            data = result;
            // Only an OK close is checked; a cancel, or a detail removed by Delete, returns true
            // without checking.
            if (isOk && !object.Equals(__detail, null))
            {
                try
                {
                    __detail.PRoutingDRess.CheckStructureIntegrity();
                }
                catch (RowStructureIntegrityException)
                {
                    // Returning false keeps the dialog open when the resource rows fail the
                    // structure check; other exceptions propagate.
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 设置DP，明细是否需要用户录入数据，设置为Optional时，说明明细的数据由该DP修改
        /// </summary>
        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.Optional;
            }
        }
        #endregion
         
        #region IDataLoad 成员
        /// <summary>
        /// 加载第一个实体。
        /// </summary>
        public void LoadFirst()
        {
            // Being on the first row already counts as no data; for example, with CurrentId 0 the
            // call throws rather than reloading row 0.
            if (CurrentId == 0)
            {
                throw new UFNoDataException();
            }
            CurrentId = 0;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 加载下一个实体。
        /// </summary>
        public void LoadNext()
        {
            // With 3 details, CurrentId 2 is at Count - 1 = 2 and throws, while CurrentId 1 moves
            // to 2.
            if (CurrentId >= __PRoutingEntity.PRouting.PRoutingDetails.Count - 1)
            {
                throw new UFNoDataException();
            }
            CurrentId++;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 加载Id对应的实体。
        /// </summary>
        /// <param name="Id">实体标识。</param>
        public void LoadById(int Id)
        {
            // Unlike the relative moves, this accepts the current index and simply reselects it.
            if (Id < 0 || Id >= __PRoutingEntity.PRouting.PRoutingDetails.Count)
            {
                throw new UFNoDataException();
            }
            CurrentId = Id;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 加载上一个实体。
        /// </summary>
        public void LoadPrev()
        {
            // At index 0 the call throws and CurrentId stays as it is.
            if (CurrentId <= 0)
            {
                throw new UFNoDataException();
            }
            CurrentId--;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }


        /// <summary>
        /// 加载最后一个实体。
        /// </summary>
        public void LoadLast()
        {
            // Already on the last row throws; otherwise the index jumps to Count - 1, for example
            // to 4 with 5 details.
            if (CurrentId == __PRoutingEntity.PRouting.PRoutingDetails.Count - 1)
            {
                throw new UFNoDataException();
            }
            CurrentId = __PRoutingEntity.PRouting.PRoutingDetails.Count - 1;
            __detail = __PRoutingEntity.PRouting.PRoutingDetails[CurrentId];
        }

        /// <summary>
        /// 返回DataLoader对象。
        /// </summary>
        public IDataLoad DataLoader
        {
            get
            {
                return this;
            }
        }

        #endregion

        #region IBillCommand 成员
        /// <summary>
        /// 新增材料资源
        /// </summary>
        public void New()
        {
        }
        /// <summary>
        /// 编辑材料资源
        /// </summary>
        public void Edit()
        {
            // Only the editing mode changes; no row is touched.
            _BillEditingMode = EnumBillEditingMode.DetailOnly;
        }
        /// <summary>
        /// 删除材料资源
        /// </summary>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer Details = null;
            try
            {
                Details = _Details;
            }
            catch (NullReferenceException ex)
            {
                // A NullReferenceException means __detail or its resource collection is missing;
                // it is wrapped so callers see a framework exception.
                throw new UFRunTimeException("Some bom ResQty entity object is null", ex);
            }

            // Removes from the collection of the current line. The sort data is then synced for the
            // same row index.
            Details.Remove(row);
            // The sort data is synced with the same index after the removal, so both stay aligned
            // row for row.
            _SynchroDataSortDelete(row);
        }

        public void Delete()
        {
            IBusinessRowItemContainer Details1 = null;
            try
            {
                // Removes a routing detail, not a resource row, so the list is taken from the
                // entity rather than from _Details.
                Details1 = __PRoutingEntity.PRouting.PRoutingDetails;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some bom entity object is null", ex);
            }

            Details1.Remove(CurrentId);
            // CurrentId is left unchanged; with __detail null the XML builders return empty data
            // and Save returns -1 until a Load method selects a row.
            __detail = null;
        }
        /// <summary>
        /// 保存材料资源
        /// </summary>
        public int Save()
        {
            // Save returns -1 when no detail is selected, 0 when the detail is blank and 1 after
            // the structure check passes.
            if (object.Equals(__detail, null))
            {
                return -1;
            }
            
            try
            {
                if (__detail.IsBlank())
                {
                    return 0;
                }
                // Exceptions from this check other than NullReferenceException reach the caller,
                // so a failed check gives no return code.
                __detail.CheckStructureIntegrity();
            }
            catch (NullReferenceException ex)
            {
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
            // Id must be a boxed int; any other type throws InvalidCastException before the range
            // check.
            LoadById((int)Id);
        }

        /// <summary>
        /// Stays -1 until InitEntryData sets it from the "Row" entry.
        /// </summary>
        private int __currentId = -1;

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
                // Unboxes to int, so the value must be a boxed int.
                CurrentId = (int)value;
            }
        }
        #endregion

        #region xml格式数据

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // schemaName is assigned before the null check so both out parameters are set on every
            // path.
            schemaName = "SF01006Detail";

            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator creator = new XmlDataCreator();
            //开始写入数据
            creator.NewDataRow();
            creator.AddData("DOpSeq", DOpSeq);
            creator.AddData("DOpCode", DOpCode);
            creator.AddData("DDescription", DDescription);
            creator.AddData("DWcCode", DWcCode);
            creator.AddData("DWcDescription", DWcDescription);
            creator.AddData("DSubFlag", DSubFlag);
            creator.AddData("DSVendorCode", DSVendorCode);
            creator.AddData("DVenName", DVenName);
            creator.AddData("DRltOptionFlag", DRltOptionFlag);
            creator.AddData("DEffBegDate", DEffBegDate);
            creator.AddData("DEffEndDate", DEffEndDate);
            creator.AddData("DLtPercent", DLtPercent);
            creator.AddData("DIsReport", DIsReport);
            creator.AddData("DIsBF", DIsBF);
            creator.AddData("DDeliverDays", DDeliverDays);
            creator.AddData("DIsFee", DIsFee);
            creator.AddData("DIsPlanSub", DIsPlanSub);
            creator.AddData("DOpUnitCode", DOpUnitCode);
            creator.AddData("DOpUnitName", DOpUnitName);
            creator.AddData("DChangeRate", DChangeRate);
            creator.AddData("DRemark", DRemark);
            //包含自定义项
            for (int i = 22; i <= 37; ++i)
            {
                creator.AddData("DDefine_" + i, GetUserDefinedItemProperty(i));
            }
            // Every row gets an empty "editprop" column in both XML builders.
            creator.AddData("editprop", "");
            //结束创建
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF01006_ResDetail";

            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator creator = new XmlDataCreator();
            int count = __detail.PRoutingDRess.Count;
            for (int i = 0; i < count; i++)
            {
                // The private accessors read this index, so it must be set before the row's values
                // are read; after the loop it stays at the last row.
                _CurrentDetailPropertyRow = i;

                //开始写入数据
                creator.NewDataRow();
                creator.AddData("DResSeq", __detailDResSeq);
                creator.AddData("DResCode", __detailDResCode);
                creator.AddData("DResDescription", __detailDResDescription);
                creator.AddData("DResActivity", __detailDResActivity);
                creator.AddData("DBaseType", __detailDBaseType);
                creator.AddData("DBaseQtyN", __detailDBaseQtyN);
                creator.AddData("DBaseQtyD", __detailDBaseQtyD);
                creator.AddData("DPlanFlag", __detailDPlanFlag);
                creator.AddData("DResQty", __detailDResQty);
                creator.AddData("DEfficiencyRate", __detailDEfficiencyRate);
                creator.AddData("DFeeType", __detailDFeeType);
                // Each row costs one SFExecutor call through __detailDIsCrp.
                creator.AddData("DIsCrp", __detailDIsCrp);
                creator.AddData("editprop", "");
                //结束创建
                creator.EndDataRow();
            }
            dataXml = creator.PushData();
            return true;
        }

        #endregion

        #region 内部方法

        private void GetWarning()
        {
            // Only the first warning of the current resource row is pushed, with an empty resource
            // array; rows without warnings push nothing.
            if (__detail.PRoutingDRess[this._CurrentDetailPropertyRow].CountOfCheckWarnnings > 0)
            {
                object[] temp = __detail.PRoutingDRess[this._CurrentDetailPropertyRow].GetCheckWarnnings(true);
                object[] wf = new object[] { temp[0] };
                _PushWarnings(wf, new CResource[0]);
            }
        }


        #endregion
    }
}
