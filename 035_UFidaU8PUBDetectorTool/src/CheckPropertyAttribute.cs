using System;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 标记检测项目中由 SystemChecks 按同名属性赋值的属性（如服务器名）。
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class CheckPropertyAttribute : Attribute
	{
	}
}
