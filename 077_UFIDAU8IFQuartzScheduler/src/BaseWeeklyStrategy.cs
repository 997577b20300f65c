/*
 * Base for weekly plan strategies. It reports the name "weekly", and Init stores the XML plan node
 * and the task state context in protected fields for overriding subclasses to read. If
 * ComputedNextActionDateTime is not overridden, it returns the current time.
 */
using System;
using System.Xml;
namespace UFIDA.U8.IF.QuartzScheduler
{


    public abstract class BaseWeeklyStrategy : IPlanStrategy, ITaskPerformPlanCalculator
    {
        protected ITaskStateContext _taskStateContext;
        protected XmlNode _planStrategyNode;
        public string PlanStrategyName
        {
            get { return "weekly"; }
        }

        public virtual void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
        {
            _planStrategyNode = planStrategyNode;
            _taskStateContext = taskStateContext;
        }

        public virtual DateTime ComputedNextActionDateTime()
        {
            return DateTime.Now;
        }
    }
}
