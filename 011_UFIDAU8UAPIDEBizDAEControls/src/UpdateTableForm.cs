using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// UpdateTableForm: 物理表修改的窗体
	/// </summary>
	public class UpdateTableForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// table: 物理表
		/// </summary>
		private PhysicsTableCtrl tableCtrl;

		/// <summary>
		/// 配置服务代理
		/// </summary>
		private ConfigureServiceProxy _proxy = null;

		/// <summary>
		/// _appDBConnStr
		/// </summary>
		private string _appDBConnStr = null;

		/// <summary>
		/// 物理表的编号
		/// </summary>
		private string _metaId = null;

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
			//
            // UpdateTableForm
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(670, 418);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "UpdateTableForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "修改物理表";
		}
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="metaId"></param>
		/// <param name="appDBConnStr"></param>
		public UpdateTableForm(ConfigureServiceProxy proxy, string metaId, string appDBConnStr)
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			_proxy = proxy;
			_metaId = metaId;
			_appDBConnStr = appDBConnStr;

			// 读取表
			PhysicsTable table = GetTableFromID();
			// Closing waits until the form loads, so the control is still built and given
			// a null table below.
			if ( table == null)
			{
                MessageBox.Show("该表已经被删除！");
				// A deleted table gives OK rather than Cancel, so a caller checking only for OK
				// must also handle a null from GetUpdatedTable.
				this.DialogResult = DialogResult.OK;
				this.Load += delegate { this.Close(); };
			}

            // The table control is made in code, not in InitializeComponent, and must exist before
            // Table is set on it.
            InitTableCtrl();
            this.tableCtrl.Table = table;
			this.Text = string.Format("修改物理表：{0}", metaId);
		}

		/// <summary>
		/// InitTableCtrl: 初始化物理表页面
		/// </summary>
		private void InitTableCtrl()
		{
            this.tableCtrl = new PhysicsTableCtrl();
            this.tableCtrl.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.tableCtrl.Location = new System.Drawing.Point(0, 6);
            this.tableCtrl.Name = "tableCtrl";
            this.tableCtrl.Size = new System.Drawing.Size(536, 284);
            this.tableCtrl.TabIndex = 0;
			this.tableCtrl.Table = null;
            // Dock Fill overrides the anchor, location and size above, so the control always fills
            // the form.
            this.tableCtrl.Dock = DockStyle.Fill;
            this.Controls.Add(this.tableCtrl);
 		}

		/// <summary>
		/// 取得修改后的物理表
		/// </summary>
		/// <returns></returns>
		public PhysicsTable GetUpdatedTable()
		{
			// Returns whatever the control holds now, including any edits made; null when the
			// table was not found.
			return this.tableCtrl.Table;
		}

		/// <summary>
		/// 读取物理表
		/// </summary>
		/// <returns></returns>
		private PhysicsTable GetTableFromID()
		{
			return _proxy.GetTable(this._metaId );
		}

		private void btnOk_Click(object sender, EventArgs e)
		{

		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{

		}
	}
}
