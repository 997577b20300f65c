/*
 * Handles one voucher of type "EX27": creating, loading, editing, checking, saving, deleting,
 * auditing and unauditing it, including in batches. The voucher is held in an UnInvoice dataset
 * with header and detail tables, plus FaceMark and SideMark tables. Database work goes through a
 * lazily created UnInvoicePersist. Approval steps go through EXExamineAndApprove, and the mark
 * tables go through MarkBO. Data must be loaded by GetData or Create before Modify, Save or
 * Delete. Each mark operation detaches the mark tables into a new MarkBO and then puts them back
 * with SetMarkIntoUnInvoice, so the dataset lacks those tables only while that operation runs.
 */
using log4net;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject {
    /// <summary>
    /// 未开票通知单
    /// </summary>
    public class UnInvoiceBO : VoucherBOBase, IAuditableBO, IMarkableBO, IVoucherBO, IVoucherReferBO {
        #region Env const define
        /// <summary>
        /// 环境变量获取处理接口名称
        /// </summary>
        private const string GetBCreditDate = "SelsaRo.U8.EX.Customer.GetBCreditDate";
        #endregion

        #region Fields & Properties

        #region BO member define
        /// <summary>
        /// Backing store for the loaded voucher, shared by the data and UnInvoice properties. Both
        /// setters ignore null, so code that must clear the voucher assigns this field directly.
        /// </summary>
        UnInvoice	_data;
        /// <summary>
        /// The MarkBO used last. Most mark methods replace it with a fresh instance built from the
        /// current mark tables, and SetMarkIntoUnInvoice reads the tables back from it.
        /// </summary>
        private MarkBO _markBO;
        /// <summary>
        /// Created on first use by Persist with the current login and then reused for every
        /// database call of this instance.
        /// </summary>
        private UnInvoicePersist _persist;
        #endregion

        #region Override properties
        /// <summary>
        /// UnInvoiceHeader+UnInvoiceDetail
        /// </summary>
        override public UFDataSet data{
            get{
                return _data;
            }
            set
            {
                // A value that is null, or that is not an UnInvoice, becomes null after the cast
                // and is then ignored by the UnInvoice setter, so the stored voucher stays as it
                // was.
                if(value!=null)
                    this.UnInvoice =value as UnInvoice;
            }
        }

        /// <summary>
        /// 获取UnInvoiceHeader表名
        /// </summary>
        override protected string HeaderTableName{
            get
            {
                return "UnInvoiceHeader";
            }
        }

        /// <summary>
        /// 获取UnInvoiceDetail表名
        /// </summary>
        override protected string DetailTableName{
            get
            {
                return "UnInvoiceDetail";
            }
        }
        #endregion

        #region Propertis
        /// <summary>
        /// UnInvoiceHeader+UnInvoiceDetail
        /// </summary>
        public UnInvoice UnInvoice{
            get
            {
                if(this._data==null)
                    this._data=this.data as UnInvoice;
                return this._data;
            }
            set
            {
                if(value!=null)
                    this._data = value;
            }
        }

        /// <summary>
        /// 票面和侧唛处理BO
        /// </summary>
        protected MarkBO markBO
        {
            get
            {
                return _markBO;
            }
            set
            {
                _markBO = value;
            }
        }

        /// <summary>
        /// Lazily builds the persist object so that a BO which never touches the database creates
        /// none.
        /// </summary>
        public UnInvoicePersist Persist {
            get {
                if( _persist == null )
                    _persist = new UnInvoicePersist( login );
                return _persist;
            }
        }
        #endregion

        #endregion

        #region Constructor
        public UnInvoiceBO(SelsaRo.U8.EX.Common.LoginService login) : base(login){
        }
        #endregion

        /// <summary>
        /// Replaces the current voucher with the one stored under this id. Create uses id -1 to get
        /// an empty template instead.
        /// </summary>
        public void GetData(int id)
        {
            data = Persist.GetData(id);
        }

        #region Properties
        /// <summary>
        /// 信息头
        /// </summary>
        public UnInvoiceHeader header
        {
            get
            {
                return UnInvoice.unInvoiceHeader;
            }
        }
        /// <summary>
        /// 信息明细
        /// </summary>
        public UnInvoiceDetail detail
        {
            get
            {
                return UnInvoice.unInvoiceDetail;
            }
        }
        /// <summary>
        /// Header id of the loaded voucher. It is sent with ufts to CheckVoucherUfts in Save and to
        /// Persist.Delete, and it becomes the MarkBO id in GetNewMarkBO.
        /// </summary>
        protected int ID {
            get {
                return UnInvoice.unInvoiceHeader.id;
            }
        }
        protected string ufts {
            get {
                return UnInvoice.unInvoiceHeader.ufts;
            }
        }

        #endregion

        #region IAuditableBO 成员

        /// <summary>
        /// 做审核批处理，将arg中的值与账套库中的值不符的记录更新该值
        /// 如ufts
        /// 然后调用 DoAudit
        /// </summary>
        /// <param name="arg">审核参数列表</param>
        public void DOAudit(AuditArgs arg, string tablename) {
            // Per-voucher step of BatchAudit. It updates the voucher's ufts, keeps the state from
            // before the audit, runs the approval step and writes the result into the temporary
            // table. Any exception only sets bSuccessed to false, so one failing voucher does not
            // stop the batch.
            try {
                Persist.UpdateVoucherUfts(arg);
                int oldstate = arg.VarifyState;
                EASAudit(arg);
                arg.Verifier = UserName;
                TrimAuditArgForWFVerifyerName(arg);
                Persist.Audit(tablename, arg, oldstate);
                arg.bSuccessed = true;
            } catch (Exception) {
                arg.bSuccessed = false;
            }
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="arg">审核参数</param>
        override public void Audit(AuditArgs arg) {
            // With workflow approval, the voucher counts as fully audited only after the last
            // approval step; earlier steps leave it CircleAudited. Without workflow it is audited
            // at once. In every case the fresh ufts and audit info are copied back into arg for
            // the caller.
            IU8EASServer eas = new EXExamineAndApprove(login);
            if (eas.NeedEAFAudit(GetObjectID(), arg)) {
                eas.Audit(GetObjectID(), arg, ADOCnn);
                if (eas.IsLastAudit) {
                    arg.VarifyState = (int)AuditArgs.AuditState.Audited;
                    DoAudit(arg);
                }
                else {
                    arg.VarifyState = (int)AuditArgs.AuditState.CircleAudited;
                    DoAudit(arg);
                }
            }
            else {
                arg.VarifyState = (int)AuditArgs.AuditState.Audited;
                DoAudit(arg);
            }
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="arg"></param>
        void DoAudit(AuditArgs arg) {
            // An intermediate workflow step saves an empty verifier and skips base.Audit. Only a
            // full audit records the user as verifier and runs base.Audit. Any other state changes
            // nothing and leaves bSuccessed untouched.
            if (arg.VarifyState == (int)AuditArgs.AuditState.CircleAudited) {
                arg.Verifier = string.Empty;
                arg.bSuccessed = true;
                Persist.Audit(arg);
                return;
            }
            if (arg.VarifyState == (int)AuditArgs.AuditState.Audited) {
                arg.Verifier = UserName;
                TrimAuditArgForWFVerifyerName(arg);
                Persist.Audit(arg);
                arg.bSuccessed = true;
                base.Audit(arg);
            }
        }

        /// <summary>
        /// Per-voucher step of BatchUnAudit. It loads the voucher if none is held, since
        /// HaveAudited reads its detail rows. The accounted check throws UFBizException, which
        /// BatchUnAudit catches and skips. Failures inside Persist.UnAudit set bSuccessed to false
        /// instead.
        /// </summary>
        void DoUnAudit(AuditArgs arg, string tablename) {
            if (data == null)
                data = Persist.GetData(arg.ID);
            if (HaveAudited()) {
                throw new UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
            }
            try {
                int oldstate = arg.VarifyState;
                Persist.UnAudit(tablename, arg, oldstate);
                arg.bSuccessed = true;
            } catch (Exception) {
                arg.bSuccessed = false;
            }
        }

        /// <summary>
        /// 取消审核
        /// </summary>
        /// <param name="arg">审核参数</param>
        override public void UnAudit(AuditArgs arg) {
            // Order matters here: an accounted voucher is refused first, and base.UnAudit must
            // succeed before any workflow or database change. If base.UnAudit fails, the method
            // returns with bSuccessed false and nothing else changes.
            if (data == null)
                GetData(arg.ID);
            if (HaveAudited()) {
                throw new UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
            }
            try {
                base.UnAudit(arg);
            } catch (Exception) {
                arg.bSuccessed = false;
                return;
            }
            IU8EASServer eas = new EXExamineAndApprove(login);
            if (eas.NeedEAFAudit(GetObjectID(), arg)) {
                eas.UnAudit(GetObjectID(), arg, ADOCnn);
                // Undoing the first approval step returns the voucher to UnAudited. Undoing a
                // later step leaves it CircleAudited, because earlier approvals still stand.
                if (eas.IsFirstAudit) {
                    arg.VarifyState = (int)AuditArgs.AuditState.UnAudited;
                }
                else {
                    arg.VarifyState = (int)AuditArgs.AuditState.CircleAudited;
                }
            }
            else {
                arg.VarifyState = (int)AuditArgs.AuditState.UnAudited;
            }
            arg.Verifier = string.Empty;
            Persist.UnAudit(arg);
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;
        }

        /// <summary>
        /// 批量审核
        /// </summary>
        /// <param name="args">参数列表</param>
        public void BatchAudit(AuditArgs[] args) {
            // Opens the shared ADO connection only if it is closed, but the finally block closes
            // it whenever it is open. The connection is therefore closed after the batch even if
            // the caller had opened it.
            try {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                    CommonFunction.OpenADOCnn(ADOCnn);
                // Per-voucher results are collected in this temporary table and then applied to
                // the database together after the loop.
                string tablename = Persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; i++) {
                    try {
                        if (data != null)
                            data = null;
                        DOAudit(args[i], tablename);
                    } catch (Exception) {

                    }
                }
                // With an empty array the temporary table is created but no audit is applied.
                // Otherwise the whole table is audited under the user name of the first argument.
                if (args.Length > 0) {
                    base.Audit(tablename, false);
                    Persist.BatchAudit(tablename, args[0].UserName);
                }
            } catch (UFBizException bizEx) {
                // Business errors pass through unchanged. ApplicationException is logged as an
                // error and any other exception as fatal, and both are wrapped in the AuditFail
                // resource message.
                throw bizEx;
            }
            catch (ApplicationException ex) {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.AuditFail", ex);
            }
            catch (Exception ex) {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.AuditFail", ex);
            } finally {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    ADOCnn.Close();
            }
        }

        /// <summary>
        /// 批量取消审批
        /// </summary>
        /// <param name="args"></param>
        public void BatchUnAudit(AuditArgs[] args) {
            try {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                    CommonFunction.OpenADOCnn(ADOCnn);
                string tablename = Persist.CreateTemplateTable();
                for (int i = 0; i < args.Length; i++) {
                    try {
                        // Clears the backing field directly, since the data setter ignores null,
                        // so that DoUnAudit reloads the voucher for args[i].ID instead of checking
                        // the previous one.
                        if (data != null)
                            _data = null;
                        DoUnAudit(args[i], tablename);
                    } catch (UFBizException) {

                    }
                }
                // After the per-voucher rows are written, the persist layer marks which ones may
                // be unaudited. QueryUnAudit returns their ids as string keys, so an item whose id
                // is missing is reported as failed and skips the approval rollback.
                Persist.CanUnAudit(tablename, false);
                Hashtable ht = Persist.QueryUnAudit(tablename);
                for (int i = 0; i < args.Length; i++) {
                    if (ht.Contains(args[i].ID.ToString())) {
                        this.EASUnAudit(Persist, args[i], tablename);
                    }
                    else {
                        args[i].bSuccessed = false;
                    }
                }
                // Unlike BatchAudit, this runs even for an empty array.
                base.UnAudit(tablename, false);
                Persist.BatchUnAudit(tablename);
            } catch (UFBizException bizEx) {
                throw bizEx;
            }
            catch (ApplicationException ex) {
                WriteErrorLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.UnAuditFail", ex);
            }
            catch (Exception ex) {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.UnAuditFail", ex);
            } finally {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                    ADOCnn.Close();
            }
        }
        #endregion

        #region Detail
        /// <summary>
        /// 增行
        /// </summary>
        protected override int BeforeAddDetail()
        {
            // Stamps the header's dtime and appends a blank detail row with autoid 0, version 1
            // and a new guid. It returns the new row's zero-based index; for example, with 3
            // existing rows it returns 3. Only ApplicationException is wrapped, and other
            // exceptions propagate as they are.
            int lastIndex;
            try
            {
                UnInvoiceHeader header = UnInvoice.unInvoiceHeader;
                header.dtime = DateTime.Now;

                UnInvoiceDetailItem item = UnInvoice.unInvoiceDetail.NewUnInvoiceDetailItem();
                item.autoid = 0;
                item.iversion = 1;
                item.guids = Guid.NewGuid().ToString();
                UnInvoice.unInvoiceDetail.AddUnInvoiceDetailItem(item);
                lastIndex = UnInvoice.unInvoiceDetail.Count-1;
            }
            catch (ApplicationException aex)
            {
                WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.AddDetailFail", aex);
            }
            return lastIndex ;
        }
        /// <summary>
        /// 删行
        /// </summary>
        /// <param name="row">从零树</param>
        public void RemoveDetail(int row)
        {
            // Deletes the detail row at a zero-based index and stamps the header's dtime, like
            // BeforeAddDetail.
            try
            {
             UnInvoice.unInvoiceDetail.DeleteUnInvoiceDetailItem(row);
             UnInvoice.unInvoiceHeader.dtime=DateTime.Now;
            }
            catch (ApplicationException aex)
            {
                WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoiceDetail.RomoveDetailFail", aex);
            }
        }
        #endregion

        #region Create
        public UFDataSet Create()
        {
            try
            {
             // Loading id -1 gives the empty template that the defaults below are written into.
             data = Persist.GetData(-1);
            #region 单头
             UnInvoiceHeader header = UnInvoice.unInvoiceHeader;
             header.id=0;
             header.guid=Guid.NewGuid().ToString();
             header.iversion=1;
             // The document date comes from the operator's date string in the login, parsed with
             // the current culture, not from the system clock.
             header.ddate = DateTime.Parse(login.UserInfo.operDate);
             header.cmaker = UserName;
             header.cvouchtype="EX27";
             // New vouchers start unaudited, with the same voucher type code that GetObjectID
             // returns.
             header.iverifystate = (int)AuditArgs.AuditState.UnAudited;
            //设置币种默认值
             IHaveDefault defaultItem = new ForeignCurrencyBO(login);
             ForeignCurrencyItem defaultCurrency = defaultItem.GetDefault() as ForeignCurrencyItem;
             // Currency fields and the exchange rate are filled only when a default currency
             // exists. The rate is looked up for that currency's name on the document date.
             if (defaultCurrency != null)
              {
                    header.cexch_code = defaultCurrency.Code;
                    header.cexch_name = defaultCurrency.Name;
                    header.idec = defaultCurrency.idec;
                    header.bcal = defaultCurrency.bcal;
                    ExchBO exchBO = new ExchBO(login);
                    ExchItem exchItem = exchBO.GetDefault(header.cexch_name, header.ddate) as ExchItem;
                    header.fexchrate = exchItem.Rate;
             }
             #endregion
             LogInfo.Log("币种...");
            //统计币种
            header.cstatexch_name = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption.OptionRepManager.Option(login.Context).StatExchName;
            // The statistics currency code is filled only when the system options name a
            // statistics currency and an archive entry is found for it; otherwise the code keeps
            // its template value.
            if (header.cstatexch_name != string.Empty)
            {
                defaultCurrency = defaultItem.GetArchive(header.cstatexch_name) as ForeignCurrencyItem;
                if (defaultCurrency != null)
                {
                    header.cstatexch_code = defaultCurrency.Code;
                }
            }
            header.iflowstate=0;
            header.ireturncount=0;
            LogInfo.Log("统计币种...");
            }
            catch (UFBizException bizEx)
            {
                throw bizEx;
            }
            catch (ApplicationException aex)
            {
                WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.CreateFail", aex);
            }
            catch (Exception ex)
            {
                WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.CreateFail", ex);
            }
        return data;
        }
        #endregion

        #region Modify
        /// <summary>
        /// 修改
        /// </summary>
        public void Modify()
        {
            // The checks run in a fixed order: an accounted voucher, a failed data-permission
            // check for modify, and an audited voucher each throw before anything changes. Only
            // the modifier and modify date are then stamped, and the change reaches the database
            // only through a later Save.
            try {
                if (HaveAudited())
                    throw new UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
                #region 权限过滤
                if (!DataAuthManager.ApplyDataAuth(login, data, "EX27", UFBizOperationTypeEnum.Modify))
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                  "SelsaRo.U8.EX.UnInvoice.CannotEdit");
                if (UnInvoice.unInvoiceHeader.iverifystate == (int)AuditArgs.AuditState.Audited)
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.UnInvoice.CannotEditForAudit");
                #endregion
                _data.unInvoiceHeader.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
                _data.unInvoiceHeader.cmodifier = this.UserName;
            }
            catch (UFBizException bizEx)
            {
                // Only UFBizException is caught and rethrown; other exceptions leave the method
                // unwrapped.
                throw bizEx;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// 保存
        /// </summary>
        public override void Save()
        {
            // Delegates to the Save overload that takes an error collector, passing a new empty
            // UFBizException.
            Save(new UFBizException());
        }

        /// <summary>
        /// Same as Save(), but also passes the attachment data on to be stored after the voucher is
        /// written.
        /// </summary>
        public override void Save(string accessory) {
            Save( new UFBizException(), accessory );
        }
        public override void Save( UFBizException errState, string accessory ) {
            // The timestamp check runs before the try block, so any exception from it reaches the
            // caller without being wrapped or logged.
            Persist.CheckVoucherUfts(ID, ufts);
            try {
                header.iswfcontrolled = IsWfControlled();
                UFBizException ufe = new UFBizException();
                IElapsedTime et = ElapsedTime.Start("uninvoice check BO");
                // Every validation error is collected into ufe and thrown together, so the user
                // sees all problems at once, and nothing is written if any check fails.
                SaveCheck(ufe);
                et.End();
                if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                    throw ufe;
                // Steps from here run in order: lock the source vouchers of the detail rows,
                // recalculate commission, process the inner data, call base.Save, persist, and
                // only then save marks, the receipt code, attachments and the workflow record.
                innerbo.LockSourceVoucher( data.Tables["UnInvoiceDetail"] );

                UFDataSet cloneset = _data; 
				ReCaculateGerneralComRate(); 
                innerbo.procedureInnerData(GetObjectID(), Operation.UnInvoiceSave, header, detail);
                base.Save();
                et.Start("uninvoicepersist(bo)");
                // The persist call takes the dataset by reference. The attachment step below reads
                // the header id from the header table after this call, so a new voucher's id must
                // be there by then.
                Persist.Persist(ref cloneset);
                et.End();
                // Runs after the voucher is persisted and before the inner data and marks are
                // saved.
                this.SetPhaseExecution();
                innerbo.SaveInnerData(header, detail);

                SaveMark(ufe);
                string cnstr = login.UserInfo.ConnString;
                // Stores the voucher code for the "ex_invoice" table keyed by "id". A false result
                // stops the save with a numbering error.
                bool bSuccess = SaveReceiptCode(cnstr, VouchTypeCode.VouchType_UnInvoice, 
                    data.Tables["UnInvoiceHeader"], "ex_invoice", "id");
                if (!bSuccess)
                    throw new UFBizException(Resource.SELSARO_U8_EX_BILLCODE_SAVE_NUMBER_FAIL);
                bSuccess = SaveAccessory(accessory, 
                    data.Tables["UnInvoiceHeader"].Rows[0]["id"].ToString());
                if (!bSuccess)
                    throw new UFBizException(Resource.CommonErrorResource, Resource.SELSARO_U8_EX_COMMON_SAVE_ACCESSORY_FAIL);

                IU8EASServer eas = new EXExamineAndApprove(login);
                // The workflow record is saved last, after every other step has succeeded.
                eas.Save(GetObjectID(), UnInvoice);
            }
            catch (UFBizException bizEx) {
                throw bizEx;
            }
            catch (ApplicationException aex) {
                WriteErrorLog(aex);
                throw new UFBizException(Resource.CommonErrorResource,
                    Resource.SELSARO_U8_EX_COMMON_SAVE_FAIL, aex);
            }
            catch (Exception ex) {
                WriteFatalLog(ex);
                throw new UFBizException(Resource.CommonErrorResource,
                    Resource.SELSARO_U8_EX_COMMON_SAVE_FAIL, ex);
            }
        }



        /// <summary>
        /// Collects errors and never throws them itself; Save decides whether to throw. Null checks
        /// always run. Validity checks run only when there is at least one detail row, and
        /// otherwise a DetailNotNull error is added.
        /// </summary>
        void SaveCheck(UFBizException ufe)
        {
            try
            {
                this.NullCheck();
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
            }

            try
            {
                if (UnInvoice.unInvoiceDetail.Count > 0)
                    this.ValidCheck();
                else
                    ufe.AddInnerUFBizException(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.UnInvoice.DetailNotNull"));
                try
                {
                    // Only a new voucher, whose header row is Added, is checked for referencing a
                    // single "EX25" source voucher. An ApplicationException from that check
                    // becomes the OneReferSource business error.
                    if (UnInvoice.unInvoiceHeader.Rows[0].RowState == UFDataRowState.Added)
                        innerbo.ControlOneSourceRefer("EX25", GetObjectID(), UnInvoice.unInvoiceDetail);
                }catch(ApplicationException)
                {
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.UnInvoice.OneReferSource");
                }
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
            }
        }

        /// <summary>
        /// 重计算全局包含税单价
        /// </summary>
        protected void ReCaculateGerneralComRate()
        {
            // Recalculates the commission rate from the header, the details and the login context.
            // Save calls it before persisting, so the recalculated values are the ones written.
            Commission com = new Commission(UnInvoice.unInvoiceHeader, UnInvoice.unInvoiceDetail, login.Context);
            com.CalculateGeneralComrate();
        }

        /// <summary>
        /// 获取一行的数量不为空的字段集合
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected override System.Collections.ArrayList GetDetailNotNullFields(UFDataRowView row) {
            // Required fields for one detail row. If binvtype or bservice is "True", the row is
            // pure cost, so the four money fields are required instead of quantity. For example, a
            // service row with an empty fquantity passes as long as ftaxmoney, fnattaxmoney,
            // fmoney and fnatmoney are filled.
            ArrayList als = new ArrayList(20);
            als.Add("irowno");
            als.Add("cordercode");
            als.Add("cinvcode");
            als.Add("cinvname");
            als.Add("ccomunitname");
            //纯费用性质项目不检查数量不为空
            if (row["binvtype"].ToString() == "True" || row["bservice"].ToString() == "True")
            {
                als.Add("ftaxmoney");
                als.Add("fnattaxmoney");
                als.Add("fmoney");
                als.Add("fnatmoney");
            }
            else
            {
                als.Add("fquantity");
            }

            return als;
        }
        /// <summary>
        /// Checks the header against GetHeaderNotNullFields and then all details. Both checks run
        /// even if the first fails, and their errors are thrown together as one exception.
        /// </summary>
        protected void NullCheck()
        {
            UFBizException ufe = new UFBizException();
            //基础信息检查
            CommonBO bo = new CommonBO();
            try
            {
                bo.NullCheck(header, GetHeaderNotNullFields());
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
            }
            //明细信息检查
            try
            {
                this.DetailNullCheck(detail);
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
            }

            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw ufe;
        }
        public void ValidCheck()
        {
            UFBizException ufe=new UFBizException();
            // A document date before the start of the period is reported, but the remaining checks
            // still run.
            if (DateTime.Compare(header.ddate, DateTime.Parse(Persist.GetPeriodStartDate())) < 0)
            {
                ufe.AddInnerUFBizException(new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                    "SelsaRo.U8.EX.Common.GetStartDate"));
            }
            #region 时间段校验
            IPeriodValidate bo ;
            DateTime checkDate = this.header.ddate;
            ArciveCheckResult iRes;
            bo = new CustomerBO(login);
            iRes = bo.InPeriodValidity(new ArchivePeriodCheckItem(header.ccuscode, checkDate));
            //检查客户
            if (iRes == ArciveCheckResult.UnExist)
            {
                ufe.AddInnerUFBizException(new UFBizException("", "",
                    "SelsaRo.U8.EX.CommonArchives.NoExist",
                    header.TableName,
                    "ccuscode"));
            }
            if (iRes == ArciveCheckResult.InvalidDate)
            {
                ufe.AddInnerUFBizException(new UFBizException("", "",
                     "SelsaRo.U8.EX.CommonArchives.Invalid",
                    header.TableName,
                    "ccuscode"));
            }

            if (header.cdepcode != UFNull.StringEmptyValue) {
                bo = new DepartmentBO(login);
                iRes = bo.InPeriodValidity(new ArchivePeriodCheckItem(header.cdepcode, checkDate));
                if (iRes == ArciveCheckResult.UnExist) {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                        "SelsaRo.U8.EX.CommonArchives.NoExist",
                        header.TableName,
                        "cdepcode"));
                }
                else if (iRes == ArciveCheckResult.InvalidDate) {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                         "SelsaRo.U8.EX.CommonArchives.Invalid",
                        header.TableName,
                        "cdepcode"));
                }
            }

            // For the person, only a missing archive entry is reported; a person outside the
            // validity period is not.
            if (header.cpersoncode != UFNull.StringEmptyValue) {
                bo = new PersonBO(login);
                iRes = bo.InPeriodValidity(new ArchivePeriodCheckItem(header.cpersoncode, checkDate));
                if (iRes == ArciveCheckResult.UnExist) {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                        "SelsaRo.U8.EX.CommonArchives.NoExist",
                        header.TableName,
                        "cpersoncode"));
                }
            }

            #endregion

            //存货的检查
            this.InventoryValidCheck(ufe);
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                throw ufe;
        }
        private void InventoryValidCheck(UFBizException ufe)
        {
            //检查货品
            InventoryBO invValidate = new InventoryBO(login);
            ArchiveItemCollection item = GetInventoryItemsCollection();

            InventoryPeriodValidCheck(ufe, item, invValidate);
            
        }
        private void InventoryPeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems, InventoryBO inventoryValidate)
        {
            // InPeriodValidity sets CheckResult on each item in the collection, and the loop reads
            // those results back, reporting them with each item's row number.
            inventoryValidate.InPeriodValidity(arcitems);
            
            foreach (ArchivePeriodCheckItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist.Detail",
                        detail.TableName,
                        "cinvcode",
                        item.rowno));
                }
                else if (item.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid.Detail",
                        detail.TableName,
                        "cinvcode", item.rowno));
                }
            }
        }
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection arcitems = new ArchiveItemCollection();
            // When the header row is Modified, only detail rows that were added or modified are
            // checked. Otherwise, as with a new voucher, every row is checked. Rows with an empty
            // inventory code are always skipped.
            if (header.Rows[0].RowState == UFDataRowState.Modified)
            {
                int row = 1;
                foreach (UnInvoiceDetailItem detailitem in detail)
                {
                    if (detailitem.Row.RowState == UFDataRowState.Added || detailitem.Row.RowState == UFDataRowState.Modified)
                    {
                        if(detailitem.cinvcode != String.Empty) {
                            InventoryItem item = new InventoryItem(detailitem, header.ddate, row);
                            arcitems.Add(item);
                        }
                    }
                    // The row counter advances for every detail row, including skipped ones, so
                    // reported row numbers match the row's position. For example, if row 1 is
                    // unchanged and row 2 is modified, the single item gets row number 2.
                    row++;
                }
            }
            else
            {
                int row = 1;
                foreach (UnInvoiceDetailItem detailitem in detail)
                {
                    if(detailitem.cinvcode != String.Empty) {
                        InventoryItem item = new InventoryItem(detailitem, header.ddate, row);
                        arcitems.Add(item);
                    }
                    row++;
                }
            }
            return arcitems;
        }
        /// <summary>
        /// Returns true as soon as any detail row has a non-empty cbaccounter. Callers treat that
        /// as accounted and refuse to modify, delete or unaudit.
        /// </summary>
        private bool HaveAudited() {
            foreach (DataRow row in detail.InnerTable.Rows) {
                if (row["cbaccounter"] != DBNull.Value && row["cbaccounter"].ToString().Length > 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region Delete
        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
            // The data-permission check is outside the try block, so its exception reaches the
            // caller without being logged.
            if (!DataAuthManager.ApplyDataAuth(login, data, GetObjectID(), UFBizOperationTypeEnum.Delete))
                throw new UFBizException(Resource.CommonErrorResource,
                    Resource.SELSARO_U8_EX_INVOICE_DELETE_FAIL);
            try {
                if (HaveAudited())
                    throw new UFBizException(Resource.SELSARO_U8_EX_INVOICE_ACCOUNTED);
                //验证已审核的单据是否能够删除，如果是已经审核了的就要抛自定义异常，否则可以继续
                if (UnInvoice.unInvoiceHeader.iverifystate == (int)AuditArgs.AuditState.Audited)
                    throw new UFBizException(Resource.CommonErrorResource, 
                        Resource.SELSARO_U8_EX_UNINVOICE_DEL_ERR_FORVERIFIED);
                // The workflow service can veto the delete and supply the message shown to the
                // user.
                IU8EASServer eas = new EXExamineAndApprove(login);
                string msg = string.Empty;
                if (!eas.CanModify(GetObjectID(), UnInvoice, ref msg))
                    throw new UFBizException(Resource.CommonErrorResource, msg);
                // Deletes the stored row first, with the timestamp, and then the workflow record,
                // the marks and base.Delete.
                Persist.Delete(ID, ufts);
                eas.Delete(GetObjectID(), UnInvoice);
                DeleteMark();
                base.Delete();
            }
            catch (UFBizException bizEx) {
                throw bizEx;
            }
            catch (ApplicationException aex) {
                WriteErrorLog(aex);
                throw new UFBizException(Resource.CommonErrorResource,
                    Resource.SELSARO_U8_EX_INVOICE_DELETE_FAIL, aex);
            }
            catch (Exception ex) {
                WriteFatalLog(ex);
                throw new UFBizException(Resource.CommonErrorResource,
                    Resource.SELSARO_U8_EX_INVOICE_DELETE_FAIL, ex);
            }
        }
        #endregion

        #region Get ObjectID
        /// <summary>
        /// 新版权限获取单据ID值
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // Voucher type code used for permissions, workflow, marks and new vouchers'
            // cvouchtype.
            return "EX27";
        }
        #endregion
        
        protected ArrayList GetHeaderNotNullFields()
        {
            // Header fields that must be filled. When bcredit is 1, the four credit-term fields
            // are also required.
            ArrayList als = new ArrayList();
            als.Add("cgeneralordercode");
            als.Add("cunconsignmentcode");
            als.Add("ccode");
            als.Add("ddate");
            als.Add("cdepname");
            als.Add("ctmname");
            als.Add("cbustype");
            als.Add("cstname");
            als.Add("ccusname");
            als.Add("cincotermcode");
            als.Add("cscname");
            als.Add("cbatchshipping");
            als.Add("ctransport");
            als.Add("fsummoney");
            als.Add("fnatsummoney");
            als.Add("cmaker");            

            //信用条件
            if (this.UnInvoice.unInvoiceHeader.bcredit == 1)
            {
                als.Add("cgatheringplan");
                als.Add("dcreditstart");
                als.Add("icreditdays");
                als.Add("dgatheringdate");
            }
            return als; 
        }

        #region Refer
        /// <summary>
        /// 设置一来源单据
        /// </summary>
        /// <param name="SourceObjectID"></param>
        /// <param name="sourceId"></param>
        protected override void AfterRefer(string SourceObjectID, int sourceId)
        {
            try
            {
                // A fresh MarkBO is built from the current mark tables and then filled with the
                // marks copied from the source voucher.
                this.markBO = GetNewMarkBO();
                markBO.CopyMark(SourceObjectID, sourceId);
            }
            catch (UFBizException bizEx)
            {
                throw bizEx;
            }
            catch (ApplicationException aex)
            {
                this.WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.UnInvoice.CopyMarkFail", aex);
            }
            catch (Exception ex)
            {
                this.WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.UnInvoice.CopyMarkFail", ex);
            }
            finally
            {
                // Runs even if copying fails, so the mark tables taken out by GetNewMarkBO are
                // always put back into the voucher.
                this.SetMarkIntoUnInvoice();
            }
        }
        #endregion

        #region Save mark
        void SaveMark(UFBizException ufe)
        {
            try
            {
                // Mark errors are added to the caller's collector instead of being thrown here.
                // The finally block puts the mark tables back into the voucher in every case.
                PersistMark();
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
            }
            finally
            {
                this.SetMarkIntoUnInvoice();
            }
        }
        /// <summary>
        /// 删除票面和侧唛
        /// </summary>
        void DeleteMark()
        {
            try
            {
                // Reuses the current MarkBO if one exists, so that the tables it already holds are
                // the ones deleted.
                if (markBO == null)
                    markBO = GetNewMarkBO();
                markBO.Delete();
            }
            catch (UFBizException)
            {
                throw;
            }
            finally
            {
                SetMarkIntoUnInvoice();
            }
        }
        #endregion

        #region Mark Members
        /// <summary>
        /// 设置票面
        /// </summary>
        /// <param name="faceMark"></param>
        public void SetFaceMark(FaceMark faceMark)
        {
            // Replaces any FaceMark table already present, so the dataset keeps at most one.
            if (UnInvoice.Tables.Contains("FaceMark"))
                UnInvoice.Tables.Remove("FaceMark");
            UnInvoice.Tables.Add(faceMark);
        }
        /// <summary>
        /// 获取票面数据
        /// </summary>
        /// <returns></returns>
        public FaceMark GetDetachedFaceMark()
        {
            // The assertion is active only in debug builds. The table is removed from the voucher,
            // so the caller must return it with SetFaceMark.
            Debug.Assert(UnInvoice.Tables.Contains("FaceMark"), "The UnInvoice does not contains a facemark!!");
            FaceMark mark = UnInvoice.FaceMark;
            UnInvoice.Tables.Remove("FaceMark");
            return mark;
        }
        /// <summary>
        /// 设置侧唛
        /// </summary>
        /// <param name="sideMark"></param>
        public void SetSideMark(SideMark sideMark)
        {
            // Replaces any SideMark table already present, so the dataset keeps at most one.
            if (UnInvoice.Tables.Contains("SideMark"))
                UnInvoice.Tables.Remove("SideMark");
            UnInvoice.Tables.Add(sideMark);
        }
        /// <summary>
        /// 获取侧唛数据
        /// </summary>
        /// <returns></returns>
        public SideMark GetDetachedSideMark()
        {
            // Same as GetDetachedFaceMark, for the side mark table.
            Debug.Assert(UnInvoice.Tables.Contains("SideMark"), "The UnInvoice does not contains a SideMark!!");            
            SideMark mark = UnInvoice.SideMark;
            UnInvoice.Tables.Remove("SideMark");
            return mark;
        }

        /// <summary>
        /// 添加一行票面明细
        /// </summary>
        /// <returns>索引：从0开始</returns>
        public int AddFaceMarkDetail()
        {
            try
            {
                // GetNewMarkBO takes the mark tables out of the voucher. The finally block puts
                // them back after the row is added, even though the return value has already been
                // computed.
                this.markBO = GetNewMarkBO();
                return markBO.AddFaceMarkDetail();
            }
            catch (UFBizException bizEx)
            {
                throw bizEx;
            }
            catch (ApplicationException aex)
            {
                this.WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.FaceMark.AddDetailFail", aex);
            }
            catch (Exception ex)
            {
                this.WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.FaceMark.AddDetailFail", ex);
            }
            finally
            {
                this.SetMarkIntoUnInvoice();
            }
        }

        /// <summary>
        /// 添加一行侧唛明细
        /// </summary>
        /// <returns>索引：从0开始</returns>
        public int AddSideMarkDetail()
        {
            try
            {
                // Same pattern as AddFaceMarkDetail, applied to the side mark table.
                this.markBO = GetNewMarkBO();
                return markBO.AddSideMarkDetail();
            }
            catch (UFBizException bizEx)
            {
                throw bizEx;
            }
            catch (ApplicationException aex)
            {
                this.WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.SideMark.AddDetailFail", aex);
            }
            catch (Exception ex)
            {
                this.WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.SideMark.AddDetailFail", ex);
            }
            finally
            {
                this.SetMarkIntoUnInvoice();
            }
        }

        /// <summary>
        /// 删除一行票面明细
        /// </summary>
        /// <param name="index">索引：从0开始</param>
        public void RemoveFaceMarkDetail(int index)
        {
            try
            {
                // Takes the mark tables out into a new MarkBO, removes the row at the zero-based
                // index, and puts the tables back in the finally block.
                this.markBO = GetNewMarkBO();
                markBO.RemoveFaceMarkDetail(index);
            }
            catch (UFBizException bizEx)
            {
                throw bizEx;
            }
            catch (ApplicationException aex)
            {
                this.WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", aex);
            }
            catch (Exception ex)
            {
                this.WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.FaceMark.RemoveDetailFail", ex);
            }
            finally
            {
                this.SetMarkIntoUnInvoice();
            }
        }

        /// <summary>
        /// 删除一行侧唛明细
        /// </summary>
        /// <param name="index">索引：从0开始</param>
        public void RemoveSideMarkDetail(int index)
        {
            try
            {
                // Same pattern as RemoveFaceMarkDetail, applied to the side mark table.
                this.markBO = GetNewMarkBO();
                markBO.RemoveSideMarkDetail(index);
            }
            catch (UFBizException bizEx)
            {
                throw bizEx;
            }
            catch (ApplicationException aex)
            {
                this.WriteErrorLog(aex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.SideMark.RemoveDetailFail", aex);
            }
            catch (Exception ex)
            {
                this.WriteFatalLog(ex);
                throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "",
                   "SelsaRo.U8.EX.SideMark.RemoveDetailFail", ex);
            }
            finally
            {
                this.SetMarkIntoUnInvoice();
            }
        }
        #endregion

        #region Mark tools
        /// <summary>
        /// 持久化票面和侧唛信息
        /// </summary>
        void PersistMark()
        {
            // Replaces markBO with one built from the current mark tables and saves it. SaveMark
            // then puts the tables back into the voucher.
            markBO = GetNewMarkBO();
            markBO.Save();
        }

        /// <summary>
        /// 获取一个MarkBO实例
        /// </summary>
        /// <returns></returns>
        protected MarkBO GetNewMarkBO()
        {
            // Builds a MarkBO for this voucher's id and object type. Calling it removes both mark
            // tables from the voucher, so every caller must later call SetMarkIntoUnInvoice.
            MarkBO markBO = new MarkBO(login);
            markBO.marks = GetMarkFromInvoice();
            markBO.ID = ID;
            markBO.VouchObjectID = GetObjectID();
            return markBO;
        }

        /// <summary>
        /// 取回mark业务
        /// </summary>
        /// <returns></returns>
        protected Mark GetMarkFromInvoice()
        {
            // Both tables are removed from the voucher before their inner tables are placed in a
            // new DataSet, which is wrapped in a Mark.
            FaceMark faceMark = GetDetachedFaceMark();
            SideMark sideMark = GetDetachedSideMark();
            DataSet ds = new DataSet();
            ds.Tables.Add(faceMark.InnerTable);
            ds.Tables.Add(sideMark.InnerTable);
            return new Mark(ds);
        }

        /// <summary>
        /// 设置票面和侧唛数据并且清除本身的DataSet中的表
        /// </summary>
        private void SetMarkIntoUnInvoice()
        {
            // If no MarkBO exists yet, building one first takes the tables out of the voucher.
            // They are then taken back from markBO and attached, replacing any present.
            if (markBO == null)
                markBO = GetNewMarkBO();
            this.SetFaceMark(markBO.GetDetachedFaceMark());
            this.SetSideMark(markBO.GetDetachedSideMark());
        }
        #endregion
    }
}
