/*
 * Exposes report operations as session-enabled ASMX web methods. Each call reads the account
 * connection string from session through GetSessionStringValue, builds a fresh ReportSystem,
 * SampleEditSystem, ConsolidateSystem, TotalSystem, FetchTempleteSystem or FetchFormulaSystem on
 * it, and returns the business layer's result as a string, mostly DataSet XML. Most methods answer
 * "-3" when the session has no connection string. The fetch template, user function and fetch
 * formula methods return null instead. No business object is kept between calls.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Security.Principal;
using System.Security.Cryptography;
using  SELSARO.SYDAFEN.BusinessFacade;
using  SELSARO.SYDAFEN.SystemFramework;
using  SELSARO.SYDAFEN.Common;
using  SELSARO.SYDAFEN.Common.Util;
using  SELSARO.SYDAFEN.Common.Data;
using  SELSARO.SYDAFEN.Web.common;


namespace  SELSARO.SYDAFEN.Web.service
{
	
	public class ReportService : WebServiceBase
	{
		/// <summary>
		/// 设计器所需变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The constructor only runs the designer hook, which is empty, so construction does no
		/// setup of its own.
		/// </summary>
		public ReportService()
		{
			// 该调用是 Web 服务设计器所必需的。
			InitializeComponent();
		}

		#region Component Designer generated code
		
		//Web 服务设计器所必需的
		private void InitializeComponent()
		{
		}
		
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit Dispose (disposing true) and
			// only when it is non-null; base.Dispose runs in every case.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		
		#endregion

		// HelloWorld() 示例服务返回字符串 Hello World
		[WebMethod(EnableSession = true)]
		public string HelloWorld()
		{
			return "Hello World";
		}


		/// <summary>
		/// 获取报表样表数据数据
		/// </summary>
		/// <param name="surfaceID"></param>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetSampleData(string surfaceID,string sampleID,string strConnString)
		{
			// The connection string is taken from the session key SESSION_ACCCONNSTR, and a
			// missing value ends the call with "-3".
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				// The reply is the sample data string appended directly after the surface data
				// string, each produced by its own ReportSystem on the same connection string.
				return new ReportSystem(strConnString).RetrieveSurfaceData(sampleID, surfaceID) + new ReportSystem(strConnString).RetrieveSampleData(surfaceID, sampleID);
			}
		}


		[WebMethod(EnableSession = true)]
		public string GetAddTableData(string sampleID ,String firmCode , String period)
		{
			// int.Parse throws FormatException when sampleID is not an integer string. This method
			// does not test the session value for null before building ReportSystem.
			int intSampleID = int.Parse(sampleID);
			string sRet="";
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			ReportSystem system = new ReportSystem(strConnString);
			// The XML of four DataSets is appended back to back in the order invest, sell, trade,
			// ready-rate, and all four are filtered by the same sample, firm code and period.
			sRet += system.RetrieveInvestData(intSampleID,firmCode,period).GetXml();
			sRet += system.RetrieveSellData(intSampleID,firmCode,period).GetXml();
			sRet += system.RetrieveTradeData(intSampleID,firmCode,period).GetXml();
			sRet += system.RetrieveReadyRateData(intSampleID,firmCode,period).GetXml();

			return sRet;
		}

		/// <summary>
		/// 获取指定报表单位在某一会计期间内报表数据（一个期间只有一个版本）
		/// </summary>
		/// <param name="retrievableFirmCode"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetSampleDataByPeriodAndFirmCode(string sampleID, string retrievableFirmCode, string period , string version, string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				return new ReportSystem(strConnString).RetrieveSampleDataXML(sampleID, retrievableFirmCode, period , version);
			}
		}

		/// <summary>
		/// 获取报表样表数据数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetSurfaceData(string sampleID,string surfaceID,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
    			return new ReportSystem(strConnString).RetrieveSurfaceData(sampleID, surfaceID);
			}
		}



		/// <summary>
		/// 获取报表样表数据数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetCoorAliasList(string sampleID,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				return new ReportSystem(strConnString).RetrieveCoorAliasList(sampleID);
			}
		}


		/// <summary>
		/// 获取报表样表属性列表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetSheetAttribList(string sampleID,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				SampleEditData data=new SampleEditData();
				// sampleID must parse as an integer, or a FormatException reaches the caller.
				data = new SampleEditSystem(strConnString).GetSampleEditData(int.Parse(sampleID));

				// Four SheetAttrib columns are stripped so that the returned XML omits them.
				// DataColumnCollection.Remove throws ArgumentException if any of them is absent
				// from the loaded table.
				data.Tables["SheetAttrib"].Columns.Remove("SampleAttribID");
				data.Tables["SheetAttrib"].Columns.Remove("SOrder");
				data.Tables["SheetAttrib"].Columns.Remove("Symbol");
				data.Tables["SheetAttrib"].Columns.Remove("CaleOrder");

				// All rows in the DataSet are marked unchanged before GetXml serialises the
				// current values.
				data.AcceptChanges();
				return data.GetXml();
			}
		}


		/// <summary>
		/// 获得指定样表已经汇总过的单户列表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <param name="firmCode">指定单位编码</param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetFirmList(string sampleID,  string surfaceID , string firmCode , int state,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				// state is forwarded unchanged as a filter, and the resulting DataSet comes back
				// as XML.
				return new ReportSystem(strConnString).RetrieveFirmList(sampleID, surfaceID, firmCode , state).GetXml();
			}
		}

		/// <summary>
		/// 获得指定样表已经汇总过的合并项目列表
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="surfaceID"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetConsolidateItemList(string sampleID , string surfaceID , int state,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				return new ReportSystem(strConnString).RetrieveConsolidateItemList(sampleID, surfaceID , state).GetXml();
			}
		}

		/// <summary>
		/// 人工取数据
		/// 创建指定流程中的单项报表
		/// </summary>
		/// <param name="xmlDataSet">数据集的xml字符串</param>
		/// <param name="sampleID">样表ID</param>
		[WebMethod(EnableSession = true)]
		public string NewSampleData(string xmlDataSet, string sampleID, string xmlSurfaceData,string incidentXml,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				// The raw XML strings for the data set, the surface data and the incident are
				// passed through unchanged, and CreateSampleData's return string goes straight
				// back to the client.
				return new ReportSystem(strConnString).CreateSampleData(xmlDataSet,sampleID,xmlSurfaceData,incidentXml);
			}
		}

		/// <summary>
		/// 保存修改后的报表数据
		/// </summary>
		/// <param name="xmlDataSet"></param>
		/// <param name="incidentXml"></param>
		/// <param name="strConnString"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string UpdateSampleData(string xmlDataSet, string incidentXml,string reportNote, string consolidateString,string strConnString, string reportFirmName)
		{
			// A failure while reading the session is turned into a null connection string, so it
			// ends in the same "-3" reply as a missing value.
			try
			{
				strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			}
			catch(System.Exception ex)
			{
				strConnString = null;
			}
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				string tmpStr = consolidateString;
				// consolidateString must hold at least four comma-separated fields. For example,
				// "1,F01,A3,2" gives isConsolidate "1", firmString "F01", aliaString "A3" and
				// version "2". Fewer fields throw IndexOutOfRangeException, extra fields are
				// ignored, and a null string throws NullReferenceException.
				string[] all = tmpStr.Split(new Char[]{','});
				string isConsolidate = all[0];
				string firmString = all[1];
				string aliaString = all[2];
				string version = all[3];
				//本次报表编辑来源是从上游方案,函数检查,活页夹,还是普通的报表
				string strPageType = SYDAFENString.ToString(Session["PageType"]);
				// The page type read from Session["PageType"] goes in as the last argument, after
				// the note and the four consolidate fields split above.
				return new ReportSystem(strConnString).ModifySampleData(xmlDataSet,incidentXml,isConsolidate,firmString,reportNote,aliaString,version,reportFirmName,strPageType);
			}
		}


		/// <summary>
		/// 汇总导航指定的单户
		/// </summary>
		/// <param name="period">输入的会计期间</param>
		/// <param name="sampleID">样表ID</param>
		/// <param name="sheetIDString">样表列ID的xml集合,以分号":"分隔</param>
		/// <param name="aliaString">需要汇总的别名样表列ID,别名样表如果是汇总则别名样表只为空字符串,如果是单户导航则为要导航的单户</param>
		/// <returns>会把数据拼成XML字符串返回</returns>
		[WebMethod(EnableSession = true)]
		public string GetConsolidateString(string period, string sampleID, string sheetIDString, string aliaString , string version,string strConnString)
		{
			strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			// The firm code comes from the session key PageBase.SESSION_FIRMCODE, not from the
			// request arguments.
			string firmCode=GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				string strResult=string.Empty;
				try
				{
					string tempStr = new ConsolidateSystem(strConnString).GetConsolidateString(firmCode,period,sampleID,sheetIDString,aliaString,version);
					// Zero-valued elements are blanked. "<A>0</A>" becomes "<A></A>" and
					// "<B>0.00</B>" becomes "<B></B>". "<C>10</C>" stays unchanged because '>'
					// must sit directly before the zero, and other zero forms such as "0.0" are
					// also kept.
					tempStr = tempStr.Replace(">0<","><");

					tempStr = tempStr.Replace(">0.00<","><");

					return tempStr;
				}
				catch(System.Exception ex)
				{
                   // Exceptions from the consolidation are rethrown, so ASMX reports them to the
                   // client as a SOAP fault rather than as a result string.
                   throw ex;
				}
			}
		}


		[WebMethod(EnableSession = true)]
		public string GetTotalString(string totalSortID, string period)
		{
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return "-3";
			}
			else
			{
				string strResult=string.Empty;
				try
				{
					// Totals are looked up by totalSortID and period, and the same two
					// zero-blanking replacements as in GetConsolidateString follow.
					TotalSystem totalSystem=new TotalSystem(strConnString);
					string tempStr = totalSystem.GetTotalDataByTotalID(totalSortID, period);
					//把数据中的零值替换为空
					tempStr = tempStr.Replace(">0<","><");
					tempStr = tempStr.Replace(">0.00<","><");

					return tempStr;
				}
				catch(System.Exception ex)
				{
					throw ex;
				}
			}
		}


		[WebMethod(EnableSession = true)]
		public string SaveFetchTempleteData(string sampleID, string templeteData)
		{
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				// The template and formula methods return null, not "-3", when the session has no
				// connection string.
				return null;
			}
			else 
			{
				string msg = "";
				// Any exception from SaveFetchTemplete is swallowed and reported to the client as
				// the literal string "exception"; otherwise the save's own message is returned.
				try
				{
					msg = new FetchTempleteSystem(strConnString).SaveFetchTemplete(sampleID,templeteData);
				}
				catch(Exception ex)
				{
					return "exception";
				}
				return msg;
			}
		}

		/// <summary>
		/// 获得指定公式模板数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetTempleteData(string sampleID)
		{
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return null;
			}
			else 
			{
				FetchTempleteSystem fetchTempleteSystem=new FetchTempleteSystem(strConnString);
				FetchTempleteData fetchTempleteData;
				fetchTempleteData = fetchTempleteSystem.GetFetchTempleteData(sampleID);
				// The template DataSet for the sample is returned serialised by GetXml.
				return fetchTempleteData.GetXml();
			}
		}

		/// <summary>
		/// 获得取数公式函数是否能用
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="period"></param>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetReportUserFuncData(string sampleID, string period, string firmCode)
		{
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return null;
			}
			else 
			{
				ReportSystem reportSystem=new ReportSystem(strConnString);
				// The user-function data string comes straight from ReportSystem for the given
				// sample, period and firm code.
				return reportSystem.GetReportUserFuncData(sampleID, period, firmCode);
			}
		}



		/// <summary>
		/// 获得指定取数公式模板数据
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <param name="strFirmCode">单位编码</param>
		/// <returns></returns>
		[WebMethod(EnableSession = true)]
		public string GetFetchFormulaData(string sampleID, string strFirmCode)
		{
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return null;
			}
			else 
			{
				FetchFormulaSystem fetchFormulaSystem=new FetchFormulaSystem(strConnString);
				FetchFormulaData fetchFormulaData = new FetchFormulaData();
				// Formula data is looked up by both sample and firm code and returned as DataSet
				// XML.
				fetchFormulaData = fetchFormulaSystem.GetFetchFormulaData(sampleID, strFirmCode);
				return fetchFormulaData.GetXml();
			}
		}
		 
		[WebMethod(EnableSession = true)]
		public string SaveFetchFormulaData(string sampleID, string strFirmCode, string formulaXmlData)
		{
			string strConnString = GetSessionStringValue(SESSION_ACCCONNSTR);
			if(null == strConnString)
			{
				return null;
			}
			else 
			{
				string msg = "";
				try
				{
					// This follows the same reply contract as SaveFetchTempleteData: the save
					// message on success, "exception" on any thrown error, and null without a
					// connection string.
					msg = new FetchFormulaSystem(strConnString).SaveFetchFormula(sampleID, strFirmCode, formulaXmlData);
				}
				catch(Exception ex)
				{
					return "exception";
				}
				return msg;
			}
		}

	}
}
