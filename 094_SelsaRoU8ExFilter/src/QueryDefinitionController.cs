/*
 * Edits saved query schemes, each a code, a name and a linked filter definition, in a WinForms
 * form backed by SQL Server. QueryDefinitionControllerFactory loads the scheme rows on a
 * thread-pool worker while a progress dialog is shown, and hands their DataView to
 * QueryDefinitionController as its model. The controller lists each row as a tree node whose Tag
 * is the DataRow, binds the selected row into the text boxes and the reference editor, and writes
 * edits straight back into that row. Toolbar buttons switch between a read state and an edit
 * state, and saving or deleting goes through QueryDefinitionModel's stored-procedure calls.
 * QueryControllerFactory builds a Query model for a QueryController from the view arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelsaRo.U8.Ex.MVCFramework;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SelsaRo.U8.Ex.Progress;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Ex.Filter
{ 
    /// <summary>
    /// 查询方案主表
    /// </summary>
	public class QueryControllerFactory	:	ControllerFactory
	{
		public QueryControllerFactory()
		{
		}

		protected override Controller getController()
		{
            return new QueryController();
		}

		/// <summary>
		/// Chooses how the Query is built from the argument count. With exactly seven view
		/// arguments, the first is cast to a Guid and IDataDictionary is left as it is. Otherwise
		/// the fifth argument is taken as the login, and the first argument's text is passed to
		/// Query.
		/// </summary>
		protected override object[] getModels()
		{
			Query query;

			try
			{
                if (_viewArgs.Length == 7)
                {
                    query = new Query((Guid)_viewArgs[0]);
                }
                else
                {
                   
                    // Sets the static connection string and user id. Every database call in this
                    // document opens its connection from IDataDictionary.ConnString.
                    IDataDictionary.ConnString = ConnStringServer.GetConnString((U8Login.clsLogin)_viewArgs[4]);
                    IDataDictionary.UserID = ((U8Login._clsLogin)(U8Login.clsLogin)_viewArgs[4]).cUserId;
                    query = new Query(_viewArgs[0].ToString());
                }
                
                return new object[] { query };
            }
			catch (Exception e)
			{
				throw e;
			}
			

		}
	}



    /// <summary>
    /// 查询方案主表
    /// </summary>
    public class QueryDefinitionController : Controller
    {
        /// <summary>
        /// These hold references to the form's controls. setViewWithEventsReference copies them so
        /// the handlers below can reach the controls directly.
        /// </summary>
        protected internal TextBox txtCode;
        protected internal TextBox txtName;
        protected internal PropertyEditor cmbSource;
        protected internal TreeView tvFilter;

        protected internal ToolBarButton tlbNew;
        protected internal ToolBarButton tlbDelete;
        protected internal ToolBarButton tlbSave;
        protected internal ToolBarButton tlbCancel;
        protected internal ToolBarButton tlbDesign;
        protected internal ToolBarButton tlbHelp;
        protected internal ToolBarButton tlbExit;
        protected internal ToolBar toolBar;
        protected internal Button btnAdd;

        /// <summary>
        /// This is the view cast to formQueryDefinition. It is null if the view is of another type.
        /// </summary>
        protected internal FormView sourceForm;

        /// <summary>
        /// Rows of the DataView loaded by QueryDefinitionControllerFactory back the tree nodes, and
        /// NewQuery adds its rows to the underlying table.
        /// </summary>
        protected  DataView querys;

        /// <summary>
        /// Holds the row currently shown. Text and reference edits write into it, and Save, Cancel,
        /// Delete, btnAdd_Click and Design all act on it.
        /// </summary>
        protected  internal DataRow drQuery;
        public QueryDefinitionController()
        {

        }
        protected override void setTypedModelReference()
        {
            // The "as" cast leaves querys null if the first model is not a DataView.
            querys = _models[0] as DataView;
        }

        protected override void setTypedViewReference()
        {
            sourceForm = _view as formQueryDefinition;
        }

        /// <summary>
        /// Hides and disables New and Delete, and locks the source editor and the add button. The
        /// keyboard shortcuts check the same Enabled flags, so F5 and Delete follow this setting
        /// too.
        /// </summary>
        private void SetToolbar()
        {
            tlbNew.Visible = false;
            tlbDelete.Visible = false;
            tlbNew.Enabled = false;
            tlbDelete.Enabled = false;
            cmbSource.Enabled = false;
            btnAdd.Visible = false;
        }
        /// <summary>
        /// Uses the control fields and querys, so both references must already be set. Save is
        /// disabled first so the initial selection cannot trigger a save prompt.
        /// </summary>
        protected override void setViewDataBindings()
        {
            tlbSave.Enabled = false;

            InitCombo();
            InitTree();
            SetToolbar();

            tvFilter.BeforeSelect += new TreeViewCancelEventHandler(tvFilter_BeforeSelect);
            tvFilter.AfterSelect += new TreeViewEventHandler(tvFilter_AfterSelect);
            toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
            txtCode.TextChanged += new EventHandler(txtCode_TextChanged);
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            cmbSource.ValueChanged += new EventHandler(cmbSource_ValueChanged);
            cmbSource.BeforeReference += new EventHandler(cmbSource_BeforeReference);
            btnAdd.Click += new EventHandler(btnAdd_Click);            

            // The first scheme is loaded, or with an empty list the fields are cleared and locked.
            // Save is still disabled, so the selection asks nothing, and the load detaches the
            // select and text handlers around its own changes.
            LoadDefaultQuery();
        }

        /// <summary>
        /// KeyPreview lets the form see keys before the focused control does. This keeps the
        /// shortcuts working while a text box has focus.
        /// </summary>
        protected override void setViewWithEventsReference()
        {
            formQueryDefinition form = sourceForm as formQueryDefinition;

            txtCode = form.txtCode;
            txtName = form.txtName;
            cmbSource = form.cmbSource;
            tvFilter = form.tvFilter;
            toolBar = form.toolBar;
            tlbNew = form.tlbNew;
            tlbDelete = form.tlbDelete;
            tlbSave = form.tlbSave;
            tlbCancel = form.tlbCancel;
            tlbDesign = form.tlbDesign;
            tlbExit = form.tlbExit;
            tlbHelp = form.tlbHelp;
            btnAdd = form.btnAdd;
            form.KeyPreview = true;
            form.KeyDown += new KeyEventHandler(headerSourceForm_KeyDown);          
        }

        /// <summary>
        /// Each shortcut runs only when its toolbar button is enabled. For example, F6 saves only
        /// in the edit state, and Ctrl+F4 cannot close the form while setEditState has Exit
        /// disabled.
        /// </summary>
        private void headerSourceForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F4)
            {
                if (tlbExit.Enabled)
                    sourceForm.Close();
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (tlbNew.Enabled)
                    NewQuery();
            }
            else if (e.KeyCode == Keys.F6)
            {
                if (tlbSave.Enabled)
                    Save();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (tlbDelete.Enabled)
                    Delete();
            }
        }
        /// <summary>
        /// The text handlers write into drQuery and switch to the edit state. Detaching them while
        /// the row's values are loaded keeps a plain display from marking the row as edited and
        /// enabling Save.
        /// </summary>
        protected void BindFilterData()
        {
            txtCode.TextChanged -= new EventHandler(txtCode_TextChanged);
            txtName.TextChanged -= new EventHandler(txtName_TextChanged);

            txtCode.Text = drQuery["Code"].ToString();
            txtName.Text = drQuery["Name"].ToString();

            txtCode.TextChanged += new EventHandler(txtCode_TextChanged);
            txtName.TextChanged += new EventHandler(txtName_TextChanged);

            // A fresh RefU8Object replaces the editor's object before the row's filter name is
            // shown. cmbSource_BeforeReference fills it in when a lookup starts.
            RefU8Object objRef = new RefU8Object();
            cmbSource.Object = objRef;
            cmbSource.Value = drQuery["FilterName"].ToString();
           
            setReadState();
        }
        /// <summary>
        /// The editor is typed to RefU8Object. BindFilterData and cmbSource_BeforeReference supply
        /// instances of that type.
        /// </summary>
        protected void InitCombo()
        {
            cmbSource.PropertyType = typeof(RefU8Object);
            cmbSource.ReferOnly = true;
        }

        /// <summary>
        /// Only validates and changes nothing. Each failed check throws an exception whose message
        /// comes from a resource string, and Save shows that message and returns false. Code and
        /// name must each be 1 to 50 characters, so a 51-character code fails. The reference value
        /// recorded in cmbSource.Tag must also be non-empty.
        /// </summary>
        protected virtual void UpdateCodeName()
        {
            try
            {
                if (txtCode.Text.Length == 0)
                    throw (new Exception(ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeEmpty")));
                if (txtCode.Text.Length > 50)
                    throw (new Exception(ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeTooLong")));

                if (txtName.Text.Length == 0)
                    throw (new Exception(ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty")));
                if (txtName.Text.Length > 50)
                    throw (new Exception(ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong")));

                if (TagString.Length == 0)
                    throw (new Exception(ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaEmpty")));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #region 事件处理
        /// <summary>
        /// Dispatches each toolbar button to its action. Help is shown with this form as owner and
        /// the current system id.
        /// </summary>
        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == tlbNew)
            {
                NewQuery();
            }
            else if (e.Button == tlbDelete)
            {
                Delete();
            }
            else if (e.Button == tlbSave)
            {
                Save();
            }
            else if (e.Button == tlbCancel)
            {
                Cancel();
            }
            else if (e.Button == tlbDesign)
            {
                Design();
            }
            else if (e.Button == tlbExit)
            {
                sourceForm.Close();
            }
            else if (e.Button == tlbHelp)
            {
                ResourceServer.Helper.ShowHelp(sourceForm, 3001, IDataDictionary.SystemID);
            }
        }

        /// <summary>
        /// Asks about unsaved edits before another node is selected. Cancel in the prompt, a failed
        /// save, or an exception all keep the current node selected.
        /// </summary>
        private void tvFilter_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (!SavePrompt())
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        private void tvFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            // Every node added in InitTree and Save carries a DataRow in its Tag, so this cast
            // holds for them.
            drQuery = (System.Data.DataRow)tvFilter.SelectedNode.Tag;
           

            BindFilterData();
        }

        /// <summary>
        /// Each keystroke writes into the row and enters the edit state. Cancel relies on
        /// RejectChanges to undo these writes for rows that already existed.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            drQuery["Code"] = txtCode.Text;
            setEditState();
        }
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            drQuery["Name"] = txtName.Text;
            setEditState();
        }

        #endregion
        /// <summary>
        /// Adds one node per DataView row in view order, which the loading query sorts by name. The
        /// Tag stores the underlying DataRow rather than the DataRowView.
        /// </summary>
        private void InitTree()
        {
            tvFilter.Nodes.Clear();

            for (int i = 0; i < querys.Count; i++)
            {
                TreeNode node = new TreeNode(querys[i]["Name"].ToString(), 6, 6);
                node.Tag = querys[i].Row;
                tvFilter.Nodes.Add(node);
            }
        }

        /// <summary>
        /// AfterSelect is detached while the first node is selected because BindFilterData is
        /// called directly afterwards. With the handler attached, the row would be bound twice.
        /// BeforeSelect stays attached, so SavePrompt still runs and asks only if Save is enabled.
        /// </summary>
        private void LoadDefaultQuery()
        {
            if (tvFilter.Nodes.Count > 0)
            {
                drQuery = (System.Data.DataRow)tvFilter.Nodes[0].Tag;
                tvFilter.AfterSelect -= new TreeViewEventHandler(tvFilter_AfterSelect);
                tvFilter.SelectedNode = tvFilter.Nodes[0];
                tvFilter.AfterSelect += new TreeViewEventHandler(tvFilter_AfterSelect);
                BindFilterData();
            }
            else
            {
                // With no schemes there is no row to write into, so the fields are cleared with
                // the text handlers detached. Everything is then locked, including Design, which
                // needs a row's Guid.
                txtCode.TextChanged -= new EventHandler(txtCode_TextChanged);
                txtName.TextChanged -= new EventHandler(txtName_TextChanged);

                txtCode.Text = "";
                txtName.Text = "";
                cmbSource.Value = null;
                cmbSource.Tag = null;

                txtCode.TextChanged += new EventHandler(txtCode_TextChanged);
                txtName.TextChanged += new EventHandler(txtName_TextChanged);

                setReadState();
                tlbDelete.Enabled = false;
                txtCode.Enabled = false;
                txtName.Enabled = false;
                cmbSource.Enabled = false;
                btnAdd.Enabled = false;
                tlbDesign.Enabled = false;
            }
        }

        /// <summary>
        /// The new row gets a fresh Guid, ts 0 and bSystem false. It is added to the table at once,
        /// so its RowState is Added, which Save and Cancel test. Code, name and filter are still
        /// DBNull and display as empty text.
        /// </summary>
        private void NewQuery()
        {
            drQuery = querys.Table.NewRow();

            drQuery["Guid"] = Guid.NewGuid();
            drQuery["ts"] = 0;
            drQuery["bSystem"] = false;
            querys.Table.Rows.Add(drQuery);

            BindFilterData();

            // Enabling must follow BindFilterData, because its setReadState call disables the code
            // box.
            txtCode.Enabled = true;
            txtName.Enabled = true;
            cmbSource.Enabled = true;
            setEditState();
        }

        /// <summary>
        /// Returns true when the caller may move on. No discards pending edits, Yes returns Save's
        /// result, and Cancel returns false. Without pending edits it returns true at once.
        /// </summary>
        private bool SavePrompt()
        {
            if (tlbSave.Enabled)
            {
                DialogResult dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Cancel)
                    return false;
                else if (dr == DialogResult.No)
                    return true;
                else
                    return Save();
            }
            else
                return true;
        }
        private bool Save()
        {
            // RowState is captured before saving because QueryDefinitionModel.Save calls
            // AcceptChanges, which turns Added into Unchanged. A check made after saving would
            // never see a new row.
            bool bNew = false;
            if (drQuery.RowState == DataRowState.Added)
                bNew = true;

            try
            {
                UpdateCodeName();
                QueryDefinitionModel.Save(drQuery);
              
            }
            catch (Exception e)
            {
                // On failure the form stays in the edit state, so the user can correct the row and
                // save again.
                UFMessageBox.ShowMessage(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Read state is set before any node is selected, so the BeforeSelect prompt finds Save
            // disabled and lets the selection pass.
            setReadState();

            if (bNew)
            {
                TreeNode node = new TreeNode(drQuery["Name"].ToString(), 6, 6);
                node.Tag = drQuery;
                // The new row is already bound, so AfterSelect is detached to avoid binding it
                // again.
                tvFilter.AfterSelect -= new TreeViewEventHandler(tvFilter_AfterSelect);
                tvFilter.Nodes.Add(node);
                tvFilter.SelectedNode = node;
                tvFilter.AfterSelect += new TreeViewEventHandler(tvFilter_AfterSelect);
            }
            else
            {
                // For an existing row, only the node text is refreshed, using the name just saved.
                tvFilter.SelectedNode.Text = drQuery["Name"].ToString();
                tvFilter.SelectedNode.Tag = drQuery;
            }
			return true;
        }

        private void Cancel()
        {
            // Read state comes first so the selection made by LoadDefaultQuery passes BeforeSelect
            // without a prompt. For an existing row, RejectChanges restores the values held at the
            // last AcceptChanges, and rebinding shows them.
            setReadState();
            if (drQuery.RowState == DataRowState.Added)
            {
                LoadDefaultQuery();
            }
            else
            {
                drQuery.RejectChanges();
                BindFilterData();
            }
        }

        /// <summary>
        /// Rows with bSystem true are refused. Only a Yes answer continues, so No and Cancel both
        /// return. The database delete runs first, and the tree changes only if it succeeds.
        /// </summary>
        private void Delete()
        {
            if (Convert.ToBoolean(drQuery["bSystem"]))
            {
                UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SystemItem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
                != DialogResult.Yes)
                return;

            try
            {
                QueryDefinitionModel.Delete((Guid)drQuery["Guid"]);
                tvFilter.Nodes.Remove(tvFilter.SelectedNode);
                LoadDefaultQuery();
            }
            catch(Exception e)
            {
                UFMessageBox.ShowMessage(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Disables New, Delete, Design and Exit while edits are pending, so the toolbar and
        /// Ctrl+F4 cannot close the form. Only Save or Cancel leave this state.
        /// </summary>
        private void setEditState()
        {
            tlbNew.Enabled = false;
            tlbDelete.Enabled = false;
            tlbSave.Enabled = true;
            tlbCancel.Enabled = true;
            tlbDesign.Enabled = false;
            tlbExit.Enabled = false;

        }
        /// <summary>
        /// Locks the code box but leaves the name box as it is. New and Delete are untouched.
        /// LoadDefaultQuery's empty branch disables the remaining controls itself.
        /// </summary>
        private void setReadState()
        {
            tlbSave.Enabled = false;
            tlbCancel.Enabled = false;
            tlbDesign.Enabled = true;
            btnAdd.Enabled = true;
            txtCode.Enabled = false;
            tlbExit.Enabled = true;

        }

        /// <summary>
        /// Opens the filter-definition dialog on a new FilterModel. Only on OK are the chosen
        /// filter's name and Guid written into the row and shown in the editor.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            CommonFilterDefinition cfd = new CommonFilterDefinition();
            FilterModel fm = new FilterModel();
            cfd.initView(new object[] { fm });
            if(cfd.ShowDialog()== DialogResult.OK)
            {
                drQuery["FilterName"] = fm.Name;
                drQuery["FilterID"] = fm.Guid;
                cmbSource.Value = fm.Name;
            }

        }

        private void Design()
        {
            // Opens the query form modally with a seven-entry argument array. The entries are the
            // row's Guid first, the login fifth and "design" last, with the other positions null.
            QueryForm form = new QueryForm();            

            form.initView(new object[] { drQuery["Guid"], 
                                                              null, 
                                                              null,
                                                              null,
                                                              IDataDictionary.Login,
                                                              null,
                                                               "design"
                                                              });


            form.ShowDialog();
        }
        /// <summary>
        /// Returns an empty string when no reference value has been recorded in cmbSource.Tag.
        /// Otherwise it returns the Tag's text.
        /// </summary>
        private string TagString
        {
            get
            {
                if (cmbSource.Tag == null)
                    return "";
                else
                    return cmbSource.Tag.ToString();
            }
        }

        /// <summary>
        /// A null reference object clears the recorded value and enters the edit state. Otherwise
        /// the edit state is entered only when the value differs from the recorded one, so picking
        /// the same filter again leaves Save as it was.
        /// </summary>
        private void cmbSource_ValueChanged(object sender, EventArgs e)
        {
            RefU8Object target = cmbSource.Object as RefU8Object;
            if(target ==null)
            {
                cmbSource.Tag = null;
                setEditState();                
            }
            if (target != null)
            {
                if (target.Value != TagString)
                {
                    cmbSource.Tag = target.Value;
                    setEditState();
                }
            }            
        }

        /// <summary>
        /// Creates a RefU8Object if the editor has none, then configures the lookup for the current
        /// row. It reads the filter-definition view limited to the current system id, returns Guid
        /// and Name, and shows only Name. The write-back columns FilterID and FilterName are the
        /// same ones btnAdd_Click sets directly.
        /// </summary>
        private void cmbSource_BeforeReference(object sender, EventArgs e)
        {
             RefU8Object u8Obj = (sender as PropertyEditor).Object as RefU8Object;
            if (u8Obj == null)
            {
                u8Obj = new RefU8Object();
                (sender as PropertyEditor).Object = u8Obj;
            }
            u8Obj.Login = IDataDictionary.Login;
            u8Obj.Row = drQuery;            
            u8Obj.ReferenceColumn = "FilterName";
            u8Obj.ReturnColumn = "Name";
            u8Obj.ReferenceSource = "VQD_V_FilterDefinition";
            u8Obj.Filter = " csystemid ='" + IDataDictionary.SystemID + "'";
            u8Obj.ReturnColumns = "Guid,Name";
            u8Obj.ShowColumnHeaders = ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
            u8Obj.ShowColumns = "Name";
            u8Obj.WriteBackColumns = "FilterID,FilterName";
            u8Obj.bSelfFilter = false;


        }
    }

    /// <summary>
    /// 查询方案主表
    /// </summary>
    public class QueryDefinitionControllerFactory : ControllerFactory
    {
        public QueryDefinitionControllerFactory()
        {

        }
        protected override Controller getController()
        {
            return new QueryDefinitionController();
        }

        protected override object[] getModels()
        {
            // The worker reports progress to the window while ShowDialog blocks this thread. Once
            // the dialog returns, an error captured by the worker is rethrown here; otherwise the
            // worker's Result is returned.
            ProgressWindow window = new ProgressWindow();
            window.Text = ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingData");
            ProgressArgs args = new ProgressArgs();
            args.CallBack = window;
            System.Threading.ThreadPool.QueueUserWorkItem(getModel, args);
            window.ShowDialog();

            if (args.Error != null)
                throw args.Error;


            return args.Result;
        }

        private void getModel(object state)
        {
            // Progress moves in fixed steps, not measured ones: 0 to 14 before the connection
            // opens, up to 59 before the query, and 60 to 100 afterwards. An exception is stored
            // in args.Error rather than left to escape the pool thread. Abort and interrupt are
            // swallowed, which leaves both Result and Error null, and End always runs.
            ProgressArgs args = state as ProgressArgs;
            IProgressCallback callback = args.CallBack;
            try
            {
                callback.Begin(0, 100);
                for (int i = 0; i < 15; i++)
                {
                    callback.StepTo(i);
                }

                SqlConnection cnn = new SqlConnection(IDataDictionary.ConnString);
                if (cnn.State != ConnectionState.Open)
                    cnn.Open();

                for (int i = 15; i < 60; i++)
                {
                    callback.StepTo(i);
                }
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = cnn;
                    cmd.CommandType = CommandType.Text;
                    // A non-empty second argument limits the list to schemes whose filter
                    // definition's source maps to that sub-source id through the joins. Otherwise
                    // every scheme of the current system is listed. Both queries sort by name,
                    // which fixes the tree order.
                    if (_viewArgs[1].ToString() != string.Empty)
                    {
                        cmd.CommandText = "select VQD_V_Query.* from VQD_V_Query ";
                        cmd.CommandText += "inner join vqd_filterdefinition on vqd_filterdefinition.guid = VQD_V_Query.filterid ";
                        cmd.CommandText += "inner join vqd_subsource on vqd_subsource.source = vqd_filterdefinition.source ";
                        cmd.CommandText += "where vqd_subsource.sourceid = @sourceid order by VQD_V_Query.name";
                        cmd.Parameters.AddWithValue("@sourceid", _viewArgs[1].ToString());
                                            
                    }
                    else
                    {
                        cmd.CommandText = "select * from VQD_V_Query where csystemid = @systemid order by name";
                        cmd.Parameters.AddWithValue("@systemid", IDataDictionary.SystemID.ToString());
                    }
                    
                    DataSet ds = new DataSet();
                    SqlDataAdapter adp = new SqlDataAdapter(cmd);
                    adp.Fill(ds, "Querys");
                    // The loaded table's DefaultView becomes the single model, which
                    // setTypedModelReference reads as the DataView.
                    args.Result = new object[] { ds.Tables[0].DefaultView };
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    cnn.Close();
                }

                for (int i = 60; i <= 100; i++)
                {
                    callback.StepTo(i);
                }

            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            catch (Exception e)
            {
                args.Error = e;
            }
            finally
            {
                if (callback != null)
                    callback.End();
            }
        }
    }

    /// <summary>
    /// 查询方案主表
    /// </summary>
    public class QueryDefinitionModel
    {
        public static void Save(DataRow dr)
        {
            int op;
            if (dr.RowState == DataRowState.Added)
                op = 0;
            else
                op = 1;

            SqlConnection cnn = new SqlConnection(IDataDictionary.ConnString);

            if (cnn.State != ConnectionState.Open)
                cnn.Open();

            SqlTransaction tran = cnn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.Transaction = tran;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_SaveQuery";

                SqlParameter parm;
                parm = new SqlParameter("@Guid", dr["Guid"]);
                cmd.Parameters.Add(parm);
                
                parm = new SqlParameter("@Code", dr["Code"]);
                cmd.Parameters.Add(parm);
                
                parm = new SqlParameter("@Name", dr["Name"]);
                cmd.Parameters.Add(parm);
                
                parm = new SqlParameter("@FilterID", dr["FilterID"]);
                cmd.Parameters.Add(parm);
                
                parm = new SqlParameter("@op", op);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@ts", dr["ts"]);
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@nts", SqlDbType.Money);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@msg", SqlDbType.VarChar, 100);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);
                parm = new SqlParameter("@success", SqlDbType.Int);
                parm.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(parm);

                cmd.ExecuteNonQuery();
                
                if (Convert.ToInt32(cmd.Parameters["@success"].Value) != 1)
                    throw (new Exception(cmd.Parameters["@msg"].Value.ToString()));

                // The new ts returned in @nts is stored in the row before the commit.
                // AcceptChanges then marks the row Unchanged, which is why the controller reads
                // RowState beforehand.
                dr["ts"] = cmd.Parameters["@nts"].Value;

                tran.Commit();
                dr.AcceptChanges();
            }
            catch (Exception e)
            {
                tran.Rollback();
                throw (e);
            }
            finally
            {
                cnn.Close();
            }


        }

        /// <summary>
        /// Calls the delete procedure with only the Guid in a serializable transaction. No output
        /// is checked, so only an exception signals failure, and it is rethrown after rollback.
        /// </summary>
        public static void Delete(Guid g)
        {
            SqlConnection cnn = new SqlConnection(IDataDictionary.ConnString);

            if (cnn.State != ConnectionState.Open)
                cnn.Open();

            SqlTransaction tran = cnn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = cnn;
                cmd.Transaction = tran;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "VQD_DelQuery";
                SqlParameter parm = new SqlParameter("@Guid", g);
                cmd.Parameters.Add(parm);
              
                cmd.ExecuteNonQuery();

                tran.Commit();
               
            }
            catch (Exception e)
            {
                tran.Rollback();
                throw (e);
            }
            finally
            {
                cnn.Close();
            }


        }
    }
    
    /// <summary>
    /// Wraps a single string in a public field, set either directly or through the constructor.
    /// </summary>
    public class ReturnString
    {
        public ReturnString()
        {

        }
        public ReturnString(string s)
        {
            returnstring = s;
        }
        public string returnstring;
    }
}
