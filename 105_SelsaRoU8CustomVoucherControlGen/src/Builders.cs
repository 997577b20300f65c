/*
 * Turns a tree of entity elements into a flat collection of WinForms controls. Generate walks the
 * elements from getElements(), and BuildControl picks a Builder subclass from each element's Type
 * string, calls Build and keeps the non-null result in a Controls list. Nested EntityInfo elements
 * other than grids are walked recursively, and their controls are appended to the same flat list
 * after their parent's control. Each builder copies name, text, position, size and usually colors
 * and font from its element onto a new control. A grid element is built whole by DataGridBuilder,
 * which turns its child elements into column styles instead of separate controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using SelsaRo.U8.CustomVoucher.EntityInfo;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.CustomVoucher.ControlGenerator
{
    /// <summary>
    /// Base for all builders: holds the control's name and caption. Subclasses capture the rest of
    /// their settings in the constructor, and Build creates a fresh control on each call,
    /// overwriting the subclass's private field c.
    /// </summary>
    public abstract class Builder
    {
        protected string Name;
        protected string Text;

        /// <summary>
        /// Returns the configured control, or null when there is nothing to build (EmptyBuilder);
        /// Generate skips null results.
        /// </summary>
        internal abstract Control Build();

        internal Builder(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        /// <summary>
        /// Leaves Name and Text null; only EmptyBuilder uses this, and it never reads them.
        /// </summary>
        internal Builder()
        {
        }
    }

    /// <summary>
    /// Builds a plain CheckBox whose caption, colors and font come from the element.
    /// </summary>
    internal class CheckBoxBuilder : Builder
    {
        #region 新增变量
        private System.Windows.Forms.CheckBox c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal CheckBoxBuilder(string name, string text, Point location, Size size, IInfo ii) : base( name,  text)
        {
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new System.Windows.Forms.CheckBox() ;
            c.Name = Name;
            c.Text = Text;
            c.Location = Location;
            c.Size = Size;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            return c;
        }
    }

    /// <summary>
    /// Builds a PropertyEditor typed as enumClass whose choice list is the ShowColumns of the
    /// column's DataItem. The caption is not applied. Build dereferences both the ColumnInfo and
    /// its DataItem, so the element must be a ColumnInfo with a DataItem.
    /// </summary>
    internal class ComboBoxBuilder : Builder
    {
        #region 新增变量
        private PropertyEditor c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected ColumnInfo _ci;
        #endregion

        internal ComboBoxBuilder(string name, string text, Point location, Size size, ColumnInfo ci) : base(name, text)
        {
            Location = location;
            Size = size;
            _ci = ci;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new PropertyEditor();
            c.Name = Name;
            c.Location = Location;
            c.Size = Size;
            c.PropertyType = typeof(enumClass);
            c.StardardValues = _ci.DataItem.ShowColumns;
            c.BackColor = _ci.BackColor;
            c.ForeColor = _ci.ForeColor;
            c.Font = _ci.Font;
            return c;
        }
    }

    /// <summary>
    /// Entry point that maps an entity description to controls.
    /// </summary>
    public class ControlGenerator
    {
        /// <summary>
        /// Example: elements [Label, GroupBox entity holding a TextBox, Grid entity holding
        /// columns] give the list Label, GroupBox, TextBox, grid. An entity whose Type matches no
        /// builder adds no control of its own, but its children are still walked.
        /// </summary>
        public static Controls Generate(EntityInfo.EntityInfo ei)
        {
            Controls cs = new Controls();
            IInfo[] iis = ei.getElements();
            for (int i = 0; i < iis.Length; i++)
            {
                // Any Type not listed in BuildControl goes to EmptyBuilder, which returns null,
                // and that null value is not added.
                System.Windows.Forms.Control c = BuildControl(iis[i]);
                if (c != null)
                    cs.Add(c);
                // Grid children are columns that DataGridBuilder already consumed, so recursing
                // into them would emit them a second time as stray controls.
                if (iis[i] is EntityInfo.EntityInfo && iis[i].Type!="Grid")
                {
                    Controls c_lst = Generate(iis[i] as EntityInfo.EntityInfo);
                    cs.AddRange(c_lst);
                }
            }
            return cs;
        }

        /// <summary>
        /// Chooses a builder by an exact, case-sensitive match on ii.Type and returns whatever it
        /// builds. Geometry is taken from Left, Top, Width and Height, and alignment is fixed at
        /// MiddleLeft for labels and Left for text boxes.
        /// </summary>
        private static System.Windows.Forms.Control BuildControl(IInfo ii)
        {
            System.Windows.Forms.Control c = null;
            string _name = ii.Name;
            string _text = ii.Text;
            Point _location = new Point(ii.Left, ii.Top);
            Size _size = new Size(ii.Width, ii.Height);
            ContentAlignment ca = ContentAlignment.MiddleLeft;
            HorizontalAlignment ha = HorizontalAlignment.Left;

            Builder b;
            switch (ii.Type)
            {
                case "Label":
                    b = new LabelBuilder(_name, _text, _location, _size, ca, ii);
                    break;
                case "TextBox":
                    // The element's Text is not passed here, so a generated text box always starts
                    // empty.
                    b = new TextBoxBuilder(_name, "", _location, _size, ha, ii);
                    break;
                case "GroupBox":
                    b = new GroupBoxBuilder(_name, _text, _location, _size, ii);
                    break;
                case "Grid":
                    // Grid and RefBox builders read name, text and geometry from the element
                    // themselves, so they get the cast element rather than the values computed
                    // above.
                    b = new DataGridBuilder(ii as EntityInfo.EntityInfo);
                    break;
                case "RefBox":
                    b = new RefBoxBuilder(ii as EntityInfo.ColumnInfo);
                    break;
                case "ComboBox":
                    // The cast yields null for an element that is not a ColumnInfo, and
                    // ComboBoxBuilder.Build then dereferences it.
                    b = new ComboBoxBuilder(_name, _text, _location, _size, ii as EntityInfo.ColumnInfo);
                    break;
                case "CheckBox":
                    b = new CheckBoxBuilder(_name, _text, _location, _size, ii);
                    break;
                case "RadioButton":
                    b = new RadioButtonBuilder(_name, _text, _location, _size, ii);
                    break;
                case "PictureBox":
                    b = new PictureBoxBuilder(_name, _text, _location, _size, ii);
                    break;
                case "TabControl":
                    b = new TabControlBuilder(_name, _text, _location, _size);
                    break;
                case "DatetimePicker":
                    b = new DatetimePickerBuilder(_name, _text, _location, _size, ii);
                    break;
                // Unrecognised types fall through to EmptyBuilder, whose null result Generate
                // leaves out.
                default:
                    b = new EmptyBuilder();
                    break;
            }
            c = b.Build();

            return c;
        }
    }

    /// <summary>
    /// Typed list of controls over CollectionBase.InnerList. It allows lookup by position or by
    /// name and keeps one entry per control, because adding one that is already present does
    /// nothing.
    /// </summary>
    public class Controls : System.Collections.CollectionBase 
    {
        public Control this[int index]
        {
            get
            {
                return this.InnerList[index] as Control;
            }
        }

        /// <summary>
        /// Linear scan returning the first control whose Name equals the key exactly, or null if
        /// none matches; with duplicate names only the earliest one is reachable here.
        /// </summary>
        public Control this[string name]
        {
            get
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Name == name)
                        return this[i];
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the existing index instead of adding a second entry when the control is already
        /// present; otherwise returns the new index at the end.
        /// </summary>
        public int Add(Control c)
        {
            if (Contains(c))
                return IndexOf(c);

            return this.InnerList.Add(c);
        }

        /// <summary>
        /// Appends each control from cs in order, skipping ones already present.
        /// </summary>
        public void AddRange(Controls cs)
        {
            for (int i = 0; i < cs.Count; i++)
            {
                if (!this.Contains(cs[i]))
                    this.Add(cs[i]);
            }
        }

        /// <summary>
        /// Inserts at an existing position 0..Count-1 only, so it can never append at the end; an
        /// out-of-range index or a control already present makes this a silent no-op.
        /// </summary>
        private void AddAt(Control c, int index)
        {
            if (index < 0 || index > this.InnerList.Count - 1)
                return;
            if (Contains(c))
                return;

            this.InnerList.Insert(index, c);
        }

        /// <summary>
        /// Inserts c just before beforeCell; nothing happens if beforeCell is absent or c is
        /// already present.
        /// </summary>
        private void AddAt(Control c, Control beforeCell)
        {
            if (!Contains(beforeCell))
                return;
            if (Contains(c))
                return;

            AddAt(c, IndexOf(beforeCell));
        }

        public bool Contains(Control c)
        {
            return this.InnerList.Contains(c);
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Returns -1 for a control not in the list.
        /// </summary>
        public int IndexOf(Control c)
        {
            if (!Contains(c))
                return -1;

            return this.InnerList.IndexOf(c);
        }

        /// <summary>
        /// Silently ignores a control that is not in the list.
        /// </summary>
        public void Remove(Control c)
        {
            if (!Contains(c))
                return;

            this.InnerList.Remove(c);
        }
    }

    /// <summary>
    /// Builds a BodyGrid with a single table style mapped to the entity's DataSource and one column
    /// style per recognised child element.
    /// </summary>
    public class DataGridBuilder : Builder
    {
        #region 新增变量
        private DataGrid c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected EntityInfo.EntityInfo _ei;
        #endregion

        /// <summary>
        /// Name, caption and geometry come straight from the grid entity.
        /// </summary>
        internal DataGridBuilder(EntityInfo.EntityInfo ii)
            :base(ii.Name, ii.Text)
        {
            _ei = ii;
            Location = new System.Drawing.Point(ii.Left, ii.Top);
            Size = new System.Drawing.Size(ii.Width, ii.Height);
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new BodyGrid();
            c.Name = Name;
            c.CaptionText = Text;
            c.Location = Location;
            c.Size = Size;
            c.AllowDrop = true;
            // A DataGrid applies a table style only to a bound table whose name equals
            // MappingName, so _ei.DataSource must match the table the grid is bound to later.
            DataGridTableStyle style = new DataGridTableStyle();
            style.MappingName = _ei.DataSource;
            style.ReadOnly = false;
            DataGridPropertyEditorColumn textCol;
            IInfo[] iis = _ei.getElements();
            for (int i = 0; i < iis.Length; i++)
            {
                switch (iis[i].Type)
                {
                    // Multiline, word-wrapped text column with empty null text. A numeric format
                    // is set only when the element is a ColumnInfo with a DataItem of type
                    // Decimal, Int or UInt, using its Precision through GetFormat.
                    case "TextBoxColumn":
                        System.Windows.Forms.DataGridTextBoxColumn tboxCol = new System.Windows.Forms.DataGridTextBoxColumn();
                        tboxCol.MappingName = iis[i].DataSource;
                        tboxCol.HeaderText = iis[i].Text;
                        tboxCol.Width = iis[i].Width;
                        tboxCol.NullText = "";
                        tboxCol.TextBox.Multiline = true;
                        tboxCol.TextBox.WordWrap = true;
                        if (((iis[i] as EntityInfo.ColumnInfo).DataItem != null) &&
                            ((((iis[i] as EntityInfo.ColumnInfo).DataItem.DataType == U8.Ex.QueryDefinition.DataType.Decimal)
                             || ((iis[i] as EntityInfo.ColumnInfo).DataItem.DataType == U8.Ex.QueryDefinition.DataType.Int)
                                ||((iis[i] as EntityInfo.ColumnInfo).DataItem.DataType == U8.Ex.QueryDefinition.DataType.UInt))))
                            tboxCol.Format = GetFormat((iis[i] as EntityInfo.ColumnInfo).Precision);
                        tboxCol.ReadOnly = false;
                        style.GridColumnStyles.Add(tboxCol);
                        break;
                    // AllowNull false makes the check box two-state, so a null cell is not shown
                    // as indeterminate.
                    case "BoolColumn":
                        System.Windows.Forms.DataGridBoolColumn boolCol = new System.Windows.Forms.DataGridBoolColumn();
                        boolCol.MappingName = iis[i].DataSource;
                        boolCol.HeaderText = iis[i].Text;
                        boolCol.Width = iis[i].Width;
                        boolCol.ReadOnly = false;
                        boolCol.AllowNull = false;
                        style.GridColumnStyles.Add(boolCol);
                        break;
                    // Drop-down of enumClass values. The choice list is set only when the column
                    // has a DataItem; otherwise the editor has no standard values.
                    case "EnumerateColumn":
                        textCol = new DataGridPropertyEditorColumn();
                        textCol.MappingName = iis[i].DataSource;
                        textCol.HeaderText = iis[i].Text;
                        textCol.Width = iis[i].Width;
                        textCol.ReadOnly = false;
                        textCol.PropertyType = typeof(enumClass);
                        EntityInfo.ColumnInfo eiItem = iis[i] as EntityInfo.ColumnInfo;
                        if (eiItem.DataItem != null)
                            textCol.StandardValues = eiItem.DataItem.ShowColumns;
                        style.GridColumnStyles.Add(textCol);
                        break;
                    // Date column edited through a PropertyEditor typed as DateTime.
                    case "DateTimeColumn":
                        textCol = new DataGridPropertyEditorColumn();
                        textCol.MappingName = iis[i].DataSource;
                        textCol.HeaderText = iis[i].Text;
                        textCol.Width = iis[i].Width;
                        textCol.ReadOnly = false;
                        textCol.PropertyType = typeof(DateTime);
                        style.GridColumnStyles.Add(textCol);
                        break;
                    // Both list column kinds share one reference editor typed RefU8Object, with
                    // the column's DataItem carried on the editor's Tag, the same arrangement
                    // RefBoxBuilder uses for a standalone field.
                    case "DropDownListColumn":
                    case "ModalListColumn":
                        textCol = new DataGridPropertyEditorColumn();
                        textCol.MappingName = iis[i].DataSource;
                        textCol.HeaderText = iis[i].Text;
                        textCol.Width = iis[i].Width;
                        textCol.ReadOnly = false;
                        textCol.PropertyType = typeof(RefU8Object);
                        textCol.Editor.Tag = (iis[i] as EntityInfo.ColumnInfo).DataItem;
                        style.GridColumnStyles.Add(textCol);
                        break;
                    // Picture column from the custom control library, mapped like the other
                    // columns.
                    case "ImageColumn":
                        SelsaRo.U8.Ex.CustomControls.DataGridDataPictureColumn picCol = new SelsaRo.U8.Ex.CustomControls.DataGridDataPictureColumn();
                        picCol.MappingName = iis[i].DataSource;
                        picCol.HeaderText = iis[i].Text;
                        picCol.Width = iis[i].Width;
                        picCol.ReadOnly = false;
                        style.GridColumnStyles.Add(picCol);
                        break;
                    // Any other child type adds no column, so that field is not shown in the grid.
                    default:
                        break;
                }
            }
            // The style is the same object after it is added, so the colors set on the next lines
            // still take effect.
            c.TableStyles.Add(style);
            style.BackColor = _ei.BackColor;
            style.ForeColor = _ei.ForeColor;
            c.Font = _ei.Font;
            // Row header width comes from the entity, so a zero width hides the row headers.
            c.RowHeaderWidth = _ei.RowHeaderWidth;
            return c;
        }

        /// <summary>
        /// Returns a .NET "N" numeric format whose decimal count comes from the shared
        /// IDataDictionary.Precision table. For example, if the table holds 3 under "Rate",
        /// rounding precision gives "N3" and 1234.5 shows as 1,234.500 in an invariant-style
        /// culture. Number precision is fixed at "N2", and a key missing from the table makes
        /// ToString throw.
        /// </summary>
        public static string GetFormat(PrecisionType precision)
        {
            string formatStr = "";
            System.Collections.Hashtable ht = SelsaRo.U8.Ex.Filter.IDataDictionary.Precision;
            switch (precision)
            {
                case PrecisionType.cfNumberOfPrecision:
                    formatStr = "N2";
                    break;
                // Quantity and cost precision share the "Weight" setting.
                case PrecisionType.cfQuantityOfPrecision:
                case PrecisionType.cfCostOfPrecision:
                    formatStr = "N" + ht["Weight"].ToString();
                    break;
                case PrecisionType.cfRoundingOfPrecision:
                    formatStr = "N" + ht["Rate"].ToString();
                    break;
                case PrecisionType.cfQualityOfPrecision:
                    formatStr = "N" + ht["Quality"].ToString();
                    break;
                case PrecisionType.cfPieceNumOfPrecision:
                    formatStr = "N" + ht["PieceNum"].ToString();
                    break;
                case PrecisionType.cfExchangeRateOfPrecision:
                    formatStr = "N" + ht["ExchangeRate"].ToString();
                    break;
                // Exchange precision reads the "TaxRate" entry, not "ExchangeRate".
                case PrecisionType.cfExchangeOfPrecision:
                    formatStr = "N" + ht["TaxRate"].ToString();
                    break;
                case PrecisionType.cfBillPriceOfPrecision:
                    formatStr = "N" + ht["BillPrice"].ToString();
                    break;
                // Any other precision gives an empty format, which leaves the column's default
                // formatting.
                default:
                    formatStr = "";
                    break;
            }
            return formatStr;
        }
    }

    /// <summary>
    /// Builds a PropertyEditor typed as DateTime for date entry. The element's caption is not
    /// applied, only name, geometry, colors and font.
    /// </summary>
    internal class DatetimePickerBuilder : Builder
    {
        #region 新增变量
        private PropertyEditor c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal DatetimePickerBuilder(string name, string text, Point location, Size size, IInfo ii)
            :base(name, text)
        {
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new PropertyEditor();
            c.PropertyType = typeof(DateTime);
            c.Name = Name;
            c.Location = Location;
            c.Size = Size;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            return c;
        }
    }

    /// <summary>
    /// Fallback builder for unrecognised types; its null result tells Generate to add nothing.
    /// </summary>
    internal class EmptyBuilder : Builder
    {
        public EmptyBuilder() { }

        internal override System.Windows.Forms.Control Build()
        {
            return null;
        }
    }

    /// <summary>
    /// Builds a captioned GroupBox. Controls of nested elements are not placed inside it here;
    /// Generate lists them beside it in the flat collection.
    /// </summary>
    internal class GroupBoxBuilder : Builder
    {
        #region 新增变量
        private GroupBox c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal GroupBoxBuilder(string name, string text, Point location, Size size, IInfo ii)
            :base(name, text)
        {
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new GroupBox();
            c.Name = Name;
            c.Text = Text;
            c.Location = Location;
            c.Size = Size;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            return c;
        }
    }

    /// <summary>
    /// Builds a Label using the alignment chosen by the caller, which BuildControl always passes as
    /// MiddleLeft.
    /// </summary>
    internal class LabelBuilder : Builder
    {
        #region 新增变量
        private Label c;
        private ContentAlignment contentalign;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal LabelBuilder(string name, string text, Point location, Size size, ContentAlignment ca, IInfo ii)
            :base(name, text)
        {
            contentalign = ca;
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new Label();
            c.Name = Name;
            c.Text = Text;
            c.TextAlign = contentalign;
            c.Location = Location;
            c.Size = Size;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            return c;
        }
    }

    /// <summary>
    /// Builds a Panel with only name, text and geometry; no colors or font are copied.
    /// </summary>
    internal class PanelBuilder : Builder
    {
        #region 新增变量
        private Panel c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        #endregion

        internal PanelBuilder(string name, string text, Point location, Size size)
            :base(name, text)
        {
            Location = location;
            Size = size;
        }

        internal override Control Build()
        {
            c = new Panel();
            c.Name = Name;
            c.Text = Text;
            c.Location = Location;
            c.Size = Size;
            return c;
        }
    }

    /// <summary>
    /// Builds a DataPicture whose SizeMode comes from the element, so the element must be a
    /// ColumnInfo. The caption is not applied.
    /// </summary>
    internal class PictureBoxBuilder : Builder
    {
        #region 新增变量
        private DataPicture c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal PictureBoxBuilder(string name, string text, Point location, Size size, IInfo ii) : base(name, text)
        {
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new DataPicture();
            c.Name = Name;
            c.Location = Location;
            c.Size =  Size;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            c.SizeMode = (iinfo as EntityInfo.ColumnInfo).SizeMode;
            return c;
        }
    }

    /// <summary>
    /// Builds a RadioButton with the element's caption, colors and font.
    /// </summary>
    internal class RadioButtonBuilder : Builder
    {
        #region 新增变量
        private RadioButton c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal RadioButtonBuilder(string name, string text, Point location, Size size, IInfo ii) : base(name, text)
        {
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new RadioButton();
            c.Name = Name;
            c.Text = Text;
            c.Location = Location;
            c.Size = Size;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            return c;
        }
    }

    /// <summary>
    /// Builds a reference lookup field: a PropertyEditor typed RefU8Object with the column's
    /// DataItem on Tag, matching the list columns in DataGridBuilder.
    /// </summary>
    internal class RefBoxBuilder : Builder
    {
        #region 新增变量
        private PropertyEditor c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected ColumnInfo _ei;
        #endregion
        /// <summary>
        /// Name, caption and geometry are read from the column itself rather than passed in.
        /// </summary>
        internal RefBoxBuilder(ColumnInfo ii)
            :base(ii.Name, ii.Text)
        {
            _ei = ii;
            Location = new System.Drawing.Point(ii.Left, ii.Top);
            Size = new System.Drawing.Size(ii.Width, ii.Height);
        }

        internal override Control Build()
        {
            c = new PropertyEditor();
            c.PropertyType = typeof(RefU8Object);
            c.Name = Name;
            c.Text = Text;
            c.Location = Location;
            c.Size = Size;
            c.Tag = _ei.DataItem;
            c.BackColor = _ei.BackColor;
            c.ForeColor = _ei.ForeColor;
            c.Font = _ei.Font;
            return c;
        }
    }

    /// <summary>
    /// Builds an empty TabControl with only name, text and geometry; pages, colors and font are not
    /// set.
    /// </summary>
    internal class TabControlBuilder : Builder
    {
        #region 新增变量
        private TabControl c;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        #endregion

        internal TabControlBuilder(string name, string text, Point location, Size size)
            :base(name, text)
        {
            Location = location;
            Size = size;
        }

        internal override System.Windows.Forms.Control Build()
        {
            c = new TabControl();
            c.Name = Name;
            c.Text = Text;
            c.Location = Location;
            c.Size = Size;
            return c;
        }
    }

    /// <summary>
    /// Builds a TextBox whose Multiline flag comes from the element, which must therefore be a
    /// ColumnInfo; WordWrap is always on.
    /// </summary>
    internal class TextBoxBuilder : Builder
    {
        #region 新增变量
        private System.Windows.Forms.TextBox c;
        private System.Windows.Forms.HorizontalAlignment horizontalalign;
        protected System.Drawing.Point Location;
        protected System.Drawing.Size Size;
        protected IInfo iinfo;
        #endregion

        internal TextBoxBuilder(string name, string text, Point location, Size size, HorizontalAlignment ha, IInfo ii)
            : base(name, text)
        {
            horizontalalign = ha;
            Location = location;
            Size = size;
            iinfo = ii;
        }

        internal override Control Build()
        {
            c = new TextBox();
            c.Name = Name;
            c.Text = Text;
            // The alignment is whatever BuildControl passed, always Left there.
            c.TextAlign = horizontalalign;
            c.Location = Location;
            c.Size = Size;
            c.Multiline = (iinfo as EntityInfo.ColumnInfo).MultiLine;
            c.WordWrap = true;
            c.BackColor = iinfo.BackColor;
            c.ForeColor = iinfo.ForeColor;
            c.Font = iinfo.Font;
            return c;
        }
    }
}
