using System.Collections;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// Summary description for IReplaceStrategy.
	/// </summary>
	public interface IReplaceStrategy
	{
		/// <summary>
		/// 实现指定的资源包替换缓存中内容的方法(多态)
		/// </summary>
		/// <param name="resCache">资源列表</param>
		/// <param name="resPkg">资源包</param>
		void ResPkgReplace(ref IList resCache,ResourcePackage resPkg);
	}
}
