/*
 * Returns the stored numeric or text value at the requested index, without reading the parameter
 * path or any child node.
 */
namespace SELSARO.U8.Budget.Rules.Calc
{
	/// <summary>
	/// PeriodCalcNode 的摘要说明。
	/// </summary>
	public class PeriodCalcNode : CalcNode
	{
		public PeriodCalcNode()
		{
		}


		public override decimal GetValue( CalcParmCollection parms,int valueindex )
		{
			return this.Value[valueindex];
		}
 

		public override string GetTextValue( CalcParmCollection parms,int valueindex )
		{
			return this.TextValue[valueindex] ;
		}
	}
}
