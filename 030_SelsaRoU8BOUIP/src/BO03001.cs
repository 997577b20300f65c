/*
 * Finds BOMs matching a filter and runs batch changes on the rows the user selects. The string
 * properties and setter methods parse screen input into one BatchBomFilter. _LoadData queries
 * BomBatchProcess with that filter. It then builds a display copy with extra and renamed columns
 * and sets one selection flag per row. GetEntryData creates the parameter object for an entry
 * form, and GetEntryReturnData can replace it with what the form sends back. The Batch* methods
 * pass that object and this presenter to BomBatchProcess, which reads SelectedBom and sends
 * results back through PushProcessResult. A list must be loaded before selections exist, and
 * GetEntryData must run before the matching Batch* call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BO.UIP
{
    public class BO03001 : DPQuery, IBomBatchProcess, IBatchLinkedDP
    {
        /// <summary>
        /// Query conditions written by the property setters below and passed as a whole to
        /// RetrieveBomList: start and end BOM, component, type range and state range.
        /// </summary>
        private BatchBomFilter __filter = new BatchBomFilter();

        /// <summary>
        /// Selection value given to each row when a list loads; nothing in this class sets it to
        /// anything but false.
        /// </summary>
        private bool __defSelect = false;
        private bool __selectAll = false;
        /// <summary>
        /// Selection flag per displayed row, keyed by the row's zero-based position at load time;
        /// rebuilt on every load, so its keys run from 0 to Count-1, which the index loops in
        /// SelectAll and _SelectedBom depend on.
        /// </summary>
        private Dictionary<int, bool> __selectedBom = new Dictionary<int, bool>();

        /// <summary>
        /// Query result with its original columns; _SelectedBom reads BOM ids from it by row
        /// position.
        /// </summary>
        private BatchBomDs __bomList;
        /// <summary>
        /// Copy of __bomList with display columns added and renamed, returned to the grid and
        /// searched by __GetBomItemDesc to label result keys.
        /// </summary>
        private BatchBomDs __bomShowList;

        public BO03001()
            : base("BO")
        {
        }

        #region *****界面属性*****

        public string BomType
        {
            get
            {
                return _GetDisplayValue(__filter.BomTypeRange);
            }
            set
            {
                // Empty text resets the type range to GeneralBom instead of going through the enum
                // conversion.
                if (value.Length == 0)
                {
                    __filter.BomTypeRange = EnumBomTypeSelection.GeneralBom;
                    return;
                }

                __filter.BomTypeRange = (EnumBomTypeSelection)_GetEnumValueFromDisplayValue(
                    SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumBomTypeSelection, value);
            }
        }

        public string SCode
        {
            get
            {
                return __filter.StartBom.Parent.InvCode;
            }
            set
            {
                __filter.StartBom.Parent.InvCode = value;
            }
        }

        public string SAddCode
        {
            get
            {
                return __filter.StartBom.Parent.InvAddCode;
            }
            set
            {
                __filter.StartBom.Parent.InvAddCode = value;
            }
        }

        /// <summary>
        /// The index goes straight into InvFreeItems of the start BOM's parent, so it must be valid
        /// for that collection.
        /// </summary>
        public void SetSInvFreeProperty(int index, string value)
        {
            __filter.StartBom.Parent.InvFreeItems[index] = value;
        }

        public string GetSInvFreeProperty(int index)
        {
            return __filter.StartBom.Parent.InvFreeItems[index];
        }

        public string SVersion
        {
            get
            {
                return __filter.StartBom.StdInfo.VersionID.ToString();
            }
            set
            {
                // Empty text stores 0 for the version; other text goes through
                // DataConvertor.ToInt32, so "3" stores 3.
                if (value == string.Empty)
                {
                    __filter.StartBom.StdInfo.VersionID = 0;
                    return;
                }
                __filter.StartBom.StdInfo.VersionID = DataConvertor.ToInt32(value);
            }
        }

        public string SVersionEffDate
        {
            get
            {
                return __filter.StartBom.StdInfo.StartDate.ToString();
            }
            set
            {
                // Empty text falls back to the system's minimum date rather than keeping the
                // previous value.
                if (value == string.Empty)
                {
                    __filter.StartBom.StdInfo.StartDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
                __filter.StartBom.StdInfo.StartDate = DataConvertor.ToDateTime(value);
            }
        }

        public string SIdentCode
        {
            get
            {
                return __filter.StartBom.SubInfo.SubCode;
            }
            set
            {
                __filter.StartBom.SubInfo.SubCode = value;
            }
        }

        public string ECode
        {
            get
            {
                return __filter.EndBom.Parent.InvCode;
            }
            set
            {
                __filter.EndBom.Parent.InvCode = value;
            }
        }

        public string EAddCode
        {
            get
            {
                return __filter.EndBom.Parent.InvAddCode;
            }
            set
            {
                __filter.EndBom.Parent.InvAddCode = value;
            }
        }

        public void SetComponentId(string invCode, string[] freeItem)
        {
            // the filter holds the part's id and codes; an empty code clears it
            if (invCode.Length > 0)
            {
                SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.PartCheck(invCode, freeItem);
                __filter.Component.PartId = PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId;
            }
            else
            {
                // PartId 0 is the value __ComponentPart treats as no component, so the name and
                // spec getters then return their empty results.
                __filter.Component.PartId = 0;
            }
            __filter.Component.InvCode = invCode;
            // SetInvFree takes 1-based slots, so freeItem[0] goes to slot 1; entries after the
            // tenth are ignored, and a null array copies nothing and leaves the old slots as they
            // were.
            for (int i = 0; freeItem != null && i < freeItem.Length && i < 10; i++) __filter.Component.SetInvFree(i + 1, freeItem[i]);
        }

        /// <summary>The part and inventory of the filter's component, from the reference caches; null when none is chosen.</summary>
        private PartRefItem __ComponentPart
        {
            // This getter looks up the PartRef cache on every read and does not cache the item
            // itself.
            get { return __filter.Component.PartId == 0 ? null : PartRef.Instance[__filter.Component.PartId]; }
        }

        private InventoryRefItem __ComponentInventory
        {
            get { return __ComponentPart == null ? null : __ComponentPart.Inventory; }
        }

        public void SetEInvFreeProperty(int index, string value)
        {
            __filter.EndBom.Parent.InvFreeItems[index] = value;
        }

        public string GetEInvFreeProperty(int index)
        {
            return __filter.EndBom.Parent.InvFreeItems[index];
        }

        public string EVersion
        {
            get
            {
                return __filter.EndBom.StdInfo.VersionID.ToString();
            }
            set
            {
                if (value == string.Empty)
                {
                    __filter.EndBom.StdInfo.VersionID = 0;
                    return;
                }
                __filter.EndBom.StdInfo.VersionID = DataConvertor.ToInt32(value);
            }
        }

        public string EVersionEffDate
        {
            get
            {
                return __filter.EndBom.StdInfo.StartDate.ToString();
            }
            set
            {
                if (value == string.Empty)
                {
                    __filter.EndBom.StdInfo.StartDate = WELNORENApp.Instance.SystemContext.DateSettings.MinSystemDate;
                    return;
                }
                __filter.EndBom.StdInfo.StartDate = DataConvertor.ToDateTime(value);
            }
        }

        public string EIdentCode
        {
            get
            {
                return __filter.EndBom.SubInfo.SubCode;
            }
            set
            {
                __filter.EndBom.SubInfo.SubCode = value;
            }
        }

        public string StateNew
        {
            get
            {
                return _GetDisplayValue(__filter.BomStateRange.NA);
            }
            set
            {
                if (value.Length == 0)
                {
                    __filter.BomStateRange.NA = false;
                    return;
                }
                __filter.BomStateRange.NA = _GetBoolValue(value);
            }
        }

        public string StateAduit
        {
            get
            {
                return _GetDisplayValue(__filter.BomStateRange.OP);
            }
            set
            {
                if (value.Length == 0)
                {
                    __filter.BomStateRange.OP = false;
                    return;
                }
                __filter.BomStateRange.OP = _GetBoolValue(value);
            }
        }

        public string StateDisuse
        {
            get
            {
                return _GetDisplayValue(__filter.BomStateRange.CL);
            }
            set
            {
                if (value.Length == 0)
                {
                    __filter.BomStateRange.CL = false;
                    return;
                }
                __filter.BomStateRange.CL = _GetBoolValue(value);
            }
        }

        /// <summary>
        /// This setter changes only the code, not PartId. Unlike SetComponentId, it does not check
        /// the part, and InvName, InvStd and the component checks keep following the previously
        /// resolved part.
        /// </summary>
        public string CInvCode
        {
            get
            {
                return __filter.Component.InvCode;
            }
            set
            {
                __filter.Component.InvCode = value;
            }
        }

        public string CInvAddCode
        {
            get
            {
                return __filter.Component.InvAddCode == null ? string.Empty : __filter.Component.InvAddCode;
            }
            set
            {
                __filter.Component.InvAddCode = value;
            }
        }

        public void SetCInvFreeProperty(int index, string value)
        {
            __filter.Component.SetInvFree(index, value);
        }

        public string GetCInvFreeProperty(int index)
        {
            return __filter.Component.GetInvFree(index);
        }

        public string InvName
        {
            get
            {
                // Reads through the component's inventory reference and returns empty text when
                // IsValidRefItem rejects it; InvStd and BasEngineerFigNo follow the same pattern.
                if (InventoryRef.Instance.IsValidRefItem(__ComponentInventory))
                {
                    return __ComponentInventory.InvName;
                }
                return string.Empty;
            }
        }

        public string InvStd
        {
            get
            {
                if (InventoryRef.Instance.IsValidRefItem(__ComponentInventory))
                {
                    return __ComponentInventory.InvStd;
                }
                return string.Empty;
            }
        }

        public string BasEngineerFigNo
        {
            get
            {
                if (PartRef.Instance.IsValidRefItem(__ComponentPart))
                {
                    return __ComponentPart.BasEngineerFigNo;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the display form of one free-item definition flag of the component's inventory,
        /// or the display form of false when that inventory is not valid.
        /// </summary>
        public string GetBStrFreeItemDefProperty(int index)
        {
            if (InventoryRef.Instance.IsValidRefItem(__ComponentInventory))
            {
                return _GetDisplayValue(__ComponentInventory.StrFreeItemDefinition[index]);
            }
            return _GetDisplayValue(false);
        }

        public string SelectAll
        {
            get
            {
                return _GetDisplayValue(__selectAll);
            }
            set
            {
                if (value == string.Empty)
                {
                    __selectAll = false;
                }

                __selectAll = _GetBoolValue(value);

                if (__selectedBom == null)
                {
                    return;
                }

                // Applies the new value to each row by position 0..Count-1, the keys _LoadData
                // assigns; with no list loaded the dictionary is empty and nothing changes.
                for (int i = 0; i < __selectedBom.Count; i++)
                {
                    __selectedBom[i] = __selectAll;
                }
            }
        }

        /// <summary>
        /// Selection flag of the row the base class is currently reading or writing. Reading needs
        /// that row index to be a key already, so a list must have been loaded. Writing empty text
        /// clears the flag.
        /// </summary>
        private string __detailselcol
        {
            get
            {
                return _GetDisplayValue(__selectedBom[_CurrentDetailPropertyRow]);
            }
            set
            {
                if (value == string.Empty)
                {
                    __selectedBom[_CurrentDetailPropertyRow] = false;
                    return;
                }

                __selectedBom[_CurrentDetailPropertyRow] = _GetBoolValue(value);
            }
        }

        #endregion

        protected override bool _ApplyQueryXmlSchema(out string schemaName, out string dataXml)
        {
            // The query uses the BO03001 schema and supplies no extra XML data.
            schemaName = "BO03001";
            dataXml = string.Empty;
            return true;
        }

        protected override DataSet _LoadData()
        {
            // A new load discards all previous selections before the query runs.
            __selectedBom = new Dictionary<int, bool>();
            // The processor is a shared instance, so it gets this presenter's context before the
            // query; the Batch* methods later call the same instance.
            BomBatchProcess.Instance.context = this.context;

            __bomList = BomBatchProcess.Instance.RetrieveBomList(__filter);

            // A null result becomes an empty typed dataset, so the column additions below still
            // find a BomList table.
            if(__bomList == null)
            {
                __bomShowList = new BatchBomDs();
            }
            else
            {
                // The grid works on a copy, so the added and renamed columns never touch
                // __bomList; Copy keeps row order, so position i is the same BOM in both tables.
                __bomShowList = __bomList.Copy() as BatchBomDs;
            }

            // Display-only columns: text for the selection cell, the unit name, and readable forms
            // of the BOM type and state.
            __bomShowList.BomList.Columns.Add("selcol", typeof(string)).AllowDBNull = true;
            __bomShowList.BomList.Columns.Add("UnitName", typeof(string));
            __bomShowList.BomList.Columns.Add("BomTypeDesc", typeof(string));
            __bomShowList.BomList.Columns.Add("BomState", typeof(string));

            _GetDisplayValue(__defSelect);

            int rIndex = 0;
            foreach (BatchBomDs.BomListRow temp in __bomShowList.BomList)
            {
                // rIndex is the row's position, the same key _SelectedBom uses to find the BOM id
                // in __bomList.
                __selectedBom[rIndex++] = __defSelect;
                temp["selcol"] = string.Empty;
                temp["BomTypeDesc"] = _GetDisplayValue((EnumBOMCatalogType)temp.BomType);
                temp["BomState"] = _GetDisplayValue((EnumBomState)temp.Status);
                // The unit name comes from the MetricUnitRef cache, looked up by the row's unit
                // code.
                temp["UnitName"] = MetricUnitRef.Instance[temp.ComUnitCode].UnitName;
            }

            // The numeric type moves to BomTypeEnum so that the text description can take the name
            // BomType, which the grid shows; __GetBomItemDesc reads both under these names.
            __bomShowList.BomList.Columns["BomType"].ColumnName = "BomTypeEnum";
            __bomShowList.BomList.Columns["BomTypeDesc"].ColumnName = "BomType";
            __bomShowList.BomList.Columns["ComUnitCode"].ColumnName = "UnitCode";
            __bomShowList.BomList.Columns["Free1"].ColumnName = "InvFree_1";
            __bomShowList.BomList.Columns["Free2"].ColumnName = "InvFree_2";
            __bomShowList.BomList.Columns["Free3"].ColumnName = "InvFree_3";
            __bomShowList.BomList.Columns["Free4"].ColumnName = "InvFree_4";
            __bomShowList.BomList.Columns["Free5"].ColumnName = "InvFree_5";
            __bomShowList.BomList.Columns["Free6"].ColumnName = "InvFree_6";
            __bomShowList.BomList.Columns["Free7"].ColumnName = "InvFree_7";
            __bomShowList.BomList.Columns["Free8"].ColumnName = "InvFree_8";
            __bomShowList.BomList.Columns["Free9"].ColumnName = "InvFree_9";
            __bomShowList.BomList.Columns["Free10"].ColumnName = "InvFree_10";

            return __bomShowList;
        }

        /// <summary>
        /// Rows are not edited in this list, so delete, save and undo do nothing; changes go
        /// through the Batch* methods.
        /// </summary>
        protected override void _Delete(int row)
        {
        }

        protected override int _Save()
        {
            return 0;
        }

        protected override void _UnDo()
        {
        }

        /// <summary>
        /// Collects the BomId of each selected row in row order; for example, flags {0:true,
        /// 1:false, 2:true} return the ids of rows 0 and 2 of __bomList. With no selection the
        /// array is empty, which GetEntryData rejects.
        /// </summary>
        public int[] _SelectedBom
        {
            get
            {
                ArrayList _SelectedBomList = new ArrayList();

                for (int i = 0; i < __selectedBom.Count; i++)
                {
                    if (__selectedBom[i])
                    {
                        _SelectedBomList.Add(__bomList.BomList[i].BomId);
                    }
                }

                return (int[])_SelectedBomList.ToArray(typeof(int));
            }
        }

        public void RelateBomForm(int aBomID)
        {
        }

        #region 物料清单分析对象==========================
        public void BatchSubstitutes()
        {
            // Each component operation passes the parameter object last built by GetEntryData or
            // replaced by GetEntryReturnData, together with this presenter, so the processor can
            // read SelectedBom and push results back.
            BomBatchProcess.Instance.BatchSubstitutes(__addSubs, this);
        }

        public void BatchComponentAdd()
        {
            BomBatchProcess.Instance.ComponentAdd(__addComp, this);
        }

        public void BatchComponentDelete()
        {
            BomBatchProcess.Instance.ComponentDelete(__delComp, this);
        }

        public void BatchComponentReplace()
        {
            BomBatchProcess.Instance.ComponentReplace(__repComp, this);
        }

        public void BatchComponentModify()
        {
            BomBatchProcess.Instance.ComponentModify(__mdiComp, this);
        }
        #endregion

        #region 物料清单对象============================
        public void BatchBomDelete()
        {
            // Delete and state changes take no parameter object; the processor gets the BOM ids
            // from SelectedBom.
            BomBatchProcess.Instance.BomDelete(this);
        }

        public void BatchStateAuditing()
        {
            BomBatchProcess.Instance.BatchStateAuditing(this);
        }

        public void BatchStateUnauditing()
        {
            BomBatchProcess.Instance.BatchStateUnauditing(this);
        }

        public void BatchStateUnabate()
        {
            BomBatchProcess.Instance.BatchStateUnabate(this);
        }

        public void BatchStateDisuse()
        {
            BomBatchProcess.Instance.BatchStateDisuse(this);
        }
        #endregion
        /// <summary>
        /// One parameter object per entry type; each stays null until GetEntryData creates it for
        /// that type.
        /// </summary>
        private BatchSubstitutesDefine __addSubs = null;
        private AddComponentDefine __addComp = null;
        private ModifyComponentDefine __mdiComp = null;
        private ComponentReplaceFilter __repComp = null;
        private ComponentDeleteFilter __delComp = null;

        private void __ProcessBatchResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            // Shows the result's Output text as a message with the given description, without
            // labelling the keys the way PushProcessResult does.
            _PushMessInfos(new object[] { aResult.Output() }, new CResource[] { aProcessDesc });
        }

        public override Hashtable GetEntryData(string entryType, int row)
        {
            // The table always carries this presenter and the row; ParentPara is added only for
            // the known entry types.
            Hashtable rValue = new Hashtable();
            rValue.Add("ParentUIP", this);
            rValue.Add("Row", row);

            int[] _selectedBoms = _SelectedBom;

            // At least one BOM must be selected; otherwise a U8MUIPException is thrown before any
            // parameter object is created.
            if ((_selectedBoms == null) || (_selectedBoms.Length == 0))
            {
                throw new U8MUIPException(-1019600, CResource.CreateResource("U8.BOM.1020014"));
            }

            switch (entryType)
            {
                case "ComponentAdd":
                    __addComp = new AddComponentDefine();
                    
                    rValue.Add("ParentPara", __addComp);
                    break;

                case "ComponentModify":
                    // Modify, replace, delete and substitute need a component already resolved by
                    // SetComponentId; __CheckComponentReady throws otherwise, and the component's
                    // PartId is then copied into the new object.
                    __CheckComponentReady();

                    __mdiComp = new ModifyComponentDefine();
                    __mdiComp.ComponentId = __ComponentPart.PartId;

                    rValue.Add("ParentPara", __mdiComp);
                    break;

                case "ComponentReplace":
                    __CheckComponentReady();

                    __repComp = new ComponentReplaceFilter();
                    __repComp.PartID = __ComponentPart.PartId;

                    rValue.Add("ParentPara", __repComp);
                    break;
                case "ComponentDelete":
                    __CheckComponentReady();

                    __delComp = new ComponentDeleteFilter();
                    __delComp.PartID = __ComponentPart.PartId;

                    rValue.Add("ParentPara", __delComp);
                    break;
                case "Substitute":
                    __CheckComponentReady();

                    __addSubs = new BatchSubstitutesDefine();

                    if (SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(__ComponentPart))
                    {
                        __addSubs.ComponentId = __ComponentPart.PartId;
                    }

                    rValue.Add("ParentPara", __addSubs);
                    break;
                // An unknown entry type returns the table without ParentPara.
                default:
                    break;
            }

            return rValue;
        }

        private void __CheckComponentReady()
        {
            if (PartRef.Instance.IsInvalidRefItem(__ComponentPart))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1020015"));
            }
        }

        public override void GetEntryReturnData(object data)
        {
            Hashtable returnInfo = data as Hashtable;

            string _entryType = returnInfo["EntryType"] as string;
            // CloseType and Data must be present: the bool cast and the inner indexer fail when
            // either is missing.
            bool _isClose = (bool)returnInfo["CloseType"];
            object _dataSet = (returnInfo["Data"] as Hashtable)["EntityDataSet"];

            //已返回的表单是否被关闭，false表示未关闭，true表示关闭 
            if (!_isClose)
            {
                switch (_entryType)
                {
                    case "ComponentAdd":
                        __addComp = new AddComponentDefine(_dataSet as BatchComponentDs);
                        break;
                    case "ComponentModify":
                        __mdiComp = new ModifyComponentDefine(_dataSet as BatchComponentDs);
                        break;
                    case "ComponentReplace":
                        __repComp = _dataSet as ComponentReplaceFilter;
                        break;
                    case "ComponentDelete":
                        __delComp = _dataSet as ComponentDeleteFilter;
                        break;
                    default:
                        break;
                }
            }
        }

        #region IBomBatchProcess 成员

        int[] IBomBatchProcess.SelectedBom
        {
            get
            {
                return _SelectedBom;
            }
        }

        /// <summary>
        /// Keys are labelled before the output text is built, so each BOM id in the message carries
        /// its description.
        /// </summary>
        void IBomBatchProcess.PushProcessResult(
            BatchProcessResult aResult, CResource aProcessDesc)
        {
            ((IBomBatchProcess)this).PrepareOutPutResult(aResult);
            _PushMessInfos(new object[] { aResult.Output() },
                          new CResource[] { aProcessDesc });
        }

        /// <summary>
        /// Each result group that is present gets the same labelling; groups without results are
        /// skipped.
        /// </summary>
        void IBomBatchProcess.PrepareOutPutResult(BatchProcessResult aResult)
        {
            if (aResult.HasSuccessResult)
            {
                __AddProcessResultKeyFlag(aResult.SuccessResult);
            }

            if (aResult.HasWarningResult)
            {
                __AddProcessResultKeyFlag(aResult.WarningResult);
            }

            if (aResult.HasErrorResult)
            {
                __AddProcessResultKeyFlag(aResult.ErrorResult);
            }

            if (aResult.HasInfoResult)
            {
                __AddProcessResultKeyFlag(aResult.InfoResult);
            }
        }

        private void __AddProcessResultKeyFlag(BatchProcessResult.ProcessResult aResultItem)
        {
            // Each key is a BOM id; its flag is the description built by __GetBomItemDesc.
            object[] keys = aResultItem.Keys;

            foreach (object key in keys)
            {
                aResultItem.AddFlags(key, __GetBomItemDesc((int)key));
            }
        }

        private string __GetBomItemDesc(int aBomID)
        {
            // The lookup uses the display copy, so an id outside the loaded list yields empty
            // text.
            BatchBomDs.BomListRow dr = __bomShowList.BomList.FindByBomId(aBomID);
            if (dr == null)
            {
                return string.Empty;
            }

            // Serial BOMs are labelled by version and other BOMs by ident code; for example, code
            // A01 with version 2 gives "A01,<type text>,2".
            if ((byte)dr["BomTypeEnum"] == (byte)EnumBOMCatalogType.SerialBom)
            {
                return dr.InvCode
                 + "," + (dr["BomType"] as string)
                 + "," + dr.Version;
            }

            return dr.InvCode
                + "," + (dr["BomType"] as string)
                + "," + dr.IdentCode;
        }

        #endregion

        #region IBatchLinkedDP 成员

        public DPObject GetLinkedBillDP(string linkUIPType)
        {
            // Every linked UIP type returns a new BO01001.
            return new BO01001();
        }

        #endregion
    }
}
