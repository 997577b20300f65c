/*
 * Base page for the web pages. During OnInit it adds a hidden text input and a hidden button to
 * each form, loads login data from a posted "data" XML into session, and blocks access to a closed
 * account year or a firm whose status fails the check. The hidden input's value is an XML string
 * with Assistant, Event and System sections. The Get/Set data methods read and rewrite it, so the
 * values go back and forth with each postback. A server click on the hidden button raises
 * UserServer with data from the Event section. Derived pages must set FunctionCode before calling
 * base.OnInit.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework;

namespace SELSARO.SYDAFEN.Web.common
{
    /// <summary>
    /// 基类 PageBase 的摘要说明。
    /// </summary>
    public class PageBase : System.Web.UI.Page
    {

        /// <summary>
        /// The session key under which OnError stores the error XML for the error page to show.
        /// </summary>
        public static readonly string ERRORWEB = "ErrorWeb";

        //session变量名定义
        //分析公司编码
        public static readonly string SESSION_FIRMCODE = "CR_FirmCode";
        //分析公司名称
        public static readonly string SESSION_FIRMNAME = "CR_FirmName";

        //用户代码
        public static readonly string SESSION_USERCODE = "CR_UserCode";
        //登录序列号
        public static readonly string SESSION_LOGINSERIAL = "CR_LoginSerial";
        //名称
        public static readonly string SESSION_USERNAME = "CR_UserName";

        //拥有数据访问帐套库的连接
        public static readonly string SESSION_ACCCONNSTR = "CR_AccConnStr";
        //拥有数据访问系统库的连接
        public static readonly string SESSION_SYSCONNSTR = "CR_SysConnStr";

        public static readonly string SESSION_DBSERVER = "Server";
        public static readonly string SESSION_DBPWD = "DB_PWD";
        public static readonly string SESSION_DBNAME = "CR_DBName";
        public static readonly string SESSION_APPSERVER = "appserver";
        public static readonly string SESSION_DATASOURCE = "datasource";
        public static readonly string SESSION_LOGINDATE = "logindate";
        public static readonly string SESSION_ACCID = "ACCID";
        public static readonly string SESSION_ACCYEAR = "ACCYEAR";

        //穿透调整页面信息
        public static readonly string SESSION_REGULATE_SAMPLEID = "CR_Regulate_SampleId";
        public static readonly string SESSION_REGULATE_FIRMNAME = "CR_Regulate_FirmName";
        public static readonly string SESSION_REGULATE_FIRMCODE = "CR_Regulate_FirmCode";
        public static readonly string SESSION_REGULATE_DURING = "CR_Regulate_During";

        //内部往来管理页面信息
        public static readonly string SESSION_INVESTMANAGE_SAMPLEID = "CR_InvestMangage_SampleId";
        public static readonly string SESSION_INVESTMANAGE_SELFFIRMNAME = "CR_InvestMangage_SeflFirmName";
        public static readonly string SESSION_INVESTMANAGE_SELFFIRMCODE = "CR_InvestMangage_SeflFirmCode";
        public static readonly string SESSION_INVESTMANAGE_OTHERFIRMNAME = "CR_InvestMangage_OtherFirmName";
        public static readonly string SESSION_INVESTMANAGE_OTHERFIRMCODE = "CR_InvestMangage_OtherFirmCode";

        //判断是否admin用户
        public static readonly string SESSION_ISADMIN = "IsAdmin";
        //分析公司的分析状态，作为权限的一个条件
        public static readonly string SESSION_FIRMSTATUS = "CR_FirmStatus";

        /// <summary>
        /// A prefix for the log entry written when an exception is not a CommonException.
        /// </summary>
        private const string UNHANDLED_EXCEPTION = "Unhandled Exception:";
        /// <summary>
        /// These error numbers are passed to CommonException.FindErrorByNumber, which fills in the
        /// error text.
        /// </summary>
        private const int ERROR_UNFIRM = 120;           //非法访问报表
        private const int ERROR_UNANALYSISFIRM = 121;   //未选择分析公司
        private const int ERROR_GETPARA = 122;          //数据文件接受工具访问错误
        private const int ERROR_READPOWER = 123;        //读取信息失败
        private const int ERROR_TIMEOUT = 124;          //登录超时
        private const int ERROR_UNHANDLE = 9999;        //特殊系统错误

        private const int ERROR_FIRMDEL = 125;      //分析公司已进行过年度结转
        private const int ERROR_FIRMSEAL = 126;     //分析公司已被封存
        private const int ERROR_FIRMPOWER = 127;    //用户没有访问该分析公司的权限

        private const long SessionIsNull = 11;

        /// <summary>
        /// These static fields are shared by all requests in the application domain. Each PageBase
        /// constructor overwrites strUrlSuffix and strPageUrlBase from the current request.
        /// </summary>
        private static string strPageSecureUrlBase;
        private static string strPageUrlBase;
        private static string strUrlSuffix;

        /// <summary>
        /// Set by derived pages through FunctionCode. OnInit and SetSessionFirm read it.
        /// </summary>
        private string	strFunctionCode;

        /// <summary>
        /// Created in OnInit. Its Value holds the XML document behind the Get/Set data methods, and
        /// it is submitted with the form.
        /// </summary>
        System.Web.UI.HtmlControls.HtmlInputText txtPageBaseHideInput;
        /// <summary>
        /// A hidden button whose server click raises UserServer.
        /// </summary>
        System.Web.UI.HtmlControls.HtmlButton btnPageBaseHideButton;

        public event UserServerEventHandler UserServer;

        public PageBase()
        {
            try
            {
                strUrlSuffix = this.Context.Request.Url.Host + this.Context.Request.ApplicationPath;

                strPageUrlBase = "http://" + strUrlSuffix;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the whole MyDoPostBack.js file under the application's SYDAFEN\script folder into
        /// one string.
        /// </summary>
        private string GetClientScript(string fileName)
        {
            string strClient="";
            string fileUrl=SELSARO.SYDAFEN.SystemFramework.Application.FullPath + @"\SYDAFEN\script\" + "MyDoPostBack.js";
            System.IO.StreamReader sr = new System.IO.StreamReader(fileUrl);
            strClient=sr.ReadToEnd(); 
            sr.Close();
            return strClient;
        }

        /// <summary>
        /// Raises the script timeout to 3600 seconds. It registers the status script only when a
        /// firm name is in session, then refreshes the directory settings in the System section.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            Server.ScriptTimeout = 3600; 
            if (!GetSessionStringValue(SESSION_FIRMNAME).Equals(""))
            {
                //输出脚本
                if (!IsClientScriptBlockRegistered("clientScript"))
                    RegisterClientScriptBlock("clientScript",
                        CommonFunction.getStatusScript(GetSessionStringValue(SESSION_FIRMNAME)));
            }
            SystemSetting();
        }
        
        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            // A value of -1 marks the response as already expired, so the browser does not show a
            // cached copy.
            Response.Expires = -1;

            txtPageBaseHideInput = new System.Web.UI.HtmlControls.HtmlInputText();
            txtPageBaseHideInput.ID = "txtPageBaseHideInput";
            // The input is hidden but not disabled, because disabled inputs are not posted and the
            // XML would be lost on postback.
            CommonFunction.SetControlShow(txtPageBaseHideInput, false);
            txtPageBaseHideInput.Disabled = false;
            txtPageBaseHideInput.Value = "";

            btnPageBaseHideButton = new System.Web.UI.HtmlControls.HtmlButton();
            btnPageBaseHideButton.ID = "btnPageBaseHideButton";
            CommonFunction.SetControlShow(btnPageBaseHideButton, false);

            // Adding the controls during Init lets them take part in loading postback data, so a
            // value posted in the hidden input is available later.
            foreach(Control formControl in Page.Controls)
            {
                if( formControl is System.Web.UI.HtmlControls.HtmlForm)
                {
                    ((System.Web.UI.HtmlControls.HtmlForm)formControl).Attributes.Add("Co", "SELSARO");
                    formControl.Controls.Add(txtPageBaseHideInput);
                    formControl.Controls.Add(btnPageBaseHideButton);
                }
            }

            //初始化Session
            InitSession();

            UFDataSystem ufDataSystem = new UFDataSystem(this.GetSessionStringValue(SESSION_SYSCONNSTR));
            // A closed year throws here. OnError turns the exception into the error page.
            if (ufDataSystem.IsClosedYearAccount(this.GetSessionStringValue(SESSION_ACCID), this.GetSessionStringValue(SESSION_ACCYEAR)))
            {
                //当年的帐套已经进年结了
                CommonException ce = new CommonException();
                ce.ErrorTitle = "操作未被允许。";
                ce.ErrorCause = "本年度的合并报表已经进行了年结。";
                ce.ErrorResolve = "请登录年结后的帐套中进行操作。";
                throw ce;
            }
            //当前分析公司的状态（是否出表、是否封存、是否年结）
            string sMessage = FirmAuth.GetCheckResult(strFunctionCode, GetSessionStringValue(SESSION_FIRMSTATUS));
			if ( !sMessage.Equals(string.Empty) )
			{
				string sScript = "<Script language='vbscript'> MsgBox \"" + sMessage + "。\" + vbCrlf + \"请选择分析公司后再操作！\",vbExclamation,\"合并报表\"\r\n document.location = \"" + PageBase.UrlBase + "/SYDAFEN/aspx/OperateFirmSelect/OperateFirmSelect.aspx?FrontPage=" + HttpUtility.UrlEncode(this.Request.Url.ToString()) + "\"</Script>";
				Response.Write(sScript); Response.Flush(); Response.End();
				return;
			}
            // InitializeComponent wires Load and the hidden button's click, so it needs
            // btnPageBaseHideButton created above.
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.ID = "PageBase";
            this.Load += new System.EventHandler(this.Page_Load);
            this.btnPageBaseHideButton.ServerClick += new System.EventHandler(this.btnPageBaseHideButton_ServerClick);
        }
        #endregion

        /// <summary>
        /// Built once from EnableSsl and strUrlSuffix the first time it is read. Later requests
        /// keep that value, even if the host changes.
        /// </summary>
        public static string SecureUrlBase
		{
			get
			{
				if( null == strPageSecureUrlBase )
				{
                    strPageSecureUrlBase = (SYDAFENConfiguration.EnableSsl ? "https://" : "http://") + strUrlSuffix;
				}
				return strPageSecureUrlBase;
			}
		}

		/// <summary>
		/// Holds whatever the most recently constructed page set.
		/// </summary>
		public static string UrlBase
		{
			get
			{
                return strPageUrlBase;
			}
		}

		public string FunctionCode
		{
			set
			{
                strFunctionCode = value;
			}
		}

        /// <summary>
        /// SetPageTip stores a five-character prefix before the tip, and this strips it. Example: a
        /// stored "提示信息：保存成功" returns "保存成功". A missing value, or one shorter than five characters,
        /// gives "".
        /// </summary>
        public string GetPageTip()
        {
            string strTip = "";
            strTip = GetSystemData("StateBar", "Tip");
            if (null == strTip || strTip.Length < 5)
                return "";
            strTip = strTip.Substring(5, strTip.Length - 5);
            return strTip;
        }
        public void SetPageTip(string tip)
        {
            string strTip = tip;
            // A null or empty tip clears the entry instead of storing a bare prefix.
            if (null != strTip && strTip != "")
                SetSystemData("StateBar", "Tip", "提示信息：" + strTip);
            else
                SetSystemData("StateBar", "Tip", "");
        }

        /// <summary>
        /// Any exception whose type name contains "CommonException" is used as it is. Anything else
        /// is logged and replaced by a generic ERROR_UNHANDLE error. When ErrorMode is "On", the
        /// error XML and stack trace go into session and Redirect ends the request, so base.OnError
        /// is reached only when the mode is off.
        /// </summary>
        protected override void OnError(EventArgs e)
        {
            Object objException =CommonException.GetException(Server.GetLastError());
            CommonException sydafenException;
            if( objException.GetType().FullName.IndexOf("CommonException") >= 0 )
            {
                sydafenException = (CommonException)objException;
            }
            else
            {
                ApplicationLog.WriteError( ApplicationLog.FormatException( Server.GetLastError(), UNHANDLED_EXCEPTION ));
                sydafenException = new CommonException(ERROR_UNHANDLE);
            }
            if( SYDAFENConfiguration.ErrorMode == "On" )
            {
                Session[ERRORWEB] = sydafenException.XmlError;
                Session["CR_ExceptionDetail"] = ((Exception)objException).StackTrace;
                string redirectUrl = PageBase.UrlBase + "/" + SYDAFENConfiguration.ErrorPage.Trim();
                Response.Redirect( redirectUrl, true );
            }
            base.OnError (e);
        }        
        public void SetSessionStringValue(string key, string keyValue)
        {
            string strKey;
            strKey=key;
            Session[strKey]=keyValue;
        }
        /// <summary>
        /// Returns "" both for a missing key and for a value whose type name lacks "String", so
        /// callers can compare with "" without checking for null.
        /// </summary>
        public string GetSessionStringValue(string key)
        {
            string strKey;
            strKey=key;
            if (Session[strKey]==null)
            {
                return "";
            }
            if (Session[strKey].GetType().ToString().IndexOf("String") >= 0)
            {
                return (string)Session[strKey];
            }
            return "";
        }		

        /// <summary>
        /// The Get methods need OnInit to have created the hidden input. The Set methods return -1
        /// while it does not exist yet, and 0 otherwise.
        /// </summary>
        public string GetAssistantData(string section, string key)
        {
            string retValue = "";
            string strXml = txtPageBaseHideInput.Value;
            retValue = CommonFunction.GetValueFormXml(strXml, "Assistant", section, key);
            return retValue; 
        }
        /// <summary>
        /// Each call parses the whole XML string, changes one key and writes the result back. Later
        /// calls in the same request see earlier changes.
        /// </summary>
        public int SetAssistantData(string section, string key, string keyValue)
        {
            int retValue = 0;
            if (null == txtPageBaseHideInput)
                return -1;
            string strXml = txtPageBaseHideInput.Value;
            strXml = CommonFunction.SetValueToXml(strXml, "Assistant", section, key, keyValue);
            txtPageBaseHideInput.Value = strXml;
            return retValue; 
        }

        public string GetEventData(string section, string key)
        {
            string retValue;
            string strXml = txtPageBaseHideInput.Value;
            retValue = CommonFunction.GetValueFormXml(strXml, "Event", section, key);
            return retValue; 
        }
        public int SetEventData(string section, string key, string keyValue)
        {
            int retValue = 0;
            if (null == txtPageBaseHideInput)
                return -1;
            string strXml = txtPageBaseHideInput.Value;
            strXml = CommonFunction.SetValueToXml(strXml, "Event", section, key, keyValue);
            txtPageBaseHideInput.Value = strXml;
            return retValue; 
        }
        public string GetSystemData(string section, string key)
        {
            string retValue;
            string strXml = txtPageBaseHideInput.Value;
            retValue = CommonFunction.GetValueFormXml(strXml, "System", section, key);
            return retValue; 
        }
        public int SetSystemData(string section, string key, string keyValue)
        {
            int retValue = 0;
            if (null == txtPageBaseHideInput)
                return -1;
            string strXml = txtPageBaseHideInput.Value;
            strXml = CommonFunction.SetValueToXml(strXml, "System", section, key, keyValue);
            txtPageBaseHideInput.Value = strXml;
            return retValue; 
        }

        /// <summary>
        /// Passes the ID and Data keys of the ServerPage section in the Event data to UserServer
        /// handlers.
        /// </summary>
        private void btnPageBaseHideButton_ServerClick(object sender, System.EventArgs e)
        {
            string strID = GetEventData("ServerPage", "ID");
            string strData = GetEventData("ServerPage", "Data");
            UserServerEventArgs args = new UserServerEventArgs(strID, strData);
            OnUserServer(args);
        }

        /// <summary>
        /// Virtual, so derived pages can override it. Nothing happens when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnUserServer(UserServerEventArgs e)
        {
            if( null != UserServer )
            {
                UserServer( this, e );
            }
        }

		/// <summary>
		/// Writes the http base URL and the relative service path on every load. Client code can
		/// then read them from the System section of the hidden XML.
		/// </summary>
		private void SystemSetting()
		{
			SetSystemData("Directory", "Web", strPageUrlBase);
			SetSystemData("Directory", "WebService", "SYDAFEN/service");
		}

        /// <summary>
        /// Runs only when the request carries a "data" field. The XML is loaded with no resolver,
        /// so external references are not fetched. The name of each child element picks the session
        /// key; unknown names are ignored, and a repeated name overwrites the earlier value. Any
        /// failure, including one in SetSessionConnStr, becomes ERROR_GETPARA. With or without
        /// posted data, the five required keys must then be non-empty, or ERROR_TIMEOUT is thrown.
        /// </summary>
        private void InitSession()
        {
            if (null != Request["data"])
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.LoadXml(Request["data"]);

                    XmlElement xmlRoot = xmlDoc.DocumentElement;

                    int nodeCount = xmlRoot.ChildNodes.Count;

                    string loginElement = "";
                    string loginValue = "";

                    for (int i = 0; i < nodeCount; i++)
                    {
                        loginElement = xmlRoot.ChildNodes.Item(i).Name;
                        loginValue = xmlRoot.ChildNodes.Item(i).InnerText;

                        switch (loginElement)
                        {
                            case "LoginSerial":
                                SetSessionStringValue(SESSION_LOGINSERIAL, loginValue);
                                break;

                            case "UserCode":
                                SetSessionStringValue(SESSION_USERCODE, loginValue);
                                break;

                            case "UserName":
                                SetSessionStringValue(SESSION_USERNAME, loginValue);
                                break;

                            case "AppServer":
                                SetSessionStringValue(SESSION_APPSERVER, loginValue);
                                break;

                            case "DataSource":
                                SetSessionStringValue(SESSION_DATASOURCE, loginValue);
                                break;

                            case "LoginDate":
                                SetSessionStringValue(SESSION_LOGINDATE, loginValue);
                                break;

                            case "IsAdmin":
                                // "true" in any letter case becomes "-1". Any other text is stored
                                // as it is.
                                if (loginValue.ToLower().Equals("true"))
                                    loginValue = "-1";
                                //共享值应该是 0 或 -1
                                SetSessionStringValue(SESSION_ISADMIN, loginValue);
                                break;

                            case "AccConnStr":
                                SetSessionConnStr(loginValue);
                                break;

                        }
                    }
                }
                catch
                {
                    // 登录信息获取失败
                    CommonException sydafenException = new CommonException();
                    sydafenException.FindErrorByNumber(ERROR_GETPARA);
                    throw sydafenException;
                }
            }
            if (GetSessionStringValue(SESSION_USERCODE).Equals("") ||
                GetSessionStringValue(SESSION_USERNAME).Equals("") ||
                GetSessionStringValue(SESSION_ACCCONNSTR).Equals("") ||
                GetSessionStringValue(SESSION_SYSCONNSTR).Equals("") ||
                GetSessionStringValue(SESSION_ISADMIN).Equals(""))
            {
                // Session 未能返回重设信息
                CommonException sydafenException = new CommonException();
                sydafenException.FindErrorByNumber(ERROR_TIMEOUT);
                throw sydafenException;
            }
            // Runs only after the required login values are known to be present.
            SetSessionFirm();
         }

        /// <summary>
        /// Searches an upper-cased copy so key names match in any letter case, but cuts the values
        /// from the original to keep their case. Each value runs from the end of its key to the
        /// next ";". Source, user id and password become a server/User ID/Password string that both
        /// connections share. The account connection uses the catalog as its database, and the
        /// system connection uses UFSYSTEM.
        /// </summary>
        private void SetSessionConnStr(string OLEDBConnStr)
        {
            string strCnn;
            string strCnnSys;

            string strSource;
            string strUserId;
            string strPwd;
            string strAccID;

            string strOLEDBConnStr = OLEDBConnStr.ToUpper();
            int nBegin = strOLEDBConnStr.IndexOf("SOURCE=", 1) + 7;
            int nEnd = strOLEDBConnStr.IndexOf(";", nBegin);
            strSource = OLEDBConnStr.Substring(nBegin, nEnd - nBegin);

            nBegin = strOLEDBConnStr.IndexOf("USER ID=", 1) + 8;
            nEnd = strOLEDBConnStr.IndexOf(";", nBegin);
            strUserId = OLEDBConnStr.Substring(nBegin, nEnd - nBegin);

            nBegin = strOLEDBConnStr.IndexOf("PASSWORD=", 1) + 9;
            nEnd = strOLEDBConnStr.IndexOf(";", nBegin);
            strPwd = OLEDBConnStr.Substring(nBegin, nEnd - nBegin);

            // The catalog value must be followed by ";", or the Substring below throws.
            nBegin = strOLEDBConnStr.IndexOf("CATALOG=", 1) + 8;
            nEnd = strOLEDBConnStr.Length;
            strAccID = OLEDBConnStr.Substring(nBegin, nEnd - nBegin);
            nBegin = strAccID.IndexOf(";", 1);
            strAccID = strAccID.Substring(0, nBegin);

            strCnn = "server=" + strSource;
            strCnn += "; User ID=" + strUserId;
            strCnn += "; Password=" + strPwd;
            strCnnSys = strCnn;
            strCnn += "; database=" + strAccID + ";Connection Reset=FALSE;Connect Timeout=30";
            strCnnSys += "; database=UFSYSTEM;Connection Reset=FALSE;Connect Timeout=30";

            SetSessionStringValue(SESSION_ACCCONNSTR, strCnn);
            SetSessionStringValue(SESSION_SYSCONNSTR, strCnnSys);
            SetSessionStringValue(SESSION_DBNAME, strAccID);
            // The catalog must contain at least two underscores. Example: "ZZ_A1_B2" gives account
            // id "A1" and year "B2". Fewer underscores throw, and InitSession reports that as
            // ERROR_GETPARA.
            SetSessionStringValue(SESSION_ACCID, GetSessionStringValue(SESSION_DBNAME).Split('_')[1]);
            SetSessionStringValue(SESSION_ACCYEAR, GetSessionStringValue(SESSION_DBNAME).Split('_')[2]);
            SetSessionStringValue(SESSION_DBPWD, strPwd);
            SetSessionStringValue(SESSION_DBSERVER, strSource);
        }
		
		/// <summary>
		/// 初始化分析公司
		/// </summary>
		/// <remarks>不决定权限</remarks>
		private void SetSessionFirm()
		{
			// The firm-selection page itself skips this step, so it can open before any firm is
			// chosen.
			if( null != strFunctionCode && strFunctionCode.Equals("OperateFirmSelect") )
				return;
			OperateFirmSelectSystem osSys = new OperateFirmSelectSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			// No firm in session yet: take the first firm returned for this user. If none is
			// returned, clear the firm and set the status to "-1".
			if( GetSessionStringValue(SESSION_FIRMCODE).Equals("") )
			{
				// 第一次进入。
				OperateFirmSelectData osData = osSys.GetFirmByUserCode(GetSessionStringValue(SESSION_USERCODE), GetSessionStringValue(SESSION_ISADMIN));
				if( osData.Tables["UserFirmTable"].Rows.Count < 1 )
				{
					SetSessionStringValue(SESSION_FIRMCODE, "");
					SetSessionStringValue(SESSION_FIRMNAME, "");
                    SetSessionStringValue(SESSION_FIRMSTATUS, "-1");//0是不激活，1是激活-1代表未选择公司
				}
				else
				{
					DataRow drFirstFirm = osData.Tables["UserFirmTable"].Rows[0];
					SetSessionStringValue(SESSION_FIRMCODE, SYDAFENString.ToString(drFirstFirm["FirmCode"]));
					SetSessionStringValue(SESSION_FIRMNAME, SYDAFENString.ToString(drFirstFirm["FirmName"]));
					SetSessionStringValue(SESSION_FIRMSTATUS, SYDAFENString.ToString(drFirstFirm["IsAnalyse"]));				
				}
			}
			else
			{
				//第二次进入
				//判断该分析公司是否可用：已进行年度结转、封存和该用户是否有权操作，给出提示信息并返回选择分析公司页面
				int iJudge = osSys.JudgeFirmValid( GetSessionStringValue(SESSION_USERCODE), GetSessionStringValue(SESSION_FIRMCODE), GetSessionStringValue(SESSION_ISADMIN), false );
				if( iJudge == 1 )
				{
					//分析公司已进行过年度结转
					CommonException sydafenException = new CommonException();
					sydafenException.FindErrorByNumber(ERROR_FIRMDEL);
					// The message closes the first MsgBox string itself. With cause C, the script
					// reads MsgBox "C。" + vbCrlf + "请选择其他公司后再操作！",vbExclamation,"合并报表".
					ShowSelectFirmMessage(sydafenException.ErrorCause + "。\" + vbCrlf + \"请选择其他公司后再操作！\"");
				}
				else if( iJudge == 2 )
				{
					//分析公司已封存
					CommonException sydafenException = new CommonException();
					sydafenException.FindErrorByNumber(ERROR_FIRMSEAL);
					ShowSelectFirmMessage(sydafenException.ErrorCause + "。\" + vbCrlf + \"请选择其他公司后再操作！\"");
				}
				else if( iJudge == 3 )
				{
					//不能访问该分析公司
					CommonException sydafenException = new CommonException();
					sydafenException.FindErrorByNumber(ERROR_FIRMPOWER);
					ShowSelectFirmMessage(sydafenException.ErrorCause + "。\" + vbCrlf + \"请选择其他公司后再操作！\"");
				}		
				else
				{
					AnalyseFirmSystem afSys = new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
					DataSet ds = afSys.GetFirmResDetails(this.GetSessionStringValue(SESSION_FIRMCODE));
					// The status becomes "1" only when rows exist and the first FirmDB row's
					// Status is "O". Every other case gives "0".
					if(
						null != ds
						&& ds.Tables[0].Rows.Count > 0
						&& "O" == ds.Tables["FirmDB"].Rows[0]["Status"].ToString()
						)
					{
						SetSessionStringValue(SESSION_FIRMSTATUS, "1");
					}
					else
					{
						SetSessionStringValue(SESSION_FIRMSTATUS, "0");
					}
				}
			}
		}

		/// <summary>
		/// 更改“选择分析公司”页面上的“先选择公司”信息
		/// </summary>
		public void ShowSelectFirmMessage(string strMsg)
		{
			// strMsg must close the opening quote itself, because only the button and title
			// arguments follow it. The current URL is URL-encoded into FrontPage, and Response.End
			// stops any further processing of the page.
			string sScript = "<Script language='vbscript'> MsgBox \"" + strMsg + ",vbExclamation,\"合并报表\"\r\n document.location = \"" + PageBase.UrlBase + "/SYDAFEN/aspx/OperateFirmSelect/OperateFirmSelect.aspx?FrontPage=" + HttpUtility.UrlEncode(this.Request.Url.ToString()) + "\"</Script>";
			Response.Write(sScript); Response.Flush(); Response.End();
		}
	}
}
