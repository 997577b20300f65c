/*
 * Groups the target nodes of one budget item and applies a calculation rule to them. GetValue and
 * GetTextValue answer only when the current parameter asks for the Target level. In that case they
 * hand the lookup to the child with that key after advancing the parameter cursor. CalcTarget
 * first checks IsDataLegal and then lets TargetCalcRule process the children for one value column.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules.Calc
{
    public class TargetGroupCalcNode:CalcNode
    {
        /// <summary>
        /// May stay null, in which case CalcTarget does nothing.
        /// </summary>
        public RuleBase TargetCalcRule;

        public TargetGroupCalcNode()
        {
            CalcNodes.NodeType = CalcNodeType.Target;

        }

        /// <summary>
        /// 取该计算节点的计算值
        /// </summary>
        /// <param name="valueindex">待计算的数据列序号</param>
        /// <returns></returns>
        public override decimal GetValue(CalcParmCollection parms, int valueindex)
        {
            
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType)
            {
                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    //解决不明白的情况
                    string cKey = parms.CurrentCalcParm.Key;
                    // The key is saved before MoveToNext because moving changes CurrentCalcParm;
                    // the child then sees the next level's parameter.
                    parms.MoveToNext();
                    return CalcNodes[cKey].GetValue(parms, valueindex);
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// 判断项目某指标数据是否合理
        /// </summary>
        /// <returns></returns>        
        public bool IsDataLegal()
        {
            // Reads the first child's key, which needs at least four characters. A group whose
            // only target reduces to "3" is not calculated. A first key with '5' as its third
            // character, or '4' to '7' as its fourth, is not calculated either.
            String strOriginTarget = CalcNodes[0].Key;
            if(CalcNodes.Count==1 && BudgetTarget.GetTarget3(strOriginTarget)=="3")
            {
                return false;
            }
            else if ((strOriginTarget[2] == '5') || (strOriginTarget[3] == '4')
                || (strOriginTarget[3] == '5') || (strOriginTarget[3] == '6')
                || (strOriginTarget[3] == '7'))
            {
                return false;
            }
            return true;
        }

        public override void CalcTarget(int valueindex)
        {
            if (!IsDataLegal())
            {
                return;
            }

            if (TargetCalcRule == null)
            {
                return;
            }

            TargetCalcRule.ProcessByRule(CalcNodes,valueindex);
            
        }

        public override string GetTextValue(CalcParmCollection parms, int valueindex)
        {
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType)
            {
                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    //解决不明白的情况
                    string cKey = parms.CurrentCalcParm.Key;
                    parms.MoveToNext();
                    return CalcNodes[cKey].GetTextValue(parms, valueindex);
                }
                else
                {
                    return "";
                }
            }

            return "";
        }

    }
}
