/*
 * Holds the page-level settings of a report (name, title text, font, colors, paper kind,
 * orientation, margins, page size, data source, row filter, script and runtime options) and
 * exposes them as properties tagged for a localized property grid. Size, PaperKind and LandScape
 * are linked. Choosing a paper kind looks up its size and turns it wide when landscape is on, and
 * toggling LandScape swaps width and height; both can raise Resized. Text, Name and Type changes
 * raise their own events so listeners can refresh. TransformFrom loads settings from another
 * IReport by writing fields directly, so it raises none of these events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using System.Data.OleDb;
using System.Drawing.Printing;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Report encapsulation, all class uses same set of colling way function, pull word, border calls, set,get.
	/// </summary>
	public class GeneralReport:
		IReport,
		IGeneral,
		IGeneralReport,
		IEvent
	{
		protected string					_Name				="Report";
		protected DataSource				_DataSource			=new DataSource();
		protected string					_Text				="Report";
		protected System.Drawing.Font		_Font				=new Font("宋体", 9);
		protected Color						_BackColor			=Color.White;
		protected Size						_Size				=new Size(827,1169);
		protected Color						_ForeColor			=SystemColors.ControlText;
		protected Point						_Location			=new Point(0,0);
		protected PaperKind					_PaperKind			=PaperKind.A4;
		protected ReportUnit				_ReportUnit;
		protected bool						_bLandScape			=false;
		protected PageMargins				_pageMargins		=new PageMargins(10,10,10,10);
		protected string					_Tag				="";
		protected string					_Script				="";
		/// <summary>
		/// Stays Guid.Empty until Guid is assigned or TransformFrom copies one in.
		/// </summary>
		protected System.Guid				_Guid;
		protected string					_RowFilter			="";
		/// <summary>
		/// Keeps the enum's default until Type is assigned; the Size setter checks it to decide
		/// whether direct resizing is allowed at all.
		/// </summary>
		protected WindowType				_Type 	;
		protected string					_preout	="";

		protected ShowStyle					_ShowStyle			=ShowStyle.Sequence;
		protected LanguageEnum				_Language			=new LanguageEnum();
		protected decimal							_ts	;
		protected bool					_pagebygroup;

		/// <summary>
		/// All four events are raised with null EventArgs, so handlers must not read the second
		/// argument.
		/// </summary>
		public event EventHandler TextChanged;
		public event EventHandler NameChanged;
		public event EventHandler Resized;
		public event EventHandler TypeChanged;

		/// <summary>
		/// construct function
		/// </summary>
		public GeneralReport()
		{
			
		}
		/// <summary>
		/// use IReport instance to update this
		/// </summary>
		/// <param name="iReport"></param>
		public void TransformFrom(IReport iReport)
		{
			// Fields are written directly, so no TextChanged, NameChanged or Resized fires and the
			// 300 by 400 minimum in Size is not applied. LandScape, PageMargins, Type, ReportUnit,
			// ts, PageByGroup and PreOutEvent keep their current values.
			this._BackColor=iReport.BackColor;
			this._DataSource=iReport.DataSource;
			this._Font=iReport.Font;
			this._ForeColor=iReport.ForeColor;
			this._Guid=iReport.Guid;
			this._Location=iReport.Location;
			this._Name=iReport.Name;
			this._RowFilter=iReport.RowFilter;
			this._Script=iReport.Script;
			this._ShowStyle=iReport.ShowStyle;
			this._Size=iReport.Size;
			this._Tag=iReport.Tag;
			this._Text=iReport.Text;
			this._PaperKind=iReport.PaperKind;
			this._Language=iReport.Language;
		}


		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ShowStyle"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ShowStyle"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
		public ShowStyle ShowStyle
		{
			get
			{
				return this._ShowStyle;
			}
			set
			{
				_ShowStyle	=	value;
			}
		}

		[
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PageMargins"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PageMargins")]
		public PageMargins PageMargins
		{
			get
			{
				return _pageMargins;
			}
			set
			{
				_pageMargins	=	value;
			}
		}

		[
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.LandScape"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.LandScape"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
		public bool LandScape
		{
			get
			{
				return this._bLandScape;
			}
			set
			{
				// Only a change from landscape back to portrait turns a wide size upright, so a
				// stored portrait layout keeps the size it was saved with.
				bool swap=value ? this._Size.Width<this._Size.Height : this._bLandScape && this._Size.Width>this._Size.Height;
				this._bLandScape=value;
				if(swap)
				{
					// The swap writes the field directly, which skips the Size setter's minimum
					// and PrintTemplate checks; Resized fires only when a swap happened.
					this._Size=new Size(this._Size.Height,this._Size.Width);
					if(Resized != null)
					{
						Resized(this,null);
					}
				}
			}
		}

		
		[Editor(typeof(StringEditor), typeof(UITypeEditor)),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.RowFilter"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.RowFilter")]
		public string RowFilter
		{
			get
			{
				return this._RowFilter;
			}
			set
			{
				this._RowFilter=value;
			}
		}

		[
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME"),
		Editor(typeof(StringEditor), typeof(UITypeEditor)),
		Browsable(false)]
		public string PreOutEvent
		{
			get
			{
				return _preout;
			}
			set
			{
				_preout	=	value;
			}
		}

		[Browsable(false)]
		public System.Guid Guid 
		{
			get
			{
				return _Guid;
			}
			set
			{
				this._Guid=value;
			}
		}

		[ReadOnly(true),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Name"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Name")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				_Name	=	value;

				// NameChanged fires on every assignment, even when the name is unchanged, unlike
				// TypeChanged below.
				if(NameChanged!=null)
				{
					NameChanged(this,null);
				}
			}
		}
		[Browsable(false)]
		public WindowType Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				// Only a real change raises TypeChanged, so assigning the same window type again
				// is silent.
				if(this._Type!=value)
				{
					this._Type	=	value;
					if(TypeChanged!=null)
					{
						TypeChanged(this,null);
					}
				}
			}
		}
		[TypeConverter(typeof(DataSourceTypeConverter)),
		Editor(typeof(DataSourceEditor), typeof(UITypeEditor)),
		Browsable(false)]
		public DataSource DataSource
		{
			get
			{
				return this._DataSource;
			}
			set
			{
				_DataSource			=	value;
			}
		}

		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Text"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Text")]
		/// <summary>
		/// Title text, display in data designed CaptionForm .Caption
		/// </summary>
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text				=	value;
				if(TextChanged!=null)
				{
					TextChanged(this,null);
				}
			}
		}

		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Font"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Font")]
		public System.Drawing.Font Font
		{
			get
			{
				return this._Font;
			}
			set
			{
				_Font				=	value;
			}
		}
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.BackColor"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.BackColor")]
		public Color BackColor
		{
			get
			{
				return this._BackColor;
			}
			set
			{
				_BackColor	=	value;
			}
		}

		[Browsable(false)]
		public System.Drawing.Point Location
		{
			get
			{
				return _Location;
			}
			set
			{
				_Location	=	value;
			}
		}

		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.LAYOUT"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Size"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Size")]
		public System.Drawing.Size Size
		{
			get
			{
				return this._Size;
			}
			set
			{
				// For a PrintTemplate every assignment is ignored, so its size can change only
				// through PaperKind, LandScape or TransformFrom.
				if(this._Type!=WindowType.PrintTemplate)
				{
					// Anything narrower than 300 or shorter than 400 is dropped without notice:
					// 250 by 1000 keeps the old size and raises no Resized.
					if(value.Width<300||value.Height<400)
					{
						return;
					}

					_Size	=	value;

					if(Resized != null)
					{
						Resized(this,null);
					}
				}
			}
		}

		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ForeColor"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ForeColor"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		public Color ForeColor
		{
			get
			{
				return this._ForeColor;
			}
			set
			{
				_ForeColor	=	value;
			}
		}

		/// <summary>
		/// 设置打印纸
		/// </summary>
		/// <param name="pk"></param>
		public void setPaperKind(PaperKind pk)
		{
			// Stores the paper kind only; unlike the PaperKind setter it leaves Size untouched and
			// raises no Resized.
			this._PaperKind	=	pk;
		}


		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PaperKind"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.LAYOUT"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PaperKind"),
		RefreshProperties(RefreshProperties.All)]
		public PaperKind PaperKind
		{
			get
			{
				return this._PaperKind;
			}
			set
			{
				// The size always comes from the paper lookup rather than the Size setter, so the
				// minimum and PrintTemplate checks do not apply here. RefreshProperties.All makes
				// the property grid re-read Size after this change.
				this._PaperKind=value;
				this._Size			=IBaseSerialize.getPaperSize(value);
				// Orientation is re-applied after the lookup: with LandScape on, the looked-up
				// size is stored with width and height exchanged.
				if(this._bLandScape)
				{
					_Size				=new Size(_Size.Height,_Size.Width);
				}
				// Resized fires on every assignment, even when the same paper kind is chosen
				// again.
				if(this.Resized != null)
				{
					this.Resized(this,null);
				}
			}
		}

		[Browsable(false)]
		public ReportUnit ReportUnit
		{
			get
			{
				return _ReportUnit;
			}
			set
			{
				this._ReportUnit	=	value;
			}
		}

		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Tag"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Tag")]
		public string Tag
		{
			get
			{
				return _Tag;
			}
			set
			{
				this._Tag=value;
			}
		}

		[Browsable(false)]
		public string Script
		{
			get
			{
				return _Script;
			}
			set
			{
				this._Script=value;
			}
		}

		[Browsable(false),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Language"),
		LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN")]
		public LanguageEnum Language
		{
			get
			{
				return this._Language;
			}
			set
			{
				this._Language=value;
			}
		}

		[Browsable(false)]
		public decimal ts
		{
			get
			{
				return this._ts;
			}
			set
			{
				this._ts	=	value;
			}
		}

		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE"),
		LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PageByGroup"),
		LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PageByGroup")]
		public bool PageByGroup
		{
			get
			{
				return this._pagebygroup;
			}
			set
			{
				this._pagebygroup	=	value;
			}
		}
	}
}
