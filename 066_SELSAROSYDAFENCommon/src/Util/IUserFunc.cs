using System;
using System.Collections.Specialized;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// 用户函数接口，函数格式统一为：TAG{定制：指标，币种};所有返回值均以字符返回，用户函数执行引擎对返回字符解析，转换成指定值进行展现。
	/// 如果执行发生异常，将非预期返回“错误”两个字符。
	/// 用户函数处理器处理逻辑：字符串返回处理器，处理用户函数参数并进行返回计算，如果用户函数需要引用其它函数的返回值，那么用户函数处理器
	/// 需要对己处理的逻辑进行保存，处理器中保存一个对象引用。字符用户函数处理器返回结果时，返回结果需要用户进行换算，转换为UE可展现的内容。
	/// </summary>
	public interface IUserFunc
	{
		/// <summary>
		/// 返回解析后的结果
		/// </summary>
		StringDictionary Result
		{
			// Holds the parsed pieces of the last function handled, as string keys and values.
			get;
		}
		/// <summary>
		/// 用户函数的名称
		/// </summary>
		String Name
		{
			// Name of the user function this implementation handles.
			get;
		}
		/// <summary>
		/// 解析用户函数
		/// </summary>
		/// <param name="func">用户函数，格式为TAG{定制}</param>
		/// <returns></returns>
		bool Parse(string func);

		/// <summary>
		/// 执行用户函数功能
		/// </summary>
		/// <param name="func">用户函数，格式为TAG{定制}</param>
		/// <returns></returns>
		string Calc(string func);

		/// <summary>
		/// 先检测预计算缓存，如果存在结果则返回，否则进行解析计算
		/// </summary>
		/// <param name="func">用户函数，格式为TAG{定制}</param>
		/// <returns></returns>
		string FindAndCalc(string func);
		
		/// <summary>
		/// 先检测预计算缓存，如果存在结果则返回，否则进行解析，将0替换成0.00返回
		/// </summary>
		/// <param name="func">用户函数，格式为TAG{定制}</param>
		/// <returns></returns>
		string FindAndReplaceZero(string func);
	}
}
