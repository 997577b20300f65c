/*
 * Builds a daily plan strategy from an XML plan node. The node's type attribute picks the cycle or
 * the sequence implementation, which is initialised with the node and the task state context
 * before it is returned; any other type gives null.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 任务调度的每天工厂类，用于生成计划安排类的按天具体类型
    /// </summary>
    public class DailyStrategyFactory : IPlanStrategyFactory
    {
        public IPlanStrategy CreatePlanStrategy(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
        {
            IPlanStrategy ps = null;
            // Lower-casing makes the match case-insensitive. A node without a type attribute makes
            // Attributes["type"] null, so .Value throws NullReferenceException.
            string attValue = planStrategyNode.Attributes["type"].Value.ToLower();

            switch (attValue)
            {
                case "exe-cycle":
                    {
                        ps = new DailyStrategyForCycle();
                        ps.Init(planStrategyNode, taskStateContext);
                        return ps;
                    }
                case "exe-sequence":
                    {
                        ps = new DailyStrategyForSequence();
                        ps.Init(planStrategyNode, taskStateContext);
                        return ps;
                    }
            }
            return null;
        }
    }
}
