/*
 * A resizable tool-window dialog that fills itself with an SQLQueryCtrl, makes the control's OK
 * and Cancel buttons visible, and shows the query setting passed to the constructor. Query reads
 * the setting back from the control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	public class SQLQueryForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private SQLQueryCtrl queryCtrl;

		public SQLQueryForm(UFIDA.U8.UAP.Services.BizDAE.Elements.SQLQuerySetting query)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Built after InitializeComponent and docked to fill, so the control takes the whole
			// client area.
			this.queryCtrl = new SQLQueryCtrl();
			this.queryCtrl.Name = "queryCtrl";
			this.queryCtrl.Dock = DockStyle.Fill;
			this.queryCtrl.btnOk.Visible = true;
			this.queryCtrl.btnCancel.Visible = true;
			this.Controls.Add(this.queryCtrl);
			// The query must be assigned before ShowQueryInfo displays it.
			this.queryCtrl.Query=query;
			this.queryCtrl.ShowQueryInfo();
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
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(670, 453);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SQLQueryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SQL查询设置";
        }
        #endregion

		public UFIDA.U8.UAP.Services.BizDAE.Elements.SQLQuerySetting Query
		{
			get{return this.queryCtrl.Query;}
		}

	}
}
