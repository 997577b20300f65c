/*
 * Draws a picture element whose Text holds an image encoded as a Base64 string. Each draw and each
 * runtime height query decodes that string into an Image, sizes it according to SizeMode and
 * disposes it once used. Empty Text shows only the background and the chosen borders, and Text
 * that cannot be decoded is drawn as plain text instead. BackColor, ForeColor, Font, TextAlign and
 * FormatString are hidden from the property grid and their setters discard the value, so these
 * keep whatever the base class set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using System.Data.OleDb;

namespace SelsaRo.U8.Report.BaseDefinition
{
	public class ImageRect : Rect,
		SelsaRo.U8.Report.BaseDefinition.Drawing, IGeneral, IPicture,IEvent
	{
		protected PictureBoxSizeMode		_SizeMode=PictureBoxSizeMode.StretchImage;
		protected string					_preout	="";


		/// <summary>
		/// constuct function
		/// default values assigned member
		/// </summary>
		public ImageRect()
		{
		}
		public ImageRect
			(int px,int py
			,int width,int height
			,string name,string text,string type)
			:base(px,py,width,height,name,text,type)
		{
			
		}
		/// <summary>
		/// SizeMode and PreOutEvent are copied.
		/// </summary>
		public  SelsaRo.U8.Report.BaseDefinition.Drawing Clone()
		{
			// BackColor, ForeColor, Font, TextAlign and FormatString are assigned below, but their
			// setters here are empty, so the copy keeps the values of a new ImageRect for those
			// five.
			ImageRect	obj	=	new ImageRect();
			obj.AddHeight=this.AddHeight;
			obj.AutoHeight=this.AutoHeight;
			obj.BackColor=this.BackColor;
			obj.BorderColor=this.BorderColor;
			obj.BorderSide=(BorderSide)this.BorderSide.Clone();
			obj.BorderWidth=this.BorderWidth;
			obj.Font=this.Font;
			obj.ForeColor=this.ForeColor;
			obj.FormatString=this.FormatString;
			obj.Height=this.Height;
			obj.Name=this.Name;
			obj.SizeMode=this.SizeMode;
			obj.Tag=this.Tag;
			obj.Text=this.Text;
			obj.TextAlign=this.TextAlign;
			obj.Type=this.Type;
			obj.Value=this.Value;
			obj.Visible=this.Visible;
			obj.Width=this.Width;
			obj.X=this.X;
			obj.Y=this.Y;
			obj.Z_Order=this.Z_Order;
			obj.LineBeginner=this.LineBeginner;
			obj.PreOutEvent=this.PreOutEvent;
			return obj;
		}
		

		public override int getRuntimeHeight(Graphics g)
		{
			// This local starts as the box height and shadows the field; it is returned when
			// decoding fails and for any SizeMode without a case below.
			int	h=this.h;
			if(this._Text.Length==0)
			{
				return this.h;
			}
			try
			{
				byte[]	bs	=	Convert.FromBase64String(this._Text);
				System.Drawing.Image img	=	Image.FromStream(new MemoryStream(bs));
				switch (this._SizeMode)
				{
					// AutoSize follows the picture at one pixel taller than the image: a 120-pixel
					// image gives 121, whatever the box height.
					case PictureBoxSizeMode.AutoSize:
						h	=	img.Height+1;// 重构呢位置跳动
						break;
					// CenterImage and Normal never grow the box: with a box height of 100, a
					// 60-pixel image gives 61 and a 150-pixel image gives 100.
					case PictureBoxSizeMode.CenterImage:
						h	=	Math.Min(this.h,img.Height+1);
						break;
					case PictureBoxSizeMode.Normal:
						h	=	Math.Min(this.h,img.Height+1);
						break;
					case PictureBoxSizeMode.StretchImage:
						h	=	this.h;
						break;
				}
				img.Dispose();
				return h;
			}
			catch(Exception e1)
			{
				// Text that is not valid Base64 or image data keeps the box height, which matches
				// draw's fallback of printing the text inside the same box.
				return h;
			}
			
		}

		/// <summary>
		/// 绘图
		/// </summary>
		public override void draw(Graphics g)
		{
			OnPrePaint();
			SolidBrush					backBrush		=	new SolidBrush(this._BackColor);
			SolidBrush					foreBrush		=	new SolidBrush(this._ForeColor);
			Pen pen=new Pen(_BorderColor,_BorderWidth);
			StringFormat format				=	new StringFormat();
			format.Alignment				=	StringAlignment.Near;
			// The alignment only affects the fallback text drawn in the catch block; only the
			// three middle alignments are mapped, and any other TextAlign stays Near.
			switch (this._TextAlign)
			{
				case ContentAlignment.MiddleLeft:
					format.Alignment		=	StringAlignment.Near;
					break;
				case ContentAlignment.MiddleRight:
					format.Alignment		=	StringAlignment.Far;
					break;
				case ContentAlignment.MiddleCenter:
					format.Alignment		=	StringAlignment.Center;
					break;
			}
			// Empty Text draws the background and the chosen border sides, with no image and no
			// text.
			if(this._Text.Length==0)
			{
				g.FillRectangle(backBrush, this.x, this.y, this.w, this.h);
				if (this._BorderSide.Left)
				{
					g.DrawLine(pen, this.x, this.y, this.x,this.y+ this.h);
				}
				if (this._BorderSide.Top)
				{
					g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
				}
				if (this._BorderSide.Right)
				{
					g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y+this.h);
				}
				if (this._BorderSide.Bottom)
				{
					g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);
				}
				return;
			}
			try
			{
				Rectangle r=Rectangle.Empty;
				byte[]	bs	=	Convert.FromBase64String(this._Text);
				System.Drawing.Image img	=	Image.FromStream(new MemoryStream(bs));
				switch (this._SizeMode)
				{
					case PictureBoxSizeMode.AutoSize:
						// AutoSize resizes the element itself, because w and h here are the
						// members, not locals. A 200 by 150 image sets the box to 201 by 151 and
						// the destination to 200 by 150 just inside the border, and the background
						// and borders below then use the new size.
						w	=	img.Width+1;
						h	=	img.Height+1;
						r	=	new Rectangle(this.x+1, this.y+1, w-1, h-1);
						break;
					case PictureBoxSizeMode.CenterImage:

						// The offset is half the spare space plus one for the border, clamped at
						// zero when the image is larger. A box width of 100 and an image width of
						// 60 give x + 21 with width 60, while a 140-wide image gives x + 1 clipped
						// to 99.
						r	=	new Rectangle(this.x+(this.w-img.Width<0?0:this.w-img.Width)/2+1, this.y+(this.h-img.Height<0?0:this.h-img.Height)/2+1, 
							Math.Min(w-1,img.Width), Math.Min(h-1,img.Height));
						break;
					case PictureBoxSizeMode.Normal:
						// Normal pins the image to the top-left just inside the border and clips
						// it to w - 1 by h - 1.
						r	=	new Rectangle(this.x+1, this.y+1, 
							Math.Min(w-1,img.Width), 
							Math.Min(h-1,img.Height));
						break;
					case PictureBoxSizeMode.StretchImage:
						// StretchImage scales the whole image into the area inside the left and
						// top border lines.
						r	=	new Rectangle(this.x+1, this.y+1, this.w-1, h-1);
						break;
				}
				Rectangle src=ImageSourceRect(this._SizeMode, img, r);
				// Background and borders are drawn before DrawImage so the picture lies on top of
				// them.
				g.FillRectangle(backBrush, this.x, this.y, this.w, this.h);
				if (this._BorderSide.Left)
				{
					g.DrawLine(pen, this.x, this.y, this.x,this.y+ this.h);
				}
				if (this._BorderSide.Top)
				{
					g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
				}
				if (this._BorderSide.Right)
				{
					g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y+this.h);
				}
				if (this._BorderSide.Bottom)
				{
					g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);
				}
				g.DrawImage(img, r, src, GraphicsUnit.Pixel);
				img.Dispose();
			}
			catch(Exception e1)
			{
				// Undecodable Text is printed as a string inside the border, using the alignment
				// chosen above.
				g.FillRectangle(backBrush, this.x, this.y, this.w, this.h);
				if (this._BorderSide.Left)
				{
					g.DrawLine(pen, this.x, this.y, this.x,this.y+ this.h);
				}
				if (this._BorderSide.Top)
				{
					g.DrawLine(pen, this.x, this.y, this.x + this.w, this.y);
				}
				if (this._BorderSide.Right)
				{
					g.DrawLine(pen, this.x + this.w, this.y, this.x + this.w, this.y+this.h);
				}
				if (this._BorderSide.Bottom)
				{
					g.DrawLine(pen, this.x, this.y + this.h, this.x + this.w, this.y + this.h);
				}
				g.DrawString(this._Text, this._Font, foreBrush, new Rectangle(this.x+1, this.y+1, w-2, h-2), format);
			}
			finally
			{
				// The pen and both brushes are released whichever path ran.
				pen.Dispose();
				foreBrush.Dispose();
				backBrush.Dispose();
			}
			
		}

		[System.ComponentModel.Browsable(false)]
		public override string Text
		{
			set
			{
				this._Text=value;
			}
			get
			{
				return this._Text;
			}
		}

		/// <summary>
		/// This setter and the four below discard assignments, so the value stays as the base class
		/// holds it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public override Color BackColor
		{
			set
			{
			}
			get
			{
				return this._BackColor;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public override Color ForeColor
		{
			set
			{
			}
			get
			{
				return this._ForeColor;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public override Font Font
		{
			set
			{
			}
			get
			{
				return this._Font;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public override ContentAlignment TextAlign
		{
			set
			{
			}
			get
			{
				return this._TextAlign;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public override string FormatString
		{
			set
			{
			}
			get
			{
				return this._FormatString;
			}
		}

		[
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SizeMode"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SizeMode")]
		public PictureBoxSizeMode SizeMode
		{
			get
			{
				return _SizeMode;
			}
			set
			{
				// Unlike the discarded appearance setters, a new SizeMode is stored and
				// OnPropChanged is called; the next draw and getRuntimeHeight use it.
				this._SizeMode		=	value;
				this.OnPropChanged();
			}
		}


		[
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent"),
		Editor(typeof(StringEditor), typeof(UITypeEditor)),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
		public string PreOutEvent
		{
			get
			{
				return this._preout;
			}
			set
			{
				this._preout	=	value;
			}
		}
	}
}
