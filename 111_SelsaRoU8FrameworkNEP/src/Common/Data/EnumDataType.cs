namespace SelsaRo.U8.Framework.NEP.Common.Data
{
	/// <summary>
	/// 函数返回值类型，即 ServiceFunction.ReturnType 的取值（服务库 xml 的 ReturnType 节点）。
	/// </summary>
	public struct EnumDataType
	{
		public const int Number = 0;
		public const int String = 1;
		public const int Object = 2;
	}
}
