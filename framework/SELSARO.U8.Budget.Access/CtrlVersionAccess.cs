// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlVersionAccess : AccessBase
	{
		public CtrlVersionAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlVersionCollection GetCtrlVersions()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlVersionCollection>(Find());
		}

		public bool Contains(string versioncode)
		{
			// True when at least one row has this version code.
			return Count("cVersioncode", versioncode) > 0;
		}

		public SELSARO.U8.Budget.BO.CtrlVersion GetCtrlVersion(string versioncode)
		{
			// Reads one version by its code.
			return ToEntity<SELSARO.U8.Budget.BO.CtrlVersion>(Find("cVersioncode", versioncode));
		}

		public void Delete(string versioncode)
		{
			// Removes by version code, the same column that Contains and GetCtrlVersion read.
			Remove("cVersioncode", versioncode);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlVersionCollection objs)
		{
			// Writes the collection through Save. CtrlOptionAccess.Update refills BG_CtrlVersion
			// with its own SQL instead.
			Save(objs);
		}
	}
}
