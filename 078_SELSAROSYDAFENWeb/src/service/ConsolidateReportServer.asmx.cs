using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;

using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
namespace SELSARO.SYDAFEN.Web.service
{
	/// <summary>
	/// ConsolidateReportServer 的摘要说明。
	/// </summary>
	public class ConsolidateReportService : WebServiceBase
	{
		private System.ComponentModel.IContainer components = null;

		public ConsolidateReportService()
		{
			//该调用是 Web Services 设计器所必需的
			InitializeComponent();
		}

		#region Component Designer generated code
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion

		/// <summary>
		/// 更新合并报表数据
		/// </summary>
		/// <param name="xmlDataSet">user defined data</param>
		/// <param name="categoryId">category id of the report</param>
		/// <param name="sampleID">sample id of the sample</param>
		/// <param name="period">period the sample created</param>
		/// <returns> 
		/// 成功 true，
		/// 失败 false
		/// 空字符串:无服务器的帐套连接字符串
		/// 异常 "exception"
		/// </returns>
		[WebMethod(EnableSession=true)]
		public string UpDateConsolidateReportData(string xmlDataSet,string categoryId,string 
			sampleID,string period)
		{
			string strConn=this.GetSessionStringValue(SESSION_ACCCONNSTR);
			string firmCode=this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			if(null==strConn)
			{
				// Unlike the draft service, a missing connection returns an empty string, not
				// null.
				return "";
			}

			bool result=false;
			try
			{
				ReportFirstConsolidateDataSystem sys=new ReportFirstConsolidateDataSystem(strConn);
				// The firm code comes from session, not from the client. It may be null when the
				// session holds no firm.
				result=sys.UpdateConsolidateReportData (xmlDataSet,categoryId,sampleID,period,firmCode);
			}
			catch (Exception )
			{
				return "exception" ;
			}
			if(result)
			{
				return "true";
			}
			else
			{
				return "false";
			}

		}
	}
}
