/*
 * Imports a compressed report file from the offline client: the posted text is decompressed,
 * parsed as XML, and filtered down to the ReportData elements whose sample belongs to the
 * session's firm. The kept elements are wrapped in a UFReport root and passed to
 * ReportSystem.DealClientData, and every outcome, success or error, is written to TextBox1.
 * Page_Load runs InitDDL on every request, including postbacks, so btnTrans_Click only runs for a
 * firm that has at least one usable sample.
 */
namespace U8SYDAFEN_860.SYDAFEN.aspx.OffLineClient
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Microsoft.Web.UI.WebControls;
	using System.Xml;

	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Enum;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.SystemFramework.UserException;

	public class Import : PageBase
	{
		protected HtmlForm Form1;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label lblSelectUploadFile;
		protected System.Web.UI.WebControls.TextBox TextBox1;

		protected System.Web.UI.WebControls.Button btnTrans;
		protected System.Web.UI.WebControls.TextBox txtFileData;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			InitDDL();
		}

		#region 对象初始化
		override protected void OnInit(EventArgs e)
		{
			// Assigned before base.OnInit so the value is already in place while the base page
			// initializes.
			this.FunctionCode = "Import";
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region 打开结构文件并解压
		protected void btnTrans_Click(object sender, System.EventArgs e)
		{
			string strFILEDATA = txtFileData.Text;
			BinTransSvr.clsBinTransSvr instBinTransSvr = new BinTransSvr.clsBinTransSvrClass();

            // Input of exactly the text "null" stops here. The 700000-character cap applies to the
            // still-compressed text, before UncompressString runs.
            if (strFILEDATA.Equals("null"))
            {
                TextBox1.Visible = true;
                TextBox1.Text = "处理文件出错，请检查此文件是否长度为0，或未成功注册BinaryTransDll文件！";
                return;

            }
            else if (strFILEDATA.Length > 700000)
            {
                TextBox1.Visible = true;
                TextBox1.Text = "上传文件文件过大，本系统仅支持上传500K以下的压缩包！";
                return;
            }

			// The output size passed is 64 times the input length, so 10,000 input characters
			// allow 640,000 characters of output.
			string myStrFILEDATA = instBinTransSvr.UncompressString(strFILEDATA,strFILEDATA.Length*64);

			string reportData = "";
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities.
			xmlDoc.XmlResolver = null;
			try
			{
				xmlDoc.LoadXml(myStrFILEDATA);
			}
			catch (Exception vTrans)
			{
				TextBox1.Visible = true;
				TextBox1.Text = "文件格式错误，请检查导入的文件是否为离线客户端上传文件（后缀名为hbs）";
				return;
			}

			try
			{
				// A missing SampleID node, a non-numeric SampleID, or a sample with no row throws
				// and lands in the catch below. That aborts the whole import, and nothing gathered
				// so far is sent.
				XmlNodeList xnl = xmlDoc.DocumentElement.GetElementsByTagName("ReportData");
				for(int i = 0; i < xnl.Count; i++)
				{
					 string Sample_ID = xnl[i].SelectSingleNode("SampleID").InnerText;
					 SampleAttribData sampleattribData = new SampleAttribData();
					SampleAttribSystem sampleattribSystem = new SampleAttribSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
					sampleattribData = sampleattribSystem.GetSampleAttribByID(Convert.ToInt32(Sample_ID));
					string strfirmcode = Convert.ToString(sampleattribData.Tables["SampleAttrib"].Rows[0]["FirmCode"]);
					if(strfirmcode.Equals(this.GetSessionStringValue(PageBase.SESSION_FIRMCODE)))
					{
						// Elements for other firms are skipped without any message.
						reportData += xnl[i].OuterXml;
					}
				}
			}
			catch
			{
				TextBox1.Visible = true;
				TextBox1.Text = "文件中的数据内容不正确，请检查导入的文件是否为离线客户端上传文件（后缀名为hbs）！";
				return;
			}
			TextBox1.Visible = true;
			// An empty result means no element matched, which also covers a file with no
			// ReportData elements at all.
			if(reportData.Equals(""))
			{
				TextBox1.Text = "文件中不包含为本公司上报的数据！";
			}
			else
				TextBox1.Text = new ReportSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR)).DealClientData("<?xml version=\"1.0\" encoding=\"GB2312\" ?><UFReport>" + reportData + "</UFReport>");
		}
		#endregion

		#region 初始化各组合框
		/// <summary>
		/// Throws CommonException 1302 when the session firm has no usable sample, which stops the
		/// page before any button handler can run.
		/// </summary>
		private void InitDDL()
		{
			string FirmCode = this.GetSessionStringValue(PageBase.SESSION_FIRMCODE);
			SampleAttribSystem sampleattribSystem = new SampleAttribSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
			SampleAttribData sampleattribData = new SampleAttribData();
			sampleattribData = sampleattribSystem.GetCanUsedSampleByFirmID(FirmCode);
			if (sampleattribData.Tables["SampleAttrib"].Rows.Count == 0)
			{
				throw new CommonException(1302L);
			}
		}
		#endregion
	}
}
