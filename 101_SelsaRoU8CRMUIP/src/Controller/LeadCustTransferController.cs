/*
 * Backs a transfer form for a lead customer. Load queries the record by its OID, keeps it in
 * viewData and returns a DataView built by VoucherSchema. The head and body structures in that
 * view send every edited field back unchanged through a RefreshHead notification. Save binds a
 * CustomerBF to the login context and forwards its first warning without passing it any data.
 * Errors are converted into TaskResult and each task returns "OK".
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.UIProcess;//控制基类所在命名空间
using SelsaRo.U8.Framework.LoginContext;//登陆上下文
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Customer;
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
    public class LeadCustTransferController : ControllerBase
    {
          /// <summary>
          /// The logger is keyed to ActVoucherController's type, so this class's messages appear
          /// under that logger's name.
          /// </summary>
          private static readonly ILog log = LogManager.GetLogger(typeof(ActVoucherController));
          private SelsaRo.U8.Framework.UIP.Model.DataView view;
          /// <summary>
          /// Set by Load and wrapped by VoucherSchema; the change handlers do not read it.
          /// </summary>
          public LeadCustomerViewData viewData;
        
      
        /// <summary>
        /// 构造函数
        /// </summary>
        public LeadCustTransferController()
        {
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        }
        /// <summary>
        /// The query condition sets the header OID rather than cLeadCusCode, and there is no add
        /// path for an empty OID. No blank contact is inserted, so BodyData exists only when the
        /// query returns contacts.
        /// </summary>
        [TaskAttribute("Load")]
        private string Load()
        {

            try
            {
               log.Debug("Enter into load");
               string OID = (string)task["OID"];
               log.Debug("Load");
               CustomerQuery bf = new CustomerQuery();
               LoginProductContext.SetContext(bf);
               LeadCustomerHeaderViewData data = new LeadCustomerHeaderViewData();
               data.OID = OID;
               viewData = bf.QueryLeadCustByCondition(data);
               if (bf.context.warnings.Count > 0)
               {
                   ResourceConvert.Converse((BizException)bf.context.warnings[0], this.TaskResult, "");
               }
               // The view is still built and returned when a warning was reported just above.
               VoucherSchema();
               this.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, this.TaskResult, "");
            }
            catch (Exception e1)
            {
                log.Debug("ActTypeSettingController.Load:"+e1.ToString());
                ResourceConvert.Converse(new BizException(e1), this.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// Creates and binds a CustomerBF and reports the first warning in its context; viewData is
        /// not passed to any business method here.
        /// </summary>
        [TaskAttribute("Save")]
        private string Save()
        {
            try
            {
                log.Debug("Enter into Save");
                CustomerBF bf = new CustomerBF();
                LoginProductContext.SetContext(bf);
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
        /// Registers the header every time and only the first contact, and the contact only when
        /// one exists.
        /// </summary>
        private void VoucherSchema()
        {
            //根据表头和表体的Structure有关系。
            EntityStructure headData = new EntityStructure(viewData.Header);
            headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
            if (viewData.Contacts != null && viewData.Contacts.Count > 0)
            {
                log.Debug("contacts is not null");
                EntityStructure bodyData = new EntityStructure(viewData.Contacts[0]);
                bodyData.PropertyChanging += new PropertyChangingEventHandler(bodyData_PropertyChanging);
                view.AddStructure("BodyData", bodyData);
            }
            view.AddStructure("HeadData", headData);

        }

        /// <summary>
        /// Every header edit, whatever the field, is sent back unchanged in HeadItem with
        /// HeadBody=Head. The switch has only a default case, and a null Name makes ToUpper throw
        /// into the general catch.
        /// </summary>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            try
            {
                log.Debug("Enter into headData_PropertyChanging`" + e.Name + e.NewValue);
                TaskResult tr = new TaskResult("RefreshHead");
                NamedValue headbody = tr.AddNamedValue("HeadBody");
                headbody.Add("HeadBody", "Head");
                NamedValue headitem = tr.AddNamedValue("HeadItem");
                switch (e.Name.ToUpper())
                {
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
        /// Body counterpart: the same echo with HeadBody=Body under the same RefreshHead task name.
        /// </summary>
        private void bodyData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            try
            {
                log.Debug("Enter into bodyData_PropertyChanging`" + e.Name + e.NewValue);
                TaskResult tr = new TaskResult("RefreshHead");
                NamedValue headbody = tr.AddNamedValue("HeadBody");
                headbody.Add("HeadBody", "Body");
                NamedValue headitem = tr.AddNamedValue("HeadItem");
                switch (e.Name.ToUpper())
                {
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


    }
}
