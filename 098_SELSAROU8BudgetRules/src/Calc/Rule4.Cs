using System;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
    public class Rule4:RuleBase
    {
        public Rule4()
            : base()
        {
        }

        public override bool IsTargetFormula(string targetCode, int period)
        {
            string relationType = "";

            relationType = BudgetTarget.GetTarget3(targetCode);
            switch (relationType)
            {
                    case "1":
                        return true;
                    case "2":
                        return false;
                    case "3":
                        return true;
                    case "4":
                        return true;
 
            }
            return base.IsTargetFormula(targetCode, period);
        }

        public override void ProcessByRule(CalcNodeCollection nodes, int valueindex)
        {
            base.ProcessByRule(nodes, valueindex);
            for (int i = 1; i <= MaxPeriod; i++)
            {
                if (i != 1)
                {
                    curNodes[QCCode].CalcNodes[Convert.ToString(i)].Value[valueindex] = SQM(i);
                    curNodes[QCCode].CalcNodes[Convert.ToString(i)].IsCalced = true;
                }
                curNodes[QMCode].CalcNodes[Convert.ToString(i)].Value[valueindex] = BQCaddBFS(i);
                curNodes[QMCode].CalcNodes[Convert.ToString(i)].IsCalced = true;
                curNodes[LJFSCode].CalcNodes[Convert.ToString(i)].Value[valueindex] = AllSQFS(i);
                curNodes[LJFSCode].CalcNodes[Convert.ToString(i)].IsCalced = true;
            }
        }
    }
}
