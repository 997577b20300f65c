/*
 * Draws a report cell bound to a database field shown as text, with its caption and a precision
 * setting. Each change to the attached DataSource is checked: a field of type "Image" or "Boolean"
 * is cleared with a warning, and then Text is set to the field's caption. Clone makes a copy with
 * its own cloned DataSource, and the setter subscribes the copy's validation handler to it.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using SelsaRo.U8.Ex.CustomControls;
using MessageBox = SelsaRo.U8.Ex.CustomControls.UFMessageBox;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// DBTextRect，关联数据库中的字段，不支持Image类型
	/// </summary>
	public class DBTextRect : Rect, Drawing, IGeneral, IDataSource, IPrecision, IEvent
	{
		/// <summary>
		/// 在输出前引发的事件
		/// </summary>
		public event EventHandler BeforeShowDataSource;

		/// <summary>
		/// Stored and copied only. Changing it does not call OnPropChanged.
		/// </summary>
		protected PrecisionType _precision;
		protected DataSource _DataSource = new DataSource();

		/// <summary>
		/// 构造函数
		/// </summary>
		public DBTextRect()
		{
			_DataSource.DataSourceChanged += new EventHandler(DataSource_DataSourceChanged);
		}

		/// <summary>
		/// 带参数的构造函数
		/// </summary>
		/// <param name="px">控件位置X轴坐标</param>
		/// <param name="py">控件位置Y轴坐标</param>
		/// <param name="width">控件宽度</param>
		/// <param name="height">控件高度</param>
		/// <param name="name">对象名称，作为唯一标识</param>
		/// <param name="text">对象的显示内容</param>
		/// <param name="type">对象的类型名，用于区分对象类型</param>
		public DBTextRect(int px, int py, int width, int height, string name, string text, string type)
			: base(px, py, width, height, name, text, type)
		{
			_DataSource.DataSourceChanged += new EventHandler(DataSource_DataSourceChanged);
		}

		/// <summary>
		/// Reading this.DataSource raises BeforeShowDataSource on the original, and the cloned
		/// DataSource is then wired to the copy's handler through the setter.
		/// </summary>
		public Drawing Clone()
		{
			DBTextRect o = new DBTextRect();
			o.AddHeight = this.AddHeight;
			o.AutoHeight = this.AutoHeight;
			o.BackColor = this.BackColor;
			o.BorderColor = this.BorderColor;
			o.BorderSide = (BorderSide)this.BorderSide.Clone();
			o.BorderWidth = this.BorderWidth;
			o.DataSource = this.DataSource.Clone();
			o.Font = this.Font;
			o.ForeColor = this.ForeColor;
			o.FormatString = this.FormatString;
			o.Height = this.Height;
			o.Name = this.Name;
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
			o.Precision = this.Precision;
			o.PreOutEvent = this.PreOutEvent;
			return o;
		}


		/// <summary>
		/// 从数据库中，获取数据项的数据。不支持Image类型。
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
				// Raised on every read with null event arguments, so listeners can prepare the
				// value before the designer shows it.
				if (BeforeShowDataSource != null)
				{
					BeforeShowDataSource(this, null);
				}
				return _DataSource;
			}
			set
			{
				// The handler is detached from the old instance before the new one is stored, so a
				// replaced DataSource no longer updates this cell. Null is accepted.
				if (_DataSource != null)
				{
					_DataSource.DataSourceChanged -= new EventHandler(DataSource_DataSourceChanged);
				}
				_DataSource = value;
				if (_DataSource != null)
				{
					_DataSource.DataSourceChanged += new EventHandler(DataSource_DataSourceChanged);
				}
			}
		}

		/// <summary>
		/// 重设Visible属性
		/// </summary>
		[Browsable(true)]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Visible")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Visible")]
		public override bool Visible
		{
			get
			{
				return _Visible;
			}
			set
			{
				// Visibility changes raise OnPropChanged.
				_Visible = value;
				OnPropChanged();
			}
		}

		/// <summary>
		/// 在数据源发生改变时校验字段类型并更新显示内容
		/// </summary>
		private void DataSource_DataSourceChanged(object sender, EventArgs e)
		{
			// The handler is detached from the current DataSource while fields are cleared and
			// Text is set, so those changes cannot re-enter it. The finally block re-attaches it
			// whatever happens.
			_DataSource.DataSourceChanged -= new EventHandler(DataSource_DataSourceChanged);
			try
			{
				// Image and Boolean fields are rejected. Any other type, including an empty one,
				// passes through.
				if (_DataSource.Type == "Image" || _DataSource.Type == "Boolean")
				{
					_DataSource.Name = "";
					_DataSource.Type = "";
					_DataSource.Caption = "";

					// Text类型的字段是必要的
					MessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.TextTypeNeeded", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// Runs for accepted and rejected fields alike, so after a rejection Text becomes
				// the cleared, empty caption.
				Text = _DataSource.Caption;
			}
			finally
			{
				_DataSource.DataSourceChanged += new EventHandler(DataSource_DataSourceChanged);
			}
		}

		/// <summary>
		/// Returns the field without raising BeforeShowDataSource.
		/// </summary>
		public DataSource getDataSource()
		{
			return _DataSource;
		}


		/// <summary>
		/// DBText对象的精度类型。
		/// </summary>
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.DATA")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.Precision")]
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.Precision")]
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

		protected string _preout = "";
		/// <summary>
		/// 绘制前触发事件。
		/// </summary>
		[LocalizeDisplay("SELSARO.U8.EX.RESOURCE.DISPLAY.PreOutEvent")]
		[LocalizeDescription("SelsaRo.U8.Ex.Resource.Design.PreOutEvent")]
		[Editor(typeof(StringEditor), typeof(UITypeEditor))]
		[LocalizeCategory("SELSARO.U8.EX.RESOURCE.CATEGORY.RUNTIME")]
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
