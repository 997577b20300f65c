/*
 * Describes a report cell whose value comes either from a named data item or from a calculation
 * formula, with a unit column, a calculation operator and level, a generate index and a precision.
 * DataItem and Algorithm exclude each other. Setting a non-empty DataItem clears Algorithm.
 * Setting a non-empty Algorithm clears DataItem, forces FuncExpression to Algorithm and blanks the
 * unit column's caption and name. Clone copies every setting, assigning them in an order that
 * keeps the copied values and not the ones these side effects would force.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using System.Drawing;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// ExpressionRect
	/// </summary>
	public class ExpressionRect : Rect, Drawing, IGeneral, IUnit, IExpression, IColumnIntegrate, IPrecision, IEvent
	{
		/// <summary>
		/// 在输出前引发的事件
		/// </summary>
		public event EventHandler BeforeShowUnit;

		/// <summary>
		/// Must not be set to null: the DataItem and Algorithm setters read Length on the new
		/// value.
		/// </summary>
		protected string _DataItem = "";
		/// <summary>
		/// Stored as given. Nothing in this class resolves an index of -1.
		/// </summary>
		protected int _GenerateIndex = 0;
		protected FuncLevel _FuncLevel = FuncLevel.None;
		protected FuncExpression _FuncExpression = FuncExpression.None;
		protected string _Algorithm = "";
		protected DataSource _UnitColumn = new DataSource();
		protected PrecisionType _precision;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ExpressionRect()
		{
		}

		/// <summary>
		/// 带参数的构造函数
		/// </summary>
		/// <param name="px">控件位置X坐标</param>
		/// <param name="py">控件位置Y坐标</param>
		/// <param name="width">控件宽度</param>
		/// <param name="height">控件高度</param>
		/// <param name="name">对象名称，作为唯一标识</param>
		/// <param name="text">对象的显示内容</param>
		/// <param name="type">对象的类型名，用于区分对象类型</param>
		public ExpressionRect(int px, int py, int width, int height, string name, string text, string type)
			: base(px, py, width, height, name, text, type)
		{
		}

		/// <summary>
		/// Algorithm is assigned before DataItem. Only one of them can be non-empty, so neither
		/// assignment clears the other. FuncExpression and UnitColumn come after Algorithm, so the
		/// forced FuncExpression and the blanked unit column are replaced by the source's values.
		/// Reading this.UnitColumn raises BeforeShowUnit on the original.
		/// </summary>
		public Drawing Clone()
		{
			ExpressionRect o = new ExpressionRect();
			o.AddHeight = this.AddHeight;
			o.Algorithm = this.Algorithm;
			o.AutoHeight = this.AutoHeight;
			o.BackColor = this.BackColor;
			o.BorderColor = this.BorderColor;
			o.BorderSide = (BorderSide)this.BorderSide.Clone();
			o.BorderWidth = this.BorderWidth;
			o.DataItem = this.DataItem;
			o.GenerateIndex = this.GenerateIndex;
			o.Font = this.Font;
			o.ForeColor = this.ForeColor;
			o.FormatString = this.FormatString;
			o.FuncExpression = this.FuncExpression;
			o.FuncLevel = this.FuncLevel;
			o.Height = this.Height;
			o.Name = this.Name;
			o.Tag = this.Tag;
			o.Text = this.Text;
			o.TextAlign = this.TextAlign;
			o.Type = this.Type;
			o.UnitColumn = this.UnitColumn.Clone();
			o.Value = this.Value;
			o.Visible = this.Visible;
			o.Width = this.Width;
			o.X = this.X;
			o.Y = this.Y;
			o.Z_Order = this.Z_Order;
			o.LineBeginner = this.LineBeginner;
			o.Precision = this.Precision;
			o.PreOutEvent = this.PreOutEvent;

			return o;
		}


		/// <summary>
		/// 定义列数据项。
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.UnitColumn")]
		[Editor(typeof(DataSourceEditor), typeof(UITypeEditor))]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.UnitColumn")]
		[TypeConverter(typeof(DataSourceTypeConverter))]
		public DataSource UnitColumn
		{
			get
			{
				// Raised on every read with null event arguments, before the unit column is
				// returned.
				if (BeforeShowUnit != null)
				{
					BeforeShowUnit(this, null);
				}
				return _UnitColumn;
			}
			set
			{
				// Stored with no event wiring. Null is allowed, and Algorithm checks for it.
				_UnitColumn = value;
			}
		}

		/// <summary>
		/// 获取或设置数据项。
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.DataItem")]
		[RefreshProperties(RefreshProperties.All)]
		[Editor(typeof(StringEditor), typeof(UITypeEditor))]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.DataItem")]
		public string DataItem
		{
			get
			{
				return _DataItem;
			}
			set
			{
				_DataItem = value;
				// Only a non-empty value clears Algorithm. Setting an empty string leaves the
				// formula in place.
				if (value.Length > 0)
				{
					_Algorithm = "";
				}
			}
		}

		/// <summary>
		/// 获取或设置列中的数据项在数据集中的索引位置，若设为 -1，输出前，则自动获取索引位置。
		/// </summary>
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.GenerateIndex")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.GenerateIndex")]
		public int GenerateIndex
		{
			get
			{
				return _GenerateIndex;
			}
			set
			{
				_GenerateIndex = value;
			}
		}

		/// <summary>
		/// 获取或设置计算级
		/// </summary>
		[Browsable(false)]
		public FuncLevel FuncLevel
		{
			get
			{
				return _FuncLevel;
			}
			set
			{
				_FuncLevel = value;
			}
		}

		/// <summary>
		/// 获取或设置计算符
		/// </summary>
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.FuncExpression")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.FuncExpression")]
		public FuncExpression FuncExpression
		{
			get
			{
				return _FuncExpression;
			}
			set
			{
				_FuncExpression = value;
			}
		}

		/// <summary>
		/// 获取或设置计算公式
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Algorithm")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Algorithm")]
		[RefreshProperties(RefreshProperties.All)]
		[Editor(typeof(StringEditor), typeof(UITypeEditor))]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		public string Algorithm
		{
			get
			{
				return _Algorithm;
			}
			set
			{
				_Algorithm = value;
				// A non-empty formula takes over the cell. For example, setting "A+B" empties
				// DataItem, sets FuncExpression to Algorithm and blanks the unit column name and
				// caption. An empty value changes only the formula itself.
				if (value.Length > 0)
				{
					_DataItem = "";
					_FuncExpression = FuncExpression.Algorithm;
					if (_UnitColumn != null)
					{
						_UnitColumn.Caption = "";
						_UnitColumn.Name = "";
					}
				}
			}
		}

		/// <summary>
		/// 重设Visible属性
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Visible")]
		[Browsable(true)]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Visible")]
		public override bool Visible
		{
			get
			{
				return _Visible;
			}
			set
			{
				_Visible = value;
				// Visibility changes raise OnPropChanged. The other properties of this class do
				// not.
				OnPropChanged();
			}
		}

		/// <summary>
		/// Returns the unit column without raising BeforeShowUnit, unlike the property getter.
		/// </summary>
		public DataSource getUnitColumn()
		{
			return _UnitColumn;
		}


		/// <summary>
		/// 表达式对象的精度类型。
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Precision")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Precision")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		public PrecisionType Precision
		{
			get
			{
				return _precision;
			}
			set
			{
				_precision = value;
			}
		}
		/// <summary>
		/// Script text for the pre-output event. It is stored and copied by Clone but not run here.
		/// </summary>
		protected string _preout = "";
		/// <summary>
		/// 绘制前触发事件。
		/// </summary>
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent")]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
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
