namespace SelsaRo.U8.Report.Designer
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using SelsaRo.U8.Ex.CustomControls;
	using SelsaRo.U8.Ex.MVCFramework;
	using SelsaRo.U8.Ex.ResourceServer;

	/// <summary>The toolbar state of a definition window: browsing, a new definition, or one being edited.</summary>
	public enum EditStatus
	{
		View,
		New,
		Edit
	}

	/// <summary>
	/// Drives a definition window with the definitions (reports) in a tree on the left and the
	/// chosen one's fields on the right: choosing a node binds its row; the toolbar adds, saves,
	/// cancels, deletes, shows help and closes; leaving a changed definition asks whether to save
	/// it. What a definition is, how it is saved and deleted, is left to the subclass.
	/// </summary>
	public class TreeViewController : Controller
	{
		protected internal FormView sourceForm;
		protected internal TextBox txtHidden;
		protected internal TreeView tvFilter;
		protected internal ToolTip toolTip;
		protected internal ToolBar toolBar;
		protected internal ToolBarButton tlbNew;
		protected internal ToolBarButton tlbDelete;
		protected internal ToolBarButton tlbSave;
		protected internal ToolBarButton tlbCancel;
		protected internal ToolBarButton tlbHelp;
		protected internal ToolBarButton tlbExit;
		protected internal ToolBarButton tlbCopy;
		protected internal ToolBarButton tlbRefresh;
		protected internal ToolBarButton tlbAuth;

		/// <summary>The definitions, one row each.</summary>
		protected DataView reports;
		/// <summary>The definition on the form; null when a tree node that is no definition is chosen.</summary>
		protected DataRow row;
		protected CurrencyManager bmb;
		/// <summary>A window opened from this one (a designer); the form is locked while it is open.</summary>
		protected Form childForm;
		/// <summary>The depth of the definition nodes in the tree: 1 directly under the root, 2 under a category.</summary>
		protected int iLayer = 1;
		protected EditStatus currentStatus = EditStatus.View;

		public TreeViewController()
		{
		}

		#region MVC
		protected override void setTypedViewReference()
		{
			sourceForm = _view;
		}

		/// <summary>
		/// Binds the definitions and hooks the toolbar and the window's closing; the tree is filled
		/// when the window loads, once the subclass has bound its controls.
		/// </summary>
		protected override void setViewDataBindings()
		{
			bmb = (CurrencyManager)sourceForm.BindingContext[reports];
			toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
			sourceForm.Closing += new System.ComponentModel.CancelEventHandler(sourceForm_Closing);
			sourceForm.Load += new EventHandler(sourceForm_Load);
		}

		private void sourceForm_Load(object sender, EventArgs e)
		{
			UnRegisteredTreeViewEvent();
			InitTree("");
			UnRegisteredTreeViewEvent();
			RegisteredTreeViewEvent();
			if (tvFilter.SelectedNode == null && tvFilter.Nodes.Count > 0)
				tvFilter.SelectedNode = tvFilter.Nodes[0];
			Select(tvFilter.SelectedNode);
		}
		#endregion

		#region 子类实现
		protected virtual void BindData() { }
		protected virtual void BindNullData() { }
		protected virtual void New() { }
		protected virtual void Save() { }
		protected virtual void Delete() { }
		protected virtual void OtherClick(ToolBarButtonClickEventArgs e) { }
		protected virtual void ShowAuthConfigWindow() { }
		protected virtual void AfterSelected() { }

		/// <summary>Whether the definition's other data (its grid) has changes not saved.</summary>
		protected virtual bool OtherChanged
		{
			get { return false; }
		}

		/// <summary>The image of a definition node.</summary>
		protected virtual int ImageIndex
		{
			get { return 0; }
		}

		/// <summary>The help topic of the window.</summary>
		protected virtual int getFileIndex()
		{
			return 0;
		}

		/// <summary>The column a definition node shows.</summary>
		protected virtual string TextColName
		{
			get { return "Name"; }
		}

		protected virtual void AfterSave(bool bNew)
		{
			InitTree(row[TextColName].ToString());
		}

		protected virtual void AfterCancel()
		{
			Select(tvFilter.SelectedNode);
		}

		protected virtual void AfterDelete()
		{
			InitTree(reports.Count > 0 ? reports[0][TextColName].ToString() : "");
			Select(tvFilter.SelectedNode);
		}

		/// <summary>
		/// A node per definition, the one whose text is sel chosen (else the first).
		/// </summary>
		protected virtual void InitTree(string sel)
		{
			UnRegisteredTreeViewEvent();
			try
			{
				tvFilter.Nodes.Clear();
				TreeNode selected = null;
				for (int i = 0; i < reports.Count; i++)
				{
					TreeNode node = new TreeNode(reports[i][TextColName].ToString(), ImageIndex, ImageIndex);
					node.Tag = reports[i].Row;
					tvFilter.Nodes.Add(node);
					if (selected == null && node.Text == sel)
						selected = node;
				}
				if (selected == null && tvFilter.Nodes.Count > 0)
					selected = tvFilter.Nodes[0];
				tvFilter.SelectedNode = selected;
				tvFilter.ExpandAll();
			}
			finally
			{
				RegisteredTreeViewEvent();
			}
		}
		#endregion

		#region 树
		protected bool HasData
		{
			get { return reports != null && reports.Count > 0; }
		}

		public void RegisteredTreeViewEvent()
		{
			tvFilter.BeforeSelect += new TreeViewCancelEventHandler(tvFilter_BeforeSelect);
			tvFilter.AfterSelect += new TreeViewEventHandler(tvFilter_AfterSelect);
		}

		public void UnRegisteredTreeViewEvent()
		{
			tvFilter.BeforeSelect -= new TreeViewCancelEventHandler(tvFilter_BeforeSelect);
			tvFilter.AfterSelect -= new TreeViewEventHandler(tvFilter_AfterSelect);
		}

		/// <summary>Whether the definition on the form has changes not saved.</summary>
		protected bool Changed
		{
			get
			{
				if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
					return false;
				EndEdit();
				return row.RowState != DataRowState.Unchanged || OtherChanged;
			}
		}

		private void tvFilter_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (childForm != null || !AskToSave())
				e.Cancel = true;
		}

		private void tvFilter_AfterSelect(object sender, TreeViewEventArgs e)
		{
			Select(e.Node);
		}

		/// <summary>
		/// Binds the definition of a node; a node that is none (a category) clears the form.
		/// </summary>
		private void Select(TreeNode node)
		{
			DataRow r = node == null ? null : node.Tag as DataRow;
			int index = RowIndex(r);
			if (index < 0)
			{
				row = null;
				BindNullData();
				return;
			}
			bmb.Position = index;
			row = r;
			BindData();
			AfterSelected();
		}

		private int RowIndex(DataRow r)
		{
			if (r != null)
				for (int i = 0; i < reports.Count; i++)
					if (reports[i].Row == r)
						return i;
			return -1;
		}

		/// <summary>
		/// Asks whether to save a changed definition: Yes saves, No drops the changes, Cancel
		/// stays. False when the user stays or the save fails.
		/// </summary>
		private bool AskToSave()
		{
			if (!Changed)
				return true;
			DialogResult dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dr == DialogResult.Cancel)
				return false;
			try
			{
				if (dr == DialogResult.Yes)
					InnerSave();
				else
					CancelEdit();
			}
			catch (CanceledException)
			{
				return false;
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
				return false;
			}
			return true;
		}

		private void sourceForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (childForm != null || !AskToSave())
				e.Cancel = true;
		}
		#endregion

		#region 工具栏
		/// <summary>
		/// The toolbar: New, Save, Cancel, Delete, authorization, Help and Exit here; any other
		/// button goes to OtherClick. A cancelled step stops quietly, an error is shown.
		/// </summary>
		protected void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if (childForm != null)
				return;
			try
			{
				if (e.Button == tlbNew)
					AddNew();
				else if (e.Button == tlbSave)
				{
					if (row != null)
						InnerSave();
				}
				else if (e.Button == tlbCancel)
					CancelEdit();
				else if (e.Button == tlbDelete)
				{
					if (row != null || (tvFilter.SelectedNode != null && iLayer > 1))
						DeleteCurrent();
				}
				else if (e.Button == tlbAuth && tlbAuth != null)
				{
					if (row != null)
						ShowAuthConfigWindow();
				}
				else if (e.Button == tlbHelp)
					Helper.ShowHelp(sourceForm, getFileIndex(), GetSystemID());
				else if (e.Button == tlbExit)
					sourceForm.Close();
				else
					OtherClick(e);
			}
			catch (CanceledException)
			{
			}
			catch (Exception ex)
			{
				ShowMessage(ex.Message);
			}
		}

		/// <summary>
		/// A new definition: a row the subclass fills in, and its node, chosen.
		/// </summary>
		private void AddNew()
		{
			if (!AskToSave())
				return;
			reports.AllowNew = true;
			DataRowView drv = reports.AddNew();
			row = drv.Row;
			New();
			drv.EndEdit();
			TreeNode node = new TreeNode(row[TextColName].ToString(), ImageIndex, ImageIndex);
			node.Tag = row;
			TreeNodeCollection parent = tvFilter.Nodes;
			if (iLayer > 1 && tvFilter.SelectedNode != null)
			{
				TreeNode category = tvFilter.SelectedNode;
				while (category.Parent != null)
					category = category.Parent;
				parent = category.Nodes;
			}
			UnRegisteredTreeViewEvent();
			parent.Add(node);
			tvFilter.SelectedNode = node;
			RegisteredTreeViewEvent();
			bmb.Position = RowIndex(row);
			BindData();
			txtHidden.Focus();
		}

		/// <summary>Commits what the bound controls hold into the row.</summary>
		private void EndEdit()
		{
			if (txtHidden != null && txtHidden.CanFocus)
				txtHidden.Focus();
			if (bmb != null && bmb.Count > 0)
				bmb.EndCurrentEdit();
		}

		/// <summary>Saves the definition on the form, without the toolbar's error handling.</summary>
		protected void InnerSave()
		{
			EndEdit();
			bool bNew = row.RowState == DataRowState.Added;
			Save();
			AfterSave(bNew);
		}

		private void CancelEdit()
		{
			string sel = row != null && row.RowState == DataRowState.Modified ? row[TextColName, DataRowVersion.Original].ToString() : "";
			if (bmb != null && bmb.Count > 0)
				bmb.CancelCurrentEdit();
			reports.Table.RejectChanges();
			InitTree(sel);
			AfterCancel();
		}

		private void DeleteCurrent()
		{
			DataRow deleted = row;
			Delete();
			if (deleted != null && row == deleted && deleted.RowState != DataRowState.Detached && deleted.RowState != DataRowState.Deleted)
			{
				deleted.Delete();
				reports.Table.AcceptChanges();
			}
			row = null;
			AfterDelete();
		}

		protected DialogResult ShowMessage(string text)
		{
			return MessageBox.Show(sourceForm, text, sourceForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		protected DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(sourceForm, text, caption, buttons, MessageBoxIcon.Question);
		}
		#endregion
	}
}
