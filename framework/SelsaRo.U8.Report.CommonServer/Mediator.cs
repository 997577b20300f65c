/*
 * Connects the WinForms controls the host registers (error list, property combo and grid, toolbox,
 * template tree, canvas with its scroll bars, script box) to one open template. LoadTemplateTree
 * reads a DataSet of categories and views and FillTree builds the tree from it. Selecting a view
 * node raises BeforeTemplateSelected and AfterTemplateSelected so the host can open it, and
 * template then wraps that view's row. Saving, renaming, setting the default and deleting each
 * write through ReportViewModel inside a serializable transaction, and the DataSet rows and tree
 * nodes are updated only after the commit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.DesignCanvas;
using SelsaRo.U8.Report.ToolBoxGroupPanel;

namespace SelsaRo.U8.Report.CommonServer
{
	/// <summary>
	/// Joins the designer's windows: the template tree chooses a template (view), the canvas
	/// shows and edits its layout, the toolbox says what a click on the canvas places, the
	/// property grid edits the selection, the script box holds its script and the error list
	/// the script's compile errors. The layout is read from and saved to the database.
	/// </summary>
	public partial class Mediator
	{
		/// <summary>
		/// Null until registerListView; the methods that fill or clear it check for null first.
		/// </summary>
		private ListView listErrors;
		private ComboBox cmbProperty;
		private PropertyGrid propGrid;
		private GroupPanel toolBox;
		private TreeView tvTemplate;
		private Canvas canvas;
		private VScrollBar vScroll;
		private HScrollBar hScroll;
		/// <summary>
		/// Can be registered and unregistered; while it is null the script is read from the layout
		/// instead.
		/// </summary>
		private TextBox scriptBox;

		/// <summary>
		/// Holds the tables "Category" and "Template"; a Template row carries CategoryID, ReportID,
		/// ReportName, DataSource, Guid, Caption, bDefault, bSystem and ts.
		/// </summary>
		private DataSet templates;
		/// <summary>
		/// Kept together with bPrintTemplate so that Refresh can reload the same tree.
		/// </summary>
		private string reportCode = "";
		private bool bPrintTemplate;
		/// <summary>
		/// Wraps the open view's row; null when no view is open.
		/// </summary>
		private TemplateProperty template;
		/// <summary>
		/// Set by script edits and Changed, cleared by a successful save and by
		/// CloseCurrentTemplate.
		/// </summary>
		private bool changed;
		/// <summary>
		/// True while this class changes the tree itself (filling it, adding a new view), so the
		/// select handlers do not ask the host to open a view.
		/// </summary>
		private bool selectingFromTree;

		public event BeforeTemplateTreeNodeSelectHandler BeforeTemplateSelected;
		public event AfterTemplateTreeNodeSelectHandler AfterTemplateSelected;
		public event TemplateTreeNodeMouseUpHandler TemplateTreeNodeMouseUp;
		public event CheckPropertyFormHandler CheckPropertyForm;

		public Mediator()
		{
		}

		#region 注册
		public void registerListView(ListView lv)
		{
			listErrors = lv;
			listErrors.DoubleClick += new EventHandler(listErrors_DoubleClick);
		}

		public void registerProperty(ComboBox cmb, PropertyGrid grid)
		{
			cmbProperty = cmb;
			propGrid = grid;
			cmbProperty.SelectedIndexChanged += new EventHandler(cmbProperty_SelectedIndexChanged);
			propGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(propGrid_PropertyValueChanged);
		}

		public void registerToolBox(GroupPanel groupPanel)
		{
			toolBox = groupPanel;
		}

		public void registerTreeView(TreeView tv)
		{
			tvTemplate = tv;
			tvTemplate.BeforeSelect += new TreeViewCancelEventHandler(tvTemplate_BeforeSelect);
			tvTemplate.AfterSelect += new TreeViewEventHandler(tvTemplate_AfterSelect);
			tvTemplate.MouseUp += new MouseEventHandler(tvTemplate_MouseUp);
		}

		public void registerCanvas(Canvas cv, VScrollBar v, HScrollBar h)
		{
			canvas = cv;
			vScroll = v;
			hScroll = h;
			vScroll.ValueChanged += delegate { Invalidate(); };
			hScroll.ValueChanged += delegate { Invalidate(); };
		}

		public void registerScriptBox(TextBox box)
		{
			scriptBox = box;
			// The text is set before the handler is attached, so loading the box does not mark the
			// template changed.
			scriptBox.Text = Script;
			scriptBox.TextChanged += new EventHandler(scriptBox_TextChanged);
		}

		public void unRegisterScriptBox()
		{
			// A new delegate to the same method on the same instance compares equal, so this
			// detaches the handler added in registerScriptBox.
			if (scriptBox != null)
				scriptBox.TextChanged -= new EventHandler(scriptBox_TextChanged);
			scriptBox = null;
		}

		private void scriptBox_TextChanged(object sender, EventArgs e)
		{
			// The layout check matters because the Script setter dereferences layout;
			// CloseCurrentTemplate clears the box after layout is already null, so that clear is
			// not written back.
			if (layout != null && Script != scriptBox.Text)
			{
				Script = scriptBox.Text;
				changed = true;
			}
		}
		#endregion

		#region 状态
		/// <summary>Whether a template is open on the canvas.</summary>
		public bool HasTemplate
		{
			get { return layout != null; }
		}

		/// <summary>Whether the open template has changes not yet saved.</summary>
		public bool hasChanged
		{
			get { return changed; }
		}

		/// <summary>The open template's tree row; null when none is open.</summary>
		public TemplateProperty templateProperty
		{
			get { return template; }
		}

		public IReport getIReport()
		{
			return layout == null ? null : layout.IReport;
		}

		private string Script
		{
			get { return layout == null ? "" : (layout.IReport.Script ?? ""); }
			set
			{
				// Needs an open layout; the value goes both to the report object and to the
				// layout.
				layout.IReport.Script = value;
				layout.Script = value;
			}
		}
		#endregion

		#region 模板树
		/// <summary>
		/// Fills the template tree for a voucher (its display or its print templates): for print
		/// templates a root, the categories, the templates and their views (leaves at level 3),
		/// for display templates the categories, the templates and their views (level 2). The
		/// view named sel is selected.
		/// </summary>
		public void LoadTemplateTree(string code, bool bPrint, string sel)
		{
			reportCode = code;
			bPrintTemplate = bPrint;
			templates = bPrint ? IDataDictionary.getPrintTemplateByCode(code) : IDataDictionary.getShowTemplateByCode(code);
			FillTree(sel);
		}

		private void FillTree(string sel)
		{
			// Set before Nodes.Clear and reset in finally, so selection events raised while
			// rebuilding never reach the host, even if filling throws.
			selectingFromTree = true;
			tvTemplate.BeginUpdate();
			try
			{
				tvTemplate.Nodes.Clear();
				TreeNodeCollection top = tvTemplate.Nodes;
				if (bPrintTemplate)
				{
					// Only print trees get this root; categories hang under it, which pushes view
					// leaves to level 3.
					TreeNode root = new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Resource.Template.Print"), 0, 1);
					tvTemplate.Nodes.Add(root);
					top = root.Nodes;
				}
				TreeNode selected = null;
				DataTable views = templates.Tables["Template"];
				foreach (DataRow category in templates.Tables["Category"].Rows)
				{
					TreeNode cn = new TreeNode(category["CategoryName"].ToString(), 0, 1);
					top.Add(cn);
					// Groups views by ReportID within one category, so each report gets a single
					// node. For example, two rows with the same ReportID and captions "X" and "Y"
					// give one report node with two leaves.
					Hashtable reports = new Hashtable();
					// The filter puts the CategoryID in quotes; rows come sorted by ReportName,
					// then Caption.
					foreach (DataRow view in views.Select("CategoryID = '" + category["CategoryID"] + "'", "ReportName, Caption"))
					{
						TreeNode rn = (TreeNode)reports[view["ReportID"]];
						if (rn == null)
						{
							rn = new TreeNode(view["ReportName"].ToString(), 2, 2);
							// A report node's Tag is its DataSource string and a view node's Tag
							// is its DataRow; ViewRow, tvTemplate_MouseUp and NewTemplate tell the
							// levels apart by this.
							rn.Tag = view["DataSource"].ToString();
							reports[view["ReportID"]] = rn;
							cn.Nodes.Add(rn);
						}
						// A row with no Guid stands for a report without views, so it adds only
						// the report node.
						if (view["Guid"] == DBNull.Value)
							continue;
						TreeNode vn = new TreeNode(view["Caption"].ToString(), 3, 3);
						vn.Tag = view;
						rn.Nodes.Add(vn);
						// A null or empty sel selects nothing.
						if (sel != null && sel != "" && view["Guid"].ToString() == sel)
							selected = vn;
					}
				}
				tvTemplate.ExpandAll();
				// Runs while selectingFromTree is still true, so the host is not told of this
				// selection.
				if (selected != null)
					tvTemplate.SelectedNode = selected;
			}
			finally
			{
				tvTemplate.EndUpdate();
				selectingFromTree = false;
			}
		}

		private static DataRow ViewRow(TreeNode node)
		{
			// Returns null for the root, category and report nodes, whose Tag is not a DataRow.
			return node == null ? null : node.Tag as DataRow;
		}

		private void tvTemplate_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			DataRow row = ViewRow(e.Node);
			if (row != null && !selectingFromTree && BeforeTemplateSelected != null)
				BeforeTemplateSelected(row["Guid"].ToString(), row);
		}

		private void tvTemplate_AfterSelect(object sender, TreeViewEventArgs e)
		{
			DataRow row = ViewRow(e.Node);
			if (row == null || selectingFromTree)
				return;
			// Selecting the view that is already open does not open it again.
			if (template != null && template.Row == row)
				return;
			if (AfterTemplateSelected != null)
				AfterTemplateSelected(row["Guid"].ToString(), row);
		}

		private void tvTemplate_MouseUp(object sender, MouseEventArgs e)
		{
			TreeNode node = tvTemplate.GetNodeAt(e.X, e.Y);
			if (node != null && e.Button == MouseButtons.Right)
				tvTemplate.SelectedNode = node;
			if (TemplateTreeNodeMouseUp == null)
				return;
			DataRow row = ViewRow(node);
			// Takes the data source from a view row or from a report node's string Tag; it is ""
			// for the root, a category or empty space.
			string dataSource = row != null ? row["DataSource"].ToString() : (node != null && node.Tag is string ? (string)node.Tag : "");
			TemplateTreeNodeMouseUp(sender, e, row == null ? "" : row["Guid"].ToString(), row, dataSource);
		}

		/// <summary>
		/// Depth-first search comparing Tag by reference with the given row.
		/// </summary>
		private TreeNode FindNode(TreeNodeCollection nodes, DataRow row)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Tag == row)
					return n;
				TreeNode found = FindNode(n.Nodes, row);
				if (found != null)
					return found;
			}
			return null;
		}
		#endregion

		#region 模板的增删改
		/// <summary>
		/// Adds a view under the template chosen in the tree, not yet saved; dataSource gets the
		/// template's data source. The caller opens it.
		/// </summary>
		public void NewTemplate(ReportViewModel model, ref string dataSource)
		{
			TreeNode reportNode = tvTemplate.SelectedNode;
			// Climbs from the selected node to its report node. A selected category or root has no
			// string Tag on its path upward, so it ends at null and throws.
			while (reportNode != null && !(reportNode.Tag is string))
				reportNode = reportNode.Parent;
			if (reportNode == null)
				throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SelectTemplate"));
			DataRow sibling = null;
			// The last non-deleted row with the same data source and report name supplies
			// CategoryID and ReportID; if none exists, those columns keep their defaults.
			foreach (DataRow r in templates.Tables["Template"].Rows)
				if (r.RowState != DataRowState.Deleted && r["DataSource"].ToString() == (string)reportNode.Tag && r["ReportName"].ToString() == reportNode.Text)
					sibling = r;
			DataRow row = templates.Tables["Template"].NewRow();
			if (sibling != null)
			{
				row["CategoryID"] = sibling["CategoryID"];
				row["ReportID"] = sibling["ReportID"];
			}
			row["ReportName"] = reportNode.Text;
			row["DataSource"] = reportNode.Tag;
			row["Guid"] = model.Guid;
			row["Caption"] = model.Caption;
			row["bDefault"] = false;
			row["bSystem"] = false;
			row["ts"] = 0m;
			templates.Tables["Template"].Rows.Add(row);
			dataSource = (string)reportNode.Tag;
			TreeNode vn = new TreeNode(model.Caption, 3, 3);
			vn.Tag = row;
			reportNode.Nodes.Add(vn);
			selectingFromTree = true;
			// The new leaf is selected without raising the host events; the caller opens it.
			tvTemplate.SelectedNode = vn;
			selectingFromTree = false;
			// The row stays in the Added state, which tells SaveToDatabase to insert it as a view
			// before saving its layout.
			template = new TemplateProperty(row);
		}

		private ReportViewModel ViewModel(DataRow row)
		{
			ReportViewModel m = new ReportViewModel(IDataDictionary.ConnString);
			// A missing ReportID is passed as Guid.Empty.
			m.ConvertFromDataRow(row, row["ReportID"] == DBNull.Value ? Guid.Empty : (Guid)row["ReportID"]);
			return m;
		}

		private delegate void DbWork(SqlConnection conn, SqlTransaction tran);

		/// <summary>
		/// Each call opens its own connection and serializable transaction; it commits if the work
		/// returns and otherwise rolls back and rethrows, and the using block disposes the
		/// connection.
		/// </summary>
		private static void InTransaction(DbWork work)
		{
			using (SqlConnection conn = new SqlConnection(IDataDictionary.ConnString))
			{
				conn.Open();
				SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
				try
				{
					work(conn, tran);
					tran.Commit();
				}
				catch
				{
					tran.Rollback();
					throw;
				}
			}
		}

		/// <summary>
		/// Saves the open template: a new one first as a view of its report, then its layout.
		/// </summary>
		public void SaveToDatabase()
		{
			if (layout == null)
				return;
			// Takes the box text so that the saved script matches what the window shows.
			Script = scriptBox != null ? scriptBox.Text : Script;
			InTransaction(delegate(SqlConnection conn, SqlTransaction tran)
			{
				// An unsaved view is inserted (op 0) in the same transaction as its layout, so if
				// one save fails the other is rolled back too.
				if (template != null && template.NodeState == DataRowState.Added)
				{
					ReportViewModel m = ViewModel(template.Row);
					m.op = 0;
					m.Save(conn, tran);
				}
				layout.Drawings = drawings;
				layout.Save(conn, tran);
			});
			// Accepting changes only after a commit takes the row out of the Added state, so the
			// next save does not insert it again; if the transaction throws, the row stays Added
			// and changed stays true.
			if (template != null)
				template.Row.AcceptChanges();
			changed = false;
		}

		public void ModifyName(ReportViewModel model)
		{
			if (template == null)
				return;
			DataRow row = template.Row;
			ReportViewModel m = ViewModel(row);
			m.Caption = model.Caption;
			m.op = 1;
			// The database is updated first; the row, the tree node, the report text and the
			// canvas parent's caption change only after the commit.
			InTransaction(delegate(SqlConnection conn, SqlTransaction tran) { m.Save(conn, tran); });
			row["Caption"] = model.Caption;
			row.AcceptChanges();
			TreeNode node = FindNode(tvTemplate.Nodes, row);
			if (node != null)
				node.Text = model.Caption;
			layout.IReport.Text = model.Caption;
			if (canvas != null && canvas.Parent != null)
				canvas.Parent.Text = model.Caption;
		}

		/// <summary>
		/// Makes the open view its template's default, and the template's other views not.
		/// </summary>
		public void SetAsDefault()
		{
			// An unsaved view is refused because it has no database row to update.
			if (template == null || template.NodeState == DataRowState.Added)
				throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SaveFirst"));
			DataRow row = template.Row;
			List<DataRow> siblings = new List<DataRow>();
			// Siblings are all non-deleted rows with the same ReportID, the open row included.
			foreach (DataRow r in templates.Tables["Template"].Rows)
				if (r.RowState != DataRowState.Deleted && Equals(r["ReportID"], row["ReportID"]))
					siblings.Add(r);
			InTransaction(delegate(SqlConnection conn, SqlTransaction tran)
			{
				foreach (DataRow r in siblings)
				{
					bool isDefault = r == row;
					// Rows that already hold the wanted value are skipped, while a DBNull value is
					// always written. Example: views A (default), B and C, with C open, write A
					// false and C true and skip B.
					if (r["bDefault"] != DBNull.Value && Convert.ToBoolean(r["bDefault"]) == isDefault)
						continue;
					ReportViewModel m = ViewModel(r);
					m.bDefault = isDefault;
					m.op = 1;
					m.Save(conn, tran);
				}
			});
			foreach (DataRow r in siblings)
				r["bDefault"] = r == row;
			templates.Tables["Template"].AcceptChanges();
		}

		/// <summary>
		/// Deletes the open view (a system view is refused) and opens the next one of its
		/// template, if any.
		/// </summary>
		public void DeleteTemplateAndShowNext()
		{
			if (template == null)
				return;
			DataRow row = template.Row;
			// A system view throws before anything is deleted.
			if (row["bSystem"] != DBNull.Value && Convert.ToBoolean(row["bSystem"]))
				throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemReport"));
			// A row still in the Added state exists only in memory, so no database delete is
			// needed.
			if (row.RowState != DataRowState.Added)
			{
				ReportViewModel m = ViewModel(row);
				InTransaction(delegate(SqlConnection conn, SqlTransaction tran) { m.Delete(conn, tran); });
			}
			TreeNode node = FindNode(tvTemplate.Nodes, row);
			// Picks the following sibling, or failing that the previous one, before the node is
			// removed.
			TreeNode next = node == null ? null : (node.NextNode ?? node.PrevNode);
			if (node != null)
				node.Remove();
			row.Delete();
			// Delete followed by AcceptChanges removes the row from the table.
			row.Table.AcceptChanges();
			// Closing first sets template to null, so selecting the next view passes the check in
			// AfterSelect and the host opens it.
			CloseCurrentTemplate();
			if (next != null && ViewRow(next) != null)
				tvTemplate.SelectedNode = next;
		}

		/// <summary>
		/// Adds the view just saved as a copy of the open one (SaveAsForm) to the tree.
		/// </summary>
		public void SaveReportAs(ReportViewModel model)
		{
			if (template == null)
				return;
			DataRow row = templates.Tables["Template"].NewRow();
			// Copies every column of the open row (category, report, data source), then replaces
			// the identity fields.
			row.ItemArray = template.Row.ItemArray;
			row["Guid"] = model.Guid;
			row["Caption"] = model.Caption;
			row["bDefault"] = false;
			row["bSystem"] = false;
			row["ts"] = model.ts;
			templates.Tables["Template"].Rows.Add(row);
			// The copy has already been saved, so it is marked unchanged instead of left Added.
			row.AcceptChanges();
			TreeNode node = FindNode(tvTemplate.Nodes, template.Row);
			// The new leaf goes beside the open view under the same report node and is not
			// selected.
			if (node != null && node.Parent != null)
			{
				TreeNode vn = new TreeNode(model.Caption, 3, 3);
				vn.Tag = row;
				node.Parent.Nodes.Add(vn);
			}
		}

		/// <summary>
		/// Reads the tree again and keeps the open template if it is still there; a template not
		/// saved is dropped.
		/// </summary>
		public void Refresh()
		{
			// The tree is reloaded from the database, so a view that was never saved cannot be
			// found again.
			string sel = template == null ? "" : template.Row["Guid"].ToString();
			bool stillThere = false;
			LoadTemplateTree(reportCode, bPrintTemplate, sel);
			foreach (DataRow r in templates.Tables["Template"].Rows)
				if (r["Guid"].ToString() == sel)
				{
					// The wrapper is rebuilt on the reloaded row, because the old row belongs to
					// the DataSet that LoadTemplateTree replaced.
					template = new TemplateProperty(r);
					stillThere = true;
				}
			if (!stillThere)
				CloseCurrentTemplate();
		}

		public void CloseCurrentTemplate()
		{
			// layout is cleared before the script box below, so scriptBox_TextChanged ignores the
			// cleared text.
			layout = null;
			drawings = null;
			bounds = null;
			selection.Clear();
			undoStack.Clear();
			template = null;
			changed = false;
			if (cmbProperty != null)
			{
				cmbProperty.Items.Clear();
				propGrid.SelectedObject = null;
			}
			if (scriptBox != null)
				scriptBox.Text = "";
		}
		#endregion

		#region 属性窗口
		/// <summary>
		/// True while the code itself changes the combo, so cmbProperty_SelectedIndexChanged does
		/// not treat that as a user pick.
		/// </summary>
		private bool fillingCombo;

		private void FillPropertyCombo()
		{
			if (cmbProperty == null)
				return;
			fillingCombo = true;
			cmbProperty.Items.Clear();
			if (layout != null)
			{
				// The report comes first, then one entry for each drawing in the order of
				// drawings.
				cmbProperty.Items.Add(new PropertyItem(layout.IReport));
				foreach (Drawing d in drawings)
					cmbProperty.Items.Add(new PropertyItem(d));
			}
			fillingCombo = false;
		}

		/// <summary>
		/// Shows the selection in the property grid and its name in the combo.
		/// </summary>
		private void ShowProperties()
		{
			if (propGrid == null)
				return;
			// No selection shows the report, one selection shows that drawing, and several are
			// shown together with target null.
			object target = selection.Count == 0 ? (object)(layout == null ? null : layout.IReport) : (selection.Count == 1 ? selection[0] : null);
			if (selection.Count > 1)
				propGrid.SelectedObjects = selection.ToArray();
			else
				propGrid.SelectedObject = target;
			fillingCombo = true;
			// Matching is by reference; with several drawings selected, no entry matches and the
			// combo stays empty.
			cmbProperty.SelectedIndex = -1;
			for (int i = 0; i < cmbProperty.Items.Count; i++)
				if (((PropertyItem)cmbProperty.Items[i]).Target == target)
					cmbProperty.SelectedIndex = i;
			fillingCombo = false;
		}

		private void cmbProperty_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (fillingCombo || cmbProperty.SelectedItem == null)
				return;
			object target = ((PropertyItem)cmbProperty.SelectedItem).Target;
			// Picking the report entry leaves the selection empty, which ShowProperties then shows
			// as the report.
			selection.Clear();
			if (target is Drawing)
				selection.Add((Drawing)target);
			ShowProperties();
			Invalidate();
		}

		private void propGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// A grid edit may change band heights or the report width, so positions are recomputed
			// and each band is widened to at least the report width; widths are never narrowed
			// here.
			if (bounds != null)
			{
				bounds.calcPosition(new EventHandler(band_yChanged));
				foreach (Bound b in bounds)
					b.Width = Math.Max(b.Width, layout.IReport.Size.Width);
			}
			Changed();
			// The combo is rebuilt because the edit may have changed a name.
			FillPropertyCombo();
			ShowProperties();
			Invalidate();
		}

		/// <summary>An entry of the property combo: the name and kind of an element.</summary>
		private class PropertyItem
		{
			public readonly object Target;

			public PropertyItem(object target)
			{
				Target = target;
			}

			public override string ToString()
			{
				// Shows the name and the type separated by two spaces; Target is either a Drawing
				// or an IReport.
				if (Target is Drawing)
					return ((Drawing)Target).Name + "  " + ((Drawing)Target).Type;
				return ((IReport)Target).Name + "  " + ((IReport)Target).Type;
			}
		}
		#endregion
	}
}
