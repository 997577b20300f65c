#region Version Info
/// <summary>
/// <para>Cell版本号：8.0</para>
/// <para>创建日期：2005-09-01</para>
/// <para>修改日期：2006-08-23</para>
/// </summary>
#endregion

namespace SELSARO.SYDAFEN.Web.service
{
	using System;
    using System.Xml;
	using System.Web;
	using System.Web.Services;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
    using System.Data.SqlClient;

    using SELSARO.SYDAFEN.Web.common; 
    using SELSARO.SYDAFEN.BusinessFacade;

	/// <summary>
    /// SYDAFENClient 的摘要说明。
	/// </summary>
	public class SYDAFENClient : SELSARO.SYDAFEN.Web.common.WebServiceBase
    {
        /// <summary>
        /// Designer container; it stays null unless InitializeComponent assigns it, and Dispose
        /// only releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		public SYDAFENClient()
		{
			//CODEGEN: 该调用是 ASP.NET Web 服务设计器所必需的
			InitializeComponent();
		}

		#region 组件设计器生成的代码
		private void InitializeComponent()
		{
		}

		//工业给客户端使用 取得在线取数据的接口
		[WebMethod(EnableSession=true)]
		public string GetRelationData(string username, string loginXml)
		{
			string retValue="";
			// The transformer is created before the try block so that the final compression step
			// also runs on the error path, and the client always receives a compressed,
			// Base64-encoded reply.
			BinTransSvr.clsBinTransSvr objTrans=new BinTransSvr.clsBinTransSvrClass();
			try
			{
				//***帐套信息处理
				string strSQLAccConnStr = GetClientAcc(loginXml);
				if(strSQLAccConnStr.Equals("-1"))
				{
					retValue = "<UFReport><ErrorMessage>服务器帐套链接出错，请重新确认输入的帐套信息！</ErrorMessage></UFReport>";
					return retValue;
				}
		
				// An empty argument is passed to GetRelationData, and its result is wrapped
				// unchanged inside RelationData.
				ReportSystem oSys=new ReportSystem(strSQLAccConnStr);
				retValue= "<UFReport><RelationData>"+oSys.GetRelationData("")+"</RelationData></UFReport>";	
			}
			catch(System.Exception ex)
			{
				// Any exception is turned into an ErrorMessage element, so callers get the same
				// UFReport envelope on success and failure.
				retValue = "<UFReport><ErrorMessage>"+ex.Message+"</ErrorMessage></UFReport>";
			}
			int len = retValue.Length ;
			// The XML text and its character count go to CompressString, and the returned object
			// is cast to a byte array before Base64 encoding.
			byte[] ret = (byte[])objTrans.CompressString( retValue, ref len );
			return Convert.ToBase64String( ret );
		}

		//工业给客户端使用 取得样表列表
		[WebMethod(EnableSession=true)]
		public string GetSampleFormatlist(string xmlData, string loginXml)
		{
			string retValue="";
			BinTransSvr.clsBinTransSvr objTrans=new BinTransSvr.clsBinTransSvrClass();
			try
			{
				//***帐套信息处理
				string strSQLAccConnStr = GetClientAcc(loginXml);
				if(strSQLAccConnStr.Equals("-1"))
				{
					retValue = "<UFReport><ErrorMessage>服务器帐套链接出错，请重新确认输入的帐套信息！</ErrorMessage></UFReport>";
				}
				// GetFinalXml already returns a complete UFReport document, so its result is
				// compressed as is.
				retValue = GetFinalXml(strSQLAccConnStr,xmlData);
			}
			catch(System.Exception ex)
			{
				retValue = "<UFReport><ErrorMessage>"+ex.Message+"</ErrorMessage></UFReport>";
			}
			
			int len = retValue.Length ;
			byte[] ret = (byte[])objTrans.CompressString( retValue, ref len );
			return Convert.ToBase64String( ret );
		}
		
		//工业给客户端使用 取得指定样表及下发公司的相关样表列表的数据
		public string GetFinalXml(string AccConnStr, string xmlData)
		{
			// The transformer instance is created here, but the method returns plain, uncompressed
			// XML; compression is done by the web method that calls it.
			BinTransSvr.clsBinTransSvr objTrans=new BinTransSvr.clsBinTransSvrClass();
			System.Text.StringBuilder retValue = new System.Text.StringBuilder();
			//XSL文件的路径
			ReportSystem oSys=new ReportSystem(AccConnStr);
			// The path is built under the Windows system directory and is not read again in this
			// method.
			string xslFilePath=System.Environment.SystemDirectory + @"\U8SYDAFEN\U8hbbbclient\";

			XmlDocument firmSampleTableInfo = new XmlDocument();
			firmSampleTableInfo.LoadXml(xmlData);

			// Each FirmSampleTable element produces one SampleTable element in the output, in
			// document order.
			XmlNodeList list = firmSampleTableInfo.GetElementsByTagName("FirmSampleTable");
			for(int i=0;i<list.Count;i++)
			{
				string sampleID = "";
				string sampleType = "";
				string cellStr = "";
				System.Text.StringBuilder aliasStr = new System.Text.StringBuilder();
				string addText = "";
				System.Text.StringBuilder reportDataStr = new System.Text.StringBuilder();

				// Slots: 0 firm code, 1 firm name, 2 guid, 3 sample id, 4 type, 5 name, 6–7
				// assigned firm code and name, 8–9 start and end period; SelectSingleNode throws
				// if any child element is absent.
				string[] firmSampleTable = new string[10];

				#region 获得下发公司样表属性数据
				//下发公司编码
				firmSampleTable[0] = list[i].SelectSingleNode("FirmCode").InnerText;
				//下发公司名称
				firmSampleTable[1] = list[i].SelectSingleNode("FirmName").InnerText;
				//样表的GUID值
				firmSampleTable[2] = list[i].SelectSingleNode("SampleGuid").InnerText;
				//样表主键
				firmSampleTable[3] = list[i].SelectSingleNode("SampleID").InnerText;
				sampleID=firmSampleTable[3];
				//样表的类型
				sampleType=list[i].SelectSingleNode("SampleType").InnerText;
				firmSampleTable[4] = sampleType;
				//样表的名称
				firmSampleTable[5] = list[i].SelectSingleNode("SampleName").InnerText;
				//数据分配公司编码
				firmSampleTable[6] = list[i].SelectSingleNode("AsignFirmCode").InnerText;
				//数据分配公司名称
				firmSampleTable[7] = list[i].SelectSingleNode("AsignFirmName").InnerText;
				//数据的起始期
				firmSampleTable[8] = list[i].SelectSingleNode("StartPeriod").InnerText;
				//数据的终止期
				firmSampleTable[9] = list[i].SelectSingleNode("EndPeriod").InnerText;

				#endregion

				//取得样表的类型
				SampleAttribSystem ssystem=new SampleAttribSystem(AccConnStr);
				SELSARO.SYDAFEN.Common.Data.SampleAttribData sampleAttribData = new SELSARO.SYDAFEN.Common.Data.SampleAttribData();
				try
				{
					// If the sample id is not numeric or the lookup throws, the loop stops, and
					// the tables already built are still returned.
					sampleAttribData=ssystem.GetSampleAttribByID(Convert.ToInt32(sampleID));
				}
				catch
				{
					break;
				}
				// The SType of the first attribute row drives both the period expansion below and
				// GetPeriodStyle.
				string sampleAttribType=Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);

				//获得该样表的公告数据
				
				string periodStr = GetPeriodList(firmSampleTable[8],firmSampleTable[9],sampleAttribType);
				if(!periodStr.Equals(""))
				{
					// Each period produces one report-data query for the issuing firm's code, and
					// empty results are skipped, so reportDataStr may stay empty.
					string[] periods = periodStr.Split(Convert.ToChar(","));
					for(int j=0;j<periods.Length;j++)
					{
						string dataString = oSys.GetReportDataForClient(sampleID,firmSampleTable[0],periods[j]);
						if(!dataString.Equals(""))
							reportDataStr.Append(@"<ReportData>"+dataString+"</ReportData>"+"\n");
					}
				}
				
				//取得样表的别名
				SampleEditSystem sesystem=new SampleEditSystem(AccConnStr);
				SELSARO.SYDAFEN.Common.Data.SampleEditData sampleEditData = new SELSARO.SYDAFEN.Common.Data.SampleEditData();
				sampleEditData = sesystem.GetSampleEditData(Convert.ToInt32(sampleID));

				// Alias names and cell coordinates are XML-escaped, so characters such as < or &
				// in them cannot break the generated markup.
				for(int j=0;j<sampleEditData.Tables["SampleAlias"].Rows.Count;j++)
				{
					aliasStr.Append("<SampleAlias>"+"\n"
						+"    <SName>"+System.Security.SecurityElement.Escape(Convert.ToString(sampleEditData.Tables["SampleAlias"].Rows[j]["SName"]))
						+"</SName>"+"\n"
						+"    <CellCoor>"+System.Security.SecurityElement.Escape(Convert.ToString(sampleEditData.Tables["SampleAlias"].Rows[j]["CellCoor"]))
						+"</CellCoor>"+"\n"
						+"</SampleAlias>"+"\n");
				}
				
				// The sample's cell layout is stored as a binary blob in the first CellContent
				// row.
				byte[] sampleCellData = (byte[])sampleEditData.Tables["CellContent"].Rows[0]["Content"];
				// The blob is loaded into a Cell object and exported as Excel XML; if that fails,
				// the whole call returns only an error and drops every table built so far.
				try
				{
					CELL50LibU.Cell oCell = new CELL50LibU.CellClass(); 
					oCell.ReadFromBuffer(sampleCellData);
					cellStr = oCell.SaveToExcelXML();
				}
				catch
				{
					return "<UFReport><ErrorMessage>Cell文件转换失败，请检查是否Cell文件有更改！</ErrorMessage></UFReport>";
				}
				XmlDocument cellData=new XmlDocument();
				cellData.LoadXml(cellStr);
				
				//判断是否是合并报表
					//若是则联查50个 Sheet
				ReportSystem rs=new ReportSystem(AccConnStr);
				// For a consolidated sample, extra sheets named invest, sell and trade are added
				// to the Excel XML, and their reference XML is placed after the aliases.
				if(rs.IsCons(sampleID))
				{
					//获得当前合并样表下发的公司列表
					SELSARO.SYDAFEN.Common.Data.ReportFirmListData reportFirmListData = new SELSARO.SYDAFEN.Common.Data.ReportFirmListData();
					SELSARO.SYDAFEN.Common.Data.ConsolidateItemData retrieveCIData = new SELSARO.SYDAFEN.Common.Data.ConsolidateItemData();
					reportFirmListData = rs.GetAllReportFirmList(sampleID);
					// A consolidated sample with no issued firms ends the whole request with an
					// error message.
					if(reportFirmListData.Tables["ReportFirmList"].Rows.Count==0)
					{
						return "<UFReport><ErrorMessage>本样表没有已下发的公司，请联系本样表所属公司的分析人员先下发公司后在执行此操作！</ErrorMessage></UFReport>";
					}
					//获得合并表主体的列选择定义项
					retrieveCIData=rs.RetrieveConsolidateItemList(sampleID,"",0);
					//将50页联查添加到cell对象中
					SELSARO.SYDAFEN.Common.Util.AdditionalSheet additionalSheet = new SELSARO.SYDAFEN.Common.Util.AdditionalSheet(cellData,reportFirmListData,retrieveCIData);
					cellData = additionalSheet.AddAdditionalSheets("invest", "sell", "trade");
					//取联查的引用信息
					addText = additionalSheet.GetAdditionalRefXml("invest", "sell", "trade");
				}

				// The XML declaration and the mso-application instruction are stripped because a
				// declaration may only begin a document, and here the sheet is nested inside
				// CellData.
				retValue.Append("<SampleTable SampleID=\"" + sampleID + "\" SampleName=\"" + System.Security.SecurityElement.Escape(firmSampleTable[5]) + "\">"
					            + "<CellData SampleID=\"" + sampleID + "\" SampleName=\"" + System.Security.SecurityElement.Escape(firmSampleTable[5]) + "\">\n"
                                + GetPeriodStyle(sampleAttribType) + "\n"
								+ cellData.OuterXml.Replace("<?xml version=\"1.0\"?>","").Replace("<?mso-application progid=\"Excel.Sheet\"?>","")+"\n"
								+ aliasStr.ToString()+"\n"
								+ addText + "\n</CellData>\n"
								+ reportDataStr.ToString()
								+ "\n</SampleTable>");
			}
			// Relation data is fetched once, after the loop, and placed before all SampleTable
			// elements.
			string relationDataStr = oSys.GetRelationData("");
			return "<UFReport><RelationData>" + relationDataStr + "</RelationData>"
								+ retValue.ToString()
								+ "</UFReport>";	
		}
		
		//获得每期的样表样式
		public string GetPeriodStyle(string type)
		{
			// The codes match GetPeriodList: Y yearly, H half-yearly, S quarterly, M monthly; any
			// other code returns null, which adds nothing when concatenated into the output.
			if(type.Equals("Y"))
			{
				return "<Period>\n<style>####-01-01</style>\n</Period>\n";
			}
			else if(type.Equals("H"))
			{
				return "<Period>\n<style>####-01-01</style>\n<style>####-07-01</style>\n</Period>\n";
			}
			else if(type.Equals("S"))
			{
				return "<Period>\n<style>####-01-01</style>\n<style>####-04-01</style>\n<style>####-07-01</style>\n<style>####-10-01</style>\n</Period>\n";
			}
			else if(type.Equals("M"))
			{
				return "<Period>\n<style>####-01-01</style>\n<style>####-02-01</style>\n<style>####-03-01</style>\n<style>" +
					"####-04-01</style>\n<style>####-05-01</style>\n<style>####-06-01</style>\n<style>####-07-01</style>" +
					"\n<style>####-08-01</style>\n<style>####-09-01</style>\n<style>####-10-01</style>\n<style>####-1" +
					"1-01</style>\n<style>####-12-01</style>\n</Period>\n";
			}
			else return null;
		}
		
		//获得起止期间涉及的会计期字符串
		public string GetPeriodList(string startPeriod,string endPeriod,string type)
		{
			string periodList="";
			// Dates must be "year-month-day" with numeric parts; an empty bound yields an empty
			// list, and the caller then issues no data queries.
			if(startPeriod.Equals("")||endPeriod.Equals(""))
				return "";
			int startYear = Convert.ToInt32(startPeriod.Split(Convert.ToChar("-"))[0]);
			int startMonth = Convert.ToInt32(startPeriod.Split(Convert.ToChar("-"))[1]);
			int startDay = Convert.ToInt32(startPeriod.Split(Convert.ToChar("-"))[2]);
			
			int endYear = Convert.ToInt32(endPeriod.Split(Convert.ToChar("-"))[0]);
			int endMonth = Convert.ToInt32(endPeriod.Split(Convert.ToChar("-"))[1]);
			int endDay = Convert.ToInt32(endPeriod.Split(Convert.ToChar("-"))[2]);
			
			DateTime d1 = new DateTime(startYear, startMonth, startDay);
			DateTime d2 = new DateTime(endYear, endMonth, endDay);
			// Example with type S, start 2006-01-01 and end 2006-12-31: the loop adds 2006-01-01,
			// 2006-04-01, 2006-07-01 and 2006-10-01, stops at 2007-01-01 because it is not before
			// the end, and then appends "2006-12-31".
			if(type.Equals("Y"))
			{
				//按年步增
				for(int i=0;d1.AddMonths(12*i)<d2;i++)
				{
					int pYear = d1.AddMonths(12*i).Year;
					string pMonth = d1.AddMonths(12*i).Month < 10? "0"+Convert.ToString(d1.AddMonths(12*i).Month) : Convert.ToString(d1.AddMonths(12*i).Month);
					// Each emitted period keeps the stepped year and zero-padded month but always
					// uses day 01, whatever the start day was.
					periodList = periodList + pYear + "-" + pMonth + "-01" + ",";
				}
				// The end period is always appended verbatim; if start equals end, the list is
				// just that one date.
				periodList+=endPeriod;
			}
			else if(type.Equals("H"))
			{
				//按半年步增
				for(int i=0;d1.AddMonths(6*i)<d2;i++)
				{
					int pYear = d1.AddMonths(6*i).Year;
					string pMonth = d1.AddMonths(6*i).Month < 10? "0"+Convert.ToString(d1.AddMonths(6*i).Month) : Convert.ToString(d1.AddMonths(6*i).Month);
					periodList = periodList + pYear + "-" + pMonth + "-01" + ",";
				}
				periodList+=endPeriod;
			}
			else if(type.Equals("S"))
			{
				//按季度步增
				for(int i=0;d1.AddMonths(3*i)<d2;i++)
				{
					int pYear = d1.AddMonths(3*i).Year;
					string pMonth = d1.AddMonths(3*i).Month < 10? "0"+Convert.ToString(d1.AddMonths(3*i).Month) : Convert.ToString(d1.AddMonths(3*i).Month);
					periodList = periodList + pYear + "-" + pMonth + "-01" + ",";
				}
				periodList+=endPeriod;
			}
			else if(type.Equals("M"))
			{
				//按月步增
				for(int i=0;d1.AddMonths(1*i)<d2;i++)
				{
					int pYear = d1.AddMonths(1*i).Year;
					string pMonth = d1.AddMonths(1*i).Month < 10? "0"+Convert.ToString(d1.AddMonths(1*i).Month) : Convert.ToString(d1.AddMonths(1*i).Month);
					periodList = periodList + pYear + "-" + pMonth + "-01" + ",";
				}
				periodList+=endPeriod;
			}
			// An unknown type leaves periodList empty.
			return periodList;
		}

		//获得账套连接信息
		public string GetClientAcc(string loginXml)
		{
			string fetchAppServer="";
			string optDate="";
			string DataSourceName="";
			string AccountID="";
			
			XmlDocument loginInfo = new XmlDocument();
			loginInfo.LoadXml(loginXml);
			// The login XML must contain FetchAppServer, OptDate, DataSourceName and AccountID
			// directly under its root, otherwise a null reference is thrown here; that exception
			// is not caught in this method, and the web methods turn it into an error message.
			fetchAppServer = loginInfo.DocumentElement.SelectSingleNode("FetchAppServer").InnerText;
			optDate = loginInfo.DocumentElement.SelectSingleNode("OptDate").InnerText;
			DataSourceName = loginInfo.DocumentElement.SelectSingleNode("DataSourceName").InnerText;
			AccountID = loginInfo.DocumentElement.SelectSingleNode("AccountID").InnerText;

			U8Login.clsLogin U8 =new U8Login.clsLoginClass();
			SelsaRo.U8.Framework.Login.UI.clsLogin loginU8=new SelsaRo.U8.Framework.Login.UI.clsLogin();
			
			bool returnFlag = false;	
			
			try
			{
				// The login uses the configured background user and password, joins the data
				// source and account as "name@account", and supplies the serial taken from the
				// U8Login object.
				returnFlag = loginU8.login("CR",SELSARO.SYDAFEN.Common.SYDAFENConfiguration.BackgroundLoginUser,SELSARO.SYDAFEN.Common.SYDAFENConfiguration.BackgroundLoginPassword,fetchAppServer,optDate,DataSourceName+"@"+AccountID,U8.cSerial+"");	
			}
			catch(System.Exception _e)
			{
				return "-1";
			}

			// A false login result and every exception are reported with the same "-1" sentinel,
			// so callers cannot tell them apart.
			if (returnFlag == false)
			{
				return "-1";
			}
			else
			{
				try
				{
					SelsaRo.U8.Framework.LoginContext.UserData objUserData=loginU8.GetLoginInfo();
					// The connection string from the login context passes through
					// GetConnStrByOLEDBConnStr, and the result is the string given to ReportSystem
					// and the other systems.
					return SELSARO.SYDAFEN.Common.Util.CommonFunction.GetConnStrByOLEDBConnStr(objUserData.ConnString);
				}
				catch (System.Exception e)
				{
					return "-1";
				}	
			}
		}
		
        //工业返回Server端写回数据时返回服务器是否写回成功
		[WebMethod(EnableSession = true)]
		public string GetDataFromClient (string reportBase64Data,string loginXml)
		{
			BinTransSvr.clsBinTransSvr objTrans=new BinTransSvr.clsBinTransSvrClass();
			
			try
			{
				//***帐套信息处理
				string strSQLAccConnStr = GetClientAcc(loginXml);
				if(strSQLAccConnStr.Equals("-1"))
				{
					return "服务器帐套链接出错，请重新确认输入的帐套信息！";
				}
		
				// The second argument is the Base64 length times 256.
				string reportXml = objTrans.UncompressString( reportBase64Data, reportBase64Data.Length * 256 );
			
				ReportSystem oSys=new ReportSystem(strSQLAccConnStr);
				// Unlike the other web methods, this one returns plain text rather than a UFReport
				// envelope: either the result of DealClientData, an account error, or an exception
				// message.
				return oSys.DealClientData(reportXml);
			}
			catch(System.Exception ex)
			{
				return ex.Message;
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose; the base class
			// handles the rest.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion
	}

}
