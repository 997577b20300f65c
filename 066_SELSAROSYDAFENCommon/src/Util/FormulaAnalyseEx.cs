/*
 * Wraps FormulaAnalyseActual in its extended mode, where each input is itself an expression whose
 * N-numbered names are expanded, and passes on the results and the variables they use.
 */
namespace SELSARO.SYDAFEN.Common.Util
{
	using System.Data;
	using System.Collections.Specialized;

	/// <summary>
	/// FormulaAnalyseEx 的摘要说明。
	/// </summary>
	public class FormulaAnalyseEx
	{
		private FormulaAnalyseActual f;

		public FormulaAnalyseEx(string[] input,DataTable formula,string formulaColumn)
		{
			f = new FormulaAnalyseActual(input,formula,formulaColumn,true);
		}
		/// <summary>
		/// 公式解析扩展
		/// </summary>
		public FormulaAnalyseEx(string[] input,StringDictionary formula)
		{
			f = new FormulaAnalyseActual(input,formula,true);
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
