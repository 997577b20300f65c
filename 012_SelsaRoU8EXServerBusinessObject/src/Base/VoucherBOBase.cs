// Written for this build: the base of the EX voucher business objects, missing from the shipped part,
// made from what its subclasses call.
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Base of the EX voucher business objects. What the vouchers share: lines are added and copied
    /// through the Before... steps a voucher fills in; the Save and SaveChangedVoucher steps a voucher
    /// runs before it persists itself; and the voucher's process plan execution (the phase it carries
    /// out, see ExecutionBO), which saving, auditing and deleting the voucher keep in step.
    /// </summary>
    public abstract class VoucherBOBase : BOBase
    {
        private ADODB.Connection _adoCnn;
        private InnerBizBO _innerbo;
        private EASHandler _eas;

        protected VoucherBOBase(LoginService login)
            : base(login)
        {
        }

        protected VoucherBOBase()
        {
        }

        protected virtual string HeaderTableName
        {
            get { return string.Empty; }
        }

        protected virtual string DetailTableName
        {
            get { return string.Empty; }
        }

        /// <summary>The voucher type (EX20 ... EX29).</summary>
        public abstract string GetObjectID();

        /// <summary>An ADO connection to the account database (not yet opened), for the approval engine and batch work.</summary>
        protected ADODB.Connection ADOCnn
        {
            get
            {
                if (_adoCnn == null)
                {
                    _adoCnn = new ADODB.ConnectionClass();
                    _adoCnn.ConnectionString = login.UserInfo.ConnString;
                }
                return _adoCnn;
            }
        }

        #region shared services
        /// <summary>The links of the voucher's lines to their source and later vouchers.</summary>
        protected InnerBizBO innerbo
        {
            get
            {
                if (_innerbo == null)
                {
                    _innerbo = new InnerBizBO(login, GetObjectID());
                }
                return _innerbo;
            }
        }

        /// <summary>The approval flow.</summary>
        protected IU8EASServer EASService
        {
            get
            {
                if (_eas == null)
                {
                    _eas = new EASHandler(login);
                }
                return _eas.EASService;
            }
        }

        /// <summary>Whether vouchers of this type are under the approval flow.</summary>
        protected bool IsWfControlled()
        {
            return EASService.NeedEAFControl(GetObjectID());
        }

        /// <summary>
        /// An audit step: a voucher under the approval flow goes to the flow (which says whether the
        /// step passed); any other voucher is audited at once.
        /// </summary>
        protected void EASAudit(AuditArgs arg)
        {
            if (EASService.NeedEAFAudit(GetObjectID(), arg))
            {
                EASService.Audit(GetObjectID(), arg, ADOCnn);
                arg.VarifyState = EASService.IsLastAudit ? (int)Constant.OAState.Verified : (int)Constant.OAState.Unverify;
            }
            else
            {
                arg.VarifyState = (int)Constant.OAState.Verified;
                arg.EasAuditResult = EasAuditResultEnum.Pass;
            }
        }

        /// <summary>An un-audit step: the approval flow takes its step back; the voucher goes back to not submitted, or to in the flow.</summary>
        protected void EASUnAudit(AuditArgs arg)
        {
            if (EASService.NeedEAFAudit(GetObjectID(), arg))
            {
                EASService.UnAudit(GetObjectID(), arg, ADOCnn);
                arg.VarifyState = EASService.IsFirstAudit ? (int)Constant.OAState.UnSubmit : (int)Constant.OAState.Unverify;
            }
            else
            {
                arg.VarifyState = (int)Constant.OAState.UnSubmit;
            }
            arg.Verifier = string.Empty;
        }

        /// <summary>The un-audit step of a voucher of a batch: the flow's step, then its line in the batch's work table.</summary>
        protected void EASUnAudit(VoucherPersist persist, AuditArgs arg, string tablename)
        {
            int oldState = arg.VarifyState;
            EASUnAudit(arg);
            persist.UnAudit(tablename, arg, oldState);
            arg.bSuccessed = true;
        }

        /// <summary>The verifier's name as the voucher keeps it, also when the approval flow names the verifier.</summary>
        protected void TrimAuditArgForWFVerifyerName(AuditArgs arg)
        {
            arg.Verifier = arg.Verifier == null ? string.Empty : arg.Verifier.Trim();
        }

        /// <summary>The voucher's current ufts.</summary>
        protected string QueryUfts(string objectId, int id)
        {
            return new VoucherPersistService(login).QueryUfts(id, objectId);
        }

        /// <summary>Reads the voucher's audit state, verifier, date and ufts back into the argument.</summary>
        protected void QueryAuditInfo(string objectId, int id, ref AuditArgs arg)
        {
            DataRow row = new VoucherPersistService(login).QueryAuditInfo(id, objectId);
            if (row == null)
            {
                return;
            }
            arg.VarifyState = row["iverifystate"] == DBNull.Value ? 0 : Convert.ToInt32(row["iverifystate"]);
            arg.Verifier = Convert.ToString(row["cverifier"]);
            arg.VerifierDate = row["dverifydate"] == DBNull.Value ? string.Empty : Convert.ToDateTime(row["dverifydate"]).ToString("yyyy-MM-dd");
            arg.ufts = Convert.ToString(row["ufts"]);
        }

        /// <summary>The voucher template a new voucher of this type is shown with: the type's default template.</summary>
        protected int GetDefaultVtid()
        {
            return new VoucherPersistService(login).GetDefaultVtid(GetObjectID());
        }
        #endregion

        #region numbers and attachments
        /// <summary>
        /// Gives the saved voucher its number when it has none yet (the type's numbering rule, counted
        /// as taken) and writes it to the voucher's table; false when that fails.
        /// </summary>
        protected bool SaveReceiptCode(string connString, string objectId, UFDataTable header, string dbTable, string keyField)
        {
            try
            {
                DataRow row = header.InnerTable.Rows[0];
                if (row["ccode"] != DBNull.Value && row["ccode"].ToString().Trim().Length > 0)
                {
                    return true;
                }
                BillComponent bill = new BillComponent();
                string code = bill.GetBillNumber(connString, objectId, bill.GetBillNumberRule(connString, objectId), true);
                new VoucherPersistService(login).SaveCode(dbTable, keyField, Convert.ToInt32(row[keyField]), code);
                row["ccode"] = code;
                row.AcceptChanges();
                return true;
            }
            catch (Exception e)
            {
                WriteErrorLog(e);
                return false;
            }
        }

        /// <summary>A provisional number for a new voucher of this type, not counted as taken.</summary>
        public string GetFakeBillNumber()
        {
            string conn = login.UserInfo.ConnString;
            BillComponent bill = new BillComponent();
            return bill.GetBillNumber(conn, GetObjectID(), bill.GetBillNumberRule(conn, GetObjectID()), false);
        }

        /// <summary>
        /// Keeps the attachments of the saved voucher: accessory lists them ("name|path" a line); they
        /// replace the voucher's earlier ones. False when that fails.
        /// </summary>
        protected bool SaveAccessory(string accessory, string headerId)
        {
            if (accessory == null || accessory.Trim().Length == 0)
            {
                return true;
            }
            try
            {
                new VoucherPersistService(login).SaveAccessory(GetObjectID(), int.Parse(headerId), accessory);
                return true;
            }
            catch (Exception e)
            {
                WriteErrorLog(e);
                return false;
            }
        }
        #endregion

        #region checks
        /// <summary>Checks every current line has the detail columns GetDetailNotNullFields names; throws one exception for all empty cells.</summary>
        protected void DetailNullCheck(UFDataTable detail)
        {
            UFBizException ufe = new UFBizException();
            UFDataView view = detail.PrimaryView;
            for (int i = 0; i < view.Count; i++)
            {
                UFDataRowView row = view[i];
                foreach (string column in GetDetailNotNullFields(row))
                {
                    if (row[column] == DBNull.Value || row[column].ToString().Trim().Length == 0)
                    {
                        ufe.AddException(string.Empty, "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail", detail.TableName, column, i);
                    }
                }
            }
            ufe.Raise();
        }

        /// <summary>
        /// The assemble-to-order check: a line of a model inventory must be configured before the
        /// voucher is saved. "" when every line passes, else the resource id of the failure.
        /// </summary>
        protected string AtoOperate(string cvouchtype, UFDataTable detail)
        {
            ArrayList unconfigured = new ArrayList();
            foreach (UFDataRowView row in detail.PrimaryView)
            {
                object status = row.Row.InnerRow is DataRow && ((DataRow)row.Row.InnerRow).Table.Columns.Contains("iconfigstatusid") ? row["iconfigstatusid"] : DBNull.Value;
                if (status == DBNull.Value || Convert.ToInt32(status) != 1)
                {
                    unconfigured.Add(Convert.ToString(row["cinvcode"]));
                }
            }
            if (unconfigured.Count == 0)
            {
                return string.Empty;
            }
            return new VoucherPersistService(login).HasModelInventory((string[])unconfigured.ToArray(typeof(string))) ? "SelsaRo.U8.EX.Common.AtoNotConfigured" : string.Empty;
        }
        #endregion

        #region process
        /// <summary>
        /// Gives the voucher the process of its order's process plan (the header's process code, name,
        /// guid and order), when the header has those columns and no process yet.
        /// </summary>
        protected void SetProcessInfo()
        {
            DataTable header = data.Tables[HeaderTableName].InnerTable;
            if (header.Rows.Count == 0 || !header.Columns.Contains("processguid") || !header.Columns.Contains("cgeneralordercode")
                || (header.Rows[0]["processguid"] != DBNull.Value && header.Rows[0]["processguid"].ToString().Length > 0))
            {
                return;
            }
            DataRow plan = new VoucherPersistService(login).QueryOrderProcess(Convert.ToString(header.Rows[0]["cgeneralordercode"]));
            if (plan != null)
            {
                header.Rows[0]["processguid"] = plan["processguid"];
                header.Rows[0]["cprocesscode"] = plan["cprocesscode"];
                header.Rows[0]["cprocessname"] = plan["cprocessname"];
                if (header.Columns.Contains("cprocessordercode"))
                {
                    header.Rows[0]["cprocessordercode"] = plan["cordercode"];
                }
            }
        }

        /// <summary>Gives the line (by index) its header's process, when the line has a process column of its own.</summary>
        protected void SetProcessInfo(int row)
        {
            DataTable header = data.Tables[HeaderTableName].InnerTable;
            UFDataRowView line = data.Tables[DetailTableName].PrimaryView[row];
            if (header.Rows.Count > 0 && header.Columns.Contains("processguid") && ((DataRow)line.Row.InnerRow).Table.Columns.Contains("processguid"))
            {
                line.Row["processguid"] = header.Rows[0]["processguid"];
            }
        }
        #endregion

        #region close arguments
        /// <summary>The close arguments by voucher: id to the list of its arguments.</summary>
        protected Hashtable ClassifyCloseArgs(CloseArgs[] args)
        {
            Hashtable classified = new Hashtable();
            foreach (CloseArgs arg in args)
            {
                ArrayList list = classified[arg.ID] as ArrayList;
                if (list == null)
                {
                    list = new ArrayList();
                    classified[arg.ID] = list;
                }
                list.Add(arg);
            }
            return classified;
        }

        /// <summary>The lines ("1,2") the close arguments name; "" when one of them is for the whole voucher.</summary>
        protected string GetCloseAutoId(ArrayList args)
        {
            string autoids = string.Empty;
            foreach (CloseArgs arg in args)
            {
                if (arg.IsWhole)
                {
                    return string.Empty;
                }
                autoids += (autoids.Length > 0 ? "," : string.Empty) + arg.AutoIDs;
            }
            return autoids;
        }

        protected string GetCloseAutoId(CloseArgs arg)
        {
            ArrayList args = new ArrayList();
            args.Add(arg);
            return GetCloseAutoId(args);
        }

        protected string GetAutoIds(ArrayList args)
        {
            return GetCloseAutoId(args);
        }

        /// <summary>A list of lines ("1,2") as the persistence takes it, without empty entries.</summary>
        protected string GetAllAutoIDs(string autoids)
        {
            ArrayList ids = new ArrayList();
            foreach (string id in (autoids ?? string.Empty).Split(','))
            {
                if (id.Trim().Length > 0)
                {
                    ids.Add(id.Trim());
                }
            }
            return string.Join(",", (string[])ids.ToArray(typeof(string)));
        }
        #endregion

        #region lines
        public virtual int AddDetail()
        {
            return BeforeAddDetail();
        }

        protected virtual int BeforeAddDetail()
        {
            return -1;
        }

        public virtual int CopyLine(int row)
        {
            return BeforeCopyLine(row);
        }

        protected virtual int BeforeCopyLine(int row)
        {
            return -1;
        }

        public virtual UFDataSet CopyVoucher()
        {
            return BeforeCopyVoucher();
        }

        protected virtual UFDataSet BeforeCopyVoucher()
        {
            return null;
        }

        /// <summary>The next line number: one more than the largest in the column among the current lines.</summary>
        protected int GetNewRowNo(UFDataTable detail, string column)
        {
            int max = 0;
            foreach (UFDataRowView row in detail.PrimaryView)
            {
                object value = row[column];
                if (value != DBNull.Value && Convert.ToInt32(value) > max)
                {
                    max = Convert.ToInt32(value);
                }
            }
            return max + 1;
        }

        /// <summary>The index (in the current lines) of the line whose column holds the guid, ignoring case; -1 when none does.</summary>
        protected int GetRowIndexByGuid(UFDataTable detail, string column, string guid)
        {
            UFDataView view = detail.PrimaryView;
            for (int i = 0; i < view.Count; i++)
            {
                if (string.Equals(view[i][column].ToString(), guid, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>The detail columns that must be filled on a line; the voucher names them.</summary>
        protected virtual ArrayList GetDetailNotNullFields(UFDataRowView row)
        {
            return new ArrayList();
        }
        #endregion

        #region save and delete
        /// <summary>The step every voucher runs before it persists itself; a voucher adds its own.</summary>
        public virtual void Save()
        {
        }

        public virtual void Save(string accessory)
        {
            Save();
        }

        public virtual void Save(UFBizException errState)
        {
            Save(errState, string.Empty);
        }

        public virtual void Save(UFBizException errState, string accessory)
        {
            Save(accessory);
        }

        /// <summary>The step every voucher runs before it persists a change (a new version) of itself.</summary>
        public virtual void SaveChangedVoucher()
        {
        }

        public virtual void DeleteChangeVoucher()
        {
        }

        /// <summary>Deleting a voucher removes the process plan execution it recorded.</summary>
        public virtual void Delete()
        {
            if (HasVoucher)
            {
                Execution().DeletePhaseExecution(data.Tables[HeaderTableName], data.Tables[DetailTableName], GetObjectID());
            }
        }

        /// <summary>Records the phase the saved voucher carries out in its process plan.</summary>
        protected void SetPhaseExecution()
        {
            if (HasVoucher)
            {
                Execution().SetPhaseExecution(data.Tables[HeaderTableName], data.Tables[DetailTableName], GetObjectID());
            }
        }
        #endregion

        #region audit
        /// <summary>The checks every voucher passes before it is audited; a voucher adds its own.</summary>
        protected virtual bool AuditCheck(AuditArgs arg)
        {
            return true;
        }

        /// <summary>Auditing a voucher audits the process plan execution it recorded.</summary>
        public virtual void Audit(AuditArgs arg)
        {
            if (HasVoucher)
            {
                Execution().AuditPhaseExecution(data.Tables[HeaderTableName], data.Tables[DetailTableName], GetObjectID());
            }
        }

        public virtual void UnAudit(AuditArgs arg)
        {
            if (HasVoucher)
            {
                Execution().UnAuditPhaseExecution(data.Tables[HeaderTableName], data.Tables[DetailTableName], GetObjectID());
            }
        }

        /// <summary>A batch audit: the process plan executions of the vouchers listed in the temporary table.</summary>
        public virtual void Audit(string tableName, bool bChange)
        {
            Execution().BatchAuditPhaseExecution(GetObjectID(), tableName);
        }

        public virtual void UnAudit(string tableName, bool bChange)
        {
            Execution().BatchUnAuditPhaseExecution(GetObjectID(), tableName);
        }

        /// <summary>Audits the voucher an argument names (from its source, as the approval flow does).</summary>
        public virtual void AuditVoucher(AuditArgs arg)
        {
            Audit(arg);
        }

        public virtual void UnAuditVoucher(AuditArgs arg)
        {
            UnAudit(arg);
        }

        public virtual void ChangeAuditOne(AuditArgs arg)
        {
        }

        public virtual void ChangeUnAuditOne(AuditArgs arg)
        {
        }

        public virtual void ChangeAuditVoucher(AuditArgs arg)
        {
            ChangeAuditOne(arg);
        }

        public virtual void ChangeUnAuditVoucher(AuditArgs arg)
        {
            ChangeUnAuditOne(arg);
        }
        #endregion

        #region refer
        /// <summary>After the voucher was made from a source voucher (SourceObjectID, sourceId).</summary>
        public virtual void AfterRefer(string SourceObjectID, string DestObjectID, int sourceId)
        {
            AfterRefer(SourceObjectID, sourceId);
        }

        protected virtual void AfterRefer(string SourceObjectID, int sourceId)
        {
        }
        #endregion

        private bool HasVoucher
        {
            get
            {
                return data != null && HeaderTableName.Length > 0 && DetailTableName.Length > 0
                    && data.Tables.Contains(HeaderTableName) && data.Tables.Contains(DetailTableName)
                    && data.Tables[HeaderTableName].PrimaryView.Count > 0;
            }
        }

        private ExecutionBO Execution()
        {
            return new ExecutionBO(login);
        }
    }
}
