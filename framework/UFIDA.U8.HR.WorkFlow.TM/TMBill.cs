using System;
using System.Collections;
using System.Data;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WorkFlow;

namespace UFIDA.U8.HR.WorkFlow.TM
{
	/// <summary>
	/// 考勤申请单基类: an attendance application bill (leave, vacation, business trip, overtime, overtime to rest), found
	/// by its voucher id; a manager's bill (role 1) names the people it is for in HR_TM_App_Items. Status 0 is a draft;
	/// submitting hands the bill to the workflow engine and marks it 1 (submitted) on the session date.
	/// </summary>
	public abstract class TMBill : EntityBiz
	{
		private readonly string _condition = "";

		protected TMBill()
		{
		}

		/// <summary>A bill object for the bills the condition (SQL) finds, as the lists count them.</summary>
		protected TMBill(string condition)
		{
			_condition = condition ?? "";
		}

		protected abstract Type BillType { get; }

		/// <summary>The table of the bill's kinds (cCode, vName).</summary>
		protected abstract string TypeTable { get; }

		protected string Table
		{
			get { return ((EntityManaged)Activator.CreateInstance(BillType)).ID; }
		}

		public int GetCount()
		{
			return Count(Table, _condition);
		}

		protected ArrayList GetList(string order, int pageSize, int pageIndex, string condition)
		{
			return GetPage(BillType, condition, order, pageSize, pageIndex);
		}

		/// <summary>The bill's kinds: ccode and vname.</summary>
		protected DataTable GetTypes()
		{
			return Query("SELECT cCode AS ccode, vName AS vname FROM " + TypeTable + " ORDER BY cCode");
		}

		protected EntityManaged NewBill()
		{
			return New(BillType);
		}

		/// <summary>The bill with this voucher id, or null.</summary>
		protected EntityManaged GetBill(string voucherId)
		{
			return Read((em, s) => em.GetEntity2(BillType, "VoucherId = " + DataChecker.QuotedStr(voucherId)));
		}

		public void Save(EntityManaged bill)
		{
			base.Save(bill);
		}

		/// <summary>Saves the bill and, in place of those it had, the people it is for (keys "'a','b'").</summary>
		public void Save(EntityManaged bill, string psnIds)
		{
			string voucherId = DataChecker.ToStr(bill.Items["VoucherId"].Value);
			string voucherType = DataChecker.ToStr(bill.Items["VoucherType"].Value);
			Write((em, s) =>
			{
				em.Save(bill);
				foreach (EntityManaged item in em.GetEntities(typeof(HR_TM_App_Items), ItemFilter(voucherId, voucherType), ""))
				{
					item.State = EntityState.Deleted;
					em.Save(item);
				}
				foreach (string psn in SplitKeys(psnIds))
				{
					EntityManaged item = em.NewEntity(typeof(HR_TM_App_Items));
					item.Items["VoucherId"].Value = voucherId;
					item.Items["VoucherType"].Value = voucherType;
					item.Items["PsnCode"].Value = psn;
					em.Save(item);
				}
			});
		}

		/// <summary>Saves the draft, hands it to the workflow engine and marks it submitted.</summary>
		public void Submit(EntityManaged bill)
		{
			Save(bill);
			Hand(bill);
		}

		public void Submit(EntityManaged bill, string psnIds)
		{
			Save(bill, psnIds);
			Hand(bill);
		}

		/// <summary>Submits the drafts whose voucher ids the list names: "" when all went, else the reasons.</summary>
		public string Submit(string keys)
		{
			string errors = "";
			foreach (string key in SplitKeys(keys))
			{
				EntityManaged bill = GetBill(key);
				try
				{
					if (bill == null)
						throw new BizException("单据不存在或已删除。");
					if (DataChecker.ToStr(bill.Items["Status"].Value) != "0")
						throw new BizException("单据已经提交。");
					Hand(bill);
				}
				catch (Exception e)
				{
					errors += key + ": " + e.Message + "\n";
				}
			}
			return errors;
		}

		private void Hand(EntityManaged bill)
		{
			WorkFlowService service = new WorkFlowService();
			service.UserSession = UserSession;
			service.Submit(DataChecker.ToStr(bill.Items["VoucherId"].Value), DataChecker.ToStr(bill.Items["VoucherType"].Value));
			bill.Items["Status"].Value = 1;
			bill.Items["SubmitOn"].Value = UserSession.Date;
			base.Save(bill);
		}

		/// <summary>Deletes the bills whose voucher ids the list names: "" when done.</summary>
		public string Delete(string keys)
		{
			return Delete(keys, "", "");
		}

		/// <summary>Deletes the bills, and for a manager's bills (role 1) the people they are for.</summary>
		public string Delete(string keys, string type, string role)
		{
			Write((em, s) =>
			{
				foreach (string key in SplitKeys(keys))
				{
					EntityManaged bill = em.GetEntity2(BillType, "VoucherId = " + DataChecker.QuotedStr(key));
					if (bill == null)
						continue;
					if (role == "1")
					{
						foreach (EntityManaged item in em.GetEntities(typeof(HR_TM_App_Items), ItemFilter(key, type), ""))
						{
							item.State = EntityState.Deleted;
							em.Save(item);
						}
					}
					bill.State = EntityState.Deleted;
					em.Save(bill);
				}
			});
			return "";
		}

		internal static string ItemFilter(string voucherId, string voucherType)
		{
			return "VoucherId = " + DataChecker.QuotedStr(voucherId) + " AND VoucherType = " + DataChecker.QuotedStr(voucherType);
		}
	}
}
