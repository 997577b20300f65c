using System;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
    public class RuleBase
    {
        
       
        private BGEnum.PeriodType mPeriodType;
        protected BGEnum.PeriodType curPeriodType
        {
            set 
            {
                this.mPeriodType = value;
                switch (mPeriodType)
                {
                    case BGEnum.PeriodType.Year:
                    case BGEnum.PeriodType.NotPeriod:
                        MaxPeriod = 1;
                        break;
                    case BGEnum.PeriodType.Season:
                        MaxPeriod = 4;
                        break;
                    case BGEnum.PeriodType.Month:
                        MaxPeriod = 12;
                        break;
                }
            }
            get
            {
                return this.mPeriodType;
            }
        }
        protected int MaxPeriod;

        public CalcNodeCollection curNodes;

        public int ValueIndex;

        /// <summary>
        /// 把期初、发生、累计发生、期末增加进去
        /// </summary>
        private void FillCalcNodes()
        {
            int i = 0;
            PeriodCalcNode temp;
            TargetCalcNode qcNode;
            if (curNodes.Contains(QCCode))
            {
                qcNode = (TargetCalcNode)curNodes[QCCode];
            }
            else
            {
                qcNode = new TargetCalcNode();
                qcNode.IsCalced = true;
                qcNode.Key = QCCode;
                qcNode.PeriodType = ((TargetCalcNode)(curNodes[0])).PeriodType;
                for (i = 0; i < MaxPeriod; i++)
                {
                    temp = new PeriodCalcNode();
                    temp.IsEnd=true;
                    temp.Key=Convert.ToString(i+1);
                    temp.IsCalced=true;
                    qcNode.CalcNodes.Add(temp);
                }
                curNodes.Add(qcNode);
            }

            TargetCalcNode fsNode;
            if (curNodes.Contains(FSCode))
            {
                fsNode = (TargetCalcNode)curNodes[FSCode];
            }
            else
            {
                fsNode = new TargetCalcNode();
                fsNode.IsCalced = true;
                fsNode.Key = FSCode;
                fsNode.PeriodType = ((TargetCalcNode)(curNodes[0])).PeriodType;
                for (i = 0; i < MaxPeriod; i++)
                {
                    temp = new PeriodCalcNode();
                    temp.IsEnd = true;
                    temp.Key = Convert.ToString(i+1);
                    temp.IsCalced = true;
                    fsNode.CalcNodes.Add(temp);
                }
                curNodes.Add(fsNode);
            }

            TargetCalcNode ljfsNode;
            if (curNodes.Contains(LJFSCode))
            {
                ljfsNode = (TargetCalcNode)curNodes[LJFSCode];
            }
            else
            {
                ljfsNode = new TargetCalcNode();
                ljfsNode.IsCalced = true;
                ljfsNode.Key = LJFSCode;
                ljfsNode.PeriodType = ((TargetCalcNode)(curNodes[0])).PeriodType;
                for (i = 0; i < MaxPeriod; i++)
                {
                    temp = new PeriodCalcNode();
                    temp.IsEnd = true;
                    temp.Key = Convert.ToString(i + 1);
                    temp.IsCalced = true;
                    ljfsNode.CalcNodes.Add(temp);
                }
                curNodes.Add(ljfsNode);
            }

            TargetCalcNode qmNode;
            if (curNodes.Contains(QMCode))
            {
                qmNode = (TargetCalcNode)curNodes[QMCode];
            }
            else
            {
                qmNode = new TargetCalcNode();
                qmNode.IsCalced = true;
                qmNode.Key = QMCode;
                qmNode.PeriodType = ((TargetCalcNode)(curNodes[0])).PeriodType;
                for (i = 0; i < MaxPeriod; i++)
                {
                    temp = new PeriodCalcNode();
                    temp.IsEnd = true;
                    temp.Key = Convert.ToString(i + 1);
                    temp.IsCalced = true;
                    qmNode.CalcNodes.Add(temp);
                }
                curNodes.Add(qmNode);
            }
        }

        /// <summary>
        /// 判断期间指标本身是否内置计算
        /// </summary>
        /// <param name="targetCode"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public virtual bool IsTargetFormula(string targetCode, int period)
        {
            return false;
        }
        /// <summary>
        /// 各规则计算方法
        /// </summary>
        /// <param name="nodes">树结构数据</param>
        /// <param name="valueindex">用于计算的数据数据</param>
        public virtual void ProcessByRule(CalcNodeCollection nodes,int valueindex)
        {
            curPeriodType = nodes.PeriodType;
            curNodes = nodes;
            this.ValueIndex = valueindex;

            FillCalcNodes();
        }


        #region 计算辅助方法

        /// <summary>
        /// 期初计算期间代码
        /// </summary>
        protected string QCCode
        {
            get { return curNodes[0].Key.Substring(0, 2) + "1" + curNodes[0].Key.Substring(3); }
        }
        protected string FSCode
        {
            get { return curNodes[0].Key.Substring(0, 2)+"2"+curNodes[0].Key.Substring(3); }
        }
        protected string LJFSCode
        {
            get { return curNodes[0].Key.Substring(0, 2)+"3"+curNodes[0].Key.Substring(3); }
        }

        protected string QMCode
        {
            get { return curNodes[0].Key.Substring(0, 2)+"4"+curNodes[0].Key.Substring(3); }
        }

        /// <summary>
        /// 本期初+本发生
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        protected decimal BQCaddBFS(int period)
        {
            decimal tempQC = curNodes[QCCode].CalcNodes[Convert.ToString(period)].Value[ValueIndex]; 
            decimal tempFS = curNodes[FSCode].CalcNodes[Convert.ToString(period)].Value[ValueIndex];
            return tempQC + tempFS;
        }
        protected decimal SQM(int period)
        {
            if (period == 1)
                return 0;
            return curNodes[QMCode].CalcNodes[Convert.ToString(period - 1)].Value[ValueIndex];
        }
        protected decimal AllSQFS(int period)
        {
            decimal temp = 0;
            for (int i = 0; i < period; i++)
            {
                temp += curNodes[FSCode].CalcNodes[Convert.ToString(i + 1)].Value[ValueIndex];
            }
            return temp;
        }
        protected decimal BQMsubBQC(int period)
        {
            decimal tempQC = curNodes[QCCode].CalcNodes[Convert.ToString(period)].Value[ValueIndex];
            decimal tempQM = curNodes[QMCode].CalcNodes[Convert.ToString(period)].Value[ValueIndex];
            return tempQM - tempQC;
        }
        protected decimal BQMsubBFS(int period)
        {
            decimal temp = curNodes[FSCode].CalcNodes[Convert.ToString(period)].Value[ValueIndex];
            decimal tempQM = curNodes[QMCode].CalcNodes[Convert.ToString(period)].Value[ValueIndex];
            return tempQM - temp;

        }
        protected decimal XQC(int period)
        {
            if (period == MaxPeriod)
            {
                return 0;
            }
            return curNodes[QCCode].CalcNodes[Convert.ToString(period + 1)].Value[ValueIndex];
        }
        #endregion
    }
}
