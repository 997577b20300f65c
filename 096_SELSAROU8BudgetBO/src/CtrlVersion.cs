/*
 * Holds a version code and its stamp as two plain string properties, both null until assigned.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// CtrlVersion 的摘要说明。
	/// </summary>
	public class CtrlVersion
	{

		private string mVersionCode;
		private string mStamp;

		public CtrlVersion()
		{
		}

		public string VersionCode
		{
			get
			{
				return mVersionCode;
			}
			set
			{
				mVersionCode = value;
			}
		}

		public string Stamp
		{
			get
			{
				return mStamp;
			}
			set
			{
				mStamp = value;
			}
		}

	}
}
