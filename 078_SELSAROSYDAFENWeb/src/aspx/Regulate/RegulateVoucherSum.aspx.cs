/*
 * Shows the summed elimination voucher amounts for one sample, period and invested firm. On first
 * load, Page_Load reads these from the query string and turns the period into display text. It
 * puts the XML built by GetXmlDataForBrowse into the hidden txtXmlData field and stores the
 * parameters as assistant data. GetXmlDataForBrowse reads the summary rows, adds one element per
 * row through GetXmlStringByStringValue, which appends to a shared document, and finishes with a
 * total line.
 */
using System;
using System.Resources;
using System.Xml;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;


namespace SELSARO.SYDAFEN.Web.aspx.Regulate
{
	/// <summary>
	/// RegulateVoucherSum 的摘要说明。
	/// </summary>
	public class RegulateVoucherSum : PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label3;
		/// <summary>
		/// Carries the summary XML to the browser; an empty value means there were no summary rows.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtXmlData;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label labFirm;
		protected System.Web.UI.WebControls.Label labPeriod;
		protected System.Web.UI.WebControls.Label Label4;

		private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// All work runs on the first request only. A missing sample ID raises CommonException with
		/// the Error.ParaIsNull text.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			
			if (!IsPostBack)
			{
				EliminationVoucherData eliminationVoucherData = new EliminationVoucherData();
				
				string accConnStr = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				string userCode = GetSessionStringValue(PageBase.SESSION_USERCODE);
				string userName = GetSessionStringValue(PageBase.SESSION_USERNAME);

				string sampleID = SYDAFENString.ToString(Request.QueryString["SampeleID"]);
				string during, pageDuring;
				string sampleType = SYDAFENString.ToString(Request.QueryString["SampleType"]);
				during = SYDAFENString.ToString(Request.QueryString["Period"]);
				// The raw period is kept for the data query and the assistant data, while
				// pageDuring is the display form built from it and the sample type.
				pageDuring = SYDAFENDate.GetChinesePeriod(during,sampleType);

				string investFirmCode;
				string investFirmName;

				investFirmCode = SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
				investFirmName = SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);
				// SYDAFENString.ToString is relied on to turn a missing key into an empty string, so
				// the equality test on "" is the check that fires.
				if (sampleID=="" || sampleID.Equals(null))
				{
					CommonException exception = new CommonException();
					exception.ErrorCause = rm.GetString("Error.ParaIsNull");
					throw exception;
				}

				//初始化XML数据（调整发生额明细表）
				txtXmlData.Value = GetXmlDataForBrowse(SYDAFENString.ToInt(sampleID), during, investFirmCode);

				//页面辅助数据（调整发生额明细表）
				SetAssistantData("RegulateVoucher","SampleID",sampleID);
				SetAssistantData("RegulateVoucher","FirmCode",investFirmCode);
				SetAssistantData("RegulateVoucher","FirmName",investFirmName);
				SetAssistantData("RegulateVoucher","During",during);
				SetAssistantData("RegulateVoucher","PageDuring",pageDuring);
			}

		}

		#region 方法实现
		#region 生成DataSet方法

		/// <summary>
		/// 生成DataSet的XML
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="during"></param>
		/// <param name="firmCode"></param>
		/// <returns></returns>
		private string GetXmlDataForBrowse(int sampleID, string during, string firmCode)
		{
			//处理调整发生额明细表的入口方法
			string accConn = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
			// The debtor and lender columns are accumulated separately and each sum is written
			// into its own money column of the total line, for example rows of 100 and 250 give 350.
			double dWorkSum = 0.0;
			double dLenderSum = 0.0;
			//增加对参数的非空检查
			if (accConn==null)
			{
				// A null connection string raises CommonException before any query runs.
				CommonException exception = new CommonException();
				exception.ErrorCause = rm.GetString("Error.ParaIsNull");
				throw exception;
			}

			EliminationVoucherData eliminationVoucherData = new EliminationVoucherData();

			// Reads the summary rows for the sample, period and firm. The EliminationVoucherSum
			// table is then read by column position: code, name, lender amount, debtor amount and
			// direction.
			eliminationVoucherData = new EliminationVoucherSystem(accConn).GetVoucherSumDataForBrowseByFirmCodeAndDuring(sampleID,during,firmCode);

			string strConsolidateItemCode, strConsolidateItemName, strLenderMoney, strDebtorMoney, strDirectionString; 
			DataTable eliminationVoucherSumTable = eliminationVoucherData.Tables["EliminationVoucherSum"];
			int iRows = eliminationVoucherSumTable.Rows.Count;

			// With no rows the method returns an empty string, and no total line is produced.
			if (iRows<1) return "";

			XmlDocument xmlDom = new XmlDocument();
			// The root element is created once, and every row and the total line are appended to
			// it.
			xmlDom.LoadXml("<EliminationVoucherSumData></EliminationVoucherSumData>");
			XmlNode eliminationVoucherSumData = xmlDom.DocumentElement;
			
			for (int i = 0; i < iRows; i++) 
			{
				DataRow eliminationVoucherSumRow;
				eliminationVoucherSumRow = eliminationVoucherSumTable.Rows[i%iRows];

				strConsolidateItemCode = SYDAFENString.ToString(eliminationVoucherSumRow[0]);
				strConsolidateItemName = SYDAFENString.ToString(eliminationVoucherSumRow[1]);
				strLenderMoney = SYDAFENString.ToString(eliminationVoucherSumRow[2]);
				strDebtorMoney = SYDAFENString.ToString(eliminationVoucherSumRow[3]);
				strDirectionString = SYDAFENString.ToString(eliminationVoucherSumRow[4]);
				
				dWorkSum += Convert.ToDouble(strDebtorMoney);
				dLenderSum += Convert.ToDouble(strLenderMoney);
				//添加节点
				eliminationVoucherSumData = GetXmlStringByStringValue(xmlDom, strConsolidateItemCode, strConsolidateItemName, strLenderMoney, strDebtorMoney, strDirectionString)
					.DocumentElement;
			}

			//添加合计行
			eliminationVoucherSumData = GetXmlStringByStringValue(xmlDom, "", rm.GetString("Content.TotalSum"), dLenderSum.ToString(), dWorkSum.ToString(), "")
				.DocumentElement;
			// The total line has an empty code and direction, and the resource text
			// Content.TotalSum as its name. Because every call returns the same document, the root
			// returned here holds all rows in table order followed by the total line.
			return eliminationVoucherSumData.OuterXml;
		}

		/// <summary>
		/// 转换XML字符串
		/// </summary>
		/// <param name="xmlDom"></param>
		/// <param name="itemCode"></param>
		/// <param name="itemName"></param>
		/// <param name="lender"></param>
		/// <param name="debtor"></param>
		/// <param name="directionString"></param>
		/// <returns></returns>
		private XmlDocument GetXmlStringByStringValue(XmlDocument xmlDom, string itemCode, string itemName, string lender, string debtor, string directionString)
		{
			// Appends one EliminationVoucherSum element to the root of xmlDom, with five
			// attributes in the order code, name, lender, debtor and direction, and returns the
			// same document so callers can keep adding to it. Values are set through InnerText, so
			// XmlDocument escapes any markup characters when the XML is written out.
			XmlNode eliminationVoucherSum = xmlDom.CreateElement("EliminationVoucherSum");

			XmlAttribute consolidateItemCodeAtt = xmlDom.CreateAttribute("ConsolidateItemCode");
			consolidateItemCodeAtt.InnerText = itemCode;
			eliminationVoucherSum.Attributes.Append(consolidateItemCodeAtt);

			XmlAttribute consolidateItemNameAtt = xmlDom.CreateAttribute("ConsolidateItemName");
			consolidateItemNameAtt.InnerText = itemName;
			eliminationVoucherSum.Attributes.Append(consolidateItemNameAtt);

			XmlAttribute InvestMoneyAtt = xmlDom.CreateAttribute("LenderMoney");
			InvestMoneyAtt.InnerText = lender;
			eliminationVoucherSum.Attributes.Append(InvestMoneyAtt);

			XmlAttribute HurtMoneyAtt = xmlDom.CreateAttribute("DebtorMoney");
			HurtMoneyAtt.InnerText = debtor;
			eliminationVoucherSum.Attributes.Append(HurtMoneyAtt);

			XmlAttribute DirectionStringAtt = xmlDom.CreateAttribute("Direction");
			DirectionStringAtt.InnerText = directionString;
			eliminationVoucherSum.Attributes.Append(DirectionStringAtt);

			xmlDom.DocumentElement.AppendChild(eliminationVoucherSum);

			return xmlDom;
		}
		#endregion
		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// Sets the function code to RegulateVoucherWorkPara before the base initialization runs.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "RegulateVoucherWorkPara";
			// InitializeComponent only sets the page's control ID to PageBase.
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID="PageBase";
		}
		#endregion
	}
}
