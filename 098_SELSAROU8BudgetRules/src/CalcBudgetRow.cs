/*
 * A plain data record: version, item, target and period pin down one budget value, and three
 * caliber key/code slots narrow it further.
 */
using static SELSARO.U8.Budget.BO.BGEnum;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 包含高级筛选数据的预算数据
    /// </summary>
    public class CalcBudgetRow
    {
        public string VersionCode;
        public string ItemCode;
        public string TargetCode;
        public PeriodType PeriodType;
        public int Period;
        /// <summary>
        /// The caliber slots start as empty strings, not null.
        /// </summary>
        public string CaliberKey1 = "";
        public string CaliberCode1 = "";
        public string CaliberKey2 = "";
        public string CaliberCode2 = "";
        public string CaliberKey3 = "";
        public string CaliberCode3 = "";
    }
}
