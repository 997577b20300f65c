// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class OptionDataAccess : AccessBase
	{
		public OptionDataAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.OptionData GetOptionData(string name)
		{
			return ToEntity<SELSARO.U8.Budget.BO.OptionData>(Find("cName", name));
		}

		public SELSARO.U8.Budget.BO.OptionDataCollection GetOptionDatas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.OptionDataCollection>(Find());
		}

		public bool Contains(string name)
		{
			return Count("cName", name) > 0;
		}

		public void ClearDataAccess(int p0)
		{
			Remove("iP0", p0);
		}

		public void Delete(string name)
		{
			Remove("cName", name);
		}

		public void Update(SELSARO.U8.Budget.BO.OptionDataCollection objs)
		{
			Save(objs);
		}
	}
}
