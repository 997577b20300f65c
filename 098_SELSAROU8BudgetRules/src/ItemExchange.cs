/*
 * Imports downloaded budget items into the current account, inside a SQL transaction the caller
 * has already begun. Each incoming item is marked with the Download source. When an item with the
 * same code is already stored, the incoming item takes over that item's Stamp. The changed
 * collection is then saved through ItemRules.Update on the same transaction.
 */
using System;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Resources;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算项目数据交换类
	/// </summary>
	public class ItemExchange:RulesBase
	{

		#region IDataExchange 成员

		public ItemExchange(LoginData objLogin,TransactionWrapper objTrans)
			:base(objLogin,objTrans)
		{
			
		}

		/// <summary>
		/// 获取名称
		/// </summary>
		/// <returns></returns>
		public string GetName()
		{
			return BudgetResMgr.GetResString("Item.Title");
		}

		/// <summary>
		/// 获取标识
		/// </summary>
		/// <returns></returns>
		public string GetId()
		{
			return "";
		}

		/// <summary>
		/// 获取条件
		/// </summary>
		/// <returns></returns>
		public Condition GetCondition()
		{
			return new Condition();
		}
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="downItems">预算项目集合</param>
        public void Import(ItemCollection downItems)
        {
            // Import never begins, commits or rolls back a transaction itself, so it fails here
            // before any read unless the caller has started one.
            if (!Transaction.IsSqlTransactionExist)
            {
                throw new AppException("ItemExchange::Import needs a SqlTransaction!");
            }

            ItemAccess itemAccess = new ItemAccess(GetLoginData(), Transaction);
            // Stored items are read once, so every code match below is checked against the state
            // before this import writes anything.
            ItemCollection oldItems = itemAccess.GetItems();
            foreach (Item item in downItems)
            {
                item.Source = Convert.ToInt32(BGEnum.SourceEnum.Download);
                if (oldItems.Contains(item.ItemCode))
                {
                    item.Stamp = oldItems[item.ItemCode].Stamp;
                }
                else
                {
                    item.Stamp = "";
                }
            }
            ItemRules itemrules = new ItemRules(GetLoginData(), Transaction);
            // Update gets the same item objects the loop changed in place, and writes them within
            // the caller's transaction.
            itemrules.Update(downItems);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="objDataExchange"></param>
        /// <returns></returns>
		public SystemFramework.DataExchange.DataExchange Export(SystemFramework.DataExchange.DataExchange objDataExchange)
		{
			return null ;
		}
		#endregion
	}
}
