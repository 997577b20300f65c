/*
 * Drives a form for editing filter definitions: a tree lists the definitions from the model view,
 * and selecting a node loads that definition into a name box, a source picker and a grid of data
 * items whose checkbox column marks the filtered items. The toolbar and the key shortcuts call the
 * same Save, Delete and Cancel paths. The Save button's Enabled flag doubles as the dirty flag:
 * edits in the name box or grid turn on edit state, and SavePrompt asks before leaving a node only
 * while it is on. AfterSelect and TextChanged handlers are detached around changes made by code,
 * so loading data neither looks like a user edit nor binds twice. Delete and VoucherIsSystem each
 * open their own connection.
 */
using System.Data.SqlClient;
using System;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.MVCFramework;
using System.Data;
using SelsaRo.U8.Ex.CustomControls;
using System.Drawing;

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// setViewDataBindings uses the control fields filled by setViewWithEventsReference, and that
	/// method uses sourceForm from setTypedViewReference, so both must run before it.
	/// </summary>
	public class FilterDefinitionController : Controller
	{
		protected internal TextBox txtName;
		protected internal PropertyEditor cmbSource;
		protected internal DataGrid grid;
		protected internal TreeView tvFilter;
		protected internal ToolBarButton tlbNew;
		protected internal ToolBarButton tlbDelete;
		protected internal ToolBarButton tlbSave;
		protected internal ToolBarButton tlbCancel;
		protected internal ToolBarButton tlbExit;
		protected internal ToolBar toolBar;
		protected internal ToolBarButton tlbHelp;

		protected internal FormView sourceForm;
		/// <summary>
		/// Rows with Name and Guid columns; InitTree turns each row into one tree node.
		/// </summary>
		protected DataView filterModels;
		/// <summary>
		/// The definition now shown; it is replaced on node selection, New and Cancel, and Save,
		/// Delete and the grid all work on it.
		/// </summary>
		protected internal FilterModel filtermodel;

		/// <summary>
		/// The same form object as sourceForm, cast once so its controls can be read.
		/// </summary>
		private formFilterDefinition headerSourceForm;
		/// <summary>
		/// Set by CurrentCellChanged and cleared by every grid_Click, so a click toggles a checkbox
		/// only if the current cell moved since the previous click.
		/// </summary>
		private bool bFromCellChanged;

		public FilterDefinitionController()
		{
		}

		protected override void setTypedModelReference()
		{
			// Element 0 of the factory's result array is the definition view.
			this.filterModels = this._models[0] as DataView;
		}

		protected override void setTypedViewReference()
		{
			this.sourceForm = this._view as formFilterDefinition;
		}

		/// <summary>
		/// The key handler checks these same Enabled flags, so F5 and Delete follow the hidden
		/// buttons.
		/// </summary>
		private void SetToolbar()
		{
			this.tlbNew.Visible = false;
			this.tlbDelete.Visible = false;
			this.tlbNew.Enabled = false;
			this.tlbDelete.Enabled = false;
			this.cmbSource.Enabled = false;
		}

		protected override void setViewDataBindings()
		{
			this.tlbSave.Enabled = false;
			this.InitCombo();
			// A first style with the reference column at width 0; InitialGrid rebuilds it for each
			// definition once its source is known.
			this.AddGridStyle(false);
			this.InitTree();
			this.SetToolbar();

			// Save is still disabled, so the first selection asks nothing, and the load below
			// detaches AfterSelect and TextChanged around its own changes, so each stays attached
			// once and loading leaves no edit state.
			this.tvFilter.BeforeSelect += new TreeViewCancelEventHandler(tvFilter_BeforeSelect);
			this.tvFilter.AfterSelect += new TreeViewEventHandler(tvFilter_AfterSelect);
			this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
			this.grid.Click += new EventHandler(grid_Click);
			this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
			// The tree was just filled from the models; the first definition is loaded, or the
			// form is emptied when there are no definitions at all.
			this.LoadDefaultFilter();
		}

		protected override void setViewWithEventsReference()
		{
			this.headerSourceForm = this.sourceForm as formFilterDefinition;
			this.txtName = this.headerSourceForm.txtName;
			this.cmbSource = this.headerSourceForm.cmbSource;
			this.grid = this.headerSourceForm.grid;
			this.tvFilter = this.headerSourceForm.tvFilter;
			this.toolBar = this.headerSourceForm.toolBar;
			this.tlbNew = this.headerSourceForm.tlbNew;
			this.tlbDelete = this.headerSourceForm.tlbDelete;
			this.tlbSave = this.headerSourceForm.tlbSave;
			this.tlbCancel = this.headerSourceForm.tlbCancel;
			this.tlbHelp = this.headerSourceForm.tlbHelp;
			this.tlbExit = this.headerSourceForm.tlbExit;

			// KeyPreview routes keys to the form before the focused control, so the shortcuts work
			// from the grid or name box; a Delete key pressed while typing also reaches Delete if
			// that button is enabled.
			this.headerSourceForm.KeyPreview = true;
			this.headerSourceForm.KeyDown += new KeyEventHandler(headerSourceForm_KeyDown);
		}

		/// <summary>
		/// Each shortcut runs only when its toolbar button is enabled, so keys never do what the
		/// toolbar currently forbids; Cancel and Help have no key.
		/// </summary>
		private void headerSourceForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.F4)
			{
				if (this.tlbExit.Enabled)
				{
					this.headerSourceForm.Close();
				}
			}
			else if (e.KeyCode == Keys.F5)
			{
				if (this.tlbNew.Enabled)
				{
					this.NewFilter();
				}
			}
			else if (e.KeyCode == Keys.F6)
			{
				if (this.tlbSave.Enabled)
				{
					this.Save();
				}
			}
			else if (e.KeyCode == Keys.Delete)
			{
				if (this.tlbDelete.Enabled)
				{
					this.Delete();
				}
			}
		}

		private void InitCombo()
		{
			this.cmbSource.PropertyType = typeof(DataSourceObject);
			this.cmbSource.ReferOnly = true;
		}

		/// <summary>
		/// LoadData must run before InitialGrid, which reads the model's Source for the system
		/// check and its item view for the grid. Errors are shown as a warning and leave the form
		/// partly bound.
		/// </summary>
		protected void BindFilterData()
		{
			try
			{
				// TagString reads this Tag, so clearing it makes any source name count as new in
				// cmbSource_ValueChanged.
				this.cmbSource.Tag = null;
				this.filtermodel.LoadData();
				this.InitialGrid();
				// Detached so setting the name from the model does not switch on edit state.
				this.txtName.TextChanged -= new EventHandler(this.txtName_TextChanged);
				this.txtName.Text = this.filtermodel.Name;
				this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
				DataSourceObject objSource = new DataSourceObject();
				objSource.Name = this.filtermodel.Source;
				this.cmbSource.Object = objSource;
				this.cmbSource.Value = this.filtermodel.SourceCaption;
				this.setReadState();
			}
			catch (Exception ex)
			{
				UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// ReadOnly applies to the whole grid, so standing on Caption also makes grid_Click skip
		/// toggling.
		/// </summary>
		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			// TableStyles[0] is the only style because AddGridStyle clears the list; column
			// indexes are 0 bFilter, 1 ColName, 2 Caption, 3 ChnName.
			string strMappingName = this.grid.TableStyles[0].GridColumnStyles[this.grid.CurrentCell.ColumnNumber].MappingName;
			if (strMappingName == "Caption")
			{
				this.grid.ReadOnly = true;
			}
			else
			{
				this.grid.ReadOnly = false;
			}
			bFromCellChanged = true;
		}

		/// <summary>
		/// Each call clears the styles and builds one style for the "DataItems" table, attaching a
		/// fresh BeforeReference handler to the new column's editor.
		/// </summary>
		protected virtual void AddGridStyle(bool bsystem)
		{
			this.grid.TableStyles.Clear();

			DataGridTableStyle dts = new DataGridTableStyle();
			dts.RowHeadersVisible = false;
			dts.MappingName = "DataItems";
			DataGridBoolColumn gridMcb = new DataGridBoolColumn();
			gridMcb.MappingName = "bFilter";
			gridMcb.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FilterItem");
			// With AllowNull off the checkbox has two states instead of three.
			gridMcb.AllowNull = false;
			gridMcb.Width = 50;
			dts.GridColumnStyles.Add(gridMcb);

			DataGridTextBoxColumn gridtxt = new DataGridTextBoxColumn();
			gridtxt.MappingName = "ColName";
			gridtxt.HeaderText = "ColName";
			// Width 0 hides ColName while keeping it in the style, so the column indexes stay
			// fixed.
			gridtxt.Width = 0;
			dts.GridColumnStyles.Add(gridtxt);

			gridtxt = new DataGridTextBoxColumn();
			gridtxt.MappingName = "Caption";
			gridtxt.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataItem");
			gridtxt.Width = 300;
			dts.GridColumnStyles.Add(gridtxt);

			DataGridPropertyEditorColumn mygridcmb = new DataGridPropertyEditorColumn();
			mygridcmb.MappingName = "ChnName";
			mygridcmb.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceDefine");
			// Example: VoucherIsSystem returns true, so the reference column is shown 500 wide;
			// otherwise it stays hidden at width 0.
			if (bsystem)
			{
				mygridcmb.Width = 500;
			}
			else
			{
				mygridcmb.Width = 0;
			}
			mygridcmb.PropertyType = typeof(ReferenceDefinitionObject);
			mygridcmb.Editor.ReferOnly = true;
			mygridcmb.Editor.BeforeReference += new EventHandler(Editor_BeforeReference);

			dts.GridColumnStyles.Add(mygridcmb);

			this.grid.TableStyles.Add(dts);
			ControlAppearanceFotmtter.FormatDataGrid(this.grid);
		}

		protected virtual void InitialGrid()
		{
			this.AddGridStyle(this.VoucherIsSystem());
			this.grid.AllowDrop = true;
			DataView dv = this.filtermodel.DataItemView();
			// Only filterable items are shown, and row indexes in Save and Editor_BeforeReference
			// refer to this filtered view.
			dv.RowFilter = "bCanFilter=1";
			dv.AllowNew = false;
			dv.AllowDelete = false;
			// Removing before adding keeps exactly one handler on the table, however many times
			// the grid is rebuilt.
			dv.Table.ColumnChanging -= new DataColumnChangeEventHandler(grid_ColumnChanging);
			dv.Table.ColumnChanging += new DataColumnChangeEventHandler(grid_ColumnChanging);
			this.grid.DataSource = dv;
		}

		/// <summary>
		/// If Value is null, ToString throws, and Save reports that the same way as the
		/// empty-source message.
		/// </summary>
		protected virtual void UpdateCodeName()
		{
			try
			{
				if (this.cmbSource.Value.ToString().Length == 0)
				{
					throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSourceEmpty"));
				}

				this.filtermodel.Name = this.txtName.Text;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Buttons are matched by identity; a button not listed does nothing.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (e.Button == this.tlbNew)
			{
				this.NewFilter();
				return;
			}
			if (e.Button == this.tlbDelete)
			{
				this.Delete();
				return;
			}
			if (e.Button == this.tlbSave)
			{
				this.Save();
				return;
			}
			if (e.Button == this.tlbCancel)
			{
				this.Cancel();
				return;
			}
			if (e.Button == this.tlbHelp)
			{
				Helper.ShowHelp(this.sourceForm, 3002, IDataDictionary.SystemID);
				return;
			}
			if (e.Button == this.tlbExit)
			{
				this.headerSourceForm.Close();
				return;
			}
		}

		/// <summary>
		/// Selection is cancelled when the user picks Cancel, when the save fails, or when the
		/// prompt throws.
		/// </summary>
		private void tvFilter_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			try
			{
				if (!this.SavePrompt())
				{
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		private void tvFilter_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// The Tag holds the FilterModel made by InitTree or Save.
			this.filtermodel = this.tvFilter.SelectedNode.Tag as FilterModel;
			this.BindFilterData();
		}

		private void grid_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// ColumnChanging fires for any change to the underlying table, including the toggle
			// written by grid_Click.
			this.setEditState();
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			this.setEditState();
		}

		/// <summary>
		/// Nodes use the same image index selected or not. Each model is built from its Guid only;
		/// BindFilterData calls LoadData when the node is shown.
		/// </summary>
		private void InitTree()
		{
			this.tvFilter.Nodes.Clear();
			for (int i = 0; i < this.filterModels.Count; i++)
			{
				TreeNode tn = new TreeNode(this.filterModels[i]["Name"].ToString(), 6, 6);
				tn.Tag = new FilterModel((Guid)this.filterModels[i]["Guid"]);
				this.tvFilter.Nodes.Add(tn);
			}
		}

		/// <summary>
		/// The AfterSelect handler is detached while the first node is selected so the data is
		/// bound once, here. BeforeSelect still runs SavePrompt, which asks nothing because Save is
		/// disabled whenever this is called.
		/// </summary>
		private void LoadDefaultFilter()
		{
			if (this.tvFilter.Nodes.Count > 0)
			{
				this.tvFilter.AfterSelect -= new TreeViewEventHandler(tvFilter_AfterSelect);
				this.tvFilter.SelectedNode = this.tvFilter.Nodes[0];
				this.filtermodel = this.tvFilter.SelectedNode.Tag as FilterModel;
				this.tvFilter.AfterSelect += new TreeViewEventHandler(this.tvFilter_AfterSelect);
				this.BindFilterData();
			}
			else
			{
				// No definitions remain: the form is cleared and locked, setReadState turns Save
				// and Cancel off, and with DataSource null grid_Click returns early.
				this.txtName.TextChanged -= new EventHandler(this.txtName_TextChanged);
				this.txtName.Text = "";
				this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
				this.cmbSource.Value = null;
				this.cmbSource.Tag = null;
				this.grid.DataSource = null;
				this.setReadState();
				this.tlbDelete.Enabled = false;
				this.txtName.Enabled = false;
				this.cmbSource.Enabled = false;
			}
		}

		/// <summary>
		/// Edit state is set after BindFilterData because that call ends in read state; this turns
		/// Save on, so leaving the new definition prompts.
		/// </summary>
		private void NewFilter()
		{
			this.filtermodel = new FilterModel();
			this.BindFilterData();
			this.txtName.Enabled = true;
			this.cmbSource.Enabled = true;
			this.setEditState();
		}

		/// <summary>
		/// Returns true when leaving is allowed: nothing is dirty, the user says No, or Yes and the
		/// save succeeds; Cancel or a failed save return false.
		/// </summary>
		private bool SavePrompt()
		{
			if (this.tlbSave.Enabled)
			{
				DialogResult dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.Cancel) return false;
				else if (dr == DialogResult.No) return true;
				else return this.Save();
			}
			else
				return true;
		}

		private bool Save()
		{
			DataView dv = (DataView)this.grid.DataSource;

			if (this.grid.CurrentRowIndex >= 0)
			{
				// Commits the edit pending in the current row, e.g. a box ticked just before F6,
				// so the loop below sees it.
				this.grid.Select(this.grid.CurrentRowIndex);
				dv[this.grid.CurrentRowIndex].EndEdit();
			}

			bool b = false;
			// Stops at the first ticked row; with no row ticked, the warning is shown and nothing
			// is saved.
			for (int i = 0; i < dv.Count; i++)
			{
				if (Convert.ToBoolean(dv[i]["bFilter"]))
				{
					b = true;
					break;
				}
			}
			if (!b)
			{
				UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.AtLeastOneFilter",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			b = false;
			// bNew is read before filtermodel.Save runs, so the choice between adding a node and
			// renaming the selected one uses the state from before the save.
			if (this.filtermodel.bNew)
			{
				b = true;
			}

			try
			{
				this.UpdateCodeName();
				this.filtermodel.Save();
			}
			catch (Exception ex)
			{
				UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			// Read state comes before the new node is selected, so BeforeSelect's SavePrompt finds
			// Save disabled and asks nothing.
			this.setReadState();
			if (b)
			{
				TreeNode tn = new TreeNode(this.filtermodel.Name, 6, 6);
				tn.Tag = this.filtermodel;
				// Detached so selecting the new node does not reload the model just saved.
				this.tvFilter.AfterSelect -= new TreeViewEventHandler(this.tvFilter_AfterSelect);
				this.tvFilter.Nodes.Add(tn);
				this.tvFilter.SelectedNode = tn;
				this.tvFilter.AfterSelect += new TreeViewEventHandler(this.tvFilter_AfterSelect);
			}
			else
			{
				// Renames the selected node in place.
				this.tvFilter.SelectedNode.Text = this.filtermodel.Name;
			}
			return true;
		}

		private void Cancel()
		{
			// Read state first, so the node selection inside LoadDefaultFilter does not prompt.
			this.setReadState();
			if (this.filtermodel.bNew)
			{
				this.LoadDefaultFilter();
			}
			else
			{
				// BindFilterData calls LoadData on the node's model and rebinds the form from it.
				this.filtermodel = this.tvFilter.SelectedNode.Tag as FilterModel;
				this.cmbSource.Tag = null;
				this.BindFilterData();
			}
		}

		/// <summary>
		/// Returns the bsystem value of the report whose datasource is the first subsource id for
		/// this filter's source, with null read as 0. When there is no row, ExecuteScalar returns
		/// null and ToString throws; that case, text bool.Parse rejects, and any other error all
		/// give false.
		/// </summary>
		private bool VoucherIsSystem()
		{
			SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
			SqlTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.ReadUncommitted);
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.Transaction = tran;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = "select isnull(bsystem,0) from vqd_rpt_report where datasource = (select top 1 convert(" +
					"nvarchar(50),sourceid) from vqd_subsource where source=@source )";
				cmd.Parameters.Add(new SqlParameter("@source", this.filtermodel.Source.ToString()));
				object b;
				b = cmd.ExecuteScalar();
				return bool.Parse(b.ToString());
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				tran.Commit();
				conn.Close();
			}
		}

		private void Delete()
		{
			// System definitions are refused before any prompt.
			if (this.filtermodel.bSystem)
			{
				UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SystemItem",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Both No and Cancel abort the delete.
			if (UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}

			SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
			SqlTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.Serializable);
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.Transaction = tran;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "VQD_DelFilterDefinition";

				// The Guid comes from the selected node's model, which is also filtermodel when
				// the selection was made through the tree.
				SqlParameter prm = new SqlParameter("@Guid", ((FilterModel)(this.tvFilter.SelectedNode.Tag)).Guid);
				cmd.Parameters.Add(prm);
				prm = new SqlParameter("@msg", SqlDbType.VarChar, 100);
				prm.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(prm);
				prm = new SqlParameter("@success", SqlDbType.Int);
				prm.Direction = ParameterDirection.Output;
				cmd.Parameters.Add(prm);
				cmd.ExecuteNonQuery();
				// Example: the procedure sets @success to 0, so its @msg text is thrown, the catch
				// rolls back and shows it.
				if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
				{
					throw new Exception(cmd.Parameters["@msg"].Value.ToString());
				}
				tran.Commit();

				// Removing the selected node changes the selection; AfterSelect is detached, and
				// LoadDefaultFilter then binds the first remaining node or empties the form.
				this.tvFilter.AfterSelect -= new TreeViewEventHandler(this.tvFilter_AfterSelect);
				this.tvFilter.Nodes.Remove(this.tvFilter.SelectedNode);
				this.tvFilter.AfterSelect += new TreeViewEventHandler(this.tvFilter_AfterSelect);
				this.LoadDefaultFilter();
			}
			catch (Exception ex)
			{
				tran.Rollback();
				UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// New and Delete stay off while the definition is dirty.
		/// </summary>
		private void setEditState()
		{
			this.tlbNew.Enabled = false;
			this.tlbDelete.Enabled = false;
			this.tlbSave.Enabled = true;
			this.tlbCancel.Enabled = true;
		}

		/// <summary>
		/// New and Delete are not re-enabled here.
		/// </summary>
		private void setReadState()
		{
			this.tlbSave.Enabled = false;
			this.tlbCancel.Enabled = false;
		}

		private string TagString
		{
			get
			{
				if (this.cmbSource.Tag != null)
					return this.cmbSource.Tag.ToString();
				else
					return "";
			}
		}

		/// <summary>
		/// A null object clears the source and reloads the items. A named object reloads only when
		/// its name differs from TagString, which is empty after each BindFilterData. Both paths
		/// rebuild the grid and enter edit state.
		/// </summary>
		private void cmbSource_ValueChanged(object sender, EventArgs e)
		{
			DataSourceObject objSource = this.cmbSource.Object as DataSourceObject;

			if (objSource == null)
			{
				this.cmbSource.Tag = null;
				this.filtermodel.Source = "";
				this.filtermodel.LoadDataItems();
				this.InitialGrid();
				this.setEditState();
			}

			if (objSource != null && objSource.Name != this.TagString)
			{
				this.filtermodel.Source = objSource.Name;
				this.filtermodel.LoadDataItems();
				this.InitialGrid();
				this.setEditState();
			}
		}

		private void cmbSource_BeforeReference(object sender, EventArgs e)
		{
			// Makes sure the editor has an object and gives it the current view list from
			// IDataDictionary.getViews.
			DataSourceObject objSource = this.cmbSource.Object as DataSourceObject;
			if (objSource == null)
			{
				objSource = new DataSourceObject();
				this.cmbSource.Object = objSource;
			}
			objSource.dcView = IDataDictionary.getViews();
		}

		/// <summary>
		/// Returns tables of the given type whose report belongs to the current system id; a null
		/// SystemID or type is sent as an empty string. Errors are rethrown after the connection
		/// closes.
		/// </summary>
		private DictionaryCollection getVoucherSourceObjects(string type)
		{
			DataSet ds = new DataSet();
			SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
			if (conn.State != ConnectionState.Open)
			{
				conn.Open();
			}
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = conn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = " select VQD_V_DataTables.TableName as Name,VQD_V_DataTables.Caption,VQD_V_DataTables.Type from VQD_V_DataTables inner join VQD_SubSource on dbo.VQD_SubSource.Source=VQD_V_DataTables.TableName inner join vqd_rpt_report on vqd_rpt_report.datasource = convert(nvarchar(50),VQD_SubSource.sourceid) where isnull(vqd_rpt_report.csystemid ,'EX')=@systemid and VQD_V_DataTables.type =@type";
				cmd.Parameters.Add(new SqlParameter("@systemid", IDataDictionary.SystemID ?? ""));
				cmd.Parameters.Add(new SqlParameter("@type", type ?? ""));
				SqlDataAdapter da = new SqlDataAdapter(cmd);
				da.Fill(ds);
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				conn.Close();
			}

			DataView dv = ds.Tables[0].DefaultView;
			return new DictionaryCollection(dv);
		}

		private void Editor_BeforeReference(object sender, EventArgs e)
		{
			// Links the definition object to the DataRow under the current grid row, indexed
			// through the filtered view; this needs a bound grid and a current row.
			ReferenceDefinitionObject def = (sender as PropertyEditor).Object as ReferenceDefinitionObject;
			if (def == null)
			{
				def = new ReferenceDefinitionObject();
				(sender as PropertyEditor).Object = def;
			}
			def.Row = ((DataView)this.grid.DataSource)[this.grid.CurrentRowIndex].Row;
		}

		/// <summary>
		/// Toggles a bFilter checkbox with one click, but only when the grid is editable and bound,
		/// and the click hit a cell inside the bound rows right after the current cell moved. A
		/// repeated click on the same cell finds the flag cleared and is not toggled here.
		/// </summary>
		private void grid_Click(object sender, EventArgs e)
		{
			if (this.grid.ReadOnly || this.grid.DataSource == null)
			{
				return;
			}
			Point pt = this.grid.PointToClient(Control.MousePosition);
			DataGrid.HitTestInfo myHitTest = this.grid.HitTest(pt);
			// The form's binding manager gives the row count of the bound view.
			BindingManagerBase bm = ((this.sourceForm as formFilterDefinition) as Form).BindingContext[this.grid.DataSource];
			if (this.bFromCellChanged && myHitTest.Row < bm.Count && myHitTest.Type == DataGrid.HitTestType.Cell)
			{
				string strMappingName = this.grid.TableStyles[0].GridColumnStyles[myHitTest.Column].MappingName;
				if (strMappingName == "bFilter")
				{
					// Writing through the grid updates the bound row, which fires ColumnChanging
					// and so enters edit state.
					this.grid[myHitTest.Row, myHitTest.Column] = !((bool)this.grid[myHitTest.Row, myHitTest.Column]);
				}
			}
			this.bFromCellChanged = false;
		}
	}
}
