/*
 * Renders an ImageButton in each DataGrid row whose image, tooltip and confirm prompt depend on
 * the row's BindColumnCaption value, looked up in a flat ArrayList at binding time.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	public class MultiStateColumnTemplate : Control, ITemplate
	{
		private string state;
		private ArrayList States;
		private string commandName;

		private string bindColumnCaption=null;//绑定字段的标题	
		public MultiStateColumnTemplate(ArrayList States,string CommandName)
		{
			this.States= States;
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
			int b=-1; 
			// States holds groups of four entries: value, image URL, tooltip and confirm text.
			// When value "1" matches at index 4, the reads are at indexes 5, 6 and 7. A miss skips
			// four entries, and no match at all hides the button.
			for(int i=0;i<States.Count;)
			{
				if(state.Equals(States[i]))
				{
					btn.ImageUrl=(string)States[++i];
					btn.ToolTip=(string)States[++i];
					btn.Attributes.Add("OnClick","javascript:return WinConfirmBox('"+(string)States[++i]+"')");
					i++;
					b=0;
					break;
				}
				else
				{
					i+=4;
				}
			}
			if(b==-1)
			{
				btn.Visible=false;
			}		
		}
	}
}
