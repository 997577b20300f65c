/*
 * Plain data holder for a formula's item, target, up to three caliber key and code pairs,
 * expression and stamp, plus matching display names; FactFormula derives from it without adding
 * members.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Formula 的摘要说明。
	/// </summary>
	public class FormulaBase
	{
		/// <summary>
		/// These fields have no initializer, so they start as null.
		/// </summary>
		string mPKID;
		string mItemCode;
		string mTargetCode;
		string mCaliberKey1;
		string mCaliberCode1;
		string mCaliberKey2;
		string mCaliberCode2;
		string mCaliberKey3;
		string mCaliberCode3;
		string mExpr;
		string mStamp;

		#region 非基表数据
		/// <summary>
		/// Display names default to empty strings, so reading them before they are set gives text
		/// rather than null.
		/// </summary>
		string mItemName = "";
		string mTargetName = "";
		string mCaliberKeyName1 = "";
		string mCaliberName1 = "";
		string mCaliberKeyName2 = "";
		string mCaliberName2 = "";
		string mCaliberKeyName3 = "";
		string mCaliberName3 = "";
		#endregion

		public FormulaBase()
		{

		}

		public string PKID
		{
			get{ return mPKID; }
			set{ mPKID = value;}
		}
		public string ItemCode
		{
			get{ return mItemCode; }
			set{ mItemCode = value;}
		}
		public string ItemName
		{
			get{ return mItemName; }
			set{ mItemName = value;}
		}
		public string TargetCode
		{
			get{ return mTargetCode; }
			set{ mTargetCode = value;}
		}
		public string TargetName
		{
			get{ return mTargetName; }
			set{ mTargetName = value;}
		}
		/// <summary>
		/// The three caliber slots are numbered 1 to 3. Each has a key, the key's display name, a
		/// code and the code's display name.
		/// </summary>
		public string CaliberKey1
		{
			get{ return mCaliberKey1; }
			set{ mCaliberKey1 = value;}
		}
		public string CaliberKeyName1
		{
			get{ return mCaliberKeyName1; }
			set{ mCaliberKeyName1 = value;}
		}
		public string CaliberCode1
		{
			get{ return mCaliberCode1; }
			set{ mCaliberCode1 = value;}
		}
		public string CaliberName1
		{
			get{ return mCaliberName1; }
			set{ mCaliberName1 = value;}
		}
		public string CaliberKey2
		{
			get{ return mCaliberKey2; }
			set{ mCaliberKey2 = value;}
		}
		public string CaliberKeyName2
		{
			get{ return mCaliberKeyName2; }
			set{ mCaliberKeyName2 = value;}
		}
		public string CaliberCode2
		{
			get{ return mCaliberCode2; }
			set{ mCaliberCode2 = value;}
		}
		public string CaliberName2
		{
			get{ return mCaliberName2; }
			set{ mCaliberName2 = value;}
		}
		public string CaliberKey3
		{
			get{ return mCaliberKey3; }
			set{ mCaliberKey3 = value;}
		}
		public string CaliberKeyName3
		{
			get{ return mCaliberKeyName3; }
			set{ mCaliberKeyName3 = value;}
		}
		public string CaliberCode3
		{
			get{ return mCaliberCode3; }
			set{ mCaliberCode3 = value;}
		}
		public string CaliberName3
		{
			get{ return mCaliberName3; }
			set{ mCaliberName3 = value;}
		}
		/// <summary>
		/// The expression is held as plain text; nothing here parses or checks it.
		/// </summary>
		public string Expr
		{
			get{ return mExpr; }
			set{ mExpr = value;}
		}
		public string Stamp
		{
			get{ return mStamp; }
			set{ mStamp = value;}
		}
	}
}
