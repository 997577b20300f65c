/*
 * Maintains print templates through a form: a tree groups templates under categories, bound
 * editors change the current template's header row, and a grid lists that template's views, each
 * with a caption and a default flag. The inherited controller supplies the current row, the
 * reports view and the hook methods this class overrides. setViewWithEventsReference copies the
 * form's controls into fields, then setViewDataBindings styles, binds and hooks them, and InitTree
 * rebuilds the tree from the categories and reports views. Save writes the header and the changed
 * grid rows in one serializable SQL transaction, while template, category and grid-row deletions
 * each run in a transaction of their own. While the designer child form is open, the editors turn
 * read-only when entered.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;

using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.CustomControls;



namespace SelsaRo.U8.Report.Designer
{
    /// <summary>
    /// 报表模板维护功能
    /// </summary>
    public class PrintTemplateController : TreeViewController
    {
        /// <summary>
        /// These control fields are null until setViewWithEventsReference copies them from the
        /// PrintTemplate form, and every binding and handler below reads them.
        /// </summary>
        protected internal TextBox txtCode;
        protected internal TextBox txtName;
        protected internal PropertyEditor cmbSource;
        protected internal PropertyEditor CategoryEditor;
        protected internal BodyGrid grid;
        /// <summary>
        /// Bound to CategoryID, then hidden and made read-only in setViewDataBindings, so it holds
        /// the current template's category id without being shown or edited.
        /// </summary>
        protected internal TextBox lblID;
        protected internal TextBox txtDescription;

        protected internal ToolBarButton tlbDesign;

        /// <summary>
        /// Comes from _models[0], and each of its rows becomes a root node in InitTree;
        /// CategoryEditor_ValueChanged can add rows to it or rename them before a save.
        /// </summary>
        protected DataView categorys;//类别

        /// <summary>
        /// Set by grid_CurrentCellChanged and cleared by grid_Click, so a click toggles a bDefault
        /// checkbox only when a cell change has happened since the previous click.
        /// </summary>
        bool bFromCellChanged;

        #region 构造函数

        public PrintTemplateController()
            : base()
        {
            this.iLayer = 2;
        }

        #endregion

        #region	Methods

        protected override void setTypedModelReference()
        {
            // The model order is fixed: index 1 holds the templates and index 0 the categories,
            // and both views feed InitTree and the bindings.
            this.reports = _models[1] as DataView;
            this.categorys = _models[0] as DataView;
        }

        protected override void setTypedViewReference()
        {
            base.setTypedViewReference();
        }

        protected override string GetSystemID()
        {
            return IDataDictionary.SystemID;
        }

        #region 绑定数据

        /// <summary>
        /// The combo types are set and the grid style added before the bindings and handlers are
        /// attached; each call adds a further subscription to every event listed.
        /// </summary>
        protected override void setViewDataBindings()
        {
            base.setViewDataBindings();

            this.InitCombo();
            AddGridStyle();  //绑定表格

            AddDataBindings();

            lblID.ReadOnly = true;
            lblID.Visible = false;

            grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
            grid.DoubleClick += new EventHandler(this.grid_DoubleClick);
            grid.Click += new EventHandler(this.grid_Click);
            grid.Enter += new EventHandler(this.grid_Enter);
            grid.Leave += new EventHandler(this.grid_Leave);
            // The grid allows new and deleted rows, but InitialGrid turns AllowDelete off on the
            // view, so deletions only happen when grid_DeletingRow turns it on briefly.
            this.grid.AllowDelete = true;
            this.grid.AllowNew = true;
            this.grid.DeletingRow += new EventHandler(this.grid_DeletingRow);
            this.grid.AddingRow += new EventHandler(this.grid_AddingRow);
            cmbSource.BeforeReference += new EventHandler(this.cmbSource_BeforeReference);
            cmbSource.ValueChanged += new EventHandler(this.cmbSource_ValueChanged);

            CategoryEditor.ValueChanged += new EventHandler(this.CategoryEditor_ValueChanged);
            CategoryEditor.BeforeReference += new EventHandler(this.CategoryEditor_BeforeReference);

            this.txtCode.Enter += new EventHandler(this.txtCode_Enter);
            this.txtName.Enter += new EventHandler(this.txtName_Enter);
            this.txtDescription.Enter += new EventHandler(this.txtDescription_Enter);
            this.cmbSource.Enter += new EventHandler(this.cmbSource_Enter);
            this.CategoryEditor.Enter += new EventHandler(this.CategoryEditor_Enter);

        }

        /// <summary>
        /// Each editor follows the current position of the reports view; cmbSource shows only
        /// DataSourceCaption, and cmbSource_ValueChanged writes the matching DataSource name.
        /// </summary>
        private void AddDataBindings()
        {
            txtCode.DataBindings.Add("Text", reports, "Code");
            txtName.DataBindings.Add("Text", reports, "Name");
            txtDescription.DataBindings.Add("Text", reports, "Description");
            cmbSource.DataBindings.Add("Value", reports, "DataSourceCaption");
            CategoryEditor.DataBindings.Add("Value", reports, "CategoryName");
            this.lblID.DataBindings.Add("Text", reports, "CategoryID");
        }

        /// <summary>
        /// setViewDataBindings and all handlers use these fields, so this must run before them; the
        /// base call comes after every toolbar button has been assigned.
        /// </summary>
        protected override void setViewWithEventsReference()
        {
            PrintTemplate f = this.sourceForm as PrintTemplate;
            this.txtHidden = f.txtHidden;
            txtCode = f.txtCode;
            txtName = f.txtName;
            txtDescription = f.txtDescription;
            cmbSource = f.cmbSource;
            CategoryEditor = f.CategoryEditor;
            grid = f.grid;
            tvFilter = f.tvFilter;
            toolTip = f.toolTip;
            lblID = f.lblID;

            toolBar = f.toolBar;
            tlbNew = f.tlbNew;
            tlbDelete = f.tlbDelete;
            tlbSave = f.tlbSave;
            tlbCancel = f.tlbCancel;
            tlbDesign = f.tlbDesign;
            tlbHelp = f.tlbHelp;


            base.setViewWithEventsReference();
        }
        #endregion

        /// <summary>
        /// Only cmbSource is made ReferOnly; the category editor accepts names not yet in the list,
        /// and CategoryEditor_ValueChanged handles those by creating or renaming a category.
        /// </summary>
        private void InitCombo()
        {
            cmbSource.PropertyType = typeof(DataSourceObject);
            cmbSource.ReferOnly = true;
            CategoryEditor.PropertyType = typeof(enumClass);
        }

        /// <summary>
        /// Clears the editors and detaches the grid when no template is current; InitialGrid(null)
        /// only sets AllowDrop and a null DataSource.
        /// </summary>
        protected override void BindNullData()
        {
            txtCode.Text = "";
            txtName.Text = "";
            txtDescription.Text = "";
            cmbSource.Value = null;
            CategoryEditor.Value = null;
            InitialGrid(null);
        }

        /// <summary>
        /// The grid is editable only while a template is current, no designer form is open and a
        /// view is bound; otherwise it turns read-only and stops.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.row == null || childForm != null || grid.DataSource == null)
            {
                grid.ReadOnly = true;
                return;
            }
            grid.ReadOnly = false;

            string name = grid.TableStyles[0].GridColumnStyles[grid.CurrentCell.ColumnNumber].MappingName;

            // The current cell can sit on the grid's append row past the last view row: with Count
            // 3 and RowNumber 3, 3 - 1 < 3 holds and the method returns.
            if (((DataView)grid.DataSource).Count - 1 < grid.CurrentCell.RowNumber)
                return;

            // A detached row whose ts is still DBNull gets the same defaults as grid_AddingRow; ts
            // is set to 0 here, so the defaults are written only once per row.
            DataRow thisRow = ((DataView)grid.DataSource)[grid.CurrentCell.RowNumber].Row;

            //设定新建行的默认值

            if (thisRow.RowState == DataRowState.Detached && thisRow["ts"] == System.DBNull.Value)
            {
                thisRow["Guid"] = System.Guid.NewGuid();
                if (thisRow["Caption"] == System.DBNull.Value)
                    thisRow["Caption"] = "";
                thisRow["ts"] = 0;
                thisRow["bSystem"] = false;
                thisRow["bDefault"] = false;
            }

            bFromCellChanged = true;

        }

        /// <summary>
        /// DataGrid applies a table style only when its MappingName matches the bound table's name,
        /// so BindData's table must be named ReportViews; grid_Click depends on Caption being
        /// column 0 and bDefault column 1.
        /// </summary>
        protected virtual void AddGridStyle()
        {
            grid.TableStyles.Clear();

            DataGridTableStyle ts = new DataGridTableStyle();
            ts.MappingName = "ReportViews";

            DataGridTextBoxColumn col0 = new DataGridTextBoxColumn();
            col0.MappingName = "Caption";
            col0.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.TemplateName");
            col0.Width = 400;
            ts.GridColumnStyles.Add(col0);

            DataGridBoolColumn col1 = new DataGridBoolColumn();
            col1.MappingName = "bDefault";
            col1.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DefaultTemplate");
            // With AllowNull false the checkbox cycles between true and false only, which
            // grid_Click relies on when it casts cell values to bool.
            col1.AllowNull = false;
            col1.Width = 100;
            ts.GridColumnStyles.Add(col1);

            grid.TableStyles.Add(ts);

            ts.BackColor = Color.GhostWhite;
            ts.ForeColor = Color.MidnightBlue;
        }

        /// <summary>
        /// A null view detaches the grid; otherwise new rows are allowed on the view and deletions
        /// are blocked so they pass through grid_DeletingRow.
        /// </summary>
        protected void InitialGrid(DataView dv)
        {
            grid.AllowDrop = true;

            if (dv != null)
            {
                dv.AllowNew = true;
                dv.AllowDelete = false;
            }

            grid.DataSource = dv;
        }

        /// <summary>
        /// The checks run in order (code, name, data source, category), and the first empty value
        /// throws with its localized message; Save calls this inside its transaction, so a failure
        /// rolls back.
        /// </summary>
        protected virtual void UpdateCodeName()
        {
            try
            {
                if (txtCode.Text.Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodeEmpty"));
                }
                if (txtName.Text.Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                }

                if (cmbSource.Value.ToString().Trim() == "")
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSourceEmpty"));
                }

                if (CategoryEditor.Value.ToString().Trim() == "")
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CategoryEmpty"));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The Design button takes the same path as a double-click, with the same requirements of a
        /// current template and a saved grid row.
        /// </summary>
        protected override void OtherClick(ToolBarButtonClickEventArgs e)
        {
            if (e.Button == tlbDesign)
            {
                grid_DoubleClick(grid, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds two levels: categories as roots with image 6, and templates as children with
        /// image 7, joined by CategoryName through the hashtable. Category names must be unique and
        /// each template's CategoryName must match one of them, or Add or the child lookup throws.
        /// </summary>
        protected override void InitTree(string sel)
        {
            tvFilter.Nodes.Clear();

            Hashtable ht = new Hashtable();

            TreeNode parentNode = null;
            TreeNode childNode = null;
            for (int i = 0; i < categorys.Count; i++)
            {
                parentNode = new TreeNode(categorys[i]["CategoryName"].ToString(), 6, 6);
                parentNode.Tag = categorys[i].Row;
                tvFilter.Nodes.Add(parentNode);
                ht.Add(categorys[i]["CategoryName"].ToString(), parentNode);
            }

            TreeNode selNode = null;

            for (int i = 0; i < reports.Count; i++)
            {
                // When sel matches more than one template name, the last match is selected.
                childNode = new TreeNode(reports[i]["Name"].ToString(), 7, 7);
                childNode.Tag = reports[i].Row;

                if (sel == childNode.Text)
                    selNode = childNode;

                (ht[reports[i]["CategoryName"].ToString()] as TreeNode).Nodes.Add(childNode);
            }

            if (selNode != null)
            {
                tvFilter.SelectedNode = selNode;
            }

        }

        /// <summary>
        /// The tree takes node text from the Name column, and AfterDelete uses it to reselect the
        /// first remaining template.
        /// </summary>
        protected override string TextColName
        {
            get
            {
                return "Name";
            }
        }

        /// <summary>
        /// Fills the fixed fields of a header row that has already been created; bDefault and the
        /// view defaults belong to the grid rows, not here.
        /// </summary>
        protected override void New()
        {
            row["Type"] = "PrintTemplate";
            row["Guid"] = System.Guid.NewGuid();
            row["ts"] = 0;
            row["bSystem"] = false;
        }


        //向报表模板头和报表模板体保存数据
        protected override void Save()
        {
            // The header is written only when it is Added or Modified, and then each added or
            // modified view row is written under the header's Guid, all in one transaction. After
            // the commit every table accepts its changes so OtherChanged reports clean; on failure
            // only the category table is rejected, which keeps header and grid edits pending for a
            // retry.
            DataView dv = grid.DataSource as DataView;

            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);

            if (conn.State != ConnectionState.Open) conn.Open();

            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);

            try
            {
                ReportModel m = new ReportModel(IDataDictionary.ConnString, IDataDictionary.SystemID);

                if (row.RowState == DataRowState.Added)
                {
                    m.op = operation.add;
                    m.ConvertFromDataRow(row);

                    // The validation reads the editors, not the model, and runs before m.Save, so
                    // an empty field throws into the catch before this header is written.
                    UpdateCodeName();

                    m.Save(conn, tran);
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    m.op = operation.update;

                    m.ConvertFromDataRow(row);

                    UpdateCodeName();

                    m.Save(conn, tran);
                }

                // Unchanged rows are skipped, and deleted view rows never reach this point because
                // grid_DeletingRow has already removed them from the database.
                for (int i = 0; i < dv.Count; i++)
                {
                    ReportViewModel model;
                    if (dv[i].Row.RowState == DataRowState.Added)
                    {
                        model = new ReportViewModel(IDataDictionary.ConnString);
                        model.op = operation.add;

                        // The header's Guid becomes the parent key for each view, which also works
                        // for a new template because New assigns the Guid before the first save.
                        model.ConvertFromDataRow(dv[i].Row, (Guid)row["Guid"]);

                        model.Save(conn, tran);
                    }
                    else if (dv[i].Row.RowState == DataRowState.Modified)
                    {
                        model = new ReportViewModel(IDataDictionary.ConnString);
                        model.op = operation.update;

                        model.ConvertFromDataRow(dv[i].Row, (Guid)row["Guid"]);

                        model.Save(conn, tran);
                    }
                }

                tran.Commit();

                row.AcceptChanges();
                reports.Table.AcceptChanges();
                dv.Table.AcceptChanges();
                // Accepting here keeps categories created by CategoryEditor_ValueChanged, because
                // after this AfterCancel's RejectChanges no longer removes them.
                categorys.Table.AcceptChanges();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                // Only category changes are reverted; the header row and grid rows keep their
                // edits so the user can correct them and save again.
                categorys.Table.RejectChanges();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Rebuilding the tree shows a new or renamed category or template, and reselects the saved
        /// template by its Name.
        /// </summary>
        protected override void AfterSave(bool bNew)
        {
            InitTree(row["Name"].ToString());
        }

        /// <summary>
        /// Reports added or modified view rows as unsaved work; deleted rows are not in the mask,
        /// since grid_DeletingRow has already written them to the database.
        /// </summary>
        protected override bool OtherChanged
        {
            get
            {
                DataView dv = grid.DataSource as DataView;

                if (dv.Table.GetChanges(DataRowState.Modified | DataRowState.Added | DataRowState.Detached) != null)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Drops the category rows added or renamed during editing before the base cancel logic
        /// runs.
        /// </summary>
        protected override void AfterCancel()
        {
            categorys.Table.RejectChanges();

            base.AfterCancel();
        }


        /// <summary>
        /// A system template throws before any prompt, and choosing Cancel throws
        /// CanceledException; both stop Delete's loop. Each template is deleted in its own
        /// committed transaction, so templates deleted before a later cancel stay deleted.
        /// </summary>
        private void DeleteImmediately(DataRow dr)
        {
            //系统报表模板不能删除
            if (dr["bSystem"] != System.DBNull.Value && Convert.ToBoolean(dr["bSystem"]))
            {
                throw (new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemTemplate")));
            }

            //询问用户是否删除
            if (UFMessageBox.ShowMessage(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.AreYouSureToDelete") +
                dr["Name"].ToString() + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Ma"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                throw (new CanceledException());
            }


            //进行删除
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();

            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);

            try
            {
                ReportModel m = new ReportModel(IDataDictionary.ConnString, IDataDictionary.SystemID);

                m.ConvertFromDataRow(dr);

                m.Delete(conn, tran);

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw (ex);
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Like DeleteImmediately, it refuses system categories and throws CanceledException on
        /// Cancel, then deletes the category by its CategoryID in a transaction of its own.
        /// </summary>
        private void DeleteCategory(DataRow dr)
        {
            //系统报表模板不能删除
            if (dr["bSystem"] != System.DBNull.Value && Convert.ToBoolean(dr["bSystem"]))
            {
                throw (new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemCategory")));
            }

            //询问用户是否删除
            if (UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDeleteCategory",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                throw (new CanceledException());
            }


            //进行删除
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();

            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);

            try
            {
                //没有数据 删除数据库
                IBaseSerialize.DelCategory((Guid)dr["CategoryID"], conn, tran);

                // The category row is deleted and accepted inside the try, so categorys stops
                // listing it.
                dr.Delete();
                categorys.Table.AcceptChanges();

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                throw (ex);
            }
            finally
            {
                conn.Close();
            }

        }

        /// <summary>
        /// Tree events are unregistered while nodes are removed and registered again in finally, on
        /// every path. Rows whose database delete succeeded are collected in al so the catch can
        /// still remove them from the binding manager when a later step throws or the user cancels.
        /// </summary>
        protected override void Delete()
        {
            ArrayList al = new ArrayList();

            try
            {
                base.UnRegisteredTreeViewEvent();

                //进行删除
                TreeNode current = tvFilter.SelectedNode;
                TreeNode parent = current.Parent;

                if (parent == null)
                {
                    if (current.Nodes.Count == 0)
                    {
                        //没有数据 删除数据库
                        DeleteCategory(current.Tag as DataRow);
                        tvFilter.Nodes.Remove(current);
                    }
                    else
                    {
                        //有数据  逐个询问
                        for (int i = 0; i < current.Nodes.Count; i++)
                        {
                            // Each pass removes the child at index i and then decrements i, so the
                            // loop keeps reading index 0: with three templates it runs three
                            // times, and a cancel on the second leaves the first deleted and the
                            // others in place.
                            DeleteImmediately(current.Nodes[i].Tag as DataRow);
                            al.Add(current.Nodes[i].Tag as DataRow);

                            // When the deleted template is the current row, row is cleared so
                            // nothing goes on editing a deleted record.
                            if (row == (DataRow)current.Nodes[i].Tag)
                                row = null;

                            current.Nodes[i].Tag = null;
                            current.Nodes.RemoveAt(i);
                            i--;
                        }

                        DeleteCategory(current.Tag as DataRow);
                        tvFilter.Nodes.Remove(current);
                    }

                }
                else
                {
                    // For a template node, the current row is what gets deleted, so the selected
                    // node and row must refer to the same template.
                    DeleteImmediately(row);

                    al.Add(row);
                    row = null;
                    parent.Nodes.Remove(current);
                }

                // Rows come out of the binding manager only after the database deletes succeed.
                RemoveDeletedRows(al);
            }
            catch (Exception ex)
            {
                if (al.Count > 0)
                {
                    RemoveDeletedRows(al);
                }
                throw ex;
            }
            finally
            {
                base.RegisteredTreeViewEvent();
            }
        }

        /// <summary>
        /// Removes the given rows from the binding manager and accepts the table's changes.
        /// RowIndex searches the reports view and returns -1 for rows it no longer holds; those
        /// are skipped.
        /// </summary>
        private void RemoveDeletedRows(ArrayList al)
        {
            for (int i = 0; i < al.Count; i++)
            {
                int r = RowIndex(al[i] as DataRow);
                if (r != -1)
                {
                    // Each index is looked up again just before its removal, because RemoveAt
                    // shifts later rows: removing position 2 of 5 moves the old position 4 to 3.
                    bmb.RemoveAt(r);
                }
            }

            this.reports.Table.AcceptChanges();
        }

        protected override int getFileIndex()
        {
            return 4001;
        }

        /// <summary>
        /// When templates remain, the tree is rebuilt and the first template by Name is selected;
        /// when none remain the grid is detached, and the nodes were already removed in Delete.
        /// </summary>
        protected override void AfterDelete()
        {
            if (reports.Count > 0)
            {
                InitTree(reports[0][TextColName].ToString());
            }
            else
            {
                InitialGrid(null);
            }
        }


        /// <summary>
        /// Compares DataRow references, not key values, by a linear scan over the reports view.
        /// </summary>
        private int RowIndex(DataRow dr)
        {
            for (int i = 0; i < reports.Count; i++)
            {
                if (reports[i].Row == dr)
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Adds a row to the table with the same defaults as grid_CurrentCellChanged, so the row is
        /// Added and Save inserts it under the current template.
        /// </summary>
        private void grid_AddingRow(object sender, EventArgs e)
        {
            if (this.row == null
                || childForm != null || grid.DataSource == null)
            {
                return;
            }
            DataView dv = grid.DataSource as DataView;
            DataRow r = dv.Table.NewRow();

            r["Guid"] = System.Guid.NewGuid();
            r["Caption"] = "";
            r["ts"] = 0;
            r["bSystem"] = false;
            r["bDefault"] = false;

            dv.Table.Rows.Add(r);
        }

        /// <summary>
        /// Three paths: an Added row is removed locally with no database call, a system row is
        /// refused with a message, and any other row is deleted only after a Yes, since No and
        /// Cancel both return.
        /// </summary>
        private void grid_DeletingRow(object sender, EventArgs e)
        {
            if (this.row == null
                || childForm != null || grid.CurrentRowIndex < 0)
            {
                return;
            }

            //若是新增行则直接Delete
            if (((DataView)grid.DataSource)[grid.CurrentRowIndex].Row.RowState == DataRowState.Added)
            {
                ((DataView)grid.DataSource).AllowDelete = true;
                ((DataView)grid.DataSource).Delete(grid.CurrentRowIndex);
                ((DataView)grid.DataSource).AllowDelete = false;
                return;
            }

            //若是系统的行则不能删除
            object bsys = ((DataView)grid.DataSource)[grid.CurrentRowIndex]["bSystem"];
            if (bsys != System.DBNull.Value && Convert.ToBoolean(bsys))
            {
                this.ShowMessage(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemItem"));
                return;
            }
            //删除前询问用户
            if (this.ShowMessage(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ConfirmDelete"),
                ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.MsgCaption"),
                System.Windows.Forms.MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
            {
                return;
            }

            //用户确认删除
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();

            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);

            try
            {
                ReportViewModel m = new ReportViewModel(IDataDictionary.ConnString);
                // The stored view is identified by its Guid and ts, and the row leaves the view
                // inside the same try, so errors are shown in a message instead of thrown.
                m.ts = (decimal)(((DataView)grid.DataSource)[grid.CurrentRowIndex]["ts"]);
                m.Guid = (Guid)(((DataView)grid.DataSource)[grid.CurrentRowIndex]["Guid"]);

                m.Delete(conn, tran);

                ((DataView)grid.DataSource).AllowDelete = true;
                ((DataView)grid.DataSource).Delete(grid.CurrentRowIndex);
                ((DataView)grid.DataSource).AllowDelete = false;

                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                this.ShowMessage(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Only an Unchanged view row (saved, with no pending edits) opens the designer; the grid
        /// becomes read-only, and the non-null childForm locks each editor as it is entered.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (this.row == null) return;

            if (this.grid.CurrentRowIndex < 0) return;

            DataRow r = ((DataView)grid.DataSource)[grid.CurrentRowIndex].Row;

            //前提模板数据已保存
            if (r.RowState == DataRowState.Unchanged)
            {
                grid.ReadOnly = true;


                // The designer is opened with the view's Guid and the template's DataSource name,
                // after Show so the form exists before OpenDesigner runs.
                childForm = new MainForm();
                childForm.Closed += new EventHandler(this.childForm_Closed);

                childForm.Show();

                (childForm as MainForm).OpenDesigner((Guid)r["Guid"], row["DataSource"].ToString());

            }

        }

        /// <summary>
        /// childForm is cleared first so the editors unlock, then BindData reloads the current
        /// template's views from the database and the form is activated again.
        /// </summary>
        private void childForm_Closed(object sender, EventArgs e)
        {
            this.childForm = null;

            BindData();
            this.sourceForm.Activate();

        }

        /// <summary>
        /// Reuses the editor's DataSourceObject or creates one, then seeds it with the row's
        /// caption and name and fresh table, view and procedure lists each time the picker opens.
        /// </summary>
        private void cmbSource_BeforeReference(object sender, EventArgs e)
        {
            DataSourceObject o = this.cmbSource.Object as DataSourceObject;

            if (o == null)
            {
                o = new DataSourceObject();
                this.cmbSource.Object = o;
            }

            o.Value = this.row["DataSourceCaption"].ToString();
            o.Name = this.row["DataSource"].ToString();

            o.dcTable = IDataDictionary.getTables();
            o.dcView = IDataDictionary.getViews();
            o.dcProcedure = IDataDictionary.getProcedures();
        }

        /// <summary>
        /// Keeps at most one default view: the clicked bDefault cell is toggled, and if it is now
        /// true every other row is set false. With row 1 checked, a click on row 2 leaves row 2
        /// checked and row 1 clear. Hits on the append row or outside cells are ignored, and
        /// exceptions are swallowed.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.DataSource == null) return;

                Point pt = grid.PointToClient(Control.MousePosition);
                DataGrid.HitTestInfo hittest = grid.HitTest(pt);

                BindingManagerBase bmb = (this.sourceForm as PrintTemplate).BindingContext[grid.DataSource];

                if (bFromCellChanged && hittest.Row < bmb.Count
                    && hittest.Type == DataGrid.HitTestType.Cell)
                {
                    string name = grid.TableStyles[0].GridColumnStyles[hittest.Column].MappingName;
                    if (name == "bDefault")
                    {
                        grid[hittest.Row, hittest.Column] = !(bool)grid[hittest.Row, hittest.Column];
                        if ((bool)grid[hittest.Row, hittest.Column])
                        {
                            for (int i = 0; i < bmb.Count; i++)
                            {
                                if (i != hittest.Row && (bool)grid[i, hittest.Column])
                                {
                                    grid[i, hittest.Column] = false;
                                }
                            }
                        }
                    }

                }
                bFromCellChanged = false;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the caption and name into the row only when the caption differs, so choosing the
        /// same source again leaves the row unchanged.
        /// </summary>
        private void cmbSource_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.row == null) return;

                DataSourceObject o = this.cmbSource.Object as DataSourceObject;

                if (o != null && o.Value != this.row["DataSourceCaption"].ToString())
                {
                    this.row["DataSourceCaption"] = o.Value;
                    this.row["DataSource"] = o.Name;

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The handler unsubscribes itself because its writes to the bound row can raise
        /// ValueChanged again; finally subscribes it back on every path, the early return included.
        /// </summary>
        private void CategoryEditor_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.CategoryEditor.ValueChanged -= new System.EventHandler(this.CategoryEditor_ValueChanged);

                if (this.row == null) return;

                enumClass en = this.CategoryEditor.Object as enumClass;

                // A known name only takes that category's id. An unknown name makes a new category
                // when the row has no CategoryID, or renames the row's category otherwise.
                if (en != null && this.row["CategoryName"].ToString() != en.Value)
                {
                    this.row["CategoryName"] = en.Value;

                    Guid id = getCategoryID(en.Value);
                    if (id != System.Guid.Empty)
                    {
                        this.row["CategoryID"] = id;
                    }
                    else
                    {
                        //将其加入数据源
                        if (this.row["CategoryID"] == System.DBNull.Value)
                        {
                            this.row["CategoryID"] = System.Guid.NewGuid();

                            DataRow r = this.categorys.Table.NewRow();
                            r["CategoryID"] = this.row["CategoryID"];
                            r["CategoryName"] = en.Value;

                            this.categorys.Table.Rows.Add(r);
                        }
                        else
                        {
                            changeCategoryName(this.row["CategoryID"].ToString(), en.Value);

                            // Renaming the category sets CategoryName on every template under the
                            // selected node's parent: with A and B under the old name, editing A
                            // also moves B to the new name.
                            for (int i = 0; i < tvFilter.SelectedNode.Parent.Nodes.Count; i++)
                            {
                                DataRow r = tvFilter.SelectedNode.Parent.Nodes[i].Tag as DataRow;
                                r["CategoryName"] = en.Value;
                            }

                        }
                    }

                    // Refreshing the binding manager makes the editors show the values written to
                    // the row.
                    this.bmb.Refresh();

                }
            }
            catch
            {
            }
            finally
            {
                this.CategoryEditor.ValueChanged += new System.EventHandler(this.CategoryEditor_ValueChanged);
            }
        }

        /// <summary>
        /// Matches on the string form of the Guid and renames only the first matching category.
        /// </summary>
        private void changeCategoryName(string id, string name)
        {
            for (int i = 0; i < categorys.Count; i++)
            {
                if (categorys[i]["CategoryID"].ToString() == id)
                {
                    categorys[i]["CategoryName"] = name;
                    break;
                }
            }
        }

        /// <summary>
        /// Produces the list for the category editor, for example two categories give
        /// "Sales,Retail" with no trailing comma.
        /// </summary>
        private string getCategorys()
        {
            //逗号分隔类别名
            StringBuilder temp = new StringBuilder();
            for (int i = 0; i < categorys.Count; i++)
            {
                temp.Append(categorys[i]["CategoryName"].ToString());
                if (i < categorys.Count - 1)
                    temp.Append(",");
            }

            return temp.ToString();
        }

        /// <summary>
        /// Stored names are trimmed before comparison but the argument is not; when no category
        /// matches, Guid.Empty is returned, which the caller reads as not found.
        /// </summary>
        private Guid getCategoryID(string name)
        {
            for (int i = 0; i < categorys.Count; i++)
            {
                if (categorys[i]["CategoryName"].ToString().Trim() == name)
                {
                    return (Guid)categorys[i]["CategoryID"];
                }
            }
            return System.Guid.Empty;
        }
        /// <summary>
        /// The choice list is rebuilt from categorys each time the editor opens, so a category
        /// created during editing appears at once.
        /// </summary>
        private void CategoryEditor_BeforeReference(object sender, EventArgs e)
        {
            enumClass en = this.CategoryEditor.Object as enumClass;

            if (en == null)
            {
                en = new enumClass();
                this.CategoryEditor.Object = en;
            }

            this.CategoryEditor.StardardValues = getCategorys();
        }

        /// <summary>
        /// Replaces the grid's data with the current template's views read again from the database,
        /// so unsaved grid edits are dropped.
        /// </summary>
        protected override void BindData()
        {
            //取得表体数据
            DataView dv = IBaseSerialize.ReportViews((Guid)(this.row["Guid"]), IDataDictionary.ConnString).DefaultView;

            InitialGrid(dv);
        }

        #region 表格Enter Leave

        /// <summary>
        /// Runs the cell-change check when focus enters the grid, so the read-only state and row
        /// defaults apply before the first edit.
        /// </summary>
        private void grid_Enter(object sender, EventArgs e)
        {
            //只在开始编辑　单元格交互时　进行一次
            grid_CurrentCellChanged(this.grid, EventArgs.Empty);
        }

        private void grid_Leave(object sender, EventArgs e)
        {
            //结束单元格编辑
            if (grid.DataSource == null) return;
            // Selecting and unselecting the current row ends its cell edit, and EndCurrentEdit
            // then pushes the value into the DataRow so OtherChanged and Save can see it.
            if (grid.CurrentRowIndex > -1)
            {
                grid.Select(grid.CurrentRowIndex);
                grid.UnSelect(grid.CurrentRowIndex);
            }
            ((this.sourceForm as PrintTemplate)).BindingContext[grid.DataSource].EndCurrentEdit();
        }

        #endregion 表格Enter Leave


        /// <summary>
        /// The code can be edited only on a new template, so a saved template's code stays fixed.
        /// </summary>
        private void txtCode_Enter(object sender, EventArgs e)
        {
            if (row == null
                || childForm != null || row.RowState != DataRowState.Added)
            {
                txtCode.ReadOnly = true;
                return;
            }
            txtCode.ReadOnly = false;
        }

        /// <summary>
        /// Name, description, data source and category are editable on any current template unless
        /// the designer form is open.
        /// </summary>
        private void txtName_Enter(object sender, EventArgs e)
        {

            if (row == null || childForm != null)
            {
                txtName.ReadOnly = true;
                return;
            }
            txtName.ReadOnly = false;
        }

        private void txtDescription_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null)
            {
                txtDescription.ReadOnly = true;
                return;
            }
            txtDescription.ReadOnly = false;
        }

        /// <summary>
        /// ReferOnly is set again each time so the source can only be picked from the list, never
        /// typed.
        /// </summary>
        private void cmbSource_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null)
            {
                cmbSource.ReadOnly = true;
                return;
            }
            cmbSource.ReadOnly = false;
            cmbSource.ReferOnly = true;

        }
        private void CategoryEditor_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null)
            {
                CategoryEditor.ReadOnly = true;
                return;
            }
            CategoryEditor.ReadOnly = false;

        }

        #endregion
    }
}
