/*
 * Draws a child window that can be moved, resized and collapsed inside its parent control. It has
 * a coloured title bar with an icon, text and a minimize/restore caption button, framed by a 3D
 * border. Mouse handling is a small state machine: OnMouseDown picks Moving or Resize from hit
 * tests on the title bar and border zones, OnMouseMove feeds each drag step to ProcessMove or
 * ProcessResize using _startPoint and _prePoint, and OnMouseUp returns to Normal. Focus changes on
 * the frame or any child control flip IsSelected, which repaints the title bar in active or
 * inactive colours. Drawing and hit testing share the geometry from TitleBarRectangle, BorderWidth
 * and the caption button size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 内部窗体，支持滚动
	/// </summary>
	public class InternalFrame:System.Windows.Forms.UserControl
	{
#region 属性  
		// 状态枚举
		public enum FrameStateEnum
		{
			/// <summary>
			/// Drag state: set by OnMouseDown, read by OnMouseMove to route each step, and reset to
			/// Normal by OnMouseUp.
			/// </summary>
			Resize,
			Moving,
			Normal
		}

		/// <summary>
		/// Which edge or corner is being dragged; HitBorder returns EN for the top-right zone, ES
		/// for bottom-right, WS for bottom-left, WN for top-left, and None when no border zone is
		/// hit.
		/// </summary>
		public enum ResizePoseEnum
		{
			East,
			South,
			West,
			North,
			EN,
			ES,
			WS,
			WN,
			None
		}

		// 标题栏最小化按钮大小
		private int _catpionButtonWidth = 15;
		/// <summary>
		/// The caption button is drawn and hit-tested at the same spot, from
		/// TitleBarRectangle.Right - 3 - 15 across and Top + 3 down, so for a 200-wide frame it
		/// spans x 179 to 194 and y 6 to 21.
		/// </summary>
		private int _captionButtonHeight = 15;

		// 状态
		private FrameStateEnum _state = FrameStateEnum.Normal;
		// 缩放方式
		private ResizePoseEnum _resizePose = ResizePoseEnum.None;

		// 窗体宽度和高度最小值
		private int _minWidth = 100;
		/// <summary>
		/// 26 is the 20-pixel title bar plus a 3-pixel border above and below, so the collapsed
		/// height shows just the title bar and frame; OnSizeChanged and ProcessResize both clamp to
		/// these minimums.
		/// </summary>
		private int _minHeight = 26;

		#endregion 
#region 属性

		private System.ComponentModel.IContainer components;

		// 最小化最大化按钮
		private bool _minimizeAble;
		// 是否被最小化
		private bool _beMinilized;

		// 非最小化时候的高度
		private int _height;

		// 改变大小
		private bool _resizeAble;

		// Icon
		private bool _iconAble;
		private string _title;
		private Icon _frameIcon;

		// 是否得到焦点
		private bool _isSelected;

		private int _iconWidth;
		private int _iconHeight;

		/// <summary>
		/// _startPoint is the client-space position of the last mouse press; _prePoint is the last
		/// position seen while the left button is held, and OnClick reuses it to test the caption
		/// button.
		/// </summary>
		private Point _prePoint;
		private Point _startPoint;

		#endregion 
#region SetGet

		public bool MinimizeAble
		{
			get
			{
				return _minimizeAble;
			}
			set
			{
				_minimizeAble = value;
			}
		}

		public bool BeMinilized
		{
			get
			{
				return _beMinilized;
			}
			set
			{
				// The flag changes even when MinimizeAble is false, but the height is then left as
				// it is. Collapsing saves the current height in _height and shrinks to _minHeight;
				// expanding restores the saved height.
				if (_beMinilized!=value)
				{
					_beMinilized = value;
					// 不支持最小化
					if (!MinimizeAble)
					{
						return;
					}

					// 重新计算大小
					if (value)
					{
						_height = this.Height;
						this.Height = _minHeight;
					}
					else
					{
						this.Height = _height;
					}
				}
			}
		}

		public bool ResizeAble
		{
			get
			{
				return _resizeAble;
			}
			set
			{
				_resizeAble = value;
			}
		}

		public bool IconAble
		{
			get
			{
				return _iconAble;
			}
			set
			{
				_iconAble = value;
			}
		}

		public Icon FrameIcon
		{
			get
			{
				// 使用默认图标
				if (_frameIcon==null)
				{
					// The default icon is loaded on first read and cached in _frameIcon, so
					// assigning null brings the default back on the next read.
					_frameIcon = GetDefaultIcon();
				}
				return _frameIcon;
			}
			set
			{
				_frameIcon = value;
			}
		}

		public string Title
		{
			get
			{
				// An empty or whitespace-only title falls back to the control's Name.
				if (_title == null || _title.Trim()=="")
				{
					return this.Name;
				}
				else
				{
					return _title;
				}
			}
			set
			{
				_title = value;
			}
		}

		[Browsable(false)]
		public bool IsSelected
		{
			get
			{
				return _isSelected;
			}
			set
			{
				// 刷新用
				bool oldvalue = _isSelected;
				_isSelected = value;
				// Only a real change repaints, and DrawTitleBar(null) draws at once through a
				// Graphics made from the handle, without the clipping that DrawFrame applies.
				if (oldvalue!=value)
				{
					DrawTitleBar(null);
				}
			}
		}

		[Browsable(false)]
		public Rectangle ClientRectangle
		{
			get
			{
				// Area below the title bar, starting at y = 3 + 20 = 23 and inset by the border on
				// the left and right.
				return new Rectangle(BorderWidth,BorderWidth+TitleBarRectangle.Height,this.Width - 2 * BorderWidth,this.Height- BorderWidth - TitleBarRectangle.Height);
			}
		}

		[Browsable(false)]
		public Rectangle TitleBarRectangle
		{
			get
			{
				// Fixed 20-pixel band inside the border; its Right is Width - 3, which is where
				// the caption button is placed.
				return new Rectangle(BorderWidth,BorderWidth,this.Width - 2 * BorderWidth,20);
			}
		}

		[Browsable(false)]
		public int BorderWidth
		{
			get
			{
				return 3;
			}
		}

		#endregion

		#region WinForm 设计

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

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

		#endregion 
#region Overrides

		// 构造函数
		public InternalFrame()
		{
			// 初始化内部
			InnerInit();
		}

		#region   InnerInit   初始化内部常量
		/// <summary>
		/// 初始化内部常量.
		/// </summary>
		private void InnerInit()
		{
			// Minimizing, resizing and the icon start enabled, the title starts empty so Title
			// shows Name, and the icon is drawn at 18 by 18.
			_minimizeAble = true;
			_beMinilized = false;

			_state = FrameStateEnum.Normal;

			_resizeAble = true;
			_iconAble = true;
			_frameIcon = null;
			_title = "";
			_isSelected = false;
			
			_iconWidth = 18;
			_iconHeight = 18;


			this.BackColor = Color.FromKnownColor(KnownColor.Control);
		}
		#endregion

		protected override void OnControlAdded(ControlEventArgs e)
		{
			// Hooks each added child's focus events so that focus moving into or out of a child
			// also changes IsSelected and the title bar colour.
			Control control = e.Control;

			// 控制焦点改变
			control.GotFocus+=new EventHandler(this.ChildControl_GotFocus);
			control.LostFocus+=new EventHandler(this.ChildControl_LostFocus);

			base.OnControlAdded (e);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			Control control = e.Control;

			// Unsubscribing with a new delegate works because delegates for the same method and
			// target compare equal.
			control.GotFocus-=new EventHandler(this.ChildControl_GotFocus);
			control.LostFocus-=new EventHandler(this.ChildControl_LostFocus);

			base.OnControlRemoved (e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			IsSelected = true;

			base.OnGotFocus (e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			IsSelected = false;

			base.OnLostFocus (e);
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			//得到图形对象
			DrawFrame(e.Graphics);
			base.OnPaint(e);
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			// Setting Width or Height here raises OnSizeChanged again, which then finds the size
			// in range; Refresh repaints the whole frame.
			if (this.Width<_minWidth)
				this.Width = _minWidth;
			if (this.Height<_minHeight)
				this.Height = _minHeight;
			this.Refresh();
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);
			// _prePoint holds the last left-button position, so a click on the caption button
			// toggles between collapsed and restored.
			if (HitCaptionButtons(_prePoint))
			{
				BeMinilized = !BeMinilized;
			}
			
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			Point pos = new Point(e.X,e.Y);
			if (e.Button==MouseButtons.Left)
			{
				// The title bar is tested first and excludes the caption button; border zones are
				// only tried when the frame is not collapsed, so a collapsed frame can be moved
				// but not resized.
				if (HitTitleBar(pos))
				{
					_state = FrameStateEnum.Moving;
				}
				else if (!BeMinilized)
				{
					// 包括了resize时候判断的宏定义大小可能和moving相冲突的情况
					ResizePoseEnum hitPose = HitBorder(pos);
					if (hitPose!=ResizePoseEnum.None)
					{
						// 好几个状态都只能改变大小
						_state = FrameStateEnum.Resize;
						_resizePose = hitPose;
						
						Cursor c = GetResizeCursor(_resizePose);
						if (Cursor.Current!=c)
						{
							Cursor.Current = c;
						}					
					}
				}
			}
			else
			{
				// Any other button cancels dragging, but both reference points below are still
				// recorded.
				_state = FrameStateEnum.Normal;
			}

			_startPoint = new Point(e.X,e.Y );

			_prePoint = new Point(e.X,e.Y);

		}



		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			Point current = new Point(e.X,e.Y);

			// Without the left button nothing changes, not even _prePoint.
			if (e.Button!=MouseButtons.Left)
			{
				// 如果没有按住左键就不处理了
				return;
			}
			else
			{
				switch (_state)
				{		
					case FrameStateEnum.Moving :
					{
						ProcessMove(current);
						break;
					}
					case FrameStateEnum.Resize :
					{
						ProcessResize(current);
						break;
					}
					case FrameStateEnum.Normal :
					{

						// The left button is held but no drag has started, so only the cursor
						// follows the border zone under the pointer.
						ResizePoseEnum pose = HitBorder(current);
						Cursor c = GetResizeCursor(pose);
						if (Cursor.Current!=c)
						{
							Cursor.Current = c;
						}
						break;
					}
					default :
					{
						break;
					}
				}
			}

			// Updated after the handler so that ProcessResize measured this step from the previous
			// position.
			_prePoint = current;
		}


		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Repaints the parent's invalidated areas left behind by the move or resize before
			// leaving the drag state.
			this.Parent.Update();

			_state = FrameStateEnum.Normal;

			base.OnMouseUp (e);
		}

		protected override void OnContextMenuChanged(EventArgs e)
		{
			base.OnContextMenuChanged (e);

			// Subscribes to Popup each time a menu is assigned, so SetContextMenu can adjust the
			// items from where the menu opened.
			if (this.ContextMenu!=null)
			{
				this.ContextMenu.Popup+=new EventHandler(this.ContextMenu_Popup);
			}
		}
		#endregion
#region 内部操作 

		#region 绘图操作
		/// <summary>
		/// 绘制形窗体
		/// </summary>
		/// <param name="g"></param>
		public void DrawFrame(Graphics g)
		{
			// When no Graphics is passed, one is created from the window handle and disposed in
			// finally; a caller-supplied one, such as OnPaint's, is left to its owner.
			bool flag = false;
			if (g==null)
			{
				g = Graphics.FromHwnd(this.Handle);
				flag = true;
			}

			try
			{
				// 设置有效的绘图区域，不绘制Clip之外的图画
				SetValidRect(g);

				// 绘制标题栏
				DrawTitleBar(g);
				// 绘制边界线
				DrawBorder(g);
			}
			finally
			{
				if (flag)
				{
					g.Dispose();
					g=null;
				}
			}
		}

		/// <summary>
		/// 绘制标题栏
		/// </summary>
		/// <param name="g"></param>
		private void DrawTitleBar(Graphics g)
		{
			bool flag = false;
			if (g==null)
			{
				g = Graphics.FromHwnd(this.Handle);
				flag = true;
			}

			try
			{
				// 实际左边界
				Rectangle titleBarRect = TitleBarRectangle;
				// Content starts 3 pixels inside the title bar; when the icon is drawn, the text
				// moves right by 18 + 2, for example from x 6 to x 26.
				int left = titleBarRect.X + 3;

				//      绘制标题栏背景
				Color color = Color.FromKnownColor(KnownColor.InactiveCaption);
				if (IsSelected)
				{
					color = Color.FromKnownColor(KnownColor.ActiveCaption);
				}

				Brush brush = new SolidBrush(color);
				g.FillRectangle(brush,titleBarRect);
				brush.Dispose();
				// 底下绘制一根黑色直线分割
				Pen pen = new Pen(Color.Black);
				g.DrawLine(pen,titleBarRect.X,titleBarRect.Bottom,titleBarRect.Right,titleBarRect.Bottom);
				pen.Dispose();


				//      绘制图标
				if ( IconAble && FrameIcon!=null)
				{	
					g.DrawIcon(FrameIcon,new Rectangle(left,titleBarRect.Y + 1,_iconWidth,_iconHeight) );

					// 改变标题文字绘制的起始位置
					left = left + _iconWidth + 2;
				}


				//      绘制文字
				color = Color.FromKnownColor(KnownColor.InactiveCaptionText);
				if (IsSelected)
				{
					color = Color.FromKnownColor(KnownColor.ActiveCaptionText);
				}
				brush = new SolidBrush(color);
				g.DrawString(Title,Font,brush,left,titleBarRect.Y + 3);
				brush.Dispose();
	
			
				//      绘制修改图标(最大化/最小化和恢复)
				CaptionButton buttonStyle = CaptionButton.Minimize;
				// The button is drawn inactive when minimizing is off, and shows the restore glyph
				// while collapsed.
				ButtonState buttonState = ButtonState.Normal;
				if (!MinimizeAble)
				{
					buttonState = ButtonState.Inactive;
				}
				if (BeMinilized)
				{
					buttonStyle = CaptionButton.Restore;
				}
				// 绘画最小化按钮
				ControlPaint.DrawCaptionButton(g,titleBarRect.Right - 3 - _catpionButtonWidth,titleBarRect.Top + 3,
					_catpionButtonWidth,_captionButtonHeight,buttonStyle,buttonState);

			}
			finally
			{
				if (flag)
				{
					g.Dispose();
					g=null;
				}
			}
		}

		// 绘制3D形边框
		private void DrawBorder(Graphics g)
		{
			bool flag = false;
			if (g==null)
			{
				g = Graphics.FromHwnd(this.Handle);
				flag = true;
			}

			try
			{
				// Four raised strips of BorderWidth along the top, bottom, left and right edges,
				// covering the control's full width and height.
				ControlPaint.DrawBorder3D(g,0,0,this.Width,BorderWidth,Border3DStyle.RaisedInner,Border3DSide.Top);
				ControlPaint.DrawBorder3D(g,0,this.Height - BorderWidth,this.Width,BorderWidth,Border3DStyle.RaisedInner,Border3DSide.Bottom);
				ControlPaint.DrawBorder3D(g,0,0,BorderWidth,this.Height,Border3DStyle.RaisedInner,Border3DSide.Left);
				ControlPaint.DrawBorder3D(g,this.Width - BorderWidth,0,BorderWidth,this.Height,Border3DStyle.RaisedInner,Border3DSide.Right);
			}
			finally
			{
				if (flag)
				{
					g.Dispose();
					g=null;
				}
			}
		}
		#endregion
		#region 上下文菜单处理

		/// <summary>
		/// 设置上下文菜单，根据当前鼠标响应并所在位置控制菜单
		/// </summary>
		/// <param name="pos"></param>
		protected internal virtual void SetContextMenu(System.Drawing.Point pos)
		{
			// Acts only when this frame opened the menu: items are shown when the pointer is on
			// the title bar outside the caption button, and hidden elsewhere.
			if (this.ContextMenu == null || this.ContextMenu.SourceControl != this)
				return;

			if (!HitTitleBar(pos))
			{
				foreach(MenuItem item in this.ContextMenu.MenuItems)
				{
					item.Visible = false;
				}
			}
			else
			{
				foreach(MenuItem item in this.ContextMenu.MenuItems)
				{
					item.Visible = true;
				}
			}
		}
		#endregion 
		#region 内部操作

		// 当点击标题栏的时候
		private void ProcessMove(Point currentPoint)
		{
			// 切换箭头
			if (Cursor.Current!=Cursors.Default)
			{
				Cursor.Current = Cursors.Default;
			}
			#region 权宜之计
			// 坐标限制，如果超过DisplayRect过多则拉回来
			Point screenPoint; // 在屏幕中的坐标
			Point parentPoint; // 在父控件中的坐标

			Point currentLocation = this.Location;

			// The new location is the old one plus the drag offset from the press point; because
			// the frame moves with the pointer, the grab point stays at _startPoint in client
			// space. E.g. Location (100,100), _startPoint (50,10), pointer at (60,15) moves the
			// frame to (110,105). The value is in the parent's coordinates.
			screenPoint =  new Point(currentLocation.X + currentPoint.X - _startPoint.X,
				this.Location.Y + currentPoint.Y - _startPoint.Y);

			parentPoint = new Point(screenPoint.X - Parent.DisplayRectangle.Left,
				screenPoint.Y - Parent.DisplayRectangle.Top);
			
			// Only the left and top are held inside the parent's DisplayRectangle; the frame may
			// still pass the right and bottom.
			if (parentPoint.X < 0 )
			{
				Rectangle rect = this.Parent.DisplayRectangle;
				screenPoint.X = rect.Left;
			}
			if (parentPoint.Y < 0 )
			{
				screenPoint.Y = Parent.DisplayRectangle.Top;
			}
			
			this.Location = screenPoint;
			#endregion 
		}

		// 当点击边界的时候
		private void ProcessResize(Point currentPoint)
		{
			// 保证鼠标样式
			{
				Cursor c = GetResizeCursor(_resizePose);
				if (Cursor.Current!=c)
				{
					Cursor.Current = c;
				}
			}

			// 改变大小
			Rectangle newBounds = this.Bounds;
			// East, South and the ES corner grow by the step since _prePoint, because those edges
			// move away from the client origin together with the pointer. E.g. width 200,
			// _prePoint.X 198 and pointer at 203 give width 205.
			if (_resizePose==ResizePoseEnum.East)
			{
				newBounds = new Rectangle( this.Location,new Size(this.Width + currentPoint.X - _prePoint.X, this.Height));
			}
			else if (_resizePose==ResizePoseEnum.South)
			{
				newBounds = new Rectangle( this.Location,new Size(this.Width,this.Height + currentPoint.Y - _prePoint.Y));
			}
			else if (_resizePose==ResizePoseEnum.West)
			{
				// West and North move the origin with the pointer, so the offset from _startPoint
				// is both the shift of the edge and the size change: a pointer 4 left of
				// _startPoint moves Left by -4 and adds 4 to Width.
				Point currentLocation = this.Location;
				newBounds = new Rectangle(currentLocation.X + currentPoint.X - _startPoint.X,
					this.Location.Y ,
					this.Width + _startPoint.X - currentPoint.X,
					this.Height);
			}
			else if (_resizePose== ResizePoseEnum.North)
			{
				Point currentLocation = this.Location;
				newBounds = new Rectangle(currentLocation.X,
					this.Location.Y + currentPoint.Y - _startPoint.Y,
					this.Width,
					this.Height+_startPoint.Y - currentPoint.Y);
			}
			else if (_resizePose==ResizePoseEnum.ES)
			{
				newBounds = new Rectangle(this.Location, new Size(this.Width + currentPoint.X - _prePoint.X, this.Height + currentPoint.Y - _prePoint.Y));
			}
			else if (_resizePose==ResizePoseEnum.EN)
			{
				// EN mixes both rules: the top edge uses _startPoint and the right edge uses
				// _prePoint.
				newBounds = new Rectangle(this.Left,
					this.Top + currentPoint.Y - _startPoint.Y,
					this.Width + currentPoint.X - _prePoint.X,
					this.Height+_startPoint.Y - currentPoint.Y);
				// 修改形状后设置开始点为当前点
				_prePoint = new Point(currentPoint.X,currentPoint.Y);
			}
			else if (_resizePose==ResizePoseEnum.WS)
			{
				newBounds = new Rectangle(this.Left + currentPoint.X - _startPoint.X,
					this.Top,
					this.Width + _startPoint.X - currentPoint.X,
					this.Height+currentPoint.Y - _prePoint.Y);
			}
			else if (_resizePose==ResizePoseEnum.WN)
			{
				newBounds = new Rectangle(this.Left + currentPoint.X - _startPoint.X,
					this.Top + currentPoint.Y - _startPoint.Y,
					this.Width + _startPoint.X - currentPoint.X,
					this.Height+_startPoint.Y - currentPoint.Y);
			}

			//　调整大小为标准大小
			if (newBounds.Width<_minWidth)
			{
				// Only the size is clamped; the location already computed is kept.
				newBounds.Width = _minWidth;
			}
			if (newBounds.Height<_minHeight)
			{
				newBounds.Height = _minHeight;
			}

			//  修改大小
			this.Bounds = newBounds;
		}

		/// <summary>
		/// 测试对应点是否在标题栏内
		/// </summary>
		/// <param name="point"></param>
		/// <returns></returns>
		protected internal bool HitTitleBar(Point point)
		{
			// A point inside the title bar but on the caption button counts as a miss, so pressing
			// the button does not start a move.
			Rectangle titleBarRect = TitleBarRectangle;


			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(titleBarRect);

			bool result = path.IsVisible(point);
			path.Dispose();

			if (result)
			{
				// 去掉按钮消息
				return (!HitCaptionButtons(point));
			}
			return result;
		}

		// 根据缩放方式得到对应的缩放光标
		private Cursor GetResizeCursor(ResizePoseEnum pose)
		{
			switch (pose)
			{
				case ResizePoseEnum.East :
				case ResizePoseEnum.West :
				{
					return Cursors.SizeWE;
				}
				case ResizePoseEnum.South :
				case ResizePoseEnum.North :
				{
					return Cursors.SizeNS;
				}
				case ResizePoseEnum.EN :
				case ResizePoseEnum.WS :
				{
					return Cursors.SizeNESW;
				}
				case ResizePoseEnum.ES :
				case ResizePoseEnum.WN :
				{
					return Cursors.SizeNWSE;
				}
				default :
				{
					return Cursors.Default;
				}
			}
		}


		// 依据鼠标指针判断可以缩放的情况，并返回相应缩放鼠标
		protected internal ResizePoseEnum HitBorder(Point point)
		{
			ResizePoseEnum pose = ResizePoseEnum.None;

			// Zones are tried in the order north, south, west, east, then the four corners, and
			// the first match decides. Edge zones leave 10 pixels free at each end, while corner
			// zones are L-shaped, 10 pixels along each side and BorderWidth deep.
			GraphicsPath path = new GraphicsPath();

			// 判断上边界
			path.AddRectangle(new Rectangle(10 ,0,this.Width - 20,BorderWidth));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.North;
				path.Dispose();
				return pose;
			}

			// 判断下边界
			path.AddRectangle(new Rectangle(10,this.Height - BorderWidth,this.Width - 20,BorderWidth));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.South;
				path.Dispose();
				return pose;
			}
			// 判断左边界
			path.AddRectangle(new Rectangle(0,10,BorderWidth,this.Height - 20));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.West;
				path.Dispose();
				return pose;
			}
			// 判断右边界
			path.AddRectangle(new Rectangle(this.Width - BorderWidth,10,BorderWidth, this.Height - 20));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.East;
				path.Dispose();
				return pose;
			}

			// 判断EN边界
			path.AddRectangle(new Rectangle(this.Width - 10,0,10,BorderWidth));
			path.AddRectangle(new Rectangle(this.Width - BorderWidth,0,BorderWidth,10));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.EN;
				path.Dispose();
				return pose;
			}

			// 判断ES边界
			path.AddRectangle(new Rectangle(this.Width - BorderWidth,this.Height - 10,BorderWidth,10));
			path.AddRectangle(new Rectangle(this.Width - 10,this.Height - BorderWidth,10,BorderWidth));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.ES;
				path.Dispose();
				return pose;
			}

			// 判断WS边界
			path.AddRectangle(new Rectangle(0,this.Height - 10,BorderWidth,10));
			path.AddRectangle(new Rectangle(0, this.Height - BorderWidth,10,BorderWidth));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.WS;
				path.Dispose();
				return pose;
			}

			// 判断WN边界
			path.AddRectangle(new Rectangle(0,0,10,BorderWidth));
			path.AddRectangle(new Rectangle(0 ,0,BorderWidth,10));
			if (path.IsVisible(point))
			{
				pose = ResizePoseEnum.WN;
				path.Dispose();
				return pose;
			}

			// 以上皆非
			return pose;
		}

		// 判断那个按钮被点击了
		protected internal bool HitCaptionButtons(Point point)
		{
			// Same rectangle that DrawTitleBar uses for the button, so a change to one must be
			// made to the other.
			Rectangle titleRect = TitleBarRectangle;

			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(new Rectangle(titleRect.Right - 3 - _catpionButtonWidth,
				titleRect.Top + 3 ,_catpionButtonWidth,_captionButtonHeight));

			if (path.IsVisible(point))
			{
				path.Dispose();
				return true;
			}
			
			// 添加无其他按钮显示
			path.Dispose();
			return false;
		}

		#endregion

		// 获得默认的Icon图标
		private Icon GetDefaultIcon()
		{
			// Fetched through ResourceHelper by resource name and this type's assembly, then cast
			// to Icon.
			return (System.Drawing.Icon)ResourceHelper.GetObject("UFIDA.U8.UAP.IDE.BizDAE.Controls.Controls",GetType().Assembly, "TABLE.ICO");
		}

		// 转换点到父窗口坐标
		protected Point ToParentPoint(Point p)
		{
			// Offsets a client point by Left and Top to give the parent's coordinates.
			return new Point(Left+p.X,Top+p.Y);
		}

		// 设置有效的绘图区域，不绘制Clip之外的图画
		protected void SetValidRect(Graphics g)
		{
			// Bounds is in the parent's coordinates; after it is intersected with the parent's
			// client area, it is mapped through screen space into this control's coordinates. E.g.
			// a frame at x -20 with width 200 keeps parent x 0 to 180, which is client x 20 to
			// 200, so nothing is painted outside the visible part.
			Rectangle valueRect = this.Bounds;
			valueRect.Intersect(this.Parent.ClientRectangle);
			valueRect = this.RectangleToClient(this.Parent.RectangleToScreen(valueRect));
			
			g.SetClip(valueRect);
		}
		#endregion 
#region 事件处理

		private void ChildControl_GotFocus(object sender, EventArgs e)
		{
			IsSelected = true;
		}

		private void ChildControl_LostFocus(object sender, EventArgs e)
		{
			IsSelected = false;
		}

		private void ContextMenu_Popup(object sender, System.EventArgs e)
		{
			// 激活上下文菜单
			try
			{
				// The menu is opening now, so the current pointer position gives where it was
				// invoked; any error is shown in a message box instead of being thrown.
				System.Drawing.Point pos = this.PointToClient(Control.MousePosition);
				SetContextMenu(pos);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		#endregion 
	}
}
