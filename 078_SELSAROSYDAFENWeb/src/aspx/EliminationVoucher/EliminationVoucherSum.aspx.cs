/*
 * On first load, reads the current user's consolidation work parameters from the account database
 * and checks them. It then builds an XML listing of elimination voucher sums for the sample,
 * instance and session firm, and puts it in the hidden txtXmlData field for the browser. The firm
 * name and period go to SetAssistantData. GetXmlDataForBrowse turns each data row into an element
 * through GetXmlStringByStringValue, keeps lender and debtor totals, and appends a total row. Both
 * methods add to one shared XmlDocument, whose root element holds every row element.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using System.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
	/// <summary>
	/// EliminationVoucherSum 的摘要说明。
	/// </summary>
	public class EliminationVoucherSum : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm CellForm;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtXmlData;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label labFirm;
		protected System.Web.UI.WebControls.Label labPeriod;
		protected System.Web.UI.WebControls.Label Label4;

        /// <summary>
        /// Supplies the localized error and label texts, such as the total-row name.
        /// </summary>
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack){
				ConsolidateWorkParaData consolidateWorkParaData = new ConsolidateWorkParaData();
				EliminationVoucherData eliminationVoucherData = new EliminationVoucherData();
				//首先得到数据库连接字符串
				string sConnAcct  = base.GetSessionStringValue(SESSION_ACCCONNSTR);
				//得到用户编码+当前协同工作单位代码
				string strUserCode = base.GetSessionStringValue(SESSION_USERCODE);
				string strFirmCode = base.GetSessionStringValue(SESSION_FIRMCODE);
				string firmName	   = base.GetSessionStringValue(SESSION_FIRMNAME);
				//首先读取用户工作参数
				ConsolidateWorkParaSystem consolidateWorkParaSystem = new ConsolidateWorkParaSystem(sConnAcct);
				// The work parameters are read by user code only, not by firm.
				consolidateWorkParaData = consolidateWorkParaSystem.GetConsolidateWorkParaByUserCode(strUserCode);
				DataTable dataTable = consolidateWorkParaData.Tables["ConsolidateWorkPara"];
				int rowCount = dataTable.Rows.Count;
				// Exactly one parameter row is required; zero rows and more than one row both stop
				// the page with the same error cause.
				if(rowCount != 1){
                    CommonException tempException = new CommonException();
                    tempException.ErrorCause = rm.GetString("Info.UserEliminationWorkParaIsNull");
					throw tempException;
				}

				DataRow dataRow = dataTable.Rows[0];
				// SampleID, InstanceID and DuringInPage are read by column name from the single
				// row; DuringInPage is only displayed, not parsed.
				string sampleID  = SYDAFENString.ToString(dataRow["SampleID"]);
				string instanceID  = SYDAFENString.ToString(dataRow["InstanceID"]);
				string during  = SYDAFENString.ToString(dataRow["DuringInPage"]);

                // Only the sample ID is checked here; InstanceID goes to SYDAFENString.ToInt as
                // read.
                if (sampleID == "" || sampleID.Equals(null))
                {
                    CommonException tempException = new CommonException();
                    tempException.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw tempException;
                }
				//此时以上变量便获得了值，现在进行取值
                this.txtXmlData.Value = GetXmlDataForBrowse(SYDAFENString.ToInt(sampleID), SYDAFENString.ToInt(instanceID), strFirmCode);
				// Firm name and period are passed under the EliminationVoucher group so they can
				// be shown with the XML data.
				SetAssistantData("EliminationVoucher","FirmName",firmName);
				SetAssistantData("EliminationVoucher","During",during);
			}
		}

        /// <summary>
        /// Returns the root element's OuterXml, or an empty string when the query gives no rows.
        /// </summary>
        private string GetXmlDataForBrowse(int sampleID, int instanceID, string firmCode)
        {
            //首先得到数据库连接字符串
            string sConnAcct = base.GetSessionStringValue(SESSION_ACCCONNSTR);
            // sumMoney totals the debtor column (index 3) and lenderSum totals the lender column
            // (index 2); for debtor values 100 and 50, sumMoney ends at 150.
            double sumMoney = 0;
            double lenderSum = 0;
            // Only a null connection string is rejected; an empty one passes on to the data layer.
            if (null == sConnAcct)
            {
                CommonException tempException = new CommonException();
                tempException.ErrorCause = rm.GetString("Error.ParaIsNull");
                throw tempException;
            }

            EliminationVoucherData eliminationVoucherData = new EliminationVoucherData();
            EliminationVoucherSystem voucherSystem = new EliminationVoucherSystem(sConnAcct);
            eliminationVoucherData = voucherSystem.GetVoucherSumDataForBrowseByInstance(sampleID, instanceID, firmCode);
            string itemCode, itemName, lender, debtor, directionString;
            
            DataTable dt = eliminationVoucherData.Tables["EliminationVoucherSum"];
            int i = dt.Rows.Count;
            // With no rows, no document and no total row are built, so the hidden field is left
            // empty.
            if (i < 1) return "";
            XmlDocument xmldom = new XmlDocument();
            xmldom.LoadXml("<EliminationVoucherSumData></EliminationVoucherSumData>");

            XmlNode root = xmldom.DocumentElement;
            // Columns are read by position, so the query must return code, name, lender, debtor
            // and direction in that order.
            for (int j = 0; j < i; j++)
            {
                DataRow dr_ = dt.Rows[j];
                itemCode = SYDAFENString.ToString(dr_[0]);
                itemName = SYDAFENString.ToString(dr_[1]);
                lender = SYDAFENString.ToString(dr_[2]);
                debtor = SYDAFENString.ToString(dr_[3]);
                directionString = SYDAFENString.ToString(dr_[4]);
                sumMoney += Convert.ToDouble(debtor);
                lenderSum += Convert.ToDouble(lender);
                // The returned document is the same one each time, so root keeps pointing at the
                // same element while rows pile up under it.
                root = this.GetXmlStringByStringValue(xmldom, itemCode, itemName, lender, debtor, directionString).DocumentElement;
            }
            #region 将合计行加入Xml
            // The total row holds the lender sum and the debtor sum in their own money columns,
            // with an empty code and direction.
            root = this.GetXmlStringByStringValue(xmldom, "", rm.GetString("Content.TotalSum"), lenderSum.ToString(), sumMoney.ToString(), "").DocumentElement;
            #endregion
            // OuterXml of the root element gives the markup without an XML declaration.
            return root.OuterXml;
        }

        /// <summary>
        /// Adds one EliminationVoucherSum element to the document's root and returns the same
        /// document, so callers keep working on one tree.
        /// </summary>
        private XmlDocument GetXmlStringByStringValue(XmlDocument xmlDom, string itemCode, string itemName, string lender, string debtor, string directionString)
        {	//执行结果类的方法，把页面XML得到
            // The five attributes are written in a fixed order, and each value is stored as text
            // exactly as given.
            XmlNode attributeNode = xmlDom.CreateElement("EliminationVoucherSum");
            XmlAttribute cItemCodeAtt = xmlDom.CreateAttribute("ConsolidateItemCode");
            cItemCodeAtt.InnerText = itemCode;
            attributeNode.Attributes.Append(cItemCodeAtt);

            XmlAttribute cItemNameAtt = xmlDom.CreateAttribute("ConsolidateItemName");
            cItemNameAtt.InnerText = itemName;
            attributeNode.Attributes.Append(cItemNameAtt);

            XmlAttribute lenderAtt = xmlDom.CreateAttribute("LenderMoney");
            lenderAtt.InnerText = lender;
            attributeNode.Attributes.Append(lenderAtt);

            XmlAttribute debtorAtt = xmlDom.CreateAttribute("DebtorMoney");
            debtorAtt.InnerText = debtor;
            attributeNode.Attributes.Append(debtorAtt);

            XmlAttribute directionAtt = xmlDom.CreateAttribute("Direction");
            directionAtt.InnerText = directionString;
            attributeNode.Attributes.Append(directionAtt);
            
            xmlDom.DocumentElement.AppendChild(attributeNode);
            return xmlDom;
        }

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// FunctionCode is assigned before base.OnInit runs.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "EliminationVoucherWorkPara";
			InitializeComponent();
            base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion
	}
}
