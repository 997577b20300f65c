/*
 * Shows a fixed tool-window dialog that collects a user name and a masked password. The OK and
 * Cancel buttons carry DialogResult values, so a ShowDialog caller receives OK or Cancel when the
 * dialog closes. The caller then reads the entered text through UserName and Password. The only
 * validation is a warning shown when both boxes are empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UFida.U8.PUB.DetectorTool
{
    public class AuthForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox userNameTB;
        private System.Windows.Forms.Button confBT;
        private System.Windows.Forms.TextBox pwdTB;
        private System.Windows.Forms.Button cancleBT;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label TipLabel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AuthForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthForm));
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            userNameTB = new System.Windows.Forms.TextBox();
            confBT = new System.Windows.Forms.Button();
            pwdTB = new System.Windows.Forms.TextBox();
            cancleBT = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            TipLabel = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(56, 69);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 13);
            label1.TabIndex = 0;
            label1.Text = "用户名:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(56, 111);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 13);
            label2.TabIndex = 1;
            label2.Text = "密码:";
            // 
            // userNameTB
            // 
            userNameTB.Location = new System.Drawing.Point(136, 69);
            userNameTB.Name = "userNameTB";
            userNameTB.Size = new System.Drawing.Size(120, 20);
            userNameTB.TabIndex = 1;
            // 
            // confBT
            // 
            confBT.DialogResult = System.Windows.Forms.DialogResult.OK;
            confBT.Location = new System.Drawing.Point(51, 149);
            confBT.Name = "confBT";
            confBT.Size = new System.Drawing.Size(67, 25);
            confBT.TabIndex = 3;
            confBT.Text = "确定";
            confBT.UseVisualStyleBackColor = true;
            confBT.Click += new System.EventHandler(confBT_Click);
            // 
            // pwdTB
            // 
            pwdTB.Location = new System.Drawing.Point(136, 111);
            pwdTB.Name = "pwdTB";
            pwdTB.PasswordChar = '*';
            pwdTB.Size = new System.Drawing.Size(119, 20);
            pwdTB.TabIndex = 2;
            // 
            // cancleBT
            // 
            cancleBT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancleBT.Location = new System.Drawing.Point(189, 149);
            cancleBT.Name = "cancleBT";
            cancleBT.Size = new System.Drawing.Size(67, 25);
            cancleBT.TabIndex = 4;
            cancleBT.Text = ResourceAccess.GetString("取消");
            cancleBT.UseVisualStyleBackColor = true;
            cancleBT.Click += new System.EventHandler(cancleBT_Click);
            // 
            // panel1
            // 
            panel1.Controls.Add(this.TipLabel);
            panel1.Controls.Add(cancleBT);
            panel1.Controls.Add(pwdTB);
            panel1.Controls.Add(confBT);
            panel1.Controls.Add(userNameTB);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(315, 193);
            panel1.TabIndex = 0;
            // 
            // TipLabel
            // 
            this.TipLabel.Location = new System.Drawing.Point(36, 22);
            this.TipLabel.Name = "TipLabel";
            this.TipLabel.Size = new System.Drawing.Size(253, 33);
            this.TipLabel.TabIndex = 4;
            this.TipLabel.Text = "为了验证客户端与应用服务器的安装版本是否一致，需要您输入应用服务器上的管理员密码";
            // 
            // AuthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(315, 193);
            this.Controls.Add(panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AuthForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户信息";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private void cancleBT_Click(object sender, System.EventArgs e)
        {
            // On a modal dialog, Close ends ShowDialog, and the result stays Cancel because of the
            // button's DialogResult.
            this.Close();
        }

        private void confBT_Click(object sender, System.EventArgs e)
        {
            // The warning appears only when both boxes are empty; a name without a password, or
            // the reverse, passes with no message.
            if (userNameTB.Text == "" && pwdTB.Text == "")
            {
                MessageBox.Show(ResourceAccess.GetString("请输入用户名和密码"), ResourceAccess.GetString("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Meant to be read after the dialog closes; it returns the text as typed, or an empty
        /// string.
        /// </summary>
        public string UserName
        {
            get
            {
                return userNameTB.Text;
            }
        }

        /// <summary>
        /// The '*' mask affects only the display; the real typed text is returned.
        /// </summary>
        public string Password
        {
            get
            {
                return pwdTB.Text;
            }
        }
    }
}
