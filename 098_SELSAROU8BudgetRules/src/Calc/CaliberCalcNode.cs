/*
 * Tree node for one caliber value whose children form the next level down. GetValue and
 * GetTextValue consume the current lookup step when it names the children's level and caliber key.
 * Otherwise they aggregate over all children, summing values or concatenating texts, but only when
 * BudgetTarget.IsTotal allows totals for the path's target code. A path that names no step for
 * this caliber thus gets the total over its codes.
 */
using System;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CaliberCalcNode : CalcNode
	{
		/// <summary>
		/// The lookups here compare against the children's CalcNodes.CaliberKey, not against these
		/// two fields.
		/// </summary>
		public CaliberOrder caliberOrder;
		public string CaliberKey;
        public CaliberCalcNode()
        {
        }
        public override decimal GetValue(CalcParmCollection parms, int valueindex)
        {
            // Direct hit: the step names this level and the same caliber key, so its key picks
            // exactly one child and the cursor advances.
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType &&
                parms.CurrentCalcParm.CaliberKey == CalcNodes.CaliberKey)
            {
                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    string key = parms.CurrentCalcParm.Key;
                    parms.MoveToNext();
                    // A child whose own children are again a caliber level is descended into
                    // without an IsAuthed check; only a child leading to another kind of level
                    // must be authorized.
                    if (CalcNodes[key].CalcNodes.NodeType == CalcNodeType.Caliber)
                        return CalcNodes[key].GetValue(parms, valueindex);
                    else
                    {
                        if (CalcNodes[key].IsAuthed)
                            return CalcNodes[key].GetValue(parms, valueindex);
                        else
                            return 0;
                    }
                }
                else
                {
                    // A matching step with an unknown key reads as 0, not as a total.
                    return 0;
                }
            }
            else
            {
                // The step is for another level, so this caliber is not specified and all children
                // are totalled.
                if (parms.CurrentCalcParm.NodeType != CalcNodes.NodeType)
                {
                    //满足条件的节点都要合计，而不是只合计第一个找到的节点
                    if (!BudgetTarget.IsTotal(parms.TargetCode))
                        return 0;
                    else
                    {
                        decimal sum = 0;
                        //记下原指针位置
                        int p = parms.Point;
                        foreach (CalcNode node in CalcNodes)
                        {
                            if (node.CalcNodes.NodeType == CalcNodeType.Caliber)
                                sum = sum + node.GetValue(parms, valueindex);
                            else
                            {
                                if (node.IsAuthed)
                                    sum = sum + node.GetValue(parms, valueindex);
                            }
                            parms.Point = p;
                        }
                        return sum;
                    }
                }
                else
                {
                    // The step is for a caliber level but names another caliber key: the same
                    // totalling runs, and any exception from a child lookup turns the whole sum
                    // into 0.
                    try
                    {
                        if (!BudgetTarget.IsTotal(parms.TargetCode))
                            return 0;
                        decimal sum = 0;
                        //记下原指针位置
                        int p = parms.Point;
                        foreach (CalcNode node in CalcNodes)
                        {
                            if (node.CalcNodes.NodeType == CalcNodeType.Caliber)
                                sum = sum + node.GetValue(parms, valueindex);
                            else
                            {
                                if (node.IsAuthed)
                                    sum = sum + node.GetValue(parms, valueindex);
                            }
                            parms.Point = p;
                        }
                        return sum;
                    }
                    catch (Exception)
                    {
                        return 0;
                    }
                }
            }
        }
        /// <summary>
        /// Same routing as GetValue, but child texts are joined in insertion order, e.g. "a" and
        /// "b" give "ab", and IsAuthed is never checked.
        /// </summary>
        public override string GetTextValue(CalcParmCollection parms, int valueindex)
        {
            if (parms.CurrentCalcParm.NodeType == CalcNodes.NodeType &&
                parms.CurrentCalcParm.CaliberKey == CalcNodes.CaliberKey)
            {
                if (CalcNodes.Contains(parms.CurrentCalcParm.Key))
                {
                    string key = parms.CurrentCalcParm.Key;
                    parms.MoveToNext();
                    return CalcNodes[key].GetTextValue(parms, valueindex);
                }
                else
                {
                    return "";
                }
            }
            else
            {
                if (parms.CurrentCalcParm.NodeType != CalcNodes.NodeType)
                {
                    
                    if (!BudgetTarget.IsTotal(parms.TargetCode))
                        return "";
                    else
                    {
                        System.Text.StringBuilder sum = new System.Text.StringBuilder();
                        //记下原指针位置
                        int p = parms.Point;
                        foreach (CalcNode node in CalcNodes)
                        {
                            sum.Append( node.GetTextValue(parms, valueindex));
                            parms.Point = p;
                        }
                        return sum.ToString();
                    }
                }
                else
                {
                    // Any exception in this concatenation path yields an empty string.
                    try
                    {
                        if (!BudgetTarget.IsTotal(parms.TargetCode))
                            return "";
                        System.Text.StringBuilder sum = new System.Text.StringBuilder();
                        //记下原指针位置
                        int p = parms.Point;
                        foreach (CalcNode node in CalcNodes)
                        {
                            sum.Append(node.GetTextValue(parms, valueindex));
                            parms.Point = p;
                        }
                        return sum.ToString();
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
