/*
 * A dialog that lists the column definitions for one code/source pair and lets the user change
 * each column's visibility, width and format, and its display order. The constructor loads the
 * rows through a stored procedure into the ColumnDic table. It gives them ShowIndex values 0, 2, 4
 * and so on, and shows them in a filtered DataView sorted by ShowIndex. The move buttons rewrite
 * ShowIndex values through that view, and the search box walks the Caption column with a shared
 * cursor. OK deletes the stored definitions and saves every row left in the view, inside one
 * transaction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.Filter;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for ListColumnDic.
	/// </summary>
	public class ListColumnDicForm : Form
	{
		private SelsaRo.U8.Ex.CustomControls.BodyGrid grid;
        private System.ComponentModel.IContainer components;
        private string _code;
        private System.Windows.Forms.Button btnDown5;
        private ImageList imageList1;
        private System.Windows.Forms.Button btnUp5;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;

        string _source;
        /// <summary>
        /// The loaded ColumnDic table; the grid edits it only through its DefaultView, which
        /// BindGrid sets up.
        /// </summary>
        DataTable m_Column;
        /// <summary>
        /// Set when the current cell changes or the grid gains focus, and cleared after every
        /// click, so grid_Click can tell a click that also moved the current cell.
        /// </summary>
        private bool bFromCellChanged = false;
		/// <summary>
		/// InitGrid must run before BindData, because the table style it adds maps to the ColumnDic
		/// table that BindData binds.
		/// </summary>
		public ListColumnDicForm(string code,string source)
		{
            _source = source;
			_code = code;
			InitializeComponent();
			InitGrid();
			BindData();
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            grid.Enter += new EventHandler(grid_Enter);
            grid.Click += new EventHandler(grid_Click);
            grid.Leave += new EventHandler(grid_Leave);
            grid.Searching += new EventHandler(grid_Searching);
            txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
            this.StartPosition = FormStartPosition.CenterScreen;
            ControlAppearanceFotmtter.FormatDataGrid(grid);
            ControlAppearanceFotmtter.FormatButton(btnSearch);
            ControlAppearanceFotmtter.FormatButton(btnUp);
            ControlAppearanceFotmtter.FormatButton(btnUp5);
            ControlAppearanceFotmtter.FormatButton(btnDown);
            ControlAppearanceFotmtter.FormatButton(btnDown5);
            ControlAppearanceFotmtter.FormatButton(btnCancel);
            ControlAppearanceFotmtter.FormatButton(btnOK);
            // FormatButton runs first, then the image lists are dropped and the buttons switch to
            // system drawing, so they show as plain text buttons.
            btnUp5.ImageList = null;
            btnUp.ImageList = null;
            btnDown.ImageList = null;
            btnDown5.ImageList = null;
            btnCancel.ImageList = null;
            btnOK.ImageList = null;
            btnSearch.ImageList = null;
            btnUp5.FlatStyle = FlatStyle.System;
            btnUp.FlatStyle = FlatStyle.System;
            btnDown.FlatStyle = FlatStyle.System;
            btnDown5.FlatStyle = FlatStyle.System;
            btnCancel.FlatStyle = FlatStyle.System;
            btnOK.FlatStyle = FlatStyle.System;
            btnSearch.FlatStyle = FlatStyle.System;

            this.KeyPreview = true;

            // The "(&Q)" suffix makes Q the keyboard mnemonic; the other buttons get T, U, D, B, C
            // and O the same way.
            btnSearch.Text = ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.Search") + "(&Q)";
            btnUp5.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Column.MoveToTop") + "(&T)";
            btnUp.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Column.MoveUp") + "(&U)";
            btnDown.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Column.MoveDown") + "(&D)";
            btnDown5.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Column.MoveToBottom") + "(&B)";
            btnCancel.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Column.Cancel") + "(&C)";
            btnOK.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Column.OK") + "(&O)";

            grid.AllowDelete = false;
            grid.AllowNew = false;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListColumnDicForm));
            this.grid = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
            this.btnDown5 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnUp5 = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AccessibleDescription = null;
            this.grid.AccessibleName = null;
            resources.ApplyResources(this.grid, "grid");
            this.grid.AllowSorting = false;
            this.grid.BackColor = System.Drawing.Color.White;
            this.grid.BackgroundImage = null;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.CaptionFont = null;
            this.grid.CaptionVisible = false;
            this.grid.DataMember = "";
            this.grid.Font = null;
            this.grid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.grid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grid.Name = "grid";
            this.grid.RowHeaderWidth = 5;
            // 
            // btnDown5
            // 
            this.btnDown5.AccessibleDescription = null;
            this.btnDown5.AccessibleName = null;
            resources.ApplyResources(this.btnDown5, "btnDown5");
            this.btnDown5.BackColor = System.Drawing.Color.White;
            this.btnDown5.BackgroundImage = null;
            this.btnDown5.Font = null;
            this.btnDown5.ImageList = this.imageList1;
            this.btnDown5.Name = "btnDown5";
            this.btnDown5.UseVisualStyleBackColor = false;
            this.btnDown5.Click += new System.EventHandler(this.btnDown5_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            // 
            // btnUp5
            // 
            this.btnUp5.AccessibleDescription = null;
            this.btnUp5.AccessibleName = null;
            resources.ApplyResources(this.btnUp5, "btnUp5");
            this.btnUp5.BackColor = System.Drawing.Color.White;
            this.btnUp5.BackgroundImage = null;
            this.btnUp5.Font = null;
            this.btnUp5.ImageList = this.imageList1;
            this.btnUp5.Name = "btnUp5";
            this.btnUp5.UseVisualStyleBackColor = false;
            this.btnUp5.Click += new System.EventHandler(this.btnUp5_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleDescription = null;
            this.btnSearch.AccessibleName = null;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BackgroundImage = null;
            this.btnSearch.Font = null;
            this.btnSearch.ImageList = this.imageList1;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.AccessibleDescription = null;
            this.txtSearch.AccessibleName = null;
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.BackgroundImage = null;
            this.txtSearch.Font = null;
            this.txtSearch.Name = "txtSearch";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // btnDown
            // 
            this.btnDown.AccessibleDescription = null;
            this.btnDown.AccessibleName = null;
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.BackColor = System.Drawing.Color.White;
            this.btnDown.BackgroundImage = null;
            this.btnDown.Font = null;
            this.btnDown.ImageList = this.imageList1;
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleDescription = null;
            this.btnUp.AccessibleName = null;
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.BackColor = System.Drawing.Color.White;
            this.btnUp.BackgroundImage = null;
            this.btnUp.Font = null;
            this.btnUp.ImageList = this.imageList1;
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = null;
            this.btnCancel.ImageList = this.imageList1;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.ImageList = this.imageList1;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ListColumnDicForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnUp5);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.btnDown5);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListColumnDicForm";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void InitGrid()
		{
            // MappingName has to equal the table name given to da.Fill in BindData, or the grid
            // ignores this style and shows default columns.
            DataGridTableStyle grdTableStyle = new DataGridTableStyle();
            grdTableStyle.ReadOnly = false;
            grdTableStyle.AlternatingBackColor = Color.LightGray;
            grdTableStyle.MappingName = "ColumnDic";
           
            DataGridBoolColumn boolcol = new DataGridBoolColumn();
            boolcol.MappingName = "bShow";
            boolcol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Show");
            boolcol.AllowNull = false;
            boolcol.Width = 45;
            grdTableStyle.GridColumnStyles.Add(boolcol);

            DataGridTextBoxColumn dataTextboxCol;
            dataTextboxCol = new DataGridTextBoxColumn();
            dataTextboxCol.MappingName = "Caption";
            dataTextboxCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Caption");           
            dataTextboxCol.Width = 120;
            // Caption cannot be edited, but SearchString matches against it.
            dataTextboxCol.ReadOnly = true;
            grdTableStyle.GridColumnStyles.Add(dataTextboxCol);
            dataTextboxCol = new DataGridTextBoxColumn();
            dataTextboxCol.MappingName = "ShowWidth";
            dataTextboxCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ShowWidth");
            dataTextboxCol.Width = 80;
            grdTableStyle.GridColumnStyles.Add(dataTextboxCol);

                        DataGridPropertyEditorColumn precisioncol = new DataGridPropertyEditorColumn();
            precisioncol.MappingName = "PrecisionType";
            precisioncol.NullText = "";
            precisioncol.ReadOnly = false;
            precisioncol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Format");
            // A width of 0 keeps the format column out of sight, but its PrecisionType value is
            // still bound and saved on OK.
            precisioncol.Width = 0;
            precisioncol.PropertyType = typeof(enumClass);
            precisioncol.StandardValues = "Money,Weight,Volume,Rate,Quality,PieceNum,ExchangeRate,TaxRate,BillPrice";
            grdTableStyle.GridColumnStyles.Add(precisioncol);
            
            this.grid.TableStyles.Add(grdTableStyle);
            grdTableStyle.RowHeaderWidth = 5;
            grdTableStyle.RowHeadersVisible = true;
            grdTableStyle.AllowSorting = false;
			grdTableStyle.BackColor = Color.GhostWhite;
            grdTableStyle.ForeColor = Color.MidnightBlue;


		}
		private void BindData()
		{

			DataSet ds = new DataSet();
			// The connection is opened before the try block, so an open failure propagates without
			// reaching the finally block that closes it.
			SqlConnection connection = new SqlConnection(IDataDictionary.ConnString);

			if (connection.State != ConnectionState.Open)
			{connection.Open();}
			try
			{
				SqlCommand cm = new SqlCommand();
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "VQD_GetVoucherListColumnDicDef";
				SqlParameter p = new SqlParameter("@code",_code);
				cm.Parameters.Add(p);
                p = new SqlParameter("@source", _source);
                cm.Parameters.Add(p);
                cm.Connection = connection;
				SqlDataAdapter da = new SqlDataAdapter(cm);
				// The procedure's first result set becomes the ColumnDic table that InitGrid's
				// style maps to.
				da.Fill(ds,"ColumnDic");
			}
			catch(Exception Err)
			{
				throw Err;
			}
			finally
			{
				connection.Close();
			}
            m_Column = ds.Tables[0];
            // Even numbers leave a free odd slot between neighbours, which the move handlers use.
            // For example, rows A, B, C get 0, 2 and 4.
            for (int i = 0; i < m_Column.Rows.Count; i++)
                m_Column.Rows[i]["ShowIndex"] = i * 2;
            BindGrid();
            grid.AllowDelete = false;
            grid.AllowSorting = false;
		}
        private void BindGrid()
        {
            // Accepting the ShowIndex numbering makes it the rows' baseline state before the view
            // is bound.
            m_Column.AcceptChanges();
            DataView dv = m_Column.DefaultView;
            // Rows whose ColName, or an empty string when ColName is null, is in the
            // IDataDictionary.UnvisibleCoumn list are hidden, and btnOk_Click never saves them.
            dv.RowFilter = " isnull(ColName,'') not in "+IDataDictionary.UnvisibleCoumn;
            // The view stays sorted by ShowIndex, so changing that value moves a row to a new
            // position in the grid.
            dv.Sort = "ShowIndex";
            dv.AllowDelete = false;
            dv.AllowNew = false;
            grid.DataSource = dv;
        }
		#region 移动列顺序
		//上移
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// The top row, or no selection, cannot move up.
			if(this.grid.CurrentRowIndex <= 0)
			{return;}
            DataView dv = grid.DataSource as DataView;
            //当前行
            int i = this.grid.CurrentRowIndex;
            // Trace with the current row at 4 and the one above at 2. The current row first takes
            // 3, then the upper row takes 4. After the view re-sorts, the current row sits at i-1,
            // and the last write sets it to 2, so the two rows swap their even values.
            int currIndex = (int)dv[i]["ShowIndex"];
            dv[i]["ShowIndex"] = currIndex - 1;
            dv[i-1]["ShowIndex"] = currIndex;
            grid.CurrentCell = new DataGridCell(i - 1, 1);
            // This write goes through position i-1, so it relies on the view having re-sorted the
            // moved row to that position.
            dv[i-1]["ShowIndex"] = currIndex - 2;
		}
        //下移
		private void btnDown_Click(object sender, System.EventArgs e)
		{
            DataView dv = grid.DataSource as DataView;
			// The last row cannot move down, and there is nothing to move when no row is selected.
			if (this.grid.CurrentRowIndex < 0 || this.grid.CurrentRowIndex == dv.Count -1)
			{return;}
			
			// Here i is the row below the selection. The code moves that row up, which is the same
			// as moving the selected row down.
			int i = this.grid.CurrentRowIndex + 1;
			// Trace with the current row at 2 and the row below at 4. The row below becomes 3 and
			// the current row becomes 4. After the re-sort, the selected row is at i, and position
			// i-1 now holds the other row, which gets 2.
			int curIndex = (int) dv[i]["ShowIndex"];
			dv[i]["ShowIndex"] = curIndex - 1;
			dv[i-1]["ShowIndex"] = curIndex;
            grid.CurrentCell = new DataGridCell(i , 1);
			dv[i-1]["ShowIndex"] = curIndex - 2;
		}
       
		#endregion

        private void btnOk_Click(object sender, System.EventArgs e)
		{
			SqlConnection connection = new SqlConnection(IDataDictionary.ConnString);            
            if (connection.State != ConnectionState.Open)
            { connection.Open(); }
            // The delete and every save share one serializable transaction, so a failure part way
            // through leaves the stored definitions unchanged.
            SqlTransaction tran = connection.BeginTransaction(IsolationLevel.Serializable);
            try
			{
               
                SqlCommand cm = new SqlCommand();
                cm.Connection = connection;
                cm.Transaction = tran;
                cm.CommandType = CommandType.StoredProcedure;
				// The existing definitions for this code and source are removed first, then each
				// row is inserted again.
				cm.CommandText = "VQD_DelVoucherListColumnDic";
				SqlParameter p = new SqlParameter("@code",_code);
				cm.Parameters.Add(p);
                p = new SqlParameter("@source", _source);
                cm.Parameters.Add(p);
                cm.ExecuteNonQuery();
				DataView dv = grid.DataSource as DataView;
                // Only rows visible through the view's filter are saved, and they go in ShowIndex
                // order.
                for (int i = 0; i < dv.Count; i++)
				{
					cm.CommandText = "VQD_SaveVoucherListColumnDic";
					cm.Parameters.Clear();
					p = new SqlParameter("@code",_code);
					cm.Parameters.Add(p);
                    p = new SqlParameter("@source", _source);
                    cm.Parameters.Add(p);
					p = new SqlParameter("@ColName",dv[i]["ColName"]);
					cm.Parameters.Add(p);
					p = new SqlParameter("@bShow",dv[i]["bShow"]);
					cm.Parameters.Add(p);
					p = new SqlParameter("@ShowIndex",dv[i]["ShowIndex"]);
					cm.Parameters.Add(p);
					p = new SqlParameter("@ShowWidth",dv[i]["ShowWidth"]);
					cm.Parameters.Add(p);
					p = new SqlParameter("@PrecisionType",dv[i]["PrecisionType"]);
					cm.Parameters.Add(p);
					cm.ExecuteNonQuery();
				}
                tran.Commit();
                // Setting DialogResult lets the caller of ShowDialog see OK; btnCancel returns
                // Cancel through its DialogResult property.
                this.DialogResult = DialogResult.OK;
                this.Close();
			
			}
			catch(Exception Err)
			{
                // The transaction is rolled back and the exception rethrown, so the dialog stays
                // open and the error reaches the caller.
                tran.Rollback();
				throw Err;
			}
			finally
			{
				connection.Close();
			}
		}
		#region 表格事件
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            bFromCellChanged = true;
        }
        private void grid_Enter(object sender, EventArgs e)
        {
            // Entering the grid counts as a cell change, so the first click after focus arrives
            // can toggle a check box.
            grid_CurrentCellChanged(grid, EventArgs.Empty);
        }
        private void grid_Click(object sender, EventArgs e)
        {
            if (grid.DataSource == null) return;
            Point pos = grid.PointToClient(Control.MousePosition);
            DataGrid.HitTestInfo hit = grid.HitTest(pos);
            BindingManagerBase bm = this.BindingContext[this.grid.DataSource];            
            // The checks are that the click landed on a data cell within the bound rows, that the
            // flag is set, and that the current row is still attached to its table.
            if (bFromCellChanged && hit.Row < bm.Count &&
                hit.Type == DataGrid.HitTestType.Cell &&
                (bm.Current as DataRowView).Row.RowState != DataRowState.Detached)
            {
                String MappingName = grid.TableStyles[0].GridColumnStyles[hit.Column].MappingName;
                if (MappingName == "bShow")
                {
                    // The bShow value is flipped in code, so a check box toggles on the same click
                    // that selects its cell.
                    grid[hit.Row, hit.Column] = !((bool)grid[hit.Row, hit.Column]);
                }
            }
            bFromCellChanged = false;
        }
        private void grid_Leave(object sender, EventArgs e)
        {
            BindingManagerBase bm = this.BindingContext[this.grid.DataSource];
            // Commits a pending cell edit when focus leaves the grid, so a value typed before
            // pressing OK is stored in the row.
            bm.EndCurrentEdit();
        }
        
        #endregion

        private void btnUp5_Click(object sender, EventArgs e)
        {
            DataView dv = grid.DataSource as DataView;
            if (this.grid.CurrentRowIndex > 0)
            {
                //当前行
                int i = this.grid.CurrentRowIndex;
                int currIndex = (int)dv[i]["ShowIndex"];
                // Trace with values 0, 2, 4, 6 and the row at 4 selected (i = 2). It takes -2 and
                // re-sorts to the top. The loop raises positions 1 and 2 to 2 and 4, and the moved
                // row then gets 0, so the set is again 0, 2, 4, 6.
                dv[i]["ShowIndex"] = (int)dv[0]["ShowIndex"] - 2;
                // The loop walks down to position 1, not 0, because position 0 now holds the moved
                // row.
                for (int j = i; j >= 1; j--)
                {
                    dv[j]["ShowIndex"] = (int)dv[j]["ShowIndex"] + 2;
                }
                dv[0]["ShowIndex"] = (int)dv[0]["ShowIndex"] + 2;
                grid.CurrentCell = new DataGridCell(0, 1);
            }
        }

        private void btnDown5_Click(object sender, EventArgs e)
        {
            DataView dv = grid.DataSource as DataView;
            // Trace with values 0, 2, 4, 6 and the row at 2 selected (i = 1). It takes 8 and
            // re-sorts to the bottom. The loop lowers positions 1 and 2 from 4 and 6 to 2 and 4,
            // and the moved row drops from 8 to 6.
            if (this.grid.CurrentRowIndex < dv.Count - 1)
            {
                int i = this.grid.CurrentRowIndex;
                int curIndex = (int)dv[i]["ShowIndex"];

                dv[i]["ShowIndex"] = (int)dv[dv.Count - 1]["ShowIndex"] + 2;
                for (int j = i; j < dv.Count - 1; j++)
                {
                    dv[j]["ShowIndex"] = (int)dv[j]["ShowIndex"] - 2;
                }
                dv[dv.Count - 1]["ShowIndex"] = (int)dv[dv.Count - 1]["ShowIndex"] - 2;
                grid.CurrentCell = new DataGridCell(dv.Count - 1, 1);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchString(txtSearch.Text);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // New text restarts the search from the first row; the button and the grid's Searching
            // event continue after the last match instead.
            istart = 0;
            SearchString(txtSearch.Text);
            txtSearch.Focus();
        }

        private void grid_Searching(object sender, EventArgs e)
        {
            SearchString(txtSearch.Text);
        }

        /// <summary>
        /// The row index where the next search begins, shared by all three search triggers.
        /// </summary>
        private int istart = 0;

        private void SearchString(string ss)
        {
            DataView dv = grid.DataSource as DataView;
            if (dv == null)
                return;
            // Blank or whitespace-only text leaves the selection and the cursor unchanged.
            if (ss.Trim() == "")
                return;

            int icolC = 0;
            // This finds Caption's position in the grid's column styles, so the match is selected
            // in the Caption cell.
            for (int i = 0; i < grid.TableStyles[0].GridColumnStyles.Count; i++)
            {
                if (grid.TableStyles[0].GridColumnStyles[i].MappingName == "Caption")
                {
                    icolC = i;
                    break;
                }
            }

            for (int i = istart; i < dv.Count; i++)
            {
                string sSource = dv[i]["Caption"].ToString();
                // The match is a case-sensitive substring test on Caption.
                if (sSource.IndexOf(ss) > -1)
                {
                    grid.CurrentCell = new DataGridCell(i, icolC);
                    istart = i+1;
                    // The cursor wraps to 0 after a match on the last row. For example, with
                    // matches at rows 1 and 3 of five, calls select row 1, then row 3, then find
                    // nothing, then select row 1 again.
                    if (istart > dv.Count - 1)
                        istart = 0;
                    return;
                }
            }
            // When no row from the cursor onward matches, the cursor resets to 0 without scanning
            // earlier rows, so the next call starts from the top.
            istart = 0;
        }
	}
}
