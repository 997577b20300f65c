/*
 * Lists the analysis firms of the account set held in the session and styles each grid row.
 * Page_Load builds an AnalyseFirmSystem from the session connection string on every request. On
 * the first load only, it fetches and binds the list, or shows a no-firms message when the result
 * is null or its first table is empty. Binding fires dgrFirmResList_ItemDataBound for each row,
 * which reads the same DataSet by item index to rewrite the status cell and attach client
 * handlers. Errors in either step appear in lblMessage with the error style.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;
using System.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.AnalyseFirm
{
	/// <summary>
	/// AnalyseFirmResList 的摘要说明。
	/// </summary>
	public class AnalyseFirmResList : PageBase
	{
		
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		private AnalyseFirmSystem firmSystem;
		/// <summary>
		/// Filled only on a first load, so the row handler can read it only because DataBind runs
		/// in that same request.
		/// </summary>
		private DataSet dbData;
		private Style lblMsgStyleError;
		private Style lblMsgStyleInfo;
		protected System.Web.UI.HtmlControls.HtmlForm AnalyseFirmResDetail;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblResList;
		protected System.Web.UI.WebControls.DataGrid dgrFirmResList;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//根据登录账套字符串实例化分析单位系统
			firmSystem = new AnalyseFirmSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			try
			{
				if(!Page.IsPostBack)
				{
					dbData = firmSystem.GetAnalyseFirmResList();
					if (dbData!=null && dbData.Tables[0].Rows.Count > 0)
					{
						dgrFirmResList.DataSource = dbData;
						dgrFirmResList.DataMember = "AnalyseFirmResList";
						dgrFirmResList.DataBind();
					}
					else
					{
						//当前无分析单位
						lblMessage.Text = resMgr.GetString("Info.NoAnalyseFirmList");
					}
				}
			}
			catch(Exception ex)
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
			base.OnInit(e);
			//设置错误信息的显示样式
			lblMsgStyleError = new Style();
			lblMsgStyleError.CssClass = "LabelMessageError";
			//设置一般信息的显示样式
			lblMsgStyleInfo = new Style();
			lblMsgStyleInfo.CssClass = "LabelMessageInfo";
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.dgrFirmResList.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgrFirmResList_ItemDataBound);
		}
		#endregion
		private void dgrFirmResList_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try
			{
				// Header and footer items have no DataItem, so only data rows are changed, and
				// their ItemIndex lines up with the rows of Tables[0].
				if (e.Item.DataItem != null )
				{
					// Status O or F, in any case, replaces the sixth cell with localized text; any
					// other value keeps the bound text.
					if (dbData.Tables[0].Rows[e.Item.ItemIndex]["Status"].ToString().ToUpper()=="O")
					{
						e.Item.Cells[5].Text = resMgr.GetString("Content.PrivateDbOnUse"); ////启用
					}
					else if(dbData.Tables[0].Rows[e.Item.ItemIndex]["Status"].ToString().ToUpper()=="F")
					{
						e.Item.Cells[5].Text = resMgr.GetString("Content.PrivateDbOnStop"); ////停用
					}

					//设置行属性，修改记录
					string strFirmID = dbData.Tables[0].Rows[e.Item.ItemIndex]["FirmID"].ToString();
					// Double-clicking a row calls the client ShowDetails function with a query
					// string such as ?FirmID=12.
					e.Item.Attributes.Add("OnDblClick","javascript:ShowDetails('?FirmID=" + strFirmID + "');");
					e.Item.Attributes.Add("OnMouseOver","javascript:MouseOver(this)");
					e.Item.Attributes.Add("OnMouseLeave","javascript:MouseLeave(this)");
				}
			}
			catch(Exception ex)
			{
				lblMessage.ApplyStyle(lblMsgStyleError);
				lblMessage.Text = ex.Message;
			}
		}
	}
}
