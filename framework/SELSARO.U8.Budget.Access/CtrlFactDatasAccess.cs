// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlFactDatasAccess : AccessBase
	{
		public CtrlFactDatasAccess(LoginData login)
			: base(login)
		{
		}

		public CtrlFactDatasAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlFactDatasCellStructure GetCtrlFactDatasCellStructureFromDB(string cItemCode, string cTargetGroup)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlFactDatasCellStructure>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		public SELSARO.U8.Budget.BO.CtrlFactDatasCollection GetCtrlFactDatass(string cItemCode, string cTargetGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlFactDatasCollection>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		public string GetCtrlReportData(string OuterXml)
		{
			return Str(First(Find("cOuterXml", OuterXml)));
		}

		public string GetFactDatasForListForm(string formCode)
		{
			return Str(First(Find("cFormCode", formCode)));
		}

		public void Delete(string cItemCode, string cTargetGroup)
		{
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlFactDatasCollection objCtrlFactDatasCollection)
		{
			Save(objCtrlFactDatasCollection);
		}

		/// <summary>
		/// 取数时的数据权限参数与回调：每个取出的单元都问一次
		/// </summary>
		public IBudgetDataAuthEventArgs QueryEventArgs { get; set; }

		public event BudgetDataAuthCallBackEventHandle QueryEvent;

		/// <summary>
		/// 按口径(类型、编码)与指标组反抽的项目编码
		/// </summary>
		public ArrayList GetItemsByCaliber(string caliberKey, string caliberCode, string targetGroup)
		{
			return Column(Query("select distinct cItemCode from BG_CtrlFactDatas where cTargetGroup=@p2"
				+ " and ((cCaliberKey1=@p0 and cCaliberCode1=@p1) or (cCaliberKey2=@p0 and cCaliberCode2=@p1) or (cCaliberKey3=@p0 and cCaliberCode3=@p1)) order by cItemCode",
				caliberKey, caliberCode, targetGroup));
		}

		/// <summary>
		/// 按三组口径与指标组反抽的项目编码
		/// </summary>
		public ArrayList GetItemsByCaliber872(string caliberKey1, string caliberCode1, string caliberKey2, string caliberCode2, string caliberKey3, string caliberCode3, string targetGroup)
		{
			return Column(Query("select distinct cItemCode from BG_CtrlFactDatas where cTargetGroup=@p6"
				+ " and isnull(cCaliberKey1,'')=@p0 and isnull(cCaliberCode1,'')=@p1 and isnull(cCaliberKey2,'')=@p2 and isnull(cCaliberCode2,'')=@p3"
				+ " and isnull(cCaliberKey3,'')=@p4 and isnull(cCaliberCode3,'')=@p5 order by cItemCode",
				caliberKey1, caliberCode1, caliberKey2, caliberCode2, caliberKey3, caliberCode3, targetGroup));
		}

		/// <summary>
		/// 这些预算表(逗号分隔)的机构口径能否改："true"，或不能改的原因
		/// </summary>
		public string CheckOrganCaliberForChange(string formCodes)
		{
			ArrayList values = new ArrayList();
			object formCode = Scalar("select top 1 cFormCode from BG_FormBGDatas where cFormCode in " + InList(formCodes.Split(','), values)
				+ " and (cCaliberKey1='Organ' or cCaliberKey2='Organ' or cCaliberKey3='Organ')", values.ToArray());
			return formCode == null ? "true" : "预算表[" + formCode + "]已有按机构编制的数据，不能修改机构口径";
		}
	}
}
