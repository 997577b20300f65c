/*
 * Handles the import-cost discount apportionment and settlement form. Each task reads its inputs
 * from Task, hands them to either a SettlementCR client rule object or the SettlementBF facade,
 * and writes the outputs to TaskResult. Every task returns "OK". Business exceptions and
 * unexpected ones are reported as TaskResult errors, so the caller must check errors rather than
 * the return value. CellValueChanged resolves typed inventory or warehouse text to a record,
 * writes the matched values into one row of the settlement list string, and lets the rule object
 * recalculate. Reference lookups get a filter hook that adds archive-specific conditions and
 * data-permission conditions.
 */
using System;
using System.Data;
using System.Collections;
using ADODB;
using SelsaRo.U8.Framework.UIProcess;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 进口费用折扣摊销单
    /// </summary>

    public class SettlementOfImpostDiscount : IMControllerBase
    {
        #region "属性"
        /// <summary>
        /// Every access creates a new facade bound to the current login context. Two uses in one
        /// task therefore talk to two separate instances.
        /// </summary>
        private SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF BF
        {
            get
            {
                SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF tempBF = new SettlementBF();
                LoginProductContext.SetContext(tempBF);
                return tempBF;
            }
        }

        #endregion

        #region "业务方法重写"
        /// <summary>
        /// Adds nothing to the base initialisation. It stays as an override point for subclasses.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
        }
        #endregion

        #region | "Task定义" |

        /// <summary>
        /// 视图切换/查询
        /// </summary>
        /// <returns>视图切换时，显示所有的列；查询时，显示存在的列</returns>

        [TaskAttribute("GetColData")]
        public virtual string GetColData()
        {
            try
            {
                // The form, filter, order and view name arrive as task properties.
                // Convert.ToString turns a missing value into an empty string.
                string form = Convert.ToString(Task["sform"]);
                string filter = Convert.ToString(Task["sfilter"]);
                string order = Convert.ToString(Task["sorder"]);
                string viewname = Convert.ToString(Task["sviewname"]);
                bool bselect = Convert.ToBoolean(Task["bselect"]);


                DataSet tempdata = new DataSet();
                // The facade replaces tempdata through the out parameter. The empty DataSet
                // created just above is only a placeholder.
                BF.GetColData(out tempdata, form, filter, order, viewname, bselect);

                // The dataset is converted to an ADODB Recordset shaped by viewname, which is the
                // form the client list display consumes.
                Recordset rsdata = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(tempdata, viewname);
                TaskResult.Add("coldata", rsdata);

                return "OK";
            }
            catch (UFBizException bizException)
            {
                // Errors are returned, not thrown. The task still answers "OK", and the message
                // travels under the transferred-error name.
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, bizException.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                // Any other exception is wrapped with a generic get-data-failed resource key, so
                // the client sees a consistent message.
                UFBizException newException = new UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, newException.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 单元格值变更
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("CellValueChanged")]
        public virtual string CellValueChanged()
        {
            // Declared outside the try so the general catch can reuse the variable for its wrapped
            // exception.
            UFBizException CVCbex;
            try
            {
                // Starts empty. It is only thrown after a resource key is added in a not-found
                // branch, and the UFBizException catch below reports it.
                CVCbex = new UFBizException();

                string ssettlelist = Convert.ToString(Task["ssettlelist"]);

                string field = Convert.ToString(Task["field"]);
                string fieldvalue = Convert.ToString(Task["fieldvalue"]);
                string changedField = Convert.ToString(Task["changedField"]);
                // Index of the row inside the settlement list that the looked-up values are
                // written into.
                int row = Convert.ToInt32(Task["row"]);
                SettlementCR setcr = new SettlementCR();
                DataSet tempdata = new DataSet("refer");
                string returnedvalue = "";

                string cciqcode = "";
                string bCheckFree1 = "";
                string bCheckFree2 = "";
                string bCheckFree3 = "";
                string bCheckFree4 = "";
                string bCheckFree5 = "";
                string bCheckFree6 = "";
                string bCheckFree7 = "";
                string bCheckFree8 = "";
                string bCheckFree9 = "";
                string bCheckFree10 = "";

                int totalRecordCount = 0;
                // Collects column-name/value pairs that SetXmlNodeAttr applies to the chosen row.
                // When the edited field is neither inventory nor warehouse, it stays empty.
                Hashtable hasField = new Hashtable();
                #region "存货编码变更"
                // Editing either the code or the name triggers the same inventory search.
                if (field == "cinvcode" || field == "cinvname")
                {
                    if (fieldvalue.ToString() != "")
                    {
                        // Data-permission condition for inventory. It is prefixed with " and "
                        // only when non-blank, so an empty permission adds nothing to the filter.
                        string strauth = GetAuthString("inventory", null);
                        strauth = strauth.Trim() == "" ? "" : " and " + strauth;

                        // Single quotes are doubled so the text stays inside the SQL literal:
                        // O'Neil becomes O''Neil.
                        string likevalue = fieldvalue.Replace("'", "''");
                        // Searches purchasable items (bpurchase=1) whose name or code contains the
                        // typed text. No order is given, so which match comes first depends on the
                        // query.
                        BF.GetColData(out tempdata, "Inventory", " bpurchase=1 and (cinvname like '%" + likevalue + "%' or cinvcode like '%" + likevalue + "%')" + strauth, "", "Inventory", true);
                        int iCount = tempdata.Tables[0].Rows.Count;
                        if (iCount > 0)
                        {
                            // Only the first matching row is used, even when several items match.
                            cciqcode = tempdata.Tables[0].Rows[0]["cCIQCode"].ToString();
                            // field picks the column, so the returned value is the code when the
                            // code was edited and the name when the name was edited.
                            returnedvalue = tempdata.Tables[0].Rows[0][field].ToString();
                            hasField.Add("cinvname", tempdata.Tables[0].Rows[0]["cinvname"].ToString());
                            hasField.Add("cinvcode", tempdata.Tables[0].Rows[0]["cinvcode"].ToString());

                            // The ten free-item flags are copied as strings into the row, keeping
                            // the row consistent with the chosen item.
                            bCheckFree1 = tempdata.Tables[0].Rows[0]["bCheckFree1"].ToString();
                            bCheckFree2 = tempdata.Tables[0].Rows[0]["bCheckFree2"].ToString();
                            bCheckFree3 = tempdata.Tables[0].Rows[0]["bCheckFree3"].ToString();
                            bCheckFree4 = tempdata.Tables[0].Rows[0]["bCheckFree4"].ToString();
                            bCheckFree5 = tempdata.Tables[0].Rows[0]["bCheckFree5"].ToString();
                            bCheckFree6 = tempdata.Tables[0].Rows[0]["bCheckFree6"].ToString();
                            bCheckFree7 = tempdata.Tables[0].Rows[0]["bCheckFree7"].ToString();
                            bCheckFree8 = tempdata.Tables[0].Rows[0]["bCheckFree8"].ToString();
                            bCheckFree9 = tempdata.Tables[0].Rows[0]["bCheckFree9"].ToString();
                            bCheckFree10 = tempdata.Tables[0].Rows[0]["bCheckFree10"].ToString();

                            hasField.Add("cciqcode", cciqcode);
                            hasField.Add("bCheckFree1", bCheckFree1);
                            hasField.Add("bCheckFree2", bCheckFree2);
                            hasField.Add("bCheckFree3", bCheckFree3);
                            hasField.Add("bCheckFree4", bCheckFree4);
                            hasField.Add("bCheckFree5", bCheckFree5);
                            hasField.Add("bCheckFree6", bCheckFree6);
                            hasField.Add("bCheckFree7", bCheckFree7);
                            hasField.Add("bCheckFree8", bCheckFree8);
                            hasField.Add("bCheckFree9", bCheckFree9);
                            hasField.Add("bCheckFree10", bCheckFree10);

                        }
                        else
                        {
                            // No match: the inventory fields are cleared and the list is written
                            // and returned before the exception. The throw skips the common write
                            // further down.
                            TaskResult.Add("returnValue", "");
                            hasField.Add("cinvcode", "");
                            hasField.Add("cinvname", "");
                            hasField.Add("cciqcode", "");
                            hasField.Add("bCheckFree1", "");
                            hasField.Add("bCheckFree2", "");
                            hasField.Add("bCheckFree3", "");
                            hasField.Add("bCheckFree4", "");
                            hasField.Add("bCheckFree5", "");
                            hasField.Add("bCheckFree6", "");
                            hasField.Add("bCheckFree7", "");
                            hasField.Add("bCheckFree8", "");
                            hasField.Add("bCheckFree9", "");
                            hasField.Add("bCheckFree10", "");

                            setcr.SetXmlNodeAttr(ref ssettlelist, row, hasField);
                            // The count reported to the client is the rule object's count minus
                            // one, floored at zero: 5 gives 4, and 0 stays 0.
                            totalRecordCount = setcr.GetTotalRecordCount(ssettlelist);
                            if (totalRecordCount > 0)
                                totalRecordCount = totalRecordCount - 1;
                            else
                                totalRecordCount = 0;
                            TaskResult.Add("recordCount", totalRecordCount);
                            TaskResult.Add("ssettlelist", ssettlelist);

                            // The thrown exception reaches the UFBizException catch. TaskResult
                            // then holds both the cleared list and the reference-failed error.
                            CVCbex.AddException("", "SELSARO.U8.IM.COMMON.REFERENCEFAIL");
                            throw CVCbex;

                        }
                    }
                    else
                    {
                        // Empty input clears the item. The flags reset to "0" here, whereas the
                        // not-found branch sets them to empty strings.
                        hasField.Add("cinvcode", "");
                        hasField.Add("cinvname", "");
                        hasField.Add("cciqcode", "");
                        hasField.Add("bCheckFree1", "0");
                        hasField.Add("bCheckFree2", "0");
                        hasField.Add("bCheckFree3", "0");
                        hasField.Add("bCheckFree4", "0");
                        hasField.Add("bCheckFree5", "0");
                        hasField.Add("bCheckFree6", "0");
                        hasField.Add("bCheckFree7", "0");
                        hasField.Add("bCheckFree8", "0");
                        hasField.Add("bCheckFree9", "0");
                        hasField.Add("bCheckFree10", "0");
                    }
                }
                #endregion

                #region 仓库变更
                else if (field == "cwhcode" || field == "cwhname")
                {
                    // Warehouse branch. It mirrors the inventory one with its own permission
                    // string and no CIQ code or flags.
                    if (fieldvalue.ToString() != "")
                    {
                        string strauth = GetAuthString("warehouse", null);
                        strauth = strauth.Trim() == "" ? "" : " and " + strauth;
                        string likevalue = fieldvalue.Replace("'", "''");
                        // Only non-proxy warehouses (bproxywh=0) are offered. The permission
                        // condition follows, with its leading " and ".
                        BF.GetColData(out tempdata, "Warehouse", " (cWhCode like '%" + likevalue + "%' or cWhName like '%" + likevalue + "%') and bproxywh=0 " + strauth, "", "Warehouse", true);
                        if (tempdata.Tables[0].Rows.Count > 0)
                        {
                            // field is lower case ("cwhcode"), but DataColumnCollection falls back
                            // to a case-insensitive match, so it still finds the cWhCode column.
                            returnedvalue = tempdata.Tables[0].Rows[0][field].ToString();
                            hasField.Add("cwhcode", tempdata.Tables[0].Rows[0]["cWhCode"].ToString());
                            hasField.Add("cwhname", tempdata.Tables[0].Rows[0]["cWhName"].ToString());
                        }
                        else
                        {
                            TaskResult.Add("returnValue", "");
                            hasField.Add("cwhcode", "");
                            hasField.Add("cwhname", "");
                            setcr.SetXmlNodeAttr(ref ssettlelist, row, hasField);
                            totalRecordCount = setcr.GetTotalRecordCount(ssettlelist);
                            if (totalRecordCount > 0)
                                totalRecordCount = totalRecordCount - 1;
                            else
                                totalRecordCount = 0;
                            TaskResult.Add("recordCount", totalRecordCount);
                            TaskResult.Add("ssettlelist", ssettlelist);

                            CVCbex.AddException("", "SELSARO.U8.IM.COMMON.REFERENCEFAIL");
                            throw CVCbex;

                        }
                    }
                    else
                    {
                        hasField.Add("cwhcode", "");
                        hasField.Add("cwhname", "");
                    }
                }
                #endregion
                // Looked-up values go into the row before the recalculation below, so the rule
                // object sees the new item or warehouse.
                setcr.SetXmlNodeAttr(ref ssettlelist, row, hasField);

                // Lets the rule object update dependent cells for changedField. It rewrites
                // ssettlelist in place through ref.
                setcr.EXCellValueChanged(ref ssettlelist, changedField.ToString());


                totalRecordCount = setcr.GetTotalRecordCount(ssettlelist);
                if (totalRecordCount > 0)
                    totalRecordCount = totalRecordCount - 1;
                else
                    totalRecordCount = 0;
                TaskResult.Add("recordCount", totalRecordCount);
                TaskResult.Add("ssettlelist", ssettlelist);
                // Stays empty when the edited field was not one of the looked-up ones.
                TaskResult.Add("returnValue", returnedvalue);
                return "OK";
            }
            catch (UFBizException ex)
            {
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, ex.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                // On unexpected errors neither the list nor the count is returned, only the
                // wrapped cell-change-failed message.
                CVCbex = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.CellValueChangeFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, CVCbex.Message);
                return "OK";
            }

        }
        /// <summary>
        /// 满足匹配条件按钮
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Match")]
        public virtual string Match()
        {
            try
            {
                return "OK";
            }
            catch (UFBizException bizException)
            {
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, bizException.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                UFBizException newException = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.FilterOpenFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, newException.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 参照
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Reference")]
        public virtual string Reference()
        {

            try
            {


                // The login object and FieldInfo come from the client. The FieldInfo is passed on
                // and may be rewritten by the reference wrapper.
                object login = task["LOGIN"];
                FieldInfo f = task["FIELDVALUE"] as FieldInfo;
                int style = Convert.ToInt32(task["STYLE"]);
                DataSet data = new DataSet();

                // Goes through the protected virtual overload, so subclasses can change how the
                // lookup runs without touching the task plumbing.
                Reference(login, data, f, style);

                return "OK";
            }
            catch (UFBizException bizException)
            {
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, bizException.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                UFBizException newException = new UFBizException("", "", "SelsaRo.U8.IM.Common.ReferenceFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, newException.Message);
                return "OK";
            }

        }

        /// <summary>
        /// Builds a two-table shell: Expense, with four string columns named in order cinvcode,
        /// cinvname, cwhcode, cwhname, and an empty Impost table.
        /// </summary>
        private DataSet GetDataset()
        {
            DataSet data = new DataSet();
            data.Tables.Add();
            data.Tables[0].TableName = "Expense";

            data.Tables[0].Columns.Add();
            data.Tables[0].Columns[0].ColumnName = "cinvcode";

            data.Tables[0].Columns.Add();
            data.Tables[0].Columns[1].ColumnName = "cinvname";

            data.Tables[0].Columns.Add();
            data.Tables[0].Columns[2].ColumnName = "cwhcode";

            data.Tables[0].Columns.Add();
            data.Tables[0].Columns[3].ColumnName = "cwhname";

            data.Tables.Add();
            data.Tables[1].TableName = "Impost";
            return data;
        }

        protected virtual void Reference(object login, DataSet data, FieldInfo f, int style)
        {
            // The handler is attached before IMReference runs, so the lookup's filter passes
            // through Refer_SetExtentedFilter. f is passed by ref so the wrapper can hand back the
            // chosen value.
            IMReferenceWrapper refer = new IMReferenceWrapper(login, data);
            refer.SetExtentedFilter += new SetExtentedFilterEventHandler(Refer_SetExtentedFilter);
            refer.IMReference(ref f, style);

        }

        private void Refer_SetExtentedFilter(SetExtentedFilterArg e)
        {
            // Rebuilds the lookup filter as " 1=1 " plus an archive rule, the existing filter and
            // the permission string. The leading 1=1 lets every later piece start with " and ".
            // For example, an inventory lookup with an existing filter cinvcode='A' and permission
            // X gives " 1=1  and bpurchase=1  and cinvcode='A' and X".
            string auth = GetAuthString(e.archiveName, e);
            auth = auth.Trim() != "" ? " and " + auth : "";
            string souff = "";
            // Archive names are compared in lower case. Other archives get no extra rule beyond
            // permissions.
            if (e.archiveName.ToLower() == "inventory")
            {
                souff = " and bpurchase=1 ";
            }
            else if (e.archiveName.ToLower() == "warehouse")
            {
                souff = " and bproxywh=0 ";
            }
            string esouff = e.extentedFilter.Length > 0 ? " and " + e.extentedFilter : "";
            e.extentedFilter = " 1=1 " + souff + esouff + auth;
        }

        /// <summary>
        /// Hides the base method inside this class, so both the cell lookups and the filter hook
        /// reach the base implementation through here.
        /// </summary>
        private string GetAuthString(string archivename, SetExtentedFilterArg e)
        {
            return base.GetAuthString(archivename, e);
        }

        /// <summary>
        /// 摊销按钮
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Apportion")]
        public virtual string Apportion()
        {
            try
            {
                // Apportion spreads the fees in sfeelist over the settlement rows. itype and
                // iimposttype are passed through unchanged to the rule object.
                string ssettlelist = Convert.ToString(Task["ssettlelist"]);
                string sfeelist = Convert.ToString(Task["sfeelist"]);
                int itype = Convert.ToInt32(Task["itype"]);
                int iimposttype = Convert.ToInt32(Task["iimposttype"]);
                SettlementCR settcr = new SettlementCR();
                // Only ssettlelist is passed by ref. The sfeelist returned below is the same
                // string the client sent.
                settcr.Apportion(ref ssettlelist, sfeelist, itype, iimposttype);
                TaskResult.Add("ssettlelist", ssettlelist);
                TaskResult.Add("sfeelist", sfeelist);

                return "OK";
            }
            catch (UFBizException ex)
            {
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, ex.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                UFBizException newException = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ImpostApporFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, newException.Message);
                return "OK";
            }

        }
        #endregion
        /// <summary>
        /// 更新TaskResult，前台调用
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            try
            {
                // Echoes the three client keys back unchanged, so the front end can refresh its
                // TaskResult.
                TaskResult.Add("scolunmkey", Convert.ToString(Task["scolunmkey"]));
                TaskResult.Add("sviewkey", Convert.ToString(Task["sviewkey"]));
                TaskResult.Add("sfilterkey", Convert.ToString(Task["sfilterkey"]));

                return "OK";

            }

            catch (UFBizException bizException)
            {
                TaskResult.AddError(UFError.TransferedErrName, bizException.Message);
                return "OK";
            }

            catch (Exception exception)
            {
                UFBizException newException = new UFBizException("", "", "SELSARO.U8.EX.COMMON.REFRESHFAIL", exception);
                TaskResult.AddError(UFError.TransferedErrName, newException.Message);
                return "OK";
            }
        }


        #region "Settlement"

        /// <summary>
        /// 返回结算数据
        /// </summary>
        /// <returns></returns>

        [TaskAttribute("GetReturnData")]
        public virtual string GetReturnData()
        {


            try
            {
                // Reads values stored in State by earlier processing and republishes them under
                // different names: simin becomes coldata and simfee becomes feedata.
                TaskResult.Add("coldata", State.GetProperty("simin"));
                TaskResult.Add("feedata", State.GetProperty("simfee"));
                TaskResult.Add("recordCount", State.GetProperty("recordCount"));
                return "OK";
            }

            catch (UFBizException bizException)
            {
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, bizException.Message);
                return "OK";

            }

            catch (Exception exception)
            {
                UFBizException newException = new UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, newException.Message);
                return "OK";

            }

        }

        /// <summary>
        ///执行结算
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Settlement")]
        public virtual string Settlement()
        {
            try
            {
                string ssettlelist = Convert.ToString(Task["ssettlelist"]);
                string sfeelist = Convert.ToString(Task["sfeelist"]);
                SettlementCR setcr = new SettlementCR();
                // The facade settlement runs only when the client-side check returns true.
                // Otherwise nothing is posted, and this method adds no error of its own.
                if (setcr.ImpostSettlementCheck(ssettlelist, sfeelist))
                    BF.EXSettlement(ssettlelist, sfeelist);

                return "OK";
            }
            catch (UFBizException bizException)
            {
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, bizException.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                UFBizException newException = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ImpostSettleFail", exception);
                TaskResult.AddError(SelsaRo.U8.IM.Common.UFError.TransferedErrName, newException.Message);
                return "OK";
            }
        }
        #endregion
    }
}
