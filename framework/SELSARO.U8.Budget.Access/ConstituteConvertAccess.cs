// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class ConstituteConvertAccess : AccessBase
	{
		public ConstituteConvertAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string Version { get; set; }

		public SELSARO.U8.Budget.BO.ConstituteTable LocalConstituteToGroup(SELSARO.U8.Budget.BO.ConstituteTable dt, bool p1)
		{
			Save(dt, "bP1", p1);
			return default(SELSARO.U8.Budget.BO.ConstituteTable);
		}

		public SELSARO.U8.Budget.BO.ConstituteTable LocalConstituteToGroup(SELSARO.U8.Budget.BO.ConstituteTable table)
		{
			Save(table);
			return default(SELSARO.U8.Budget.BO.ConstituteTable);
		}

		public SELSARO.U8.Budget.BO.CoordinateConstituteTable GetCoordinateConstitute(SELSARO.U8.Budget.BO.Form Form, System.Collections.ArrayList attributeList, System.Collections.ArrayList constituteFuncList)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CoordinateConstituteTable>(Find());
		}
	}
}
