using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.aspx.Sample;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using Xunit;
using LoginPage = SELSARO.SYDAFEN.Web.common.Login;

namespace Sydafen.Tests
{
	public class GridDropDownDraftAliasAndFrameSessionTests
	{
		// Each row of the grid selects its own value; a value missing from the fixed items leaves its list unselected.
		[Fact]
		public void DropDownColumnSelectsEachRowsOwnValue()
		{
			DataTable rows = new DataTable();
			rows.Columns.Add("ID");
			rows.Columns.Add("Rule");
			rows.Rows.Add("r1", "1");
			rows.Rows.Add("r2", "2");
			rows.Rows.Add("r3", "9");
			DropDownListColumnTemplate column = new DropDownListColumnTemplate { IsDropDownListColumnBind = true, BindColumnCaption = "Rule", IdentityColumnCaption = "ID" };
			column.ColumnFixedItemCollection = new ListItemCollection { new ListItem("Debit", "1"), new ListItem("Credit", "2") };
			DataGrid grid = new DataGrid { ID = "grid", AutoGenerateColumns = false, DataSource = rows };
			grid.Columns.Add(new TemplateColumn { ItemTemplate = column });
			grid.DataBind();
			StringWriter html = new StringWriter();
			grid.RenderControl(new HtmlTextWriter(html));
			Assert.Equal(new[] { "1", "2" }, Regex.Matches(html.ToString(), "selected=\"selected\" value=\"(\\d)\"").Cast<Match>().Select(m => m.Groups[1].Value));
		}

		// A coordinate that only ends a longer multiply target (B1 in AB1) stays in the alias XML; the target itself does not.
		[Fact]
		public void DraftKeepsAliasWhoseCoordinateEndsAMultiplyTarget()
		{
			DataTable aliases = new DefineDraftData().Tables["SampleAlias"];
			aliases.Rows.Add(1, "Cash", "B1", "N", 7);
			aliases.Rows.Add(2, "Total", "AB1", "N", 7);
			object page = FormatterServices.GetUninitializedObject(typeof(DefineSampleDraft));
			string xml = (string)typeof(DefineSampleDraft).GetMethod("GetAliasXmlStringAttributeTypeByTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { aliases, "AB1" });
			Assert.Equal("<AliasData><Alias SName=\"Cash\" CellCoor=\"B1\" SheetAttribID=\"7\" /></AliasData>", xml);
		}

		// The frame fills the session from the configured connection string, whose last value may have no ';'.
		[Fact]
		public void FrameReadsConnectionStringEndingWithoutSemicolon()
		{
			Assert.Equal("UFDATA_001_2024|pw", InAppWithSettings("<add key=\"SYDAFEN.ConnectionString\" value=\"server=127.0.0.1; User ID=sa; Password=pw; database=UFDATA_001_2024\" />", pages => pages.LoadFrame()));
		}

		// An account name without the _id_year parts leaves the login form on its page instead of failing.
		[Fact]
		public void LoginWithPlainAccountNameStaysOnTheForm()
		{
			Assert.Equal("stayed", new SessionPages().LogIn("UFDATA"));
		}

		// Admin rights go to the administrator's code whether or not the form's admin box is ticked.
		[Fact]
		public void LoginGivesAdminRightsByUserCodeNotByTheBox()
		{
			Assert.Equal("0", WebHost.InWebDomain((SessionPages pages) => pages.LogInWithAdminBoxTicked("demo")));
			Assert.Equal("-1", WebHost.InWebDomain((SessionPages pages) => pages.LogInWithAdminBoxTicked("admin")));
		}

		// The client data service signs in to the back end with the account web.config names.
		[Fact]
		public void ClientServiceSignsInWithTheConfiguredAccount()
		{
			Assert.Contains("User ID=cr; Password=pw;", InAppWithSettings("<add key=\"SYDAFEN.BackgroundLoginUser\" value=\"cr\" /><add key=\"SYDAFEN.BackgroundLoginPassword\" value=\"pw\" />", pages => pages.ClientAccount()));
		}

		/// <summary>Runs <paramref name="run"/> in a web application whose web.config holds only <paramref name="appSettings"/>, the test's bin as its bin.</summary>
		private static string InAppWithSettings(string appSettings, Func<SessionPages, string> run)
		{
			string root = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(root);
			File.WriteAllText(Path.Combine(root, "web.config"), "<configuration><appSettings>" + appSettings + "</appSettings></configuration>");
			Process.Start("ln", "-s " + AppDomain.CurrentDomain.BaseDirectory + " " + Path.Combine(root, "bin")).WaitForExit();
			try
			{
				return run((SessionPages)ApplicationHost.CreateApplicationHost(typeof(SessionPages), "/", root));
			}
			finally
			{
				File.Delete(Path.Combine(root, "bin"));
				File.Delete(Path.Combine(root, "web.config"));
				Directory.Delete(root);
			}
		}
	}

	/// <summary>Runs the frame and login pages' handlers over a fresh session (the pages are not constructed: Page needs a web host), and the client data service.</summary>
	public class SessionPages : MarshalByRefObject
	{
		private static void NewSession()
		{
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/SYDAFEN/common/main.aspx", ""), new HttpResponse(new StringWriter()));
			SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
				null, 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
		}

		public string LoadFrame()
		{
			NewSession();
			typeof(main).GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FormatterServices.GetUninitializedObject(typeof(main)), new object[] { null, EventArgs.Empty });
			return HttpContext.Current.Session[PageBase.SESSION_DBNAME] + "|" + HttpContext.Current.Session[PageBase.SESSION_DBPWD];
		}

		/// <summary>Fills the login form with <paramref name="account"/> and <paramref name="user"/>, the admin box ticked, and presses OK.</summary>
		private static void SubmitLogin(string account, string user)
		{
			NewSession();
			object page = FormatterServices.GetUninitializedObject(typeof(LoginPage));
			foreach (string box in new[] { "txtDBServer", "txtPWD", "TxtAcc", "txtUserName", "txtUserPwd" })
				typeof(LoginPage).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new TextBox { Text = box == "TxtAcc" ? account : box == "txtUserName" ? user : "x" });
			typeof(LoginPage).GetField("chkIsAdmin", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new CheckBox { Checked = true });
			typeof(LoginPage).GetMethod("BtnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
		}

		public string LogIn(string account)
		{
			SubmitLogin(account, "x");
			return "stayed";
		}

		/// <summary>Logs <paramref name="user"/> in to an account with the admin box ticked; returns the session's admin flag.</summary>
		public string LogInWithAdminBoxTicked(string user)
		{
			try
			{
				SubmitLogin("UFDATA_001_2024", user);
			}
			catch (TargetInvocationException)
			{
				// the transfer to the frame needs a web host; the session is filled before it
			}
			return (string)HttpContext.Current.Session[PageBase.SESSION_ISADMIN];
		}

		/// <summary>The account connection the client data service signs in to.</summary>
		public string ClientAccount()
		{
			return new SELSARO.SYDAFEN.Web.service.SYDAFENClient().GetClientAcc("<Login><FetchAppServer>127.0.0.1</FetchAppServer><OptDate>2024-03-01</OptDate><DataSourceName>(default)</DataSourceName><AccountID>001</AccountID></Login>");
		}
	}
}
