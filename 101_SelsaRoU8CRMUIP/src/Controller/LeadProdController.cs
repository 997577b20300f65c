/*
 * Handles the UI tasks for a lead voucher, which has a header and item lines. Each task method is
 * selected by the name in its Task attribute. It creates a business object, gives it the login
 * context, calls one load, create, save, delete, copy, check or navigation operation, and reports
 * through TaskResult. The current voucher stays in the viewData field between tasks, so Save,
 * Delete, Modify and Copy act on whatever an earlier Load, Add, Copy, Move or Save left there.
 * VoucherSchema wraps that voucher into the shared view and wires change handlers, which answer
 * edits with RefreshHead or RefreshBody results through OnNotify.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.UIP.DataView; 
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.BF.Query; 
using SelsaRo.U8.CRM.ViewDO.CustLead;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Common; 
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF.CustLead;

namespace SelsaRo.U8.CRM.UIP.Controller
{
  public class LeadProdController : ControllerBase
  {
    /// <summary>
    /// One view instance, created in the constructor, is reused for the controller's lifetime.
    /// VoucherSchema registers the current header and items on it under the keys HeadData and
    /// BodyData.
    /// </summary>
    private SelsaRo.U8.Framework.UIP.Model.DataView view = null;
    /// <summary>
    /// Holds the voucher between task calls. It starts as an empty object, so a Save or Delete run
    /// before any load works on that empty voucher.
    /// </summary>
    private CustLeadViewData viewData = new CustLeadViewData();
    /// <summary>
    /// The logger is static, so every instance of this controller writes through the same logger.
    /// </summary>
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ActVoucherController));
    public LeadProdController()
    {
        log.Debug("New");
      view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        
    }

    /// <summary>
    /// Loads one voucher into the view. It uses the task's OID when one is given and non-empty, and
    /// otherwise uses the most recent voucher.
    /// </summary>
    [Task("Load")]
    private string Load()
    {
        try
        {
            SelsaRo.U8.CRM.BF.Query.CustLeadQuery bf = new CustLeadQuery();
            LoginProductContext.SetContext(bf); 
            // A missing OID key and an OID equal to the empty string both take the latest-voucher
            // path. Only a non-empty OID triggers a lookup by key.
            if (task.Contains("OID") && !((string)task["OID"]).Equals(""))//按照OID查询
            {
                
                log.Debug("根据OID查询");
                string oid = (string)task["OID"];
                log.Debug(oid);
                viewData = bf.QueryByOID(oid);
            }
            else
            {
                log.Debug("得到最后一条记录");
                viewData = bf.GetLatestVoucher();
            }
            // Only the first warning collected by the query object is passed on. Any later
            // warnings are dropped from the result.
            if (bf.context.warnings.Count > 0)
            {
                ResourceConvert.Converse(bf.context.warnings[0], TaskResult, string.Empty);
            }
            // When nothing is found, the DataView entry is still added, but with a null value. The
            // method returns before VoucherSchema, so the view's registered header and body are
            // left as they were.
            if (viewData == null)
            {
                TaskResult.Add("DataView", null);
                return "OK";
            }
            // EntityTable is built from Items in VoucherSchema. A null item list is replaced with
            // an empty one first, so a voucher without lines shows an empty body.
            if (viewData.Items == null)
            {
                viewData.Items = new System.Collections.ArrayList();
            }
            log.Debug("表体记录数:" + viewData.Items.Count);
            VoucherSchema();
            TaskResult.Add("DataView", view);    
        }
        catch (BizException ex)
        {
            ResourceConvert.Converse(ex, TaskResult, string.Empty);
        }
        catch (Exception ex)
        {

            ResourceConvert.Converse(new BizException(ex), TaskResult, string.Empty);
            log.Debug("OppController.Add");
        }
        return "OK";
    }
    /// <summary>
    /// Starts a new voucher. It takes default header and line values from the business object and
    /// publishes them in the view. Nothing is stored, and the header OID of the default data is
    /// what Save later checks to choose insert or update.
    /// </summary>
    [Task("Add")]
    private string Add()
    {
        try
        {
        
            CustLeadBF bf = new CustLeadBF();
            LoginProductContext.SetContext(bf); 
            
            viewData = bf.GetDefaultViewData();
            
            if (bf.context.warnings.Count > 0)
            {
                ResourceConvert.Converse(bf.context.warnings[0], TaskResult, string.Empty);
            }
            VoucherSchema();
            TaskResult.Add("DataView", view);       
           
        }
        catch (BizException e)
        {
            ResourceConvert.Converse(e, TaskResult, string.Empty);
        }
        catch (Exception e1)
        {

            ResourceConvert.Converse(new BizException(e1), TaskResult, string.Empty);
        }
        return "OK";
    }
    /// <summary>
    /// Deletes the voucher currently held in viewData. It adds no DataView, and viewData and the
    /// view keep the deleted voucher until another task replaces them.
    /// </summary>
    [Task("Delete")]
    private string Delete()
    {
        try
        {
            CustLeadBF bf = new CustLeadBF();
            LoginProductContext.SetContext(bf);
            bf.DeleteCustLead(viewData);
            if (bf.context.warnings.Count > 0)
            {
                ResourceConvert.Converse(bf.context.warnings[0], TaskResult, string.Empty);
            }
          
        }
        catch (BizException e)
        {
            ResourceConvert.Converse(e, TaskResult, string.Empty);
        }
        catch (Exception e1)
        {

            ResourceConvert.Converse(new BizException(e1), TaskResult, string.Empty);
        }
        
        return "OK";
    }
    /// <summary>
    /// Stores the current voucher and keeps the returned copy as the new viewData.
    /// </summary>
    [Task("Save")]
    private string Save()
    {
        try
        {
            CustLeadBF bf = new CustLeadBF();
            LoginProductContext.SetContext(bf); 
            //如果Oid==null，则为add,否则为update
            if (viewData.Header.OID == null)
            {
                viewData = bf.InsertCustLead(viewData);
            }
            else
            {
              
                viewData = bf.UpdateCustLead(viewData);
            }
            if (bf.context.warnings.Count > 0)
            {
                ResourceConvert.Converse(bf.context.warnings[0], TaskResult, string.Empty);
            }
            // Rebuilds the view from the saved voucher, which now carries the stored OID. Unlike
            // Load and Add, this task does not add a DataView entry to TaskResult.
            VoucherSchema();
        }
        catch (BizException e)
        {
            ResourceConvert.Converse(e, TaskResult, string.Empty);
        }
        catch (Exception e1)
        {

            ResourceConvert.Converse(new BizException(e1), TaskResult, string.Empty);
        }
       
        return "OK";
    } 
    /// <summary>
    /// Checks whether the current user may edit the voucher with the held OID. It changes no data
    /// and only reports a refusal.
    /// </summary>
    [Task("Modify")]
    private string Modify()
    {
        try
        {

            CustLeadBF bf = new CustLeadBF();
            LoginProductContext.SetContext(bf);
            bf.ValidCustLeadAuthor(viewData.Header.OID);
            // Here the first warning is thrown rather than converted directly. The BizException
            // catch below then converts it, and a warning that is not a BizException fails the
            // cast and ends in the general catch as a wrapped error.
            if (bf.context.warnings != null && bf.context.warnings.Count > 0)
            {
                throw (BizException)bf.context.warnings[0];
            }
        }
        catch (BizException e)
        {
            ResourceConvert.Converse(e, TaskResult, string.Empty);
        }
        catch (Exception e1)
        {

            ResourceConvert.Converse(new BizException(e1), TaskResult, string.Empty);
        }
        return "OK";
    }
    /// <summary>
    /// Makes a copy of the held voucher through the business object and shows it. Only Save stores
    /// it.
    /// </summary>
    [Task("Copy")]
    private string Copy()
    {
        try
        {
            CustLeadBF bf = new CustLeadBF();
            LoginProductContext.SetContext(bf);
          
            viewData = bf.CopyLeadViewData(viewData);

            if (bf.context.warnings != null && bf.context.warnings.Count > 0)
            {
                ResourceConvert.Converse(bf.context.warnings[0], TaskResult, string.Empty);
            }
            VoucherSchema();
            TaskResult.Add("DataView", view);
        }
        catch (BizException e)
        {
            ResourceConvert.Converse(e, TaskResult, string.Empty);
        }
        catch (Exception e1)
        {

            ResourceConvert.Converse(new BizException(e1), TaskResult, string.Empty);
        }
        return "OK";

    }
   
    /// <summary>
    /// Publishes the current viewData on the shared view. The header is wrapped as a single
    /// structure and the items as a table of CustLeadItemViewData rows. Each edit in the UI is
    /// routed to the handlers below. Every call builds new wrappers and attaches new handlers, so
    /// it must run after viewData is replaced for the view to show the new voucher.
    /// </summary>
    private void VoucherSchema()
    {
        EntityStructure headData = new EntityStructure(viewData.Header);
        EntityTable bodyData = new EntityTable(viewData.Items, typeof(CustLeadItemViewData));
        bodyData.PropertyChanging += new PropertyChangingEventHandler(bodyData_PropertyChanging);
        bodyData.RowChanging += new RowChangingEventHandler(bodyData_RowChanging);
        headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging); 
        view.AddStructure("HeadData", headData);
        view.AddTable("BodyData", bodyData);
        
    }

    /// <summary>
    /// Answers a header field edit with a RefreshHead result. The result marks HeadBody as "Head"
    /// and carries the values to write back in HeadItem. For a customer or contact name, it fills
    /// the related code, contact, phone and address as well.
    /// </summary>
    private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
    {
        TaskResult result = new TaskResult("RefreshHead");
       
        try
        {
           
            
                CustLeadQuery bf = new CustLeadQuery();
                CustLeadBF bfLead = new CustLeadBF();
                // Only the query object gets the login context here. The lead business object gets
                // it inside the code and subject branches, which are the only places it is used.
                LoginProductContext.SetContext(bf);

                NamedValue HB1 = result.AddNamedValue("HeadBody");
                HB1.Add("HeadBody", "Head");
           
            NamedValue NV1 = result.AddNamedValue("HeadItem");
            
            // The edit is cancelled on the event. The value reaches the header through the
            // HeadItem entries of the RefreshHead result, either echoed unchanged or replaced by
            // looked-up data.
            e.Cancel = true;
            //获得客户参照
            if (e.Name.ToUpper().Equals("CCUSABBNAME"))
            {
           //客户与客户之间的切换
            if (viewData != null && viewData.Header.ctag.Equals("C"))
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(">>>>客户" + e.NewValue.ToString());
                } 
                CustomerContactRefViewData vCusInfo = bf.GetMatchCustomerAndContactByCust((string)e.NewValue, viewData.Header.dCreatDate.ToLongDateString());
                if (vCusInfo == null && log.IsDebugEnabled)
                {
                    log.Debug(">>>>错误");

                }
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bf.context.warnings[0], result, string.Empty);
                }
                // An unmatched name still produces a refresh. Looking up with an empty object
                // sends empty strings for all six fields, which clears the customer and contact
                // values on screen.
                if (vCusInfo == null)
                {
                    vCusInfo = new CustomerContactRefViewData();
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug(">>>>客户参照>>>>");
                    log.Debug("当前时间:" + viewData.Header.dCreatDate.ToLongDateString());
                    log.Debug("CCUSABBNAME" + vCusInfo.cCusAbbName);
                    log.Debug("CCUSCODE" + vCusInfo.cCusCode);
                    log.Debug("LEADCUSCONTACTID" + vCusInfo.cContactCode);
                    log.Debug("CCONTACTNAME" + vCusInfo.cContactName);
                    log.Debug("CCUSPHONE" + vCusInfo.cCusPhone);
                    log.Debug("CCUSADDRESS" + vCusInfo.cCusAddress);     
                }
             
                // Each reference field missing from the match is sent as an empty string rather
                // than null, so the screen shows a blank value.
                NV1.Add("CCUSABBNAME", vCusInfo.cCusAbbName != null ? vCusInfo.cCusAbbName : "");
                NV1.Add("CCUSCODE", vCusInfo.cCusCode != null ? vCusInfo.cCusCode : "");
                NV1.Add("LEADCUSCONTACTID", vCusInfo.cContactCode != null ? vCusInfo.cContactCode : "");
                NV1.Add("CCONTACTNAME", vCusInfo.cContactName != null ? vCusInfo.cContactName : "");
                NV1.Add("CCUSPHONE", vCusInfo.cCusPhone != null ? vCusInfo.cCusPhone : "");
                NV1.Add("CCUSADDRESS", vCusInfo.cCusAddress != null ? vCusInfo.cCusAddress : "");
            }
           //从客户向意向客户切换
            else if (viewData != null && viewData.Header.ctag.Equals("LC"))
            { 
                if (log.IsDebugEnabled)
                {
                    log.Debug(">>>>意向客户" + e.NewValue.ToString());
                }
                LeadCustomerContactRefViewData vLeadCusInfo = bf.GetMatchLeadCustomerAndContactByCust((string)e.NewValue);
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bf.context.warnings[0], result, string.Empty);
                }
                if (vLeadCusInfo == null)
                {
                    vLeadCusInfo = new LeadCustomerContactRefViewData();
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug(">>>>联系人编码" + vLeadCusInfo.cLeadCusContactCode);
                    log.Debug(">>>>联系人" + vLeadCusInfo.cLeadCusContactName);
                    log.Debug(">>>>客户电话" + vLeadCusInfo.cPhone);
                    log.Debug(">>>>客户地址" + vLeadCusInfo.cAddress);
                }
                // The lead-customer lookup returns its own field names. They are mapped onto the
                // same six header keys as the customer case, so the screen fields stay the same
                // for both customer types.
                NV1.Add("CCUSABBNAME", vLeadCusInfo.cLeadCusAbbName != null ? vLeadCusInfo.cLeadCusAbbName : "");
                NV1.Add("CCUSCODE", vLeadCusInfo.cLeadCusCode != null ? vLeadCusInfo.cLeadCusCode : "");
                NV1.Add("LEADCUSCONTACTID", vLeadCusInfo.cLeadCusContactCode != null ? vLeadCusInfo.cLeadCusContactCode : "");
                NV1.Add("CCONTACTNAME", vLeadCusInfo.cLeadCusContactName != null ? vLeadCusInfo.cLeadCusContactName : "");
                NV1.Add("CCUSPHONE", vLeadCusInfo.cPhone != null ? vLeadCusInfo.cPhone : "");
                NV1.Add("CCUSADDRESS", vLeadCusInfo.cAddress != null ? vLeadCusInfo.cAddress : "");
          
           
            }
            OnNotify(result); 
            }
        //获取意向来源参照
            else if (e.Name.ToUpper().Equals("BCLEADSOURCENAME"))
            {
                // Matches the typed name against the base codes of type "LeadSource". It returns
                // the display name and the numeric ID, and an ID of 0 is sent as an empty string.
                // For example, ID 12 is sent as "12", while ID 0 clears the source ID field.
                BaseCodeRefViewData vBaseCode = bf.GetMatchBaseCode("LeadSource", (string)e.NewValue);
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bf.context.warnings[0], result, string.Empty);
                }

                NV1.Add("bcLeadSourceName", vBaseCode.cName != null ? vBaseCode.cName : "");
                NV1.Add("BCLEADSOURCEID", vBaseCode.ID.Equals(0) ? "" : vBaseCode.ID.ToString());
                
                OnNotify(result);
            }
            //获取联系人参照
            else if (e.Name.ToUpper().Equals("CCONTACTNAME"))
            {
                if(log.IsDebugEnabled)
                {
                    log.Debug(">>>>Enter into contact");
                }
                if (viewData != null &&  log.IsDebugEnabled)
                {
                    log.Debug(">>>>错误");

                } 
                {
                    //客户与客户之间的切换
                    if (viewData != null && viewData.Header.ctag.Equals("C"))
                    {
                        CustomerContactRefViewData vCusInfo = bf.GetMatchCustomerAndContactByContact(e.NewValue.ToString(), viewData.Header.cCusCode);
                        if (vCusInfo == null)
                        {

                            log.Debug(">>>>>错误222");
                        }
                        // This collects the warning messages from the query object, but its return
                        // value is not used. Only the first warning reaches the result, through
                        // the conversion below.
                        ControllerCommon.GetBizExceptionMsg(bf.context.warnings);
                        if (bf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse(bf.context.warnings[0], result, string.Empty);
                        }


                        if (vCusInfo == null)
                        {
                            vCusInfo = new CustomerContactRefViewData();
                        }
                        NV1.Add("LEADCUSCONTACTID", vCusInfo.cContactCode != null ? vCusInfo.cContactCode : "");
                        NV1.Add("CCONTACTNAME", vCusInfo.cContactName != null ? vCusInfo.cContactName : "");
                        NV1.Add("CCUSPHONE", vCusInfo.cCusPhone != null ? vCusInfo.cCusPhone : "");
                        NV1.Add("CCUSADDRESS", vCusInfo.cCusAddress != null ? vCusInfo.cCusAddress : "");
                    }

                    // 从客户向意向客户的切换
                    if (viewData != null && viewData.Header.ctag.Equals("LC"))
                    {
                        LeadCustomerContactRefViewData vCusInfo = bf.GetMatchLeadCustomerAndContactByContact((string)e.NewValue, viewData.Header.cCusCode);
                        if (bf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse(bf.context.warnings[0], result, string.Empty);
                        }
                        if (vCusInfo == null)
                        {
                            vCusInfo = new LeadCustomerContactRefViewData();
                        }


                        NV1.Add("LEADCUSCONTACTID", vCusInfo.cLeadCusContactCode != null ? vCusInfo.cLeadCusContactCode : "");
                        NV1.Add("CCONTACTNAME", vCusInfo.cLeadCusContactName != null ? vCusInfo.cLeadCusContactName : "");
                        NV1.Add("CCUSPHONE", vCusInfo.cPhone != null ? vCusInfo.cPhone : "");
                        NV1.Add("CCUSADDRESS", vCusInfo.cAddress != null ? vCusInfo.cAddress : "");
                    }
                }
                OnNotify(result);
            }
            //编码
            else if (e.Name.ToUpper().Equals("CLEADCODE"))
            {
                log.Debug("Enter into CLEADCODE");
                LoginProductContext.SetContext(bfLead);
                log.Debug("oid :"+viewData.Header.OID);
                log.Debug("code :"+e.NewValue.ToString());
                bfLead.ValidCodeDuplicate(viewData.Header.OID, e.NewValue.ToString());
                if (bfLead.context.warnings != null && bfLead.context.warnings.Count > 0)
                {
                    log.Debug("Found error!");
                    ResourceConvert.Converse(bfLead.context.warnings[0], result, string.Empty);

                }
                log.Debug("Finished");
                NV1.Add(e.Name, e.NewValue);
                OnNotify(result);
            }
            else if(e.Name.ToUpper().Equals("CLEADSUBJECT"))
            { 
                log.Debug("Enter into CLEADSUBJECT");
                LoginProductContext.SetContext(bfLead);
                log.Debug("oid :" + viewData.Header.OID);
                log.Debug("subject :" + e.NewValue.ToString());
                bfLead.ValidSubjectDuplicate(viewData.Header.OID, e.NewValue.ToString());
                if (bfLead.context.warnings != null && bfLead.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(bfLead.context.warnings[0], result, string.Empty);

                }
                log.Debug("Finished");
                NV1.Add(e.Name, e.NewValue);
                OnNotify(result);
            }
            else
            {
                
                // Any other header field is echoed back unchanged, so the cancelled edit is still
                // applied through the refresh.
                NV1.Add(e.Name, e.NewValue);
                OnNotify(result); 
            }
          
           
        }
        catch (BizException e1)
        {
            ResourceConvert.Converse(e1, TaskResult, string.Empty);
           
        }
        catch (Exception e2)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(".headData_PropertyChanging" + e2.ToString());
            }
            ResourceConvert.Converse(new BizException(e2), TaskResult, string.Empty);
           
        }
    }
    /// <summary>
    /// Moves to the first, last, next or previous voucher. The task supplies MoveType and ID, and
    /// ID is the OID the next and previous lookups start from.
    /// </summary>
    [Task("Move")]
    private string Move()
    {
        try
        {
            log.Debug("Enter into Move");
            CustLeadQuery bf = new CustLeadQuery();
            LoginProductContext.SetContext(bf);
            string moveType = (string)task["MoveType"];
            string oid = (string)task["ID"];
            // The current voucher is kept so it can be restored if the move finds nothing. For
            // example, "ToNext" from the last voucher returns no record, and the screen stays on
            // that last voucher.
            CustLeadViewData previous = viewData;
            switch (moveType)
            {
                case "ToFirst": viewData = bf.GetFirstVoucher(); break;
                case "ToLast": viewData = bf.GetLatestVoucher(); break;
                case "ToNext": viewData = bf.GetNextVoucher(oid); break;
                case "ToPrevious": viewData = bf.GetPreVoucher(oid); break;
                // An unknown MoveType leaves viewData unchanged. The view is then rebuilt from the
                // same voucher.
                default: break;
            }
            if (bf.context.warnings.Count > 0)
            {
                ResourceConvert.Converse(bf.context.warnings[0], TaskResult, string.Empty);
            }
            // A null result or a header without an OID counts as a failed move. The old voucher is
            // restored and the existing view is returned without calling VoucherSchema again.
            if (viewData == null || viewData.Header.OID == null)
            {
                log.Debug("Move error!");
                viewData = previous;
                TaskResult.Add("DataView", view);
                return "OK";
            }
            VoucherSchema();
            TaskResult.Add("DataView", view);
        }
        catch (BizException e)
        {
            ResourceConvert.Converse(e, TaskResult, string.Empty);

        }
        catch (Exception e2)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug(".Move" + e2.ToString());
            }
            ResourceConvert.Converse(new BizException(e2), TaskResult, string.Empty);

        }
        return "OK";
    }
    /// <summary>
    /// Answers every body cell edit with a RefreshBody result. It marks HeadBody as "Body",
    /// attaches an empty BodyList, and echoes the edited field and value in HeadItem, with no
    /// lookup or check.
    /// </summary>
    private void bodyData_PropertyChanging(object sender, PropertyChangingEventArgs e)
    { 
          TaskResult result = new TaskResult("RefreshBody");
     
        try
        {
            
            log.Debug("bodyData_PropertyChanging" + e.Name + e.NewValue);
            List dtlist = new List(new System.Collections.ArrayList());
           
            result.Add("BodyList", dtlist);
            NamedValue HB1 = result.AddNamedValue("HeadBody");
            HB1.Add("HeadBody", "Body");

            NamedValue NV2 = result.AddNamedValue("HeadItem");
            NV2.Add(e.Name, e.NewValue);
            OnNotify(result);  
        }
        catch (BizException e1)
        {
            ResourceConvert.Converse(e1, result, string.Empty);
            OnNotify(result);
        }
        catch (Exception ex)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("OppController.bodyData_PropertyChanging" + e.ToString());
            }
            ResourceConvert.Converse(new BizException(ex), result, string.Empty);
            OnNotify(result);
        }
    }
   
    /// <summary>
    /// Supplies the entity for a row the UI adds to the body table, as a blank
    /// CustLeadItemViewData. Any other row action leaves the event's entity as it is.
    /// </summary>
    private void bodyData_RowChanging(object sender, RowChangingEventArgs e)
    {
        try
        {
            switch (e.RowAction)
            {
                case RowActionEnum.Add:
                    e.Entity = new CustLeadItemViewData();
                    break;
            }
        }
        catch (BizException e1)
        {
            ResourceConvert.Converse(e1, TaskResult, string.Empty);
           
        }
        catch (Exception e2)
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("OppController.bodyData_RowChanging" + e2.ToString());
            }
            ResourceConvert.Converse(new BizException(e2), TaskResult, string.Empty);
            
        }
    }
    /// <summary>
    /// Returns the header structure that VoucherSchema last registered on the view under HeadData.
    /// </summary>
    private EntityStructure HeadStructure
    {
        get { return (EntityStructure)view.GetStructure("HeadData"); }
    }
    /// <summary>
    /// Writes the held header fields and each line's OID, inventory name and inventory code to the
    /// debug log. The header block runs only when debug is enabled. The line loop itself always
    /// runs, and the check inside it applies to each line's output.
    /// </summary>
    private void LogViewData()
    {

         if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>>>>>>意向表头信息>>>>>>>>>>>>>>>>");
                log.Debug("oid:" + viewData.Header.OID);
                log.Debug("意向编码:" + viewData.Header.cLeadCode);
                log.Debug("意向内容:" + viewData.Header.cLeadContent);
                log.Debug("意向主题:" + viewData.Header.cLeadSubject);
                log.Debug("意向主题:" + viewData.Header.cLeadSubject);
                log.Debug("客户地址:" + viewData.Header.cCusAddress);
                log.Debug("意向来源:" + viewData.Header.bcLeadSourceID);
                log.Debug("联系人编码:" + viewData.Header.LeadCusContactID);
                log.Debug("客户类型:" + viewData.Header.ctag);
                log.Debug("客户编码:" + viewData.Header.cCusCode);
            }
       
            log.Debug(">>>>>>>>>>意向表体信息>>>>>>>");
            for (int i = 0; i < viewData.Items.Count; i++)
            {
                if(log.IsDebugEnabled)
                {
                    log.Debug("记录:" + i);
                    log.Debug(((CustLeadItemViewData)viewData.Items[i]).OID);
                    log.Debug("Name:" + ((CustLeadItemViewData)viewData.Items[i]).cInvName);
                    log.Debug("Code" + ((CustLeadItemViewData)viewData.Items[i]).cInvCode);
                }
            }
           
     
    }
    }
}
