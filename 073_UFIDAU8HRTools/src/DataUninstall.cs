/*
 * A dialog whose controls are built by hand in the constructor. On Load the record table is
 * created and ShowData fills the period combo, the unloaded-period list and the record grid. Each
 * button handler reads its selection and calls one DBAccess method with the operator's name. When
 * that call returns false, the handler shows DBAccess.ErrMeg, then refreshes all three views.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.HR.Tools.Biz;

namespace UFIDA.U8.HR.Tools
{
	/// <summary>
	/// 数据卸载: moves the attendance data of a sealed period out into its own tables (unload), or
	/// back into the live tables (load), and lists what was done.
	/// </summary>
	public class DataUninstall : UFIDA.U8.HR.Win.Common.BaseForm
	{
		/// <summary>
		/// The period combo and the unloaded-period list are bound to query results, and the
		/// handlers cast their selected items to DataRowView to read a column by name.
		/// </summary>
		private ComboBox cbo_Period;
		private CheckBox chk_CardData;
		private CheckBox chk_DayResult;
		private CheckBox chk_OverTime;
		private Button btn_UnLoad;
		private ListBox lst_Operated;
		private Button btn_Load;
		private RadioButton rdo_UnLoadRecord;
		private RadioButton rdo_LoadRecord;
		private DataGridView dgv_Record;
		private Button btn_Close;

		public DataUninstall()
		{
			this.cbo_Period = new ComboBox();
			this.chk_CardData = new CheckBox();
			this.chk_DayResult = new CheckBox();
			this.chk_OverTime = new CheckBox();
			this.btn_UnLoad = new Button();
			this.lst_Operated = new ListBox();
			this.btn_Load = new Button();
			this.rdo_UnLoadRecord = new RadioButton();
			this.rdo_LoadRecord = new RadioButton();
			this.dgv_Record = new DataGridView();
			this.btn_Close = new Button();
			// The group boxes are locals, because only the controls inside them are used after
			// construction.
			GroupBox gb_UnLoad = new GroupBox();
			GroupBox gb_Load = new GroupBox();

			this.cbo_Period.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbo_Period.Location = new Point(12, 20);
			this.cbo_Period.Size = new Size(250, 20);
			this.chk_CardData.Text = "刷卡数据";
			this.chk_CardData.Location = new Point(12, 48);
			// All three check boxes start checked, so an unload passes true for every kind of data
			// unless the user clears some.
			this.chk_CardData.Checked = true;
			this.chk_DayResult.Text = "日结果、班段结果";
			this.chk_DayResult.Location = new Point(112, 48);
			this.chk_DayResult.Size = new Size(130, 20);
			this.chk_DayResult.Checked = true;
			this.chk_OverTime.Text = "加班数据";
			this.chk_OverTime.Location = new Point(252, 48);
			this.chk_OverTime.Checked = true;
			this.btn_UnLoad.Text = "卸载";
			this.btn_UnLoad.Location = new Point(272, 18);
			this.btn_UnLoad.Click += new EventHandler(this.btn_UnLoad_Click);
			gb_UnLoad.Text = "卸载考勤期间";
			gb_UnLoad.Location = new Point(12, 8);
			gb_UnLoad.Size = new Size(360, 78);
			gb_UnLoad.Controls.AddRange(new Control[] { this.cbo_Period, this.chk_CardData, this.chk_DayResult, this.chk_OverTime, this.btn_UnLoad });

			this.lst_Operated.Location = new Point(12, 20);
			this.lst_Operated.Size = new Size(250, 60);
			this.btn_Load.Text = "加载";
			this.btn_Load.Location = new Point(272, 18);
			this.btn_Load.Click += new EventHandler(this.btn_Load_Click);
			gb_Load.Text = "已卸载期间";
			gb_Load.Location = new Point(12, 92);
			gb_Load.Size = new Size(360, 90);
			gb_Load.Controls.AddRange(new Control[] { this.lst_Operated, this.btn_Load });

			this.rdo_UnLoadRecord.Text = "卸载记录";
			this.rdo_UnLoadRecord.Location = new Point(12, 188);
			// Only this radio button has a handler. Both buttons sit on the form, so checking the
			// other one unchecks this one and still raises the handler.
			this.rdo_UnLoadRecord.Checked = true;
			this.rdo_UnLoadRecord.CheckedChanged += new EventHandler(this.rdo_Record_CheckedChanged);
			this.rdo_LoadRecord.Text = "加载记录";
			this.rdo_LoadRecord.Location = new Point(122, 188);
			this.dgv_Record.Location = new Point(12, 214);
			this.dgv_Record.Size = new Size(360, 120);
			this.dgv_Record.ReadOnly = true;
			this.dgv_Record.AllowUserToAddRows = false;
			this.btn_Close.Text = "关闭";
			this.btn_Close.Location = new Point(297, 342);
			this.btn_Close.Click += new EventHandler(this.btn_Close_Click);

			this.ClientSize = new Size(384, 377);
			this.Controls.AddRange(new Control[] { gb_UnLoad, gb_Load, this.rdo_UnLoadRecord, this.rdo_LoadRecord, this.dgv_Record, this.btn_Close });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "数据卸载";
			this.Load += new EventHandler(this.DataUninstall_Load);
		}

		/// <summary>
		/// Each call makes a new DBAccess bound to the current user session. Nothing is kept
		/// between handlers, and ErrMeg is always read from the same instance whose call failed.
		/// </summary>
		private DBAccess NewAccess()
		{
			return new DBAccess(this.WinContext.UserSession);
		}

		private void DataUninstall_Load(object sender, EventArgs e)
		{
			// The record table is created before ShowData, so it exists before the first record
			// query each time the dialog opens.
			NewAccess().CreateRecordTable();
			ShowData();
		}

		/// <summary>
		/// The sealed periods that can be unloaded, the periods unloaded now, and the chosen records.
		/// </summary>
		private void ShowData()
		{
			DBAccess da = NewAccess();
			this.cbo_Period.DataSource = da.getTMPeriod();
			this.cbo_Period.DisplayMember = "period";
			this.lst_Operated.DataSource = da.GetOperatedPeriod();
			this.lst_Operated.DisplayMember = "TMPeriod";
			// Type 1 means unload records and type 2 means load records, so with 卸载记录 checked the
			// grid asks for type 1.
			this.dgv_Record.DataSource = da.GetTMOperateRecord(this.rdo_UnLoadRecord.Checked ? 1 : 2);
		}

		private void btn_UnLoad_Click(object sender, EventArgs e)
		{
			// With no period selected, for example when the list is empty, the click does nothing.
			if (this.cbo_Period.SelectedItem == null)
				return;
			string period = ((DataRowView)this.cbo_Period.SelectedItem)["period"].ToString();
			DBAccess da = NewAccess();
			if (!da.ExecUData(period, this.chk_CardData.Checked, this.chk_DayResult.Checked, this.chk_OverTime.Checked, this.WinContext.UserSession.OperatorName))
				MessageBox.Show(da.ErrMeg, "HR实施工具", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// The refresh runs whether or not the unload succeeded, and it rebinds all three
			// views.
			ShowData();
		}

		private void btn_Load_Click(object sender, EventArgs e)
		{
			if (this.lst_Operated.SelectedItem == null)
				return;
			// The period text is trimmed here before it goes to ExecAddData, which the unload
			// handler does not do.
			string period = ((DataRowView)this.lst_Operated.SelectedItem)["TMPeriod"].ToString().Trim();
			DBAccess da = NewAccess();
			if (!da.ExecAddData(period, this.WinContext.UserSession.OperatorName))
				MessageBox.Show(da.ErrMeg, "HR实施工具", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			ShowData();
		}

		private void rdo_Record_CheckedChanged(object sender, EventArgs e)
		{
			// Only the grid is reloaded here, and both period lists stay as they are.
			this.dgv_Record.DataSource = NewAccess().GetTMOperateRecord(this.rdo_UnLoadRecord.Checked ? 1 : 2);
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
