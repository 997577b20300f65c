/*
 * Maps a monthly plan-strategy XML node to a strategy object. The lower-cased type attribute
 * selects either the cycle strategy or the sequence strategy, and the chosen strategy is
 * initialised with the node and the shared task state context before it is returned.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 以月为单位中的任务执行计划策略工厂类。
    /// </summary>
    public class MonthlyStrategyFactory : IPlanStrategyFactory
    {

        /// <summary>
        /// 创建以月为单位中的任务执行计划策略对象。
        /// </summary>
        /// <param name="planStrategyNode">计划策略节点</param>
        /// <param name="taskStateContext">保存任务执行状态环境的接口</param>
        /// <returns>一个实现**IPlanStrategy**接口的类型</returns>

        public IPlanStrategy CreatePlanStrategy(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
        {
            // Lower-casing makes the match case-insensitive, so "EXE-CYCLE" and "exe-cycle" select
            // the same strategy; a node without a type attribute throws NullReferenceException
            // here.
            string planStrategyType = planStrategyNode.Attributes["type"].Value.ToLower();
            IPlanStrategy planStrategy = null;

            switch (planStrategyType)
            {
                case "exe-cycle":

                    planStrategy = new MonthlyStrategyForCycle();
                    // Init receives the same node and context, so the strategy reads its own
                    // settings and shares run state with the task.
                    planStrategy.Init(planStrategyNode, taskStateContext);

                    break;

                case "exe-sequence":

                    planStrategy = new MonthlyStrategyForSequence();
                    planStrategy.Init(planStrategyNode, taskStateContext);

                    break;
                default:
                    break;

            }

            // Any other type value falls through the default case, so the caller receives null.
            return planStrategy;
        }
    }



}
