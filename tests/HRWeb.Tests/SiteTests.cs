using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace HRWeb.Tests
{
	/// <summary>
	/// The site's jobs from its start: the portal signs in (this machine's account database, where no SQL Server
	/// runs) and hands the sign-in to the pages, which go as far as that database.
	/// </summary>
	public class SiteTests : IClassFixture<SiteHost>
	{
		// the first query of a signed-in page: the employee of the operator, in the account database
		const string ReachesAccountDatabase = "SELECT cPsn_Num FROM UserHrPersonContro where cUser_Id = 'demo'";

		private readonly SiteHost site;

		public SiteTests(SiteHost site)
		{
			this.site = site;
		}

		private Browser SignedIn()
		{
			Browser browser = site.NewBrowser();
			browser.Get("Portal.aspx");
			return browser;
		}

		[Fact]
		public void PagesAnswerOnlyASignedInUser()
		{
			Assert.Contains("登录过期，请重新登录!", site.NewBrowser().Get("DesktopModules/HR/SS/ESS/EmpList.aspx"));
		}

		[Fact]
		public void PortalSignsInAndEveryWidgetChecksTheUserInTheAccountDatabase()
		{
			string portal = site.NewBrowser().Get("Portal.aspx");
			foreach (string widget in new[] { "AR_let", "FL_let", "HT_let", "Psn_let", "Query_let", "RT_let", "TM_let", "TR_E_let", "TR_M_let", "Tax_let", "WA_let", "WF_E", "WF_M" })
				Assert.Matches(widget + "\\s+执行语句（" + Regex.Escape(ReachesAccountDatabase), portal);
		}

		[Fact]
		public void EmployeeSelfServicePageReachesTheAccountDatabase()
		{
			Assert.Contains(ReachesAccountDatabase, SignedIn().Get("DesktopModules/HR/SS/ESS/PsnInfo.aspx"));
		}

		[Fact]
		public void FirstUserKeepsTheSessionWhenASecondSignsIn()
		{
			Browser first = SignedIn();
			SignedIn();
			Assert.Contains(ReachesAccountDatabase, first.Get("DesktopModules/HR/SS/ESS/PsnInfo.aspx"));
		}

		// the "…" button of a reference box opens the reference page: the key and name of its table's rows in the account
		[Fact]
		public void ReferenceButtonListsTheRowsOfItsTableFromTheAccountDatabase()
		{
			Browser browser = SignedIn();
			string page = WebUtility.HtmlDecode(browser.Post("DesktopModules/HR/SS/ESS/PsnFamilyQuery.aspx", null));
			string refer = Regex.Match(page, "window.open\\('/([^']*)'").Groups[1].Value;
			Assert.Contains("执行语句（SELECT [vtraincode], [vtrainname] FROM [hr_tr_activity]）", browser.Get(refer));
		}

		[Fact]
		public void CardReportTakesOnlyAWholeReportNumber()
		{
			Browser browser = SignedIn();
			Assert.Contains("报表编号必须是整数!", browser.Get("DesktopModules/HR/SS/Report/Card.aspx?id=x&key=cpsn_num&val=001"));
			Assert.Contains(ReachesAccountDatabase, browser.Get("DesktopModules/HR/SS/Report/Card.aspx?id=506&key=cpsn_num&val=001"));
		}

		[Fact]
		public void ManagerPagesNeedTheirWidgetToHaveLetTheUserIn()
		{
			// the recruitment widget refused (no account database), so its module stays closed to the pages
			Browser browser = SignedIn();
			Assert.Contains("您没有权限使用该功能!", browser.Get("DesktopModules/HR/SS/MSS/RTList.aspx"));
			Assert.Contains("您没有权限使用该功能!", browser.Get("DesktopModules/HR/SS/MSS/RTEdit.aspx?mode=add"));
		}

		[Fact]
		public void LeaveListDeletesThroughItsAjaxMethodAfterTheYearEndCheck()
		{
			Browser browser = SignedIn();
			string ajax = "ajax/UFIDA.U8.HR.ESS.Web.WorkFlow.LeaveList,UFIDA.U8.HR.ESS.Web.ashx";
			Assert.Contains("var LeaveList={Delete:function(keys)", browser.Post(ajax, null));
			string answer = browser.Post(ajax, "_method=Delete&keys='V1'");
			Assert.StartsWith("{\"value\":\"执行语句（SELECT cPsn_Num FROM UserHrPersonContro", answer);
		}

		[Fact]
		public void AuditPageReachesTheAccountDatabaseForTheBill()
		{
			Assert.Contains(ReachesAccountDatabase, SignedIn().Get("DesktopModules/HR/SS/WorkFlow/Common/audit.aspx?voucherId=V1&voucherCode=TM001&voucherType=HR.Leave"));
		}
	}
}
