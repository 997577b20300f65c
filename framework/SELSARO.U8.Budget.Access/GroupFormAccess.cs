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
	/// Form access for the group forms, built on FormAccess. Forms and their hypotheses are read by
	/// cFormCode. The coordinate, hypothesis and input-caliber parts are written with a
	/// cXmlFormCode column and value passed to Save.
	/// </summary>
	public class GroupFormAccess : FormAccess
	{
		public GroupFormAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.Form GetForm(string formCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Form>(Find("cFormCode", formCode));
		}

		public SELSARO.U8.Budget.BO.FormHypothesisCollection GetFormHypothesis(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormHypothesisCollection>(Find("cFormCode", formCode));
		}

		public void SaveCoordinateConstitute(string xmlFormCode, SELSARO.U8.Budget.BO.CoordinateConstituteTable objCoordinateConstituteTable)
		{
			Save(objCoordinateConstituteTable, "cXmlFormCode", xmlFormCode);
		}

		public void SaveFormContent(SELSARO.U8.Budget.BO.FormContent objFormContent)
		{
			Save(objFormContent);
		}

		public void SaveHypConstitute(string xmlFormCode, SELSARO.U8.Budget.BO.FormHypothesisCollection objFormHypothesisCollection)
		{
			Save(objFormHypothesisCollection, "cXmlFormCode", xmlFormCode);
		}

		public void SaveInputCaliberCombinationTable(string xmlFormCode, SELSARO.U8.Budget.BO.InputCaliberCombinationTable objInputCaliberCombinationTable)
		{
			Save(objInputCaliberCombinationTable, "cXmlFormCode", xmlFormCode);
		}

		public void SaveStyleData(SELSARO.U8.Budget.BO.StyleData objStyle)
		{
			Save(objStyle);
		}

		public void SetStyleDirty(string xmlFormCode, bool p1)
		{
			// The value called xmlFormCode here is matched against the cFormCode column of
			// BG_GroupForm. Both values go as parameters in the order @p0, @p1.
			Execute("update BG_GroupForm set bStyleDirty=@p1 where cFormCode=@p0", xmlFormCode, p1);
		}

		/// <summary>
		/// 集团表样的审核人(空为未审核)
		/// </summary>
		public void UpdateAuditStateFlag(string xmlFormCode, string Auditor)
		{
			// A null auditor is written as an empty string. A later check for an empty cAudit then
			// sees the form as not yet audited, with no NULL case to handle.
			Execute("update BG_GroupForm set cAudit=@p1 where cFormCode=@p0", xmlFormCode, Auditor ?? "");
		}
	}
}
