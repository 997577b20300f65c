/*
 * Creates a consolidation item for the firm held in session. On postback, Page_Load reads the
 * posted item type and shows the include checkbox and rate-name box only for type "C". The
 * rate-name box is editable only while that checkbox is posted as "on". BtnSave_Click validates
 * the name, the code characters and the rate name. It then derives the parent code from the code's
 * length with GetFatherCode and checks that the parent exists, passes the Status rule and is not
 * of type "S" before calling CreateConsolidateItem. Success goes to SetPageTip; every error is a
 * message-box script written to the response.
 */
namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateItem
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;
	using SELSARO.SYDAFEN.Common.Resources;

	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using static SELSARO.SYDAFEN.Common.Enum.CommonEnum;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Web.common;

	public class CreateConsolidateItem : PageBase
	{
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.Label lblFatherCode;
		protected System.Web.UI.WebControls.TextBox itemCode;
		protected System.Web.UI.HtmlControls.HtmlInputButton BtnSelect;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Label lblItemName;
		protected System.Web.UI.WebControls.TextBox txtItemName;
		protected System.Web.UI.WebControls.Label lblItemType;
		protected System.Web.UI.WebControls.DropDownList drpItemType;
		protected System.Web.UI.WebControls.Label lblIsInclude;
		protected System.Web.UI.WebControls.CheckBox chkInclude;
		protected System.Web.UI.WebControls.Label lblRateName;
		protected System.Web.UI.WebControls.TextBox txtRateName;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (Page.IsPostBack)
			{
				// Reads the raw posted value rather than the control's selection, so visibility
				// follows what the browser sent in this request.
				string tempItemType = SYDAFENString.ToString(Request["drpItemType"]);
				if (tempItemType.Equals("C"))
				{
					chkInclude.Visible = true;
					lblIsInclude.Visible = true;
					txtRateName.Visible = true;
					lblRateName.Visible = true;
					// An unchecked checkbox is not posted at all, so any value other than "on"
					// takes the read-only branch and clears a typed rate name.
					if (SYDAFENString.ToString(Request["chkInclude"]).Equals("on"))
					{
						txtRateName.ReadOnly = false;
						txtRateName.CssClass = "textBox";
					}
					else
					{
						txtRateName.ReadOnly = true;
						txtRateName.Text = "";
						txtRateName.CssClass ="ReadOnlyTxt";
					}
				}
				else
				{
					// For types other than "C" the controls are hidden and reset, so a stale check
					// or rate name cannot reach BtnSave_Click.
					chkInclude.Visible = false;
					lblIsInclude.Visible = false;
					txtRateName.Visible= false;
					lblRateName.Visible = false;
					chkInclude.Checked = false;
					txtRateName.Text = "";
				}
				
			}
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode="ConsolidateItem";
			// FunctionCode is assigned before base.OnInit, so PageBase already sees it during its
			// own initialisation.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ID="PageBase";
		}

		protected void BtnSave_Click(object sender, System.EventArgs e)
		{		
 
			string ConsolidateFirmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));
			string tempItemCode=itemCode.Text;
			string tempItemName=txtItemName.Text;
			string tempItemType=Request["drpItemType"];
			// The rate name is kept only while the box is checked; otherwise an empty string is
			// saved.
			string tempIsInclude = chkInclude.Checked ? "Y":"N";
			string tempRateName = chkInclude.Checked ? txtRateName.Text :"";
			string tempTypeName = GetTypeName(tempItemType);
			//取下级科目的父科目编码
			string tempFatherCode=GetFatherCode(itemCode.Text);		
			// Checks run in order and only the first failing one is reported.
			if (tempItemName.Trim().Equals(""))
			{
				Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox(resMgr.GetString("ConsItem.CodeCannotEmpty")));
			}
			else if(!CommonFunction.IsStrIrregular3(tempItemCode))
			{
				Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox("合并科目编码只能包含数字和字母"));
			}
			else if (!CommonFunction.IsStrIrregular1(tempItemName))
			{	
				Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox("合并科目名称不能包含以下字符<>,'&|\\\"/\\\\+-*"));
			}
			else if (chkInclude.Visible && tempIsInclude.Equals("Y")&&tempRateName.Trim().Equals(""))
			{
				// Reached only for type "C", since the checkbox is visible only then.
				Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox(resMgr.GetString("ConsItem.ZCJZCannotEmpty")));
			}
			else if (tempFatherCode!=null)
			{
				// tempFatherCode is non-null here, which means the code length was 4, 7 or 10.
				ConsolidateItemSystem itemSys = new ConsolidateItemSystem(ConsolidateFirmCode,GetSessionStringValue(SESSION_ACCCONNSTR));
				SELSARO.SYDAFEN.Common.Data.ConsolidateItemData consolidateItemData = new ConsolidateItemData();
				// The lookup also runs for a top-level code, where the code passed is a single
				// space; its result is used only in the child branch.
				consolidateItemData = itemSys.RetrieveConsolidateItemByCode(tempFatherCode);
				bool bResult;
				// A 4-character code yields " ", which trims to empty, so the item is stored with
				// a null parent and a trimmed name and rate name.
				if (tempFatherCode.Trim().Equals(""))
				{
					//父科目为空插入值
					bResult = itemSys.CreateConsolidateItem(tempItemCode,null,tempItemName.Trim(),tempItemType, tempTypeName,tempIsInclude,tempRateName.Trim());
					if (bResult)
					{
						//成功返回
						SetPageTip(SYDAFENString.Trim(resMgr.GetString("ConsItem.CreateOK")));
					}
				}
				else if (consolidateItemData.Tables["ConsolidateItem"].Rows.Count!=0)
				{
					// Status and type are read from the first row of the parent lookup.
					string status = Convert.ToString(consolidateItemData.Tables["ConsolidateItem"].Rows[0]["Status"]);
					string type = Convert.ToString(consolidateItemData.Tables["ConsolidateItem"].Rows[0]["ConsolidateItemType"]);
					// Refuses a child under an end-level parent whose Status is anything other
					// than "0".
					if (itemSys.IsConsolidateItemEndLevelByCode(tempFatherCode) && !status.Equals("0"))
					{			
						Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox("在定义明细科目时，只能在未应用的科目下增加下级科目。"));
					}
					else if(type.Equals("S"))
					{
						// A parent of type "S" never gets children, whatever its Status.
						Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox("系统预置科目，不能增加下级科目"));
					}
					else
					{
						//父科目不空插入值
						bResult = itemSys.CreateConsolidateItem(tempItemCode,tempFatherCode,tempItemName,tempItemType, tempTypeName,tempIsInclude,tempRateName);
						if (bResult)
						{
							//成功返回
							
							SetPageTip(SYDAFENString.Trim(resMgr.GetString("ConsItem.CreateOK")));
						}
					}
				}
				else 
				{
					//输入的父科目代码不存在,
					Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox(resMgr.GetString("ConsItem.CodeError")));
				}
			}
			else 
			{
				// The code length was not 4, 7 or 10.
				Response.Write(SELSARO.SYDAFEN.Common.Util.CommonFunction.WinMsgBox(resMgr.GetString("ConsItem.CodeNumError")));
			}
		}

		protected void chkInclude_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Codes grow in fixed widths of 4, then 3, then 3 characters: "1001234" gives "1001",
		/// "1001234567" gives "1001234", a 4-character code gives " " to mark the top level, and
		/// any other length gives null.
		/// </summary>
		private string GetFatherCode(string itemCode) 
		{
			int len =itemCode.Length;
			if (len==4)
				return " ";
			else if (len==7)
				return itemCode.Substring(0,4);
			else if (len==10)
				return itemCode.Substring(0,7);
			else 
				return null; 
		}

		/// <summary>
		/// Maps "C", "O" and "R" to localized names; anything else, including null, hits default
		/// and returns "".
		/// </summary>
		private string GetTypeName(string itemType)
		{
			switch (itemType)
			{
				case "C":
					return resMgr.GetString("ConsItem.CClass");
				case "O":
					return resMgr.GetString("ConsItem.OClass");
				case "R":
					return resMgr.GetString("ConsItem.RClass");
				default:
					return "";
			}
		}
	}
}
