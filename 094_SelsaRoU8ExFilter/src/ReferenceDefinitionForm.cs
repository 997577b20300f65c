/*
 * Edits the lookup settings held in one data row: whether the field has a lookup source, which
 * source it is, which columns the lookup shows, which single column it returns, an optional
 * business class and a fixed window size. Setting Value loads the row into the controls through
 * InitialForm. InitialForm sorts the stored source into three cases: none, a date-time, enum or
 * enum-table source that needs only the picker, or a table or view source that also shows the
 * column grid and size fields. Picking another source in cmbSource rebuilds the grid from the
 * dictionary's columns. OK checks the choices, writes them back into the same row and sets the
 * display text of Value, while Cancel closes without writing. Value must be set before the form is
 * used, because the handlers read _row and _value.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.Progress;
using SelsaRo.U8.Ex.QueryDefinition;
using System.Text;
namespace SelsaRo.U8.Ex.Filter
{
    public class ReferenceDefinitionForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private LineOnlyGroupBox lineOnlyGroupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.RadioButton radioYes;
        private PropertyEditor cmbSource;
        /// <summary>
        /// Row taken from Value. InitialForm reads it and only the OK handler writes to it.
        /// </summary>
        private DataRow _row;
        private BodyGrid grid;
        /// <summary>
        /// Backing table for the grid, created again by every InitialForm; the grid binds to its
        /// default view.
        /// </summary>
        private DataTable datatable;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Object being edited. OK writes its display text into Value.
        /// </summary>
        private ReferenceDefinitionObject _value;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private LineOnlyGroupBox lineOnlyGroupBox2;
        private System.Windows.Forms.CheckBox chkFixedSize;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        /// <summary>
        /// Copied from Value. It enables txtBizClass and lets OK write ReferenceBizClass and add it
        /// in brackets to the display name.
        /// </summary>
        bool _bShowReferenceBizClass = false;
        private TextBox txtBizClass;
        private Label lblBizClass;
        private System.ComponentModel.Container components = null;

        public ReferenceDefinitionForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // These grid handlers work as a pair: CurrentCellChanged sets bAfterCellChanged and
            // the next Click uses it up.
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            grid.Click += new EventHandler(grid_Click);

            cmbSource.PropertyType = typeof(DataSourceObject);
            // This overrides the designer, which sets ReferOnly to false.
            cmbSource.ReferOnly = true;

            cmbSource.ValueChanged += new EventHandler(cmbSource_ValueChanged);
            cmbSource.BeforeReference += new EventHandler(cmbSource_BeforeReference);
        }

        public ReferenceDefinitionObject Value
        {
            get
            {
                return _value;
            }
            set
            {
                // A null value throws at value.Row before any field besides _value changes.
                _value = value;
                _row = value.Row;

                _bShowReferenceBizClass = value.IsShowReferenceBizClass;

                // Tag keeps the last source name seen, so a ValueChanged raised while InitialForm
                // fills the picker finds the name unchanged and does not rebuild the grid.
                cmbSource.Tag = _row["ReferenceSource"];

                InitialForm();
            }
        }
        /// <summary>
        /// Strips a trailing bracket part when the text ends with "]" and "[" is not its first
        /// character. For example, "Stock[Raw]" gives "Stock", while "[Raw]" and "Stock" come back
        /// unchanged.
        /// </summary>
        private string GetReferenceSource(string s)
        {
            if (s.EndsWith("]") && s.IndexOf("[") > 0)
            {
                string[] arr = s.Split(new string[] { "[" }, StringSplitOptions.RemoveEmptyEntries);
                return arr[0];
            }
            return s;
        }
       

        /// <summary>
        /// Tag as text, or an empty string when Tag is null, so it can be compared with a picked
        /// name.
        /// </summary>
        private string TagString
        {
            get
            {
                if (cmbSource.Tag != null)
                {
                    return cmbSource.Tag.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Acts only when the picked name differs from the one in Tag, then stores the new name in
        /// Tag. After radioNo clears Tag, picking the same source again still counts as a change.
        /// </summary>
        private void cmbSource_ValueChanged(object sender, EventArgs e)
        {
            DataSourceObject _object = cmbSource.Object as DataSourceObject;
            if (_object != null && _object.Name != TagString )
            {
                cmbSource.Tag = _object.Name;
                // Date-time, enum and enum-table sources have no columns to choose, so only the
                // picker stays in use.
                if (_object.Name == ReferSourceHelper.DateTimeSource || IDataDictionary.IsEnum(_object.Name) != null || IDataDictionary.IsEnumTable(_object.Name) != null)
                {
                    DateTimeEnabled();
                }
                else
                {
                    OtherEnabled();
                    // The caption becomes the object's Value, which OK requires to be non-empty
                    // and writes to ChnName.
                    _object.Value = IDataDictionary.getTableViews().getCaptionByName(_object.Name);
                    // Empty show and return lists leave every bShow and bReturn cleared, so OK
                    // will ask for a return column.
                    AddData(_object.Name , "", "");
                }
            }
        }

        

        /// <summary>
        /// Layout for date-time, enum and enum-table sources: only the picker remains.
        /// </summary>
        private void DateTimeEnabled()
        {
            // Unbinding the hidden grid keeps the rows of an earlier table out of the OK checks.
            grid.DataSource = null;
            grid.Visible = false;
            chkFixedSize.Visible = false;

            label2.Visible = false;
            label3.Visible = false;
            txtWidth.Visible = false;
            txtHeight.Visible = false;

            cmbSource.Enabled = true;
        }

        /// <summary>
        /// Layout for table and view sources. Checking chkFixedSize when it was unchecked raises
        /// its handler, which enables the width and height boxes.
        /// </summary>
        private void OtherEnabled()
        {
            grid.Visible = true;
            chkFixedSize.Visible = true;

            label2.Visible = true;
            label3.Visible = true;
            txtWidth.Visible = true;
            txtHeight.Visible = true;

            cmbSource.Enabled = true;

            chkFixedSize.Checked = true;
        }

        /// <summary>
        /// Layout for "no lookup". The picker is disabled too, until radioYes enables it again.
        /// </summary>
        private void AllUnabled()
        {
            grid.Visible = false;
            chkFixedSize.Visible = false;

            label2.Visible = false;
            label3.Visible = false;
            txtWidth.Visible = false;
            txtHeight.Visible = false;

            cmbSource.Enabled = false;
        }

        /// <summary>
        /// Order matters: the picker gets a fresh object, and the grid style and empty table exist
        /// before any branch calls AddData. The stored source is tested as an enum first, then as
        /// an enum table, then against the date-time name, and only then treated as a table or
        /// view.
        /// </summary>
        private void InitialForm()
        {
            txtBizClass.Text = string.Empty;

            DataSourceObject _object = new DataSourceObject();
            cmbSource.Object = _object;
            
            AddGridStyle();
            CreateTable();

            // A DBNull or empty ReferenceSource means no lookup.
            if (System.Convert.IsDBNull(_row["ReferenceSource"]) || _row["ReferenceSource"].ToString() == "")
            {
                radioNo.Checked = true;
                // Unchecking also disables the size boxes through the chkFixedSize handler.
                chkFixedSize.Checked = false;
                AllUnabled();
            }
            else
            {
                radioYes.Checked = true;
                // IsEnum gives a name or null. The picker shows that name, while _object.Name
                // keeps the stored key.
                string enumtablename = IDataDictionary.IsEnum(_row["ReferenceSource"].ToString());
                if (enumtablename != null)
                {
                    _object.Name = _row["ReferenceSource"].ToString();
                    cmbSource.Value = enumtablename;

                    DateTimeEnabled();
                }
                else
                {
                    enumtablename = IDataDictionary.IsEnumTable(_row["ReferenceSource"].ToString());
                    if (enumtablename != null)
                    { 
                        _object.Name = _row["ReferenceSource"].ToString();
                        cmbSource.Value = enumtablename;

                        DateTimeEnabled();
                    }
                    else if (_row["ReferenceSource"].ToString() == ReferSourceHelper.DateTimeSource)
                    {
                        _object.Name = ReferSourceHelper.DateTimeSource;
                        cmbSource.Value = "日期";

                        DateTimeEnabled();
                    }
                    else
                    {
                        OtherEnabled();
                        // Ticks the grid from the stored comma list in ShowColumns and the single
                        // ReturnColumn before the picker is set.
                        AddData(_row["ReferenceSource"].ToString(), _row["ShowColumns"].ToString(), _row["ReturnColumn"].ToString());
                        _object.Name = _row["ReferenceSource"].ToString();
                        cmbSource.Value = IDataDictionary.getTableViews().getCaptionByName(_object.Name);
                        txtBizClass.Text = _row["ReferenceBizClass"].ToString();
                        // bFixedSize must hold a value that Convert.ToBoolean accepts. DBNull
                        // would throw here.
                        chkFixedSize.Checked = System.Convert.ToBoolean(_row["bFixedSize"]);
                        txtWidth.Text = _row["RefWinWidth"].ToString();
                        txtHeight.Text = _row["RefWinHeight"].ToString();
                    }
                }
            }
            // Runs for every branch, so the business class box depends only on the flag from
            // Value.
            if (_bShowReferenceBizClass)
            {
                txtBizClass.Enabled = true;
            }
            else
            {
                txtBizClass.Enabled = false;
            }
        }

        /// <summary>
        /// The handler fires for both checking and unchecking, so it acts only when radioNo becomes
        /// checked.
        /// </summary>
        private void radioNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioNo.Checked)
            {
                cmbSource.Value = null;
                cmbSource.Tag = null;
                // Turning the lookup off clears the picker. The stored source, name, ShowColumns
                // and ReturnColumn are cleared only when OK is pressed.
                AllUnabled();
            }
        }

        /// <summary>
        /// This only enables the picker again. The grid stays hidden until picking a source raises
        /// cmbSource_ValueChanged.
        /// </summary>
        private void radioYes_CheckedChanged(object sender, System.EventArgs e)
        {
            if (radioYes.Checked)
            {
                cmbSource.Enabled = true;
            }

        }

        /// <summary>
        /// Column positions matter: 0 bShow, 1 bReturn, 2 ColName and 3 Caption. grid_Click and
        /// grid_CurrentCellChanged read the mapping name by index. MappingName must equal the table
        /// name from CreateTable for the style to apply.
        /// </summary>
        private void AddGridStyle()
        {
            grid.TableStyles.Clear();
            DataGridTableStyle gridTableStyle = new DataGridTableStyle();
            gridTableStyle.RowHeadersVisible = false;
            gridTableStyle.MappingName = "DataItems";

            DataGridBoolColumn boolColumn1 = new DataGridBoolColumn();
            boolColumn1.MappingName = "bShow";
            boolColumn1.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ShowItem");
            boolColumn1.AllowNull = false;
            boolColumn1.Width = 58;
            gridTableStyle.GridColumnStyles.Add(boolColumn1);

            DataGridBoolColumn boolColumn2 = new DataGridBoolColumn();
            boolColumn2.MappingName = "bReturn";
            boolColumn2.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReturnItem");
            boolColumn2.AllowNull = false;
            boolColumn2.Width = 58;
            gridTableStyle.GridColumnStyles.Add(boolColumn2);

            DataGridTextBoxColumn textColumn1 = new DataGridTextBoxColumn();
            textColumn1.MappingName = "ColName";
            textColumn1.HeaderText = "ColName";
            // Width 0 hides the column name but keeps it in the style, so the indices above stay
            // fixed.
            textColumn1.Width = 0;
            gridTableStyle.GridColumnStyles.Add(textColumn1);

            DataGridTextBoxColumn textColumn2 = new DataGridTextBoxColumn();
            textColumn2.MappingName = "Caption";
            textColumn2.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataItem");
            textColumn2.Width = 250;
            gridTableStyle.GridColumnStyles.Add(textColumn2);
            grid.TableStyles.Add(gridTableStyle);
        }

        /// <summary>
        /// AllowNew false stops the user from adding rows. OK later casts DataSource back to
        /// DataView.
        /// </summary>
        private void InitialGrid()
        {            
            grid.AllowDrop = true;
            DataView view = datatable.DefaultView;
            view.AllowNew = false;
            grid.DataSource = view;
        }

        #region DataGrid的一些事件

        /// <summary>
        /// Makes the grid read-only while the current cell is in Caption, so only the two check
        /// columns can be edited.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, System.EventArgs e)
        {
            string s = grid.TableStyles[0].GridColumnStyles[grid.CurrentCell.ColumnNumber].MappingName;
            if (s == "Caption")
            {
                grid.ReadOnly = true;
            }
            else
            {
                grid.ReadOnly = false;
            }
            bAfterCellChanged = true;
        }

        /// <summary>
        /// The table name "DataItems" is what the grid style maps to. bShow and bReturn are typed
        /// Boolean for the check columns.
        /// </summary>
        private void CreateTable()
        {
            datatable = new DataTable("DataItems");
            datatable.Columns.Add("ColName");
            datatable.Columns.Add("Caption");
            datatable.Columns.Add("bShow", typeof(System.Boolean));
            datatable.Columns.Add("bReturn", typeof(System.Boolean));
        }

        /// <summary>
        /// Rows are cleared first, so each call shows only the columns of the named source. An
        /// empty name, "DataTime", an enum or an enum table leaves the table empty but still
        /// rebinds the grid. For example, with showcolumns "Code,Name" and returncolumn "Code",
        /// Code gets both ticks, Name only bShow, and every other column neither.
        /// </summary>
        private void AddData(string name, string showcolumns, string returncolumn)
        {
            datatable.Rows.Clear(); //先清空数据。
            if (name != "" && name != "DataTime" && IDataDictionary.IsEnum(name) == null && IDataDictionary.IsEnumTable(name) == null)
            {
                // Splitting on commas does not trim, so "Code, Name" would give " Name", which
                // matches no column.
                string[] scs = showcolumns.Split(',');
                DictionaryCollection tvcollection;
                tvcollection = IDataDictionary.getColumnsOfTV(name);
                for (int i = 0; i < tvcollection.Count; i++)
                {
                    DataRow row = datatable.NewRow();
                    row["ColName"] = tvcollection[i].Name;
                    row["Caption"] = tvcollection[i].Caption;
                    if (IsInArray(tvcollection[i].Name, scs))
                    {
                        row["bShow"] = true;
                    }
                    else
                    {
                        row["bShow"] = false;
                    }
                    if (tvcollection[i].Name == returncolumn)
                    {
                        row["bReturn"] = true;
                    }
                    else
                    {
                        row["bReturn"] = false;
                    }
                    datatable.Rows.Add(row);
                }
            }
            InitialGrid();

        }

        /// <summary>
        /// Exact, case-sensitive linear search. An empty array never matches.
        /// </summary>
        private bool IsInArray(string name, string[] scs)
        {
            for (int i = 0; i < scs.Length; i++)
            {
                if (scs[i] == name)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer code: layout and texts come from the form's resources. It wires the radio, text
        /// box, checkbox and button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceDefinitionForm));
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSource = new PropertyEditor();
            this.lineOnlyGroupBox1 = new LineOnlyGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.chkFixedSize = new System.Windows.Forms.CheckBox();
            this.grid = new BodyGrid();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lineOnlyGroupBox2 = new LineOnlyGroupBox();
            this.txtBizClass = new System.Windows.Forms.TextBox();
            this.lblBizClass = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).BeginInit();
            this.lineOnlyGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // radioNo
            // 
            this.radioNo.AccessibleDescription = null;
            this.radioNo.AccessibleName = null;
            resources.ApplyResources(this.radioNo, "radioNo");
            this.radioNo.BackgroundImage = null;
            this.radioNo.Font = null;
            this.radioNo.Name = "radioNo";
            this.radioNo.CheckedChanged += new System.EventHandler(this.radioNo_CheckedChanged);
            // 
            // radioYes
            // 
            this.radioYes.AccessibleDescription = null;
            this.radioYes.AccessibleName = null;
            resources.ApplyResources(this.radioYes, "radioYes");
            this.radioYes.BackgroundImage = null;
            this.radioYes.Font = null;
            this.radioYes.Name = "radioYes";
            this.radioYes.CheckedChanged += new System.EventHandler(this.radioYes_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cmbSource
            // 
            this.cmbSource.AccessibleDescription = null;
            this.cmbSource.AccessibleName = null;
            resources.ApplyResources(this.cmbSource, "cmbSource");
            this.cmbSource.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSource.BackgroundImage = null;
            this.cmbSource.bRefered = true;
            this.cmbSource.Font = null;
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Object = null;
            this.cmbSource.ReadOnly = false;
            this.cmbSource.ReferOnly = false;
            this.cmbSource.StardardValues = null;
            // 
            // lineOnlyGroupBox1
            // 
            this.lineOnlyGroupBox1.AccessibleDescription = null;
            this.lineOnlyGroupBox1.AccessibleName = null;
            resources.ApplyResources(this.lineOnlyGroupBox1, "lineOnlyGroupBox1");
            this.lineOnlyGroupBox1.BackgroundImage = null;
            this.lineOnlyGroupBox1.Controls.Add(this.label3);
            this.lineOnlyGroupBox1.Controls.Add(this.label2);
            this.lineOnlyGroupBox1.Controls.Add(this.txtWidth);
            this.lineOnlyGroupBox1.Controls.Add(this.txtHeight);
            this.lineOnlyGroupBox1.Controls.Add(this.chkFixedSize);
            this.lineOnlyGroupBox1.Controls.Add(this.grid);
            this.lineOnlyGroupBox1.Font = null;
            this.lineOnlyGroupBox1.Name = "lineOnlyGroupBox1";
            this.lineOnlyGroupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // txtWidth
            // 
            this.txtWidth.AccessibleDescription = null;
            this.txtWidth.AccessibleName = null;
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.BackgroundImage = null;
            this.txtWidth.Font = null;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // txtHeight
            // 
            this.txtHeight.AccessibleDescription = null;
            this.txtHeight.AccessibleName = null;
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.BackgroundImage = null;
            this.txtHeight.Font = null;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            // 
            // chkFixedSize
            // 
            this.chkFixedSize.AccessibleDescription = null;
            this.chkFixedSize.AccessibleName = null;
            resources.ApplyResources(this.chkFixedSize, "chkFixedSize");
            this.chkFixedSize.BackgroundImage = null;
            this.chkFixedSize.Checked = true;
            this.chkFixedSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFixedSize.Font = null;
            this.chkFixedSize.Name = "chkFixedSize";
            this.chkFixedSize.CheckedChanged += new System.EventHandler(this.chkFixedSize_CheckedChanged);
            // 
            // grid
            // 
            this.grid.AccessibleDescription = null;
            this.grid.AccessibleName = null;
            this.grid.AllowDrop = true;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackColor = System.Drawing.Color.White;
            this.grid.BackgroundImage = null;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.CaptionFont = null;
            this.grid.CaptionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.grid.DataMember = "";
            this.grid.Font = null;
            this.grid.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(174)), ((System.Byte)(174)), ((System.Byte)(174)));
            this.grid.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(227)), ((System.Byte)(255)));
            this.grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grid.Name = "grid";
            this.grid.PreferredRowHeight = 22;
            this.grid.RowHeaderWidth = 10;
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.BackgroundImage = null;
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lineOnlyGroupBox2
            // 
            this.lineOnlyGroupBox2.AccessibleDescription = null;
            this.lineOnlyGroupBox2.AccessibleName = null;
            resources.ApplyResources(this.lineOnlyGroupBox2, "lineOnlyGroupBox2");
            this.lineOnlyGroupBox2.BackgroundImage = null;
            this.lineOnlyGroupBox2.Font = null;
            this.lineOnlyGroupBox2.Name = "lineOnlyGroupBox2";
            this.lineOnlyGroupBox2.TabStop = false;
            // 
            // txtBizClass
            // 
            this.txtBizClass.AccessibleDescription = null;
            this.txtBizClass.AccessibleName = null;
            resources.ApplyResources(this.txtBizClass, "txtBizClass");
            this.txtBizClass.BackgroundImage = null;
            this.txtBizClass.Font = null;
            this.txtBizClass.Name = "txtBizClass";
            // 
            // lblBizClass
            // 
            this.lblBizClass.AccessibleDescription = null;
            this.lblBizClass.AccessibleName = null;
            resources.ApplyResources(this.lblBizClass, "lblBizClass");
            this.lblBizClass.Font = null;
            this.lblBizClass.Name = "lblBizClass";
            // 
            // ReferenceDefinitionForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblBizClass);
            this.Controls.Add(this.txtBizClass);
            this.Controls.Add(this.lineOnlyGroupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lineOnlyGroupBox1);
            this.Controls.Add(this.cmbSource);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioYes);
            this.Controls.Add(this.radioNo);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReferenceDefinitionForm";
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).EndInit();
            this.lineOnlyGroupBox1.ResumeLayout(false);
            this.lineOnlyGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Handles OK. "No" blanks ReferenceSource, ChnName, ShowColumns and ReturnColumn and
        /// leaves the other columns as they are. "Yes" needs a source with a caption and exactly
        /// one return column when the grid is bound, plus valid integers when a table source has a
        /// fixed size. Any failed check shows a warning and returns before anything is written.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            

            DataSourceObject _object = cmbSource.Object as DataSourceObject;
            if (radioNo.Checked)
            {
                _row["ReferenceSource"] = "";
                _row["ChnName"] = "";
                _row["ShowColumns"] = "";
                _row["ReturnColumn"] = "";
            }
            else
            {
                if (_object == null || _object.Value == null || _object.Value == "")
                {
                    UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ReferenceSourceNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DataView view = (DataView)grid.DataSource;
                if (view != null)
                {
                    if (grid.CurrentRowIndex >= 0)
                    {
                        // EndEdit commits a checkbox change still pending in the current row, so
                        // the counts below see it.
                        grid.Select(grid.CurrentRowIndex);
                        view[grid.CurrentRowIndex].EndEdit();
                    }
                    int icount = 0;
                    for (int i = 0; i < view.Count; i++)
                    {
                        if (Convert.ToBoolean(view[i]["bReturn"]))
                        {
                            icount++;
                        }
                    }
                    // The grid allows ticking several return columns, so the one-column rule is
                    // enforced here.
                    if (icount == 0)
                    {
                        UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ReturnItemNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (icount > 1)
                    {
                        UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.OnlyOneReturnItemNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Same test as cmbSource_ValueChanged: only table or view sources have columns and
                // a window size.
                bool bTableSource = _object.Name != ReferSourceHelper.DateTimeSource && IDataDictionary.IsEnum(_object.Name) == null && IDataDictionary.IsEnumTable(_object.Name) == null;
                int width = 0;
                int height = 0;
                if (bTableSource && chkFixedSize.Checked)
                {
                    if (!int.TryParse(txtWidth.Text, out width))
                    {
                        UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.WidthIsWrong", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!int.TryParse(txtHeight.Text, out height))
                    {
                        UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.HeightIsWrong", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                _row["ReferenceSource"] = _object.Name;
                _row["ChnName"] = _object.Value;
                // When the flag is on and the box has text, ChnName becomes "Caption[BizClass]".
                // An empty box clears ReferenceBizClass, and with the flag off that column is left
                // as it was.
                if (_bShowReferenceBizClass && txtBizClass.Text.ToString() != string.Empty)
                {
                    _row["ReferenceBizClass"] = txtBizClass.Text;
                    _row["ChnName"] = _object.Value + "[" + txtBizClass.Text + "]";
                }
                else if (_bShowReferenceBizClass)
                {
                    _row["ReferenceBizClass"] = "";
                }
                

                if (bTableSource)
                {
                    StringBuilder sb = new StringBuilder();
                    // For example, rows Code (shown), Name (shown) and Memo (not shown) give
                    // "Code,Name,", and the trailing comma is cut below. ReturnColumn comes from
                    // the single ticked row.
                    for (int i = 0; i < view.Count; i++)
                    {
                        if (Convert.ToBoolean(view[i]["bShow"]))
                        {
                            sb.Append(view[i]["ColName"].ToString());
                            sb.Append(",");
                        }
                        if (Convert.ToBoolean(view[i]["bReturn"]))
                        {
                            _row["ReturnColumn"] = view[i]["ColName"];
                        }
                    }
                    string temp = sb.ToString();
                    if (temp != "")
                    {
                        temp = temp.Substring(0, temp.Length - 1);
                    }
                    _row["ShowColumns"] = temp;
                    // bFixedSize is written even when unchecked, but the stored width and height
                    // then keep their old values.
                    _row["bFixedSize"] = chkFixedSize.Checked;
                    if (chkFixedSize.Checked)
                    {
                        // These values are stored only when the size is fixed. They were parsed
                        // and checked above.
                        _row["RefWinWidth"] = width;
                        _row["RefWinHeight"] = height;
                    }
                }
            }

            // The display text follows the bracket form of ChnName under its own test: not
            // date-time, not an enum, flag on, box filled and caption non-empty.
            if (_object == null)
            {
                _value.Value = "";
            }
            else if (_object.Name != ReferSourceHelper.DateTimeSource && IDataDictionary.IsEnum(_object.Name) == null && _bShowReferenceBizClass && txtBizClass.Text.ToString() != string.Empty && _object.Value != string.Empty)
            {
                _value.Value = _object.Value + "[" + txtBizClass.Text + "]";
            }
            else
            {
                _value.Value = _object.Value;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Keeps the size boxes enabled only while the size is fixed, both when the user clicks and
        /// when code changes Checked.
        /// </summary>
        private void chkFixedSize_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkFixedSize.Checked)
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
            }
            else
            {
                txtWidth.Enabled = false;
                txtHeight.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every keystroke and only warns. Non-numeric text makes Convert.ToInt32 throw a
        /// FormatException, whose message is shown, and a negative number shows the width message.
        /// Typing "-" alone already warns. Empty text passes, and OK parses the text again on its
        /// own.
        /// </summary>
        private void txtWidth_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtWidth.Text != "" && Convert.ToInt32(txtWidth.Text) < 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.WidthIsWrong"));
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            }
        }

        /// <summary>
        /// Same checks as the width box, with the height message.
        /// </summary>
        private void txtHeight_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (txtHeight.Text != "" && Convert.ToInt32(txtHeight.Text) < 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.HeightIsWrong"));
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
            }
        }


        /// <summary>
        /// Flips a check cell in code only on the click that also moved the current cell, because
        /// bAfterCellChanged is set by CurrentCellChanged and cleared by every click. A second
        /// click in the same cell is not toggled here.
        /// </summary>
        private void grid_Click(object sender, System.EventArgs e)
        {
            Point pt = grid.PointToClient(Control.MousePosition);
            DataGrid.HitTestInfo hitTest = grid.HitTest(pt);

            BindingManagerBase _listManager = this.BindingContext[grid.DataSource];

            // A click below the rows gives Row -1, which passes the count test, but it is then not
            // a cell hit.
            if (bAfterCellChanged && hitTest.Row < _listManager.Count)
            {
                if (hitTest.Type == DataGrid.HitTestType.Cell)
                {
                    string s = grid.TableStyles[0].GridColumnStyles[hitTest.Column].MappingName;

                    if (s == "bShow")
                    {
                        // The cast assumes the cell holds a bool. AddData sets both flags on every
                        // row and the columns disallow null.
                        grid[hitTest.Row, hitTest.Column] = !(bool)grid[hitTest.Row, hitTest.Column];
                    }
                    else if (s == "bReturn")
                    {
                        grid[hitTest.Row, hitTest.Column] = !(bool)grid[hitTest.Row, hitTest.Column];
                    }
                }
            }
            bAfterCellChanged = false;
        }

        /// <summary>
        /// Set by grid_CurrentCellChanged and cleared at the end of every grid_Click.
        /// </summary>
        private bool bAfterCellChanged;

        /// <summary>
        /// Runs before the picker opens. It creates the object if none is set and reloads the four
        /// source lists from the dictionary on every opening, so each list reflects the dictionary
        /// at that moment.
        /// </summary>
        private void cmbSource_BeforeReference(object sender, EventArgs e)
        {
            DataSourceObject so = cmbSource.Object as DataSourceObject;
            if (so == null)
            {
                so = new DataSourceObject();
                cmbSource.Object = so;
            }
            so.dcTable = IDataDictionary.getTables();
            so.dcView = IDataDictionary.getViews();
            so.dcEnum = IDataDictionary.getEnums();
            so.dcOther = IDataDictionary.getOthers();

           
        }
        
    }
}
