/*
 * Shows an error page built from an XML error description that earlier code stored in the session
 * under the ERRORWEB key. The root element's Number, Title, Cause, Resolve and Person attributes
 * are read and copied into the page labels, with fixed Chinese text used when Cause or Resolve is
 * blank. When the session holds a non-empty firm name, a status script built from that name is
 * registered first. OnInit also makes the page expire at once, so browsers do not reuse a cached
 * error.
 */
namespace SELSARO.SYDAFEN.Web
{
	using System;
	using System.Data;
	using SELSARO.SYDAFEN.Common;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.SystemFramework;
	using System.Xml;
	using System.Resources;
	using System.Web.UI.WebControls;
	using SELSARO.SYDAFEN.Common.Resources;

	
	
	/// <summary>
	/// WebError的摘要说明。
	/// </summary>
	public class WebError : System.Web.UI.Page
	{
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.WebControls.Label LabTitle;
		protected System.Web.UI.WebControls.Label LabCause;
		protected System.Web.UI.WebControls.Label LabResolve;
		protected System.Web.UI.WebControls.Label LabPerson;
		protected System.Web.UI.WebControls.Label LabID;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Label Label2;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(Session[common.PageBase.SESSION_FIRMNAME] != null && !((string)Session[common.PageBase.SESSION_FIRMNAME]).Equals(""))
			{
				// The script is registered under the key "clientScript" only if that key is not
				// already taken, so it is added once per request.
				if(!IsClientScriptBlockRegistered("clientScript"))
					RegisterClientScriptBlock("clientScript",CommonFunction.getStatusScript((string)Session[common.PageBase.SESSION_FIRMNAME
						]));   	
			}

			string strSourcePath = Request["aspxerrorpath"];
			string strXmlError = (string)Session[common.PageBase.ERRORWEB];
            LabResolve.Text = strXmlError;
			if (strXmlError != null && "" != strXmlError)
			{
				string number;
				string title;
				string cause;
				string resolve;
				string person;
				XmlDocument xmld = new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities while parsing
				// the session text.
				xmld.XmlResolver = null;
				xmld.LoadXml(strXmlError);
				XmlElement root = xmld.DocumentElement;
				// Checks only the number of attributes, not their names; a root with fewer than
				// five attributes leaves the labels unchanged.
				if(root.Attributes.Count >= 5)			//检查XML格式是否正确
				{
					number = root.Attributes.GetNamedItem("Number").InnerXml.Trim();
					title = root.Attributes.GetNamedItem("Title").InnerXml.Trim();
					cause = root.Attributes.GetNamedItem("Cause").InnerXml.Trim();
					resolve = root.Attributes.GetNamedItem("Resolve").InnerXml.Trim();
					person = root.Attributes.GetNamedItem("Person").InnerXml.Trim();

					if(cause.Trim().Length ==0)
						cause = "数据过期！";
					if(resolve.Trim().Length ==0)
						resolve = "请刷新页面后，再执行本操作！";

					if(number.Equals("-1") && cause.Equals(""))
					{
						LabTitle.Text = resMgr.GetString("System.ExceptionNotCatch");
						
						LabCause.Text = resMgr.GetString("System.ExceptionNotCatch") + "可能数据已过期！";
						LabResolve.Text = "请刷新页面后，再执行本操作！";
					}
					else
					{
						LabTitle.Text = title;
						LabID.Text = number;
						LabCause.Text = cause;
						LabResolve.Text = resolve;
						LabPerson.Text = person;
					}
				}
			}
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
			// An expiry of -1 minutes means the response is already out of date when the browser
			// gets it.
			Response.Expires =-1;
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}

	}
}
