/*
 * Builds an XML voucher schedule for one sample, period and invested firm and places it in the
 * hidden field txtVoucherData. This happens on the first request only. Page_Load reads session
 * values and query values, throws when the sample ID is empty, and fetches rows through
 * EliminationVoucherSystem. It turns the rows into XML with GetEliminationVoucherXmlStringByData
 * and stores the sample, firm and period values through SetAssistantData under "RegulateVoucher".
 * The XML builder walks the rows in order, grouping consecutive rows and adding subtotal, blank
 * and total rows. Each row becomes one element that GetNormalXmlStringByStringValue appends to a
 * shared document.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Regulate
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml;
	using System.Xml.Xsl;
	using System.Resources;


	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Data ;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Resources ;
	using SELSARO.SYDAFEN.Web.common;

	/// <summary>
	///		RegulateVoucherSchedule 的摘要说明。
	/// </summary>
	public class RegulateVoucherSchedule : SELSARO.SYDAFEN.Web.common.PageBase
	{
		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtVoucherData;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			if(!IsPostBack)
			{
				EliminationVoucherData voucherData = new EliminationVoucherData();
				string databaseName = GetSessionStringValue(SESSION_ACCCONNSTR);
				string userID1 = GetSessionStringValue(SESSION_USERCODE);
				string userName = GetSessionStringValue(SESSION_USERNAME);

				string sampleGuid="";
				// The query key is read exactly as spelled, "SampeleID".
				string sampleID = SYDAFENString.ToString(Request.QueryString["SampeleID"]);
				string sampleType = SYDAFENString.ToString(Request.QueryString["SampleType"]);
				string during = SYDAFENString.ToString(Request.QueryString["Period"]);
				string pageDuring = SYDAFENDate.GetChinesePeriod(during,sampleType);

				string investFirmCode = SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
				string investFirmName = SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);

				// 输入表样编号
				if(sampleID == "" || sampleID.Equals(null))
				{
					// An empty sample ID raises CommonException with the Error.ParaIsNull message
					// before any database work.
					CommonException ex = new CommonException();
					ex.ErrorCause = resMgr.GetString("Error.ParaIsNull");
					throw ex;
				}

				EliminationVoucherSystem voucherSystem = new EliminationVoucherSystem(databaseName);
				// int.Parse throws FormatException for a sample ID that is not an integer.
				voucherData = voucherSystem.GetVoucherScheduleByFirmCodeAndDuring(int.Parse(sampleID), during, investFirmCode);
				
				// An empty result gives an empty string, so the hidden field is left blank.
				txtVoucherData.Value = GetEliminationVoucherXmlStringByData(voucherData);

				SetAssistantData("RegulateVoucher"	,"SampleID", sampleID);
				SetAssistantData("RegulateVoucher"	,"FirmCode", investFirmCode);
				SetAssistantData("RegulateVoucher","FirmName",investFirmName);
				SetAssistantData("RegulateVoucher"	,"During", during);
				SetAssistantData("RegulateVoucher"	,"PageDuring", pageDuring);
			}
		}

		private string GetEliminationVoucherXmlStringByData(EliminationVoucherData data)
		{		
			string AccountID,Date,Sort,Summary,ItemId;
			string DebtorInfo,LendorInfo;
			// Columns are read by position: 0 account, 1 date, 2 sort, 3 summary, 5 item, 6
			// debtor, 7 lendor, 8 flag; column 4 is not read.
			DataTable table = data.Tables["EliminationVoucherSchedule"];
			int tableRows = table.Rows.Count;
			if(tableRows<1) return "";
			XmlDocument xmlDom = new XmlDocument();
			xmlDom.LoadXml("<VoucherData></VoucherData>");
			XmlNode seedRow = xmlDom.DocumentElement;
			// The group key starts from the first row, with the "（已作废）" suffix added when its flag
			// is "F", so that it matches the suffixed Sort built inside the loop.
			String compAccount = SYDAFENString.ToString(table.Rows[0][2]);
			if(SYDAFENString.ToString(table.Rows[0][8]).ToUpper().Equals("F"))
				compAccount += "（已作废）";
			String compDate = SYDAFENString.ToString(table.Rows[0][1]);
			// debtorInfo is the running sum of the current group. lendorInfo is the grand total,
			// built from the group sums.
			double debtorInfo = 0.0,lendorInfo = 0.0;
			for (int i = 0;i < tableRows;i++)
			{
				DataRow tableRow = table.Rows[i];
				AccountID = SYDAFENString.ToString(tableRow[0]);
				Date = SYDAFENString.ToString(tableRow[1]);
				Sort = SYDAFENString.ToString(tableRow[2]);
				Summary = SYDAFENString.ToString(tableRow[3]);
				ItemId = SYDAFENString.ToString(tableRow[5]);
				DebtorInfo = SYDAFENString.ToString(tableRow[6]);
				LendorInfo =  SYDAFENString.ToString(tableRow[7]);
				String isDelete = SYDAFENString.ToString(tableRow[8]);
				if(isDelete.ToUpper().Equals("F"))
					Sort += "（已作废）";
				// A row stays in the current group only when both its sort (with any suffix) and
				// its date equal the previous row's.
				if(compAccount == Sort && compDate == Date)
				{
					// Only the debtor column is summed; debtor text that is not numeric throws
					// FormatException.
					debtorInfo += Convert.ToDouble(DebtorInfo);
					// Arguments go in by position, so the row's account lands in DateFill, its
					// date in Sort, its sort in Code, and its item in ItemName.
					seedRow = GetNormalXmlStringByStringValue(xmlDom,AccountID,Date,Sort,Summary,ItemId,DebtorInfo,LendorInfo).DocumentElement;
				}
				else
				{
					// On a group break: a subtotal row, then a blank row, then the group sum is
					// added to the total and the sum restarts at this row. For rows
					// (A,10),(A,5),(B,7) the output is A10, A5, subtotal 15, blank, B7, subtotal
					// 7, blank, total 22.
					seedRow = GetNormalXmlStringByStringValue(xmlDom,"","","","",resMgr.GetString("Content.Subtotal"),debtorInfo.ToString(),debtorInfo.ToString()).DocumentElement;
					//小计和合计间没有空行
					seedRow = GetNormalXmlStringByStringValue(xmlDom,"","","","","","","").DocumentElement;
					lendorInfo += debtorInfo;
					debtorInfo= Convert.ToDouble(DebtorInfo);
					seedRow = GetNormalXmlStringByStringValue(xmlDom,AccountID,Date,Sort,Summary,ItemId,DebtorInfo,LendorInfo).DocumentElement;
				}
				compAccount = Sort;
				compDate = Date;
			}
			// The last group is closed here, since the loop only closes a group when the next one
			// starts.
			seedRow = GetNormalXmlStringByStringValue(xmlDom,"","","","",resMgr.GetString("Content.Subtotal"),debtorInfo.ToString(),debtorInfo.ToString()).DocumentElement;
			//小计和合计间没有空行
			seedRow = GetNormalXmlStringByStringValue(xmlDom,"","","","","","","").DocumentElement;
			lendorInfo += debtorInfo;
			seedRow = GetNormalXmlStringByStringValue(xmlDom,"","","","",resMgr.GetString("Content.TotalSum"),lendorInfo.ToString(),lendorInfo.ToString()).DocumentElement;

			// Each call returns the same document, so seedRow is always the root and OuterXml
			// holds the whole schedule.
			return seedRow.OuterXml;
		}

		/// <summary>
		/// Appends one Voucher element with seven attributes, in fixed order, to the root of the
		/// shared document and returns that document. Values are set as text, so markup characters
		/// are escaped when serialised.
		/// </summary>
		private XmlDocument GetNormalXmlStringByStringValue(XmlDocument xmlDom,
			string date, 
			string voucherSort, 
			string coucherCode, 
			string voucherSummary, 
			string voucherItemName,
			string voucherDebtor,
			string voucherLendor)
		{
			XmlNode voucherNode = xmlDom.CreateElement("Voucher");		
			XmlAttribute tmpXmlAttribute;		

			tmpXmlAttribute = xmlDom.CreateAttribute("DateFill");
			tmpXmlAttribute.InnerText = date;
			voucherNode.Attributes.Append(tmpXmlAttribute);

			tmpXmlAttribute = xmlDom.CreateAttribute("Sort");
			tmpXmlAttribute.InnerText = voucherSort;
			voucherNode.Attributes.Append(tmpXmlAttribute);

			tmpXmlAttribute = xmlDom.CreateAttribute("Code");
			tmpXmlAttribute.InnerText = coucherCode;
			voucherNode.Attributes.Append(tmpXmlAttribute);

			tmpXmlAttribute = xmlDom.CreateAttribute("Summary");
			tmpXmlAttribute.InnerText = voucherSummary;
			voucherNode.Attributes.Append(tmpXmlAttribute);

			tmpXmlAttribute = xmlDom.CreateAttribute("ItemName");
			tmpXmlAttribute.InnerText = voucherItemName;
			voucherNode.Attributes.Append(tmpXmlAttribute);

			tmpXmlAttribute = xmlDom.CreateAttribute("Debtor");
			tmpXmlAttribute.InnerText = voucherDebtor;
			voucherNode.Attributes.Append(tmpXmlAttribute);

			tmpXmlAttribute = xmlDom.CreateAttribute("Lendor");
			tmpXmlAttribute.InnerText = voucherLendor;
			voucherNode.Attributes.Append(tmpXmlAttribute);
			
			xmlDom.DocumentElement.AppendChild(voucherNode);
			return xmlDom;
		}



		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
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
