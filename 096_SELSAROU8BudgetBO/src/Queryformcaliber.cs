/*
 * Carries one query-form caliber record as five string properties that read and write their
 * backing fields directly, with no checks or conversions.
 */
using SELSARO.U8.Budget.SystemFramework.Utility ;


namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 查询表单口径;
	/// </summary>
	public class Queryformcaliber
	{
		private string mUID ;
		private string mFormCode ;
		private string mCaliberType ;
		private string mCaliberCode ;
		private string mStamp ;
		/// <summary>
		/// Nothing is initialised here, so every property reads null until a caller assigns it.
		/// </summary>
		public Queryformcaliber()
		{

		}
		public string UID
		{
			get
			{
				return mUID ;
			}
			set
			{
				mUID = value ;
			}
		}
		public string FormCode
		{
			get
			{
				return mFormCode ;
			}
			set
			{
				mFormCode = value ;
			}
		}
		public string CaliberType
		{
			get
			{
				return mCaliberType ;
			}
			set
			{
				mCaliberType = value ;
			}
		}
		public string CaliberCode
		{
			get
			{
				return mCaliberCode ;
			}
			set
			{
				mCaliberCode = value ;
			}
		}
		public string Stamp
		{
			get
			{
				return mStamp ;
			}
			set
			{
				mStamp = value ;
			}
		}
	}
}
