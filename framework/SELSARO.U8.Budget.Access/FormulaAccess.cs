// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class FormulaAccess : AccessBase
	{
		public FormulaAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public SELSARO.U8.Budget.Common.Data.FormulaData GetFormulaDataByProjectID(string ItemId)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.FormulaData>(Find("cItemCode", ItemId));
		}

		public DataSet GetProjectRelationDataByRelationProjectID(string ItemId)
		{
			return ToDataSet<DataSet>(Find("cItemId", ItemId));
		}

		public bool CalcDefaultFormula(System.Collections.ArrayList alcode, ref  SELSARO.U8.Budget.Common.Data.BudgetData data, string sItemCode, string sVersionCode)
		{
			Save(alcode, "cItemCode", sItemCode, "cVersionCode", sVersionCode);
			return true;
		}

		/// <summary>
		/// 删除这些项目(ProjectData 的各行)的公式
		/// </summary>
		public bool DeleteFormulaDataByProjectData(SELSARO.U8.Budget.Common.Data.ProjectData data)
		{
			ArrayList codes = new ArrayList();
			foreach (DataRow row in data.Rows)
				codes.Add(row["cItemCode"]);
			Remove("cItemCode", codes.ToArray());
			return true;
		}

		public bool DeleteFormulaDataByProjectIDAndFlag(string ProjectID, bool bFlag)
		{
			Remove("cItemCode", ProjectID, "bTypeFlag", bFlag);
			return true;
		}

		public bool IsOrganUsedByFormula()
		{
			return Count() > 0;
		}

		public bool UpdateFormulaData(SELSARO.U8.Budget.Common.Data.FormulaData data, SELSARO.U8.Budget.Common.Data.ProjectRelationData pdata)
		{
			Save(data);
			Save(pdata);
			return true;
		}

		public bool UpdateFormulaData(SELSARO.U8.Budget.Common.Data.FormulaData data)
		{
			Save(data);
			return true;
		}

		public SELSARO.U8.Budget.Common.Data.FormulaData GetBgFormulaDataByItemList(string itemList)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.FormulaData>(Find("cItemList", itemList));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectRelationData GetProjectRelationData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.ProjectRelationData>(Find());
		}

		public SELSARO.U8.Budget.Common.Data.ProjectRelationData GetProjectRelationDataBySourceProjectID(string sourceproject)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.ProjectRelationData>(Find("cSourceproject", sourceproject));
		}

		public System.Data.DataTable GetBgFormulaItemAndTargetByItemList(string itemList)
		{
			return Find("cItemList", itemList);
		}
	}
}
