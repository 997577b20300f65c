/*
 * Manages controlled objects and their authorization effects. The constructor subscribes
 * BudgetAuthDataManager.RelationsClear, so the update handler fires after each successful update
 * and before each deletion. UpdateAuthRelation works in one transaction: for each relation with an
 * id, it compares the incoming BudgetControl and BudgetMaking flags with the stored ones and calls
 * RegulateAuthData for each flag that changed, then writes the relations, updates the orders and
 * regulates them. The accessor is created lazily and bound to the rules' transaction.
 */
using System;
using System.Collections;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 权限关系管理规则
	/// </summary>
	public class AuthRelationRules : RulesBase
	{
		public AuthRelationRules(SELSARO.U8.Budget.SystemFramework.LoginData objLogin,SELSARO.U8.Budget.SystemFramework.TransactionWrapper objTrans):base(objLogin,objTrans)
		{
            // Because of this subscription, the handler is non-null on a new instance unless it is
            // later removed through UpdateEvent.
            updateHandler += new UpdataAuthRelationHandle(BudgetAuthDataManager.RelationsClear);
		}

		private UpdataAuthRelationHandle updateHandler;
		/// <summary>
		/// 当更新授权关系时触发
		/// </summary>
        public event UpdataAuthRelationHandle UpdateEvent
		{
			// The event exposes the private delegate, so extra listeners are called together with
			// RelationsClear.
			add { this.updateHandler += value; }
			remove { this.updateHandler -= value; }
		}
		#region private
        SELSARO.U8.Budget.Access.AuthRelationAccess mAccess;
        private AuthRelationAccess GetAccess()
		{
			if( null == this.mAccess )
			{
                // The rules' transaction is passed, so calls through this accessor run inside the
                // update transaction opened below.
                this.mAccess = new AuthRelationAccess(this.GetLoginData(), Transaction);
			}
			return this.mAccess;
		}
		#endregion

		#region public
        /// <summary>
        /// 更新授权关系
        /// </summary>
		public bool UpdateAuthRelation(ArrayList relAuths, Hashtable updateHt)
		{
			try
			{
                Transaction.Open();
                Transaction.Begin();

                AuthSetRules ausr = new AuthSetRules(this.GetLoginData(), Transaction);

                foreach (SELSARO.U8.Budget.BO.AuthRelation rightAuth in relAuths)
                {
                    // Relations with an empty RelAuthID skip the flag comparison and are only
                    // written by UpdateAuthRelation below.
                    if (rightAuth.RelAuthID != "")
                    {
                        // The stored state is read before anything is written; a missing relation
                        // throws, and the catch rolls back the whole batch.
                        SELSARO.U8.Budget.BO.AuthRelation tempAuth = this.GetAccess().GetAuthRelation(rightAuth.RelAuthID);
                        if (tempAuth == null)
                        {
                            throw new Exception("该受控对象已经不存在！");
                        }
                        // Clearing control (stored true, incoming false) calls RegulateAuthData
                        // with true, setting it calls it with false, and an unchanged flag makes
                        // no call.
                        if (!rightAuth.BudgetControl && tempAuth.BudgetControl)
                        {
                            ausr.RegulateAuthData(AuthSetEnum.ControlAuth, rightAuth.RelAuthID, true);
                        }
                        else if (rightAuth.BudgetControl && !tempAuth.BudgetControl)
                        {
                            ausr.RegulateAuthData(AuthSetEnum.ControlAuth, rightAuth.RelAuthID, false);
                        }

                        if (!rightAuth.BudgetMaking && tempAuth.BudgetMaking)
                        {
                            // When BudgetMaking is turned off, OnlyAuthRelationIsItem picks
                            // ItemAuth or ControlCodeAuth; when it is turned on, BudgetItem
                            // decides instead.
                            if (rightAuth.OnlyAuthRelationIsItem)
                                ausr.RegulateAuthData(AuthSetEnum.ItemAuth, rightAuth.RelAuthID, true);
                            else
                            {
                                ausr.RegulateAuthData(AuthSetEnum.ControlCodeAuth, rightAuth.RelAuthID, true);
                            }
                        }
                        else if (rightAuth.BudgetMaking && !tempAuth.BudgetMaking)
                        {
                            if (rightAuth.BudgetItem)
                                ausr.RegulateAuthData(AuthSetEnum.ItemAuth, rightAuth.RelAuthID, false);
                            else
                            {
                                ausr.RegulateAuthData(AuthSetEnum.ControlCodeAuth, rightAuth.RelAuthID, false);
                            }
                        }

                    }
                }
                // This step runs only after every flag adjustment has succeeded: the relations are
                // written, then the orders from updateHt are applied, then the orders are
                // regulated.
                this.GetAccess().UpdateAuthRelation(relAuths);
                this.GetAccess().UpdateOrders(updateHt);
                this.GetAccess().RegulateOrders();

                Transaction.Commit();
                // The handler runs only after Commit, so listeners see the committed relations.
                if (this.updateHandler != null)
                    this.updateHandler();
                return true;
            }
            catch
            {
                Transaction.RollBack();
                throw;
            }
            finally
            {
                Transaction.Close();
            }
		}

        /// <summary>
        /// 删除受控对象
        /// </summary>
		public bool DelAuthRelation(string authRelID)
		{
            // The handler fires before the delete, and the delete runs without calling Open or
            // Begin here.
            if (this.updateHandler != null) this.updateHandler();

            return this.GetAccess().DelAuthRelation(authRelID);
        }

        /// <summary>
        /// 获取所有受控对象
        /// </summary>
		public ArrayList GetAuthRelations()
		{
			return GetAccess().GetAuthRelations();
		}

        /// <summary>
        /// 获取受控对象
        /// </summary>
        public SELSARO.U8.Budget.BO.AuthRelation GetAuthRelation(string relAuthID)
		{
			return GetAccess().GetAuthRelation(relAuthID);
		}

        /// <summary>
        /// 获取所有授权项目的key
        /// </summary>
        public Hashtable GetAllAuthKeys()
        {
            return GetAccess().GetAllAuthKeys();
        }
        #endregion
    }
}
