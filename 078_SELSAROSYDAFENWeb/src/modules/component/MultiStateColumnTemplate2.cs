/*
 * Renders an ImageButton in each DataGrid row, styled by the State entries whose Value equals the
 * row's BindColumnCaption text. Bind applies each matching entry's image, tooltip, confirm prompt,
 * disabled flag and client script. It then adds the column-wide script from AddClientResponseFunc,
 * and scripts containing % are filled from the row with JsEncode-escaped values.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	public class MultiStateColumnTemplate2 : Control, ITemplate
	{
		private State[] states;
		private string commandName;
		private string EventName;
		private string ScriptBlock;

		private string bindColumnCaption=null;//绑定字段的标题	

		private string state;

		public MultiStateColumnTemplate2(State[] States,string CommandName)
		{
			this.states= States;
			commandName=CommandName;
		}

		public string BindColumnCaption
		{
			get
			{
				return bindColumnCaption;
			}
			set
			{
				bindColumnCaption=value;
			}
		}
		/// <summary>
		/// The stored values are read in Bind, so this only needs to run before the grid binds its
		/// data.
		/// </summary>
		public void AddClientResponseFunc(string EventName, string ScriptBlock)
		{
			this.EventName= EventName;
			this.ScriptBlock=ScriptBlock;
		}
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			ImageButton btn=new ImageButton();
			btn.DataBinding += new EventHandler(Bind);
			btn.CommandName=commandName;
			btn.CausesValidation=false;
			container.Controls.Add(btn);
		}
		private void Bind(object sender, EventArgs e) 
		{
			ImageButton btn=(ImageButton)sender;
			DataGridItem container=(DataGridItem)btn.NamingContainer;
			state=((DataRowView)container.DataItem)[bindColumnCaption].ToString();
			
			// There is no break, so every matching entry is applied in order, and an entry's null
			// fields leave what earlier steps set. With no match the button keeps an empty image
			// URL and stays visible, unlike MultiStateColumnTemplate.
			for(int i=0;i<states.Length;i++)
			{
				if(state==states[i].Value)
				{
					if(null!=states[i].ImageUrl)
						btn.ImageUrl=states[i].ImageUrl;
					if(null!=states[i].ToolTip)
						btn.ToolTip=states[i].ToolTip;
					if(null!=states[i].ConfirmMsg)
						btn.Attributes.Add("OnClick","javascript:return WinConfirmBox('"+states[i].ConfirmMsg+"');");
					if(!states[i].Enabled)
					{
						// An empty disabled attribute still renders the button disabled in the
						// browser.
						btn.Attributes.Add("disabled","");
					}
					
					if(null!=states[i].EventName&& null!=states[i].ScriptBlock)
					{
						if(states[i].ScriptBlock.IndexOf('%')!=-1)
						{
							// Same % expansion as the column script below: even pieces are
							// literal, and odd pieces are column names whose row values are
							// escaped.
							string[] splitedString= states[i].ScriptBlock.Split('%');
							string script="";
							for(int k=0;k<splitedString.Length;k+=2)
							{
								script+=splitedString[k];
								if(k+1<splitedString.Length)
								{
									script+=JsEncode(((DataRowView)container.DataItem)[splitedString[k+1]].ToString()); 
								}
							}
							btn.Attributes.Add(states[i].EventName,  script);
						}
						else
						{
							btn.Attributes.Add(states[i].EventName,  states[i].ScriptBlock);						
						}
					}
				    
				}
			}
			// The column-wide script is applied after the state scripts, whether or not any state
			// matched.
			if(null!=EventName&&null!=ScriptBlock)
			{
				if(ScriptBlock.IndexOf('%')!=-1)
				{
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
					btn.Attributes.Add(EventName, script);
				}
				else
				{
					btn.Attributes.Add(EventName, this.ScriptBlock);
				}
			}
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
	}
}
