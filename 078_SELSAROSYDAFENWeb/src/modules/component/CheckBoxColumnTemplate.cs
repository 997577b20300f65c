/*
 * Renders a CheckBox in each DataGrid row and fills it in during data binding, not when the cell
 * is built. InstantiateIn only creates the box and subscribes Bind. Bind reads the row's
 * DataRowView, checks the box from BindColumnCaption, and adds a client click call carrying the
 * box's client id and the row's IdentityColumnCaption value, escaped by JsEncode.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace  SELSARO.SYDAFEN.Web.modules.component
{
	public class CheckBoxColumnTemplate:Control, ITemplate
	{
		private string bindColumnCaption;
		private string identityColumnCaption;

		public string BindColumnCaption
		{
			get{ return bindColumnCaption; }
			set{ bindColumnCaption=value;}
		}

		public string IdentityColumnCaption
		{
			get{ return identityColumnCaption; }
			set{ identityColumnCaption=value;}
		}
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			CheckBox ckbox=new CheckBox();
			ckbox.DataBinding += new EventHandler(Bind);
			container.Controls.Add(ckbox);
		}

		private void Bind(Object sender, EventArgs e) 
		{
			CheckBox ckbox=(CheckBox)sender;
			DataGridItem container=(DataGridItem)ckbox.NamingContainer;
			
			if(bindColumnCaption!=null)
			{
				string picked=((DataRowView)container.DataItem)[bindColumnCaption].ToString();
				
				// Only the exact string "Y" checks the box; "y", "1" or a DBNull value (which
				// gives "") leave it unchecked.
				if( picked=="Y")
					ckbox.Checked=true;
				else
					ckbox.Checked=false;
			}

			string id=((DataRowView)container.DataItem)[identityColumnCaption].ToString();
			ckbox.Attributes.Add("OnClick","javascript:CheckBox_Click('"+ckbox.ClientID+"','"+JsEncode(id)+"')");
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
