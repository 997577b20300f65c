// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class TargetAccess : AccessBase
	{
		public TargetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public TargetAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public SELSARO.U8.Budget.BO.BudgetTarget GetTarget(string TargetCode)
		{
			// Looks the target up by its code alone.
			return ToEntity<SELSARO.U8.Budget.BO.BudgetTarget>(Find("cTargetCode", TargetCode));
		}

		/// <summary>
		/// 指标表：给出编码时只取该指标
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.TargetData GetTargetData(string targetCode)
		{
			SELSARO.U8.Budget.Common.Data.TargetData data = new SELSARO.U8.Budget.Common.Data.TargetData();
			// Only an empty code loads all targets; a null code goes to the filtered query.
			if (targetCode == "")
				FillInto(data, "select * from BG_Target");
			else
				FillInto(data, "select * from BG_Target where cTargetCode=@p0", targetCode);
			return data;
		}

		/// <summary>
		/// 指标组(BG_TargetGroup)及其指标(编码第 6 位起是组的编码)
		/// </summary>
		public SELSARO.U8.Budget.BO.TargetGroup GetTargetGroup(string TargetGroup)
		{
			TargetGroup group = ToEntity<SELSARO.U8.Budget.BO.TargetGroup>(Query("select * from BG_TargetGroup where cCode=@p0", TargetGroup));
			// When the group is not found, null is returned and no targets are read.
			if (group != null)
			{
				// substring(cTargetCode, 6, 50) takes the code from its sixth character onward, so
				// '12345G01' yields 'G01' and joins group G01. The cCode alias adds a column
				// holding the target code for ToObject.
				foreach (DataRow row in Query("select *, cTargetCode as cCode from BG_Target where substring(cTargetCode, 6, 50)=@p0 order by cTargetCode", TargetGroup).Rows)
					group.Targets.Add(ToObject<BudgetTarget>(row));
			}
			return group;
		}

		/// <summary>
		/// 指标是否都还存在；已被删除的放进 existTargets
		/// </summary>
		public bool Contains(SELSARO.U8.Budget.BO.TargetCollection Targets, out  SELSARO.U8.Budget.BO.TargetCollection existTargets)
		{
			// existTargets collects each target whose code Count finds 0 times. The method returns
			// true only when no target is collected.
			existTargets = new SELSARO.U8.Budget.BO.TargetCollection();
			foreach (BudgetTarget target in Targets)
			{
				if (Count("cTargetCode", target.Code) == 0)
					existTargets.Add(target);
			}
			return existTargets.Count == 0;
		}

		/// <summary>
		/// 分析表用的指标(编码第 2 位为 0)
		/// </summary>
		public SELSARO.U8.Budget.BO.TargetCollection GetAnalysisTargets()
		{
			// Tests the second character only: 'A0123' qualifies and 'A1123' does not.
			return ToCollection<SELSARO.U8.Budget.BO.TargetCollection>(Query("select *, cTargetCode as cCode from BG_Target where substring(cTargetCode, 2, 1)='0' order by cTargetCode"));
		}

		public SELSARO.U8.Budget.BO.TargetGroupCollection GetTargetGroups()
		{
			return ToCollection<SELSARO.U8.Budget.BO.TargetGroupCollection>(Query("select * from BG_TargetGroup order by cCode"));
		}

		public void ConvertGroupTargetsToCustom()
		{
			ConvertSourceToCustom();
		}

		public void Update(SELSARO.U8.Budget.BO.TargetGroup targetGroup)
		{
			SaveInto("BG_TargetGroup", targetGroup);
		}

		public TargetCollection GetTargets()
		{
			return ToCollection<TargetCollection>(Query("select * from BG_Target order by cTargetCode"));
		}

		public void Delete(string targetCode)
		{
			// Removes only the BG_Target row; other rows that use the code are left as they are.
			Execute("delete from BG_Target where cTargetCode=@p0", targetCode);
		}

		/// <summary>
		/// 指标的别名
		/// </summary>
		public void UpdateAlias(TargetCollection targets)
		{
			// All alias updates run in one transaction. A target whose code has no row changes
			// nothing.
			InTransaction(delegate
			{
				foreach (BudgetTarget target in targets)
					Execute("update BG_Target set cAlias=@p1 where cTargetCode=@p0", target.Code, target.Alias);
			});
		}
	}
}
