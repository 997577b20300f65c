/*
 * Common base for the EC03003 entry screens. It unpacks the parameters the parent screen passes in
 * and supplies empty defaults for the XML and bill-command members. It also relays
 * batch-processing results through the parent. InitEntryData must run first: it fills the parent,
 * row and parent parameter that subclasses read, then calls _InitEntryDataEx. A result pushed to
 * this entry is prepared by the parent and then shown as a message here.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.WELNOREN.FilterStructs.BOM;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.ECN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.ECN.UIP
{
    /// <summary>
    /// 物料清单UIP部分客户端ENTRY基类
    /// </summary>
    public abstract class EC03003_EntryBase : DPBill, IBillCommand,IDataLoad,IBomBatchProcess 
    {
        //父业务实体 UIP类不允许直接操作BO BE
        private EC03003 __parentUIP = null;
        private int __currentId = 0;
        private object __para = null;
        #region ENTRY约定实现
        public EC03003_EntryBase():base("ECN")
        {}

        protected EC03003 _Parent
        {
            get { return __parentUIP; }
        }

        protected object _ParentPara
        {
            get { return __para; }
        }

        public override void InitEntryData(object data)
        {
            try
            {
                // Expects a Hashtable with ParentUIP as EC03003, Row as int and ParentPara as any
                // object. A wrong type, or a missing Row (null cannot unbox to int), is rethrown
                // as UFRunTimeException; a missing ParentPara just leaves it null.
                Hashtable dataTable = (Hashtable)data;
                __parentUIP = (EC03003)dataTable["ParentUIP"];
                __currentId = (int)dataTable["Row"];
                __para = dataTable["ParentPara"];
            }
            catch (Exception ex)
            {
                throw new UFRunTimeException("The Data of initentrydata is invalid.", ex);
            }
            // Called outside the try, so exceptions from the subclass hook are not wrapped. It
            // receives the whole table, not just ParentPara.
            _InitEntryDataEx(data);
        }

        public override EnumRequirmentOfEntryData IsEntryDataRequired
        {
            get
            {
                // Entry data is marked optional for this screen family.
                return EnumRequirmentOfEntryData.Option;
            }
        }

        protected virtual void _InitEntryDataEx(object data)
        {
        }

        /// <summary>
        /// Defaults for screens without head or detail data: empty schema names, empty XML and zero
        /// detail rows.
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
            get { return 0; }
        }
        #endregion

        #region IBillCommand 成员

        public abstract int Save();

        IDataLoad IBillCommand.DataLoader
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// 全新状态
        /// </summary>
        public virtual void New()
        {
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public void Edit()
        {
            // Only switches the editing mode; no data is reloaded.
            _BillEditingMode = EnumBillEditingMode.Modify;
        }

        /// <summary>
        /// 删除明细
        /// </summary>
        /// <param name="row">行号</param>
        public virtual void DeleteDetail(int row)
        {
        }

        /// <summary>
        /// 删除
        /// </summary>
        public virtual void Delete()
        {
        }

        /// <summary>
        /// 撤销
        /// </summary>
        public virtual void Undo()
        {
        }

        #endregion

        #region IDataLoad 成员

        /// <summary>
        /// Does nothing with the id; the data loader exposed above is this entry itself.
        /// </summary>
        public void LoadById(object Id)
        {
        }

        #endregion

        public object CurrentId
        {
            get
            {
                // Starts as the Row value from InitEntryData; the setter converts any value
                // through DataConvertor.ToInt32.
                return __currentId;
            }
            set
            {
                __currentId = DataConvertor.ToInt32(value);
            }
        }

        #region IBomBatchProcess 成员

        public DataTable ProcessInfo
        {
            // Delegates to the parent screen, so the parent must implement IBomBatchProcess or the
            // cast throws.
            get { return ((IBomBatchProcess)_Parent).ProcessInfo; }
        }

        void IBomBatchProcess.PushProcessResult(BatchProcessResult aResult, CResource aProcessDesc)
        {
            ((IBomBatchProcess)this).PrepareOutPutResult(aResult);
            // The parent prepares the result first, then its output is pushed with the process
            // description as a one-item message list.
            this._PushMessInfos(new object [] {aResult.Output()},new CResource[] { aProcessDesc});
        }

        void IBomBatchProcess.PrepareOutPutResult(BatchProcessResult aResult)
        {
            ((IBomBatchProcess)this._Parent).PrepareOutPutResult(aResult);
        }

        #endregion
    }
}
