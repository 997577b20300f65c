using System;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>
	/// 编辑页基类: a page that edits one record: its key (ID, the query's "id") and its mode ("add", "edit", or what the
	/// page sets; at first the query's "mode", else "add" without a key and "edit" with one), both kept over posts.
	/// Layout sets the page's buttons for the mode once the events have run.
	/// </summary>
	public class EditPage : BasePage
	{
		public new string ID
		{
			get { return ViewState["ID"] != null ? (string)ViewState["ID"] : Request.QueryString["id"] ?? ""; }
			set { ViewState["ID"] = value; }
		}

		public string Mode
		{
			get
			{
				if (ViewState["Mode"] != null)
					return (string)ViewState["Mode"];
				string mode = Request.QueryString["mode"];
				return string.IsNullOrEmpty(mode) ? (ID == "" ? "add" : "edit") : mode;
			}
			set { ViewState["Mode"] = value; }
		}

		protected virtual void Layout()
		{
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Layout();
		}
	}
}
