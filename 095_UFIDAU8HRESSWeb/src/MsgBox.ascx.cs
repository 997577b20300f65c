/*
 * Shows one message line inside the msg table and hides the table whenever the label is empty.
 * Init clears the text and hides the table, Page_Load hides it again if nothing has set a message,
 * and setting Message fills the label and its tooltip and unhides it. During PreRender the control
 * also registers client script, so browser code can show, change or hide the same elements without
 * a postback.
 */
namespace UFIDA.U8.HR.ESS.Web
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    /// <summary>
    ///		MsgBox 的摘要说明。
    /// </summary>
    public class MsgBox : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable msg;
        protected System.Web.UI.WebControls.Panel Label1;
        protected System.Web.UI.WebControls.Label Lbl_Msg;

        /// <summary>
        /// Hooked to Init in InitializeComponent, so each request starts with an empty label and a
        /// hidden table before any page code sets Message.
        /// </summary>
        private void MsgBox_Init(object sender, System.EventArgs e)
        {
            this.Lbl_Msg.Text = "";
            this.msg.Style.Add("display", "none");
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (this.Lbl_Msg.Text == "")
            {
                msg.Style.Add("display", "none");
            }
        }
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get
            {
                return Lbl_Msg.Text;
            }
            set
            {
                this.Lbl_Msg.Text = value;
                this.Lbl_Msg.ToolTip = value;
                // An empty display value replaces the none set in Init, so the table shows;
                // assigning "" to Message still shows an empty box.
                msg.Style.Add("display", "");
            }
        }


        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();

            this.PreRender+=new EventHandler(MsgBox_PreRender);

            base.OnInit(e);
        }

        /// <summary>
        /// The script finds elements by ClientID plus the child IDs, e.g. a control with ClientID
        /// MsgBox1 targets MsgBox1_msg and MsgBox1_Lbl_Msg.
        /// </summary>
        private void MsgBox_PreRender(object sender, EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<script>");
            sb.Append("function SetMessage(msg)");
            sb.Append("{");
            sb.Append(string.Format("document.all('{0}_msg').style.display='';",this.ClientID));
            sb.Append(string.Format("document.all('{0}_Lbl_Msg').innerText = msg;",this.ClientID));
            sb.Append(string.Format("document.all('{0}_Lbl_Msg').title = msg;",this.ClientID));
            sb.Append("}");
            sb.Append("function HideMessage()");
            sb.Append("{");
            sb.Append(string.Format("document.all('{0}_msg').style.display='none';",this.ClientID));
            sb.Append("}");
            sb.Append("</script>");

            // The block is registered under the fixed key "msg", so with several MsgBox controls
            // on one page only the first one's script is emitted, and the functions act on that
            // instance.
            if (!this.Page.IsClientScriptBlockRegistered("msg"))
            {
                this.Page.RegisterClientScriptBlock("msg", sb.ToString());
            }
        }
		
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Init += new EventHandler(MsgBox_Init);
        }
        #endregion
    }
}
