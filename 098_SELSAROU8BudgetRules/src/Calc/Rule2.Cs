using System;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
    public class Rule2:RuleBase
    {
        public Rule2()
            : base()
        {
        }

        public override bool IsTargetFormula(string targetCode, int period)
        {
            string relationType = "";

            relationType = BudgetTarget.GetTarget3(targetCode);
            if (relationType != null)
            {
                switch (relationType)
                {
                    case "1":
                        if (period != 1)
                            return true;
                        else
                            return false;
                    case "2":
                        return true;
                    case "3":
                        return true;
                    case "4":
                        return false;
                }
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
                curNodes[FSCode].CalcNodes[Convert.ToString(i)].Value[valueindex] = BQMsubBQC(i);
                curNodes[FSCode].CalcNodes[Convert.ToString(i)].IsCalced = true;
                curNodes[LJFSCode].CalcNodes[Convert.ToString(i)].Value[valueindex] = AllSQFS(i);
                curNodes[LJFSCode].CalcNodes[Convert.ToString(i)].IsCalced = true;
            }
        }
    }
}
