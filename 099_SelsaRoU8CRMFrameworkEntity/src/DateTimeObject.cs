using System;

namespace SelsaRo.U8.CRM.Framework.Entity
{
	/// <summary>
	/// DateTime对象
	/// </summary>
	[Serializable]
	public class DateTimeObject
	{
		/// <summary>
		/// DateTime值
		/// </summary>
		public readonly DateTime Value;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="value">DateTime值</param>
		public DateTimeObject( DateTime value )
		{
			Value = value;
		}

		/// <summary>
		/// 转换为字符串
		/// </summary>
		/// <returns>字符串</returns>
		public override string ToString()
		{
			// The pattern is fixed and quoted, so output does not depend on culture: 2024-03-05
			// 14:07:09.
			System.Globalization.DateTimeFormatInfo dater = new System.Globalization.DateTimeFormatInfo();
			dater.FullDateTimePattern = "yyyy'-'MM'-'dd HH':'mm':'ss";
			return Value.ToString(dater.FullDateTimePattern);
		}
	}
}
