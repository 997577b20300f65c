using System;
using System.Collections;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 招聘需求: a manager's recruitment demand bills (hr_rt_request) and their post lines (hr_rt_requests, joined by
	/// the bill number), limited to the demands the signed-in employee requested.
	/// </summary>
	public class RtDemand : EntityBiz
	{
		private const string Lines = "hr_rt_requests";

		private string OwnFilter
		{
			get { return "cReqPerCode = " + DataChecker.QuotedStr(UserSession.User); }
		}

		/// <summary>A new bill, numbered, made by the operator on the session date.</summary>
		public hr_rt_request NewDemand()
		{
			hr_rt_request demand = (hr_rt_request)New(typeof(hr_rt_request));
			demand.KeyValue = Guid.NewGuid().ToString();
			demand.Items["cBillNo"].Value = "RT" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
			demand.Items["dMakeDate"].Value = UserSession.Date;
			demand.Items["cMaker"].Value = UserSession.OperatorName;
			demand.SubEntitySets.Add(Lines);
			return demand;
		}

		public hr_rt_requests NewDemandItem()
		{
			return (hr_rt_requests)New(typeof(hr_rt_requests));
		}

		/// <summary>The bill with its lines, or null.</summary>
		public hr_rt_request GetDemand(string id)
		{
			hr_rt_request demand = (hr_rt_request)Get(typeof(hr_rt_request), id);
			if (demand != null)
				demand.SubEntitySets.Add(Lines).Entitys.AddRange(GetDemandItem(id, ""));
			return demand;
		}

		/// <summary>The post lines of a bill.</summary>
		public ArrayList GetDemandItem(string id, string sort)
		{
			hr_rt_request demand = (hr_rt_request)Get(typeof(hr_rt_request), id);
			if (demand == null)
				return new ArrayList();
			return GetPage(typeof(hr_rt_requests), "cBillNo = " + DataChecker.QuotedStr(demand.Items["cBillNo"].Value), sort, 0, 0);
		}

		public ArrayList GetDemandList(string sort, int pageSize, int pageIndex)
		{
			return GetPage(typeof(hr_rt_request), OwnFilter, sort, pageSize, pageIndex);
		}

		public int GetCount()
		{
			return Count("hr_rt_request", OwnFilter);
		}

		/// <summary>
		/// A bill needs a department and a line; a line a post and a number. A line whose number, with the post's
		/// people, passes the post's establishment asks the user first (AlertException).
		/// </summary>
		public void Validate(hr_rt_request demand)
		{
			if (DataChecker.ToStr(demand.cReqDepCode.Value) == "")
				throw new BizException("需求部门不能为空。");
			int lines = 0;
			foreach (hr_rt_requests line in demand.Requests)
			{
				if (line.State == EntityState.Deleted)
					continue;
				lines++;
				if (DataChecker.ToStr(line.Items["cReqPostCode"].Value) == "")
					throw new BizException("需求岗位不能为空。");
				if (DataChecker.ToInt(line.Items["iPostReqNum"].Value) <= 0)
					throw new BizException("需求人数必须大于0。");
			}
			if (lines == 0)
				throw new BizException("请增加需求岗位。");
			foreach (hr_rt_requests line in demand.Requests)
			{
				if (line.State != EntityState.Deleted && DataChecker.ToInt(line.Items["iPostReqNum"].Value) + DataChecker.ToInt(line.Items["iHaveNum"].Value)
					> DataChecker.ToInt(line.Items["iCtrlNum"].Value))
					throw new AlertException(string.Format("岗位[{0}]的需求人数超出编制，是否继续？", line.Items["cReqPostCode"].Text));
			}
		}

		/// <summary>The department must be one the operator may handle.</summary>
		public void ValidateDpt(string dpt)
		{
			Permission permission = new Permission();
			permission.UserSession = UserSession;
			string auth = permission.GetDptAuthForOperate();
			if (Query("SELECT cDepCode FROM department WHERE cDepCode = @p0 AND cDepCode IN (" + auth + ")", dpt).Rows.Count == 0)
				throw new BizException(string.Format("没有部门[{0}]的权限。", dpt));
		}

		/// <summary>Saves the bill and its lines, each line under the bill's number.</summary>
		public void Save(hr_rt_request demand)
		{
			foreach (EntityManaged line in demand.Requests)
			{
				line.Items["cBillNo"].Value = demand.Items["cBillNo"].Value;
				line.Items["cReqDepCode"].Value = line.Items["cReqDepCode"].Value ?? demand.cReqDepCode.Value;
			}
			Save((EntityManaged)demand);
			for (int i = demand.Requests.Count - 1; i >= 0; i--)
			{
				if (((EntityManaged)demand.Requests[i]).State == EntityState.Deleted)
					demand.Requests.RemoveAt(i);
			}
		}

		/// <summary>Deletes the bills the list names, with their lines.</summary>
		public void Delete(string keys)
		{
			Write((em, s) =>
			{
				foreach (string key in SplitKeys(keys))
				{
					EntityManaged demand = em.GetEntity(typeof(hr_rt_request), key);
					if (demand == null)
						continue;
					foreach (EntityManaged line in em.GetEntities(typeof(hr_rt_requests), "cBillNo = " + DataChecker.QuotedStr(demand.Items["cBillNo"].Value), ""))
					{
						line.State = EntityState.Deleted;
						em.Save(line);
					}
					demand.State = EntityState.Deleted;
					em.Save(demand);
				}
			});
		}
	}
}
