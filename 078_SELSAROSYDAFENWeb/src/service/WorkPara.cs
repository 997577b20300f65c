/*
 * Reads and writes work parameters for the current session. GetWorkParaStatus returns the
 * WorkParaStatus of the first ConsolidateWorkPara row built for the session user, or null when the
 * session holds no connection string. The two setters store the selections for regulation and
 * investment management in session, where later requests in the same session read them back
 * through the same keys. None of the methods validates its input.
 */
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
	public class WorkPara : WebServiceBase
	{
		private System.ComponentModel.IContainer components = null;
		public WorkPara()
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
		public string GetWorkParaStatus()
		{
			string AccConnStr = GetSessionStringValue(WebServiceBase.SESSION_ACCCONNSTR);
			string UserCode=GetSessionStringValue(WebServiceBase.SESSION_USERCODE);

			// The user code is read but not checked; only a missing connection string
			// short-circuits.
			if (null == AccConnStr)
			{
				return null;
			}
			else
			{
				ConsolidateWorkParaSystem bfConsWP = new ConsolidateWorkParaSystem(AccConnStr);
				ConsolidateWorkParaData dataConWP = bfConsWP.BuildConsolidateWorkParaByUserCode(UserCode, true);
				// Only the first row is read, converted to text.
				return dataConWP.Tables["ConsolidateWorkPara"].Rows[0]["WorkParaStatus"].ToString();
			}
		}

		[WebMethod(EnableSession=true)]
		public void SetRegulateWorkPara(string sampleId, string investFirmCode, string investFirmName, string during)
		{
			// The four regulate values are stored exactly as sent, each under its own
			// SESSION_REGULATE key.
			SetSessionStringValue(SESSION_REGULATE_SAMPLEID, sampleId);
			SetSessionStringValue(SESSION_REGULATE_FIRMCODE, investFirmCode);
			SetSessionStringValue(SESSION_REGULATE_FIRMNAME, investFirmName);
			SetSessionStringValue(SESSION_REGULATE_DURING, during);
		}

		[WebMethod(EnableSession=true)]
		public void SetInvestManageWorkPara(string sampleId, string selfFirmCode, string selftFirmName,
			string otherFirmCode, string otherFirmName)
		{
			// The parameter selftFirmName is stored under SESSION_INVESTMANAGE_SELFFIRMNAME; all
			// five values are stored as sent.
			SetSessionStringValue(SESSION_INVESTMANAGE_SAMPLEID, sampleId);
			SetSessionStringValue(SESSION_INVESTMANAGE_SELFFIRMCODE, selfFirmCode);
			SetSessionStringValue(SESSION_INVESTMANAGE_SELFFIRMNAME, selftFirmName);
			SetSessionStringValue(SESSION_INVESTMANAGE_OTHERFIRMCODE, otherFirmCode);
			SetSessionStringValue(SESSION_INVESTMANAGE_OTHERFIRMNAME, otherFirmName);
		}

	}
}
