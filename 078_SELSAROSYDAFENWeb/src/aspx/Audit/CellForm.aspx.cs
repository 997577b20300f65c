/*
 * Sets up the audit formula editing page on the first request only; postbacks do nothing here. It
 * reads the sample ID, type and formula ID from the request and shows the sample's name. When Type
 * is "U" it also loads the stored formula into the page: its name, message level and message text,
 * plus its full XML. It then writes SampleAttrib assistant values for the client to send back: the
 * sample ID, GUID and type, and for updates the stamp and formula ID. Finally it puts the sample's
 * alias-to-coordinate list into a hidden field.
 */
using System;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Web.aspx.Audit
{
    /// <summary>
    /// CellForm 的摘要说明。
    /// </summary>
    public class CellForm : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.WebControls.RadioButton RdoWarn;
        protected System.Web.UI.WebControls.RadioButton RdoError;
        protected System.Web.UI.WebControls.TextBox txtCellContent;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtXml;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtAliasToCoor;
        protected System.Web.UI.WebControls.TextBox txtXmlResult;
        protected System.Web.UI.HtmlControls.HtmlInputHidden isFormModified;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.HtmlControls.HtmlInputText txtSampleName;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.HtmlControls.HtmlInputText txtFormulaName;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radioButton1;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radioButton2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.HtmlControls.HtmlTextArea txtareaInfor;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // The account connection string comes from session, and each business object below
                // is built on it.
                string strCon=GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);

                // Request.Params looks in the query string, form, cookies and server variables, so
                // a SampleID from any of them is accepted.
                string strSampel=SYDAFENString.ToString(Request.Params["SampleID"]);
                string strType=SYDAFENString.ToString(Request.Params["Type"]);
                string strAuditFormulaID = SYDAFENString.ToString(Request.Params["FormulaID"]);

                SampleAttribSystem eeSys=new SampleAttribSystem(strCon);
                SampleAttribData attrData=new SampleAttribData();
                
                //取得样表的信息
                attrData=eeSys.GetSampleAttribByID(int.Parse(strSampel));

                // The sample ID must parse as an int for the lookup, and the result must hold at
                // least one SampleAttrib row, because only Rows[0] is read and an empty table
                // makes that index throw.
                string strSname=SYDAFENString.ToString(attrData.Tables["SampleAttrib"].Rows[0]["SName"]);
                string strSampleGuid = SYDAFENString.ToString(attrData.Tables["SampleAttrib"].Rows[0]["SampleGuid"]);


                if(strSampel == null || strSampel.Equals(""))
                {
                    CommonException myEx=new CommonException();
                    myEx.FindErrorByNumber(1013);
                    throw myEx;
                }
                                    
                txtSampleName.Value = strSname;
               
                // Only "U" loads an existing formula; any other Type, such as "A" for a new
                // formula, leaves the formula name, message and XML fields blank.
                if(strType.Equals("U"))
                {
                    //读取审核公式定义
                    AuditFormulaData spData=new AuditFormulaData();
                    AuditFormulaDefineSystem audtFormuSys=new AuditFormulaDefineSystem(strCon);

                    // The formula ID goes to the lookup as the raw request string, and only the
                    // first HB_AuditFormula row of the result is used.
                    spData = audtFormuSys.GetAuditFormulaDataByID(strAuditFormulaID);

                    string strFormulName=spData.Tables["HB_AuditFormula"].Rows[0]["FormulaName"].ToString();
                    string strMsgLayer=spData.Tables["HB_AuditFormula"].Rows[0]["MsgLayer"].ToString();
                    string strMsg = spData.Tables["HB_AuditFormula"].Rows[0]["MsgContent"].ToString();
                    // Stamp is the stored formula's version value, sent back with the formula ID
                    // so a later save can be checked against it.
                    string stamp = spData.Tables["HB_AuditFormula"].Rows[0]["Stamp"].ToString();

                    //绑定数据
                    txtFormulaName.Value=strFormulName;
                    // MsgLayer "1" checks radioButton1; any other text, including an empty value,
                    // checks radioButton2.
                    if (strMsgLayer.Equals("1")) radioButton1.Checked=true; else radioButton2.Checked=true;
                    txtareaInfor.Value=strMsg;

                    // The whole dataset's XML, not just the fields shown above, goes into the
                    // hidden txtXml field for client-side use.
                    txtXml.Value = spData.GetXml();

                    SetAssistantData("SampleAttrib", "Stamp", stamp);//提交FormulaID和Stamp进行更新验证
                    SetAssistantData("SampleAttrib", "FormulaID", strAuditFormulaID);//提交FormulaID和Stamp进行更新验证
                }

                //产生审核公式样式需要的HIDDEN信息
                SetAssistantData("SampleAttrib", "SampleID", strSampel);//提交带验证的样表SampleID
                SetAssistantData("SampleAttrib", "SampleGUID", strSampleGuid);//提交带验证的样表SampleGUID
                SetAssistantData("SampleAttrib", "Type", strType);//提交带验证的样表Type 公式属性是U 表示修改、还是A 表示新增。

                //报表-库对应列表
                ReportSystem rptSys = new ReportSystem(strCon);
                // The list is built for the sample ID as a string and stored unchanged in the
                // hidden txtAliasToCoor field.
                string sCoorAliasList = rptSys.RetrieveCoorAliasList(strSampel);
                txtAliasToCoor.Value = sCoorAliasList;
            }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// FunctionCode is assigned before InitializeComponent and base.OnInit, so its value is
        /// already in place when the base page's init runs.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            FunctionCode = "CellForm";
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.ID = "CellForm";
        }
		#endregion
    }
}
