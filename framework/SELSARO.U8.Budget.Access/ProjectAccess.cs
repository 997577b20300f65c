// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class ProjectAccess : AccessBase
	{
		public ProjectAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public bool isProjectExists(string strSql, System.Data.SqlClient.SqlCommand sqlComm)
		{
			Use(sqlComm);
			return Count("cSql", strSql) > 0;
		}

		public bool isProjectExists(string strSql)
		{
			return Count("cSql", strSql) > 0;
		}

		public bool ProjectUpdate(SELSARO.U8.Budget.Common.Data.ProjectData dt)
		{
			Save(dt);
			return true;
		}

		public SELSARO.U8.Budget.Common.Data.ProjectData GetProject1ByID(string SourceItemCode, object mLogin)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.ProjectData>(Find("cSourceItemCode", SourceItemCode, "iMLogin", mLogin));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectData GetProjectByID(string strItemCode)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.ProjectData>(Find("cItemCode", strItemCode));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectData Project1TailList(object mLogin)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.ProjectData>(Find("iMLogin", mLogin));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectData ProjectForDistribute(string organCode, string draw)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.ProjectData>(Find("cOrganCode", organCode, "cDraw", draw));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectData ProjectList(int p0)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.ProjectData>(Find("iP0", p0));
		}

		public void DoCheckProject(System.Data.DataTable _projectTable, System.Data.SqlClient.SqlCommand cmd)
		{
			Use(cmd);
			Save(_projectTable);
		}

		public void ProjectUpdate(System.Data.DataTable dt, System.Data.SqlClient.SqlCommand sqlComm)
		{
			Use(sqlComm);
			Save(dt);
		}
	}
}
