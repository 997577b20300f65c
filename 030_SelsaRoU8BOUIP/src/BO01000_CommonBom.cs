/*
 * Base entry form for editing the common BOM rows that belong to one BOM. The caller opens it by
 * passing the BOM entity and its id in a Hashtable. InitEntryData loads the rows through
 * BOMExecutor and wraps them in a CommonBomEntity. It also builds a part proxy for the shared
 * parent and preloads part and inventory reference data in batches. The head and detail XML
 * builders read from that entity, and each detail row is selected by setting
 * _CurrentDetailPropertyRow before the row proxy is read. Save checks, packs and sends changed
 * rows back through BOMExecutor, keeps any persistence error for GetCheckError and rebuilds the
 * entity from the returned data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.Framework.Exceptions;
using System.Collections;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.BO.UIP
{
    public abstract class BO01000_CommonBom : DPBill, IBillCommand, IDataLoad
    {
        public BO01000_CommonBom()
            : base("BO")
        {

        }

        /// <summary>
        /// Holds int.MinValue until InitEntryData copies the caller's BomId; CurrentId reports this
        /// value.
        /// </summary>
        protected int __bomId = int.MinValue;
        protected BomEntity __bom;
        protected CommonBomEntity __commonBomEntity;
        /// <summary>
        /// Proxy over the entity's Parent, built once in InitEntryData; all head part properties
        /// below read through it, so they fail until entry data has been set.
        /// </summary>
        protected PartProperyProxy __sharingPartProxy;

        #region  broswer share filed

        public string InvCode
        {
            get { return __sharingPartProxy.InvCode; }
        }
        public string InvAddCode
        {
            get { return __sharingPartProxy.InvAddCode; }
        }
        public string GetInvFreeProperty(int index)
        {
            return __sharingPartProxy.GetInvStrFreeProperty(index);
        }
        public string GetBStrFreeItemDefProperty(int index)
        {
            return __sharingPartProxy.GetBStrFreeProperty(index);
        }
        public string GetInvUserDefinedItemProperty(int index)
        {
            return __sharingPartProxy.GetUserDefinedItemProperty(index);
        }
        public string InvName
        {
            get { return __sharingPartProxy.InvName; }
        }
        public string InvStd
        {
            get { return __sharingPartProxy.InvStd; }
        }
        public string BasEngineerFigNo
        {
            get { return __sharingPartProxy.BasEngineerFigNo; }
        }
        public string InvUnit
        {
            get { return __sharingPartProxy.InvUnit; }
        }
        public string InvUnitName
        {
            get { return __sharingPartProxy.InvUnitName; }
        }

        public string BomState
        {
            // Converted through _GetDisplayValue from the state of the BOM passed in, not from the
            // common BOM rows.
            get { return _GetDisplayValue(__bom.BomState); }
        }

        #endregion

        #region set methods

        public void SetCommonBomParentId(int row, string invCode, string[] freeItem)
        {
            // The row is made current first so that later detail reads such as _CurrentPartProxy
            // refer to the same row being changed.
            _CurrentDetailPropertyRow = row;
            SelsaRo.U8.BO.BE.CommonBom cb = __commonBomEntity.CommonBoms[row];
            cb.SetPartId(invCode, freeItem);
        }

        #endregion

        #region broswer detail field

        protected string __detailDInvCode
        {
            get { return _CurrentPartProxy.InvCode; }
        }
        protected string __detailDInvAddCode
        {
            get { return _CurrentPartProxy.InvAddCode; }
        }
        protected string __GetDetailDInvFreeProperty(int index)
        {
            return _CurrentPartProxy.GetInvStrFreeProperty(index);
        }
        protected string __GetDetailDInvDefineProperty(int index)
        {
            return _CurrentPartProxy.GetUserDefinedItemProperty(index);
        }
        protected string __GetDetailDBStrFreeProperty(int index)
        {
            return _CurrentPartProxy.GetBStrFreeProperty(index);
        }
        protected string __detailDInvName
        {
            get { return _CurrentPartProxy.InvName; }
        }
        protected string __detailDInvStd
        {
            get { return _CurrentPartProxy.InvStd; }
        }
        protected string __detailDBasEngineerFigNo
        {
            get { return _CurrentPartProxy.BasEngineerFigNo; }
        }
        protected string __detailDInvUnit
        {
            get { return _CurrentPartProxy.InvUnit; }
        }
        protected string __detailDInvUnitName
        {
            get { return _CurrentPartProxy.InvUnitName; }
        }

        #endregion

        #region impelement DPObject

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Builds a single head row holding the parent part fields, the BOM state text, the
            // BOM's master user-defined items and an empty editprop column.
            schemaName = "BO01001_CommonBomHead";

            XmlDataCreator xml = new XmlDataCreator();

            xml.NewDataRow();
            __sharingPartProxy.AppendStandardXmlData(xml,false);
            xml.AddData("BomState", this.BomState);
            new MasterUserDefineItemPropertyProxy(this.__bom).AppendStandardXmlData(xml,false);
            xml.AddData("editprop", "");
            xml.EndDataRow();

            dataXml = xml.PushData();
            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName,out string dataXml)
        {
            schemaName = "BO01001_CommonBomDetail";

            // Before InitEntryData has run there are no rows, so an empty data string is returned
            // as a success.
            if (this.__commonBomEntity == null)
            {
                dataXml = "";
                return true;
            }

            XmlDataCreator xml = new XmlDataCreator();
            int count = this.__commonBomEntity.CommonBoms.Count;
            for (int i = 0; i < count; i++)
            {
                // Setting the current row here is what makes _CurrentPartProxy switch to row i;
                // reading the proxy before this line would give the previous row.
                base._CurrentDetailPropertyRow = i;
                xml.NewDataRow();
                this._CurrentPartProxy.AppendStandardXmlData(xml,true);
                xml.AddData("editprop","");
                xml.EndDataRow();
            }

            dataXml = xml.PushData();
            return true;
        }

        /// <summary>
        /// 公共的InitEntryData方法
        /// </summary>
        /// <param name="data"></param>
        public override void InitEntryData(object data)
        {
            Hashtable ht = (Hashtable)data;

            this.__bom = (BomEntity)ht["BomEntity"];
            this.__bomId = (int)ht["BomId"];
            // Loads the common BOM rows of this BOM through the business process, passing this
            // form as the caller.
            CommonBomDs cbDs = BOMExecutor.BFBomProcess_LoadCommonBom(__bomId,this);
            // A null load raises the business error.
            if (cbDs == null)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011092"));
            }
            this.__commonBomEntity = new CommonBomEntity(cbDs);

            this.__sharingPartProxy = new PartProperyProxy(this.__commonBomEntity.Parent);

            // preload some useful base information
            int[] ids = null;
            // Parent ids go to the part and inventory reference caches in batches of at most 1000.
            // For 2500 rows, i = 0 opens a 1000-slot array, i = 1000 loads it and opens another
            // 1000, and i = 2000 loads that and opens one of 500, since remainCount is then 500.
            // The final 500 are loaded after the loop. With no rows ids stays null and nothing is
            // loaded.
            int count = this.__commonBomEntity.CommonBoms.Count;
            int remainCount = count;
            for (int i = 0; i < count; i++)
            {
                if (i % 1000 == 0)
                {
                    if(ids!=null)
                    {
                        SelsaRo.U8.BAS.BE.PartRef.Instance.LoadByPartIds(ids);
                        SelsaRo.U8.BAS.BE.InventoryRef.Instance.LoadByPartIds(ids);
                        ids = null;
                    }
                    if (remainCount <= 1000)
                    {
                        ids = new int[remainCount];
                    }
                    else
                    {
                        ids = new int[1000];
                        remainCount -= 1000;
                    }
                }
                // i % 1000 places each id in its slot of the current batch; each array is sized to
                // the smaller of 1000 and the ids left, so the last batch has no empty slots.
                ids[i % 1000] = this.__commonBomEntity.CommonBoms[i].ParentId;               
            }
            // Flushes the last batch, which the loop fills but does not load.
            if(ids!=null)
            {
                SelsaRo.U8.BAS.BE.PartRef.Instance.LoadByPartIds(ids);
                SelsaRo.U8.BAS.BE.InventoryRef.Instance.LoadByPartIds(ids);
            }
        }

        public override object EntryData(string entryType, object param)
        {
            // No data is handed back to the caller; this form requires entry data but does not
            // produce any.
            return null;
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get { return EnumRequirmentOfEntryData.Required; }
        }

        #endregion

        #region impelement IBillCommand

        public IDataLoad DataLoader
        {
            get { return this; }
        }
        IDataLoad IBillCommand.DataLoader
        {
            get { return this.DataLoader; }
        }
        public void New()
        {


        }
        public void Edit()
        {
            // Only switches the editing mode; rows change through SetCommonBomParentId and
            // DeleteDetail.
            this._BillEditingMode = EnumBillEditingMode.Update;
        }
        public void DeleteDetail(int row)
        {
            IBusinessRowItemContainer rows = null;
            try
            {
                // A null __commonBomEntity surfaces as a NullReferenceException here and is
                // rethrown as a UFRunTimeException.
                rows = this.__commonBomEntity.CommonBoms;
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("Some CommonBom entity object is null", ex);
            }
            rows.Remove(row);

            // After the entity row is removed, the displayed detail rows are resynchronised for
            // the deleted index.
            this._SynchroDataSortDelete(row);
        }
        public void Delete()
        {

        }
        public int Save()
        {
            CommonBomDs dData = null;
            try
            {
                // Returns 0 without saving when the entity is blank or its dataset has no changes.
                if (this.__commonBomEntity.IsBlank())
                    return 0;

                dData = (CommonBomDs)this.__commonBomEntity.DataObject;

                if (!dData.HasChanges())
                {
                    return 0;
                }

                // Integrity is checked before Pack, so a failing row stops the save before
                // anything is packed or sent.
                this.__commonBomEntity.CheckStructureIntegrity();
                this.__commonBomEntity.Pack();
            }
            catch (NullReferenceException ex)
            {
                throw new UFRunTimeException("the CommonBom entity object is null", ex);
            }

            try
            {
                dData = (CommonBomDs)BOMExecutor.BFBomProcess_SaveCommonBom(dData, this);
            }
            catch (WELNORENPersistenceError ex)
            {
                // A persistence failure is kept for GetCheckError and reported as -1; the entity
                // and editing mode stay as they were.
                this.__errorDs = ex.ErrorDataSet;
                return -1;
            }

            // The entity is rebuilt from the dataset the save returns and the form goes back to
            // display mode; 1 means saved.
            this.__commonBomEntity = new CommonBomEntity(dData);
            this._BillEditingMode = EnumBillEditingMode.Display;

            return 1;
        }

        public virtual void Undo()
        {

        }

        #endregion

        #region   IDataLoad members

        void IDataLoad.LoadById(object Id)
        {

        }

        public int CurrentId
        {
            // Returns the BOM id from InitEntryData; the IDataLoad setter below discards any
            // value, and IDataLoad.LoadById does nothing.
            get { return this.__bomId; }
        }
        object IDataLoad.CurrentId
        {
            get
            {
                return this.CurrentId;
            }
            set
            {

            }
        }


        #endregion

        protected abstract string _CheckErrorResourceID
        {
            get;
        }
        /// <summary>
        /// 错误
        /// </summary>
        protected DataSet __errorDs;

        public override void GetCheckError(out DataSet errorDataSet, out CResource errorDesc)
        {
            // Pairs the error dataset from the last failed save, null if none has failed, with the
            // message resource chosen by the subclass.
            errorDataSet = this.__errorDs;
            errorDesc = CResource.CreateResource(this._CheckErrorResourceID);
        }

        #region private methods

        protected override int _DetailCount
        {
            get { return this.__commonBomEntity.CommonBoms.Count; }
        }

        protected CommonBom _CurrentCommonBom
        {
            get { return this.__commonBomEntity.CommonBoms[this._CurrentDetailPropertyRow]; }
        }

        protected PartProperyProxy __currentPartProxy;
        protected PartProperyProxy _CurrentPartProxy
        {
            get
            {
                // The cached proxy is kept while it still targets the Parent of the current row,
                // and is replaced when it does not, so moving to a row with a different parent
                // builds a new proxy.
                if (this.__currentPartProxy == null || !this.__currentPartProxy.SameTargetInstance(this._CurrentCommonBom.Parent))
                {
                    this.__currentPartProxy = new PartProperyProxy(this._CurrentCommonBom.Parent);
                }

                return this.__currentPartProxy;
            }
        }
        #endregion
    }
}
