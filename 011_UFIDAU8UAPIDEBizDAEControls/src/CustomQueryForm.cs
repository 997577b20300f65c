/*
 * Dialog that hosts a CustomQueryCtrl filling the whole window to edit a CustomQuerySetting; the
 * constructor hands the setting to the control, and Query reads it back from the control.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	public class CustomQueryForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private CustomQueryCtrl queryCtrl;
		public UFIDA.U8.UAP.Services.BizDAE.Elements.CustomQuerySetting Query
		{
			get
			{
				// Reads straight from the hosted control rather than a stored copy.
				return queryCtrl.Query;
			}
		}
		#region Designer code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			// 
			// CustomQueryForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(670, 453);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "CustomQueryForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "自定义查询设置";
		}
	
		#endregion
		#endregion
		public CustomQueryForm(CustomQuerySetting query)
		{
			InitializeComponent();
			queryCtrl =new CustomQueryCtrl();
			queryCtrl.Name="queryCtrl";
			queryCtrl.Dock = DockStyle.Fill;
			// The form itself adds no buttons, so the control's own OK and Cancel buttons are made
			// visible.
			queryCtrl.btnOk.Visible =true;
			queryCtrl.btnCancel.Visible =true;
			this.Controls.Add(queryCtrl);
			queryCtrl.Query =query;
			queryCtrl.ShowQueryInfo();
		}
	}
}
