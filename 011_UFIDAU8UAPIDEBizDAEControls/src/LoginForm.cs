/*
 * Collects the server name and the two connection strings in a modal tool window. OnLoad fills
 * empty fields from LoginConfigUtil, and the login button checks that all three are filled, sets
 * DialogResult.OK, saves the values for next time and closes. Cancel, also bound to Escape, closes
 * with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// LoginForm 的摘要说明。
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnLogin;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtMetaDBStr;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtAppDBStr;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public LoginForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtMetaDBStr = new System.Windows.Forms.TextBox();
			this.btnLogin = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAppDBStr = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "应用服务器";
			// 
			// txtServerName
			// 
			this.txtServerName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtServerName.Location = new System.Drawing.Point(78, 4);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(252, 21);
			this.txtServerName.TabIndex = 0;
			this.txtServerName.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(6, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(66, 30);
			this.label2.TabIndex = 2;
			this.label2.Text = "元数据库连接字符串";
			// 
			// txtMetaDBStr
			// 
			this.txtMetaDBStr.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtMetaDBStr.Location = new System.Drawing.Point(78, 30);
			this.txtMetaDBStr.Multiline = true;
			this.txtMetaDBStr.Name = "txtMetaDBStr";
			this.txtMetaDBStr.Size = new System.Drawing.Size(252, 46);
			this.txtMetaDBStr.TabIndex = 1;
			this.txtMetaDBStr.Text = "";
			// 
			// btnLogin
			// 
			this.btnLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnLogin.Location = new System.Drawing.Point(106, 136);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.TabIndex = 3;
			this.btnLogin.Text = "登陆";
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label3.Location = new System.Drawing.Point(0, 130);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(335, 2);
			this.label3.TabIndex = 5;
			// 
			// txtAppDBStr
			// 
			this.txtAppDBStr.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtAppDBStr.Location = new System.Drawing.Point(78, 80);
			this.txtAppDBStr.Multiline = true;
			this.txtAppDBStr.Name = "txtAppDBStr";
			this.txtAppDBStr.Size = new System.Drawing.Size(252, 46);
			this.txtAppDBStr.TabIndex = 2;
			this.txtAppDBStr.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 80);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 34);
			this.label4.TabIndex = 6;
			this.label4.Text = "应用数据库连接字符串";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(182, 136);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取消";
			// 
			// LoginForm
			// 
			this.AcceptButton = this.btnLogin;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(334, 162);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtAppDBStr);
			this.Controls.Add(this.txtMetaDBStr);
			this.Controls.Add(this.txtServerName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "登陆";
			this.ResumeLayout(false);

		}
		#endregion


		public string ServerName
		{
			// Reading trims surrounding whitespace; setting stores the text unchanged.
			get{return this.txtServerName.Text.Trim();}
			set{this.txtServerName.Text = value;}
		}

		public string MetaDBConnStr
		{
			get{return this.txtMetaDBStr.Text.Trim();}
			set{this.txtMetaDBStr.Text = value;}
		}

		public string AppDBConnStr
		{
			get{return this.txtAppDBStr.Text.Trim();}
			set{this.txtAppDBStr.Text = value;}
		}

		private void btnLogin_Click(object sender, System.EventArgs e)
		{
			// Checks run in field order and stop at the first empty field with a warning, leaving
			// the dialog open.
			if(this.ServerName.Trim()=="")
			{
				MessageBox.Show("应用服务器不能够为空!","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if(this.MetaDBConnStr.Trim()=="")
			{
				MessageBox.Show("元数据库连接字符串不能够为空!","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			if(this.AppDBConnStr.Trim()=="")
			{
				MessageBox.Show("应用数据库连接字符串不能够为空!","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

			// DialogResult is set before saving, so ShowDialog reports OK even when the save fails
			// silently.
			this.DialogResult = DialogResult.OK;

			LoginConfigUtil.SaveLoginInfo(this.ServerName,this.AppDBConnStr,this.MetaDBConnStr);

			this.Close();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Stored values are loaded only when the caller left ServerName empty, so values set
			// before the form is shown are kept.
			if(this.ServerName=="")
			{
				string serverName="";
				string appDBStr="";
				string metaDBStr="";
				LoginConfigUtil.GetLoginInfo(ref serverName ,ref appDBStr,ref metaDBStr);

				this.ServerName = serverName;
				this.AppDBConnStr = appDBStr;
				this.MetaDBConnStr = metaDBStr;
			}

		}

	}
}
