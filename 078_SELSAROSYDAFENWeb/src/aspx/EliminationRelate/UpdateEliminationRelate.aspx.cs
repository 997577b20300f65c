/*
 * Shows and edits one elimination relation, chosen by the EliminationRelateID query value, in an
 * EliminationRelateModule. The relation has a primary equation (the C fields, loaded from row 0)
 * and an optional second equation (the R fields, from row 1). Page_Load reads the firm and
 * connection string from session, locks the reference buttons unless State is "0", and keeps the
 * TimeStamp query value in view state. On the first load it applies the Flag-based read-only
 * state, loads the rows and records in Hidden whether the second name matches the system name.
 * Saving checks the names, rejects duplicates and sends an ordered ArrayList, with the stored
 * timestamp, to UpdateEliminationRelate.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.control;
namespace SELSARO.SYDAFEN.Web.aspx.EliminationRelate
{
    /// <summary>
    /// UpdateEliminationRelate 的摘要说明。
    /// </summary>
    public class UpdateEliminationRelate : SELSARO.SYDAFEN.Web.common.PageBase
    {
        /// <summary>
        /// Parsed from the query string on every request. Convert.ToInt32 gives 0 for a missing
        /// value and throws on text that is not numeric.
        /// </summary>
        private int EliminationRelateID;
        protected SELSARO.SYDAFEN.Web.modules.control.EliminationRelateModule EliminationRelateModule;
        private string myFirmID = "";//当前登陆的企业ID
        private string ACCCONNSTR = "";
        protected System.Web.UI.WebControls.Button BtnSave;
        protected System.Web.UI.HtmlControls.HtmlInputReset Reset1;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblEditElimRelate;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Replaces the "EliminationRelateList" code assigned in OnInit, so later code in this
            // request sees "DetailEliminationRelate".
            this.FunctionCode = "DetailEliminationRelate";
            myFirmID = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
            ACCCONNSTR = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
            EliminationRelateID = Convert.ToInt32(Request["EliminationRelateID"]);
            string status = Request["State"];
            // Any State other than "0" disables all four reference buttons, on postbacks as well
            // as the first load.
            if (!status.Equals("0"))//非未审核状态，不可以操作
            {
                EliminationRelateModule.btnRef1.Disabled = true;
                EliminationRelateModule.btnRef2.Disabled = true;
                EliminationRelateModule.btnRef3.Disabled = true;
                EliminationRelateModule.btnRef4.Disabled = true;
            }
            // The timestamp is stored on every request so that BtnSave_Click sends the value the
            // page was opened with. A missing query value becomes an empty string.
            if (Request["TimeStamp"] != null)
                this.ViewState["TimeStamp"] = Request["TimeStamp"].ToString();
            else
                this.ViewState["TimeStamp"] = "";
            if (!IsPostBack)
            {
                // Read-only state is applied first, then the values are loaded.
                InitControlState();
                EliminationRelateSystem ers = new EliminationRelateSystem(myFirmID,ACCCONNSTR);
                EliminationRelateData data = ers.RetrieveEliminationRelateByID(EliminationRelateID);
                // InitControlValue throws when no row exists or, in edit mode, when the timestamp
                // differs, so nothing after this line runs in those cases.
                InitControlValue(ers, data);
                // Hidden is set only when a second name was loaded. It becomes "1" when that name
                // equals the name GetRateName derives from the primary debtor item code, and "2"
                // when it differs; otherwise Hidden keeps its markup value.
                if (EliminationRelateModule.txtNameR.Text.Length != 0)
                {
                    string strname=ers.GetRateName(EliminationRelateID, EliminationRelateModule.txtDebtorC.Value);//根据已有的抵消等式的科目得到系统抵消关系名称

                    if (strname == EliminationRelateModule.txtNameR.Text)
                        Hidden.Value="1";//默认的关系
                    else
                        Hidden.Value = "2";//人为修改的名称
                }
                ers = null;
            }
        }

        #region ----- OnInit方法 -----

        protected override void OnInit(System.EventArgs e)
        {
            this.FunctionCode = "EliminationRelateList";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        #region ----- 事件添加 -----
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ID = "PageBase";
            
        }
        #endregion

        #endregion

        /// <summary>
        /// UpdateEliminationRelate depends on the ArrayList order. The list holds the ID, the
        /// primary name, its debtor and lender codes and "0". Then comes "1" plus the timestamp
        /// when there is no second equation (7 items). With a second equation it is "0", the
        /// timestamp, then that equation's trimmed name, debtor and lender codes (10 items).
        /// </summary>
        protected void BtnSave_Click(object sender, System.EventArgs e)
        {
            ArrayList array = new ArrayList();
            // A false result from IsStrIrregular means the primary name failed the check. The
            // message goes to both the label and the page tip, and nothing is saved.
            if (!CommonFunction.IsStrIrregular(EliminationRelateModule.txtNameC.Text))
            {
                lblMessage .Text= resMgr.GetString("EliminationRelate.strIrregular");
                this.SetPageTip(SYDAFENString.Trim(resMgr.GetString("EliminationRelate.strIrregular")));
            }
            else
            {
                EliminationRelateSystem ers=new EliminationRelateSystem(myFirmID,ACCCONNSTR);
                // A duplicate name writes an alert script into the response and returns before any
                // update.
                if(ers.IsRepeatName(EliminationRelateID.ToString(),EliminationRelateModule.txtNameC.Text))
                {
                    Response.Write(CommonFunction.WinMsgBox("名称重复，请输入其他名称！"));
                    return;
                }
                array.Add(EliminationRelateID);
                array.Add(EliminationRelateModule.txtNameC.Text);
                array.Add(EliminationRelateModule.txtDebtorC.Value);
                array.Add(EliminationRelateModule.txtLenderC.Value);
                array.Add("0");
                if (EliminationRelateModule.txtNameR.Text.Trim().Length == 0)
                {
                    array.Add("1");
                    array.Add(this.ViewState["TimeStamp"].ToString());
                }
                else
                {
                    array.Add("0");
                    // The second name is checked after part of the array has been built; if it
                    // fails, the method returns and nothing is saved.
                    if (!CommonFunction.IsStrIrregular(EliminationRelateModule.txtNameR.Text))
                    {
                        Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("EliminationRelate.strIrregular")));
                        return;
                    }
                    array.Add(this.ViewState["TimeStamp"].ToString());
                    array.Add(EliminationRelateModule.txtNameR.Text.Trim());
                    array.Add(EliminationRelateModule.txtDebtorR.Value);
                    array.Add(EliminationRelateModule.txtLenderR.Value);
                    // Clearing the style removes the "visibility: hidden" that InitControlValue
                    // adds, so the second-equation table is shown after this postback.
                    EliminationRelateModule.Table2.Style.Clear();
                }


                // IsValid reflects the page validators. After a successful update the save button
                // is disabled.
                if (IsValid)
                {
                    new EliminationRelateSystem(myFirmID, ACCCONNSTR).UpdateEliminationRelate(array);
                    SetPageTip(SYDAFENString.Trim(resMgr.GetString("Info.RoleAddSuccess")));
                    this.BtnSave.Enabled = false;
                }
                else
                {
                    Response.Write(CommonFunction.WinMsgBox(resMgr.GetString("Content.RoleModifyFailure")));
                }

            }//endif

        }
        private void InitControlState()
        {

            // Any Flag other than "edit", including a missing one, makes the page read-only: every
            // input and reference button is disabled and Save and Reset are hidden.
            if (Request["Flag"] != "edit")
            {
                EliminationRelateModule.showDebtorC.Enabled = false;
                EliminationRelateModule.txtNameC.Enabled = false;
                EliminationRelateModule.showLenderC.Enabled = false;
                EliminationRelateModule.txtNameR.Enabled = false;
                EliminationRelateModule.showDebtorR.Enabled = false;
                EliminationRelateModule.showLenderR.Enabled = false;
                EliminationRelateModule.btnRef1.Disabled = true;
                EliminationRelateModule.btnRef2.Disabled = true;
                EliminationRelateModule.btnRef3.Disabled = true;
                EliminationRelateModule.btnRef4.Disabled = true;
                BtnSave.Visible = false;
                Reset1.Visible = false;
            }
        }
        private void InitControlValue(EliminationRelateSystem ers, EliminationRelateData data)
        {
            SELSARO.SYDAFEN.SystemFramework.UserException.CommonException u;
            // An empty result throws a CommonException built with 3518.
            if (data.Tables["EliminationRelate"].Rows.Count == 0)
            {
                u = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(3518);
                throw u;
            }
            // Only in edit mode, the timestamp from the query must equal the row 0 TimeStamp after
            // trimming. Otherwise the same error number is raised through FindErrorByNumber, which
            // stops the page from editing a row that has changed.
            if (this.ViewState["TimeStamp"].ToString() != data.Tables["EliminationRelate"].Rows[0]["TimeStamp"].ToString().Trim() && Request["Flag"] == "edit")
            {
                u = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
                u.FindErrorByNumber(3518);
                throw u;
            }
            EliminationRelateModule.txtNameC.Text = data.Tables["EliminationRelate"].Rows[0]["EliminationRelateName"].ToString();
            string code = data.Tables["EliminationRelate"].Rows[0]["DebtorItemCode"].ToString();
            // The display text is the item code directly followed by the name from GetCodeName.
            // The hidden field keeps only the code, which is what saving reads.
            EliminationRelateModule.showDebtorC.Text = code + ers.GetCodeName(code);
            EliminationRelateModule.txtDebtorC.Value = data.Tables["EliminationRelate"].Rows[0]["DebtorItemCode"].ToString();
            code = data.Tables["EliminationRelate"].Rows[0]["LenderItemCode"].ToString();
            EliminationRelateModule.showLenderC.Text = code + ers.GetCodeName(code);
            EliminationRelateModule.txtLenderC.Value = data.Tables["EliminationRelate"].Rows[0]["LenderItemCode"].ToString();
            // A second row holds the second equation. Without one, its table is hidden through the
            // visibility style.
            if (data.Tables["EliminationRelate"].Rows.Count > 1)
            {
                EliminationRelateModule.txtNameR.Text = data.Tables["EliminationRelate"].Rows[1]["EliminationRelateName"].ToString();
                code = data.Tables["EliminationRelate"].Rows[1]["DebtorItemCode"].ToString();
                EliminationRelateModule.showDebtorR.Text = code + ers.GetCodeName(code);
                EliminationRelateModule.txtDebtorR.Value = data.Tables["EliminationRelate"].Rows[1]["DebtorItemCode"].ToString();
                code = data.Tables["EliminationRelate"].Rows[1]["LenderItemCode"].ToString();
                EliminationRelateModule.showLenderR.Text = code + ers.GetCodeName(code);
                EliminationRelateModule.txtLenderR.Value = data.Tables["EliminationRelate"].Rows[1]["LenderItemCode"].ToString();
            }
            else
                EliminationRelateModule.Table2.Style.Add("visibility", "hidden");
        }
    }
}
