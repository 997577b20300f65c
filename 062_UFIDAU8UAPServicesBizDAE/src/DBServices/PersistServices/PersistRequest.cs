namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.PersistServices
{
	/// <summary>
	///PersistRequest为改变数据集的请求
	/// </summary>
	public class PersistRequest
	{
		#region 构造方法
		/// <summary>
		/// 建造
		/// </summary>
		public PersistRequest()
		{
		}
		#endregion
	}
}
