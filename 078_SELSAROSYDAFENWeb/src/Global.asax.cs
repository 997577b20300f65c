/*
 * Sets up shared state once when the web application starts. Application_Start gives
 * ApplicationConfiguration the physical application folder and records the site URL and physical
 * path. It then loads three XML files from the sydafen/component folder and stores each root
 * element's outer XML in a static property of FirmAuth, CommonException or ResourceFunction. Each
 * load is skipped when that class's Is...FileContext check reports true. The other application and
 * session handlers are empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web
{
	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{
			ApplicationConfiguration.OnApplicationStart(Context.Server.MapPath(Context.Request.ApplicationPath));
			SELSARO.SYDAFEN.SystemFramework.Application.ApplicationPath="http://"+System.Net.Dns.GetHostName()+Context.Request.ApplicationPath;
			SELSARO.SYDAFEN.SystemFramework.Application.FullPath =Context.Server.MapPath(Context.Request.ApplicationPath);
			GetFirmAuthString();
			GetUserDefinedException();
			GetUserDefinedString();
		}
 
		protected void Session_Start(Object sender, EventArgs e)
		{

		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion
        
		//将用户自定义的系统错误信息加入到配置文件属性
		private void GetUserDefinedException()
		{
			string xmlFile = Server.MapPath("/" + Context.Request.ApplicationPath + "/sydafen/component/ExceptionFile.xml");
			if(!CommonException.IsExceptionFileContext())
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// Setting XmlResolver to null stops XmlDocument from fetching external DTDs or
				// entities that the file references while it loads.
				doc.XmlResolver = null;
				doc.Load(xmlFile);
				System.Xml.XmlElement root = doc.DocumentElement;
				CommonException.ExceptionFileContext = root.OuterXml;
			}
		}
		//将配置文件信息加入到配置文件属性
		private void GetUserDefinedString()
		{
			string xmlFile = Server.MapPath("/" + Context.Request.ApplicationPath + "/sydafen/component/ResourceFile.xml");
			if(!ResourceFunction.IsResourceFileContext())
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.XmlResolver = null;
				doc.Load(xmlFile);
				System.Xml.XmlElement root = doc.DocumentElement;
				SELSARO.SYDAFEN.Common.Util.ResourceFunction.ResourceFileContext  = root.OuterXml;
			}
		}
		private void GetFirmAuthString()
		{
			string xmlFile = Server.MapPath("/" + Context.Request.ApplicationPath + "/sydafen/component/FirmAuth.xml");
			if(!FirmAuth.IsFirmAuthFileContext())
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.XmlResolver = null;
				doc.Load(xmlFile);
				System.Xml.XmlElement root = doc.DocumentElement;
				// Only the root element's outer XML is kept, so any declaration or comments before
				// the root are not stored.
				FirmAuth.FirmAuthFileContext=root.OuterXml;
			}
		}
	}
}
