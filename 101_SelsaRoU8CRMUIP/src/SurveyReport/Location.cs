namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 模板中属性所在的单元格位置：X 为列号，Y 为行号（从 1 开始）。
	/// </summary>
	public class Location
	{
		private int x;
		private int y;

		public Location()
		{
		}

		public Location(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public int X
		{
			get { return x; }
			set { x = value; }
		}

		public int Y
		{
			get { return y; }
			set { y = value; }
		}

		/// <summary>
		/// 单元格的 A1 形式地址，如第 2 列第 3 行为 "B3"。
		/// </summary>
		public string ToDeviceValue()
		{
			string column = "";
			for (int c = x; c > 0; c = (c - 1) / 26)
			{
				column = (char)('A' + (c - 1) % 26) + column;
			}
			return column + y;
		}
	}
}
