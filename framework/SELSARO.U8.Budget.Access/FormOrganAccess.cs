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
	/// Reads and writes the links between budget forms and the organs that compile them, mostly
	/// through the base class's column lookups, with a few direct queries on BG_FormOrgan.
	/// </summary>
	public class FormOrganAccess : AccessBase
	{
		public FormOrganAccess(LoginData login)
			: base(login)
		{
		}

		/// <summary>
		/// Passing a TransactionWrapper lets these reads and writes join work the caller already
		/// has open.
		/// </summary>
		public FormOrganAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string pkid)
		{
			return Count("cPkid", pkid) > 0;
		}

		/// <summary>
		/// GetAllFormsByOrganCode, GetCanUseFormsByOrganCode and GetFormsByOrganCode run the same
		/// cOrganCode lookup and return the same FormCollection.
		/// </summary>
		public SELSARO.U8.Budget.BO.FormCollection GetAllFormsByOrganCode(string organCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find("cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.FormCollection GetCanUseFormsByOrganCode(string organCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find("cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.FormCollection GetFormsByOrganCode(string organCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find("cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.FormOrgan GetFormOrgan(string pkid)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormOrgan>(Find("cPkid", pkid));
		}

		public SELSARO.U8.Budget.BO.FormOrganCollection GetFormOrgans()
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganCollection>(Find());
		}

		/// <summary>
		/// The lookup column is chosen by the method, not by the parameter name: Code3 matches
		/// cFormCode and Code2 matches cOrganCode.
		/// </summary>
		public SELSARO.U8.Budget.BO.FormOrganCollection GetFormOrgansByFormCode(string Code3)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganCollection>(Find("cFormCode", Code3));
		}

		public SELSARO.U8.Budget.BO.FormOrganCollection GetFormOrgansByOrganCode(string Code2)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganCollection>(Find("cOrganCode", Code2));
		}

		/// <summary>
		/// The form–organ rows found by cFormCode are turned into an OrganCollection rather than a
		/// FormOrganCollection.
		/// </summary>
		public SELSARO.U8.Budget.BO.OrganCollection GetOrgansByFormCode(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find("cFormCode", formCode));
		}

		public System.Collections.ArrayList GetFormCodes(string organCode)
		{
			// There is no distinct here, so a form linked to the organ more than once appears more
			// than once; GetDownFormCodes below removes duplicates.
			return Column(Query("select cFormCode from BG_FormOrgan where cOrganCode=@p0", organCode));
		}

		public System.Collections.ArrayList GetFormOrganNames()
		{
			return Column(Find());
		}

		public void Delete(string PKID)
		{
			Remove("cPKID", PKID);
		}

		public void Update(SELSARO.U8.Budget.BO.FormOrganCollection objColl)
		{
			Save(objColl);
		}

		/// <summary>
		/// The flag picks the key column for the save: true uses cFormCode, false uses cOrganCode,
		/// with keyCode as its value.
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.FormOrganCollection objs, bool isFormCodeKey, string keyCode)
		{
			Save(objs, isFormCodeKey ? "cFormCode" : "cOrganCode", keyCode);
		}

		/// <summary>
		/// 下发给机构编制的预算表
		/// </summary>
		public ArrayList GetDownFormCodes(string organCode)
		{
			// The enum is cast to int because iSource is compared with a numeric parameter; rows
			// from other sources are left out.
			return Column(Query("select distinct cFormCode from BG_FormOrgan where cOrganCode=@p0 and iSource=@p1 order by cFormCode", organCode, (int)BGEnum.SourceEnum.Download));
		}

		/// <summary>
		/// 机构是预算表的编制机构
		/// </summary>
		public bool IsLegalityMakingOrgan(string formCode, string organCode)
		{
			// Exists runs the count query, so one matching form–organ row is enough to make the
			// organ a compiling organ for the form.
			return Exists("select count(*) from BG_FormOrgan where cFormCode=@p0 and cOrganCode=@p1", formCode, organCode);
		}
	}
}
