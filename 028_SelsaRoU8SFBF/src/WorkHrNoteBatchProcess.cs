/*
 * Builds one work-hour note from the rows of a view and saves it together with the link back to
 * the operation transfers it covers. SaveWorkHrNote creates an entity with a single header row and
 * fills it row by row. It then packs the entity and saves it in a requires-new transaction that
 * also writes the new WorkHrId onto the transfers named in ids. Rows fold into one summary per run
 * of equal MoRoutingDId values and, where reason codes are present, into detail lines under the
 * first reason entry. The generated document code is read back and returned.
 */
using System;
using System.Data;

using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.ContextSrv;
using System.Collections;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.DBConnection;


namespace SelsaRo.U8.SF.BF
{
    [ClassInterface(ClassInterfaceType.AutoDual),
    Guid("3CA592AB-6FCC-44e5-8EA7-AF98575B71FF")]
    public class WorkHrNoteBatchProcess : IContextContainer
    {

        /// <summary>
        /// 根据界面传过来的数据集）
        /// </summary>
        /// <param name="dv"></param>
        /// <param name="ids"></param>
        /// <param name="idcount"></param>
        /// <returns></returns>
        public string SaveWorkHrNote(DataView dv, string ids, int idcount)
        {
            WorkHrNote be = __CreateWorkHrNoteEntity();
            if (be == null) return "";
            __InsertDataFromDataSet(be, dv);
            return __SaveWorkHrNoteEntity(be, ids, idcount);
        }

        /// <summary>
        /// Adds exactly one empty header row to a new typed dataset before wrapping it, so the
        /// entity always has a header to fill.
        /// </summary>
        private WorkHrNote __CreateWorkHrNoteEntity()
        {
            WorkHrNoteDs ds = new WorkHrNoteDs();
            WorkHrNoteDs.WorkhrNoteRow Item = ds.WorkhrNote.NewWorkhrNoteRow();
            ds.WorkhrNote.AddWorkhrNoteRow(Item);
            return new WorkHrNote(ds);
        }
        /// <summary>
        /// 添加明细到BE
        /// </summary>
        /// <param name="be"></param>
        /// <param name="dv"></param>
        private void __InsertDataFromDataSet(WorkHrNote be, DataView dv)
        {
            SelsaRo.U8.WELNOREN.U8COM.VoucherHelper vouchhelp = new VoucherHelper();

            UserContextHelper.TransUserContext(this, vouchhelp);

            // State carried between rows: temmoroutingdid is the MoRoutingDId of the current run,
            // mainindex the summary index, viceindex the detail index, and flg whether the run
            // records detail lines.
            int moroutingdid = 0;
            int temmoroutingdid = -1;
            int mainindex = -1;
            int viceindex = 0;
            bool flg = false;
            // True only until the first row has copied MoId, MoDId, MoRoutingId and the login
            // operation date onto the header.
            bool issumflg = true;
            string temqualifiedReasonCode = "";
            string temrefusedReasonCode = "";
            string tempscrapReasonCode = "";
            string tempauxunitcode = "";
            string qualifiedReasonCode;
            string refusedReasonCode;
            string scrapReasonCode;

            decimal changeRate = new decimal(1);


            // Rows are expected to arrive grouped by MoRoutingDId. A value that reappears after a
            // different one starts a new summary rather than joining the earlier one.
            foreach (DataRowView row in dv)
            {
                moroutingdid = (int)row.Row["MoRoutingDId"];
                if (issumflg)
                {
                    Hashtable ht = new Hashtable();
                    DateTime operdt = UserContextGetter.U8LoginInfo.OperDate;
                    ht.Add("CreateDate", operdt);

                    
                    // The header DocCode gets a fixed literal here. The code returned to the
                    // caller is looked up from the saved WorkHrId afterwards.
                    be.DocCode = "@@@";
                    be.DocDate = operdt;
                    be.MoId = (int)row.Row["MoId"];
                    be.MoDId = (int)row.Row["MoDId"];
                    be.MoRoutingId = (int)row.Row["MoRoutingId"];
                    issumflg = false;
                }

                // A new MoRoutingDId advances mainindex, which starts at -1 so the first run uses
                // summary 0. Whether the run gets detail lines is decided by its first row alone.
                // If all three reason codes are empty there, later rows of the run only add to the
                // summary totals, even when they carry codes.
                if (moroutingdid != temmoroutingdid)
                {
                    mainindex = mainindex + 1;
                    temmoroutingdid = moroutingdid;
                    qualifiedReasonCode = (string)row.Row["QualifiedReasonCode"];
                    refusedReasonCode = (string)row.Row["RefusedReasonCode"];
                    scrapReasonCode = (string)row.Row["ScrapReasonCode"];
                    if (qualifiedReasonCode != "" || refusedReasonCode != "" || scrapReasonCode != "")
                    {
                        flg = true;
                        viceindex = 0;
                        temqualifiedReasonCode = (string)row.Row["QualifiedReasonCode"];
                        temrefusedReasonCode = (string)row.Row["RefusedReasonCode"];
                        tempscrapReasonCode = (string)row.Row["ScrapReasonCode"];
                    }
                    else
                    {
                        flg = false;
                    }
                }
                else
                {
                    viceindex = viceindex + 1;
                }
                // Consecutive rows with the same three reason codes share one detail. Example with
                // codes A, A, B in one run: the first row fills detail 0. The second raises
                // viceindex to 1, matches A, steps back to 0 and adds into detail 0. The third
                // raises viceindex to 1 again, differs, and fills detail 1.
                if (flg)
                {
                    qualifiedReasonCode = (string)row.Row["QualifiedReasonCode"];
                    refusedReasonCode = (string)row.Row["RefusedReasonCode"];
                    scrapReasonCode = (string)row.Row["ScrapReasonCode"];
                    if (viceindex > 0 && qualifiedReasonCode == temqualifiedReasonCode && refusedReasonCode == temrefusedReasonCode && scrapReasonCode == tempscrapReasonCode)
                    {
                        viceindex = viceindex - 1;
                        be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].QualifiedQty =
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].QualifiedQty + Convert.ToDecimal(row.Row["QualifiedQty"]);
                        be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].RefusedQty =
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].RefusedQty + Convert.ToDecimal(row.Row["RefusedQty"]);
                        be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].ScrapQty =
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].ScrapQty + Convert.ToDecimal(row.Row["ScrapQty"]);

                        be.WorkHrNoteSumS[mainindex].QualifiedQty = be.WorkHrNoteSumS[mainindex].QualifiedQty + Convert.ToDecimal(row.Row["QualifiedQty"]);
                        be.WorkHrNoteSumS[mainindex].RefusedQty = be.WorkHrNoteSumS[mainindex].RefusedQty + Convert.ToDecimal(row.Row["RefusedQty"]);
                        be.WorkHrNoteSumS[mainindex].ScrapQty = be.WorkHrNoteSumS[mainindex].ScrapQty + Convert.ToDecimal(row.Row["ScrapQty"]);
                    }
                    else
                    {
                        // A new detail takes this row's quantities and its non-empty reason codes,
                        // and those codes become the ones later rows are compared with. The
                        // summary totals grow by the same quantities.
                        be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].QualifiedQty = Convert.ToDecimal(row.Row["QualifiedQty"]);
                        be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].RefusedQty = Convert.ToDecimal(row.Row["RefusedQty"]);
                        be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].ScrapQty = Convert.ToDecimal(row.Row["ScrapQty"]);

                        temqualifiedReasonCode = qualifiedReasonCode;
                        temrefusedReasonCode = refusedReasonCode;
                        tempscrapReasonCode = scrapReasonCode;
                        if (temqualifiedReasonCode != "")
                        {
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].QualifiedReasonCode =
                                temqualifiedReasonCode;
                        }
                        if (temrefusedReasonCode != "")
                        {
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].RefusedReasonCode =
                                temrefusedReasonCode;
                        }
                        if (tempscrapReasonCode != "")
                        {
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].ScrapReasonCode =
                                tempscrapReasonCode;
                        }
                        be.WorkHrNoteSumS[mainindex].QualifiedQty = be.WorkHrNoteSumS[mainindex].QualifiedQty +
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].QualifiedQty;
                        be.WorkHrNoteSumS[mainindex].RefusedQty = be.WorkHrNoteSumS[mainindex].RefusedQty +
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].RefusedQty;
                        be.WorkHrNoteSumS[mainindex].ScrapQty = be.WorkHrNoteSumS[mainindex].ScrapQty +
                            be.WorkHrNoteSumS[mainindex].WorkhrNoteReasons[0].WorkHrNoteDetails[viceindex].ScrapQty;
                    }
                }
                else
                {
                    // Without detail lines, the row's quantities only accumulate on the summary.
                    be.WorkHrNoteSumS[mainindex].QualifiedQty = be.WorkHrNoteSumS[mainindex].QualifiedQty + Convert.ToDecimal(row.Row["QualifiedQty"]);
                    be.WorkHrNoteSumS[mainindex].RefusedQty = be.WorkHrNoteSumS[mainindex].RefusedQty + Convert.ToDecimal(row.Row["RefusedQty"]);
                    be.WorkHrNoteSumS[mainindex].ScrapQty = be.WorkHrNoteSumS[mainindex].ScrapQty + Convert.ToDecimal(row.Row["ScrapQty"]);
                }
                be.WorkHrNoteSumS[mainindex].MoRoutingDId = moroutingdid;

                // Reset for each row, so a row without an auxiliary unit counts at rate 1.
                // Example: WorkHour 2 with ChangeRate 1.5 adds 3 to WorkHr, while the quantities
                // are not scaled. PerWorkHr is overwritten on each row, so the last row of the run
                // sets it.
                changeRate = new decimal(1);
                tempauxunitcode = (string)row.Row["AuxUnitCode"];
                if (tempauxunitcode != "")
                {
                    be.WorkHrNoteSumS[mainindex].OpUnitCode = (string)row.Row["AuxUnitCode"];
                    changeRate = Convert.ToDecimal(row.Row["ChangeRate"]);
                    be.WorkHrNoteSumS[mainindex].ChangeRate = Convert.ToDecimal(row.Row["ChangeRate"]);
                }
                be.WorkHrNoteSumS[mainindex].WorkHr = be.WorkHrNoteSumS[mainindex].WorkHr + Convert.ToDecimal(row.Row["WorkHour"]) * changeRate;
                be.WorkHrNoteSumS[mainindex].PerWorkHr = Convert.ToDecimal(row.Row["PerWorkHr"]) * changeRate;

                //新增的自定义项22-37处理
                if (be.WorkHrNoteSumS[mainindex].UserDefinedItem != null)
                {
                    // Copies the 16 columns Define22 through Define37 into the item slots with the
                    // same numbers, skipping nulls. A later row of the run overwrites an earlier
                    // non-null value.
                    for (int i = 22; i <= 37; i++)
                    {
                        string s = "Define" + i.ToString();
                        if (!row.Row.IsNull(s))
                        {
                            be.WorkHrNoteSumS[mainindex].UserDefinedItem[i] = row.Row[s];
                        }
                    }
                }
            }
            ////行级level1聚集更新 inline process
            for (int kkk = 0; kkk < be.WorkHrNoteSumS.Count; kkk++)
            {
                // Runs for every summary, and only after all rows have been folded in.
                be.WorkHrNoteSumS[kkk].GetWorkhrNoteReasons();
                be.WorkHrNoteSumS[kkk].DeleteDetails();
            }

        }

        private string __SaveWorkHrNoteEntity(WorkHrNote entity, string ids, int idcount)
        {
            // The entity is checked and packed first; the packed typed dataset is what gets saved
            // and later read for the id.
            entity.CheckStructureIntegrity();////检查健全性
            entity.Pack();////数据
            WorkHrNoteDs __outDs = entity.DataObject as WorkHrNoteDs;
            AutoDocNoGenerateParam docParam = _PackDocParameter(entity);

            // The note save and the transfer update share one requires-new scope. If the update
            // returns false, the exception skips Complete and the scope is disposed without it.
            using (IU8TransactionScope tr = TransactionCreator.CreateReuiresNewTransactionScope())
            {
                int id = SFExecutor.BFSfcProcess_WorkHrNoteSave(__outDs, docParam, this);
                bool flag = SFExecutor.BFSfcProcess_UpdWorkHrIdToOptransForm(id, ids, idcount, this);
                if (!flag)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014120"));
                }
                tr.Complete();
            }
            // Looked up after the scope ends, using WorkHrId from the first header row of the
            // packed dataset.
            return SFExecutor.BFWorkHrNote_GetCodeById(__outDs.WorkhrNote[0].WorkHrId, this);
        }
        /// <summary>
        /// 生成参数组装
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private AutoDocNoGenerateParam _PackDocParameter(WorkHrNote entity)
        {
            // Document-number parameters come from the header's DocDate and the creating user in
            // CommonItem; the number type and the other arguments are fixed.
            AutoDocNoGenerateParam docParam;
            Hashtable hTemp = new Hashtable();
            hTemp["DocDate"] = entity.DocDate;
            hTemp["CreateUser"] = entity.CommonItem.CreateUser;
            docParam = new AutoDocNoGenerateParam(EnumAutoDocNoType.WorkHrNote,
                "FC32", false, hTemp);
            return docParam;
        }



        #region 基础设施

        private Context __userContext;

        /// <summary>
        /// Must be set before SaveWorkHrNote; it is handed on to VoucherHelper and passed to each
        /// SFExecutor call.
        /// </summary>
        public SelsaRo.U8.Framework.BizBase.Context context
        {
            set
            {
                __userContext = value;
            }
            get
            {
                return __userContext;
            }
        }
        #endregion
    }
}
