/*
 * Imports one operation-transfer document from a row of the OpTransformDS top table into an
 * FC03001 object, with the action chosen by OperationType. Delete resolves the stored id from the
 * row's DocCode and deletes it. Add builds a new document from the row's header fields and
 * quantities. Modify loads the stored document by the same code lookup and reapplies only the
 * shared tail: reason codes, remark and 16 user-defined fields. Every path then sets VTid and
 * calls Save, where -1 becomes an exception, and any exception is traced and rethrown.
 */
using System;

using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.UIP;
using System.Xml.Schema;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BO.UIP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.DP.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    /// <summary>
    /// 工序转移单
    /// </summary>
    class OpTransform : XmlUIPParserObject
    {
        #region 变量
        /// <summary>
        /// Typed view of the base class's _DataSource. It is re-read at the start of _ExecuteImport
        /// rather than relied on from the constructor.
        /// </summary>
        private OpTransformDS __transform;
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public OpTransform()
            : base(EnumDocType.OpTransform)
        {
            this.__transform = (OpTransformDS)_DataSource;
        }
        #endregion

        #region 覆盖方法
        protected override string _TopTableName
        {
            get { return "OpTransform"; }
        }

        protected override string _BillCardNumber
        {
            get { return "FC31"; }
        }
        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <param name="propetryName"></param>
        /// <returns></returns>
        protected override string _GetPropertyValue(string propetryName)
        {
            // Returns null for every property name, so this importer supplies no per-property
            // values.
            return null;
        }
        /// <summary>
        /// 执行导入
        /// </summary>
        /// <returns></returns>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            // Re-cast here so the import reads the data source as it is at call time, not as it
            // was when the constructor captured it.
            __transform = (OpTransformDS)_DataSource;
            int count = __transform.OpTransform.Rows.Count;
            OpTransformDS.OpTransformRow dRow;
            FC03001 uip = new FC03001();
            try
            {
                // topTableRowNo selects a single header row; an index out of range throws here and
                // reaches the catch below, which logs and rethrows.
                dRow = __transform.OpTransform[topTableRowNo];

                if (OperationType == EnumDocOpType.Delete)
                {
                    // Delete needs only DocCode to resolve the id, then loads and deletes; control
                    // still falls through to the VTid and Save steps after the branch.
                    int id = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFOpTransForm_GetIdByCode(dRow.DocCode, this);
                    uip.LoadById(id);
                    uip.Delete();
                }
                else // Add Modify:
                {
                    if (OperationType == EnumDocOpType.Add)
                    {
                        // An Add row must carry at least one of the five quantity columns; if all
                        // are null the import stops with a resource-based exception before New is
                        // called.
                        if (dRow.IsMachiningQtyNull()
                            && dRow.IsQualifiedQtyNull()
                            && dRow.IsRefusedQtyNull()
                            && dRow.IsScrapQtyNull()
                            && dRow.IsDeclareQtyNull())
                        {
                            throw new U8MUIPException(
                                CResource.CreateResource("U8.SFC.8712001"));
                        }
                        uip.New();
                        uip.DocCode = dRow.DocCode;
                        uip.DocDate = dRow.DocDate;
                        uip.TransformType = dRow.TransformType;
                        uip.SetMoId(dRow.MoCode, dRow.MoSeq);
                        uip.OpStatus = dRow.OpStatus;
                        uip.OpSeq = dRow.OpSeq;
                        uip.InOpSeq = dRow.InOpSeq;
                        // An input auxiliary unit requires its conversion rate, so a row with
                        // InAuxUnitCode but no InChangeRate is rejected.
                        if (!dRow.IsInAuxUnitCodeNull())
                        {
                            uip.InOpUnitCode = dRow.InAuxUnitCode;
                            if (dRow.IsInChangeRateNull())
                            {
                                throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712002"));
                            }
                            uip.InChangeRate = dRow.InChangeRate;
                        }
                        if (!dRow.IsMachiningQtyNull())
                        {
                            uip.MachiningQty = dRow.MachiningQty;

                        }
                        if (!dRow.IsQualifiedQtyNull())
                        {
                            uip.QualifiedQty = dRow.QualifiedQty;
                        }
                        // DeclareQty is taken only when QcFlag converts to true through
                        // _GetBoolValue; with the flag false, a supplied DeclareQty is ignored.
                        bool flag = _GetBoolValue(dRow.QcFlag);
                        if (flag && !dRow.IsDeclareQtyNull())
                        {
                            uip.DeclareQty = dRow.DeclareQty;
                        }
                        if (!dRow.IsRefusedQtyNull())
                        {
                            uip.RefusedQty = dRow.RefusedQty;
                        }
                        if (!dRow.IsScrapQtyNull())
                        {
                            uip.ScrapQty = dRow.ScrapQty;
                        }
                    }
                    else if (OperationType == EnumDocOpType.Modify)
                    {
                        // Modify loads the existing document by DocCode; its quantities and header
                        // fields are not overwritten, only the steps that follow apply.
                        int id = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFOpTransForm_GetIdByCode(dRow.DocCode, this);
                        uip.LoadById(id);
                    }
                    // Reason codes are set for Add and Modify alike, and only for a quantity that
                    // is present and above zero. For example, QualifiedQty 5 sets
                    // QualifiedReasonCode, while 0 or null leaves it untouched.
                    if (!dRow.IsQualifiedQtyNull() && Convert.ToDecimal( dRow.QualifiedQty) > 0 )
                    {
                        uip.QualifiedReasonCode = dRow.QualifiedReasonCode;
                    }
                    if (!dRow.IsRefusedQtyNull() && Convert.ToDecimal(dRow.RefusedQty) > 0)
                    {
                        uip.RefusedReasonCode = dRow.RefusedReasonCode;
                    }
                    if (!dRow.IsScrapQtyNull() && Convert.ToDecimal(dRow.ScrapQty) > 0)
                    {
                        uip.ScrapReasonCode = dRow.ScrapReasonCode;
                    }
                    if (!dRow.IsReasonCodeNull())
                    {
                        uip.ReasonCode = dRow.ReasonCode;
                    }
                    if (!dRow.IsRemarkNull())
                    {
                        uip.Remark = dRow.Remark;
                    }
                    // Copies Define_1 through Define_16; a null column reads as DBNull, whose
                    // ToString is an empty string, so an empty value is passed rather than
                    // skipped.
                    for (int i = 1; i <= 16; i++)
                    {
                        uip.SetDefineProperty(i, dRow["Define_" + i.ToString()].ToString());
 
                    }
                }
                uip.VTid = _GetDefaultVTID();
                // A Save result of -1 is treated as failure and raised as an exception; any other
                // value counts as success.
                int ret = uip.Save();
                if (ret == -1)
                {
                    throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712003"));
                }
            }
            catch (Exception e)
            {
                // Every failure, including the validation throws above, is traced under a fixed
                // tag and rethrown, so true is returned only when no exception occurred.
                Utils.TraceWriteException(e, "OpTransform.DTF.Import");
                throw e; 
            } //try..catch..
            return true;
        }
        #endregion
    }
}
