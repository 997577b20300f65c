/*
 * Session-enabled web service that creates, updates and checks fetch parameters for a firm. Each
 * method reads the accounting connection string from the session and returns null when it is
 * absent. Create and update put a single row into a new FetchParameterData and pass it to
 * FetchParameterSystem; the check queries by firm code. Every method turns the boolean result into
 * the string "true" or "false".
 */
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using SELSARO.SYDAFEN.Web.common;	
using System.Web.Services;	
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.Web.service
{
	/// <summary>
	/// Summary description for FetchParameterService.
	/// </summary>
	public class FetchParameterService : WebServiceBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FetchParameterService()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}
		
		#region Component Designer generated code
		
		//Required by the Web Services Designer 
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only during explicit disposal and only if it was created.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion

		/// <summary>
		/// EnableSession lets GetSessionStringValue see the caller's session values.
		/// </summary>
		[WebMethod(EnableSession=true)]
		public string CreateFetchParameter(string strFirmCode, string strAppServerName, 
			string strDataSourceName, 
			string strAccID,
			string strAccDate)
		{
			string strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
			string strUserCode = GetSessionStringValue(SESSION_USERCODE);

			// A null result, rather than "false", tells the caller that the session held no
			// connection string.
			if (null == strCnn)
			{
				return null;
			}

			FetchParameterData _fetchParameterData = new FetchParameterData();
			DataTable _dt = _fetchParameterData.Tables["FetchParameter"];
			DataRow _dr = _dt.NewRow();

			_dr["FirmCode"] = strFirmCode;
			_dr["AppServerName"] = strAppServerName;
			_dr["DataSourceName"] = strDataSourceName;
			_dr["AccDate"] = strAccDate;
			_dr["AccID"] = strAccID;

			// The row must be added to the dataset's FetchParameter table before the dataset is
			// handed over.
			_dt.Rows.Add(_dr);

			FetchParameterSystem _fetchParameterSystem = 
				new FetchParameterSystem(strCnn);
			if(_fetchParameterSystem.CreateFetchParameter(_fetchParameterData))
				return "true";
			else
				return "false";
		}

		[WebMethod(EnableSession=true)]
		public string UpdateFetchParameter(string strFirmCode, string strAppServerName, 
			string strDataSourceName, 
			string strAccID,
			string strAccDate, string strFetchParameterID)
		{
			string strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
			string strUserCode = GetSessionStringValue(SESSION_USERCODE);

			if (null == strCnn)
			{
				return null;
			}

			FetchParameterData _fetchParameterData = new FetchParameterData();
			DataTable _dt = _fetchParameterData.Tables["FetchParameter"];
			DataRow _dr = _dt.NewRow();

			_dr["FirmCode"] = strFirmCode;
			_dr["AppServerName"] = strAppServerName;
			_dr["DataSourceName"] = strDataSourceName;
			_dr["AccDate"] = strAccDate;
			_dr["AccID"] = strAccID;
			// Unlike create, the update row also carries FetchParameterID.
			_dr["FetchParameterID"] = strFetchParameterID;

			_dt.Rows.Add(_dr);

			FetchParameterSystem _fetchParameterSystem = 
				new FetchParameterSystem(strCnn);
			if(_fetchParameterSystem.UpdateFetchParameter(_fetchParameterData))
			{
				return "true";
			}
			else
			{
				return "false";
			}
		}

		[WebMethod(EnableSession=true)]
		public string IsFetchParameterDefined(string strFirmCode)
		{
			string strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);

			if (null == strCnn)
			{
				return null;
			}

			FetchParameterSystem _fetchParameterSystem = 
				new FetchParameterSystem(strCnn);
			// The same three outcomes apply here: null, "true" or "false".
			if(_fetchParameterSystem.IsFetchParameterDefined(strFirmCode))
				return "true";
			else
				return "false";
		}
	}
}
