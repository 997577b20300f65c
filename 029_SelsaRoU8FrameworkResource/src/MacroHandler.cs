namespace SelsaRo.U8.Framework.Resource
{
	/// <summary>
	/// 宏处理委托
	/// </summary>
	/// <param name="inputTxt">被处理的宏文本</param>
	public delegate string MacroHandler(string inputTxt);
}
