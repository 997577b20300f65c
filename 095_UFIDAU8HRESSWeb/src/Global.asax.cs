/*
 * Gives pages static access to the current session's login data and writes small inline scripts
 * into the current response. The connection string, user, account and year come from the login
 * object stored under the "LoginInfo" session entry, and the employee comes from the separate
 * "UserSession" entry. IsSessionExpired and CheckSession test the same "LoginInfo" entry that
 * those getters cast and read. The application and session lifecycle handlers append one
 * timestamped line each to a single shared text file.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using System.Data.SqlClient;
using U8Portal.Security;
using System.IO;


/// <summary>
/// 全局框架类
/// </summary>
public class Global : System.Web.HttpApplication
{
	private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Static, so one lock is shared by every HttpApplication instance; Session_Start and
    /// Session_End can run on different instances at the same time and must take turns appending to
    /// the log file.
    /// </summary>
    private static readonly object sessionLogLock = new object();

    public static string ConnectionString
    {
        get
        {
            // DataChecker.ToStr turns the stored connection string into the returned string.
            PortalLoginInfo logininfo = (PortalLoginInfo)System.Web.HttpContext.Current.Session["LoginInfo"];
            return DataChecker.ToStr(logininfo.UFDataConnString);
        }
    }

    /// <summary>
    /// 获得登录功能人员ID
    /// </summary>
    /// <returns></returns>
    public static string GetUserId()
    {
        PortalLoginInfo logininfo = (PortalLoginInfo)System.Web.HttpContext.Current.Session["LoginInfo"];
        
        return DataChecker.ToStr(logininfo.UserID);
    }

    /// <summary>
    /// 获得员工ID
    /// </summary>
    /// <returns></returns>
    public static string GetEmployeeID()
    {
        // Reads "UserSession", not "LoginInfo"; a null User returns the empty string instead of
        // null.
        UserSession user = (UserSession)System.Web.HttpContext.Current.Session["UserSession"];
        if (user.User == null)
            return "";
        else
            return user.User;
    }

    /// <summary>
    /// 获得帐套ID
    /// </summary>
    /// <returns></returns>
    public static string GetAccID()
    {
        PortalLoginInfo logininfo = (PortalLoginInfo)System.Web.HttpContext.Current.Session["LoginInfo"];
        
        return DataChecker.ToStr(logininfo.AccID);
    }
    /// <summary>
    /// 获得年度
    /// </summary>
    /// <returns></returns>
    public static string GetYear()
    {
        PortalLoginInfo logininfo = (PortalLoginInfo)System.Web.HttpContext.Current.Session["LoginInfo"];
        
        return DataChecker.ToStr(logininfo.Year);
    }

    /// <summary>
    ///检查登录信息
    /// </summary>
    public static bool IsSessionExpired()
    {
        // Only checks whether the entry exists; its contents are not inspected.
        if (System.Web.HttpContext.Current.Session["LoginInfo"] == null)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 如果session过期，则自动转到登录页面
    /// </summary>
    public static void CheckSession()
    {
        if (System.Web.HttpContext.Current.Session["LoginInfo"] == null)
        {
            // Response.End stops the request, so nothing after the CheckSession call in the page
            // runs and the client gets only this text.
            System.Web.HttpContext.Current.Response.Write("登录过期，请重新登录!");
            System.Web.HttpContext.Current.Response.End();
        }
    }

    /// <summary>
    /// 获得字符串的前几个字符
    /// </summary>
    /// <param name="str">源串</param>
    /// <param name="len">长度</param>
    /// <returns>目标串</returns>
    public static string GetSomeLetter(string str, int len)
    {
        // Example: ("abcdef", 4) gives "abcd...", which is len + 3 characters; a string of exactly
        // len characters is returned unchanged.
        if (str.Length > len)
        {
            return str.Substring(0, len) + "...";
        }
        return str;
    }

    public static bool IsNum(object val)
    {
        try
        {
            // Any value Convert.ToSingle accepts counts as numeric, e.g. "3.5"; "abc" throws and
            // gives false.
            Convert.ToSingle(val);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static void SetListValue(System.Web.UI.WebControls.DropDownList list, object val)
    {
        try
        {
            // null and DBNull are both treated as "" so they select a blank entry.
            if (val == null || val == System.DBNull.Value)
            {
                val = "";
            }
            list.SelectedValue = val.ToString();
        }
        catch (System.Exception)
        {
            // If the value isn't in the list, setting SelectedValue throws; a blank item is then
            // appended and selected, and each such failure appends another.
            System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem("", "");
            list.Items.Add(item);
            list.SelectedValue = "";
        }

    }

    #region 调用页面上的方法

    /// <summary>
    ///弹出提示
    /// </summary>
    /// <param name="page"></param>
    /// <param name="msg"></param>
    public static void ShowMsg(System.Web.UI.Page page, string msg)
    {
        // Written straight to the response stream, so the script lands ahead of the page markup
        // when this is called before rendering.
        page.Response.Write("<script>");
        page.Response.Write("alert('" + msg + "');");
        page.Response.Write("</script>");
    }

    /// <summary>
    ///弹出提示
    /// </summary>
    /// <param name="ctrl"></param>
    /// <param name="msg"></param>
    public static void ShowMsg(System.Web.UI.UserControl ctrl, string msg)
    {
        // Same as the Page overload, but goes through the user control's Response.
        ctrl.Response.Write("<script>");
        ctrl.Response.Write("alert('" + msg + "');");
        ctrl.Response.Write("</script>");
    }

    /// <summary>
    /// 弹出确认消息
    /// </summary>
    /// <param name="msg"></param>
    public static void ShowConfirm(string msg)
    {
        System.Web.HttpContext.Current.Response.Write("<script>");
        // Only shows the dialog; the user's answer is not sent back to the server.
        System.Web.HttpContext.Current.Response.Write("window.confirm('" + msg + "');");
        System.Web.HttpContext.Current.Response.Write("</script>");
    }

    /// <summary>
    /// 弹出页面
    /// </summary>
    /// <param name="url"></param>
    public static void Refresh(string url)
    {
        System.Web.HttpContext.Current.Response.Write("<script>");
        // Navigation happens in the browser when the script runs, so the server response still
        // completes normally.
        System.Web.HttpContext.Current.Response.Write("window.location.href = '" + url + "'");
        System.Web.HttpContext.Current.Response.Write("</script>");
    }
    /// <summary>
    /// 打开一个新窗口
    /// </summary>
    /// <param name="url"></param>
    /// <param name="feather"></param>
    public static void OpenWindow(string url, string feather)
    {
        System.Web.HttpContext.Current.Response.Write("<script>");
        // feather becomes the third window.open argument, the window features string, e.g.
        // "width=400,height=300".
        string url0 = String.Format("open('{0}', '', '{1}')", url, feather);
        System.Web.HttpContext.Current.Response.Write(url0);
        System.Web.HttpContext.Current.Response.Write("</script>");
    }

    /// <summary>
    ///设置当前页面标题
    /// </summary>
    /// <param name="title"></param>
    public static void SetTitle(string title)
    {
        System.Web.HttpContext.Current.Response.Write("<script>");
        System.Web.HttpContext.Current.Response.Write("window.document.title ='" + title + "';");
        System.Web.HttpContext.Current.Response.Write("</script>");
    }

    #endregion

    public Global()
    {
        InitializeComponent();
    }	
	
	protected void Application_Start(Object sender, EventArgs e)
	{
        // The true flag appends rather than overwrites; ToLongDateString records the date only,
        // with no time of day.
        StreamWriter sw = new StreamWriter(@"c:\Application_End.txt", true);
        sw.WriteLine("应用开始:" + System.DateTime.Now.ToLongDateString());
        sw.Close();
	}
 
	protected void Session_Start(Object sender, EventArgs e)
	{
        lock (sessionLogLock)
        {
            StreamWriter sw = new StreamWriter(@"c:\Application_End.txt", true);
            sw.WriteLine("会话开始:" + System.DateTime.Now.ToLongDateString());
            sw.Close();
        }
	}

	protected void Application_BeginRequest(Object sender, EventArgs e)
	{

	}

	protected void Application_EndRequest(Object sender, EventArgs e)
	{

	}

	protected void Application_AuthenticateRequest(Object sender, EventArgs e)
	{

	}

	protected void Application_Error(Object sender, EventArgs e)
	{

	}

	protected void Session_End(Object sender, EventArgs e)
	{
        // Session_End is raised only for in-process session state, so with other session modes no
        // end line is written.
        lock (sessionLogLock)
        {
            StreamWriter sw = new StreamWriter(@"c:\Application_End.txt", true);
            sw.WriteLine("会话结束:" + System.DateTime.Now.ToLongDateString());
            sw.Close();
        }
	}

	protected void Application_End(Object sender, EventArgs e)
	{
        // Takes no lock, unlike the session handlers.
        StreamWriter sw = new StreamWriter(@"c:\Application_End.txt", true);
        sw.WriteLine("应用结束:" + System.DateTime.Now.ToLongDateString());
        sw.Close();
	}
		
	#region Web Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{    
	}
	#endregion
}
