/*
 * Models one rectangular report element: its position and size as four integers plus a cached
 * Rectangle copy, along with text, font, colours, alignment and border settings, and paints itself
 * with GDI+. Geometry changes through the positioned constructors, the X/Y/Width/Height, Location
 * and Size setters, Move and Resize, and each of these refreshes the cached rect through
 * saveAsRect, which bContainedBy reads. draw(g) first normalises negative sizes, then raises
 * prePaint, fills the background, draws the enabled border sides and draws the text. When
 * AutoHeight is set and the static state equals "Runtime", draw(g) also grows the height to fit
 * the text. Several setters raise propChanged, the Name setter raises nameChanged, and border-side
 * changes are forwarded as propChanged.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Rect 表示最基本的报表元件类型
	/// </summary>
	public class Rect
	{
		#region protected field
        /// <summary>
        /// Default height used by the (px, py) constructor; together with HSIZE it gives a new
        /// element a 60 by 20 box.
        /// </summary>
        protected const int VSIZE = 20;	// the initial height
        protected const int HSIZE = 60;	// the initial width

        /// <summary>
        /// Working geometry. w and h may become negative after a Resize drag past the opposite
        /// edge, and stay negative until adjustRect normalises them at the next draw.
        /// </summary>
        protected int x,y,w,h;			// position and shape
        /// <summary>
        /// Cached copy of the geometry, refreshed by saveAsRect. Code that writes x, y, w or h
        /// directly has to call saveAsRect before bContainedBy relies on this value.
        /// </summary>
        protected Rectangle rect;		// the selected shape

        protected string _Type   = "SideLabel";		        // the element type
        protected string _Text   = "";		                // the display text
        protected string _Name   = "";		                // the identify name
        protected ContentAlignment _TextAlign  = ContentAlignment.MiddleLeft; // the alignment of text

        protected Font     _Font = new Font(new FontFamily("宋体"),9F, FontStyle.Regular,GraphicsUnit.Point);        // the font style
        protected Color    _BackColor  = Color.White;         // the background color
        protected Color    _ForeColor  = SystemColors.ControlText;         // the foreground color
        protected string _Tag = "";					        // the tag for user
        protected bool _AutoHeight = false;			        // dynamic height
        protected bool _linebeginner = false;               // beginner of line or spell
        protected bool _Visible     = true;                 // Visible
        protected BorderSide _BorderSide = new BorderSide();// border sides
        protected int _BorderWidth = 1;                     // border width
        protected Color _BorderColor = SystemColors.ControlText;	// border color

        protected string _FormatString = "";                // The format string for object value
        protected bool   _AddHeight = true;

        protected int    _zOrder = 10000;                   // The z_order of this drawing layer

        protected string _Parent = "";                      // the parent name

		#endregion

		#region event
        /// <summary>
        /// prePaint fires inside draw(g) after adjustRect. nameChanged fires only from the Name
        /// setter. propChanged fires from many setters and from border-side changes.
        /// </summary>
        public event EventHandler prePaint;
        public event EventHandler nameChanged;
        public event EventHandler propChanged;

        #endregion

		/// <summary>
		/// Shared by every Rect instance. draw(g) grows the height to fit the text only when this
		/// holds exactly "Runtime", using a case-sensitive comparison.
		/// </summary>
		public static string state = "";

		/// <summary>
		/// 基本报表元素的构造器
		/// </summary>
		public Rect()
        {
            // Every other constructor chains here, so border-side edits are always re-raised as
            // propChanged. The parameterless form leaves x, y, w and h at 0 and rect at its
            // default value until a geometry setter runs.
            _BorderSide.borderChanged += new EventHandler(BorderSide_borderChanged);
        }

		/// <summary>
		/// 基本报表元素的构造器
		/// </summary>
		public Rect(int px,int py):this()
        {
            x = px;
            y = py;
            w = HSIZE;
            h	= VSIZE;

            // Keeps the cached rect in step with the default 60 by 20 box at (px, py).
            saveAsRect();
        }
		/// <summary>
		/// 基本报表元素的构造器
		/// </summary>
		public Rect(int px,int py,int width,int height) : this()
        {
            x = px;
            y = py;
            w = width;
            h	= height;

            saveAsRect();
        }
		/// <summary>
		/// 基本报表元素的构造器
		/// </summary>
		public Rect(int px,int py,int width,int height,string name,string text,string type):this()
        {
            x = px;
            y = py;
            w = width;
            h	= height;
            _Name = name;
            _Text = text;
            _Type = type;

            // Name, text and type are written to the fields directly, so neither nameChanged nor
            // propChanged is raised during construction.
            saveAsRect();
        }

		/// <summary>
		/// 基本报表元素的基础方法
		/// 获取当前的 Rectangle 对象
		/// </summary>
		/// <returns></returns>
		public Rectangle getRects()
        {
            // Built fresh from the current fields, so it can differ from rect when fields were
            // changed without a saveAsRect call.
            return new Rectangle(x,y,w,h);
        }

		/// <summary>
		/// 基本报表元素的基础方法
		/// 将当前的Rectangle 保存为rect
		/// </summary>
		protected void saveAsRect()
        {
            rect	= new Rectangle(x,y,w,h);
        }

		/// <summary>
		/// The part of img drawn into dst: its middle for CenterImage and its top-left corner for
		/// Normal, each of dst's size, so a larger image is cut rather than squeezed; the whole
		/// image for the other modes.
		/// </summary>
		protected static Rectangle ImageSourceRect(PictureBoxSizeMode mode, Image img, Rectangle dst)
		{
			// Example: in CenterImage mode, a 200x100 image and an 80x60 dst give (60, 20, 80,
			// 60). When the image is smaller than dst along an axis, Math.Max clamps that offset
			// to 0. Normal mode ignores the image size entirely.
			switch (mode)
			{
				case PictureBoxSizeMode.CenterImage:
					return new Rectangle(Math.Max(img.Width - dst.Width, 0) / 2, Math.Max(img.Height - dst.Height, 0) / 2, dst.Width, dst.Height);
				case PictureBoxSizeMode.Normal:
					return new Rectangle(0, 0, dst.Width, dst.Height);
				default:
					return new Rectangle(0, 0, img.Width, img.Height);
			}
		}

        /// <summary>
        /// Returns the height the element needs without changing h. With AutoHeight off it returns
        /// h unchanged. Otherwise it measures the text wrapped to width w and returns the larger of
        /// h and the rounded measurement. Example: h=20 and a measured 33.6 give 34, while a
        /// measured 12 gives 20, so the result is never below h.
        /// </summary>
        public virtual int getRuntimeHeight(Graphics g)
        {
            if (_AutoHeight)
            {
                StringFormat sf				= new StringFormat();
                sf.Alignment				= StringAlignment.Near;

                // The switch covers all nine ContentAlignment values and sets both axes. The Near
                // default set above only matters for a value outside the enum.
                switch (_TextAlign)
                {
                    case ContentAlignment.MiddleLeft:
                        {
                            sf.Alignment = StringAlignment.Near;
                            sf.LineAlignment = StringAlignment.Center;
                        } break;
                    case ContentAlignment.MiddleRight:
                        {
                            sf.Alignment = StringAlignment.Far;
                            sf.LineAlignment = StringAlignment.Center;
                        } break;
                    case ContentAlignment.MiddleCenter:
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;
                        } break;
                    case ContentAlignment.TopLeft:
                        {
                            sf.Alignment = StringAlignment.Near;
                            sf.LineAlignment = StringAlignment.Near;
                        } break;
                    case ContentAlignment.TopRight:
                        {
                            sf.Alignment = StringAlignment.Far;
                            sf.LineAlignment = StringAlignment.Near;
                        } break;
                    case ContentAlignment.TopCenter:
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Near;
                        } break;
                    case ContentAlignment.BottomLeft:
                        {
                            sf.Alignment = StringAlignment.Near;
                            sf.LineAlignment = StringAlignment.Far;
                        } break;
                    case ContentAlignment.BottomRight:
                        {
                            sf.Alignment = StringAlignment.Far;
                            sf.LineAlignment = StringAlignment.Far;
                        } break;
                    case ContentAlignment.BottomCenter:
                        {
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Far;
                        } break;
                }

                // Measuring at width w makes the text wrap the same way the element's width
                // allows, so the height is computed for wrapped lines rather than one long line.
                SizeF size =  g.MeasureString(_Text,_Font,w,sf);
                return Math.Max(h, Convert.ToInt32(size.Height));
            }
            else
                return h;
        }

		/// <summary>
		/// 基本报表元素的基础方法
		/// 基础的画图调用
		/// </summary>
		/// <param name="g">图形设备描述表</param>
		/// <param name="ox">x方向偏移量</param>
		/// <param name="oy">y方向偏移量</param>
		public void draw(Graphics g,int ox,int oy)
        {
            // go back 
            x -=ox; y -=oy;
            
            // Fields are shifted in place while draw(g) runs, so the element paints at (x-ox,
            // y-oy). Example: x=300 and ox=100 paint at 200, after which x returns to 300. Any
            // normalisation or height growth made by draw(g) is kept.
            draw(g);
            
            // advance again
            x +=ox; y +=oy;
            // adjustRect inside draw(g) cached the shifted position, so rect is re-saved here to
            // hold the restored coordinates.
            saveAsRect();
        }

		/// <summary>
		/// 基本报表元素的可重写方法
		/// 基础的画图调用
		/// </summary>
		/// <param name="g"></param>
		public virtual void draw(Graphics g)
        {
            // 保证 正常的矩形
            // 绘制区域有时会出现负数！
            adjustRect();

            //触发PrePaint事件
            OnPrePaint();

            // 背景色
            SolidBrush backBrush	= new SolidBrush(_BackColor);
            // 文本色
            SolidBrush foreBrush	= new SolidBrush(_ForeColor);
            // 杆子宽度 杆子颜色
            Pen foreLine			= new Pen(_BorderColor, _BorderWidth);

            StringFormat sf =new StringFormat();
            sf.Alignment = StringAlignment.Near;

            switch (_TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                    {
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;
                    } break;
                case ContentAlignment.MiddleRight:
                    {
                        sf.Alignment = StringAlignment.Far;
                        sf.LineAlignment = StringAlignment.Center;
                    } break;
                case ContentAlignment.MiddleCenter:
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Center;
                    } break;
                case ContentAlignment.TopLeft:
                    {
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Near;
                    } break;
                case ContentAlignment.TopRight:
                    {
                        sf.Alignment = StringAlignment.Far;
                        sf.LineAlignment = StringAlignment.Near;
                    } break;
                case ContentAlignment.TopCenter:
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Near;
                    } break;
                case ContentAlignment.BottomLeft:
                    {
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Far;
                    } break;
                case ContentAlignment.BottomRight:
                    {
                        sf.Alignment = StringAlignment.Far;
                        sf.LineAlignment = StringAlignment.Far;
                    } break;
                case ContentAlignment.BottomCenter:
                    {
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Far;
                    } break;
            }

            // The growth is written to h itself and is never undone. Example: h=20 with text
            // measuring 45.2 leaves h at 45 for later draws, hit tests and Height reads. Outside
            // "Runtime" the height stays as designed.
            if (_AutoHeight && state == "Runtime")
            {
                SizeF size = g.MeasureString(_Text, _Font, w, sf);
                //因为size.height 只表示文本框中文本的高度，向文本框中添加了继承自Object的ToString()方法的内容，当文本的高度
                //大于设置的高度时，文本会自动对齐，但是Label却没有自动扩大高度，从而显示不完整
                h = Math.Max(h, Convert.ToInt32(size.Height));
            }

            // The fill is inset so it lies between the border lines. Example: x=10 and w=60 fill
            // columns 11 to 69, leaving columns 10 and 70 for the left and right lines.
            g.FillRectangle(backBrush, x + 1, y + 1, w - 1, h - 1);
            // Each side is drawn on its own according to its BorderSide flag, using a pen of
            // _BorderWidth in _BorderColor. The right and bottom lines sit on x+w and y+h.
            if (_BorderSide.Left)
                g.DrawLine(foreLine, x, y, x, y + h);
            if (_BorderSide.Top)
                g.DrawLine(foreLine, x, y, x + w, y);
            if (_BorderSide.Right)
                g.DrawLine(foreLine, x + w, y, x + w, y + h);
            if (_BorderSide.Bottom)
                g.DrawLine(foreLine, x, y + h, x + w, y + h);

            // The text is laid out in the same inset rectangle as the fill and aligned by sf, so
            // it wraps within that box.
            g.DrawString(_Text, _Font, foreBrush, new Rectangle(x + 1, y + 1, w - 1, h - 1), sf);

            // The pen and both brushes are created on each call and released here.
            foreLine.Dispose();
            foreBrush.Dispose();
            backBrush.Dispose();
        }

		/// <summary>
		/// 基本报表元素的基础方法
		/// 检测某坐标是否包含于当前的报表元素
		/// </summary>
		/// <param name="px"></param>
		/// <param name="py"></param>
		/// <returns></returns>
		public bool contains(int px,int py)
        {
            // Both edges are inclusive: x=10 and w=60 accept px from 10 through 70. While w or h
            // is negative, before adjustRect runs, no point matches.
            bool real = (x<=px && px<=x+w);
            real	= real && (y<=py && py<=y+h);

            return real;
        }

		/// <summary>
		/// 基本报表元素的可重写方法
		/// 移动报表元素
		/// </summary>
		/// <param name="_x"></param>
		/// <param name="_y"></param>
		/// <param name="sx"></param>
		/// <param name="sy"></param>
		public virtual void Move(int _x,int _y,int sx,int sy)
        {
            // adjust 
            x +=_x - sx;
            // Adds the pointer's shift from (sx, sy) to (_x, _y). Example: x=50, sx=100 and _x=110
            // move x to 60.
            y +=_y - sy;

            saveAsRect();
        }

		/// <summary>
		/// 基本报表元素的可重写方法
		/// 改变报表元素大小
		/// </summary>
		/// <param name="_x"></param>
		/// <param name="_y"></param>
		/// <param name="rb"></param>
		public virtual void Resize(int _x,int _y,Resize_Border rb)
        {
            Resize_Border mode	= rb;

            // Each mode moves one edge to the pointer and keeps the opposite edge fixed. Example:
            // for RB_TOP with y=100 and h=20, _y=90 gives y=90 and h=30, while _y=130 gives y=130
            // and h=-10, which adjustRect later turns into y=120 and h=10. Any other Resize_Border
            // value leaves the geometry as it is.
            switch(mode)
            {
                case Resize_Border.RB_TOP :
                    h	= y + h - _y ;
                    y	= _y;
                    break;
                case Resize_Border.RB_RIGHT:
                    w	= _x - x;
                    break;
                case Resize_Border.RB_BOTTOM:
                    h	= _y - y;
                    break;
                case Resize_Border.RB_LEFT:
                    w	= x + w - _x ;
                    x	= _x;
                    break;
            }

            saveAsRect();
        }

		/// <summary>
		/// 基本报表元素的可重写方法
		/// 保证正常矩形大小
		/// </summary>
		protected virtual void  adjustRect()
        {
            // Flips a negative span without moving it. Example: x=100 and w=-30 become x=70 and
            // w=30, covering the same columns.
            if(w<0)
            {
                x	+= w;
                w	= Math.Abs(w);
            }

            if(h<0)
            {
                y	+= h;
                h	= Math.Abs(h);
            }

            saveAsRect();
        }

		/// <summary>
		/// 基本报表元素的基础方法
		/// 检测是否被d包括
		/// </summary>
		/// <param name="d"></param>
		/// <returns></returns>
		public bool bContainedBy(Drawing d)
        {
            // An all-zero rectangle from d never contains anything.
            if(d.getRects()==System.Drawing.Rectangle.Empty)
                return false;

            // Compares against the cached rect, not the live fields. Rectangle.Contains is true
            // when this element lies fully inside, with shared edges allowed.
            return d.getRects().Contains(rect);
        }

		#region 事件处理

		/// <summary>
		/// PrePaint事件
		/// </summary>
		protected void OnPrePaint()
        {
            // Raised with EventArgs.Empty and only when at least one handler is attached. The same
            // pattern applies to the two raisers below.
            if (this.prePaint != null)
                this.prePaint(this, System.EventArgs.Empty);
        }

		/// <summary>
		/// 名称发生变化事件
		/// </summary>
		protected void OnNameChanged()
        {
            if (this.nameChanged != null)
                this.nameChanged(this, System.EventArgs.Empty);
        }

		/// <summary>
		/// 属性通用变更事件
		/// </summary>
		protected void OnPropChanged()
        {
            if (this.propChanged != null)
                this.propChanged(this, System.EventArgs.Empty);
        }

		/// <summary>
		/// 边界属性变更事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BorderSide_borderChanged(object sender, EventArgs e)
        {
            // Turns any border-side change into a general property change for listeners of this
            // element.
            OnPropChanged();
        }
		#endregion

		#region 属性定义
		
		#region Name

		/// <summary>
		/// 报表元素唯一标识公开属性 Name
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Name"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Name"),
        ]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // An assignment of the same string raises no nameChanged.
                if (_Name != value)
                {
                    _Name = value;
                    OnNameChanged();
                }
            }
        }

		#endregion

		#region X 坐标
		/// <summary>
		/// 报表元素X坐标值
		/// </summary>
		[Browsable(false)]
        public int X
        {
            get
            {
                return x;
            }
            set
            {
                // Refreshes rect but raises no propChanged. Y, Width and Height behave the same
                // way, unlike the Location and Size setters.
                x = value;
                saveAsRect();
            }
        }
		#endregion

		#region Y 坐标

        [Browsable(false)]
        public virtual int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
                saveAsRect();
            }
        }
		#endregion

		#region Width 宽度

		/// <summary>
		/// 报表元素宽度
		/// </summary>
		[Browsable(false)]
        public int Width
        {
            get
            {
                return w;
            }
            set
            {
                w = value;
                saveAsRect();
            }
        }
		#endregion

		#region Height 高度

		/// <summary>
		/// 报表元素高度
		/// </summary>
		[Browsable(false)]
        public int Height
        {
            get
            {
                return h;
            }
            set
            {
                h = value;
                saveAsRect();
            }
        }
		#endregion

		#region Parent 父控件名称

		/// <summary>
		/// 报表元素的父控件名称
		/// </summary>
		[Browsable(false)]
        public string Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }
		#endregion

		#region Value 运行时报表元素值

		/// <summary>
		/// 运行时报表元素值
		/// </summary>
		[Browsable(false)]
        public virtual object Value
        {
            get
            {
                return _Text;
            }
            set
            {
                // The value must not be null, since ToString is called on it. The text changes
                // without raising propChanged.
                _Text = value.ToString();
            }
        }

		/// <summary>
		/// 基础调用方法
		/// </summary>
		/// <param name="text"></param>
        public void setText(string text)
        {
            // Writes the text without raising propChanged.
            this._Text = text;
        }
		#endregion

		#region Text 设计时报表元素文本值

		/// <summary>
		/// 设计时报表元素文本值
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Text"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Text"),
        ]
        public virtual string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                // Raises propChanged on every assignment, even when the text is unchanged.
                _Text = value;
                OnPropChanged();
            }
        }
		#endregion

		#region Type 报表元素类型

		/// <summary>
		/// 报表元素类型
		/// </summary>
		[Browsable(false)]
        public virtual string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }
		#endregion

		#region Location 坐标

		/// <summary>
		/// 报表元素位置
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.LAYOUT"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Location"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Location"),
        ]
        public virtual Point Location
        {
            get
            {
                return new Point(this.x, this.y);
            }
            set
            {
                // Both coordinates are written before the single saveAsRect and propChanged, so
                // listeners see the complete new position.
                this.x = value.X;
                this.y = value.Y;
                saveAsRect();
                OnPropChanged();

            }
        }
		#endregion

		#region Size 大小

		[
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.LAYOUT"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Size"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Size"),
        ]
        public virtual Size Size
        {
            get
            {
                return new Size(this.w, this.h);
            }

            set
            {
                // Negative sizes are stored as given; adjustRect normalises them at the next draw.
                this.w = value.Width;
                this.h = value.Height;
                saveAsRect();
                OnPropChanged();
            }
        }
		#endregion

		#region Z_Order

		/// <summary>
		/// 报表元素层顺序
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Z_Order")
        ]
        [Browsable(false)]
        public virtual int Z_Order
        {
            get
            {
                return _zOrder;
            }
            set
            {
                // Stores the layer number (default 10000) and raises propChanged. Nothing in this
                // class sorts by it.
                _zOrder = value;
                OnPropChanged();
            }
        }
		#endregion

		#region LineBeginner 换行标识

		/// <summary>
		/// 是否换行标识
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.LineBeginner"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.LineBeginner"),
        ]
        public virtual bool LineBeginner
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
		#endregion

		#region BackColor 背景色

		/// <summary>
		/// 报表元素背景色
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.BackColor"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.BackColor"),
        ]
        public virtual Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
                OnPropChanged();
            }
        }
		#endregion

		#region ForeColor 文本色

		/// <summary>
		/// 报表元素前景色
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ForeColor"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ForeColor"),
        ]
        public virtual Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
                OnPropChanged();
            }
        }
		#endregion

		#region Font 字体

		/// <summary>
		/// 报表元素字体
		/// </summary>
		[
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Font"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Font"),
        ]
		public virtual Font Font
        {
            get
            {
                return _Font;
            }
            set
            {
                _Font = value;
                OnPropChanged();
            }
        }
		#endregion

		#region AutoHeight 动态高度标识

		/// <summary>
		/// 自动高度Flag
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AutoHeight"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AutoHeight"),
        RefreshProperties(RefreshProperties.All)
        ]
        public virtual bool AutoHeight
        {
            get
            {
                return _AutoHeight;
            }
            set
            {
                // Affects draw(g) only while state is "Runtime", but affects getRuntimeHeight at
                // any time.
                _AutoHeight = value;
                OnPropChanged();
            }
        }
		#endregion

		#region AddHeight 增加高度标识

		/// <summary>
		/// 增加高度
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.AddHeight"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.AddHeight"),
        ]
        public virtual bool AddHeight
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
		#endregion

		#region Visible 显示标识

		/// <summary>
		/// 是否显示
		/// </summary>
		[Browsable(false)]
        public virtual bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
                OnPropChanged();
            }
        }
		#endregion

		#region Tag

		/// <summary>
		/// 用户维护标签
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Tag"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Tag"),
        ]
        public virtual string Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                _Tag = value;
            }
        }
		#endregion

		#region TextAlign 文本对齐方式

		/// <summary>
		/// 文本对齐方式
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.TextAlign"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.TextAlign"),
        ]
        public virtual ContentAlignment TextAlign
        {
            get
            {
                return _TextAlign;
            }
            set
            {
                _TextAlign = value;
                OnPropChanged();
            }
        }
		#endregion

		#region FormatString 格式化字符串

		/// <summary>
		/// 报表元素数据显示格式
		/// </summary>
        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.FormatString"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.FormatString"),
        Editor("System.ComponentModel.Design.CollectionEditor", typeof(UITypeEditor))
        ]
        public virtual string FormatString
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
		#endregion

		#region BorderSide 边界线方位

		/// <summary>
		/// 报表元素边缘处理
		/// </summary>
		[
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.BorderSide"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.BorderSide"),
        ]
        public virtual BorderSide BorderSide
        {
            get
            {
                return _BorderSide;
            }
            set
            {
                // Stores the instance as given and raises no event itself.
                _BorderSide = value;
            }
        }
		#endregion

        #region BorderColor 边界线颜色

        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.BorderColor"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.BorderColor"),
        ]
        public virtual Color BorderColor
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

        #endregion

        #region BorderWidth 边界线宽度

        [
        LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
        LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.BorderWidth"),
        LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.BorderWidth"),
        ]
        public virtual int BorderWidth
        {
            get
            {
                return _BorderWidth ;
            }
            set
            {
                _BorderWidth = value;
                OnPropChanged();
            }
        }
        #endregion

		#endregion
    }
}
