// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Keeps the per-organ item rows of each form, keyed by form code, organ code and item code
	/// together.
	/// </summary>
	public class FormOrganItemAccess : AccessBase
	{
		public FormOrganItemAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 删去 h["Del"]、加入 h["Add"] 中的机构项目
		/// </summary>
		public bool UpdateState(System.Collections.Hashtable h)
		{
			// Del runs before Add inside one transaction, so an item listed in both h["Del"] and
			// h["Add"] is removed and then saved again.
			InTransaction(delegate
			{
				Del((ArrayList)h["Del"]);
				Add((ArrayList)h["Add"]);
			});
			// The result is true whenever the transaction returns; it carries no other outcome.
			return true;
		}

		public SELSARO.U8.Budget.BO.FormOrganItemCollection GetAllFormOrganItemByOrgan(string organCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganItemCollection>(Find("cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.FormOrganItemCollection GetDownFormOrganItems(System.Collections.ArrayList formCodes, string sDestinationOrgCode)
		{
			// The whole formCodes list goes in as the cFormCode value, next to a single
			// destination organ code.
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganItemCollection>(Find("cFormCode", formCodes.ToArray(), "cOrganCode", sDestinationOrgCode));
		}

		public SELSARO.U8.Budget.BO.FormOrganItemCollection GetFormOrganItemByForm(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganItemCollection>(Find("cFormCode", formCode));
		}

		public System.Collections.ArrayList GetNeedHideItems(string formCode, string organCode)
		{
			return Column(Find("cFormCode", formCode, "cOrganCode", organCode));
		}

		public void Add(System.Collections.ArrayList alAdd)
		{
			InTransaction(delegate
			{
				// Each item is saved against its own three-part key from Key, so the form, organ
				// and item code together pick the row.
				foreach (FormOrganItem item in alAdd)
					Save(item, Key(item));
			});
		}

		public void Del(System.Collections.ArrayList alDel)
		{
			InTransaction(delegate
			{
				foreach (FormOrganItem item in alDel)
					Remove(Key(item));
			});
		}

		/// <summary>
		/// The array alternates column names and values: three pairs, one each for form, organ and
		/// item code.
		/// </summary>
		private static object[] Key(FormOrganItem item)
		{
			return new object[] { "cFormCode", item.FormCode, "cOrganCode", item.OrganCode, "cItemCode", item.ItemCode };
		}
	}
}
