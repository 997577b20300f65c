namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 管理地区档案
	/// </summary>
	public class AreaData
	{
		/// <summary>
		/// No fields or members; the constructor does nothing.
		/// </summary>
		public AreaData()
		{
		}
	}
}
