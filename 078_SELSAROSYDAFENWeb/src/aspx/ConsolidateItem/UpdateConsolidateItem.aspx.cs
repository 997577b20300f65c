/*
 * Edits one consolidation item whose code comes from the ConsolidateItemCode request value. On
 * first load InitControls reads the item and fills the form, including the type list and the Stamp
 * value. On every request Page_Load then shows or hides the include checkbox and the rate name
 * according to the selected type. BtnSave_Click validates the name and the rate name and sends the
 * values, with the stamp, back through ConsolidateItemSystem.UpdateConsolidateItem. Type codes map
 * to display text through the shared resource manager.
 */
namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateItem
{
    using System;
    using System.Data;
    using System.Resources;
    using System.Web.UI.WebControls;    

    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Common.Data;
    using SELSARO.SYDAFEN.Common.Resources;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.SystemFramework.UserException;
    using SELSARO.SYDAFEN.Web.common;

    public class UpdateConsolidateItem : PageBase
    {
        /// <summary>
        /// Error number handed to CommonException.FindErrorByNumber when the item code finds no
        /// row.
        /// </summary>
        private const int ERROR_ITEMNOTEXIST = 0x6b;
        protected System.Web.UI.WebControls.Button BtnSelect;
        protected System.Web.UI.HtmlControls.HtmlInputButton Button1;
        protected System.Web.UI.WebControls.Button BtnSave;
        protected Label MessageLabel;
        protected Label Label9;
        protected TextBox txtStamp;
        protected Label lblItemCode;
        protected Label strItemCode;
        protected Label lblFatherCode;
        protected TextBox txtSystemName;
        protected Label lblItemName;
        protected TextBox txtItemName;
        protected Label lblItemType;
        protected DropDownList drpItemType;
        protected Label lblIsInclude;
        protected CheckBox chkInclude;
        protected Label lblRateName;
        protected TextBox txtRateName;

        /// <summary>
        /// Runs after Page_Load, so chkInclude's visibility and the rate name already reflect the
        /// posted type.
        /// </summary>
        protected void BtnSave_Click(object sender, EventArgs e)
        {
            string firmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));
            string itemCode = strItemCode.Text;
            string itemName = this.txtItemName.Text;
            string itemType = this.drpItemType.SelectedItem.Value;
            // Include is "Y" only for type C with the box checked, and the rate name is kept only
            // in that same case, so other types save "N" and an empty rate name.
            string isInclude = ((itemType.Equals("C"))&&(this.chkInclude.Checked)) ? "Y" : "N";
            string rateName = ((itemType.Equals("C")) && (this.chkInclude.Checked)) ? this.txtRateName.Text : "";
            string itemTypeName = GetTypeName(itemType);
            string stamp = this.txtStamp.Text;
            // Whitespace-only names count as empty; the message is both shown in a box and set as
            // the page tip.
            if (itemName.Trim().Equals(""))
            {
                Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("ConsItem.CodeCannotEmpty")));
                this.SetPageTip(SYDAFENString.Trim(this.resMgr.GetString("ConsItem.CodeCannotEmpty")));
                return;
            }
            else if (!CommonFunction.IsStrIrregular1(itemName))
            {
                Response.Write(CommonFunction.WinMsgBox("合并科目名称不能包含以下字符<>,'&|\"/\\+-*"));
                return;
            }
            // Visible is true here only when the selected type is C, as set in Page_Load.
            if (this.chkInclude.Visible && isInclude.Equals("Y") && rateName.Trim().Equals(""))
            {
                Response.Write(CommonFunction.WinMsgBox(this.resMgr.GetString("ConsItem.ZCJZCannotEmpty")));
                return;
            }
            ConsolidateItemSystem ucis = new ConsolidateItemSystem(firmCode, GetSessionStringValue(SESSION_ACCCONNSTR));
            // Name and rate name are saved trimmed, and the stamp loaded with the item goes back
            // with the update.
            bool flag = ucis.UpdateConsolidateItem(itemCode, itemName.Trim(), itemType, itemTypeName, isInclude, rateName.Trim(), stamp);
            // On success Save is disabled, so the form cannot be submitted again; a false result
            // shows nothing.
            if (flag)
            {
                this.SetPageTip(SYDAFENString.Trim(this.resMgr.GetString("ConsItem.UpdateOK")));
                this.BtnSave.Enabled = false;
            }
            return;
        }

        /// <summary>
        /// Empty; the rate-name field follows the checkbox in Page_Load, which runs before this
        /// handler.
        /// </summary>
        protected void chkInclude_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps type codes C, O, R and S to their resource text; any other code gives an empty
        /// name.
        /// </summary>
        private string GetTypeName(string itemType)
        {
            switch (itemType)
            {
                case "C":
                    return this.resMgr.GetString("ConsItem.CClass");

                case "O":
                    return this.resMgr.GetString("ConsItem.OClass");

                case "R":
                    return this.resMgr.GetString("ConsItem.RClass");

                case "S":
                    return this.resMgr.GetString("ConsItem.SClass");
            }
            return "";
        }

        private void InitControls()
        {
            string firmCode = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE));
            string itemCode = SYDAFENString.Trim(Request["ConsolidateItemCode"]);
            ConsolidateItemSystem ucis = new ConsolidateItemSystem(firmCode, GetSessionStringValue(SESSION_ACCCONNSTR));
            ConsolidateItemData ucid = new ConsolidateItemData();
            ucid = ucis.RetrieveConsolidateItemByCode(itemCode);
            // When no row matches the code, a CommonException is raised instead of filling the
            // form.
            if(ucid.Tables["ConsolidateItem"].Rows.Count == 0)
            {
                CommonException ce = new CommonException();
                ce.FindErrorByNumber(ERROR_ITEMNOTEXIST);
                throw ce;
            }
            DataRow dr = ucid.Tables["ConsolidateItem"].Rows[0];
            this.strItemCode.Text = itemCode;
            this.txtSystemName.Text = SYDAFENString.ToString(dr["SystemName"]);
            this.txtItemName.Text = SYDAFENString.ToString(dr["ConsolidateItemName"]);
            this.txtRateName.Text = SYDAFENString.ToString(dr["RateName"]);
            string itemType = SYDAFENString.ToString(dr["ConsolidateItemType"]);
            string status = SYDAFENString.ToString(dr["Status"]);
            // Type S replaces the list with a single S entry, so such an item cannot be moved to
            // another type here.
            if (itemType.Equals("S"))
            {
                ListItem li = new ListItem();
                li.Text = resMgr.GetString("ConsItem.SClass");
                li.Value = "S";
                this.drpItemType.Items.Clear();
                this.drpItemType.Items.Add(li);
            }
            else
            {
                // Other types are selected by position through GetSelectIndex.
                this.drpItemType.SelectedIndex = GetSelectIndex(SYDAFENString.ToString(dr["ConsolidateItemType"]));
            }
            this.chkInclude.Checked = ((SYDAFENString.ToString(dr["IsInclude"]) == "Y") ? true : false);
            this.txtStamp.Text = SYDAFENString.ToString(dr["Stamp"]);
            // Status "1" or "2" locks the include checkbox and the rate name, while the type and
            // the name stay editable.
            if (status.Equals("1") || status.Equals("2"))
            {
                this.chkInclude.Enabled = false;
                this.txtRateName.Enabled = false;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            this.FunctionCode = "ConsolidateItem";
            InitializeComponent();
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                this.InitControls();
            }
            // Runs on every request after InitControls, using the type selected at this moment.
            if (this.drpItemType.SelectedItem.Value == "C")
            {
                this.chkInclude.Visible = true;
                this.lblIsInclude.Visible = true;
                this.txtRateName.Visible = true;
                this.lblRateName.Visible = true;           
                // When the box is unchecked, the rate name is cleared and made read-only, so no
                // old value is posted with include off.
                if (this.chkInclude.Checked)
                {
                    this.txtRateName.ReadOnly = false;
                    this.txtRateName.CssClass = "textBox";
                }
                else
                {
                    this.txtRateName.ReadOnly = true;
                    this.txtRateName.Text = "";
                    this.txtRateName.CssClass = "ReadOnlyTxt";
                }
            }
            else
            {
                // Non-C types hide the include controls and reset their values.
                this.chkInclude.Visible = false;
                this.lblIsInclude.Visible = false;
                this.txtRateName.Visible = false;
                this.lblRateName.Visible = false;
                this.chkInclude.Checked = false;
                this.txtRateName.Text = "";
            }
        }

        private void InitializeComponent()
        {
            this.ID = "PageBase";
        }

        /// <summary>
        /// Positions must match the order of items in drpItemType, which is C, R, O; unknown codes
        /// fall back to the first item.
        /// </summary>
        private int GetSelectIndex(string itemType)
        {
            switch (itemType)
            {
                case "C":
                    return 0;

                case "R":
                    return 1;

                case "O":
                    return 2;
                
            }
            return 0;
        }

        /// <summary>
        /// Created with each page instance and used for both the messages and the type names.
        /// </summary>
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
    }
}
