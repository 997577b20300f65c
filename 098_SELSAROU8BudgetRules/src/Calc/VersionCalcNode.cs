/*
 * Top-level node whose children are item nodes. GetValue and GetTextValue first advance the
 * cursor, then hand the lookup to the child whose key matches the current Item parameter. They
 * return 0 or an empty string when the parameter is of another type or the key is absent.
 */
using System;

namespace SELSARO.U8.Budget.Rules.Calc
{
    public class VersionCalcNode : CalcNode
    {
        public VersionCalcNode()
        {
            CalcNodes.NodeType = CalcNodeType.Item;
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
                    // The key is saved before MoveToNext so that the child reads the next
                    // parameter level.
                    parms.MoveToNext();
                    return CalcNodes[cKey].GetValue(parms, valueindex);
                }
            }
            return 0;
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
            }
            return "";
        }
    }
}
