namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	///  常量定义
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
    internal class ConstDef
	{
		/// <summary>
		/// 资源参数标志符###【{resid:Common.XX.XX}、{resid:NameSpace:{resid:Common.XX.E}】
		/// </summary>
		public const string ArgResIdPrefix="resid:";
		/// <summary>
		/// 语言文件在相对路径前缀
		/// </summary>
		public const string SubPathOfLanguages="languages\\";
		/// <summary>
		/// 交易故事词典所在目录
		/// </summary>
		public const string SubPathOfTradeGlossary="Glossary\\";

		private ConstDef()
		{
		}
	}
}
