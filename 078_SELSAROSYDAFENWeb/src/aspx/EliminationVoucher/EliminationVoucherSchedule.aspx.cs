/*
 * Builds the elimination voucher schedule for the user's current consolidation work. Page_Load
 * reads the user's single work-parameter row and loads the voucher schedule for its sample,
 * instance and parent firm. It stores that schedule as an XML string in a hidden input for client
 * script to render. GetEliminationVoucherXmlStringByData walks the rows in order and groups
 * consecutive rows by voucher code and sort. It calls GetNormalXmlStringByStringValue to append
 * one Voucher element for each detail, subtotal, blank separator and grand total line. The sample,
 * instance, firm name and period are also passed on through SetAssistantData.
 */
namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	using System;
	using System.Data;
	using System.Xml;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.SystemFramework.UserException;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Common.Resources;
	using System.Resources;

	public class EliminationVoucherSchedule : PageBase
	{
		/// <summary>
		/// Supplies the error messages and the subtotal and total captions.
		/// </summary>
		ResourceManager resMgr	 = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;


		protected HtmlForm CellForm;
		protected Label Label3;		
		protected HtmlInputHidden txtVoucherData;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.IsPostBack)
			{				
				ConsolidateWorkParaData dscw = new ConsolidateWorkParaData();
				EliminationVoucherData eliminationData = new EliminationVoucherData();
				

				string accConnstr	= this.GetSessionStringValue(SESSION_ACCCONNSTR);
				string userCode		= this.GetSessionStringValue(SESSION_USERCODE);
				dscw=new ConsolidateWorkParaSystem(accConnstr).GetConsolidateWorkParaByUserCode(userCode);
				
				string firmCode;
				string firmName;
				string sampleID;
				string instanceID;
				string during;

				int rows=dscw.Tables["ConsolidateWorkPara"].Rows.Count;
				// Exactly one work-parameter row is required; zero rows or several rows stop the
				// page with the resource message for missing parameters.
				if (rows!=1)
				{
					CommonException ex = new CommonException();
					ex.ErrorCause = resMgr.GetString("Info.UserEliminationWorkParaIsNull");
					throw ex;
				}
				DataRow dr =dscw.Tables["ConsolidateWorkPara"].Rows[0];
				sampleID=SYDAFENString.ToString(dr["SampleID"]);
				instanceID=SYDAFENString.ToString(dr["InstanceID"]);
				during = SYDAFENString.ToString(dr["DuringInPage"]);
				firmCode=SYDAFENString.ToString(dr["FatherFirmCode"]);
				firmName=SYDAFENString.ToString(dr["FatherFirmName"]);

				// An empty sample ID is rejected before Int32.Parse; a non-numeric sample or
				// instance ID still throws from Parse.
				if(sampleID==""||sampleID.Equals(null))
				{
					CommonException ex = new CommonException();
					ex.ErrorCause = resMgr.GetString("Error.ParaIsNull");
					throw ex;
				}
				eliminationData=new EliminationVoucherSystem(accConnstr).GetVoucherScheduleByInstance(Int32.Parse(sampleID),Int32.Parse(instanceID),firmCode);
				txtVoucherData.Value=GetEliminationVoucherXmlStringByData(eliminationData);
				this.SetAssistantData("EliminationVoucher","SampleID",sampleID);
				this.SetAssistantData("EliminationVoucher","InstanceID",instanceID);
				this.SetAssistantData("EliminationVoucher","FirmName",firmName);
				this.SetAssistantData("EliminationVoucher","During",during);
			}


		}
		
		/// <summary>
		/// Returns an empty string when the schedule has no rows, and otherwise the XML of the root
		/// VoucherData element. Columns are read by position: 0 date, 1 sort, 2 code, 3 summary, 5
		/// item name, 6 debtor, 7 lendor, 8 void flag.
		/// </summary>
		private string GetEliminationVoucherXmlStringByData(EliminationVoucherData data)
		{
			string dateFill;
			string voucherSort;
			string voucherCode;
			string voucherSummary;
			string voucherDebtor;
			string voucherLendor;
			string voucherItemName;
			
			DataTable dt=data.Tables["EliminationVoucherSchedule"];
			int rowsNumber=dt.Rows.Count;
			if (rowsNumber< 1)
			{
				return "";
			}
			XmlDocument xmlDom= new XmlDocument();
			xmlDom.LoadXml("<VoucherData></VoucherData>");
			XmlNode xmlNode = xmlDom.DocumentElement;
			// The group key starts from row 0's code and sort, so a first row that still matches
			// them is written without a subtotal before it.
			string temp = SYDAFENString.ToString(dt.Rows[0][2]);
			string tempSort = SYDAFENString.ToString(dt.Rows[0][1]);
			
			double subLendor=0;
			double totalLendor=0;
			for(int i=0;i<rowsNumber;i++)
			{
				DataRow dr = dt.Rows[i];
				dateFill = SYDAFENString.ToString(dr[0]);
				voucherSort = SYDAFENString.ToString(dr[1]);
				voucherCode =SYDAFENString.ToString(dr[2]); 
				voucherSummary =  SYDAFENString.ToString(dr[3]);
				voucherItemName = SYDAFENString.ToString(dr[5]);
				voucherDebtor = SYDAFENString.ToString(dr[6]);
				voucherLendor= SYDAFENString.ToString(dr[7]);
				String isWaste = SYDAFENString.ToString(dr[8]);

				//判断是否已经被作废
				if(isWaste.ToUpper().Equals("F")) 
				{
					voucherCode += "（已作废）";
				}


				// A row with the same code and sort as the previous row joins the current group
				// and adds its Debtor amount to the running sum; Debtor must parse as a double or
				// Convert throws.
				if(temp==voucherCode && tempSort == voucherSort)
				{
					subLendor += Convert.ToDouble(voucherDebtor);	
					xmlNode = GetNormalXmlStringByStringValue(xmlDom,
						dateFill,voucherSort,voucherCode,voucherSummary,voucherItemName,voucherDebtor,voucherLendor).DocumentElement;
				}
				else
				{
					// A key change first closes the previous group. It writes a subtotal line
					// carrying the group's Debtor sum in both the Debtor and Lendor attributes,
					// then a blank line. The new group then starts from this row's Debtor. For
					// rows A 10, A 5, B 7 the output is A, A, subtotal 15, blank, B, and after the
					// loop subtotal 7, blank, total 22.
					xmlNode = GetNormalXmlStringByStringValue(xmlDom,"","","","",resMgr.GetString("Content.Subtotal"),subLendor.ToString(),subLendor.ToString()).DocumentElement;
					xmlNode = GetNormalXmlStringByStringValue(xmlDom,"","","","","","","").DocumentElement;
					totalLendor +=subLendor;
					subLendor=Convert.ToDouble(voucherDebtor);
					xmlNode = GetNormalXmlStringByStringValue(xmlDom,
						dateFill,voucherSort,voucherCode,voucherSummary,voucherItemName,voucherDebtor,voucherLendor).DocumentElement;
				}
				temp = voucherCode;
				tempSort = voucherSort;

			}
			//汇总
			xmlNode = GetNormalXmlStringByStringValue(xmlDom,"","","","",resMgr.GetString("Content.Subtotal"),subLendor.ToString(),subLendor.ToString()).DocumentElement;
			xmlNode = GetNormalXmlStringByStringValue(xmlDom,"","","","","","","").DocumentElement;
			totalLendor +=subLendor;
			xmlNode = GetNormalXmlStringByStringValue(xmlDom,"","","","",resMgr.GetString("Content.TotalSum"),totalLendor.ToString(),totalLendor.ToString()).DocumentElement;
			
			return xmlNode.OuterXml;

		}

		/// <summary>
		/// Appends one Voucher element to the document root with the attributes DateFill, Sort,
		/// Code, Summary, ItemName, Debtor and Lendor. It returns the same document, so callers
		/// only read its DocumentElement.
		/// </summary>
		private XmlDocument GetNormalXmlStringByStringValue(XmlDocument xmlDom,string date,
			string voucherSort,string coucherCode,string voucherSummary,
			string voucherItemName, string voucherDebtor,string voucherLendor)
		{
			XmlNode xmlNode = xmlDom.CreateElement("Voucher");
			XmlAttribute attrDateFill = xmlDom.CreateAttribute("DateFill");
			attrDateFill.InnerText = date;
			xmlNode.Attributes.Append(attrDateFill);

			XmlAttribute attrSort = xmlDom.CreateAttribute("Sort");
			attrSort.InnerText = voucherSort;
			xmlNode.Attributes.Append(attrSort);
			
			XmlAttribute attrCode = xmlDom.CreateAttribute("Code");
			attrCode.InnerText = coucherCode;
			xmlNode.Attributes.Append(attrCode);

			XmlAttribute attrSummary = xmlDom.CreateAttribute("Summary");
			attrSummary.InnerText = voucherSummary;
			xmlNode.Attributes.Append(attrSummary);

			XmlAttribute attrItemName = xmlDom.CreateAttribute("ItemName");
			attrItemName.InnerText = voucherItemName;
			xmlNode.Attributes.Append(attrItemName);

			XmlAttribute attrDebtor = xmlDom.CreateAttribute("Debtor");
			attrDebtor.InnerText = voucherDebtor;
			xmlNode.Attributes.Append(attrDebtor);

			XmlAttribute attrLendor = xmlDom.CreateAttribute("Lendor");
			attrLendor.InnerText = voucherLendor;
			xmlNode.Attributes.Append(attrLendor);						

			xmlDom.DocumentElement.AppendChild(xmlNode);
			return xmlDom; 
		}	

		#region Web 窗體設計器產生的程式碼
		override protected void OnInit(EventArgs e)
		{
			//
			// 設計工具需要此項調用。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請不要使用程式碼編輯器  
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
