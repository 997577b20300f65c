using System;
using System.Collections;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 培训需求: training demands (hr_tr_demand). An employee works with the demands they filled in; a manager with
	/// those of the departments the operator may handle.
	/// </summary>
	public class TrDemand : EntityBiz
	{
		private readonly bool _isManager;

		public TrDemand(bool isManager)
		{
			_isManager = isManager;
		}

		private string Scope
		{
			get
			{
				if (!_isManager)
					return "rfillinPsn = " + DataChecker.QuotedStr(UserSession.User);
				Permission permission = new Permission();
				permission.UserSession = UserSession;
				return "rdemandcmp IN (" + permission.GetDptAuthForOperate() + ")";
			}
		}

		public hr_tr_demand NewDemand()
		{
			hr_tr_demand demand = (hr_tr_demand)New(typeof(hr_tr_demand));
			demand.KeyValue = Guid.NewGuid().ToString();
			return demand;
		}

		public hr_tr_demand GetDemand(string id)
		{
			return (hr_tr_demand)Get(typeof(hr_tr_demand), id);
		}

		/// <summary>One page of the demands in scope, further limited by the filter (SQL, may be empty).</summary>
		public ArrayList GetDemandList(string sort, int pageSize, int pageIndex, string filter)
		{
			string where = DataChecker.ToStr(filter).Trim() == "" ? Scope : Scope + " AND (" + filter + ")";
			return GetPage(typeof(hr_tr_demand), where, sort, pageSize, pageIndex);
		}

		public int GetCount()
		{
			return Count("hr_tr_demand", Scope);
		}

		public void Save(hr_tr_demand demand)
		{
			base.Save(demand);
		}

		public void Delete(string keys)
		{
			Delete(typeof(hr_tr_demand), keys);
		}
	}
}
