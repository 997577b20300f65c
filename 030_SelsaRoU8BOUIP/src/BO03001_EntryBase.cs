/*
 * Common base for the component batch entries opened from the BO03001 form. InitEntryData must run
 * before anything else. It unpacks the Hashtable from the parent (ParentUIP, Row, ParentPara) and
 * then calls _InitEntryDataEx so that derived entries can set up their own state. Most of the bill
 * command and data loading members are empty defaults. The IBomBatchProcess members forward
 * selection and result preparation to the parent form and show the prepared results as messages in
 * this entry.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;

using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.Exceptions;

namespace SelsaRo.U8.BO.UIP
{
    /// <summary>
    /// 零部件组成入口基类,所有零部件组成入口类继承此类。
    /// </summary>
    public abstract class BO03001_EntryBase : DPBill, IBillCommand, IDataLoad, IBomBatchProcess
    {
        private BO03001 __parentUIP;
        private int __currentId;
        /// <summary>
        /// The object the entry works on, such as a component entity or a component filter; derived
        /// classes read it through _ParentPara.
        /// </summary>
        private object __para;
        /// <summary>
        /// The shown entries return -1 when nothing was saved and 1 after the batch call.
        /// </summary>
        public abstract int Save();

        public BO03001_EntryBase()
            : base("BO") { }

        protected BO03001 _Parent
        {
            get
            {
                return __parentUIP;
            }
        }

        protected object _ParentPara
        {
            get
            {
                return __para;
            }
        }

        public override void InitEntryData(object data)
        {
            try
            {
                // A non-Hashtable input, a missing Row or a Row that is not a boxed int throws
                // here and is rewrapped below. A ParentUIP that is not a BO03001 is stored as null
                // without an error.
                Hashtable aData = (Hashtable)data;
                __parentUIP = aData["ParentUIP"] as BO03001;
                __currentId = (int)aData["Row"];
                __para = aData["ParentPara"];
            }
            catch (Exception ex)
            {
                throw new UFRunTimeException("The Data of initentrydata is invalid.", ex);
            }
            // Called outside the try, so exceptions from a derived entry's setup are not
            // rewrapped; it receives the whole data object, not ParentPara.
            _InitEntryDataEx(data);
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                return EnumRequirmentOfEntryData.Required;
            }
        }

        protected virtual void _InitEntryDataEx(object data)
        {

        }

        /// <summary>
        /// Empty defaults for entries without a grid or head data; derived entries override them.
        /// </summary>
        protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "";
            dataXml = "";
            return true;
        }

        protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
        {
            schemaName = "";
            dataXml = "";
            return true;
        }


        protected override int _DetailCount
        {
            get
            {
                return 0;
            }
        }
        #region UIP专用


        #region IBillCommand 成员
        IDataLoad IBillCommand.DataLoader
        {
            get { return this; }
        }

        public virtual void New()
        {
        }

        public void Edit()
        {
            // Edit only switches the editing mode. New, Delete, Undo and DeleteDetail do nothing
            // unless overridden, and LoadById does nothing.
            _BillEditingMode = EnumBillEditingMode.Edit;
        }

        public virtual void DeleteDetail(int row)
        {
        }

        public virtual void Delete()
        {
        }

        public virtual void Undo()
        {
        }

        #endregion

        #region IDataLoad Members

        public void LoadById(object Id)
        {

        }

        #endregion

        public object CurrentId
        {
            get
            {
                return __currentId;
            }
            set
            {
                // Input is converted with DataConvertor.ToInt32 and stored as an int, so the
                // getter returns a boxed int.
                __currentId = DataConvertor.ToInt32(value);
            }
        }

        #endregion

        #region IBomBatchProcess 成员

        int[] IBomBatchProcess.SelectedBom
        {
            get
            {
                // The parent form is cast to IBomBatchProcess, so it must implement that
                // interface.
                return ((IBomBatchProcess)_Parent).SelectedBom;
            }
        }

        void IBomBatchProcess.PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            ((IBomBatchProcess)this).PrepareOutPutResult(aResult);
            // PrepareOutPutResult runs first so the parent can fill in the result; its Output is
            // then pushed as a message, with aProcessDesc as the description.
            _PushMessInfos(new object[] { aResult.Output() }, new CResource[] { aProcessDesc });
        }

        void IBomBatchProcess.PrepareOutPutResult(BatchProcessResult aResult)
        {
            ((IBomBatchProcess)_Parent).PrepareOutPutResult(aResult);
        }

        #endregion
    }
}
