/*
 * Lists analysis firms in a grid and lets the user start, stop or delete each one, or go to a page
 * for adding one. Page_Load builds an AnalyseFirmSystem from the session connection string on
 * every request, and MyInit loads and binds the list only on the first request. ItemDataBound
 * reads each row's Status to set the status text and the start/stop link caption. ItemCommand
 * later compares that caption against resource strings to pick the action. Starting a firm first
 * brings its private SQL Server database up to date through SMO by running a script file. Every
 * grid command then calls MyInit again to rebind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.IO;

using System.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;

using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;


namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	public class AnalyseFirmList :SELSARO.SYDAFEN.Web.common.PageBase
	{
        protected System.Web.UI.WebControls.Button btnAdd;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.DataGrid dgrFirmList;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblFirmList;
        ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        private SELSARO.SYDAFEN.BusinessFacade.AnalyseFirmSystem firmSystem;
        private DataSet dbData = new DataSet();
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;


        /// <summary>
        /// firmSystem is rebuilt on every request, including postbacks, so grid command handlers
        /// can use it. dbData, however, is filled only when MyInit runs.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            firmSystem = new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            if (!this.Page.IsPostBack)
            {
                MyInit();
            }
        }

        /// <summary>
        /// Fills dbData, then binds the grid. ItemDataBound indexes dbData.Tables[0] by item index
        /// while the bind runs, so the load has to come before DataBind.
        /// </summary>
        private void MyInit()
        {
            try
            {
                #region 自定义变量初始化
                dbData = firmSystem.GetAnalyseFirmList();

                dgrFirmList.DataSource = dbData;
                dgrFirmList.DataMember = "FirmPrivateDbList";
                dgrFirmList.DataBind();

                // The empty-list message checks table 0, while the grid binds the
                // "FirmPrivateDbList" member. Errors here are shown as a browser message box
                // rather than on the label.
                if (dbData != null && dbData.Tables[0].Rows.Count == 0)
                {
                    lblMessage.Text = resMgr.GetString("Info.NoAnalyseFirmList");
                }

                btnAdd.Enabled = false;
                this.btnAdd.Enabled = true;
                #endregion
            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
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
            // The styles are created after InitializeComponent and base.OnInit, so they exist
            // before Page_Load runs.
            lblMsgStyleError = new Style();
            lblMsgStyleError.CssClass = "LabelMessageError";
            lblMsgStyleInfo = new Style();
            lblMsgStyleInfo.CssClass = "LabelMessageInfo";
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgrFirmList.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgrFirmList_ItemCommand);
            this.dgrFirmList.ItemDataBound += new DataGridItemEventHandler(dgrFirmList_ItemDataBound);
        }
        #endregion

        #region 用户事件

        protected void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing false leaves the rest of the request running rather than ending the
                // response at this point.
                Response.Redirect("AnalyseFirmAdd.aspx", false);
            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
                return;
            }
        }

        /// <summary>
        /// 添加超级链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgrFirmList_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // DataItem is null for header and footer items, so only data rows get status text
                // and client scripts.
                if (e.Item.DataItem != null)
                {
                    // Status "O" marks a firm in use: the status cell shows the in-use text, link
                    // 0 offers stopping, and the delete link in cell 1 is blanked and disabled. A
                    // firm in use therefore cannot be deleted from the grid. Status "F" shows the
                    // stopped text and offers starting. Any other value leaves the cells as bound.
                    if (dbData.Tables[0].Rows[e.Item.ItemIndex]["Status"].ToString().ToUpper() == "O")
                    {
                        e.Item.Cells[5].Text = resMgr.GetString("Content.PrivateDbOnUse");
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = resMgr.GetString("Content.PrivateDbOnStop");
                        ((LinkButton)e.Item.Cells[1].Controls[0]).Enabled = false;
                        ((LinkButton)e.Item.Cells[1].Controls[0]).Text = String.Empty;
                    }
                    else if (dbData.Tables[0].Rows[e.Item.ItemIndex]["Status"].ToString().ToUpper() == "F")
                    {
                        e.Item.Cells[5].Text = resMgr.GetString("Content.PrivateDbOnStop");
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = resMgr.GetString("Content.PrivateDbStart");
                    }

                    // The firm code is escaped with JsStringEncode because it is placed inside a
                    // single-quoted JavaScript string in the double-click handler.
                    string FirmCode = dbData.Tables[0].Rows[e.Item.ItemIndex]["FirmCode"].ToString();
                    e.Item.Attributes.Add("OnDblClick", "javascript:ShowDetails('?FirmCode=" + JsStringEncode(FirmCode) + "');");
                    e.Item.Attributes.Add("OnMouseOver", "javascript:MouseOver(this)");
                    e.Item.Attributes.Add("OnMouseLeave", "javascript:MouseLeave(this)");
                }

                if (e.Item != null)
                {
                    switch (e.Item.ItemType)
                    {
                        case ListItemType.Item:
                        case ListItemType.AlternatingItem:
                        case ListItemType.EditItem:

                            #region 给单个单位 添加JS函数加以确认是否真做删除

                            // This runs only for rows whose delete cell still holds a control. The
                            // resource format string receives the escaped firm code as {0}, and
                            // the result is wrapped in WinConfirmBox('...'). The link posts back
                            // only if the user confirms.
                            TableCell tCell = e.Item.Cells[1];
                            if (tCell.Controls.Count > 0)
                            {
                                LinkButton lb = (LinkButton)tCell.Controls[0];
                                string straMsg = String.Format(resMgr.GetString("Info.ConfirmDeleteAnalyseFirm"),
                                    JsStringEncode(((System.Data.DataRowView)e.Item.DataItem).Row["FirmCode"].ToString()));
                                lb.Attributes.Add("onclick", "return WinConfirmBox('" + straMsg + "');");
                            }
                            #endregion

                            break;
                    }
                }



            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
            }

        }

        /// <summary>
        /// 响应DataGird的事件
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void dgrFirmList_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The action is chosen from the caption that ItemDataBound gave link 0, not from the
            // stored status. Renaming either resource string would therefore stop the matching
            // branch from ever running.
            if (e.CommandName == "StartOrStop")
            {
                if (((LinkButton)e.Item.Cells[0].Controls[0]).Text == resMgr.GetString("Content.PrivateDbStart"))
                {

                    string sFirmCode = dgrFirmList.DataKeys[e.Item.ItemIndex].ToString();
                    string FirmName = e.Item.Cells[4].Text;

                    // The private database is upgraded before the status is set to "O". If
                    // UpdatePrivateDBByFirmCode throws, nothing in this handler catches it, so the
                    // firm is not marked as started.
                    UpdatePrivateDBByFirmCode(sFirmCode);

                    firmSystem.UpdateAnalyseFirm(sFirmCode, FirmName, "O");
                    ((LinkButton)e.Item.Cells[1].Controls[0]).Enabled = false;
                    ((LinkButton)e.Item.Cells[1].Controls[0]).Text = String.Empty;
                    SetPageTip("启用成功！");

                }
                else if (((LinkButton)e.Item.Cells[0].Controls[0]).Text == resMgr.GetString("Content.PrivateDbOnStop"))
                {
                    // Stopping only changes the status to "F" and restores the delete link. The
                    // private database is not touched.
                    string sFirmCode = dgrFirmList.DataKeys[e.Item.ItemIndex].ToString();
                    string FirmName = e.Item.Cells[4].Text;
                    firmSystem.UpdateAnalyseFirm(sFirmCode, FirmName, "F");
                    ((LinkButton)e.Item.Cells[1].Controls[0]).Enabled = true;
                    ((LinkButton)e.Item.Cells[1].Controls[0]).Text = resMgr.GetString("Content.Delete");
                    SetPageTip("停用成功！");
                }
            }
            else if (e.CommandName == "Delete")
            {
                #region  删除一个利润分析公司
                try
                {
                    // The firm key comes from DataKeys by item index. A false return from
                    // DeleteAnalyseFirm and an exception are both reported as message boxes.
                    if (firmSystem.DeleteAnalyseFirm(dgrFirmList.DataKeys[e.Item.ItemIndex].ToString()))
                    {
                        SetPageTip(resMgr.GetString("Info.DeleteAnalyseFirmSuccess"));
                    }
                    else
                    {
                        Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Error.DeleteAnalyseFirmFailure")));
                    }


                }
                catch (Exception ex)
                {
                    Response.Write(CommonFunction.WinMsgBox(ex.Message));
                }
                #endregion
            }


            // Rebinding reloads dbData and reapplies the captions, replacing the link changes made
            // just above.
            MyInit();
        }


        /// <summary>
        /// Looks up the firm's private database record and tests the connection with its stored
        /// credentials. If the version check fails, it runs UpdatePrivateDB.sql and then
        /// BuildFirmSortBFromPrivateDB. Otherwise it runs UpdateEliminationVoucherItem.txt. A
        /// missing record or a failed connection throws a CommonException whose ErrorResolve text
        /// is set.
        /// </summary>
        private void UpdatePrivateDBByFirmCode(string strFirmCode)
        {
            //给库一个时间加载
            System.Threading.Thread.Sleep(2000);

            PrivateDbSystem privateSystem = new PrivateDbSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            PrivateDbData DS = privateSystem.GetPrivateDBByFirmCode(strFirmCode);

            //检查
            if (DS.Tables[0].Rows.Count <= 0)
            {
                CommonException ce = new CommonException("分析公司应用的私有数据库不存在！");
                ce.ErrorResolve = "检查分析公司应用的私有库的参数，保证私有库存在，且用户名密码正确！";
                throw ce;
            }
            // Only the first matching row is used when several come back.
            string DbRegisterCode = DS.Tables[0].Rows[0]["DbRegisterCode"].ToString();
            string Computer = DS.Tables[0].Rows[0]["Computer"].ToString();
            string Instance = DS.Tables[0].Rows[0]["Instance"].ToString();
            string DbName = DS.Tables[0].Rows[0]["DbName"].ToString();
            string DbUser = DS.Tables[0].Rows[0]["DbUser"].ToString();
            string Pwd = DS.Tables[0].Rows[0]["Pwd"].ToString();
            string Memo = DS.Tables[0].Rows[0]["Memo"].ToString();
            // The server name is the computer alone, or computer and instance joined by a
            // backslash. For example, Computer "SRV01" and Instance "SQL1" give "SRV01\SQL1".
            string sServer = String.Empty;

            //获得私有库连接字符串
            if (Instance == String.Empty)
                sServer = Computer;
            else
                sServer = Computer + "\\" + Instance;

            //检查连接字符串，版本等

            if (privateSystem.TestConnString(Computer, Instance, DbName, DbUser, Pwd, false))
            {
                if (!privateSystem.TestDBVersion(Computer, Instance, DbName, DbUser, Pwd, false))
                {
                    string sPath = string.Empty;
                    sPath = Server.MapPath("../../component/UpdatePrivateDB.sql");//脚本升级的路径

                    UpdatePrivateDBStructure(sPath, DbName, sServer, DbUser, Pwd);
                    PrivateDbSystem psystem = new PrivateDbSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                    psystem.BuildFirmSortBFromPrivateDB(DbName, sServer, DbUser, Pwd);

                    //给库一个时间加载
                    System.Threading.Thread.Sleep(2000);

                }
                else
                {
                    string sPath = string.Empty;
                    sPath = Server.MapPath("../../component/UpdateEliminationVoucherItem.txt");//升级的excel的路径

                    UpdatePrivateDBStructure(sPath, DbName, sServer, DbUser, Pwd);

                }

            }
            else
            {
                CommonException ce = new CommonException("分析公司应用的私有数据库无法连接！");
                ce.ErrorResolve = "检查分析公司应用的私有库的参数，保证私有库存在，且用户名密码正确！";
                throw ce;
            }

        }

        private static string JsStringEncode(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < 0x20 || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the whole script file as UTF-8 and trims it. It throws CommonException if nothing
        /// is left, and otherwise runs the text as one ExecuteNonQuery against dbName through an
        /// SMO connection that logs in with the given SQL user and password.
        /// </summary>
        private void UpdatePrivateDBStructure(string fileName, string dbName, string svr, string user, string pwd)
        {
            ServerConnection sc = new ServerConnection(svr, user, pwd);
            Server s = new Server(sc);
            //从文件中读取出Transact-SQL脚本
            FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read);
            Byte[] fileData = new Byte[fs.Length];
            fs.Read(fileData, 0, (int)fs.Length);
            System.Text.Encoding code = System.Text.Encoding.UTF8;
            string scriptCommand = code.GetString(fileData).Trim();
            fs.Close();

            //判断脚本是否已经丢失
            if (scriptCommand.Trim().Length == 0)
            {
                CommonException ce = new CommonException("私有库升级脚本丢失！");
                ce.ErrorResolve = "请联系系统管理员！";
                throw ce;
            }

            try
            {
                // The database must be set before Connect so the script runs in the private
                // database. The finally block disconnects whether or not the script fails.
                s.ConnectionContext.DatabaseName = dbName;
                s.ConnectionContext.Connect();
                s.ConnectionContext.ExecuteNonQuery(scriptCommand);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                s.ConnectionContext.Disconnect();
            }
        }

        #endregion
    }
}
