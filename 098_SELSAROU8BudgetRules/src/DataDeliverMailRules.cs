/*
 * Passes mail-delivery record operations straight to a DataDeliverMailAccess object, adding no
 * checks of its own.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;

namespace SELSARO.U8.Budget.Rules
{
	public class DataDeliverMailRules : RulesBase
	{
		private DataDeliverMailAccess mAccess = null;
        public DataDeliverMailRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans)
		{			
		}

		/// <summary>
		/// Creates the access object on first use with the current login data and the Transaction
		/// present at that moment, then reuses it for every later call on this instance.
		/// </summary>
		private DataDeliverMailAccess GetAccess()
		{
            if (this.mAccess == null)
            {
                this.mAccess = new DataDeliverMailAccess(GetLoginData(), this.Transaction);
            }
            return this.mAccess;

		}
		public void Delete(string id)
		{
			GetAccess().Delete(id); 			
		}
		public void Update(DataDeliverMailCollection objs)
		{
			GetAccess().Update(objs);
		}
		public DataDeliverMail GetDataDeliverMail(string  id)
		{
			return GetAccess().GetDataDeliverMail(id);
		}
        public bool Contains(string id)
        {
            return GetAccess().Contains(id);
        }
		public DataDeliverMailCollection GetDataDeliverMails()
		{
			return GetAccess().GetDataDeliverMails();
		}
	}
}
