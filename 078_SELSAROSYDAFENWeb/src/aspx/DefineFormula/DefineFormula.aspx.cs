/*
 * Opens formula definition for one sample on the first request. It loads the sample's attributes,
 * then records a sample lock naming the current session, user, client host and time. It then fills
 * the name and type boxes and three hidden fields: the sample's formula XML, its consolidation
 * sheet attributes and its alias-to-coordinate list. Finally, the sample id, GUID and type are
 * saved as assistant data under SampleAttrib.
 */
using System;
using System.Data;
using System.Net;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.DefineFormula
{
	/// <summary>
	/// DefineFormula 的摘要说明。
	/// </summary>
	public class DefineFormula : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFormulaData;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtConsolidateSheet;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtAliasToCoor;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// SampleID must be a numeric string, and the SampleAttrib table must hold a row
				// for it, since row 0 is read directly.
				string strSampleID = SYDAFENString.ToString(Request["SampleID"]);

				SampleAttribSystem sampleSys = new SampleAttribSystem(GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR));
				SampleAttribData sampleAttrib = sampleSys.GetSampleAttribByID(int.Parse(strSampleID));
				DataTable dt = sampleAttrib.Tables["SampleAttrib"];
				string strGuid = dt.Rows[0]["SampleGuid"].ToString();
				string sampleName = dt.Rows[0]["SName"].ToString();
				string sampleType = dt.Rows[0]["SType"].ToString();

				//--Lock Info.--//

				LockInfo info = new LockInfo();
				info.sessionID = Session.SessionID;
				info.userName = GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_USERNAME);

	

				info.currentTiem = System.DateTime.Now;
				try{
					// Does a reverse DNS lookup of the client address; if that throws for any
					// reason, the host name reported by the request is used instead.
					info.hostName = System.Net.Dns.GetHostByAddress(Request.UserHostAddress).HostName; 
				}
				catch(System.Exception)
				{

					info.hostName = Request.UserHostName;
				}
				info.funcCode = "DefineFormula";
				// The sample GUID identifies what is locked; the operate text means "defining this
				// sample's calculation formula".
				info.funcData = strGuid;
				info.operate = "正在定义此样表的计算公式";

				// The lock is requested once every LockInfo field is filled, before the formula
				// and sheet data are loaded.
				SELSARO.SYDAFEN.Common.Util.Lock.GetSampleLock(info);

	
				txtSampleName.Text = sampleName;
				txtSampleType.Text = GetSampleTypeChines(sampleType);

				DefineFormulaSystem defineFormulaSystem = new DefineFormulaSystem(GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR));
				SampleFormulaData aSampleFormulaData = defineFormulaSystem.GetFormulaBySampleID_Full(strSampleID);

				txtFormulaData.Value = aSampleFormulaData.GetXml();
					
					
				SampleEditSystem sampleEdit = new SampleEditSystem(GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR));
				SampleEditData attrData = sampleEdit.GetConsolidationSampleSheetAttributeData(strSampleID);
				// A null result leaves the hidden field empty. Otherwise three tables are removed
				// so the XML carries only the sheet attributes; Remove throws for a missing name,
				// so all three tables are expected to be present.
				if(attrData == null)
					txtConsolidateSheet.Value = "";
				else{
					attrData.Tables.Remove("CellContent");
					attrData.Tables.Remove("SampleAlias");
					attrData.Tables.Remove("SampleFormula");
					
					txtConsolidateSheet.Value = attrData.GetXml();
				}

				ReportSystem reportSystem = new ReportSystem(GetSessionStringValue(SELSARO.SYDAFEN.Web.common.PageBase.SESSION_ACCCONNSTR));
				string strAliasToCoor = reportSystem.RetrieveCoorAliasList(strSampleID);
				txtAliasToCoor.Value = strAliasToCoor;
				

				SetAssistantData("SampleAttrib",
					"SampleID",
					strSampleID);
				SetAssistantData("SampleAttrib",
					"SampleGUID",
					strGuid);
				SetAssistantData("SampleAttrib",
					"SampleType",
					sampleType);
			}
		}
		/// <summary>
		/// Maps the one-letter type code to a Chinese label: Y annual, H half-year, S quarterly, M
		/// monthly. Any other code, the empty string included, becomes 日报 (daily).
		/// </summary>
		private string GetSampleTypeChines(string sampleType)
		{
			if(sampleType.Equals("Y"))
				return "年报";
			else if(sampleType.Equals("H"))
				return "半年报";
			else if(sampleType.Equals("S"))
				return "季报";
			else if(sampleType.Equals("M"))
				return "月报";
			else
				return "日报";

		}

		#region Web Form 设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			FunctionCode = "DefineFormula";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
