// Written for this build: the business object of the consignment (goods shipped out, EX24), missing
// from the shipped part. Its steps are those of its mirror, UnconsignmentBO (the goods sent back,
// EX25, kept in the same tables), with the consignment's own voucher type and operations, and the
// change (new version) of an audited consignment as the letters of credit keep theirs.
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Server-side business object for one consignment voucher, held as a Consignment data set with
    /// its header, its detail lines and the FaceMark and SideMark tables. Saving and auditing go
    /// through ConsignmentPersist, the innerbo source links and the approval flow. The mark tables
    /// are lent to a fresh MarkBO for each mark operation and always put back afterwards.
    /// </summary>
    public class ConsignmentBO : VoucherBOBase, IAuditableBO, ICloseableBO, IDraftableBO, ILockableBO, IChangeableBO, IVoucherBO, IVoucherReferBO, IBO, IMarkableBO
    {
        /// <summary>
        /// Created on first use by the persist property and kept for the life of this object.
        /// </summary>
        private ConsignmentPersist _persist;
        /// <summary>
        /// The voucher being worked on. It is set by Create, Change, BeforeCopyVoucher or the data
        /// setter, and every header and line access goes through it.
        /// </summary>
        private Consignment _consignment;
        /// <summary>
        /// The MarkBO from the last mark operation. MarksBack takes the mark tables back from it,
        /// so it must be the one that received them.
        /// </summary>
        private MarkBO _markBO;

        public ConsignmentBO(LoginService login)
            : base(login)
        {
        }

        /// <summary>
        /// Used to look up the header table in the set and named in validation and delete errors.
        /// </summary>
        protected override string HeaderTableName
        {
            get { return "ConsignmentHeader"; }
        }

        /// <summary>
        /// Used to look up the lines table, for the null-check error messages and for the
        /// closed-line query in Delete.
        /// </summary>
        protected override string DetailTableName
        {
            get { return "ConsignmentDetail"; }
        }

        public override string GetObjectID()
        {
            return "EX24";
        }

        public override UFDataSet data
        {
            get { return _consignment; }
            // The cast uses 'as', so a set of another type leaves _consignment null, and later
            // header access fails.
            set { _consignment = value as Consignment; }
        }

        private ConsignmentPersist persist
        {
            // Lazy creation, so an object that only reads or holds data never builds a persist.
            get
            {
                if (_persist == null)
                {
                    _persist = new ConsignmentPersist(login);
                }
                return _persist;
            }
        }

        private ConsignmentHeader header
        {
            get { return _consignment.consignmentHeader; }
        }

        #region new, modify, copy
        /// <summary>A new consignment: the operation date, the maker, not audited, a new guid.</summary>
        public UFDataSet Create()
        {
            // The set read for id -1 is filled in below as a new voucher; nothing from a stored
            // voucher is kept.
            _consignment = persist.GetData(-1) as Consignment;
            ConsignmentHeader head = header;
            head.ddate = DateTime.Parse(login.UserInfo.operDate);
            head.cstatexch_name = SystemOption.OptionRepManager.Option(login.Context).StatExchName;
            head.cmaker = UserName;
            EnumDataBO ebo = new EnumDataBO(login);
            // The verify state comes from the ex_verifystate enumeration entry with id 0. Audit
            // and UnAudit later write 1 or 2 into iverifystate.
            EnumDataItem state = ebo.GetEnumValueById("ex_verifystate", 0);
            head.iverifystate = state.Id;
            head.cverifystate = state.Value;
            head.cvouchtype = GetObjectID();
            head.guid = Guid.NewGuid().ToString();
            head.id = 0;
            head.bdraft = false;
            // The year is taken from the operation date set above. A copy takes it from the
            // login's iYear instead.
            head.iyear = head.ddate.Year;
            return _consignment;
        }

        /// <summary>The data permissions and the approval flow must let the voucher be changed.</summary>
        public void Modify()
        {
            // The data-permission check runs first, so a user without rights stops here before the
            // approval flow is asked.
            DataAuthManager.ApplyDataAuth(login, data, GetObjectID(), UFBizOperationTypeEnum.Modify);
            string errinfo = string.Empty;
            // The approval flow may refuse a change, for example while the voucher is in it;
            // errinfo carries its reason into the exception.
            if (!new EXExamineAndApprove(login).CanModify(GetObjectID(), _consignment, ref errinfo))
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", errinfo);
            }
            // The modifier and modify date are stamped only after both checks have passed.
            header.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
            header.cmodifier = UserName;
        }

        /// <summary>A copy of the voucher as a new one: new ids and guids, no audit, close or source links.</summary>
        protected override UFDataSet BeforeCopyVoucher()
        {
            DataAuthManager.ApplyDataAuth(login, data, GetObjectID(), UFBizOperationTypeEnum.CopyVoucher);
            // The set returned by Colone replaces the held voucher, so the changes below never
            // touch the set that was read.
            _consignment = _consignment.Colone();
            ConsignmentHeader head = header;
            head.id = 0;
            head.guid = Guid.NewGuid().ToString();
            head.ccloser = string.Empty;
            head.cverifier = string.Empty;
            head.cverifystate = string.Empty;
            // All audit fields are cleared, so the copy starts in verify state 0, as a new voucher
            // does.
            head.iverifystate = 0;
            head.cmaker = UserName;
            head.ddate = DateTime.Parse(login.UserInfo.operDate);
            head.iyear = int.Parse(login.UserInfo.iYear);
            // Clearing ufts goes with id = 0: SaveCheck compares ufts only for a voucher whose id
            // is not 0, so the copy skips that check on its first save.
            head.ufts = string.Empty;
            foreach (ConsignmentDetailItem line in _consignment.consignmentDetail)
            {
                line.id = 0;
                line.autoid = 0;
                line.guids = Guid.NewGuid().ToString();
                line.clinecloser = string.Empty;
                line.guid_source = string.Empty;
                line.objectid_source = string.Empty;
                // The row number is set to DBNull for every copied line, not left as the source's
                // value.
                line.Row["irowno"] = DBNull.Value;
            }
            return _consignment;
        }
        #endregion

        #region save and delete
        /// <summary>
        /// These are the header fields that SaveCheck passes to CommonBO.NullCheck; a missing one
        /// is collected with the line errors, not thrown alone.
        /// </summary>
        private ArrayList HeaderNotNullFields()
        {
            ArrayList fields = new ArrayList();
            fields.Add("ddate");
            fields.Add("cdepcode");
            fields.Add("itmid");
            fields.Add("ibustypeid");
            fields.Add("cstcode");
            fields.Add("ccuscode");
            fields.Add("iincotermid");
            fields.Add("cexch_code");
            fields.Add("fexchrate");
            fields.Add("cmaker");
            return fields;
        }

        /// <summary>
        /// Which amount a line must carry depends on its kind. An inventory-type or service line
        /// must have fmoney, and any other line must have fquantity. A line whose flags are DBNull
        /// turns into "" and takes the quantity branch. The unit code is always required.
        /// </summary>
        protected override ArrayList GetDetailNotNullFields(UFDataRowView row)
        {
            ArrayList fields = new ArrayList();
            fields.Add("ccomunitcode");
            // The flags are compared as the text "True", so only a true boolean matches.
            if (row["binvtype"].ToString() == "True" || row["bservice"].ToString() == "True")
            {
                fields.Add("fmoney");
            }
            else
            {
                fields.Add("fquantity");
            }
            return fields;
        }

        /// <summary>
        /// The checks before a save: lines, the cells that must be filled, that nobody changed the
        /// voucher since it was read, and the stock on hand (unless the user went on past it).
        /// </summary>
        private void SaveCheck(UFBizException errState)
        {
            // The save time is stamped before any check, so it is set even when a check then
            // fails.
            header.dtime = DateTime.Now;
            // A voucher without lines is refused at once, before the other checks run.
            if (_consignment.consignmentDetail.Count <= 0)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Fare.DetailRowsIsZero");
            }
            CommonBO common = new CommonBO();
            // Header and line null errors are gathered into this one exception and raised
            // together, so the user sees all empty cells at once.
            UFBizException errors = new UFBizException();
            try
            {
                common.NullCheck(header, HeaderNotNullFields());
            }
            catch (UFBizException e)
            {
                errors.AddInnerUFBizException(e);
            }
            // The index counts every line, including unchanged ones, so the reported row matches
            // the line's position in the grid.
            int row = 0;
            foreach (ConsignmentDetailItem line in _consignment.consignmentDetail)
            {
                // Only added or modified lines are checked; unchanged lines are taken as already
                // valid.
                if (line.Row.RowState == UFDataRowState.Added || line.Row.RowState == UFDataRowState.Modified)
                {
                    foreach (string field in GetDetailNotNullFields(line))
                    {
                        if (line[field] == DBNull.Value || line[field].ToString().Length == 0)
                        {
                            errors.AddException("", "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail", DetailTableName, field, row);
                        }
                    }
                }
                row++;
            }
            errors.Raise();
            // Optimistic concurrency: a stored voucher whose ufts no longer matches the database
            // was changed by someone else since it was read.
            if (header.id != 0 && !persist.CheckVoucherUfts(header.id, header.ufts))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Quotation.InterCurrentFail");
            }
            // Business type id 5 skips the stock check entirely.
            if (header.ibustypeid != 5)
            {
                CurrentStockService stock = new CurrentStockService();
                // errState carries what the user already accepted. NeedStockCheck decides from it
                // and the context whether to check stock again, so a caller that went on past a
                // stock warning can save.
                if (stock.NeedStockCheck(errState, login.Context, GetObjectID()))
                {
                    stock.StockCheck(_consignment, login, GetObjectID());
                }
            }
        }

        public override void Save()
        {
            Save(null, string.Empty);
        }

        public override void Save(string accessory)
        {
            Save(null, accessory);
        }

        /// <summary>
        /// The order matters. The checks come first, then the voucher rows, then the marks (which
        /// need the header id written by InnerSave), the voucher number, the attachments, and
        /// finally registration with the approval flow. A failure after InnerSave throws without
        /// undoing the earlier steps shown here.
        /// </summary>
        public override void Save(UFBizException errState, string accessory)
        {
            SaveCheck(errState);
            InnerSave(Operation.ConsignmentSave);
            SaveMark();
            if (!SaveReceiptCode(login.UserInfo.ConnString, GetObjectID(), data.Tables[HeaderTableName], "ex_Consignment", "id"))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.BillCode.SaveBillNumberFail");
            }
            if (!SaveAccessory(accessory, header.id.ToString()))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }
            new EXExamineAndApprove(login).Save(GetObjectID(), data);
        }

        /// <summary>Writes the voucher with the links of its lines to their sources (the operation says how).</summary>
        private void InnerSave(Operation operation)
        {
            // OriginalView shows the header as it was read. If it was a draft, its stored draft
            // error record is removed, since the voucher is now saved for real.
            UFDataView saved = _consignment.Tables[HeaderTableName].OriginalView;
            if (saved.Count > 0 && saved[0]["bdraft"] != DBNull.Value && bool.Parse(saved[0]["bdraft"].ToString()))
            {
                persist.DeleteDraftErr(header.id);
            }
            header.bdraft = false;
            // Whether the approval flow controls this voucher is recorded on the header before it
            // is written.
            header.iswfcontrolled = IsWfControlled();
            // The source vouchers of the lines are locked, and the source links prepared for the
            // given operation, before anything is written. SaveInnerData then stores those links
            // once the voucher rows exist.
            innerbo.LockSourceVoucher(data.Tables[DetailTableName]);
            innerbo.procedureInnerData(GetObjectID(), operation, header, _consignment.consignmentDetail);
            base.Save();
            UFDataSet set = _consignment;
            // The set is passed by reference to Persist.
            persist.Persist(ref set);
            SetPhaseExecution();
            innerbo.SaveInnerData(header, _consignment.consignmentDetail);
        }

        /// <summary>
        /// A draft is kept even when the checks fail: their message stays with it (cDraftMsg).
        /// </summary>
        public void SaveAsDraft(string accessory)
        {
            // SaveCheck runs with a null errState, so the stock check is not bypassed. Any failure
            // is caught and its message kept as cDraftMsg.
            try
            {
                SaveCheck(null);
                _consignment.cDraftMsg = string.Empty;
            }
            catch (UFBizException e)
            {
                _consignment.cDraftMsg = e.Message;
            }
            // The draft goes through persist.SaveAsDraft, not InnerSave. No voucher number,
            // approval registration or mark save happens here.
            header.bdraft = true;
            innerbo.procedureInnerData(GetObjectID(), Operation.ConsignmentSave, header, _consignment.consignmentDetail);
            UFDataSet ds = _consignment;
            persist.SaveAsDraft(ref ds);
            innerbo.SaveInnerData(header, _consignment.consignmentDetail);
            if (!SaveAccessory(accessory, header.id.ToString()))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }
        }

        /// <summary>A saved voucher may not be deleted once audited, closed (or a line closed), or when the approval flow refuses.</summary>
        public override void Delete()
        {
            // Deleting is checked against the Modify data permission.
            DataAuthManager.ApplyDataAuth(login, data, GetObjectID(), UFBizOperationTypeEnum.Modify);
            IU8EASServer eas = new EXExamineAndApprove(login);
            // A saved voucher must pass the audit, close, closed-line and approval checks. A draft
            // skips them and only has its draft error record removed.
            if (!header.bdraft)
            {
                // Verify state 2 is the fully audited state set by Audit.
                if (header.iverifystate == 2)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Consignment.DeleteErrForVerified", HeaderTableName, "cverifier");
                }
                if (header.ccloser.Length != 0)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Consignment.DeleteErrForClosed", HeaderTableName, "ccloser");
                }
                // The filter treats a null line closer as empty, so any line with a closer name
                // blocks the delete.
                UFDataRow[] closed = data.Tables[DetailTableName].Select(" isnull(clinecloser,'') <> '' ", "", UFDataViewRowState.CurrentRows);
                if (closed != null && closed.Length > 0)
                {
                    throw new UFBizException("", "", "SelsaRo.U8.EX.Common.DeleteErrForLineClosed");
                }
                string errinfo = string.Empty;
                if (!eas.CanModify(GetObjectID(), _consignment, ref errinfo))
                {
                    throw new UFBizException("", "", errinfo, HeaderTableName, "ccloser");
                }
            }
            else
            {
                persist.DeleteDraftErr(header.id);
            }
            // The source links are released with the delete operation. The voucher is then removed
            // from the approval flow and the database, where persist.Delete also receives the
            // ufts.
            innerbo.procedureInnerData(GetObjectID(), Operation.ConsignmentDelete, header, _consignment.consignmentDetail);
            eas.Delete(GetObjectID(), _consignment);
            persist.Delete(header.id, header.ufts);
            innerbo.SaveInnerData(header, _consignment.consignmentDetail);
            // The marks are deleted after the voucher rows, using the header id that is still held
            // in memory.
            DeleteMark();
            base.Delete();
        }
        #endregion

        #region audit
        /// <summary>Under the approval flow only its last step audits (state 2); before that the voucher is in the flow (1).</summary>
        public override void Audit(AuditArgs arg)
        {
            IU8EASServer eas = new EXExamineAndApprove(login);
            // Example with a three-step flow: the first two approvals leave state 1 and no
            // verifier, and only the third, where IsLastAudit is true, gives state 2 with the
            // user's name. Without a flow, one audit gives state 2.
            if (eas.NeedEAFAudit(GetObjectID(), arg))
            {
                eas.Audit(GetObjectID(), arg, ADOCnn);
                arg.VarifyState = eas.IsLastAudit ? 2 : 1;
            }
            else
            {
                arg.VarifyState = 2;
            }
            arg.Verifier = arg.VarifyState == 2 ? UserName : string.Empty;
            if (arg.VarifyState == 2)
            {
                // For a full audit, TrimAuditArgForWFVerifyerName is applied to arg before it is
                // written.
                TrimAuditArgForWFVerifyerName(arg);
            }
            persist.Audit(arg);
            arg.bSuccessed = true;
            if (arg.VarifyState == 2)
            {
                // The base audit step runs only at the final state 2, not for each intermediate
                // approval.
                base.Audit(arg);
            }
            // The new ufts and audit fields are read back into arg, so the caller's next save
            // passes the ufts check in SaveCheck.
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        public override void UnAudit(AuditArgs arg)
        {
            try
            {
                // The base step runs first. If it throws, arg is marked failed and neither the
                // approval flow nor the database is touched.
                base.UnAudit(arg);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                return;
            }
            IU8EASServer eas = new EXExamineAndApprove(login);
            if (eas.NeedEAFAudit(GetObjectID(), arg))
            {
                eas.UnAudit(GetObjectID(), arg, ADOCnn);
                // Going back past the first approval returns the voucher to state 0. Going back
                // from a later step leaves it in the flow at state 1.
                arg.VarifyState = eas.IsFirstAudit ? 0 : 1;
            }
            else
            {
                arg.VarifyState = 0;
            }
            // The verifier is always cleared, even when the voucher stays at state 1.
            arg.Verifier = string.Empty;
            persist.UnAudit(arg);
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;
        }

        /// <summary>Audits each voucher; one that fails keeps bSuccessed false and the others go on.</summary>
        public void BatchAudit(AuditArgs[] args)
        {
            foreach (AuditArgs arg in args)
            {
                try
                {
                    Audit(arg);
                }
                catch (Exception)
                {
                    arg.bSuccessed = false;
                }
            }
        }

        public void BatchUnAudit(AuditArgs[] args)
        {
            foreach (AuditArgs arg in args)
            {
                try
                {
                    UnAudit(arg);
                }
                catch (Exception)
                {
                    arg.bSuccessed = false;
                }
            }
        }
        #endregion

        #region close and lock
        /// <summary>
        /// bSuccessed is set only after persist returns, so an exception leaves it as it came in.
        /// </summary>
        public void Close(CloseArgs arg)
        {
            persist.Close(arg);
            arg.bSuccessed = true;
        }

        public void Open(CloseArgs arg)
        {
            persist.Open(arg);
            arg.bSuccessed = true;
        }

        /// <summary>
        /// There is no try/catch here, unlike BatchAudit, so an exception from one voucher stops
        /// the rest of the batch.
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            foreach (CloseArgs arg in args)
            {
                Close(arg);
            }
        }

        public void BatchOpen(CloseArgs[] args)
        {
            foreach (CloseArgs arg in args)
            {
                Open(arg);
            }
        }

        /// <summary>
        /// Same as BatchClose; the multi variant adds nothing.
        /// </summary>
        public void BatchMultiClose(CloseArgs[] args)
        {
            BatchClose(args);
        }

        public void BatchMultiOpen(CloseArgs[] args)
        {
            BatchOpen(args);
        }

        public void Lock(LockArgs arg)
        {
            persist.Lock(arg);
            arg.bSuccessed = true;
        }

        public void UnLock(LockArgs arg)
        {
            persist.UnLock(arg);
            arg.bSuccessed = true;
        }

        /// <summary>Locks each voucher; one that fails keeps bSuccessed unset and the others go on.</summary>
        public void BatchLock(LockArgs[] args)
        {
            foreach (LockArgs arg in args)
            {
                try
                {
                    Lock(arg);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// As in BatchLock, an exception is swallowed and that arg is left as it was passed in.
        /// </summary>
        public void BatchUnLock(LockArgs[] args)
        {
            foreach (LockArgs arg in args)
            {
                try
                {
                    UnLock(arg);
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region change
        /// <summary>An audited consignment opened for a change: the version it was is kept in its history.</summary>
        public UFDataSet Change(int ID)
        {
            // The voucher is loaded before its current state is copied to the history.
            // DeleteChangeVoucher restores from that saved version.
            data = persist.GetData(ID);
            persist.SaveToHistory(ID);
            return data;
        }

        public void ChangeModify()
        {
            Modify();
        }

        public void SaveChangedVoucher(string Accessory)
        {
            SaveChangedVoucher(null, Accessory);
        }

        /// <summary>Saves the change as the voucher's next version, with the change links of its lines.</summary>
        public void SaveChangedVoucher(UFBizException errState, string Accessory)
        {
            // A change goes through the same checks as a normal save, including the ufts and stock
            // checks.
            SaveCheck(errState);
            if (header.InnerTable.Columns.Contains("iversion"))
            {
                // The version goes up by one when the column exists: DBNull gives 1, and 3 gives
                // 4.
                header.InnerTable.Rows[0]["iversion"] = (header.InnerTable.Rows[0]["iversion"] == DBNull.Value ? 0 : Convert.ToInt32(header.InnerTable.Rows[0]["iversion"])) + 1;
            }
            // Unlike Save, this writes no voucher number, attachments or approval registration;
            // the Accessory argument is not read.
            InnerSave(Operation.ConsignmentChangeSave);
            SaveMark();
        }

        /// <summary>Drops the change: the version kept in the history comes back.</summary>
        public override void DeleteChangeVoucher()
        {
            // It restores the version before the current one: iversion 4 restores version 3.
            // Without the column, or with a null, the version asked for is -1.
            int version = header.InnerTable.Columns.Contains("iversion") && header.InnerTable.Rows[0]["iversion"] != DBNull.Value ? Convert.ToInt32(header.InnerTable.Rows[0]["iversion"]) : 0;
            persist.RecorverFromHistory(header.id, version - 1);
        }

        /// <summary>Audits each change; one that fails keeps bSuccessed false and the others go on.</summary>
        public void ChangeAudit(AuditArgs[] args)
        {
            foreach (AuditArgs arg in args)
            {
                try
                {
                    ChangeAuditOne(arg);
                }
                catch (Exception)
                {
                    arg.bSuccessed = false;
                }
            }
        }

        /// <summary>
        /// There is no try/catch here, so an exception stops the remaining vouchers.
        /// </summary>
        public void ChangedUnAudit(AuditArgs[] args)
        {
            foreach (AuditArgs arg in args)
            {
                ChangeUnAuditOne(arg);
            }
        }

        public override void ChangeAuditOne(AuditArgs arg)
        {
            // The approval step comes first. If it throws, persist.ChangeAudit is never called.
            EASAudit(arg);
            persist.ChangeAudit(arg);
            arg.bSuccessed = true;
        }

        /// <summary>
        /// This resets the state to 0 and clears the verifier, without calling the approval flow.
        /// </summary>
        public override void ChangeUnAuditOne(AuditArgs arg)
        {
            arg.VarifyState = 0;
            arg.Verifier = string.Empty;
            persist.ChangedUnAudit(arg);
            arg.bSuccessed = true;
        }
        #endregion

        #region lines
        /// <summary>
        /// A new line gets the header id, a new guid and the next free iconsignmentrowno. It starts
        /// with the header's general overflow range. The returned index is its position, the last
        /// in the table.
        /// </summary>
        protected override int BeforeAddDetail()
        {
            ConsignmentDetailItem line = _consignment.consignmentDetail.NewConsignmentDetailItem();
            line.id = header.id;
            line.guids = Guid.NewGuid().ToString();
            line.autoid = 0;
            line.iconsignmentrowno = GetNewRowNo(_consignment.consignmentDetail, "iconsignmentrowno");
            line.foverflowrange = header.fgeneraloverflowrange;
            _consignment.consignmentDetail.AddConsignmentDetailItem(line);
            return _consignment.consignmentDetail.Count - 1;
        }

        protected override int BeforeCopyLine(int row)
        {
            // An index at or past the line count is rejected.
            if (row >= _consignment.consignmentDetail.Count)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            }
            // The line is copied with Colone; the copy gets a fresh row number and guid and no
            // line closer. The index returned is Count - 1.
            ConsignmentDetailItem line = _consignment.consignmentDetail.Colone(_consignment.consignmentDetail[row]);
            line.autoid = 0;
            line.iconsignmentrowno = GetNewRowNo(_consignment.consignmentDetail, "iconsignmentrowno");
            line.guids = Guid.NewGuid().ToString();
            line.clinecloser = string.Empty;
            return _consignment.consignmentDetail.Count - 1;
        }

        public void RemoveDetail(int row)
        {
            _consignment.consignmentDetail.DeleteConsignmentDetailItem(row);
        }

        /// <summary>The marks of the source voucher come along.</summary>
        protected override void AfterRefer(string SourceObjectID, int sourceId)
        {
            // The marks of the source voucher are copied through a MarkBO that holds the voucher's
            // mark tables.
            try
            {
                _markBO = NewMarkBO();
                _markBO.CopyMark(SourceObjectID, sourceId);
            }
            catch (UFBizException)
            {
                // A UFBizException is passed on unchanged; any other error is wrapped with the
                // consignment's copy-mark message.
                throw;
            }
            catch (Exception e)
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Consignment.CopyMarkFail", e);
            }
            finally
            {
                // The tables are put back even when copying fails, so the voucher never stays
                // without its mark tables.
                MarksBack();
            }
        }
        #endregion

        #region marks
        /// <summary>A mark business object on the voucher's mark tables (which it takes from the voucher until MarksBack).</summary>
        private MarkBO NewMarkBO()
        {
            // A DataTable can belong to only one DataSet, so each mark table is removed from the
            // voucher before being added to the mark set. Until MarksBack runs, the voucher has no
            // FaceMark or SideMark table.
            MarkBO bo = new MarkBO(login);
            DataSet marks = new DataSet();
            foreach (string name in new string[] { "FaceMark", "SideMark" })
            {
                DataTable table = _consignment.Tables[name].InnerTable;
                _consignment.Tables.Remove(name);
                marks.Tables.Add(table);
            }
            bo.marks = new Mark(marks);
            // The marks are keyed by the header id, which is why SaveMark runs after InnerSave has
            // written the header.
            bo.ID = header.id;
            bo.VouchObjectID = GetObjectID();
            return bo;
        }

        /// <summary>Puts the mark tables back into the voucher.</summary>
        private void MarksBack()
        {
            // If no MarkBO exists yet, one is built from the voucher first, so there is a source
            // for the detached tables.
            if (_markBO == null)
            {
                _markBO = NewMarkBO();
            }
            // The detached face and side mark tables of the current MarkBO are added back under
            // the voucher.
            _consignment.Tables.Add(_markBO.GetDetachedFaceMark());
            _consignment.Tables.Add(_markBO.GetDetachedSideMark());
        }

        /// <summary>
        /// Every mark method follows this pattern: a fresh MarkBO borrows the tables, does one
        /// step, and in the finally block the tables return to the voucher.
        /// </summary>
        private void SaveMark()
        {
            try
            {
                _markBO = NewMarkBO();
                _markBO.Save();
            }
            finally
            {
                MarksBack();
            }
        }

        private void DeleteMark()
        {
            try
            {
                _markBO = NewMarkBO();
                _markBO.Delete();
            }
            finally
            {
                MarksBack();
            }
        }

        /// <summary>
        /// The value returned is the one from MarkBO.AddFaceMarkDetail, read before the finally
        /// block returns the tables.
        /// </summary>
        public int AddFaceMarkDetail()
        {
            try
            {
                _markBO = NewMarkBO();
                return _markBO.AddFaceMarkDetail();
            }
            finally
            {
                MarksBack();
            }
        }

        public int AddSideMarkDetail()
        {
            try
            {
                _markBO = NewMarkBO();
                return _markBO.AddSideMarkDetail();
            }
            finally
            {
                MarksBack();
            }
        }

        /// <summary>
        /// index is passed to MarkBO unchanged; no range check is made here.
        /// </summary>
        public void RemoveFaceMarkDetail(int index)
        {
            try
            {
                _markBO = NewMarkBO();
                _markBO.RemoveFaceMarkDetail(index);
            }
            finally
            {
                MarksBack();
            }
        }

        public void RemoveSideMarkDetail(int index)
        {
            try
            {
                _markBO = NewMarkBO();
                _markBO.RemoveSideMarkDetail(index);
            }
            finally
            {
                MarksBack();
            }
        }
        #endregion
    }
}
