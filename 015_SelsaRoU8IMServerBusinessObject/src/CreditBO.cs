/*
 * Implements the server-side business object for the credit voucher, whose type key "IM28" is
 * stamped into cvouchtype and passed to every DAC, rule and service call. Each public operation
 * takes a typed Credit DataSet: header row 0 is the voucher and CreditDetail (Tables[1]) holds its
 * lines. Methods stamp header fields from the login's user and operation date, then hand the
 * DataSet to a DAC built by DACFactory. The constructor must run first, because it stores the
 * LoginService and also copies it into the static DACFactory.login. The batch operations share one
 * sequence: validate and mark each argument's bSuccessed, group the arguments by ID, apply data
 * authority, act on the arguments still marked, and fold any errors into an exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Text;
using System.Collections.Specialized;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.IM.Server.Rule.Interfaces;
using SelsaRo.U8.IM.Server.Rule.Items;
using SelsaRo.U8.IM.Framework.Auth;
using System.Data.SqlClient;


namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 信用额度单BO类
    /// </summary>
    public class CreditBO : IEditBO, IAuditBO, IChangeBO, IQueryBO, ICloseBO, IBatchCloseBO, IReferBO, ISubmitBO, IBatchAuditBO,IBatchLockBO
    {
        /// <summary>
        /// Session that supplies the user identity, the operation date (operDate), the
        /// data-authority checks and the workflow context. It is assigned only in the constructor.
        /// </summary>
        private LoginService login;

        /// <summary>
        /// Each read of this property asks DACFactory for a new audit DAC for the IM28 voucher
        /// type. Nothing is cached, so every access goes back through the factory.
        /// </summary>
        private IAuditDAC AuditDAC
        {
            get
            {
                return DACFactory.CreateAuditDAC("IM28");
            }
        }
        /// <summary>
        /// Read fresh on each access, like the other DAC properties. DoClose, DoOpen, BatchClose
        /// and BatchOpen each reach the temporary-table and batch operations through it.
        /// </summary>
        private IBatchCloseDAC BatchCloseDAC
        {
            get
            {
                return DACFactory.CreateBatchCloseDAC("IM28");
            }
        }
        /// <summary>
        /// Open and Close do not read this property. They call DACFactory.CreateOpenDAC directly
        /// with the same voucher type.
        /// </summary>
        private IOpenDAC OpenDAC
        {
            get
            {
                return DACFactory.CreateOpenDAC("IM28");
            }
        }
        /// <summary>
        /// Save uses this for the header and detail tables, and Delete uses it for the whole
        /// DataSet.
        /// </summary>
        private IPersistDAC PersistDAC
        {
            get
            {
                return DACFactory.CreatePersistDAC("IM28");
            }
        }
        /// <summary>
        /// Serves GetData, GetSequenceID and the four navigation methods. Each of them reads it
        /// anew.
        /// </summary>
        private IQueryDAC QueryDAC
        {
            get
            {
                return DACFactory.CreateQueryDAC("IM28");
            }
        }
        /// <summary>
        /// Unlike the other DAC properties, this one is bound to the inventory archive rather than
        /// to IM28. GetInventoryData uses it to load inventory records for the detail lines.
        /// </summary>
        private IArchiveDAC InventoryDAC
        {
            get
            {
                return DACFactory.CreateArchiveDAC("inventory");
            }
        }

        #region ctor
        /// <summary>
        /// Besides keeping the login, this assigns it to the static DACFactory.login. Constructing
        /// another CreditBO therefore replaces the login seen through that static field for every
        /// later factory call.
        /// </summary>
        public CreditBO(LoginService login)
        {
            // Kept for GetUser, the data-authority calls and the operation-date stamps throughout
            // the class.
            this.login = login;
            DACFactory.login = login;
        }
        #endregion

        #region IQueryBO 成员
        /// <summary>
        /// 根据服务实例ID，订单ID取数据
        /// </summary>
        public System.Data.DataSet GetData(int ID)
        {
            // Loads the whole voucher by header id. Each navigation method ends in this same call
            // once it has resolved an id.
            return QueryDAC.GetData(ID);
        }
        #endregion

        #region IEditBO 成员
        /// <summary>
        /// 创建一张空的信用额度单
        /// </summary>
        public System.Data.DataSet Create()
        {
            // Create builds the DataSet in two steps. SetDefaultCredit adds header row 0 and fills
            // its defaults, and SetVoucherCode then writes ccreditcode into that row. Reversing
            // the calls would hand SetVoucherCode a header table with no row yet.
            Credit ds = new Credit();
            try
            {
                //设置缺省值
                SetDefaultCredit(ds);

                // 获取编码
                SetVoucherCode(ds.CreditHeader);
            }
            catch (Exception e)
            {
                // Any exception from defaulting or numbering is thrown again to the caller, so no
                // partly built DataSet is returned.
                throw e;
            }
            return ds;
        }
        /// <summary>
        /// 校验单据号
        /// </summary>
        /// <param name="HeaderDt"></param>
        private void CheckVoucherCode(System.Data.DataTable HeaderDt)
        {
            // Delegates the check to BOService with the header table, the ccreditcode column and
            // the voucher type. Save calls it only after SaveCheck has passed.
            BOService.CheckVoucherCode(this.login, HeaderDt, "ccreditcode", "IM28");
        }
        /// <summary>
        /// 设置单据号
        /// </summary>
        /// <param name="HeaderDt">HeaderDt</param>
        private void SetVoucherCode(DataTable HeaderDt)
        {
            // Fills ccreditcode on the header table through BOService. Create calls it right after
            // the defaults are set.
            BOService.SetVoucherCode(login, HeaderDt, "ccreditcode", "IM28");
        }
        /// <summary>
        /// 保存
        /// </summary>
        public virtual void Save(DataSet ds)
        {
            // Save runs in a fixed order: validation, the code check, workflow marking, the audit
            // stamps, id assignment, and then the header is persisted before the detail. Every
            // step before persistence works only on the in-memory DataSet.
            try
            {
                LogInfo.Log("Credit BO Save -Begin");

                LogInfo.Log("Credit BO Save -SaveCheck");

                // SaveCheck throws its accumulated UFBizException before any DAC write, so a
                // voucher that fails validation is never persisted.
                this.SaveCheck(ds);

                // The DataSet must really be a Credit. The as-cast gives null for any other
                // DataSet, and the next line then throws NullReferenceException.
                Credit credit = ds as Credit;

                // Taken before SetDataIDAndAutoID and Persist touch the row. It decides whether
                // the modifier stamp applies and tells SetDataIDAndAutoID whether this is a new
                // voucher.
                bool IsAdd = (credit.CreditHeader[0].RowState == DataRowState.Added);

                LogInfo.Log("Credit BO Save -CheckVoucherCode");

                // Runs after SaveCheck, so the code check sees data that has already passed
                // validation.
                this.CheckVoucherCode(credit.CreditHeader);
                    //审批中、已审批的单据不可修改

                if (credit.CreditHeader[0].IsiflowstateNull() || credit.CreditHeader[0].iflowstate == 0)
                {

                    // Workflow control info is set only for a voucher outside the flow (iflowstate
                    // null or 0) that has no calter. A voucher prepared through CanChange carries
                    // calter and skips this step.
                    if (credit.CreditHeader[0].IscalterNull() || credit.CreditHeader[0].calter.ToString() == String.Empty)
                    {
                        LogInfo.Log("Credit BO Save -SetFlowControlledInfo");
                        BOService.SetFlowControlledInfo("IM28",
                                                                                                   credit.CreditHeader,
                                                                                                   this.login);
                    }

                }

                LogInfo.Log("Credit BO Save -Persist CreditHeader");


                #region 审计字段
                // The modifier stamp applies only when editing an existing voucher that was not
                // prepared through CanChange, which sets calter and dalterdate instead.
                // DateTime.Parse throws if operDate cannot be parsed.
                if (!IsAdd && credit.CreditHeader[0].IscalterNull())
                {
                    // The user name comes straight from the login's UserInfo, while maker,
                    // verifier and closer use the name returned by GetUser.
                    credit.CreditHeader[0].cmodifier = this.login.UserInfo.UserName;
                    credit.CreditHeader[0].dmodifydate = DateTime.Parse(this.login.UserInfo.operDate);
                }
                #endregion

                //设置ID和AUTOID
                BOService.SetDataIDAndAutoID(credit.CreditHeader, credit.CreditDetail, login.UserInfo.AccID, "IM28", IsAdd);
                // SetDataIDAndAutoID runs just before this, filling id and autoid across both
                // tables. The header is written first and the detail second.
                this.PersistDAC.Persist(credit.CreditHeader);

                LogInfo.Log("Credit BO Save -Persist CreditDetail");
                // The detail table goes through the same Persist call as the header, right after
                // it.
                this.PersistDAC.Persist(credit.CreditDetail);

                LogInfo.Log("Credit BO Save -End");
            }
            catch (DACException e)
            {
                // Only a DACException that wraps a SqlException is translated. Any other
                // DACException is thrown again as is.
                LogInfo.Log("Credit BO Save -DACException e.Message =" + e.Message);
                // For SQL errors, BOService.SplitErrInfo splits the message into an error key and
                // extra data, and the switch below compares the key in upper case.
                if (e.InnerException is System.Data.SqlClient.SqlException)
                {
                    UFBizException bizException = new UFBizException();
                    string sqlMessage = e.InnerException.Message;
                    string sqlErrCode = "";
                    string sqlErrData = "";
                    // sqlErrCode and sqlErrData start empty and are filled by reference. If the
                    // message yields no key, the switch falls to its default case.
                    BOService.SplitErrInfo(sqlMessage, ref sqlErrCode, ref sqlErrData);
                    // Example: if the key is one of the two source-order money overflow keys and
                    // the data holds a detail guid, GetRowNumByGuid maps that guid to a row number
                    // in Tables[1]. The error then points at cinvcode on that line.
                    switch (sqlErrCode.ToUpper())
                    {
                        // The duplicate-code and changed-in-database keys are raised as
                        // header-level errors with no field attached.
                        case "SELSARO.U8.IM.COMMON.CODEREPEATEDINDB":
                        case "SELSARO.U8.IM.COMMON.HASCHANGEDINDB":
                            bizException.AddException(string.Empty, sqlErrCode);
                            bizException.Raise();
                            break;
                        case "SELSARO.U8.IM.CREDIT.SOURCEORDERMONEYOVERFLOW":
                        case "SELSARO.U8.IM.CREDIT.SOURCEORDERNATMONEYOVERFLOW":
                            bizException.AddException(sqlErrCode, sqlErrCode, "CreditDetail", "cinvcode",
                                                         BOService.GetRowNumByGuid(ds.Tables[1], sqlErrData));
                            bizException.Raise();
                            break;
                        // An SQL error key not listed above rethrows the original DACException
                        // unchanged.
                        default: throw e;
                    }
                }
                else
                {
                    throw e;
                }
            }
            catch (Exception e)
            {
                // Other exceptions, including the UFBizException thrown by SaveCheck, are logged
                // with their message and thrown again.
                LogInfo.Log("Credit BO Save -Exception e.Message =" + e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public virtual void Delete(DataSet ds)
        {
            //数据权限控制
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM28",new OperationType.Edit() );

            // Data authority is checked with the Edit operation before deleting. A DAC result
            // below 1 means no row was deleted, and that is raised as a business exception instead
            // of passing silently.
            if (this.PersistDAC.Delete(ds) < 1)
            {
                throw new UFBizException("", "", "SELSARO.U8.IM.CREDIT.INTERCURRENTFAIL");
            }
        }
        /// <summary>
        /// 获取当前序列的ID
        /// </summary>
        /// <param name="id">当前ID号，如果进行加减操作ID为0或-1</param>
        /// <param name="sequencetype">加减操作类型</param>
        public int GetSequenceID(int id, string sequencetype, string FilterString)
        {
            // Passes the voucher type, the current id, the direction keyword and the combined
            // filter to the query DAC. The navigation methods treat a result of -1 as no record in
            // that direction.
            return QueryDAC.GetSequenceID("IM28", id, sequencetype, FilterString);
        }

        #endregion

        #region IAuditBO 成员
        /// <summary>
        /// 审核
        /// </summary>
        public virtual void Audit(DataSet ds)
        {
            // Audit applies data authority, then stamps the verifier, verify state 2 and the
            // verify date on header row 0. It writes through the audit DAC and finally re-reads
            // ufts, so the in-memory row carries the new timestamp for later saves.
            try
            {
                //数据权限控制
                IMDataAuthManager.ApplyDataAuth(login, ds, "IM28", new OperationType.Audit() );

                // Header row 0 must exist, since every stamp below indexes CreditHeader[0]
                // directly.
                Credit credit = ds as Credit;
                //插入审核人，并且更改审核状态
                if (credit.CreditHeader[0].iswfcontrolled)
                {
                    // For a workflow-controlled voucher the auditor comes from the workflow
                    // context for the login token. If that returns null, the current user's name
                    // is used, the same as for a voucher outside workflow.
                    _AuditorContext _context =
                        BOService.GetWorkFlowAuditor(this.login.Context.token);
                    if (_context == null)
                        credit.CreditHeader[0].cverifier = GetUser().name;
                    else
                        credit.CreditHeader[0].cverifier = _context.AuditorName;
                }
                else
                    credit.CreditHeader[0].cverifier = GetUser().name;
                // Audit writes verify state 2, and UnAudit later sets iverifystate back to null.
                // The verify date is converted from operDate with Convert.ToDateTime.
                credit.CreditHeader[0].iverifystate = 2;
                credit.CreditHeader[0].dverifierdate = System.Convert.ToDateTime(login.UserInfo.operDate);

                //执行审核
                this.AuditDAC.Audit(ds);

                //重新获取ufts
                IVoucherServiceDAC DAC = DACFactory.CreateVoucherServiceDAC();
                // The timestamp is re-read after the audit DAC has written, so the caller's
                // DataSet does not keep the value from before the audit.
                credit.CreditHeader[0].ufts = DAC.QueryUfts("im28", credit.CreditHeader[0].id);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// 弃审
        /// </summary>
        public virtual void UnAudit(DataSet ds)
        {
            try
            {
                // Any visible header row with a nonzero fexsettleupmoney blocks the unaudit. This
                // check runs before the data-authority check.
                if (this.HasSettled(ds.Tables[0]))
                {
                    // Only this one error is collected, and Raise is called straight away instead
                    // of continuing with other checks.
                    UFBizException bizException = new UFBizException();
                    bizException.AddException("", "SELSARO.U8.IM.CREDIT.CANNOTUNAUDITFORSETTLED");
                    bizException.Raise();
                }

                //数据权限控制
                IMDataAuthManager.ApplyDataAuth(login, ds, "IM28", new OperationType.UnAudit() );

                (ds as Credit).CreditHeader[0].SetcverifierNull();
                (ds as Credit).CreditHeader[0].SetiverifystateNull();
                (ds as Credit).CreditHeader[0].SetcverifystateNull();
                (ds as Credit).CreditHeader[0].SetdverifierdateNull();
                (ds as Credit).CreditHeader[0].SetdverifysystimeNull();

                // The five verify fields are set to null in memory before this call, so the DAC
                // receives the row with its verify state already cleared.
                this.AuditDAC.UnAudit(ds);
            }
            catch (DACException e)
            {
                // A SQL failure is rewrapped as a business exception whose parameter n1 carries
                // the SQL message text. Any other DACException is thrown again unchanged.
                if (e.InnerException is System.Data.SqlClient.SqlException)
                {
                    System.Data.SqlClient.SqlException s = (System.Data.SqlClient.SqlException)e.InnerException;
                    throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DESCFROMOTHER",
                                                new string[] {"n1", s.Message}, 
                                                "OrderHeader",
                                                String.Empty);
                }
                else
                {
                    throw e;
                }
            }
            catch (Exception e)
            {
                throw e;
            }


        }
        #endregion

        #region IChangeBO 成员
        /// <summary>
        /// 增加一条明细记录时用的默认值
        /// </summary>
        public virtual void AddDetail(DataSet ds)
        {
                // Adds one detail line linked to header row 0 by id, with a fresh guid and autoid
                // -1. The row joins the table first and its fields are filled afterwards, so
                // header row 0 must already exist.
                Credit credit = ds as Credit;
                //向明细中加入一条新记录。
                Credit.CreditDetailRow dr = credit.CreditDetail.NewCreditDetailRow();
                credit.CreditDetail.AddCreditDetailRow(dr);
                // Each detail line gets its own guid. Save's error handling uses a guid from the
                // SQL error data to find the offending line again.
                dr.guids = GetNewGuid();
                dr.id = credit.CreditHeader[0].id;
                // The autoid here is -1, just as SetDefaultCredit gives a new header id -1. Save
                // calls SetDataIDAndAutoID with both tables before persisting.
                dr.autoid = -1;
                dr.cinvcode = "";
                dr.fchangrate = (decimal)2.0;
                dr.cinvname = "";
                dr.cordercode = "0101010";
        }

        /// <summary>
        /// 获得一个新的GUID
        /// </summary>
        /// <returns>GUID值</returns>
        public string GetNewGuid()
        {
            // Returns a new GUID as a string in the default format of 32 hex digits with hyphens.
            // It is used for the header guid and for each detail guid.
            return Guid.NewGuid().ToString();
        }
        
        /// <summary>
        /// 检查保存的数据
        /// </summary>
        private void SaveCheck(DataSet ds)
        {
            // All checks collect into one exception, which is raised at up to three points. First
            // come the empty-line and null checks, then the source-voucher ufts check for new
            // vouchers, then the zero, archive and other checks. Each point raises only if errors
            // have accumulated, so later checks never run on data that failed an earlier stage.
            UFBizException e1 = new UFBizException();
            //检查表身空行
            BOService.CheckBodyIsNull(ds.Tables[1], e1);
            //检查表头表体数据完整性
            this.NullCheck(ds, e1);

            // InnerUFBizExceptions is counted as well as Errors, so nested errors added by
            // BOService also stop the save here.
            if (e1.Errors.Count > 0 || e1.InnerUFBizExceptions.Count > 0)
            {
                throw e1;
            }

            //校验上层单据是否被修改
            if (ds.Tables[0].DefaultView[0].Row.RowState == DataRowState.Added)
            {
                // Runs only for a new voucher. It passes source type im23, the header's
                // cgeneralordercode and the ufts_source of the first visible detail line to
                // BOService.CheckSourceVoucherUfts, which adds any problem to e1.
                BOService.CheckSourceVoucherUfts(
                    "im23",
                    ds.Tables[0].DefaultView[0].Row["cgeneralordercode"].ToString(), 
                    -1, 
                    this.GetSourceUFTS(ds.Tables[1]), 
                    true, 
                    e1);

                if (e1.Errors.Count > 0 || e1.InnerUFBizExceptions.Count > 0)
                {
                    throw e1;
                }
            }
            // The zero check runs only after the null and source checks have passed, so the
            // columns it reads are known to be filled where the rules require it.
            this.ZeroCheck(ds, e1);

            //校验档案是否已停用或失效
            this.ArchiveValidCheck(ds, e1);

            //其他规则校验
            this.OtherCheck(ds, e1);

            // The last raise carries the results of the zero, archive and other checks together,
            // so one save attempt can report many errors.
            if (e1.Errors.Count > 0 || e1.InnerUFBizExceptions.Count > 0)
            {
                throw e1;
            }
        }
        /// <summary>
        /// 校验档案是否已停用或失效
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void ArchiveValidCheck(DataSet ds, UFBizException ufe)
        {
            //校验人员档案
            this.PersonValidCheck(ds, ufe);

            //校验客户档案
            this.VendorValidCheck(ds, ufe);
        }
        /// <summary>
        /// 校验存货档案是否有效
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void InventoryValidCheck(DataSet ds, UFBizException ufe)
        {
            // Builds the inventory items from the detail cinvcode and cinvname columns. The
            // boolean is false here, while the person and vendor checks pass true.
            ArchiveItemCollection list = BOService.GetInventoryItemsCollection("IM28", ds, "cinvcode", "cinvname", false);
            InventoryRule inventoryRule = new InventoryRule(null);

            // The login-based check runs first, and the period check then adds its results to ufe.
            inventoryRule.ArchiveValidCheck(this.login, list);

            BOService.InventoryArchivePeriodValidCheck(ufe, list);
        }
        /// <summary>
        /// 校验人员档案是否有效
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void PersonValidCheck(DataSet ds, UFBizException ufe)
        {
            // Builds the person items from cpersoncode and cpersonname. PersonRule checks them
            // against the login, and PersonArchivePeriodValidCheck adds its errors to ufe.
            ArchiveItemCollection list = BOService.GetPersonItemsCollection("IM28", ds, "cpersoncode", "cpersonname",true);
            PersonRule rule = new PersonRule();

            rule.ArchiveValidCheck(this.login, list);

            BOService.PersonArchivePeriodValidCheck(ufe, list);
        }
        /// <summary>
        /// 校验客户档案是否有效
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void VendorValidCheck(DataSet ds, UFBizException ufe)
        {
            // Builds items from csvencode and csvenname and runs the same two-step check through
            // VendorRule and VenderArchivePeriodValidCheck.
            ArchiveItemCollection list = BOService.GetVendorItemsCollection("IM28", ds, "csvencode", "csvenname",true);
            VendorRule rule = new VendorRule();

            rule.ArchiveValidCheck(this.login, list);

            BOService.VenderArchivePeriodValidCheck(ufe, list);
        }

        /// <summary>
        /// 其他校验
        /// </summary>
        private void OtherCheck(DataSet ds, UFBizException ufe)
        {
            // Two date-order rules on header row 0, each skipped if either date is null. First,
            // the valid-until date may not come before the credit date. Second, the submit date
            // may not come after the valid-until date. Example: a credit date of day 10 with a
            // valid-until date of day 1 adds the valid-date error.
            Credit credit = ds as Credit;
            if (!credit.CreditHeader[0].IsdcreditvaliddateNull() && !credit.CreditHeader[0].IsdcreditdateNull() && credit.CreditHeader[0].dcreditvaliddate < credit.CreditHeader[0].dcreditdate)
            {
                ufe.AddException("", "SELSARO.U8.IM.CREDIT.CREDITVALIDDATEERR");
            }
            if (!credit.CreditHeader[0].IsdsubmitdateNull() && !credit.CreditHeader[0].IsdcreditvaliddateNull() && credit.CreditHeader[0].dsubmitdate > credit.CreditHeader[0].dcreditvaliddate)
            {
                ufe.AddException("", "SELSARO.U8.IM.CREDIT.SUBMITDATEERR");
            }

        }

        /// <summary>
        /// 零值校验
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void ZeroCheck(DataSet ds, UFBizException ufe)
        {
            // RuleService fills the header rule table for this voucher type. Each entry maps a
            // column name to a ZeroCheckInfo holding the kind of comparison and the error key.
            Credit credit = ds as Credit;
            ZeroCheckInfo zci;
            Hashtable ht = new Hashtable();
            RuleService.SetHeaderZeroCheckFields("IM28", ht);
            // Reads the first row of the header's DefaultView, which follows the view's filter and
            // sort, while other methods use CreditHeader[0].
            Credit.CreditHeaderRow row = (Credit.CreditHeaderRow)credit.CreditHeader.DefaultView[0].Row;
            foreach (string s in ht.Keys)
            {
                zci = ht[s] as ZeroCheckInfo;
                // A column that is missing, DBNull or blank is skipped. Any other value goes
                // through its string form into Convert.ToDecimal, so it must parse as a decimal.
                if (credit.CreditHeader.Columns.Contains(s) && (!(row[s] is System.DBNull)) && row[s].ToString().Trim() != "")
                {
                    // Example: a MustBigZero field holding 0 fails because 0 <= 0, while a
                    // MustBigOrEqualZero field holding 0 passes. A value of -5 fails both of them.
                    if ((zci.CheckAttr == zeroCheckEnum.MustBigZero && Convert.ToDecimal(row[s].ToString()) <= 0)
                        ||
                        (zci.CheckAttr == zeroCheckEnum.MustBigOrEqualZero && Convert.ToDecimal(row[s].ToString()) < 0)
                        ||
                        (zci.CheckAttr == zeroCheckEnum.MustEqualZero && Convert.ToDecimal(row[s].ToString()) != 0)
                        ||
                        (zci.CheckAttr == zeroCheckEnum.MustSmallZore && Convert.ToDecimal(row[s].ToString()) >= 0)
                        ||
                        (zci.CheckAttr == zeroCheckEnum.MustSmallOrEqualZero && Convert.ToDecimal(row[s].ToString()) > 0)
                        )
                    {
                        ufe.AddException("", (ht[s] as ZeroCheckInfo).ErrString,
                            credit.CreditHeader.TableName, s
                            );
                    }

                }
            }



            // Detail rules are loaded once and reused for every line. Only the ftaxmoney entry is
            // changed from one line to the next.
            Hashtable htable = new Hashtable();
            RuleService.SetDetailZeroCheckFields("IM28", htable);
            for (int i = 0; i < credit.CreditDetail.DefaultView.Count; i++)
            {
                Credit.CreditDetailRow drow = (Credit.CreditDetailRow)credit.CreditDetail.DefaultView[i].Row;

                if (htable.Contains("ftaxmoney"))
                    htable.Remove("ftaxmoney");
                if (!drow.binvtype)
                    htable.Add("ftaxmoney", new ZeroCheckInfo(zeroCheckEnum.MustBigZero, "SELSARO.U8.IM.COMMON.DETAIL.MUSTBIGOREQUALZERO"));
                foreach (string s in htable.Keys)
                {
                    zci = htable[s] as ZeroCheckInfo;
                    if (credit.CreditDetail.Columns.Contains(s) && (!(drow[s] is System.DBNull)) && drow[s].ToString().Trim() != "")
                    {
                        if ((zci.CheckAttr == zeroCheckEnum.MustBigZero && Convert.ToDecimal(drow[s].ToString()) <= 0)
                            ||
                            (zci.CheckAttr == zeroCheckEnum.MustBigOrEqualZero && Convert.ToDecimal(drow[s].ToString()) < 0)
                            ||
                            (zci.CheckAttr == zeroCheckEnum.MustEqualZero && Convert.ToDecimal(drow[s].ToString()) != 0)
                            ||
                            (zci.CheckAttr == zeroCheckEnum.MustSmallZore && Convert.ToDecimal(drow[s].ToString()) >= 0)
                            ||
                            (zci.CheckAttr == zeroCheckEnum.MustSmallOrEqualZero && Convert.ToDecimal(drow[s].ToString()) > 0)
                            )
                        {
                            // Detail errors carry the table name, the column and the view index i,
                            // so they point at a single line.
                            ufe.AddException("", (htable[s] as ZeroCheckInfo).ErrString,
                                credit.CreditDetail.TableName, s, i
                                );
                        }


                    }

                    // SpecifyRange rules are checked on their own against the inclusive bounds Low
                    // and High, which are passed to the message as n1 and n2. Example: with Low 0
                    // and High 100, the value 150 adds the error and 100 passes.
                    if (credit.CreditDetail.Columns.Contains(s) && (!(drow[s] is System.DBNull)) && drow[s].ToString().Trim() != "" && zci.CheckAttr == zeroCheckEnum.SpecifyRange)
                    {
                        if (Convert.ToDecimal(drow[s]) < zci.Low || Convert.ToDecimal(drow[s]) > zci.High)
                        {
                            ufe.AddException("", zci.ErrString, new string[] { "n1", zci.Low.ToString(), "n2", zci.High.ToString() },
                                "CreditDetail", s, i
                            );
                        }
                    }
                }

            }
        }


        /// <summary>
        /// 是否为空校验
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void NullCheck(DataSet ds,UFBizException ufe)
        {
            // Inventory records for all visible detail codes are fetched in one call up front and
            // shared by the InventoryRule built for each line.
            Credit credit = ds as Credit;
            Inventorys inventorys = this.GetInventoryData(credit);
            Hashtable ht = new Hashtable();
            RuleService.SetHeaderNullCheckFields("IM28", ht);
            foreach (string s in ht.Keys)
            {
                if (credit.CreditHeader.Columns.Contains(s))
                {
                    // Header row 0 fails when the column is DBNull or only whitespace. The value
                    // stored in the hashtable is used as the error key.
                    if (credit.CreditHeader[0][s] is System.DBNull
                        ||
                        credit.CreditHeader[0][s].ToString().Trim() == ""
                    )
                    {
                        ufe.AddException("", ht[s].ToString(),
                            credit.CreditHeader.TableName, s
                            );
                    }
                }
            }

            for (int i = 0; i < credit.CreditDetail.DefaultView.Count; i++)
            {
                // Each line gets a new table. InventoryRule first adds the fields required for
                // that line's cinvcode, and RuleService then adds the voucher type's detail
                // fields, so the required fields can differ from line to line.
                Hashtable httable = new Hashtable();
                System.Data.DataRowView dv = credit.CreditDetail.DefaultView[i];
                Credit.CreditDetailRow drow = (Credit.CreditDetailRow)dv.Row;
                ISetNullCheckFields r = new InventoryRule(inventorys);
                r.SetNullCheckFields(drow.cinvcode,httable);

               
                RuleService.SetDetailNullCheckFields("IM28", httable);
                foreach (string s in httable.Keys)
                {
                    if (credit.CreditDetail.Columns.Contains(s))
                    {
                        if (drow[s] is System.DBNull
                        ||
                        drow[s].ToString().Trim() == ""
                    )
                        {
                            ufe.AddException("", httable[s].ToString(),
                                credit.CreditDetail.TableName, s, i
                                );
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 得到存货档案数据
        /// </summary>
        private Inventorys GetInventoryData(Credit c)
        {
            // Collects cinvcode from each visible detail line, duplicates included, and asks the
            // inventory DAC for them. Rows marked deleted (for example through RomoveDetail) are
            // not in the default view, so they are left out.
            System.Collections.Specialized.StringCollection sc = new StringCollection();
            foreach (DataRowView drv in c.Tables[1].DefaultView)
            {
                sc.Add(drv.Row["cinvcode"].ToString());
            }

            // The result is cast with as, so a return of any other type becomes null and reaches
            // InventoryRule as null.
            return this.InventoryDAC.GetArchive(sc) as Inventorys;
        }

        /// <summary>
        /// 检查单据是否可以修改
        /// </summary>
        public virtual bool CanChange(DataSet ds)
        {
            //数据权限控制
            IMDataAuthManager.ApplyDataAuth(login, ds, "IM28", new OperationType.Edit());

            // After the authority check, this stamps calter and dalterdate on header row 0 and
            // always returns true. Save then sees calter set and skips both the workflow marking
            // and the modifier stamp.
            Credit credit = ds as Credit;
            credit.CreditHeader[0].calter = GetUser().name;
            credit.CreditHeader[0].dalterdate = System.Convert.ToDateTime(login.UserInfo.operDate);
            return true;
        }
        /// <summary>
        /// 检查是否可修改
        /// </summary>
        public bool CanModify(DataSet data)
        {
            //数据权限控制
            IMDataAuthManager.ApplyDataAuth(login, data, "IM28", new OperationType.Edit() );
            // Returns true whenever ApplyDataAuth returns normally. No other condition is checked.
            return true;
        }
        /// <summary>
        /// 删除单据体行
        /// </summary>
        public void RomoveDetail(DataSet data, int index)
        {
            Credit credit = data as Credit;
            // index is a position in the DefaultView, not in the table. DataRow.Delete marks an
            // existing row as Deleted but removes a newly added row outright, and either way the
            // row leaves the default view.
            credit.CreditDetail.DefaultView[index].Row.Delete();
        }
        #endregion

        #region IQueryBO 成员
        /// <summary>
        /// 获取订单列表数据集
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataSet GetListData(string filter, OperationType operation)
        {
            return null;
        }
        /// <summary>
        /// 根据服务实例ID，订单ID取下一笔数据
        /// </summary>
        DataSet IQueryBO.GetNext(int curID, string filter, OperationType operation)
        {
            // The caller's filter is combined with the user's data-authority filter before the
            // sequence lookup. A result of -1 raises the current-is-last error, and any other id
            // is loaded with GetData.
            filter = this.MakerFilterString(filter,operation);
           
            int id = this.GetSequenceID(curID, "ToNext", filter);
            if (id == -1)
            {
                UFBizException bizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                bizException.Raise();
            }
            return QueryDAC.GetData(id);
        }
        /// <summary>
        /// 根据服务实例ID，订单ID取上一笔数据
        /// </summary>
        DataSet IQueryBO.GetPrevious(int curID, string filter, OperationType operation)
        {
            filter = this.MakerFilterString(filter, operation);

            // Mirrors GetNext in the other direction. A result of -1 means the current voucher is
            // the first one under the combined filter.
            int id = this.GetSequenceID(curID, "ToPrevious", filter);
            if (id == -1)
            {
                UFBizException bizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                bizException.Raise();
            }
            return QueryDAC.GetData(id);
        }
        /// <summary>
        /// 根据服务实例ID，取 第1笔数据
        /// </summary>
        DataSet IQueryBO.GetFirst(string filter, OperationType operation)
        {
            filter = this.MakerFilterString(filter, operation);

            // No current record is used for this lookup, so -1 is passed as the id. A result of -1
            // means nothing matches the filter, and it is reported with the current-is-first key.
            int id = this.GetSequenceID(-1, "ToFirst", filter);
            if (id == -1)
            {
                UFBizException bizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                bizException.Raise();
            }
            return QueryDAC.GetData(id);
        }
        /// <summary>
        /// 根据服务实例ID，取最后1笔数据
        /// </summary>
        DataSet IQueryBO.GetLast(string filter, OperationType operation)
        {
            filter = this.MakerFilterString(filter,operation);

            // Like GetFirst, but asks for the last voucher under the filter. A result of -1 is
            // reported with the current-is-last key.
            int id = this.GetSequenceID(-1, "ToLast",filter);
            if (id == -1)
            {
                UFBizException bizException = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                bizException.Raise();
            }
            return QueryDAC.GetData(id);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 获得单据对应的打印模板（打印输出、套打格式）
        /// </summary>
        public Hashtable GetVoucherAllVtid(string objectId)
        {
            //添加单据权限过滤条件
            string strFilter = IMDataAuthManager.GetAuthDJMBList(login);
            // The template list is filtered by the user's template-authority string from
            // IMDataAuthManager.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            return dac.GetVoucherAllVtid(objectId, strFilter);
        }
        /// <summary>
        /// 获得单据默认的模版ID
        /// </summary>
        private string GetDefaultVtid(string objectId)
        {
            // With more than one entry, the table is treated as nested and its SHOWTEMP sub-table
            // is used. def_id then wins if present, otherwise vt_id_0, and an empty table yields
            // "-1". Example: a one-entry table {vt_id_0: "3"} returns "3".
            Hashtable ht = GetVoucherAllVtid(objectId);
            if (ht.Count > 1)
            {
                ht = (Hashtable) ht["SHOWTEMP"];
            }
            if (ht.Count > 0)
            {
                if (ht.Contains("def_id"))
                {
                    return ht["def_id"].ToString();
                }
                return ht["vt_id_0"].ToString();
            }
            // SetDefaultCredit passes this string to Convert.ToInt32, so with no templates the new
            // voucher's ivtid becomes -1.
            return "-1";
        }

        #endregion
        #region ICloseBO 成员

        public void Open(DataSet data)
        {
            // Clears the closer and close date in memory after the Open authority check, then
            // hands the DataSet to a newly created open DAC.
            try
            {
                //数据权限控制
                IMDataAuthManager.ApplyDataAuth(login, data, "IM28",new OperationType.Open());

                Credit credit = data as Credit;
                credit.CreditHeader[0].SetccloserNull();
                credit.CreditHeader[0].SetdclosedateNull();
                IOpenDAC openDAC = DACFactory.CreateOpenDAC("IM28");
                openDAC.Open(data);
            }
            catch (Exception e)
            {
                throw e;
            }


        }

        public void Close(DataSet data)
        {
            try
            {
                //数据权限控制
                IMDataAuthManager.ApplyDataAuth(login, data, "IM28",new OperationType.Close());

                Credit credit = data as Credit;
                // Stamps the closer from GetUser and the close date from operDate on header row 0
                // before the DAC close.
                credit.CreditHeader[0].ccloser = GetUser().name;
                credit.CreditHeader[0].dclosedate = System.Convert.ToDateTime(login.UserInfo.operDate);
                IOpenDAC openDAC = DACFactory.CreateOpenDAC("IM28");
                openDAC.Close(data);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void CloseCheck(DataSet data)
        {

        }
        #endregion

        #region IBatchAuditBO 成员
        /// <summary>
        /// 将审核参数根据ID分类
        /// </summary>
        /// <param name="args">审核参数</param>
        /// <returns>审核参数字典</returns>
        protected Hashtable ClassifyImAuditArgs(ImAuditArgs[] args)
        {
            // Groups the arguments by ID into ArrayLists, keeping their original order within each
            // list. Example: IDs 7, 9, 7 give {7: [a0, a2], 9: [a1]}. The order of keys in a
            // Hashtable is not defined.
            Hashtable ht = new Hashtable();
            for (int idx = 0; idx < args.Length; idx++)
            {
                if (ht.Contains(args[idx].ID))
                {
                    ((ArrayList) ht[args[idx].ID]).Add(args[idx]);
                }
                else
                {
                    ArrayList list = new ArrayList();
                    list.Add(args[idx]);
                    ht.Add(args[idx].ID, list);
                }
            }
            return ht;
        }
        /// <summary>
        /// 批量审核信用额度单
        /// </summary>
        public void BatchAuditVoucher(ImAuditArgs[] args, UFBizException ufe)
        {
            // Validation only marks rejected arguments with bSuccessed false and records why in
            // ufbe. ApplyImAuditDataAuth receives the grouped arguments and the same ufbe.
            UFBizException ufbe = new UFBizException();
            this.BatchAuditVoucherValidate(args, true, ufbe);
            Hashtable list = this.ClassifyImAuditArgs(args);

            BOService.ApplyImAuditDataAuth(list, login, "IM28", ufbe);
            IBatchAuditDAC auditDac = DACFactory.CreateBatchAuditDAC("IM28");
            bool Success = false;
            // Each argument still marked bSuccessed is audited on its own. A UFBizException from
            // one is added to ufbe and the loop carries on, while any other exception type ends
            // the batch.
            for (int i = 0; i < args.Length; i++)
            {
                ImAuditArgs arg = args[i];
                try
                {
                    if (arg.bSuccessed)
                    {
                        auditDac.AuditVoucher(arg);
                        Success = true;
                    }
                }
                catch (UFBizException e)
                {
                    ufbe.AddInnerUFBizException(e);
                }
            }
            // With errors and at least one audit done, a partial-success key and the inner errors
            // go into ufe without throwing. With errors and no audit done, ufe is thrown. With no
            // errors, ufe is left as it was. Example: of three vouchers, one already verified and
            // two audited, the result is partial success.
            if (ufbe.Errors.Count > 0 || ufbe.InnerUFBizExceptions.Count > 0)
            {
                if (Success)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(ufbe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHAUDITFAIL");
                    ufe.AddInnerUFBizException(ufbe);
                    throw ufe;
                }
            }
        }

        /// <summary>
        /// 批量弃审信用额度单
        /// </summary>
        public void BatchUnAuditVoucher(ImAuditArgs[] args, UFBizException ufe)
        {
            // Same flow as BatchAuditVoucher, except that a DACException wrapping a SqlException
            // ends the whole batch with a business exception instead of being collected for one
            // argument.
            UFBizException ufbe = new UFBizException();
            this.BatchAuditVoucherValidate(args, false, ufbe);
            Hashtable list = this.ClassifyImAuditArgs(args);

            BOService.ApplyImAuditDataAuth(list, login, "IM28", ufbe);
            IBatchAuditDAC auditDac = DACFactory.CreateBatchAuditDAC("IM28");
            bool Success = false;
            for (int i = 0; i < args.Length; i++)
            {
                ImAuditArgs arg = args[i];
                try
                {
                    if (arg.bSuccessed)
                    {
                        auditDac.UnAuditVoucher(arg);
                        Success = true;
                    }
                }
                catch (UFBizException e)
                {
                    ufbe.AddInnerUFBizException(e);
                }
                catch (DACException e)
                {
                    if (e.InnerException is System.Data.SqlClient.SqlException)
                    {
                        System.Data.SqlClient.SqlException s = (System.Data.SqlClient.SqlException) e.InnerException;
                        throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DESCFROMOTHER",
                                                    new string[] {"n1", s.Message},
                                                    "OrderHeader",
                                                    String.Empty);
                    }
                    else
                    {
                        throw e;
                    }
                }
            }
            // The same outcome rules as batch audit apply, with the unaudit-failure key used when
            // no voucher was unaudited.
            if (ufbe.Errors.Count > 0 || ufbe.InnerUFBizExceptions.Count > 0)
            {
                if (Success)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(ufbe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHUNAUDITFAIL");
                    ufe.AddInnerUFBizException(ufbe);
                    throw ufe;
                }
            }

        }
        /// <summary>
        /// 批量审核
        /// </summary>
        public void BatchAudit(ImAuditArgs[] args, UFBizException ufe)
        {
            //对预到期物料的分单进行处理，使其父单不参与审核
            args = BOService.TrimAuditArgsLineToVoucher(args);
            // The arguments are first passed through TrimAuditArgsLineToVoucher, and the array it
            // returns replaces args for the batch.
            this.BatchAuditVoucher(args, ufe);
        }
        /// <summary>
        /// 批量弃审
        /// </summary>
        public void BatchUnAudit(ImAuditArgs[] args, UFBizException ufe)
        {
            //对预到期物料的分单进行处理，使其父单不参与弃审
            args = BOService.TrimAuditArgsLineToVoucher(args);
            // The same trimming step as BatchAudit runs before the batch unaudit.
            this.BatchUnAuditVoucher(args, ufe);
        }

        /// <summary>
        /// 批量审核校验
        /// </summary>
        /// <param name="args">ImAuditArgs</param>
        public void BatchAuditVoucherValidate(ImAuditArgs[] args, bool bAudit, UFBizException ufbe)
        {
            // For audit, an argument is rejected if it is already verified, closed or
            // workflow-controlled. Only the first matching reason is reported, in that order.
            // Example: a voucher both verified and closed reports only the verified error.
            if (bAudit)
            {
                foreach (ImAuditArgs arg in args)
                {
                    if (arg.cverifier != null || arg.ccloser != null || arg.iswfcontrolled)
                    {
                        arg.bSuccessed = false;
                        if (arg.cverifier != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.AUDITCREDITBATCHAUDITFAIL",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                        else if (arg.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDCREDITBATCHAUDITFAIL",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                        else if (arg.iswfcontrolled)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.ORDERBATCHAUDITFAILFORWF",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                    }
                }
            }
            else
            {
                foreach (ImAuditArgs arg in args)
                {
                    // For unaudit, an argument is rejected if it is not verified, is closed, has
                    // dsettleup above 0, or is workflow-controlled. Again only the first
                    // applicable reason is recorded, and arguments that pass keep their bSuccessed
                    // value as it was.
                    if (arg.cverifier == null || arg.ccloser != null || arg.dsettleup > 0 || arg.iswfcontrolled)
                    {
                        arg.bSuccessed = false;
                        if (arg.cverifier == null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.UNAUDITCREDITBATCHUNAUDITFAIL",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                        else if (arg.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDCREDITBATCHUNAUDITFAIL",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                        else if (arg.dsettleup > 0)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.SETTELUPCREDITBATCHUNAUDITFAIL",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                        else if (arg.iswfcontrolled)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.ORDERBATCHUNAUDITFAILFORWF",
                                              new string[] {"n1", arg.cCode}, "", "");
                        }
                    }
                }
            }

        }
        #endregion
        #region IBatchLockBO 成员
        /// <summary>
        /// 将锁定参数根据ID分类
        /// </summary>
        /// <param name="args">锁定参数</param>
        /// <returns>锁定参数字典</returns>
        protected Hashtable ClassifyImLockArgs(ImLockArgs[] args)
        {
            // Same grouping as ClassifyImAuditArgs, applied to lock arguments.
            Hashtable ht = new Hashtable();
            for (int idx = 0; idx < args.Length; idx++)
            {
                if (ht.Contains(args[idx].ID))
                {
                    ((ArrayList)ht[args[idx].ID]).Add(args[idx]);
                }
                else
                {
                    ArrayList list = new ArrayList();
                    list.Add(args[idx]);
                    ht.Add(args[idx].ID, list);
                }
            }
            return ht;
        }

        /// <summary>
        /// 批量锁定
        /// </summary>
        public void BatchLockVoucher(ImLockArgs[] args, UFBizException ufe)
        {
            // Mirrors BatchAuditVoucher, using lock validation, lock data authority and the batch
            // lock DAC.
            UFBizException ufbe = new UFBizException();
            bool Success = false;
            this.BatchLockVoucherValidate(args, true, ufbe);
            Hashtable list = this.ClassifyImLockArgs(args);

            BOService.ApplyImLockDataAuth(list, login, "IM28", ufbe);
            IBatchLockDAC auditDac = DACFactory.CreateBatchLockDAC("IM28");
            for (int i = 0; i < args.Length; i++)
            {
                ImLockArgs arg = args[i];
                try
                {
                    if (arg.bSuccessed)
                    {
                        // Only arguments still marked after validation and the authority check are
                        // locked, one call each.
                        auditDac.LockVoucher(arg);
                        Success = true;
                    }
                }
                catch (UFBizException e)
                {
                    ufbe.AddInnerUFBizException(e);
                }
            }
            // The same three outcomes as batch audit apply, with the lock-failure key used when
            // nothing was locked.
            if (ufbe.Errors.Count > 0 || ufbe.InnerUFBizExceptions.Count > 0)
            {
                if (Success)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(ufbe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHLOCKFAIL");
                    ufe.AddInnerUFBizException(ufbe);
                    throw ufe;
                }
            }
        }
        /// <summary>
        /// 批量解锁
        /// </summary>
        public void BatchUnLockVoucher(ImLockArgs[] args, UFBizException ufe)
        {
            // Same flow as BatchLockVoucher, but with unlock validation and UnLockVoucher for each
            // argument that is still marked.
            UFBizException ufbe = new UFBizException();
            bool Success = false;
            this.BatchLockVoucherValidate(args, false, ufbe);
            Hashtable list = this.ClassifyImLockArgs(args);

            BOService.ApplyImLockDataAuth(list, login, "IM28", ufbe);
            IBatchLockDAC auditDac = DACFactory.CreateBatchLockDAC("IM28");
            for (int i = 0; i < args.Length; i++)
            {
                ImLockArgs arg = args[i];
                try
                {
                    if (arg.bSuccessed)
                    {
                        auditDac.UnLockVoucher(arg);
                        Success = true;
                    }
                }
                catch (UFBizException e)
                {
                    ufbe.AddInnerUFBizException(e);
                }
            }
            if (ufbe.Errors.Count > 0 || ufbe.InnerUFBizExceptions.Count > 0)
            {
                if (Success)
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.PARTBATCHSUCCESS");
                    ufe.AddInnerUFBizException(ufbe);
                }
                else
                {
                    ufe.AddException("", "SELSARO.U8.IM.COMMON.BATCHUNLOCKFAIL");
                    ufe.AddInnerUFBizException(ufbe);
                    throw ufe;
                }
            }

        }
        /// <summary>
        /// 批量锁定
        /// </summary>
        public void BatchLock(ImLockArgs[] args, UFBizException ufe)
        {
            //对预到期物料的分单进行处理，使其父单不参与锁定
            args = BOService.TrimLockArgsLineToVoucher(args);
            // Arguments pass through TrimLockArgsLineToVoucher first, and the array it returns
            // replaces args.
            this.BatchLockVoucher(args, ufe);
        }
        /// <summary>
        /// 批量解锁
        /// </summary>
        public void BatchUnLock(ImLockArgs[] args, UFBizException ufe)
        {
            //对预到期物料的分单进行处理，使其父单不参与解锁
            args = BOService.TrimLockArgsLineToVoucher(args);
            // The same trimming step as BatchLock runs before the batch unlock.
            this.BatchUnLockVoucher(args, ufe);
        }

        /// <summary>
        /// 批量锁定校验
        /// </summary>
        /// <param name="args">ImLockArgs</param>
        public void BatchLockVoucherValidate(ImLockArgs[] args, bool bLock, UFBizException ufbe)
        {
            // Unlike the audit validation, each condition here is tested on its own, so one
            // argument can add up to three errors. Example: a voucher that is locked and verified
            // adds both the lock error and the verified error.
            if (bLock)
            {
                foreach (ImLockArgs arg in args)
                {
                    if (arg.clocker != null
                        || arg.ccloser != null
                        || arg.cverifier != null
                        )
                    {
                        arg.bSuccessed = false;
                        if (arg.clocker != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.LOCKCREDITBATCHLOCKFAIL",
                                              new string[] { "n1", arg.cCode }, "", "");

                        }
                        if (arg.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDCREDITBATCHLOCKFAIL",
                                              new string[] { "n1", arg.cCode }, "", "");
                        }
                        if (arg.cverifier != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.VERIFIEDORDERBATCHLOCKFAIL",
                                              new string[] { "n1", arg.cCode }, "", "");
                        }
                    }
                }
            }
            else
            {
                foreach (ImLockArgs arg in args)
                {
                    // For unlock, an argument is rejected if it is not locked, is closed, or is
                    // verified. Each applicable reason adds its own error.
                    if (arg.clocker == null
                        || arg.ccloser != null
                        || arg.cverifier != null
                        )
                    {
                        arg.bSuccessed = false;
                        if (arg.clocker == null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.UNLOCKCREDITBATCHUNLOCKFAIL",
                                              new string[] { "n1", arg.cCode }, "", "");

                        }
                        if (arg.ccloser != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.CLOSEDCREDITBATCHUNLOCKFAIL",
                                              new string[] { "n1", arg.cCode }, "", "");
                        }
                        if (arg.cverifier != null)
                        {
                            ufbe.AddException("", "SELSARO.U8.IM.COMMON.VERIFIEDORDERBATCHLOCKFAIL",
                                              new string[] { "n1", arg.cCode }, "", "");
                        }
                    }
                }
            }
        }
        #endregion
        #region IBatchCloseBO 成员
        private void DoClose(CloseArgs arg, string autoids, string tablename)
        {
            // Inserts the argument's autoids into the temporary table in close mode (true) and
            // then marks the argument successful.
            BatchCloseDAC.InsertCloseAutoidToTempTable(arg, tablename, autoids, true);//插入临时表
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception ce)
            {
                arg.bSuccessed = false;
                BatchCloseDAC.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw ce;
            }
        }
        /// <summary>
        /// 批量关闭业务对象
        /// </summary>
        public void BatchClose(CloseArgs[] args)
        {
            // Runs in this order: reject vouchers already in the target state, group by ID, apply
            // close data authority, create a temporary table, lock and stage each group, then
            // close everything staged in a single BatchClose call.
            try
            {
                // CloseValidate raises before the temporary table is created, so a batch that
                // contains an already closed voucher stages nothing at all.
                this.CloseValidate(args, true);
                UFBizException ufe = new UFBizException();

                Hashtable list = this.ClassifyCloseArgs(args);

                BOService.ApplyCloseDataAuth(list, login, "IM28");
               
                //创建锁表模版
                string tableName = BatchCloseDAC.CreateTemplateTableForClose();

                //循环处理锁定状态的单据
                CloseArgs closeArg = null;

                //批量关闭
                foreach (object obj in list.Values)
                {
                    ArrayList li = obj as ArrayList;
                    // Only the first argument of each ID group is staged, and DoClose receives an
                    // empty autoid string here. All arguments in the group then take that
                    // argument's outcome.
                    closeArg = li[0] as CloseArgs;
                    try
                    {
                        //对单据加锁后，更新关闭状态为已锁定
                        this.BatchCloseDAC.LockUFTS(closeArg, 
                                                tableName, 
                                                String.Empty);
                        this.DoClose(closeArg, "", tableName);
                        foreach (CloseArgs arg in li)

                        {
                            arg.bSuccessed = true;
                        }
                    }
                    catch (UFBizException ee)
                    {
                        // A business error marks every argument in the group as failed, copies in
                        // its message, and moves on to the next group. Any other exception type
                        // propagates out of the batch.
                        foreach (CloseArgs arg in li)
                        {
                            arg.bSuccessed = false;
                            arg.ErrMessage = ee.Message;
                        }
                    }
                }
               
                //批量更新单据的关闭状态为已关闭   对于已锁定的按单据号查找更新 对于单张单据的将明细关闭状态全部改为完成
                if (closeArg != null)
                {
                    // closeArg is the first argument of the last group visited, so its IsWhole and
                    // UserName apply to the whole final close call. It is null only when there
                    // were no arguments.
                    bool isWhole = closeArg.IsWhole;
                    // The close date is parsed from the login's operation date, not taken from the
                    // arguments.
                    DateTime closeDate = System.DateTime.Parse(this.login.UserInfo.operDate);
                    string userName = closeArg.UserName;
                    BatchCloseDAC.BatchClose(
                        tableName,
                        isWhole,
                        userName,
                        closeDate);
                }



            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// 关闭前校验
        /// </summary>
        /// <param name="args">关闭参数</param>
        public void CloseCheck(CloseArgs[] args)
        {

        }

        private void DoOpen(CloseArgs arg, string autoids, string tablename)
        {
            // Inserts the autoids into the temporary table in open mode (false) and then marks the
            // argument successful.
            BatchCloseDAC.InsertCloseAutoidToTempTable(arg, tablename, autoids, false);//插入临时表
            try
            {
                arg.bSuccessed = true;
            }
            catch (Exception e)
            {
                arg.bSuccessed = false;
                BatchCloseDAC.DeleteCloseTemplateData(tablename, arg.ID, autoids);
                throw e;
            }
        }
        /// <summary>
        /// 批量打开业务对象
        /// </summary>
        public void BatchOpen(CloseArgs[] args)
        {
            try
            {
                // Same shape as BatchClose, but validation looks for vouchers that are already
                // open. Unlike BatchClose, each group's autoids are passed to DoOpen.
                CloseValidate(args, false);
                UFBizException ufe = new UFBizException();

                Hashtable list = ClassifyCloseArgs(args);

                BOService.ApplyCloseDataAuth(list, login, "IM28");


                //创建锁表模版
                string tableName = BatchCloseDAC.CreateTemplateTableForClose();

                //循环处理锁定状态的单据
                CloseArgs closeArg = null;


                //批量打开形成临时表
                foreach (object obj in list.Values)
                {
                    ArrayList li = obj as ArrayList;
                    closeArg = li[0] as CloseArgs;
                    try
                    {
                        //如果批量打开的时候有明细被关闭
                        BatchCloseDAC.LockUFTS(closeArg, tableName, string.Empty);
                        // Joins the autoids of every argument in the group. Example: AutoIDs 12
                        // and 15 give ",12,15,".
                        string ids = GetCloseAutoId(li);
                        DoOpen(closeArg, ids, tableName);

                        foreach (CloseArgs arg in li)

                        {
                            arg.bSuccessed = true;
                        }
                    }
                    catch (UFBizException ee)
                    {
                        foreach (CloseArgs arg in li)
                        {
                            arg.bSuccessed = false;
                            arg.ErrMessage = ee.Message;
                        }
                    }

                }

                if (closeArg != null)
                {
                    // As in BatchClose, IsWhole is taken from the first argument of the last group
                    // visited.
                    bool isWhole = closeArg.IsWhole;
                    //批量打开
                    BatchCloseDAC.BatchOpen(
                        tableName,
                        isWhole
                        );
                }
            }
            catch (UFBizException ufe)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// Appends each AutoIDs value followed by a comma, then adds a leading comma if anything
        /// was added, so every id sits between commas. An empty list gives an empty string.
        /// </summary>
        protected string GetCloseAutoId(ArrayList list)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= list.Count - 1; i++)
            {
                sb.Append(((CloseArgs)list[i]).AutoIDs.ToString());
                sb.Append(",");
            }
            string s = sb.ToString();
            if (s.Length > 0)
            {
                s = "," + s;
            }
            return s;
        }

        /// <summary>
        /// Same grouping by ID as the audit and lock classifiers, here for close arguments.
        /// </summary>
        protected Hashtable ClassifyCloseArgs(CloseArgs[] args)
        {
            Hashtable ht = new Hashtable();
            for (int idx = 0; idx < args.Length; idx++)
            {
                if (ht.Contains(args[idx].ID))
                {
                    ((ArrayList)ht[args[idx].ID]).Add(args[idx]);
                }
                else
                {
                    ArrayList list = new ArrayList();
                    list.Add(args[idx]);
                    ht.Add(args[idx].ID, list);
                }
            }
            return ht;
        }

        private void CloseValidate(CloseArgs[] args, bool bcolse)
        {
            // An argument counts as already in the target state when IsWhole equals bcolse, which
            // is true when closing. The ht set reports each cCode at most once. Example: two
            // arguments for code A, both with IsWhole true, add a single already-closed error when
            // closing.
            Hashtable ht = new Hashtable();
            UFBizException e = new UFBizException();
            foreach (CloseArgs arg in args)
            {
                if ((bcolse) == arg.IsWhole)
                {
                    if (!ht.Contains(arg.cCode))
                    {
                        if (bcolse)
                            e.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERALREADYCLOSED", new string[] { "n1",  arg.cCode }, "", "");
                        else
                            e.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERALREADYOPENED", new string[] { "n1", arg.cCode }, "", "");
                        ht.Add(arg.cCode, arg.cCode);
                    }
                }
            }
            // Only Errors is counted before raising. Unlike the other checks in this class,
            // InnerUFBizExceptions is not consulted.
            if (e.Errors.Count > 0)
            {
                e.Raise();
            }
        }
        #endregion

        /// <summary>
        /// 初始化信用额度单的默认值
        /// </summary>
        /// <param name="ds"></param>
        private void SetDefaultCredit(DataSet ds)
        {
            // Adds header row 0 with id -1 and a new guid. Each display text is looked up from the
            // numeric id set just before it, so the text follows whenever the id changes.
            Credit cre = ds as Credit;
            cre.CreditHeader.AddCreditHeaderRow(cre.CreditHeader.NewCreditHeaderRow());
            cre.CreditHeader[0].id = -1;
            cre.CreditHeader[0].guid = GetNewGuid();

            // Converted with Convert.ToInt32, so the template id returned by GetDefaultVtid must
            // be a numeric string.
            cre.CreditHeader[0].ivtid = System.Convert.ToInt32(GetDefaultVtid("IM28"));
            //批发标志
            EnumBO enumbo = new EnumBO(login);
            cre.CreditHeader[0].ibatchshippingid = 0;
            // Each id/text pair is filled from an enum list (ex_allow or ex_boolean), looked up by
            // the id's string form.
            cre.CreditHeader[0].cbatchshipping = enumbo.GetEnumDataValue("ex_allow", cre.CreditHeader[0].ibatchshippingid.ToString());
            //转单
            cre.CreditHeader[0].itransportid = 1;
            cre.CreditHeader[0].ctransport = enumbo.GetEnumDataValue("ex_allow", cre.CreditHeader[0].itransportid.ToString());

            //作废单
            cre.CreditHeader[0].icancelid = 0;
            cre.CreditHeader[0].ccancel = enumbo.GetEnumDataValue("ex_boolean", cre.CreditHeader[0].icancelid.ToString());

            cre.CreditHeader[0].iconvertid = 0;
            cre.CreditHeader[0].cconvert = enumbo.GetEnumDataValue("ex_boolean", cre.CreditHeader[0].iconvertid.ToString());

            IGetDefault imCompanyRule = new IMCompanyRule(this.login);
            // The company default comes back through an as-cast, and item is dereferenced on the
            // next line without a null check.
            IMCompanyItem item = imCompanyRule.GetDefault() as IMCompanyItem;

            //授权经办人
            cre.CreditHeader[0].ccreditman = item.name;

            // The four address lines are copied from the company default item, just as the name
            // fills both ccreditman and cpayperson.
            cre.CreditHeader[0].ccreditmanebaddr1 = item.enaddr1;
            cre.CreditHeader[0].ccreditmanebaddr2 = item.enaddr2;
            cre.CreditHeader[0].ccreditmanebaddr3 = item.enaddr3;
            cre.CreditHeader[0].ccreditmanebaddr4 = item.enaddr4;

            // The maker name comes from GetUser and not from UserInfo.UserName.
            cre.CreditHeader[0].cmaker = GetUser().name;
            cre.CreditHeader[0].cpayperson = item.name;
            //设置单据日期为当前操作日期
            cre.CreditHeader[0].ddate = System.Convert.ToDateTime(login.UserInfo.operDate);
            // The credit date starts equal to the voucher date. OtherCheck later requires the
            // valid-until date not to fall before it.
            cre.CreditHeader[0].dcreditdate = System.Convert.ToDateTime(login.UserInfo.operDate);

            // A new voucher starts outside workflow, with iflowstate 0 and ireturncount 0.
            // DoSubmit needs both values to take its first-submission path.
            cre.CreditHeader[0].cvouchtype = "IM28";
            cre.CreditHeader[0].iswfcontrolled = false;
            cre.CreditHeader[0].iflowstate = 0;
            cre.CreditHeader[0].ireturncount = 0;
        }
        #region 公共方法
        /// <summary>
        /// 参照来源单据
        /// </summary>
        public DataSet GetReferSourceData(string mckey, string filterString, bool showAll)
        {
            // The filter is always combined with Edit-operation data authority for IM28 before
            // source data is queried by mckey.
            IReferDAC refer = DACFactory.CreateIReferDAC("IM28");

            filterString = MakerFilterString(filterString, new OperationType.Edit());
        
            return refer.GetSourceData(mckey, filterString);
        }
        #region 辅助方法
        /// <summary>
        /// 获取源单据的ufts
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private string GetSourceUFTS(DataTable dt)
        {
            // Reads ufts_source from the first visible detail line only. The view must contain at
            // least one row.
            return dt.DefaultView[0].Row["ufts_source"].ToString();
        }

        /// <summary>
        /// 增加权限查询过滤条件
        /// </summary>
        /// <param name="filter">现有条件</param>
        /// <param name="operation">审核还是弃审</param>
        /// <param name="objectid">单据对象ID</param>
        /// <returns></returns>
        private string MakerFilterString(string filter, OperationType operation, string objectid)
        {
            // Three cases: if both are non-blank the result is "(filter) and (auth)"; if only auth
            // is non-blank it returns auth; otherwise filter is returned unchanged. Example: "a=1"
            // with "b=2" gives "(a=1) and (b=2)". filter must not be null, since Trim is called on
            // it.
            string AuthFilter = IMDataAuthManager.GetAuthString(login, objectid, operation);
            if (filter.Trim().Length>0 && AuthFilter.Trim().Length>0)
            {
                return "(" + filter + ") and (" + AuthFilter + ")";
            }
            else if (filter.Trim().Length==0 && AuthFilter.Trim().Length>0)
            {
                return AuthFilter;
            }
            return filter;
        }
        
        /// <summary>
        /// 增加权限查询过滤条件,默认用IM28
        /// </summary>
        /// <param name="filter">现有条件</param>
        /// <param name="operation">审核还是弃审</param>
        /// <returns></returns>
        private string MakerFilterString(string filter, OperationType operation)
        {
            // Used by every navigation method and by GetReferSourceData.
            return MakerFilterString(filter, operation, "IM28");
        }

        /// <summary>
        /// 判断单据是否有结算单
        /// </summary>
        public bool HasSettled(DataTable dt)
        {
            try
            {
                // Returns true at the first visible row with a nonzero fexsettleupmoney. Any
                // exception during the scan, such as a missing column or a DBNull that
                // Convert.ToDecimal cannot convert, makes the method return false.
                foreach (DataRowView drv in dt.DefaultView)
                {
                    if (drv["fexsettleupmoney"] != null &&
                        System.Convert.ToDecimal(drv["fexsettleupmoney"]) != 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 获取用户对象，包括用户名和操作日期
        /// </summary>
        /// <returns></returns>
        private SelsaRo.U8.IM.Server.Rule.IMUser GetUser()
        {
            // Looks up the user's archive entry by the login's user id. Each call builds a new
            // rule and queries again, and its name fills the maker, verifier, changer and closer
            // stamps.
            IMUserRule ur = new IMUserRule(login);
            IMUser im = ur.GetArchive(login.UserInfo.UserId) as IMUser;
            return im;
        }
        #endregion
        #region 待审批保存函数
        /// <summary>
        /// 提交审批
        /// </summary>
        /// <param name="data">要审批的数据单</param>
        public void DoSubmit(DataSet data)
        {
            // Only a voucher outside the flow (iflowstate null or 0) can be submitted. A first
            // submission (ireturncount null or 0) uses SubmitApplicationMessage, and a
            // resubmission after rejection uses SubmitRejectedMessage. A false result raises
            // ErrorInfo as n1, and success is followed by MarkWorkFlowField on the header.
            UFBizException ufbe = new UFBizException();
            bool isContinue = true;
            string ErrorInfo = "";
            bool retBool = false;
            Credit credit = data as Credit;
            if (!(credit.CreditHeader[0].IsiflowstateNull()) && (credit.CreditHeader[0].iflowstate != 0))
            {
                ufbe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERCANNOTSUBMIT");
                ufbe.Raise();
            }
            if (credit.CreditHeader[0].IsireturncountNull() || credit.CreditHeader[0].ireturncount == 0)
            {
                // The first-submission path passes isContinue by reference, and MarkWorkFlowField
                // then receives it converted to 0 or 1.
                retBool
                    = BOService.SubmitApplicationMessage("IM28",
                                                                       BOService.
                                                                           GetSubmitFlag("IM28"),
                                                                       credit.CreditHeader[0].id.ToString(),

                                                                       this.login.Context,
                                                                       ref isContinue, ref ErrorInfo);
                if (!retBool)
                {
                    ufbe.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", ErrorInfo },"","");
                    ufbe.Raise();
                }
                //处理表头
                BOService.
                    MarkWorkFlowField("IM28", credit.CreditHeader[0].id, 1, -100,
                                      System.Convert.ToInt32(isContinue), credit.CreditHeader[0].ufts.ToString());
            }
            else
            {
                //单据为驳回后的重新提交，调用SubmitRejectedMessage
                retBool
                    = BOService.SubmitRejectedMessage("IM28",
                                                                       BOService.
                                                                           GetSubmitFlag("IM28"),
                                                                       credit.CreditHeader[0].id.ToString(),
                                                                       "IM28",
                                                                       credit.CreditHeader[0].ccreditcode,
                                                                       this.login.Context,
                                                                       ref ErrorInfo);
                // The resubmission path never updates isContinue, so MarkWorkFlowField receives 1
                // for it. The fourth argument here is -1 instead of -100.
                if (!retBool)
                {
                    ufbe.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", ErrorInfo }, "", "");
                    ufbe.Raise();
                }
                //处理表头
                BOService.
                    MarkWorkFlowField("IM28", credit.CreditHeader[0].id, 1, -1,
                                      System.Convert.ToInt32(isContinue), credit.CreditHeader[0].ufts.ToString());

            }
        }
        /// <summary>
        /// 撤销提交
        /// </summary>
        /// <param name="data"></param>
        public void UnDoSubmit(DataSet data)
        {
            // Reverses DoSubmit. It is allowed only when iflowstate is set and nonzero, and a
            // failed RevokeAudition raises its ErrorInfo. On success, MarkWorkFlowField(0, -100,
            // -100, empty ufts) resets the header's workflow fields.
            UFBizException ufbe = new UFBizException();
            string ErrorInfo = "";
            bool retBool = false;
            Credit credit = data as Credit;
            if (credit.CreditHeader[0].IsiflowstateNull() || credit.CreditHeader[0].iflowstate == 0)
            {
                ufbe.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERCANNOTUNSUBMIT");
                ufbe.Raise();
            }
            string guid = "";
            retBool
                = BOService.RevokeAudition("IM28", 
                                                                       BOService.
                                                                           GetSubmitFlag("IM28"),
                                                                       credit.CreditHeader[0].id.ToString(),
                                                                       
                                                                       "IM28",
                                                                       credit.CreditHeader[0].ccreditcode, ref guid,
                                                                       this.login.Context,
                                                                       ref ErrorInfo);
            if (!retBool)
            {
                ufbe.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[] { "n1", ErrorInfo }, "", "");
                ufbe.Raise();
            }
            //处理表头
            BOService.
                MarkWorkFlowField("IM28", credit.CreditHeader[0].id, 0, -100, -100, "");
            IVoucherServiceDAC DAC = DACFactory.CreateVoucherServiceDAC();
            // ufts is re-read after MarkWorkFlowField has changed the stored header, so the
            // caller's DataSet gets the current timestamp.
            credit.CreditHeader[0].ufts = DAC.QueryUfts("IM28", credit.CreditHeader[0].id);

        }

        #endregion
        #endregion

    }
}
