/*
 * Renders an ImageButton in each DataGrid row that posts back a fixed CommandName without
 * validation, with an optional confirm prompt and an optional client event script. A script
 * containing % can only be finished once row data exists, so InstantiateIn defers it to
 * ButtonBind, which fills the marked column names from the row. A script without % is attached
 * immediately.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace  SELSARO.SYDAFEN.Web.modules.component
{
	public class ImageButtonColumnTemplate : Control, ITemplate
	{
		private string ImageUrl;
		private string ToolTip;
		private string confirmMsg;
		private string CommandName;
		private string eventName=null;
		private string scriptBlock=null;

		public string EventName
		{
			get
			{
				return eventName;
			}
			set
			{
				eventName=value;
			}
		}
		public string ScriptBlock
		{
			get
			{
				return scriptBlock;
			}
			set
			{
				scriptBlock=value;
			}
		}
		public ImageButtonColumnTemplate(string ImageUrl,string ToolTip,string confirmMsg,string CommandName)
		{
			this.ImageUrl=ImageUrl;
			this.ToolTip=ToolTip;
			this.confirmMsg=confirmMsg;
			this.CommandName=CommandName;
		}
		
		/// <summary>
		/// Leaves confirmMsg null, so no confirm handler is added.
		/// </summary>
		public ImageButtonColumnTemplate(string ImageUrl,string ToolTip,string CommandName)
		{
			this.ImageUrl=ImageUrl;
			this.ToolTip=ToolTip;
			this.CommandName=CommandName;
		}

	public void InstantiateIn(System.Web.UI.Control container) 
		{
			ImageButton btn=new ImageButton();
			btn.ToolTip=ToolTip;
			btn.ImageUrl=ImageUrl;
			btn.CommandName=CommandName;
			btn.CausesValidation=false;
			if(null!=confirmMsg)
			{
				btn.Attributes.Add("OnClick","javascript:return WinConfirmBox('"+confirmMsg+"')");
			}
			// EventName and ScriptBlock are read here, so they must be set through the properties
			// or AddClientResponseFunc before the grid creates its cells.
			if(null!=EventName&&null!=ScriptBlock)
			{
				if(ScriptBlock.IndexOf('%')!=-1)
				{
					btn.DataBinding += new EventHandler(ButtonBind);
				}
				else
				{
					btn.Attributes.Add(EventName, ScriptBlock);
				}
			}

			container.Controls.Add(btn);
	   }

	   private void ButtonBind(object sender, EventArgs e) 
	   {
		   ImageButton allocBtn=(ImageButton)sender;
		   DataGridItem container=(DataGridItem)allocBtn.NamingContainer;

		   // Pieces at even positions are literal script and odd ones are column names, so
		   // "show(%Name%)" becomes show( plus the escaped Name value plus ).
		   string[] splitedString= this.ScriptBlock.Split('%');
		   string script="";
		   for(int i=0;i<splitedString.Length;i+=2)
		   {
			   script+=splitedString[i];
			   if(i+1<splitedString.Length)
			   {
				   script+=JsEncode(((DataRowView)container.DataItem)[splitedString[i+1]].ToString()); 
			   }
		   }
		   allocBtn.Attributes.Add(EventName, script);
	   }

	   private static string JsEncode(string s)
	   {
		   System.Text.StringBuilder sb=new System.Text.StringBuilder(s.Length);
		   foreach(char c in s)
		   {
			   if(c=='\\'||c=='\''||c=='"'||c=='<'||c=='>'||c=='&'||c<' '||c=='\u2028'||c=='\u2029')
				   sb.Append("\\u").Append(((int)c).ToString("x4"));
			   else
				   sb.Append(c);
		   }
		   return sb.ToString();
	   }
		public void AddClientResponseFunc(string EventName, string ScriptBlock)
		{
			this.EventName= EventName;
			this.ScriptBlock=ScriptBlock;
		}
	}
}
