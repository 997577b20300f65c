/*
 * Builds the navigation tree for workflow requests. The host sets Role, Target and TMEnabled
 * before load. Page_Load points the tree at its script and image paths, then adds an HR business
 * node filled from HMService and an attendance node, linking every leaf into the "content" frame.
 * Target ends up as the first leaf's URL unless the host already set one. Each HR business name is
 * also cached under its account and code.
 */
namespace UFIDA.U8.HR.ESS.Web.WorkFlow.Common
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using UFIDA.U8.HR.WorkFlow.TM;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Framework.Entity;
	using Infragistics.WebUI.UltraWebNavigator;
	using UFIDA.U8.HR.WorkFlow.HM;
	using System.Collections.Specialized;
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.Biz;
	using Ajax;

	/// <summary>
	///		BizList 的摘要说明。
	/// </summary>
	public class BizList : BaseControl
	{
		protected Infragistics.WebUI.UltraWebNavigator.UltraWebTree UltraWebTree1;
		
		string _Role;
		public string Role
		{
			get
			{
				return _Role;
			}
			set
			{
				_Role = value;
			}
		}

		string _Target;
		public string Target
		{
			get
			{
				return _Target;
			}
			set
			{
				_Target = value;
			}
		}

		/// <summary>
		/// When false, the attendance root node is still added but stays empty.
		/// </summary>
		bool _TMEnabled;
		public bool TMEnabled
		{
			get
			{
				return _TMEnabled;
			}
			set
			{
				_TMEnabled = value;
			}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置初始化页的用户代码

			string basePath = DataChecker.ToApplicationPath(Request.ApplicationPath);
			UltraWebTree1.JavaScriptFileNameCommon = basePath + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
			UltraWebTree1.JavaScriptFilename = basePath + "/aspnet_client/infragistics/20053/scripts/ig_webtree.js";
			UltraWebTree1.ImageDirectory = basePath + "/aspnet_client/infragistics/images/";

			UltraWebTree1.ExpandAll();

			HMService hmService = new HMService();
			hmService.UserSession = UserSession;
			Node nodePerson = UltraWebTree1.Nodes.Add("人事业务");
			Node nodeTM = UltraWebTree1.Nodes.Add("考勤业务");
			NameValueCollection collection = null;

			// Role "0" loads the employee business list. Any other value, null included, loads the
			// manager list, and Role is also passed along in every leaf URL.
			if (Role == "0")
			{
				collection = hmService.GetHMBizForEmployee();
			}
			else
			{
				collection = hmService.GetHMBizForManager();
			}

			foreach (string code in collection.Keys)
			{
				Node node = new Node();
				node.Text = collection[code];
				node.TargetUrl = string.Format("HMList.aspx?bizType={0}&role={1}", code, Role);
				// Only the first leaf sets Target, so that leaf becomes the default page when the
				// host left Target empty.
				if (string.IsNullOrEmpty(Target))
				{
					Target = node.TargetUrl;
				}
				node.TargetFrame = "content";
				nodePerson.Nodes.Add(node);

				ICache cache = MemoryCache.Instance();
				string key = UserSession.Account + "." + code;
				// The first name stored for an account and code stays in place; later loads do not
				// replace it.
				if (!cache.Contains(key))
				{
					cache.Add(key, collection[code]);
				}
			}
			if (!this.TMEnabled)
			{
				return;
			}
			
			Node nodeLeave = new Node();
			nodeLeave.Text = "请假申请";
			nodeLeave.TargetUrl = "LeaveList.aspx?role=" + Role;
			nodeLeave.TargetFrame = "content";
			nodeTM.Nodes.Add(nodeLeave);
			// This is reached only when no HR business was listed and Target was still empty, so
			// leave requests then become the default page.
			if (string.IsNullOrEmpty(Target))
			{
				Target = nodeLeave.TargetUrl;
			}

			Node nodeVac = new Node();
			nodeVac.Text = "休假申请";
			nodeVac.TargetUrl = "VacList.aspx?role=" + Role;
			nodeVac.TargetFrame = "content";
			nodeTM.Nodes.Add(nodeVac);
			
			Node nodeOTR = new Node();
			nodeOTR.Text = "调休申请";
			nodeOTR.TargetUrl = "OverTimeToRestList.aspx?role=" + Role;
			nodeOTR.TargetFrame = "content";
			nodeTM.Nodes.Add(nodeOTR);
			
			Node nodeOTMod = new Node();
			nodeOTMod.Text = "加班申请";
			nodeOTMod.TargetUrl = "OverTimeResultList.aspx?role=" + Role;
			nodeOTMod.TargetFrame = "content";
			nodeTM.Nodes.Add(nodeOTMod);
			
			Node nodeErrand = new Node();
			nodeErrand.Text = "出差申请";
			nodeErrand.TargetUrl = "ErrandList.aspx?role=" + Role;
			nodeErrand.TargetFrame = "content";
			nodeTM.Nodes.Add(nodeErrand);

		}
	}
}
