/*
 * Registers a new private database for consolidated reporting, hosting the DBParas control in add
 * mode. On first load the control gets a timestamp-based code and name, the session's server and
 * the user sa. Each button handler reads the fields through DBParameters, forms the server name
 * from computer and optional instance, and opens its own SMO connection that a finally block
 * disconnects. Save and the connection test both require a ConsolidateItem table in the target
 * database. The test enables creation when the database is missing, and creation makes an empty
 * database, runs PrvTemp.sql into it through ImportData and drops it on failure.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI;
using System.Resources;
using System.IO;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
    using System.Threading;

    /// <summary>
    ///	主要功能：私有数据库参数新增页面类
    /// </summary>
    public class DBParasAdd : PageBase
    {
        protected Button btnSave;
        protected Button btnRefresh;
        protected Button btnConnTest;
        protected Button btnCreateDB;
        protected Button btnReturn;
        protected Label lblMessage;
        /// <summary>
        /// Embedded parameter control; all field values are read and written through its
        /// DBParameters property.
        /// </summary>
        protected SELSARO.SYDAFEN.Web.aspx.PrivateDB.DBParas DBParasOperAdd;

        /// <summary>
        /// 私有数据库名称由日期时间各部分组成，需要添加‘0’凑足长度
        /// </summary>
        /// <param name="input"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string FillZero(string input, int len)
        {
            // Pads on the left to exactly len characters. FillZero("7", 2) builds "007", drops the
            // first character and returns "07". Longer input keeps only its last len characters,
            // so "123" with 2 gives "23", and empty input returns len zeros.
            string strZero = new string('0', len);
            string resStr = strZero + input;
            int strlen = input.Length;
            return resStr.Substring(strlen);
        }

        private void CreateDefaultDBInfo()
        {
            //根据当前时间来自动设定私有数据库的名称
            DateTime curDateTime = DateTime.Now;
            // Builds a 15-digit name: a four-digit year keeps its last two digits, then month,
            // day, hour, minute and second are padded to two digits and milliseconds to three. For
            // example, month 3 and millisecond 7 become "03" and "007". The same string serves as
            // both registration code and database name, well within the 40-character name check.
            string dbName = curDateTime.Year.ToString().Substring(2) +
                FillZero(curDateTime.Month.ToString(), 2) +
                FillZero(curDateTime.Day.ToString(), 2) +
                FillZero(curDateTime.Hour.ToString(), 2) +
                FillZero(curDateTime.Minute.ToString(), 2) +
                FillZero(curDateTime.Second.ToString(), 2) +
                FillZero(curDateTime.Millisecond.ToString(), 3);

            PrivateDbParas privDbPara = new PrivateDbParas();
            // The default server comes from the session value stored under SESSION_DBSERVER.
            privDbPara.Computer = GetSessionStringValue(common.PageBase.SESSION_DBSERVER);

            privDbPara.DbRegisterCode = dbName;
            privDbPara.DBName = dbName;
            privDbPara.DbUser = "sa";
            privDbPara.Instance = "";
            privDbPara.Memo = "";
            // The password is taken from the control's current value before the new object
            // replaces the control's data.
            privDbPara.Pwd = DBParasOperAdd.DBParameters.Pwd;
            DBParasOperAdd.DBParameters = privDbPara;
        }
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        /// <summary>
        /// Facade for registration and connection checks; Page_Load rebuilds it on every request
        /// from the session connection string, before any button handler runs.
        /// </summary>
        private PrivateDbSystem pdbSystem;

        private Style lblMsgStyleError;
        private Style lblMsgStyleInfo;

        #region 页面载入，初始化及其它事件
        /// <summary>
        /// 主要功能：页面载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            pdbSystem = new PrivateDbSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
            try
            {
                lblMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                //显示错误消息
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = ex.Message;
            }

            // Defaults are applied only on the first request so that postbacks keep what the user
            // typed. OperationType is set before CreateDefaultDBInfo, and the control's own Load
            // later reapplies that mode.
            if (!Page.IsPostBack)
            {
                DBParasOperAdd.OperationType = DBOperTypeEnum.DBAdd;
                CreateDefaultDBInfo();
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);

            lblMsgStyleError = new Style();
            lblMsgStyleError.CssClass = "LabelMessageError";
            lblMsgStyleInfo = new Style();
            lblMsgStyleInfo.CssClass = "LabelMessageInfo";
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region 按钮Web控件的click事件
        /// <summary>
        /// 主要功能：保存按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSave_Click(object sender, System.EventArgs e)
        {
            // IsValid reflects every validator on the page, including the control's required,
            // pattern and custom ones; when any fails, nothing happens.
            if (IsValid)
            {
                // Blocks the request thread for two seconds before any work starts.
                Thread.Sleep(2000);

                // Each DBParameters read re-copies all box values into the control's kept object,
                // so these seven reads all see the same current text.
                string DbRegisterCode = DBParasOperAdd.DBParameters.DbRegisterCode;
                string Computer = DBParasOperAdd.DBParameters.Computer;
                string Instance = DBParasOperAdd.DBParameters.Instance;
                string DBName = DBParasOperAdd.DBParameters.DBName;
                string DbUser = DBParasOperAdd.DBParameters.DbUser;
                string Pwd = DBParasOperAdd.DBParameters.Pwd;
                string Memo = DBParasOperAdd.DBParameters.Memo;

                string svr;
                // An empty instance addresses the default instance by computer name alone;
                // otherwise computer SRV01 and instance SQL2 give SRV01\SQL2.
                if (Instance == string.Empty)
                    svr = Computer;
                else
                    svr = Computer + "\\" + Instance;

                // 连接到SQL Server
                ServerConnection connection = new ServerConnection(svr, DbUser, Pwd);
                Server sqlServer = new Server(connection);
                try
                {
                    //打开连接
                    sqlServer.ConnectionContext.Connect();

                    // Only a passing test goes on; when TestConnString returns false, nothing is
                    // shown and nothing is saved.
                    if (pdbSystem.TestConnString(Computer, Instance, DBName, DbUser, Pwd, false))
                    {
                        // SMO returns null for a missing table, so a database without
                        // ConsolidateItem is refused and the create button is turned off; the
                        // return still runs the finally block. If the database itself is absent,
                        // the Databases indexer yields null and the member access throws into the
                        // general catch.
                        if (sqlServer.Databases[DBName].Tables["ConsolidateItem"] == null)
                        {
                            btnCreateDB.Enabled = false;
                            Response.Write(CommonFunction.WinMsgBox("该数据库不是合并报表的私有数据库，请选择或创建一个合并报表的私有数据库。"));
                            return;
                        }
                        // 添加私有数据库登记信息
                        bool i = pdbSystem.Insert(DbRegisterCode, Computer, Instance, DBName, DbUser, Pwd, Memo);
                        // A false result from Insert leaves the page without any message.
                        if (i)
                        {
                            SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.PrivateDbParaAddSuccess")));
                            Response.Write(CommonFunction.WinMsgBox(SYDAFENString.Trim(resMgr.GetString("Info.PrivateDbParaAddSuccess"))));
                        }
                    }
                }
                catch (DbConnectionException dbConnectExp)
                {
                    //数据库不存在
                    Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.AddNoExistPrivateDb")));
                }
                catch (PrivateDbAlreadyHaveException privDBHaveExp)
                {
                    // A duplicate registration is reported in the page label, in the error style,
                    // rather than in a popup.
                    lblMessage.ApplyStyle(lblMsgStyleError);
                    lblMessage.Text = privDBHaveExp.Message;
                }
                catch (System.Runtime.InteropServices.COMException comExp)
                {
                    Response.Write(CommonFunction.WinMsgBox("保存失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                }
                catch (Exception exp)
                {
                    Response.Write(CommonFunction.WinMsgBox("保存失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                }
                finally
                {
                    // Runs on every path, including the early return, so each save opens and
                    // closes one server connection.
                    sqlServer.ConnectionContext.Disconnect();
                }
            }
        }
        /// <summary>
        /// 刷新按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Refresh blanks every field, including the generated code and name. Defaults are
                // not rebuilt, since CreateDefaultDBInfo runs only on the first load.
                EmptyFields();
                lblMessage.Text = string.Empty;
            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
            }
        }
        /// <summary>
        /// 返回按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReturn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing false lets the request finish normally instead of ending the response
                // with a thread abort.
                Response.Redirect("PrivateDBList.aspx", false);
            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
            }
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        protected void btnConnTest_Click(object sender, EventArgs e)
        {
            if (IsValid)
            {

                string Computer = DBParasOperAdd.DBParameters.Computer;
                string Instance = DBParasOperAdd.DBParameters.Instance;
                string DBName = DBParasOperAdd.DBParameters.DBName;
                string DbUser = DBParasOperAdd.DBParameters.DbUser;
                string Pwd = DBParasOperAdd.DBParameters.Pwd;
                string Memo = DBParasOperAdd.DBParameters.Memo;

                string svr;
                if (Instance == string.Empty)
                    svr = Computer;
                else
                    svr = Computer + "\\" + Instance;

                // 连接到SQL Server
                ServerConnection connection = new ServerConnection(svr, DbUser, Pwd);
                Server sqlServer = new Server(connection);
                try
                {
                    //打开连接
                    sqlServer.ConnectionContext.Connect();

                    // The connection result is held while the table check runs first, so a missing
                    // ConsolidateItem table is reported even when the connection test would pass.
                    bool connected = pdbSystem.TestConnString(Computer, Instance, DBName, DbUser, Pwd, false);
                    if (sqlServer.Databases[DBName].Tables["ConsolidateItem"] == null)
                    {
                        btnCreateDB.Enabled = false;
                        Response.Write(CommonFunction.WinMsgBox("该数据库不是合并报表的私有数据库，请选择或创建一个合并报表的私有数据库。"));
                        return;
                    }
                    if (connected)
                    {
                        SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.TestConnectionSuccess")));
                        Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.TestConnectionSuccess")));
                    }
                }
                catch (DbConnectionException dbConnectExp)
                {
                    // After TestConnString fails with a DbConnectionException, the server is
                    // reached again to see whether only the database is missing. If so, the create
                    // button is enabled; otherwise the exception's own message is shown.
                    sqlServer.ConnectionContext.Connect();
                    if (sqlServer.Databases[DBName] == null)
                    {
                        btnCreateDB.Enabled = true;
                        Response.Write(CommonFunction.WinMsgBox("该数据库不存在请创建"));
                        sqlServer.ConnectionContext.Disconnect();
                        return;
                    }
                    Response.Write(CommonFunction.WinMsgBox(dbConnectExp.Message));
                }
                catch (System.Runtime.InteropServices.COMException comExp)
                {
                    Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                }
                catch (Exception exp)
                {
                    Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确和网络是否连接正常。"));
                }
                finally
                {
                    sqlServer.ConnectionContext.Disconnect();
                }
            }
        }

        private void EmptyFields()
        {
            try
            {
                PrivateDbParas privDBPara = new PrivateDbParas();

                privDBPara.DbRegisterCode = string.Empty;
                privDBPara.Computer = string.Empty;
                privDBPara.Instance = string.Empty;
                privDBPara.DBName = string.Empty;
                privDBPara.DbUser = string.Empty;
                privDBPara.Pwd = string.Empty;
                privDBPara.Memo = string.Empty;
                // Assigning a new object through the setter writes the empty strings into every
                // box.
                DBParasOperAdd.DBParameters = privDBPara;
            }
            catch (Exception exp)
            {
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = exp.Message;
            }
        }

        /// <summary>
        /// 主要功能：创建数据库按钮的单击事件
        /// </summary>
        protected void btnCreateDB_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers, this one returns early when validation fails.
            if (!IsValid)
                return;

            string Computer = DBParasOperAdd.DBParameters.Computer;
            string Instance = DBParasOperAdd.DBParameters.Instance;
            string DBName = DBParasOperAdd.DBParameters.DBName;
            string DbUser = DBParasOperAdd.DBParameters.DbUser;
            string Pwd = DBParasOperAdd.DBParameters.Pwd;
            string Memo = DBParasOperAdd.DBParameters.Memo;

            string svr;
            if (Instance == string.Empty)
                svr = Computer;
            else
                svr = Computer + "\\" + Instance;

            // 连接到SQL Server
            ServerConnection connection = new ServerConnection(svr, DbUser, Pwd);
            Server sqlServer = new Server(connection);
            try
            {

                //打开连接
                sqlServer.ConnectionContext.Connect();

                // Refuses to create over an existing database of the same name.
                if (sqlServer.Databases[DBName] != null)
                {
                    Response.Write(CommonFunction.WinMsgBox("已经存在相同名称的数据库。"));                   
                }
                else
                {

                    #region 创建数据库
                    try
                    {
                        Database thisDatabase = new Database(sqlServer, DBName);
                        // Creates an empty database with server defaults; tables come only from
                        // the script that follows.
                        thisDatabase.Create(false);

                        string m_FileName = string.Empty;
                        // The script path is resolved on the web server relative to this page.
                        m_FileName = Server.MapPath("../../component/PrvTemp.sql");

                        // ImportData opens a second connection bound to the new database; any
                        // exception it throws lands in the catch below.
                        this.ImportData(m_FileName);
                        btnCreateDB.Enabled = false;
                        Thread.Sleep(2000);
                        SetPageTip(SYDAFENString.Trim("创建数据库成功！"));
                        Response.Write(CommonFunction.WinMsgBox(SYDAFENString.Trim("创建数据库成功！")));
                    }
                    catch (Exception Exp)
                    {
                        // When creation or script import fails, the database is dropped if it now
                        // exists, so no partly built database remains and a retry can create it
                        // afresh.
                        if (sqlServer.Databases[DBName] != null)
                            sqlServer.Databases[DBName].Drop();

                        // The exception text is HTML-encoded and its line breaks turned into <br>
                        // for the popup.
                        Response.Write(CommonFunction.WinMsgBox("创建数据库事发生错误<br>" + Server.HtmlEncode(Exp.Message).Replace("\n", "<br>")));

                    }
                    #endregion
                }

                
            }
            catch (System.Runtime.InteropServices.COMException comExp)
            {
                Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                return;
            }
            catch (Exception exp)
            {
                Response.Write(CommonFunction.WinMsgBox("连接测试失败，请检查计算机名、实例名、用户名、口令是否正确。"));
                return;
            }
            finally
            {
                sqlServer.ConnectionContext.Disconnect();
            }
        }
        /// <summary>
        /// 功能：通过SQL脚本在目标数据库中创建数据库表
        /// </summary>
        /// <param name="fileName">SQL脚本的绝对路径</param>
        private bool ImportData(string fileName)
        {
            #region 创建数据库表
            string Computer = DBParasOperAdd.DBParameters.Computer;
            string Instance = DBParasOperAdd.DBParameters.Instance;
            string DBName = DBParasOperAdd.DBParameters.DBName;
            string DbUser = DBParasOperAdd.DBParameters.DbUser;
            string Pwd = DBParasOperAdd.DBParameters.Pwd;
            string Memo = DBParasOperAdd.DBParameters.Memo;

            string svr;
            if (Instance == string.Empty)
                svr = Computer;
            else
                svr = Computer + "\\" + Instance;

            // 连接到SQL Server
            ServerConnection connection = new ServerConnection(svr, DbUser, Pwd);
            Server sqlServer = new Server(connection);

            string str = string.Empty;
            // Reads the whole script file into memory and decodes it as UTF-8 before trimming.
            FileStream fileStr = File.Open(fileName, FileMode.Open, FileAccess.Read);
            Byte[] btArr = new Byte[fileStr.Length];
            fileStr.Read(btArr, 0, (int)fileStr.Length);
            str = System.Text.Encoding.UTF8.GetString(btArr).Trim();
            fileStr.Close();
            // An empty or whitespace-only script shows a popup and returns false without
            // connecting.
            if (str.Trim().Length == 0)
            {
                Response.Write(CommonFunction.WinMsgBox("获取私有库脚本失败！"));
                return false;
            }

            #endregion

            try
            {
                // 执行SQL脚本
                sqlServer.ConnectionContext.DatabaseName = DBName;
                sqlServer.ConnectionContext.Connect();

                sqlServer.ConnectionContext.ExecuteNonQuery(str);

                return true;
            }
            catch (Exception exp)
            {
                // Rethrows so the caller's catch reports the failure and drops the database; the
                // finally block still disconnects first.
                throw exp;

            }
            finally
            {
                sqlServer.ConnectionContext.Disconnect();
            }
        }
         #endregion
    }
}
