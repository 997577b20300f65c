/*
 * Lists registered private databases and lets the user delete a registration no firm uses, open
 * the add page, or create and register a new database in one action. Page_Load creates the
 * PrivateDbSystem from the session connection string on each request. InitGrid loads the list into
 * dbData, which dgrDbRegister_ItemDataBound indexes by row position while the grid binds.
 * btnCreate_Click runs CreateDefaultDBInfo, then CreateDB, which makes the database through SMO
 * and runs a script file through ImportData, then SaveDBInfo, which checks the result and inserts
 * its registration. Errors appear either in lblMessage with the error style or as a message box
 * written to the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;
using System.IO;
using System.Text;
using System.Security;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using SELSARO.SYDAFEN.Common.Resources ;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.control;

namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
	/// <summary>
	/// 私有数据库的列表页面
	/// </summary>
	public class DBParasList : PageBase
	{
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Button btnCreate;
		/// <summary>
		/// Declared for the page markup and not otherwise used in this code.
		/// </summary>
		protected OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblDbList;
		protected System.Web.UI.WebControls.DataGrid dgrDbRegister;

		/// <summary>
		/// Rebuilt in every Page_Load from the session connection string.
		/// </summary>
		private PrivateDbSystem pdbSystem;
		/// <summary>
		/// Assigned only in InitGrid. dgrDbRegister_ItemDataBound runs during InitGrid's DataBind,
		/// so the field is set whenever that handler reads it.
		/// </summary>
		private PrivateDbData dbData;

		private ResourceManager resMgr;
		/// <summary>
		/// Both styles are created in OnInit and applied to lblMessage before each error or info
		/// text.
		/// </summary>
		private System.Web.UI.WebControls.Style lblMsgStyleError;
		private System.Web.UI.WebControls.Style lblMsgStyleInfo;

		/// <summary>
		/// 页面初始化事件处理函数
		/// </summary>
		/// <param name="sender">触发事件的控件</param>
		/// <param name="e">页面事件参数</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 准备页面资源
			resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

			// Every handler below uses this instance, so it must be created before any event
			// handler runs.
			pdbSystem = new PrivateDbSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));

			// Clears last request's message, so a message only shows on the response that set it.
			this.lblMessage.Text = String.Empty;

			if (!this.IsPostBack)
			{
				// 如果是第一次进入本页面，则显示数据库注册表dgrDbRegister中的记录
				this.InitGrid();
			}
		}

		/// <summary>
		/// 初始化dgrDbRegister网格视图
		/// </summary>
		private void InitGrid()
		{
			try
			{
				// 查询出数据库注册表中的记录
				this.dbData = this.pdbSystem.GetPrivateDbList();

				// 绑定数据源
				this.dgrDbRegister.DataSource = this.dbData;
				// Binds to the DbRegister table of the returned dataset; the empty check below
				// reads Tables[0] and so expects that table to come first.
				this.dgrDbRegister.DataMember = "DbRegister";
				this.dgrDbRegister.DataBind();

				// Shows the no-parameters info only when data came back with zero rows; failures
				// are reported by the catches below.
				if (this.dbData != null && this.dbData.Tables[0].Rows.Count == 0)
				{
					// 如果没有记录
					lblMessage.ApplyStyle(lblMsgStyleInfo);
					lblMessage.Text = resMgr.GetString("Info.NoPrivateParas");
				}
			}
			catch (DbQueryException dbEx)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = dbEx.Message;
			}
			catch (Exception ex)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = ex.Message;
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// The message styles are created after base.OnInit but before Page_Load, so InitGrid
			// and every handler can apply them.
			base.OnInit(e);
			this.lblMsgStyleError = new System.Web.UI.WebControls.Style();
			this.lblMsgStyleError.CssClass = "LabelMessageError";
			this.lblMsgStyleInfo = new System.Web.UI.WebControls.Style();
			this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.dgrDbRegister.ItemCreated +=new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgrDbRegister_ItemCreated);
			this.dgrDbRegister.ItemCommand +=new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrDbRegister_ItemCommand);
			this.dgrDbRegister.DeleteCommand +=new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrDbRegister_DeleteCommand);
			this.dgrDbRegister.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgrDbRegister_ItemDataBound);
		}
		#endregion

		/// <summary>
		/// 单击“增加私有数据库参数”按钮后的处理函数
		/// </summary>
		/// <param name="sender">触发事件的控件</param>
		/// <param name="e">页面事件参数</param>
		protected void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Redirect with endResponse false does not abort the thread, so the rest of the page
			// lifecycle still runs after the redirect is set.
			try
			{
				// 跳转到增加私有数据库参数页面
				Response.Redirect("PrivateDBAdd.aspx", false);
			}
			catch (Exception ex)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = ex.Message;
			}
		}

		/// <summary>
		/// 绑定每行数据时的处理
		/// ?此数据库已被某企业所选择
		///      ?数据库列表(dgrDbRegister)的当前行不可点击，此时单击删除按钮不起作用
		/// </summary>
		/// <param name="sender">触发事件的控件</param>
		/// <param name="e">页面事件参数</param>
		private void dgrDbRegister_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// DataItem is null for header, footer and pager items, which are skipped.
				if (e.Item.DataItem != null)
				{
					// Relies on the item index matching the row position in Tables[0]. FirmCount
					// must be a boxed int, because any other type throws InvalidCastException,
					// which the catch shows.
					if ((int)(this.dbData.Tables[0].Rows[e.Item.ItemIndex]["FirmCount"]) > 0)
					{
						// 如果此参数正在被某企业选择，则该行只读
						e.Item.Cells[1].Enabled = false;
						// Cell 1 holds the delete link set up in ItemCreated; disabling it and
						// blanking its text leaves no delete action on a database used by any
						// firm.
						e.Item.Cells[1].Text = String.Empty;
					}
					else
					{
						e.Item.Cells[6].Text = "0" ;
					}

					// 为每行添加一属性, 以记录每行数据库数据库模板注册表(DbRegister)的DbRegisterID值
					string dbRegisterID = this.dbData.Tables[0].Rows[e.Item.ItemIndex]["DbRegisterID"].ToString();
					// Double-clicking the row calls the client function ShowDetails with a query
					// string; for DbRegisterID 12 the argument is '?DbRegisterID=12'.
					e.Item.Attributes.Add("OnDblClick", "javascript:ShowDetails('?DbRegisterID=" + dbRegisterID + "');");
					e.Item.Attributes.Add("OnMouseOver", "javascript:MouseOver(this)");
					e.Item.Attributes.Add("OnMouseLeave", "javascript:MouseLeave(this)");
				}
			}
			catch (Exception ex)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = ex.Message;
			}
		}

		/// <summary>
		/// 点击Delete链接，执行删除表记录
		/// </summary>
		/// <param name="source">触发事件的控件</param>
		/// <param name="e">页面事件参数</param>
		private void dgrDbRegister_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			int dbRegID;
			bool retCode;

			try
			{
				// 初始化页面
				this.lblMessage.Text = "";

				// DataKeys supplies the DbRegister ID of the clicked row by its item index.
				if (this.dgrDbRegister.DataKeys != null)
				{
					// 取得当前DbRegister表中的ID
                    dbRegID = (int)this.dgrDbRegister.DataKeys[e.Item.ItemIndex];

					// 删除表数据库数据库模板注册表(DbRegister)的指定内容
					try
					{
						// A false result shows no message; a delete exception is shown as a
						// message box, and in both cases the grid is still reloaded.
						retCode = this.pdbSystem.DeletePrivateDb(dbRegID);
						if (retCode)
						{
							// 执行成功，提示用户操作成功
							this.SetPageTip(SYDAFENString.Trim(this.resMgr.GetString("Info.PrivateDbParaDeleteSuccess")));
						}
					}
					catch (PrivateDbDeleteException msgDeleteEx)
					{
						// 删除出错
						Response.Write(CommonFunction.WinMsgBox(msgDeleteEx.Message));

					}

					// 重新查询一次，刷新页面
					this.InitGrid();
				}
			}
            catch (PrivateDbDeleteException delException)
            {
                // 页面提示删除数据库模板注册信息发生错误对话框
                lblMessage.ApplyStyle(lblMsgStyleError);
                // Reached when the delete exception is raised outside the inner try, for example
                // by the reload.
                lblMessage.Text = delException.Message;
            }
			catch (Exception ex)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = ex.Message;
			}
		}

		/// <summary>
		/// 添加数据库注册表(DbRegister)对应的窗体上的dgrDbRegister项
		/// 执行的操作
		/// ?为每行的“删除”按钮注册客户端脚本
		/// </summary>
		/// <param name="sender">触发此事件的控件</param>
		/// <param name="e">页面事件参数</param>
		private void dgrDbRegister_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				if (e.Item != null)
				{
					// Only data rows (Item, AlternatingItem and EditItem) get the script; header,
					// footer and other item types are left alone.
					switch (e.Item.ItemType)
					{
						case ListItemType.Item:
						case ListItemType.AlternatingItem:
						case ListItemType.EditItem:

							// 为每行DrbRegister的"删除"按钮添加客户端脚本
							System.Web.UI.WebControls.TableCell btnDelete = e.Item.Cells[1];

							// The check skips cells without controls, such as one whose content
							// has been cleared.
							if (btnDelete.Controls.Count > 0)
							{
								// 注册客户端脚本，确认用户是否确信删除记录
								System.Web.UI.WebControls.LinkButton btn = (LinkButton)btnDelete.Controls[0];
                                // The click handler returns the confirm result, so cancelling
                                // stops the postback. The resource text sits inside single quotes
                                // in the script.
                                btn.Attributes.Add("onclick", "return WinConfirmBox('" + resMgr.GetString("Info.ConfirmDeletePrivateDb") + "');");
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = ex.Message;
			}
		}

        /// <summary>
        /// 网格命令事件处理函数
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgrDbRegister_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
        }

        #region Private Parameter---------------------------------------------------------------------------
        /// <summary>
        /// Holds one database's connection and naming values as they pass from CreateDefaultDBInfo
        /// through CreateDB, ImportData and SaveDBInfo.
        /// </summary>
        private class DBInfo
        {
            public string dbCode;
            public string svr;
            public string svrName;
            public string instName;
            public string dbName;
            public string user;
            public string pwd;
            public string memo;
        }
        #endregion

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnCreate_Click(object sender, System.EventArgs e)
        {
            DBInfo dbInfo = CreateDefaultDBInfo();
            if (this.CreateDB(dbInfo))
            {
                // Waits two seconds after a successful create before SaveDBInfo reconnects and
                // checks the new database's tables.
                System.Threading.Thread.Sleep(2000);
                if (this.SaveDBInfo(dbInfo))
                {
                    InitGrid();
                }
            }
            // Runs whether or not creation and saving succeeded.
            this.btnAdd.Enabled = true;
        }

        private DBInfo CreateDefaultDBInfo()
        {
            DBInfo dbInfo = new DBInfo();

            dbInfo.svr = this.GetSessionStringValue(SESSION_DBSERVER);
            // Single and double quotes are removed from the session password before it is used.
            dbInfo.pwd = this.GetSessionStringValue(SESSION_DBPWD).Replace("'", "").Replace("\"", "");
            dbInfo.user = "sa";
            // The server value doubles as the server name and the instance name is empty;
            // SaveDBInfo registers the database with these values.
            dbInfo.svrName = dbInfo.svr;
            dbInfo.instName = "";
            dbInfo.memo = "";

            DateTime now = DateTime.Now;
            // The name is built from the current time: the last two digits of the year, then
            // month, day, hour, minute and second through FillZero with width 2, then milliseconds
            // with width 3.
            dbInfo.dbName = now.Year.ToString().Substring(2)
                + DBParasAdd.FillZero(now.Month.ToString(), 2) + DBParasAdd.FillZero(now.Day.ToString(), 2)
                + DBParasAdd.FillZero(now.Hour.ToString(), 2) + DBParasAdd.FillZero(now.Minute.ToString(), 2)
                + DBParasAdd.FillZero(now.Second.ToString(), 2) + DBParasAdd.FillZero(now.Millisecond.ToString(), 3);

            // The code and the database name are the same timestamp string.
            dbInfo.dbCode = dbInfo.dbName;

            return dbInfo;
        }

        /// <summary>
        /// 新建数据库实体
        /// </summary>
        /// <param name="dbInfo"></param>
        /// <returns></returns>
        private bool CreateDB(DBInfo dbInfo)
        {
            ServerConnection svrConn = new ServerConnection(dbInfo.svr, dbInfo.user, dbInfo.pwd);
            Server svr = new Server(svrConn);
            try
            {
                svr.ConnectionContext.Connect();
                // An existing database with the same name stops creation, after disconnecting.
                if (svr.Databases[dbInfo.dbName] != null)
                {
                    Response.Write(CommonFunction.WinMsgBox("已经存在相同名称的数据库。"));
                    svr.ConnectionContext.Disconnect();
                    return false;
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // Connection failures surface as either COMException or
                // ConnectionFailureException, and both give the same message and return false.
                Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                return false;
            }
            catch (ConnectionFailureException)
            {
                Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                return false;
            }

            try
            {
                Database db = new Database(svr, dbInfo.dbName);
                // Passing false to Create makes a new empty database rather than attaching
                // existing files.
                db.Create(false);

                string datFileName = String.Empty;
                #region 导入私有库脚本
                // The script file is resolved relative to this page and is run inside the new
                // database.
                datFileName = Server.MapPath("../../component/PrvTemp.sql");
                this.ImportData(datFileName, dbInfo);
                SetPageTip(SYDAFENString.Trim("创建数据库成功！"));
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in creating or scripting drops the database if it was created, so no
                // half-built database is left behind.
                if (svr.Databases[dbInfo.dbName] != null)
                    svr.Databases[dbInfo.dbName].Drop();

                Response.Write(
                    CommonFunction.WinMsgBox("创建数据库事发生错误<br>" + Server.HtmlEncode(ex.Message).Replace("\n", "<br>")));
                return false;
            }
            // Disconnects only on the success path.
            svr.ConnectionContext.Disconnect();
            return true;
        }

        /// <summary>
        /// 保存数据库连接信息
        /// </summary>
        /// <param name="dbInfo"></param>
        /// <returns></returns>
        private bool SaveDBInfo(DBInfo dbInfo)
        {
            ServerConnection svrConn = new ServerConnection(dbInfo.svr, dbInfo.user, dbInfo.pwd);
            Server svr = new Server(svrConn);
            try
            {
                svr.ConnectionContext.Connect();
                // Registration goes ahead only when the connection test passes. A failed test, or
                // a false Insert result, falls through to return false with no message.
                if (this.pdbSystem.TestConnString(dbInfo.svrName, dbInfo.instName, dbInfo.dbName, dbInfo.user, dbInfo.pwd, false))
                {
                    // 验证是否是私有库数据库
                    if (svr.Databases[dbInfo.dbName].Tables["ConsolidateItem"] == null)
                    {
                        Response.Write(CommonFunction.WinMsgBox("该数据库不是合并报表的私有数据库，请选择或创建一个合并报表的私有数据库。"));
                        return false;
                    }

                    bool returnCode = this.pdbSystem.Insert(dbInfo.dbCode, dbInfo.svrName, dbInfo.instName, dbInfo.dbName,
                        dbInfo.user, dbInfo.pwd, dbInfo.memo);
                    if (returnCode)
                    {
                        SetPageTip(SYDAFENString.Trim("增加私有数据库参数成功！"));

                        return true;
                    }
                }
            }
            catch (DbConnectionException)
            {
                // Each known exception type maps to its own message box, and any of them leads to
                // the false return below.
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.AddNoExistPrivateDb")));
            }
            catch (PrivateDbAlreadyHaveException privateEx)
            {
                Response.Write(CommonFunction.WinMsgBox(privateEx.Message));
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确。"));
            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
            }
            return false;
        }

        /// <summary>
        /// 导入数据库脚本
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="dbInfo"></param>
        private bool ImportData(string fileName, DBInfo dbInfo)
        {
            ServerConnection svrConn = new ServerConnection(dbInfo.svr, dbInfo.user, dbInfo.pwd);
            Server svr = new Server(svrConn);

            // Reads the whole script file into memory at once.
            System.IO.FileStream stream = System.IO.File.Open(fileName, System.IO.FileMode.Open, FileAccess.Read);

            byte[] strCon = new byte[stream.Length];
            stream.Read(strCon, 0, (int)(stream.Length));
            // The bytes are decoded as UTF-8 and trimmed, so a file with only whitespace counts as
            // empty below.
            string strSql = Encoding.UTF8.GetString(strCon).Trim();
            stream.Close();

            if (strSql.Trim().Length == 0)
            {
                Response.Write(CommonFunction.WinMsgBox("导入私有库脚本失败！"));
                return false;
            }

            try
            {
                // Setting DatabaseName before Connect makes the script run in the new database
                // rather than the login's default database.
                svr.ConnectionContext.DatabaseName = dbInfo.dbName;
                svr.ConnectionContext.Connect();
                svr.ConnectionContext.ExecuteNonQuery(strSql);
                return true;
            }
            catch (Exception ex)
            {
                // Any execution error is rethrown, so CreateDB's catch handles it and drops the
                // new database.
                throw ex;
            }
        }
	}
}
