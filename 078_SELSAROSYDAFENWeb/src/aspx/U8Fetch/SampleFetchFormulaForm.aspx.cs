/*
 * Prepares the fetch formula page for one sample and operating firm, on every request, postbacks
 * included. It reads the sample ID, GUID, type and surface ID from the request and works out
 * whether the sample is consolidated. It then finds the operating firm code and name, the
 * operator, the firm's fetch parameters and the fetch formula stamp for that sample and firm. All
 * of these go out as assistant data in two groups, ReportCell and SampleFetchFormula, for the
 * client page to send back. btnGetTemplet_Click reads the sample ID back from that assistant data
 * to load template data.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.U8Fetch 
{
	/// <summary>
	/// SampleFetchFormulaForm 的摘要说明。
	/// </summary>
	public class SampleFetchFormulaForm : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnSaveTemplet;
		protected System.Web.UI.HtmlControls.HtmlInputButton btnGetTemplet;


		protected void Page_Load(object sender, System.EventArgs e)
		{
            // The Request indexer looks in the query string, form, cookies and server variables,
            // in that order.
            string sampleId = SYDAFENString.ToString(Request["SampleID"]);
            string exSampleGuid = SYDAFENString.ToString(Request["SampleGUID"]);
			string type = SYDAFENString.ToString(Request["Type"]);
            string surefaceID = SYDAFENString.ToString(Request["SurfaceID"]);
            // GetIsCons makes its own database call on each load, before any firm lookup.
            string isCons = GetIsCons(sampleId);

            string AppServerName = "";
            string AccID = "";
            string AccDate = "";
            string DataSourceName = "";
            string fetchFormulaStamp = "";

            // 取本次操作单位编码、单位名称、操作人
			string firmCode = SYDAFENString.ToString(Request["FirmReportCode"]);
			string connection = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			string firmName = ""; 
	


			// When no firm code comes with the request, the session's own firm code and name are
			// used. Otherwise the name is looked up from the code.
			if(SYDAFENString.IsNull(firmCode))
			{
				firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
				firmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
			}
			else
			{
				FirmSystem sysFirm=new FirmSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				FirmData dsFirm=sysFirm.GetFirmByCode(firmCode);
				DataTable dtFirm=dsFirm.Tables["Company"];

				// If the code matches no company row, firmName stays an empty string, and that
				// empty name is what goes out in the assistant data.
				if(dtFirm.Rows.Count > 0)
				{
					firmName = SYDAFENString.ToString(dtFirm.Rows[0]["cComAbbName"]);
				}	
			}

			string operatorCode = GetSessionStringValue(PageBase.SESSION_USERCODE);

            // 查找取数设置数据
            FetchParameterData cfdata=new FetchParameterData();
            FetchParameterSystem sysCF=new FetchParameterSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            // The lookup uses whichever firm code was settled on above, so a session fallback also
            // picks the session firm's parameters.
            cfdata=sysCF.GetFetchParameterByFirmCode(firmCode);

            // Only the first FetchParameter row is used. If the firm has none, the server name,
            // data source, account ID and account date all stay as empty strings.
            if (cfdata.Tables["FetchParameter"].Rows.Count > 0)
            {		
                AppServerName=cfdata.Tables["FetchParameter"].Rows[0]["AppServerName"].ToString();
                DataSourceName=cfdata.Tables["FetchParameter"].Rows[0]["DataSourceName"].ToString();
                AccID=cfdata.Tables["FetchParameter"].Rows[0]["AccID"].ToString();
                AccDate=cfdata.Tables["FetchParameter"].Rows[0]["AccDate"].ToString();
            }

            // 取得取值公式的Stamp
            FetchFormulaSystem sysFetchFormula = new FetchFormulaSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            // The stamp is tied to both the sample and the firm, so the same sample under another
            // firm gets its own stamp.
            fetchFormulaStamp = sysFetchFormula.GetFetchFormulaStamp(sampleId,firmCode);            

            //产生公式样式需要的HIDDEN信息
            SetAssistantData("ReportCell","SampleID",sampleId);//提交带验证的样表SampleID
            SetAssistantData("ReportCell","SampleGUID",exSampleGuid);//提交带验证的样表SampleGUID
            SetAssistantData("ReportCell","OperateFirmCode",firmCode);//提交操作单位
            SetAssistantData("ReportCell","Operator",operatorCode);//提交操作人
            SetAssistantData("ReportCell","Type",type);//提交带验证的样表Type 公式属性是U 表示修改、还是A 表示新增。
            SetAssistantData("ReportCell","SurfaceID",surefaceID);//提交外部的报表Surface对象
            SetAssistantData("ReportCell","IsConsolidated",isCons);//提交外部检查公式是否合并
            SetAssistantData("ReportCell","OperatrFirmName",firmName);//提交操作单位名称
            SetAssistantData("ReportCell","Connection",string.Empty);//连接字符串只保留在服务器端

            SetAssistantData("SampleFetchFormula","AppServerName",AppServerName);//提交应用服务器名
            SetAssistantData("SampleFetchFormula","AccID",AccID);//提交应用账套ID
            SetAssistantData("SampleFetchFormula","AccDate",AccDate);//提交应用账套日期
            SetAssistantData("SampleFetchFormula","DataSourceName",DataSourceName);//提交应用数据源
            SetAssistantData("SampleFetchFormula","FetchFormulaStamp",fetchFormulaStamp);//提交取数公式对应的版本戳，防止Cell被修改      
		}

		/// <summary>
		/// 是否合并了
		/// </summary>
		/// <param name="sampleID">样表ID</param>
		/// <returns>"Y"或者"N"</returns>
		private string GetIsCons(string sampleID) 
		{
			ReportSystem sys = new ReportSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			// Maps the boolean from IsCons to the one-letter flag sent as IsConsolidated; true
			// gives "Y" and false gives "N".
			return sys.IsCons(sampleID)?"Y" : "N";
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "SampleListForU8Fetch";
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

        /// <summary>
        /// 根据取数公式的xml获取该公式的entity
        /// </summary>
        private FetchTempleteData GetTempleteDataByXml(string xml)
        {
            FetchTempleteData retEntity = new FetchTempleteData();

            return retEntity;
        }

		private void btnGetTemplet_Click(object sender, System.EventArgs e)
		{
			// The sample ID is read back from the ReportCell assistant data that Page_Load wrote,
			// not from the request.
			string sampleId = GetAssistantData("ReportCell","SampleID");
			FetchTempleteSystem sysTemplet = new FetchTempleteSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			FetchTempleteData entityFetchTemplet = sysTemplet.GetFetchTempleteData(sampleId);
		}
	}
}
