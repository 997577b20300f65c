/*
 * Loads, creates, validates, saves, deletes, steps through and audits invoice DataSets made of one
 * header table and one detail table, with subclasses supplying the object id, table names, default
 * values, the typed DataSet and extra checks. Save first works out the invoice type, then runs
 * SaveCheck, stamps the modifier on existing invoices, assigns ids and persists the header table
 * before the detail table. Database failures arrive as DACException; their message is split into
 * an error number and an appended detail-row guid, then re-raised as UFBizException pointing at
 * the matching row. Delete and CanModify run the same guards in the same order: data
 * authorization, calculated rows, payment, red invoice, warehouse input. The constructor writes
 * the login into the static DACFactory.login, which is shared by every instance. Record navigation
 * and refer queries join the caller's filter with the authorization filter before asking the DAC
 * for ids.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.IM.Server.BusinessObject.Interface;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Server.Rule;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.Framework.DAC.Exceptions;
using SelsaRo.U8.EX.Framework.Auth;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// Derived classes must override InvoiceObjectId, because every DAC, rule lookup and
    /// authorization call here is keyed by it and the base getter throws.
    /// </summary>
    public abstract class InvoiceBaseBO : IEditBO, IQueryBO, IReferBO, IInvoiceBO,IAuditBO
    {        
        /// <summary>
        /// Login context read for the user name, account id and operating date, and passed to every
        /// authorization and rule call.
        /// </summary>
        protected LoginService login;
        /// <summary>
        /// Instance state shared between calls: Create(int) sets it, Save refreshes it from the
        /// header's cinvoicetypecode, NullCheck uses it to choose required fields, and
        /// GetInvoiceType falls back to it.
        /// </summary>
        protected int InvoiceType ;

        /// <summary>
        /// Besides keeping the login, assigns it to the static DACFactory.login, so the factory
        /// holds the login of the most recently constructed business object.
        /// </summary>
        public InvoiceBaseBO(LoginService login)
        {
            this.login = login;
           
            //这一句要注意 保证设置静态参数
            DACFactory.login = login;
        }
        
        /// <summary>
        /// The base getter throws, so an override is required; the value selects the DAC, rule sets
        /// and authorization scope, and SaveCheck and ZeroCheck compare it with "IM90" and "IM91".
        /// </summary>
        protected virtual string InvoiceObjectId
        {
            get
            {
                throw new Exception("请重写InvoiceBaseBO的InvoiceObjectId方法");
            }
        }

        /// <summary>
        /// These names index ds.Tables in HeaderTable and DetailTable; the detail name is also the
        /// target table reported in row-level errors.
        /// </summary>
        protected abstract string GetDSHeaderName();
        protected abstract string GetDSDetailName();
     
        /// <summary>
        /// Create calls this after InvoiceType is set, so the override can read the requested type,
        /// and before the voucher code is assigned.
        /// </summary>
        protected abstract void SetDefaultInvoice(DataSet ds);

        /// <summary>
        /// Create fills this fresh DataSet; SetVoucherCode writes to its Tables[0], so the header
        /// table must come first.
        /// </summary>
        protected abstract DataSet GetStrongNameDS();       

        /// <summary>
        /// Adds its errors to the shared ufe; they are thrown together with the zero-check and
        /// archive errors once all three have run.
        /// </summary>
        protected abstract void OtherCheck(DataSet ds, UFBizException ufe);

        /// <summary>
        /// Runs only after the body, voucher-code and null checks produced no errors; any error it
        /// adds stops SaveCheck before the zero checks.
        /// </summary>
        protected abstract void CheckSourceVoucherUfts(DataSet ds, UFBizException ufe);

        /// <summary>
        /// Receives a per-row clone of the detail zero-check rules, so the override can add, remove
        /// or replace keys for row r (a DefaultView index) without changing the rules for other
        /// rows.
        /// </summary>
        protected abstract void SetInvoiceDetailZeroCheck(DataSet ds, int rownum, Hashtable ht);


        /// <summary>
        /// 取得单据数据
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public virtual DataSet GetData(int ID)
        {
            // A DAC is created per call from the object id; the id is passed through unchanged.
            IQueryDAC DAC = DACFactory.CreateQueryDAC(InvoiceObjectId);
            return DAC.GetData(ID);
        }

        /// <summary>
        /// 产生一个带有默认信息的新单据
        /// </summary>
        /// <returns></returns>
        public virtual DataSet Create()
        {
            // Invoice type 1 is the default when no type is given.
            return Create(1);
        }

        /// <summary>
        /// 产生一个带有默认信息的新单据
        /// </summary>
        /// <returns></returns>
        public virtual DataSet Create(int invoicetype)
        {
            // Order matters: InvoiceType is stored before SetDefaultInvoice reads it, and the
            // voucher code is set last on Tables[0].
            DataSet dsInvoice = GetStrongNameDS();
            try
            {                       
                //设置默认发票类型
                InvoiceType =  invoicetype;
                SetDefaultInvoice(dsInvoice);
                SetVoucherCode(dsInvoice.Tables[0]);
            }
            catch (Exception Ex)
            {
                throw Ex;
            }            

            return dsInvoice;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="ds"></param>
        public virtual void Save(DataSet ds)
        {
            // Every check runs before any write; a failure anywhere in SaveCheck leaves the
            // database untouched.
            try
            {
                IPersistDAC DAC = DACFactory.CreatePersistDAC(InvoiceObjectId);

                try
                {
                    // InvoiceType must be current before SaveCheck, because NullCheck picks its
                    // required fields by type; the empty catch keeps the previous value even if
                    // reading ds.Tables[0] itself fails.
                    InvoiceType = GetInvoiceType(ds.Tables[0]);
                }
                catch { }
                

                //合规性检查
                SaveCheck(ds);               
               

                //新增或修改标志
                bool isNew = HeaderRow(ds).RowState == DataRowState.Added;

                //增加修改人、修改时间
				if (!isNew)
				{
					// Only rows not in the Added state get modifier data; the date comes from
					// parsing the login's operDate string, and a bad string throws before anything
					// is persisted.
					HeaderRow(ds)["cmodifier"] = login.UserInfo.UserName;
					HeaderRow(ds)["dmodifydate"] = DateTime.Parse(login.UserInfo.operDate);//修改人编号已在后台设置		                
				}



                //设置标识值
                BOService.SetDataIDAndAutoID(HeaderTable(ds), DetailTable(ds), login.UserInfo.AccID, "IM90", isNew);               


                //保存
				DAC.Persist(HeaderTable(ds));
                // The header table is persisted first, then the detail table, through the same
                // DAC; ids were assigned just before by SetDataIDAndAutoID with isNew.
                DAC.Persist(DetailTable(ds));

            }
            catch (DACException e)
            {
                // SQL errors carry the coded message in the inner exception; other DAC errors
                // carry it in their own message, and both branches map codes the same way.
                if (e.InnerException is SqlException)
                {
                    UFBizException ue = new UFBizException();

                    string s = e.InnerException.Message;
                    string errNumber = "";
                    string errAppend = "";
                    // SplitErrInfo splits the message into the error number and an appended part;
                    // for row-level codes the appended part is a detail-row guid.
                    BOService.SplitErrInfo(s, ref errNumber, ref errAppend);
                   

                    // Codes are compared in upper case, so a lower-case number from the database
                    // still matches.
                    switch (errNumber.ToUpper())
                    {
                        // These two codes concern the whole invoice and are raised with no table,
                        // column or row.
                        case "SELSARO.U8.IM.COMMON.CODEREPEATEDINDB":
                        case "SELSARO.U8.IM.COMMON.HASCHANGEDINDB":
                            ue.AddException("", errNumber);
                            ue.Raise();
                            break;   
                        
                        // For these codes the guid in errAppend is looked up in ds.Tables[1] to
                        // get the row number, and the error is attached to that row's cinvcode
                        // column in the detail table.
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERINVOICEQTYOVERFLOW":
                        case "SELSARO.U8.IM.UNFEEINVOICE.SOURCEINVQTYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERINVOICENUMOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERINVMONEYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERNATINVMONEYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVOICEQTYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVOICENUMOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERHASCLOSED":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVMONEYOVERFLOWTOINVMONEY":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVQTYOVERFLOWTOINVQTY":
                            ue.AddException("", errNumber, GetDSDetailName(), "cinvcode",BOService.GetRowNumByGuid(ds.Tables[1],  errAppend));
                            ue.Raise();
                            break;
                        default:
                            // Any unmapped code rethrows the original DACException.
                            throw e;

                    }

                }
                else
                {
                    // Same mapping as the SQL branch, but parsing the DACException's own message.
                    UFBizException ue = new UFBizException();
                    string s = e.Message;
                    string errNumber = "";
                    string errAppend = "";
                    BOService.SplitErrInfo(s, ref errNumber, ref errAppend);
                    switch (errNumber.ToUpper())
                    {
                        case "SELSARO.U8.IM.COMMON.CODEREPEATEDINDB":
                        case "SELSARO.U8.IM.COMMON.HASCHANGEDINDB":
                            ue.AddException("", errNumber);
                            ue.Raise();
                            break;

                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERINVOICEQTYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERINVOICENUMOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERINVMONEYOVERFLOW":
                        case "SELSARO.U8.IM.UNFEEINVOICE.SOURCEINVQTYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERNATINVMONEYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVOICEQTYOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVOICENUMOVERFLOW":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERHASCLOSED":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVMONEYOVERFLOWTOINVMONEY":
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERUNINVQTYOVERFLOWTOINVQTY":                           
                            ue.AddException("", errNumber, GetDSDetailName(), "cinvcode", BOService.GetRowNumByGuid(ds.Tables[1], errAppend));
                            ue.Raise();
                            break;
                        default:
                            throw e;

                    }
                }                
            }
            catch (Exception exp)
            {
                // Exceptions thrown inside the DACException handler are not caught by this sibling
                // clause; this clause only rethrows other failures from the try block, such as
                // UFBizException from SaveCheck.
                throw exp;
            }
        }

        /// <summary>
        /// Same guards as CanModify, then the delete; any guard that fails raises before the DAC is
        /// created.
        /// </summary>
        public virtual void Delete(DataSet ds)
        {           

            try
            {
                //身份分配检查
                IMDataAuthManager.ApplyDataAuth(login, ds, InvoiceObjectId, new OperationType.Edit());                

                //已计算
                if (this.HasCalcedRow(ds.Tables[1]))
                {
                    UFBizException uex = new UFBizException();
                    uex.AddException("", "SELSARO.U8.IM.INVOICE.VOUCHERHASCALCED");
                    uex.Raise();
                }

                //已付款
                if (this.HasPayment(ds.Tables[0]))
                {
                    UFBizException uex = new UFBizException();
                    uex.AddException("", "SELSARO.U8.IM.INVOICE.VOUCHERHASPAYMENT");
                    uex.Raise();
                }

                //已生成红字发票
                if (this.HasGenerateRedInvoice(ds))
                {
                    UFBizException uex = new UFBizException();
                    uex.AddException("", "SELSARO.U8.IM.INVOICE.CANNOTEXEFORGENERED");
                    uex.Raise();
                }

                //已入库       
                if (this.HasInputToWH(ds))
                {
                    UFBizException uex = new UFBizException();
                    uex.AddException("", "SELSARO.U8.IM.INVOICE.CANNOTEXEFORINPUTTOWH");
                    uex.Raise();
                }

                //删除
                IPersistDAC DAC = DACFactory.CreatePersistDAC(InvoiceObjectId);
                int i = DAC.Delete(ds);
                // Zero affected rows is reported as INTERCURRENTFAIL rather than treated as
                // success.
                if (i < 1)
                {
                    throw new UFBizException("", "", "SELSARO.U8.IM.INVOICE.INTERCURRENTFAIL");
                }
            }
            catch (DACException e)
            {
                // Only SOURCEORDERHASCLOSED is mapped to a row-level error on delete; every other
                // code rethrows the DACException.
                if (e.InnerException is SqlException)
                {
                    UFBizException ue = new UFBizException();
                    string s = e.InnerException.Message;
                    string errNumber = "";
                    string errAppend = "";
                    BOService.SplitErrInfo(s, ref errNumber, ref errAppend);
                    switch (errNumber.ToUpper())
                    {                     
                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERHASCLOSED":
                            ue.AddException("", errNumber, GetDSDetailName(), "cinvcode", BOService.GetRowNumByGuid(ds.Tables[1], errAppend));
                            ue.Raise();
                            break;

                        default:
                            throw e;

                    }

                }
                else
                {
                    UFBizException ue = new UFBizException();
                    string s = e.Message;
                    string errNumber = "";
                    string errAppend = "";
                    BOService.SplitErrInfo(s, ref errNumber, ref errAppend);
                    switch (errNumber.ToUpper())
                    {                       

                        case "SELSARO.U8.IM.INVOICE.SOURCEORDERHASCLOSED":
                            ue.AddException("", errNumber, GetDSDetailName(), "cinvcode", BOService.GetRowNumByGuid(ds.Tables[1], errAppend));
                            ue.Raise();
                            break;
                        default:
                            throw e;

                    }
                }                       
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 得到之前/之后单据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sequencetype"></param>
        /// <param name="FilterString">单据过滤条件，应用数据权限和商业智能</param>
        /// <returns></returns>
        public int GetSequenceID(int id, string sequencetype, string FilterString)
        {          
            // Navigation callers treat a returned -1 as "no such record".
            IQueryDAC DAC = DACFactory.CreateQueryDAC(InvoiceObjectId);
            return DAC.GetSequenceID(this.InvoiceObjectId, id, sequencetype,FilterString);
            
        }
        
        /// <summary>
        /// 检查部分由前台保证
        /// </summary>
        /// <param name="ds"></param>
        private void SaveCheck(DataSet ds)
        {
            // Checks run in three stages, and each stage throws the accumulated ufe before the
            // next starts: structure (body present, voucher code, nulls), then source voucher,
            // then zero, archive and subclass checks. The IM90/IM91 qty-and-money check follows,
            // and only after every check passes is the opening-balance flag written into the
            // header.
            UFBizException ufe = new UFBizException();

            //从表体有没有行数据
            BOService.CheckBodyIsNull(DetailTable(ds), ufe);
            
            //单据编号合规性
            CheckVoucherCode(ds.Tables[0]);

            //非空检查
            NullCheck(ds, ufe);

            // Errors may be stored either directly or as inner exceptions, so both counts are
            // tested at every stage.
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
            //检查源单据
            CheckSourceVoucherUfts(ds, ufe);

            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }

            //零值检查
            ZeroCheck(ds, ufe);
            //档案有效期检查
            ArchiveValidCheck(ds, ufe);
            //其他检查
            OtherCheck(ds, ufe);
         
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }

            // The quantity-and-money check applies only to the object ids "IM90" and "IM91".
            if (InvoiceObjectId == "IM90"
                || InvoiceObjectId == "IM91")
            {
                //检查是否数量和金额都为NULL
                CheckInvQtyAndMoneyAllNull(ds, ufe);

                if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                {
                    throw ufe;
                }
            }

            //设置“期初标志”
            SetIminitFlag(HeaderTable(ds));
        }

        /// <summary>
        /// 检查数量和金额不能都为NULL
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void CheckInvQtyAndMoneyAllNull(DataSet ds, SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufe)
        {
            // Rows come from DefaultView, so rows marked deleted are skipped and r is the view
            // index reported in the error.
            for (int r = 0; r < DetailTable(ds).DefaultView.Count; r++)
            {
                DataRow drow = DetailTable(ds).DefaultView[r].Row;


                //数量、金额都要检查，只要有一个不为空就可以过了
                //数量
                if (DetailTable(ds).Columns.Contains("fquantity"))
                {
                    // An error is raised only when both fquantity and fmoney columns exist and
                    // both are DBNull or blank; if either column is missing, or either value is
                    // filled, the row passes.
                    if (drow["fquantity"] is DBNull || drow["fquantity"].ToString().Trim() == "")
                    {
                        if (DetailTable(ds).Columns.Contains("fmoney"))
                        {
                            if (drow["fmoney"] is DBNull || drow["fmoney"].ToString().Trim() == "")
                            {
                                ufe.AddException("", "SELSARO.U8.IM.COMMON.DETAILQTYANDMONEYNULL", DetailTable(ds).TableName, "", r);
                            }
                        }
                    }
                }


            }
        }

        /// <summary>
        /// 零值检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void ZeroCheck(DataSet ds, SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ufe)
        {

            // The rule table maps a column name to a ZeroCheckInfo holding the sign rule, error
            // text and, for MustBetween, Low and High bounds.
            Hashtable ht = new Hashtable();
            ZeroCheckInfo zCheckInfo;

            //headers
            RuleService.SetHeaderZeroCheckFields(InvoiceObjectId,ht);
            foreach (string key in ht.Keys)
            {                
                   
                zCheckInfo = ht[key] as ZeroCheckInfo;
                if (HeaderTable(ds).Columns.Contains(key))
                {
                    // DBNull and blank values are skipped, so an empty field never fails a sign
                    // rule; a non-numeric string makes Convert.ToDecimal throw.
                    if (HeaderRow(ds)[key] != DBNull.Value && HeaderRow(ds)[key].ToString().Trim() != "")
                    {
                        // && binds tighter than ||, so this is an OR of five (rule, comparison)
                        // pairs; for example MustGreaterOrEqualZero with "-1.5" gives -1.5 < 0 and
                        // adds the error, while "0" passes.
                        if (zCheckInfo.CheckAttr == zeroCheckEnum.MustGreaterZero
                            && Convert.ToDecimal(HeaderRow(ds)[key].ToString()) <= 0
                                 || (zCheckInfo.CheckAttr == zeroCheckEnum.MustGreaterOrEqualZero
                                    && Convert.ToDecimal(HeaderRow(ds)[key].ToString()) < 0)
                                 || (zCheckInfo.CheckAttr == zeroCheckEnum.MustEqualZero
                                    && Convert.ToDecimal(HeaderRow(ds)[key].ToString()) != 0)
                                 || (zCheckInfo.CheckAttr == zeroCheckEnum.MustLessOrEqualZero
                                    && Convert.ToDecimal(HeaderRow(ds)[key].ToString()) > 0)
                                 || (zCheckInfo.CheckAttr == zeroCheckEnum.MustLessZero
                                    && Convert.ToDecimal(HeaderRow(ds)[key].ToString()) >= 0))
                        {
                            ufe.AddException("", ((ZeroCheckInfo)ht[key]).ErrString, GetDSHeaderName(), key);
                            // A header field that fails its sign rule gets one error and the loop
                            // moves on to the next key.
                            continue;
                        }
                    }

                    if (HeaderRow(ds)[key] != DBNull.Value && HeaderRow(ds)[key].ToString().Trim() != "" && zCheckInfo.CheckAttr == zeroCheckEnum.MustBetween)
                    {
                        // Bounds are inclusive: with Low 0 and High 100, 100 passes and 100.01
                        // fails; the error fills the n1/n2 placeholders and names the table
                        // literally "InvoiceHeader".
                        if (System.Convert.ToDecimal(HeaderRow(ds)[key]) < zCheckInfo.Low || System.Convert.ToDecimal(HeaderRow(ds)[key]) > zCheckInfo.High)
                        {
                            ufe.AddException("", zCheckInfo.ErrString, new string[] { "n1", zCheckInfo.Low.ToString(), "n2", zCheckInfo.High.ToString() }, "InvoiceHeader", key);                        
                        }
                    }
                }
            }
            

            //details         
            Hashtable ht1 = new Hashtable();
            // Detail rules are fetched once; Hashtable.Clone is shallow, so the per-row hook can
            // change the set of keys freely, but changes made to a shared ZeroCheckInfo object
            // carry over to later rows.
            RuleService.SetDetailZeroCheckFields(InvoiceObjectId,ht1);

            for (int r = 0; r < DetailTable(ds).DefaultView.Count; r++)
            {
                Hashtable htTemp = ht1.Clone() as Hashtable;

                DataRow drow = DetailTable(ds).DefaultView[r].Row;

                SetInvoiceDetailZeroCheck(ds, r, htTemp);
                      
                foreach (string key in htTemp.Keys)
                {
                    zCheckInfo = htTemp[key] as ZeroCheckInfo;
                    if (DetailTable(ds).Columns.Contains(key))
                    {
                        if (drow[key] != DBNull.Value && drow[key].ToString().Trim() != "")
                        {
                            // Detail rows are checked only against the five sign rules; a
                            // MustBetween entry has no effect here.
                            if (zCheckInfo.CheckAttr == zeroCheckEnum.MustGreaterZero
                                && Convert.ToDecimal(drow[key].ToString()) <= 0
                                     || (zCheckInfo.CheckAttr == zeroCheckEnum.MustGreaterOrEqualZero
                                        && Convert.ToDecimal(drow[key].ToString()) < 0)
                                     || (zCheckInfo.CheckAttr == zeroCheckEnum.MustEqualZero
                                        && Convert.ToDecimal(drow[key].ToString()) != 0)
                                     || (zCheckInfo.CheckAttr == zeroCheckEnum.MustLessOrEqualZero
                                        && Convert.ToDecimal(drow[key].ToString()) > 0)
                                     || (zCheckInfo.CheckAttr == zeroCheckEnum.MustLessZero
                                        && Convert.ToDecimal(drow[key].ToString()) >= 0))
                            {
                                //服务单的负数 
                                if (!(key == "fnum"
                                 && DetailTable(ds).Columns.Contains("igrouptype")
                                 && drow["igrouptype"].ToString() == "0"
                                 && InvoiceObjectId == "IM90"))
                                {
                                    // An fnum sign failure is skipped only when the object id is
                                    // "IM90", the table has igrouptype and that row's igrouptype
                                    // is "0"; for example a negative fnum on such a row adds no
                                    // error.
                                    ufe.AddException("", zCheckInfo.ErrString, GetDSDetailName(), key, r);
                                }
                            }
                        }
                    }
                }               
            }
        }

        /// <summary>
        /// Virtual so subclasses can add checks, such as InsteadValidCheck; each check adds period
        /// errors to ufe, which SaveCheck throws after OtherCheck.
        /// </summary>
        protected virtual void ArchiveValidCheck(DataSet ds, UFBizException ufe)
        {
            //业务员            
            PersonValidCheck(ds, ufe);
            //供应商
            VendorValidCheck(ds, ufe);                  
            //部门档案
            DepartmentValidCheck(ds, ufe);
           
        }

        protected void PersonValidCheck(DataSet ds, UFBizException ufe)
        {
            // Builds a collection from the cpersoncode and cpersonname columns, runs the person
            // rule against it with the login, then adds any period errors to ufe.
            ArchiveItemCollection itemsCollection = BOService.GetPersonItemsCollection(InvoiceObjectId, ds, "cpersoncode", "cpersonname", true);

         
            
            PersonRule imRule = new PersonRule();
            imRule.ArchiveValidCheck(login, itemsCollection);

            //检查期间
            BOService.PersonArchivePeriodValidCheck(ufe, itemsCollection);
           
        }

        protected void VendorValidCheck(DataSet ds, UFBizException ufe)
        {
            // Same pattern for vendors, using the cvencode and cvenname columns.
            ArchiveItemCollection itemsCollection = BOService.GetVendorItemsCollection(InvoiceObjectId, ds, "cvencode", "cvenname", true);

            
            VendorRule imRule = new VendorRule();
            imRule.ArchiveValidCheck(login, itemsCollection);

            //检查期间
            BOService.VenderArchivePeriodValidCheck(ufe, itemsCollection);
     
        }

        protected void DepartmentValidCheck(DataSet ds, UFBizException ufe)
        {
            // Same pattern for departments, using cdepcode and cdepname.
            ArchiveItemCollection itemsCollection = BOService.GetDepartmentItemsCollection(InvoiceObjectId, ds, "cdepcode", "cdepname", true);


            IMDepartmentRule imRule = new IMDepartmentRule();
            imRule.ArchiveValidCheck(login, itemsCollection);

            //检查期间
            BOService.DepartmentArchivePeriodValidCheck(ufe, itemsCollection);

          
        }
        protected void InsteadValidCheck(DataSet ds, UFBizException ufe)
        {
            // Checks the cinsteadcode and cinsteadname columns against the department archive and
            // rules; the base ArchiveValidCheck does not call it.
            ArchiveItemCollection itemsCollection = BOService.GetDepartmentItemsCollection(InvoiceObjectId, ds, "cinsteadcode", "cinsteadname", true);


            IMDepartmentRule imRule = new IMDepartmentRule();
            imRule.ArchiveValidCheck(login, itemsCollection);

            //检查期间
            BOService.DepartmentArchivePeriodValidCheck(ufe, itemsCollection);


        }
        /// <summary>
        /// 非空检查
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ufe"></param>
        private void NullCheck(DataSet ds, UFBizException ufe)
        {
            // Required fields depend on both the object id and InvoiceType; each rule maps a
            // column name to the error text to report, and columns absent from the table are
            // skipped.
            GetInventoryData(ds);
            //主表
            Hashtable ht = new Hashtable();

            RuleService.SetInvoiceHeaderNullCheckFields(InvoiceObjectId, ht,InvoiceType);
            foreach (string key in ht.Keys)
            {
                if (HeaderTable(ds).Columns.Contains(key))
                {
                    if (HeaderRow(ds).IsNull(key)
                        || HeaderRow(ds)[key].ToString().Trim() == "")
                    {
                        ufe.AddException("",  ht[key].ToString(),HeaderTable(ds).TableName, key);
                    }
                }
            }

            //从表           
            for (int r = 0; r < DetailTable(ds).DefaultView.Count; r++)
            {
                // The detail rule table is rebuilt for every visible row; r is the DefaultView
                // index reported with the error.
                Hashtable ht1 = new Hashtable();
                DataRow detatilRow = DetailTable(ds).DefaultView[r].Row;
                RuleService.SetInvoiceDetailNullCheckFields(InvoiceObjectId, ht1, InvoiceType);
                foreach (string key in ht1.Keys)
                {
                    if (DetailTable(ds).Columns.Contains(key))
                    {
                        if (detatilRow[key] is DBNull
                            || detatilRow[key].ToString().Trim() == "")
                        {
                            ufe.AddException("", ht1[key].ToString(), DetailTable(ds).TableName, key, r);
                        }
                    }
                }
            }
        }

        protected Inventorys GetInventoryData(DataSet ds)
        {
            StringCollection values = new StringCollection();
            // Each visible detail row adds its cinvcode as text, duplicates included, and DBNull
            // becomes an empty string.
            foreach (DataRowView drow in DetailTable(ds).DefaultView)
            {
                values.Add(drow.Row["cinvcode"].ToString());
            }


            IArchiveDAC DAC = DACFactory.CreateArchiveDAC("inventory");
            // The "as" cast returns null if the archive DAC returns some other type.
            return DAC.GetArchive(values) as Inventorys;
        }

        /// <summary>
        /// Looks up the voucher templates the user is allowed to use for the object id.
        /// </summary>
        protected string GetDefaultVtid(string objectId)
        {
            string authDJMBS = IMDataAuthManager.GetAuthDJMBList(login);
            IVoucherServiceDAC DAC = DACFactory.CreateVoucherServiceDAC();
            Hashtable ht = DAC.GetVoucherAllVtid(objectId,authDJMBS);
            // When more than one entry comes back, the nested "SHOWTEMP" table is used; from it
            // "def_id" is preferred over "vt_id_0", and an empty result returns "-1".
            if (ht.Count > 1)
            {
                ht = (Hashtable)ht["SHOWTEMP"];
            }
            if (ht.Count > 0)
            {
                if (ht.Contains("def_id"))
                {
                    return ht["def_id"].ToString();
                }
                else
                {
                    return ht["vt_id_0"].ToString();
                }
            }
            return "-1";//通服的
        }

        /// <summary>
        /// 修改前的检查
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool CanModify(DataSet data)
        {           

            //身份分配检查
            IMDataAuthManager.ApplyDataAuth(login, data, InvoiceObjectId, new OperationType.Edit());            

            //已计算
            if (this.HasCalcedRow(data.Tables[1]))
            {
                UFBizException uex = new UFBizException();
                uex.AddException("", "SELSARO.U8.IM.INVOICE.VOUCHERHASCALCED");
                uex.Raise();
            }

            //已付款
            if (this.HasPayment(data.Tables[0]))
            {
                UFBizException uex = new UFBizException();
                uex.AddException("", "SELSARO.U8.IM.INVOICE.VOUCHERHASPAYMENT");
                uex.Raise();
            }

            //已生成红字发票
            if (this.HasGenerateRedInvoice(data))
            {
                UFBizException uex = new UFBizException();
                uex.AddException("", "SELSARO.U8.IM.INVOICE.CANNOTEXEFORGENERED");
                uex.Raise();
            }

            //已入库       
            if (this.HasInputToWH(data))
            {
                UFBizException uex = new UFBizException();
                uex.AddException("", "SELSARO.U8.IM.INVOICE.CANNOTEXEFORINPUTTOWH");
                uex.Raise();
            }

            return true;
        }

        /// <summary>
        /// 删除表体行
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="index"></param>
        public virtual void RomoveDetail(DataSet ds, int index)
        {
            // index is a DefaultView position; Delete removes an Added row outright and marks any
            // other row Deleted, and either way it drops out of the view.
            DetailTable(ds).DefaultView[index].Row.Delete();
        }

        /// <summary>
        /// 表体增行
        /// </summary>
        /// <param name="ds"></param>
        public virtual void AddDetail(DataSet ds)
        {
            DataRow drow = DetailTable(ds).NewRow();
            // The row is added to the table before its fields are filled.
            DetailTable(ds).Rows.Add(drow);

            drow["id"] = HeaderRow(ds)["id"];
            // The new guid is what BOService.GetRowNumByGuid later matches in Save and Delete to
            // point database errors at this row; autoid starts at -1 until Save calls
            // SetDataIDAndAutoID.
            drow["guids"] = Guid.NewGuid();
            drow["autoid"] = -1;
        }

    
        /// <summary>
        /// （表体）对应单据查询
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public virtual DataSet GetListData(string filter,OperationType operation)
        {
            // The base returns null; subclasses that support list queries override it.
            return null;
        }

        /// <summary>
        /// 取得下一条
        /// </summary>
        /// <param name="curID"></param>
        /// <param name="filter"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public virtual DataSet GetNext(int curID, string filter, OperationType operation)
        {
            // The caller's filter is combined with the authorization filter before the id lookup,
            // so the next record is chosen only among records the user may see.
            filter = MakerFilterString(filter, operation);

            int id;

            IQueryDAC DAC = DACFactory.CreateQueryDAC(InvoiceObjectId);
            id = GetSequenceID(curID, "ToNext",filter);
            // -1 from GetSequenceID raises CURRENTISLAST, so DAC.GetData is never called with -1.
            if (id == -1)
            {
                UFBizException uex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                uex.Raise();
                
            }
            return DAC.GetData(id);
        }

        /// <summary>
        /// 取得前一条
        /// </summary>
        /// <param name="curID"></param>
        /// <param name="filter"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public virtual DataSet GetPrevious(int curID, string filter, OperationType operation)
        {
            filter = MakerFilterString(filter, operation);

            int id;

            IQueryDAC DAC = DACFactory.CreateQueryDAC(InvoiceObjectId);
            // Same flow as GetNext, stepping backwards and raising CURRENTISFIRST when nothing
            // precedes curID.
            id = GetSequenceID(curID, "ToPrevious",filter);
            if (id == -1)
            {
                UFBizException uex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                uex.Raise();
            }

            return DAC.GetData(id);
        }

        /// <summary>
        /// 取得第一条
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public virtual DataSet GetFirst(string filter,OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            int id;
            IQueryDAC DAC = DACFactory.CreateQueryDAC(InvoiceObjectId);
            // -1 is passed as the current id since there is no starting record; an empty filtered
            // set raises CURRENTISFIRST.
            id = GetSequenceID(-1, "ToFirst", filter);
            if (id == -1)
            {
                UFBizException uex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                uex.Raise();
            }
            return DAC.GetData(id);

        }

        /// <summary>
        /// 取得最后一條
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public virtual DataSet GetLast(string filter,OperationType operation)
        {
            filter = MakerFilterString(filter, operation);
            int id;
            IQueryDAC DAC = DACFactory.CreateQueryDAC(InvoiceObjectId);
            // Same as GetFirst but asking for the last id; an empty filtered set raises
            // CURRENTISLAST.
            id = GetSequenceID(-1, "ToLast", filter);
            if (id == -1)
            {
                UFBizException uex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                uex.Raise();
            }
            return DAC.GetData(id);
        }
        
        public Hashtable GetVoucherAllVtid(string objectid)
        {           
            string authDJMBS = IMDataAuthManager.GetAuthDJMBList(login);

            IVoucherServiceDAC DAC = DACFactory.CreateVoucherServiceDAC();
            // Returns the raw template table that GetDefaultVtid picks a single id from.
            return DAC.GetVoucherAllVtid(objectid,authDJMBS);
        }

        #region 帮助属性

        protected DataTable HeaderTable(DataSet ds)
        {
            // Looks the table up by the subclass-supplied name; the header table is expected to
            // hold exactly one invoice, read as Rows[0] by HeaderRow.
            return ds.Tables[GetDSHeaderName()];
        }
        
        protected DataRow HeaderRow(DataSet ds)
        {
            return HeaderTable(ds).Rows[0];
        }

        protected DataTable DetailTable(DataSet ds)
        {
            return ds.Tables[GetDSDetailName()];
        }

        #endregion

        public DataSet GetReferSourceData(string mckey, string filterString, bool showAll)
        {
            // The source-data filter always gets the Edit-operation authorization, whatever the
            // caller is doing.
            IReferDAC DAC = DACFactory.CreateIReferDAC(InvoiceObjectId);

            filterString = MakerFilterString(filterString, new OperationType.Edit());
            return DAC.GetSourceData(mckey, filterString);
        }
#region Helper Functions

        /// <summary>
        /// 设置期初标志 如果数据库的单据时间小于当前用户的时间 说明是期初单据 否则不是
        /// </summary>
        /// <param name="dt"></param>
        protected void SetIminitFlag(DataTable dt)
        {
            // Strictly earlier dates set biminit to 1: an invoice dated one day before the
            // operating date gets 1, one dated the same day gets 0; time parts take part in the
            // comparison.
            DateTime invoiceDate = Convert.ToDateTime(dt.Rows[0]["ddate"]);
            DateTime userOperDate = Convert.ToDateTime(login.UserInfo.operDate);

            if (invoiceDate < userOperDate)
            {
                dt.Rows[0]["biminit"] = 1;
            }
            else
            {
                dt.Rows[0]["biminit"] = 0;
            }

        }

        public int GetInvoiceType(DataTable dt)
        {
            try
            {
                // Any failure, such as a missing column or DBNull (Convert.ToInt32 throws
                // InvalidCastException for it), falls back to the current InvoiceType; for example
                // "2" returns 2.
                return Convert.ToInt32(dt.Rows[0]["cinvoicetypecode"]);
            }
            catch
            {
                return InvoiceType;
            }
        }

        /// <summary> 是否存在被核算的明细行 </summary>
        public bool HasCalcedRow(DataTable dt)
        {
            foreach (DataRowView drv in dt.DefaultView)
            {
                // A row counts as calculated when dcalcdate is non-blank; DBNull turns into an
                // empty string and does not count, and a missing column throws here.
                if (drv["dcalcdate"] != null && drv["dcalcdate"].ToString().Trim().Length > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 是否生成红字发票 需要重载
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public virtual bool HasGenerateRedInvoice(DataSet ds)
        {
            // Default false lets the red-invoice guard in Delete and CanModify pass unless a
            // subclass overrides it.
            return false;
        }

        /// <summary>
        ///是否 入库 需要重载
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public virtual bool HasInputToWH(DataSet ds)
        {
            // Default false lets the warehouse guard in Delete and CanModify pass unless a
            // subclass overrides it.
            return false;
        }
        /// <summary>
        /// 是否已付款
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool HasPayment(DataTable dt)
        {
            try
            {
                foreach (DataRowView drv in dt.DefaultView)
                {
                    // Only a value whose text is exactly "1" counts as paid; any exception, such
                    // as a missing ipayment column, makes the method return false.
                    if (drv["ipayment"] != null && drv["ipayment"].ToString() == "1")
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

        #region 单据编码合规性检查
        /// <summary>
        /// 单据编码合规性检查
        /// </summary>
        /// <param name="HeaderDt"></param>
        protected void CheckVoucherCode(DataTable HeaderDt)
        {
            // Validates the header's ccode column for this object id during SaveCheck.
            BOService.CheckVoucherCode(login, HeaderDt, "ccode", this.InvoiceObjectId);
        }

        /// <summary>
        /// 设置单据编号,公用
        /// </summary>
        /// <param name="HeaderDt"></param>
        protected void SetVoucherCode(DataTable HeaderDt)
        {
            // Fills the header's ccode column for this object id; Create calls it after the
            // defaults are set.
            BOService.SetVoucherCode(login, HeaderDt, "ccode", this.InvoiceObjectId);
        }
        #endregion

        /// <summary>
        /// 在原FilterString上接入单据权限和商业智能，公用
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private string MakerFilterString(string filter, OperationType operation,string objectid)
        {
            // Both filters non-blank: for example "a=1" and "b=2" give "(a=1) and (b=2)". Only the
            // authorization filter non-blank: it is returned alone. Otherwise the caller's filter
            // is returned unchanged.
            string defaultFilter = IMDataAuthManager.GetAuthString(login, objectid, operation);
            if (filter.Trim().Length > 0 && defaultFilter.Trim().Length > 0)
            {
                return "(" + filter + ") and (" + defaultFilter + ")";
            }
            else
            {
                if (filter.Trim().Length == 0 && defaultFilter.Trim().Length > 0)
                {
                    return defaultFilter;
                }
                else
                {
                    return filter;
                }
            } 
        }

        private string MakerFilterString(string filter, OperationType operation)
        {
            // Uses the object id of this business object as the authorization scope.
            return MakerFilterString(filter, operation, InvoiceObjectId);
        }


        /// <summary>
        /// 取源单据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected string GetSourceUFTS(DataTable dt)
        {
            // Reads ufts_source from the first visible row; an empty view throws.
            return dt.DefaultView[0].Row["ufts_source"].ToString();
        }

        /// <summary>
        /// 根据登录信息，取得IMUser
        /// </summary>
        /// <returns></returns>
        protected IMUser GetUser()
        {            
            IMUserRule rule = new IMUserRule(login);
            // Loads the archive user record for the logged-in user id; Audit uses its name as the
            // verifier.
            return rule.GetArchive(login.UserInfo.UserId) as IMUser;
        }

        #endregion

        #region IAuditBO 成员

        /// <summary>
        /// Authorization is checked with the Audit operation before any header field is changed.
        /// </summary>
        public void Audit(DataSet data)
        {
            try
            {
                //身份分配检查
                IMDataAuthManager.ApplyDataAuth(login, data, InvoiceObjectId, new OperationType.Audit());

                IAuditDAC DAC = DACFactory.CreateAuditDAC(this.InvoiceObjectId);
                // Verifier name, state 2 and the operating date are written into the header before
                // DAC.Audit sends the DataSet.
                this.HeaderRow(data)["cverifier"] = GetUser().name;
                this.HeaderRow(data)["iverifystate"] = 2;            
             
                this.HeaderRow(data)["dverifierdate"] = Convert.ToDateTime(login.UserInfo.operDate);
               
			    DAC.Audit(data);
                
                IVoucherServiceDAC ccDAC = DACFactory.CreateVoucherServiceDAC();
                // After auditing, ufts is re-read from the database by header id and written back,
                // so the caller's DataSet carries the post-audit value.
                this.HeaderRow(data)["ufts"] = ccDAC.QueryUfts(InvoiceObjectId, Convert.ToInt32(this.HeaderRow(data)["id"]));
               
               

                
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Mirror of Audit: authorization is checked with the UnAudit operation before anything
        /// changes.
        /// </summary>
        public void UnAudit(DataSet data)
        {
            try
            {
                //身份分配检查
                IMDataAuthManager.ApplyDataAuth(login, data, InvoiceObjectId, new OperationType.UnAudit());

                IAuditDAC DAC = DACFactory.CreateAuditDAC(this.InvoiceObjectId);
                // Verifier fields are cleared, state set to 0 and the date set to DBNull before
                // DAC.UnAudit sends the DataSet.
                this.HeaderRow(data)["cverifier"] = "";
                this.HeaderRow(data)["iverifystate"] = 0;
                this.HeaderRow(data)["cverifystate"] = "";
                this.HeaderRow(data)["dverifierdate"] = DBNull.Value;

                DAC.UnAudit(data);

                IVoucherServiceDAC ccDAC = DACFactory.CreateVoucherServiceDAC();
                // ufts is refreshed from the database after un-auditing, as in Audit.
                this.HeaderRow(data)["ufts"] = ccDAC.QueryUfts(InvoiceObjectId, Convert.ToInt32(this.HeaderRow(data)["id"]));
               
            }
            catch (Exception exp)
            {
                throw exp;
            }
            
        }

        #endregion
    }
}
