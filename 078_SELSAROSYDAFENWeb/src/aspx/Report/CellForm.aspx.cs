/*
 * Prepares the report entry page on its first request. It reads query parameters, picks the
 * operating firm, and asks ReportSystem whether the sample is usable. For the stopped, deleted or
 * cancelled states it hides the action buttons and shows a message box, and for month and season
 * types it rejects data whose timestamp has changed. It then fills hidden fields with the
 * alias-to-coordinate list and the formula XML, loads the fetch parameters and the fetch-formula
 * stamp, and passes everything to SetAssistantData under the "SampleFetchFormula" and "ReportCell"
 * groups. AnalyseSampleData splits one combined XML string into the cover, sample and summary
 * hidden fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;

using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	/// <summary>
	/// 录入--汇报单录入页面
	/// 使用方式:弹出new_report_parameter
	/// </summary>
	public class CellForm : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlInputButton Print;
		protected System.Web.UI.HtmlControls.HtmlInputButton ReportNotice;
		protected System.Web.UI.HtmlControls.HtmlInputButton GetForwardReport;
		protected System.Web.UI.HtmlControls.HtmlInputButton GetForwardReportCon;
        protected System.Web.UI.HtmlControls.HtmlInputButton GetData;
		protected System.Web.UI.HtmlControls.HtmlInputButton RepealButton;
		protected System.Web.UI.HtmlControls.HtmlInputButton RedoButton;
		protected System.Web.UI.HtmlControls.HtmlInputButton RemoveOldFirm;
		protected System.Web.UI.HtmlControls.HtmlInputButton Calculate;
		protected System.Web.UI.HtmlControls.HtmlInputButton Save;
		protected System.Web.UI.HtmlControls.HtmlInputButton ExportExcel;
		protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.HtmlControls.HtmlInputHidden CoverXmlData;
        protected System.Web.UI.HtmlControls.HtmlInputHidden SampleXmlData;
        protected System.Web.UI.HtmlControls.HtmlInputHidden AliasToCoor;
        protected System.Web.UI.HtmlControls.HtmlInputHidden InvestData;
        protected System.Web.UI.HtmlControls.HtmlInputHidden InnerData;
        protected System.Web.UI.HtmlControls.HtmlInputHidden SaleData;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Devalue;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtFormulaData;

		/// <summary>
		/// 页面加载，初始化查询条件数据
		/// </summary>

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The whole setup runs only on the initial request; a postback recomputes nothing
			// here, and the hidden fields keep the values the client posted.
			if ( !IsPostBack )
			{
				string strSampleID = SYDAFENString.ToString( Request["SampleID"] );
				string strSampleGUID = SYDAFENString.ToString( Request["SampleGUID"] );
				string strType = SYDAFENString.ToString( Request["Type"] );
				string strSurfaceID = SYDAFENString.ToString( Request["SurfaceID"] );
				string strTimeStamp = SYDAFENString.ToString( Request["STimeStamp"] );
				string strPageType = SYDAFENString.ToString( Request["PageType"] );

				//判读是否存在合并层表.用于启用或禁用计算按钮
				#region 注释

				/*计算按钮计算的是滴单公司内部各级次合并表*/
				string strIsCons = GetIsCons( strSampleID );

				#endregion
				//单位代码,公司名称通过参数传入现在由Session中获得
				string strFirmReportCode = SYDAFENString.ToString( Request[ "FirmReportCode" ] );
				// The session firm is the fallback operating firm, and it is also the firm passed
				// to IsUsefulReport and GetFetchFormulaStamp.
				string strFirmCode = GetSessionStringValue(SESSION_FIRMCODE);
				string strFirmName = GetSessionStringValue(SESSION_FIRMNAME);

				string strOperateFirmCode = "";
				string strOperateFirmName = "";

				// Clears any PageType left by an earlier request so that only the current request
				// can set it; an exception from the removal is ignored.
				try 
				{
					Session.Remove("PageType");
				}
				catch( System.Exception ex ) 
				{
				}
				// Page type "M" is also what exempts the request from the "-4" check below.
				if (strPageType.Equals("M")) 
					Session.Add("PageType","M");

				// With no FirmReportCode the session firm is used; otherwise the name is looked
				// up, and if no Company row is found, both operate values stay empty.
				if ( SYDAFENString.IsNull( strFirmReportCode ) )
				{
					strOperateFirmCode = strFirmCode;
					strOperateFirmName = strFirmName;
				}
					//根据公司代码查找其公司名称
				else 
				{
					FirmSystem firmSystem = new FirmSystem( GetSessionStringValue(SESSION_ACCCONNSTR)); 
					//公司系统
					FirmData firmData = firmSystem.GetFirmByCode( strFirmReportCode );
					DataTable dtFirm = firmData.Tables[ "Company" ];
					if (dtFirm.Rows.Count > 0) 
					{
						strOperateFirmCode = strFirmReportCode;
						strOperateFirmName = SYDAFENString.ToString( dtFirm.Rows[ 0 ][ "cComAbbName" ] );
					}
				}

				ReportSystem reportSystem = new ReportSystem( GetSessionStringValue(SESSION_ACCCONNSTR) ); 
				//报表系统
				string strFirmCode1 = "";
				// A null result skips the block. A "-5" or "-6" result stops the page. A "-4"
				// result may stop it. Any other non-null value falls through with the buttons
				// shown again. strFirmCode1 is filled here and later selects the fetch parameters.
				string returnValue = reportSystem.IsUsefulReport(strSampleID, strFirmCode, out strFirmCode1);
				if (returnValue != null)
				{
					// The buttons are hidden first so that every early return leaves a page with
					// no actions; GetForwardReportCon and ExportExcel are not touched.
					RepealButton.Visible = false;
					Print.Visible = false;
					ReportNotice.Visible = false;
					GetForwardReport.Visible = false;
					GetData.Visible = false;
					RedoButton.Visible = false;
					RemoveOldFirm.Visible = false;
					Calculate.Visible = false;
					Save.Visible = false;
					if(returnValue.Equals("-5"))
					{
						Response.Write(CommonFunction.WinMsgBox("样表已停用，请返回并刷新列表页面！") );
						return;
					}
					else if(returnValue.Equals("-6"))
					{
						Response.Write(CommonFunction.WinMsgBox("样表已删除，请返回并刷新列表页面！") );
						return;
					}
					else if(returnValue.Equals("-4") && !strPageType.Equals("M"))
					{
						// For example, a request with no FirmReportCode, or one for a firm other
						// than the session firm, is blocked whenever the result is "-4" and the
						// page type is not "M".
						if(SYDAFENString.IsNull(strFirmReportCode)||(strFirmReportCode != strFirmCode))
						{
							Response.Write(CommonFunction.WinMsgBox("此公司已被取消下发或封存，请返回并刷新列表页面！") );
							return;
						}
						else if(strFirmReportCode == strFirmCode && strFirmReportCode == strFirmCode1)
						{
							Response.Write(CommonFunction.WinMsgBox("此公司已被取消下发或封存，请返回并刷新列表页面！") );
							return;
						}
					}
					// Reached for "-4" cases that were not blocked and for any other non-null
					// code, so that every action is available again.
					RepealButton.Visible = true;
					Print.Visible = true;
					ReportNotice.Visible = true;
					GetForwardReport.Visible = true;
					GetData.Visible = true;
					RedoButton.Visible = true;
					RemoveOldFirm.Visible = true;
					Calculate.Visible = true;
					Save.Visible = true;
				}
				//检测数据是否被修改，修改后修改时间戳
				if ( strType.Equals("M") || strType.Equals("S"))
				{
					//年报和季报时;
					if( DataIsModify(strSampleID,strSurfaceID,strTimeStamp) )
					{
						RepealButton.Visible = false;
						Print.Visible = false;
						ReportNotice.Visible = false;
						GetForwardReport.Visible = false;
						GetData.Visible = false;
						RedoButton.Visible = false;
						RemoveOldFirm.Visible = false;
						Calculate.Visible = false;
						Save.Visible = false;
						Response.Write(CommonFunction.WinMsgBox("此填报数据已经被删除或被其他操作人员更改，请返回并刷新列表页面！") );
						return;
					}
				}
				//根据模板调取公式库中的公式统一进行替换,只替换月报年报的公式.
				string strAliasToCoor = reportSystem.RetrieveCoorAliasList( strSampleID );
				AliasToCoor.Value = strAliasToCoor;

				if( strType == "M" || strType == "A" || strType == "P" )
				{
					DefineFormulaSystem defineFormulaSystem = 
						new DefineFormulaSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
					SampleFormulaData SampleFormulaData = 
						defineFormulaSystem.GetFormulaBySampleID_Full( strSampleID );
					txtFormulaData.Value = SampleFormulaData.GetXml();
				}

				//用户
				string strOperator = GetSessionStringValue(SESSION_USERCODE);

				//从帐套库中调取必要的参数
				string accountingServerAddress = ""; //Appserver服务器
				string loginDate = ""; // 业务日期
				string dataSourceName = ""; // 数据源
				string accID = ""; // 账套编号
				FetchParameterData fetchParameterData = new FetchParameterData();
				FetchParameterSystem fetchParameterSystem = 
					new FetchParameterSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
				// Uses the firm code returned by IsUsefulReport, not the session firm; if no
				// FetchParameter row exists, the four values stay empty strings.
				fetchParameterData = fetchParameterSystem.GetFetchParameterByFirmCode( strFirmCode1 );
				if( fetchParameterData.Tables[ "FetchParameter" ].Rows.Count > 0 ) 
				{
					accountingServerAddress = fetchParameterData.Tables[ "FetchParameter" ].Rows[ 0 ][ "AppServerName" ].ToString();
					dataSourceName = fetchParameterData.Tables[ "FetchParameter" ].Rows[ 0 ][ "DataSourceName" ].ToString();
					accID = fetchParameterData.Tables[ "FetchParameter" ].Rows[ 0 ][ "AccID" ].ToString();
					loginDate = fetchParameterData.Tables[ "FetchParameter" ].Rows[ 0 ][ "AccDate" ].ToString();

				}

				FetchFormulaSystem fsys = new FetchFormulaSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
				//取得本公司取值公式时间戳
				string strFetchFormulaStamp = fsys.GetFetchFormulaStamp( strSampleID, strFirmCode ); 

				SetAssistantData( "SampleFetchFormula","AppServerName",accountingServerAddress);
				SetAssistantData( "SampleFetchFormula","AccID",accID); 
				SetAssistantData( "SampleFetchFormula","AccDate",loginDate); 
				SetAssistantData( "SampleFetchFormula","DataSourceName",dataSourceName);
				SetAssistantData( "SampleFetchFormula","FetchFormulaStamp",strFetchFormulaStamp);
                
				SetAssistantData( "ReportCell","SampleID",strSampleID);
				SetAssistantData( "ReportCell","SampleGUID",strSampleGUID); 
				SetAssistantData( "ReportCell","OperateFirmCode",strOperateFirmCode);

				SetAssistantData( "ReportCell","Operator",strOperator);
				SetAssistantData( "ReportCell","Type",strType);
				SetAssistantData( "ReportCell","SurfaceID",strSurfaceID);
				// strIsCons is "Y" or "N", as returned by GetIsCons.
				SetAssistantData( "ReportCell","IsConsolidated",strIsCons);
				SetAssistantData( "ReportCell","OperatrFirmName",strOperateFirmName);
                SetAssistantData("ReportCell", "Connection","");
                              
			}
		}
		/// <summary>
		/// 分析样表数据
		/// 1。如果是汇总表，则单位数据和样表数据一块载入,以-----做分界线
		/// 2。汇总表投资和内部往来分别单独载入
		/// </summary>
		/// <param name="sampleData"></param>
		private void AnalyseSampleData( string sampleData)
		{
			// A null or empty string leaves every hidden field unchanged.
			if ( sampleData==null || "".Equals(sampleData) )
			{

			}
			else
			{
				XmlDocument doc =new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the data are not
				// fetched.
				doc.XmlResolver = null;
				// Wrapping the data in one root element lets several top-level NewDataSet
				// fragments load as a single document.
				string sampleDocument = "<root>"+sampleData+"</root>";
				doc.LoadXml(sampleDocument);
				XmlNodeList nodes = doc.GetElementsByTagName("NewDataSet");
				// Two datasets mean cover plus sample; otherwise the order is taken as cover,
				// sample, inner, sale, invest, devalue, which needs at least six datasets.
				if( nodes.Count==2 )
				{
					CoverXmlData.Value = nodes[0].OuterXml;
					SampleXmlData.Value = nodes[1].OuterXml;
				}
				else
				{
					CoverXmlData.Value = nodes[0].OuterXml;
					SampleXmlData.Value = nodes[1].OuterXml;
					InnerData.Value = nodes[2].OuterXml;
					SaleData.Value = nodes[3].OuterXml;
					InvestData.Value = nodes[4].OuterXml;
					Devalue.Value = nodes[5].OuterXml;
				}
			}
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit( EventArgs e )
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit ( e );
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "CellForm";
		}
		#endregion

		private void Page_UnLoad(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 判断是否存在合并层表.用于启用或禁用计算按钮
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns></returns>
		private string GetIsCons( string sampleID )
		{
			// The boolean from IsCons becomes "Y" or "N" so it can be passed as a string value.
			ReportSystem rptSys = new ReportSystem( GetSessionStringValue(SESSION_ACCCONNSTR) ); //报表系统
			if( rptSys.IsCons(sampleID) )
			{
				return "Y";
			}
			else
			{
				return "N";
			}
		}
	
		/// <summary>
		///  检测数据是否被修改
		/// </summary>
		/// <param name="sampleID"> 样表ID </param>
		/// <param name="surfaceID"> 公司填报数据ID </param>
		/// <param name="oldStamp"> 时间戳 </param>
		/// <returns> 是否被修改，true:修改 false:未修改　</returns>
		private bool DataIsModify( string sampleID, string surfaceID, string oldStamp )
		{
			ReportSystem rptSys = new ReportSystem( GetSessionStringValue(SESSION_ACCCONNSTR) ); //报表系统
			string newStamp = rptSys.RetrieveProcessStamp( sampleID, surfaceID ); //新时间戳
			// The comparison is an exact string match, so any difference, including an empty stamp
			// on either side when the other is not empty, counts as modified.
			if ( oldStamp.Equals(newStamp) )      //判断是否数据被修改
				return false;
			else
				return true;
		}

	}
}
