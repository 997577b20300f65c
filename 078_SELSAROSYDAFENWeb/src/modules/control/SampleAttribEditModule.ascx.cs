/*
 * Edits one sample attribute record inside a parent page, in view, modify or add mode. On the
 * first request, Page_Load fills the type list and, except in Add mode, loads the record by
 * SampleAttirbID, then unlocks or locks the fields for the mode. On postbacks, the mode and ID
 * come back from the parent's assistant data under "SampleAttribModule", since these fields are
 * not kept between requests. The parent calls ModifySampleAttrib to switch to editing and
 * SaveSampleAttrib to create or update through SampleAttribSystem. The record stamp travels in the
 * hidden TimeStamp field and in assistant data.
 */
namespace SELSARO.SYDAFEN.Web.modules.control
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Enum;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.SystemFramework.UserException;

	/// <summary>
	///		SampleAttribEditModule 的摘要说明。
	/// </summary>
	public class SampleAttribEditModule : SELSARO.SYDAFEN.Web.common.ModuleBase
	{
		/// <summary>
		/// Default and Detail share value 0, so a stored "0" restores as Default, and every check
		/// for Default also matches Detail.
		/// </summary>
		public enum Mode:int {Default=0,Detail=0,Modify=1,Add=2};
    
		protected const int SAMPLEATTRIBID_DEFALUT=-1;
		protected System.Web.UI.WebControls.Label labDir;
		protected System.Web.UI.WebControls.TextBox txtDir;
		protected System.Web.UI.WebControls.Label labCreateTime;
		protected System.Web.UI.WebControls.Label labIsApplyTitle;
		protected System.Web.UI.WebControls.Label labDescribe;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnException;
		protected System.Web.UI.HtmlControls.HtmlInputText txtStamp;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnDir;
		/// <summary>
		/// Filled by LoadSampleAttrib only when the mode is not Add.
		/// </summary>
		protected SampleAttribData moduleItemSet;
		/// <summary>
		/// Set by the parent on the first request; Page_Load overwrites it on postback from
		/// assistant data.
		/// </summary>
		private SampleAttribEditModule.Mode moduleSampleAttribMode=SampleAttribEditModule.Mode.Default;
		/// <summary>
		/// Read from session at the start of every Page_Load, before any data call uses it.
		/// </summary>
		private string strCnn="";
		/// <summary>
		/// Used to look up the error text for a record that no longer exists.
		/// </summary>
		private System.Resources.ResourceManager rm=SYDAFENResources.SYDAFENRes().SYDAFENResMgr;	
		private const string SAMPLEHAVEDELETEDFAILED="SampleHaveDeletedFailed";
		protected Ultra.Toolkit.Validation.ValidatorControl ValidatorControl1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected Ultra.Toolkit.Validation.ValidatorControl ValidatorControl3;
		/// <summary>
		/// Set through SampleAttirbID on the first load and restored from assistant data on
		/// postback.
		/// </summary>
		protected int moduleSampleAttirbID;
		protected System.Web.UI.WebControls.TextBox Textbox1;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.Label labTitle;
		protected System.Web.UI.WebControls.Label labSampleName;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.Label labType;
		protected System.Web.UI.WebControls.DropDownList lstType;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtDescribe;
		protected Ultra.Toolkit.Validation.ValidatorControl ValidatorControl2;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtCreateTime;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtIsApply;
		protected System.Web.UI.WebControls.Label labCreateFirm;
		protected System.Web.UI.WebControls.TextBox txtCreateFirmName;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
		/// <summary>
		/// Holds the record's stamp between requests; an update sends it and then refreshes it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden TimeStamp;
	
		#region 页面代码
		protected void Page_Load(object sender, System.EventArgs e)
		{		
			//上下文连接字符串
			strCnn=GetSessionStringValue(SESSION_ACCCONNSTR);
			if(!IsPostBack) 
			{
				// Runs first so txtIsApply is already filled when the Modify branch compares it.
				LoadSampleAttrib();
				if(SampleAttribEditModule.Mode.Add==moduleSampleAttribMode)
				{	//2、新增状态设置控件							
					// EnableObject(true) makes the fields editable; false switches them to
					// read-only.
					this.EnableObject(true);											
					//设置文本框只读变色
					this.txtCreateFirmName.BackColor=System.Drawing.SystemColors.ActiveBorder;
					this.txtIsApply.BackColor=System.Drawing.SystemColors.ActiveBorder;
					this.txtCreateTime.BackColor=System.Drawing.SystemColors.ActiveBorder;					
				}
				else if(SampleAttribEditModule.Mode.Modify==moduleSampleAttribMode)
				{	
					// A record whose Apply shows the False name stays editable. Any other value
					// locks the fields and records "false" under IsSaveUseble for the parent page.
					if(this.txtIsApply.Text==SampleAttribEnum.GetAttribApplyName(SampleAttribEnum.AttribApplyEnum.False))
					{
						this.EnableObject(true);
					}
					else
					{
						this.EnableObject(false);
						ParentPage.SetAssistantData("SampleAttribModule","IsSaveUseble","false");	
					}			
				}
				else if(SampleAttribEditModule.Mode.Default==moduleSampleAttribMode)
				{				
					//查看状态
					this.EnableObject(false);					
				}
			}
			else
			{
				//页面回发，从中间层恢复无状态情况
				string strSampleAttribMode=ParentPage.GetAssistantData("SampleAttribModule", "Mode");	
				// GetInt turns the stored string back into the enum: "1" gives Modify, and "0"
				// gives Default.
				moduleSampleAttribMode=(SampleAttribEditModule.Mode)SYDAFENString.GetInt(strSampleAttribMode);
				string strSampleAttirbID=ParentPage.GetAssistantData("SampleAttribModule", "SampleAttribID");
				moduleSampleAttirbID=SYDAFENString.GetInt(strSampleAttirbID);
			}			
		}

		/// <summary>
		/// 初始化
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}		
		
		/// <summary>
		/// 不修改设计器构件生成的代码
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		#region 属性
		/// <summary>
		/// Must be set before the first Page_Load, which branches on it; on postback, Page_Load
		/// replaces it.
		/// </summary>
		public SampleAttribEditModule.Mode SampleAttribMode	
		{
			set{moduleSampleAttribMode=value;}
			get{return moduleSampleAttribMode;}
		}
		
		public int SampleAttirbID
		{	
			set{moduleSampleAttirbID=value;}
			get{return moduleSampleAttirbID;}
		}
		#endregion
		#region 私有方法
		
		private bool LoadSampleAttrib()
		{		
			// Called only from the first-request branch; each call appends the five period types
			// again.
			this.lstType.Items.Add(new ListItem(SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.AttribTypeEnum.Year),SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.AttribTypeEnum.Year)));
			this.lstType.Items.Add(new ListItem(SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.AttribTypeEnum.HalfYear),SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.AttribTypeEnum.HalfYear)));
			this.lstType.Items.Add(new ListItem(SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.AttribTypeEnum.Season),SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.AttribTypeEnum.Season)));
			this.lstType.Items.Add(new ListItem(SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.AttribTypeEnum.Month),SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.AttribTypeEnum.Month)));
			this.lstType.Items.Add(new ListItem(SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.AttribTypeEnum.Day),SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.AttribTypeEnum.Day)));

			if(SampleAttribEditModule.Mode.Add!=moduleSampleAttribMode)
			{								
				//获取从表数据
				moduleItemSet=new SELSARO.SYDAFEN.BusinessFacade.SampleAttribSystem(strCnn).GetSampleAttribByID(moduleSampleAttirbID);
				// No row for the ID means the record is gone; a CommonException carrying the
				// resource text stops the load.
				if(moduleItemSet.Tables["SampleAttrib"].Rows.Count<1)
				{
					SELSARO.SYDAFEN.SystemFramework.UserException.CommonException wfe=new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
					wfe.ErrorCause=rm.GetString(SAMPLEHAVEDELETEDFAILED);
					throw wfe;
				}

				//在控件上显示明细资料
				if(null!=this.moduleItemSet)
				{
					DataRow oRow=moduleItemSet.Tables["SampleAttrib"].Rows[0];
					this.txtSampleName.Text=SYDAFENString.ToString(oRow["SName"]);
					// An unknown stored type makes FindByValue return null and IndexOf return -1,
					// leaving no item selected.
					this.lstType.SelectedIndex=lstType.Items.IndexOf(lstType.Items.FindByValue(SYDAFENString.ToString(oRow["SType"])));
					this.txtCreateFirmName.Text=SYDAFENString.ToString(oRow["CreateFirmName"]);
					this.txtCreateTime.Text=SYDAFENString.ToString(oRow["CreateTime"]);
					// Apply is shown by name; Page_Load and SaveSampleAttrib map this text back to
					// the enum.
					this.txtIsApply.Text=SampleAttribEnum.GetAttribApplyName(SampleAttribEnum.FindAttribApplyEnum(SYDAFENString.ToString(oRow["Apply"])));
					this.txtDescribe.Text=SYDAFENString.ToString(oRow["Memo"]);
					this.TimeStamp.Value=SYDAFENString.ToString(oRow["SampleAttribStamp"]);
					//以下数据存入辅助库，目的是为辅助页面运行提供信息，因为MODULE是页面启动组成的成分
					ParentPage.SetAssistantData("SampleAttribModule", "SampleAttribID", SYDAFENString.ToString(oRow["SampleAttribID"]));
					ParentPage.SetAssistantData("SampleAttribModule", "Stamp", SYDAFENString.ToString(oRow["SampleAttribStamp"]));	
				}
			}
			return true;
		}

		//控件显示处理
		private void EnableObject(bool enable)
		{
			// Locked fields get the ReadOnlyTxt class and a gray list. Unlocking clears the class
			// and restores default colors with Color.Empty.
			if(!enable)
			{
				this.txtSampleName.ReadOnly=true;
				this.txtSampleName.CssClass="ReadOnlyTxt";
				this.lstType.Enabled=false;
				this.lstType.ForeColor=Color.Black;
				this.lstType.BackColor=Color.FromArgb(213,213,213);
				this.txtDescribe.ReadOnly=true;
				this.txtDescribe.CssClass="ReadOnlyTxt";
			}
			else
			{
				this.txtSampleName.ReadOnly=false;
				this.txtSampleName.CssClass="";
				this.lstType.Enabled=true;
				this.lstType.ForeColor=Color.Empty;
				this.lstType.BackColor=Color.Empty;
				this.txtDescribe.ReadOnly=false;
				this.txtDescribe.CssClass="";
			}
		}

		public bool ModifySampleAttrib()
		{
			// Only changes the mode and unlocks the fields; nothing is saved, and the result is
			// always true.
			bool bReturn=false;

			//跟踪状态
			moduleSampleAttribMode=SampleAttribEditModule.Mode.Modify;					
			// Stored as "1" so the postback branch of Page_Load restores Modify on the later save
			// request.
			ParentPage.SetAssistantData("SampleAttribModule", "Mode", ((int)moduleSampleAttribMode).ToString());
			EnableObject(true);
			bReturn=true;

			return bReturn;
		}
		//新增或修改保存
		public bool SaveSampleAttrib()
		{
			bool bReturn=false;
			SampleAttribData SampleAttribInfo=new SampleAttribData();
			DataTable tbSampleAttrib=SampleAttribInfo.Tables["SampleAttrib"];
			DataRow dr=tbSampleAttrib.NewRow();
			// The row is filled only for Add or Modify; in Default or Detail mode, nothing is
			// saved.
			if(SampleAttribEditModule.Mode.Add==moduleSampleAttribMode)
			{
				//主表记录				
				dr["FirmCode"]=GetSessionStringValue(SESSION_FIRMCODE);
				dr["SName"]=SYDAFENString.Trim(txtSampleName.Text);
				// In Add mode, this is whatever SampleAttirbID held; the saved ID is read back
				// from the row after creation.
				dr["SampleAttribID"]=moduleSampleAttirbID;
				dr["SType"]=SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.FindAttribTypeEnum(SYDAFENString.Trim(lstType.SelectedItem.Value)));
				dr["CreateFirmName"]=GetSessionStringValue(SESSION_FIRMNAME);
				dr["CreateTime"]=SYDAFENDate.Now();
				// Apply comes from the displayed name, mapped back through FindAttribApplyEnum.
				dr["Apply"]=SampleAttribEnum.GetAttribApplyValue(SampleAttribEnum.FindAttribApplyEnum(SYDAFENString.Trim(txtIsApply.Text)));
				dr["Memo"]=SYDAFENString.Trim(txtDescribe.Text);
				tbSampleAttrib.Rows.Add(dr);
				//创建
				bReturn=new SampleAttribSystem(strCnn).CreateSampleAttrib(SampleAttribInfo);				
				if(bReturn)
				{
					// Reads the created row from the same data set. The firm name, time and Apply
					// are shown, and the ID and new stamp are stored in assistant data.
					dr=SampleAttribInfo.Tables["SampleAttrib"].Rows[0];		
					this.txtCreateFirmName.Text=SYDAFENString.ToString(dr["CreateFirmName"]);
					this.txtCreateTime.Text=SYDAFENString.ToString(dr["CreateTime"]);
					this.txtIsApply.Text=SampleAttribEnum.GetAttribApplyName(SampleAttribEnum.FindAttribApplyEnum(SYDAFENString.ToString(dr["Apply"])));
					ParentPage.SetAssistantData("SampleAttribModule", "SampleAttribID", SYDAFENString.ToString(dr["SampleAttribID"]));
					ParentPage.SetAssistantData("SampleAttribModule", "Stamp", SYDAFENString.ToString(dr["SampleAttribStamp"]));
					return bReturn;	
				}
				else
				{
					return false;
				}
			}
			else if(SampleAttribEditModule.Mode.Modify==moduleSampleAttribMode)
			{
				//主表记录		
				dr["FirmCode"]=GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_FIRMCODE);				
				dr["SName"]=SYDAFENString.Trim(txtSampleName.Text);
				dr["SampleAttribID"]=moduleSampleAttirbID;
				dr["SType"]=SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.FindAttribTypeEnum(SYDAFENString.Trim(lstType.SelectedItem.Value)));
				dr["CreateFirmName"]=GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_FIRMNAME);
				dr["CreateTime"]=SYDAFENDate.Now();
				dr["Apply"]=SampleAttribEnum.GetAttribApplyValue(SampleAttribEnum.FindAttribApplyEnum(SYDAFENString.Trim(txtIsApply.Text)));
				dr["Memo"]=SYDAFENString.Trim(txtDescribe.Text);
				// The stamp loaded with the record goes out with the update.
				dr["SampleAttribStamp"]=TimeStamp.Value;
				tbSampleAttrib.Rows.Add(dr);
				// AcceptChanges makes the added row Unchanged. Re-assigning the ID then gives it a
				// new current version, so it reaches UpdateSampleAttrib as Modified rather than
				// Added.
				tbSampleAttrib.AcceptChanges();
				dr["SampleAttribID"]=moduleSampleAttirbID;
				bReturn=new SampleAttribSystem(strCnn).UpdateSampleAttrib(SampleAttribInfo);
				// Copied to the hidden field before the result is checked, so the next save sends
				// the stamp left in the row by the update.
				this.TimeStamp.Value=(string)SampleAttribInfo.Tables["SampleAttrib"].Rows[0]["SampleAttribStamp"];
				if(bReturn)
				{
					return bReturn;
				}
				else
				{
					return false;
				}
			}			
			// Reached only in Default or Detail mode.
			return false;			
		}				
		#endregion
	}
}
