using System;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 口径类
	/// </summary>
	public class CaliberItem  :IComparable
	{
		//口径类型编号
		private string cCaliberCode;
		//口径类型名称 
		private string cCaliberName;

		/// <summary>
		/// 构造口径类
		/// </summary>
		/// <param name="code">编码</param>
		/// <param name="name">名称</param>
		public CaliberItem(string code,string name)
		{
			cCaliberCode = code;
			cCaliberName = name;

		}
		/// <summary>
		/// 空的构造方法
		/// </summary>
		public CaliberItem()
		{
			
		}
		/// <summary>
		/// 口径编码
		/// </summary>
		public string CaliberCode
		{
			get{return cCaliberCode;}
			set{ cCaliberCode = value;}
		}
		/// <summary>
		/// 口径名称
		/// </summary>
		public string CaliberName
		{
			get{return cCaliberName;}
			set{ cCaliberName = value;}
		}

		/// <summary>
		/// 比较的方法
		/// </summary>
		/// <param name="obj">需要比较的口径类</param>
		/// <returns></returns>
		public int CompareTo(Object obj)
		{
			// Comparison is by caliber code only. Names are ignored.
			if(obj is CaliberItem)
			{
				CaliberItem item = (CaliberItem) obj;
				// String.CompareTo is culture-sensitive. A null CaliberCode on this instance
				// throws.
				return this.CaliberCode.CompareTo(item.CaliberCode);
			}
			else
				throw new AppException("obj must be object of CaliberItem!", new string[0]);
		}

	}//end of CaliberItem
}
