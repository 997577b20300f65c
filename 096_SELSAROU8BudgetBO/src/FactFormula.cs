namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// FactFormula 的摘要说明。
	/// </summary>
	public class FactFormula : FormulaBase
	{
		/// <summary>
		/// This class adds nothing to FormulaBase.
		/// </summary>
		public FactFormula()
		{

		}
	}
}
