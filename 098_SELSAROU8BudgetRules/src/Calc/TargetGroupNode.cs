/*
 * Holds the caliber-level children under a target and returns their values for the current
 * calculation parameter. When the parameter asks for this caliber level with the same CaliberKey,
 * the lookup goes to the child with the parameter's key after the cursor advances. Otherwise the
 * node sums all children, but only when BudgetTarget.IsTotal accepts parms.TargetCode, and returns
 * 0 if not. Text is returned only on the matched path.
 */
using System;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
    public class TargetGroupNode:CalcNode
    {
        public CaliberOrder caliberOrder;

        public TargetGroupNode()
        {
            CalcNodes.NodeType = CalcNodeType.Caliber;

        }

        /// <summary>
        /// 得到某项目某指标的数据值
        /// </summary>
        public override decimal GetValue(CalcParmCollection parms, int valueindex)
        {
            int nSavepos;

            // Both node type and CaliberKey must match; a caliber parameter with another caliber
            // key falls through to the summing branches.
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType && parms.CurrentCalcParm.CaliberKey ==CalcNodes.CaliberKey)
            {

                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    //解决不明白的情况
                    string ccKey = parms.CurrentCalcParm.Key;
                    parms.MoveToNext();

                    return CalcNodes[ccKey].GetValue(parms, valueindex);
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                if (parms.CurrentCalcParm.NodeType != CalcNodeType.Caliber)
                {
                    if (!BudgetTarget.IsTotal(parms.TargetCode))
                        return 0;

                    decimal t = 0;

                    // Each child's GetValue can advance the parameter cursor, so Point is reset
                    // after every child to let all children read from the same position.
                    nSavepos = parms.Point;
                    foreach (Object node1 in CalcNodes)
                    {
                        CalcNode caliberNode = (CalcNode)node1;
                        t += caliberNode.GetValue(parms, valueindex);
                        parms.Point = nSavepos;

                    }
                    return t;
                }
                else
                {
                    // This is the same sum as above for a caliber parameter of another key, except
                    // that any exception turns the whole result into 0.
                    try
                    {
                        if (!BudgetTarget.IsTotal(parms.TargetCode))
                            return 0;
                        decimal t = 0;
                        nSavepos = parms.Point;
                        foreach (Object node1 in CalcNodes)
                        {
                            CalcNode caliberNode = (CalcNode)node1;
                            t += caliberNode.GetValue(parms, valueindex);
                            parms.Point = nSavepos;

                        }

                        return t;
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
            }
        }

        public override string GetTextValue(CalcParmCollection parms, int valueindex)
        {
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType && parms.CurrentCalcParm.CaliberKey == CalcNodes.CaliberKey)
            {

                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    //解决不明白的情况
                    string ccKey = parms.CurrentCalcParm.Key;
                    parms.MoveToNext();

                    return CalcNodes[ccKey].GetTextValue(parms, valueindex);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                // Only the matched caliber path yields text; every other path returns an empty
                // string.
                if (parms.CurrentCalcParm.NodeType != CalcNodeType.Caliber)
                {

                    return "";
                }
                else
                {
                    try
                    {
                        return "";
                    }
                    catch (Exception)
                    {
                        return "";
                    }
                }
            }
        }
    }
}
