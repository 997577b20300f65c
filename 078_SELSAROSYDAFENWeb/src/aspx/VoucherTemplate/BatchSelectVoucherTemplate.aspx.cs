/*
 * Shows the voucher templates usable for a sample in a checkbox table and, on import, copies the
 * chosen templates and their item lines into new elimination vouchers for a consolidation
 * instance. Page_Load binds the list on first display and saves the query-string keys with
 * SetAssistantData, so btnImport_Click can read SampleID and InstanceID back on postback. The
 * import builds an EliminationVoucherData set in memory, with one voucher row per selected
 * template and one item row per template item. It then hands the whole set to
 * BatchImportVoucherTemplateAsManualData in a single call.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.modules.control;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;

namespace SELSARO.SYDAFEN.Web.aspx.VoucherTemplate
{
    /// <summary>
    /// BatchSelectVoucherTemplate
    /// </summary>
    public class BatchSelectVoucherTemplate : PageBase
    {
        protected TableCtlNoNavi VoucherTemplateList;
        protected HtmlForm CellForm;
        protected Button btnImport;
        protected Label lblMessage;
        protected Label Label1;
        /// <summary>
        /// Receives the count of usable templates on first display, as a string.
        /// </summary>
        protected HtmlInputHidden txtVoucherList;
        /// <summary>
        /// Read on import as the list of selected VoucherID values. This page's code never writes
        /// it, so its value comes from the posted form.
        /// </summary>
        protected HtmlInputHidden txtVoucherIDs;

        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Assigned in Page_Load only on first display. btnImport_Click reassigns it because on
        /// postback Page_Load leaves it empty.
        /// </summary>
        private string strCnn = "";

        /// <summary>
        /// 窗体载入
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
                // Each query value goes through SYDAFENString.ToInt, and sampleID is turned back
                // into a string for the template lookup.
                int sampleID = SYDAFENString.ToInt(Request.QueryString["SampleID"]);
                int  sortID = SYDAFENString.ToInt(Request.QueryString["SortID"]);
                int firmSortID = SYDAFENString.ToInt(Request.QueryString["FirmSortID"]);
                int parentInstanceID = SYDAFENString.ToInt(Request.QueryString["ID"]);
                VoucherTemplateSystem voucherTemplateSys = new VoucherTemplateSystem(strCnn);
                string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
                //使用SampleID取得关联的项目分录模板数据
                VoucherTemplateData voucherTemplateData = voucherTemplateSys.GetAllCanUsedVoucherTemplate(sampleID.ToString());
                //获取项目分录可用数
                this.txtVoucherList.Value = SYDAFENString.ToString(voucherTemplateData.Tables[0].Rows.Count);
                // The count stored above is taken from the first table of the set, while the
                // binding selects the VoucherTemplate table by name.
                this.VoucherTemplateList.DataSource = voucherTemplateData;
                this.VoucherTemplateList.DataMember = "VoucherTemplate";
                this.VoucherTemplateList.DataBind();

                // These four values are kept for the postback through SetAssistantData under the
                // VoucherTemplate key. Only SampleID and InstanceID are read back on this page,
                // and InstanceID holds the value of the ID query parameter.
                SetAssistantData("VoucherTemplate", "SampleID", SYDAFENString.ToString(sampleID));
                SetAssistantData("VoucherTemplate", "SortID", SYDAFENString.ToString(sortID));
                SetAssistantData("VoucherTemplate", "FirmSortID", SYDAFENString.ToString(firmSortID));
                SetAssistantData("VoucherTemplate", "InstanceID", SYDAFENString.ToString(parentInstanceID));
            }
        }

        /// <summary>
        /// 获取项目分录模板
        /// </summary>
        private string GetVoucherTemplateXmlData(VoucherTemplateData data)
        {
            string id;        //凭证ID
            string name;      //凭证名称
            string code;      //凭证编码
            string dateFill;  //录入日期
            // Converts the VoucherTemplate table to XML: one VoucherTemplate element per row under
            // the root, with ID, Code, Name and DateFill attributes taken from VoucherID,
            // VoucherCode, VoucherName and DateFill. Two rows give a root with two child elements;
            // an empty table gives just the empty root element.
            DataTable ConsolidateInfo = data.Tables["VoucherTemplate"];
            
            string strXml = "<root></root>";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);

            int rows = ConsolidateInfo.Rows.Count;
            for (int i = 0; i < rows; i++)
            {
                DataRow row = ConsolidateInfo.Rows[i];
                id = SYDAFENString.ToString(row["VoucherID"]);
                code = SYDAFENString.ToString(row["VoucherCode"]);
                name = SYDAFENString.ToString(row["VoucherName"]);
                // Each value passes through SYDAFENString.ToString before being set as an
                // attribute; XmlDocument escapes attribute text when writing it.
                dateFill = SYDAFENString.ToString(row["DateFill"]);

                XmlNode node = doc.CreateElement("VoucherTemplate");
                XmlAttribute id_attr = doc.CreateAttribute("ID");
                id_attr.Value = id;
                node.Attributes.Append(id_attr);
                XmlAttribute code_attr = doc.CreateAttribute("Code");
                code_attr.Value = code;
                node.Attributes.Append(code_attr);
                XmlAttribute name_attr = doc.CreateAttribute("Name");
                name_attr.Value = name;
                node.Attributes.Append(name_attr);
                XmlAttribute dateFill_attr = doc.CreateAttribute("DateFill");
                dateFill_attr.Value = dateFill;
                node.Attributes.Append(dateFill_attr);

                doc.DocumentElement.AppendChild(node);
            }
            // InnerXml returns the markup without an XML declaration, since none was loaded.
            return doc.InnerXml;
        }

        /// <summary>
        /// 初始化数据表
        /// </summary>
        private void InitializeTable()
        {
            // The hidden VoucherID column keeps each template's key in the row, and the checkbox
            // column below is keyed on the same field.
            TemplateColumn Column = VoucherTemplateList.AddDataColumn("");
            Column.Visible = false;
            ((DataColumnTemplate)Column.ItemTemplate).BindColumnCaption = "VoucherID";

            Column = VoucherTemplateList.AddCheckBoxColumn();
            Column.ItemStyle.HorizontalAlign = HorizontalAlign.Center;
            ((CheckBoxColumnTemplate)Column.ItemTemplate).IdentityColumnCaption = "VoucherID";

            // Header text for the three visible columns comes from the resource manager.
            Column = VoucherTemplateList.AddDataColumn(resMgr.GetString("Content.VoucherTemplateCode"));
            ((DataColumnTemplate)Column.ItemTemplate).BindColumnCaption = "VoucherCode";
            Column = VoucherTemplateList.AddDataColumn(resMgr.GetString("Content.VoucherTemplateName"));
            ((DataColumnTemplate)Column.ItemTemplate).BindColumnCaption = "VoucherName";
            Column = VoucherTemplateList.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));
            ((DataColumnTemplate)Column.ItemTemplate).BindColumnCaption = "DateFill";
            VoucherTemplateList.IdentityColumnCaption = "VoucherID";
        }

        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.Init"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            //get function code for authentication
            FunctionCode = "BatchSelecctedVoucherTemplate";
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            InitializeComponent();
            // Columns are added on every request from OnInit, before base.OnInit, so they exist on
            // postback as well as on first display.
            InitializeTable();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计窗口支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ID = "PageBase";
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e"><see cref="T:EventArgs"/></param>
        protected void btnImport_Click(object sender, EventArgs e)
        {
            // Firm and user details come from session. SampleID and InstanceID come from the
            // values Page_Load stored on first display.
            string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
            string userName = GetSessionStringValue(SESSION_USERNAME);
            string firmName = GetSessionStringValue(SESSION_FIRMNAME);
            int sampleID = SYDAFENString.ToInt(GetAssistantData("VoucherTemplate", "SampleID"));
            int instanceID = SYDAFENString.ToInt(GetAssistantData("VoucherTemplate", "InstanceID"));
            this.strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);
            string voucherID;
            string summary;
            string consolidateCode;
            string consolidateName;
            string lenderMoney;
            string debtorMoney;

            String vIDs = SYDAFENString.ToString(txtVoucherIDs.Value);

            VoucherTemplateSystem voucherTemplateSys = new VoucherTemplateSystem(strCnn);
            // The result is read as two tables: VoucherTemplate, with one row per selected
            // template, and VoucherItemTemplate, with their item lines. Both are accessed by name
            // below.
            VoucherTemplateData voucherTemplateData = voucherTemplateSys.GetVoucherTemplateByVoucherIDList(vIDs, sampleID.ToString());
            DataTable voucherTemplateTable = voucherTemplateData.Tables["VoucherTemplate"];
            DataTable voucherItemTemplateTable = voucherTemplateData.Tables["VoucherItemTemplate"];
            
            // The voucher set is only built in memory here; nothing is saved until the batch
            // import call.
            EliminationVoucherData voucherData = new EliminationVoucherData();
            DataTable voucherTable = voucherData.Tables["EliminationVoucher"];
            DataTable voucherItemTable = voucherData.Tables["EliminationVoucherItem"];
            for (int i = 0; i < voucherTemplateTable.Rows.Count; i++)
            {
                // Voucher IDs follow the sequence 1, 2, 3 in template order and only tie item rows
                // to their voucher inside this data set. For example, the third template gets "3"
                // and all of its items carry "3".
                voucherID = SYDAFENString.ToString(i + 1);
                DataRow voucherRow = CreateEliminationVoucherTableNewRow(voucherTable,
                    voucherID, instanceID.ToString(), userName, firmCode, firmName);
                voucherTable.Rows.Add(voucherRow);

                string templateVoucherID = SYDAFENString.ToString(voucherTemplateTable.Rows[i]["VoucherID"]);
                // DataView.FindRows needs Sort set on the searched column, so sorting by VoucherID
                // comes before the lookup. It returns every item row of this template, or none.
                DataView itemDataView = voucherItemTemplateTable.DefaultView;
                itemDataView.Sort = "VoucherID";
                DataRowView[] rowViewer = itemDataView.FindRows(templateVoucherID);
                for (int j = 0; j < rowViewer.Length; j++)
                {
                    // The template's Summary goes into VoucherSummary; the other fields are copied
                    // to columns of the same name.
                    summary = SYDAFENString.ToString(rowViewer[j].Row["Summary"]);
                    consolidateCode = SYDAFENString.ToString(rowViewer[j].Row["ConsolidateItemCode"]);
                    consolidateName = SYDAFENString.ToString(rowViewer[j].Row["ConsolidateItemName"]);
                    lenderMoney = SYDAFENString.ToString(rowViewer[j].Row["LenderMoney"]);
                    debtorMoney = SYDAFENString.ToString(rowViewer[j].Row["DebtorMoney"]);
                    DataRow voucherItemRow = CreateEliminationVoucherItemTableNewRow(voucherItemTable,
                             voucherID, summary, consolidateCode, consolidateName, lenderMoney, debtorMoney);
                    voucherItemTable.Rows.Add(voucherItemRow);
                }
            }

            // Sample, instance and firm are passed along with the built set, and the boolean
            // result decides which message box is written.
            bool result = voucherTemplateSys.BatchImportVoucherTemplateAsManualData(sampleID, instanceID, firmCode, voucherData);
            if (result)
            {
                // On success, the text appears both as the trimmed page tip and in a message box.
                SetPageTip(SYDAFENString.Trim(resMgr.GetString("VoucherTemplate.ImportSuccess")));
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("VoucherTemplate.ImportSuccess")));
            }
            else
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("VoucherTemplate.ImportFailure")));
        }

        /// <summary>
        /// Fills a new voucher row that has not yet been added, using fixed values: VoucherCode
        /// "0", VoucherSort "M", EliminationRelateID "0", Status "T", an empty VoucherTimeStamp,
        /// and DateFill from SYDAFENDate.Now(). The caller adds the row to the table.
        /// </summary>
        private DataRow CreateEliminationVoucherTableNewRow(DataTable voucherTable, string voucherID,
            string instanceID, string userName, string firmCode, string firmName)
        {
            DataRow voucherRow = voucherTable.NewRow();

            voucherRow["EliminationVoucherID"] = voucherID;
            voucherRow["ConsolidateInstanceID"] = instanceID;
            voucherRow["VoucherCode"] = "0";
            voucherRow["VoucherSort"] = "M";
            voucherRow["EliminationRelateID"] = "0";
            voucherRow["Status"] = "T";
            voucherRow["DateFill"] = SYDAFENDate.Now();
            voucherRow["Filler"] = userName;
            voucherRow["FirmCode"] = firmCode;
            voucherRow["FirmName"] = firmName;
            voucherRow["VoucherTimeStamp"] = "";

            return voucherRow;
        }

        /// <summary>
        /// Builds one item row linked to its voucher by EliminationVoucherID. Every item gets
        /// VoucherItemID "0", and the caller adds the row to the table.
        /// </summary>
        private DataRow CreateEliminationVoucherItemTableNewRow(DataTable voucherItemTable, string voucherID,
            string summary, string consolidateCode, string consolidateName, string lenderMoney, string debtorMoney)
        {
            DataRow voucherItemRow = voucherItemTable.NewRow();

            voucherItemRow["VoucherItemID"] = "0";
            voucherItemRow["EliminationVoucherID"] = voucherID;
            voucherItemRow["VoucherSummary"] = summary;
            voucherItemRow["ConsolidateItemCode"] = consolidateCode;
            voucherItemRow["ConsolidateItemName"] = consolidateName;
            voucherItemRow["LenderMoney"] = lenderMoney;
            voucherItemRow["DebtorMoney"] = debtorMoney;

            return voucherItemRow;
        }
    }
}
