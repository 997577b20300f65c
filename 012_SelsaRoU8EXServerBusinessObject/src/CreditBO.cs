/*
 * Business object for the EX28 letter-of-credit voucher, which is one CreditHeader row plus
 * CreditDetail rows. It creates new vouchers with defaults, validates and saves them, handles
 * change versions, deletion, auditing and unauditing, imports through EAI, and closes or reopens
 * rows. The voucher lives in the credit field, which the data property also exposes, so Create,
 * GetData, Change or EaiSave must load it before Save, Modify, Delete or the validators run.
 * Database work goes through the CreditPersist made in the constructor, and the shared steps
 * (innerbo, EASService, base save and audit) come from VoucherBOBase. Batch operations collect
 * their rows in a temporary table named by persist and finish with one set-based persist call.
 */
using System;
using System.Collections;
using System.Data;
using ADODB;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Server.BusinessObject.Archives;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.EX.Server.Persist.CommonArchives;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 信用证
    /// </summary>
    public class CreditBO : VoucherBOBase, IAuditableBO, IChangeableBO, IDraftableBO, IVoucherBO, IVoucherReferBO, IBO, IEaiBO, ICloseableBO
    {
        #region Field	
        /// <summary>
        /// Data-access object for the credit header and detail tables. It is made once per instance
        /// and used by every load, save, audit, close and delete path in this class.
        /// </summary>
        private CreditPersist persist;

        /// <summary>
        /// Cached header column names that NullCheck requires. GetHeaderNotNullFields builds it the
        /// first time HeaderNotNullFields is read.
        /// </summary>
        private ArrayList _headerNotNullFields;
        /// <summary>
        /// Cached detail column names. GetDetailNotNullFields builds it the first time
        /// DetailNotNullFields is read.
        /// </summary>
        private ArrayList _detailNotNullFields;
        /// <summary>
        /// The voucher currently loaded; the data property reads and writes this field. Because the
        /// setter casts with as, assigning a dataset that is not a Credit leaves this null, and
        /// every method that dereferences credit then fails.
        /// </summary>
        private Credit credit;
        /// <summary>
        /// Backing field for the lazily created commonBO helper, which runs the generic
        /// required-field checks.
        /// </summary>
        private CommonBO _commonBO;

        #endregion

        /// <summary>
        /// Builds the persist object with the same login, so its database calls use this business
        /// object's login context.
        /// </summary>
        public CreditBO(LoginService login)
            : base(login)
        {
            persist = new CreditPersist(login);
        }

        #region Property
        /// <summary>
        /// Table name given to VoucherBOBase. Save, Delete and the validators index data.Tables
        /// with the same literal, so a rename has to change those places too.
        /// </summary>
        protected override string HeaderTableName
        {
            get
            {
                return "CreditHeader";
            }
        }
        /// <summary>
        /// Detail table name given to VoucherBOBase, matching the literal that Save and Delete pass
        /// to innerbo.
        /// </summary>
        protected override string DetailTableName
        {
            get
            {
                return "CreditDetail";
            }
        }
        /// <summary>
        /// Returns the header required-field list and fills it on first use; later reads on the
        /// same instance get the same list.
        /// </summary>
        protected ArrayList HeaderNotNullFields
        {
            get
            {
                if (_headerNotNullFields == null) GetHeaderNotNullFields();
                return _headerNotNullFields;
            }
        }
        /// <summary>
        /// Returns the detail required-field list and fills it on first use.
        /// </summary>
        protected ArrayList DetailNotNullFields
        {
            get
            {
                if (_detailNotNullFields == null) GetDetailNotNullFields();
                return _detailNotNullFields;
            }
        }

        #endregion

        #region Method

        #region Data Access Operation

        /// <summary>
        /// Replaces the loaded voucher with the dataset persist returns for id. Through the data
        /// setter this also sets credit.
        /// </summary>
        public void GetData(int id)
        {
            data = persist.GetData(id);
        }

        /// <summary>
        /// Returns 0 without touching any row, so copying a detail line needs no preparation here.
        /// </summary>
        protected override int BeforeCopyLine(int row)
        {
            return 0;
        }

        /// <summary>
        /// Appends one blank detail row to the loaded voucher and returns its index, which is Count
        /// - 1 after the add. For example, with three existing rows the new row is at index 3. Only
        /// ApplicationException is turned into the add-detail business error; other exceptions
        /// leave unchanged.
        /// </summary>
        protected override int BeforeAddDetail()
        {
            int iCurrentDefaultRow = -1;

            try
            {
                CreditHeader credHeader = credit.creditHeader;
                CreditDetailItem credDetail = credit.creditDetail.NewCreditDetailItem();
                //赋值新增行默认值
                credDetail.autoid = 0;
                // The row takes the header id, and the header's current iversion goes into both
                // iversion and addversion. A row added while version 3 is open therefore carries 3
                // in both fields, while older rows keep their own addversion.
                credDetail.id = credit.creditHeader.id;
                credDetail.iversion = credHeader.iversion;
                credDetail.addversion = credHeader.iversion;
                // Each new row gets its own GUID string.
                credDetail.guids = Guid.NewGuid().ToString();
                // Whether the row price includes tax is copied from the bHaveTax price option of
                // the login context.
                credDetail.bpricecontailtax = OptionRepManager.Option(login.Context).priceOpt.bHaveTax;
                credDetail.kl = 100;
                credDetail.kl2 = 100;
                credit.creditDetail.AddCreditDetailItem(credDetail);
                iCurrentDefaultRow = credit.creditDetail.Count - 1;

                return iCurrentDefaultRow;
            }
            catch (ApplicationException innerEx)
            {
                // The error is logged before it is wrapped, so the original exception details stay
                // in the log and are also kept as the inner exception.
                WriteErrorLog(innerEx);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.CreditDetail.AddDetailFail", innerEx);
            }
        }

        /// <summary>
        /// Removes the detail row at the given PrimaryView position. A row added in this session is
        /// taken out of the inner table outright, so nothing about it reaches the database. A row
        /// loaded from the database is deleted through DeleteCreditDetailItem instead, so that its
        /// deletion can be saved.
        /// </summary>
        public void RemoveDetail(int row)
        {
            try
            {
                if (credit.creditDetail.PrimaryView[row]["irowno"] != DBNull.Value)
                {
                    Convert.ToInt32((credit.creditDetail.PrimaryView)[row]["irowno"]);
                }

                // RowState Added marks a row that was never stored, which is why it can be removed
                // from InnerTable instead of being marked deleted.
                if (credit.creditDetail.PrimaryView[row].Row.RowState == UFDataRowState.Added)
                {
                    credit.creditDetail.InnerTable.Rows.Remove(credit.creditDetail.PrimaryView[row].Row.InnerRow as DataRow);
                }
                else
                {
                    // The row's changes are accepted before DeleteCreditDetailItem deletes it, so
                    // the row enters the delete without pending edits.
                    credit.creditDetail.PrimaryView[row].Row.AcceptChanges();
                    credit.creditDetail.DeleteCreditDetailItem(row);
                }
            }
            catch (ApplicationException innerEx)
            {
                WriteErrorLog(innerEx);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.CreditDetail.RomoveDetailFail", innerEx);
            }
        }

        /// <summary>
        /// Returns null, so no prepared dataset is supplied when the voucher is copied.
        /// </summary>
        protected override UFDataSet BeforeCopyVoucher()
        {
            return null;
        }
        #endregion

        #region  创建、修改 、保存 、删除

        /// <summary>
        /// Exposes credit as the base UFDataSet. Reading data returns the same object that credit
        /// holds, and Save and Delete read both.
        /// </summary>
        public override UFDataSet data
        {
            get { return credit; }
            set { credit = value as Credit; }
        }

        /// <summary>
        /// Asks persist for the dataset with id -2 and fills its header with defaults. The returned
        /// dataset is the same object as credit, so the caller and this business object share it.
        /// </summary>
        public UFDataSet Create()
        {
            try
            {
                // SetDefaultCredit needs the loaded Credit; if persist returned something other
                // than a Credit, credit is null here and the default fill fails.
                credit = persist.GetData(-2) as Credit;
                SetDefaultCredit(credit);
            }
            catch (ApplicationException ae)
            {
                // Application errors are logged at error level and other exceptions at fatal
                // level; both are thrown again to the caller.
                LogError(GetLogContents(ae));
                throw ae;
            }
            catch (Exception e)
            {
                LogFatal(GetLogContents(e));
                throw e;
            }
            return data;
        }

        /// <summary>
        /// Prepares the loaded voucher for editing. The EX28 data-level modify permission is
        /// checked first, then the approval service must agree that the voucher can be modified,
        /// and only then are the modify date and modifier stamped. The date comes from the login's
        /// operation date string, not from the system clock.
        /// </summary>
        public void Modify()
        {
            //数据级权限
            DataAuthManager.ApplyDataAuth(login, data, "EX28", UFBizOperationTypeEnum.Modify);

            IU8EASServer bpmBO = new EXExamineAndApprove(login);
            string msg = string.Empty;
            // When CanModify refuses, the message it wrote into msg becomes the key of the thrown
            // exception.
            if (!bpmBO.CanModify(GetObjectID(), credit, ref msg))
            {
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", msg);
            }
            credit.creditHeader.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
            credit.creditHeader.cmodifier = UserName;
        }

        /// <summary>
        /// Turns an audited voucher into a new change version. When the header has a verifier, the
        /// audit fields are cleared, the alter user and date are stamped, and iversion goes up by
        /// one on the header and on every existing detail row; for example, version 2 becomes 3
        /// everywhere. An unaudited voucher only gets the permission check.
        /// </summary>
        private void BeforeChangeSave()
        {
            //变更保存前的数据级权限检查
            DataAuthManager.ApplyDataAuth(login, data, "EX28", UFBizOperationTypeEnum.Modify);

            UFDataView headerPrimary = data.Tables["CreditHeader"].PrimaryView;

            //变更前自动弃审
            if (headerPrimary[0]["cverifier"].ToString() != string.Empty
                && headerPrimary[0]["cverifier"].ToString().Trim() != "")
            {
                //自动弃审
                credit.creditHeader.cverifier = "";
                // Only the current row values are cleared; the original row still shows the
                // verifier. That is why Save later sees an audited original and takes its
                // change-save branch.
                credit.creditHeader.iverifystate = 0;
                credit.creditHeader.cverifystate = string.Empty;
                credit.creditHeader.dverifierdate = UFNull.DateValue;
                credit.creditHeader.dverifysystime = UFNull.DateValue;

                //赋默认值
                credit.creditHeader.calter = UserName;
                credit.creditHeader.dalterdate = GetLoginDate();
                // Only the existing detail rows get the new version here. Rows added afterwards
                // take the header version in BeforeAddDetail.
                credit.creditHeader.iversion = credit.creditHeader.iversion + 1;
                for (int i = 0; i < credit.creditDetail.Count; i++) credit.creditDetail[i].iversion = credit.creditHeader.iversion;
            }
        }

        /// <summary>
        /// Empty override; calling it stores nothing.
        /// </summary>
        public override void Save(UFBizException errState)
        {
        }

        /// <summary>
        /// Empty override; calling it stores nothing.
        /// </summary>
        public override void Save(UFBizException errState, string accessory)
        {
        }

        /// <summary>
        /// Saves the voucher first, then attaches the accessory to the header id read from row 0 of
        /// CreditHeader. If SaveAccessory returns false, the accessory error is raised after the
        /// voucher has already been saved.
        /// </summary>
        public override void Save(string accessory)
        {
            Save();
            string CnnString = login.UserInfo.ConnString;
            string sHeadTablePKValue = data.Tables["CreditHeader"].Rows[0]["id"].ToString();
            bool accessarySuc = SaveAccessory(accessory, sHeadTablePKValue);
            if (!accessarySuc)
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.AccessorySaveFail");
            }
        }

        /// <summary>
        /// Saves the loaded voucher as a non-draft. One of four paths is chosen from the original
        /// header row: first save, change of an audited voucher, resave of an unaudited change, or
        /// an ordinary edit. Each path validates, runs innerbo.procedureInnerData with its own
        /// Operation, calls the matching base save, refreshes the EASService data and persists;
        /// innerbo.SaveInnerData then follows. On any failure bdraft is set back to its earlier
        /// value before the error is raised.
        /// </summary>
        public override void Save()
        {
            // The draft flag is remembered so that a failed save leaves the in-memory voucher
            // marked as a draft again.
            bool oldDraft = credit.creditHeader.bdraft;
            credit.creditHeader.bdraft = false;
            // persist.Persist takes its argument by ref, so the voucher is passed through a local
            // UFDataSet variable.
            UFDataSet creditData = credit;
            try
            {
                credit.creditHeader.iswfcontrolled = IsWfControlled();
                // Source vouchers referenced by the detail are locked only while the voucher is at
                // its first version; change versions skip this step.
                if (credit.creditHeader.iversion == 1)
                {
                    innerbo.LockSourceVoucher(data.Tables["CreditDetail"]);
                }
                UFDataView originalHeaderView = data.Tables["CreditHeader"].OriginalView;
                // An empty OriginalView means the header row has no stored original, so this is a
                // first save.
                if (originalHeaderView.Count == 0)
                {
                    //新增保存
                    CheckSaveValidate();
                    // In this branch the steps run as validation, inner data with CreditSave,
                    // base.Save, EAS refresh, persist and SetPhaseExecution, with the inner data
                    // handled before anything is written.
                    innerbo.procedureInnerData(GetObjectID(), Operation.CreditSave, data.Tables["CreditHeader"], data.Tables["CreditDetail"]);
                    base.Save();
                    InitializeEAS();
                    persist.Persist(ref creditData);
                    base.SetPhaseExecution();
                }
                else if (originalHeaderView[0]["cverifier"] != DBNull.Value
                    && originalHeaderView[0]["cverifier"].ToString().Trim() != "")
                {
                    //已审核单据的变更保存
                    if (HasClosedOrder(data.Tables[0].Rows[0]["cgeneralordercode"].ToString()))
                    {
                        // A change of an audited voucher is refused while any order listed in
                        // cgeneralordercode is closed, the same check that Change and ChangeModify
                        // make on loading.
                        throw new UFBizException("", "", "SelsaRo.U8.EX.Credit.CannotChangeForOrderClosed");
                    }
                    // Change validation adds the credit money check from CheckChange to the normal
                    // save checks.
                    CheckChangeValidate();
                    // The stored version is copied to history before the new version overwrites
                    // it. Delete later restores the previous version from that history.
                    persist.SaveToHistory(credit.creditHeader.id);
                    innerbo.procedureInnerData(GetObjectID(), Operation.CreditChange, data.Tables["CreditHeader"], data.Tables["CreditDetail"]);
                    base.SaveChangedVoucher();
                    InitializeEAS();
                    persist.Persist(ref creditData);
                }
                else if ((int)originalHeaderView[0]["iversion"] > 1
                    && (originalHeaderView[0]["cverifier"] == DBNull.Value || originalHeaderView[0]["cverifier"].ToString().Trim() == "")
                    && originalHeaderView[0]["calter"] != DBNull.Value
                    && originalHeaderView[0]["calter"].ToString().Trim() != "")
                {
                    //未审核的变更单再次保存
                    CheckChangeValidate();
                    // This branch handles an unaudited change version being saved again: original
                    // iversion above 1, no verifier, and an alter user set. If the stored row was
                    // a draft, its draft error record is deleted, because it is now saved as a
                    // normal voucher.
                    if (originalHeaderView[0]["bdraft"] != DBNull.Value
                        && bool.Parse(originalHeaderView[0]["bdraft"].ToString()))
                    {
                        persist.DeleteDraftErr(credit.creditHeader.id);
                    }
                    innerbo.procedureInnerData(GetObjectID(), Operation.CreditChangeSave, data.Tables["CreditHeader"], data.Tables["CreditDetail"]);
                    base.SaveChangedVoucher();
                    InitializeEAS();
                    persist.Persist(ref creditData);
                }
                else
                {
                    //修改保存
                    CheckSaveValidate();
                    // Ordinary edit of an unaudited first version. As in the change-resave branch,
                    // a stored draft's error record is removed first.
                    if (originalHeaderView[0]["bdraft"] != DBNull.Value
                        && bool.Parse(originalHeaderView[0]["bdraft"].ToString()))
                    {
                        persist.DeleteDraftErr(credit.creditHeader.id);
                    }
                    innerbo.procedureInnerData(GetObjectID(), Operation.CreditSave, data.Tables["CreditHeader"], data.Tables["CreditDetail"]);
                    base.Save();
                    InitializeEAS();
                    persist.Persist(ref creditData);
                    base.SetPhaseExecution();
                }
                // Runs after whichever branch was taken, with the same header and detail tables.
                innerbo.SaveInnerData(data.Tables["CreditHeader"], data.Tables["CreditDetail"]);
            }
            catch (UFBizException ex)
            {
                // A UFBizException keeps its own contents; only the draft flag is restored before
                // it is raised again.
                credit.creditHeader.bdraft = oldDraft;
                ex.Raise();
            }
            catch (Exception e)
            {
                UFBizException innerException = new UFBizException();
                // Two messages from the persistence layer, a duplicate code in the database and a
                // change made in the database, pass through as plain message keys. Any other
                // exception is wrapped as a system error under the generic save-failure key.
                switch (e.Message)
                {
                    case "SelsaRo.U8.EX.Credit.CodeRepeatedInDB":
                    case "SelsaRo.U8.EX.Credit.HasChangedInDB":
                        innerException.AddException("", e.Message);
                        break;
                    default:
                        innerException.AddSysException(e, "", "SelsaRo.U8.EX.Credit.SaveHasError");
                        break;
                }
                credit.creditHeader.bdraft = oldDraft;
                innerException.Raise();
            }
        }

        /// <summary>
        /// Deletes the loaded voucher or its latest change version. After the EX28 permission check
        /// it refuses with the verified-voucher key when iverifystate is 2 or when the approval
        /// service says the voucher cannot be modified.
        /// </summary>
        public override void Delete()
        {
            //数据级权限
            DataAuthManager.ApplyDataAuth(login, data, "EX28", UFBizOperationTypeEnum.Modify);
            if (credit.creditHeader.iverifystate == 2)
            {
                UFBizException exception = new UFBizException();
                exception.AddException("", "SelsaRo.U8.EX.Credit.Cannotdelforverified");
                exception.Raise();
            }
            IU8EASServer bpmBO = new EXExamineAndApprove(login);
            string msg = string.Empty;
            if (!bpmBO.CanModify(GetObjectID(), credit, ref msg))
            {
                UFBizException exception = new UFBizException();
                exception.AddException("", "SelsaRo.U8.EX.Credit.Cannotdelforverified");
                exception.Raise();
            }
            // The approval service record is removed before any database row.
            bpmBO.Delete(GetObjectID(), credit);
            // For a change version, meaning iversion above 1, the inner data of the change is
            // reversed and the previous version is restored from history after the delete. For
            // example, deleting version 3 brings version 2 back.
            if (credit.creditHeader.iversion > 1)
            {
                innerbo.DeleteInnerData(GetObjectID(), Operation.CreditChangeDelete, data.Tables["CreditHeader"], data.Tables["CreditDetail"]);
            }
            persist.Delete(credit.creditHeader.id, credit.creditHeader.iversion, credit.creditHeader.ufts);
            if (credit.creditHeader.iversion > 1)
            {
                //从历史表恢复上一版本
                persist.RecorverFromHistory(credit.creditHeader.id, credit.creditHeader.iversion - 1);
            }
            base.Delete();
        }

        /// <summary>
        /// 信用证审核，如果审核过程中发生异常，则抛出异常
        /// </summary>
        /// <param name="arg">信用证审核参数</param>
        public override void Audit(AuditArgs arg)
        {
            // When the approval flow applies, the service audits first and the local state depends
            // on whether that was its last step: 2 for the final step, 1 for an intermediate one.
            // Without the flow the voucher goes straight to state 2.
            IU8EASServer bpmBO = new EXExamineAndApprove(login);
            if (bpmBO.NeedEAFAudit(GetObjectID(), arg))
            {
                #region EAF集成
                bpmBO.Audit(GetObjectID(), arg, ADOCnn);    
                // IsLastAudit is read after bpmBO.Audit, so it reflects the step just performed.
                if (bpmBO.IsLastAudit)
                {   
                    arg.VarifyState = 2;
                    DoAudit(arg);
                }
                else
                {
                    //不是最后一级审核，将单据设置为审核中...
                    arg.VarifyState = 1;
                    DoAudit(arg);
                }
                #endregion
            }
            else
            {
                arg.VarifyState = 2;
                DoAudit(arg);
            }
            // After DoAudit, ufts and the audit details are read back into arg, so the caller
            // holds the stored values and not the ones it sent.
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        /// <summary>
        /// Writes audit state 1 or 2 through persist. State 1 clears Verifier and marks arg
        /// successful before persisting. State 2 records the current user as verifier, trims the
        /// name for the workflow field, persists, then calls base.Audit. Any other VarifyState
        /// value writes nothing.
        /// </summary>
        private void DoAudit(AuditArgs arg)
        {
            if (arg.VarifyState == 1)
            {
                //不是最后一级 审核后单据状态为 审核中...
                arg.Verifier = string.Empty;
                arg.bSuccessed = true;
                persist.Audit(arg);
            }
            else if (arg.VarifyState == 2)
            {
                arg.Verifier = UserName;
                TrimAuditArgForWFVerifyerName(arg);
                persist.Audit(arg);
                arg.bSuccessed = true;
                base.Audit(arg);
            }
        }

        /// <summary>
        /// 信用证弃审，如果弃审过程中发生异常，则抛出异常
        /// </summary>
        /// <param name="arg">信用证弃审参数</param>
        public override void UnAudit(AuditArgs arg)
        {
            // Mirrors Audit. With the approval flow, undoing the first step returns the voucher to
            // state 0 and undoing a later step leaves it at 1; without the flow it goes to 0. In
            // both cases the verifier is cleared, persist.UnAudit writes the state, and ufts is
            // read back into arg.
            IU8EASServer bpmBO = new EXExamineAndApprove(login);
            if (bpmBO.NeedEAFAudit(GetObjectID(), arg))
            {
                #region 将eX连接传递给javaBo
                bpmBO.UnAudit(GetObjectID(), arg, ADOCnn);
                if (bpmBO.IsFirstAudit)
                {
                    arg.VarifyState = 0;
                }
                else
                {
                    arg.VarifyState = 1;
                }
                #endregion
            }
            else
            {
                arg.VarifyState = 0;
            }
            arg.Verifier = string.Empty;
            persist.UnAudit(arg);
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;
        }
        /// <summary>
        /// Audits many vouchers through one temporary table. Each arg goes through the two-argument
        /// DoAudit, which marks bSuccessed and rethrows on failure; the empty catch lets the loop
        /// continue, so a failed arg simply stays unsuccessful. When args is not empty, base.Audit
        /// and persist.BatchAudit then act on the whole table, using the first arg's user name.
        /// </summary>
        public void BatchAudit(AuditArgs[] args)
        {
            try
            {
                UFBizException batchException = new UFBizException();
                // The ADO connection is opened here if it is closed, and the finally block closes
                // it whatever the outcome.
                if (ADOCnn.State == (int)ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                string strTemplate = persist.CreateTemplateTable();

                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        // data is cleared before each item, so no voucher from an earlier item or
                        // call stays loaded during the batch.
                        if (data != null) data = null;
                        DoAudit(args[i], strTemplate);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (args.Length > 0)
                {
                    // Runs once for all rows collected in the template table, not once per arg.
                    base.Audit(strTemplate, false);
                    //锁定被审核单据的ufts
                    persist.BatchAudit(strTemplate, args[0].UserName);
                }

            }
            catch (UFBizException e)
            {
                // A UFBizException passes through unchanged. ApplicationException is logged as an
                // error and other exceptions as fatal, and both are wrapped under the same
                // audit-failure key.
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AuditFail", e);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.AuditFail", ex);
            }
            finally
            {
                if (ADOCnn.State == (int)ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }

        /// <summary>
        /// Unaudits in two passes. The first pass writes each arg into the template table through
        /// DoUnAudit. persist.CanUnAudit then checks the table, and QueryUnAudit returns the ids
        /// that may go on. The second pass runs EASUnAudit only for those ids and marks the rest
        /// unsuccessful, before base.UnAudit and persist.BatchUnAudit finish the whole table. The
        /// connection is handled as in BatchAudit.
        /// </summary>
        public void BatchUnAudit(AuditArgs[] args)
        {
            try
            {
                if (ADOCnn.State == (int)ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }
                String strTemplate = persist.CreateTemplateTable();
                UFBizException batchException = new UFBizException();

                for (int i = 0; i < args.Length; i++)
                {
                    try
                    {
                        if (data != null) data = null;
                        DoUnAudit(args[i], strTemplate);
                    }
                    catch (UFBizException) { }

                }
                #region 将数据库操作与eX分开
                // The second argument passed to CanUnAudit is false, the same value BatchAudit
                // passes to base.Audit.
                persist.CanUnAudit(strTemplate, false);
                Hashtable ht = persist.QueryUnAudit(strTemplate);

                for (int i = 0; i < args.Length; i++)
                {
                    // The keys of ht are id strings, so the arg id is converted with ToString
                    // before the lookup; for example, id 15 is looked up as "15".
                    if (ht.Contains(args[i].ID.ToString()))
                    {
                        EASUnAudit(persist, args[i], strTemplate);
                    }
                    else
                    {
                        args[i].bSuccessed = false;
                    }
                }
                base.UnAudit(strTemplate, false);

                persist.BatchUnAudit(strTemplate);

                #endregion
            }
            catch (UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.UnAuditFail", e);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Quotation.UnAuditFail", ex);
            }
            finally
            {
                if (ADOCnn.State == (int)ObjectStateEnum.adStateOpen) ADOCnn.Close();
            }
        }

        /// <summary>
        /// Sets bSuccessed to true for each arg whose id string is a key in ht and to false for the
        /// rest, the same test BatchUnAudit applies inline.
        /// </summary>
        private void _setUnauditState(AuditArgs[] args, Hashtable ht)
        {
            for (int i = 0; i < args.Length; i++)
            {
                if (ht.Contains(args[i].ID.ToString()))
                {
                    args[i].bSuccessed = true;
                }
                else
                {
                    args[i].bSuccessed = false;
                }
            }
        }

        /// <summary>
        /// Deleting a change voucher takes the same Delete path, which restores the previous
        /// version when iversion is above 1.
        /// </summary>
        public override void DeleteChangeVoucher()
        {
            Delete();
        }

        /// <summary>
        /// Loads the voucher with the given ID for a change. It checks the voucher-template
        /// permission for the header ivtid, refuses when a linked order is closed, and then lets
        /// BeforeChangeSave raise the version of an audited voucher. The returned dataset is the
        /// same object as credit.
        /// </summary>
        public UFDataSet Change(int ID)
        {
            data = persist.GetData(ID);
            //检查表头业务类型权限
            DataAuthManager.ApplyDJMBDataAuth(login, credit.creditHeader.ivtid.ToString());
            if (HasClosedOrder(data.Tables[0].Rows[0]["cgeneralordercode"].ToString()))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Credit.CannotChangeForOrderClosed");
            }
            BeforeChangeSave();
            return data;
        }
        /// <summary>
        /// Runs the same permission check, closed-order check and version increase as Change, on
        /// the voucher already loaded.
        /// </summary>
        public void ChangeModify()
        {
            //检查表头业务类型权限
            DataAuthManager.ApplyDJMBDataAuth(login, credit.creditHeader.ivtid.ToString());
            if (HasClosedOrder(data.Tables[0].Rows[0]["cgeneralordercode"].ToString()))
            {
                throw new UFBizException("", "", "SelsaRo.U8.EX.Credit.CannotChangeForOrderClosed");
            }
            BeforeChangeSave();
        }
        /// <summary>
        /// Empty; the change-save logic lives in the branches of Save.
        /// </summary>
        public void SaveChangedVoucher(string Accessory)
        {
        }
        /// <summary>
        /// Empty; calling it stores nothing.
        /// </summary>
        public void SaveChangedVoucher(UFBizException errState, string Accessory)
        {
        }
        /// <summary>
        /// Audits change vouchers one at a time. The approval service audits first, then
        /// persist.ChangeAudit; any exception marks that arg unsuccessful and the loop moves on to
        /// the next arg.
        /// </summary>
        public void ChangeAudit(AuditArgs[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                try
                {
                    EASAudit(args[i]);
                    persist.ChangeAudit(args[i]);
                    args[i].bSuccessed = true;
                }
                catch (Exception)
                {
                    args[i].bSuccessed = false;
                }
            }
        }
        /// <summary>
        /// Resets each arg to state 0 with an empty verifier and unaudits it. This loop has no
        /// catch, so an exception stops it and leaves the later args untouched.
        /// </summary>
        public void ChangedUnAudit(AuditArgs[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                args[i].VarifyState = 0;
                args[i].Verifier = string.Empty;
                persist.ChangedUnAudit(args[i]);
                args[i].bSuccessed = true;
            }
        }

        /// <summary>
        /// 变更单审核
        /// </summary>
        /// <param name="arg"></param>
        public override void ChangeAuditOne(AuditArgs arg)
        {
            //EAS处理
            //无

            try
            {
                //变更单审核
                persist.ChangeAudit(arg);
                // bSuccessed is set only after persist.ChangeAudit returns; a failure sets it to
                // false and the exception goes to the caller.
                arg.bSuccessed = true;
            }
            catch (Exception e2)
            {
                arg.bSuccessed = false;
                throw e2;
            }

        }

        /// <summary>
        /// 变更单弃审
        /// </summary>
        /// <param name="arg"></param>
        public override void ChangeUnAuditOne(AuditArgs arg)
        {
            //EAS弃审处理
            //无

            try
            {
                //弃审处理
                persist.ChangedUnAudit(arg);
                // bSuccessed is set only after persist.ChangedUnAudit returns; a failure sets it
                // to false and the exception goes to the caller.
                arg.bSuccessed = true;
            }
            catch (Exception e2)
            {
                arg.bSuccessed = false;
                throw e2;
            }

        }

        /// <summary>
        /// Saves the voucher as a draft even when validation fails. Validation errors are collected
        /// instead of thrown, and the voucher is persisted with bdraft true. The collected message
        /// is then stored as a draft error record, updated if the stored row was already a draft
        /// and inserted otherwise. Persistence errors are raised instead, and that stops the method
        /// before any error record is written.
        /// </summary>
        public void SaveAsDraft(string accessory)
        {
            UFDataView headerPrimary = data.Tables["CreditHeader"].PrimaryView;
            credit.creditHeader.bdraft = true;
            UFBizException exception = new UFBizException();
            try
            {
                // A failed validation only adds to exception here; saving goes on.
                CheckSaveValidate();
            }
            catch (UFBizException ex)
            {
                exception.AddInnerUFBizException(ex);
            }
            try
            {
                UFDataSet creditData = credit;
                persist.Persist(ref creditData);
            }
            catch (Exception e)
            {
                UFBizException innerException = new UFBizException();
                switch (e.Message)
                {
                    case "SelsaRo.U8.EX.Credit.CodeRepeatedInDB":
                    case "SelsaRo.U8.EX.Credit.HasChangedInDB":
                        innerException.AddException("", e.Message);
                        break;
                    default:
                        innerException.AddSysException(e, "", "SelsaRo.U8.EX.Credit.SaveHasError");
                        break;
                }
                innerException.Raise();
            }
            if (exception.InnerUFBizExceptions.Count > 0)
            {
                // hasOldRec is true only when an original row exists and its bdraft is true. That
                // case gets UpdateDraftErr, and every other case gets InsertDraftErr.
                UFDataView originalHeaderView = credit.creditHeader.OriginalView;
                bool hasOldRec = false;
                if (originalHeaderView.Count > 0
                    && originalHeaderView[0]["bdraft"] != DBNull.Value
                    && bool.Parse(originalHeaderView[0]["bdraft"].ToString()))
                {
                    //原来是草稿
                    hasOldRec = true;
                }
                VoucherPersistService persistService = new VoucherPersistService(login);
                if (hasOldRec)
                {
                    persistService.UpdateDraftErr(GetObjectID(), credit.creditHeader.id, exception.Message);
                }
                else
                {
                    persistService.InsertDraftErr(GetObjectID(), credit.creditHeader.id, exception.Message);
                }
            }
        }
        #endregion


        /// <summary>
        /// Voucher type code used for permission checks, persistence and approval service calls;
        /// SetDefaultCredit and EaiInitializeHeaderValue write the same literal into cvouchtype.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX28";
        }
        private string GetNewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        #region log

        /// <summary>
        /// Writes only when the logger has error level enabled.
        /// </summary>
        private void LogError(string message)
        {
            if (log.IsErrorEnabled) log.Error(message);
        }


        /// <summary>
        /// Writes only when the logger has fatal level enabled.
        /// </summary>
        private void LogFatal(string message)
        {
            if (log.IsFatalEnabled) log.Fatal(message);
        }


        /// <summary>
        /// The message is followed directly by the stack trace, with no separator between them.
        /// </summary>
        private string GetLogContents(Exception e)
        {
            return e.Message + e.StackTrace;
        }

        #endregion

        #region 公用方法
        /// <summary>
        /// 信用证创建
        /// </summary>
        /// <param name="C"></param>
        private void SetDefaultCredit(Credit C)
        {
            //GUID-String
            C.creditHeader.guid = GetNewGuid();//Guid
            //ID-Int
            C.creditHeader.id = 0;//ID
            // Fills the header of a new voucher: text fields empty, lookup ids -1, amounts 0,
            // version 1, draft false, the current user as maker, and dates from the login's
            // operation date. Beneficiary details, the default bank, and the default currency with
            // its rate come from the GetDefault calls of the archive objects.
            C.creditHeader.ccreditbank = "";//开证行编码
            C.creditHeader.ccreditbankaccount = "";//开证行账号
            C.creditHeader.ccreditbankaddr = "";//开证行地址
            C.creditHeader.ccreditbankenaddr1 = "";//开证行英文地址1
            C.creditHeader.ccreditbankenaddr2 = "";//开证行英文地址2
            C.creditHeader.ccreditbankenaddr3 = "";//开证行英文地址3
            C.creditHeader.ccreditbankenaddr4 = "";//开证行英文地址4
            C.creditHeader.ccreditcode = "";//信用证编号
            C.creditHeader.icancelid = GetBoolID(false);//能否撤销
            // The cancel and convert ids start at GetBoolID(false), which is 0, and their display
            // texts are the ex_boolean enum value for id 0, so each id matches its text.
            C.creditHeader.ccancel = new EnumDataBO(login).GetEnumValueById("ex_boolean", 0).Value;
            C.creditHeader.iconvertid = GetBoolID(false);//能否转让
            C.creditHeader.cconvert = new EnumDataBO(login).GetEnumValueById("ex_boolean", 0).Value;
            C.creditHeader.ccreditman = "";//开证申请人
            C.creditHeader.ccreditmanaddr = "";//申请人地址
            C.creditHeader.ccreditmanebaddr1 = "";//申请人英文地址1
            C.creditHeader.ccreditmanebaddr2 = "";//申请人英文地址2
            C.creditHeader.ccreditmanebaddr3 = "";//申请人英文地址3
            C.creditHeader.ccreditmanebaddr4 = "";//申请人英文地址4
            // Unlike the bank and currency defaults below, the company default is read without a
            // null check; if GetDefault returns null, creation fails with an exception at the next
            // line.
            IHaveDefault companyBO = new CompanyBO(login);
            CompanyItem companyItem = companyBO.GetDefault() as CompanyItem;
            C.creditHeader.cbeneficiary = companyItem.Name;//受益人
            C.creditHeader.fcreditmoney = 0;//信用证金额
            C.creditHeader.ipaystyle = -1;//付款方式ID
            C.creditHeader.cpaystyle = "";//付款方式
            C.creditHeader.ipayday = -1;//承兑日ID
            C.creditHeader.cpayday = "";//承兑日
            C.creditHeader.cbeneficiaryaddr = companyItem.addr;//受益人地址
            C.creditHeader.cbeneficiaryenaddr1 = companyItem.enaddr1;//受益人英文地址1
            C.creditHeader.cbeneficiaryenaddr2 = companyItem.enaddr2;//受益人英文地址2
            C.creditHeader.cbeneficiaryenaddr3 = companyItem.enaddr3;//受益人英文地址3
            C.creditHeader.cbeneficiaryenaddr4 = companyItem.enaddr4;//受益人英文地址4
            C.creditHeader.ccreditvaliddesc = "";//信用证有效期
            C.creditHeader.dcreditvaliddate = GetLoginDate();//议付有效期
            C.creditHeader.ccreditvalidsite = "";//有效地点
            C.creditHeader.csccode = "";//分次发运编码
            C.creditHeader.cscname = "";//分次发运名称
            C.creditHeader.cscenname = "";
            C.creditHeader.isportid = -1;//起运地岸ID
            C.creditHeader.csportcode = "";//起运地岸编码
            C.creditHeader.csportname = "";//起运地岸名称
            C.creditHeader.csportenglish = "";//起运地英文名称
            C.creditHeader.iaportid = -1;//到达地岸ID
            C.creditHeader.caportcode = "";//到达地岸编码
            C.creditHeader.caportname = "";//到达地岸名称
            C.creditHeader.caportenglish = "";//到达地英文名称
            C.creditHeader.itportid = -1;//目的地岸ID
            C.creditHeader.ctportcode = "";//目的地岸编码
            C.creditHeader.ctportname = "";//目的地岸名称
            C.creditHeader.ctportenglish = "";//目的地英文名称
            C.creditHeader.ibatchshippingid = -1;//分批装运ID
            C.creditHeader.cbatchshipping = "";//分批装运
            C.creditHeader.itransportid = -1;//转运ID
            C.creditHeader.ctransport = "";//转运
            C.creditHeader.cvouchitem = "";//单据费用条款
            C.creditHeader.cotheritem = "";
            C.creditHeader.ccreditbackensure = "";
            IHaveDefault bankBO = new BankBO(login);
            ArchiveBankItem bankItem = bankBO.GetDefault() as ArchiveBankItem;
            // The bank fields stay unset when there is no default bank; the same bank name also
            // fills cinformbank.
            if (bankItem != null)
            {
               C.creditHeader.cbcode = bankItem.Code; //信用证银行编码
               C.creditHeader.cbaccount = bankItem.Account; //信用证银行账号
               C.creditHeader.cbname = bankItem.Name; //信用证银行名称
               C.creditHeader.cinformbank = bankItem.Name; //通知行
            }
            C.creditHeader.cpaybank = "";
            C.creditHeader.cpaybankaccount = "";
            C.creditHeader.cpayperson = "";
            C.creditHeader.iincotermid = -1;//贸易术语ID
            C.creditHeader.cincotermcode = "";//贸易术语编码
            C.creditHeader.cgeneralordercode = "";//总合同号
            C.creditHeader.cconsignmentcode = "";//分合同号
            C.creditHeader.ccuscode = "";//客户编码
            C.creditHeader.ccusname = "";//客户名称
            C.creditHeader.ccusabbname = "";//客户简称
            C.creditHeader.ccusenname = "";//客户英文名称
            C.creditHeader.ddate = GetLoginDate();//单据日期
            IHaveDefault ForeignCurrencyBO = new ForeignCurrencyBO(login);
            ForeignCurrencyItem foreignCurrencyItem = ForeignCurrencyBO.GetDefault() as ForeignCurrencyItem;
            // With a default currency, the exchange rate is looked up for that currency name on
            // the document date set above. ddate must therefore be assigned before this block.
            if (foreignCurrencyItem != null)
            {
                C.creditHeader.cexch_code = foreignCurrencyItem.Code;
                C.creditHeader.cexch_name = foreignCurrencyItem.Name;
                C.creditHeader.idec = foreignCurrencyItem.idec;
                C.creditHeader.bcal = foreignCurrencyItem.bcal;
                ExchBO exchBO = new ExchBO(login);
                ExchItem exchItem = exchBO.GetDefault(C.creditHeader.cexch_name, C.creditHeader.ddate) as ExchItem;
                C.creditHeader.fexchrate = exchItem.Rate;
            }
            C.creditHeader.itmid = -1;//贸易方式ID
            C.creditHeader.ctmcode = "";//贸易方式编码
            C.creditHeader.ctmname = "";//贸易方式
            C.creditHeader.ibustypeid = -1;//业务类型id
            C.creditHeader.cbustype = "";//业务类型
            C.creditHeader.cstcode = "";//销售类型编码
            C.creditHeader.cstname = "";//销售类型
            C.creditHeader.cdepcode = "";//部门编码
            C.creditHeader.cdepname = "";//部门名称
            C.creditHeader.cpersoncode = "";//业务员编码
            C.creditHeader.cpersonname = "";//业务员名称
            C.creditHeader.csvencode = "";//制造商编码
            C.creditHeader.csvenname = "";//制造商名称
            C.creditHeader.cmemos = "";//备注
            C.creditHeader.cinvgeneraldesc = "";//货物描述原文
            C.creditHeader.fsummoney = 0;//总价金额原币
            C.creditHeader.cchinesesummoney = "";//总价金额中文大写
            C.creditHeader.cenglishsummoney = "";//总价金额英文大写
            C.creditHeader.fnatsummoney = 0;//总价金额本位币
            C.creditHeader.fgeneralcomremark = "";//合同特别条款
            C.creditHeader.ccusdefine1 = "";//表头自定义项1
            C.creditHeader.ccusdefine2 = "";//表头自定义项2
            C.creditHeader.ccusdefine3 = "";//表头自定义项3
            C.creditHeader.ccusdefine4 = "";//表头自定义项4
            C.creditHeader.ccusdefine5 = "";//表头自定义项5
            C.creditHeader.ccusdefine6 = "";//表头自定义项6
            C.creditHeader.ccusdefine7 = "";//表头自定义项7
            C.creditHeader.ccusdefine8 = "";//表头自定义项8
            C.creditHeader.ccusdefine9 = "";//客户定义字段9
            C.creditHeader.ccusdefine10 = "";//客户定义字段10
            C.creditHeader.cdefine1 = "";//表头自定义项1
            C.creditHeader.cdefine2 = "";//表头自定义项2
            C.creditHeader.cdefine3 = "";//表头自定义项3
            C.creditHeader.cdefine8 = "";//表头自定义项8
            C.creditHeader.cdefine9 = "";//表头自定义项9
            C.creditHeader.cdefine10 = "";//表头自定义项10
            C.creditHeader.cdefine11 = "";//表头自定义项11
            C.creditHeader.cdefine12 = "";//表头自定义项12
            C.creditHeader.cdefine13 = "";//表头自定义项13
            C.creditHeader.cdefine14 = "";//表头自定义项14
            C.creditHeader.bcanchangeprice = "";//允许调价
            C.creditHeader.cprocesscode = "";//进度编码
            C.creditHeader.cmaker = UserName;//制单人
            C.creditHeader.cverifier = "";//审核人
            C.creditHeader.cprinter = "";//操作员
            C.creditHeader.iprinttime = 0;
            C.creditHeader.calter = "";//操作员
            C.creditHeader.iversion = 1;//版本指针
            C.creditHeader.ivtid = -1;//业务类型
            C.creditHeader.cvouchtype = "EX28";//单据类型
            C.creditHeader.cverifystate = "";//审批状态
            C.creditHeader.ufts = "";//ts
            C.creditHeader.bdraft = false;//草稿标志
            // iyear parses the login year string with int.Parse, which throws FormatException when
            // the text is not numeric.
            C.creditHeader.iyear = int.Parse(login.UserInfo.iYear);//年度
            C.creditHeader.dtime = "";//日期时间
            C.creditHeader.cprocesscode = "";//流程编码
            C.creditHeader.iflowstate = 0;//是否流程中
            C.creditHeader.ireturncount = 0;//退回次数
        }
        /// <summary>
        /// Maps false to 0 and true to 1.
        /// </summary>
        private int GetBoolID(bool b)
        {
            if (b == false)
                return 0;
            return 1;
        }

        /// <summary>
        /// Parses the login operation date string; this one value supplies the document, validity
        /// and alter dates.
        /// </summary>
        private DateTime GetLoginDate()
        {
            return DateTime.Parse(login.UserInfo.operDate);
        }
        #endregion

        /// <summary>
        /// Runs the same validation as a normal save without persisting, and throws the combined
        /// exception on failure.
        /// </summary>
        public void DraftSaveCheck()
        {
            CheckSaveValidate();
        }

        #region 信用证校验
        /// <summary>
        /// Runs NullCheck and ValidCheck independently and collects both results. The caller
        /// therefore gets required-field errors and archive validity errors together in one raised
        /// exception, instead of stopping at the first group that fails.
        /// </summary>
        private void CheckSaveValidate()
        {
            LogInfo.Log("Credit_CreditBo_SaveCheck_total_Begin");
            UFBizException exception = new UFBizException();
            try
            {
                LogInfo.Log("Credit_CreditBo_SaveCheck_NullCheck_Begin");
                NullCheck();
                LogInfo.Log("Credit_CreditBo_SaveCheck_NullCheck_End");
            }
            catch (UFBizException ex)
            {
                exception.AddInnerUFBizException(ex);
            }
            try
            {
                LogInfo.Log("Credit_CreditBo_SaveCheck_ValidCheck_Begin");
                ValidCheck();
                LogInfo.Log("Credit_CreditBo_SaveCheck_ValidCheck_End");
            }
            catch (UFBizException ex)
            {
                exception.AddInnerUFBizException(ex);
            }
            if (exception.InnerUFBizExceptions.Count > 0 || exception.Errors.Count > 0)
                exception.Raise();
            LogInfo.Log("Credit_CreditBo_SaveCheck_total_End");
        }

        /// <summary>
        /// Change saves add the money check after the usual save validation. A failure in
        /// CheckSaveValidate raises before CheckChange runs.
        /// </summary>
        private void CheckChangeValidate()
        {
            CheckSaveValidate();
            CheckChange();
        }

        /// <summary>
        /// Created on first use and then reused by this instance.
        /// </summary>
        private CommonBO commonBO
        {
            get
            {
                if (_commonBO == null)
                    _commonBO = new CommonBO();
                return _commonBO;
            }
        }

        /// <summary>
        /// 非空检查
        /// </summary>

        protected void NullCheck()
        {
            // Checks the header required fields through commonBO and the detail rows through
            // DetailNullCheckBizOper. Both sets of errors are kept, and one combined exception is
            // thrown if either set is not empty.
            UFBizException exception = new UFBizException();
            try
            {
                commonBO.NullCheck(credit.creditHeader, HeaderNotNullFields);
            }
            catch (UFBizException ex)
            {
                exception.AddInnerUFBizException(ex);
            }
            try
            {
                DetailNullCheckBizOper();
            }

            catch (UFBizException ex)
            {
                exception.AddInnerUFBizException(ex);
            }
            if (exception.Errors.Count > 0 || exception.InnerUFBizExceptions.Count > 0) throw exception;
        }


        /// <summary>
        /// 获取表头非空字段(通常应从数据仓库中取出)地板: ddate,ccode,cdepcode,ibatchshipping,ccuscode,cexchname,
        /// </summary>
        protected void GetHeaderNotNullFields()
        {
            // Header column names that NullCheck requires. Each call builds a new list from
            // scratch and replaces the cached one.
            _headerNotNullFields = new ArrayList();
            _headerNotNullFields.Add("ddate");
            _headerNotNullFields.Add("cdepcode");
            _headerNotNullFields.Add("ibatchshippingid");
            _headerNotNullFields.Add("ccuscode");
            _headerNotNullFields.Add("cexch_name");
            _headerNotNullFields.Add("ctransport");
            _headerNotNullFields.Add("fsummoney");
            _headerNotNullFields.Add("fnatsummoney");
            //新增用户信息
            _headerNotNullFields.Add("cmaker");
            //非空判断			 
            //开证行编码,
            _headerNotNullFields.Add("ccreditbank");
            //信用证编号,
            _headerNotNullFields.Add("ccreditcode");
            //开证行账号,
            _headerNotNullFields.Add("ccreditbankaccount");
            //开证日期,
            _headerNotNullFields.Add("dcreditdate");
            //能否撤销,
            _headerNotNullFields.Add("icancelid");
            //能否转让,
            _headerNotNullFields.Add("iconvertid");
            //开证申请人,
            _headerNotNullFields.Add("ccreditman");
            //受益人地址,
            _headerNotNullFields.Add("cbeneficiaryaddr");
            //付款方式,
            _headerNotNullFields.Add("cpaystyle");
            //转运ID,
            _headerNotNullFields.Add("itransportid");
            //贸易术语ID,
            _headerNotNullFields.Add("iincotermid");
            //总合同号,
            _headerNotNullFields.Add("cgeneralordercode");
            //汇率,
            _headerNotNullFields.Add("fexchrate");
            //版本指针
            _headerNotNullFields.Add("iversion");
        }

        /// <summary>
        /// 获取明细非空字段(通常应从数据仓库中取出) 地板字段cordercode,cinvcode,ccomunitcode,dshippingdate,
        /// </summary>
        protected void GetDetailNotNullFields()
        {
            // Detail column names exposed through DetailNotNullFields; each call builds a new
            // list.
            _detailNotNullFields = new ArrayList();
            _detailNotNullFields.Add("cordercode");
            _detailNotNullFields.Add("cinvcode");
            _detailNotNullFields.Add("ccomunitcode");
            _detailNotNullFields.Add("dshippingdate");
        }

        /// <summary>
        /// 信用证附表非空检查
        /// 出错行号按照原界面显示顺序0,1,...记录
        /// </summary>
        protected void DetailNullCheckBizOper()
        {
            // An empty detail is reported as an error. Then each Added or Modified row is checked
            // in display order, and itemRow counts every row from 0, unchanged rows included, so
            // error positions match the rows as displayed. Errors are collected and thrown
            // together, with the detail table name as Section.
            UFBizException exception = new UFBizException();
            int itemRow = 0;
            string exString = "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail";
            if (credit.creditDetail.PrimaryView.Count == 0)
            {
                exception.AddException("", "SelsaRo.U8.EX.Common.HaveNoDetails");
            }
            bool hasCordercodeColumn = false;
            if (credit.creditDetail.InnerTable.Columns.Contains("cordercode"))
                hasCordercodeColumn = true;
            foreach (UFDataRowView rv in credit.creditDetail.PrimaryView)
            {
                ArrayList allownulllist = new ArrayList();
                // A row with irowno set needs order code, inventory, unit, quantity and shipping
                // date; a row without it needs only the order code.
                if (DBNull.Value != rv["irowno"] && rv["irowno"].ToString() != string.Empty)
                {
                    allownulllist.Add("cordercode");
                    allownulllist.Add("cinvcode");
                    allownulllist.Add("ccomunitcode");
                    allownulllist.Add("fquantity");
                    allownulllist.Add("dshippingdate");
                }
                else
                {
                    allownulllist.Add("cordercode");
                }
                if (rv.Row.RowState == UFDataRowState.Added ||
                    rv.Row.RowState == UFDataRowState.Modified)
                {
                    foreach (string fieldname in allownulllist)
                    {
                        // A value counts as missing when it is DBNull or its string form is empty.
                        if (DBNull.Value == rv[fieldname] || rv[fieldname].ToString() == string.Empty)
                        {
                            exception.AddException("", exString, credit.creditDetail.TableName, fieldname, itemRow);
                        }
                    }
                    // The extra per-row checks from commonBO run only when the detail table has a
                    // cordercode column.
                    if (hasCordercodeColumn)
                        commonBO.NullCheck_Item(exception, rv, itemRow);
                }
                // Counted for every row, checked or not. For example, if rows 0 and 1 are
                // unchanged and row 2 was edited, an error on row 2 is reported at position 2.
                itemRow++;
            }
            exception.Section = credit.creditDetail.TableName;
            if (exception.Errors.Count > 0 || exception.InnerUFBizExceptions.Count > 0)
                throw exception;
        }

        /// <summary>
        /// 有效性检查 判断客户,部门,业务员,开证日期与收证日期,存货
        /// </summary>
        protected void ValidCheck()
        {
            // Checks the customer and department against their archives on the voucher date, the
            // salesperson only when one is entered, the order of the issue and receipt dates, and
            // inventory validity. Each failure is added to one exception that is thrown at the
            // end.
            UFBizException exception = new UFBizException();
            IPeriodValidate archiveValidate;
            DateTime currentDate;
            ArciveCheckResult AcRes;
            DateTime auditCheckDate = this.credit.creditHeader.ddate;
            // Every archive check below is made as of the voucher date ddate, not the login date.
            currentDate = DateTime.Parse(auditCheckDate.ToString());
            //客户有效性
            archiveValidate = new CustomerBO(login);
            AcRes = archiveValidate.InPeriodValidity(new ArchivePeriodCheckItem(this.credit.creditHeader.ccuscode, currentDate));
            // UnExist and InvalidDate give different message keys on the same field; for the
            // salesperson only UnExist is reported.
            if (AcRes == ArciveCheckResult.UnExist)
            {
                exception.AddInnerUFBizException(
                     new UFBizException("",
                         "",
                         "SelsaRo.U8.EX.CommonArchives.NoExist",
                         "CreditHeader",
                         "ccuscode"
                         )
                     );
            }
            else if (AcRes == ArciveCheckResult.InvalidDate)
            {
                exception.AddInnerUFBizException(
                    new UFBizException("",
                        "",
                        "SelsaRo.U8.EX.CommonArchives.Invalid",
                        "CreditHeader",
                        "ccuscode"
                        )
                    );
            }
            //部门有效性
            archiveValidate = new DepartmentBO(login);
            AcRes = archiveValidate.InPeriodValidity(new ArchivePeriodCheckItem(this.credit.creditHeader.cdepcode, currentDate));
            if (AcRes == ArciveCheckResult.UnExist)
            {
                exception.AddInnerUFBizException(
                    new UFBizException("",
                        "",
                        "SelsaRo.U8.EX.CommonArchives.NoExist",
                        "CreditHeader",
                        "cdepcode"
                        )
                    );
            }
            else if (AcRes == ArciveCheckResult.InvalidDate)
            {
                exception.AddInnerUFBizException(
                    new UFBizException("",
                        "",
                        "SelsaRo.U8.EX.CommonArchives.Invalid",
                        "CreditHeader",
                        "cdepcode"
                        )
                    );
            }
            //业务员有效性
            if ( this.credit.creditHeader.cpersoncode.ToString().Trim() != "")
            {
                archiveValidate = new PersonBO(login);
                AcRes = archiveValidate.InPeriodValidity(new ArchivePeriodCheckItem(this.credit.creditHeader.cpersoncode, currentDate));
                if (AcRes == ArciveCheckResult.UnExist)
                {
                    exception.AddInnerUFBizException(
                        new UFBizException("",
                            "",
                            "SelsaRo.U8.EX.CommonArchives.NoExist",
                            "CreditHeader",
                            "cpersoncode"
                            )
                        );
                }
            }

            //开证日期晚于收证日期检查 收证日期字段为新增加
            DateTime cCreditDate = this.credit.creditHeader.dcreditdate;
            if (cCreditDate.ToString() != "")
            {
                if (this.credit.creditHeader.dreccreditdate.ToString() != "")
                {
                    // An issue date later than the receipt date is an error. For example, issued
                    // on 10 March and received on 5 March fails, while equal dates pass.
                    if (this.credit.creditHeader.dcreditdate > this.credit.creditHeader.dreccreditdate)
                    {
                        exception.AddInnerUFBizException(
                          new UFBizException("",
                              "",
                              "SelsaRo.U8.EX.Credit.ReceiveDateError"
                              )
                          );
                    }
                }
            }

            // Inventory errors go into the same exception, so they are reported together with the
            // header errors.
            InventoryValidCheck(exception);
            if (exception.Errors.Count > 0 || exception.InnerUFBizExceptions.Count > 0)
                throw exception;
        }

        #region 存货公用方法
        /// <summary>
        /// 供单据调用的验证方法
        /// 存货有效性检查，用于存货档案校验
        /// （单据对象实施存货有效性检查流程）
        /// </summary>
        /// <param name="ufe"></param>
        private void InventoryValidCheck(UFBizException ufe)
        {
           // Builds the inventory check items from the detail rows and passes them, with an
           // InventoryBO, to the period check.
           InventoryBO inventoryValidate = new InventoryBO(login);
            ArchiveItemCollection arcitems = this.GetInventoryItemsCollection();
            InventoryPeriodValidCheck(ufe, arcitems, inventoryValidate);
        }

        /// <summary>
        /// After InPeriodValidity has run over the whole collection, each item's CheckResult is
        /// read; errors are attached to cinvcode at the item's rowno.
        /// </summary>
        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            // 有效期校验
            inventoryValidate.InPeriodValidity(arcitems);
            foreach (ArchivePeriodCheckItem AcItem in arcitems)
            {
                if (AcItem.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(
                         new UFBizException("",
                             "",
                             "SelsaRo.U8.EX.CommonArchives.NoExist.Detail",
                             credit.creditDetail.TableName,
                             "cinvcode",
                             AcItem.rowno
                             )
                         );
                }
                else if (AcItem.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(
                         new UFBizException("",
                             "",
                             "SelsaRo.U8.EX.CommonArchives.Invalid.Detail",
                             credit.creditDetail.TableName,
                             "cinvcode",
                             AcItem.rowno
                             )
                         );
                }
            }
        }

        /// <summary>
        /// 把表身的存货数据拿出来
        /// </summary>
        /// <returns></returns>
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            // When the header row is Unchanged, only Added or Modified detail rows are checked;
            // otherwise every detail row is. In both cases a row is included only when irowno is
            // above 0 and cinvcode is not empty, and itemNo counts every row from 1.
            ArchiveItemCollection ic = new ArchiveItemCollection();
            if (this.credit.creditHeader.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                int itemNo = 1;
                //这里只管改变了的行
                foreach (CreditDetailItem Item in this.credit.creditDetail)
                {
                    if (Item.Row.RowState == UFDataRowState.Added ||
                        Item.Row.RowState == UFDataRowState.Modified)
                    {
                        if (Item.irowno > 0 && Item.cinvcode != string.Empty)
                        {
                            InventoryItem ai = new InventoryItem(Item, this.credit.creditHeader.ddate, itemNo);
                            ic.Add(ai);
                        }
                    }
                    // Counting goes on for skipped rows, so when the second row is the only edited
                    // one it is reported as item 2.
                    ++itemNo;
                }
            }
            else
            {
                //这里不管表身数据是否改变
                int itemNo = 1;
                foreach (CreditDetailItem Item in this.credit.creditDetail)
                {
                    if (Item.irowno > 0 && Item.cinvcode != string.Empty)
                    {
                        InventoryItem ai = new InventoryItem(Item, this.credit.creditHeader.ddate, itemNo);
                        ic.Add(ai);
                    }
                    ++itemNo;
                }
            }
            return ic;
        }

        /// <summary>
        /// 取当前表体中所有输入的订单编号，用分隔符连成一个大字符串
        /// 如果没有返回string.empty
        /// </summary>
        /// <returns></returns>
        public string GenerateHeaderOrderCode()
        {
            // Builds the list by appending each trimmed order code with a separator unless IndexOf
            // already finds it in the string. An empty code is found at position 0 and is skipped.
            // For example, with separator "," the codes A1, A1, B2 give "A1,B2,".
            string s = "";
            {
                string ls;
                for (int i = 0; i < credit.creditDetail.PrimaryView.Count; ++i)
                {
                    ls = credit.creditDetail.PrimaryView[i]["cordercode"].ToString().Trim();
                    if (s.IndexOf(ls) < 0)
                    {
                        s += ls + this.GetCodeSpearator();
                    }
                }
            }
            // Removes the trailing separator, so "A1,B2," becomes "A1,B2"; an empty result stays
            // empty.
            if (s.Length > 0) { s = s.Substring(0, s.Length - GetCodeSpearator().Length); }
            return s;
        }

        /// <summary>
        /// 获取编码分隔符
        /// </summary>
        /// <returns></returns>
        private string GetCodeSpearator()
        {
            // The separator comes from the cSeparator option of the login context. HasClosedOrder
            // splits on it, so the stored order list and this option have to use the same
            // separator.
            string separator = "";
            separator = OptionRepManager.Option(login.Context).cSeparator;
            return separator;
        }
        #endregion


        #endregion

        /// <summary>
        /// Nothing extra happens after a source voucher is referenced.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, int sourceId)
        {

        }

        /// <summary>
        /// Passes the field name and value straight to persist.
        /// </summary>
        public void SaveStrToDB(string fieldname, string fieldvalue)
        {
            persist.SaveStrToDB(fieldname, fieldvalue);
        }
        /// <summary>
        /// 检查是否存在结账订单
        /// </summary>
        /// <param name="OrderCodes"></param>
        /// <returns></returns>
        private bool HasClosedOrder(string OrderCodes)
        {
            // An empty order list cannot contain a closed order, so false is returned without a
            // database call.
            if (OrderCodes.Trim() == "")
                return false;
            string Spearator = GetCodeSpearator();
            // Single quotes are doubled and each separator becomes a literal boundary. With
            // separator ",", the text A1,B2 becomes N'A1',N'B2', which persist uses for its
            // lookup.
            OrderCodes = "N'" + OrderCodes.Replace("'", "''") + "'";
            OrderCodes = OrderCodes.Replace(GetCodeSpearator(), "',N'");
            return persist.HasClosedOrder(OrderCodes);
        }

        #region EAS处理
        /// <summary>
        /// 初始化EAS报表数据
        /// </summary>
        private void InitializeEAS()
        {
            // Passes the loaded data to EASService.Save under EX28. Every branch of Save calls
            // this after its base save and before persisting.
            LogInfo.Log("Credit_CreditBo_InitializeEAS_Begin");
            this.EASService.Save(GetObjectID(), data);
            LogInfo.Log("Credit_CreditBo_InitializeEAS_End");
        }

        /// <summary>
        /// Per-arg step of BatchAudit. The voucher's ufts is updated, the approval service audits,
        /// the current user becomes verifier, and the row is written to the template table with the
        /// state the arg had on entry. A failure marks bSuccessed false and rethrows.
        /// </summary>
        private void DoAudit(AuditArgs arg, string tablename)
        {
            try
            {
                // VarifyState is captured before the calls below, and persist.Audit receives this
                // value.
                int UndoState = arg.VarifyState;
                persist.UpdateVoucherUfts(arg);
                EASAudit(arg);
                arg.Verifier = UserName;
                TrimAuditArgForWFVerifyerName(arg);
                persist.Audit(tablename, arg, UndoState);
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                throw;
            }
        }

        /// <summary>
        /// Per-arg step of BatchUnAudit. A voucher for which CreditCanNotUnAudit returns true is
        /// marked unsuccessful and never written to the template table. Other exceptions also mark
        /// the arg unsuccessful but are not rethrown, so the batch goes on.
        /// </summary>
        private void DoUnAudit(AuditArgs arg, string tablename)
        {
            try
            {
                //如果该信用证已生成购销合同就不能进行弃审
                if (persist.CreditCanNotUnAudit(arg.ID))
                {
                    arg.bSuccessed = false;
                    return;
                }
                int UndoState = arg.VarifyState;
                persist.UnAudit(tablename, arg, UndoState);
                arg.bSuccessed = true;
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
            }
        }
        #endregion

        #region Eai
        /// <summary>
        /// Import entry point. It takes the given dataset as the voucher, converts text codes to
        /// ids and resets the header and detail values, then runs the normal Save.
        /// </summary>
        public void EaiSave(ref UFDataSet data)
        {
            credit = data as Credit;
            EaiCodeTrans();
            Save();
        }

        /// <summary>
        /// For each non-empty text field the matching enum or archive id is looked up. Unknown
        /// trade mode, port or incoterm codes, where the lookup returns -1, are collected and
        /// thrown before any detail conversion. The detail enum texts are then mapped, defaults are
        /// reset by EaiInitializeValue, and the bank code is checked last.
        /// </summary>
        public void EaiCodeTrans()
        {
            UFBizException exception = new UFBizException();
            //运输方式、转船
            EnumDataBO EnumBO = new EnumDataBO(login);
            if (credit.creditHeader.ctransport != string.Empty)
            {
                // Transport and batch shipping both resolve against the ex_allow enum.
                credit.creditHeader.itransportid = EnumBO.GetEnumDataIdByValue("ex_allow", credit.creditHeader.ctransport);
            }
            if (credit.creditHeader.cbatchshipping != string.Empty)
            {
                credit.creditHeader.ibatchshippingid = EnumBO.GetEnumDataIdByValue("ex_allow", credit.creditHeader.cbatchshipping);
            }
            //业务类型
            if (credit.creditHeader.cbustype != string.Empty)
            {
                credit.creditHeader.ibustypeid = EnumBO.GetEnumDataIdByValue("ex_bustype", credit.creditHeader.cbustype);
            }
            //能否调价、撤销、转让
            if (credit.creditHeader.bcanchangeprice != string.Empty)
            {
                credit.creditHeader.icanchangepriceid = EnumBO.GetEnumDataIdByValue("ex_boolean", credit.creditHeader.bcanchangeprice);
            }
            if (credit.creditHeader.ccancel != string.Empty)
            {
                credit.creditHeader.icancelid = EnumBO.GetEnumDataIdByValue("ex_boolean", credit.creditHeader.ccancel);
            }
            if (credit.creditHeader.cconvert != string.Empty)
            {
                credit.creditHeader.iconvertid = EnumBO.GetEnumDataIdByValue("ex_boolean", credit.creditHeader.cconvert);
            }
            //承兑日、付款方式
            if (credit.creditHeader.cpayday != string.Empty)
            {
                credit.creditHeader.ipayday = EnumBO.GetEnumDataIdByValue("ex_payday", credit.creditHeader.cpayday);
            }
            if (credit.creditHeader.cpaystyle != string.Empty)
            {
                credit.creditHeader.ipaystyle = EnumBO.GetEnumDataIdByValue("ex_paystyle", credit.creditHeader.cpaystyle);
            }
            //档案基本信息
            ArcTradeModeEditBO tmBO = new ArcTradeModeEditBO(login);
            ArcPortEditBO portBO = new ArcPortEditBO(login);
            ArcIncotermsEditBO incotermsBO = new ArcIncotermsEditBO(login);
            //贸易方式
            if (credit.creditHeader.ctmcode != string.Empty)
            {
                credit.creditHeader.itmid = tmBO.GetTradeModeIDEAI(credit.creditHeader.ctmcode);
                if (credit.creditHeader.itmid == -1)
                {
                    exception.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "CreditHeader", "ctmcode"));
                }
            }
            //到达地岸
            if (credit.creditHeader.caportcode != string.Empty)
            {
                credit.creditHeader.iaportid = portBO.GetPortIDEAI(credit.creditHeader.caportcode);
                if (credit.creditHeader.iaportid == -1)
                {
                    exception.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "CreditHeader", "caportcode"));
                }
            }
            //起运地岸
            if (credit.creditHeader.csportcode != string.Empty)
            {
                // One port lookup serves the start, arrival and destination ports, and each
                // reports its own field when it fails.
                credit.creditHeader.isportid = portBO.GetPortIDEAI(credit.creditHeader.csportcode);
                if (credit.creditHeader.isportid == -1)
                {
                    exception.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "CreditHeader", "csportcode"));
                }
            }
            //目的地岸
            if (credit.creditHeader.ctportcode != string.Empty)
            {
                credit.creditHeader.itportid = portBO.GetPortIDEAI(credit.creditHeader.ctportcode);
                if (credit.creditHeader.itportid == -1)
                {
                    exception.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "CreditHeader", "ctportcode"));
                }
            }
            //贸易术语
            if (credit.creditHeader.cincotermcode != string.Empty)
            {
                credit.creditHeader.iincotermid = incotermsBO.GetIncotermIDEAI(credit.creditHeader.cincotermcode);
                if (credit.creditHeader.iincotermid == -1)
                {
                    exception.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "CreditHeader", "cincotermcode"));
                }
            }

            #region 附表的编码转换
            // Header errors stop the import here, before any detail row is touched.
            if (exception.Errors.Count > 0 || exception.InnerUFBizExceptions.Count > 0)
                throw exception;
            foreach (CreditDetailItem item in credit.creditDetail)
            {
                if (item.ccomcriterion != string.Empty)
                {
                    item.icomcriterionid = EnumBO.GetEnumDataIdByValue("ex_boolean", item.ccomcriterion);
                }
                if (item.ccomrule != string.Empty)
                {
                    item.icomruleid = EnumBO.GetEnumDataIdByValue("ex_boolean", item.ccomrule);
                }
            }
            #endregion
            EaiInitializeValue();
            EaiArchivesCheck();
        }

        /// <summary>
        /// A bank code that is given must return at least one row from the bank archive; a dataset
        /// with no tables or no rows counts as missing.
        /// </summary>
        private void EaiArchivesCheck()
        {
            UFBizException exception = new UFBizException();
            if (credit.creditHeader.cbcode.ToString().Trim() != "")
            {
                CommonArchivePersist ArchivePersist = new CommonArchivePersist(login);
                UFDataSet Ds = ArchivePersist.GetArchive("bank", string.Empty, credit.creditHeader.cbcode);
                if (Ds.Tables.Count < 1 || Ds.Tables[0].Rows.Count < 1)
                {
                    exception.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", "CreditHeader", "cbcode"));
                }
            }
            if (exception.Errors.Count > 0 || exception.InnerUFBizExceptions.Count > 0)
                throw exception;
        }

        /// <summary>
        /// The header values are reset before the detail values because the detail rows copy the
        /// header's id and iversion.
        /// </summary>
        private void EaiInitializeValue()
        {
            EaiInitializeHeaderValue();
            EaiInitializeDetailValue();
        }

        /// <summary>
        /// Overwrites identity, dates, maker, version and audit fields of an imported voucher, so
        /// it is saved as a new, unaudited first version. The audit state comes from the
        /// ex_verifystate enum entry with id 0.
        /// </summary>
        private void EaiInitializeHeaderValue()
        {
            credit.creditHeader.guid = GetNewGuid();//Guid
            credit.creditHeader.id = 0;
            credit.creditHeader.dcreditvaliddate = GetLoginDate();
            credit.creditHeader.cscname = "";
            credit.creditHeader.cscenname = "";
            credit.creditHeader.ddate = GetLoginDate();//单据日期
            credit.creditHeader.cmaker = UserName;//制单人
            credit.creditHeader.cverifier = "";//审核人
            credit.creditHeader.cprinter = "";//操作员
            credit.creditHeader.iprinttime = 0;
            credit.creditHeader.calter = "";//操作员
            credit.creditHeader.iversion = 1;//版本指针
            credit.creditHeader.cvouchtype = "EX28";//单据类型
            EnumDataBO enumbo = new EnumDataBO(login);
            EnumDataItem eti = enumbo.GetEnumValueById("ex_verifystate", 0);
            credit.creditHeader.iverifystate = eti.Id; //审批状态ID
            credit.creditHeader.cverifystate = eti.Value; //审批状态
            credit.creditHeader.ufts = "";//ts
            credit.creditHeader.bdraft = false;//草稿标志
            credit.creditHeader.iyear = int.Parse(login.UserInfo.iYear);//年度
            credit.creditHeader.dtime = "";//日期时间
            credit.creditHeader.cprocesscode = "";//流程编码
            credit.creditHeader.ccloser = "";//关闭人
            credit.creditHeader.dclosedate = UFNull.DateValue;//关闭日期

            //业务类型ID
            if (credit.creditHeader.ivtid == 0 || credit.creditHeader.ivtid == UFNull.IntValue)
            {
                // An ivtid of 0 or UFNull.IntValue counts as unset and is replaced with
                // GetDefaultVtid.
                credit.creditHeader.ivtid = GetDefaultVtid();
            }
        }

        /// <summary>
        /// Each detail row gets autoid 0, the header id (0 after the header reset), version 1 in
        /// both version fields, and a new GUID.
        /// </summary>
        private void EaiInitializeDetailValue()
        {
            foreach (CreditDetailItem item in credit.creditDetail)
            {
                item.autoid = 0;
                item.id = credit.creditHeader.id;
                item.iversion = credit.creditHeader.iversion;
                item.addversion = credit.creditHeader.iversion;
                item.guids = Guid.NewGuid().ToString();
            }
        }

        #endregion

        #region 批量关闭、批量打开 IVoucherCloseableBO
        /// <summary>
        /// Closes the rows named by one arg. It creates a template table, locks the ufts of arg,
        /// inserts the arg's rows through DoClose, then BatchClose closes everything in the table
        /// with arg.IsWhole, the arg's user as closer, and the login operation date.
        /// </summary>
        public void Close(CloseArgs arg)
        {
            string strAutoids = persist.CreateTemplateTableForClose();

            persist.LockUfts(arg, strAutoids);
            DoClose(arg, string.Empty, strAutoids);
            bool whole = arg.IsWhole;
            //关闭日期，当前最新业务日期
            DateTime closeDate = DateTime.Parse(login.UserInfo.operDate);
            //关闭人
            string closer = arg.UserName;
            persist.BatchClose(strAutoids, whole, closer, closeDate);
        }

        /// <summary>
        /// Records arg in the template table as a close, with the flag true, and marks it
        /// successful. Callers pass the template table name as tablename and an empty string as
        /// autoids.
        /// </summary>
        private void DoClose(CloseArgs arg, string autoids, string tablename)
        {
            persist.InsertCloseAutoidToTempTable(arg, tablename, autoids, true);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception e)
            {
                arg.bSuccessed = false;
                persist.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }
        }

        /// <summary>
        /// Same sequence as Close but with the open flag, ending in BatchOpen, which takes only the
        /// table and the IsWhole flag.
        /// </summary>
        public void Open(CloseArgs arg)
        {
            string strAutoids = persist.CreateTemplateTableForClose();

            persist.LockUfts(arg, strAutoids);
            DoOpen(arg, string.Empty, strAutoids);
            bool whole = arg.IsWhole;
            //关闭日期，当前最新业务日期
            DateTime closeDate = DateTime.Parse(login.UserInfo.operDate);
            //关闭人
            string closer = arg.UserName;
            persist.BatchOpen(strAutoids, whole);
        }

        /// <summary>
        /// Records arg in the template table as an open, with the flag false, and marks it
        /// successful; the callers pass their arguments the same way as for DoClose.
        /// </summary>
        private void DoOpen(CloseArgs arg, string autoids, string tablename)
        {
            persist.InsertCloseAutoidToTempTable(arg, tablename, autoids, false);
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception e)
            {
                arg.bSuccessed = false;
                persist.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }
        }

        /// <summary>
        /// Groups args with ClassifyCloseArgs and handles each group through its first arg: lock,
        /// insert into the shared template table, then mark every arg of the group successful. A
        /// UFBizException skips only that group. BatchClose runs once at the end with IsWhole and
        /// the user of the last group's first arg, and not at all when there were no groups.
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            try
            {
                UFBizException batchException = new UFBizException();
                Hashtable htableCategorys = this.ClassifyCloseArgs(args);
                string strAutoids = persist.CreateTemplateTableForClose();
                CloseArgs arg = null;
                foreach (object obj in htableCategorys.Values)
                {
                    ArrayList argList = obj as ArrayList;
                    arg = argList[0] as CloseArgs;
                    try
                    {
                        persist.LockUfts(arg, strAutoids);
                        DoClose(arg, string.Empty, strAutoids);
                        foreach (CloseArgs arg1 in argList)
                        {
                            arg1.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {

                    }

                }
                if (arg != null)
                {
                    bool whole = arg.IsWhole;
                    DateTime closeDate = DateTime.Parse(login.UserInfo.operDate);
                    string closer = arg.UserName;
                    persist.BatchClose(strAutoids, whole, closer, closeDate);
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same grouping as BatchClose, inserting open entries and finishing with a single
        /// BatchOpen using the last group's IsWhole.
        /// </summary>
        public void BatchOpen(CloseArgs[] args)
        {
            try
            {
                UFBizException batchException = new UFBizException();
                Hashtable htableCategorys = this.ClassifyCloseArgs(args);
                string strAutoids = persist.CreateTemplateTableForClose();
                CloseArgs arg = null;
                foreach (object obj in htableCategorys.Values)
                {
                    ArrayList argList = obj as ArrayList;
                    arg = argList[0] as CloseArgs;
                    try
                    {
                        persist.LockUfts(arg, strAutoids);
                        DoOpen(arg, string.Empty, strAutoids);
                        foreach (CloseArgs arg1 in argList)
                        {
                            arg1.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {

                    }

                }
                if (arg != null)
                {
                    bool whole = arg.IsWhole;
                    persist.BatchOpen(strAutoids, whole);
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same steps as BatchClose: grouped lock and insert, then one BatchClose with
        /// the login operation date.
        /// </summary>
        public void BatchMultiClose(CloseArgs[] args)
        {
            try
            {
                UFBizException batchException = new UFBizException();
                Hashtable htableCategorys = this.ClassifyCloseArgs(args);
                string strAutoids = persist.CreateTemplateTableForClose();
                CloseArgs arg = null;
                foreach (object obj in htableCategorys.Values)
                {
                    ArrayList argList = obj as ArrayList;
                    arg = argList[0] as CloseArgs;
                    try
                    {
                        persist.LockUfts(arg, strAutoids);
                        DoClose(arg, string.Empty, strAutoids);
                        foreach (CloseArgs arg1 in argList)
                        {
                            arg1.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {

                    }

                }
                if (arg != null)
                {
                    bool whole = arg.IsWhole;
                    //关闭日期，当前最新业务日期
                    DateTime closeDate = DateTime.Parse(login.UserInfo.operDate);
                    //关闭人
                    string closer = arg.UserName;
                    persist.BatchClose(strAutoids, whole, closer, closeDate);
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same steps as BatchOpen: grouped lock and insert, then one BatchOpen.
        /// </summary>
        public void BatchMultiOpen(CloseArgs[] args)
        {

            try
            {
                UFBizException batchException = new UFBizException();
                Hashtable htableCategorys = this.ClassifyCloseArgs(args);
                string strAutoids = persist.CreateTemplateTableForClose();
                CloseArgs arg = null;
                foreach (object obj in htableCategorys.Values)
                {
                    ArrayList argList = obj as ArrayList;
                    arg = argList[0] as CloseArgs;
                    try
                    {
                        persist.LockUfts(arg, strAutoids);
                        DoOpen(arg, string.Empty, strAutoids);
                        foreach (CloseArgs arg1 in argList)
                        {
                            arg1.bSuccessed = true;
                        }
                    }
                    catch (UFBizException)
                    {

                    }

                }
                if (arg != null)
                {
                    bool whole = arg.IsWhole;
                    persist.BatchOpen(strAutoids, whole);
                }
            }
            catch (UFBizException ex)
            {
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Defers entirely to the base audit check.
        /// </summary>
        protected override bool AuditCheck(AuditArgs arg)
        {
            return base.AuditCheck(arg);
        }
        #endregion
        /// <summary>
        /// 信用证金额-已用金额>= 本次的占用   "信用证余额已超出(当前信用证余额为"+*"),请重新调整占用金额!
        /// </summary>
        private void CheckChange()
        {
            // Raises when the settled money plus the negotiated money exceeds the credit amount.
            // For example, 600 + 500 = 1100 against 1000 fails and "1100" is passed as n1 in the
            // message, while a total of exactly 1000 passes.
            UFBizException exception = new UFBizException();
            if (credit.creditHeader.fexsettlemoney  + credit.creditHeader.fnegotiationmoney > credit.creditHeader.fcreditmoney)
            {
                exception.AddException("", "SELSARO.U8.EX.CREDIT.CHECKCHANGEMONEY", new String[] { "n1", Convert.ToString(credit.creditHeader.fexsettlemoney + credit.creditHeader.fnegotiationmoney) }, "", "");
            }
            if (exception.InnerUFBizExceptions.Count > 0 || exception.Errors.Count > 0)
                exception.Raise();
        }

    }
}
