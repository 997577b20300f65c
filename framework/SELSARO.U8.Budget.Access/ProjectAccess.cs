// Part of the budget data-access layer (see AccessBase.cs): the budget items of the older data layer
// (ProjectData, the table BG_Item: cItemCode, cItemName, iItemType, bDepartment, bEnd, bQuantity,
// bForeignCurrency, cForeignCurrency, cCaliberKey1..3, iSource, iGrade).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Access
{
	public class ProjectAccess : AccessBase
	{
		public ProjectAccess(string connectionString)
			: base(connectionString)
		{
		}

		/// <summary>
		/// 调用者拼好的计数语句(select count(*) from BG_Item where ...)数出项目
		/// </summary>
		public bool isProjectExists(string strSql, SqlCommand sqlComm)
		{
			Use(sqlComm);
			return isProjectExists(strSql);
		}

		public bool isProjectExists(string strSql)
		{
			return Exists(strSql);
		}

		/// <summary>
		/// 存项目(同编码的旧行先删去)
		/// </summary>
		public bool ProjectUpdate(DataTable dt)
		{
			InTransaction(delegate { SaveItems(dt); });
			return true;
		}

		public void ProjectUpdate(DataTable dt, SqlCommand sqlComm)
		{
			Use(sqlComm);
			SaveItems(dt);
		}

		private void SaveItems(DataTable dt)
		{
			foreach (DataRow row in dt.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				Execute("delete from BG_Item where cItemCode=@p0", row["cItemCode"]);
				Insert("BG_Item", row);
			}
		}

		/// <summary>
		/// 收到的项目：本地已有的先删去再存
		/// </summary>
		public void DoCheckProject(DataTable projectTable, SqlCommand cmd)
		{
			Use(cmd);
			SaveItems(projectTable);
		}

		public bool ProjectDel(string itemCode)
		{
			Execute("delete from BG_Item where cItemCode=@p0", itemCode);
			return true;
		}

		public ProjectData GetProjectByID(string itemCode)
		{
			return Fill("select * from BG_Item where cItemCode=@p0", itemCode);
		}

		/// <summary>
		/// 项目列表：iType 为项目类型，0 为全部(按编码即层次排)
		/// </summary>
		public ProjectData ProjectList(int iType)
		{
			return Fill("select * from BG_Item where @p0=0 or iItemType=@p0 order by cItemCode", iType);
		}

		/// <summary>
		/// 末级项目
		/// </summary>
		public ProjectData Project1TailList(LoginData login)
		{
			return Fill("select * from BG_Item where bEnd=1 order by cItemCode");
		}

		/// <summary>
		/// 末级项目中的一个
		/// </summary>
		public ProjectData GetProject1ByID(string itemCode, LoginData login)
		{
			return Fill("select * from BG_Item where bEnd=1 and cItemCode=@p0", itemCode);
		}

		public ProjectTypeData ProjectTypeList()
		{
			return new ProjectTypeData();
		}

		private ProjectData Fill(string sql, params object[] values)
		{
			ProjectData data = new ProjectData();
			FillInto(data, sql, values);
			return data;
		}
	}
}
