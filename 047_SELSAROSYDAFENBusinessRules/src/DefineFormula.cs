/*
 * Saves a formula definition for a sample by opening a DefineFormulaAccess on the stored
 * connection string and returning that access call's update result.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.BusinessRules
{
    public class DefineFormula : RuleBase
    {
        private string mAccConnStr;

        public DefineFormula(string AccConnStr): base(AccConnStr)
		{
            mAccConnStr = AccConnStr;
		}

        #region 设计录入公式_供C#新客户端使用
        public bool UpdateFormula(string sampleID, SampleFormulaData formula)
        {
            using (DefineFormulaAccess vefs = new DefineFormulaAccess(mAccConnStr))
            {
                return vefs.UpdateFormulaData(sampleID, formula);
            }
        }
        #endregion

    }
}
