/*
 * Evaluates a scheme formula. First, caliber keywords in the expression text are replaced through
 * CustomArchiveAccess, and function keywords are then filled in with the version, period and
 * organisation. Next, the text is parsed by the expression engine held in the login data. Last,
 * its string form is written back onto the same SynExpr object.
 */
using UFIDA.U8.Framework.Expr;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;


namespace SELSARO.U8.Budget.Rules
{
    public class SynCalc : RulesBase
    {
        private CustomArchiveAccess mCusArcAccess = null;
        
        public SynCalc(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin, objTrans)
        {}


        private CustomArchiveAccess GetCusArcAccess()
        {
            if (mCusArcAccess == null)
            {
                mCusArcAccess = new CustomArchiveAccess(base.GetLoginData(), base.Transaction);
            }

            return mCusArcAccess;
        }



        /// <summary>
        /// periodType arrives as text and is converted with BGEnum.ToPeriodType. The organisation
        /// dimension is fixed to "Organ" with designUnit as its code, four further string arguments
        /// are passed empty, and account and year come from the login.
        /// </summary>
        public SynExpr SynFormulaCalculate(SynExpr objSynExpr, string designUnit, string versionCode, string periodType, int periodNum)
        {
            try
            {
                //取得表达式
                string strExpr = objSynExpr.Expr;
                //关键字替换
                strExpr = new ExpressionParse(this.GetLoginData().GetExpr()).ReplaceFunctionExprKey(this.GetCusArcAccess().ReplaceCaliberKey(strExpr), versionCode, (int)BGEnum.ToPeriodType(periodType), periodNum, "Organ", designUnit, "", "", "", "", GetLoginData().AccountID, GetLoginData().YearID);
                //表达式解析
                GetLoginData().GetExpr().Parse(strExpr);

                // The parse and this check use the same engine from the login data. On error,
                // CalcResult keeps its earlier value and the object is returned as it came in.
                if (!base.GetLoginData().GetExpr().HasError())
                {
                    objSynExpr.CalcResult = base.GetLoginData().GetExpr().ToString();
                }
                return objSynExpr;

            }
            catch (AppException ex)
            {
                throw ex;
            }
        }
    }
}
