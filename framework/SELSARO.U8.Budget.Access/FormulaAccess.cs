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

		/// <summary>
		/// 参考了该项目的项目关系
		/// </summary>
		public DataSet GetProjectRelationDataByRelationProjectID(string ItemId)
		{
			return ToDataSet<DataSet>(Query("select * from Bg_ItemRelation where cRelationItem=@p0 order by iOrder", ItemId));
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

		/// <summary>
		/// 是否有取数公式按预算机构(EntityUnit)口径
		/// </summary>
		public bool IsOrganUsedByFormula()
		{
			return Exists("select count(*) from BG_Formula where cCaliberKey1=@p0 or cCaliberKey2=@p0 or cCaliberKey3=@p0", "EntityUnit");
		}

		public bool UpdateFormulaData(SELSARO.U8.Budget.Common.Data.FormulaData data, SELSARO.U8.Budget.Common.Data.ProjectRelationData pdata)
		{
			Save(data);
			SaveInto("Bg_ItemRelation", pdata);
			return true;
		}

		public bool UpdateFormulaData(SELSARO.U8.Budget.Common.Data.FormulaData data)
		{
			Save(data);
			return true;
		}

		/// <summary>
		/// 这些项目(调用者拼好的 'A','B' 列表)的公式
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.FormulaData GetBgFormulaDataByItemList(string itemList)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.FormulaData>(Find("cItemCode", SqlList(itemList)));
		}

		/// <summary>
		/// 项目关系(Bg_ItemRelation)
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.ProjectRelationData GetProjectRelationData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.ProjectRelationData>(Query("select * from Bg_ItemRelation order by iOrder"));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectRelationData GetProjectRelationDataBySourceProjectID(string sourceproject)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.ProjectRelationData>(Query("select * from Bg_ItemRelation where cSourceItem=@p0 order by iOrder", sourceproject));
		}

		/// <summary>
		/// 这些项目(调用者拼好的 'A','B' 列表)的公式中的项目与指标
		/// </summary>
		public System.Data.DataTable GetBgFormulaItemAndTargetByItemList(string itemList)
		{
			ArrayList values = new ArrayList();
			return Query("select distinct cItemCode, cTargetCode from BG_Formula where cItemCode in " + InList(SqlList(itemList), values), values.ToArray());
		}
	}
}
