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
	/// Reads and writes the organs in BG_Organ as Organ objects, OrganCollection or OrganData.
	/// Organ hierarchy comes from code prefixes.
	/// </summary>
	public class OrganAccess : AccessBase, IReference
	{
		public OrganAccess(LoginData login)
			: base(login)
		{
		}

		public OrganAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		/// <summary>
		/// 机构(BG_Organ，053 OrganData 的列：cOrganCode, cOrganName, cServer, cAccID, cEMail, bSuper 上级单位,
		/// bOwner 本单位, iSource, cMark ...，及本版的 bUpOrgan 上报单位, bAuditAuth, cOrganClass, cYear, cTel)
		/// </summary>
		private const string OrganColumns = "select cOrganCode, cOrganName, isnull(bOwner,0) as bOwner, isnull(bSuper,0) as bParent, isnull(bUpOrgan,0) as bUpOrgan,"
			+ " isnull(bAuditAuth,0) as bAuditAuth, cOrganClass, cServer, cAccID as cDataSource, cYear, isnull(iSource,0) as iSource, cEMail, cTel, cMark from BG_Organ";

		private OrganCollection Organs(string where, params object[] values)
		{
			return ToCollection<OrganCollection>(Query(OrganColumns + where + " order by cOrganCode", values));
		}

		private Organ OneOrgan(string where, params object[] values)
		{
			DataTable table = Query(OrganColumns + where + " order by cOrganCode", values);
			// The first organ by code is returned, or null when none matches.
			return table.Rows.Count == 0 ? null : ToObject<Organ>(table.Rows[0]);
		}

		private SELSARO.U8.Budget.Common.Data.OrganData Data(string where, params object[] values)
		{
			SELSARO.U8.Budget.Common.Data.OrganData data = new SELSARO.U8.Budget.Common.Data.OrganData();
			// All BG_Organ columns, unrenamed, are copied into the OrganData table.
			StaticFormQueryAccess.CopyRows(Query("select * from BG_Organ" + where + " order by cOrganCode", values), data.Tables[0]);
			return data;
		}

		/// <summary>
		/// 下级单位(不是本单位、也不是上级单位的)
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.OrganData GetChildOrganData()
		{
			// An organ with null flags counts as neither owner nor superior, so it is returned
			// here.
			return Data(" where isnull(bOwner,0)=0 and isnull(bSuper,0)=0");
		}

		public object GetOrgan(object DestinationOrgCode)
		{
			return GetOrgan(Str(DestinationOrgCode));
		}

		public SELSARO.U8.Budget.BO.Organ GetOwnerOrgan()
		{
			// A null bOwner does not match; if several owners exist, the lowest code wins.
			return OneOrgan(" where bOwner=1");
		}

		public SELSARO.U8.Budget.Common.Data.OrganData GetOwnerOrganData()
		{
			return Data(" where bOwner=1");
		}

		public DataSet GetSuperOrganData()
		{
			return Data(" where bSuper=1");
		}

		public bool Contains(string code)
		{
			return Exists("select count(*) from BG_Organ where cOrganCode=@p0", code);
		}

		public bool Delete(string organcode)
		{
			// This returns true whether or not a row was deleted.
			Execute("delete from BG_Organ where cOrganCode=@p0", organcode);
			return true;
		}

		public bool DeleteOrganData(string strCode)
		{
			return Delete(strCode);
		}

		/// <summary>
		/// 机构数据(OrganData)存入：同编码的旧行换成新行
		/// </summary>
		public bool ImportOrganData(SELSARO.U8.Budget.Common.Data.OrganData data)
		{
			InTransaction(delegate
			{
				foreach (DataRow row in data.Tables[0].Rows)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					// Each row replaces the stored organ with the same code. When a code appears
					// twice in the set, the last row wins, because it deletes the one inserted
					// just before.
					Execute("delete from BG_Organ where cOrganCode=@p0", row["cOrganCode"]);
					Insert("BG_Organ", row);
				}
			});
			return true;
		}

		public bool Update(SELSARO.U8.Budget.BO.OrganCollection objs)
		{
			InTransaction(delegate
			{
				foreach (Organ organ in objs)
				{
					// The array index equals the parameter number, from @p0 for the code to @p13
					// for the mark. Null strings are stored as "".
					object[] values = { organ.OrganCode, organ.OrganName ?? "", organ.Owner, organ.Parent, organ.UpOrgan, organ.AuditAuth, organ.OrganClass ?? "",
						organ.Server ?? "", organ.DataSource ?? "", organ.Year ?? "", organ.Source, organ.EMail ?? "", organ.Tel ?? "", organ.Mark ?? "" };
					// The update is tried first, and an insert follows only when no row has that
					// code.
					if (Execute("update BG_Organ set cOrganName=@p1, bOwner=@p2, bSuper=@p3, bUpOrgan=@p4, bAuditAuth=@p5, cOrganClass=@p6, cServer=@p7, cAccID=@p8,"
						+ " cYear=@p9, iSource=@p10, cEMail=@p11, cTel=@p12, cMark=@p13 where cOrganCode=@p0", values) == 0)
						Execute("insert into BG_Organ (cOrganCode, cOrganName, bOwner, bSuper, bUpOrgan, bAuditAuth, cOrganClass, cServer, cAccID, cYear, iSource, cEMail, cTel, cMark)"
							+ " values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)", values);
				}
			});
			return true;
		}

		public bool UpdateOrganData(SELSARO.U8.Budget.Common.Data.OrganData data)
		{
			return ImportOrganData(data);
		}

		public SELSARO.U8.Budget.BO.Organ GetFirstOrgan()
		{
			return OneOrgan("");
		}

		public SELSARO.U8.Budget.BO.Organ GetOrgan(string CaliberCode1)
		{
			return OneOrgan(" where cOrganCode=@p0", CaliberCode1);
		}

		public SELSARO.U8.Budget.BO.Organ GetParentOrgan()
		{
			return OneOrgan(" where bSuper=1");
		}

		/// <summary>
		/// 目的机构的各上级(编码为其前缀的机构)
		/// </summary>
		public SELSARO.U8.Budget.BO.OrganCollection GetAncestorOrgans(object DestinationOrgCode)
		{
			// An ancestor is any other organ whose code is a prefix of the destination; for
			// example, "010203" gives "01" and "0102".
			return Organs(" where @p0 like cOrganCode + '%' and cOrganCode<>@p0", Str(DestinationOrgCode));
		}

		/// <summary>
		/// 机构的各下级(编码以其为前缀的机构)
		/// </summary>
		public SELSARO.U8.Budget.BO.OrganCollection GetChildOrgans(string OrganCode)
		{
			// This returns every descendant, not only direct children; for example, "01" gives
			// "0101" and "010203".
			return Organs(" where cOrganCode like @p0 + '%' and cOrganCode<>@p0", OrganCode);
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetOrgans()
		{
			return Organs("");
		}

		/// <summary>
		/// 上报单位
		/// </summary>
		public SELSARO.U8.Budget.BO.OrganCollection GetUpOrgans()
		{
			return Organs(" where bUpOrgan=1");
		}

		public SELSARO.U8.Budget.Common.Data.OrganData GetOrganData()
		{
			return Data("");
		}

		public SELSARO.U8.Budget.Common.Data.OrganData GetOrganData(string OrganCode)
		{
			return Data(" where cOrganCode=@p0", OrganCode);
		}

		public string GetOwnerOrganCode()
		{
			// This takes the first owner row with no order.
			return Str(Scalar("select top 1 cOrganCode from BG_Organ where bOwner=1"));
		}

		/// <summary>
		/// 机构的分类
		/// </summary>
		public ArrayList GetOrganClasses()
		{
			// Organs with a null or empty class are left out.
			return Column(Query("select distinct cOrganClass from BG_Organ where isnull(cOrganClass,'')<>'' order by cOrganClass"));
		}

		/// <summary>
		/// U8 的部门(Department)引入为预算机构：已有的不动
		/// </summary>
		public void ImportDepartment()
		{
			// Departments whose code is already in BG_Organ are skipped, so existing organ names
			// are not updated. New rows get only code, name and the Custom source.
			Execute("insert into BG_Organ (cOrganCode, cOrganName, iSource) select cDepCode, cDepName, @p0 from Department where cDepCode not in (select cOrganCode from BG_Organ)",
				(int)BGEnum.SourceEnum.Custom);
		}

		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			// The search covers BG_Organ codes and names, with no extra filter.
			return MatchedItems("BG_Organ", "cOrganCode", "cOrganName", condition, "");
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			return CodeNameOf("BG_Organ", "cOrganCode", "cOrganName", text, "");
		}
	}
}
