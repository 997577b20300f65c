/*
 * Bound is one horizontal band of a report layout, and Bounds keeps the report's bands in order.
 * Assigning a band's Type maps PageHeader through PageFooter to a rank from 0 to 8. Bounds.Add
 * uses that rank to reject a second band of a non-group type and to choose where the new band is
 * inserted. Group headers and summaries get numbered captions and may repeat. Changes to Y,
 * Location, Size or the top and bottom resize borders raise events carrying MoveEventArgs offsets
 * so listeners can react, and Bounds.calcPosition stacks the visible bands top to bottom by
 * assigning Y.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Xml = System.Xml;
using System.Windows.Forms;

using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
    /// <summary>
    /// A report band that paints its own grid and caption tab. Its vertical placement is driven by
    /// the owning Bounds collection and by listeners of its change events.
    /// </summary>
    public class Bound : Rect, Drawing, IGeneral, IEvent, IBound,IGroupCaptionNull
    {

        #region variables..
        
        protected bool _bSnapToGrid;
        /// <summary>
        /// When true, draw() overlays rows of dots spaced by _GridSize.Width.
        /// </summary>
        protected bool _bShowGrid = true;
        /// <summary>
        /// Only Width is read by draw(); it sets both the dot spacing and the row step.
        /// </summary>
        protected Size _GridSize = new Size(8, 8);
        /// <summary>
        /// Rank derived from Type (0 PageHeader … 8 PageFooter); Bounds orders bands by it and
        /// allows one band per rank except for group bands.
        /// </summary>
        protected int _Orderid;//区域次序号
        protected bool _multiline;//是否自动换行
        /// <summary>
        /// When true, ReadBoundHeight refuses values above Height.
        /// </summary>
        protected bool _fixheight;//是否固定高度，不自动扩展
        protected string _preout = "";
        /// <summary>
        /// Backing value for bNullGroupShow; starts true.
        /// </summary>
        protected bool _nullcaptionshow = true;
        #endregion

        /// <summary>
        /// Raised by Resize on the top border with the absolute mouse Y, not a delta.
        /// </summary>
        public event System.EventHandler topChanged;
        /// <summary>
        /// Raised by Resize on the bottom border with the mouse Y, and by the Size setter with the
        /// new bottom edge y+h.
        /// </summary>
        public event System.EventHandler bottomChanged;
        public event System.EventHandler visibleChanged;
        /// <summary>
        /// Carries the change in Y (new minus old) and fires before y is updated.
        /// </summary>
        public event System.EventHandler yChanged;
        /// <summary>
        /// Fired with null EventArgs, so handlers must not dereference e.
        /// </summary>
        public event System.EventHandler backColorChanged;

        #region constructors..

        /// <summary>
        /// Defaults to x 0, height 150 and all four borders; no Type is assigned here, so _Orderid
        /// stays 0 until Type is set.
        /// </summary>
        public Bound()
            : base()
        {

            x = 0;
            h = 150;
            _zOrder = 0;
            _BackColor = Color.White;
            this.BorderSide.Left = true;
            this.BorderSide.Right = true;
            this.BorderSide.Bottom = true;
            this.BorderSide.Top = true;
        }
        public Bound(int px, int py, int width, int height, string name, string text, string type)
            : base(px, py, width, height, name, text, type)
        {

            // px is passed to the base constructor but x is forced to 0 here, so every band starts
            // at the left margin.
            x = 0;
            h = height;
            _zOrder = 0;
            _BackColor = Color.White;
            // Page-level bands get only a single separator line: the header and page summary on
            // their bottom edge, the footer on its top edge.
            if (type == "PageHeader" || type == "PageFooter" || type == "PageSummary")
            {
                this.BorderSide.Left = false;
                this.BorderSide.Right = false;
                this.BorderSide.Bottom = (type == "PageHeader" || type == "PageSummary");
                this.BorderSide.Top = (type == "PageFooter");
            }
            else
            {
                this.BorderSide.Left = true;
                this.BorderSide.Right = true;
                this.BorderSide.Bottom = true;
                this.BorderSide.Top = true;

            }
            // Same mapping as the Type setter; an unlisted type leaves _Orderid at 0.
            switch (Type)
            {

                case "PageHeader":
                    _Orderid = 0;
                    break;
                case "ReportHeader":
                    _Orderid = 1;
                    break;
                case "PageTitle":
                    _Orderid = 2;
                    break;
                case "GroupHeader":
                    _Orderid = 3;
                    break;
                case "DetailBand":
                    _Orderid = 4;
                    break;
                case "GroupSummary":
                    _Orderid = 5;
                    break;
                case "PageSummary":
                    _Orderid = 6;
                    break;
                case "ReportSummary":
                    _Orderid = 7;
                    break;
                case "PageFooter":
                    _Orderid = 8;
                    break;
            }


        }
        #endregion

        /// <summary>
        /// Paints in layers: the background inset by 1 px so border lines stay visible, then the
        /// enabled border sides, the optional grid, a 20 px high caption tab as wide as the
        /// measured text, a dark line over the top edge, and finally the caption text.
        /// </summary>
        public override void draw(Graphics g)
        {
            OnPrePaint();
            System.Drawing.Pen PEN = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDarkDark);
            System.Drawing.SolidBrush BrushBack = new System.Drawing.SolidBrush(_BackColor);
            System.Drawing.SolidBrush BrushFore = new System.Drawing.SolidBrush(_ForeColor);
            System.Drawing.Pen PenBorder = new System.Drawing.Pen(BrushFore, _BorderWidth);
            g.FillRectangle(BrushBack, this.x + 1, this.y + 1, this.w - 1, this.h - 1);

            if (_BorderSide.Left == true)
                g.DrawLine(PenBorder, this.x, this.y, this.x, this.y + this.h);
            if (_BorderSide.Top == true)
                g.DrawLine(PenBorder, this.x, this.y, this.x + this.w, this.y);
            if (_BorderSide.Right == true)
                g.DrawLine(PenBorder, this.x + this.w, this.y, this.x + this.w, this.y + this.h);
            if (this._BorderSide.Bottom == true)
                g.DrawLine(PenBorder, this.x, this.y + this.h, this.x + this.w, this.y + this.h);
            System.Drawing.Pen PenGrip;
            if (_bShowGrid)
            {
                PenGrip = new System.Drawing.Pen(System.Drawing.Color.Black);
                PenGrip.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                // With a grid width of 8 the pattern is {1, 7}: a 1 px dot every 8 px. Rows are
                // drawn at y, y+8, y+16 and so on while they stay above y+h.
                PenGrip.DashPattern = new float[] { 1, _GridSize.Width - 1 };
                for (int i = y; i < y + h; i += _GridSize.Width)
                    g.DrawLine(PenGrip, x, i, w + x, i);
                PenGrip.Dispose();
            }
            System.Drawing.SolidBrush Brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.Control);
            int textWidth = System.Convert.ToInt32(g.MeasureString(_Text, _Font).Width);
            // The tab width follows the measured caption width, so a longer Text gives a wider
            // tab.
            g.FillRectangle(Brush, this.x + 1, this.y + 1, textWidth + 1 , 20);
            // Redrawn after the tab fill so the top edge stays visible across the tab.
            g.DrawLine(PEN, new Point(this.x, this.y), new Point(this.x + this.w, this.y));


            Brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.ControlText);
            g.DrawString(_Text, _Font, Brush, new Rectangle(this.x + 2, this.y, this.w, 20));
            Brush.Dispose();
            PEN.Dispose();
            BrushBack.Dispose();
            BrushFore.Dispose();
            PenBorder.Dispose();
        }

        /// <summary>
        /// The body is empty, so drag moves leave the band where it is. Vertical position changes
        /// only through Y, Location or Bounds.calcPosition.
        /// </summary>
        public override void Move(int _x, int _y, int sx, int sy)
        {

        }

        /// <summary>
        /// The left and right borders change x and w directly. The top and bottom borders change no
        /// geometry here and only raise topChanged or bottomChanged with the absolute mouse Y for a
        /// listener to apply.
        /// </summary>
        public override void Resize(int _x, int _y, Resize_Border rb)
        {
            switch (rb)
            {
                case Resize_Border.RB_TOP:
                    if (topChanged != null)
                        topChanged(this, new SelsaRo.U8.Ex.CustomControls.MoveEventArgs(0,_y));
                    break;
                case Resize_Border.RB_RIGHT://right
                    this.w = _x - this.x;
                    break;
                case Resize_Border.RB_BOTTOM://bottom
                    if (bottomChanged != null)
                        bottomChanged(this, new MoveEventArgs(0,_y));
                    break;
                case Resize_Border.RB_LEFT://left
                    // Keeps the right edge fixed. For example, x 0, w 600 and a drag to 10 gives w
                    // 590 and x 10, so the right edge stays at 600.
                    this.w = x + w - _x;
                    this.x = _x;
                    break;
            }
            // Runs for every border, including top and bottom, where only events were raised.
            saveAsRect();
        }
        [Browsable(false)]
        public override int Y
        {
            get 
            { 
                return y; 
            }
            set 
            {
                // Computed before y is assigned, so handlers see the offset while Y still returns
                // the old value. For example, 100 → 150 sends dy 50.
                int dy = value - y;
                if (yChanged != null)
                    yChanged(this,new SelsaRo.U8.Ex.CustomControls.MoveEventArgs(0, dy));
                y = value;
                saveAsRect();
            }
        }

        /// <summary>
        /// Builds a copy through property setters on a default-constructed Bound. Setting Type
        /// recomputes the copy's Orderid. Setting Y on the new instance raises no yChanged, since
        /// nothing has subscribed to it yet.
        /// </summary>
        public Drawing Clone()
        {
            Bound B = new Bound();
            B.AddHeight = this.AddHeight;
            B.AutoHeight = this.AutoHeight;
            B.BackColor = this.BackColor;
            B.BorderColor = this.BackColor;
            // BorderSide goes through its own Clone instead of sharing the source's reference.
            B.BorderSide = (SelsaRo.U8.Ex.CustomControls.BorderSide)this.BorderSide.Clone();
            B.BorderWidth = this.BorderWidth;
            B.Font = this.Font;
            B.ForeColor = this.ForeColor;
            B.FormatString = this.FormatString;
            B.Height = this.Height;
            B.Name = this.Name;
            B.Tag = this.Tag;
            B.Text = this.Text;
            B.TextAlign = this.TextAlign;
            B.Type = this.Type;
            B.Value = this.Value;
            B.Visible = this.Visible;
            B.Width = this.Width;
            B.X = this.X;
            B.Y = this.Y;
            B.Z_Order = this.Z_Order;
            B.MultiLine = MultiLine;
            B.FixHeight = FixHeight;
            return B;
        }
        [Browsable(false)]
        public int Orderid
        {
            get { return _Orderid; }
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
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
            }
        }
        /// <summary>
        /// Each assignment also refreshes _Orderid; a type outside the nine listed keeps the
        /// previous rank.
        /// </summary>
        [Browsable(false)]
        public override string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                switch (value)
                {

                    case "PageHeader":
                        _Orderid = 0;
                        break;
                    case "ReportHeader":
                        _Orderid = 1;
                        break;
                    case "PageTitle":
                        _Orderid = 2;
                        break;
                    case "GroupHeader":
                        _Orderid = 3;
                        break;
                    case "DetailBand":
                        _Orderid = 4;
                        break;
                    case "GroupSummary":
                        _Orderid = 5;
                        break;
                    case "PageSummary":
                        _Orderid = 6;
                        break;
                    case "ReportSummary":
                        _Orderid = 7;
                        break;
                    case "PageFooter":
                        _Orderid = 8;
                        break;
                }
            }
        }

        /// <summary>
        /// Only the Y part of the value is applied; X is ignored because bands stay at their left
        /// margin.
        /// </summary>
        [Browsable(false)]
        public override Point Location
        {
            get
            {
                return new Point(x, y);
            }

            set
            {
                int dy = value.Y - y;
                if (yChanged != null)
                    yChanged(this, new SelsaRo.U8.Ex.CustomControls.MoveEventArgs(0, dy));
                y = value.Y;
                saveAsRect();
                OnPropChanged();
            }
        }
        /// <summary>
        /// Shown read-only in the property grid, but code can still assign it. Each assignment
        /// reports the new absolute bottom, for example y 150 and h 80 give 230.
        /// </summary>
        [Browsable(true), ReadOnly(true)]
        public override Size Size
        {
            get
            {
                return  new Size(w,h);
            }

            set
            {
                w = value.Width;
                h = value.Height;
                saveAsRect();
                if (bottomChanged != null)
                    bottomChanged(this, new SelsaRo.U8.Ex.CustomControls.MoveEventArgs(0,
                        y+h));
                OnPropChanged();
            }
        }

        public override System.Drawing.Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                this._BackColor = value;
                if (backColorChanged != null)
                    backColorChanged(this, null);
            }
        }
        /// <summary>
        /// Assignments on a DetailBand are ignored and raise no visibleChanged, so the detail
        /// band's visibility cannot be changed through this property.
        /// </summary>
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Visible"), LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Visible"), Browsable(false)]
        public override bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                if (this._Type != "DetailBand")
                {
                    _Visible = value;
                    if (visibleChanged != null)
                        visibleChanged(this, null);
                }
            }
        }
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
            }
        }

        [Browsable(false)]
        public override System.Drawing.Color BorderColor
        {
            get
            {
                return this._BorderColor;
            }
            set
            {
            }
        }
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
        /// Runtime-category string edited with a StringEditor; it is only stored here.
        /// </summary>
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent"), Editor(typeof(StringEditor), typeof(System.Drawing.Design.UITypeEditor)), LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"), LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent")]
        public virtual string PreOutEvent
        {
            get
            {
                return _preout;
            }
            set
            {
                _preout = value;
            }
        }

        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.MultiLine"), LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"), LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.MultiLine")]
        public bool MultiLine
        {
            get { return _multiline; }
            set { _multiline = value; }
        }
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.FixHeight"), LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"), LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.FixHeight")]
        public bool FixHeight
        {
            get { return _fixheight; }
            set { _fixheight = value; }
        }

        /// <summary>
        /// Height produced at output time; checked against the design Height when FixHeight is set.
        /// </summary>
        private Int32 _ReadBoundHeight;//正常输出时中最终得到的高度
        [Browsable(false)]
        public int ReadBoundHeight {
          get { return _ReadBoundHeight; }
          set {
            // For example, with FixHeight true and Height 100, a value of 120 throws and 100 is
            // stored. With FixHeight false, any value is stored.
            if (_fixheight && value > Height)
              throw new ExceedBoundFixedHeightException();
            _ReadBoundHeight = value;
          }
        }
        [LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.CaptionNull"), LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"), LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.bNullGroupShow")]
        public bool bNullGroupShow {
            get { return _nullcaptionshow; }
            set { _nullcaptionshow = value; }
        }
    }

    /// <summary>
    /// Thrown by Bound.ReadBoundHeight when a fixed-height band's output height would exceed its
    /// design height.
    /// </summary>
    public class ExceedBoundFixedHeightException : ApplicationException
    {
        public ExceedBoundFixedHeightException() : base() { }

        public ExceedBoundFixedHeightException(string message) : base(message) { }

    }

    /// <summary>
    /// The ordered collection of the bands in a report.
    /// </summary>
    public class Bounds : System.Collections.ReadOnlyCollectionBase
    {
        #region constructors..
        public Bounds()
        {
           
           
        }

        #endregion
        /// <summary>
        /// Bad indexes throw from the underlying ArrayList; `as` yields null only for a non-Bound
        /// entry.
        /// </summary>
        public Bound this[int index]
        {
            get
            {
                return (InnerList[index] as Bound);
            }
        }

        /// <summary>
        /// Returns the first band whose Text equals the argument, or null.
        /// </summary>
        public Bound this[string text]
        {
            get
            {
                for (int i = 0; i < Count; i++)
                    if (this[i].Text == text)
                        return this[i];
                return null;

            }
        }

        /// <summary>
        /// Hit test: returns the first visible band whose rectangle contains the point, so on
        /// overlap the lower index wins. Returns null when none matches.
        /// </summary>
        public Bound this[Point pt]
        {
            get
            {
                for (int i = 0; i < Count; i++)
                    if (this[i].Visible)
                        if (this[i].getRects().Contains(pt))
                            return this[i];
                return null;

            }
        }

        /// <summary>
        /// Returns the band's index. A band already present returns its current index. A non-group
        /// band whose rank is already taken returns -1 and is not added.
        /// </summary>
        public int Add(Bound c)
        {
            int nRet = -1;
            if (Contains(c)) return IndexOf(c);

            // Group bands get a generated caption and skip the uniqueness check, so several
            // GroupHeader and GroupSummary bands may coexist.
            switch (c.Type)
            {
                case "GroupHeader":
                case "GroupSummary":
                    calcText(c);
                    break;
                default:
                    // AlreadyIn returns -1 when the rank is taken, and that -1 is passed straight
                    // back to the caller.
                    nRet = AlreadyIn(c);
                    if (nRet == -1) return nRet;
                    break;
            }

            // For example, with ranks [0, 1, 4, 8] a GroupHeader (3) is inserted at index 2. If no
            // band has a higher rank, the new band is appended.
            nRet = getInsertPos(c);
            if (nRet != -1)
            {
                InnerList.Insert(nRet, c);
            }
            else
                nRet = InnerList.Add(c);
            return nRet;
        }

        /// <summary>
        /// Assigns each visible band Y equal to the previous visible band's Y plus its height,
        /// starting at 0. Heights 40, 100 and 30 give Y 0, 40 and 140. Hidden bands are skipped and
        /// keep their old Y. Each assignment raises yChanged.
        /// </summary>
        public void calcPosition()
        {

            if (Count > 0)
            {
                int i = 0, ny = 0, nh = 0;
                while ((i = theVisibleIndex(i)) != -1)
                {

                    this[i].Y = ny + nh;
                    ny = this[i].Y;
                    nh = this[i].Height;
                    i++;
                }
            }

        }
        /// <summary>
        /// Same stacking, but eh is detached while each Y is set, so only eh misses these
        /// notifications. eh is reattached afterwards, so it ends up subscribed to every visible
        /// band even if it was not before.
        /// </summary>
        public void calcPosition(EventHandler eh)
        {
            if (Count > 0)
            {
                int i = 0, ny = 0, nh = 0;
                while ((i = theVisibleIndex(i)) != -1)
                {
                    this[i].yChanged-=eh;
                    this[i].Y = ny + nh;
                    this[i].yChanged += eh;
                    ny = this[i].Y;
                    nh = this[i].Height;
                    i++;
                }
            }
        }
        /// <summary>
        /// Index of the first visible band at or after i, or -1.
        /// </summary>
        private int theVisibleIndex(int i)
        {
            for (int j = i; j < Count; j++)
                if (this[j].Visible) return j;
            return -1;

        }
        /// <summary>
        /// Index of the nearest visible band before index, or -1.
        /// </summary>
        public int LastVisibleBeforeThis(int index)
        {
            for (int i = index - 1; i >= 0; i--)
                if (this[i].Visible) return i;
            return -1;
        }
        /// <summary>
        /// Sums the heights of visible bands; after calcPosition this equals the bottom of the last
        /// visible band.
        /// </summary>
        public int calcTotalHeight()
        {
            int totalHeight = 0;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Visible)
                    totalHeight += this[i].Height;
            }
            return (totalHeight);
        }
        /// <summary>
        /// Picks the smallest positive number not yet used by a band of the same type and
        /// overwrites any existing Text. For example, with GroupHeader-1 and GroupHeader-3 present
        /// it sets GroupHeader-2. Anything that is not a GroupHeader is named as a GroupSummary.
        /// </summary>
        private void calcText(Bound c)
        {
            string s;
            int cnt = 1;
            if (c.Type == "GroupHeader")
            {
                s = "GroupHeader-" + cnt.ToString();
                while (FindText("GroupHeader", s))
                {
                    cnt++;
                    s = "GroupHeader-" + cnt.ToString();
                }
                c.Text = s;
            }
            else
            {
                s = "GroupSummary-" + cnt.ToString();
                while (FindText("GroupSummary", s))
                {
                    cnt++;
                    s = "GroupSummary-" + cnt.ToString();
                }
                c.Text = s;
            }
        }
        private bool FindText(string type, string text)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Type == type && this[i].Text == text) return true;
            return false;
        }
        /// <summary>
        /// Returns -1 when another band already has the same rank, otherwise 0.
        /// </summary>
        private int AlreadyIn(Bound c)
        {
            for (int i = 0; i < Count; i++)
            {

                if (c.Orderid == ((Bound)InnerList[i]).Orderid)
                    return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns the first index whose rank is greater, or -1 to mean append. A GroupSummary also
        /// stops at an equal rank, so it goes before existing summaries, while other types go after
        /// bands of equal rank. With ranks [0, 3, 4, 5, 8], a new GroupSummary (5) lands at index
        /// 3, ahead of the old one.
        /// </summary>
        private int getInsertPos(Bound c)
        {
            for (int i = 0; i < Count; i++)
            {
                switch (c.Type)
                {
                    case "GroupSummary":
                        if (c.Orderid <= ((Bound)InnerList[i]).Orderid)
                            return i;
                        break;
                    default:
                        if (c.Orderid < ((Bound)InnerList[i]).Orderid)
                            return i;
                        break;
                }
            }
            return -1;
        }
        /// <summary>
        /// Only an existing position 0..Count-1 is accepted, so this cannot append. Out-of-range
        /// indexes and bands already present are silently ignored. Rank ordering and uniqueness are
        /// not checked.
        /// </summary>
        public void AddAt(Bound c, int index)
        {
            if (index < 0 || index > InnerList.Count - 1)
                return;
            if (Contains(c)) return;
            InnerList.Insert(index, c);
        }
        /// <summary>
        /// Inserts c just before beforeBound; does nothing if beforeBound is absent or c is already
        /// present.
        /// </summary>
        public void AddAt(Bound c, Bound beforeBound)
        {
            if (!Contains(beforeBound)) return;
            if (Contains(c)) return;
            AddAt(c, IndexOf(beforeBound));
        }
       
        public  void Clear()
        {
            InnerList.Clear();
        }
       
        public  bool Contains(Bound c)
        {
            return InnerList.Contains(c);
        }
       
        public  void Dispose()
        {
        }
        
        public  int IndexOf(Bound c)
        {
            if (!Contains(c)) return -1;
            return InnerList.IndexOf(c);
        }
        public void Remove(Bound c)
        {
            if (!Contains(c)) return;
            InnerList.Remove(c);
        }
    }
}
