/*
 * Declares validation settings: the bNull flag, minimum and maximum kept as strings, and a
 * regular-expression string.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IDefaultValidate 的摘要说明。
	/// </summary>
	public interface IDefaultValidate 
	{
		bool bNull
		{
			get;
			set;
		}
		string MaxValue
		{
			get;
			set;
		}
		string MinValue
		{
			get;
			set;
		}
		string RegExpression
		{
			get;
			set;
		}
	}
}
