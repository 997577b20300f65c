/*
 * Thin wrappers that pass purchase records to PurchaseAccess, opening a new access object for each
 * call. The parameter lists for add and modify go through unchanged.
 */
using System.Collections;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Purchase 的摘要说明。
	/// </summary>
	public class Purchase : RuleBase
	{
		#region 构造函数
		public Purchase(string AccConnStr):base(AccConnStr)
		{}

		#endregion

		#region 公共方法

		public void AddPurchase(ArrayList paramList)
		{
			using(PurchaseAccess pcAccess = new PurchaseAccess(GetAccConnStr()))
			{
				pcAccess.AddPurchase(paramList);
			}
		}
		/// <summary>
		/// 提交申请
		/// </summary>
		/// <param name="nPurchaseID"></param>
		/// <returns></returns>
		public bool ApplyPurchase(int nPurchaseID)
		{
			using(PurchaseAccess pcAccess = new PurchaseAccess(GetAccConnStr()))
			{
				pcAccess.ApplyPurchase(nPurchaseID);
			}
			// True whenever ApplyPurchase returns without throwing; the same holds for Delete.
			return true;
		}

		public bool Delete(int nPurchaseID)
		{
			using(PurchaseAccess pcAccess = new PurchaseAccess(GetAccConnStr()))
			{
				pcAccess.DelPurchase(nPurchaseID);
			}
			return true;
		}
		public void ModifyPurchase(ArrayList paramList)
		{
			using(PurchaseAccess pcAccess = new PurchaseAccess(GetAccConnStr()))
			{
				pcAccess.ModifyPurchase(paramList);
			}
		}
        
		#endregion
	}
}
