/*
 * Collects the parameters for a report cell view and stores each of them, under the "ReportCell"
 * group, through SetAssistantData. When the request carries ReportName, most values come straight
 * from the query string, and the alias is looked up from the sample and that name. Without it, the
 * page treats the request as a consolidated report. In that case it loads the consolidation
 * instance for the sample, sort and period, joins all of the sample's sheet IDs and names into
 * comma-separated lists, and derives the version from the instance's sort. Both branches fetch the
 * sample GUID and the coordinate alias list the same way.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;



namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
	/// <summary>
	/// CellForm 的摘要说明。
	/// </summary>
	public class CellForm : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region web项声明
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.HtmlControls.HtmlInputHidden SampleXmlData;
		protected System.Web.UI.HtmlControls.HtmlInputHidden AliasToCoor;
		#endregion
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			#region 页面初始化参数定义
			string sampleID="";				//样表ID
			string samType="";				//样表类型（日，月，季，半，年）
			string queryType="";				//报表来源
			string period="";				//查看期间
			string sheetID="";				//单元编码
			string version="";				//报表版本
			string sType="";				//连接串参数
			string GUIDorAlias="";			//样表GUID
			// One report and one consolidation facade are created per request, both with the
			// session's connection string.
			SELSARO.SYDAFEN.BusinessFacade.ReportSystem rptSys=new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));	//报表业务处理类引用
			string reportName=SYDAFENString.ToString(Request["ReportName"]);
			SELSARO.SYDAFEN.BusinessFacade.ConsolidateSystem consolidateSystem=new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));	//合并业务处理类引用
			string alias="";			//样表别名
			string sampleName="";		//样表名称
			string fisPeriod="";			//会计期间
			string dealFirm="";			//处理单位
			#endregion
			// A non-empty ReportName selects the single-report branch; an empty one selects the
			// consolidated branch.
			if(reportName.Length>0)
			{
				sampleID=SYDAFENString.ToString(Request["SampleID"]);
				samType=SYDAFENString.ToString(Request["Type"]);
				queryType=SYDAFENString.ToString(Request["QueryType"]);
				period=SYDAFENString.ToString(Request["Period"]);
				sheetID=SYDAFENString.ToString(Request["SheetID"]);
				version=SYDAFENString.ToString(Request["Version"]);
				sType="";
				// SampleID must be numeric here, since it is converted with Convert.ToInt32.
				GUIDorAlias=(new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR))).GetGuidBySampleID(Convert.ToInt32(sampleID));
				alias=consolidateSystem.GetConsolidateAlias(int.Parse(sampleID),reportName);
				sampleName=SYDAFENString.ToString(Request["SampleName"]);
				fisPeriod=SYDAFENString.ToString(Request["FisPeriod"]);
				dealFirm=SYDAFENString.ToString(Request["DealFirm"]);
				// The coordinate alias list is written straight into a hidden field for the client
				// side.
				AliasToCoor.Value=rptSys.RetrieveCoorAliasList(sampleID);
			}
			else
			{
				dealFirm=SYDAFENString.ToString(Request["ReportFirmName"]);
				sampleID=SYDAFENString.ToString(Request["SampleID"]);
				string sortID=SYDAFENString.ToString(Request["SortID"]);
				// The consolidated branch fixes the type to "C" and the query type to the
				// consolidated-report label, whatever the request says.
				samType="C";
				queryType="合并报表";
				period=SYDAFENString.ToString(Request["TypeValue"]);
				// Only the first instance row is used. If nothing matches the sample, sort and
				// period, the Rows[0] access below throws.
				ConsolidateInstanceData instanceData=((new ConsolidateInstanceSystem(GetSessionStringValue(SESSION_ACCCONNSTR))).GetConsolidateInstanceByPeriod(sampleID,sortID,period));
				GUIDorAlias=(new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR))).GetGuidBySampleID(Convert.ToInt32(sampleID));
				DataRow theRow=instanceData.Tables["ConsolidateInstance"].Rows[0];
				fisPeriod=theRow["DuringInPage"].ToString();
				DataSet set=consolidateSystem.GetConsolidateSheetIDBySampleID(int.Parse(sampleID));
				if(set.Tables[0].Rows.Count>0)
				{
					// Both lists start empty here because ReportName was empty. For example, rows
					// (12, "A") and (15, "B") give sheetID "12,15" and reportName "A,B".
					for(int i=0;i<set.Tables[0].Rows.Count;i++)
					{
						if(sheetID.Length>0)
							sheetID+=",";
						sheetID+=set.Tables[0].Rows[i]["SheetAttribID"].ToString();
						if(reportName.Length>0)
							reportName+=",";
						reportName+=set.Tables[0].Rows[i]["SName"].ToString();
					}			
				}
				// The instance's SortID must be numeric. It selects the version through the
				// Consolidation version kind.
				int sortIDInt=int.Parse(theRow["SortID"].ToString());
				version=SELSARO.SYDAFEN.Common.Data.VersionHelper.GetVersion(sortIDInt,SELSARO.SYDAFEN.Common.Enum.VersionEnum.Consolidation);

				// The alias is looked up with the whole comma-joined name list built above.
				alias=consolidateSystem.GetConsolidateAlias(int.Parse(sampleID),reportName);
				
				// This replaces the ReportFirmName value read at the start of the branch, so the
				// stored DealFirm is the instance's FatherFirmCode.
				dealFirm=SYDAFENString.ToString(theRow["FatherFirmCode"].ToString());

				AliasToCoor.Value=rptSys.RetrieveCoorAliasList(sampleID);

			}
			#region 参数保存赋值
				
			//参数保存
			SetAssistantData("ReportCell","SampleID",sampleID);
			SetAssistantData("ReportCell","Type",samType);
			SetAssistantData("ReportCell","QueryType",queryType);
			SetAssistantData("ReportCell","Period",period);
			SetAssistantData("ReportCell","SheetID",sheetID);
			SetAssistantData("ReportCell","ReportName",reportName);
			SetAssistantData("ReportCell","Alias",alias);
			SetAssistantData("ReportCell","Version",version);
			// The connection parameter is always stored as an empty string, because sType is never
			// assigned anything else.
			SetAssistantData("ReportCell","Connection",sType);  
			SetAssistantData("ReportCell","SampleGUID",GUIDorAlias);
			SetAssistantData("ReportCell","SampleName",sampleName);
			SetAssistantData("ReportCell","FisPeriod",fisPeriod);
			SetAssistantData("ReportCell","DealFirm",dealFirm);
			#endregion
		}
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode="ConsolidateQuery";
			// FunctionCode is set before the base OnInit runs.
			InitializeComponent();
			base.OnInit(e);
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
	}
}
