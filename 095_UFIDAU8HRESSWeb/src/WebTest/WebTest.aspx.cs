/*
 * Provides a test login page for the HR web application. Button1 connects to the UFSystem catalog
 * with the entered server credentials and fills the db list with accounts. AutofillButton then
 * logs the entered employee in through clsLogin for the chosen account and year, builds a U8 login
 * and a UserSession from it, stores both in the session and redirects to HRWeb.aspx. Page_Load
 * also puts fixed entries into the session on every request.
 */
namespace WebTest
{
	using System;
	using System.Collections.Specialized;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Framework.Biz;
	using UFIDA.U8.HR.Framework.DbAccess;
	using ADODB;
	using Ajax;
	using UFIDA.U8.HR.Framework.EM;
	using System.Data;
	using UFIDA.U8.HR.Framework.Entity;
	using UFIDA.U8.HR.Framework.WebControls;
	using System.Web;

	/// <summary>
	///		WebForm3 的摘要说明。
	/// </summary>
	public class WebForm3 : BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox server;
		protected System.Web.UI.WebControls.TextBox user;
		protected LabelEx LabelEx1;
		protected System.Web.UI.WebControls.TextBox pwd;
		protected System.Web.UI.WebControls.DropDownList db;
		protected System.Web.UI.WebControls.TextBox emp;
		protected System.Web.UI.WebControls.TextBox empPwd;
		protected System.Web.UI.WebControls.TextBox year;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button AutofillButton;
		protected System.Web.UI.WebControls.Label Label1;

		#region Ajax 机制

		private string s;

		[AjaxMethod]
		public string FromBase64(string val)
		{
			// Ignores val and always returns the constant "buffer".
			return "buffer";
		}

		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{

			// The same three module id strings are stored in Session["Module"] on every request,
			// postbacks included.
			StringCollection m = new StringCollection();
			m.Add("93D68FF3-EB1F-4ABC-96F7-51D557439006");
			m.Add("93D68FF3-EB1F-4ABC-96F7-51D557439007");
			m.Add("93D68FF3-EB1F-4ABC-96F7-51D557439015");

			this.Session["Module"] = m;

			// Writes the application path straight into the response, ahead of the page markup.
			this.Response.Write(Request.ApplicationPath);

			Label1.Text = "";
			if (!IsPostBack)
			{
				server.Text = Server.MachineName;
			}

			Session["TRDemandType"] = "manager";
		}

		public Guid GuidID
		{
			get
			{
				// Returns the same GUID as the third entry placed in Session["Module"].
				return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439015}");
			}
		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void AutofillButton_Click(object sender, System.EventArgs e)
		{
			IDbSession session = null;
			try
			{
				string ConnectionString;
				//sa pwd
				ConnectionString = string.Format("Password={0};Persist Security Info=false;User ID={1};Initial Catalog=UFDATA_{2}_{3};Data Source={4}",
					pwd.Text.Trim(), user.Text.Trim(), db.SelectedValue.Trim(), year.Text.Trim(), server.Text.Trim());

				SelsaRo.U8.Framework.Login.UI.clsLogin loginObj ;
				loginObj = new SelsaRo.U8.Framework.Login.UI.clsLogin();

				// Logs in with the entered employee code and password, using a date built from the
				// entered year. The session date below is built from cIYear with the same suffix.
				bool result =loginObj.login("HM", emp.Text.Trim(), empPwd.Text.Trim(), server.Text.Trim(), year.Text.Trim() + "-12-12", db.SelectedValue, "");

				if (result == true)
				{
					U8Login.clsLogin u8login = new U8Login.clsLoginClass();
					u8login.ConstructLogin( loginObj.userToken );
					this.Session["HR_U8Login"] = u8login;

					// Except for the connection string and the language, the UserSession fields
					// come from the U8 login object rather than from the text boxes.
					UserSession session1 = new UserSession();
					
					session1.ConnectionString = ConnectionString;
					session1.User = u8login.cEmployeeId;
					session1.Year = u8login.cIYear;
					session1.Date = session1.Year + "-12-12";
					session1.Account = u8login.cAcc_Id;
					session1.Operator = u8login.cUserId;
					session1.Language = "zh-cn";
					session1.Server = u8login.dbServerName;
					session1.Pwd = u8login.cUserPassWord;
					session1.BsLogin = loginObj;
					session1.IsDataManager = u8login.IsAdmin;


					HttpContext.Current.Session["UserSession"] = session1;
					this.Session["LoginInfo"] = "aaa";
					Response.Redirect("HRWeb.aspx");

				}
				else
				{
					// A failed login leaves the session untouched and shows clsLogin's error text
					// in Label1.
					Label1.Text = loginObj.ErrDescript;
				}

			}
			catch(Exception ex)
			{
				Label1.Text = ex.Message;
			}
		}

		/// <summary>
		/// Throws with the employee code in the message when no hr_hi_person exists under that key,
		/// and returns quietly otherwise.
		/// </summary>
		private void UserIsExist(IDbSession session)
		{
			HREntityManager em = new HREntityManager(session);
			hr_hi_person person = (hr_hi_person)em.GetEntity(typeof(hr_hi_person), emp.Text.Trim());
			if (person == null)
			{
				throw new System.Exception(string.Format("编码为[{0}]的员工不存在", emp.Text.Trim()));
			}
		}

		protected void ShowDb()
		{
			IDbSession session = null;
			try
			{
				string ConnectionString;
				//sa pwd
				ConnectionString = string.Format("Password={0};Persist Security Info=false;User ID={1};Initial Catalog=UFSystem;Data Source={2}",
					pwd.Text.Trim(), user.Text.Trim(), server.Text.Trim());
			
				session = DbSessionFactory.CreateDbSession(ConnectionString, true);
				session.Open();
				// Each ua_account row becomes one list item showing cAcc_Name, with cAcc_Id as its
				// value; AutofillButton later reads that value.
				System.Data.DataTable t = session.GetDataTable("select * from ua_account");
				db.DataSource = t;
				db.DataTextField = "cAcc_Name";
				db.DataValueField = "cAcc_Id";
				db.DataBind();
			
			}
			catch (System.Exception ex)
			{
				Label1.Text = ex.Message;
			}
			finally
			{
				session.Close();
			}
		}

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			ShowDb();
		}

		/// <summary>
		/// Logs in with fixed credentials against the server, date and account of the given
		/// UserSession. On success it stores the U8 login in HR_U8Login and an open client-cursor
		/// ADODB connection in Adocn; a failed login throws with clsLogin's error text.
		/// </summary>
		private void SetU8Login(UserSession session)
		{
			SelsaRo.U8.Framework.Login.UI.clsLogin loginObj = new SelsaRo.U8.Framework.Login.UI.clsLogin();
			loginObj.WorkStationName = Request.UserHostAddress;
			bool result = loginObj.login("HB", "99901", "PASSWORD_PLACEHOLDER", session.Server, session.Date, session.Account, "");
			if (result == true)
			{
				U8Login.clsLogin u8login = new U8Login.clsLoginClass();
				u8login.ConstructLogin(loginObj.userToken);
				this.Session["HR_U8Login"] = u8login;

				ADODB.Connection adocn = new ADODB.ConnectionClass();
				adocn.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
				// The ADODB connection reuses the UserSession connection string behind an SQLOLEDB
				// provider prefix, with the password taken from the pwd box.
				adocn.Open(
					"Provider=SQLOLEDB.1;" + session.ConnectionString, 
					"sa", pwd.Text.Trim(), 0);
				HttpContext.Current.Session["Adocn"] = adocn;

			}
			else
			{
				throw new System.Exception(loginObj.ErrDescript);
			}
		}
	}
}
