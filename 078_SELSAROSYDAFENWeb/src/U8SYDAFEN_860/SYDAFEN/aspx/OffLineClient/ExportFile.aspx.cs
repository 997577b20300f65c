/*
 * Exports a chosen report sample as a compressed .hbc file for an offline client and then sends
 * the browser to that file. On first load the page fills the sample list, the firm list for that
 * sample and the sample type. Changing the sample refreshes the type and the firms, and the data
 * checkbox turns the firm and period inputs on or off. On export, Button1_Click gathers the
 * sample's cell layout as Excel XML, its aliases, the optional report data and, for consolidated
 * samples, extra sheets. It wraps them in one UFReport document, compresses and Base64-encodes it,
 * writes it to disk and redirects to it. GetPeriodStyle reads the sample type that the load and
 * change handlers leave in txtSampleType.
 */
namespace U8SYDAFEN_860.SYDAFEN.aspx.OffLineClient
{
    using System;
    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.SystemFramework.UserException;
    using SELSARO.SYDAFEN.Web.common;
    using SELSARO.SYDAFEN.Web.modules.component;
    using SELSARO.SYDAFEN.Web.modules.control;

    /// <summary>
    /// Page class whose control fields are wired by name to the markup controls; periodCtrl
    /// supplies both the period text and the year check used by the export.
    /// </summary>
    public class ExportFile : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Button Button1;
        protected OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.CheckBox includeData;
        protected System.Web.UI.WebControls.DropDownList DDLDataFirm;
        protected System.Web.UI.WebControls.DropDownList DDLSample;
        protected System.Web.UI.WebControls.Label lblIsReportData;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label lblSampleT;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.Label lblSelectFirm;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.TextBox Textbox1;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        private System.Resources.ResourceManager resMgr = SELSARO.SYDAFEN.Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected PeriodCtrl periodCtrl;

        /// <summary>
        /// Runs the whole export in one pass. Every early exit writes a message box script to the
        /// response and returns before any file is written, while a cell conversion failure is
        /// rethrown as an exception instead.
        /// </summary>
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            // The year is checked first, so nothing is read from the database for an invalid
            // period.
            if (!this.periodCtrl.IsRightYear())
            {
                base.Response.Write(CommonFunction.WinMsgBox("请输入正确的年份！"));
            }
            else
            {
                string sampleId;
                string sampleName;
                string period;
                string firmCode;
                string fileName;
                string reportData;
                string excelXml;
                string relationData;
                string additionalRefXml;
                string reportXml;
                System.Text.StringBuilder aliasBuilder;
                string applicationPath;
                string physicalPath;
                ReportSystem reportSystem;
                BinTransSvr.clsBinTransSvr transSvr;
                SampleEditSystem sampleEditSystem;
                SampleEditData sampleEditData;
                int aliasIndex;
                string[] parts;
                byte[] cellContent;
                CELL50LibU.CellClass cell;
                System.Xml.XmlDocument document;
                ReportSystem consReportSystem;
                ReportFirmListData firmListData;
                ConsolidateItemData consolidateItemData;
                AdditionalSheet sheet;
                int length;
                byte[] compressed;
                string encoded;

                sampleId = DDLSample.SelectedValue;
                sampleName = DDLSample.SelectedItem.Text;
                period = "";
                firmCode = "";
                fileName = "";
                reportData = "";
                excelXml = "";
                relationData = "";
                additionalRefXml = "";
                aliasBuilder = new System.Text.StringBuilder();
                reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                transSvr = new BinTransSvr.clsBinTransSvrClass();

                // Firm and period are taken from the inputs only when data is included; otherwise
                // they stay empty and the file name leaves them out. For sample 12, firm 001 and a
                // period string P, the name is the short date with slashes turned into dashes,
                // followed by -12-001-P.hbc.
                if (this.includeData.Checked)
                {
                    period = periodCtrl.ReturnPeriod;
                    firmCode = DDLDataFirm.SelectedValue;
                    parts = new string[] { System.DateTime.Now.ToShortDateString().Replace('/', '-'), "-", sampleId, "-", firmCode, "-", period, ".hbc" };
                    fileName = string.Concat(parts);
                    reportData = reportSystem.GetReportDataForClient(sampleId, firmCode, period).Trim();
                    // An empty result leaves reportData empty, so the final document then has no
                    // ReportData element at all.
                    if (!reportData.Equals(""))
                        reportData = "<ReportData>" + reportData + "</ReportData>";
                }
                else
                {
                    fileName = System.DateTime.Now.ToShortDateString().Replace('/', '-') + "-" + sampleId + ".hbc";
                }
                // The name is later used both as a file path and in the redirect URL, so any
                // character that is invalid in a file name, for example one coming from the firm
                // code or the period, stops the export here.
                if (fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
                {
                    base.Response.Write(CommonFunction.WinMsgBox("导出文件名无效，请检查所选样表、公司和期间！"));
                    return;
                }
                sampleEditSystem = new SampleEditSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                // The selected value must be numeric, since Convert.ToInt32 throws on any other
                // text.
                sampleEditData = sampleEditSystem.GetSampleEditData(System.Convert.ToInt32(sampleId));
                // Builds one SampleAlias element per alias row, holding its name and cell
                // coordinate; the result is placed after the sheet XML inside CellData.
                for (aliasIndex = 0; aliasIndex < sampleEditData.Tables["SampleAlias"].Rows.Count; aliasIndex++)
                {
                    // Alias names and coordinates are escaped so XML special characters in them
                    // cannot alter the output markup.
                    aliasBuilder.Append("<SampleAlias>\n    <SName>" + System.Security.SecurityElement.Escape(System.Convert.ToString(sampleEditData.Tables["SampleAlias"].Rows[aliasIndex]["SName"])) + "</SName>\n    <CellCoor>" + System.Security.SecurityElement.Escape(System.Convert.ToString(sampleEditData.Tables["SampleAlias"].Rows[aliasIndex]["CellCoor"])) + "</CellCoor>\n</SampleAlias>\n");
                }
                // Takes the stored cell layout from the first CellContent row, so that table must
                // have at least one row with a byte array in Content.
                cellContent = (byte[])sampleEditData.Tables["CellContent"].Rows[0]["Content"];
                // The layout bytes are loaded into the cell component and saved as Excel XML. Any
                // failure is rethrown with a message about the cell file having been changed,
                // followed by the original message.
                try
                {
                    cell = new CELL50LibU.CellClass();
                    cell.ReadFromBuffer(cellContent);
                    excelXml = cell.SaveToExcelXML();
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception("Cell文件转换失败，请检查是否Cell文件有更改！" + ex.Message);
                }
                document = new System.Xml.XmlDocument();
                // With no resolver set, LoadXml does not fetch any external DTD or entity
                // referenced by the converted XML.
                document.XmlResolver = null;
                document.LoadXml(excelXml);
                consReportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                // Consolidated samples need extra sheets. Both lookups below must return rows;
                // otherwise the user is told which setup step is missing and nothing is exported.
                if (consReportSystem.IsCons(sampleId))
                {
                    firmListData = new ReportFirmListData();
                    consolidateItemData = new ConsolidateItemData();
                    firmListData = consReportSystem.GetAllReportFirmList(sampleId);
                    if (firmListData.Tables["ReportFirmList"].Rows.Count == 0)
                    {
                        base.Response.Write(CommonFunction.WinMsgBox("本样表没有已下发的公司，请先下发公司后再执行此操作"));
                        return;
                    }
                    consolidateItemData = consReportSystem.RetrieveConsolidateItemList(sampleId, "", 0);
                    if (consolidateItemData.Tables["ConsolidateItem"].Rows.Count == 0)
                    {
                        base.Response.Write(CommonFunction.WinMsgBox("本公司没有已应用的往来类科目，请先应用往来类科目后再执行此操作"));
                        return;
                    }

                    try
                    {
                        // AddAdditionalSheets returns the document that replaces the converted
                        // sheet XML, and GetAdditionalRefXml supplies the matching reference block
                        // that goes after the aliases; the same three sheet keys are passed to
                        // both. Any failure here ends the export with a message rather than an
                        // exception.
                        sheet = new AdditionalSheet(document, firmListData, consolidateItemData);
                        document = sheet.AddAdditionalSheets("invest", "sell", "trade");
                        additionalRefXml = sheet.GetAdditionalRefXml("invest", "sell", "trade");
                    }

                    catch (System.Exception)
                    {
                        base.Response.Write(CommonFunction.WinMsgBox("由于系统问题，此格式的样表无法导出到UFO中进行处理！"));
                        return;
                    }
                }
                // Relation data is fetched with an empty argument and inserted unchanged as the
                // content of RelationData.
                relationData = reportSystem.GetRelationData("");

                // Assembles the document in this order: RelationData, then SampleTable and
                // CellData carrying the sample ID and escaped name, the period styles, the sheet
                // XML, the aliases, the additional references, and after CellData the optional
                // ReportData. The XML declaration is removed because it is allowed only at the
                // very start of a document, and the Excel processing instruction is removed with
                // it. A null period style adds nothing, since string.Concat treats null as empty.
                parts = new string[] { "<UFReport><RelationData>", relationData, "</RelationData><SampleTable SampleID=\"", sampleId, "\" SampleName=\"", System.Security.SecurityElement.Escape(sampleName), "\"><CellData SampleID=\"", sampleId, "\" SampleName=\"", System.Security.SecurityElement.Escape(sampleName), "\">", this.GetPeriodStyle(), document.OuterXml.Replace("<?xml version=\"1.0\"?>", "").Replace("<?mso-application progid=\"Excel.Sheet\"?>", ""), aliasBuilder.ToString(), "\n", additionalRefXml, "\n</CellData>", reportData, "</SampleTable></UFReport>" };
                reportXml = string.Concat(parts);

                applicationPath = base.Request.ApplicationPath;
                physicalPath = base.Request.PhysicalApplicationPath;

                // The XML text is passed to the compressor together with its length, by reference;
                // the byte result is Base64-encoded before it is handed to DownloadBinaryFile.
                length = reportXml.Length;
                compressed = (byte[])transSvr.CompressString(reportXml, ref length);
                encoded = System.Convert.ToBase64String(compressed);

                // The compressed file is written under the application's SYDAFENClient folder, and
                // the browser is then redirected to that same name to download it.
                transSvr.DownloadBinaryFile(physicalPath + "/SYDAFEN/SYDAFENClient/" + fileName, encoded);

                // The redirect URL is built from the request host and the application path, using
                // the same folder and file name as the written file.
                base.Response.Redirect("Http://" + base.Request.Url.Host + applicationPath + "/SYDAFEN/SYDAFENClient/" + fileName);
            }
        }

        /// <summary>
        /// Returns the Period block for the sample type held in txtSampleType: Y gives one style, H
        /// two, S four and M twelve, one per period start. For example, H gives ####-01-01 and
        /// ####-07-01. Any other code returns null.
        /// </summary>
        private string GetPeriodStyle()
        {
            string sampleType;

            sampleType = txtSampleType.Text;
            if (sampleType.Equals("Y"))
            {
                return "<Period>\n<style>####-01-01</style>\n</Period>\n";
            }
            else if (sampleType.Equals("H"))
            {
                return "<Period>\n<style>####-01-01</style>\n<style>####-07-01</style>\n</Period>\n";
            }
            else if (sampleType.Equals("S"))
            {
                return "<Period>\n<style>####-01-01</style>\n<style>####-04-01</style>\n<style>####-07-01</style>\n<style>####-10-01</style>\n</Period>\n";
            }
            else if (sampleType.Equals("M"))
            {
                return "<Period>\n<style>####-01-01</style>\n<style>####-02-01</style>\n<style>####-03-01</style>\n<style>####-04-01</style>\n<style>####-05-01</style>\n<style>####-06-01</style>\n<style>####-07-01</style>\n<style>####-08-01</style>\n<style>####-09-01</style>\n<style>####-10-01</style>\n<style>####-11-01</style>\n<style>####-12-01</style>\n</Period>\n";
            }
            return null;
        }

        /// <summary>
        /// Fills DDLSample with the samples the session firm may use, leaving out those whose SType
        /// is D. It then fills the firm list for the selected sample and returns that sample's ID.
        /// An empty list leaves SelectedValue empty and raises CommonException, so InitPage never
        /// receives an empty ID from here.
        /// </summary>
        private string InitDDL()
        {
            string firmCode;
            SampleAttribSystem sampleAttribSystem;
            SampleAttribData sampleAttribData;
            int rowIndex;

            firmCode = GetSessionStringValue(SESSION_FIRMCODE);
            sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            sampleAttribData = new SampleAttribData();
            sampleAttribData = sampleAttribSystem.GetCanUsedSampleByFirmID(firmCode);
            for (rowIndex = 0; rowIndex < sampleAttribData.Tables["SampleAttrib"].Rows.Count; rowIndex++)
            {
                if (System.Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[rowIndex]["SType"]).Equals("D"))
                {
                    sampleAttribData.Tables["SampleAttrib"].Rows[rowIndex].Delete();
                }
            }

            // AcceptChanges commits the rows marked as deleted above, so they are gone before the
            // list is bound.
            sampleAttribData.AcceptChanges();
            DDLSample.DataSource = sampleAttribData;
            DDLSample.DataTextField = "SName";
            DDLSample.DataValueField = "SampleAttribID";
            DDLSample.DataBind();

            //下拉菜单绑定
            string sampleId = DDLSample.SelectedValue;
            if (sampleId.Equals(""))
            {
                throw new CommonException(0x536L);
            }
            this.InitDDLFirmList();
            return sampleId;


        }

        /// <summary>
        /// Binds DDLDataFirm to the report firms of the sample currently selected in DDLSample, so
        /// DDLSample must be bound first. It is called again whenever the sample changes.
        /// </summary>
        private void InitDDLFirmList()
        {
            ReportFirmListData firmListData;
            ReportSystem reportSystem;
            firmListData = new ReportFirmListData();
            reportSystem = new ReportSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            firmListData = reportSystem.GetAllReportFirmList(this.DDLSample.SelectedValue);

            DDLDataFirm.DataSource = firmListData;
            DDLDataFirm.DataTextField = "ReportFirmName";

            DDLDataFirm.DataValueField = "ReportFirmCode";
            DDLDataFirm.DataBind();
        }
        /// <summary>
        /// Sets up the page on first load. After InitDDL chooses the sample, its SType is given to
        /// periodCtrl and stored in txtSampleType for GetPeriodStyle, and the type name is shown.
        /// The period control starts disabled, the same state includeData_CheckedChanged sets when
        /// data is not included.
        /// </summary>
        private void InitPage(string period)
        {
            SampleAttribData sampleAttribData;
            SampleAttribSystem sampleAttribSystem;
            string sampleId = this.InitDDL();
            if (sampleId.Equals(""))
            {
                throw new CommonException(0x536L);
            }
            sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            sampleAttribData = new SampleAttribData();
            sampleAttribData = sampleAttribSystem.GetSampleAttribByID(System.Convert.ToInt32(sampleId));
            // The attribute lookup must return at least one row, because Rows[0] is read directly.
            string sampleType = System.Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
            this.periodCtrl.SampleType = sampleType;
            this.txtSampleType.Text = sampleType;
            this.lblSampleType.Text = this.periodCtrl.SampleTypeName;
            this.periodCtrl.Enabled = false;
        }

        /// <summary>
        /// Keeps the sample type, the period control and the firm list in step with the newly
        /// chosen sample. Refresh is called only after SampleType has been set.
        /// </summary>
        protected void DDLSample_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.MessageLabel.Text = "";
            string period = this.periodCtrl.ReturnPeriod;
            SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            SampleAttribData sampleAttribData = new SampleAttribData();
            sampleAttribData = sampleAttribSystem.GetSampleAttribByID(System.Convert.ToInt32(this.DDLSample.SelectedValue));
            string sampleType = System.Convert.ToString(sampleAttribData.Tables["SampleAttrib"].Rows[0]["SType"]);
            this.periodCtrl.SampleType = sampleType;
            this.periodCtrl.Refresh();
            this.txtSampleType.Text = sampleType;
            this.lblSampleType.Text = this.periodCtrl.SampleTypeName;
            this.InitDDLFirmList();
        }

        /// <summary>
        /// The firm and period inputs are enabled only while data is included, matching the branch
        /// in Button1_Click that reads them.
        /// </summary>
        protected void includeData_CheckedChanged(object sender, EventArgs e)
        {
            this.MessageLabel.Text = "";
            if (this.includeData.Checked)
            {
                this.DDLDataFirm.Enabled = true;
                this.periodCtrl.Enabled = true;
            }
            else
            {
                this.DDLDataFirm.Enabled = false;
                this.periodCtrl.Enabled = false;
            }
        }

        /// <summary>
        /// FunctionCode is assigned before base.OnInit, so it is already set when the base
        /// initialization runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            FunctionCode = "ExportFile";
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Initial setup runs only on the first request; postbacks rely on the lists and labels
        /// kept from that load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            FunctionCode = "ExportFile";
            if (!base.IsPostBack)
            {
                this.InitPage(null);
            }
        }
    }
}
