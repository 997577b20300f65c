/*
 * Shows one voucher's DataSet in generated controls. The constructor sizes the form from the
 * display template, builds a toolbar whose handlers all go through Button, generates the controls
 * and binds them. Collect maps control names to template columns, and Bind uses that map to tie
 * each control to a header column and each grid to the body table. Save runs EndEdit, then
 * Validate, then VoucherStore.Save, in that order. Audit needs a saved voucher and then reloads
 * it, and Reload replaces the data and binds again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.CustomVoucher.ControlGenerator;
using SelsaRo.U8.CustomVoucher.EntityInfo;
using SelsaRo.U8.CustomVoucher.RuleInterface;
using SelsaRo.U8.CustomVoucher.RuleInterface.Exception;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.Exhibition;

namespace SelsaRo.U8.CustomVoucher.VoucherManagement
{
	/// <summary>
	/// A voucher on screen: the controls generated from its display template, bound to its header
	/// row and body rows, with save (after its rules and required fields), audit, delete, print
	/// and drill-through (Uniquery).
	/// </summary>
	public class VoucherForm : Form
	{
		private readonly VoucherDefinition def;
		private DataSet data;
		private readonly UniqueryHookInHandler uniquery;
		private readonly Panel body = new Panel();
		/// <summary>
		/// Maps a control name to its template column. The first column seen under a name is kept,
		/// and columns inside a grid are never collected.
		/// </summary>
		private readonly Dictionary<string, ColumnInfo> columns = new Dictionary<string, ColumnInfo>();

		public VoucherForm(VoucherDefinition def, DataSet data, UniqueryHookInHandler uniquery)
		{
			this.def = def;
			this.data = data;
			this.uniquery = uniquery;
			Text = def.Name;
			// StartPosition and WindowState come from the template only when its report is an
			// IVoucher.
			StartPosition = def.Layout != null && def.Layout.IReport is IVoucher ? ((IVoucher)def.Layout.IReport).StartPosition : FormStartPosition.CenterScreen;
			WindowState = def.Layout != null && def.Layout.IReport is IVoucher ? ((IVoucher)def.Layout.IReport).WindowState : FormWindowState.Normal;
			// The template's report size plus 20 in width and 40 in height. For example, 780x500
			// gives 800x540.
			ClientSize = def.Layout == null ? new Size(800, 560) : new Size(def.Layout.IReport.Size.Width + 20, def.Layout.IReport.Size.Height + 40);

			ToolStrip bar = new ToolStrip();
			// Every handler is wrapped by Button, so an exception from Save, Audit, Delete or
			// printing shows as a warning and the form stays open.
			bar.Items.Add(Button("Save", delegate { Save(); }));
			if (def.bNeedAudit)
			{
				bar.Items.Add(Button("Audit", delegate { Audit(true); }));
				bar.Items.Add(Button("UnAudit", delegate { Audit(false); }));
			}
			bar.Items.Add(Button("Delete", delegate { Delete(); }));
			bar.Items.Add(new ToolStripSeparator());
			bar.Items.Add(Button("Print", delegate { Printer().Print(); }));
			bar.Items.Add(Button("Preview", delegate { Printer().PrintPreview(); }));
			bar.Items.Add(Button("Output", delegate { Printer().OutPut(); }));
			if (uniquery != null)
				bar.Items.Add(Button("Uniquery", delegate { uniquery(def.Code, new UniqueryArgs(Id, Header)); }));
			bar.Items.Add(new ToolStripSeparator());
			bar.Items.Add(Button("Close", delegate { Close(); }));

			body.Dock = DockStyle.Fill;
			body.AutoScroll = true;
			// The fill panel is added before the toolbar, so the toolbar takes its top strip and
			// the panel fills the rest.
			Controls.Add(body);
			Controls.Add(bar);
			if (def.Layout != null)
				Build(new EntityInfo.EntityInfo(def.Layout, def.DataItems));
			Bind();
		}

		private static ToolStripButton Button(string key, EventHandler click)
		{
			// The caption is the resource string "SelsaRo.U8.Ex.Resource.Voucher." plus the key,
			// for example "...Voucher.Save".
			ToolStripButton b = new ToolStripButton(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher." + key));
			b.Click += delegate(object sender, EventArgs e)
			{
				try
				{
					click(sender, e);
				}
				catch (Exception ex)
				{
					UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			};
			return b;
		}

		public DataSet Data
		{
			get { return data; }
		}

		private DataRow Header
		{
			// Row 0 of the header table; VoucherStore.Load throws on zero rows and
			// VoucherStore.New adds one, so a row exists.
			get { return data.Tables[def.HeaderTable].Rows[0]; }
		}

		private Guid Id
		{
			// The header's Guid column must hold a Guid, or the cast throws.
			get { return (Guid)Header["Guid"]; }
		}

		/// <summary>
		/// The generated controls on the form, a group box behind the controls inside it.
		/// </summary>
		private void Build(EntityInfo.EntityInfo form)
		{
			Collect(form);
			ControlGenerator.Controls cs = ControlGenerator.ControlGenerator.Generate(form);
			// Each control is brought to the front as it is added, so a later entry of the list
			// lies above an earlier one; null entries are skipped.
			for (int i = 0; i < cs.Count; i++)
			{
				if (cs[i] == null)
					continue;
				body.Controls.Add(cs[i]);
				cs[i].BringToFront();
			}
		}

		private void Collect(EntityInfo.EntityInfo entity)
		{
			foreach (IInfo info in entity.getElements())
			{
				// Grid entities are not searched further, so a grid's columns never bind to header
				// columns.
				if (info is ColumnInfo && !columns.ContainsKey(info.Name))
					columns[info.Name] = (ColumnInfo)info;
				if (info is EntityInfo.EntityInfo && info.Type != "Grid")
					Collect((EntityInfo.EntityInfo)info);
			}
		}

		/// <summary>
		/// Binds each control to its column of the header row; a grid to the body rows.
		/// </summary>
		private void Bind()
		{
			DataTable header = data.Tables[def.HeaderTable];
			foreach (Control c in body.Controls)
			{
				// Bind runs again after Reload. Clearing first avoids adding a second binding to
				// the same property, which would throw.
				c.DataBindings.Clear();
				if (c is DataGrid)
				{
					if (def.BodyTable != "" && data.Tables.Contains(def.BodyTable))
						((DataGrid)c).DataSource = data.Tables[def.BodyTable];
					continue;
				}
				ColumnInfo info;
				// A control with no template column, or whose column is not in the header table,
				// stays unbound.
				if (!columns.TryGetValue(c.Name, out info) || !header.Columns.Contains(info.DataSource))
					continue;
				string property = c is CheckBox ? "Checked" : c is PropertyEditor ? "Value" : c is DataPicture ? "Data" : "Text";
				// The binding goes to the header table, so it follows its current row, row 0, with
				// formatting on.
				c.DataBindings.Add(property, header, info.DataSource, true);
			}
		}

		private void EndEdit()
		{
			// Pushes the value still being edited into the row. Without it, the last value typed
			// may miss validation, saving or printing.
			BindingContext[data.Tables[def.HeaderTable]].EndCurrentEdit();
			if (def.BodyTable != "" && data.Tables.Contains(def.BodyTable))
				BindingContext[data.Tables[def.BodyTable]].EndCurrentEdit();
		}

		/// <summary>
		/// The rules of the template: a required field must hold a value, and a field's or grid
		/// column's CustomValidate rule must accept its value; the first refusal throws.
		/// </summary>
		public void Validate(DataRow header, DataTable bodyRows)
		{
			if (def.Layout == null)
				return;
			// The page's own script is used, and the report's when that is empty. A null result
			// (empty script) leaves only the required checks; a script that fails to compile
			// throws.
			RuleScript rules = RuleScript.Load(def.Layout.Script != null && def.Layout.Script != "" ? def.Layout.Script : def.Layout.IReport.Script);
			foreach (Drawing d in def.Layout.Drawings)
			{
				if (d is IGrid)
				{
					// Null when the voucher has no body table, and then grids are not checked.
					if (bodyRows == null)
						continue;
					Columns cols = ((IGrid)d).getColumns();
					// Deleted rows are skipped because reading their values throws.
					foreach (DataRow r in bodyRows.Rows)
						if (r.RowState != DataRowState.Deleted)
							for (int i = 0; i < cols.Count; i++)
								Check(rules, cols[i].Caption, cols[i].getMapName().Name, cols[i].bNull, cols[i].CustomValidate, r);
				}
				else if (d is IDataSource)
					Check(rules, d.Text != "" ? d.Text : d.Name, ((IDataSource)d).getDataSource().Name, !(d is IDefaultValidate) || ((IDefaultValidate)d).bNull, d is ICustomValidate ? ((ICustomValidate)d).CustomValidate : "", header);
			}
		}

		private static void Check(RuleScript rules, string caption, string column, bool canBeNull, string rule, DataRow row)
		{
			// A column that is absent from the row's table is not checked.
			if (!row.Table.Columns.Contains(column))
				return;
			object value = row[column];
			// DBNull and whitespace both count as empty; for example, "  " in a required field
			// throws Required with the caption.
			if (!canBeNull && (value == DBNull.Value || value.ToString().Trim() == ""))
				throw new RuleException(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.Required", caption));
			if (rules != null)
				rules.Validate(rule, caption, value, row);
		}

		private void Save()
		{
			// Edits are ended before validating, and validation throws before anything is written.
			EndEdit();
			Validate(Header, def.BodyTable != "" && data.Tables.Contains(def.BodyTable) ? data.Tables[def.BodyTable] : null);
			VoucherStore.Save(def, data);
		}

		private void Audit(bool audit)
		{
			// Unsaved changes block auditing. After Save, AcceptChanges clears them.
			if (data.HasChanges())
				throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.SaveFirst"));
			VoucherStore.Audit(def, Id, audit);
			Reload();
		}

		private void Delete()
		{
			if (UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// A header still in the Added state was never saved, so there is nothing to delete
			// from the database and the form just closes.
			if (Header.RowState != DataRowState.Added)
				VoucherStore.Delete(def, Id);
			Close();
		}

		private void Reload()
		{
			// The Data property returns this new set afterwards.
			data = VoucherStore.Load(def, Id);
			Bind();
		}

		private PrintComponent Printer()
		{
			// Prints the data on screen, unsaved edits included. Unlike IVoucherServer, this adds
			// no user-info table.
			EndEdit();
			if (def.PrintLayout == null)
				throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher.NoPrintTemplate"));
			PrintComponent pc = new PrintComponent();
			pc.Initialize(def.PrintLayout, data);
			return pc;
		}
	}
}
