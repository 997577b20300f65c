/*
 * Reacts to activity notifications and offers checks of the references an activity holds.
 * SendMessage routes each action: Change runs both the opportunity status and fee handlers, Add
 * runs only the status handler, Delete runs only the fee handler, and Changing and Deleting do
 * nothing. The two validation methods read the customer, opportunity and contact ids from the
 * activity header and look them up through persist classes built from the source's context. They
 * record each failure as an entry in the event's MessageErrors instead of throwing, so one call
 * can report several problems.
 */
using System;

using SelsaRo.U8.CRM.Framework.Persistence;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.Customer;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.Persist.Active;
using SelsaRo.U8.CRM.Persist.Customer;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.BO.Auth;


namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// ActiveMappingObserver 的摘要说明。
    /// </summary>
    public class ActiveMappingObserver : IActivityObserver
    {
        #region IActivityObserver 成员

        public ActiveMappingObserver()
        {
        }

        void IActivityObserver.SendMessage(ActivityMessageEventArgs e)
        {           
            // Any action value not listed in this switch is ignored.
            switch (e.Action)
            {
                case ActivityMessageAction.Change:
                    ProcessOpptStatus(e);
                    ProcessFees(e);
                    break;
                case ActivityMessageAction.Add:
                    ProcessOpptStatus(e);
                    break;
                case ActivityMessageAction.Delete:
                    ProcessFees(e);
                    break;
                case ActivityMessageAction.Changing:
                case ActivityMessageAction.Deleting:
                    break;
            }

        }

        #endregion

        public void ProcessOpptStatus(ActivityMessageEventArgs e)
        {
        }

        public void ProcessFees(ActivityMessageEventArgs e)
        {
        }


        #region 只检验是否存在：备用 

        public void ProcessValidateExsit(ActivityMessageEventArgs e)
        {
            ActivePersist activePersist = null;
            // Without a called context no persist can be built, so the method returns without
            // adding any errors.
            if (e.Source.context.calledContext != null)
            {
                activePersist = new ActivePersist(e.Source.context.calledContext);
            }
            else
            {
                return;
            }

            try
            {
                // 客户编码存在验证
                if (e.Source.OperData.Header.cCustOID != null && !activePersist.ValidateExsit("Customer", "cCusCode", e.Source.OperData.Header.cCustOID))
                {
                    e.MessageErrors.AddError("CustomerHasExist", new MessageError("U8.CRM.BO.activemappingobserver.00434"/*客户存货已不存在，请重新查看该客户是否已被删除*/, new object[] { e.Source.OperData.Header.cCustOID }));
                }

                // 机会存在验证
                if (e.Source.OperData.Header.cOpptOID != null && !activePersist.ValidateExsit("Crm_Opportunity", "OID", e.Source.OperData.Header.cOpptOID))
                {
                    // Unlike the customer and contact messages, this one is built without format
                    // arguments.
                    e.MessageErrors.AddError("OpptHasExist", new MessageError("U8.CRM.BO.activemappingobserver.00431"/*机会已不存在，请重新查看该机会是否已被删除*/));
                }

                // 客户联系人存在验证
                if (e.Source.OperData.Header.cContactOID != null && !activePersist.ValidateExsit("Person", "OID", e.Source.OperData.Header.cContactOID))
                {
                    e.MessageErrors.AddError("LinkManHasExist", new MessageError("U8.CRM.BO.activemappingobserver.00436"/*客户联系人已不存在，请重新查看该客户联系人是否已被删除*/, new object[] { e.Source.OperData.Header.cContactOID }));
                }
            }
            catch (BizException ex)
            {
                // BizException is rethrown as it is; any other exception is wrapped so callers see
                // a single exception type.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }


        public void ProcessTwinborn(ActivityMessageEventArgs e)
        {
            try
            {
                // Each relation check needs both of its ids to be set. The contact is matched by
                // looking for a Crm_Contact row whose cCusCode is the customer id, with the
                // contact's OID passed as an extra condition string.
                CustomerPersist custPersist = new CustomerPersist(e.Source.context.calledContext);
                // 客户和客户联系人校验关系
                if (e.Source.OperData.Header.cCustOID != null && e.Source.OperData.Header.cContactOID != null && !custPersist.ValidateExsit("Crm_Contact", "cCusCode", e.Source.OperData.Header.cCustOID,"  OID =N'"+ e.Source.OperData.Header.cContactOID.Replace("'", "''") +"'" ))
                {
                    e.MessageErrors.AddError("CustAndLinkManNotMatching", new MessageError("U8.CRM.BO.activemappingobserver.00435"/*客户联系人:{0} 不是该客户的联系人*/, new object[] { e.Source.OperData.Header.cContactOID }));
                }

                // The opportunity check does the same against Crm_Opportunity by OID, with the
                // customer code as the extra condition. Single quotes in the embedded id are
                // doubled so the id is read as one N'...' string literal.
                OpptPersist opptPersist = new OpptPersist(e.Source.context.calledContext);
                // 客户和机会校验关系
				if (e.Source.OperData.Header.cCustOID != null && e.Source.OperData.Header.cOpptOID != null && !opptPersist.ValidateExsit("Crm_Opportunity", "OID", e.Source.OperData.Header.cOpptOID,"  cCusCode =N'"+e.Source.OperData.Header.cCustOID.Replace("'", "''")+"'"))
                {
                    e.MessageErrors.AddError("CustAndOpptNotMatching", new MessageError("U8.CRM.BO.activemappingobserver.00438"/*客户:{0}没有该机会*/, new object[] { e.Source.OperData.Header.cCustOID }));
                }
            }
            catch (BizException ex)
            {
                // Errors are handled the same way as in ProcessValidateExsit: BizException passes
                // through and anything else is wrapped.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

 

        #endregion

    }
}
