/*
 * Renders an image HyperLink in each DataGrid row whose address is built from row data at binding
 * time. The constructor fixes the base URL, image and tooltip, and InstantiateIn creates the link
 * and subscribes Bind. Bind appends query parameters taken from the row, then either applies
 * Target or wraps the address in a window.open call when Features is set.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace  SELSARO.SYDAFEN.Web.modules.component
{
	public class HyperLinkColumnTemplate : Control, ITemplate
	{
		private string NavigateUrl;
		private string ImageUrl;
		private string ToolTip;
		private string identityColumnCaption=null;
		private string[] identityColumnCaptions=null;
		private string appendArgument=null;
		private string target=null;
		private string features=null;

		public HyperLinkColumnTemplate(string NavigateUrl,string ImageUrl,string ToolTip)
		{
			this.ImageUrl=ImageUrl;
			this.NavigateUrl=NavigateUrl;
			this.ToolTip=ToolTip;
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
		public string[] IdentityColumnCaptions
		{
			get
			{
				return identityColumnCaptions;
			}
			set
			{
				identityColumnCaptions=value;
			}
		}
		public string AppendArgument
		{
			get
			{
				return appendArgument;
			}
			set
			{
				appendArgument=value;
			}
		}
		public string Target
		{
			get
			{
				return target;
			}
			set
			{
				target=value;
			}
		}

		public string Features
		{
			get
			{
				return features;
			}
			set
			{
				features=value;
			}
		}
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			HyperLink hl=new HyperLink();
			hl.DataBinding += new EventHandler(Bind);
			hl.ImageUrl=ImageUrl;
			hl.ToolTip=ToolTip;
			container.Controls.Add(hl);
		}

		private void Bind(object sender, EventArgs e) 
		{
			HyperLink hl=(HyperLink)sender;
			DataGridItem container=(DataGridItem)hl.NamingContainer;
			string url=NavigateUrl;

			/********************计算绑定的URL参数的开始********************************************/

			if((null!=identityColumnCaption))
			{
				// A single IdentityColumnCaption takes precedence over IdentityColumnCaptions; the
				// column name is the query key and the value is URL-encoded, so base "Edit.aspx",
				// caption "id" and value "a b" give "Edit.aspx?id=a+b".
				string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaption].ToString());
				url=url+"?"+identityColumnCaption+"="+identity;
				if(null!=appendArgument)
				{
					url=url+"&"+appendArgument;
				}
			}
			else if(null!=identityColumnCaptions)
			{
				// The first caption opens the query with ? and each later one adds &name=value, so
				// the array needs at least one name.
				string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[0]].ToString());
				url=url+"?"+identityColumnCaptions[0]+"="+identity;
				for(int i=1;i<identityColumnCaptions.Length;i++)
				{
					identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[i]].ToString());
					url=url+"&"+identityColumnCaptions[i]+"="+identity;
				}
				if(null!=appendArgument)
				{
					url=url+"&"+appendArgument;
				}
			}

			/********************计算绑定的URL参数的结束********************************************/             
			if(Features!=null)
			{
				hl.Target="_blank";
				// The link then targets _blank and its address becomes a javascript: call that
				// opens the built URL in a new window with the given features, so the Target
				// property is not used.
				url="javascript:window.open('"+url+"','_blank','"+features+"');";
			}
			else
			{
				hl.Target=target;
			}
      
			hl.NavigateUrl=url;
      
	   }
	}
}
