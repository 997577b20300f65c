// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class BgFormAccess : AccessBase
	{
		public BgFormAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public DataTable GetGroupBgFormByID(string strID)
		{
			return Find("cID", strID);
		}

		public bool BgFormSave(System.Data.DataTable dt)
		{
			Save(dt);
			return true;
		}

		public bool IsDeptExist(string p0)
		{
			return Count("cP0", p0) > 0;
		}

		public bool IsReceiveGroupForm()
		{
			return Count() > 0;
		}

		public bool SetFormState(string strID, string strXml, System.Data.DataTable dt, bool bAudit, string strUser, int iType)
		{
			Save(dt, "cID", strID, "cXml", strXml, "bAudit", bAudit, "cUser", strUser, "iType", iType);
			return true;
		}

		public SELSARO.U8.Budget.Common.Data.BgFormHeadData BgFormList(int p0)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.BgFormHeadData>(Find("iP0", p0));
		}

		public SELSARO.U8.Budget.Common.Data.BgFormHeadData GetBgFormByID(string strFormCode)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.BgFormHeadData>(Find("cFormCode", strFormCode));
		}

		public System.Data.DataSet GetBgFormData(string organCode, string draw)
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find("cOrganCode", organCode, "cDraw", draw));
			return result;
		}

		public System.Data.DataTable GetFormsDataItemAndTargetByItemList(string itemList)
		{
			return Find("cItemList", itemList);
		}

		public System.Data.DataTable GetFormsProjectGroupData(string sItemList, string strDepartmentFor)
		{
			return Find("cItemList", sItemList, "cDepartmentFor", strDepartmentFor);
		}

		public System.Data.DataTable GetPeriodByProject(string ItemList)
		{
			return Find("cItemList", ItemList);
		}

		public System.Data.DataTable GetProjectFromTable(string p0, string p1, string strProjectIDs)
		{
			return Find("cP0", p0, "cP1", p1, "cProjectIDs", strProjectIDs);
		}

		public System.Data.DataTable GetSourceByProject(string p0)
		{
			return Find("cP0", p0);
		}

		public void BgFormSave(System.Data.DataTable bg_groupforms, System.Data.SqlClient.SqlCommand sqlComm)
		{
			Use(sqlComm);
			Save(bg_groupforms);
		}

		public void BgFormSave(System.Data.DataTable dt, System.Data.SqlClient.SqlCommand sqlComm, bool p2)
		{
			Use(sqlComm);
			Save(dt, "bP2", p2);
		}

		public void GroupBgFormSave(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand sqlComm)
		{
			Use(sqlComm);
			Save(ds);
		}

		public void UpdateBgForms(System.Data.DataTable tmpBgForms, string p1, string p2, System.Data.SqlClient.SqlCommand sqlComm)
		{
			Use(sqlComm);
			Save(tmpBgForms, "cP1", p1, "cP2", p2);
		}
	}
}
