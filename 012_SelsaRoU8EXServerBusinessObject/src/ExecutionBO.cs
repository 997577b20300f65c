/*
 * Records, audits and deletes the process executions tied to a business document's header and
 * detail rows, and saves this object's own Execution data. Each public phase method first uses
 * GetExecutionPropertyName to map the object ID to the document's column names, then reads the
 * first header row and hands the values to the persistence layer. The persistence object is
 * created on first use and shared by all calls. Saving runs the required-field check, then updates
 * the bound state of each detail row, and only then persists the data set.
 */
using System;
using SelsaRo.U8.EX.Common;
using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Collections;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    public class ExecutionBO : VoucherBOBase, IPlanExecutionBO, IBO
    {
        /// <summary>
        /// Created on first read of the persist property and reused afterwards, so every call on
        /// one instance goes through the same persistence object.
        /// </summary>
        private ExecutionPersist _persist;
        /// <summary>
        /// Holds the current data set as an Execution; the header and detail properties read their
        /// tables from it, so they fail while it is null.
        /// </summary>
        private Execution _data;
        public ExecutionBO(LoginService login)
            :base(login)
        {

        }
        private ExecutionHeader header
        {
            get { return _data.executionHeader; }
        }
        private ExecutionDetail detail
        {
            get { return _data.executionDetail; }
        }

        public override string GetObjectID()
        {
            return "EX53";
        }

        /// <summary>
        /// Lazily creates the persistence object from the login supplied to the constructor.
        /// </summary>
        private ExecutionPersist persist
        {
            get
            {
                if (_persist == null) 
                {
                    _persist = new ExecutionPersist(login);
                }
                return _persist;
            }
        }


        #region IPlanExecution 成员

        /// <summary>
        /// This method and the ones up to GetExecuteionByQuotation pass their arguments straight to
        /// the persistence layer, unchanged.
        /// </summary>
        public void InsertProcessExecution(string cordercode, string guid, string vouchguid, string cvouchcode, DateTime dvouchdate, string cexecutedepcode, string cexecutepersoncode, DateTime dactualend, int iactualperiod, DateTime dactualbegin, string cmaker, int iexecutetime, int iorderrowno, string cvouchtype, string cquotationcode)
        {
            persist.InsertProcessExecution(cordercode, guid, vouchguid, cvouchcode, dvouchdate, cexecutedepcode, cexecutepersoncode, dactualend, iactualperiod, dactualbegin, cmaker, iexecutetime, iorderrowno, cvouchtype, cquotationcode);
        }

        public void UpdateProcessExecution(string cordercode, string guid, string vouchguid, string cvouchcode, DateTime dvouchdate, string cexecutedepcode, string cexecutepersoncode, DateTime dactualend, int iactualperiod, DateTime dactualbegin, string cmaker, string cverifier, DateTime dverifydate, bool baudit)
        {
            persist.UpdateProcessExecution(cordercode, guid, vouchguid, cvouchcode, dvouchdate, cexecutedepcode, cexecutepersoncode, dactualend, iactualperiod, dactualbegin, cmaker, cverifier, dverifydate, baudit);
        }

        public void DeleteProcessExecution(string vouchguid)
        {
            persist.DeleteProcessExecution(vouchguid);
        }

        public void DeleteProcessExecution(string vouchguid, string cordercode)
        {
            persist.DeleteProcessExecution(vouchguid, cordercode);
        }

        public void AuditProcessExecution(string vouchguid, string cverifier, DateTime dverifydate, bool baudit)
        {
            persist.AuditProcessExecution(vouchguid, cverifier, dverifydate, baudit);
        }

        /// <summary>
        /// The result is stored as this object's data before it is returned, so later header and
        /// detail reads see the loaded plan.
        /// </summary>
        public UFDataSet QueryPlanExecution(string ordercode, string processguid, int iexecutetime, string objectid)
        {
            data = ((IPlanExecution)persist).GetPlan(ordercode, processguid, objectid, iexecutetime);

            return data;
        }


        /// <summary>
        /// Like QueryPlanExecution, this replaces the current data with what the persistence layer
        /// returns.
        /// </summary>
        public UFDataSet GetExecuteionByQuotation(string cquotationcode, string processguid)
        {
            data = ((IPlanExecution)persist).GetExecuteionByQuotation(cquotationcode, processguid);

            return data;
        }



        #endregion



        /// <summary>
        /// Deletes every execution recorded for the document, keyed on the first header row's guid
        /// column as mapped for this object ID.
        /// </summary>
        public virtual void DeletePhaseExecution(UFDataTable header, UFDataTable detail,string objectid)
        {

            Hashtable ht = GetExecutionPropertyName(objectid);
            DeleteProcessExecution(header.PrimaryView[0][ht["vouchguid"].ToString()].ToString());
        }

        /// <summary>
        /// Returns false when the header has no process guid, or when a document other than EX22
        /// has no general order code. For EX23 that code is read from the ccode column. Audit and
        /// unaudit skip documents that fail this test.
        /// </summary>
        private bool ExitPhaseExecuteionCheck(UFDataTable header, UFDataTable detail, string objectid, Hashtable ht) 
        { 

            if (header.PrimaryView[0][ht["PROCESSGUID"].ToString()].ToString() == string.Empty)
            {
                return false;
            }

            if (objectid != "EX22" && header.PrimaryView[0][ht["CGENERALORDERCODE"].ToString()].ToString() == string.Empty)
            {
                return false;
            }
            return true;
        
        }

        /// <summary>
        /// Marks the document's executions as audited, using the current user and the login's
        /// operation date parsed from its string form.
        /// </summary>
        public virtual void AuditPhaseExecution(UFDataTable header, UFDataTable detail, string objectid)
        {

            Hashtable ht = GetExecutionPropertyName(objectid);

            if (!ExitPhaseExecuteionCheck(header, detail, objectid, ht))
            { 
                return;
            }

            AuditProcessExecution(header.PrimaryView[0]["guid"].ToString(), UserName, DateTime.Parse(login.UserInfo.operDate), true);
        }


        /// <summary>
        /// Sets the audit flag to true for the given object ID and table in one persistence call.
        /// The unaudit version below passes false instead.
        /// </summary>
        public virtual void BatchAuditPhaseExecution(string objectid, string tablename)
        {

            persist.BatchAuditProcessExecution(objectid, tablename, true);

        }

        
        
        public virtual void BatchUnAuditPhaseExecution(string objectid, string tablename)
        {

            persist.BatchAuditProcessExecution(objectid, tablename, false);

        }

        
        
        /// <summary>
        /// Mirrors AuditPhaseExecution with the audit flag false; the user and date are still
        /// passed.
        /// </summary>
        public virtual void UnAuditPhaseExecution(UFDataTable header, UFDataTable detail, string objectid)
        {
          

            Hashtable ht = GetExecutionPropertyName(objectid);
            if (!ExitPhaseExecuteionCheck(header, detail, objectid, ht))
            {
                return;
            }

            AuditProcessExecution(header.PrimaryView[0]["guid"].ToString(), UserName, DateTime.Parse(login.UserInfo.operDate), false);
        }


        /// <summary>
        /// 如果发生弹性计划(版本)，不能有执行过的单据
        /// </summary>
        private void _checkProcessExecutedInfo(UFDataTable header, string objectid, Hashtable Ht)
        {
            // The check runs only for EX23, EX24 and EX28 headers that have an iversion column
            // with a value above 1 and an original row to compare against. Each of the four
            // execution fields that held a value before and is now blank adds one error. All
            // errors are then thrown together. For example, at version 2 with an original
            // department code and a blank new one, a single error names the department column.
            if (objectid == "EX23" || objectid == "EX24" || objectid == "EX28")
            {
                if (header.InnerTable.Columns.Contains("iversion"))
                {
                    if (int.Parse(header.PrimaryView[0]["iversion"].ToString()) > 1)
                    {
                        if (header.OriginalView.Count > 0)
                        {
                            UFBizException eee = new UFBizException();
                            string exMsg = "SelsaRo.U8.EX.Execution.ProcessInfoCanNotNull";

                            if (header.PrimaryView[0][Ht["cexecutedepcode"].ToString()].ToString() == string.Empty
                                && header.OriginalView[0][Ht["cexecutedepcode"].ToString()].ToString() != string.Empty)
                            {
                                eee.AddException("", exMsg, header.TableName, Ht["cexecutedepcode"].ToString());
                            }
                            if (header.PrimaryView[0][Ht["cexecutepersoncode"].ToString()].ToString() == string.Empty
                                && header.OriginalView[0][Ht["cexecutepersoncode"].ToString()].ToString() != string.Empty)
                            {
                                eee.AddException("", exMsg, header.TableName, Ht["cexecutepersoncode"].ToString());
                            }
                            if (header.PrimaryView[0][Ht["dactualbegin"].ToString()].ToString() == string.Empty
                                && header.OriginalView[0][Ht["dactualbegin"].ToString()].ToString() != string.Empty)
                            {
                                eee.AddException("", exMsg, header.TableName, Ht["dactualbegin"].ToString());
                            }
                            if (header.PrimaryView[0][Ht["dactualend"].ToString()].ToString() == string.Empty
                                && header.OriginalView[0][Ht["dactualend"].ToString()].ToString() != string.Empty)
                            {
                                eee.AddException("", exMsg, header.TableName, Ht["dactualend"].ToString());
                            }
                            eee.Section = header.TableName;
                            if (eee.Errors.Count > 0 || eee.InnerUFBizExceptions.Count > 0)
                            {
                                throw eee;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes the execution records for a saved document, one per order code. Business
        /// exceptions pass through. Any other failure is wrapped as a save-execution failure.
        /// </summary>
        public virtual void SetPhaseExecution(UFDataTable header, UFDataTable detail, string objectid)
        {
            try
            {
                Hashtable ht = GetExecutionPropertyName(objectid);
                // Runs before any change, so a blocked version edit leaves the stored executions
                // untouched.
                _checkProcessExecutedInfo(header, objectid, ht);
                string cordercode = string.Empty;
                string processguid = header.PrimaryView[0][ht["PROCESSGUID"].ToString()].ToString();
                bool originalProcessChecked = false;
                // An EX22 document carries no order code, so cordercode stays empty for it.
                if (objectid != "EX22")
                {
                    cordercode = header.PrimaryView[0][ht["CGENERALORDERCODE"].ToString()].ToString(); //订单号
                }
                if (objectid == "EX23" || objectid == "EX22")
                {//需求单
                    // For an EX23 or EX22 header that was edited and already had a process guid:
                    // clearing the guid deletes the document's executions and stops here. Changing
                    // it deletes them and falls through to insert fresh records.
                    if (header.Rows[0].RowState == UFDataRowState.Modified)
                    {

                        if (header.OriginalView[0][ht["PROCESSGUID"].ToString()] != DBNull.Value)
                        {//缺省比较会有AOSCode大小写问题

                            if (processguid == string.Empty)
                            {
                                DeleteProcessExecution(header.PrimaryView[0]["guid"].ToString());
                                return;
                            }
                            else if (processguid != header.OriginalView[0][ht["PROCESSGUID"].ToString()].ToString())
                            {
                                DeleteProcessExecution(header.PrimaryView[0]["guid"].ToString());
                            }
                            // Once the original process was handled, the empty-order-code exit
                            // below is skipped.
                            originalProcessChecked = true;
                        }
                    }
                }
                if (!originalProcessChecked && cordercode == string.Empty && objectid != "EX22")
                {
                    return;
                }
                // Without a process guid there is nothing to record.
                if (processguid == string.Empty)
                {
                    return;
                }

                //处理系统信息
                UFDataSet dsTemp = persist.GetData(-1);
                // Takes an empty Execution set from the persistence layer only to obtain a new
                // detail item. The item then serves as a template for every insert below.
                Execution tempSummary = dsTemp as Execution;
                ExecutionDetailItem item = tempSummary.executionDetail.NewExecutionDetailItem();
                item.baudit = false;
                item.cexecutedepcode = header.PrimaryView[0][ht["cexecutedepcode"].ToString()].ToString();
                item.cexecutepersoncode = header.PrimaryView[0][ht["cexecutepersoncode"].ToString()].ToString();
                item.cmaker = header.PrimaryView[0][ht["cmaker"].ToString()].ToString();
                item.cverifier = string.Empty;
                item.ivouchstate = 1;
                item.cvouchtype = objectid;
                item.dactualbegin = header.PrimaryView[0][ht["dactualbegin"].ToString()] == DBNull.Value ? UFNull.DateValue : DateTime.Parse(header.PrimaryView[0][ht["dactualbegin"].ToString()].ToString());
                item.dactualend = header.PrimaryView[0][ht["dactualend"].ToString()] == DBNull.Value ? UFNull.DateValue : DateTime.Parse(header.PrimaryView[0][ht["dactualend"].ToString()].ToString());
                item.dvouchdate = header.PrimaryView[0][ht["DDATE"].ToString()] == DBNull.Value ? UFNull.DateValue : DateTime.Parse(header.PrimaryView[0][ht["DDATE"].ToString()].ToString());
                item.dverifydate = DateTime.MinValue;
                item.vqdguid = objectid;
                item.vqdcode = objectid;
                item.vouchguid = header.PrimaryView[0][ht["vouchguid"].ToString()].ToString();
                item.cvouchcode = header.PrimaryView[0][ht["cvouchcode"].ToString()].ToString();

                // The period is filled only when both actual dates are present; otherwise it is
                // set to the null integer value.
                if (item.dactualbegin == UFNull.DateValue || item.dactualend == UFNull.DateValue)
                {
                    item.iactualperiod = UFNull.IntValue;
                }
                else
                {
                    item.iactualperiod = SelsaRo.U8.EX.Framework.Rule.CommonRule.GetDateDiff(item.dactualend, item.dactualbegin);
                }
                // The quotation code is taken from the guid column, as GetExecutionPropertyName
                // maps it.
                if (objectid == "EX22")
                {//报价单
                    item.cquotationcode = header.PrimaryView[0][ht["cquotationcode"].ToString()].ToString();
                }
                string orderCode = string.Empty;
                Hashtable ha = new Hashtable();
                // An order code containing the configured separator means the document covers
                // several orders, whose codes come from the detail rows.
                if (cordercode.IndexOf(SystemOption.OptionRepManager.Option(login.Context).cSeparator) >= 0)
                {
                    // Inserts one execution per distinct order code, taken from the first detail
                    // row with a non-null execution time. With rows (A,1), (A,2) and (B,1), only A
                    // with time 1 and B with time 1 are inserted.
                    foreach (UFDataRowView dr in detail.PrimaryView)
                    {
                        if (dr[ht["IEXECUTETIME"].ToString()] != DBNull.Value)
                        {
                            item.cordercode = dr[ht["ORDERCODE"].ToString()].ToString();
                            item.iexecutetime = int.Parse(dr[ht["IEXECUTETIME"].ToString()].ToString());

                            if (!ha.Contains(item.cordercode))
                            {
                                ha.Add(item.cordercode, item.cordercode);
                                InsertProcessExecution(item.cordercode, item.vqdguid, item.vouchguid, item.cvouchcode, item.dvouchdate, item.cexecutedepcode, item.cexecutepersoncode, item.dactualend, item.iactualperiod, item.dactualbegin, item.cmaker, item.iexecutetime, item.iorderrowno, item.cvouchtype, item.cquotationcode);
                            }
                        }
                    }
                    // Deleted detail rows remove that order's executions, but the same hashtable
                    // is shared with the insert loop. An order code just inserted, or one already
                    // handled, is therefore never deleted here.
                    foreach (UFDataRowView dr in detail.DeletedView)
                    {
                        if (dr[ht["IEXECUTETIME"].ToString()] != DBNull.Value)
                        {
                            orderCode = dr[ht["ORDERCODE"].ToString()].ToString();
                            int aexecute = int.Parse(dr[ht["IEXECUTETIME"].ToString()].ToString());
                            if (!ha.Contains(orderCode))
                            {
                                ha.Add(orderCode, orderCode);
                                DeleteProcessExecution(item.vouchguid, orderCode);
                            }
                        }
                    }
                }
                else
                {
                    // A single order uses the header's execution-times column, and nothing is
                    // inserted when that column is null.
                    if (header.PrimaryView[0][ht["IEXECUTETIMES"].ToString()] != DBNull.Value)
                    {
                        item.cordercode = cordercode;
                        item.iexecutetime = int.Parse(header.PrimaryView[0][ht["IEXECUTETIMES"].ToString()].ToString());
                        InsertProcessExecution(item.cordercode, item.vqdguid, item.vouchguid, item.cvouchcode, item.dvouchdate, item.cexecutedepcode, item.cexecutepersoncode, item.dactualend, item.iactualperiod, item.dactualbegin, item.cmaker, item.iexecutetime, item.iorderrowno, item.cvouchtype, item.cquotationcode);
                    }
                }
            }
            catch (UFBizException eee)
            {
                throw eee;
            }
            catch (Exception e1)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Execution.SaveExecutionFail",e1);

            }
        }

        /// <summary>
        /// Maps logical field keys to the column names of the document type. Only cvouchcode and
        /// CGENERALORDERCODE depend on the object ID. Reading a key that is not added here returns
        /// null and then throws on ToString.
        /// </summary>
        private Hashtable GetExecutionPropertyName(string objectid)
        {
            Hashtable ht = new Hashtable();
            ht.Add("cexecutedepcode", "cprocessdepcode");
            ht.Add("cexecutepersoncode", "cprocesspersoncode");
            ht.Add("cmaker", "cmaker");

            ht.Add("dactualbegin", "dactualbegin");
            ht.Add("dactualend", "dactualend");
            ht.Add("vouchguid", "guid");
            // The existing comments name EX28 and EX25. Every other object ID reads its voucher
            // code from ccode.
            if (objectid == "EX28") //增发单
            {
                ht.Add("cvouchcode", "ccreditcode");
            }
            else if (objectid == "EX25")
            {//退料单
                ht.Add("cvouchcode", "cunconsignmentcode");
            }
            else
            {
                ht.Add("cvouchcode", "ccode");
            }
            ht.Add("iorderrowno", "iorderrowno");
            ht.Add("ORDERCODE", "cordercode");
            // EX23 takes its general order code from its own ccode column.
            if (objectid == "EX23")
            {
                ht.Add("CGENERALORDERCODE", "ccode");
            }
            else
            {
                ht.Add("CGENERALORDERCODE", "cgeneralordercode");
            }
            ht.Add("IEXECUTETIMES", "iexecutetimes");
            ht.Add("IEXECUTETIME", "iexecutetime");
            ht.Add("DDATE", "ddate");
            ht.Add("CVERIFIER", "cverifier");
            ht.Add("DVERIFYDATE", "dverifydate");
            ht.Add("PROCESSGUID", "processguid");
            ht.Add("cquotationcode", "guid");


            return ht;
        }

        private void SetItem(ExecutionDetailItem item, ExecutionDetailItem execution)
        {
            item.cexecutedepcode = execution.cexecutedepcode;
            item.cexecutepersoncode = execution.cexecutepersoncode;
            item.cmaker = execution.cmaker;
            item.ivouchstate = 1;
            item.dactualbegin = execution.dactualbegin;
            item.dactualend = execution.dactualend;
            item.iactualperiod = (execution.dactualend - execution.dactualbegin).Days;
            item.planguids = header.guids;

            item.vqdguid = execution.vqdguid;
            item.vqdcode = execution.vqdcode;
            item.vouchguid = execution.vouchguid;
            item.cvouchcode = execution.cvouchcode;
        }

        /// <summary>
        /// Compares each detail row's current selcol value with its original value. A row newly
        /// marked "Y" gets the state with enum id 1. A row that was "Y" and is now blank gets id 0.
        /// Rows whose selection did not change keep their state.
        /// </summary>
        private void ManagerPhaseVouchs()
        {
            CommanArchives.EnumDataBO enumBo = new CommanArchives.EnumDataBO(login);
            CommanArchives.EnumDataItem boundEnum = enumBo.GetEnumValueById("ex_VouchState", 0);//未绑定
            CommanArchives.EnumDataItem bounded = enumBo.GetEnumValueById("ex_VouchState", 1);//已绑定

            // Rows other than added ones are matched to OriginalView in turn, so the two views must
            // list those rows in the same order. An added row has no original selection.
            int originalIndex = 0;
            for (int i = 0; i < detail.Count; i++)
            {
                string originalSel = string.Empty;
                if (detail.PrimaryView[i].Row.RowState != UFDataRowState.Added)
                {
                    originalSel = detail.OriginalView[originalIndex]["selcol"].ToString();
                    originalIndex++;
                }
                // An added row has an empty original selection, so selecting it counts as a new
                // binding.
                if (detail.PrimaryView[i]["selcol"].ToString() == "Y"
                    && originalSel == string.Empty) 
                {
                    detail[i].ivouchstate = bounded.Id;
                    detail[i].cvouchstate = bounded.Value;
                }
                if (detail.PrimaryView[i]["selcol"].ToString() == string.Empty
                    && originalSel == "Y") 
                {
                    detail[i].ivouchstate = boundEnum.Id;
                    detail[i].cvouchstate = boundEnum.Value;
                }
            }
        }

        #region IBO 成员

        public void Audit()
        {
           
        }

        public void UnAudit()
        {
             
        }

        /// <summary>
        /// Setting a data set that is not an Execution leaves the backing field null.
        /// </summary>
        public override SelsaRo.U8.Framework.DataModel.UFDataSet data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value as Execution;
            }
        }

        public SelsaRo.U8.Framework.DataModel.UFDataSet Create()
        {
            return null;
        }

        public void Modify()
        {
           
        }

        /// <summary>
        /// Both public overloads pass the null business exception, and the accessory string is not
        /// passed on.
        /// </summary>
        public override void Save()
        {
            Save(UFBizException.NullUFBizException);
        }
        public override void Save(string accessory)
        {
            Save(UFBizException.NullUFBizException);
        }
        void IBO.Save(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState)
        {
            Save(errState, string.Empty);
        }
        /// <summary>
        /// The checks run before the state update and the persist step, so a failed check leaves
        /// the data as it was and writes nothing. The data is copied to a local variable because
        /// Persist takes it by reference.
        /// </summary>
        void IBO.Save(SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException errState, string accessory)
        {
            SaveCheck();
            ManagerPhaseVouchs();
            UFDataSet ds = data;
            persist.Persist(ref ds);
        }
        /// <summary>
        /// Wraps any error from NullCheck as an inner exception of a new one, and throws only when
        /// one was caught.
        /// </summary>
        private void SaveCheck()
        {
            UFBizException eee = new UFBizException();
            try 
            {
                NullCheck();
            }
            catch (UFBizException ee1)
            {
                eee.AddInnerUFBizException(ee1);
            }
            if (eee.InnerUFBizExceptions.Count > 0)
            {
                throw eee;
            }
        }

        
        /// <summary>
        /// 表体非空检查
        /// </summary>
        protected void NullCheck()
        {
            UFBizException exp = new UFBizException();
            int headerRowIndex = 0;
            string messageNullCheck = "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail";
            // An empty detail adds a no-details error, and checking continues.
            if (detail.PrimaryView.Count == 0)
            {
                exp.AddException("", "SelsaRo.U8.EX.Common.HaveNoDetails");
            }
            // Only selected rows that are added or modified are checked, but the index counts
            // every row in PrimaryView. A blank dactualend on the third row is therefore reported
            // at index 2.
            foreach (UFDataRowView row1 in detail.PrimaryView)
            {
                if (row1["selcol"].ToString() == "Y")
                {
                    if (row1.Row.RowState == UFDataRowState.Added
                     || row1.Row.RowState == UFDataRowState.Modified)
                    {
                        //表体行非空字段检查
                        foreach (string key in DetailNotNullFields)
                        {
                            // A field fails when it is DBNull or converts to an empty string.
                            if (DBNull.Value == row1[key] || row1[key].ToString() == string.Empty)
                            {
                                exp.AddException("", messageNullCheck, detail.TableName, key, headerRowIndex);
                            }
                        }
                    }
                }
                headerRowIndex++;
            }
            exp.Section = detail.TableName;
            if (exp.Errors.Count > 0 || exp.InnerUFBizExceptions.Count > 0)
            {
                throw exp;
            }
        }
        public override void Delete()
        {

        }



        #endregion
        private ArrayList _detailNotNullFields;
        /// <summary>
        /// Built on first read and cached for the life of the instance.
        /// </summary>
        protected ArrayList DetailNotNullFields
        {
            get
            {
                if (_detailNotNullFields == null)
                {
                    GetDetailNotNullFields();
                }
                return _detailNotNullFields;
            }
        }
        /// <summary>
        /// Lists the detail columns that must be filled on selected, changed rows. Department and
        /// person are checked by their name columns rather than their codes.
        /// </summary>
        protected void GetDetailNotNullFields() {

            _detailNotNullFields = new ArrayList();
            _detailNotNullFields.Add("cmaker");//制单人
            _detailNotNullFields.Add("cexecutedepname");
            _detailNotNullFields.Add("cexecutepersonname");
            _detailNotNullFields.Add("dactualbegin");
            _detailNotNullFields.Add("dactualend");
            _detailNotNullFields.Add("iactualperiod");
        }

    }
}
