/*
 * Plain data holder for a formula that belongs to a form: id, form code, a numeric type, error
 * text, the formula text and a stamp, each exposed through an unchecked get/set property.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for Formformula.
	/// </summary>
	public class Formformula
	{
		public Formformula()
		{
		}

		#region	Properties
		
		private string mID;
		private string mFormCode;
		/// <summary>
		/// A bare int; nothing here ties it to an enum or a range.
		/// </summary>
		private int mType;
		private string mErrInfo;
		private string mFormula;
		private string mStamp;

		public string ID
		{
			get {return mID;}
			set {mID = value;}
		}

		public string FormCode
		{
			get {return mFormCode;}
			set {mFormCode = value;}
		}

		public int Type
		{
			get {return mType;}
			set {mType = value;}
		}

		public string ErrInfo
		{
			get {return mErrInfo;}
			set {mErrInfo = value;}
		}

		public string Formula
		{
			get {return mFormula;}
			set {mFormula = value;}
		}

		public string Stamp
		{
			get {return mStamp;}
			set {mStamp = value;}
		}


		#endregion
	}
}
