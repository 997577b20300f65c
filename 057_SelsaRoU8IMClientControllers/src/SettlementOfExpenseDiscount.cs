/*
 * Handles settlement expense apportionment as a task controller: it lists data through the
 * settlement facade, lets SettlementCR apportion fees into the settlement list, updates a row when
 * an inventory or warehouse cell is edited, opens reference lookups with an extended filter, and
 * passes both lists to the facade's EXSettlement after SettlementCR's check. Settlement and fee
 * lists travel as XML strings that come in through Task and go back, rewritten, in TaskResult.
 * Every task returns "OK"; failures are reported as error entries under TransferedErrName.
 * CellValueChanged throws a UFBizException to send a lookup miss down that same error path while
 * keeping the results it already added.
 */
using System;
using System.Text;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.DataModle;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary>
    /// 结算单汇总表控制器
    /// </summary>
    public class SettlementOfExpenseDiscount : IMControllerBase
    {
        private SelsaRo.U8.IM.Framework.DataModle.Calc data;
        public SettlementOfExpenseDiscount()
        {
        }

        protected override void Initialize(SelsaRo.U8.Framework.UIProcess.TaskResult result)
        {
            base.Initialize(result);
        }

        /// <summary>
        /// A new SettlementBF bound to the login context is built on every read, so each access
        /// inside a task uses a fresh facade.
        /// </summary>
        SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF BF
        {
            get
            {
                SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF bf = new SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF();
                LoginProductContext.SetContext(bf);
                return bf;
            }
        }

        private void SaveToFile(string fileName, string fileContent)
        {
            try
            {
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName, true, System.Text.Encoding.Unicode, fileContent.ToString().Length);
                sw.WriteLine(System.DateTime.Now + ":\t" + fileContent);
                sw.Flush();
                sw.Close();
            }
            catch (System.Exception ex)
            {
                string sErrMsg = ex.ToString();
            }
        }


        /// <summary>
        /// 列表显示
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetColData")]
        public virtual string GetColData()
        {
            try
            {
                string sForm = System.Convert.ToString(this.Task["sform"]);
                string sFilter = System.Convert.ToString(this.Task["sfilter"]);
                string sOrder = System.Convert.ToString(this.Task["sorder"]);
                string sViewname = System.Convert.ToString(this.Task["sviewname"]); ;
                bool bSelect = System.Convert.ToBoolean(this.Task["bselect"]);
                System.Data.DataSet ds = new System.Data.DataSet();
                // Same list path as the card controller: the facade fills ds through the out
                // parameter, and the view name selects the table converted to a recordset.
                BF.GetColData(out ds, sForm, sFilter, sOrder, sViewname, bSelect);
                ADODB.Recordset devs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds, sViewname);
                this.TaskResult.Add("coldata", devs);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 分摊
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Apportion")]
        public virtual string Apportion()
        {
            try
            {
                // Both lists are XML strings from the client; itype is converted with ToInt16, so
                // a value outside the 16-bit range throws OverflowException and is reported as an
                // apportionment failure by the generic catch.
                string sSettleList = System.Convert.ToString(this.Task["ssettlelist"]);
                string sFeeList = System.Convert.ToString(this.Task["sfeelist"]);
                int iType = System.Convert.ToInt16(this.Task["itype"]);

                SelsaRo.U8.IM.Client.Rule.SettlementCR cr = new SelsaRo.U8.IM.Client.Rule.SettlementCR();
                // Only the settlement list is passed by ref and may be rewritten; the fee list
                // goes back to the client exactly as it came in.
                cr.ApportionExpense(ref sSettleList, sFeeList, iType);

                this.TaskResult.Add("ssettlelist", sSettleList);
                this.TaskResult.Add("sfeelist", sFeeList);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ExpenseApporFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 取得刷新用字段信息
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            try
            {
                // Echoes the column, view and filter keys back so the client can repeat its query;
                // nothing is read from the database here.
                this.TaskResult.Add("scolunmkey", System.Convert.ToString(this.Task["scolunmkey"]));
                this.TaskResult.Add("sviewkey", System.Convert.ToString(this.Task["sviewkey"]));
                this.TaskResult.Add("sfilterkey", System.Convert.ToString(this.Task["sfilterkey"]));
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SELSARO.U8.EX.COMMON.REFRESHFAIL", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        [TaskAttribute("GetReturnData")]
        public virtual string GetReturnData()
        {
            try
            {
                // Returns what State holds under "simin", "simfee" and "recordCount" as coldata,
                // feedata and recordCount.
                this.TaskResult.Add("coldata", this.State.GetProperty("simin"));
                this.TaskResult.Add("feedata", this.State.GetProperty("simfee"));
                this.TaskResult.Add("recordCount", this.State.GetProperty("recordCount"));
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SELSARO.U8.IM.Common.GetDataFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 单元格修改
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("CellValueChanged")]
        public virtual string CellValueChanged()
        {
            // Declared outside the try so the generic catch can reassign it; inside the try an
            // empty instance is created first so the lookup-miss branches can add a message key to
            // it and throw it.
            SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e;
            try
            {
                e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException();

                //单据体Xml数据
                string ssettlelist = System.Convert.ToString(this.Task["ssettlelist"]);
                //发生变化的字段对应的结构性Xml数据
                string sfield = System.Convert.ToString(this.Task["field"]);
                //参照选择的字段值
                string sfieldvalue = System.Convert.ToString(this.Task["fieldvalue"]);
                // Single quotes are doubled so the typed value can sit inside the quoted LIKE
                // patterns built below.
                string sLikeValue = sfieldvalue.Replace("'", "''");
                //当前单据体发生数值变化的单元格键值
                string sKey = System.Convert.ToString(this.Task["changedField"]);
                //当前单据体发生数值变化的行索引
                int irow = System.Convert.ToInt32(this.Task["row"]);

                SelsaRo.U8.IM.Client.Rule.SettlementCR cr = new SelsaRo.U8.IM.Client.Rule.SettlementCR();

                // Replaced by the facade's out parameter when a lookup runs and stays an empty
                // DataSet otherwise.
                System.Data.DataSet refds = new System.Data.DataSet("refer");
                // Values copied from the first matching reference row; they stay empty when no
                // lookup runs, so returnValue is then an empty string.
                string sCode = "", scodename = "", bCheckFree1 = "", bCheckFree2 = "",
                bCheckFree3 = "", bCheckFree4 = "", bCheckFree5 = "", bCheckFree6 = "",
                bCheckFree7 = "", bCheckFree8 = "", bCheckFree9 = "", bCheckFree10 = "";
                int i = 0;
                // Maps column name to new value for the edited row; its content depends on the
                // edited field, and it stays empty for fields other than the inventory and
                // warehouse code and name.
                System.Collections.Hashtable attribute = new System.Collections.Hashtable();
                string sqlauth;
                // Editing either the inventory code or the name runs the same search: the text is
                // matched anywhere in both columns and the first row returned wins, e.g. typing 01
                // can pick an item whose name, not its code, contains 01.
                if ((sfield == "cinvcode") || (sfield == "cinvname"))
                {
                    if (sfieldvalue.ToString() != "")
                    {
                        sqlauth = GetAuthString("inventory", null);
                        // A blank authorization string adds nothing; otherwise it is joined with a
                        // leading and so it can follow the fixed conditions.
                        sqlauth = sqlauth.Trim() == "" ? "" : (" and " + sqlauth);
                        // Only rows with bpurchase=1 are searched; the sort argument is empty, so
                        // which of several matches comes first is not set by this call.
                        this.BF.GetColData(out refds, "Inventory", " bpurchase=1 and (cinvname like '%" + sLikeValue + "%' or cinvcode like '%" + sLikeValue + "%')" + sqlauth, "", "Inventory", true);
                        // The row count only decides between taking the first row and the miss
                        // path.
                        int iResultCount = refds.Tables[0].Rows.Count;
                        if (iResultCount > 0)
                        {
                            scodename = refds.Tables[0].Rows[0]["cCIQCode"].ToString();
                            // Read from the column named by the edited field, so returnValue
                            // carries a code when the code was edited and a name when the name was
                            // edited.
                            sCode = refds.Tables[0].Rows[0][sfield].ToString();
                            attribute.Add("cinvname", refds.Tables[0].Rows[0]["cinvname"].ToString());
                            attribute.Add("cinvcode", refds.Tables[0].Rows[0]["cinvcode"].ToString());

                            // The ten bCheckFree flags of the chosen item go into the row together
                            // with its cCIQCode value, stored under cciqcode.
                            bCheckFree1 = refds.Tables[0].Rows[0]["bCheckFree1"].ToString();
                            bCheckFree2 = refds.Tables[0].Rows[0]["bCheckFree2"].ToString();
                            bCheckFree3 = refds.Tables[0].Rows[0]["bCheckFree3"].ToString();
                            bCheckFree4 = refds.Tables[0].Rows[0]["bCheckFree4"].ToString();
                            bCheckFree5 = refds.Tables[0].Rows[0]["bCheckFree5"].ToString();
                            bCheckFree6 = refds.Tables[0].Rows[0]["bCheckFree6"].ToString();
                            bCheckFree7 = refds.Tables[0].Rows[0]["bCheckFree7"].ToString();
                            bCheckFree8 = refds.Tables[0].Rows[0]["bCheckFree8"].ToString();
                            bCheckFree9 = refds.Tables[0].Rows[0]["bCheckFree9"].ToString();
                            bCheckFree10 = refds.Tables[0].Rows[0]["bCheckFree10"].ToString();
                            attribute.Add("cciqcode", scodename);
                            attribute.Add("bCheckFree1", bCheckFree1);
                            attribute.Add("bCheckFree2", bCheckFree2);
                            attribute.Add("bCheckFree3", bCheckFree3);
                            attribute.Add("bCheckFree4", bCheckFree4);
                            attribute.Add("bCheckFree5", bCheckFree5);
                            attribute.Add("bCheckFree6", bCheckFree6);
                            attribute.Add("bCheckFree7", bCheckFree7);
                            attribute.Add("bCheckFree8", bCheckFree8);
                            attribute.Add("bCheckFree9", bCheckFree9);
                            attribute.Add("bCheckFree10", bCheckFree10);

                        }
                        else
                        {
                            //参照没有找到 把传过来的参数(id,name)清空
                            this.TaskResult.Add("returnValue", "");
                            // On a miss the row's inventory fields and flags are cleared with
                            // empty strings, the updated list and count are put in the result, and
                            // the thrown exception turns the task into an error report;
                            // EXCellValueChanged is not run on this path.
                            attribute.Add("cinvcode", "");
                            attribute.Add("cinvname", "");
                            attribute.Add("cciqcode", "");
                            attribute.Add("bCheckFree1", "");
                            attribute.Add("bCheckFree2", "");
                            attribute.Add("bCheckFree3", "");
                            attribute.Add("bCheckFree4", "");
                            attribute.Add("bCheckFree5", "");
                            attribute.Add("bCheckFree6", "");
                            attribute.Add("bCheckFree7", "");
                            attribute.Add("bCheckFree8", "");
                            attribute.Add("bCheckFree9", "");
                            attribute.Add("bCheckFree10", "");



                            cr.SetXmlNodeAttr(ref ssettlelist, irow, attribute);

                            // The reported count is one less than GetTotalRecordCount, floored at
                            // zero: 5 gives 4 and 0 gives 0; every place in this method that sets
                            // recordCount uses the same rule.
                            i = cr.GetTotalRecordCount(ssettlelist);
                            if (i > 0) i--;
                            else i = 0;
                            this.TaskResult.Add("recordCount", i);
                            this.TaskResult.Add("ssettlelist", ssettlelist);
                            e.AddException("", "SELSARO.U8.IM.COMMON.REFERENCEFAIL");
                            throw e;
                        }
                    }
                    else
                    {
                        // Clearing the value empties the inventory fields without a lookup; here
                        // the flags become "0", whereas a failed lookup sets them to empty
                        // strings.
                        attribute.Add("cinvcode", "");
                        attribute.Add("cinvname", "");
                        attribute.Add("cciqcode", "");
                        attribute.Add("bCheckFree1", "0");
                        attribute.Add("bCheckFree2", "0");
                        attribute.Add("bCheckFree3", "0");
                        attribute.Add("bCheckFree4", "0");
                        attribute.Add("bCheckFree5", "0");
                        attribute.Add("bCheckFree6", "0");
                        attribute.Add("bCheckFree7", "0");
                        attribute.Add("bCheckFree8", "0");
                        attribute.Add("bCheckFree9", "0");
                        attribute.Add("bCheckFree10", "0");

                    }
                }
                else if ((sfield == "cwhcode") || (sfield == "cwhname"))
                {
                    if (sfieldvalue.ToString() != "")
                    {
                        // Warehouse lookups follow the inventory pattern, with their own
                        // authorization string and only rows with bproxywh=0.
                        sqlauth = GetAuthString("warehouse", null);
                        sqlauth = sqlauth.Trim() == "" ? "" : (" and " + sqlauth);
                        this.BF.GetColData(out refds, "Warehouse", " (cWhCode like '%" + sLikeValue + "%' or cWhName like '%" + sLikeValue + "%') and bproxywh=0 " + sqlauth, "", "Warehouse", true);
                        if (refds.Tables[0].Rows.Count > 0)
                        {
                            // Again taken from the edited column, so returnValue matches the field
                            // that changed.
                            sCode = refds.Tables[0].Rows[0][sfield].ToString();
                            attribute.Add("cwhcode", refds.Tables[0].Rows[0]["cWhCode"].ToString());
                            attribute.Add("cwhname", refds.Tables[0].Rows[0]["cWhName"].ToString());
                        }
                        else
                        {
                            // Miss path as for inventory: code and name are cleared, the list and
                            // count are returned, and the error is raised.
                            this.TaskResult.Add("returnValue", "");
                            attribute.Add("cwhcode", "");
                            attribute.Add("cwhname", "");
                            cr.SetXmlNodeAttr(ref ssettlelist, irow, attribute);
                            i = cr.GetTotalRecordCount(ssettlelist);
                            if (i > 0) i--;
                            else i = 0;
                            this.TaskResult.Add("recordCount", i);
                            this.TaskResult.Add("ssettlelist", ssettlelist);
                            e.AddException("", "SELSARO.U8.IM.COMMON.REFERENCEFAIL");
                            throw e;
                        }
                    }
                    else
                    {
                        // An empty value clears both warehouse fields without querying.
                        attribute.Add("cwhcode", "");
                        attribute.Add("cwhname", "");

                    }
                }


                //更新对应的字段数据
                cr.SetXmlNodeAttr(ref ssettlelist, irow, attribute);

                //数据联动运算
                cr.EXCellValueChanged(ref ssettlelist, sKey.ToString());

                // By this point the new attributes have been written to row irow before
                // EXCellValueChanged recalculates from the changed key, so the recalculation sees
                // the looked-up values; the count below is taken from that final list.
                i = cr.GetTotalRecordCount(ssettlelist);
                if (i > 0) i--;
                else i = 0;
                this.TaskResult.Add("recordCount", i);

                //返回更新后的单据体数据
                this.TaskResult.Add("ssettlelist", ssettlelist);
                // sCode is empty when the field was cleared or was not one of the looked-up
                // fields.
                this.TaskResult.Add("returnValue", sCode);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                // Also receives the lookup-miss exception thrown above; the list, count and
                // returnValue already added stay in the result beside the error.
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                // Any other failure is wrapped with its own resource key, and only the wrapper's
                // message is reported.
                e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.CellValueChangeFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 匹配
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Match")]
        public virtual string Match()
        {
            try
            {
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.FilterOpenFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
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
                // LOGIN, FIELDVALUE and STYLE come from the raw task; the as cast gives null when
                // FIELDVALUE is not a FieldInfo.
                object login = this.task["LOGIN"];
                FieldInfo field = this.task["FIELDVALUE"] as FieldInfo;
                int style = System.Convert.ToInt32(this.task["STYLE"]);

                System.Data.DataSet ds = new System.Data.DataSet();
                // Calls the protected virtual overload below with a new empty DataSet, so a
                // subclass can replace how the lookup is run.
                this.Reference(login, ds, field, style);
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {

                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.IM.Common.ReferenceFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }

        }

        private System.Data.DataSet GetDataset()
        {
            //组装参照返回的数据集数据
            System.Data.DataSet refds = new System.Data.DataSet();

            refds.Tables.Add();
            refds.Tables[0].TableName = "Expense";
            refds.Tables[0].Columns.Add();
            refds.Tables[0].Columns[0].ColumnName = "cinvcode";
            refds.Tables[0].Columns.Add();
            refds.Tables[0].Columns[1].ColumnName = "cinvname";
            refds.Tables[0].Columns.Add();
            refds.Tables[0].Columns[2].ColumnName = "cwhcode";
            refds.Tables[0].Columns.Add();
            refds.Tables[0].Columns[3].ColumnName = "cwhname";

            refds.Tables.Add();
            refds.Tables[1].TableName = "Impost";
            return refds;
        }

        /// <summary>
        /// The filter handler is attached before IMReference runs, so lookups made through this
        /// wrapper pass through Refer_SetExtentedFilter; f is passed by ref to IMReference.
        /// </summary>
        protected virtual void Reference(object login, System.Data.DataSet data, FieldInfo f, int style)
        {
            SelsaRo.U8.IM.Framework.Reference.IMReferenceWrapper wrapper =
                new SelsaRo.U8.IM.Framework.Reference.IMReferenceWrapper(login, data);

            wrapper.SetExtentedFilter += new SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterEventHandler(Refer_SetExtentedFilter);

            wrapper.IMReference(ref f, style);
        }

        /// <summary>
        /// Builds the final filter as " 1=1 " followed by an archive condition, the caller's filter
        /// and the authorization filter, each starting with and; e.g. archive Inventory, incoming
        /// filter F and auth A give " 1=1  and bpurchase=1  and F and A". The leading 1=1 lets
        /// every later piece start with and even when the others are empty.
        /// </summary>
        private void Refer_SetExtentedFilter(SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterArg e)
        {
            string sAuthString = GetAuthString(e.archiveName, e);
            sAuthString = (sAuthString.Trim() != "") ? (" and " + sAuthString) : "";

            string fillterString = "";
            // Archive names are compared case-insensitively; archives other than inventory and
            // warehouse get no extra condition.
            if (e.archiveName.ToLower() == "inventory")
            {
                fillterString = " and bpurchase=1 ";
            }
            else if (e.archiveName.ToLower() == "warehouse")
            {
                fillterString = " and bproxywh=0 ";
            }
            string s1 = e.extentedFilter.Length > 0 ? (" and " + e.extentedFilter) : "";

            e.extentedFilter = " 1=1 " + fillterString + s1 + sAuthString;
        }

        /// <summary>
        /// Delegates to the base class; CellValueChanged passes null for e, while the reference
        /// filter hook passes its event argument.
        /// </summary>
        private string GetAuthString(string archivename, SelsaRo.U8.EX.Framework.Reference.SetExtentedFilterArg e)
        {
            //处理档案
            return base.GetAuthString(archivename, e);
        }

        /// <summary>
        /// 将字段信息或者出可参照的字段信息
        /// </summary>
        /// <param name="Field"></param>
        /// <returns></returns>
        private SelsaRo.U8.EX.Framework.Reference.ReferFieldInfo ConvertToReferFieldInfo(FieldInfo Field)
        {
            SelsaRo.U8.EX.Framework.Reference.ReferFieldInfo fieldInfo = new SelsaRo.U8.EX.Framework.Reference.ReferFieldInfo(Field.Section, Field.FieldName);
            fieldInfo.SysId = Field.SysId;
            fieldInfo.Row = Field.Row;
            fieldInfo.FieldValue = Field.FieldValue;
            return fieldInfo;
        }

        /// <summary>
        /// 结算
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Settlement")]
        public virtual string Settlement()
        {
            try
            {
                string sSettleList = System.Convert.ToString(this.Task["ssettlelist"]);
                string sFeeList = System.Convert.ToString(this.Task["sfeelist"]);

                SelsaRo.U8.IM.Client.Rule.SettlementCR cr = new SelsaRo.U8.IM.Client.Rule.SettlementCR();
                // The facade runs EXSettlement only when ExSettlementCheck returns true; on false
                // the task returns "OK" without settling and adds no error of its own.
                if (cr.ExSettlementCheck(sSettleList, sFeeList))
                {
                    this.BF.EXSettlement(sSettleList, sFeeList);
                }
                return "OK";
            }
            catch (SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException bizEx)
            {
                this.TaskResult.AddError(this.TransferedErrName, bizEx.Message);
                return "OK";
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException e = new SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.ExpenseSettleFail", ex);
                this.TaskResult.AddError(this.TransferedErrName, e.Message);
                return "OK";
            }
        }
    }
}
