/*
 * Backs the time-fence bill screen. It holds one TimeFence business object, exposes its head and
 * detail fields to the UI as strings, and writes them as XML rows under the MP01002 schemas.
 * Loading and navigation call MPSExecutor.BFTimeFence_LoadData with an operation name and an id,
 * then refresh CurrentId from the loaded TfId and return the editing mode to viewing. Save prunes
 * empty detail rows, checks and packs the object, sends the dataset to BFTimeFence_Save and
 * reloads the record by the returned id. Detail properties read the row that
 * _CurrentDetailPropertyRow selects, so that index must be set before they are used.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MPS.UIP
{
    public class MP01002 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MP01002"/> class.
        /// </summary>
        public MP01002()
            : base(ConstDef.ModuleName)
        { }

        /// <summary>
        /// -1 means no record is loaded; LoadFirst and LoadLast reset it to -1 when the executor
        /// reports no data.
        /// </summary>
        private int __currentId = -1;

        /// <summary>
        /// Null until New or a successful load; the XML methods check for null and return empty
        /// data.
        /// </summary>
        private TimeFence __timeF;

        #region 表头属性
        public string TfId
        {
            get
            {
                return __timeF.IsPropertyNull("TfId") ? string.Empty : __timeF.TfId.ToString();
            }
        }

        public string TfCode
        {
            get
            {
                return __timeF.IsPropertyNull("TfCode") ? string.Empty : __timeF.TfCode.ToString();
            }
            set
            {
                // An empty string clears the field to null instead of storing an empty code; the
                // Description and VTid setters follow the same rule.
                if (value.Length == 0)
                {
                    __timeF.SetPropertyNull("TfCode");
                    return;
                }
                __timeF.TfCode = value;
            }
        }

        public string Description
        {
            get
            {
                return __timeF.IsPropertyNull("Description") ? string.Empty : __timeF.Description.ToString();
            }
            set
            {
                if (value.Length == 0)
                {
                    __timeF.SetPropertyNull("Description");
                    return;
                }
                __timeF.Description = value;
            }
        }

        public string VTid
        {
            get
            {
                return __timeF.IsPropertyNull("VTid") ? string.Empty : __timeF.VTid.ToString();
            }
            set
            {
                if (value.Length == 0)
                {
                    __timeF.SetPropertyNull("VTid");
                    return;
                }
                // Non-empty input must parse as an integer, because Convert.ToInt32 throws
                // FormatException otherwise.
                __timeF.VTid = Convert.ToInt32(value);
            }
        }

        public string CreateUser
        {
            get
            {
                return __timeF.CommonItem.IsPropertyNull("CreateUser") ? string.Empty : __timeF.CommonItem.CreateUser;
            }
        }

        public string CreateDate
        {
            get
            {
                // ToShortDateString drops the time part, and the format follows the current
                // culture.
                return __timeF.CommonItem.IsPropertyNull("CreateDate") ? string.Empty : (__timeF.CommonItem.CreateDate).ToShortDateString();
            }
        }

        public string ModifyUser
        {
            get
            {
                return __timeF.CommonItem.IsPropertyNull("ModifyUser") ? string.Empty : __timeF.CommonItem.ModifyUser;
            }
        }

        public string ModifyDate
        {
            get
            {
                return __timeF.CommonItem.IsPropertyNull("ModifyDate") ? string.Empty : (__timeF.CommonItem.ModifyDate).ToShortDateString();
            }
        }

        #endregion

        #region 表体属性
        /// <summary>
        /// This is the detail row under the shared cursor _CurrentDetailPropertyRow; every detail
        /// property below works on whichever row that index selects.
        /// </summary>
        private TimeFenceDetail __temp { get { return __timeF.TimeFenceDetails[_CurrentDetailPropertyRow]; } }

        private string __detailDSortSeq
        {
            get { return __temp.IsPropertyNull("SortSeq") ? string.Empty : __temp.SortSeq.ToString(); }
            set 
            {
                if (value.Length == 0)
                {
                    __temp.SetPropertyNull("SortSeq");
                    return;
                }
                __temp.SortSeq = Convert.ToInt32(value); 
            }
        }
        private string __detailDDays
        {
            get { return __temp.IsPropertyNull("Days") ? string.Empty : __temp.Days.ToString(); }
            set 
            {
                // Empty input or "0" clears Days and also sets the type to Undefined through its
                // own setter, so a row without days carries no type.
                if (value.Length == 0 || value == "0")
                {
                    __temp.SetPropertyNull("Days");
                    __detailDDemOrgType = string.Empty;
                    return;
                }
                __temp.Days = Convert.ToInt32(value);
                // Days is capped at 999, so input 1500 is stored as 999. Negative input is stored
                // unchanged and is left for Save's pruning and checks.
                if (__temp.Days>999)
                {
                    __temp.Days = 999;
                }
            }
        }
        private string __detailDDemOrgType
        {
            get
            {
                // Undefined is shown as blank, matching the setter, which maps blank input back to
                // Undefined rather than to null.
                return __temp.IsPropertyNull("DemOrgType") || __temp.DemOrgType == EnumDemOrgType.Undefined ? string.Empty : _GetDisplayValue(__temp.DemOrgType);
            }
            set
            {

                if (value.Length == 0)
                {                    
                    __temp.DemOrgType = EnumDemOrgType.Undefined;
                    return;
                }
			    // Maps the display text back to the enum through the EnumDemOrgType display table.
			    __temp.DemOrgType = (EnumDemOrgType)_GetEnumValueFromDisplayValue(
				    SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumDemOrgType,value);
            }
        }
        #endregion
        #region override
        /// <summary>
        /// 表头结构及数据
        /// </summary>
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = ConstDef.MP01002_HeadUIPSchema;
            // With no time fence loaded, the schema name is still returned, with empty data and
            // true, so the screen can still build an empty form.
            if (__timeF == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();          
            creator.NewDataRow();
            creator.AddData("TfId", this.TfId);
            creator.AddData("TfCode", this.TfCode);
            creator.AddData("VTid", this.VTid);
            creator.AddData("Description", this.Description);
            creator.AddData("editprop", string.Empty);
            creator.EndDataRow();
            dataXml = creator.PushData();
            return true;
        }
        /// <summary>
        /// 表体结构及数据
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = ConstDef.MP01002_DetailUIPSchema;
            if (__timeF == null)
            {
                dataXml = string.Empty;
                return true;
            }
            XmlDataCreator creator = new XmlDataCreator();

            // Moves the shared row cursor to each detail in turn so the private detail properties
            // read row i; when the loop ends the cursor is left on the last row.
            for (int ix = __timeF.TimeFenceDetails.Count, i = 0; i < ix; i++)
            {
                _CurrentDetailPropertyRow = i;
                creator.NewDataRow();
                creator.AddData("DSortSeq", __detailDSortSeq);
                creator.AddData("DDays", __detailDDays);
                creator.AddData("DDemOrgType", __detailDDemOrgType);
                creator.AddData("editprop", string.Empty);
                creator.EndDataRow();
            }
            dataXml = creator.PushData();
            return true;
        }

        protected override int _DetailCount
        {
            get
            {
                return this.__timeF.TimeFenceDetails.Count;
            }
        }
        #endregion


        #region IBillCommand 成员

        /// <summary>
        /// Builds a fresh dataset with one empty header row and wraps it; CurrentId keeps its
        /// previous value.
        /// </summary>
        public void New()
        {
            _BillEditingMode = EnumBillEditingMode.STATE_NEW_BILL;
            TimeFenceDs ds = new TimeFenceDs();
            TimeFenceDs.TimeFenceRow tFRow;
            // 增加一行数据

            tFRow = ds.TimeFence.NewTimeFenceRow();
            ds.TimeFence.AddTimeFenceRow(tFRow);
            __timeF = new TimeFence(ds);
        }

        public void LoadById(int id)
        {
            // If the executor returns null, the time fence already loaded stays in place, but the
            // mode still switches to viewing.
            TimeFenceDs ds = MPSExecutor.BFTimeFence_LoadData("LoadById", id, this);
            if (ds != null)
            {
                __timeF = new TimeFence(ds);
                this.CurrentId = __timeF.TfId;
            }
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }

        public void LoadFirst()
        {
            TimeFenceDs ds = null;
            try
            {
                // On UFNoDataException the loaded object and the id are cleared before the
                // exception is rethrown, so the screen is left with no record.
                ds = MPSExecutor.BFTimeFence_LoadData("LoadFirst", -1, this);
            }
            catch (UFNoDataException ex)
            {
                __timeF = null;
                this.CurrentId = -1;
                throw ex;
            }
            __timeF = new TimeFence(ds);
            this.CurrentId = __timeF.TfId;
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }

        public void LoadLast()
        {
            TimeFenceDs ds = null;
            try
            {
                ds = MPSExecutor.BFTimeFence_LoadData("LoadLast", -1, this);
            }
            catch (UFNoDataException ex)
            {
                __timeF = null;
                this.CurrentId = -1;
                throw ex;
            }
            __timeF = new TimeFence(ds);
            this.CurrentId = __timeF.TfId;
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }

        public void LoadPrev()
        {
            int currentId = this.CurrentId;
            // Navigates relative to CurrentId; a null dataset leaves the current record in place.
            TimeFenceDs ds = MPSExecutor.BFTimeFence_LoadData("LoadPrev", currentId, this);
            if (ds != null)
            {
                __timeF = new TimeFence(ds);
                this.CurrentId = __timeF.TfId;
            }
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }

        public void LoadNext()
        {
            int currentId = this.CurrentId;
            TimeFenceDs ds = MPSExecutor.BFTimeFence_LoadData("LoadNext", currentId, this);
            if (ds != null)
            {
                __timeF = new TimeFence(ds);
                this.CurrentId = __timeF.TfId;
            }
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }

        public void Edit()
        {
            _BillEditingMode = EnumBillEditingMode.STATE_MODIFY_BILL;
        }

        public void Delete()
        {
            // Calls Delete on the loaded time fence and switches to viewing mode without
            // reloading.
            __timeF.Delete();
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }

        public void Undo()
        {
            int currentId = this.CurrentId;
            // Discards edits by reloading the record for CurrentId; after New the id is still the
            // one from before New.
            TimeFenceDs ds = MPSExecutor.BFTimeFence_LoadData("LoadById", currentId, this);
            if (ds != null)
            {
                __timeF = new TimeFence(ds);
                this.CurrentId = __timeF.TfId;
            }
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
        }
        /// <summary>
        /// Returns 0 when there is nothing to save, either a blank object or a dataset with no
        /// changes, and 1 otherwise, even when the returned id is not positive.
        /// </summary>
        public int Save()
        {

            TimeFenceDs ds = null;
            int ret = 0;

            if (__timeF.IsBlank())
            {
                return 0;
            }

            else
            {
                ds = (TimeFenceDs)__timeF.DataObject;
            }

            if (!ds.HasChanges())
            {
                return 0;
            }

            TimeFenceDetail item;
            // Walks backwards so that removing row ix does not shift rows not yet visited. A row
            // is dropped only when Days is missing or below 1 and the type is also missing or
            // Undefined; a row with just one of them set survives and is rejected later by
            // CheckDataIntegrity.
            for (int ix = __timeF.TimeFenceDetails.Count - 1; ix >= 0; --ix)
            {
                item = __timeF.TimeFenceDetails[ix];

                if (item.IsPropertyNull("Days") || item.Days < 1)
                {
                    if (item.IsPropertyNull("DemOrgType") || item.DemOrgType == EnumDemOrgType.Undefined)
                    {
                        __timeF.TimeFenceDetails.Remove(ix);
                    }
                }
            }

            // Pruning runs first, so the removed rows are not part of the object that is checked
            // and packed.
            __timeF.CheckStructureIntegrity();
            __timeF.Pack();

            _ApplyRealDocID(false);


            CheckDataIntegrity();
            ret = MPSExecutor.BFTimeFence_Save(ds, this);

            // A positive return is used as the saved id and reloaded, which refreshes CurrentId
            // and the detail rows.
            if (ret > 0)
            {
                LoadById(ret);
            }
            _BillEditingMode = EnumBillEditingMode.STATE_VIEWING_BILL;
            return 1;
        }

        /// <summary>
        /// Deletes a time fence detail by row index
        /// </summary>
        /// <param name="row">the index of the time fence detail to delete</param>
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer daolist = this.__timeF.TimeFenceDetails;
            daolist.Remove(row);
            // The same index is passed on after the container has already removed the row.
            _SynchroDataSortDelete(row);
        }


        private void CheckDataIntegrity()
        {
            foreach (TimeFenceDetail child in __timeF.TimeFenceDetails)
            {
                // Any remaining row whose Days is missing or not positive, or whose type is not
                // defined, stops the save; the message includes that row's SortSeq.
                if (child.IsPropertyNull("Days") || child.Days <= 0
                    || child.IsPropertyNull("DemOrgType") || child.DemOrgType == EnumDemOrgType.Undefined)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015068",
                        child.SortSeq));
                }
            }
        }

        #endregion

        #region IDataLoad 成员

        void SelsaRo.U8.WELNOREN.DP.IDataLoad.LoadById(object Id)
        {
            // Unboxes the id to int, so an id of any other type throws InvalidCastException.
            LoadById((int)Id);
        }

        public int CurrentId
        {
            get { return this.__currentId; }
            set { this.__currentId = value; }
        }

        object SelsaRo.U8.WELNOREN.DP.IDataLoad.CurrentId
        {
            get { return this.CurrentId; }
            // Same unboxing rule as LoadById: only a boxed int is accepted.
            set { this.CurrentId = (int)value; }
        }

        public SelsaRo.U8.WELNOREN.DP.IDataLoad DataLoader
        {
            // Returns this instance, which implements IDataLoad itself.
            get { return this; }
        }

        #endregion
    }
}
