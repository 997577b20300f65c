/*
 * Connects a filter-definition form to a FilterModel so that a user can name a filter, choose a
 * data source and tick which data items it filters on. The factory passes the first view argument
 * as the only model. The reference overrides store that model, the form and its controls, and
 * setViewDataBindings fills the form and then attaches the handlers. Choosing a different source
 * reloads the model's data items and rebinds the grid. OK checks the input, saves the model and
 * closes the form. A grid click and the preceding current-cell change share bFromCellChanged,
 * which decides whether the click toggles a bFilter checkbox.
 */
using System;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Ex.Filter
{
    #region CommonFilterController

    public class CommonFilterController : Controller
    {
        /// <summary>
        /// These control fields are copied from the view in setViewWithEventsReference and stay
        /// null until then, so InitialForm and the handlers need that call to have run first.
        /// </summary>
        protected internal System.Windows.Forms.TextBox txtName;
        protected internal SelsaRo.U8.Ex.CustomControls.PropertyEditor cmbSource;
        protected internal System.Windows.Forms.DataGrid grid;
        protected internal System.Windows.Forms.Button btnOK;
        protected internal System.Windows.Forms.Button btnCancel;
        protected internal SelsaRo.U8.Ex.MVCFramework.FormView sourceForm;
        protected internal FilterModel filtermodel;
        /// <summary>
        /// Set by grid_CurrentCellChanged and cleared at the end of every grid_Click, so a click
        /// toggles a checkbox only when the current cell changed since the previous click.
        /// </summary>
        private bool bFromCellChanged = false;

        #region set reference
        protected override void setTypedModelReference()
        {
            // The as-cast yields null when the first model is not a FilterModel, and every later
            // use of filtermodel would then throw a NullReferenceException.
            filtermodel = _models[0] as FilterModel;
        }

        protected override void setTypedViewReference()
        {
            // Null when the view is not a CommonFilterDefinition; setViewWithEventsReference reads
            // controls from this field.
            sourceForm = _view as CommonFilterDefinition;
        }

        protected override void setViewDataBindings()
        {
            // InitialForm runs before the handlers are attached, so setting cmbSource.Value while
            // filling the form does not trigger cmbSource_ValueChanged here.
            InitialForm();
            cmbSource.ValueChanged += new EventHandler(cmbSource_ValueChanged);
            cmbSource.BeforeReference += new EventHandler(cmbSource_BeforeReference);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            grid.Click += new EventHandler(grid_Click);
        }

        protected override void setViewWithEventsReference()
        {
            CommonFilterDefinition theView = sourceForm as CommonFilterDefinition;
            txtName = theView.txtName;
            cmbSource = theView.cmbSource;
            grid = theView.grid;
            btnOK = theView.btnOK;
            btnCancel = theView.btnCancel;
        }

        #endregion

        #region event handler

        /// <summary>
        /// 初始化方式和界面
        /// </summary>
        protected virtual void InitialForm()
        {
            // A null Tag makes the first real source choice differ from TagString and reload the
            // grid; an existing filter's source is put in Tag below, with its grid.
            cmbSource.Tag = null;
            txtName.Text = filtermodel.Name;
            cmbSource.PropertyType = typeof(DataSourceObject);
            cmbSource.ReferOnly = true;
            DataSourceObject so = new DataSourceObject();
            cmbSource.Object = so;
            // The editor object keeps the source key in Name, while Value shows the caption to the
            // user.
            so.Name = filtermodel.Source;
            cmbSource.Value = filtermodel.SourceCaption;
            // The table style is added before any grid binding, so the first InitialGrid already
            // shows these columns.
            AddGridStyle();
            if (filtermodel.Source != null && filtermodel.Source.Length > 0)
            {
                cmbSource.Tag = filtermodel.Source;
                InitialGrid();
            }
        }
        
        /// <summary>
        /// 增加表格列样式
        /// </summary>
        protected virtual void AddGridStyle()
        {
            System.Windows.Forms.DataGridTableStyle style = new System.Windows.Forms.DataGridTableStyle();
            style.RowHeadersVisible = false;
            // The style takes effect only when the bound list's mapping name equals "DataItems";
            // otherwise the grid falls back to default columns.
            style.MappingName = "DataItems";

            System.Windows.Forms.DataGridBoolColumn boolStyle = new System.Windows.Forms.DataGridBoolColumn();
            boolStyle.MappingName = "bFilter";
            boolStyle.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FilterItem");
            boolStyle.AllowNull = false;
            boolStyle.Width = 50;
            style.GridColumnStyles.Add(boolStyle);

            System.Windows.Forms.DataGridTextBoxColumn txtStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            txtStyle.MappingName = "ColName";
            txtStyle.HeaderText = "ColName";
            // A width of 0 keeps ColName bound to the data but hidden from view.
            txtStyle.Width = 0;
            style.GridColumnStyles.Add(txtStyle);

            txtStyle = new System.Windows.Forms.DataGridTextBoxColumn();
            txtStyle.MappingName = "Caption";
            txtStyle.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataItem");
            txtStyle.Width = 200;
            style.GridColumnStyles.Add(txtStyle);

            SelsaRo.U8.Ex.CustomControls.DataGridPropertyEditorColumn cmbStyle = new SelsaRo.U8.Ex.CustomControls.DataGridPropertyEditorColumn();
            cmbStyle.MappingName = "ChnName";
            cmbStyle.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceDefine");
            cmbStyle.Width = 200;
            cmbStyle.PropertyType = typeof(ReferenceDefinitionObject);
            cmbStyle.Editor.ReferOnly = true;
            // Each time a reference is chosen in this column, Editor_BeforeReference first
            // attaches the current grid row.
            cmbStyle.Editor.BeforeReference += new EventHandler(Editor_BeforeReference);
            style.GridColumnStyles.Add(cmbStyle);

            grid.TableStyles.Add(style);
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        protected virtual void InitialGrid()
        {
            // Every call builds a new view from the model and replaces the grid's DataSource, so
            // edits that live only in the previous view object are not carried over.
            grid.AllowDrop = true;

            System.Data.DataView view = filtermodel.DataItemView();
            // Only items with bCanFilter=1 are listed, and AllowNew=false hides the blank append
            // row.
            view.RowFilter = "bCanFilter=1";
            view.AllowNew = false;

            grid.DataSource = view;
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                #region check validity
                // The name is trimmed here, but the source value is compared untrimmed;
                // UpdateCodeName repeats the source check with Trim.
                if (txtName.Text.Trim() == "")
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.QuerySchemaEmpty"));
                }
                if (cmbSource.Value.ToString() == "")
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSourceEmpty"));
                }
                #endregion

                #region check filter items
                // When no source has been bound yet, this returns silently and leaves the form
                // open without a message.
                System.Data.DataView view = (System.Data.DataView)grid.DataSource;
                if (view == null)
                {
                    return;
                }

                // Selecting the row and calling EndEdit commits a pending checkbox edit in the
                // current row, so that the loop below sees it; CurrentRowIndex is -1 when there is
                // no current row.
                if (grid.CurrentRowIndex >= 0)
                {
                    grid.Select(grid.CurrentRowIndex);
                    view[grid.CurrentRowIndex].EndEdit();
                }

                bool bAny = false;
                // Stops at the first checked row; for rows false, true, false the loop sets bAny
                // at i=1 and exits.
                for (int i = 0; i < view.Count; i++)
                {
                    if (Convert.ToBoolean(view[i]["bFilter"]))
                    {
                        bAny = true;
                        break;
                    }
                }
                if (!bAny)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.AtLeastOneFilter"));
                }
                #endregion

                // Exceptions from UpdateCodeName or Save fall through to the catch below, so the
                // form stays open and nothing is closed.
                UpdateCodeName();
                filtermodel.Save();
                sourceForm.DialogResult = DialogResult.OK;
                sourceForm.Close();
            }
            catch (Exception ex)
            {
                // Every validation failure reaches the user only as this warning box carrying the
                // exception's message.
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return;
        }

        /// <summary>
        /// 退出
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling Save, but any Source change and reload already applied to
            // filtermodel by cmbSource_ValueChanged remains on the model object.
            sourceForm.DialogResult = DialogResult.Cancel;
            sourceForm.Close();
        }

        #endregion

        #region private function
        
        /// <summary>
        /// 检查输入内容是否合法
        /// </summary>
        protected virtual void UpdateCodeName()
        {
            try
            {
                // Whitespace-only source text passes the untrimmed check in btnOK_Click and is
                // rejected here.
                if (cmbSource.Value.ToString().Trim().Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSourceEmpty"));
                }
                filtermodel.Name = txtName.Text;
            }
            catch (Exception ex)
            {
                // Rethrows to btnOK_Click, whose catch shows the message.
                throw ex;
            }
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // ReadOnly applies to the whole grid, so the Caption column is protected by locking
            // the entire grid while that column is current.
            string maptype = grid.TableStyles[0].GridColumnStyles[grid.CurrentCell.ColumnNumber].MappingName;
            if (maptype == "Caption") grid.ReadOnly = true;
            else grid.ReadOnly = false;
            bFromCellChanged = true;
        }

        /// <summary>
        /// Holds the name of the source whose items were last loaded, or "" when none has been
        /// loaded.
        /// </summary>
        private string TagString
        {
            get
            {
                if (cmbSource.Tag != null)
                    return cmbSource.Tag.ToString();
                else
                    return "";
            }
        }

        /// <summary>
        /// A null object clears the source and reloads. A new name reloads the items, for example
        /// Tag "A" and a choice of "B". Picking "A" again changes nothing, so grid edits are kept.
        /// </summary>
        private void cmbSource_ValueChanged(object sender, EventArgs e)
        {
            DataSourceObject ds = cmbSource.Object as DataSourceObject;
            if (ds == null)
            {
                cmbSource.Tag = null;
                filtermodel.Source = "";
                filtermodel.LoadDataItems();
                InitialGrid();
            }
            // After the first branch ds is still null, so the two branches never both run.
            if (ds != null && ds.Name != TagString)
            {
                cmbSource.Tag = ds.Name;
                filtermodel.Source = ds.Name;
                filtermodel.LoadDataItems();
                InitialGrid();
            }
        }

        /// <summary>
        /// dropdown window loads datasource
        /// </summary>
        private void cmbSource_BeforeReference(object sender, EventArgs e)
        {
            // Makes sure an editor object exists and fills its dcView with the data dictionary
            // views before the dropdown is shown.
            DataSourceObject ds = cmbSource.Object as DataSourceObject;
            if (ds == null)
            {
                ds = new DataSourceObject();
                cmbSource.Object = ds;
            }
            ds.dcView = IDataDictionary.getViews();
        }

        /// <summary>
        /// 参照前关联当前行
        /// </summary>
        private void Editor_BeforeReference(object sender, EventArgs e)
        {
            ReferenceDefinitionObject ro = (sender as SelsaRo.U8.Ex.CustomControls.PropertyEditor).Object as ReferenceDefinitionObject;
            if (ro == null)
            {
                ro = new ReferenceDefinitionObject();
                (sender as SelsaRo.U8.Ex.CustomControls.PropertyEditor).Object = ro;
            }
            // Passes the DataRow under the current grid row to the reference object; a
            // CurrentRowIndex of -1 would make this indexer throw.
            ro.Row = ((System.Data.DataView)this.grid.DataSource)[grid.CurrentRowIndex].Row;
        }

        private void grid_Click(object sender, EventArgs e)
        {
            // While the Caption column is current the grid is read-only, so clicks there never
            // toggle a checkbox.
            if (grid.ReadOnly || grid.DataSource == null) return;
            // MousePosition is in screen coordinates and is converted to grid client coordinates
            // for HitTest.
            System.Drawing.Point pt = grid.PointToClient(Control.MousePosition);
            DataGrid.HitTestInfo info = grid.HitTest(pt);
            BindingManagerBase bmgr = ((sourceForm as CommonFilterDefinition)).BindingContext[grid.DataSource];
            if (bFromCellChanged)
            {
                // Checking against the binding manager's row count keeps the write inside existing
                // data rows, and the Cell check excludes headers and empty space.
                if (info.Row < bmgr.Count && info.Type == DataGrid.HitTestType.Cell)
                {
                    string maptype = grid.TableStyles[0].GridColumnStyles[info.Column].MappingName;
                    if (maptype == "bFilter")
                        grid[info.Row, info.Column] = !(bool)grid[info.Row, info.Column];
                }
            }
            bFromCellChanged = false;
        }

        #endregion
    }

    #endregion

    #region CommonFilterControllerFactory

    /// <summary>
    /// Creates the controller and gives it the first view argument as its only model.
    /// </summary>
    public class CommonFilterControllerFactory : ControllerFactory
    {
        protected override Controller getController()
        {
            return new CommonFilterController();
        }

        protected override object[] getModels()
        {
            return new object[] { _viewArgs[0] };
        }
    }

    #endregion
}
