/*
 * Holds two KPIScorePercentManager objects for dividing performance evaluation weights: a
 * temporary one and a current one, exposed through read/write properties. The constructor creates
 * both, so a new holder never starts with null managers, though callers may replace either one
 * later.
 */
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
    //负载绩效考核分配的类
    public class ProjectRuleInfoHolder
    {
        private KPIScorePercentManager _TempKPIScorePerManager = null;
        public KPIScorePercentManager TempKPIScorePerManager
        {
            get { return _TempKPIScorePerManager; }
            set { _TempKPIScorePerManager = value; }
        }
        private KPIScorePercentManager _KPIScorePerManager = null;
        public KPIScorePercentManager KPIScorePerManager
        {
            get { return _KPIScorePerManager; }
            set { _KPIScorePerManager = value; }
        }
        //绩效考核的被考核人范围
        public StringEX QuizzeeScope
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
        public ProjectRuleInfoHolder()
        {
            // Both managers are created here, so reading either property right after construction
            // gives an object and not null.
            _TempKPIScorePerManager = new KPIScorePercentManager();
            _KPIScorePerManager = new KPIScorePercentManager();
        }
        //检查绩效考核的所有考核表同时被选用的情况
        public BoolEx CheckKPIsPercent()
        {
            return null;
        }
        //生成默认的考核关系
        public BoolEx GenDefaultEvaluateRelation()
        {
            return null;
        }
    }
}
