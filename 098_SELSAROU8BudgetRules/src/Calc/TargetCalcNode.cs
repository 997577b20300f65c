/*
 * Returns the value of one budget target for the period asked for in the current calculation
 * parameter, using child nodes keyed by period. GetValue branches on the third character of Key:
 * '1' goes to GetQCValue, '2' and '5' go to GetFSValue, and '3' and '4' go to GetLJFS_QMValue.
 * Each of these compares the requested period type with the PeriodType field, which is the
 * granularity at which this target's children are stored. Each also uses the inherited BeginPeriod
 * and EndPeriod month range, where a BeginPeriod of 0 means the whole year. Opening values take
 * the first period in range, flow values sum the periods in range, and cumulative and closing
 * values take the last period.
 */
using System;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
namespace SELSARO.U8.Budget.Rules.Calc
{
    public class TargetCalcNode:CalcNode
    {
        /// <summary>
        /// Root of the calculation tree; only its IsPeriodValid flag is read here. That flag
        /// decides whether BeginPeriod and EndPeriod limit year totals or all periods are used, so
        /// it must be set before a ranged query reaches that check.
        /// </summary>
        CalcTree mRootTree;
        //主要是为了累计数方法中使用。
        public PeriodType PeriodType;

        /// <summary>
        /// Children are period nodes, keyed "1".."12" for months or "1".."4" for quarters, as the
        /// lookups below assume.
        /// </summary>
        public TargetCalcNode()
        {
            CalcNodes.NodeType = CalcNodeType.Period;

        }



        /// <summary>
        /// 取当前事件节点中所引用计算树的根节点
        /// </summary>
        public CalcTree RootTree
        {
            get
            {
                return mRootTree;
            }
            set 
            {
                mRootTree = value;
            }
        }
      
  

        /// <summary>
        /// 取该计算节点的计算值
        /// </summary>
        /// <param name="valueindex">待计算的数据列序号</param>
        /// <returns></returns>
        public override decimal GetValue(CalcParmCollection parms, int valueindex)
        {
            // Key must have at least three characters; its third character selects the kind of
            // target value.
            switch (Key[2])
            {
                //期初数
                case '1':
                    {
                        return GetQCValue(parms, valueindex);

                    }
                   
                // '5' is computed exactly like '2', as a flow over the requested periods.
                case '5':
                    {
                        //根据当前要计算的期间类型 来取值。
                        return GetFSValue(parms, valueindex); 
                    }
                //粉色， 手式输入的期间数量
                case '2':
                    {
                        return GetFSValue(parms, valueindex); ;
                    }

                //累计数 与 期末数
                case '3':
                // '3' and '4' share one path that takes the value at the end of the requested
                // range.
                case '4':
                    {
                        return GetLJFS_QMValue(parms, valueindex);
                    }
    
            }
            // Any other third character yields 0.
            return 0;
        }


        public override string GetTextValue(CalcParmCollection parms, int valueindex)
        {
            // Text exists only for '5' targets and comes from the child keyed by the current
            // parameter key; the parameter's node type is not checked.
            if (Key[2] == '5')
            {
                return CalcNodes[parms.CurrentCalcParm.Key].GetTextValue(parms, valueindex);

            }

            return "";
        }




        /// <summary>
        /// 取贡献式的期间数据值
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="valueindex"></param>
        /// <returns></returns>
        decimal GetQCValue(CalcParmCollection parms, int valueindex)
        {
            decimal nReturnValue=0;

            // Opening value: picks a single period, the first one in the requested range.
            switch (parms.CurrentCalcParm.PeriodType)
            {
                case PeriodType.NotPeriod://年季
                case PeriodType.Year://年度
                    {
                        // Whole year: the first child's stored Value column is read directly,
                        // without calling its GetValue.
                        if (BeginPeriod == 0)
                        {
                            nReturnValue= CalcNodes[0].Value[valueindex];
                        }
                        else
                        {
                            // Yearly storage has one meaningful child, so the range does not
                            // matter.
                            if (PeriodType == PeriodType.NotPeriod || PeriodType == PeriodType.Year)
                            {
                                nReturnValue=CalcNodes[0].Value[valueindex];
                            }
                            else if (PeriodType == PeriodType.Season)
                            {
                                //有效期间
                                if (mRootTree.IsPeriodValid)
                                {
                                    // Index of the quarter holding BeginPeriod, e.g. BeginPeriod 5
                                    // gives (5+2)/3-1 = 1, the second quarter.
                                    nReturnValue= CalcNodes[(BeginPeriod + 2) / 3 - 1].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= CalcNodes[0].GetValue(parms, valueindex);
                                }
                            }
                            else
                            {
                                //如果是季度，则只取季度数据，如果不是，则类为月度
                                if (mRootTree.IsPeriodValid)
                                {
                                    // Monthly storage: the child at index BeginPeriod-1, e.g.
                                    // month 5 at index 4; without a valid period the first child
                                    // is used.
                                    nReturnValue= CalcNodes[BeginPeriod - 1].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= CalcNodes[0].GetValue(parms, valueindex);
                                }
                            }
                        }
                        break;
                    }
                case PeriodType.Season://期间
                    {
                        // A season cannot be taken from yearly storage, so the result is 0.
                        if (PeriodType == PeriodType.NotPeriod || PeriodType == PeriodType.Year)
                        {
                            nReturnValue= 0;
                        }
                        else if (PeriodType == PeriodType.Season)
                        {
                            //区间为全年
                            if (BeginPeriod == 0)
                            {
                                nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                            }
                            else
                            {
                                // The quarter counts only if its first month lies in the range,
                                // e.g. quarter 2 (month 4) with range 4-9 is read, with range 5-9
                                // it yields 0.
                                if (Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 >= BeginPeriod && Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 <= EndPeriod)
                                {
                                    nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= 0;
                                }
                            }
                        }
                        else
                        {
                            //如果是季度，则只取季度数据，如果不是，则类为月度

                            //区间为全年
                            if (BeginPeriod == 0)
                            {
                                // Monthly storage, whole year: the opening of quarter n is month
                                // 3n-2, e.g. quarter "3" reads month "7".
                                nReturnValue = CalcNodes[Convert.ToString(Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2)].GetValue(parms, valueindex);
                            }
                            else
                            {
                                // When BeginPeriod is not before the quarter's first month,
                                // BeginPeriod's own month is read instead, e.g. quarter 2 with
                                // BeginPeriod 5 reads month "5".
                                if (Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 > BeginPeriod)
                                {
                                    nReturnValue = CalcNodes[Convert.ToString(Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2)].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= CalcNodes[Convert.ToString(BeginPeriod)].GetValue(parms, valueindex);
                                }
                            }
                        }
                        break;
                    }
                case PeriodType.Month://日
                    {
                        // Monthly requests are answered only from monthly storage; coarser storage
                        // returns 0.
                        if (PeriodType != PeriodType.Month)
                        {
                            nReturnValue=0;
                        }
                        else
                        {
                            nReturnValue=CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);

                        }
                        break;
                    }
                // Unknown requested period types yield 0.
                default:
                    {
                        nReturnValue=0;
                        break;
                    }

            }
            return nReturnValue;
        }

        /// <summary>
        /// 取粉色的期间值
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="valueindex"></param>
        /// <returns></returns>
        decimal GetFSValue(CalcParmCollection parms, int valueindex)
        {
            decimal nReturnValue=0;

            // Flow value: sums every stored period inside the requested range.
            switch (parms.CurrentCalcParm.PeriodType)
            {
                case PeriodType.NotPeriod://年季
                case PeriodType.Year://年度
                    {
                        if (BeginPeriod == 0)
                        {
                            // Whole year: adds every child's GetValue, whatever the storage
                            // granularity.
                            foreach (CalcNode node in this.CalcNodes)
                            {
                                nReturnValue += node.GetValue(parms, valueindex);
                            }
                        }
                        else
                        {
                            if (PeriodType == PeriodType.NotPeriod || PeriodType == PeriodType.Year)
                            {
                                // Yearly storage with a range still returns the single yearly
                                // child.
                                nReturnValue=CalcNodes[0].GetValue(parms, valueindex);
                            }
                            else if (PeriodType ==  PeriodType.Season)
                            {
                                //有效期间
                                if (mRootTree.IsPeriodValid)
                                {
                                    for (int i = 1; i <= 4; i++)
                                    {
                                        // Quarter i is counted when its first month 3i-2 is in
                                        // range, e.g. range 4-9 adds quarter 2 (month 4) and
                                        // quarter 3 (month 7).
                                        if (i * 3 - 2 >= BeginPeriod && i * 3 - 2 <= EndPeriod)
                                        {
                                            nReturnValue += CalcNodes[i.ToString()].GetValue(parms, valueindex);
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a valid period all four quarters are added and the
                                    // range is ignored.
                                    for (int i = 1; i <= 4; i++)
                                    {
                                        nReturnValue += CalcNodes[i.ToString()].GetValue(parms, valueindex);
                                    }
                                }
                            }
                            else
                            {
                                //如果是季度，则只取季度数据，如果不是，则类为月度
                                if (mRootTree.IsPeriodValid)
                                {
                                    // Months BeginPeriod through EndPeriod are added inclusively,
                                    // e.g. range 3-5 adds months "3", "4" and "5".
                                    for (int i = BeginPeriod; i <= EndPeriod; i++)
                                    {
                                        nReturnValue += CalcNodes[i.ToString()].GetValue(parms, valueindex);
                                    }
                                }
                                else
                                {
                                    // Without a valid period all twelve months are added.
                                    for (int i = 1; i <= 12; i++)
                                    {
                                        nReturnValue += CalcNodes[i.ToString()].GetValue(parms, valueindex);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case PeriodType.Season:
                    {
                        // Yearly storage cannot supply a season, so the result is 0.
                        if (PeriodType == PeriodType.NotPeriod || PeriodType == PeriodType.Year)
                        {
                            nReturnValue= 0;
                        }
                        else if (PeriodType == PeriodType.Season)
                        {
                            //区间为全年
                            if (BeginPeriod == 0)
                            {
                                nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                            }
                            else
                            {
                                // Same rule as for opening values: the quarter's first month must
                                // be in range.
                                if (Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 >= BeginPeriod && Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 <= EndPeriod)
                                {
                                    nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= 0;
                                }
                            }
                        }
                        else
                        {
                            //如果是季度，则只取季度数据，如果不是，则类为月度
                            if (BeginPeriod == 0)
                            {
                                //季度数逐月累加。
                                for (int i = Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2; i <= Convert.ToInt16(parms.CurrentCalcParm.Key) * 3; i++)
                                {
                                    // Quarter n adds months 3n-2 to 3n, e.g. quarter "2" adds
                                    // months 4, 5 and 6.
                                    nReturnValue += CalcNodes[i.ToString()].GetValue(parms, valueindex);
                                }

                            }
                            else
                            {
                                // The quarter's months are clipped to the range, e.g. quarter 2
                                // with range 5-12 adds months 5 and 6; a quarter wholly outside
                                // the range leaves the loop empty and gives 0.
                                int nBeginPeriod=Math.Max(Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2,BeginPeriod);
                                int nEndPeriod=Math.Min(Convert.ToInt16(parms.CurrentCalcParm.Key) * 3,EndPeriod);
                                for (int i = nBeginPeriod; i <= nEndPeriod; i++)
                                {
                                    nReturnValue += CalcNodes[i.ToString()].GetValue(parms, valueindex);
                                }
                            }
                        }
                        break;
                    }
                case PeriodType.Month://日
                    {
                        if (PeriodType != PeriodType.Month)
                        {
                            nReturnValue= 0;
                        }
                        else
                        {
                            // One month read by the parameter key, only when storage is monthly.
                            nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);

                        }
                        break;
                    }
                default:
                    {
                        nReturnValue=0;
                        break;
                    }

            }
            return nReturnValue;
        }


        /// <summary>
        /// 取累计数与期末数
        /// </summary>
        /// <param name="parms"></param>
        /// <param name="valueindex"></param>
        /// <returns></returns>
        decimal GetLJFS_QMValue(CalcParmCollection parms, int valueindex)
        {
            decimal nReturnValue=0;

            // Cumulative and closing values: picks the last period of the requested range.
            switch (parms.CurrentCalcParm.PeriodType)
            {
                case PeriodType.NotPeriod://年季
                case PeriodType.Year://年度
                    {
                        if (BeginPeriod == 0)
                        {
                            // Whole year: the last child by position.
                            nReturnValue= CalcNodes[CalcNodes.Count - 1].GetValue(parms, valueindex);
                        }
                        else
                        {
                            if (PeriodType == PeriodType.NotPeriod || PeriodType == PeriodType.Year)
                            {
                                nReturnValue=CalcNodes[CalcNodes.Count - 1].GetValue(parms, valueindex);
                            }
                            else if (PeriodType == PeriodType.Season)
                            {
                                //有效期间
                                if (mRootTree.IsPeriodValid)
                                {
                                    // Quarter holding EndPeriod, e.g. EndPeriod 8 gives (8+2)/3-1
                                    // = 2, the third quarter.
                                    nReturnValue= CalcNodes[(EndPeriod + 2) / 3 - 1].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= CalcNodes[CalcNodes.Count - 1].GetValue(parms, valueindex);
                                }
                            }
                            else
                            {
                                //如果是季度，则只取季度数据，如果不是，则类为月度
                                if (mRootTree.IsPeriodValid)
                                {
                                    // Monthly storage: the child at index EndPeriod-1, e.g. month
                                    // 8 at index 7; without a valid period the last child is used.
                                    nReturnValue= CalcNodes[EndPeriod - 1].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= CalcNodes[CalcNodes.Count - 1].GetValue(parms, valueindex);
                                }
                            }
                        }
                        break;
                    }
                case PeriodType.Season:
                    {
                        if (PeriodType == PeriodType.NotPeriod || PeriodType == PeriodType.Year)
                        {
                            nReturnValue= 0;
                        }
                        else if (PeriodType == PeriodType.Season)
                        {
                            //区间为全年
                            if (BeginPeriod == 0)
                            {
                                nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                            }
                            else
                            {
                                // The quarter test still uses the quarter's first month, as in the
                                // other two methods.
                                if (Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 >= BeginPeriod && Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 - 2 <= EndPeriod)
                                {
                                    nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= 0;
                                }
                            }
                        }
                        else
                        {
                            //如果是季度，则只取季度数据，如果不是，则类为月度
                            if (BeginPeriod == 0)
                            {
                                // Whole year: the closing of quarter n is its last month 3n, e.g.
                                // quarter "2" reads month "6".
                                nReturnValue = CalcNodes[Convert.ToString(Convert.ToInt16(parms.CurrentCalcParm.Key) * 3)].GetValue(parms, valueindex);
                            }
                            else
                            {
                                // A quarter ending before EndPeriod uses its own last month;
                                // otherwise EndPeriod's month is read, e.g. quarter 3 with
                                // EndPeriod 8 reads month "8".
                                if (Convert.ToInt16(parms.CurrentCalcParm.Key) * 3 < EndPeriod)
                                {
                                    nReturnValue = CalcNodes[Convert.ToString(Convert.ToInt16(parms.CurrentCalcParm.Key) * 3)].GetValue(parms, valueindex);
                                }
                                else
                                {
                                    nReturnValue= CalcNodes[Convert.ToString(EndPeriod)].GetValue(parms, valueindex);
                                }
                            }
                        }
                        break;
                    }
                case PeriodType.Month://日
                    {
                        if (PeriodType != PeriodType.Month)
                        {
                            nReturnValue= 0;
                        }
                        else
                        {
                            // One month read by key, only when storage is monthly.
                            nReturnValue= CalcNodes[parms.CurrentCalcParm.Key].GetValue(parms, valueindex);
                        }
                        break;
                    }
                default:
                    {
                        nReturnValue=0;
                        break;
                    }
            }
            
           

            return nReturnValue;
        }
          
    }
}
