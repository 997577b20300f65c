namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	///  检测项类别
	/// </summary>
	public enum Category
	{
		/// <summary>
		/// 未去重的种类
		/// </summary>
		None = 0,

		/// <summary>
		/// 客户端检测项目种类
		/// </summary>
		Client = 1,
		
		/// <summary>
		/// 应用服务器检测项目种类
		/// </summary>
		AppSrv = 2,

		/// <summary>
		/// 数据库检测项目种类
		/// </summary>
		DataSrv = 4,

		/// <summary>
		/// 双方公共类别
		/// </summary>
		Common = 7
	}
}
