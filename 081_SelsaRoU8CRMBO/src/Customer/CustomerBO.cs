/*
 * Business object for CRM customers and lead customers. It distributes and undistributes a list of
 * customer records, tests a customer's end date against a given date, saves, validates and deletes
 * lead customers with their contacts, and turns a lead into a regular customer by renumbering
 * contacts and moving sale-send records, survey informants and feedback links. Callers fill the
 * shared state through properties (Customers, Charger, LeadCustomer, Lead, CustFromLeadCust,
 * AuthorStrCode) before calling an operation, because the operations take no parameters and read
 * that state. All database work goes through the lazily built CustomerPersist, which needs a
 * context with calledContext. Most methods rethrow BizException unchanged and wrap any other
 * exception in a BizException after a debug log; LeadCustomeAuthor instead adds the failure to
 * context.warnings and returns false.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.BO.SurveyAction;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Contact;
using SelsaRo.U8.CRM.DO.CustLead;
using SelsaRo.U8.CRM.DO.Customer;
using SelsaRo.U8.CRM.Persist.Customer;
using SelsaRo.U8.CRM.Persist.SurveyAction;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Error;

namespace SelsaRo.U8.CRM.BO.Customer
{
    /// <summary>
    /// CustomerBO 的摘要说明。
    /// </summary>
    public class CustomerBO : BOBase
    {
        #region "类级变量"
        /// <summary>
        /// Backing field for OperData; IsSealed is the only method here that reads it.
        /// </summary>
        private CustomerData _operData = null;
        /// <summary>
        /// Person code checked by ValidChargerExist; it stays null until a caller sets it.
        /// </summary>
        private string _charger = null;
        /// <summary>
        /// Customer records acted on by DistributeCust, UnDistributeCust and ValidCustExist.
        /// </summary>
        private ArrayList _customers = null;
        /// <summary>
        /// Created on first use of Persist and reused for every later call on this instance.
        /// </summary>
        private CustomerPersist _persist = null;
        /// <summary>
        /// Lead header, contacts and removed contacts, used by the lead save, delete and validation
        /// methods.
        /// </summary>
        private LeadCustomerData _leadCustomer;
        private CustdocData _custFromLeadCust;
        /// <summary>
        /// Lead record that SaveCustFromLeadCust converts; it has no lazy default, so it must be
        /// set before that call.
        /// </summary>
        private CustLeadHeadData _lead;
        private string _authorStrCode;

        #endregion

        #region " 构造函数 "

        /// <summary>
        /// Sets no context here, so Persist and SaveCustFromLeadCust depend on base.context being
        /// set some other way before use.
        /// </summary>
        public CustomerBO()
        {
        }

        public CustomerBO(Context context)
        {
            // This context supplies calledContext to CustomerPersist and to the
            // SurveyActionPersist created in SaveCustFromLeadCust.
            base.context = context;
        }

        public CustomerBO(CustomerData custdata)
        {
            // Only stores the record; IsSealed later compares its dEndDate.
            this.OperData = custdata;
        }

        #endregion

        #region 属性

        /// <summary>
        /// 当前操作对象
        /// </summary>
        public CustomerData OperData
        {
            get
            {
                // Lazy creation means IsSealed always has an object to read; assigning null makes
                // the next read create a new empty CustomerData.
                if (_operData == null)
                {
                    _operData = new CustomerData();
                }
                return _operData;
            }
            set { _operData = value; }
        }

        /// <summary>
        /// <para>为高级属性，该属性用于保存客户负责人</para>
        /// </summary>
        public string Charger
        {
            get
            {
                // With no default, a Charger that was never set makes ValidChargerExist report
                // NoselectPsn, and that blocks DistributeCust.
                return _charger;
            }
            set
            {
                _charger = value;
            }
        }

        /// <summary>
        /// 为高级属性，客户档案列表
        /// </summary>
        public ArrayList Customers
        {
            get
            {
                // The getter never returns null, so callers see an empty list when nothing was
                // assigned, and an empty list is what raises the deleted-customer error.
                if (_customers == null)
                {
                    _customers = new ArrayList();
                }
                return _customers;
            }
            set { _customers = value; }
        }

        /// <summary>
        /// 客户档案表的持久类
        /// </summary>
        public CustomerPersist Persist
        {
            get
            {
                if (_persist == null)
                {
                    // Requires base.context to be set first, for example through the Context
                    // constructor, because it reads base.context.calledContext.
                    _persist = new CustomerPersist(base.context.calledContext);
                }
                return _persist;
            }
            set { _persist = value; }
        }

        public LeadCustomerData LeadCustomer
        {
            get
            {
                if (_leadCustomer == null)
                {
                    // A lazily created LeadCustomerData is what the validators and SaveLeadCust
                    // see when no lead was assigned.
                    _leadCustomer = new LeadCustomerData();
                }
                return _leadCustomer;
            }
            set { _leadCustomer = value; }
        }

        public CustdocData CustFromLeadCust
        {
            get
            {
                if (_custFromLeadCust == null)
                {
                    // SaveCustFromLeadCust renumbers this document's Contacts, and Validate checks
                    // its Header fields.
                    _custFromLeadCust = new CustdocData();
                }
                return _custFromLeadCust;
            }
            set { _custFromLeadCust = value; }
        }

        public CustLeadHeadData Lead
        {
            get
            {
                // Returned as stored; it may be null.
                return _lead;
            }
            set
            {
                _lead = value;
            }
        }

        public string AuthorStrCode
        {
            // Passed unchanged to Persist.LeadCustomerAuthor in LeadCustomeAuthor.
            get { return _authorStrCode; }
            set { _authorStrCode = value; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 分配客户
        /// </summary>
        /// <returns>{content:'分配成功,错误信息'}</returns>
        public string DistributeCust()
        {
            try
            {
                // An empty list is reported as deleted data (resource 00288), because
                // ValidCustExist notes that deleted customers get removed from the list.
                if (Customers == null || Customers.Count == 0)
                {
                    throw new BizException("CusthadbeenDeleted", "U8.CRM.BO.customerbo.00288");
                }
                // The Charger check runs before any permission check, so a missing or deleted
                // charger stops the whole call before any record is stamped or saved.
                MessageErrors err = this.ValidChargerExist();
                if (err != null && err.Count > 0)
                {
                    throw new BizException(err);
                }
                ArrayList custs = new ArrayList();
                string strNoAuths = "";
                PermissionEntity pe;
                Permission p;
                // Each customer needs read permission on "Customer" keyed by its cCusCode; a
                // denied customer is only listed in strNoAuths and skipped, and it does not fail
                // the call.
                foreach (CustomerData custdata in Customers)
                {
                    pe = new PermissionEntity(custdata.cCusCode);
                    p = new Permission("Customer", "R", pe);
                    if (!AuthService.HasAuth(p))
                    {
                        // Appends the customer's string form followed by the "、" separator, so two
                        // denied customers A and B give "A、B、".
                        strNoAuths = strNoAuths + custdata + "、";
                    }
                    else
                    {
                        // operDate must parse as a DateTime; a FormatException here is wrapped
                        // into a BizException by the general catch below.
                        custdata.dModifyDate = DateTime.Parse(this.LoginInfo.operDate);
                        custdata.cModifyPerson = this.LoginInfo.UserName;
                        custs.Add(custdata);
                    }
                }
                if (!strNoAuths.Equals(""))
                {
                    // Removes the trailing separator ("A、B、" becomes "A、B") before formatting it
                    // into resource 00290 in the login language.
                    strNoAuths = strNoAuths.Substring(0, strNoAuths.Length - 1);
                    strNoAuths = ResourceBroker.GetResource("U8.CRM.BO.customerbo.00290", new object[] {strNoAuths}, this.LoginInfo.LanguageID);
                }
                // Runs even when every customer was denied and custs is empty; the return value is
                // "" when all were permitted, otherwise the localized list of skipped customers.
                this.Persist.DistributeCust(custs);
                return strNoAuths;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的DistributeCust方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的DistributeCust方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 撤销客户的分配
        /// </summary>
        public void UnDistributeCust()
        {
            try
            {
                // Same empty-list rule as DistributeCust, but there is no Charger check and no
                // permission check here: every listed customer is stamped and passed on.
                if (Customers == null || Customers.Count == 0)
                {
                    throw new BizException("CusthadbeenDeleted", "U8.CRM.BO.customerbo.00288");
                }
                else
                {
                    foreach (CustomerData custdata in Customers)
                    {
                        custdata.dModifyDate = DateTime.Parse(this.LoginInfo.operDate);
                        custdata.cModifyPerson = this.LoginInfo.UserName;
                    }
                    // Passes the whole Customers list, with each element already carrying the
                    // current operator and operDate.
                    this.Persist.UnDistributeCust(Customers);
                }
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的UnDistributeCust方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的UnDistributeCust方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 判断客户是否分配封存
        /// </summary>
        /// <param name="date">要判断的日期</param>
        /// <returns>true/false</returns>
        public bool IsSealed(DateTime date)
        {
            // A default DateTime (DateTime.MinValue) serves as "not set"; if either the checked
            // date or dEndDate has that value, the customer is not sealed.
            DateTime minDate = new DateTime();
            if (DateTime.Compare(date, minDate) == 0 || DateTime.Compare(this.OperData.dEndDate, minDate) == 0)
            {
                return false;
            }
            // Sealed once the end date is on or before the checked date, so an end date equal to
            // the checked date already counts as sealed.
            return (DateTime.Compare(this.OperData.dEndDate, date) <= 0);
        }

        /// <summary>
        /// 判断客户是否分配封存
        /// </summary>
        /// <param name="date">要判断的日期</param>
        /// <returns>true/false</returns>
        public bool IsSealed(string date)
        {
            // A parse failure, including a null string, is swallowed and leaves the default value,
            // so an unparsable input always gives false.
            DateTime minDate = new DateTime();
            try
            {
                minDate = DateTime.Parse(date);
            }
            catch
            {
            }
            return this.IsSealed(minDate);
        }

        /// <summary>
        /// 验证Sale客户数据必须存在，否则返回Warning
        /// 1.删除到其他模块的连接
        /// 2.分配客户发现被操作的数据已删除，弹出警告后，
        /// 数据已经从当前列表中删除，此时若窗体关闭，会再次保存
        /// 数据，导致错误
        /// </summary>
        /// <returns>Warnings</returns>
        public Warnings ValidCustExist()
        {
            try
            {
                // Returns null, not an empty Warnings, when there are no customers, and also when
                // every customer still exists.
                if (Customers == null || Customers.Count == 0)
                {
                    return null;
                }
                Warnings warn = null;
                foreach (CustomerData customer in Customers)
                {
                    // Looks up each customer by OID in the Customer table; the warning names the
                    // customer by cCusName.
                    if (!this.Persist.ValidateExsit("Customer", "OID", customer.OID))
                    {
                        MessageError err = new MessageError("U8.CRM.BO.activemappingobserver.00434",new object[]{customer.cCusName});
                        if (warn == null)
                        {
                            // The Warnings collection is created only on the first missing
                            // customer.
                            warn = new Warnings();
                        }
                        warn.Add(err);
                    }
                }
                return warn;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidCustExist方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidCustExist方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 验证的客户负责人正确性
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidChargerExist()
        {
            MessageErrors errs = new MessageErrors();
            MessageError err = null;
            try
            {
                // A null Charger returns right away with one error; an empty string is not treated
                // as missing and goes on to the Person lookup.
                if (this.Charger == null)
                {
                    //请选择用户
                    err = new MessageError("U8.CRM.BO.customerbo.00300");
                    errs.AddError("NoselectPsn", err);
                    return errs;
                }
                // Checks that the code still exists as cPersonCode in the Person table; on success
                // the method returns an empty collection, never null.
                if (!this.Persist.ValidateExsit("Person", "cPersonCode", this.Charger))
                {
                    //负责人被其它用户修改或删除
                    err = new MessageError("U8.CRM.BO.customerbo.00301",new object[]{this.Charger});
                    errs.AddError("ChargerhadbeenDeleted", err);
                }
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidChargerExist方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidChargerExist方法" + re.Message);
                }
                throw new BizException(re);
            }
            return errs;
        }

        /// <summary>
        /// 保存意向客户
        /// </summary>
        /// <returns></returns>
        public LeadCustomerData SaveLeadCust()
        {
            try
            {
                // Field validation runs first; it also returns early when an existing lead has
                // been deleted, so the duplicate check never runs for a missing row.
                MessageErrors merrs = ValidLeadCust();
                if (merrs != null && merrs.Count > 0)
                {
                    throw new BizException(merrs);
                }
                // The duplicate check excludes the lead's own OID, so resaving an existing lead
                // does not conflict with itself.
                merrs = ValidLeadCustDuplicate();
                if (merrs != null && merrs.Count > 0)
                {
                    throw new BizException(merrs);
                }
                // For a new lead the header is inserted first, and then each contact gets the
                // header's cLeadCusCode as its key before it is inserted.
                if (LeadCustomer.Header.IsNew)
                {
                    this.Persist.InsertLeadCust(LeadCustomer.Header);
                    foreach (LeadCustContactData leadcustcontact in LeadCustomer.Contacts)
                    {
                        leadcustcontact.LeadCusCode = LeadCustomer.Header.cLeadCusCode;
                        this.Persist.InsertLeadContact(leadcustcontact);
                    }
                }
                else
                {
                    // For an existing lead, removed contacts are deleted by OID before the
                    // remaining contacts are inserted or updated.
                    if (null != LeadCustomer.RemovedList)
                    {
                        foreach (LeadCustContactData lcontact in LeadCustomer.RemovedList)
                        {
                            this.Persist.DeleteLeadContact(lcontact.OID);
                        }
                    }
                    foreach (LeadCustContactData leadcustcontact in LeadCustomer.Contacts)
                    {
                        if (leadcustcontact.IsNew)
                        {
                            leadcustcontact.LeadCusCode = LeadCustomer.Header.cLeadCusCode;
                            this.Persist.InsertLeadContact(leadcustcontact);
                        }
                        else
                        {
                            this.Persist.UpdateLeadContact(leadcustcontact);
                        }
                    }
                    // Only updates are stamped as modified, and they use ServerDate, whereas the
                    // other methods here use operDate.
                    LeadCustomer.Header.dModifyDate = DateTime.Parse(this.LoginInfo.ServerDate);
                    LeadCustomer.Header.cModifier = this.LoginInfo.UserName;
                    this.Persist.UpdateLeadCust(LeadCustomer.Header);
                }
                // Returns the same LeadCustomer instance, with the contact keys that were assigned
                // during the save.
                return LeadCustomer;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的SaveLeadCust方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的SaveLeadCust方法" + re.Message);
                }
                // Custom database errors 50004 and 50005 are turned into the same code-duplicate
                // and name-duplicate messages that ValidLeadCustDuplicate produces; any other
                // error is wrapped generically.
                if (re != null && Communal.IsCustomDBErr(re))
                {
                    string dberr = Communal.GetCustomDBErrNumber(re);
                    if ("50004".Equals(dberr))
                    {
                        throw new BizException("CustLeadCodeDuplicate", "U8.CRM.BO.customerbo.00327",
                            new object[] { LeadCustomer.Header.cLeadCusCode });
                    }
                    else if ("50005".Equals(dberr))
                    {
                        throw new BizException("CustLeadNameDuplicate", "U8.CRM.BO.customerbo.00328",
                            new object[] { LeadCustomer.Header.cLeadCusName });
                    }
                    else
                    {
                        throw new BizException(re);
                    }
                }
                else
                {
                    throw new BizException(re);
                }
            }
        }

        /// <summary>
        /// 删除意向客户
        /// </summary>
        /// <returns></returns>
        public void DeleteLeadCust()
        {
            try
            {
                // ValidTimeStamp never returns null, so Count is read directly; a changed or
                // deleted lead stops the delete.
                MessageErrors merrs = ValidTimeStamp();
                if (merrs.Count > 0)
                {
                    throw new BizException(merrs);
                }
                // Any sale reference to the lead, by code or by OID, blocks the delete. The
                // referencing names are joined with "," for resource 00307, and an empty string is
                // used if that join fails.
                merrs = LeadCustReferenced();
                if (merrs != null && merrs.Count > 0)
                {
                    string sbuname = null;
                    object[] args = null;
                    try
                    {
                        sbuname = Communal.GetRefStrBizException(new BizException(merrs), ",");
                    }
                    catch
                    {
                        sbuname = "";
                    }
                    args = new object[] { sbuname };
                    throw new BizException("OpptRefErr", "U8.CRM.BO.customerbo.00307", args);
                }
                // Contact references block the delete with a different resource;
                // LeadContactReferenced returns null when there are no contacts, and the null
                // check covers that.
                merrs = LeadContactReferenced();
                if (merrs != null && merrs.Count > 0)
                {
                    string sbuname = null;
                    object[] args = null;
                    try
                    {
                        sbuname = Communal.GetRefStrBizException(new BizException(merrs), ",");
                    }
                    catch
                    {
                        sbuname = "";
                    }
                    args = new object[] { sbuname };
                    throw new BizException("OpptRefErr", "U8.CRM.SurveyActive.2005", args);
                }
                // Contacts are deleted through their lead code before the header is deleted by
                // OID.
                this.Persist.DeleteLeadContactByFK(LeadCustomer.Header.cLeadCusCode);
                this.Persist.DeleteLeadCust(LeadCustomer.Header.OID);
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的DeleteLeadCust方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的DeleteLeadCust方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 获取默认的ViewData的空值
        /// </summary>
        /// <returns>ViewData的空值</returns>
        public LeadCustomerData GetDefaultViewData()
        {
            try
            {
                // Builds a detached default: a header and a single blank contact, both stamped
                // with the current user and operDate. It does not assign LeadCustomer.
                LeadCustomerData aleadcust = new LeadCustomerData();
                LeadCustomerHeaderData aheader = new LeadCustomerHeaderData();
                LeadCustContactData contact = new LeadCustContactData();
                System.Collections.ArrayList acontacts = new ArrayList();

                aheader.cCreator = this.LoginInfo.UserName;
                aheader.dCreateDate = DateTime.Parse(this.LoginInfo.operDate);

                contact.cCreator = this.LoginInfo.UserName;
                contact.dCreateDate = DateTime.Parse(this.LoginInfo.operDate);
                acontacts.Add(contact);

                aleadcust.Header = aheader;
                aleadcust.Contacts = acontacts;
                return aleadcust;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的GetDefaultViewData方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的GetDefaultViewData方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 由意向客户保存为正式客户，
        /// 并更新联系人及销售文档等内容
        /// </summary>
        /// <returns></returns>
        public void SaveCustFromLeadCust()
        {
            try
            {
                // Saves the lead header first, then removes the lead's contact rows keyed by
                // Lead.OID before the customer contacts are rewritten.
                this.Persist.UpdateLeadCust(LeadCustomer.Header);
                this.Persist.DeleteLeadContactByFK(this.Lead.OID);
                // Counter for the new contact codes. With cCusCode "C01" the codes are "C01001",
                // "C01002", and so on; there is no padding, so the tenth contact gets "C010010".
                int pos = 1;
                foreach (ContactData c in this.CustFromLeadCust.Contacts)
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("删除发送给意向客户联系人的销售文档，联系人Code:" + c.cContactCode);
                        log.Debug("删除发送给意向客户联系人的销售文档，联系人Name:" + c.cContactName);
                    }
                    // Sale-send records of type 4 are deleted under the contact's old code, which
                    // is why this call comes before cContactCode is overwritten.
                    this.Persist.DeleteSaleSendRecord(c.cContactCode, 4);
                    // Every converted contact is marked as major.
                    c.bMajor = true;
                    string code = this.Lead.cCusCode + "00" + pos;
                    c.cContactCode = code;
                    c.cCusCode = this.Lead.cCusCode;
                    this.Persist.UpdateContactCode(c);

                    // Overwritten on each pass, so the lead ends up pointing at the last contact's
                    // new code.
                    this.Lead.LeadCusContactID = c.cContactCode;
                    pos = pos + 1;
                }
                this.Lead.dModifyDate = DateTime.Parse(this.LoginInfo.operDate);
                this.Lead.cRevisor = this.LoginInfo.UserName;
                // Marks the lead with tag "C" before UpdateLeadRecord saves it.
                this.Lead.ctag = "C";
                if (log.IsDebugEnabled)
                {
                    log.Debug("BF意向客户编码:" + Lead.OID);
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("BF客户编码:" + Lead.cCusCode);
                }
                this.Persist.UpdateLeadRecord(this.Lead);
                if (log.IsDebugEnabled)
                {
                    log.Debug("删除发送给意向客户的销售文档，意向客户Code:" + this.Lead.OID);
                }
                // Sale-send records of type 3 are then removed for the lead itself, keyed by
                // Lead.OID.
                this.Persist.DeleteSaleSendRecord(this.Lead.OID, 3);

                //修改关联调查及反馈的target类型及stat状态
                SurveyActionPersist surveyActionPt = new SurveyActionPersist(this.context.calledContext);

                // Each survey that targets the lead gets a new "cus" informant row pointing at the
                // customer code; the lead's informant rows are deleted only after all of the new
                // rows are inserted.
                ArrayList surveyList = surveyActionPt.QueryLeadCusInformant(this.Lead.OID);
                if (surveyList != null && surveyList.Count > 0)
                {
                    foreach (SurveyObjectViewData svo in surveyList)
                    {
                        // A new factory is created and initialized with the login context for each
                        // survey row.
                        SurveyActionInformantFactory factory = new SurveyActionInformantFactory();
                        factory.initLogin(context.calledContext);
                        SurveyActionInformant informant = factory.CreateActionInformant("cus");
                        informant.surveyActionID = svo.OID;
                        informant.surveyActionInformantID = this.Lead.cCusCode;
                        surveyActionPt.InsertSurveyActionInformant(informant, "cus");
                    }
                    surveyActionPt.DeleteLeadCusInformant(this.Lead.OID);
                }

                // Feedback rows of the lead are handled the same way, after their type and stat
                // are updated with the value 224 for the lead's OID.
                ArrayList feedbackList = surveyActionPt.QueryLeadCusFeedback(this.Lead.OID);
                if (feedbackList != null && feedbackList.Count > 0)
                {
                    surveyActionPt.UpdateLeadCusFeedbackType(this.Lead.OID, 224);
                    surveyActionPt.UpdateLeadCusFeedbackStat(this.Lead.OID, 224);
                    foreach (SurveyObjectViewData svo in feedbackList)
                    {
                        SurveyActionInformantFactory factory = new SurveyActionInformantFactory();
                        factory.initLogin(context.calledContext);
                        FeedbackInformant informant = factory.CreateFeedbackInformant("cus");
                        informant.feedbackID = svo.OID;
                        informant.feedbackInformantID = this.Lead.cCusCode;
                        surveyActionPt.InsertFeedbackInformant(informant, "cus");
                    }
                    // Lead feedback rows are deleted only after every customer feedback informant
                    // is inserted.
                    surveyActionPt.DeleteLeadCusFeedback(this.Lead.OID);
                }
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的SaveCustFromLeadCust方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的SaveCustFromLeadCust方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 验证客户详细信息是否正确
        /// </summary>
        /// <returns></returns>
        public MessageErrors Validate()
        {
            try
            {
                // Checks the CustFromLeadCust header and collects every failure instead of
                // stopping at the first one; the result is never null.
                MessageErrors errs = new MessageErrors();
                MessageError err = null;

                #region 判断档案代码是否为空

                if (this.CustFromLeadCust.Header.cCusCode == null || this.CustFromLeadCust.Header.cCusCode.Equals(""))
                {
                    //客户代码为空
                    err = new MessageError("U8.CRM.BO.customerbo.00321");
                    errs.AddError("custCodeisnull", err);
                }
                #endregion

                #region 判断档案名称是否为空

                if (this.CustFromLeadCust.Header.cCusName == null || this.CustFromLeadCust.Header.cCusName.Equals(""))
                {
                    //客户名称为空
                    err = new MessageError("U8.CRM.BO.customerbo.00322");
                    errs.AddError("custNameisnull", err);
                }
                #endregion

                #region 判断亲笔名称是否为空
                if (this.CustFromLeadCust.Header.cCusAbbName == null || this.CustFromLeadCust.Header.cCusAbbName.Equals(""))
                {
                    //客户简称为空
                    err = new MessageError("U8.CRM.BO.customerbo.00323");
                    // The empty-abbreviation error is stored under the same key as the empty-name
                    // error.
                    errs.AddError("custNameisnull", err);
                }
                #endregion


                return errs;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的Validate方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的Validate方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        public MessageErrors ValidLeadCustDuplicate()
        {
            MessageErrors errs = new MessageErrors();
            MessageError err = null;
            try
            {
                // Doubles single quotes so the OID can be embedded in a SQL literal (a'b becomes
                // a''b); a new lead with a null OID uses "", so the condition only excludes an
                // empty OID.
                string oid = this.LeadCustomer.Header.OID == null ? "" : this.LeadCustomer.Header.OID.Replace("'", "''");
                string condition = " OID <> N'" + oid + "'";
                // The code and the name are checked separately, so both duplicates can be reported
                // in one result.
                if (this.Persist.ValidateExsit("crm_leadcustomer", "cLeadCusCode", LeadCustomer.Header.cLeadCusCode, condition))
                {
                    err = new MessageError("U8.CRM.BO.customerbo.00327",new object[]{LeadCustomer.Header.cLeadCusCode});
                    errs.AddError("LeadCustCodeDuplicate", err);
                }
                if (this.Persist.ValidateExsit("crm_leadcustomer", "cLeadCusName", LeadCustomer.Header.cLeadCusName, condition))
                {
                    err = new MessageError("U8.CRM.BO.customerbo.00328",new object[]{LeadCustomer.Header.cLeadCusName});
                    errs.AddError("LeadCustNameDuplicate", err);
                }
                return errs;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidLeadCustDuplicate方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidLeadCustDuplicate方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 验证意向客户详细信息是否正确
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidLeadCust()
        {
            MessageErrors errs = new MessageErrors();
            MessageError err = null;
            // This existence check sits outside the try block, so its exceptions are not logged or
            // wrapped here; when it fails, it is the only error returned.
            if (!LeadCustomer.Header.IsNew && !this.Persist.ValidateExsit("crm_leadcustomer", "OID", LeadCustomer.Header.OID))
            {
                //客户所依托的意向客户已被其他用户删除!
                err = new MessageError("U8.CRM.UFContact.LeadCust.001");
                errs.AddError("CusLeadNotExsit", err);
                return errs;
            }
            try
            {
                #region 判断档案代码是否为空

                // The code, name, abbreviation and contact checks all add to the same collection
                // before any lookup in the reference tables.
                if (this.LeadCustomer != null && this.LeadCustomer.Header != null)
                {
                    if (this.LeadCustomer.Header.cLeadCusCode == null || this.LeadCustomer.Header.cLeadCusCode.Equals(""))
                    {
                        //客户代码为空
                        err = new MessageError("U8.CRM.BO.customerbo.00332");
                        errs.AddError("custCodeisnull", err);
                    }
                }
                #endregion

                #region 判断档案名称是否为空

                if (this.LeadCustomer != null)
                {
                    if (this.LeadCustomer.Header.cLeadCusName == null || this.LeadCustomer.Header.cLeadCusName.Equals(""))
                    {
                        //客户名称为空
                        err = new MessageError("U8.CRM.BO.customerbo.00333");
                        errs.AddError("custNameisnull", err);
                    }
                }
                #endregion

                #region 判断亲笔名称是否为空

                if (this.LeadCustomer != null)
                {
                    if (this.LeadCustomer.Header.cLeadCusAbbName == null || this.LeadCustomer.Header.cLeadCusAbbName.Equals(""))
                    {
                        //客户简称为空
                        err = new MessageError("U8.CRM.BO.customerbo.00334");
                        errs.AddError("custBBnameisnull", err);
                    }
                }
                #endregion

                #region 判断联系人是否为空

                if (this.LeadCustomer != null)
                {
                    //客户联系人不允为空!
                    if (this.LeadCustomer.Contacts == null || this.LeadCustomer.Contacts.Count == 0)
                    {
                        err = new MessageError("U8.CRM.BO.customerbo.00335");
                        errs.AddError("LeadContactIsnull", err);
                    }
                }
                if (this.LeadCustomer != null && this.LeadCustomer.Contacts != null)
                {
                    // Stops at the first contact with a missing code or name; the code is tested
                    // first, so at most one contact error is reported.
                    foreach (LeadCustContactData lead in this.LeadCustomer.Contacts)
                    {
                        if (lead.cLeadCusContactCode == null || lead.cLeadCusContactCode.Equals(""))
                        {
                            //客户联系人代码为空
                            err = new MessageError("U8.CRM.BO.customerbo.00336");
                            errs.AddError("LeadContactCodeIsnull", err);
                            break;
                        }
                        if (lead.cLeadCusContactName == null || lead.cLeadCusContactName.Equals(""))
                        {
                            //客户联系人名称为空
                            err = new MessageError("U8.CRM.BO.customerbo.00337");
                            errs.AddError("LeadContactNameIsnull", err);
                            break;
                        }
                    }
                }
                #endregion

                // Any field error returns before the district and trade lookups run.
                if (errs.Count > 0)
                {
                    return errs;
                }

                //客户地区分类的校验
                if ((LeadCustomer != null) && (LeadCustomer.Header != null) &&
                    (LeadCustomer.Header.cDCCode != null) && (LeadCustomer.Header.cDCCode.Trim().Length > 0) &&
                    (!this.Persist.ValidateExsit("DistrictClass", "cDCCode",
                                                 LeadCustomer.Header.cDCCode, " bDCEnd =1 ")))
                {
                    err = new MessageError("U8.CRM.UFCompetitor.frmcompetitoredit.00164");
                    errs.AddError("DistrictNoExsit", err);
                    return errs;
                }

                //客户行业分类的校验
                if ((LeadCustomer != null) && (LeadCustomer.Header != null) &&
                    (LeadCustomer.Header.cTradeCCode != null) && (LeadCustomer.Header.cTradeCCode.Trim().Length > 0) &&
                    (!this.Persist.ValidateExsit("TradeClass", "cTradeCCode",
                                                 LeadCustomer.Header.cTradeCCode, " bTradeCEnd=1 ")))
                {
                    err = new MessageError("U8.CRM.UFCompetitor.frmcompetitoredit.00165");
                    errs.AddError("TradeNoExsit", err);
                    return errs;
                }

                return errs;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidLeadCust方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidLeadCust方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 验证意向客户是否被销售文件引用
        /// </summary>
        public MessageErrors LeadCustReferenced()
        {
            try
            {
                MessageErrors errs = new MessageErrors();
                // Collects references to the lead by its code and by its OID.
                errs = this.Persist.ValidateReferenced("crm_leadcustomer", "cLeadCusCode", LeadCustomer.Header.cLeadCusCode, true);

                MessageErrors errs1 = new MessageErrors();
                errs1 = this.Persist.ValidateReferenced("crm_leadcustomer", "OID", LeadCustomer.Header.OID, true);

                // Copies every error from the OID check into the code-check collection under the
                // same keys, so one result covers both.
                foreach (string key in errs1.GetKeyList())
                {
                    foreach (MessageError err in errs1.GetError(key))
                    {
                        errs.AddError(key, err);
                    }
                }
                return errs;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的LeadCustReferenced方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的LeadCustReferenced方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        /// <summary>
        /// 验证意向客户联系人是否被销售文件引用
        /// </summary>
        public MessageErrors LeadContactReferenced()
        {
            try
            {
                // Stays null when the lead has no contacts, and callers null-check for that case.
                MessageErrors errs = null;
                foreach (LeadCustContactData lead in LeadCustomer.Contacts)
                {
                    errs = this.Persist.ValidateReferenced("Crm_LeadCusContact", "cLeadCusContactCode", lead.cLeadCusContactCode, true);
                    // Stops at the first referenced contact and returns only that contact's
                    // errors; if no contact is referenced, the last contact's empty result is
                    // returned.
                    if (errs != null && errs.Count > 0)
                    {
                        break;
                    }
                }
                return errs;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的LeadContactReferenced方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误\t：SelsaRo.U8.CRM.BO.Customer.CustomerBO的LeadContactReferenced方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        private MessageErrors ValidTimeStamp()
        {
            try
            {
                MessageErrors errs = new MessageErrors();
                MessageError err = null;
                // New leads skip the check; existing ones compare their ufts against the stored
                // row, and a true result means the row was changed or deleted.
                if (!this.LeadCustomer.Header.IsNew)
                {
                    if (this.Persist.ValidateIntercurrent("crm_leadcustomer", "OID", (this.LeadCustomer.Header.OID), this.LeadCustomer.Header.ufts, true))
                    {
                        //正在操作的数据已被其他用户修改或删除
                        err = new MessageError("U8.CRM.BO.customerbo.00342");
                        errs.AddError("uftsUnequal", err);
                    }
                }
                return errs;
            }
            catch (BizException ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidTimeStamp方法" + ex.Message);
                }
                throw ex;
            }
            catch (Exception re)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidTimeStamp方法" + re.Message);
                }
                throw new BizException(re);
            }
        }

        public bool LeadCustomeAuthor()
        {
            bool b = false;
            try
            {
                // Gets the user read-permission filter for the current login.
                Permission p = new Permission("User", "R");
                string str = AuthService.GetAuthString(p);

                // A non-empty filter other than "1=2" is replaced by the fixed string "() UserAuth
                // "; null, "" and "1=2" are passed through as they are.
                if (str != null && !str.Equals("") && !str.Equals("1=2"))
                {
                    str = "() UserAuth ";
                }
                // The result comes from the persist layer for AuthorStrCode; if any exception
                // occurs, b stays false and the error goes to context.warnings instead of being
                // thrown.
                b = this.Persist.LeadCustomerAuthor(AuthorStrCode, str);
            }
            catch (BizException be)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误：SelsaRo.U8.CRM.BF.Query.CustomerQuery的LeadCustomeAuthor方法 " + be.Message);
                }
                this.context.warnings.Add(be);
            }
            catch (Exception ex)
            {
                if (this.log.IsDebugEnabled)
                {
                    this.log.Debug("错误：SelsaRo.U8.CRM.BF.Query.CustomerQuery的LeadCustomeAuthor方法  " + ex.Message);
                }
                this.context.warnings.Add(new BizException(ex));
            }
            return b;
        }

        #endregion
    }
}
