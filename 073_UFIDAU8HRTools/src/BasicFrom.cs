/*
 * A Windows form gathers HR implementation tools behind buttons: data import, database
 * optimization and attendance data unload, plus re-login and exit. Import loads a component by
 * type name through reflection and passes it the current login. Unload first asks DBAccess, built
 * from the session, whether the attendance version supports it. Optimization and unload each open
 * a modal dialog. The handlers depend on the base form's WinContext for the session and login.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using UFIDA.U8.HR.Tools.Biz;

using UFIDA.U8.HR.Win.Common;

using SelsaRo.U8.Framework.Login.UI;

using EVVOLIN.HR.PR.Reflection;


namespace UFIDA.U8.HR.Tools
{
	/// <summary>
	/// BasicFrom 的摘要说明。
	/// </summary>
	public class BasicFrom : UFIDA.U8.HR.Win.Common.BaseForm
	{
		private System.Windows.Forms.GroupBox gb_Export;
		private System.Windows.Forms.Label lbl_Export;
		private System.Windows.Forms.Button btn_Export;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_UnIntill;
		private System.Windows.Forms.Button btn_Reset;
		private System.Windows.Forms.GroupBox gb_UnIntill;
		private System.Windows.Forms.Button btn_ReIndex;
		private System.Windows.Forms.Button btn_Exit;
		private System.Windows.Forms.GroupBox gb_ReIndex;

			/// <summary>
			/// 必需的设计器变量。
			/// </summary>
			private System.ComponentModel.IContainer components = null;

			public BasicFrom()
			{
				// 该调用是 Windows 窗体设计器所必需的。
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
		this.gb_Export = new System.Windows.Forms.GroupBox();
		this.lbl_Export = new System.Windows.Forms.Label();
		this.btn_Export = new System.Windows.Forms.Button();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.btn_UnIntill = new System.Windows.Forms.Button();
		this.btn_Reset = new System.Windows.Forms.Button();
		this.gb_UnIntill = new System.Windows.Forms.GroupBox();
		this.btn_ReIndex = new System.Windows.Forms.Button();
		this.btn_Exit = new System.Windows.Forms.Button();
		this.gb_ReIndex = new System.Windows.Forms.GroupBox();
		this.gb_Export.SuspendLayout();
		this.gb_UnIntill.SuspendLayout();
		this.gb_ReIndex.SuspendLayout();
		this.SuspendLayout();
		// 
		// gb_Export
		// 
		this.gb_Export.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.lbl_Export,
																				this.btn_Export});
		this.gb_Export.Location = new System.Drawing.Point(23, 22);
		this.gb_Export.Name = "gb_Export";
		this.gb_Export.Size = new System.Drawing.Size(398, 56);
		this.gb_Export.TabIndex = 5;
		this.gb_Export.TabStop = false;
		this.gb_Export.Text = "数据导入";
		// 
		// lbl_Export
		// 
		this.lbl_Export.AutoSize = true;
		this.lbl_Export.Location = new System.Drawing.Point(121, 31);
		this.lbl_Export.Name = "lbl_Export";
		this.lbl_Export.Size = new System.Drawing.Size(113, 12);
		this.lbl_Export.TabIndex = 1;
		this.lbl_Export.Text = "用于导入HR基础数据";
		// 
		// btn_Export
		// 
		this.btn_Export.Location = new System.Drawing.Point(24, 23);
		this.btn_Export.Name = "btn_Export";
		this.btn_Export.Size = new System.Drawing.Size(75, 23);
		this.btn_Export.TabIndex = 0;
		this.btn_Export.Text = "数据导入";
		this.btn_Export.UseVisualStyleBackColor = true;
		this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(121, 21);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(257, 42);
		this.label2.TabIndex = 3;
		this.label2.Text = "系统运行一段时间后会出现运行速度很慢的情况，建议每月或执行过大数据量操作后执行一次优化，此功能可以很大程度" +
			"改善系统运行效率";
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(121, 25);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(224, 28);
		this.label3.TabIndex = 2;
		this.label3.Text = "用于卸载考勤刷卡数据、日结果数据、班段结果数据";
		// 
		// btn_UnIntill
		// 
		this.btn_UnIntill.Location = new System.Drawing.Point(24, 28);
		this.btn_UnIntill.Name = "btn_UnIntill";
		this.btn_UnIntill.Size = new System.Drawing.Size(75, 23);
		this.btn_UnIntill.TabIndex = 1;
		this.btn_UnIntill.Text = "数据卸载";
		this.btn_UnIntill.UseVisualStyleBackColor = true;
		this.btn_UnIntill.Click += new System.EventHandler(this.btn_UnIntill_Click);
		// 
		// btn_Reset
		// 
		this.btn_Reset.Location = new System.Drawing.Point(225, 243);
		this.btn_Reset.Name = "btn_Reset";
		this.btn_Reset.Size = new System.Drawing.Size(75, 23);
		this.btn_Reset.TabIndex = 8;
		this.btn_Reset.Text = "重新登录";
		this.btn_Reset.UseVisualStyleBackColor = true;
		this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
		// 
		// gb_UnIntill
		// 
		this.gb_UnIntill.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.label3,
																				   this.btn_UnIntill});
		this.gb_UnIntill.Location = new System.Drawing.Point(23, 168);
		this.gb_UnIntill.Name = "gb_UnIntill";
		this.gb_UnIntill.Size = new System.Drawing.Size(399, 66);
		this.gb_UnIntill.TabIndex = 7;
		this.gb_UnIntill.TabStop = false;
		this.gb_UnIntill.Text = "数据卸载";
		// 
		// btn_ReIndex
		// 
		this.btn_ReIndex.Location = new System.Drawing.Point(24, 28);
		this.btn_ReIndex.Name = "btn_ReIndex";
		this.btn_ReIndex.Size = new System.Drawing.Size(75, 23);
		this.btn_ReIndex.TabIndex = 2;
		this.btn_ReIndex.Text = "数据库优化";
		this.btn_ReIndex.UseVisualStyleBackColor = true;
		this.btn_ReIndex.Click += new System.EventHandler(this.btn_ReIndex_Click);
		// 
		// btn_Exit
		// 
		this.btn_Exit.Location = new System.Drawing.Point(346, 243);
		this.btn_Exit.Name = "btn_Exit";
		this.btn_Exit.Size = new System.Drawing.Size(75, 23);
		this.btn_Exit.TabIndex = 9;
		this.btn_Exit.Text = "退出";
		this.btn_Exit.UseVisualStyleBackColor = true;
		this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
		// 
		// gb_ReIndex
		// 
		this.gb_ReIndex.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label2,
																				 this.btn_ReIndex});
		this.gb_ReIndex.Location = new System.Drawing.Point(23, 86);
		this.gb_ReIndex.Name = "gb_ReIndex";
		this.gb_ReIndex.Size = new System.Drawing.Size(398, 76);
		this.gb_ReIndex.TabIndex = 6;
		this.gb_ReIndex.TabStop = false;
		this.gb_ReIndex.Text = "数据库优化";
		// 
		// BasicFrom
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(446, 281);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.gb_Export,
																	  this.btn_Reset,
																	  this.gb_UnIntill,
																	  this.btn_Exit,
																	  this.gb_ReIndex});
		this.Name = "BasicFrom";
		this.ShowInTaskbar = true;
		this.Text = "U8HR实施工具";
		this.gb_Export.ResumeLayout(false);
		this.gb_Export.PerformLayout();
		this.gb_UnIntill.ResumeLayout(false);
		this.gb_ReIndex.ResumeLayout(false);
		this.ResumeLayout(false);

		}
		#endregion

		private void btn_UnIntill_Click(object sender, System.EventArgs e)
		{
			DBAccess da = new DBAccess(this.WinContext.UserSession);
			// The unload dialog opens only when JudgeTM returns true; otherwise an information
			// message is shown and nothing else happens.
			if (da.JudgeTM())
			{
				DataUninstall du = new DataUninstall();
				du.ShowDialog();
			}
			else
				MessageBox.Show("您的考勤版本不支持数据卸载！", "HR实施工具", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void btn_Export_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The type is bound by name at run time, so any failure to bind or to call ShowDts
				// is caught below and shown to the user as a message.
				ReflectionBinding rb = new ReflectionBinding("HRDtsdll.DtsInterface", true);
				rb.InvokeMethodVoid("ShowDts",WinContext.U8Login);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"HR实施工具",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		private void btn_ReIndex_Click(object sender, System.EventArgs e)
		{
			ReIndexFrm rif = new ReIndexFrm();
			rif.ShowDialog();
		}

		private void btn_Exit_Click(object sender, System.EventArgs e)
		{
			// Disposing the form ends it, and through Dispose(bool) also releases its designer
			// components.
			this.Dispose();
		}

		private void btn_Reset_Click(object sender, System.EventArgs e)
		{
			clsLogin clsLogin1 = new clsLogin(); 
			bool bReturn = clsLogin1.login( "HB" );
			if (bReturn ) 
			{

				// WinContext.Instance is called only after login succeeds, and receives the new
				// login object.
				UFIDA.U8.HR.Win.Common.WinContext context = UFIDA.U8.HR.Win.Common.WinContext.Instance(clsLogin1);
			}
		}

	}
}
