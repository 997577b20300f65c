/*
 * Defines a grid layout element that paints a box with an optional caption band and a row of
 * column captions. It also exposes columns, data source, summary and edit settings to the property
 * browser through localized attributes. Every constructor subscribes to the initial data source so
 * its Caption is copied into Text. The DataSource and Columns getters raise BeforeShow events
 * before returning, so subscribers can prepare the objects first; getDataSource and getColumns
 * return the fields without raising them. Clone copies appearance and position but builds a fresh
 * DataSource and Columns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// 格子。拥有列标题
    /// </summary>
    public class GridRect : Rect, Drawing, IVoucherDrawing, IDataSource, IGrid, ICustomValidate, IEditState, IVoucherCommon
    {
        /// <summary>
        /// When true, draw reserves a band at the top for Text and moves the column header row
        /// below it; off by default.
        /// </summary>
        private bool _captionvisible = false;
        protected bool _readonly = false;
        protected bool _bshowsummary = false;
        /// <summary>
        /// Default row header width of 10, exposed through RowHeaderWidth and carried over by
        /// Clone.
        /// </summary>
        private int _rowheaderwidth = 10;
        /// <summary>
        /// Column list drawn as the header row; each entry supplies a Caption and a Width in
        /// pixels. The Columns setter replaces the whole list.
        /// </summary>
        private Columns _columns = new Columns();
        /// <summary>
        /// Created here so each constructor can subscribe to its DataSourceChanged event, which
        /// keeps Text in step with the data source's Caption.
        /// </summary>
        private DataSource _DataSource = new DataSource();
        /// <summary>
        /// CustomValidate and Click hold plain strings that are only stored and read back in this
        /// class.
        /// </summary>
        protected string _customvalidate = "";

        protected string _click = "";
        protected bool _enabled = true;
        protected AnchorStyles _anchorstyle = (AnchorStyles.Top | AnchorStyles.Left);
        /// <summary>
        /// Summary defaults: SkyBlue background placed at the bottom, with the summary itself
        /// switched off by _bshowsummary.
        /// </summary>
        protected Color _summarybackcolor = Color.SkyBlue;
        protected GridSummaryPosition _summaryposition = GridSummaryPosition.Bottom;

        /// <summary>
        /// Raised by the Columns getter with null event args just before it returns the list, so a
        /// handler can fill or refresh the columns first.
        /// </summary>
        public event EventHandler BeforeShowColumns; 
        /// <summary>
        /// Each constructor sets the grid colors and subscribes the caption handler. The three
        /// shorter ones set _Type to "Grid" themselves, while the six-argument one passes "Grid" to
        /// the base constructor instead.
        /// </summary>
        public GridRect()
            : base()
        {
            this._BackColor = Color.GhostWhite;
            this._ForeColor = Color.MidnightBlue;
            this._Type = "Grid";
            this._DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
        }		

        public GridRect(int px, int py)
            : base(px, py)
        {
            this._BackColor = Color.GhostWhite;
            this._ForeColor = Color.MidnightBlue;
            this._Type = "Grid";
            this._DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
        }

        public GridRect(int px, int py, int width, int height)
            : base(px, py, width, height)
        {
            this._BackColor = Color.GhostWhite;
            this._ForeColor = Color.MidnightBlue;
            this._Type = "Grid";
            this._DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
        }

        public GridRect(int px, int py, int width, int height, string name, string text)
            : base(px, py, width, height, name, text, "Grid")
        {
            this._BackColor = Color.GhostWhite;
            this._ForeColor = Color.MidnightBlue;
            this._DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
        }

        #region Drawing 成员
        /// <summary>
        /// Builds a new GridRect through its public setters. BorderSide is cloned so border edits
        /// on the copy stay separate, while DataSource and Columns get newly constructed instances
        /// rather than sharing this grid's. The AutoHeight and TextAlign setters discard their
        /// values, so the copy keeps its own defaults for both.
        /// </summary>
        public Drawing Clone()
        {
            GridRect grid = new GridRect();
            grid.AddHeight = AddHeight;
            grid.AutoHeight = AutoHeight;
            grid.BackColor = this.BackColor;
            grid.BorderColor = this.BorderColor;
            grid.BorderSide = (BorderSide)this.BorderSide.Clone();
            grid.BorderWidth = this.BorderWidth;
            grid.DataSource = new DataSource();
            grid.Font = this.Font;
            grid.ForeColor = this.ForeColor;
            grid.FormatString = this.FormatString;
            grid.Height = this.Height;
            grid.Name = this.Name;
            grid.Tag = this.Tag;
            grid.Text = this.Text;
            grid.TextAlign = this.TextAlign;
            grid.Type = this.Type;
            grid.Value = this.Value;
            grid.Visible = this.Visible;
            grid.Width = this.Width;
            grid.X = this.X;
            grid.Y = this.Y;
            grid.Z_Order = this.Z_Order;
            grid.AnchorStyle = this._anchorstyle;

            grid.ReadOnly = this._readonly;
            grid.Enabled = this.Enabled;
            grid.Columns = new Columns();
            grid.ShowSummary = this._bshowsummary;
            grid.SummaryBackColor = this._summarybackcolor;
            grid.SummaryPosition = this._summaryposition;
            grid.CaptionVisible = this._captionvisible;
            grid.RowHeaderWidth = this._rowheaderwidth;

            return grid;
        }

        /// <summary>
        /// 画图方法
        /// </summary>
        /// <param name="g">Graphics</param>
        public override void draw(Graphics g)
        {
            // Paints the background and an outline in ForeColor, then the optional caption band,
            // then the column header row; the brushes and pen are disposed at the end.
            StringFormat stringformat = new StringFormat();			
            SolidBrush backcolor = new SolidBrush(this._BackColor);
            SolidBrush forecolor = new SolidBrush(this._ForeColor);
            g.FillRectangle(backcolor, this.x, this.y, this.w, this.h);
            Pen p = new Pen(forecolor);
            g.DrawRectangle(p, this.x, this.y, this.w, this.h);

            // Height of the caption band, 0 when hidden. The header row starts at y +
            // captionHeight + 2, the 2 pixels leaving room below the caption divider.
            int captionHeight = 0;
            if (this._captionvisible)
            {
                // Measured text height is rounded to an int; e.g. 15.6 gives 16, so the caption
                // divider lands at y + 18.
                captionHeight = Convert.ToInt32(g.MeasureString(this.Text, this._Font).Height);
                g.DrawString(this.Text, this._Font, forecolor, this.x + 1, this.y + 1);
                g.DrawLine(p, this.x, this.y + captionHeight + 2, this.x + this.w, this.y + captionHeight + 2);
            }

            // colw is the running left offset of the current column from x; colh is the fixed
            // 20-pixel height of the header row.
            int colw = 0;
            int colh = 20;
            for (int i = 0; i < this._columns.Count; i++)
            {
                // A column is drawn only while its left edge is inside the width and the header
                // row fits the height. Once colw passes w it stops growing, so every later column
                // is skipped. E.g. w = 200 with widths 80, 80, 80: offsets 0, 80 and 160 all pass,
                // so the third caption is drawn although it ends at 240; a fourth column at 240
                // would be skipped.
                if (colw <= this.w
                    && (captionHeight + 2 + colh) <= this.h
                    )
                {
                    g.DrawString(this._columns[i].Caption, this._Font, forecolor, this.x + colw + 1, this.y + captionHeight + 2);
                    // The first column sits on the grid's left border; each later one gets a
                    // divider from the header top down to the grid's bottom.
                    if (i > 0)
                    {
                        g.DrawLine(p, this.x + colw, this.y + captionHeight + 2, this.x + colw, this.y + h);
                    }
                    colw += this._columns[i].Width;
                }
            }			

            // The bottom line of the header needs strictly more height than the row, so a grid
            // exactly captionHeight + 22 tall shows the captions but no bottom line.
            if (_columns.Count > 0
                && (captionHeight + 2 + colh) < this.h
                )
            {
                g.DrawLine(p, this.x, this.y + captionHeight + 2 + colh, this.x + this.w, this.y + captionHeight + 2 + colh);
            }

            p.Dispose();
            backcolor.Dispose();
            forecolor.Dispose();
        }

        
        [Browsable(false)]
        public override bool LineBeginner
        {
            get
            {
                return _linebeginner;
            }
            set
            {
                _linebeginner = value;
            }
        }

        /// <summary>
        /// Writes through this property are ignored; reads return the inherited field.
        /// </summary>
        [Browsable(false)]
        public override bool AutoHeight
        {
            get
            {
                return _AutoHeight;
            }
            set
            {
            }
        }

        /// <summary>
        /// Unlike AutoHeight, AddHeight stores what it is given.
        /// </summary>
        [Browsable(false)]
        public override bool AddHeight
        {
            get
            {
                return _AddHeight;
            }
            set
            {
                _AddHeight = value;
            }
        }

        /// <summary>
        /// Writes are ignored here as well, so text alignment stays at the inherited field's value.
        /// </summary>
        [Browsable(false)]
        public override ContentAlignment TextAlign
        {
            get
            {
                return _TextAlign;
            }
            set
            {
            }
        }

        [Browsable(false)]
        public override string FormatString
        {
            get
            {
                return _FormatString;
            }
            set
            {
                _FormatString = value;
            }
        }  

        [Browsable(false)]
        public override BorderSide BorderSide
        {
            get
            {
                return _BorderSide;
            }
            set
            {
                _BorderSide = value;
            }
        }


        /// <summary>
        /// Storing the color is followed by OnPropChanged, the base class's change notification. In
        /// this class only BorderColor, BorderWidth, CaptionVisible and Columns call it from their
        /// setters.
        /// </summary>
        [Browsable(false)]
        public override Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                OnPropChanged();
            }

        }

        [Browsable(false)]
        public override int BorderWidth
        {
            get
            {
                return _BorderWidth;
            }
            set
            {
                _BorderWidth = value;
                OnPropChanged();
            }
        }

        #endregion

        /// <summary>
        /// 数据源
        /// </summary>
        [Editor(typeof(DataSourceEditor), typeof(System.Drawing.Design.UITypeEditor)),
         TypeConverter(typeof(DataSourceTypeConverter)), 
         LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
         LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource"),
         LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource")]
        public DataSource DataSource
        {
            get
            {
                // Raises BeforeShowDataSource with null args before returning the field, letting
                // subscribers prepare it; getDataSource reads the field without raising the event.
                if (this.BeforeShowDataSource != null)
                {
                    this.BeforeShowDataSource(this, null);
                }
                return this._DataSource;
            }
            set
            {
                this._DataSource = value;
            }
        }

        /// <summary>
        /// Event-free accessor for callers that must not trigger BeforeShowDataSource.
        /// </summary>
        public DataSource getDataSource()
        {
            return this._DataSource;
        }
        public event EventHandler BeforeShowDataSource;
        
     
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
         LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.CaptionVisible"),
         LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.CaptionVisible")]
        public bool CaptionVisible
        {
            get
            {
                return _captionvisible;
            }
            set
            {
                _captionvisible = value;
                OnPropChanged();
            }
        }


        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.RowHeaderWidth"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.RowHeaderWidth")]
        public int RowHeaderWidth
        {
            get
            {
                return _rowheaderwidth;
            }
            set
            {
                _rowheaderwidth = value;
            }
        }

        [Editor(typeof(ColumnEditor), typeof(System.Drawing.Design.UITypeEditor)),
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Columns"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Columns")]
        public Columns Columns
        {
            get
            {
                // Same pattern as DataSource: BeforeShowColumns fires on every read through this
                // property.
                if (this.BeforeShowColumns != null)
                {
                    this.BeforeShowColumns(this, null);
                }
                return this._columns;
            }
            set
            {
                // Replacing the list raises OnPropChanged. Edits made to the existing list do not
                // pass through here and raise nothing.
                this._columns = value;
                OnPropChanged();
            }
        }



        /// <summary>
        /// Browsable(false) hides Click from the property browser.
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Design"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Click"),
         Browsable(false)]
        public string Click
        {
            get
            {
                return _click;
            }
            set
            {
                _click = value;
            }
        }

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ShowSummary"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ShowSummary")]
        public bool ShowSummary
        {
            get
            {
                return _bshowsummary;
            }
            set
            {
                _bshowsummary = value;            
            }
        }

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SummaryPosition"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SummaryPosition")]
        public GridSummaryPosition SummaryPosition
        {
            get
            {
                return _summaryposition;
            }
            set
            {
                _summaryposition = value;
            }
        }

        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SummaryBackColor"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SummaryBackColor")]
        public Color SummaryBackColor
        {
            get
            {
                return _summarybackcolor;
            }
            set
            {
                _summarybackcolor = value;
            }
        }

        
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN"),
        Editor(typeof(StringEditor), typeof(System.Drawing.Design.UITypeEditor)),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.CustomValidate"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.CustomValidate")]
        public string CustomValidate
        {
            get
            {
                return _customvalidate;
            }
            set
            {
                _customvalidate = value;
            }
        }

        /// <summary>
        /// Subscribed in every constructor; copies the data source's Caption into Text, which draw
        /// shows when CaptionVisible is on.
        /// </summary>
        private void _DataSource_DataSourceChanged(object sender, EventArgs e)
        {
            Text = _DataSource.Caption;
        }

        /// <summary>
        /// Returns the column list without raising BeforeShowColumns, unlike the Columns getter.
        /// </summary>
        public Columns getColumns()
        {
            return _columns;
        }      

        #region IGrid 成员
        
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Enabled"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Enabled")]
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ReadOnly"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ReadOnly")]
        public bool ReadOnly
        {
            get
            {
                return _readonly;
            }
            set
            {
                _readonly = value;
            }
        }
     
        #endregion

        #region IEditState

        /// <summary>
        /// Fixed at false; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        public virtual bool ReferOnly
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        #endregion

        #region IVoucherCommon 成员

      

        /// <summary>
        /// Defaults to top-left anchoring; it is stored and copied by Clone, but nothing in this
        /// class positions by it.
        /// </summary>
        [LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AnchorStyle"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AnchorStyle")]
        public virtual AnchorStyles AnchorStyle
        {
            get
            {
                return _anchorstyle;
            }
            set
            {
                _anchorstyle = value;
            }
        }

        #endregion
    }
}
