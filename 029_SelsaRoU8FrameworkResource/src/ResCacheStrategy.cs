namespace SelsaRo.U8.Framework.Resource
{
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// 资源缓存策略枚举
	/// </summary>
	[ComVisible(false)]
	public enum ResCacheStrategy
	{
		/// <summary>
		/// 采用资源包被访问次数为淘汰条件
		/// </summary>
		ACCESSCOUNT=0,

		/// <summary>
		/// 采用资源包被访问的最近时间为淘汰条件
		/// </summary>
		LATESTTIME=1,
	}
}
