namespace SelsaRo.U8.Framework.Resource
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Summary description for MacroHandlerInfo.
	/// </summary>
	[ComVisible(false)]
	public class MacroHandlerInfo 
	{
		/// <summary>
		/// 宏处理委托
		/// </summary>
		public MacroHandler Handler;

		/// <summary>
		/// 获取或设置宏标记，在TextReader中被替换的宏文本内容
		/// </summary>
		public string Flag
		{
			get
			{
				return this.__flag;
			}
			set
			{
				this.__flag = value;
			}
		}

		/// <summary>
		/// Defaults to an empty marker until one is set through the constructor or the property.
		/// </summary>
		private string __flag = "";

		/// <summary>
		/// 构造函数
		/// </summary>
		public MacroHandlerInfo()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public MacroHandlerInfo(string flag)
		{
			// This is the text that triggers the handler, e.g. "@" for account variables.
			this.Flag = flag;
		}
	}
}
