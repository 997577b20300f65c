/*
 * Loads, edits, saves, deletes and approves one invoice voucher whose object ID is "EX26", and
 * keeps its face and side mark tables in step with it. The invoice dataset sits in _data and is
 * read through Invoice, header and detail. Persist does the database reads and writes. The
 * EXExamineAndApprove service decides whether an approval is an intermediate step (state 1) or the
 * final one (state 2). A final approval builds a follow-up voucher through InvoiceToFare, and
 * unauditing removes that voucher again. Each mark operation takes the "FaceMark" and "SideMark"
 * tables out of the invoice into a MarkBO and puts them back afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;

using AD = SelsaRo.U8.EX.Framework.ExceptionProNet;
using DC = SelsaRo.U8.EX.Framework.DataModel;
using PD = SelsaRo.U8.EX.Server.Persist;
using EAS = SelsaRo.U8.EX.Server.EAS;
using RULE = SelsaRo.U8.EX.Framework.Rule;
using CA = SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using DataModels = SelsaRo.U8.EX.Framework.DataModel;
using EArgs = SelsaRo.U8.EX.Common.Args;
using Mv = SelsaRo.U8.EX.Server.BusinessObject.MakeVouch;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Server.DACAdapter;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Holds one invoice at a time. Nearly every member reads it through Invoice, so a caller must
    /// first load it with GetData, Create or the data setter. Until then Invoice is null, and
    /// reading header or detail throws a NullReferenceException.
    /// </summary>
    public class InvoiceBO : VoucherBOBase, IAuditableBO, IVoucherBO, IVoucherReferBO, IBO, IMarkableBO
    {
        public InvoiceBO(LoginService login)
            : base(login)
        {
        }

        /// <summary>
        /// Name of the query that GetHeaderNotNullFields runs through PersistHelper.QueryForScalar
        /// with the customer code. A result of exactly 1 makes the gathering plan field required.
        /// </summary>
        private const string GetBCreditDate = "SelsaRo.U8.EX.Customer.GetBCreditDate";

        /// <summary>
        /// Save uses these names to look up tables in data.Tables: the header table for the receipt
        /// code and the attachment id, the detail table for the source lock.
        /// </summary>
        protected override string HeaderTableName
        {
            get { return "InvoiceHeader"; }
        }
        protected override string DetailTableName
        {
            get { return "InvoiceDetail"; }
        }

        /// <summary>
        /// MarkBO from the last mark operation. SetMarkIntoInvoice reads it, or builds a new one
        /// when it is null. Every mark method replaces it with a fresh one from GetNewMarkBO.
        /// </summary>
        private MarkBO _markBO;
        protected MarkBO markBO
        {
            get { return _markBO; }
            set { _markBO = value; }
        }

        /// <summary>
        /// Typed cache of the loaded invoice. The getter falls back to data, but data's getter
        /// returns this same field, so the fallback gives null when nothing is loaded. The setter
        /// ignores null, so BatchAudit clears the field directly in order to force a reload.
        /// </summary>
        private DC.Invoice _data;
        public DC.Invoice Invoice
        {
            get
            {
                if (_data == null)
                {
                    _data = data as DC.Invoice;
                }
                return _data;
            }
            set
            {
                if (value != null)
                {
                    _data = value;
                }
            }
        }

        private PD.InvoicePersist _persist;

        /// <summary>
        /// Built on first use with the current login and reused after that, so every persistence
        /// call from this object goes through one PD.InvoicePersist instance.
        /// </summary>
        public PD.InvoicePersist Persist
        {
            get
            {
                if (_persist == null)
                {
                    _persist = new PD.InvoicePersist(login);
                }
                return _persist;
            }
        }

        /// <summary>
        /// 表头
        /// </summary>
        public DC.InvoiceHeader header
        {
            // Throws a NullReferenceException when no invoice is loaded, because Invoice is then
            // null. The same holds for detail, ID and ufts.
            get
            {
                return Invoice.invoiceHeader;
            }
        }

        /// <summary>
        /// 表体
        /// </summary>
        public DC.InvoiceDetail detail
        {
            get
            {
                return Invoice.invoiceDetail;
            }
        }

        /// <summary>
        /// Delete passes ID and ufts together to Persist.Delete. GetNewMarkBO uses ID to tie the
        /// marks to this invoice.
        /// </summary>
        protected int ID
        {
            get
            {
                return Invoice.invoiceHeader.id;
            }
        }

        protected string ufts
        {
            get
            {
                return Invoice.invoiceHeader.ufts;
            }
        }

        #region IVoucherBO 成员

        /// <summary>
        /// Batch approval step for one invoice. The state is read before the approval service runs.
        /// The record write, the expense voucher and bSuccessed follow only when that service
        /// approved it.
        /// </summary>
        public void DOAudit(EArgs.AuditArgs arg, string tablename)
        {
            // The incoming state is copied before anything else and passed to Persist.Audit
            // separately from arg. Later steps do not overwrite it, but Persist receives the value
            // the caller set.
            int Varify = arg.VarifyState;

            // Runs before EASAudit, so the approval service already sees the updated ufts. The
            // branch below reads arg.EasAuditResult after that call.
            Persist.UpdateVoucherUfts(arg);
            EASAudit(arg);
            arg.Verifier = UserName;
            TrimAuditArgForWFVerifyerName(arg); //格式化一下
            // Any result other than Pass leaves bSuccessed untouched and writes nothing.
            // BatchAudit skips NoPass entries before they ever get here.
            if (arg.EasAuditResult == EArgs.EasAuditResultEnum.Pass)
            {
                Persist.Audit(tablename, arg, Varify);

                // BatchAudit clears _data before each call, so this loads the invoice named by
                // arg.ID rather than reusing the previous one.
                if (data == null)
                {
                    data = Persist.GetData(arg.ID);
                }

                Mv.InvoiceToFare mfBO = new Mv.InvoiceToFare(login);
                mfBO.MakeVouch(data, arg);
                arg.bSuccessed = true;
            }
        }

        /// <summary>
        /// Chooses the target state and delegates to the private DOAudit. After that it always
        /// reloads ufts and the audit fields into arg, so the caller gets the stored values even
        /// for an intermediate step.
        /// </summary>
        public override void Audit(EArgs.AuditArgs arg)
        {
            //如果定义了审核顺序需要进行判断
           EAS.IU8EASServer easService=new EAS.EXExamineAndApprove(login);
            // When an approval flow is defined for EX26, the service records this step and reports
            // whether it was the last. When no flow is defined, the invoice goes straight to fully
            // audited (state 2).
            if (easService.NeedEAFAudit(GetObjectID(), arg))
            {
                easService.Audit(GetObjectID(), arg, ADOCnn);
                //如果是最后一次审核
                if (easService.IsLastAudit)
                {
                    // Only the last approval step reaches state 2. That is the state that builds
                    // the follow-up voucher and calls base.Audit. State 1 only records the step.
                    arg.VarifyState = 2;
                    DOAudit(arg);
                }
                else
                {
                    arg.VarifyState = 1;
                    DOAudit(arg);
                }
            }
            else
            {
                arg.VarifyState = 2;
                DOAudit(arg);
            }
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            QueryAuditInfo(GetObjectID(), arg.ID, ref arg);
        }

        /// <summary>
        /// Handles only states 1 and 2; any other value does nothing and leaves bSuccessed
        /// unchanged. State 1 clears the verifier and stores an intermediate approval. State 2
        /// stores the verifier and then generates the follow-up voucher.
        /// </summary>
        private void DOAudit(EArgs.AuditArgs arg)
        {
            if (arg.VarifyState == 1)
            {
                arg.Verifier = string.Empty;
                arg.bSuccessed = true;
                Persist.Audit(arg);
            }else if (arg.VarifyState == 2)
            {
                // The follow-up voucher needs the full invoice dataset, so it is loaded here when
                // the caller did not load it.
                if (data == null)
                {
                    data = Persist.GetData(arg.ID);
                }
                arg.Verifier=UserName;
                TrimAuditArgForWFVerifyerName(arg); //格式化一下
                Persist.Audit(arg);

                // Persist.Audit changes the stored ufts. The new value is copied into the first
                // row of the first table, so MakeVouch works with the current value rather than
                // the one read before the audit.
                arg.ufts = QueryUfts(GetObjectID(), arg.ID);
                data.Tables[0].Rows[0]["ufts"] = arg.ufts;

                Mv.InvoiceToFare mfBO = new SelsaRo.U8.EX.Server.BusinessObject.MakeVouch.InvoiceToFare(login);
                mfBO.MakeVouch(data, arg);
                arg.bSuccessed = true;
                // Base-class audit processing runs only after the record and the follow-up voucher
                // have both been written.
                base.Audit ( arg);
            }
        }

        /// <summary>
        /// Batch variant used by BatchUnAudit. It always reloads the invoice, so a previously
        /// loaded one is never checked. It throws when any detail row has an accounter, and that
        /// aborts the whole batch.
        /// </summary>
        private void DoUnAudit(EArgs.AuditArgs arg, string tablename)
        {
            data = Persist.GetData(arg.ID);
            if (HaveAudited())
            {
                throw new AD.UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
            }

            int Varify = arg.VarifyState;
            // The state taken from arg is passed unchanged. BatchUnAudit later decides per
            // invoice, through QueryUnAudit, whether the unaudit stands.
            Persist.UnAudit(tablename, arg, Varify);
            Mv.InvoiceToFare mfBO = new SelsaRo.U8.EX.Server.BusinessObject.MakeVouch.InvoiceToFare(login);
            mfBO.UnMakeVouch(data, arg);
            arg.bSuccessed = true;
        }
        /// <summary>
        /// Any exception in the first block, including the accounted check, is swallowed. The
        /// method then returns with bSuccessed false and leaves the verify state untouched.
        /// </summary>
        public override void UnAudit(EArgs.AuditArgs arg)
        {
            try
            {
                if (data == null)
                {
                    GetData(arg.ID);
                }

                if (HaveAudited())
                {
                    throw new AD.UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
                }
                // The follow-up voucher is removed and base.UnAudit runs before the approval
                // service is asked which state the invoice falls back to.
                Mv.InvoiceToFare mfBO = new Mv.InvoiceToFare(login);
                mfBO.UnMakeVouch(data, arg);
                base.UnAudit(arg);
            }
            catch (Exception)
            {
                arg.bSuccessed = false;
                return;
            }

            EAS.IU8EASServer easService = new EAS.EXExamineAndApprove ( login);
            // With an approval flow, undoing the first step returns the invoice to state 0, the
            // same value Create gives a new invoice. Undoing a later step leaves it at state 1.
            // Without a flow it always returns to 0.
            if (easService.NeedEAFAudit(GetObjectID(), arg))
            {
                easService.UnAudit(GetObjectID(), arg, ADOCnn);
                if (easService.IsFirstAudit)
                {
                    arg.VarifyState = 0;
                }
                else
                {
                    arg.VarifyState = 1;
                }
            }
            else
            {
                arg.VarifyState = 0;
            }
            arg.Verifier = string.Empty;
            Persist.UnAudit(arg);

            // Reloads ufts after Persist.UnAudit has changed it, so the caller can send the new
            // value with its next edit.
            arg.ufts = QueryUfts(GetObjectID(), arg.ID);
            arg.bSuccessed = true;

        }
        /// <summary>
        /// Opens the shared ADO connection only when it is closed, and the finally block closes it
        /// again. It is therefore closed after the batch even if it was already open before.
        /// Entries marked NoPass are skipped entirely.
        /// </summary>
        public void BatchAudit(EArgs.AuditArgs[] args)
        {
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }

                // Creates a work table whose name every per-invoice step and the closing batch
                // calls share. Each DOAudit writes its invoice into it.
                string tablename = Persist.CreateTemplateTable();

                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].EasAuditResult != EArgs.EasAuditResultEnum.NoPass)
                    {
                        if (data != null)
                        {
                            // Clearing the typed cache makes data return null, so DOAudit loads
                            // this entry's invoice instead of using the previous one.
                            _data = null;
                        }
                        DOAudit(args[i], tablename);
                    }
                }

                // With an empty array nothing is finalised. Otherwise the user name of the first
                // entry is used for the whole batch.
                if (args.Length > 0)
                {
                    base.Audit(tablename, false);
                    Persist.BatchAudit(tablename, args[0].UserName);
                }
            }
            catch (AD.UFBizException ufe)
            {
                // Business errors pass through unchanged. Application errors are logged as errors,
                // and any other exception is logged as fatal. Both of those become an AuditFail
                // exception that wraps the original.
                throw ufe;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.AuditFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.AuditFail, e);
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                {
                    ADOCnn.Close();
                }
            }
        }
        /// <summary>
        /// Runs in two passes. First every invoice is unaudited into the work table, and a single
        /// accounted invoice aborts the batch. Then only the ids that QueryUnAudit returns keep
        /// their result and go through the approval service.
        /// </summary>
        public void BatchUnAudit(EArgs.AuditArgs[] args)
        {
            try
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateClosed)
                {
                    CommonFunction.OpenADOCnn(ADOCnn);
                }

                string tablename = Persist.CreateTemplateTable();
                //单据弃审
                for (int i = 0; i < args.Length; i++)
                {
                    if (data != null)
                    {
                        data = null;
                    }

                    // DoUnAudit reloads the invoice by arg.ID itself, so each entry is checked
                    // against its own stored data.
                    DoUnAudit(args[i], tablename);
                }
                //验证是否可弃审 
                Persist.CanUnAudit(tablename, false);
                // The table's keys are id strings, so each ID is converted with ToString before
                // the lookup.
                Hashtable unAuditTable = Persist.QueryUnAudit(tablename);


                for (int i = 0; i < args.Length; i++)
                {
                    // Example: for IDs 5 and 7 with only "5" in the table, 5 goes through
                    // EASUnAudit, and 7 ends with bSuccessed false even though DoUnAudit had set
                    // it true.
                    if (unAuditTable.Contains(args[i].ID.ToString()))
                    {
                        EASUnAudit(Persist, args[i], tablename);
                    }
                    else
                    {
                        args[i].bSuccessed = false;
                    }
                }
                base.UnAudit(tablename, false);
                Persist.BatchUnAudit(tablename);

            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.UnAuditFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.UnAuditFail, e);
            }
            finally
            {
                if (ADOCnn.State == (int)ADODB.ObjectStateEnum.adStateOpen)
                {
                    ADOCnn.Close();
                }
            }
        }

        #endregion

        #region IVoucherBO Members
        /// <summary>
        /// 删除表体指定行
        /// </summary>
        /// <param name="row">删除行</param>
        public void RemoveDetail(int row)
        {
            // Only an ApplicationException is wrapped as RomoveDetailFail. Any other exception,
            // such as a bad row index raised by the detail collection, propagates unchanged.
            try
            {
                Invoice.invoiceDetail.DeleteInvoiceDetailItem(row);
                // Stamps the header with the current server time so the header row records the
                // detail change.
                Invoice.invoiceHeader.dtime = System.DateTime.Now;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.InvoiceDetail.RomoveDetailFail, e);
            }
        }

        /// <summary>
        /// 添加表体
        /// </summary>
        /// <returns> 返回添加行的序号</returns>
        protected override int BeforeAddDetail()
        {
            // Returns the new row's index. Example: with three rows, the added row is the fourth
            // and the method returns 3.
            int index;
            try
            {
                DC.InvoiceHeader header = Invoice.invoiceHeader;
                header.dtime = DateTime.Now;
                DataModels.InvoiceDetailItem row = Invoice.invoiceDetail.NewInvoiceDetailItem();
                // Each new row starts with autoid 0, version 1 and its own guid. BeforeCopyLine
                // gives copied rows the same autoid and guid treatment.
                row.autoid = 0;
                row.iversion = 1;
                row.guids = Guid.NewGuid().ToString();

                Invoice.invoiceDetail.AddInvoiceDetailItem(row);
                index = Invoice.invoiceDetail.Count - 1;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.AddDetailFail, e);
            }
            return index;
        }

        /// <summary>
        /// The setter casts to DC.Invoice. A value of another type casts to null, and Invoice's
        /// setter ignores null, so the previous invoice stays loaded. Setting null also keeps it.
        /// </summary>
        public override UFDataSet data
        {
            get { return _data; }
            set
            {
                if (value != null)
                {
                    Invoice = value as DC.Invoice;
                }
            }
        }

        /// <summary>
        /// 根据参数获得数据
        /// </summary>
        /// <param name="id" ></param>
        public void GetData(int id)
        {
            data = Persist.GetData(id);
        }

        /// <summary>
        /// 产生一个新的可编辑的数据，包括表头表体
        /// </summary>
        public UFDataSet Create()
        {
        	try
            {
                // Loads with id -1, then overwrites the header fields that identify a new invoice.
                // id 0 and verify state 0 mark it as neither saved nor audited.
                data = Persist.GetData(-1);
                DC.InvoiceHeader header = Invoice.invoiceHeader;
                header.id = 0;
                header.guid = Guid.NewGuid().ToString();
                header.iversion = 1;
                // The document date is the login's operation date, not the server clock.
                // DateTime.Parse throws on a value it cannot read, and the generic catch turns
                // that into CreateFail.
                header.ddate = DateTime.Parse(login.UserInfo.operDate);
                header.cmaker = UserName;
                header.cvouchtype = "EX26";
                header.iverifystate = 0;
                //币种默认汇率
                IHaveDefault defaultCurrency = new CA.ForeignCurrencyBO(login); 
                CA.ForeignCurrencyItem exch = defaultCurrency.GetDefault() as CA.ForeignCurrencyItem;
                // Without a default currency the currency fields and rate stay as loaded. If the
                // rate lookup returns null or a non-ExchItem, reading Rate throws and is reported
                // as CreateFail.
                if (exch != null)
                {
                    header.cexch_code = exch.Code;
                    header.cexch_name = exch.Name;
                    header.idec = exch.idec;
                    header.bcal = exch.bcal;
                    CA.ExchBO exchBO = new CA.ExchBO(login); 
                    CA.ExchItem exchItem =exchBO.GetDefault(header.cexch_name, header.ddate) as CA.ExchItem;
                    header.fexchrate = exchItem.Rate;
                }
                SelsaRo.U8.EX.Common.LogInfo.Log("币种...");
                header.cstatexch_name = OptionRepManager.Option(login.Context).StatExchName;
                //本位币
                if (header.cstatexch_name != string.Empty)
                {
                    exch = defaultCurrency.GetArchive(header.cstatexch_name) as CA.ForeignCurrencyItem;
                    if (exch != null)
                    {
                        header.cstatexch_code = exch.Code;
                    }
                }

                header.iflowstate = 0;
                header.ireturncount = 0;
                SelsaRo.U8.EX.Common.LogInfo.Log("统计币种...");
            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.CreateFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.CreateFail, e);
            }
            return data;
        }
        /// <summary>
        /// Only prepares an edit: it checks and then stamps the modifier and modify date on the
        /// loaded data. Nothing is written until Save. Checks run in this order: accounted detail
        /// rows, data permission for Edit, fully audited state, and finally the approval service.
        /// </summary>
        public void Modify()
        {
            try
            {
                if (HaveAudited())
                {
                    throw new AD.UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
                }

                if (!DataAuthManager.ApplyDataAuth(login, data,
                     GetObjectID(), UFBizOperationTypeEnum.Edit))
                {
                    throw new AD.UFBizException(ResFile.UNIONRESNAME,"",Res.Invoice.CannotEdit);
                }
                if (Invoice.invoiceHeader.iverifystate ==2)
                {
                    throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.CannotEditForAudit);
                }

                EAS.IU8EASServer easService = new EAS.EXExamineAndApprove(login);
                string errMessage = string.Empty;
                // The approval service fills errMessage, and its text is passed on as the
                // exception's message.
                if (!easService.CanModify(GetObjectID(), Invoice, ref errMessage))
                {
                    throw new AD.UFBizException(ResFile.UNIONRESNAME, "", errMessage);
                }
               
                _data.invoiceHeader.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
                _data.invoiceHeader.cmodifier = UserName;
            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
        }

        public override void Save()
        {
            // Both short overloads use the empty error state; the first also passes no accessory
            // argument.
            Save(AD.UFBizException.NullUFBizException);
        }


        public override void Save( string accessory)
        {
            Save(AD.UFBizException.NullUFBizException,accessory);
        }

        /// <summary>
        /// The order matters. Checks come first, then the source lock, commission and inner data,
        /// then the row write, marks, inner data save, receipt code and attachments, and the
        /// approval service last. Any step that throws stops the later ones.
        /// </summary>
        public override void Save(AD.UFBizException errState,string accessory)       
        {
            try
            {
                // Set before the checks and the write, so the stored header carries the current
                // workflow flag.
                header.iswfcontrolled = IsWfControlled();

                //0.数据完整性验证
                AD.UFBizException ufe = new AD.UFBizException();

                LogInfo.Log("SaveTest InvoiceSaveCheck Begin");
                IElapsedTime et = ElapsedTime.Start("InvoiceSaveCheckBO");

                SaveCheck(errState, ufe);

                et.End();
                LogInfo.Log("SaveTest InvoiceSaveCheck End");

                LogInfo.Log("SaveTest Invoice.LockSourceVoucher Begin");
                //锁定：锁定之前这张发票相关的数据不允许操作：如保存之前这份发票相关的销售发货被做成其它发票，反之亦然；
                innerbo.LockSourceVoucher(data.Tables[DetailTableName]);
                LogInfo.Log("SaveTest Invoice.LockSourceVoucher End");
                // Commission is recalculated after the source lock and before procedureInnerData
                // and the write, so the stored rows carry the new rates.
                ReCaculateGerneralComRate();
                LogInfo.Log("SaveTest Invoice.procedureInnerData Begin");
                //2.内置数据整理
                innerbo.procedureInnerData(GetObjectID(), Operation.InvoiceSave, header, detail);

                LogInfo.Log("SaveTest Invoice.procedureInnerData Begin");
                base.Save();
                //3.持久化处理
                UFDataSet Ds = _data;


                LogInfo.Log("SaveTest Invoice.Persist Begin");
                et.Start("InvoicePersistBO");
                // The dataset is passed by ref. Phase execution is set only after this write
                // succeeds.
                Persist.Persist(ref Ds);
                et.End();
                SetPhaseExecution();
                LogInfo.Log("SaveTest Invoice.Persist End");


                LogInfo.Log("SaveTest Invoice.SaveMark Begin");
                SaveMark( ufe);
                LogInfo.Log("SaveTest Invoice.SaveMark End");


                LogInfo.Log("SaveTest Invoice.SaveInnerData Begin");
                innerbo.SaveInnerData(header, detail);
                LogInfo.Log("SaveTest Invoice.SaveInnerData Begin");
                LogInfo.Log("SaveTest Invoice.SaveReceiptCode Begin");
                string strConn = login.UserInfo.ConnString;
                // A false result from the number-saving call aborts the save with
                // SaveBillNumberFail after the rows are already written. "EX26" matches
                // GetObjectID.
                bool isSave = SaveReceiptCode(strConn, "EX26", data.Tables[HeaderTableName], "ex_Invoice", "id");
                if (!isSave)
                {
                    throw new AD.UFBizException(string.Empty, string.Empty, Res.BillCode.SaveBillNumberFail);
                }
                LogInfo.Log("SaveTest Invoice.SaveReceiptCode End");

                #region 保存附件
                LogInfo.Log("SaveTest Invoice.SaveAccessory Begin");
                // The attachment is keyed by the header id read after the write, the same value
                // used as the key field in the receipt code call above.
                isSave = SaveAccessory(accessory, data.Tables[HeaderTableName].Rows[0]["id"].ToString());
                if (!isSave)
                {
                    throw new AD.UFBizException(string.Empty, string.Empty, Res.Common.AccessorySaveFail);
                }

                LogInfo.Log("SaveTest Invoice.SaveAccessory End");
                #endregion

                //EAS保存服务接口
                LogInfo.Log("SaveTest Invoice.easService.Save Begin");
                EAS.IU8EASServer easService = new EAS.EXExamineAndApprove(login);
                easService.Save(GetObjectID(), Invoice);
                LogInfo.Log("SaveTest Invoice.easService.Save End");
            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Common.SaveFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Common.SaveFail, e);
            }
        }
        protected void ReCaculateGerneralComRate()
        {
            // Commission works on the loaded header and detail together with the login context.
            Framework.Rule.Commission tempCom = new Framework.Rule.Commission(Invoice.invoiceHeader, Invoice.invoiceDetail,login.Context);
            tempCom.CalculateGeneralComrate();
        }
        /// <summary>
        /// Gathers null-field and validity errors into ufe and throws once at the end. ValidCheck
        /// and the source-reference check share one try block, so a ValidCheck failure skips the
        /// source check.
        /// </summary>
        protected virtual void SaveCheck(AD.UFBizException errState, AD.UFBizException ufe)
        {
            #region -- NullCheck --
            try
            {
                NullCheck();
            }
            catch (AD.UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            #endregion
            #region -- ValidCheck --
            try
            {
                // An invoice with no detail rows skips ValidCheck and gets a DetailNotNull error
                // instead.
                if (Invoice.invoiceDetail.Count > 0)
                {
                    ValidCheck();
                }
                else
                {
                    ufe.AddInnerUFBizException(new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.DetailNotNull));
                }
                try
                {
                    // The single-source rule is applied only when the header row is new (Added).
                    // An ApplicationException from it becomes the OneReferSource business error.
                    if (Invoice.invoiceHeader.Rows[0].RowState == UFDataRowState.Added)
                    {
                        innerbo.ControlOneSourceRefer("EX24", GetObjectID(), Invoice.invoiceDetail);
                    }
                }
                catch (ApplicationException)
                {
                    throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.OneReferSource);
                }
            }
            catch (AD.UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            #endregion

            if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
            {
                throw ufe;
            }
        }
        /// <summary>
        /// Always requires row number, order code and inventory code. Example: for a red-back
        /// invoice, or a row whose binvtype or bservice reads "True", the four money fields are
        /// required instead of quantity.
        /// </summary>
        protected override ArrayList GetDetailNotNullFields(UFDataRowView row)
        {
            ArrayList notNullList = new ArrayList(20);

            notNullList.Add(DC.InvoiceDetailItem.Field.irowno.Name);
            notNullList.Add(DC.InvoiceDetailItem.Field.cordercode.Name);
            notNullList.Add(DC.InvoiceDetailItem.Field.cinvcode.Name);
            // The unit name is required except on red-back invoices.
            if (header.icompensate != (int)RedBackFlagEnum.RedBack)
            {
                notNullList.Add(DC.InvoiceDetailItem.Field.ccomunitname.Name);
            }

            // The flags are compared as text, so a DBNull or false value counts as not set.
            if (header.icompensate == (int)RedBackFlagEnum.RedBack || row[DC.InvoiceDetailItem.Field.binvtype.Name].ToString() == "True"
                || row[DC.InvoiceDetailItem.Field.bservice.Name].ToString() == "True")
            {
                notNullList.Add(DC.InvoiceDetailItem.Field.ftaxmoney.Name);
                notNullList.Add(DC.InvoiceDetailItem.Field.fnattaxmoney.Name);
                notNullList.Add(DC.InvoiceDetailItem.Field.fmoney.Name);
                notNullList.Add(DC.InvoiceDetailItem.Field.fnatmoney.Name);
            }
            else
            {
                notNullList.Add(DC.InvoiceDetailItem.Field.fquantity.Name);
            }

            return notNullList;
        }
        /// <summary>
        /// Header and detail are checked separately, so errors in both are reported together
        /// instead of stopping at the first.
        /// </summary>
        protected void NullCheck()
        {
            AD.UFBizException ufe = new AD.UFBizException();
            CommonBO comBO = new CommonBO();
            try
            {
                comBO.NullCheck(header, GetHeaderNotNullFields());
            }
            catch (AD.UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }

            try
            {
                DetailNullCheck(detail);
            }
            catch (AD.UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Checks the document date against the period start date, then the customer, department,
        /// person and inventory items against their validity on that date. Every error is collected
        /// before throwing.
        /// </summary>
        public void ValidCheck()
        {
            AD.UFBizException ufe = new AD.UFBizException();
            //验证单据日期不能小于该账套启用日期
            if (DateTime.Compare(header.ddate, DateTime.Parse(Persist.GetPeriodStartDate())) < 0)
            {
                ufe.AddInnerUFBizException(new AD.UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetStartDate"));
            }

            //往来单位
            IPeriodValidate validateBO;
            DateTime date = header.ddate;
            validateBO = new SelsaRo.U8.EX.Server.BusinessObject.CommanArchives.CustomerBO(login);
            ArciveCheckResult result = validateBO.InPeriodValidity(new ArchivePeriodCheckItem(header.ccuscode, date));
            if (result == ArciveCheckResult.UnExist)
            {
                ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                                                "SelsaRo.U8.EX.CommonArchives.NoExist",
                                                header.TableName,
                                                DC.InvoiceHeader.Field.ccuscode.Name));
            }
            if (result == ArciveCheckResult.InvalidDate)
            {
                ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                                                "SelsaRo.U8.EX.CommonArchives.Invalid",
                                                header.TableName,
                                                DC.InvoiceHeader.Field.ccuscode.Name));
            }

            //部门
            validateBO = new SelsaRo.U8.EX.Server.BusinessObject.CommanArchives.DepartmentBO(login);
            result = validateBO.InPeriodValidity(new ArchivePeriodCheckItem(header.cdepcode, date));
            if (result == ArciveCheckResult.UnExist)
            {
                ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                                                "SelsaRo.U8.EX.CommonArchives.NoExist",
                                                header.TableName,
                                                DC.InvoiceHeader.Field.cdepcode.Name));
            }
            else if (result == ArciveCheckResult.InvalidDate)
            {
                ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                                                "SelsaRo.U8.EX.CommonArchives.Invalid",
                                                header.TableName,
                                                DC.InvoiceHeader.Field.cdepcode.Name));
            }

            //职员
            if (header.cpersoncode != string.Empty)
            {
                validateBO = new SelsaRo.U8.EX.Server.BusinessObject.CommanArchives.PersonBO(login);
                result = validateBO.InPeriodValidity(new ArchivePeriodCheckItem(header.cpersoncode, date));
                if (result == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                                                    "SelsaRo.U8.EX.CommonArchives.NoExist",
                                                    header.TableName,
                                                    DC.InvoiceHeader.Field.cpersoncode.Name));
                }
            }

            InventoryValidCheck(ufe);
            if ((ufe.Errors.Count > 0) || (ufe.InnerUFBizExceptions.Count > 0))
            {
                throw ufe;
            }
        }

        /// <summary>
        /// 表体物料验证
        /// </summary>
        /// <param name="ufe"></param>
        private void InventoryValidCheck(AD.UFBizException ufe)
        {
            CA.InventoryBO validateBO = new SelsaRo.U8.EX.Server.BusinessObject.CommanArchives.InventoryBO(login);
            // Builds the list of detail items to check, then validates them all in one call.
            ArchiveItemCollection arcitems = GetInventoryItemsCollection();

            InventoryPeriodValidCheck(ufe, arcitems, validateBO);
        }

        private void InventoryPeriodValidCheck(AD.UFBizException ufe, ArchiveItemCollection arcitems, CA.InventoryBO inventoryValidate)
        {
            // A single call fills CheckResult on every item. Each error then points at its row
            // through rowno.
            inventoryValidate.InPeriodValidity(arcitems);
            foreach (ArchivePeriodCheckItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                        "SelsaRo.U8.EX.CommonArchives.NoExist.Detail",
                        detail.TableName,
                        DC.InvoiceDetailItem.Field.cinvcode.Name,
                        item.rowno));
                }
                else if (item.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new AD.UFBizException("", "",
                        "SelsaRo.U8.EX.CommonArchives.Invalid.Detail",
                        detail.TableName,
                        DC.InvoiceDetailItem.Field.cinvcode.Name,
                        item.rowno));
                }
            }
        }
        private ArchiveItemCollection GetInventoryItemsCollection()
        {
            ArchiveItemCollection col = new ArchiveItemCollection();
            // For a header that already exists unchanged, only added or modified detail rows are
            // checked. Otherwise every row is. Rows without an inventory code are always skipped.
            if (header.Rows[0].RowState == UFDataRowState.Unchanged)
            {
                // The counter advances for every row, including skipped ones, so rowno is the
                // row's 1-based position. Example: if row 1 is unchanged and row 2 is modified,
                // the single item carries rowno 2.
                int i = 1;
                foreach (DC.InvoiceDetailItem item in detail)
                {
                    if ((item.Row.RowState == UFDataRowState.Added)
                        || (item.Row.RowState == UFDataRowState.Modified))
                    {
                        if (item.cinvcode != string.Empty)
                        {
                            CA.InventoryItem invItem = new CA.InventoryItem(item, header.ddate, i);
                            col.Add(invItem);
                        }
                    }
                    i++;
                }
            }
            else
            {
                int i = 1;
                foreach (DC.InvoiceDetailItem item in detail)
                {
                    if (item.cinvcode != string.Empty)
                    {
                        CA.InventoryItem invItem = new CA.InventoryItem(item, header.ddate, i);
                        col.Add(invItem);
                    }
                    i++;
                }
            }
            return col;
        }

        /// <summary>
        /// Counts the invoice as accounted when any detail row has a non-empty cbaccounter. An
        /// empty detail table gives false. Modify, Delete and both unaudit paths refuse on true.
        /// </summary>
        private bool HaveAudited()
        {
            foreach (DataRow row in detail.InnerTable.Rows)
            {
                if (row["cbaccounter"] != System.DBNull.Value && row["cbaccounter"].ToString().Length > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The permission check sits outside the try, so its exception is thrown directly. The
        /// remaining checks mirror Modify, except that an approval-service refusal is reported with
        /// a fixed delete message instead of errMessage.
        /// </summary>
        public override void Delete()
        {
            if (!DataAuthManager.ApplyDataAuth(login, data,
                GetObjectID(), UFBizOperationTypeEnum.Edit))
            {
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.CannotEdit);
            }
            try
            {
                if (HaveAudited())
                {
                    throw new AD.UFBizException("", "", "SELSARO.U8.EX.INVOICE.ACCOUNTED");
                }
                if (header.iverifystate == 2)
                {
                    throw new AD.UFBizException(string.Empty, string.Empty,
                        "SelsaRo.U8.EX.Invoice.DeleteErrForVerified",
                        "InvoiceHeader", "cverifier");
                }

                EAS.IU8EASServer easService = new EAS.EXExamineAndApprove(login);
                string errMessage = string.Empty;
                
                if (!easService.CanModify(GetObjectID(), Invoice, ref errMessage))
                {
                    throw new AD.UFBizException(string.Empty, string.Empty,
                        "SelsaRo.U8.EX.Invoice.DeleteErrForVerified",
                        "InvoiceHeader", "cverifier");
                }
                // The row is deleted first. The approval service record, the marks and base.Delete
                // follow only if that delete succeeds.
                Persist.Delete(ID, ufts);

                //EAS Service
                easService.Delete(GetObjectID(), Invoice);

                DeleteMark();

                base.Delete();
            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.DeleteFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.DeleteFail, e);
            }
        }
        #endregion

        /// <summary>
        /// The same code is used as the voucher type in Create and as the bill type for the receipt
        /// code in Save.
        /// </summary>
        public override string GetObjectID()
        {
            return "EX26";
        }

        /// <summary>
        /// A fixed list of header fields plus fields that depend on conditions. The consignment
        /// code is required only for blue-back invoices, and the three credit fields only when
        /// bcredit equals UnCredit.
        /// </summary>
        protected ArrayList GetHeaderNotNullFields()
        {
            ArrayList notNullList = new ArrayList();

            notNullList.Add(DC.InvoiceHeader.Field.cgeneralordercode.Name);

            if (header.icompensate == (int)RedBackFlagEnum.BlueBack)
            {
                notNullList.Add(DC.InvoiceHeader.Field.cconsignmentcode.Name);
            }

            notNullList.Add(DC.InvoiceHeader.Field.ccode.Name);
            notNullList.Add(DC.InvoiceHeader.Field.ddate.Name);
            notNullList.Add(DC.InvoiceHeader.Field.cdepname.Name);
            notNullList.Add(DC.InvoiceHeader.Field.fexchrate.Name);
            notNullList.Add(DC.InvoiceHeader.Field.ibatchshippingid.Name);
            notNullList.Add(DC.InvoiceHeader.Field.itransportid.Name);
            notNullList.Add(DC.InvoiceHeader.Field.ccusname.Name);
            notNullList.Add(DC.InvoiceHeader.Field.cbustype.Name);
            notNullList.Add(DC.InvoiceHeader.Field.cincotermcode.Name);
            notNullList.Add(DC.InvoiceHeader.Field.cstname.Name);
            notNullList.Add(DC.InvoiceHeader.Field.cexch_name.Name);
            notNullList.Add(DC.InvoiceHeader.Field.cmaker.Name);
            notNullList.Add(DC.InvoiceHeader.Field.ctmname.Name);

            // The gathering plan becomes required only when the option is on, the total is above
            // zero, and the customer query returns 1. The scalar is unboxed as int, so it must
            // come back as an int.
            if (option.bCheckCreditAccDate && Invoice.invoiceHeader.fsummoney > 0)
            {	
	            PersistHelper helper = new PersistHelper(login);
	            Hashtable param = new Hashtable();
	            param.Add("@ccuscode", Invoice.invoiceHeader.ccuscode);
	            if(((int) helper.QueryForScalar(GetBCreditDate, param)) == 1)
	            {
		            notNullList.Add(DC.InvoiceHeader.Field.cgatheringplan.Name);
	            }
            }

            if (Invoice.invoiceHeader.bcredit == (int)CreditFlagEnum.UnCredit)
            {
                notNullList.Add(DC.InvoiceHeader.Field.dcreditstart.Name);
                notNullList.Add(DC.InvoiceHeader.Field.icreditdays.Name);
                notNullList.Add(DC.InvoiceHeader.Field.dgatheringdate.Name);
            }

            return notNullList;
        }
        
        /// <summary>
        /// After referring a source voucher, copies its marks and credit details into this invoice.
        /// The finally block puts the mark tables back into the invoice even when copying fails,
        /// because GetNewMarkBO has already detached them.
        /// </summary>
        protected override void AfterRefer(string SourceObjectID, int sourceId)
        {
            try
            {
                markBO = GetNewMarkBO();
                markBO.CopyMark(SourceObjectID, sourceId);
                SetCreditInfo(sourceId);
            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.CopyMarkFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.Invoice.CopyMarkFail, e);
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }

        /// <summary>
        /// Credit bank, code and date come from the credit record linked to the consignment. When
        /// there is no record, these fields keep their previous values.
        /// </summary>
        private void SetCreditInfo(int sourceId)
        {
            System.Data.DataTable dt= Persist.GetCreditByConsignmentId(sourceId);
            if (dt.Rows.Count > 0)
            {
                DC.CreditHeader header = new DC.CreditHeader(dt);
                Invoice.invoiceHeader.ccreditbank = header.ccreditbank;
                Invoice.invoiceHeader.ccreditcode = header.ccreditcode;
                Invoice.invoiceHeader.dcreditdate = header.ddate;
            }
        }

        #region IVoucherBO 成员


        /// <summary>
        /// A mark save failure is added to the save's error collector instead of being thrown, and
        /// the mark tables are restored either way.
        /// </summary>
        private void SaveMark(AD.UFBizException ufe)
        {
            try
            {
                PersistMark();
            }
            catch (AD.UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }


        /// <summary>
        /// Reuses the MarkBO left by an earlier operation, or builds one from the invoice's tables
        /// when there is none. The tables are restored afterwards.
        /// </summary>
        private void DeleteMark()
        {
            try
            {
                if (markBO == null)
                {
                    markBO = GetNewMarkBO();
                }
                markBO.Delete();
            }
            catch (AD.UFBizException ufe)
            {
                throw ufe;
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }
        /// <summary>
        /// Replaces any existing table of the same name, so the invoice never holds two FaceMark
        /// tables.
        /// </summary>
        public void SetFaceMark(DataModels.FaceMark faceMark)
        {
            if (Invoice.Tables.Contains("FaceMark"))
            {
                Invoice.Tables.Remove("FaceMark");
            }
            Invoice.Tables.Add(faceMark);
        }
        /// <summary>
        /// The presence check is a Debug.Assert and runs only in debug builds. The table is removed
        /// so it can be placed in another DataSet, because a DataTable can belong to only one
        /// DataSet at a time.
        /// </summary>
        public DataModels.FaceMark GetDetachedFaceMark()
        {
            Debug.Assert(Invoice.Tables.Contains("FaceMark"),
                "The Invoice does not contains a facemark!!");
            DataModels.FaceMark faceMark = Invoice.FaceMark;
            Invoice.Tables.Remove("FaceMark");
            return faceMark;
        }
        
        /// <summary>
        /// Same replace-by-name rule as SetFaceMark, applied to the SideMark table.
        /// </summary>
        public void SetSideMark(DataModels.SideMark sideMark)
        {
            if (Invoice.Tables.Contains("SideMark"))
            {
                Invoice.Tables.Remove("SideMark");
            }
            Invoice.Tables.Add(sideMark);
        }
        public DataModels.SideMark GetDetachedSideMark()
        {
            Debug.Assert(Invoice.Tables.Contains("SideMark"),
                "The Invoice does not contains a SideMark!!");
            DataModels.SideMark sideMark = Invoice.SideMark;
            Invoice.Tables.Remove("SideMark");
            return sideMark;
        }

        /// <summary>
        /// Builds a fresh MarkBO from the invoice's current mark tables, adds a row and returns the
        /// index MarkBO reports. The finally block moves the tables back into the invoice.
        /// </summary>
        public int AddFaceMarkDetail()
        {
            try
            {
                 markBO = GetNewMarkBO();
                return markBO.AddFaceMarkDetail();
            }
            catch (AD.UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.FaceMark.AddDetailFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.FaceMark.AddDetailFail, e);
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }

        public int AddSideMarkDetail()
        {
            try
            {
                markBO = GetNewMarkBO();
                return markBO.AddSideMarkDetail();
            }
            catch (AD.UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.SideMark.AddDetailFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.SideMark.AddDetailFail, e);
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }

        /// <summary>
        /// Same detach, change and restore cycle as the add methods. The index is passed to MarkBO
        /// unchanged.
        /// </summary>
        public void RemoveFaceMarkDetail(int index)
        {
            try
            {
                markBO = GetNewMarkBO();
                markBO.RemoveFaceMarkDetail(index);
            }
            catch (AD.UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.FaceMark.RemoveDetailFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.FaceMark.RemoveDetailFail, e);
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }
        public void RemoveSideMarkDetail(int index)
        {
            try
            {
                markBO = GetNewMarkBO();
                markBO.RemoveSideMarkDetail(index);
            }
            catch (AD.UFBizException e)
            {
                throw e;
            }
            catch (ApplicationException e)
            {
                WriteErrorLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.SideMark.RemoveDetailFail, e);
            }
            catch (Exception e)
            {
                WriteFatalLog(e);
                throw new AD.UFBizException(ResFile.UNIONRESNAME, "", Res.SideMark.RemoveDetailFail, e);
            }
            finally
            {
                SetMarkIntoInvoice();
            }
        }
        #endregion

        /// <summary>
        /// Saves marks from the invoice's current tables. The finally block in SaveMark puts them
        /// back.
        /// </summary>
        private void PersistMark()
        {
            markBO = GetNewMarkBO();
            markBO.Save();
        }
        /// <summary>
        /// Taking the marks detaches both tables from the invoice. Every caller must therefore end
        /// with SetMarkIntoInvoice, or the invoice is left without its mark tables.
        /// </summary>
        protected MarkBO GetNewMarkBO()
        {
            MarkBO markBO = new MarkBO(login);
            markBO.marks = GetMarkFromInvoice();
            markBO.ID = ID;
            markBO.VouchObjectID = GetObjectID();
            return markBO; ;
        }
        #region -- 将标记添加到发票里 --
        /// <summary>
        /// Both mark tables are removed from the invoice and placed into a new DataSet that wraps
        /// them as one Mark. Both must be present: if either is missing, the accessor returns null
        /// and InnerTable fails.
        /// </summary>
        protected DataModels.Mark GetMarkFromInvoice()
        {
            DataModels.FaceMark faceMark = GetDetachedFaceMark();
            DataModels.SideMark sideMark = GetDetachedSideMark();
            DataSet ds = new DataSet();

            ds.Tables.Add(faceMark.InnerTable);
            ds.Tables.Add(sideMark.InnerTable);
            return new DataModels.Mark(ds);
        }
        /// <summary>
        /// When no MarkBO exists yet, one is built first, which detaches the tables, and then they
        /// are handed straight back to the invoice.
        /// </summary>
        private void SetMarkIntoInvoice()
        {
            if (markBO == null)
            {
                markBO = GetNewMarkBO();
            }
            SetFaceMark(markBO.GetDetachedFaceMark());
            SetSideMark(markBO.GetDetachedSideMark());
        }
        #endregion

        /// <summary>
        /// Rejects an index at or past the end, clones the row and gives the copy a new identity.
        /// Example: with 4 rows, copying row 1 leaves 5 rows, and the method returns 4.
        /// </summary>
        protected override int BeforeCopyLine(int row)
        {
            if (row >= Invoice.invoiceDetail.Count)
            {
                throw new AD.UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            }
            SelsaRo.U8.EX.Framework.DataModel.InvoiceDetailItem item = Invoice.invoiceDetail.Colone(Invoice.invoiceDetail[row]);
            item.autoid = 0;
            item.guids = Guid.NewGuid().ToString();
            // The copy keeps the source row's irowno, read from the source row view and converted
            // to int.
            item.irowno = Convert.ToInt32(((UFDataRowView)Invoice.invoiceDetail[row])["irowno"]);
            return Invoice.invoiceDetail.Count-1;
        }
    }
}
