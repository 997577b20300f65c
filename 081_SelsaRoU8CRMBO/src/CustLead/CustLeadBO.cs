/*
 * Validates and persists sales-lead records, each a header plus a list of product items, and
 * deletes them. Save runs a fixed chain of checks before writing anything: timestamp, required
 * fields, permissions, existence of referenced records, permissions again, registered observers,
 * then uniqueness. Each check returns a MessageErrors set, and the first non-empty set is thrown
 * as a BizException. All members work on the shared OperData and reach the database through the
 * lazily created Persist object. Save and DeleteCustLead convert unexpected exceptions into
 * BizException, and Save maps two stored-procedure error numbers to duplicate-code and
 * duplicate-subject errors.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.CustLead;
using SelsaRo.U8.CRM.BO.Observer;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.Inventory;
using SelsaRo.U8.CRM.BO.Inventory;
using SelsaRo.U8.CRM.Persist.Customer;
using SelsaRo.U8.CRM.DO.Customer;
using SelsaRo.U8.CRM.BO.Customer;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.CRM.Persist.CustLead;
using SelsaRo.U8.CRM.Persist.Inventory;

namespace SelsaRo.U8.CRM.BO.CustLead
{
    /// <summary>
    /// 意向业务对象。
    /// </summary>
    public class CustLeadBO : BOBase
    {
        /// <summary>
        /// The lead being saved, deleted or validated. Every public method dereferences it and its
        /// Header, so it must be assigned before any of them is called.
        /// </summary>
        private CustLeadData _operData;
        /// <summary>
        /// Backing field for Persist. It stays null until the first read of Persist, unless a
        /// caller injects an instance through the setter.
        /// </summary>
        private CustLeadPersist _persist;

        /// <summary>
        /// Leaves base.context unset. It must be assigned before Persist is first read or any check
        /// that builds its own persistence objects runs.
        /// </summary>
        public CustLeadBO()
        {
        }
        #region --- 构造方法 ---
        /// <summary>
        /// Stores the caller's context. Persist and the helper persistence objects created in
        /// ValidExist take calledContext from it, and the observer arguments copy it.
        /// </summary>
        public CustLeadBO(Context context)
        {
            base.context = context;
        }
        #endregion

        #region --- 属性 ---
        /// <summary>
        /// 操作数据对象。
        /// </summary>
        public CustLeadData OperData
        {
            get
            {
                return _operData;
            }
            set
            {
                _operData = value;
            }
        }

        /// <summary>
        /// 数据持久对象。
        /// </summary>
        public CustLeadPersist Persist
        {
            get
            {
                // Creates the persistence object on first use from base.context.calledContext, so
                // the context must already be set at that point. Later reads return the same
                // instance.
                if (_persist == null)
                {
                    _persist = new CustLeadPersist(base.context.calledContext);
                }
                return _persist;
            }
            set { _persist = value; }
        }
        #endregion

        #region --- 公共方法 ---
        /// <summary>
        /// 保存一个客户意向。
        /// </summary>
        public CustLeadData Save()
        {
            MessageErrors errors = null;
            try
            {
                // The checks run in a fixed order, and each throws at once. Only the first failing
                // stage is reported, even though a single stage such as Validate may report
                // several errors together.
                errors = null;
                // A timestamp mismatch means the stored row changed after it was loaded. It is
                // checked first, so a stale edit is rejected before any other validation.
                errors = ValidTimeStamp();
                if (errors != null && errors.Count > 0)    // 如果时间戳不相等。
                {
                    throw new BizException(errors);
                }

                errors = Validate();
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }

                // Permission check for the customer, the confirmer, the person in charge, the
                // creator and every item's inventory. It stops at the first permission the user
                // lacks.
                errors = CustomerLeadAuthor();
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }
                // Confirms that the referenced customer, contact and inventory rows still exist
                // and are usable on the lead's creation date.
                errors = ValidExist();  // 验证是否存在。
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }

                // Permissions are checked a second time after the existence checks and before the
                // observers are notified.
                errors = CustomerLeadAuthor();
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }

                // The action is Add or Change depending on OperData.IsNew, so observers can tell
                // an insert from an update.
                CustLeadMessageEventArgs customerLeadMessageEventArgs = CreateMessageEventArgs();

                SendMessage(customerLeadMessageEventArgs);

                // Any observer can veto the save by adding errors to the argument object. Those
                // errors are thrown here before the duplicate check and the write.
                if (customerLeadMessageEventArgs.HasErrors)
                {
                    throw new BizException(customerLeadMessageEventArgs.MessageErrors);
                }

                // Uniqueness of the lead code and subject is checked last, against rows other than
                // this one.
                errors = ValidDuplicate();  // 验证重复性。
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }



                //客户意向相关表新增参照类型,需要进行转换;
                SaveCustLead();
                // The returned object is the same OperData instance. After SaveCustLead it holds
                // the stored cLeadResult ID string in place of the code that was passed in.
                return this.OperData;
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的Save方法" + e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                // Exceptions that are not BizException include database errors raised by the
                // stored procedures. Two custom error numbers are turned into the same error keys
                // that ValidDuplicate produces.
                if (log.IsDebugEnabled == true)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的Save方法" + e.Message);
                }
                //存储过程报的错误.
                if (e != null && Communal.IsCustomDBErr(e))
                {
                    // Communal.GetCustomDBErrNumber returns the custom error number as a string,
                    // and it is compared by string equality below.
                    string strErrNumber = Communal.GetCustomDBErrNumber(e);
                    // Error number 50002 becomes CustLeadCodeDuplicate and 50003 becomes
                    // CustLeadNameDuplicate. Any other custom number, or any non-custom exception,
                    // is wrapped unchanged in a BizException.
                    if ("50002".Equals(strErrNumber)) //不允许新增重复的意向编码！
                    {
                        throw new BizException("CustLeadCodeDuplicate", "U8.CRM.BO.custleadbo.00265", OperData.Header.cLeadCode);
                    }
                    else if ("50003".Equals(strErrNumber)) //不允许新增重复的意向主题！
                    {
                        throw new BizException("CustLeadNameDuplicate", "U8.CRM.BO.custleadbo.00267", OperData.Header.cLeadSubject);
                    }
                    else
                    {
                        throw new BizException(e);
                    }
                }
                else
                {
                    throw new BizException(e);
                }
            }

        }

        /// <summary>
        /// 保存一个意向并指派给客户以后保存客户意向。
        /// </summary>
        /// <returns></returns>
        private void SaveCustLead()
        {

            try
            {
                //是否以前选中了相关产品，在修改后可能取消，所以把相关产品删除。flag是判断以前的状态;
                string flag="";


                // When cLeadResult is null, flag stays "", so the later comparison with
                // "prodAdvice" is false.
                if (OperData.Header.cLeadResult != null)
                {
                    //后台代码是不知道前台出来的是code还是名称，但是因为代码名称特殊，所以可以判断
                    //获取flag为前台传递过来的status相同，用于后续判断
                    flag = OperData.Header.cLeadResult;
                    // Looks up the base-code ID for the incoming cLeadResult value and writes it
                    // back into the header as a string. The original code survives only in flag.
                    int leadResultID = Persist.GetBaseCodeID("cLeadResult", OperData.Header.cLeadResult);
                    string cLeadResultID = leadResultID.ToString();

                    //存入数据库的是ID;
                    OperData.Header.cLeadResult = cLeadResultID;
                }

                // A new lead inserts the header and then all of its items. An existing lead
                // replaces every item row and then updates the header.
                if (OperData.Header.IsNew == true)
                {
                    // The header is inserted before the items, so Header.OID is read only after
                    // the insert.
                    Persist.InsertCustLeadHead(OperData.Header);
                    // Each item is linked to the header through LeadID = Header.OID before the
                    // items are inserted in one batch.
                    foreach (CustLeadItemData custLeadItem in OperData.Items)
                    {
                        custLeadItem.LeadID = OperData.Header.OID;
                      
                    }
                    // The items are inserted in one call here, whereas the update branch inserts
                    // them one at a time.
                    Persist.InsertCustLeadItems(OperData.Items);
                }
                else
                {
                    // 先删除详单数据再插入。
                    Persist.DeleteCustLeadItemByFk(OperData.Header.OID);
                    // All existing item rows for this OID were deleted just above. Each current
                    // item is re-inserted, so items removed in the edit disappear from the
                    // database.
                    foreach (CustLeadItemData custLeadItem in OperData.Items)
                    {
                        custLeadItem.LeadID = OperData.Header.OID;

                        // 插入详单。
                        Persist.InsertCustLeadItem(custLeadItem);
                        if (log.IsDebugEnabled == true)
                        {
                            log.Debug("存货 ：" + custLeadItem.cInvCode);
                        }
                    }

                    // 更新单据头。、
                    // 更新修改人和最后修改时间。
                    OperData.Header.cRevisor = LoginInfo.UserName;
                    // Revisor and modification date come from the login session. DateTime.Parse
                    // throws if operDate cannot be parsed, and the catch below wraps that
                    // exception in a BizException.
                    OperData.Header.dModifyDate = DateTime.Parse(LoginInfo.operDate);

                    //防止第二次以后的时候修改了信息没有自动保存意向确认人名称；
                    if (OperData.Header.bLeadAffirm != null && OperData.Header.bLeadAffirm)
                    {
                        // A confirmed lead with an empty confirmer takes the current user as
                        // confirmer. A confirmer that is already set is kept.
                        if (OperData.Header.cLeadAffirmant == null || OperData.Header.cLeadAffirmant.Equals(""))
                        {
                            if (log.IsDebugEnabled == true)
                            {
                                log.Debug("意向确认标志：" + OperData.Header.bLeadAffirm);
                            }
                            if (log.IsDebugEnabled == true)
                            {
                                log.Debug("意向确认人：" + OperData.Header.cLeadAffirmant);
                            }
                            // This assignment happens only in the update branch. A new lead is
                            // inserted with whatever confirmer the caller supplied.
                            OperData.Header.cLeadAffirmant = LoginInfo.UserName;
                        }

                    }

                    if (log.IsDebugEnabled == true)
                    {
                        log.Debug("只要不是产品建议，就清空负责人,标志："+flag);
                    }
                    //不是产品产品建议就清空意向负责人;防止前台欺骗
                    if ((OperData.Header.bLeadAffirm != null && OperData.Header.bLeadAffirm) && !(flag.Equals("prodAdvice")))
                    {
                        // A confirmed lead whose result is not "prodAdvice" has its person in
                        // charge cleared before the header update. That includes a lead with no
                        // result at all, since flag is then "".
                        OperData.Header.cCharger = null;
                    }
                    //是产品建议就验证一下是否被删除.
                    else if ((OperData.Header.bLeadAffirm!=null && OperData.Header.bLeadAffirm) && flag.Equals("prodAdvice") && !Persist.ValidateExsit("Person", "cPersonCode", OperData.Header.cCharger))
                    {
                        // A confirmed "prodAdvice" lead whose person in charge is no longer in the
                        // Person table fails with ChargerhadbeenDeleted, and the header is not
                        // updated.
                        string[] messageParams = new string[] { OperData.Header.cCharger };
                        throw new BizException("ChargerhadbeenDeleted", "U8.CRM.BO.SurveyAcitve.surveyaction.00027", messageParams);
                    }

                    MessageErrors errors = null;
                    // The timestamp is checked again just before the header update, using the ufts
                    // value the caller supplied.
                    errors = ValidTimeStamp();
                    if (errors != null && errors.Count > 0)    // 如果时间戳不相等。
                    {
                        throw new BizException(errors);
                    }
                    // The header update writes the converted cLeadResult ID, the revisor, the
                    // modification date and any confirmer or person-in-charge change made above.
                    Persist.UpdateCustLeadHeader(OperData.Header);
                }

            }
            catch (BizException e)
            {

                if (log.IsDebugEnabled == true)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的SaveCustLead方法" + e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的SaveCustLead方法" + e.Message);
                }
                // Exceptions that are not BizException are wrapped. BizException, including the
                // ones thrown above, is passed on after logging.
                throw new BizException(e);
            }
        }


        /// <summary>
        /// 删除一个客户意向。
        /// </summary>
        public void DeleteCustLead()
        {
            try
            {
                // Deletion runs only the timestamp, permission and observer checks. Field
                // validation, existence checks and the duplicate check are skipped.
                MessageErrors errors = ValidTimeStamp();
                if (errors != null && errors.Count > 0)    // 如果时间戳不相等。
                {
                    throw new BizException(errors);
                }

                // CustomerLeadAuthor returns a non-empty set when a permission is missing, and the
                // next line turns that set into a BizException.
                errors = CustomerLeadAuthor();
                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }

                // The action is Delete here, whereas CreateMessageEventArgs produces only Add or
                // Change.
                CustLeadMessageEventArgs customerLeadMessageEventArgs = new CustLeadMessageEventArgs(this, CustLeadMessageAction.Delete);
                // Observers read the context from the argument's Source, so it is set to this
                // object's context before they are notified.
                customerLeadMessageEventArgs.Source.context = base.context;

                SendMessage(customerLeadMessageEventArgs);

                if (customerLeadMessageEventArgs.HasErrors)
                {
                    throw new BizException(customerLeadMessageEventArgs.MessageErrors);
                }

                // The whole OperData object is passed to the persistence delete.
                Persist.DeleteCustLead(OperData);

            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的DeleteCustLead方法" +
                        e.Message);
                }
                throw e;
            }

            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的DeleteCustLead方法" +
                        e.Message);
                }
                // Wrapped exceptions keep the original as their cause, so the underlying database
                // error is still reachable.
                throw new BizException(e);
            }
        }

        /// <summary>
        /// 加载客户属性，表头(默认行)。
        /// </summary>
        /// <returns></returns>
        public CustLeadData GetDefaultData()
        {
            try
            {
                // The new data object receives only a header. Items is not set here, and Validate
                // reports InventoryIsNull until the caller adds items.
                CustLeadData custLeadData = new CustLeadData();
                CustLeadHeadData leadHeader = new CustLeadHeadData();
                //记录意向创建人
                leadHeader.cCreator = LoginInfo.UserName;
                // Creation date and creator come from the login session, not the system clock.
                // ValidExist later uses this date for the sealed-customer and inventory-usability
                // checks.
                leadHeader.dCreatDate = DateTime.Parse(LoginInfo.operDate);
                //意向来源默认为电话营杀 。
                leadHeader.bcLeadSourceID = Persist.GetBaseCodeID("LeadSource", "03");

                // bcLeadSourceID is filled from a base-code lookup. If that lookup yields 0,
                // Validate reports the source as missing.
                custLeadData.Header = leadHeader;

                return custLeadData;
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的GetDefaultData方法" + e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的GetDefaultData方法" + e.Message);
                }
                throw new BizException(e);
            }


        }

        /// <summary>
        /// 校验客户意向。
        /// </summary>
        /// <returns>消息集合。</returns>
        public MessageErrors Validate()
        {
            try
            {
                // Validate gathers every field error into one set instead of stopping at the
                // first, so a caller can show them all together. A valid lead yields an empty set,
                // not null.
                MessageErrors errors = new MessageErrors();
                MessageError error = null;
                // An empty string and null are treated alike for the code, the subject, the
                // customer code and the contact.
                if (OperData.Header.cLeadCode == null || OperData.Header.cLeadCode.Equals(""))
                {
                    error = new MessageError("U8.CRM.BO.custleadbo.00230");
                    errors.AddError("cLeadCodeIsNull", error);
                }

                if (OperData.Header.cLeadSubject == null || OperData.Header.cLeadSubject.Equals(""))
                {
                    error = new MessageError("U8.CRM.BO.custleadbo.00231");
                    errors.AddError("cLeadSubjectIsNull", error);
                }

                if ((OperData != null) && (OperData.Header != null))
                {
                    // A missing Items list and an empty one both give the same InventoryIsNull
                    // error.
                    if (OperData.Items == null || OperData.Items.Count == 0)     
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00232");
                        errors.AddError("InventoryIsNull", error);
                    }
                }

                // Zero is treated as "no lead source chosen".
                if (OperData.Header.bcLeadSourceID == 0)
                {
                    error = new MessageError("U8.CRM.BO.custleadbo.00233");
                    errors.AddError("bcLeadSourceIDIsNull", error);
                }

                // ctag "C" selects the customer branch, with its own message keys. Any other
                // value, including null, selects the lead-customer branch, which checks the same
                // two fields under different keys.
                if (OperData.Header.ctag != null && OperData.Header.ctag.Equals("C"))
                {
                    if (OperData.Header.cCusCode == null || OperData.Header.cCusCode.Equals(""))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00234");
                        errors.AddError("CustCodeIsNull", error);
                    }

                    //联系人为空处理
                    if ((OperData.Header.LeadCusContactID == null ||
                        OperData.Header.LeadCusContactID.Equals("")))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00235");
                        errors.AddError("ContactIsNull", error);
                    }
                }
                else
                {
                    // For example, with ctag null and both cCusCode and LeadCusContactID empty,
                    // the set holds LeadCustCodeIsNull and LeadContactIsNull.
                    if (OperData.Header.cCusCode == null || OperData.Header.cCusCode.Equals(""))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00236");
                        errors.AddError("LeadCustCodeIsNull", error);
                    }

                    //联系人为空处理
                    if ((OperData.Header.LeadCusContactID == null ||
                        OperData.Header.LeadCusContactID.Equals("")))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00237");
                        errors.AddError("LeadContactIsNull", error);
                    }
                }

                // The caller decides whether to throw. Save throws as soon as Count > 0.
                return errors;
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的Validate方法" +
                        e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的Validate方法" +
                        e.Message);
                }
                throw new BizException(e);
            }
        }
        /// <summary>
        /// 校验是否存在。
        /// </summary>
        public MessageErrors ValidExist()
        {
            try
            {
                // ValidExist checks the referenced records in the database, whereas Validate
                // checks only that the fields are filled.
                MessageErrors errors = new MessageErrors();
                MessageError error = null;

                // The same ctag split as in Validate. "C" looks in the Customer and Crm_Contact
                // tables, and anything else looks in crm_leadcustomer and Crm_LeadCusContact.
                if (OperData.Header.ctag != null && OperData.Header.ctag.Equals("C"))
                {
                    //验证所指派客户
                    if (Persist.ValidateExsit("Customer", "cCusCode", OperData.Header.cCusCode) == false)
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00241", OperData.Header.cCusCode);
                        errors.AddError("CusthadbeenDeleted", error);
                    }

                    //判断客户是否封存
                    CustomerPersist customerPersist = new CustomerPersist(base.context.calledContext);
                    // The customer is loaded separately so its sealed state can be tested. When no
                    // customer row is found, the sealed test is skipped, and the missing customer
                    // is reported by the existence check above.
                    CustomerData cusData = customerPersist.QueryCustomerByCustCode(OperData.Header.cCusCode);
                    if (cusData != null)
                    {
                        CustomerBO customerBO = new CustomerBO(cusData);
                        if (log.IsDebugEnabled == true)
                        {
                            log.Debug("客户编码：" + cusData.cCusCode);
                        }
                        if (log.IsDebugEnabled == true)
                        {
                            log.Debug("建立日期：" + OperData.Header.dCreatDate);
                        }

                        // The sealed test runs only when a creation date later than
                        // DateTime.MinValue is set. A default date skips it.
                        if (OperData.Header.dCreatDate.CompareTo(DateTime.MinValue) > 0 && customerBO.IsSealed(OperData.Header.dCreatDate))
                        {
                            error = new MessageError("U8.CRM.BO.activebo.00041", OperData.Header.cCusCode);
                            errors.AddError("CustomerIsSealed", error);
                        }

                    }

                    // The contact is checked for existence on its own first. The next check
                    // confirms that it belongs to the chosen customer.
                    if (Persist.ValidateExsit("Crm_Contact", "cContactCode", OperData.Header.LeadCusContactID) == false)
                    {

                        error = new MessageError("U8.CRM.BO.custleadbo.00247", OperData.Header.LeadCusContactID);
                        errors.AddError("ChargerhadbeenDeleted", error);
                    }

                    // This check runs only when both codes are non-empty. Single quotes in the
                    // contact code are doubled inside the N'...' literal of the extra filter, so
                    // "O'Neil" becomes N'O''Neil'.
                    if ((OperData.Header.cCusCode != null && !OperData.Header.cCusCode.Equals("")) && (OperData.Header.LeadCusContactID != null && !OperData.Header.LeadCusContactID.Equals("")) && (Persist.ValidateExsit("Crm_Contact", "cCusCode", OperData.Header.cCusCode, "  cContactCode =N'" + OperData.Header.LeadCusContactID.Replace("'", "''") + "'") == false))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00249", OperData.Header.LeadCusContactID);
                        errors.AddError("NotCustContactMan", error);
                    }
                }
                else
                {
                    // In the lead-customer branch the header's cCusCode is matched against
                    // cLeadCusCode, not against the Customer table.
                    if (Persist.ValidateExsit("crm_leadcustomer", "cLeadCusCode", OperData.Header.cCusCode) == false)
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00251", OperData.Header.cCusCode);
                        errors.AddError("LeadCustomerBeenDelete", error);
                    }

                    if (Persist.ValidateExsit("Crm_LeadCusContact", "cLeadCusContactCode", OperData.Header.LeadCusContactID) == false)
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00247", OperData.Header.LeadCusContactID);
                        errors.AddError("ChargerhadbeenDeleted", error);
                    }

                    // The same contact-to-customer membership test as above, against the
                    // lead-customer contact table and its LeadCusCode column.
                    if ((OperData.Header.cCusCode != null && !OperData.Header.cCusCode.Equals("")) && (OperData.Header.LeadCusContactID != null && !OperData.Header.LeadCusContactID.Equals("")) && (Persist.ValidateExsit("Crm_LeadCusContact", "LeadCusCode", OperData.Header.cCusCode, "  cLeadCusContactCode =N'" + OperData.Header.LeadCusContactID.Replace("'", "''") + "'") == false))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00255", OperData.Header.LeadCusContactID);
                        errors.AddError("NotCustContactMan", error);
                    }

                }

                //检测产品是否存在
                if (OperData.Items != null && OperData.Items.Count > 0)
                {
                    //初始化库存档案
                    InventoryBO inventoryBO = new InventoryBO();
                    // One InventoryBO and one InventoryPersist are reused for every item, and each
                    // item's data is swapped in before IsUsable is called.
                    inventoryBO.context = base.context;

                    InventoryData inventoryData = null;
                    InventoryPersist inventoryPersist = new InventoryPersist(base.context.calledContext);
                    foreach (CustLeadItemData custLeadItem in OperData.Items)
                    {
                        //获取库存档案
                        inventoryData = inventoryPersist.LoadByID(custLeadItem.cInvCode);
                        // A null result or a null cInvCode both count as a deleted inventory item.
                        // The loop stops at the first one, so at most one inventory problem is
                        // reported.
                        if (inventoryData == null || inventoryData.cInvCode == null)
                        {
                            error = new MessageError("U8.CRM.BO.custleadbo.00257", custLeadItem.cInvCode);
                            errors.AddError("InventoryHasBeenDelete", error);
                            break;
                        }
                        inventoryBO.GetInvData = inventoryData;
                        // Usability is judged on the lead's creation date as converted by
                        // Communal.ToDate, not on today's date.
                        MessageErrors errs = inventoryBO.IsUsable(Communal.ToDate(OperData.Header.dCreatDate));
                        if (errs != null && errs.Count > 0)
                        {
                            // Only the first error under each key that IsUsable returns is copied.
                            // The loop then stops, so the items after the first unusable one are
                            // not checked.
                            foreach (string key in errs.GetKeyList())
                            {
                                //因为返回的也是集合，所以只获取第一条（也是唯一一条）
                                errors.AddError(key, errs.GetError(key)[0]);
                            }
                            break;
                        }
                    }
                }
                return errors;
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的ValidExist方法" +
                        e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的ValidExist方法" +
                        e.Message);
                }
                throw new BizException(e);
            }
        }

        #region --- 私有方法 ---

        private CustLeadMessageEventArgs CreateMessageEventArgs()
        {
            try
            {
                CustLeadMessageEventArgs customerLeadMessageEventArgs = null;
                // The choice between Add and Change uses OperData.IsNew, whereas ValidTimeStamp
                // and SaveCustLead test Header.IsNew.
                if (OperData.IsNew == true)
                {
                    customerLeadMessageEventArgs = new CustLeadMessageEventArgs(this, CustLeadMessageAction.Add);
                }
                else
                {
                    customerLeadMessageEventArgs = new CustLeadMessageEventArgs(this, CustLeadMessageAction.Change);
                }

                // The caller's context is copied onto the argument's Source so that observers work
                // in the same context.
                customerLeadMessageEventArgs.Source.context = base.context;

                return customerLeadMessageEventArgs;
            }
            catch (BizException e)
            {
                throw e;
            }
            catch (System.Exception e)
            {
                throw new BizException(e);
            }
        }

        private void SendMessage(CustLeadMessageEventArgs e)
        {
            try
            {
                // Observers are found by the ICustLeadObserver interface through ObserverFactory
                // and are called in the order of the returned list.
                IList observerList =
                    ObserverFactory.GetImplObservers(typeof(SelsaRo.U8.CRM.BO.Observer.ICustLeadObserver));
                foreach (SelsaRo.U8.CRM.BO.Observer.ICustLeadObserver observer in observerList)
                {
                    observer.SendMessage(e);
                    // Notification stops at the first observer that records errors, so later
                    // observers do not see the message. The caller then reads HasErrors.
                    if (e.HasErrors)
                        break;
                }
            }
            catch (BizException bizException)
            {
                throw bizException;
            }
            catch (System.Exception exception)
            {
                throw new BizException(exception);
            }
        }

        /// <summary>
        /// 验证一个客户意向记录的时间戳是否发生了变化。
        /// </summary>
        /// <returns>消息集合。</returns>
        public MessageErrors ValidTimeStamp()
        {
            // The set is created before the try, so a new lead returns it empty and no database
            // query is made.
            MessageErrors errors = new MessageErrors();
            MessageError error = null;

            try
            {
                // New headers have no stored row to compare against, so the concurrency check
                // applies only to updates.
                if (OperData.Header.IsNew == true)
                {
                    return errors;
                }

                // A true result from ValidateIntercurrent is treated as the row in Crm_Lead with
                // this OID having changed since it was loaded, based on the ufts value the caller
                // holds.
                if (Persist.ValidateIntercurrent("Crm_Lead", "OID", OperData.Header.OID, OperData.Header.ufts, false) == true)
                {
                    error = new MessageError("U8.CRM.BO.customerbo.00342");
                    errors.AddError("uftsUnequal", error);
                }
                return errors;
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的ValidTimeStamp方法" +
                        e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的ValidTimeStamp方法" +
                        e.Message);
                }
                throw new BizException(e);
            }
        }

        /// <summary>
        /// 校验编码唯一性。
        /// </summary>
        public MessageErrors ValidDuplicate()
        {
            // The returned set holds up to two errors, one for the code and one for the subject,
            // and both checks run independently.
            MessageErrors errors = new MessageErrors();
            MessageError error = null;

            try
            {
                // Concatenating with "" turns OID into a string, so a null OID gives N''. Quotes
                // are doubled for the literal, so an OID of 42 yields the filter OID <> N'42',
                // which excludes the lead's own row from the match.
                string extString = " OID <> N'" + ("" + OperData.Header.OID).Replace("'", "''") + "' ";
                // A null code or subject skips its query. An empty string is still looked up.
                if (OperData.Header != null && OperData.Header.cLeadCode != null && Persist.ValidateExsit("Crm_Lead", "cLeadCode", OperData.Header.cLeadCode, extString) == true)
                {
                    error = new MessageError("U8.CRM.BO.custleadbo.00265", OperData.Header.cLeadCode);
                    errors.AddError("CustLeadCodeDuplicate", error);
                }
                // A subject that matches another lead adds CustLeadNameDuplicate. This is the same
                // key Save uses when the database reports error 50003.
                if (OperData.Header != null && OperData.Header.cLeadSubject != null && Persist.ValidateExsit("Crm_Lead", "cLeadSubject", OperData.Header.cLeadSubject, extString))
                {
                    error = new MessageError("U8.CRM.BO.custleadbo.00267", OperData.Header.cLeadSubject);
                    errors.AddError("CustLeadNameDuplicate", error);
                }
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的ValidDuplicate方法" +
                        e.Message);
                }
                throw e;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误	：SelsaRo.U8.CRM.BO.CustLead.CustLeadBO的ValidDuplicate方法" +
                        e.Message);
                }
                throw new BizException(e);
            }
            // The set is returned after the try, so both checks have run whenever it is returned.
            // Exceptions leave through the catch blocks instead.
            return errors;
        }

        /// <summary>
        /// 校验客户意向权限。
        /// </summary>
        /// <returns>消息集合。</returns>
        public MessageErrors CustomerLeadAuthor()
        {
            // The first missing permission adds one error and throws into the catch below. That
            // catch returns the one-error set, so later checks in this method do not run.
            MessageErrors errors = new MessageErrors();
            MessageError error = null;
            try
            {
                // The customer write permission is checked only for ctag "C" with a non-empty
                // customer code. Lead customers are not checked here.
                if (OperData.Header.ctag != null && OperData.Header.ctag.Equals("C") && OperData.Header.cCusCode != null && !OperData.Header.cCusCode.Equals(""))
                {
                    //检测客户权限。
                    PermissionEntity cusEntry = new PermissionEntity(OperData.Header.cCusCode);
                    Permission cusPermission = new Permission("Customer", "W", cusEntry);
                    if (log.IsDebugEnabled == true)
                    {
                        log.Debug("意向录入判断客户权限");
                    }
                    if (!AuthService.HasAuth(cusPermission))
                    {
                        error = new MessageError("U8.CRM.BO.activebo.00082", OperData.Header.cCusCode);
                        errors.AddError("CustomerAuthorNoPermission", error);
                        throw new BizException(errors);
                    }
                }

                //检测确认人权限。
                if (OperData.Header.cLeadAffirmant != null && !OperData.Header.cLeadAffirmant.Equals(""))
                {
                    PermissionEntity personEntryAffirm = new PermissionEntity(OperData.Header.cLeadAffirmant);
                    Permission personPermissionAffirm = new Permission("User", "W", personEntryAffirm);
                    if (log.IsDebugEnabled == true)
                    {
                        log.Debug("意向录入判断确认人权限");
                    }
                    if (!AuthService.HasAuth(personPermissionAffirm))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00275", OperData.Header.cLeadAffirmant);
                        errors.AddError("PersonAuthorNoPermission", error);
                        throw new BizException(errors);
                    }
                }

                //检测意向负责人权限。
                if (OperData.Header.cCharger != null && !OperData.Header.cCharger.Equals(""))
                {
                    // The person in charge is checked against the "Person" object with write
                    // access, while the confirmer and the creator are checked as "User".
                    PermissionEntity personEntryPerson = new PermissionEntity(OperData.Header.cCharger);
                    Permission personPermissionPerson = new Permission("Person", "W", personEntryPerson);
                    if (log.IsDebugEnabled == true)
                    {
                        log.Debug("意向录入判断意向负责人权限");
                    }
                    if (!AuthService.HasAuth(personPermissionPerson))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00278", OperData.Header.cCharger);
                        errors.AddError("PersonAuthorNoPermission", error);
                        throw new BizException(errors);
                    }
                }

                //检测创建人权限。
                if (OperData.Header.cCreator != null && !OperData.Header.IsNew)
                {
                    // The creator is checked only for existing leads. A new lead's creator comes
                    // from the login session in GetDefaultData.
                    PermissionEntity personEntry = new PermissionEntity(OperData.Header.cCreator);

                    Permission personPermission = new Permission("User", "W", personEntry);

                    if (log.IsDebugEnabled == true)
                    {
                        log.Debug("意向录入判断创建人权限");
                    }
                    if (!AuthService.HasAuth(personPermission))
                    {
                        error = new MessageError("U8.CRM.BO.custleadbo.00281", OperData.Header.cCreator);
                        errors.AddError("UserNoPermission", error);
                        throw new BizException(errors);
                    }

                
                }

                //检测产品权限。
                IList itemObject = OperData.Items;

                // Each item's inventory code is checked for write permission in list order, and
                // the check stops at the first one denied.
                if (itemObject != null && itemObject.Count > 0)
                {
                    foreach (CustLeadItemData custLeadItem in itemObject)
                    {
                        PermissionEntity invEntry = new PermissionEntity(custLeadItem.cInvCode);

                        Permission invPermission = new Permission("Inventory", "W", invEntry);
                        if (log.IsDebugEnabled == true)
                        {
                            log.Debug("意向录入判断意向产品权限");
                        }
                        // For example, with items A and B where only B is denied, A passes, B adds
                        // InventoryNoPermission and throws, and the caller receives a one-entry
                        // set.
                        if (!AuthService.HasAuth(invPermission))
                        {
                            error = new MessageError("U8.CRM.BO.custleadbo.00284", custLeadItem.cInvCode);
                            errors.AddError("InventoryNoPermission", error);
                            throw new BizException(errors);
                        }

                    }
                }

                return errors;
            }
            catch (BizException e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误：SelsaRo.U8.CRM.BO.CustLeadCustomer.CustLeadBO的LeadAuthor方法 " +
                        e.Message);
                }
                // An empty set means the exception did not come from one of the checks above, so
                // it is passed on unchanged.
                if (errors.Count == 0)
                {
                    throw e;
                }
                // A permission failure is both added to context.warnings and returned as a set.
                // Save and DeleteCustLead then throw that set as a BizException.
                context.warnings.Add(e);
                return errors;
            }
            catch (System.Exception e)
            {
                if (log.IsDebugEnabled == true)
                {
                    log.Debug(
                        "错误：SelsaRo.U8.CRM.BO.CustLeadCustomer.CustLeadBO的LeadAuthor方法 " +
                        e.Message);
                }
                throw new BizException(e);
            }
        }
        #endregion
        #endregion
    }
}
