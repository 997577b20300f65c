/*
 * Reads formula definitions for a sample ID and saves them, passing each call to a lower-layer
 * object built from the connection string stored at construction. Every read opens a
 * DefineFormulaAccess in a using block, so it is disposed once its single query returns or throws.
 * The Full and Alias regions mirror each other and differ only in which access method they call.
 * The Common and UserFunction variants pass fixed pairs of type codes to one typed query.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessRules;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	public class DefineFormulaSystem:SystemBase
	{
		/// <summary>
		/// Held here so each method can build its own access or rules object from it.
		/// </summary>
		private string mAccConnStr;

		public DefineFormulaSystem(string AccConnStr):base(AccConnStr)
		{
			mAccConnStr=AccConnStr;
		}

		#region Full_Name
		
		public SampleFormulaData GetFormulaBySampleID_Full(string sampleID)
		{
			using (DefineFormulaAccess dAccess = new DefineFormulaAccess(mAccConnStr))
			{
				return dAccess.GetFormulaBySampleID_Full(sampleID);
			}
		}

		public SampleFormulaData GetCommonFormulaBySampleID_Full(string sampleID)
		{
			using (DefineFormulaAccess dAccess = new DefineFormulaAccess(mAccConnStr))
			{
				return dAccess.GetFormulaBySampleIDandFormulaType_Full(sampleID,"D","D");
			}
		}

		public SampleFormulaData GetUserFunctionFormulaBySampleID_Full(string sampleID)
		{
			using (DefineFormulaAccess dAccess = new DefineFormulaAccess(mAccConnStr))
			{
				return dAccess.GetFormulaBySampleIDandFormulaType_Full(sampleID,"S","Q");
			}
		}
		#endregion

		//保存指标定义公式
		public bool UpdateFormula(string sampleID,SampleFormulaData formula)
		{
			// Saving goes through the rules-layer DefineFormula instead of the access class, and
			// it is not wrapped in a using block.
			DefineFormula defFoumual=new DefineFormula(mAccConnStr);
			return defFoumual.UpdateFormula(sampleID,formula);
		}

		#region Alias_Name
		
		public SampleFormulaData GetFormulaBySampleID_Alias(string sampleID)
		{
			using (DefineFormulaAccess dAccess = new DefineFormulaAccess(mAccConnStr))
			{
				return dAccess.GetFormulaBySampleID_Alias(sampleID);
			}
		}

		public SampleFormulaData GetCommonFormulaBySampleID_Alias(string sampleID)
		{
			using (DefineFormulaAccess dAccess = new DefineFormulaAccess(mAccConnStr))
			{
				return dAccess.GetFormulaBySampleIDandFormulaType_Alias(sampleID,"D","D");
			}
		}

		public SampleFormulaData GetUserFunctionFormulaBySampleID_Alias(string sampleID)
		{
			using (DefineFormulaAccess dAccess = new DefineFormulaAccess(mAccConnStr))
			{
				return dAccess.GetFormulaBySampleIDandFormulaType_Alias(sampleID,"S","Q");
			}
		}
		#endregion

		public void GetAnalysedFormulaByAliasArray(string sampleID,string[] aliasArray)
		{}

		public void GetAnalyseFormulaByFormulaData(string sampleID,SampleFormulaData formula)
		{}


	}
}
