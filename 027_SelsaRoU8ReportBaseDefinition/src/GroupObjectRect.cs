/*
 * Describes a rectangular report element bound to a data field. Alongside the drawing properties
 * inherited from Rect, it keeps a DataSource, a data item name, a generate index, a sort
 * direction, a precision and a pre-output script string. The element listens to its current
 * DataSource's DataSourceChanged event. When the source changes, an image-typed source is rejected
 * with a message and the element's Text is set to the source caption. Reading the DataSource
 * property raises BeforeShowDataSource first, while getDataSource returns the same object
 * silently, and Clone builds a copy with its own cloned DataSource and BorderSide.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using System.Windows.Forms;

namespace SelsaRo.U8.Report.BaseDefinition
{
	public class GroupObjectRect:
		Rect,SelsaRo.U8.Report.BaseDefinition.Drawing,
		IGeneral,IDataSource,ISort,IColumnIntegrate,IPrecision,IEvent
	{
		protected DataSource		_DataSource		=new DataSource();

		protected string				_DataItem			="";
		protected int						_GenerateIndex;
		protected SortDirection 		_SortDirection;
		protected PrecisionType			_precision;
		protected string					_preout	="";

		/// <summary>
		/// Raised on every read of the DataSource property, including the read Clone makes;
		/// getDataSource does not raise it.
		/// </summary>
		public event  EventHandler BeforeShowDataSource;

		public GroupObjectRect()
		{
			// Both constructors subscribe to the initial DataSource; the DataSource setter moves
			// the subscription to any source assigned later.
			_DataSource.DataSourceChanged	+=	new EventHandler(DataSource_DataSourceChanged);
		}

		public GroupObjectRect(int px,int py,int width,int height,string name,string text,string type)
			: base(px, py, width, height, name, text, type)
		{
			_DataSource.DataSourceChanged	+=	new EventHandler(DataSource_DataSourceChanged);
		}

		public SelsaRo.U8.Report.BaseDefinition.Drawing Clone()
		{
			// The new object subscribes to its own default DataSource in the constructor.
			// Assigning the cloned source below moves that subscription, so the copy reacts to
			// changes in its own source and not in this one.
			GroupObjectRect	obj	=	new GroupObjectRect();
			obj.AddHeight=this.AddHeight;
			obj.AutoHeight=this.AutoHeight;
			obj.BackColor=this.BackColor;
			obj.BorderColor=this.BorderColor;
			obj.BorderSide=(BorderSide)this.BorderSide.Clone();
			obj.BorderWidth=this.BorderWidth;
			obj.DataItem=this.DataItem;
			obj.GenerateIndex=this.GenerateIndex;
			// Reading DataSource here raises BeforeShowDataSource on this element before the
			// source is cloned.
			obj.DataSource=this.DataSource.Clone();
			obj.Font=this.Font;
			obj.ForeColor=this.ForeColor;
			obj.FormatString=this.FormatString;
			obj.Height=this.Height;
			obj.Name=this.Name;
			obj.SortDirection=this.SortDirection;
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
			obj.Precision=this.Precision;
			obj.PreOutEvent=this.PreOutEvent;
			return obj;
		}

		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataSource"),
		Editor(typeof(DataSourceEditor), typeof(UITypeEditor)),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataSource"),
		TypeConverter(typeof(DataSourceTypeConverter))]
		public DataSource DataSource
		{
			get
			{
				if(BeforeShowDataSource!=null)
				{
					BeforeShowDataSource(this,null);
				}
				return this._DataSource;
			}
			set
			{
				// Unhooking the old source first stops a replaced DataSource from still rewriting
				// this element's Text. Assigning null leaves the element with no source and no
				// subscription.
				if(_DataSource!=null)
				{
					_DataSource.DataSourceChanged	-=	new EventHandler(DataSource_DataSourceChanged);
				}
				_DataSource		=	value;
				if(_DataSource!=null)
				{
					_DataSource.DataSourceChanged	+=	new EventHandler(DataSource_DataSourceChanged);
				}
			
			}
		}

		[Editor(typeof(StringEditor), typeof(UITypeEditor)),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataItem"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataItem")]
		public string DataItem
		{
			get
			{
				return this._DataItem;
			}
			set
			{
				_DataItem			=value;
			}
		}
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Visible"),
		Browsable(true),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.Appearance"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Visible")]
		public override bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				_Visible	=	value;
			}
		}

		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.GenerateIndex"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.GenerateIndex"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		public int GenerateIndex
		{
			get
			{
				return this._GenerateIndex;
			}
			set
			{
				_GenerateIndex		=	value;
			}
		}

		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.SortDirection"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.SortDirection"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		public SortDirection SortDirection
		{
			get
			{
				return this._SortDirection;
			}
			set
			{
				_SortDirection		=	value;
			}
		}

		private void DataSource_DataSourceChanged(object sender, EventArgs e)
		{
			// The handler unhooks itself while it edits the source, so any DataSourceChanged
			// raised by clearing Name, Type and Caption cannot re-enter it. The finally block
			// rehooks it even if the message box or the Text setter throws.
			_DataSource.DataSourceChanged-=new EventHandler(DataSource_DataSourceChanged);
			try
			{
				// An Image source cannot feed this element: its name, type and caption are blanked
				// and the user is warned, so Text below becomes the emptied caption.
				if(_DataSource.Type=="Image")
				{
					_DataSource.Name="";
					_DataSource.Type="";
					_DataSource.Caption="";
					UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TextTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				this.Text	=	this._DataSource.Caption;
			}
			finally
			{
				_DataSource.DataSourceChanged+=new EventHandler(DataSource_DataSourceChanged);
			}
		}

		/// <summary>
		/// 用于桌面
		/// </summary>
		/// <returns></returns>
		public DataSource getDataSource()
		{
			// Returns the field directly without raising BeforeShowDataSource.
			return this._DataSource;
		}

		
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Precision"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Precision")]
		public PrecisionType Precision
		{
			get
			{
				return _precision;
			}
			set
			{
				_precision	=	value;
			}
		}

		[
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent"),
		Editor(typeof(StringEditor), typeof(UITypeEditor)),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent")]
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
