/*
 * Backs a resource record screen with a head entity and a list of detail quantity rows, all held
 * in one Resource entity in __res. String properties translate between screen text and typed
 * entity values. A null field reads as an empty string or a fixed default, and empty input writes
 * a default back. The load and navigation methods call SFExecutor.BFResource_LoadData with a
 * command name and an id, then pass the dataset to __CreateResourceEntity, which replaces __res,
 * records CurrentId and returns to browse mode. Save and Delete send the entity's dataset through
 * BFResource_Save. The two XML methods serialize the head and every detail row for display, moving
 * _CurrentDetailPropertyRow as they go.
 */
using System;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.BAS.BE;
using System.Collections;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.SF.UIP
{
    /// <summary>
    /// Nearly every member dereferences __res, so New, a successful load or GetEntryReturnData must
    /// assign it before the property proxies or Save are used.
    /// </summary>
    public class FC01004 : DPBill, IPageUpDown, IDataLoad, IBillCommand
    {
        #region Field
        /// <summary>
        /// The single entity that all proxies read and write; it is set to null when a load by id,
        /// first, last or Undo finds no data.
        /// </summary>
        private SelsaRo.U8.SF.BE.Resource __res;
        /// <summary>
        /// A value of -1 means no record is loaded; LoadPrev, LoadNext and Undo pass this value to
        /// the loader.
        /// </summary>
        private int __currentId = -1;

        public FC01004() : base("SFC") { }
        #region Head's PropertyProxies
        public string ResCode
        {
            get { return !__res.IsPropertyNull("ResCode") ? __res.ResCode : string.Empty; }
            set { __res.ResCode = value.ToString(); }
        }

        public string ResId
        {
            // There is no setter: the id comes from loaded data, and __CreateResourceEntity copies
            // it into CurrentId.
            get { return !__res.IsPropertyNull("ResId") ? __res.ResId.ToString() : string.Empty; }
        }

        public string Description
        {
            get { return !__res.IsPropertyNull("Description") ? __res.Description : string.Empty; }
            set { __res.Description = value.ToString(); }
        }

        public string ResType
        {
            get { return _GetDisplayValue(__res.ResType); }
            set
            {
                // Empty text falls back to emResTypeResource instead of null; other text is mapped
                // back through the EnumResType display table.
                if (value.Length == 0)
                    __res.ResType = EnumResType.emResTypeResource;
                else
                    __res.ResType = (EnumResType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumResType, value);
            }
        }

        public string VTid
        {
            get { return !__res.IsPropertyNull("VTid") ? __res.VTid.ToString() : string.Empty; }
            set
            {
                // Unlike the enum fields, empty text clears VTid to null rather than picking a
                // default; text that is not an integer makes Convert.ToInt32 throw
                // FormatException.
                if (value.Length == 0)
                    __res.SetPropertyNull("VTid");
                else
                    __res.VTid = Convert.ToInt32(value);
            }
        }

        public string CreateUser
        {
            get
            {
                // The stored user id is turned into a name through UserRef.Instance; a missing
                // common item or a null id gives an empty string.
                if (__res.CommonItem != null &&
                    !__res.CommonItem.IsPropertyNull("CreateUser"))
                    return UserRef.Instance[__res.CommonItem.CreateUser].UserName;
                else
                    return string.Empty;
            }
        }
        public string CreateDate
        {
            get
            {
                // ToLongDateString uses the current culture's long date pattern and drops the time
                // part.
                return !__res.CommonItem.IsPropertyNull("CreateDate") ?
                    __res.CommonItem.CreateDate.ToLongDateString() : string.Empty;
            }
        }

        public string ModifyUser
        {
            get
            {
                if (__res.CommonItem != null &&
                    !__res.CommonItem.IsPropertyNull("ModifyUser"))
                    return UserRef.Instance[__res.CommonItem.ModifyUser].UserName;
                else
                    return string.Empty;
            }
        }
        public string ModifyDate
        {
            get
            {
                return !__res.CommonItem.IsPropertyNull("ModifyDate") ?
                    __res.CommonItem.ModifyDate.ToLongDateString() : string.Empty;
            }
        }

        public string BaseType
        {
            get { return _GetDisplayValue(__res.BaseType); }
            set
            {
                // Empty text falls back to emDirectResourceByQty.
                if (value.Length == 0)
                    __res.BaseType = EnumBaseType.emDirectResourceByQty;
                else
                    __res.BaseType = (EnumBaseType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumBaseType, value);
            }
        }

        public string FeeType
        {
            get { return _GetDisplayValue(__res.FeeType); }
            set
            {
                // Empty text falls back to emFeeByTime.
                if (value.Length == 0)
                    __res.FeeType = EnumFeeType.emFeeByTime;
                else
                    __res.FeeType = (EnumFeeType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumFeeType, value);
            }
        }

        public string GetDefineProperty(int index)
        {
            // Reads the head's user-defined slot at index as text; SetDefineProperty below writes
            // the same slot.
            return __res.UserDefinedItem[index].ToString();
        }

        public void SetDefineProperty(int index, string val)
        {
            __res.UserDefinedItem[index] = val;
        }
        #endregion

        #region Detail's PropertyProxies

        /// <summary>
        /// Every detail proxy goes through this accessor, so each one acts on the row at
        /// _CurrentDetailPropertyRow; the caller must set that index first.
        /// </summary>
        private ResQty __ResQty { get { return __res.ResQtys[_CurrentDetailPropertyRow]; } }

        /// <summary>
        /// The base class reads this count as the number of detail rows, one for each ResQty.
        /// </summary>
        protected override int _DetailCount
        {
            get { return __res.ResQtys.Count; }
        }

        private string __detailDWcCode
        {
            // Shows an empty code when BASBEValidater rejects the work center; the setter passes
            // the code text to SetWcId and leaves the lookup to it.
            get { return !BASBEValidater.IsValidWorkCenter(__ResQty.WorkCenter) ? string.Empty : __ResQty.WorkCenter.WcCode; }
            set { __ResQty.SetWcId(value); }
        }

        private string __detailDWcDescription
        {
            get { return !BASBEValidater.IsValidWorkCenter(__ResQty.WorkCenter) ? string.Empty : __ResQty.WorkCenter.Description; }
        }

        private string __detailDIsCrp
        {
            get
            {
                // A null CrpFlag shows as empty rather than as a false display value.
                return __ResQty.IsPropertyNull("CrpFlag") ? string.Empty : _GetDisplayValue(__ResQty.IsCrp);
            }
            set
            {
                // Empty text means true; when the value ends up false, Qty is forced to 1.0 and
                // IsKey to false, so a non-CRP row cannot keep its own quantity or key flag.
                __ResQty.IsCrp = value.Length == 0 ? true : _GetBoolValue(value);
                if (!__ResQty.IsCrp)
                {
                    __ResQty.Qty = 1.0m;
                    __ResQty.IsKey = false;
                }
            }
        }

        private string __detailDQty
        {
            // A null Qty shows as "1.0", the same default the setter writes for empty text;
            // Convert.ToDecimal parses with the current culture.
            get { return !__ResQty.IsPropertyNull("Qty") ? __ResQty.Qty.ToString() : "1.0"; }
            set { __ResQty.Qty = value.Length == 0 ? 1.0m : Convert.ToDecimal(value); }
        }

        private string __detailDIsKey
        {
            get
            {
                return __ResQty.IsPropertyNull("KeyFlag") ? string.Empty : _GetDisplayValue(__ResQty.IsKey);
            }
            set
            {
                // Fetches the same row as __ResQty straight from the collection; empty text stores
                // false.
                ResQty resBillQty = this.__res.ResQtys[_CurrentDetailPropertyRow];
                if (value.Equals(""))
                    resBillQty.IsKey = false;
                else
                    resBillQty.IsKey = _GetBoolValue(value);
            }
        }

        private string __detailDEfficiencyRate
        {
            get
            {
                // The null check uses the column name "EffRate". A null value shows as "100.00",
                // matching the 100.00m that the setter writes for empty text.
                return !__ResQty.IsPropertyNull("EffRate") ? __ResQty.EfficiencyRate.ToString() : "100.00";
            }
            set
            {
                __ResQty.EfficiencyRate = value.Length == 0 ? 100.00m : Convert.ToDecimal(value);
            }
        }

        private string __detailDUsedRate
        {
            // The null check uses "UseRate"; a null shows as "100.00", and empty input stores
            // 100.00m.
            get { return !__ResQty.IsPropertyNull("UseRate") ? __ResQty.UsedRate.ToString() : "100.00"; }
            set
            {
                __ResQty.UsedRate = value.Length == 0 ? 100.00m : Convert.ToDecimal(value);
            }
        }

        private string __detailDFiniteScheduleRel
        {
            get
            {
                // A null shows as empty, but the setter stores false for empty input, so clearing
                // the field turns it into an explicit false.
                return __ResQty.IsPropertyNull("FiniteScheduleRel") ? string.Empty : _GetDisplayValue(__ResQty.FiniteScheduleRel);

            }
            set
            {
                if (value.Length == 0)
                    __ResQty.FiniteScheduleRel = false;
                else
                    __ResQty.FiniteScheduleRel = _GetBoolValue(value);
            }
        }

        private string __detailDOverRate
        {
            get
            {
                // A null shows as "100.00", and empty input stores 100.00m, the same default as
                // the two rate fields above.
                return !__ResQty.IsPropertyNull("OverRate") ? __ResQty.OverRate.ToString() : "100.00";
            }
            set
            {
                __ResQty.OverRate = value.Length == 0 ? 100.00m : Convert.ToDecimal(value);
            }
        }

        private string __GetDetailDDefineProperty(int index)
        {
            // Reads the user-defined slot of the detail row at _CurrentDetailPropertyRow.
            return __ResQty.UserDefinedItem[index].ToString();
        }

        private void __SetDetailDDefineProperty(int index, string val)
        {
            __ResQty.UserDefinedItem[index] = val;
        }
        #endregion
        #endregion

        #region Bill action

        #region Action for bill
        /// <summary>
        /// Action for bill - emptry a new bill
        /// </summary>
        public void New()
        {
            // The mode switches before the entity is built. CurrentId is not reset, so an Undo
            // after New reloads whatever record was loaded before.
            this._BillEditingMode = EnumBillEditingMode.emNew;
            ResourceDs entityDataSet = new ResourceDs();
            ResourceDs.ResourceRow newR = entityDataSet.Resource.NewResourceRow();
            // The empty head row is added to the table before wrapping, so the new entity starts
            // with exactly one head row and no detail rows.
            entityDataSet.Resource.AddResourceRow(newR);
            this.__res = new SelsaRo.U8.SF.BE.Resource(entityDataSet);
        }
        #endregion

        #region Action for IDataLoad
        private void __CreateResourceEntity(ResourceDs aResourceDS)
        {
            // This is the shared end of every successful load: it replaces the entity, copies its
            // ResId into CurrentId and returns to browse mode.
            __res = new SelsaRo.U8.SF.BE.Resource(aResourceDS);
            CurrentId = __res.ResId;
            _BillEditingMode = EnumBillEditingMode.emBrowser;
        }

        /// <summary>
        /// Load resource data by id
        /// </summary>
        /// <param name="id">Resource id</param>
        public void LoadById(int id)
        {
            ResourceDs ds = null;
            try
            {
                ds = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_LoadData("LoadById", id, this);
            }
            catch (UFArgumentException e)
            {
                // Argument errors from the dispatcher are rethrown as UFRunTimeException, with the
                // original kept as the inner exception.
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFResource_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                // On no data, the entity and id are cleared before rethrowing, so the screen does
                // not keep showing the previous record.
                __res = null;
                CurrentId = -1;
                throw e;
            }
            __CreateResourceEntity(ds);
        }

        /// <summary>
        /// Load first resource record
        /// </summary>
        public void LoadFirst()
        {
            ResourceDs ds = null;
            try
            {
                // The id argument is -1 because the first record does not depend on the current
                // one.
                ds = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_LoadData("LoadFirst", -1, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFResource_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                __res = null;
                CurrentId = -1;
                throw e;
            }
            __CreateResourceEntity(ds);
        }

        /// <summary>
        /// Load last resource record
        /// </summary>
        public void LoadLast()
        {
            ResourceDs ds = null;
            try
            {
                // The id argument is -1 here too; LoadLast handles no data the same way as
                // LoadFirst.
                ds = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_LoadData("LoadLast", -1, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFResource_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                __res = null;
                CurrentId = -1;
                throw e;
            }
            __CreateResourceEntity(ds);
        }

        /// <summary>
        /// Load prev resource record from the current record
        /// </summary>
        public void LoadPrev()
        {
            ResourceDs ds = null;
            try
            {
                // There is no UFNoDataException handler here, so when that exception escapes, the
                // current __res and CurrentId stay as they were.
                ds = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_LoadData("LoadPrev", CurrentId, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFResource_LoadData!", e);
            }
            __CreateResourceEntity(ds);
        }

        /// <summary>
        /// Load next resource record from the current record
        /// </summary>
        public void LoadNext()
        {
            ResourceDs ds = null;
            try
            {
                // Like LoadPrev, a UFNoDataException leaves the current record and id in place.
                ds = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_LoadData("LoadNext", CurrentId, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFResource_LoadData!", e);
            }
            __CreateResourceEntity(ds);
        }
        #endregion

        #region Action for IBillCommand
        /// <summary>
        /// Allow to edit bill
        /// </summary>
        public void Edit()
        {
            // Only the mode changes; nothing is reloaded or copied, so edits apply straight to
            // __res.
            this._BillEditingMode = EnumBillEditingMode.emEdit;
        }

        /// <summary>
        /// Delete resource record
        /// </summary>
        public void Delete()
        {
            // The entity is marked deleted, then its own dataset is sent through BFResource_Save.
            // After that the ResourceRef instance is cleared and the mode returns to browse, while
            // __res and CurrentId still refer to the deleted record.
            __res.Delete();
            ResourceDs ds = (ResourceDs)__res.DataObject;
            SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_Save(ds, this);
            ResourceRef.Instance.Clear();
            this._BillEditingMode = EnumBillEditingMode.emBrowser;
        }

        /// <summary>
        /// Undo and cancel the modifidications
        /// </summary>
        public void Undo()
        {
            ResourceDs ds = null;
            try
            {
                // Local changes are discarded by reloading CurrentId; if no record was ever
                // loaded, -1 is passed.
                ds = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_LoadData("LoadById", CurrentId, this);
            }
            catch (UFArgumentException e)
            {
                throw new UFRunTimeException("The parameter is invalid to call SFExecutor.BFResource_LoadData!", e);
            }
            catch (UFNoDataException e)
            {
                __res = null;
                CurrentId = -1;
                throw e;
            }
            __CreateResourceEntity(ds);
        }

        /// <summary>
        /// Submit the changes for resource entity
        /// </summary>
        public int Save()
        {
            ResourceDs ds = null;
            try
            {
                // Returns 0 without calling the dispatcher when the entity is blank or its dataset
                // has no changes; returns 1 after a save. A NullReferenceException from a null
                // __res in this block is wrapped.
                if (__res.IsBlank())
                {
                    return 0;
                }
                ds = (ResourceDs)__res.DataObject;
                if (!ds.HasChanges())
                {
                    return 0;
                }
                // The structure check and Pack both run before the dispatcher call, so if either
                // throws, nothing is sent.
                __res.CheckStructureIntegrity();
                __res.Pack();
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("the resource entity object is null", e);
            }
            // The save returns the stored id, and the reload by that id refreshes __res, CurrentId
            // and browse mode. For example, a new record saved as id 42 leads to LoadById(42),
            // after which CurrentId is 42.
            int aRId = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFResource_Save(ds, this);
            LoadById(aRId);

            return 1;
        }
        #endregion


        #endregion

        #region Action for Detail
        /// <summary>
        /// 删除表体行，并且要处理"行号"字段
        /// </summary>
        /// <param name="row">the row index to be deleted.</param>
        public void DeleteDetail(int row)
        {
            // The row is removed from ResQtys first, and then the base class is told about the
            // same index through _SynchroDataSortDelete.
            IBusinessRowItemContainer source = null;
            try
            {
                // Only this read can hit a null __res; that case is rethrown as
                // UFRunTimeException.
                source = __res.ResQtys;
            }
            catch (NullReferenceException e)
            {
                throw new UFRunTimeException("Some bom entity object is null", e);
            }
            source.Remove(row);
            _SynchroDataSortDelete(row);
        }

        #endregion

        #region Action for opening browse view
        /// <summary>
        /// entryType is not used; the table always holds the live entity under "ResourceEntity" and
        /// the row index under "Row", and Hashtable stores a null __res as a null value.
        /// </summary>
        public override System.Collections.Hashtable GetEntryData(string entryType, int row)
        {
            Hashtable hTable = new Hashtable();
            try
            {
                hTable.Add("ResourceEntity", this.__res);
                hTable.Add("Row", row);
            }
            catch (System.NullReferenceException e)
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFRunTimeException("The bom entity object is null", e);
            }
            return hTable;
        }

        public override void GetEntryReturnData(object data)
        {
            // Expects a Hashtable holding a bool "CloseType" and a Hashtable "Data". A missing
            // "CloseType" unboxes null and throws NullReferenceException.
            Hashtable dataTable = (Hashtable)data;
            bool closeType = (bool)dataTable["CloseType"];
            Hashtable ht = (Hashtable)dataTable["Data"];
            // Only when CloseType is false is __res replaced with a new entity over the returned
            // "EntityDataSet"; CurrentId and the editing mode are left unchanged.
            if (!closeType)
            {
                ResourceDs cds = (ResourceDs)ht["EntityDataSet"];
                __res = new SelsaRo.U8.SF.BE.Resource(cds);
            }
        }
        #endregion

        #region IDataLoad 成员
        void IDataLoad.LoadById(object Id)
        {
            // Unboxes the id; a value that is not a boxed int throws InvalidCastException.
            this.LoadById((int)Id);
        }

        public int CurrentId
        {
            get { return __currentId; }
            set { __currentId = value; }
        }
        object IDataLoad.CurrentId
        {
            get { return this.CurrentId; }
            // The same unboxing rule applies when the interface sets the id.
            set { this.CurrentId = (int)value; }
        }
        public IDataLoad DataLoader
        {
            // The page serves as its own loader, so navigation requests come back to the Load
            // methods above.
            get { return this; }
        }

        #endregion

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // A null entity still returns true, with empty data, so the head schema is applied
            // without rows.
            schemaName = "SF01004Head";
            if (this.__res == null)
            {
                dataXml = string.Empty;
                return true;
            }

            #region xml data mapping
            // Builds a single data row from the head proxies, so null fields appear as empty
            // strings or enum display text. The common and user-defined items are appended with no
            // prefix, and an empty "editprop" closes the row.
            XmlDataCreator xmlData = new XmlDataCreator();
            xmlData.NewDataRow();
            xmlData.AddData("ResId", this.ResId);
            xmlData.AddData("ResCode", this.ResCode);
            xmlData.AddData("Description", this.Description);
            xmlData.AddData("ResType", this.ResType);
            xmlData.AddData("BaseType", this.BaseType);
            xmlData.AddData("FeeType", this.FeeType);
            xmlData.AddData("VTid", this.VTid);
            // Append all standard xml data
            EntityCommonItemProxy.AppendStandardXmlData(this.__res.CommonItem, xmlData, string.Empty);
            UserDefineItemPropertyProxy.AppendStandardXmlData(this.__res.UserDefinedItem, xmlData, string.Empty, true);

            xmlData.AddData("editprop", "");
            xmlData.EndDataRow();
            dataXml = xmlData.PushData();
            #endregion

            return true;
        }

        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // A null entity returns true with empty data, as in the head method.
            schemaName = "SF01004Detail";
            if (this.__res == null)
            {
                dataXml = string.Empty;
                return true;
            }

            #region XML 数据映射
            XmlDataCreator xmlData = new XmlDataCreator();
            // One XML row is written per ResQty. _CurrentDetailPropertyRow is set before each
            // row's reads because every detail proxy goes through __ResQty; after the loop it
            // stays at Count-1, or is unchanged when there are no rows.
            for (int i = 0; i < __res.ResQtys.Count; i++)
            {
                this._CurrentDetailPropertyRow = i;
                xmlData.NewDataRow();
                xmlData.AddData("DWcCode", this.__detailDWcCode);
                xmlData.AddData("DWcDescription", this.__detailDWcDescription);
                xmlData.AddData("DIsCrp", this.__detailDIsCrp);
                xmlData.AddData("DQty", this.__detailDQty);
                xmlData.AddData("DIsKey", this.__detailDIsKey);
                xmlData.AddData("DUsedRate", this.__detailDUsedRate);
                xmlData.AddData("DEfficiencyRate", this.__detailDEfficiencyRate);
                xmlData.AddData("DFiniteScheduleRel", this.__detailDFiniteScheduleRel);
                xmlData.AddData("DOverRate", this.__detailDOverRate);
                // The detail user-defined columns get the "D" prefix to match the D-named fields
                // above, and the last argument is false where the head passes true.
                UserDefineItemPropertyProxy.AppendStandardXmlData(this.__ResQty.UserDefinedItem, xmlData, "D", false);

                xmlData.AddData("editprop", "");
                xmlData.EndDataRow();
            }
            dataXml = xmlData.PushData();
            #endregion

            return true;
        }
    }
}
