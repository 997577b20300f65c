#pragma warning disable 1591
namespace SelsaRo.U8.SF.UIP
{
    public class FC02003_Insp : SelsaRo.U8.WELNOREN.DP.DPBill, SelsaRo.U8.WELNOREN.DP.IPageUpDown, SelsaRo.U8.WELNOREN.DP.IDataLoad, SelsaRo.U8.WELNOREN.DP.IBillCommand
    {
        private SelsaRo.U8.SF.BE.MoRouting __moRouting = null;
        private SelsaRo.U8.SF.BE.MoRoutingDetail __detail = null;
        private SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs __copyData = null;
        private int __currentId = -1;
    
        public FC02003_Insp()
            : base("SFC")
        {
        }
    
        protected override int _DetailCount
        {
            get { return 0; }
        }
    
        public string QTMethod
        {
            get
            {
                string ret = _GetDisplayValue(SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating);
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("QtMethod"))
                {
                    ret = _GetDisplayValue(__detail.MoRoutingDInsp.QtMethod);
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.QtMethod = SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating;
                }
                else
                {
                    int e = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTMethod, value);
                    __detail.MoRoutingDInsp.QtMethod = (SelsaRo.U8.WELNOREN.Common.EnumQTMethod)e;
                }
                if (__detail.MoRoutingDInsp.QtMethod == SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating
                    || __detail.MoRoutingDInsp.QtMethod == SelsaRo.U8.WELNOREN.Common.EnumQTMethod.SelfInspection)
                {
                    DtMethod = "";
                    DtRate = "";
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    if (__detail.MoRoutingDInsp.QtMethod == SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating)
                    {
                        OpTransType = "";
                    }
                }
                else
                    if (DtMethod == "")//如果获取为空则通过赋默认值然后获取(主要针对查询如果此属性值为空则设为默认值)
                    {
                        __detail.MoRoutingDInsp.DtMethod =SelsaRo.U8.WELNOREN.Common.EnumDtMethod.Percentage;

                        if (DtStyle == "")
                        {
                            __detail.MoRoutingDInsp.DtStyle = SelsaRo.U8.WELNOREN.Common.EnumDtStyle.General;
                        }
                        if (QtLevel == "")
                        {
                            __detail.MoRoutingDInsp.QtLevel = SelsaRo.U8.WELNOREN.Common.EnumQTLevel.QuasiTwo;
                        }
                        if (AqlVal == "")
                        {
                            __detail.MoRoutingDInsp.AqlVal = "0.010";
                        }
                    }
                if (__detail.MoRoutingDInsp.QtMethod == SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating
                        || __moRouting.Part.Inventory.GroupType != 1)
                {
                    DtUnit = "";
                    ProjectCode = "";
                    return;
                }
                string unitCode = __moRouting.Part.Inventory.ComUnitCode;
                if (unitCode.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtUnit");
                    return;
                }
                __detail.MoRoutingDInsp.DtUnit = unitCode;
            }
        }
    
        public string DtMethod
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("DtMethod"))
                {
                    ret = _GetDisplayValue(__detail.MoRoutingDInsp.DtMethod);
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtMethod");
                    return;
                }
                int e =
                    _GetEnumValueFromDisplayValue(
                        SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDtMethod, value);
                __detail.MoRoutingDInsp.DtMethod = (SelsaRo.U8.WELNOREN.Common.EnumDtMethod)e;
                if (__detail.MoRoutingDInsp.DtMethod == SelsaRo.U8.WELNOREN.Common.EnumDtMethod.Complete)
                {
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    CstDtCode = "";
                }
                if (__detail.MoRoutingDInsp.DtMethod == SelsaRo.U8.WELNOREN.Common.EnumDtMethod.Num)
                {
                    DtRate = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                    CstDtCode = "";
                }
                if (__detail.MoRoutingDInsp.DtMethod == SelsaRo.U8.WELNOREN.Common.EnumDtMethod.Percentage)
                {
                    DtRate = "";
                    DtNum = "";
                    CstDtCode = "";
                    if (DtStyle == "")
                    {
                        __detail.MoRoutingDInsp.DtStyle = SelsaRo.U8.WELNOREN.Common.EnumDtStyle.General;
                    }
                    if (QtLevel == "")
                    {
                        __detail.MoRoutingDInsp.QtLevel = SelsaRo.U8.WELNOREN.Common.EnumQTLevel.QuasiTwo;
                    }
                    if (AqlVal == "")
                    {
                        __detail.MoRoutingDInsp.AqlVal = "0.010";
                    }
                }
                if (__detail.MoRoutingDInsp.DtMethod == SelsaRo.U8.WELNOREN.Common.EnumDtMethod.Nodt)
                {
                    DtRate = "";
                    DtNum = "";
                    QtLevel = "";
                    AqlVal = "";
                    DtStyle = "";
                }
            }
        }
    
        public string DtRate
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("DtRate"))
                {
                    ret = __detail.MoRoutingDInsp.DtRate.ToString();
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtRate");
                    return;
                }
                __detail.MoRoutingDInsp.DtRate = System.Convert.ToDecimal(value);
            }
        }
    
        public string DtNum
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("DtNum"))
                {
                    ret = __detail.MoRoutingDInsp.DtNum.ToString();
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtNum");
                    return;
                }
                __detail.MoRoutingDInsp.DtNum = System.Convert.ToDecimal(value);
            }
        }
    
        public string DtStyle
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("DtStyle"))
                {
                    ret = _GetDisplayValue(__detail.MoRoutingDInsp.DtStyle);
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtStyle");
                    return;
                }
                int e = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDtStyle, value);
                __detail.MoRoutingDInsp.DtStyle = (SelsaRo.U8.WELNOREN.Common.EnumDtStyle)e;
            }
        }
    
        public string ProjectCode
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("QcProjectId")
                        && !__detail.MoRoutingDInsp.QcProject.IsPropertyNull("ProjectCode"))
                {
                    ret = __detail.MoRoutingDInsp.QcProject.ProjectCode;
                }
                return ret;
            }
            set
            {
                if (!value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetQcProjectId(value);
                    return;
                }
                __detail.MoRoutingDInsp.SetPropertyNull("QcProjectId");
            }
        }
    
        public string DtUnit
        {
            get
            {
                string DtUnit = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("DtUnit"))
                {
                    DtUnit = __detail.MoRoutingDInsp.DtUnit;
                }
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(__moRouting.Part))
                {
                    __detail.MoRoutingDInsp.Part = __moRouting.Part;
                    if (DtUnit == "" 
                            && __detail.MoRoutingDInsp.QtMethod != SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating
                            && __moRouting.Part.Inventory.GroupType != 0)
                    {
                        DtUnit = __moRouting.Part.Inventory.ComUnitCode;
        
                        if (DtUnit.Equals(""))
                        {
                            __detail.MoRoutingDInsp.SetPropertyNull("DtUnit");
                        }
                        else
                        {
                            __detail.MoRoutingDInsp.DtUnit = DtUnit;
                        }
                    }
                }
                return DtUnit;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("DtUnit");
                    return;
                }
                __detail.MoRoutingDInsp.DtUnit = value;
            }
        }
    
        public string UnitName
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("DtUnit"))
                {
                    ret = __detail.MoRoutingDInsp.UnitCode.UnitName;
                }
                return ret;
            }
        }
    
        public string QtLevel
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("QtLevel"))
                {
                    ret = _GetDisplayValue(__detail.MoRoutingDInsp.QtLevel);
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("QtLevel");
                    return;
                }
                int e =
                    _GetEnumValueFromDisplayValue(
                        SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTLevel, value);
                __detail.MoRoutingDInsp.QtLevel = (SelsaRo.U8.WELNOREN.Common.EnumQTLevel)e;
            }
        }
    
        public string AqlVal
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("AqlVal"))
                {
                    ret = __detail.MoRoutingDInsp.AqlVal.ToString();
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("AqlVal");
                    return;
                }
                __detail.MoRoutingDInsp.AqlVal = value;
            }
        }
        /// <summary>
        /// 存货类别
        /// </summary>
        public string GroupCode
        {
            get
            {
                string ret = "";
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(__moRouting.Part))
                {
                    ret = __moRouting.Part.Inventory.GroupCode;
                }
                return ret;
            }
        }
        /// <summary>
        /// 配置属性
        /// </summary>
        public string GroupType
        {
            get
            {
                string ret = "";
                if (SelsaRo.U8.BAS.BE.BASBEValidater.IsValidPart(__moRouting.Part))
                {
                    ret = __moRouting.Part.Inventory.GroupType.ToString();
                }
                return ret;
            }
        }
    
        public string OpTransType
        {
            get
            {
                string ret = _GetDisplayValue(SelsaRo.U8.WELNOREN.Common.EnumOpTranslateType.Number);
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("OpTransType"))
                {
                    ret = _GetDisplayValue(__detail.MoRoutingDInsp.OpTransType);
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.OpTransType = SelsaRo.U8.WELNOREN.Common.EnumOpTranslateType.Number;
                    return;
                }
                int e = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumOpTranslateType, value);
                __detail.MoRoutingDInsp.OpTransType = (SelsaRo.U8.WELNOREN.Common.EnumOpTranslateType)e;
            }
        }
    
        /// <summary>
        /// 判断此条记录是否可以修改
        /// </summary>
        public string CanModify
        {
            get
            {            
                if (!__detail.IsPropertyNull("BalDeclareQty") && __detail.BalDeclareQty != 0)
                {
                    return "0";
                }
                if (__detail.MoRoutingDInsp.QtMethod == SelsaRo.U8.WELNOREN.Common.EnumQTMethod.Nooperating)
                {
                    return "0";
                }
                return "1";
            }
        }
    
        /// <summary>
        /// 判定计划
        /// </summary>
        public string CstDtCode
        {
            get
            {
                string ret = "";
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("CruleCode"))
                {
                    ret = __detail.MoRoutingDInsp.CstDTMethod.ToString();
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.SetPropertyNull("CruleCode");
                    return;
                }
                __detail.MoRoutingDInsp.CstDTMethod = value;
            }
        }
        /// <summary>
        /// 质量检验规则
        /// </summary>
        public string QtRule
        {
            get
            {
                string ret = _GetDisplayValue(SelsaRo.U8.WELNOREN.Common.EnumQTRule.ExamineByItem);
                if (!__detail.IsPropertyNull("MoRoutingInspId")
                        && !__detail.MoRoutingDInsp.IsPropertyNull("ItestRule"))
                {
                    ret = _GetDisplayValue(__detail.MoRoutingDInsp.QTRule);
                }
                return ret;
            }
            set
            {
                if (value.Equals(""))
                {
                    __detail.MoRoutingDInsp.QTRule = SelsaRo.U8.WELNOREN.Common.EnumQTRule.ExamineByItem;
                    return;
                }
                int e = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTRule, value);
                __detail.MoRoutingDInsp.QTRule = (SelsaRo.U8.WELNOREN.Common.EnumQTRule)e;
            }
        }
    
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {        
            schemaName = "SF02003_InspHead";
            if (object.Equals(__detail, null))
            {
                dataXml = "";
                return true;
            }
    
            SelsaRo.U8.WELNOREN.DP.DPObject.XmlDataCreator xdc = new SelsaRo.U8.WELNOREN.DP.DPObject.XmlDataCreator();
            xdc.NewDataRow();
            xdc.AddData("QTMethod", QTMethod);
            xdc.AddData("DtMethod", DtMethod);
            xdc.AddData("DtRate", DtRate);
            xdc.AddData("DtNum", DtNum);
            xdc.AddData("DtStyle", DtStyle);
            xdc.AddData("ProjectCode", ProjectCode);
            xdc.AddData("QtLevel", QtLevel);
            xdc.AddData("AqlVal", AqlVal);
            xdc.AddData("DtUnit", DtUnit);
            xdc.AddData("UnitName", UnitName);
            xdc.AddData("GroupCode", GroupCode);
            xdc.AddData("GroupType", GroupType);
            xdc.AddData("CstDtCode", CstDtCode);
            xdc.AddData("QtRule", QtRule);
            xdc.AddData("OpTransType", OpTransType);
            xdc.AddData("CanModify", CanModify);
            xdc.AddData("editprop","");//编辑属性   
            xdc.EndDataRow();
    
            dataXml = xdc.PushData();
            return true;
        }
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "SF03001Detail";
            dataXml = "";
            return true;
        }
    
        #region "implements SelsaRo.U8.WELNOREN.DP.IDataLoader interface"
    
        public override void InitEntryData(object data)
        {
            System.Collections.Hashtable ht = (System.Collections.Hashtable)data;
            __moRouting = (SelsaRo.U8.SF.BE.MoRouting)ht["MoRoutingEntity"];
            __copyData = (SelsaRo.U8.WELNOREN.DOSchema.SF.MoRoutingDs)__moRouting.DataObject.Copy();
            __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)ht["MoRoutingDetail"];
            CurrentId = (int)ht["Row"];
        }
    
        public override bool QueryClose(bool isOk, out object data)
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht["EntityDataSet"] = __copyData;
            data = ht; 
            if (isOk && !object.Equals(__detail, null))
            {
                try
                {
                    __detail.MoRoutingDInsp.CheckStructureIntegrity();
                }
                catch (SelsaRo.U8.Framework.BE.Exceptions.RowStructureIntegrityException )
                {
                    return false;
                }
            }
            return true;
        }
        
        #endregion
    
        #region "implements SelsaRo.U8.WELNOREN.DP.IBillOperation interface"
        public override SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return SelsaRo.U8.WELNOREN.DP.EnumRequirmentOfEntryData.HasEntryData;
            }
        }
        public void LoadFirst()
        {        
            if (CurrentId == 0)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = 0;
            __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)__moRouting.MoRoutingDetails[CurrentId];
        }
        public void LoadNext()
        {
            if (CurrentId >= __moRouting.MoRoutingDetails.Count - 1)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId++;
            __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)__moRouting.MoRoutingDetails[CurrentId];
        }
        public void LoadById(int Id)
        {
            if (Id < 0 || Id >= __moRouting.MoRoutingDetails.Count)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = Id;
            __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)__moRouting.MoRoutingDetails[CurrentId];
        }
        void SelsaRo.U8.WELNOREN.DP.IDataLoad.LoadById(object Id)
        {
            LoadById((int)Id);
        }
        public void LoadPrev()
        {
            if (CurrentId <= 0)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId--;
            __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)__moRouting.MoRoutingDetails[CurrentId];
        }
        public void LoadLast()
        {
            if (CurrentId == __moRouting.MoRoutingDetails.Count - 1)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFNoDataException();
            }
            CurrentId = __moRouting.MoRoutingDetails.Count - 1;
                __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)__moRouting.MoRoutingDetails[CurrentId];
        }
        public SelsaRo.U8.WELNOREN.DP.IDataLoad DataLoader
        {
            get { return this; }
        }
    
        public void New()
        {
            if (!object.Equals(__detail, null))
            {
                CurrentId = __moRouting.MoRoutingDetails.Count;
            }
            __detail = (SelsaRo.U8.SF.BE.MoRoutingDetail)__moRouting.MoRoutingDetails[CurrentId];
        }
    
        public void Edit()
        {
            this._BillEditingMode = SelsaRo.U8.WELNOREN.DP.EnumBillEditingMode.EditDetailByQueryBrowseWindow;
        }
    
        /// <summary>
        /// 删除表体记录，同时移除末级数据平台中结果集的对应记录(如果先前已调用SynchroDataSort，则需先从末级结果集中移除对应记录然后再调用)
        /// </summary>
        /// <param name="row">实体行下标</param>
        public void DeleteDetail(int row)
        {
            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer container = null;
            try
            {
                container = __moRouting.MoRoutingDetails;
            }
            catch (System.NullReferenceException e)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("Some bom MOrderDetail entity object is null", e);
            }
            container.Remove(row);
            _SynchroDataSortDelete(row);
        }
    
        public void Delete()
        {
            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer container = null;
            try
            {
                container = __moRouting.MoRoutingDetails;
            }
            catch (System.NullReferenceException e)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("Some bom entity object is null", e);
            }
            container.Remove(CurrentId);
            __detail = null;
        }
        public int Save()
        {
            if (object.Equals(__detail, null))
            {
                return -1;//单据为空 
            }
            try
            {
                if (__detail.IsBlank())
                {
                    return 0;
                }
                __detail.CheckStructureIntegrity();
                
            }
            catch (System.NullReferenceException e)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("the bom entity object is null", e);
            }
            return 1;//OK
        }
        //无法撤销
        public virtual void Undo()
        {
        }
        #endregion

        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }

        object SelsaRo.U8.WELNOREN.DP.IDataLoad.CurrentId
        {
            get { return CurrentId; }
            set { CurrentId = (int)value; }
        }
    }
    }
#pragma warning restore 1591
