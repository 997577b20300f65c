namespace SELSARO.SYDAFEN.BusinessFacade
{
	/// <summary>
	/// 分摊／结转系统
	/// </summary>
	public class DevolveSystem
	{
		/// <summary>
		/// The class holds no state and its constructor does nothing.
		/// </summary>
		public DevolveSystem()
		{
		}
	}
}
