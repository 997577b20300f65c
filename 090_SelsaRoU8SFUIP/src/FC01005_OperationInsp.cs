/*
 * Edits the inspection settings of one operation entity that a caller passes in, and shows each
 * setting as a display string for a single-row head XML. InitEntryData takes the entity and its
 * row index from a Hashtable and snapshots the entity's data object. QueryClose hands that
 * snapshot back and, on OK, checks the inspection row's structure. The setters for inspection
 * method and sampling method clear or default dependent fields, so the order in which properties
 * are assigned changes the result. Paging and most bill commands are empty, and Save only checks
 * the entity and reports a status code.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.Common;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.SF.UIP
{
    public class FC01005_OperationInsp:DPBill,IPageUpDown,IDataLoad, IBillCommand
    {
        /// <summary>
        /// Entity edited in place; every property reads and writes its OperationInsp. It must be
        /// set by InitEntryData before any property or Save logic that dereferences it runs.
        /// </summary>
        private SelsaRo.U8.SF.BE.Operation __op = null;
        /// <summary>
        /// Snapshot of the entity's data object taken on entry. QueryClose returns it under
        /// "EntityDataSet" whether isOk is true or false.
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.SF.OperationDs __copyData = null;
        public FC01005_OperationInsp() : base("SFC") { }

        #region for factory

        protected override int _DetailCount
        {
            // No detail rows: this page has only the head. _ApplyDetailXmlSchemaAndData matches
            // this by returning empty data.
            get { return 0 ; }
        }

        #endregion
        #region - 工序质检方式字段 -
        /// <summary>
        /// 质检方式
        /// </summary>
        public string QTMethod
        {
            get
            {
                // Falls back to the NoCheck display text when no inspection record is linked
                // (OperationInspId null) or its QTMethod is null. This getter never returns an
                // empty string, unlike the other getters.
                string v = _GetDisplayValue(EnumQTMethod.NoCheck);
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("QTMethod"))
                {
                    v = _GetDisplayValue(__op.OperationInsp.QTMethod);
                }
                return v;
            }
            set
            {
                // An empty string maps to NoCheck rather than null, unlike every other setter
                // here.
                if (value.Equals(""))
                {
                    __op.OperationInsp.QTMethod = EnumQTMethod.NoCheck;
                }
                else 
                {
                    int tmp = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTMethod, value);
                    __op.OperationInsp.QTMethod = (EnumQTMethod)tmp;
                }
                //置空抽样方法
                if (__op.OperationInsp.QTMethod == EnumQTMethod.NoCheck || __op.OperationInsp.QTMethod==EnumQTMethod.AllCheck)
                {
                    this.DtMethod = "";//抽样方法
                    this.DtRate = "";
                    this.DtNum = "";
                    this.QtLevel = "";
                    this.AqlVal = "";
                    this.DtStyle = "";
                    if (__op.OperationInsp.QTMethod == EnumQTMethod.NoCheck)
                    {
                        this.ProjectCode = "";
                    }
                }
                else
                {
                    // For a sampling method that has no DtMethod yet, it seeds ConfByAQL with
                    // Conventional style, SpecialIIInsp level and AQL "0.010", but only for fields
                    // that are still empty. These values are written straight to the entity,
                    // bypassing the DtMethod setter's clearing. Example: moving from AllCheck to a
                    // sampling method finds every field already cleared by the earlier branch, so
                    // all four defaults are applied.
                    if (this.DtMethod == "")
                    {
                        __op.OperationInsp.DtMethod = EnumDtMethod.ConfByAQL;
                        if (this.DtStyle == "")
                        {
                            __op.OperationInsp.DtStyle = EnumDtStyle.Conventional;
                        }
                        if (this.QtLevel == "")
                        {
                            __op.OperationInsp.QtLevel = EnumQTLevel.SpecialIIInsp;
                        }
                        if (this.AqlVal == "")
                        {
                            __op.OperationInsp.AqlVal = "0.010";
                        }
                    }
                }
            }
        }

        //抽样方法
        public string DtMethod
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("DtMethod"))
                {
                    v = _GetDisplayValue( __op.OperationInsp.DtMethod);
                }
                return v;
            }
            set
            {
                // An empty value nulls the field and returns before the dependent-field clearing
                // below, so other fields keep their values.
                if (value.Equals(""))
                {
                    __op.OperationInsp.SetPropertyNull("DtMethod");
                    return;
                }
                int tmp = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDtMethod, value);
                __op.OperationInsp.DtMethod = (EnumDtMethod)tmp;

                // Each sampling method clears the fields that belong to the others. Percent keeps
                // only DtRate, NumInsp keeps only DtNum, and ConfByAQL keeps QtLevel, AqlVal and
                // DtStyle.
                if (__op.OperationInsp.DtMethod == EnumDtMethod.Percent)
                {
                    this.DtNum = "";
                    this.QtLevel = "";
                    this.AqlVal = "";
                    this.DtStyle= "";
                }
                if (__op.OperationInsp.DtMethod == EnumDtMethod.NumInsp)
                {
                    this.DtRate = "";
                    this.QtLevel = "";
                    this.AqlVal = "";
                    this.DtStyle = "";
                }
                if (__op.OperationInsp.DtMethod == EnumDtMethod.ConfByAQL)
                {
                    this.DtRate = "";
                    this.DtNum = "";
                    // ConfByAQL needs a style, so Conventional is filled in when none is set. An
                    // existing style is left as it is.
                    if (this.DtStyle == "")
                    {
                        __op.OperationInsp.DtStyle = EnumDtStyle.Conventional;
                    }
                }
            }
        }

        //抽样比率
        public string DtRate
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("DtRate"))
                {
                    v = __op.OperationInsp.DtRate.ToString();
                }
                return v;
            }
            set
            {
                if (value.Equals(""))
                {
                    __op.OperationInsp.SetPropertyNull("DtRate");
                    return;
                }
                // Convert.ToDecimal parses with the current culture; a non-numeric value throws
                // FormatException and leaves the field unchanged.
                __op.OperationInsp.DtRate = Convert.ToDecimal(value);
            }
        }

        //抽样数量
        public string DtNum
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("DtNum"))
                {
                    v = __op.OperationInsp.DtNum.ToString();
                }
                return v;
            }
            set
            {
                if (value.Equals(""))
                {
                    __op.OperationInsp.SetPropertyNull("DtNum");
                    return;
                }
                // Same parsing as DtRate; for example "20" stores 20, while "abc" throws
                // FormatException.
                __op.OperationInsp.DtNum = Convert.ToDecimal(value);
            }
        }

        //抽样方案
        public string DtStyle
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("DtStyle"))
                {
                    v = _GetDisplayValue(__op.OperationInsp.DtStyle);
                }
                return v;
            }
            set
            {
                if (value.Equals(""))
                {
                    __op.OperationInsp.SetPropertyNull("DtStyle");
                    return;
                }
                // The display text is mapped back to its enum value through the EnumDtStyle
                // display table.
                int tmp = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDtStyle, value);
                __op.OperationInsp.DtStyle = (EnumDtStyle)tmp;
            }
        }
        //检验方案
        public string ProjectCode
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("QcProjectId") &&
                    !__op.OperationInsp.QCheckProjectB.IsPropertyNull("ProjectCode"))
                {
                    // The code is read through the linked QCheckProjectB record, so it is empty
                    // whenever QcProjectId is null.
                    v = __op.OperationInsp.QCheckProjectB.ProjectCode;
                }
                return v;
            }
            set
            {
                // A non-empty code is handed to SetQcProjectId, which sets the id; an empty value
                // nulls QcProjectId, which also empties the getter.
                if (!value.Equals(""))
                    __op.OperationInsp.SetQcProjectId(value);
                else
                    __op.OperationInsp.SetPropertyNull("QcProjectId");
            }
        }

        //检验水平
        public string QtLevel
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("QtLevel"))
                {
                    v = _GetDisplayValue(__op.OperationInsp.QtLevel);
                }
                return v;
            }
            set
            {
                if (value.Equals(""))
                {
                    __op.OperationInsp.SetPropertyNull("QtLevel");
                    return;
                }
                // The display text is mapped back to its enum value through the EnumQTLevel
                // display table.
                int tmp = _GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumQTLevel, value);
                __op.OperationInsp.QtLevel = (EnumQTLevel)tmp;
            }
        }

        //AQL
        public string AqlVal
        {
            get
            {
                string v = "";
                if (!__op.IsPropertyNull("OperationInspId") &&
                    !__op.OperationInsp.IsPropertyNull("AqlVal"))
                {
                    v = __op.OperationInsp.AqlVal.ToString();
                }
                return v;
            }
            set
            {
                if (value.Equals(""))
                {
                    __op.OperationInsp.SetPropertyNull("AqlVal");
                    return;
                }
                // Stored as the given string with no numeric parsing, unlike DtRate and DtNum.
                __op.OperationInsp.AqlVal = value;
            }
        }
        #endregion

        public override void InitEntryData(object data)
        {
            // Entry data must be a Hashtable holding the entity under "OperationEntity" and an int
            // under "Row". A wrong type throws InvalidCastException, and a missing "Row" throws
            // NullReferenceException when it is unboxed.
            Hashtable param = (Hashtable)data;
            this.__op = (Operation)param["OperationEntity"];
            // The copy is taken before any property edits, so the snapshot reflects the entity as
            // it was on entry.
            this.__copyData = (OperationDs)this.__op.DataObject.Copy();
            this.CurrentId = (int)param["Row"];
        }

        public override bool QueryClose(bool isOk, out object data)
        {
            Hashtable param = new Hashtable();
            param["EntityDataSet"] = this.__copyData;
            data = param;

            // The integrity check runs only on OK; a cancel closes without checks. A failed check
            // returns false, which keeps the page open, though data has already been assigned.
            if(isOk)
            {
                try
                {
                    this.__op.OperationInsp.CheckStructureIntegrity();
                }
                catch(RowStructureIntegrityException)
                {
                    return false;
                }
            }

            return true;
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            // Required means the page must receive the Hashtable handled by InitEntryData.
            get { return EnumRequirmentOfEntryData.Required; }
        }

        #region IPageUpDown ³ÉÔ±

        /// <summary>
        /// Paging does nothing: the page edits a single entity and never loads others.
        /// </summary>
        public void LoadFirst()
        {
        }

        public void LoadNext()
        {
        }

        public void LoadById(int Id)
        {
        }

        public void LoadPrev()
        {
        }

        public void LoadLast()
        {
        }

        #endregion

        #region IDataLoad ³ÉÔ±

        public IDataLoad DataLoader
        {
            get { return this; }
        }

        /// <summary>
        /// Stays -1 until InitEntryData stores the caller's row index.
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

        #endregion

        #region IBillCommand ³ÉÔ±

        public void New()
        {
        }

        public void Edit()
        {
            // Switches only the editing mode; no data is reloaded or changed.
            this._BillEditingMode = EnumBillEditingMode.Modify;
        }

        public void DeleteDetail(int row)
        {
        }

        public void Delete()
        {
        }

        /// <summary>
        /// Returns -1 when no entity is held, 0 when the entity is blank, and 1 when the structure
        /// check passes. Only NullReferenceException is wrapped, so any other exception from
        /// CheckStructureIntegrity propagates to the caller.
        /// </summary>
        public int Save()
        {
            if (object.Equals(__op, null))
            {
                return -1;
            }
            try
            {
                if (this.__op.IsBlank())
                {
                    return 0;
                }
                this.__op.CheckStructureIntegrity();
            }
            catch (System.NullReferenceException ex)
            {
                throw new UFRunTimeException("the operation inspection entity object is null", ex);
            }
            return 1;
        }

        public virtual void Undo()
        {
        }

        #endregion

        
        #region IDataLoad ³ÉÔ±

        void IDataLoad.LoadById(object Id)
        {
            // Unboxes the id to int, so a non-int id throws InvalidCastException, then calls the
            // empty int overload.
            this.LoadById((int)Id);
        }

        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {
                // Unboxing to int throws on a null or non-int value.
                this.CurrentId = (int)value;
            }
        }

        #endregion
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Without an entity, it returns success with empty data under the same schema name.
            schemaName = "SF01005_InspHead";
            if (object.Equals(this.__op, null))
            {
                dataXml = "";
                return true;
            }
            
            XmlDataCreator creator = new XmlDataCreator();

            // Builds one row from the property getters' display strings; the getters have no side
            // effects, so the order of the AddData calls does not matter. editprop is always sent
            // empty.
            creator.NewDataRow();   // 创建新行
            creator.AddData("QTMethod", this.QTMethod);
            creator.AddData("DtMethod", this.DtMethod);
            creator.AddData("DtRate", this.DtRate);
            creator.AddData("DtNum", this.DtNum);          
            creator.AddData("DtStyle", this.DtStyle);
            creator.AddData("ProjectCode", this.ProjectCode);
            creator.AddData("QtLevel", this.QtLevel);
            creator.AddData("AqlVal", this.AqlVal);
            creator.AddData("editprop", "");
            creator.EndDataRow();   // 提交数据，结束行

            dataXml = creator.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // The detail schema is named, but its data is always empty, consistent with
            // _DetailCount being 0.
            schemaName = "SF03001Detail";
            dataXml = "";
            return true;
        }

    }
}
