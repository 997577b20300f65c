/*
 * Lets the user choose at least two companies for a balance check, then opens the result page for
 * them. On the first request, InitCtrl stores the sample ID and period in assistant data and loads
 * the companies that have data for that sample and period. It keeps only those that also appear in
 * the session firm's company tree and binds them to the two-list selector. Button1_Click reads the
 * right-hand list; with two or more codes, it writes a script that opens BalanceResult.aspx in a
 * new window, with query values encoded by EncodeQueryValue.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.Balance
{
	/// <summary>
	/// BalanceRelation 的摘要说明。
	/// </summary>
	public class BalanceRelation : Web.common.PageBase
	{
	
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect firmList;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label9;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			MessageLabel.Text = "";
			// Only the first request builds the selector and writes the assistant data; postbacks
			// from Button1 do not query or store them again.
			if(!IsPostBack)
			{
				InitCtrl();
            }
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			this.FunctionCode = "BalanceSampleList";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion

		/// <summary>
		/// 初始化公司列表控件
		/// </summary>
		private void InitCtrl()
		{
			string sampleId = SYDAFENString.Trim(Request["SampleID"]);									//样本ID
			string period = SYDAFENString.Trim(Request["Period"]);										//报表期间
			string firmCode = SYDAFENString.Trim(GetSessionStringValue(SESSION_FIRMCODE));				//公司代码
			
			//将样本ID和期间保存到辅助表 - 因为自动抵销重排序、重整理时需要此值
			SetAssistantData("BalanceRelation", "SampleID", sampleId);
			SetAssistantData("BalanceRelation", "Period", period);

			ReportSystem reportStat = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmData firmData = reportStat.GetAllHaveDataForPeriodFirmData(sampleId, period);

			//有数据单位数>0否?
			if (firmData.Tables[0].Rows.Count == 0)
			{
				// With no company holding data for this sample and period, the filtered list below
				// would be empty, so the button that starts the check is hidden.
				Button1.Visible = false;
			}

			this.firmList.DataLeftListText = "cComAbbName";
			this.firmList.DataLeftListValue = "cComCode";

			FirmSortSystem firmSortSystem = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			FirmData allFirmData = firmSortSystem.GetAllNodeByFirmCode(firmCode,true);

			//过滤掉非本样本的公司
			int allCount = allFirmData.Tables[0].Rows.Count;
			int reportCount = firmData.Tables[0].Rows.Count;
			StringCollection sc = new StringCollection();
			for (int i = 0; i < reportCount; i++)
			{
				sc.Add(firmData.Tables[0].Rows[i]["cComCode"].ToString().ToLower());
			}
			// Codes are compared lower-cased, so "A01" and "a01" match. The loop runs from the
			// last row down so that RemoveAt never shifts a row still to be checked; with rows 0
			// to 3, removing row 2 leaves rows 0 and 1 where they are.
			for(int i=allCount-1; i>=0; i--)
			{
				if(!sc.Contains(allFirmData.Tables[0].Rows[i]["cComCode"].ToString().ToLower()))
					allFirmData.Tables[0].Rows.RemoveAt(i);
			}
			this.firmList.DataSourceLeftList = allFirmData.Tables["Company"];
			this.firmList.DataBind();
		}

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			string sampleId = Request["SampleID"];
			string eliminationRelateId = Request["EliminationRelateID"];
			string sampleClass = Request["SampleClass"];
			string period = Request["Period"];
			
			//读取左右两列上用户选中的公司 - 以"," 分割
			string strFirmCodeList = firmList.GetRightValues();
            if (strFirmCodeList == null)
            {
                Response.Write(CommonFunction.WinMsgBox("请选择公司（至少两个）！"));
                return;
            }

			string[] arrFirms = strFirmCodeList.Split(System.Convert.ToChar(","));
			// A single selected code such as "01" splits into one element and gets the same "at
			// least two" message as an empty selection.
			if(strFirmCodeList.Equals("") || strFirmCodeList == null || arrFirms.Length < 2)
			{
				Response.Write(CommonFunction.WinMsgBox("请选择公司（至少两个）！"));
			}
			else
			{
				string close="<script>"
                    + "window.open('../../aspx/Balance/BalanceResult.aspx?"
                    + "SampleID="+ EncodeQueryValue(sampleId) +"&EliminationRelateID="+ EncodeQueryValue(eliminationRelateId)
                    + "&Period="+ EncodeQueryValue(period) +"&FirmCodeList="+ EncodeQueryValue(strFirmCodeList) +"&IsSelf=F','_blank','location=no,menubar=no,toolbar=no,resizable=yes')"
                    + "</script>";
				
				Response.Write(close);
			}
		}

		/// <summary>
		/// 对URL参数值进行编码，以便写入脚本中的单引号字符串
		/// </summary>
		private static string EncodeQueryValue(string value)
		{
			// UrlEncode leaves apostrophes as they are, and the value is placed inside a
			// single-quoted JavaScript string, so each apostrophe becomes %27; for example "a'b c"
			// becomes "a%27b+c". A null value becomes an empty string.
			return HttpUtility.UrlEncode(value ?? "").Replace("'", "%27");
		}
	}
}
