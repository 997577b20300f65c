/*
 * Provides the shared form for a private database's registration fields and switches it among add,
 * modify and details modes. A hosting page sets OperationType, which applies the caption and
 * read-only flags at once; Page_Load then reapplies the same mode and also sets the read-only CSS
 * classes. Data moves in and out through DBParameters. Its setter copies a PrivateDbParas object
 * into the text boxes and keeps that object, and its getter writes the trimmed box contents back
 * into the same kept object. Two server-side validation handlers cap the database name at 40
 * characters and reject a computer name containing a comma or period.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Web.UI;
using System.Resources;

using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
    /// <summary>
    /// 主要功能：私有数据库参数操作页面类
    /// </summary>
    public partial class DBParas : System.Web.UI.UserControl
    {
        protected Label lblDBParasOperation;
        protected Label lblDbCode;
        protected TextBox txtDBCode;
        protected RequiredFieldValidator reqDBCode;
        protected RegularExpressionValidator valDBCode;
        protected Label lblComputer;
        protected TextBox txtComputer;
        protected RequiredFieldValidator reqComputer;
        protected RegularExpressionValidator ValidatorControl1;
        protected Label lblInstance;
        protected TextBox txtInstance;
        protected RegularExpressionValidator valInstance;
        protected Label lblDbName;
        protected TextBox txtDBName;
        protected RequiredFieldValidator reqDBName;
        protected RegularExpressionValidator valDBName;
        protected Label lblUserName;
        protected TextBox txtUserID;
        protected RequiredFieldValidator reqUserID;
        protected Label lblPwd;
        protected TextBox txtPassword;
        protected Label lblDescription;
        protected TextBox txtDescription;
        protected ValidationSummary ValidationSummary1;
        protected RegularExpressionValidator valUserID;
        protected RegularExpressionValidator valPassword;

        /// <summary>
        /// Shared resource manager; every caption below is looked up from it by key, such as
        /// Content.PrivateDbParaAdd.
        /// </summary>
        private ResourceManager resMgr        = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Defaults to add mode; the value lives only in this control instance, so it is DBAdd
        /// again on each request until a host sets OperationType.
        /// </summary>
        private DBOperTypeEnum  operType       = DBOperTypeEnum.DBAdd;
        private Style lblMsgStyleError, lblMsgStyleInfo;
        protected CustomValidator custValDBName;
        protected CustomValidator custValComputer;
        /// <summary>
        /// Object last handed to the DBParameters setter; the getter fills and returns this same
        /// instance rather than a new one.
        /// </summary>
        private PrivateDbParas dbParas;

        #region 页面初始化
        /// <summary>
        /// 主要功能：页面载入事件。
        /// 为此页面进行相应的消息资源包的绑定操作和确定窗体上是哪种操作类型进行相应的控件初始化。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs during the control's Load, which ASP.NET raises after the hosting page's own
            // Load, so a mode set there in the same request is already in operType. Unlike the
            // setter, this also assigns the ReadOnlyTxt class.
            if (this.operType == DBOperTypeEnum.DBModify)
            {
                //消息资源包的属性引用
                lblDBParasOperation.Text = resMgr.GetString("Content.PrivateDbParaModify");

                // Modify keeps the registration code fixed while every connection field stays
                // editable.
                txtDBCode.ReadOnly = true;
                this.txtDBCode.CssClass = "ReadOnlyTxt";
                txtComputer.ReadOnly = false;
                txtInstance.ReadOnly = false;
                txtDBName.ReadOnly = false;
                txtUserID.ReadOnly = false;
                txtPassword.ReadOnly = false;
                txtDescription.ReadOnly = false;
            }
            else if (this.operType == DBOperTypeEnum.DBDetails)
            {
                lblDBParasOperation.Text = resMgr.GetString("Content.PrivateDbParaDetail");

                // Details locks every field and gives each box the read-only style.
                txtDBCode.ReadOnly = true;
                txtComputer.ReadOnly = true;
                txtInstance.ReadOnly = true;
                txtDBName.ReadOnly = true;
                txtUserID.ReadOnly = true;
                txtPassword.ReadOnly = true;
                txtDescription.ReadOnly = true;

                this.txtDBCode.CssClass = "ReadOnlyTxt";
                this.txtComputer.CssClass = "ReadOnlyTxt";
                this.txtInstance.CssClass = "ReadOnlyTxt";
                this.txtDBName.CssClass = "ReadOnlyTxt";
                this.txtUserID.CssClass = "ReadOnlyTxt";
                this.txtPassword.CssClass = "ReadOnlyTxt";
                this.txtDescription.CssClass = "ReadOnlyTxt";
            }
            else
            {
                // Add mode unlocks every box but leaves each CssClass as it is.
                lblDBParasOperation.Text = resMgr.GetString("Content.PrivateDbParaAdd");
                txtDBCode.ReadOnly = false;
                txtComputer.ReadOnly = false;
                txtInstance.ReadOnly = false;
                txtDBName.ReadOnly = false;
                txtUserID.ReadOnly = false;
                txtPassword.ReadOnly = false;
                txtDescription.ReadOnly = false;
            }
            // The code box's CSS class, not operType, has the last word on its read-only flag. A
            // box already carrying ReadOnlyTxt, for example one kept in view state from an earlier
            // modify or details rendering, is locked again even after the add branch cleared the
            // flag.
            if (this.txtDBCode.CssClass == "ReadOnlyTxt")
            {
                this.txtDBCode.ReadOnly = true;
            }
            else
            {
                this.txtDBCode.ReadOnly = false;
            }
            // Keeps the password box's state in view state across postbacks.
            txtPassword.EnableViewState = true;
        }
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);

            // Message styles are built after base initialisation, using the LabelMessageError and
            // LabelMessageInfo CSS classes.
            lblMsgStyleError = new Style();
            lblMsgStyleError.CssClass = "LabelMessageError";
            lblMsgStyleInfo = new Style();
            lblMsgStyleInfo.CssClass = "LabelMessageInfo";
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region 自定义属性
        /// <summary>
        /// 返回或者设置当前窗体上操作类型的状态。
        /// </summary>
        public DBOperTypeEnum OperationType
        {
            get { return operType; }
            set
            {
                // Stores the mode and immediately sets the caption and read-only flags, so it must
                // be called after the child controls exist. CSS classes are left to Page_Load.
                this.operType = value;
                //根据设置的操作类型控制不同操作类型的文本内容显示和可操作性
                if (this.operType == DBOperTypeEnum.DBModify)
                {
                    lblDBParasOperation.Text = resMgr.GetString("Content.PrivateDbParaModify");
                    txtDBCode.ReadOnly = true;
                    txtComputer.ReadOnly = false;
                    txtInstance.ReadOnly = false;
                    txtDBName.ReadOnly = false;
                    txtUserID.ReadOnly = false;
                    txtPassword.ReadOnly = false;
                    txtDescription.ReadOnly = false;
                }
                else if (this.operType == DBOperTypeEnum.DBDetails)
                {
                    lblDBParasOperation.Text = resMgr.GetString("Content.PrivateDbParaDetail");

                    txtDBCode.ReadOnly = true;
                    txtComputer.ReadOnly = true;
                    txtInstance.ReadOnly = true;
                    txtDBName.ReadOnly = true;
                    txtUserID.ReadOnly = true;
                    txtPassword.ReadOnly = true;
                    txtDescription.ReadOnly = true;

                }
                else
                {
                    lblDBParasOperation.Text = resMgr.GetString("Content.PrivateDbParaAdd");
                    txtDBCode.ReadOnly = false;
                    txtComputer.ReadOnly = false;
                    txtInstance.ReadOnly = false;
                    txtDBName.ReadOnly = false;
                    txtUserID.ReadOnly = false;
                    txtPassword.ReadOnly = false;
                    txtDescription.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Server check for the database name: up to 40 characters passes and 41 or more fails, so
        /// a 15-character generated name is valid. Any exception while reading the value, such as
        /// on a null string, marks it invalid.
        /// </summary>
        private void custValDBName_ServerValidate(object source, ServerValidateEventArgs args)
        {
            try
            {
                string chstr = args.Value;

                if (chstr.Length <= 40)
                {
                    args.IsValid = true;
                }
                else
                {
                    args.IsValid = false;
                }
            }
            catch (Exception se)
            {
                args.IsValid = false;
            }
        }

        private void custValComputer_ServerValidate(object source, ServerValidateEventArgs args)
        {
            try
            {
                string chstr = args.Value;

                // IndexOfAny returns -1 when neither a comma nor a period occurs, so SRV01 passes
                // while srv.local or a,b fails.
                if (chstr.IndexOfAny(new char[] { ',', '.' }) < 0)
                {
                    args.IsValid = true;
                }
                else
                {
                    args.IsValid = false;
                }
            }
            catch (Exception se)
            {
                args.IsValid = false;
            }
        }
        /// <summary>
        /// 获取或者设置私有数据库参数的值
        /// </summary>
        public PrivateDbParas DBParameters
        {
            get
            {
                // Copies each box's trimmed text into the kept object, overwriting what the setter
                // stored. Because the same instance is returned, callers that read several
                // properties in turn re-run this copy each time.
                dbParas.DbRegisterCode = this.txtDBCode.Text.Trim();
                dbParas.Computer = this.txtComputer.Text.Trim();
                dbParas.Instance = this.txtInstance.Text.Trim();
                dbParas.DBName = this.txtDBName.Text.Trim();
                dbParas.DbUser = this.txtUserID.Text.Trim();
                dbParas.Pwd = this.txtPassword.Text.Trim();
                dbParas.Memo = this.txtDescription.Text.Trim();
                return dbParas;
            }
            set
            {
                dbParas = value;
                // Values go in untrimmed; trimming happens only on the way back out through the
                // getter.
                txtDBCode.Text = dbParas.DbRegisterCode;
                txtComputer.Text = dbParas.Computer;
                txtInstance.Text = dbParas.Instance;
                txtDBName.Text = dbParas.DBName;
                txtUserID.Text = dbParas.DbUser;
                txtPassword.Text = dbParas.Pwd;
                txtDescription.Text = dbParas.Memo;
            }
        }
        #endregion
    }
}
