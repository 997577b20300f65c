using System;
using System.Web;
using System.Web.UI;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// 门户小部件基类: a widget the portal shows on its desktop, identified by GuidID. It lets in only a signed-in user,
	/// only an employee when EmployeeOnly, only while the sub-system it depends on (DependentSub) is started, and only
	/// while the trial of its own sub-system (SubId) has not run out; then it opens its module to the user's pages and
	/// shows its page (Url) in a frame. Otherwise it shows why not.
	/// </summary>
	public abstract class PortaletBase : BaseControl
	{
		public abstract Guid GuidID { get; }

		public abstract string HelpUrl { get; }

		protected abstract string Url { get; }

		protected abstract string SubId { get; }

		protected virtual string DependentSub
		{
			get { return ""; }
		}

		protected virtual bool EmployeeOnly
		{
			get { return false; }
		}

		/// <summary>Why the user may not use the widget, or null.</summary>
		protected virtual string Refusal()
		{
			if (WebSession.IsExpired(Session))
				return WebSession.Expired;
			try
			{
				UserSession user = UserSession;
				if (EmployeeOnly && DataChecker.ToStr(user.User).Trim() == "")
					return "只有员工才能使用该功能，当前用户没有对应的员工。";
				Permission permission = new Permission();
				permission.UserSession = user;
				if (DependentSub != "")
					permission.CheckSubSysIsEnabled(DependentSub);
				if (permission.IsDemoExpire(SubId))
					return permission.Err;
				return null;
			}
			catch (Exception e)
			{
				return e.Message;
			}
		}

		/// <summary>The page's address: backslashes as slashes, and one slash after the application's root.</summary>
		public string PageUrl
		{
			get
			{
				string url = Url.Replace('\\', '/');
				while (url.StartsWith("//"))
					url = url.Substring(1);
				return url;
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			string refusal = Refusal();
			if (refusal != null)
			{
				writer.Write("<div class=\"refusal\">{0}</div>", HttpUtility.HtmlEncode(refusal));
				return;
			}
			WebSession.OpenModule(Session, GuidID.ToString().ToUpper());
			writer.Write("<iframe src=\"{0}\" width=\"100%\" height=\"300\" frameborder=\"0\"></iframe>", HttpUtility.HtmlAttributeEncode(PageUrl));
		}
	}
}
