using System;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 帐套变量替换包装
	/// </summary>
	[Guid("4502F641-8C09-410b-A9B2-E2FE3A22840A"),
	ClassInterface(ClassInterfaceType.AutoDual)]
	public class TradeVariableReplaceWrapper
	{
		/// <summary>
		/// 帐套变量格式化器
		/// </summary>
		private TradeVariableFormatter _formatter=new TradeVariableFormatter();

		/// <summary>
		/// 构造函数
		/// </summary>
		public TradeVariableReplaceWrapper()
		{}

		/// <summary>
		/// 格式化字符串。默认使用的是当前线程的帐套信息
		/// </summary>
		/// <param name="sResource">被格式化的字符串</param>
		/// <returns>返回格式化后的字符串</returns>
		public string Replace(string sResource)
		{
			// All COM callers of one wrapper share a single formatter and its output buffer.
			return _formatter.Format(sResource);
		}
		
		/// <summary>
		/// 格式化字符串。默认使用的是当前线程的本地语言
		/// </summary>
		/// <param name="sResource">被格式化的字符串</param>
		/// <param name="sTradeId">帐套ID，为空时使用当前线程帐套</param>
		/// <returns>返回格式化后的字符串</returns>
		public string ReplaceByTradeID(string sResource,string sTradeId)
		{
			// A blank account ID falls back to the current thread's account inside Format.
			return _formatter.Format(sResource,sTradeId);
		}
	}
}
