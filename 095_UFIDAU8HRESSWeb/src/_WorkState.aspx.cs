/*
 * Lets the current user view and change their work state and an accompanying note. On the first
 * request Page_Load fills the drop-down from WorkState.GetWorkStateList, loads the stored state
 * with GetWorkStateInfo and preselects it. The toolbar's save button writes the chosen state and
 * note back through a new WorkState for the same user.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using Infragistics.WebUI.UltraWebToolbar;

namespace UFIDA.U8.HR.ESS.Web
{
	public class _WorkState : UFIDA.U8.HR.WEB.Common.EditPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected MsgBox MsgBox1;
		protected void Page_Load(object sender, System.EventArgs e)
		{	
            // An expiry of -1 makes the response already expired, so the browser refetches the
            // current state.
            Response.Expires = -1;

			if(!IsPostBack)
			{
				WorkState wState = new WorkState(this.UserSession.User);
				wState.UserSession = this.UserSession;
				System.Data.DataTable dt = wState.GetWorkStateList();
		
				this.DropDownList1.DataSource = dt;
				// The list table needs at least two columns: the second is shown, and the first is
				// stored as the value.
				this.DropDownList1.DataTextField = dt.Columns[1].ToString();
				this.DropDownList1.DataValueField =dt.Columns[0].ToString();
				this.DropDownList1.DataBind();
			
				wState.GetWorkStateInfo();
				// An empty current state skips the search and leaves the first item selected.
				if(wState.CurrentState != "")
				{
					for(int i = 0; i < this.DropDownList1.Items.Count; i++)
					{
						if(this.DropDownList1.Items[i].Value.Trim() == wState.CurrentState.Trim() )
						{
							this.DropDownList1.SelectedIndex = i;
							break;
						}
					}
				}
				this.TextBox1.Text = wState.Content;
			}
		}
		/// <summary>
		/// 保存
		/// </summary>
		private void Save()
		{
			WorkState wState = new WorkState(this.UserSession.User);
			wState.UserSession = this.UserSession;
			wState.CurrentState = this.DropDownList1.SelectedValue.ToString();
			wState.Content = this.TextBox1.Text ;
			wState.Save();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{

			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		///  设计器支持所需的方法 - 不要使用代码编辑器
		///  修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);

		}
		#endregion

		private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
		{
			try
			{
				// Only the "save" key does anything; errors from Save appear in MsgBox1.
				if(be.Button.Key == "save")
				{
					Save();
				}
			}
			catch(Exception ex)
			{
				MsgBox1.Message = ex.Message;
			}
			finally
			{
				
			}
		}
	}
}
