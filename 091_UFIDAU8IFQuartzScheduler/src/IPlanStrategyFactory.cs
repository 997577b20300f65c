/*
 * Builds a plan strategy from its XML node and a task state context.
 */
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface IPlanStrategyFactory
    {
        IPlanStrategy CreatePlanStrategy(XmlNode planStrategyNode, ITaskStateContext taskStateContext);
    }


}
