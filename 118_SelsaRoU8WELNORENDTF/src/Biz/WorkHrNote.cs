/*
 * Imports one work-hour document from a row of the WorkHrNoteDS top table into an FC03002 object,
 * with the action chosen by OperationType. Delete resolves the id from DocCode and deletes it. Add
 * creates a document with DocCode, DocDate and order. Modify loads the stored document and clears
 * all its detail rows so they can be rebuilt. For Add and Modify, the header reason code and 16
 * defined fields are set, and each WorkhrNoteSum row linked by WorkHrId is written by __AddSum.
 * That method fills a nested Detail or Reason grid, or the sum row's own quantities, before the
 * document is saved.
 */
using System;

using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.SF.UIP;
using System.Xml.Schema;
using System.Data;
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
    /// 工时工资单
    /// </summary>
    class WorkHrNote : XmlUIPParserObject
    {
        #region 变量
        /// <summary>
        /// Typed view of _DataSource. It is re-cast at the top of _ExecuteImport, before __AddSum
        /// reads the child tables from it.
        /// </summary>
        private WorkHrNoteDS __workHr;
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public WorkHrNote()
            : base(EnumDocType.WorkHrNote)
        {
            this.__workHr = (WorkHrNoteDS)_DataSource;
        }
        #endregion

        #region 覆盖方法
        protected override string _TopTableName
        {
            get { return "WorkHrNote"; }
        }

        protected override string _BillCardNumber
        {
            get { return "FC32"; }
        }
        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <param name="propetryName"></param>
        /// <returns></returns>
        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }
        /// <summary>
        /// 执行导入
        /// </summary>
        /// <returns></returns>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            {
                __workHr = (WorkHrNoteDS)_DataSource;
                FC03002 uip = new FC03002();
                SelsaRo.U8.WELNOREN.DP.IBill bill = uip;
                try
                {
                    // topTableRowNo picks one header row; its WorkHrId links the sum rows, and its
                    // DocCode identifies the stored document.
                    WorkHrNoteDS.WorkhrNoteRow dRow = __workHr.WorkhrNote[topTableRowNo];
                    if (OperationType == EnumDocOpType.Delete)
                    {
                        // Delete resolves the id from DocCode, loads and deletes; unlike Add and
                        // Modify, this branch does not reach Save.
                        int id = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFWorkHrNote_GetIdByCode(dRow.DocCode, this);
                        uip.LoadById(id);
                        uip.Delete();
                    }
                    else // Add Modify:
                    {
                        if (OperationType == EnumDocOpType.Add)
                        {
                            uip.New();
                            uip.DocCode = dRow.DocCode;
                            uip.DocDate = dRow.DocDate;
                            // Add sets only the header identity and order here; quantities come
                            // from the sum rows through __AddSum.
                            uip.SetMoId(dRow.MoCode, dRow.MoSeq);
                        }
                        else if (OperationType == EnumDocOpType.Modify)
                        {
                            int id = SelsaRo.U8.WELNOREN.BFDispatcher.SFExecutor.BFWorkHrNote_GetIdByCode(dRow.DocCode, this);
                            uip.LoadById(id);
                            // DetailCount is read through the IBill view of the same object. Rows
                            // are removed from the last index down so each removal leaves the
                            // remaining indices in place: with 3 rows, indices 2, 1 and 0 are
                            // deleted in turn, and the sum rows are then written from index 0.
                            int n = bill.DetailCount;
                            for (int i = n - 1; i >= 0; i--)
                            {
                                uip.DeleteDetail(i);
                            }
                        }
                        if (!dRow.IsReasonCodeNull())
                        {
                            uip.ReasonCode = dRow.ReasonCode;
                        }
                        // Define_1 to Define_16 are copied as strings; a DBNull column becomes an
                        // empty string.
                        for (int k = 1; k <= 16; k++)
                        {
                            uip.SetDefineProperty(k, dRow["Define_" + k.ToString()].ToString());
                        }

                        // Sum rows are filtered by the header's WorkHrId and sorted by
                        // WorkHrSumId, so the sum with the smallest id becomes detail row 0, the
                        // next row 1, and so on.
                        DataRow[] dRows = __workHr.WorkhrNoteSum.Select(" WorkHrId = " + dRow.WorkHrId, "WorkHrSumId ASC");
                        for (int k = 0; k < dRows.Length; k++)
                        {
                            __AddSum(uip, k, dRows[k] as WorkHrNoteDS.WorkhrNoteSumRow);
                        }
                        uip.VTid = _GetDefaultVTID();
                        // A Save result of -1 becomes a resource-based exception; any other value
                        // counts as success.
                        int ret = uip.Save();
                        if (ret == -1)
                        {
                            throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712003"));
                        }
                    }
                }
                catch (Exception e)
                {
                    // Every error, including validation throws from __AddSum, is traced under a
                    // fixed tag and rethrown, so true is returned only when no exception occurred.
                    Utils.TraceWriteException(e,"WorkHrNote.DTF.Import");
                    throw e;
                } //try..catch..
            }
            return true;
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 插入从表
        /// </summary>
        /// <param name="dRow">表记录</param>
        private FC03002 __AddSum(
            FC03002 uip,
            int k,
            WorkHrNoteDS.WorkhrNoteSumRow dRow)
        {
            // Writes one sum row into detail row k of uip, then picks one of three shapes for its
            // breakdown. If the sum's first reason row has detail rows, those fill the nested
            // Detail entry. If the sum has reason rows but the first one has no details, all
            // reason rows fill the nested Reason entry. If the sum has no reason rows, quantities
            // go on detail row k itself.
            SelsaRo.U8.WELNOREN.DP.IBill bill = uip;
            bill.SetDetailProperty(k, "DSortSeq", dRow.SortSeq); //排序码
            bill.SetDetailProperty(k, "DOpSeq", dRow.OpSeq);               //工序
            if (!dRow.IsAuxUnitCodeNull())
            {
                bill.SetDetailProperty(k, "DOpUnitCode", dRow.AuxUnitCode);//生产单位
                // An auxiliary unit requires a conversion rate; without ChangeRate the sum row is
                // rejected.
                if (dRow.IsChangeRateNull())
                {
                    throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712002"));
                }
                bill.SetDetailProperty(k, "DChangeRate", dRow.ChangeRate);//换算率
            }
            if (!dRow.IsPerWorkHrNull())
            {
                bill.SetDetailProperty(k, "DPerWorkHr", dRow.PerWorkHr);
            }
            if (!dRow.IsRemarkNull())
            {
                bill.SetDetailProperty(k, "DRemark", dRow.Remark);
            }
            // Fields 22 to 37, sixteen in all, map Define_j to DDefine_j with the same number;
            // nulls become empty strings.
            for (int j = 22; j <= 37; j++)
            {
                bill.SetDetailProperty(k, "DDefine_" + j, dRow["Define_" + j.ToString()].ToString());
            }
            // Reason rows belonging to this sum, ordered by WorkHrReasonDId.
            DataRow[] rows = __workHr.WorkhrNoteReason.Select(" WorkHrSumId = " + dRow.WorkHrSumId, " WorkHrReasonDId ASC");
            if (rows.Length > 0)
            {
                // Only the first reason row in WorkHrReasonDId order is checked for detail rows;
                // detail rows under the other reason rows are not read.
                WorkHrNoteDS.WorkhrNoteReasonRow rrow = (WorkHrNoteDS.WorkhrNoteReasonRow)rows[0];
                DataRow[] rows2 = __workHr.WorkhrNoteDetail.Select(" WorkHrReasonDId = " + rrow.WorkHrReasonDId, " WorkHrDId ASC");
                if (rows2.Length > 0)
                {
                    // The Detail entry data for sum row k is wrapped in an FC03002_Detail and
                    // written through its IBill view, where j indexes the nested grid.
                    object detail = uip.GetEntryData("Detail", k);
                    FC03002_Detail entry = new FC03002_Detail();
                    entry.InitEntryData(detail);
                    SelsaRo.U8.WELNOREN.DP.IBill detailEntry = entry;

                    for (int j = 0; j < rows2.Length; j++)
                    {
                        WorkHrNoteDS.WorkhrNoteDetailRow drow2 = (WorkHrNoteDS.WorkhrNoteDetailRow)rows2[j];
                        // Each detail row needs at least one of ShiftCode, EQCode or EmployCode,
                        // and at least one quantity or WorkHr. The message receives j + 1, the
                        // 1-based position, so a failing third row reports 3.
                        if (drow2.IsShiftCodeNull()&&drow2.IsEQCodeNull()&&drow2.IsEmployCodeNull())
                        {
                            throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712005", (j + 1)));
                        }
                        if (drow2.IsQualifiedQtyNull() 
                            && drow2.IsRefusedQtyNull()
                            && drow2.IsScrapQtyNull()
                            && drow2.IsWorkHrNull())
                        {
                            throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712004", (j + 1)));
                        }
                        detailEntry.SetDetailProperty(j, "DSortSeq", drow2.SortSeq);
                        if (!drow2.IsShiftCodeNull())
                        {
                            // ShiftCode is written to the DWsCode column.
                            detailEntry.SetDetailProperty(j, "DWsCode", drow2.ShiftCode);
                        }
                        if (!drow2.IsEQCodeNull())
                        {
                            detailEntry.SetDetailProperty(j, "DEQCode", drow2.EQCode);
                        }
                        if (!drow2.IsEmployCodeNull())
                        {
                            detailEntry.SetDetailProperty(j, "DEmployCode", drow2.EmployCode);
                        }
                        // A reason code is written only together with its quantity; a reason code
                        // on a row whose quantity is null is dropped.
                        if (!drow2.IsQualifiedQtyNull())
                        {
                            detailEntry.SetDetailProperty(j, "DQualifiedQty", drow2.QualifiedQty);
                            if (!drow2.IsQualifiedReasonCodeNull())
                            {
                                detailEntry.SetDetailProperty(j, "DQualifiedReasonCode", drow2.QualifiedReasonCode);
                            }
                        }
                        if (!drow2.IsRefusedQtyNull())
                        {
                            detailEntry.SetDetailProperty(j, "DRefusedQty", drow2.RefusedQty);
                            if (!drow2.IsRefusedReasonCodeNull())
                            {
                                detailEntry.SetDetailProperty(j, "DRefusedReasonCode", drow2.RefusedReasonCode);
                            }
                        }
                        if (!drow2.IsScrapQtyNull())
                        {
                            detailEntry.SetDetailProperty(j, "DScrapQty", drow2.ScrapQty);
                            if (!drow2.IsScrapReasonCodeNull())
                            {
                                detailEntry.SetDetailProperty(j, "DScrapReasonCode", drow2.ScrapReasonCode);
                            }
                        }
                        if (!drow2.IsWorkHrNull())
                        {
                            detailEntry.SetDetailProperty(j, "DWorkHr", drow2.WorkHr);
                        }
                        for (int i = 22; i <= 37; i++)
                        {
                            detailEntry.SetDetailProperty(j,  "DDefine_" + i , drow2["Define_" + i.ToString()].ToString());
                        }
                    }
                }
                else
                {
                    // With no detail rows under the first reason, every reason row fills the
                    // Reason entry for sum row k, with j as its index there.
                    object reason = uip.GetEntryData("Reason",k);
                    FC03002_Reason entry = new FC03002_Reason();
                    entry.InitEntryData(reason);
                    SelsaRo.U8.WELNOREN.DP.IBill detailEntry = entry;
                    for (int j = 0; j < rows.Length; j++)
                    {
                        WorkHrNoteDS.WorkhrNoteReasonRow drowReason = (WorkHrNoteDS.WorkhrNoteReasonRow)rows[j];
                        // Each reason row must carry a quantity or WorkHr; the error reports the
                        // 1-based position j + 1.
                        if (drowReason.IsQualifiedQtyNull()
                           && drowReason.IsRefusedQtyNull()
                           && drowReason.IsScrapQtyNull()
                           && drowReason.IsWorkHrNull()
                            )
                        {
                            throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712004", (j + 1)));
                        }
                        detailEntry.SetDetailProperty(j, "DSortSeq", drowReason.SortSeq);
                        if (!drowReason.IsReasonCodeNull())
                        {
                            detailEntry.SetDetailProperty(j, "DReasonCode", drowReason.ReasonCode);
                        }
                        if (!drowReason.IsQualifiedQtyNull())
                        {
                            detailEntry.SetDetailProperty(j, "DQualifiedQty", drowReason.QualifiedQty);
                        }
                        if (!drowReason.IsRefusedQtyNull())
                        {
                            detailEntry.SetDetailProperty(j, "DRefusedQty", drowReason.RefusedQty);
                        }
                        if (!drowReason.IsScrapQtyNull())
                        {
                            detailEntry.SetDetailProperty(j, "DScrapQty", drowReason.ScrapQty);
                        }
                        if (!drowReason.IsWorkHrNull())
                        {
                            detailEntry.SetDetailProperty(j, "DWorkHr", drowReason.WorkHr);
                        }
                        for (int i = 22; i <= 37; i++)
                        {
                            detailEntry.SetDetailProperty(j, "DDefine_" + i, drowReason["Define_" + i.ToString()].ToString());
                        }
                    }
                }

            }
            else
            {
                // With no reason rows, the quantities live on the sum row itself; the error
                // reports k + 1, the 1-based index of this sum in WorkHrSumId order.
                if ( dRow.IsQualifiedQtyNull()
                            && dRow.IsRefusedQtyNull()
                            && dRow.IsScrapQtyNull()
                            && dRow.IsWorkHrNull()
                    )
                {
                    throw new U8MUIPException(CResource.CreateResource("U8.SFC.8712004", (k + 1)));
                }
                
                if (!dRow.IsQualifiedQtyNull())
                {
                    bill.SetDetailProperty(k, "DQualifiedQty", dRow.QualifiedQty);
                }
                if (!dRow.IsRefusedQtyNull())
                {
                    bill.SetDetailProperty(k, "DRefusedQty", dRow.RefusedQty);
                }
                if (!dRow.IsScrapQtyNull())
                {
                    bill.SetDetailProperty(k, "DScrapQty", dRow.ScrapQty);
                }
                if (!dRow.IsWorkHrNull())
                {
                    bill.SetDetailProperty(k, "DWorkHr", dRow.WorkHr);
                }
            }
            // Returns the same object it was given; _ExecuteImport ignores the result.
            return uip;
        }
        #endregion
    }
}
