/*
 * Renders a DropDownList in each DataGrid row whose items and selection are set at data-binding
 * time. InstantiateIn creates the list and subscribes Bind. Bind copies ColumnFixedItemCollection
 * into it, selects the item matching the row's BindColumnCaption value when
 * IsDropDownListColumnBind is set, and adds an onchange call with the list's client id and the
 * escaped IdentityColumnCaption value.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Web.modules.component
{
	public class DropDownListColumnTemplate:Control,ITemplate
	{
		private bool isBind=false;
		private ListItemCollection columnFixedItemCollection;

		private string bindColumnCaption;
		private string identityColumnCaption;
		public bool IsDropDownListColumnBind
		{
			get
			{
				return isBind;
			}
			set
			{
				isBind=value;
			}
		}
		public ListItemCollection ColumnFixedItemCollection
		{
			get
			{
				return columnFixedItemCollection;
			}
			set
			{
				columnFixedItemCollection=value;
			}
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

		public string IdentityColumnCaption
		{
			get
			{
				return identityColumnCaption;
			}
			set
			{
				identityColumnCaption=value;
			}
		}
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			DropDownList ddl=new DropDownList();
		    ddl.DataBinding += new EventHandler(Bind);
			container.Controls.Add(ddl);
		}
		private void Bind(Object sender, EventArgs e) 
		{
			DropDownList ddl=(DropDownList)sender;
			DataGridItem container=(DataGridItem)ddl.NamingContainer;
			// Fresh ListItem copies are added for each row, so selecting an item in one row never
			// marks the shared collection; ColumnFixedItemCollection must be set before the grid
			// binds.
			foreach(ListItem li in columnFixedItemCollection)
			{
				ddl.Items.Add(new ListItem(li.Text,li.Value));
			}

			if(isBind)
			{
				string assigned=((DataRowView)container.DataItem)[bindColumnCaption].ToString();
				// A stored value with no matching item selects nothing, so the list shows its
				// first item.
				ListItem found=ddl.Items.FindByValue(assigned);
				if(found!=null) found.Selected=true;
			}

			string id=((DataRowView)container.DataItem)[identityColumnCaption].ToString();
			ddl.Attributes.Add("onchange","DropDownListSelectedIndex_Changed('"+ddl.ClientID+"','"+JsEncode(id)+"');");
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
