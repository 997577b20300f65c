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
	/// Reads and maintains budget version rows in BG_Version: counts and lookups by cVersionCode,
	/// scalar queries for a version's name and source, bulk saves of received version data, and a
	/// delete that spans several tables. The three constructors bind it to a login, to a login with
	/// a transaction, or to a bare connection string. DeleteVersion clears the version's data,
	/// state and flag tables before the version row itself.
	/// </summary>
	public class VersionAccess : AccessBase
	{
		public VersionAccess(LoginData login)
			: base(login)
		{
		}

		public VersionAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public VersionAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public System.Data.DataSet GetDownVersionData()
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find());
			return result;
		}

		/// <summary>
		/// 版本的来源(iSource)，没有该版本时为 null
		/// </summary>
		public object GetVersionSource(object VersionCode)
		{
			// The code is bound as parameter @p0 rather than pasted into the SQL text.
			return Scalar("select iSource from BG_Version where cVersionCode=@p0", VersionCode);
		}

		public bool IsVesionExist(string code)
		{
			return Count("cVersionCode", code) > 0;
		}

		public int GetVersionCount()
		{
			return Count();
		}

		public SELSARO.U8.Budget.BO.BGEnum.SourceEnum GetVersionSource(string VersionCode)
		{
			// The cast to object makes this call bind to the object overload; without it the call
			// would pick this string overload again and recurse endlessly.
			object source = GetVersionSource((object)VersionCode);
			// A missing version (null) and a NULL iSource (DBNull) both become source 0; any other
			// value goes through Convert.ToInt32, so a stored 2 gives (SourceEnum)2.
			return (SELSARO.U8.Budget.BO.BGEnum.SourceEnum)(source == null || source == DBNull.Value ? 0 : Convert.ToInt32(source));
		}

		public string GetVesionNameByCode(string p0)
		{
			return Str(Scalar("select cVersionName from BG_Version where cVersionCode=@p0", p0));
		}

		public string ReceiveDownVersionData(System.Data.SqlClient.SqlCommand cmd, System.Data.DataSet ds)
		{
			// Use runs before Save, so whatever it takes from the caller's command is in place for
			// the save.
			Use(cmd);
			Save(ds);
			return "";
		}

		public string[] GetExecuteVersion()
		{
			// The ToArray(typeof(string)) copy needs every collected value to be a string or null.
			return (string[])Column(Find()).ToArray(typeof(string));
		}

		public System.Data.DataTable GetVersionList()
		{
			return Find();
		}

		public void ConvertGroupVersionsToCustom()
		{
			ConvertSourceToCustom();
		}

		public void ReceiveDownVersionData(System.Data.SqlClient.SqlCommand cmd, SELSARO.U8.Budget.BO.VersionData vd)
		{
			Use(cmd);
			Save(vd);
		}

		public void UpdateVersionList(System.Xml.XmlDocument xml, string updateMode)
		{
			Save(xml, "cUpdateMode", updateMode);
		}

		/// <summary>
		/// 删去版本(编辑状态的版本，连同它的数据)
		/// </summary>
		public void DeleteVersion(string versionCode)
		{
			InTransaction(delegate
			{
				// Table names come only from this fixed list and the version code is bound as @p0;
				// the BG_Version row goes last, after every table that carries its code.
				foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas", "BG_State", "BG_CalcFlag", "BG_Version" })
					Execute("delete from " + table + " where cVersionCode=@p0", versionCode);
			});
		}
	}
}
