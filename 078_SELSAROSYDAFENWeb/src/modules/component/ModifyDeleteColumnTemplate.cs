/*
 * Renders a delete ImageButton followed by an edit HyperLink in each DataGrid row. Tooltips and
 * the delete confirmation text come from the shared resource manager. The delete button posts back
 * the given command name without validation. The edit link's address is built at data-binding time
 * by HyperBind from the row's identity columns, in the same way as the other link templates.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
namespace  SELSARO.SYDAFEN.Web.modules.component
{
	public class ModifyDeleteColumnTemplate:Control, ITemplate
	{
		private string NavigateUrl;
		private string ModifyImageUrl;
		private string DeleteImageUrl;
		private string commandName;
		private string identityColumnCaption=null;
		private string[] identityColumnCaptions=null;
		private string appendArgument=null;

		/// <summary>
		/// Fetched once per template instance when it is constructed, and read again each time a
		/// cell is created.
		/// </summary>
		private ResourceManager resMgr=SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		public ModifyDeleteColumnTemplate(string NavigateUrl,string ModifyImageUrl,string DeleteImageUrl,string CommandName)
		{
			this.NavigateUrl=NavigateUrl;
			this.ModifyImageUrl=ModifyImageUrl;
			this.DeleteImageUrl=DeleteImageUrl;
			commandName=CommandName;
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
		public void InstantiateIn(System.Web.UI.Control container) 
		{
			ImageButton delbtn=new ImageButton();
			delbtn.ToolTip=resMgr.GetString("Content.TableToolTipDelete");
			delbtn.ImageUrl=DeleteImageUrl;
			delbtn.CommandName=commandName;
			delbtn.CausesValidation=false;
			// The confirm text comes from the Info.TableDeleteConfirm resource and is placed in
			// the script unchanged.
			delbtn.Attributes.Add("OnClick","javascript:return WinConfirmBox('"+resMgr.GetString("Info.TableDeleteConfirm")+"')");
			container.Controls.Add(delbtn);

			HyperLink hl=new HyperLink();
			hl.DataBinding += new EventHandler(HyperBind);
			hl.ImageUrl=ModifyImageUrl;
			hl.ToolTip=resMgr.GetString("Content.TableToolTipModify");
			container.Controls.Add(hl);
			
		}
		private void HyperBind(object sender, EventArgs e)
		{
			HyperLink hl=(HyperLink)sender;
			DataGridItem container=(DataGridItem)hl.NamingContainer;
			// The base URL is reset on every binding before parameters are appended, so with
			// neither caption property set the link points at NavigateUrl as given. For example,
			// captions "a" and "b" with values 1 and 2 give NavigateUrl?a=1&b=2.
			hl.NavigateUrl=NavigateUrl;
			if(null!=identityColumnCaption)
			{
				string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaption].ToString());
				hl.NavigateUrl=hl.NavigateUrl+"?"+identityColumnCaption+"="+identity;
				if(null!=appendArgument)
				{
					hl.NavigateUrl=hl.NavigateUrl+"&"+appendArgument;
				}
			}
			else if(null!=identityColumnCaptions)
			{
				string identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[0]].ToString());
				hl.NavigateUrl=hl.NavigateUrl+"?"+identityColumnCaptions[0]+"="+identity;
				for(int i=1;i<identityColumnCaptions.Length;i++)
				{
					identity=System.Web.HttpUtility.UrlEncode(((DataRowView)container.DataItem)[identityColumnCaptions[i]].ToString());
					hl.NavigateUrl=hl.NavigateUrl+"&"+identityColumnCaptions[i]+"="+identity;
				}
				if(null!=appendArgument)
				{
					hl.NavigateUrl=hl.NavigateUrl+"&"+appendArgument;
				}
			}
		}
  }
}
