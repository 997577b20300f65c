using System.Security.Permissions;
using SelsaRo.U8.Framework.Resource;
namespace SelsaRo.U8.WELNOREN.Exceptions
{
	/// <summary>
	/// 描 述：错误类型的枚举常量，类似于状态信息传递部件用的枚举常量
	/// </summary>
	public enum EnumProcessResultType : int
	{
		/// <summary>
		/// 成功
		/// </summary>
		Success	= 0x00000001,
        /// <summary>
        /// 警告信息
        /// </summary>
        Warning	= 0x00000002,
        /// <summary>
        /// 错误信息
        /// </summary>
        Error	= 0x00000004,
		/// <summary>
		/// 提示信息
		/// </summary>
		Info	= 0x00000008
	}
}
