/*
 * Wraps FormulaAnalyseActual in its plain mode, where each input is a formula name, and passes on
 * the expanded formulas and the N-numbered variables they use.
 */
namespace SELSARO.SYDAFEN.Common.Util
{
	using System.Data;
	using System.Collections.Specialized;

	/// <summary> 
	/// FormulaAnalyse 的摘要说明。
	/// </summary>
	public class FormulaAnalyse
	{
		private FormulaAnalyseActual f; 
		/// <summary>
		/// 公式解析
		/// </summary>
		public FormulaAnalyse(string[] input,DataTable formula,string formulaColumn)
		{
			f = new FormulaAnalyseActual(input,formula,formulaColumn,false);
		}

		public FormulaAnalyse(string[] input,StringDictionary formula)
		{
			f = new FormulaAnalyseActual(input,formula,false);
		}

		public StringDictionary GetFormula()
		{
			return f.GetFormula();
		}

		public string[] GetVariable()
		{
			return f.GetVariable();
		}
	}
}
