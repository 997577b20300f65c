/*
 * Creates a predefined elimination relation from the values entered in EliminationRelateModule.
 * BtnSave_Click rejects a name already in use, or one that CommonFunction.IsStrIrregular does not
 * accept. It then packs the main relation, and an optional related one, into a positional
 * ArrayList for CreateEliminationRelate. On success it shows a tip and disables the save button.
 */
using System;
using System.Resources;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationRelate
{
	/// <summary>
	/// 新建预定义抵销关系
	/// 新建预定义抵销关系的摘要说明。
	/// </summary>
	public class CreateEliminationRelate : Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Button BtnSave;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblCreateElimRelate;
		protected modules.control.EliminationRelateModule EliminationRelateModule;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// OnInit has already set FunctionCode to "EliminationRelateList"; this replaces it on
			// every request, so code reading it during init sees the list code and later reads see
			// the add code.
			this.FunctionCode = "EliminationRelateAdd";
			
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			this.FunctionCode = "EliminationRelateList";
			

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
			this.ID = "PageBase";
		}
		#endregion

		protected void BtnSave_Click(object sender, System.EventArgs e)
		{
			// 加判断是否重名
			string strCompanyCode = GetSessionStringValue(SESSION_FIRMCODE);			//公司代码
			string strConn = GetSessionStringValue(SESSION_ACCCONNSTR);				//连接字符串
			EliminationRelateSystem eliminationRelateSys = new EliminationRelateSystem(strCompanyCode,strConn);
			// The duplicate check runs on the untrimmed name text, before the name is validated or
			// trimmed.
			if (eliminationRelateSys.IsRepeatName(null, EliminationRelateModule.txtNameC.Text))
			{
				Response.Write(CommonFunction.WinMsgBox("名称重复，请输入其他名称！"));
				return;
			}

			// Entries are positional: the trimmed name, debtor, lender and "0", then either "1"
			// when no related name was entered, or "0" followed by the related name, debtor and
			// lender; the list therefore holds 5 or 8 items.
			ArrayList arrElimination = new ArrayList();
			//抵销关系的详细信息
			if (!CommonFunction.IsStrIrregular(EliminationRelateModule.txtNameC.Text))
			{
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("EliminationRelate.strIrregular")));
			}
			else
			{
				arrElimination.Add(EliminationRelateModule.txtNameC.Text.Trim());	//eliminationRelateName
				arrElimination.Add(EliminationRelateModule.txtDebtorC.Value);
				arrElimination.Add(EliminationRelateModule.txtLenderC.Value);

				arrElimination.Add("0");
				//关联的详细信息
				if(EliminationRelateModule.txtNameR.Text.Trim().Length == 0)
					arrElimination.Add("1");
				else
				{
					arrElimination.Add("0");
					if (!CommonFunction.IsStrIrregular(EliminationRelateModule.txtNameR.Text))
					{
						Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("EliminationRelate.strIrregular")));
						return;
					}
					else
					{
						arrElimination.Add(EliminationRelateModule.txtNameR.Text);
						arrElimination.Add(EliminationRelateModule.txtDebtorR.Value);
						arrElimination.Add(EliminationRelateModule.txtLenderR.Value);
					}
				}

				// IsValid reflects the page validators; when it is false, the add-failure message
				// is shown and nothing is saved.
				if (IsValid)
				{
					if (eliminationRelateSys.CreateEliminationRelate(arrElimination))
					{
						SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.RoleAddSuccess")));
						// Disabling the button after success keeps the same relation from being
						// submitted a second time from this page.
						BtnSave.Enabled = false;
					}
				}
				else
				{
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Info.RoleAddFailure")));
				}
			}
		}

		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
	}
}
