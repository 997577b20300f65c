/*
 * Lets the user pick a sample that the current firm can use and export that sample's related data
 * to an XML file on the server. Page_Load reloads the sample list into sData on every request,
 * postbacks included. Both first-load setup and the selection-change handler index into sData, so
 * Page_Load must run before either of them. The export handler fetches four datasets for the
 * chosen sample and firm, nests each one's XML under its own element of a single root, writes the
 * file and reports the outcome in Label3.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Web.common;
using System.Xml;
using SELSARO.SYDAFEN.Common.Data;
namespace U8SYDAFEN_860.Tmp
{
	/// <summary>
	/// ExportTemplate 的摘要说明。
	/// </summary>
	public class ExportTemplate : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList drpSample;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label lblSampleType;
		protected System.Web.UI.WebControls.Button Btn_Export;
		protected System.Web.UI.WebControls.Label Label3;
		/// <summary>
		/// Sample rows usable by the session firm, refreshed on each request so handlers work on
		/// data loaded in that same request.
		/// </summary>
		private SELSARO.SYDAFEN.Common.Data.SampleAttribData sData;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			sData = new SELSARO.SYDAFEN.BusinessFacade.SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR)).GetCanUsedSampleByFirmID(GetSessionStringValue(PageBase.SESSION_FIRMCODE));
			if(!this.Page.IsPostBack)
			{
				myInitialize();
			}

		}
		private void myInitialize()
		{
			drpSample.Items.Clear();
			
			// No DataMember is set, so the list binds to the dataset's first table; the row
			// lookups below assume that table is SampleAttrib, in the same order.
			drpSample.DataSource = sData;
			drpSample.DataTextField="SName";
			drpSample.DataValueField="SampleAttribID";
			drpSample.DataBind();
			// A sampleID in the query string preselects the matching item. The loop runs backwards
			// and assigns on each match, so the lowest index wins: with values 3, 5, 3 and
			// sampleID=3, i=2 sets index 2, then i=0 sets index 0.
			if(Request.QueryString["sampleID"] != null)
			{
				string id = Request.QueryString["sampleID"];
				for(int i = drpSample.Items.Count -1;i>=0;i--)
				{
					if(drpSample.Items[i].Value.Equals(id))
						drpSample.SelectedIndex = i;
				}
			}

			// A DropDownList with items reports index 0 when nothing is selected, so this is -1
			// only for an empty list; the type label then shows the first sample's type.
			if(drpSample.SelectedIndex > -1)
			{
				// The selected item's position doubles as the row index into SampleAttrib; its
				// SType code is mapped to an enum value and then to a display name.
				string strSampleType = sData.Tables["SampleAttrib"].Rows[drpSample.SelectedIndex]["SType"].ToString();
				lblSampleType.Text = SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.FindAttribTypeEnum(strSampleType));
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void Btn_Export_Click(object sender, System.EventArgs e)
		{
			// The selected value is the bound SampleAttribID, which keys the per-sample lookups;
			// consolidation items and elimination relations are fetched by firm code instead.
			string SampleID = this.drpSample.SelectedValue;
			int nSampleID  = SYDAFENString.GetInt(SampleID);
			string firmCode = SYDAFENString.ToString(GetSessionStringValue(PageBase.SESSION_FIRMCODE));
			SELSARO.SYDAFEN.BusinessFacade.SampleEditSystem sEditSys = new SELSARO.SYDAFEN.BusinessFacade.SampleEditSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SELSARO.SYDAFEN.Common.Data.SampleEditData sEditData = sEditSys.GetSampleEditData(nSampleID);
			SELSARO.SYDAFEN.BusinessFacade.SampleAttribSystem sSys = new SELSARO.SYDAFEN.BusinessFacade.SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SELSARO.SYDAFEN.Common.Data.SampleAttribData sAData = sSys.GetSampleAttribByID(nSampleID);
			SELSARO.SYDAFEN.BusinessFacade.DefineDraftSystem dDSys = new SELSARO.SYDAFEN.BusinessFacade.DefineDraftSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SELSARO.SYDAFEN.Common.Data.DefineDraftData dDData = dDSys.GetSampleDefinedDraftDataBySampleID(nSampleID);
			SELSARO.SYDAFEN.BusinessFacade.ConsolidateItemSystem cItSys = new SELSARO.SYDAFEN.BusinessFacade.ConsolidateItemSystem(firmCode,GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SELSARO.SYDAFEN.Common.Data.ConsolidateItemData cItData = cItSys.RetrieveAllConsolidateItemList();
			SELSARO.SYDAFEN.BusinessFacade.EliminationRelateSystem eRSys = new SELSARO.SYDAFEN.BusinessFacade.EliminationRelateSystem(firmCode,GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SELSARO.SYDAFEN.Common.Data.EliminationRelateData eRData = eRSys.RetrieveERListForExport();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml("<root></root>");
			// Each dataset's GetXml output becomes the inner XML of its own wrapper element under
			// root, in the order SampleEditData, DraftDefineData, ConsolidateItem,
			// EliminationRelate. Any exception inside this block, from building the XML or from
			// writing the file, shows the failure text instead.
			try
			{
				XmlNode root = xmlDoc.FirstChild;
                XmlNode aimsNode = xmlDoc.CreateNode(XmlNodeType.Element, "SampleEditData", "");
				aimsNode.InnerXml = sEditData.GetXml();
				root.AppendChild(aimsNode);
				
				aimsNode = xmlDoc.CreateNode(XmlNodeType.Element, "DraftDefineData", "");
				aimsNode.InnerXml = dDData.GetXml();
				root.AppendChild(aimsNode);

				aimsNode = xmlDoc.CreateNode(XmlNodeType.Element, "ConsolidateItem", "");
				aimsNode.InnerXml = cItData.GetXml();
				root.AppendChild(aimsNode);

				aimsNode = xmlDoc.CreateNode(XmlNodeType.Element, "EliminationRelate", "");
				aimsNode.InnerXml = eRData.GetXml();
				root.AppendChild(aimsNode);

				// The file goes to a fixed path on the server's disk, UTF-8 encoded; Close flushes
				// the writer, so the file is complete before success is reported.
				XmlWriter xmlWriter = new XmlTextWriter("d:\\new.xml",System.Text.Encoding.UTF8);
				xmlDoc.WriteTo(xmlWriter);
				xmlWriter.Close();
				this.Label3.Text = "导出成功";
			}
			catch(System.Exception)
			{
				this.Label3.Text = "导出失败，请重新进行相关操作";
			}
		}

		/// <summary>
		/// Relies on this postback's Page_Load having reloaded sData, and on the same item-to-row
		/// order used in myInitialize.
		/// </summary>
		protected void drpSample_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string strSampleType = sData.Tables["SampleAttrib"].Rows[drpSample.SelectedIndex]["SType"].ToString();
			lblSampleType.Text = SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.FindAttribTypeEnum(strSampleType));
		}
	}
}
