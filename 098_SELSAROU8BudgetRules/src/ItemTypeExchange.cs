/*
 * Imports downloaded budget item types inside a SQL transaction the caller has already begun. Each
 * incoming type is marked with the Download source. When a type with the same code is already
 * stored, the incoming type takes over that type's Stamp. The collection is then saved through
 * ItemTypeRules.Update on the same transaction. The name comes from the ItemType.Title resource.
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
	/// 预算项目类型数据交换类
	/// </summary>
	public class ItemTypeExchange:RulesBase
	{
		#region IDataExchange 成员

		public ItemTypeExchange(LoginData objLogin,TransactionWrapper objTrans)
			:base(objLogin,objTrans)
		{
			
		}

		/// <summary>
		/// 获取名称
		/// </summary>
		/// <returns></returns>
		public string GetName()
		{
			return BudgetResMgr.GetResString("ItemType.Title");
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
        /// 导入
        /// </summary>
        /// <param name="downItemTypes"></param>
        public void Import(ItemTypeCollection downItemTypes)
        {
            // Import never begins or ends a transaction itself, so it fails here, before reading
            // anything, unless the caller has started one.
            if (!Transaction.IsSqlTransactionExist)
            {
                throw new AppException("ItemTypeExchange::Import needs a SqlTransaction!");
            }
            ItemTypeAccess itemTypeAccess = new ItemTypeAccess(GetLoginData(), Transaction);
            // Stored types are read once, before any write, so every code match is made against
            // the state before this import.
            ItemTypeCollection oldItemTypes = itemTypeAccess.GetItemTypes();
            foreach (ItemType type in downItemTypes)
            {
                type.Source = Convert.ToInt32(BGEnum.SourceEnum.Download);
                if (oldItemTypes.Contains(type.ItemTypeCode))
                {
                    type.Stamp = oldItemTypes[type.ItemTypeCode].Stamp;
                }
                else
                {
                    type.Stamp = "";
                }
            }
            ItemTypeRules itemtyperules = new ItemTypeRules(GetLoginData(), Transaction);
            // The types changed in place by the loop are written within the caller's transaction.
            itemtyperules.Update(downItemTypes);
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
