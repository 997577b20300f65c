/*
 * Declares how a value is computed: a FuncLevel scope, a FuncExpression kind and an Algorithm
 * string.
 */
namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IExpression 的摘要说明。
	/// </summary>
	public interface IExpression
	{
		FuncLevel FuncLevel
		{
			set;
			get;
		}
		FuncExpression FuncExpression
		{
			set;
			get;
		}
		string Algorithm
		{
			set;
			get;
		}

	}

}
