/*
 * Draws a report cell whose content is an image bound to a database field, with the picture held
 * in Text as a Base64 string. getRuntimeHeight and draw both decode that string into an Image and
 * apply the same size-mode rules: one to report the row height the cell needs, the other to place
 * and paint it. When decoding fails, the height stays at h and draw prints the raw text instead of
 * an image. The attached DataSource is checked on every change, and any non-"Image" field is
 * rejected with a warning. Colour, font, alignment and format setters are blank, so those values
 * only come from the base fields.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using SelsaRo.U8.Ex.CustomControls;
using MessageBox = SelsaRo.U8.Ex.CustomControls.UFMessageBox;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// DBImageRect，关联数据库“图象”类型的字段。
	/// </summary>
	public class DBImageRect : Rect, Drawing, IGeneral, IDataSource, IPicture, IEvent
	{
		/// <summary>
		/// 在输出前引发的事件
		/// </summary>		
		public event EventHandler BeforeShowDataSource;

		/// <summary>
		/// The handler is attached in both constructors and moved by the DataSource setter, so
		/// whichever DataSource is current is the one checked.
		/// </summary>
		protected DataSource _DataSource = new DataSource();
		protected PictureBoxSizeMode _SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public DBImageRect()
		{
			_DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
		}

		/// <summary>
		/// 带参数的构造函数。
		/// </summary>
		/// <param name="px">控件位置X坐标</param>
		/// <param name="py">控件位置Y坐标</param>
		/// <param name="width">控件宽度</param>
		/// <param name="height">控件高度</param>
		/// <param name="name">对象名称，作为唯一标识</param>
		/// <param name="text">对象的显示内容</param>
		/// <param name="type">对象的类型名，用于区分对象类型</param>
		public DBImageRect(int px, int py, int width, int height, string name, string text, string type)
			: base(px, py, width, height, name, text, type)
		{
			_DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
		}

		/// <summary>
		/// The copy gets a new empty DataSource instead of a clone of this one, so the field
		/// binding is not carried over; Text, which holds the image data, is copied.
		/// </summary>
		public Drawing Clone()
		{
			DBImageRect o = new DBImageRect();
			o.AddHeight = this.AddHeight;
			o.AutoHeight = this.AutoHeight;
			o.BackColor = this.BackColor;
			o.BorderColor = this.BorderColor;
			o.BorderSide = (BorderSide)this.BorderSide.Clone();
			o.BorderWidth = this.BorderWidth;
			o.DataSource = new DataSource();
			o.Font = this.Font;
			o.ForeColor = this.ForeColor;
			o.FormatString = this.FormatString;
			o.Height = this.Height;
			o.Name = this.Name;
			o.SizeMode = this.SizeMode;
			o.Tag = this.Tag;
			o.Text = this.Text;
			o.TextAlign = this.TextAlign;
			o.Type = this.Type;
			o.Value = this.Value;
			o.Visible = this.Visible;
			o.Width = this.Width;
			o.X = this.X;
			o.Y = this.Y;
			o.Z_Order = this.Z_Order;
			o.LineBeginner = this.LineBeginner;
			o.PreOutEvent = this.PreOutEvent;
			return o;
		}



		/// <summary>
		/// Returns the height the cell needs for its current image. Empty or undecodable Text keeps
		/// the designed height h. AutoSize uses the image height plus one pixel for the border, so
		/// a 150-pixel image gives 151 whatever h is. CenterImage and Normal cap that at h, so with
		/// h = 100 a 60-pixel image gives 61. StretchImage, and any mode not listed (which leaves
		/// retValue at h), keep h.
		/// </summary>
		public override int getRuntimeHeight(Graphics g)
		{
			int retValue = h;
			if (_Text.Length == 0)
			{
				return h;
			}
			try
			{
				byte[] bmpBytes = Convert.FromBase64String(_Text);
				using (MemoryStream mStream = new MemoryStream(bmpBytes))
				using (System.Drawing.Image image = System.Drawing.Image.FromStream(mStream))
				{
				switch (_SizeMode)
				{
					case System.Windows.Forms.PictureBoxSizeMode.AutoSize:
						retValue = image.Height + 1;
						break;
					case System.Windows.Forms.PictureBoxSizeMode.CenterImage:
						retValue = Math.Min(h, image.Height + 1);
						break;
					case System.Windows.Forms.PictureBoxSizeMode.Normal:
						retValue = Math.Min(h, image.Height + 1);
						break;
					case System.Windows.Forms.PictureBoxSizeMode.StretchImage:
						retValue = h;
						break;
				}
				return retValue;
				}
			}
			catch (Exception)
			{
				// 图象信息格式错误
				return h;
			}
		}

		/// <summary>
		/// 绘图方法。
		/// </summary>
		/// <param name="g">Graphics</param>
		public override void draw(Graphics g)
		{
			// Raised before anything is painted, on every path through this method.
			OnPrePaint();
			SolidBrush brBk = new SolidBrush(_BackColor);
			SolidBrush brFont = new SolidBrush(this._ForeColor);
			Pen pen = new Pen(this._BorderColor, this._BorderWidth);

			// The alignment is only used in the fallback path, where the raw text is drawn because
			// the image could not be decoded.
			StringFormat strFmt = new StringFormat();
			strFmt.Alignment = StringAlignment.Near;

			switch (_TextAlign)
			{
				// 文字靠左显示
				case ContentAlignment.MiddleLeft:
					strFmt.Alignment = StringAlignment.Near;
					break;

				// 文字靠右显示
				case ContentAlignment.MiddleRight:
					strFmt.Alignment = StringAlignment.Far;
					break;

				// 文字居中显示
				case ContentAlignment.MiddleCenter:
					strFmt.Alignment = StringAlignment.Center;
					break;
			}
			// With no image data, only the background and the chosen border sides are painted, and
			// the method returns early.
			if (_Text.Length == 0)
			{
				// 画背景
				g.FillRectangle(brBk, base.x, base.y, base.w, base.h);

				// 画边框
				if (_BorderSide.Left)
				{
					g.DrawLine(pen, base.x, base.y, base.x, base.y + base.h);
				}

				if (_BorderSide.Top)
				{
					g.DrawLine(pen, base.x, base.y, base.x + base.w, base.y);
				}

				if (_BorderSide.Right)
				{
					g.DrawLine(pen, base.x + base.w, base.y, base.x + base.w, base.y + base.h);
				}

				if (_BorderSide.Bottom)
				{
					g.DrawLine(pen, base.x, base.y + base.h, base.x + base.w, base.y + base.h);
				}

				return;
			}
			try
			{
				// Stays Empty for any size mode not listed below, such as Zoom, so nothing visible
				// is drawn for those modes.
				Rectangle vRect = Rectangle.Empty;
				byte[] bmpBytes = Convert.FromBase64String(_Text);
				using (MemoryStream mStream = new MemoryStream(bmpBytes))
				using (System.Drawing.Image img = System.Drawing.Image.FromStream(mStream))
				{
				switch (_SizeMode)
				{
					case System.Windows.Forms.PictureBoxSizeMode.AutoSize:
						// AutoSize resizes the element itself to the image plus one pixel, so the
						// change to w and h lasts after this call.
						w = img.Width + 1;
						h = img.Height + 1;
						// The one-pixel inset keeps the image off the left and top border lines,
						// which are drawn at x and y.
						vRect = new Rectangle(x + 1, y + 1, w - 1, h - 1);
						break;
					case System.Windows.Forms.PictureBoxSizeMode.CenterImage:
						// Centres the image, clamping negative slack to 0, and clips it to the
						// cell. For example, with w = 100 and an image 60 wide, the left offset is
						// 40 / 2 + 1 = 21 and the drawn width is min(99, 60) = 60.
						vRect = new Rectangle(x + (((w - img.Width) < 0 ? 0 : (w - img.Width)) / 2) + 1, y + (((h - img.Height) < 0 ? 0 : (h - img.Height)) / 2) + 1, Math.Min(w - 1, img.Width), Math.Min(h - 1, img.Height));
						break;
					case System.Windows.Forms.PictureBoxSizeMode.Normal:
						// Draws the image at the top-left corner at its natural size, cut to the
						// area inside the border.
						vRect = new Rectangle(x + 1, y + 1, Math.Min(w - 1, img.Width), Math.Min(h - 1, img.Height));
						break;
					case System.Windows.Forms.PictureBoxSizeMode.StretchImage:
						vRect = new Rectangle(x + 1, y + 1, w - 1, h - 1);
						break;
				}
				// The source rectangle is worked out from the mode, the image and the target, so
				// the part of the image taken matches vRect.
				Rectangle src = ImageSourceRect(_SizeMode, img, vRect);

				// 画背景
				g.FillRectangle(brBk, base.x, base.y, base.w, base.h);

				// 画边框
				if (_BorderSide.Left)
				{
					g.DrawLine(pen, base.x, base.y, base.x, base.y + base.h);
				}

				if (_BorderSide.Top)
				{
					g.DrawLine(pen, base.x, base.y, base.x + base.w, base.y);
				}

				if (_BorderSide.Right)
				{
					g.DrawLine(pen, base.x + base.w, base.y, base.x + base.w, base.y + base.h);
				}

				if (_BorderSide.Bottom)
				{
					g.DrawLine(pen, base.x, base.y + base.h, base.x + base.w, base.y + base.h);
				}
				// Drawn after the background and borders so the picture sits on top of them.
				g.DrawImage(img, vRect, src, GraphicsUnit.Pixel);
				}
			}
			catch
			{
				// 画背景
				g.FillRectangle(brBk, base.x, base.y, base.w, base.h);

				// 画边框
				if (_BorderSide.Left)
				{
					g.DrawLine(pen, base.x, base.y, base.x, base.y + base.h);
				}

				if (_BorderSide.Top)
				{
					g.DrawLine(pen, base.x, base.y, base.x + base.w, base.y);
				}

				if (_BorderSide.Right)
				{
					g.DrawLine(pen, base.x + base.w, base.y, base.x + base.w, base.y + base.h);
				}

				if (_BorderSide.Bottom)
				{
					g.DrawLine(pen, base.x, base.y + base.h, base.x + base.w, base.y + base.h);
				}

				// Fallback when the Base64 decode or image load fails: the undecoded Text string
				// is written inside a one-pixel inset.
				g.DrawString(_Text, _Font, brFont, new Rectangle(x + 1, y + 1, w - 2, h - 2), strFmt);
			}

			// 释放资源
			pen.Dispose();
			// These disposals run only after the try/catch completes.
			brFont.Dispose();
			brBk.Dispose();
		}

		/// <summary>
		/// 不可显示
		/// </summary>		
		[Browsable(false)]
		public override string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				// Holds the Base64 image data, and changing it raises OnPropChanged.
				_Text = value;
				OnPropChanged();
			}
		}

		/// <summary>
		/// 从数据库中，获取图象值。
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource")]
		[Editor(typeof(DataSourceEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(DataSourceTypeConverter))]
		public DataSource DataSource
		{
			get
			{
				// Each read of this property raises BeforeShowDataSource first, with null event
				// arguments, so listeners can prepare the value before it is shown.
				if (BeforeShowDataSource != null)
				{
					BeforeShowDataSource(this, null);
				}
				return _DataSource;
			}
			set
			{
				// The validation handler is moved from the old instance to the new one so only the
				// current DataSource can trigger it. Null is accepted and leaves no subscription.
				if (_DataSource != null)
				{
					_DataSource.DataSourceChanged -= new EventHandler(_DataSource_DataSourceChanged);
				}
				_DataSource = value;
				if (_DataSource != null)
				{
					_DataSource.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
				}
			}
		}

		/// <summary>
		/// 不可用
		/// </summary>		
		[Browsable(false)]
		public override Color BackColor
		{
			get { return _BackColor; }
			set { }
		}

		/// <summary>
		/// 不可用
		/// </summary>		
		[Browsable(false)]
		public override Color ForeColor
		{
			get { return _ForeColor; }
			set { }
		}

		/// <summary>
		/// 不可用
		/// </summary>		
		[Browsable(false)]
		public override Font Font
		{
			get { return _Font; }
			set { }
		}

		/// <summary>
		/// 不可用
		/// </summary>		
		[Browsable(false)]
		public override ContentAlignment TextAlign
		{
			get { return _TextAlign; }
			set { }
		}

		/// <summary>
		/// 不可用
		/// </summary>		
		[Browsable(false)]
		public override string FormatString
		{
			get { return _FormatString; }
			set { }
		}

		/// <summary>
		/// 图象的 System.Windows.Forms.PictureBoxSizeMode。
		/// </summary>
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SizeMode")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SizeMode")]
		public PictureBoxSizeMode SizeMode
		{
			get
			{
				return _SizeMode;
			}
			set
			{
				// Changing the mode raises OnPropChanged, since both the drawn area and
				// getRuntimeHeight depend on it.
				_SizeMode = value;
				OnPropChanged();
			}
		}

		/// <summary>
		/// Returns the field directly without raising BeforeShowDataSource, unlike the property
		/// getter.
		/// </summary>
		public DataSource getDataSource()
		{
			return _DataSource;
		}

		/// <summary>
		/// 数据项的选择改变事件。
		/// </summary>
		private void _DataSource_DataSourceChanged(object sender, EventArgs e)
		{
			// The handler is detached while it runs, so clearing the fields below cannot re-enter
			// it if those setters raise DataSourceChanged. The finally block re-attaches it even
			// if the warning throws.
			DataSource src = sender as DataSource;
			src.DataSourceChanged -= new EventHandler(_DataSource_DataSourceChanged);
			try
			{
				// Only a field of type "Image" is accepted. Any other type clears the binding and
				// shows the warning.
				if (src.Type != "Image")
				{
					_DataSource.Name = "";
					_DataSource.Type = "";
					_DataSource.Caption = "";

					// Image类型的字段是必要的！
					MessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ImageTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			finally
			{
				src.DataSourceChanged += new EventHandler(_DataSource_DataSourceChanged);
			}

		}

		/// <summary>
		/// Script text held for the pre-output event. It is stored and copied by Clone but not run
		/// here.
		/// </summary>
		public string _preout = "";
		/// <summary>
		/// 绘制前触发事件。
		/// </summary>
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent")]
		[Editor(typeof(StringEditor), typeof(UITypeEditor))]
		public string PreOutEvent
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


	}
}
