/*
 * A modal dialog that lets the user pick a print template for one voucher card number. The
 * constructor stores the card number, and U8Login must be set before the form loads, because the
 * Load handler reads the login for the language and the database connection. On load it localises
 * the captions, lists the matching templates from vouchertemplates in the combo box, preselects
 * the default template recorded in vouchers and otherwise falls back to the first entry. The
 * chosen ID is kept in _templateID and read through PrintTemplateID after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.UAP.Common;
using SelsaRo.U8.Framework.LoginContext;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    public class PrintTemplate : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private Button btnCancle;
        private ComboBox comboBoxTemplates;
        private Label lblTemplate;

        //当前选中的模板ID
        private string _templateID = "";
        //单证代码
        private string _cardnum = "";
        //Login对象
        private clsLogin _login;

        public PrintTemplate(string cardNumber)
        {
            InitializeComponent();
            _cardnum = cardNumber;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.btnCancle = new Button();
            this.comboBoxTemplates = new ComboBox();
            this.lblTemplate = new Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(89, 111);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new Point(203, 111);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(75, 23);
            this.btnCancle.TabIndex = 1;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            // 
            // comboBoxTemplates
            // 
            this.comboBoxTemplates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTemplates.FormattingEnabled = true;
            this.comboBoxTemplates.Location = new Point(148, 45);
            this.comboBoxTemplates.Name = "comboBoxTemplates";
            this.comboBoxTemplates.Size = new Size(172, 20);
            this.comboBoxTemplates.TabIndex = 2;
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new Point(47, 48);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new Size(95, 12);
            this.lblTemplate.TabIndex = 3;
            this.lblTemplate.Text = "请选择打印模板:";
            // 
            // PrintTemplate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(367, 162);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.comboBoxTemplates);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.Load += new EventHandler(this.PrintTemplate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 获取打印模板
        /// </summary>
        public string PrintTemplateID
        {
            get
            {
                return _templateID;
            }
        }

        /// <summary>
        /// 设置Login对象
        /// </summary>
        public clsLogin U8Login
        {
            set
            {
                _login = value;
            }
        }

        private void PrintTemplate_Load(object sender, EventArgs e)
        {
            //本地化字段
            string languageID = _login.GetLoginInfo().LanguageID.ToLower();
            // GetLoginInfo is called on _login without a null check, so loading the form before
            // U8Login is set throws NullReferenceException. Only zh-tw and en-us get their own
            // texts; any other language falls to the default captions.
            switch (languageID)
            {
                case "zh-tw":
                    this.Text = "打印";
                    lblTemplate.Text = "選擇打印模板";
                    btnOK.Text = "確定";
                    btnCancle.Text = "取消";
                    break;
                case "en-us":
                    this.Text = "Print";
                    lblTemplate.Text = "Select Template";
                    btnOK.Text = "OK";
                    btnCancle.Text = "Cancle";
                    break;
                default:
                    this.Text = "打印";
                    lblTemplate.Text = "选择打印模板:";
                    btnOK.Text = "确定";
                    btnCancle.Text = "取消";
                    break;
            }

            //根据单证代码查询打印模板
            string sql = "select vt_id,vt_name from vouchertemplates where vt_cardnumber=@cardnumber and vt_templatemode=1 ";
            List<PrintTemplateInfo> templateNames = new List<PrintTemplateInfo>();
            // The card number is bound as a parameter, with null sent as an empty string. The
            // using block disposes the reader once all rows are read.
            using (SqlDataReader dr = SqlHelper.ExecuteReader(ListUtil.GetDataDBConnStr(_login.GetLoginInfo()), CommandType.Text, sql,
                new SqlParameter("@cardnumber", _cardnum ?? "")))
            {
                while (dr.Read())
                {
                    // Each row becomes a PrintTemplateInfo from column 0 (vt_id) and column 1
                    // (vt_name) converted with ToString, so a DBNull value shows as empty text.
                    templateNames.Add(new PrintTemplateInfo(dr.GetValue(0).ToString(), dr.GetValue(1).ToString()));
                }
            }

            //“打印模板”下拉列表绑定
            comboBoxTemplates.DataSource = templateNames;
            // The box shows "id  name" through ID_Name, while SelectedValue maps to
            // PrintTemplateID, which lets the default ID below be selected by value.
            comboBoxTemplates.DisplayMember = "ID_Name";//选中该列的值
            comboBoxTemplates.ValueMember = "PrintTemplateID";//该列的对应的值

            // The handler is attached after binding, so any selection change made while binding
            // does not touch _templateID; from here on, user changes do.
            comboBoxTemplates.SelectedIndexChanged += new EventHandler(comboBoxTemplates_SelectedIndexChanged);

            //根据单证代码查询vouchers表
            sql = "select def_id_prn from vouchers where cardnumber=@cardnumber";
            // A missing vouchers row or a NULL def_id_prn leaves _templateID empty, which sends
            // control to the fallback below.
            object obj_PrnID = SqlHelper.ExecuteScalar(ListUtil.GetDataDBConnStr(_login.GetLoginInfo()), CommandType.Text, sql,
                new SqlParameter("@cardnumber", _cardnum ?? ""));
            //默认显示
            if (obj_PrnID != null && obj_PrnID != DBNull.Value)
            {
                comboBoxTemplates.SelectedValue = obj_PrnID.ToString();
                _templateID = obj_PrnID.ToString();
            }
            // Example: with no default recorded and templates A and B listed, the first entry A is
            // selected and its ID stored. With an empty list nothing is selected and _templateID
            // stays "".
            if (comboBoxTemplates.SelectedItem == null || _templateID == "")//如果未查出
            {
                if (comboBoxTemplates.Items.Count > 0)//如果combox的Items大于0,则选中第一个
                {
                    comboBoxTemplates.SelectedIndex = 0;
                    _templateID = ((PrintTemplateInfo)comboBoxTemplates.SelectedItem).PrintTemplateID;
                }
            }
        }

        private void comboBoxTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrintTemplateInfo info = comboBoxTemplates.SelectedItem as PrintTemplateInfo;
            _templateID = info != null ? info.PrintTemplateID : "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None keeps the dialog open after the message. Because btnOK
            // is the AcceptButton, pressing Enter goes through the same check.
            if (comboBoxTemplates.SelectedItem == null || _templateID == null || _templateID == "")
            {
                MessageBox.Show("请选择打印模板", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // Any DialogResult other than None closes a modal form, so Cancel goes back to the
            // caller of ShowDialog.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 打印模板信息
        /// </summary>
        private class PrintTemplateInfo
        {
            //打印模板ID
            private string prn_id;
            //打印模版Name
            private string prnName;

            /// <summary>
            /// 打印模板ID
            /// </summary>
            public string PrintTemplateID
            {
                get
                {
                    return prn_id;
                }

                set
                {
                    prn_id = value;
                }
            }

            /// <summary>
            /// 打印模版Name
            /// </summary>
            public string PrintTemplateName
            {
                get
                {
                    return prnName;
                }

                set
                {
                    prnName = value;
                }
            }

            /// <summary>
            /// 返回ID和Name
            /// </summary>
            public string ID_Name
            {
                get
                {
                    // Two spaces separate the ID from the name in the combo box text.
                    return prn_id + "  " + prnName;
                }
            }

            /// <summary>
            /// 打印模版信息构造函数
            /// </summary>
            /// <param name="printID">打印模板ID</param>
            /// <param name="printName">打印模板Name</param>
            public PrintTemplateInfo(string printID, string printName)
            {
                prn_id = printID;
                prnName = printName;
            }
        }
    }
}
