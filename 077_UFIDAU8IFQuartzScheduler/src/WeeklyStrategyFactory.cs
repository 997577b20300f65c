/*
 * Maps a weekly plan-strategy XML node to a strategy object: only the type value complex-cycle,
 * compared case-insensitively, produces a strategy, which is initialised with the node and the
 * task state context before it is returned.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 以周为单位中的任务执行计划策略工厂类。
    /// </summary>
    public class WeeklyStrategyFactory : IPlanStrategyFactory
    {
        /// <summary>
        /// 创建以周为单位中的任务执行计划策略对象。
        /// </summary>
        /// <param name="planStrategyNode">计划策略节点</param>
        /// <param name="taskStateContext">保存任务执行状态环境的接口</param>
        /// <returns>一个实现**IPlanStrategy**接口的类型</returns>

        public IPlanStrategy CreatePlanStrategy(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
        {
            // Lower-casing makes the match case-insensitive; a node without a type attribute
            // throws here.
            string planStrategyType = planStrategyNode.Attributes["type"].Value.ToLower();
            IPlanStrategy planStrategy = null;

            //  暂时只实现了周循环;
            switch (planStrategyType)
            {
                case "complex-cycle":

                    planStrategy = new WeeklyStrategyForComplexCycle();
                    planStrategy.Init(planStrategyNode, taskStateContext);
                    break;
                default:
                    break;

            }

            // Any type other than complex-cycle returns null.
            return planStrategy;
        }
    }



}
