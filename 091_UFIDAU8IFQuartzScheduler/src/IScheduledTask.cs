/*
 * Contract for one scheduled task. It carries a name and description, the state context holding
 * its next run time, the plan strategy that computes that time, and the executor that does the
 * work. Init loads the task from its configuration node and two directories. TaskRunState can be
 * set from outside while Execute runs.
 */
using System;
using System.Xml;
using System.IO;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface IScheduledTask
    {
        string TaskName { get; }
        string Description { get; }
        DateTime CurrentDateTime { get; set; }
        /// <summary>
        /// 以便外部访问下一次的调度时间
        /// </summary>
        ITaskStateContext TaskStateContext { get; }

        IPlanStrategy TaskPerformPlanStrategy { get; }
        
        /// <summary>
        /// 以此接口提供任务执行，以实现组件化和提供自扩充性
        /// </summary>
        ITaskExecutor TaskExecutor { get; }

        bool IsOvertime { get; }

        bool NeedImmediatelyExecute { get; }

        /// <summary>
        /// 增加任务执行状态，以便在TaskExecutor.Execute()执行过程中控制任务停止
        /// </summary>
        TaskRunState TaskRunState { get; set; }


        /// <summary>
        /// 初始化，加载参数
        /// </summary>
        /// <param name="taskConfigurationNode"></param>
        /// <param name="taskStateContextDir"></param>
        void Init(XmlNode taskConfigurationNode, DirectoryInfo taskStateContextDir, DirectoryInfo taskExecutorDir);


		void Execute();
    }


}
