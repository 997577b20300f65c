/*
 * Carries one row of figures as plain properties: a row id, an item code, a target code, three
 * caliber key and code pairs, a Period string, twelve decimal amounts and a stamp. Each property
 * only stores and returns its field, with no checks or conversions.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 执行数据类
	/// </summary>
	public class CtrlFactDatas
	{
		/// <summary>
		/// 构造函数
		/// </summary>
        public CtrlFactDatas()
		{
		}


		#region 定义属性

		/// <summary>
		/// Starts as null, as do the item code, target code, Period and Stamp fields.
		/// </summary>
		private string mRowID;
		private string mItemCode;
		private string mTargetCode;
		/// <summary>
		/// The six caliber fields start as empty strings rather than null, so an unset caliber
		/// reads as "".
		/// </summary>
		private string mCaliberKey1="";
		private string mCaliberCode1="";
		private string mCaliberKey2="";
		private string mCaliberCode2="";
		private string mCaliberKey3="";
		private string mCaliberCode3="";
		private string mPeriod;
		/// <summary>
		/// The twelve decimal amounts start at zero, so an amount that was never set reads the same
		/// as a stored zero.
		/// </summary>
		private decimal mPeriod1;
		private decimal mPeriod2;
		private decimal mPeriod3;
		private decimal mPeriod4;
		private decimal mPeriod5;
		private decimal mPeriod6;
		private decimal mPeriod7;
		private decimal mPeriod8;
		private decimal mPeriod9;
		private decimal mPeriod10;
		private decimal mPeriod11;
		private decimal mPeriod12;
		/// <summary>
		/// Kept as a string; nothing in this class parses or compares it.
		/// </summary>
		private string mStamp;


		/// <summary>
		/// 行标识
		/// </summary>
		public string RowID
		{
			get
			{
				return mRowID;
			}

			set
			{
				mRowID = value;
			}
		}
		/// <summary>
		/// 栏目代码
		/// </summary>
		public string ItemCode
		{
			get
			{
				return mItemCode;
			}

			set
			{
				mItemCode = value;
			}
		}
		/// <summary>
		/// 指标代码
		/// </summary>
		public string TargetCode
		{
			get
			{
				return mTargetCode;
			}

			set
			{
				mTargetCode = value;
			}
		}
		/// <summary>
		/// 口径1键
		/// </summary>
		public string CaliberKey1
		{
			get
			{
				return mCaliberKey1;
			}

			set
			{
				// Any value, null included, replaces the empty-string default.
				mCaliberKey1 = value;
			}
		}
		/// <summary>
		/// 口径1代码
		/// </summary>
		public string CaliberCode1
		{
			get
			{
				return mCaliberCode1;
			}

			set
			{
				mCaliberCode1 = value;
			}
		}
		/// <summary>
		/// 口径2键
		/// </summary>
		public string CaliberKey2
		{
			get
			{
				return mCaliberKey2;
			}

			set
			{
				mCaliberKey2 = value;
			}
		}
		/// <summary>
		/// 口径2代码
		/// </summary>
		public string CaliberCode2
		{
			get
			{
				return mCaliberCode2;
			}

			set
			{
				mCaliberCode2 = value;
			}
		}
		/// <summary>
		/// 口径3键
		/// </summary>
		public string CaliberKey3
		{
			get
			{
				return mCaliberKey3;
			}

			set
			{
				mCaliberKey3 = value;
			}
		}
		/// <summary>
		/// 口径3代码
		/// </summary>
		public string CaliberCode3
		{
			get
			{
				return mCaliberCode3;
			}

			set
			{
				mCaliberCode3 = value;
			}
		}
		/// <summary>
		/// 时区
		/// </summary>
		public string Period
		{
			get
			{
				// Period is a string held apart from the numbered decimal properties; no code in
				// this class links the two.
				return mPeriod;
			}

			set
			{
				mPeriod = value;
			}
		}
		/// <summary>
		/// 期间1
		/// </summary>
		public decimal Period1
		{
			get
			{
				return mPeriod1;
			}

			set
			{
				// Stored as given, with no rounding or range check.
				mPeriod1 = value;
			}
		}
		/// <summary>
		/// 期间2
		/// </summary>
		public decimal Period2
		{
			get
			{
				return mPeriod2;
			}

			set
			{
				mPeriod2 = value;
			}
		}
		/// <summary>
		/// 期间3
		/// </summary>
		public decimal Period3
		{
			get
			{
				return mPeriod3;
			}

			set
			{
				mPeriod3 = value;
			}
		}
		/// <summary>
		/// 期间4
		/// </summary>
		public decimal Period4
		{
			get
			{
				return mPeriod4;
			}

			set
			{
				mPeriod4 = value;
			}
		}
		/// <summary>
		/// 期间5
		/// </summary>
		public decimal Period5
		{
			get
			{
				return mPeriod5;
			}

			set
			{
				mPeriod5 = value;
			}
		}
		/// <summary>
		/// 期间6
		/// </summary>
		public decimal Period6
		{
			get
			{
				return mPeriod6;
			}

			set
			{
				mPeriod6 = value;
			}
		}
		/// <summary>
		/// 期间7
		/// </summary>
		public decimal Period7
		{
			get
			{
				return mPeriod7;
			}

			set
			{
				mPeriod7 = value;
			}
		}
		/// <summary>
		/// 期间8
		/// </summary>
		public decimal Period8
		{
			get
			{
				return mPeriod8;
			}

			set
			{
				mPeriod8 = value;
			}
		}
		/// <summary>
		/// 期间9
		/// </summary>
		public decimal Period9
		{
			get
			{
				return mPeriod9;
			}

			set
			{
				mPeriod9 = value;
			}
		}
		/// <summary>
		/// 期间10
		/// </summary>
		public decimal Period10
		{
			get
			{
				return mPeriod10;
			}

			set
			{
				mPeriod10 = value;
			}
		}
		/// <summary>
		/// 期间11
		/// </summary>
		public decimal Period11
		{
			get
			{
				return mPeriod11;
			}

			set
			{
				mPeriod11 = value;
			}
		}
		/// <summary>
		/// 期间12
		/// </summary>
		public decimal Period12
		{
			get
			{
				return mPeriod12;
			}

			set
			{
				// Period12 is the last amount. The class has no indexed access, so code that works
				// over all twelve amounts must name each property.
				mPeriod12 = value;
			}
		}
		/// <summary>
		/// 时间戳
		/// </summary>
		public string Stamp
		{
			get
			{
				return mStamp;
			}

			set
			{
				// Plain assignment, like every other setter in this class.
				mStamp = value;
			}
		}
		#endregion

	}
}
