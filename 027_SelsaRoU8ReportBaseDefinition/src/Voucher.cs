/*
 * Holds a voucher window definition and implements IReport and IVoucher with plain backing fields.
 * A new instance describes an A4 voucher named and titled "Voucher", 827 by 550, in a 9-point font
 * on white, opening maximized and centered on its parent. Five setters do more than store: Name
 * and Text raise their events on every set, and Type raises TypeChanged only on a real change.
 * Size and PaperKind raise Resized, with PaperKind first recomputing _Size. TransformFrom
 * overwrites most shared IReport values without raising any of these events.
 */
using System;
using System.Drawing;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// Voucher 的摘要说明。
	/// </summary>
	public class Voucher:IReport,IVoucher
	{
		/// <summary>
		/// No initializer, so HeaderSource returns null until something assigns it.
		/// </summary>
		protected string _headersource;
		
		/// <summary>
		/// Created per instance; TransformFrom leaves it untouched.
		/// </summary>
		protected LayoutSpec _layoutSpec = new LayoutSpec();
		
		public event EventHandler TextChanged;
		public event EventHandler NameChanged;
		public event EventHandler Resized;

		public event EventHandler TypeChanged;
		
		protected string _Name = "Voucher";
		protected DataSource _DataSource = new DataSource();
		protected string _Text = "Voucher";
		protected Font _Font = new Font("宋体", 9);
		protected Color _BackColor = Color.White;
		protected Point _Location;
		/// <summary>
		/// A fixed default, not derived from the A4 _PaperKind below; only the PaperKind setter
		/// recomputes _Size from the paper kind.
		/// </summary>
		protected Size _Size = new Size(827,550);
		protected Color _ForeColor = SystemColors.ControlText;
		protected System.Drawing.Printing.PaperKind _PaperKind = System.Drawing.Printing.PaperKind.A4;
		/// <summary>
		/// Uninitialized enum fields start at their zero member, so this is HundredthsOfAnInch,
		/// _ShowStyle is PageByPage and _auditstyle is NoneAudit; _topmost starts false and _ts
		/// zero.
		/// </summary>
		protected ReportUnit _ReportUnit ;
		protected string _Tag = "";
		protected string _Script = "";
		protected System.Guid _Guid;
		protected string _RowFilter = "";
		protected ShowStyle _ShowStyle ;
		/// <summary>
		/// Starts as Voucher, so assigning WindowType.Voucher to a new instance raises no
		/// TypeChanged.
		/// </summary>
		protected WindowType _Type = WindowType.Voucher;
		protected LanguageEnum _Language = new LanguageEnum();
		protected decimal _ts;
		protected AuditStyle _auditstyle ;
		protected System.Windows.Forms.FormStartPosition _startposition = System.Windows.Forms.FormStartPosition.CenterParent;
		protected bool _topmost ;
		protected System.Windows.Forms.FormWindowState _windowstate = System.Windows.Forms.FormWindowState.Maximized;
		public Voucher()
		{
		}   
		/// <summary>
		/// Copies 14 values from iReport; a null argument throws NullReferenceException at the
		/// first read. Type, Language, ts, ReportUnit, layoutSpec and the IVoucher settings keep
		/// their current values. Fields are written directly, so NameChanged, TextChanged and
		/// Resized never fire here.
		/// </summary>
		public void TransformFrom(IReport iReport)
		{
			_BackColor = iReport.BackColor;			
			_DataSource = iReport.DataSource;
			_Font = iReport.Font;			
			_ForeColor = iReport.ForeColor;
			_Guid = iReport.Guid;
			_Location = iReport.Location;
			_Name = iReport.Name;
			// Stored in the field rather than through PaperKind, so _Size is not recomputed here;
			// the source's Size is copied below instead.
			_PaperKind = iReport.PaperKind;
			// These three go through their properties, whose setters only store, so the result
			// equals a direct field write.
			RowFilter = iReport.RowFilter;
			Script = iReport.Script;
			ShowStyle = iReport.ShowStyle;
			_Size = iReport.Size;
			_Tag = iReport.Tag;
			_Text = iReport.Text;
		}
		
		[System.ComponentModel.Browsable(false)]
		public ShowStyle ShowStyle
		{
			set
			{
				_ShowStyle = value;
			}
			get
			{
				return _ShowStyle;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string RowFilter
		{
			get
			{
				return _RowFilter;
			}
			set
			{
				_RowFilter = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Guid Guid
		{
			set
			{
				_Guid = value;
			}
			get
			{
				return _Guid;
			}			
		}
		
		/// <summary>
		/// ReadOnly(true) only makes a property grid show Name as read-only; from code the setter
		/// still works and still raises NameChanged.
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Name")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Name")]
		public string Name
		{
			set
			{
				_Name = value;
				// Fires on every assignment, unchanged name included, and passes null EventArgs,
				// so handlers must not read e.
				if(NameChanged != null )
				{
					NameChanged(this,null);
				}

			}
			get
			{
				return _Name;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public WindowType Type
		{
			get
			{
				return _Type;
			}
			set
			{
				// Unlike Name and Text, only a real change raises TypeChanged: setting CrossReport
				// on a new instance fires once, and setting it again fires nothing.
				if(_Type != value)
				{
					_Type = value;
					if(TypeChanged != null)
					{
						TypeChanged(this,null);
					}
				}
			}
		}
		
		[System.ComponentModel.Editor(typeof(DataSourceEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(DataSourceTypeConverter))]
		[System.ComponentModel.Browsable(false)] 
		public DataSource DataSource
		{
			get
			{				
				return _DataSource;
			}

			set
			{			
				_DataSource = value;

			}
		}
		
		
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Text")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Text")]
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
				// Same pattern as Name: every assignment raises TextChanged with null EventArgs.
				if(TextChanged != null)
				{
					TextChanged(this,null);
				}
			}
		}
		
		

		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Font")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Font")]	
		public Font Font
		{
			get
			{
				return _Font;
			}

			set
			{
				_Font = value;

			}
		}
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.BackColor")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.BackColor")]
        public Color BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
				_BackColor = value;
			}
		}	
		[System.ComponentModel.Browsable(false)]
		public Point Location
		{
			set
			{
				_Location = value;
			}
			get
			{
				return _Location;
			}			
		}
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Size")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Size")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.LAYOUT")]
		public Size Size
		{
			get
			{
				return _Size;
			} 
			set
			{
				_Size = value;
				// Resized fires on each assignment, including one that keeps the same size.
				if(Resized != null)
				{
					Resized(this,null);
				}
			}
		}  
		
		
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.ForeColor")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.ForeColor")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		public Color ForeColor
		{
			set
			{
				_ForeColor = value;
			}
			get
			{
				return _ForeColor;
			}
		}

		
		/// <summary>
		/// Changes only the paper kind: unlike the PaperKind setter, it leaves _Size as it is and
		/// raises no Resized.
		/// </summary>
		public void setPaperKind(System.Drawing.Printing.PaperKind pk)
		{
			_PaperKind = pk;
		}

		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Printing.PaperKind PaperKind
		{
			get
			{
				return _PaperKind;
			}
			set
			{
				_PaperKind = value;
				// The size is recomputed before Resized fires, so handlers see the new size. It is
				// written to _Size rather than Size, so Resized fires once, not twice. Any size
				// set by hand is overwritten.
				_Size = IBaseSerialize.getPaperSize(_PaperKind);
				if(Resized != null)
				{
					Resized(this,null);
				}
			}
		}
		/// <summary>
		/// Not part of IReport or IVoucher, so TransformFrom never copies it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ReportUnit ReportUnit
		{
			get
			{
				return _ReportUnit;
			}
			set
			{
				_ReportUnit = value;
			}
		}
		
		
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Tag")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Tag")]
		public string Tag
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
		[System.ComponentModel.Browsable(false)]
		public string Script
		{
			get
			{
				return _Script;
			}
			set
			{
				_Script = value;

			}
		}

				
		[System.ComponentModel.Browsable(false)]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Language")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DESIGN")]
		public LanguageEnum Language
		{
			get
			{
				return _Language;
			}
			set
			{
				_Language = value;

			}
		}
		[System.ComponentModel.Browsable(false)]
		public decimal ts
		{
			get
			{
				return _ts;
			}
			set
			{
				_ts = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public AuditStyle AuditStyle
		{
			get
			{
				return _auditstyle;
			}
			set
			{
				_auditstyle = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public string HeaderSource
		{
			get
			{
				return _headersource;
			}
			set
			{
				_headersource = value;
			}
		}

		


		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.StartPosition")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.StartPosition")]
		public System.Windows.Forms.FormStartPosition StartPosition
		{
			set
			{
				_startposition = value;
			}
			get
			{
				return _startposition;
			}            
		}
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.TopMost")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.TopMost")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		public bool TopMost
		{
			get
			{
				return _topmost ;
			}
			set
			{
				_topmost = value;
			}
		}
		
		
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.APPEARANCE")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.WindowState")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.WindowState")]
		public System.Windows.Forms.FormWindowState WindowState
		{
			set
			{
				_windowstate = value;
			}
			get
			{
				return _windowstate;
			}	   
		}

		/// <summary>
		/// No null check: assigning null makes the getter return null.
		/// </summary>
		public LayoutSpec layoutSpec
		{
			get
			{
				return _layoutSpec;
			}
			set
			{
				_layoutSpec = value;
			}
		}
	}
}
