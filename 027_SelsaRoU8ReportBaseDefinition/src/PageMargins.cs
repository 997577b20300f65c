using System;
using System.ComponentModel;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// The page margins of a report in hundredths of an inch, stored as "Left,Top,Right,Bottom".
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class PageMargins
	{
		private int _left, _top, _right, _bottom;

		public PageMargins()
		{
		}

		public PageMargins(int left, int top, int right, int bottom)
		{
			_left = left;
			_top = top;
			_right = right;
			_bottom = bottom;
		}

		public int Left
		{
			get { return _left; }
			set { _left = value; }
		}

		public int Top
		{
			get { return _top; }
			set { _top = value; }
		}

		public int Right
		{
			get { return _right; }
			set { _right = value; }
		}

		public int Bottom
		{
			get { return _bottom; }
			set { _bottom = value; }
		}

		public string ConvertToString()
		{
			return _left + "," + _top + "," + _right + "," + _bottom;
		}

		/// <summary>
		/// Reads what ConvertToString wrote; an empty string gives zero margins.
		/// </summary>
		public static PageMargins ConvertToPageMargins(string s)
		{
			if (s == null || s.Trim() == "")
				return new PageMargins();
			string[] parts = s.Split(',');
			return new PageMargins(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]), Convert.ToInt32(parts[3]));
		}

		public override string ToString()
		{
			return ConvertToString();
		}
	}
}
