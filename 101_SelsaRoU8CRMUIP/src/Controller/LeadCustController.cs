/*
 * Drives the lead-customer form through the task methods tagged Load, Add, Delete, Save and
 * Transfer. Each task creates a business object, binds it with LoginProductContext.SetContext and
 * calls it, and each returns "OK" whatever happens. Each reports the first context warning or any
 * caught exception into TaskResult. Load and Add fill the shared viewData field, and VoucherSchema
 * then wraps its header and first contact as entity structures on the shared view, which goes back
 * as "DataView". Edits to those structures reach the head and body handlers, which validate or
 * resolve the value and push a "RefreshHead" result through OnNotify. Save, Delete and Transfer
 * act on whatever viewData holds when they run.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.UIProcess;//控制基类所在命名空间
using SelsaRo.U8.Framework.LoginContext;//登陆上下文
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.BF.Customer;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF.Query;
using log4net;
using log4net.Config;
using SelsaRo.U8.CRM.ViewDO.Contact;
using SelsaRo.U8.CRM.ViewDO.Common;


namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    ///   UIProcess模板 添加意向客户控制类
    /// </summary>
    public class LeadCustController : ControllerBase
    {
          /// <summary>
          /// One logger shared by every instance; most detailed output below is gated on
          /// IsDebugEnabled.
          /// </summary>
          private static readonly ILog log = LogManager.GetLogger(typeof(LeadCustController));
          /// <summary>
          /// Built once per controller; each Load or Add call registers structures on this same
          /// instance before returning it as DataView.
          /// </summary>
          private SelsaRo.U8.Framework.UIP.Model.DataView view;
          /// <summary>
          /// Current lead-customer record, a header plus a Contacts list. Load or Add fills it;
          /// Save, Delete, Transfer, VoucherSchema and the change handlers read it. Being public,
          /// it can also be assigned from outside.
          /// </summary>
          public LeadCustomerViewData viewData;
        
      
        /// <summary>
        /// 构造函数
        /// </summary>
        public LeadCustController()
        {
            // Created here so VoucherSchema always has a view to register structures on.
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        }

        /// <summary>
        /// An empty or missing OID means a new record and is handed to Add. Otherwise the OID is
        /// used as the lead customer code in the query condition, e.g. OID "L001" queries a header
        /// with cLeadCusCode = "L001". Errors are converted into TaskResult rather than rethrown.
        /// </summary>
        [TaskAttribute("Load")]
        private string Load()
        {

            try
            {
                log.Debug("Enter into load");
                string OID = (string)task["OID"];
                string cLeadCusCode = (string)task["cLeadCusCode"];
                // Null and the empty string both take the add path.
                if(OID==null||OID.Equals(""))
                {
                    log.Debug("Add");
                    return Add();
                }
                else
                {
                    log.Debug("Load");
                    CustomerQuery bf = new CustomerQuery();
                    // The business object is bound to the login context before it is called; every
                    // task below repeats this for each object it creates.
                    LoginProductContext.SetContext(bf);
                    LeadCustomerHeaderViewData data = new LeadCustomerHeaderViewData();
                    data.cLeadCusCode = OID;
                    viewData = bf.QueryLeadCustByCondition(data);
                    if(log.IsDebugEnabled)
                    {
                        log.Debug("cLeadCusCode"+viewData.Header.cLeadCusCode);
                        log.Debug("cLeadCusName"+viewData.Header.cLeadCusName); 
                    }
                    //为表体进行初始化；添加一条空记录
                    if(viewData.Contacts.Count==0)
                    {
                        // A record without contacts gets one blank contact tied to the header
                        // code. VoucherSchema builds BodyData only when Contacts has an entry, and
                        // Transfer writes into Contacts[0], so this keeps both working.
                        LeadCustContactViewData contact = new LeadCustContactViewData();
                        contact.LeadCusCode = viewData.Header.cLeadCusCode;
                        viewData.Contacts.Add(contact);
                    }
                    //回写警告信息
                    if (bf.context.warnings.Count > 0)
                    {
                        // Only the first warning is reported; any further warnings in the context
                        // are not shown.
                        ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                    }
                    // Must follow the assignment of viewData, since the schema wraps
                    // viewData.Header and Contacts[0].
                    VoucherSchema();
                    this.TaskResult.Add("DataView", view);
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e1)
            {

                // Non-business exceptions are wrapped in a BizException so ResourceConvert always
                // receives that type.
                ResourceConvert.Converse(new BizException(e1), this.TaskResult, "");
            }
            return "OK";
        }
		/// <summary>
		/// Builds a new record from the business object's defaults instead of querying, then
		/// follows the same warning, schema and DataView steps as Load. When Load calls it for an
		/// empty OID, both write into the same TaskResult.
		/// </summary>
		[TaskAttribute("Add")]
		private string Add()
		{
            try
            {

                log.Debug("Enter into Add");
                CustomerBF bf = new CustomerBF();
                LoginProductContext.SetContext(bf);
                viewData = bf.GetDefaultViewData();
                //回写警告信息
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                }
                VoucherSchema();
                this.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e1)
            {

                // Only the Add, Delete, Save and Transfer catches log the exception text; Load's
                // catch does not.
                log.Debug(".Add:" + e1.ToString());
                ResourceConvert.Converse(new BizException(e1), this.TaskResult, "");
            }
			return "OK";
		}
		/// <summary>
		/// Deletes the record currently held in viewData. Nothing here reloads or clears viewData
		/// afterwards, and no DataView is returned.
		/// </summary>
		[TaskAttribute("Delete")]
		private string Delete()
		{
            try
            {
                log.Debug("Enter into Delete");
                CustomerBF bf = new CustomerBF();
                LoginProductContext.SetContext(bf);
                // With debug enabled, LogViewData dereferences viewData.Header, so viewData must
                // already be set by then.
                LogViewData();
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into Delete");
                }
                bf.DeleteLeadCustomer(viewData);
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into Delete");
                }
                //回写警告信息
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                }

            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e1)
            {

                log.Debug(".Delete:" + e1.ToString());
                ResourceConvert.Converse(new BizException(e1), this.TaskResult, "");
            }
			return "OK";
		}
		/// <summary>
		/// Sends viewData to the business object as either an update or an insert and reports the
		/// first resulting warning; no DataView is returned.
		/// </summary>
		[TaskAttribute("Save")]
		private string Save()
		{
            try
            {
                log.Debug("Enter into Save");
                CustomerBF bf = new CustomerBF();
                LoginProductContext.SetContext(bf);
                LogViewData();
                // The test compares against "" only: a non-empty OID updates and an empty one
                // inserts. A null OID also takes the update branch, while a null viewData or
                // Header takes the insert branch.
                if (viewData != null && viewData.Header != null && !"".Equals(viewData.Header.OID))
                {
                    log.Debug("Update");
                    bf.UpdateLeadCustomer(viewData);
                }
                else
                {
                    log.Debug("Insert");
                    bf.InsertLeadCustomer(viewData);
                }

                //回写警告信息
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e1)
            {

                log.Debug(".Save:" + e1.ToString());
                ResourceConvert.Converse(new BizException(e1), this.TaskResult, "");
            }
			return "OK";
        }
        /// <summary>
        /// Turns the lead customer into a customer. The task values ccuscode (held in the local
        /// named cLeadCusCode) and dcurdate select a matching customer.
        /// CustomerBF.SaveCustFromLeadCust then receives viewData, the header's lead code and the
        /// ccuscode value.
        /// </summary>
        [TaskAttribute("Transfer")]
        private string Transfer()
        {
            try
            {
                log.Debug("Enter into Transfer");
                string cLeadCusCode =(string)task["ccuscode"];
                string dCurDate = (string)task["dcurdate"];
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter into SaveCustFromLeadCust");
                }
                OpptQueryBF otsfbf = new OpptQueryBF();
                LoginProductContext.SetContext(otsfbf);
                // A separate query object with its own context does the lookup. The returned
                // cCusContactCode is wrapped in braces, e.g. "C01" becomes "{C01}", and written as
                // the OID of Contacts[0], which therefore must exist.
                CustomerRefViewData data = otsfbf.GetMatchCustomer(cLeadCusCode,dCurDate);
                log.Debug("cCusCode"+data.cCusCode);
                log.Debug("cCusAbbName"+data.cCusAbbName);
                log.Debug("cCusContactCode"+data.cCusContactCode);
                ((LeadCustContactViewData)viewData.Contacts[0]).OID = "{" + data.cCusContactCode + "}";

                //保存客户
                CustomerBF bf = new CustomerBF();
                // A second business object, bound to the context on its own, performs the save.
                LoginProductContext.SetContext(bf);
                bf.SaveCustFromLeadCust(viewData, viewData.Header.cLeadCusCode,cLeadCusCode);
                if (log.IsDebugEnabled)
                {
                    log.Debug("Exit SaveCustFromLeadCust");
                }
               //回写警告信息
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                }
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e1)
            {

                log.Debug(".Save:" + e1.ToString());
                ResourceConvert.Converse(new BizException(e1), this.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// Exposes the header and only the first contact as entity structures, so edits to any
        /// other contact raise no event here. BodyData is registered only when Contacts has an
        /// entry; HeadData is registered every time.
        /// </summary>
        private void VoucherSchema()
        {
            //根据表头和表体的Structure有关系。
            EntityStructure headData = new EntityStructure(viewData.Header);
            headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);

            if (viewData.Contacts != null && viewData.Contacts.Count > 0)
            {
                EntityStructure bodyData = new EntityStructure(viewData.Contacts[0]);
                bodyData.PropertyChanging += new PropertyChangingEventHandler(bodyData_PropertyChanging);

                view.AddStructure("BodyData", bodyData);
                
            }
            view.AddStructure("HeadData", headData);
            
        }

        /// <summary>
        /// Runs on each header field edit. It builds a RefreshHead result tagged HeadBody=Head,
        /// whose HeadItem carries the values the form should show, and sends it with OnNotify.
        /// Field names match case-insensitively through ToUpper. Validation warnings and exceptions
        /// go to this.TaskResult, not to the notified result.
        /// </summary>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            try
            {
                log.Debug("Enter into headData_PropertyChanging`" + e.Name + e.NewValue);
                TaskResult tr = new TaskResult("RefreshHead");

                CustomerBF bf = new CustomerBF();
                CustomerQuery bq = new CustomerQuery();
                LoginProductContext.SetContext(bf);

                NamedValue headbody = tr.AddNamedValue("HeadBody");
                headbody.Add("HeadBody", "Head");
                NamedValue headitem = tr.AddNamedValue("HeadItem");
                // Unsaved records may have a null OID; setting it to "" gives the duplicate checks
                // below a string to exclude.
                if (viewData.Header.OID == null)
                {
                    viewData.Header.OID = "";
                }

                switch (e.Name.ToUpper())
                {
                    // The duplicate-code check excludes the record's own OID, and the new code is
                    // echoed back even when a warning was raised. A null NewValue makes ToString
                    // throw, which ends in the general catch.
                    case "CLEADCUSCODE":
                        LoginProductContext.SetContext(bf);
                        log.Debug("OID:"+viewData.Header.OID);
                        bf.ValidLeadCustCodeDuplicate(viewData.Header.OID,e.NewValue.ToString());
                        if (bf.context.warnings.Count > 0)
                        {
                            log.Debug("Has errors!");
                            ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                        }
                        headitem.Add("cLeadCusCode", e.NewValue.ToString());
                        OnNotify(tr);
                        break;
                    case "CLEADCUSNAME":
                        LoginProductContext.SetContext(bf);
                        bf.ValidLeadCustNameDuplicate(viewData.Header.OID, e.NewValue.ToString());
                        if (bf.context.warnings.Count > 0)
                        {
                            log.Debug("Has errors!");
                            ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
                        }
                        headitem.Add("cLeadCusName", e.NewValue.ToString());
                        OnNotify(tr);
                        break;
                    // Taste and duty names resolve to base-code entries, and both the matched name
                    // and its ID are pushed back, so the form shows the matched name rather than
                    // the typed text. Here the taste ID key is BCTASTEID; the body handler uses
                    // CTASTEID.
                    case "CTASTENAME":
                        LoginProductContext.SetContext(bq);
                        // The (string) cast throws InvalidCastException for a non-string NewValue,
                        // which the general catch wraps.
                        BaseCodeRefViewData taste = bq.GetMatchBaseCode("Taste", (string)e.NewValue);
                        if (bq.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)bq.context.warnings[0], this.TaskResult, "");
                        }
                        if(log.IsDebugEnabled)
                        {
                            log.Debug(">>>>爱好>>>>");
                            log.Debug("CTASTENAME" + taste.cName);
                            log.Debug("BCTASTEID"+taste.ID);   
                        }
                        headitem.Add("CTASTENAME", taste.cName);
                        headitem.Add("BCTASTEID", taste.ID);
                        OnNotify(tr);
                        break;
                    case "BCDUTYNAME":
                        LoginProductContext.SetContext(bq);
                        BaseCodeRefViewData duty = bq.GetMatchBaseCode("Duty", (string)e.NewValue);
                        if (bq.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)bq.context.warnings[0], this.TaskResult, "");
                        }
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>>职务>>>>");
                            log.Debug("BCDUTYNAME" + duty.cName);
                            log.Debug("BCDUTYID" + duty.ID);
                        }
                        headitem.Add("BCDUTYNAME", duty.cName);
                        headitem.Add("BCDUTYID", duty.ID );
                        OnNotify(tr);
                        break;
                    // Any other field is echoed back unchanged.
                    default:
                        headitem.Add(e.Name, e.NewValue);
                        OnNotify(tr);
                        break;
                }
             
            }
            catch (BizException e1)
            {
                ResourceConvert.Converse(e1, this.TaskResult, "");
            }
            catch (Exception e2)
            {
                log.Debug(".headData_PropertyChanging");
                ResourceConvert.Converse(new BizException(e2), this.TaskResult, "");
            }
        }
        /// <summary>
        /// Uses the same protocol as the header handler but tags the result HeadBody=Body and runs
        /// no code or name duplicate checks. The task name is still RefreshHead, so the HeadBody
        /// value is what marks a body update.
        /// </summary>
        private void bodyData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            try
            {
                log.Debug("Enter into bodyData_PropertyChanging`" + e.Name + e.NewValue);
                TaskResult tr = new TaskResult("RefreshHead");
                CustomerQuery bq = new CustomerQuery();


                NamedValue headbody = tr.AddNamedValue("HeadBody");
                headbody.Add("HeadBody", "Body");
                NamedValue headitem = tr.AddNamedValue("HeadItem");
                switch (e.Name.ToUpper())
                {

                    case "CTASTENAME":
                        LoginProductContext.SetContext(bq);
                        BaseCodeRefViewData taste = bq.GetMatchBaseCode("Taste", (string)e.NewValue);
                        if (bq.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)bq.context.warnings[0], this.TaskResult, "");
                        }
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>>爱好>>>>");
                            log.Debug("CTASTENAME" + taste.cName);
                            log.Debug("BCTASTEID" + taste.ID);
                        }
                        headitem.Add("CTASTENAME", taste.cName);
                        headitem.Add("CTASTEID", taste.ID);
                        OnNotify(tr);
                        break;
                    case "BCDUTYNAME":
                        LoginProductContext.SetContext(bq);
                        BaseCodeRefViewData duty = bq.GetMatchBaseCode("Duty", (string)e.NewValue);
                        if (bq.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)bq.context.warnings[0], this.TaskResult, "");
                        }
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>>职务>>>>");
                            log.Debug("BCDUTYNAME" + duty.cName);
                            log.Debug("BCDUTYID" + duty.ID);
                        }
                        headitem.Add("BCDUTYNAME", duty.cName);
                        headitem.Add("BCDUTYID", duty.ID);
                        OnNotify(tr);
                        break;
                    default:
                        headitem.Add(e.Name, e.NewValue);
                        OnNotify(tr);
                        break;
                }

            }
            catch (BizException e1)
            {
                ResourceConvert.Converse(e1, this.TaskResult, "");
            }
            catch (Exception e2)
            {
                log.Debug(".headData_PropertyChanging");
                ResourceConvert.Converse(new BizException(e2), this.TaskResult, "");
            }
        }

        /// <summary>
        /// Debug-only dump of the header fields and the first contact. It dereferences
        /// viewData.Header and Contacts, so with debug enabled a null viewData throws here, inside
        /// the caller's try.
        /// </summary>
        private void LogViewData()
        {
            if(log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>>>>>>意向客户信息>>>>>>>>>>>>>>>>>");
                log.Debug("" + viewData.Header.OID);
                log.Debug("cLeadCusCode:" + viewData.Header.cLeadCusCode);
                log.Debug("cLeadCusName:" + viewData.Header.cLeadCusName);
                log.Debug("cLeadCusAbbName:" + viewData.Header.cLeadCusAbbName);
                log.Debug("cDCCode:" + viewData.Header.cDCCode);
                log.Debug("cDCName:" + viewData.Header.cDCName);
                log.Debug("cTradeCCode:" + viewData.Header.cTradeCCode);
                log.Debug("cTradeCName:" + viewData.Header.cTradeCName);
                log.Debug("cPhone:" + viewData.Header.cPhone);
                log.Debug("cMobilePhone:" + viewData.Header.cMobilePhone);
                log.Debug("cFax:" + viewData.Header.cFax);
                log.Debug("cEmail:" + viewData.Header.cEmail);
                log.Debug("cAddress:" + viewData.Header.cAddress);
                log.Debug("cZipcode:" + viewData.Header.cZipcode);
                log.Debug("cMemo:" + viewData.Header.cMemo);
                log.Debug("cModifierName:" + viewData.Header.cModifierName);
                if(viewData.Contacts.Count>0)
                {
                    log.Debug(">>>>>>>>>>>>>>>>联系人信息>>>>>>>>>>>>>>>>>");
                    LeadCustContactViewData contact = (LeadCustContactViewData)viewData.Contacts[0];
                    log.Debug("OID:" + contact.OID);
                    log.Debug("LeadCusCode:" + contact.LeadCusCode);
                    log.Debug("cLeadCusContactName:" + contact.cLeadCusContactName);
                    log.Debug("bcSexID:" + contact.bcSexID);
                    log.Debug("cLeadCusAppellation:" + contact.cLeadCusAppellation);
                    log.Debug("dBirthday:" + contact.dBirthday); 
                    log.Debug("cLeadCusNative:" + contact.cLeadCusNative);
                    log.Debug("bcDutyID:" + contact.bcDutyID);
                    log.Debug("cMobilePhone:" + contact.cMobilePhone);
                    log.Debug("cOfficePhone:" + contact.cOfficePhone);
                    log.Debug("bcMarriageID:" + contact.bcMarriageID);
                    log.Debug("cHomePhone:" + contact.cHomePhone);
                    log.Debug("cCall:" + contact.cCall);
                    log.Debug("cEmail:" + contact.cEmail);
                    log.Debug("cHomePage:" + contact.cHomePage);
                    log.Debug("cWorkAddress:" + contact.cWorkAddress);
                    log.Debug("cZipcode:" + contact.cZipcode);
                    log.Debug("cTasteID:" + contact.cTasteID);
                    log.Debug("cHomeMember:" + contact.cHomeMember);
                    log.Debug("cHomeAddress:" + contact.cHomeAddress);
                    log.Debug("cMemo:" + contact.cMemo);   
                }

            }
        }
    }
}
