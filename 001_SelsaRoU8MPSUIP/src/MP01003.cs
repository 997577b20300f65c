/*
 * Shows one time-bucket record, a header with detail rows, as a bill form. The record is loaded
 * through MPSExecutor by id or by first/last/previous/next navigation and held in __timeB. Header
 * and detail fields are exposed as strings, where empty text means null or zero. The apply
 * overrides turn the header and every detail row into XML; for the detail rows they step
 * base._CurrentDetailPropertyRow so the detail properties read the intended row. CurrentId carries
 * the loaded id between navigation calls, and Save checks the detail rows before it sends the data
 * set and reloads by the returned id.
 */
using System;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DOSchema;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;

namespace SelsaRo.U8.MPS.UIP
{
   public class MP01003 : DPBill, IPageUpDown,IDataLoad ,IBillCommand
    {
        #region fields
        /// <summary>
        /// The record being shown, or null after LoadFirst or LoadLast find no data. In that case
        /// the apply methods emit empty XML, but other members read it directly, so New or a load
        /// must run first.
        /// </summary>
        private SelsaRo.U8.MPS.BE.TimeBucket __timeB;//表头
        private SelsaRo.U8.MPS.BE.TimeBucketDetail _detailrow;//表体	
        #endregion

        #region constructors
        public MP01003() : base(@"MPS" )
        { }
        #endregion

        #region Property definition
        public string TbId
        {
            get
            {
                // Read-only, because the id comes from the loaded data; it reads as an empty
                // string while the column is null, for example on a record just made by New.
                return __timeB.IsPropertyNull("TbId") ? string.Empty : __timeB.TbId.ToString();
            }
        }
        public string TbCode
        {
            get
            {
                return __timeB.IsPropertyNull("TbCode") ? string.Empty : __timeB.TbCode.ToString();
            }
            set
            {
                // Empty text stores null rather than an empty code, so the getter returns empty
                // text again and the XML shows no value.
                if (value.Equals(string.Empty))
                {
                    __timeB.SetPropertyNull("TbCode");
                    return;
                }
                __timeB.TbCode = value;
            }
        }
        public string Description
        {
            get
            {
                return __timeB.IsPropertyNull("Description") ? string.Empty : __timeB.Description.ToString();
            }
            set
            {
                 if (value.Equals(string.Empty))
                {
                    __timeB.SetPropertyNull("Description");
                    return;
                }
                __timeB.Description = value;
            }
        }
        public string VTid
        {
            get
            {
                return __timeB.IsPropertyNull("VTid") ? string.Empty : __timeB.VTid.ToString();
            }
            set
            {
                 if (value.Equals(string.Empty))
                {
                    __timeB.SetPropertyNull("VTid");
                    return;
                }
                // Non-empty text is parsed with Convert.ToInt32, so non-numeric text throws
                // FormatException and the field keeps its old value.
                __timeB.VTid = Convert.ToInt32(value);
            }
        }
        public string CreateUser
        {
            get
            {
                return __timeB.CommonItem.IsPropertyNull("CreateUser") ? string.Empty : __timeB.CommonItem.CreateUser;
            }
        }
        public string CreateDate
        {
            get
            {
                // Dates are formatted with ToShortDateString under the current culture. These
                // audit fields do not appear in the header XML.
                return __timeB.CommonItem.IsPropertyNull("CreateDate") ? string.Empty : __timeB.CommonItem.CreateDate.ToShortDateString();
            }
        }
        public string ModifyUser
        {
            get
            {
                return __timeB.CommonItem.IsPropertyNull("ModifyUser") ? string.Empty : __timeB.CommonItem.ModifyUser;
            }
        }
        public string ModifyDate
        {
            get
            {
                return __timeB.CommonItem.IsPropertyNull("ModifyDate") ? string.Empty : __timeB.CommonItem.ModifyDate.ToShortDateString();
            }
        }
        #endregion

        #region Te detail Property definition(排序)
		  private SelsaRo.U8.MPS.BE.TimeBucketDetail __temp {
            // The row is looked up again at base._CurrentDetailPropertyRow on every access, so
            // each detail property follows whichever row the caller selected last. That index must
            // be within TimeBucketDetails.
            get { return _detailrow = __timeB.TimeBucketDetails[base._CurrentDetailPropertyRow]; }
        }
        private string __detailDSortSeq
        {
            get 
            {
                return __temp.IsPropertyNull("SortSeq") ? string.Empty : __temp.SortSeq.ToString(); 
            }
            set
            {
                if (value.Equals(string.Empty)) { __temp.SetPropertyNull("SortSeq"); return; }
                __temp.SortSeq =Convert.ToInt32(value);
            }
        }
        private string __detailDDays
        {
            get
            {
                // Zero or a negative value reads as empty text. The setter stores 0, not null, for
                // empty or negative text: "-3" is stored as 0 and then reads back as empty.
                // CheckDataIntegrity treats 0 and null alike.
                return (__temp.IsPropertyNull("Days") || __temp.Days <=0)? string.Empty : __temp.Days.ToString();
            }
            set
            {
                if (value.Equals(string.Empty) ||Convert.ToInt32(value)<0) { __temp.Days=0; return; }
                __temp.Days = Convert.ToInt32(value);
            }
        }
        private string __detailDTbType
        {
            get
            {
                // The enum is shown as display text through the base class, and the setter maps
                // the text back through EnumDisplayType.EnumTbType.
                return __temp.IsPropertyNull("TbType") ? string.Empty : base._GetDisplayValue(__temp.TbType);
            }
            set
            {
                if (value.Equals(string.Empty)) { __temp.SetPropertyNull("TbType"); return; }
                __temp.TbType = (EnumTbType)base._GetEnumValueFromDisplayValue(EnumDisplayType.EnumTbType, value);
            }
        }
        private string __detailDStartLoc
        {
            get
            {
                // A StartLoc of 0 counts as unset, both here and in CheckDataIntegrity, so
                // clearing the text stores 0 rather than null.
                return (__temp.IsPropertyNull("StartLoc") || __temp.StartLoc == 0)? string.Empty : base._GetDisplayValue(__temp.StartLoc);
            }
            set
            {
                if (value.Equals(string.Empty)) { __temp.StartLoc = 0;  return; }
                __temp.StartLoc = (EnumTbLoc)base._GetEnumValueFromDisplayValue(EnumDisplayType.EnumTbLoc, value);
            }
        }
        #endregion

        #region Apply Method Override
        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            // Builds one XML row holding the id, code, VTid, description and an empty editprop.
            // With no record it still returns true, with empty data.
            schemaName = "MP01003Head";

            if (__timeB == null)
            {
                dataXml = String.Empty;
                return true;
            }

            XmlDataCreator xmlIn = new XmlDataCreator();
            xmlIn.NewDataRow();
            xmlIn.AddData("TbId", TbId);
            xmlIn.AddData("TbCode",TbCode);
            xmlIn.AddData("VTid", VTid);
            xmlIn.AddData("Description", Description);
            xmlIn.AddData("editprop", string.Empty);
            xmlIn.EndDataRow();
            dataXml = xmlIn.PushData();
            return true;
        }
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "MP01003Detail";

            if (__timeB == null)
            {
                dataXml = String.Empty;
                return true;
            }
            XmlDataCreator xmlIn = new XmlDataCreator();
            int count = __timeB.TimeBucketDetails.Count;
            for (int idx = 0; idx < count; idx++)
            {
                // Sets the shared row index before reading the detail properties, because they
                // resolve through __temp. Without it, every XML row would repeat one row.
                // Afterwards the index is left at the last row.
                base._CurrentDetailPropertyRow = idx;
                xmlIn.NewDataRow();
                xmlIn.AddData("DSortSeq", __detailDSortSeq);
                xmlIn.AddData("DTbType", __detailDTbType);
                xmlIn.AddData("DDays", __detailDDays);
                xmlIn.AddData("DStartLoc", __detailDStartLoc);
                xmlIn.AddData("editprop", string.Empty);
                xmlIn.EndDataRow();
            }
            dataXml = xmlIn.PushData();
            return true;
        }
        protected override int _DetailCount
        {
            get
            {
                // Reads __timeB directly, so it needs a record from New or a load.
                return __timeB.TimeBucketDetails.Count;
            }
        }
        #endregion
    
        #region IPageUpDown Methods
        public void New()
        {
            // Wraps a fresh data set holding a single blank TimeBucket row. CurrentId is left
            // unchanged, so Undo after New reloads the record that was shown before.
            base._BillEditingMode = EnumBillEditingMode.New;
            TimeBucketDs ds = new TimeBucketDs();
            TimeBucketDs.TimeBucketRow row = ds.TimeBucket.NewTimeBucketRow();
            ds.TimeBucket.AddTimeBucketRow(row);
            __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
        }
      
        public void LoadById(int id)
        {
            TimeBucketDs ds = null;
            // If no data set comes back, the previous record stays in place but the mode still
            // becomes View.
            ds = MPSExecutor.BFTimeBucket_LoadData("LoadById", id, this);
            if (ds != null)
            {
                __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
                CurrentId = __timeB.TbId;
            }
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public void LoadFirst()
        {
            TimeBucketDs ds = null;
            try 
            {
                ds = MPSExecutor.BFTimeBucket_LoadData("LoadFirst", -1, this);
            }
            catch (UFNoDataException ex)
            {
                // Clears the record and sets CurrentId to -1 before rethrowing, so the form then
                // shows empty header and detail XML.
                __timeB = null;
                CurrentId = -1;
                throw ex;
            } 
            __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
            CurrentId = __timeB.TbId;
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public void LoadLast()
        {
            TimeBucketDs ds = null;
            try
            {
                ds = MPSExecutor.BFTimeBucket_LoadData("LoadLast", -1, this);
            }
            catch (UFNoDataException ex)
            {
                __timeB = null;
                CurrentId = -1;
                throw ex;
            }
            __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
            CurrentId = __timeB.TbId;
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public void LoadPrev()
        {
            // CurrentId is the anchor for the step. When nothing comes back, the current record
            // and id are kept.
            int intid = CurrentId;
            TimeBucketDs ds = MPSExecutor.BFTimeBucket_LoadData("LoadPrev", intid, this);
            if (ds != null)
            {
                __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
                CurrentId = __timeB.TbId;
            }
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public void LoadNext()
        {
            int intid = CurrentId;
            TimeBucketDs ds = MPSExecutor.BFTimeBucket_LoadData("LoadNext", intid, this);
            if (ds != null)
            {
                __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
                CurrentId = __timeB.TbId;
            }
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public void Edit()
        {
            base._BillEditingMode = EnumBillEditingMode.Edit;
        }

        public void Delete()
        {
            // Deletes through the business object only; MPSExecutor is not called here.
            __timeB.Delete();
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public void Undo()
        {
            // Throws away unsaved edits by reloading the record with the id in CurrentId.
            int intid = CurrentId;
            TimeBucketDs ds = MPSExecutor.BFTimeBucket_LoadData("LoadById", intid, this);
            if (ds != null)
            {
                __timeB = new SelsaRo.U8.MPS.BE.TimeBucket(ds);
                CurrentId = __timeB.TbId;
            }
            base._BillEditingMode = EnumBillEditingMode.View;
        }

        public int Save()
        {
            TimeBucketDs ds = null;
            // Returns 0 without saving when the record is blank or its data set has no changes.
            if (__timeB.IsBlank())
                return 0;
            ds = (TimeBucketDs)__timeB.DataObject;
            if (!ds.HasChanges())
                return 0;
            
            // The structure check, packing, document id and row checks all run before the save
            // call. A failing row throws UFBusinessException, and nothing is sent.
            __timeB.CheckStructureIntegrity();
            __timeB.Pack();

            base._ApplyRealDocID(false);
            CheckDataIntegrity();

            int tbID = MPSExecutor.BFTimeBucket_Save(ds, this);
            if (tbID > 0)
            {
                // A positive returned id reloads the saved record, which also updates CurrentId.
                // Otherwise the in-memory record stays, yet 1 is still returned.
                LoadById(tbID);
            }
            base._BillEditingMode = EnumBillEditingMode.View;
            return 1;
        }

        #endregion
        #region Methods

        /// <summary>
        /// 删除表体行
        /// </summary>
        /// <param name="row"></param>
        public void DeleteDetail(int row)
        {
            // Removes the row from the container, then passes the same index to
            // base._SynchroDataSortDelete so the base class is told about the same row.
            IBusinessRowItemContainer detailEntry = null;
            detailEntry = __timeB.TimeBucketDetails;
            detailEntry.Remove(row);
            base._SynchroDataSortDelete(row);
        }
        /// <summary>
        /// 保存数据的完整性
        /// </summary>
        private void CheckDataIntegrity()
        {
            // A null TbType throws 1015072. A Plan row needs Days above 0 and no StartLoc. A
            // Cumulative row needs a StartLoc and no Days. Any other type must have neither. For
            // example, a Plan row with Days 7 and StartLoc 0 passes, but the same row with a
            // StartLoc set throws 1015069. Each message carries the row's SortSeq.
            foreach (TimeBucketDetail item in __timeB.TimeBucketDetails)
            {
                if (item.IsPropertyNull("TbType"))
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015072",  item.SortSeq));
                }

                switch (item.TbType)
                {
                    case EnumTbType.Plan:
                        if (item.IsPropertyNull("Days") || item.Days <= 0 || !(item.IsPropertyNull("StartLoc") || item.StartLoc == 0))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015069", item.SortSeq));
                        }
                        break;
                    case EnumTbType.Cumulative:
                        if (item.IsPropertyNull("StartLoc") || item.StartLoc == 0 || !(item.IsPropertyNull("Days") || item.Days <= 0))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015070", item.SortSeq));
                        }
                        break;
                    default:
                        if (!(item.IsPropertyNull("Days") || item.Days <= 0) || !(item.IsPropertyNull("StartLoc") || item.StartLoc == 0))
                        {
                            throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015071", item.SortSeq));
                        }
                        break;
                }
            }
        }
        
        #endregion

        #region IDataLoad 成员
        void IDataLoad.LoadById(object Id)
        {
            // The boxed id is unboxed to int, so an id of any other type throws
            // InvalidCastException.
            LoadById((int)Id);
        }

        /// <summary>
        /// -1 means that no record has been loaded or that the last first/last load found nothing.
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
                CurrentId = (int)value;
            }
        }

     
        public IDataLoad DataLoader
        {
            // The form acts as its own loader, so IDataLoad calls come back into LoadById and
            // CurrentId above.
            get { return this; }
        }
        #endregion
   }
}
