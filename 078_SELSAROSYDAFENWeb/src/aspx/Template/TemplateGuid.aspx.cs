/*
 * Creates a firm's first sample from a template XML file. Page_Load and the execute button both
 * refuse when the firm already has a sample. ApplyTemplateData loads the file and takes its first
 * five child nodes by position. It inserts the sample attribute row, which sets _sampleID and
 * _sampleStamp, writes the edit format with that stamp, and then applies the sample using the
 * stamp the write produced. Next it reads the consolidation, elimination, draft and invest-fetch
 * data and saves them together through TemplateSystem. For types S, Y, M and H it also saves a
 * fetch-formula template with the new sample ID put in. Failed steps throw CommonExceptions with
 * the numbers below, which ApplyTemplateData turns into a false result.
 */
using System;
using System.Data;
using System.IO;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;

using System.Xml;
using System.Data.SqlClient;

namespace SELSARO.SYDAFEN.Web.aspx.Template
{
	/// <summary>
	/// TemplateGuid 的主题说明。
	/// </summary>
	public class TemplateGuid : PageBase
    {
        #region 控件声明

        protected System.Web.UI.WebControls.Button BtnExcute;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label labTitle;
		protected System.Web.UI.WebControls.Label labSampleName;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Label labType;
		protected System.Web.UI.WebControls.DropDownList lstType;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtDescribe;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
		protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;

        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        #endregion

        #region 私有成员

        // 错误号
        private const long InsertSampleEditDataFailedError = 3100;
        /// <summary>
        /// Error numbers passed to CommonException.FindErrorByNumber when a step fails.
        /// </summary>
        private const long ApplySampleFailedError = 3101;
        private const long GetConsolidateItemDataFailedError = 3102;
        private const long GetEliminationRelateDataFailedError = 3103;
        private const long GetDraftDefineDataFailedError = 3104;
        private const long GetXmlFromFileFailedError = 3105;
        private const long SampleIsDeletedError = 1044;

        private string _sampleID;//保存模板导入的样表ID（为了方便设置取数公式的样表ID参数）
        /// <summary>
        /// Holds the latest timestamp of the new sample. The attribute insert sets it, and the
        /// edit-data insert replaces it. These two fields carry results from one private step to
        /// the next within a single request.
        /// </summary>
        private string _sampleStamp;
        #endregion

        #region 页面加载

        /// <summary>
		/// 页面加载事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 判断本机构是否已经定义样表
            string strCnn = this.GetSessionStringValue(SESSION_ACCCONNSTR);
            string strFirmCode = this.GetSessionStringValue(SESSION_FIRMCODE);

            // Runs on every request, postbacks included, and disables the execute button while the
            // firm has any sample.
            if (IsSampleExits(strFirmCode, strCnn))
			{
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Template.StillHaveSample")));
                BtnExcute.Enabled = false;
			}
		}

        #endregion

        #region Web 窗体设计器生成的代码

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            this.FunctionCode = "Template";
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

		#region 公共伺服处理过程

		/// <summary>
		/// 此方法用来调用应用XML数据的底层方法
		/// </summary>
		/// <param name="strCnn">连接串</param>
		/// <param name="strFirmCode">机构代码</param>
		/// <param name="firmName">机构名称</param>
		/// <param name="sampleName">样表名</param>
		/// <param name="sampleType">样表类型</param>
		/// <param name="sampleDescribe">样表描述</param>
		/// <param name="templateDataPath">模板数据文件的路径</param>
		/// <returns>成功与否（true或false）</returns>
		public bool ApplyTemplateData(string strCnn, string strFirmCode, string firmName, string sampleName, string sampleType,string sampleDescribe, string templateDataPath)
		{
			bool bRet;

			//>>>得到模板文件中保存的数据>>>
			XmlDocument xmlTreeMajor = new XmlDocument();
			// With no resolver, the document does not fetch external resources such as DTDs while
			// loading.
			xmlTreeMajor.XmlResolver = null;
			try
			{
				// This exception is thrown before the try block below, so a load failure leaves
				// ApplyTemplateData as an exception rather than a false result.
				xmlTreeMajor.Load(templateDataPath);
			}
			catch (Exception exp)
			{
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(InsertSampleEditDataFailedError);
				throw ce;
			}

			// 先从XML文件中得到各文件节点
			XmlNode sampleEditNode = xmlTreeMajor.DocumentElement.ChildNodes[0];
			XmlNode draftDefineNode = xmlTreeMajor.DocumentElement.ChildNodes[1];
			XmlNode consolidateItemNode = xmlTreeMajor.DocumentElement.ChildNodes[2];
			XmlNode EliminationRelateNode = xmlTreeMajor.DocumentElement.ChildNodes[3];
            XmlNode investFetchNode = xmlTreeMajor.DocumentElement.ChildNodes[4];

			try
			{
				// 插入样表属性
				bRet = InsertTemplateSampleAttribData(strCnn, sampleName, sampleDescribe, sampleType, strFirmCode,firmName);
				
				// 插入样表编辑格式信息
				string sampleID = _sampleID;

				string timeStamp = _sampleStamp;

                // If the attribute insert failed, no later step runs and false is returned.
                if(bRet)
				{
					this.InsertTemplateSampleEditData(strCnn, sampleID, sampleEditNode, timeStamp);
				
					// 最终设置样表格式
					timeStamp = _sampleStamp;
					this.ApplyTemplateSample(strCnn, sampleID, timeStamp);
				
					// 设置汇总定义得到的数据
					ConsolidateItemData conItemData = this.GetConsolidateItemData(consolidateItemNode);

					// 设置调整分录定义得到的数据
					EliminationRelateData eliRelData = this.GetEliminationRelateData(EliminationRelateNode);

					// 设置草稿定义得到的数据
					DefineDraftData defineDraftData = this.GetDraftDefineData(draftDefineNode);

                    // 设置投资关系取数公式数据
                    InvestFetchData investFetchData = this.GetInvestFetchData(sampleID, investFetchNode);

					TemplateSystem ts = new TemplateSystem(strCnn);
                    // All four data sets are saved in one call. A false result ends the method
                    // before any fetch formulas are written.
                    bRet = ts.InsertTemplatePrivateData(int.Parse(sampleID), defineDraftData, investFetchData, conItemData, eliRelData);
                    if (!bRet)
                        return false;

                    #region 导入对方单位提取公式

                    try
                    {
                        string investContent = string.Empty;
                        // 新建取数公式
                        if (sampleType == "S" || sampleType == "Y" || sampleType == "M" || sampleType == "H")
                        {
                            //读取XMl文件
                            string strTemplatePath = Server.MapPath("FetchTemplateXml" + sampleType + ".xml");
                            StreamReader s = File.OpenText(strTemplatePath);
                            string files;
                            // ReadLine drops line breaks, so the file's lines are joined with
                            // nothing between them.
                            while ((files = s.ReadLine()) != null)
                            {
                                investContent += files;
                            }
                            s.Close();//关闭流


                            // 替换样表ID参数
                            if (!investContent.Equals(string.Empty))
                            {
                                // Only this exact text is replaced; for a sample ID of 42 it
                                // becomes "<SampleID>42</SampleID>".
                                investContent = investContent.Replace("<SampleID>0</SampleID>", "<SampleID>" + sampleID + "</SampleID>");
                                FetchTempleteSystem fts = new FetchTempleteSystem(strCnn);
                                // The save returns a string, and success is the text "TRUE"
                                // compared without regard to case.
                                return fts.SaveFetchTemplete(sampleID, investContent).ToUpper() == "TRUE";
                            }
                            // An empty file gives false, even though the sample has already been
                            // created and applied above.
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any error while reading the file or saving the template, such as a
                        // missing file, makes the result false.
                        return false;
                    }
                    #endregion
                }
				return bRet;
			}
			catch(Exception exp)
			{
				// Any CommonException from the steps ends here as false, and its message is not
				// shown.
				return false;
			}

		}
		#endregion

		#region Web 窗体设计器生成的代码

		/// <summary>
		/// BtnExcute_Click   应用模板
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BtnExcute_Click(object sender, System.EventArgs e)
		{
			string strCnn = this.GetSessionStringValue(SESSION_ACCCONNSTR);
			string strFirmCode = this.GetSessionStringValue(SESSION_FIRMCODE);

            string strFirm = this.GetSessionStringValue(SESSION_FIRMNAME);
			string strName = txtSampleName.Text;
			string strDescribe = txtDescribe.Text;
			// The dropdown value is mapped through SampleAttribEnum to the type code that picks
			// both template files.
			string strType = SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.FindAttribTypeEnum(SYDAFENString.Trim(lstType.SelectedItem.Value)));

			string strXmlPath="";
            // S, Y and M use their own data file, so "M" gives TemplateDataM.xml. Every other
            // type, H included, uses TemplateData.xml.
            if (strType == "S" || strType == "Y" || strType == "M") 
                strXmlPath = Server.MapPath("TemplateData"+strType+".xml"); 
            else
                strXmlPath = Server.MapPath("TemplateData.xml");

			// Checked again on click, since a sample may have been created after the page loaded.
			if (IsSampleExits(strFirmCode, strCnn))
			{
				//单位已经设置了一张样表
				Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Template.StillHaveSample")));
			}// 应用模板中的数据
			else
			{

				bool bSuccessful = ApplyTemplateData(strCnn, strFirmCode, strFirm, strName, strType, strDescribe, strXmlPath);

				if(bSuccessful)
				{
					SetPageTip(SYDAFENString.Trim(resMgr.GetString("Template.ApplySucceeded")));
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Template.ApplySucceeded")));
					// Disabled after success so the same page cannot apply the template a second
					// time.
					this.BtnExcute.Enabled = false;
				}
				else
					Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Template.ApplyFailed")));
			}
		}

        /// <summary>
        /// 判断本机构是否已经定义样表
        /// </summary>
        /// <param name="strFirmCode">机构代码</param>
        /// <param name="strCnn">连接串</param>
        /// <returns>存在返回true,不存在返回false</returns>
		public bool IsSampleExits(string strFirmCode, string strCnn)
		{
			SampleAttribSystem ss = new SampleAttribSystem(strCnn);
			int totalRows = 0;
			SampleAttribData data = ss.GetSampleAttribList(strFirmCode, ref totalRows, 0);
			// Only the row count of the SampleAttrib table is used; the total row count returned
			// by reference is ignored.
			if (data.Tables["SampleAttrib"].Rows.Count > 0)
			{
				return true;
			}
			return false;
		}

		#endregion

		#region 私有服务

		/// <summary>
		/// 在数据库中插入样表属性数据
		/// </summary>
		/// <param name="strCnn">连接串</param>
		/// <param name="sampleName">样表名</param>
		/// <param name="sampleType">样表类型</param>
		/// <param name="firmCode">机构代码</param>
        /// <returns>成功与否(true或false)</returns>
		private bool InsertTemplateSampleAttribData(string strCnn, string sampleName, string sampleDescribe, string sampleType, string firmCode,string firmName)
		{
			bool bRet = false;

			// 准备数据
			SampleAttribData data = new SampleAttribData();
			DataTable tableMajor = data.Tables["SampleAttrib"];
			DataRow rowMajor = tableMajor.NewRow();

			// 准备要保存的数据
			rowMajor["FirmCode"] = firmCode;
			rowMajor["SName"] = SYDAFENString.Trim(sampleName);
			rowMajor["SampleAttribID"] = "0";
			rowMajor["SType"] = sampleType;
            rowMajor["CreateFirmName"] = firmName;
			rowMajor["CreateTime"] = SYDAFENDate.Now();
			// A new sample starts with Apply set to "F"; ApplyTemplateData later calls SampleApply
			// on it.
			rowMajor["Apply"] = "F";
			rowMajor["Memo"] = SYDAFENString.Trim(sampleDescribe);
			tableMajor.Rows.Add(rowMajor);

			// 创建该数据
			bRet = new SampleAttribSystem(strCnn).CreateSampleAttrib(data);

			// 刷新AssistantData
			if (bRet)
			{
				// Commits the row state before the row is read back through the table.
				data.AcceptChanges();
				rowMajor = data.Tables["SampleAttrib"].Rows[0];

				// Saved both as assistant data for later requests and in the fields that the next
				// steps of this request use.
				this.SetAssistantData("SampleAttrib", "SampleAttribID", SYDAFENString.ToString(rowMajor["SampleAttribID"]));
				this.SetAssistantData("SampleAttrib", "Stamp", SYDAFENString.ToString(rowMajor["SampleAttribStamp"]));
				_sampleID = SYDAFENString.ToString(rowMajor["SampleAttribID"]);
				_sampleStamp = SYDAFENString.ToString(rowMajor["SampleAttribStamp"]);

				return bRet;
			}
			else
			{
				// Cleared so that a failed insert leaves no ID or stamp for the later steps.
				_sampleID = "";
				_sampleStamp = "";
				return false;
			}
		}

		/// <summary>
		/// 在数据库中插入样表编辑格式信息
		/// </summary>
		/// <param name="strCnn">连接串</param>
		/// <param name="sampleID">样表标识字段</param>
		/// <param name="sampleEditNode">样表编辑格式数据</param>
		private void InsertTemplateSampleEditData(string strCnn, string sampleID, XmlNode sampleEditNode, string stamp)
		{
			// 准备数据
			SampleEditData data = new SampleEditData();

			// The node's inner XML is read as the data set's XML, which fills its tables.
			StringReader sr = new StringReader(sampleEditNode.InnerXml);
			data.ReadXml(sr);
			sr.Close();

			// 设置时间戳及样表标识字段
			data.Tables["CellContent"].Rows[0]["CellContentStamp"] = stamp;
			data.Tables["CellContent"].Rows[0]["SampleAttribID"] = sampleID;

			// Every row of SheetAttrib, SampleAlias and SampleFormula is moved to the new sample's
			// ID.
			DataTable shAtt = data.Tables["SheetAttrib"];
			for (int i = 0; i < shAtt.Rows.Count; i++)
			{
				shAtt.Rows[i]["SampleAttribID"] = sampleID;
			}

			DataTable alias = data.Tables["SampleAlias"];
			for (int i = 0; i < alias.Rows.Count; i++)
			{
				alias.Rows[i]["SampleAttribID"] = sampleID;
			}

			DataTable Formula = data.Tables["SampleFormula"];
			for (int i = 0; i < Formula.Rows.Count; i++)
			{
				Formula.Rows[i]["SampleAttribID"] = sampleID;
			}

			// 创建该数据
			try
			{
				// Any failure here, including a non-numeric ID, is reported as
				// InsertSampleEditDataFailedError.
				new SampleEditSystem(strCnn).UpdateSampleEditData(int.Parse(sampleID), data);
			}
			catch(Exception exp)
			{
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(InsertSampleEditDataFailedError);
				throw ce;
			}

			// 刷新AssistantData
			DataRow row = data.Tables["CellContent"].Rows[0];
			_sampleStamp = SYDAFENString.ToString(row["CellContentStamp"]);
		}
	
		/// <summary>
		/// 应用样表（使样表正式生效）
		/// </summary>
		/// <param name="strCnn">连接串</param>
		/// <param name="sampleID">样表标识ID</param>
		/// <param name="timeStamp">时间戳</param>
		private void ApplyTemplateSample(string strCnn, string sampleID, string timeStamp)
		{
			try
			{
				// int.Parse sits inside the try, so a bad ID is also reported as
				// ApplySampleFailedError.
				new SampleEditSystem(strCnn).SampleApply(int.Parse(sampleID), timeStamp);
			}
			catch(Exception exp)
			{
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(ApplySampleFailedError);
				throw ce;
			}
		}

		/// <summary>
		/// 获得汇总定义的数据
		/// </summary>
		/// <param name="consolidateItemNode">含有汇总定义数据的XML节点</param>
		/// <returns>汇总科目数据</returns>
		private ConsolidateItemData GetConsolidateItemData(XmlNode consolidateItemNode)
		{
			ConsolidateItemData data = new ConsolidateItemData();

			try
			{
				// A null node or malformed XML is caught and reported as
				// GetConsolidateItemDataFailedError.
				StringReader sr = new StringReader(consolidateItemNode.InnerXml);
				data.ReadXml(sr);
				sr.Close();
			}
			catch(Exception exp)
			{
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(GetConsolidateItemDataFailedError);
				throw ce;
			}

			return data;
		}

		/// <summary>
		/// 获得调整科目数据
		/// </summary>
		/// <param name="eliminationRelateNode">含有调整科目数据的XML节点</param>
		/// <returns>调整科目数据</returns>
		private EliminationRelateData GetEliminationRelateData(XmlNode eliminationRelateNode)
		{
			EliminationRelateData data = new EliminationRelateData();

			try
			{
				// Same pattern as the consolidation reader, with its own error number.
				StringReader sr = new StringReader(eliminationRelateNode.InnerXml);
				data.ReadXml(sr);
				sr.Close();
			}
			catch(Exception exp)
			{
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(GetEliminationRelateDataFailedError);
				throw ce;
			}


			return data;
		}

		/// <summary>
		/// 获得抵消分录草稿定义数据
		/// </summary>
		/// <param name="draftDefineNode">抵消分录草稿定义数据</param>
		/// <returns>抵消分录草稿定义数据</returns>
		private DefineDraftData GetDraftDefineData(XmlNode draftDefineNode)
		{
			DefineDraftData ddd = new DefineDraftData();

			try
			{
				// Same pattern; failures are reported as GetDraftDefineDataFailedError.
				StringReader sr = new StringReader(draftDefineNode.InnerXml);
				ddd.ReadXml(sr);
				sr.Close();
			}
			catch(Exception exp)
			{
				CommonException ce = new CommonException();
				ce.FindErrorByNumber(GetDraftDefineDataFailedError);
				throw ce;
			}

			return ddd;
		}

        /// <summary>
        /// 获得投资关系取数公式定义数据
        /// </summary>
        /// <param name="strSampleID"></param>
        /// <param name="investFetchNode"></param>
        /// <returns></returns>
        private InvestFetchData GetInvestFetchData(string strSampleID, XmlNode investFetchNode)
        {
            InvestFetchData ifd = new InvestFetchData();

            try
            {
                StringReader sr = new StringReader(investFetchNode.InnerXml);
                ifd.ReadXml(sr);
                sr.Close();
            }
            catch (Exception exp)
            {
                CommonException ce = new CommonException();
                // A read failure here uses the same error number as the draft-definition reader.
                ce.FindErrorByNumber(GetDraftDefineDataFailedError);
                throw ce;
            }

            // Every row of the first table is pointed at the new sample, so the read XML must
            // produce at least one table with a SampleID column.
            for (int i = 0; i < ifd.Tables[0].Rows.Count; i++)
            {
                ifd.Tables[0].Rows[i]["SampleID"] = strSampleID;
            }

            return ifd;
        }
		#endregion
	}
}
