/*
 * A named next-run calculator, set up from an XML node and the task's state context.
 */
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface IPlanStrategy : ITaskPerformPlanCalculator
    {
        string PlanStrategyName 
        { 
            get; 
        }

        void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext);
    }

  
}
