// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class OrganAccess : AccessBase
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

		public SELSARO.U8.Budget.Common.Data.OrganData GetChildOrganData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.OrganData>(Find());
		}

		public object GetOrgan(object DestinationOrgCode)
		{
			return First(Find("iDestinationOrgCode", DestinationOrgCode));
		}

		public SELSARO.U8.Budget.BO.Organ GetOwnerOrgan()
		{
			return ToEntity<SELSARO.U8.Budget.BO.Organ>(Find());
		}

		public SELSARO.U8.Budget.Common.Data.OrganData GetOwnerOrganData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.OrganData>(Find());
		}

		public DataSet GetSuperOrganData()
		{
			return ToDataSet<DataSet>(Find());
		}

		public bool Contains(string code)
		{
			return Count("cCode", code) > 0;
		}

		public bool Delete(string organcode)
		{
			Remove("cOrgancode", organcode);
			return true;
		}

		public bool DeleteOrganData(string strCode)
		{
			Remove("cCode", strCode);
			return true;
		}

		public bool ImportOrganData(SELSARO.U8.Budget.Common.Data.OrganData data)
		{
			Save(data);
			return true;
		}

		public bool Update(SELSARO.U8.Budget.BO.OrganCollection objs)
		{
			Save(objs);
			return true;
		}

		public bool UpdateOrganData(SELSARO.U8.Budget.Common.Data.OrganData data)
		{
			Save(data);
			return true;
		}

		public SELSARO.U8.Budget.BO.Organ GetFirstOrgan()
		{
			return ToEntity<SELSARO.U8.Budget.BO.Organ>(Find());
		}

		public SELSARO.U8.Budget.BO.Organ GetOrgan(string CaliberCode1)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Organ>(Find("cCaliberCode1", CaliberCode1));
		}

		public SELSARO.U8.Budget.BO.Organ GetParentOrgan()
		{
			return ToEntity<SELSARO.U8.Budget.BO.Organ>(Find());
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetAncestorOrgans(object DestinationOrgCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find("iDestinationOrgCode", DestinationOrgCode));
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetChildOrgans(string OrganCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find("cOrganCode", OrganCode));
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetOrgans()
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetUpOrgans()
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find());
		}

		public SELSARO.U8.Budget.Common.Data.OrganData GetOrganData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.OrganData>(Find());
		}

		public SELSARO.U8.Budget.Common.Data.OrganData GetOrganData(string OrganCode)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.OrganData>(Find("cOrganCode", OrganCode));
		}

		public string GetOwnerOrganCode()
		{
			return Str(First(Find()));
		}
	}
}
