/*
 * Shows a voucher type's list rows in a read-only grid. A double-click and the Open button both
 * call OpenCurrent, which takes the grid's current row and its Guid. OpenCurrent passes them to
 * the caller's drill-through handler when there is one; otherwise it opens that voucher in a modal
 * VoucherForm. An error from either path is shown as a warning, and the list stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.CustomVoucher.VoucherManagement
{
	/// <summary>
	/// The list of a voucher type's vouchers that met the filter; opening a row hands it to the
	/// caller's drill-through handler, or opens the voucher.
	/// </summary>
	public class VoucherListForm : Form
	{
		private readonly VoucherDefinition def;
		private readonly DataGrid grid = new DataGrid();
		private readonly UniqueryHookInHandler uniquery;

		public VoucherListForm(VoucherDefinition def, DataTable rows, UniqueryHookInHandler uniquery)
		{
			this.def = def;
			this.uniquery = uniquery;
			Text = def.Name;
			ClientSize = new Size(860, 520);
			StartPosition = FormStartPosition.CenterScreen;
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.CaptionVisible = false;
			grid.DataSource = rows;
			grid.DoubleClick += delegate { OpenCurrent(); };
			ToolStrip bar = new ToolStrip();
			ToolStripButton open = new ToolStripButton(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Open"));
			open.Click += delegate { OpenCurrent(); };
			ToolStripButton close = new ToolStripButton(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Close"));
			close.Click += delegate { Close(); };
			bar.Items.Add(open);
			bar.Items.Add(close);
			Controls.Add(grid);
			Controls.Add(bar);
		}

		private void OpenCurrent()
		{
			DataTable rows = (DataTable)grid.DataSource;
			// Returns without acting when no row is current or the index lies outside the table,
			// as with an empty list.
			if (grid.CurrentRowIndex < 0 || grid.CurrentRowIndex >= rows.Rows.Count)
				return;
			DataRow row = rows.Rows[grid.CurrentRowIndex];
			// Guid.Empty when the list has no Guid column or the value is not a Guid, such as
			// DBNull. Unless a header row has that Guid, Load then throws ObjectNoDefine, and the
			// catch below shows it.
			Guid id = row.Table.Columns.Contains("Guid") && row["Guid"] is Guid ? (Guid)row["Guid"] : Guid.Empty;
			try
			{
				// With a handler, the handler decides what to open, and the voucher form is not
				// shown.
				if (uniquery != null)
					uniquery(def.Code, new UniqueryArgs(id, row));
				else
					new VoucherForm(def, VoucherStore.Load(def, id), null).ShowDialog(this);
			}
			catch (Exception ex)
			{
				SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
