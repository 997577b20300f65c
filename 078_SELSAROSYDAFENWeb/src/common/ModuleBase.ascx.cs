/*
 * Base user control that gives each module a hidden server button and a slot in the parent page's
 * system data. OnInit adds the hidden button before wiring its click. A click reads the
 * ServerModule ID and Data event values from ParentPage and raises UserServer with them. PreRender
 * records the control's ClientID under the first free MID0 to MID9 key, or stops if it is already
 * there. Both paths depend on the owning page setting ParentPage.
 */
namespace SELSARO.SYDAFEN.Web.common
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SELSARO.SYDAFEN.Common.Util;

	/// <summary>
	///		ModuleBase 的摘要说明。
	/// </summary>

	public class ModuleBase : System.Web.UI.UserControl
	{
		#region 变量变量定义        
		private string strBasePathPrefix;
		private PageBase pageParentBase;
		#endregion

		#region 声明控件
        private System.Web.UI.HtmlControls.HtmlButton btnModuleBaseHideButton;
		#endregion
		#region 创建 Event

		/// <summary>
		/// Web 模块触发服务器事件
		/// </summary>
		public event UserServerEventHandler UserServer;
		#endregion

		public ModuleBase()
		{}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 初始化模块
		/// </summary>
		/// <param name="e"></param>
		override protected void OnInit(EventArgs e)
		{
			btnModuleBaseHideButton = new HtmlButton();
			btnModuleBaseHideButton.ID = "btnModuleBaseHideButton";
			// The button is added to Controls after being hidden, so it stays in the control tree
			// and can raise ServerClick.
			CommonFunction.SetControlShow(btnModuleBaseHideButton, false);
			
			Controls.Add(btnModuleBaseHideButton);
			
			// InitializeComponent must follow creation of the button, since it attaches
			// ServerClick to it.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender +=new EventHandler(ModuleBase_PreRender);
			btnModuleBaseHideButton.ServerClick += new EventHandler(btnModuleBaseHideButton_ServerClick);
		}

		#region 本控件对外公开属性  

		/// <summary>
		/// 设置该模块的使用URL路径前缀
		/// </summary>
		public string PathPrefix
		{
			get
			{
				// A null prefix is replaced lazily by PageBase.UrlBase; setting null brings back
				// that default on the next read.
				if (null == strBasePathPrefix)
				{
					strBasePathPrefix = PageBase.UrlBase; 
				}
				return strBasePathPrefix;
			}
			set
			{
				strBasePathPrefix = value;
			}
		}

		/// <summary>
		/// 改写protected string GetSessionStringValue(string key)
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public string GetSessionStringValue(string key)
		{
			string strKey = key;
			// A missing key makes Session[strKey] null, which gives "". A value that is not a
			// string gives "".
			if (Session[strKey] != null && Session[strKey].GetType().ToString().IndexOf("String") >= 0)    
			{   
				return (string) Session[strKey]; 
			}
			else return "";
		}
		        
		/// <summary>
		/// 获得和本模块关联的页面
		/// </summary>
		public PageBase ParentPage
		{
			get
			{
				if (null==pageParentBase) 
					return null;
				else 
					return pageParentBase;
			}
			set
			{
				pageParentBase = value;
			}
		}        
		#endregion
		#region 控件属性    

		#region V1用属性
		/// <summary>
		/// 公司编码保存键值
		/// </summary>
		public static  readonly string SESSION_FIRMCODE = "CR_FirmCode";
		/// <summary>
		/// 公司名称保存键值
		/// </summary>
		public static readonly string SESSION_FIRMNAME = "CR_FirmName";
		/// <summary>
		/// 用户编码保存键值
		/// </summary>
		public static readonly string SESSION_USERCODE = "CR_UserCode";
		/// <summary>
		/// 用户名称保存键值
		/// </summary>
		public static readonly string SESSION_USERNAME = "CR_UserName";
		/// <summary>
		/// 账套连接字符串保存键值
		/// </summary>
		public static readonly string SESSION_ACCCONNSTR = "CR_AccConnStr";   

		#endregion
		#endregion
		#region 控件方法

		#region 模块的自触发功能
        private void btnModuleBaseHideButton_ServerClick(object sender, EventArgs e)
		{
			//获得参数部分
			string serverModuleID = ParentPage.GetEventData("ServerModule", "ID");//模块的ID
			string serverModuleData = ParentPage.GetEventData("ServerModule", "Data");//模块的数据字符串
			// The ID and data come from the parent page's event data, not from the button.
			UserServerEventArgs eServer = new UserServerEventArgs(serverModuleID, serverModuleData);
			OnUserServer(eServer);
		}

		/// <summary>
		/// 引发 UserServerEvent 事件。
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnUserServer(UserServerEventArgs e)
		{
			if (UserServer != null)
				// 调用绑定到此事件的所有外部方法
				UserServer(this,e);
		}
		#endregion

		#region 模块内部维护功能        
        private void ModuleBase_PreRender(object sender, EventArgs e)
		{
			if (null == ParentPage)
			{
				return;
			}
			string Mynumber = this.ClientID;
			string BaseModuleNumber;
			// Scans slots MID0 to MID9. The first null or empty slot takes this ClientID, and a
			// slot already holding it ends the scan, so the id is stored once. For example, slots
			// 0 and 1 held by other modules put this id in MID2; with all ten slots held by
			// others, nothing is stored.
			for (int i = 0; i < 10; i ++)
			{
				BaseModuleNumber = ParentPage.GetSystemData("ModuleBase", "MID" + Convert.ToString(i));
				if (null == BaseModuleNumber  || "" == BaseModuleNumber)
				{
					ParentPage.SetSystemData("ModuleBase", "MID" + Convert.ToString(i), Mynumber);
					break;
				}
				if (BaseModuleNumber == Mynumber)
				{                   
					break;
				}
                    
			}
		}
		#endregion

		#endregion
	}
}
