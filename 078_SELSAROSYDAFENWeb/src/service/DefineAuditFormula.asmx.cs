/*
 * Saves audit formula definitions posted as XML, using the account connection string from session.
 * UpdateDefineAuditData creates new data when state is "c" in either case and updates otherwise.
 * It returns null when the session has no connection string, "exception" when anything throws, and
 * otherwise the business layer's message.
 */
using System;
using System.ComponentModel;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Web.Services;

using System.Data.Common;
using System.Data.SqlClient; 

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using static SELSARO.SYDAFEN.Common.Enum.CommonEnum;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.service
{
	public class DefineAuditFormula : WebServiceBase
	{
		private System.ComponentModel.IContainer components = null;

		public DefineAuditFormula()
		{
			InitializeComponent();
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion

		[WebMethod(EnableSession=true)]
		public string UpdateDefineAuditData(string auditDataXml,string state)
		{
			string ConnStr = GetSessionStringValue(SESSION_ACCCONNSTR);
			// Without a connection string in session no database call is attempted.
			if (null == ConnStr)
			{
				return null;
			}

			string msg="";
			try
			{
				// A null state throws inside the try block and so also returns "exception".
				if(state.ToLower().Equals("c"))
					msg = new AuditFormulaDefineSystem(ConnStr).CreateAuditFormulaData(auditDataXml);
				else
					msg = new AuditFormulaDefineSystem(ConnStr).UpdateAuditFormulaData(auditDataXml);
			}
			catch(Exception)
			{
				// The exception detail is discarded; callers only see this fixed text.
				return "exception";				
			}

			return msg;	
		}
	}
}
