/*
 * Holds one scheduled task built from its XML definition and drives a single run of it. Init reads
 * the name, description and active date range, loads the task's persisted state from a file named
 * after the task, and builds the plan strategy and the executor through their factories. The
 * scheduler then sets CurrentDateTime, which is also pushed into the state context, and uses
 * IsOvertime and NeedImmediatelyExecute to decide whether to call Execute. Execute runs the
 * executor, records the outcome and last run time, asks the strategy for the next run time and
 * saves the state file; TaskRunState goes back to Stopped at the end of every run.
 */
using System;
using System.Xml;
using System.IO;


namespace UFIDA.U8.IF.QuartzScheduler
{
    public class ScheduledTask : IScheduledTask
    {
       /// <summary>
       /// Starts as Stopped; only the public setter and the finally block of Execute change it.
       /// </summary>
       private TaskRunState  _taskRunState = TaskRunState.Stopped;

        /// <summary>
        /// Kept so Execute can set this node's enabled attribute to false once a sequence strategy
        /// reports it is done.
        /// </summary>
        private XmlNode _taskConfigurationNode;  
        private string _taskName;
        private string _description;
        /// <summary>
        /// Scheduler tick time: every due/expired comparison uses it, and Execute records it as the
        /// last execution time instead of DateTime.Now.
        /// </summary>
        private DateTime _currentDateTime;
        /// <summary>
        /// Active window taken from duration-date: start defaults to the moment Init ran, end
        /// defaults to DateTime.MaxValue.
        /// </summary>
        private DateTime _startAt;
        private DateTime _endAt;
        private ITaskStateContext _taskStateContext;
        private IPlanStrategy _taskPerformPlanStrategy;
        private ITaskExecutor _taskExecutor;

        private LogHelper _esbComponentLogger;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="esbComponentLogger"></param>
        public ScheduledTask(LogHelper esbComponentLogger)
        {
            _esbComponentLogger = esbComponentLogger;
        }

        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName
        {
            get { return _taskName; }
        }

        public string Description
        {
            get{return _description;}
         }
        /// <summary>
        /// 系统当前时间
        /// </summary>
        public DateTime CurrentDateTime
        {
            get { return _currentDateTime; }
            set
            {
                _currentDateTime = value;
                // Dereferences _taskStateContext, so it works only after Init has created the
                // context; strategy code such as WeeklyDayExeRule reads the time from that
                // context, not from this task.
                _taskStateContext.CurrentDateTime = _currentDateTime;
            }
        }

        /// <summary>
        /// 获取任务状态上下文对象
        /// </summary>
        public ITaskStateContext TaskStateContext
        {
            get { return _taskStateContext; }
        }


        /// <summary>
        /// 获取任务执行计划策略对象
        /// </summary>
        public IPlanStrategy TaskPerformPlanStrategy
        {
            get { return _taskPerformPlanStrategy; }
        }

        /// <summary>
        /// 获取任务执行者
        /// </summary>
        public ITaskExecutor TaskExecutor
        {
            get { return _taskExecutor; }
        }
        
        /// <summary>
        /// 是否已超过任务时效日期
        /// </summary>
        public bool IsOvertime
        {
            get
            {
                // Inclusive bound: a task whose end-at equals the tick time already counts as
                // expired. With no end-at, _endAt is DateTime.MaxValue, so this stays false.
                if (_currentDateTime >= _endAt)
                {
                    return true;
                }
                return false;
            }
        }



        /// <summary>
        /// 是否需要立即执行
        /// </summary>
        public bool NeedImmediatelyExecute
        {
            get
            {
                // Nothing is due before start-at, whatever next time is stored.
                if (_currentDateTime < _startAt)
                {
                    return false;
                }

                /* 在全新环境中 
                 * 第一个计算出的时间会早于RunAt,
                 * 所以需先计算出下次执行时间
                */
                if (_taskStateContext.IsNullForNextActionDateTime)
                {
                   
                    // With a fresh state file there is no stored next time, so one is computed and
                    // persisted here; reading this property can therefore write the state file.
                    try 
                    {
                        DateTime dt = 
                            (_taskPerformPlanStrategy as ITaskPerformPlanCalculator).ComputedNextActionDateTime();
                        _taskStateContext.NextActionDateTime = dt;

                         _taskStateContext.Save();
                        
                    }
                     catch(Exception exp)
                     {
                         _esbComponentLogger.WriteError(exp);
                         // A failed calculation is logged and the task is treated as not due;
                         // because the next time is still unset, the next check repeats this
                         // attempt.
                         return false;

                     }


                }


                // Due once the tick reaches the stored next time. Example: a stored time of 08:00
                // is due at a tick of 08:00:05 but not at 07:59.
                if (_currentDateTime < _taskStateContext.NextActionDateTime)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 任务执行状态
        /// </summary>
        public TaskRunState TaskRunState
        {
            get { return _taskRunState; }
            set { _taskRunState = value; }
        }
        /// <summary>
        /// 初始化任务
        /// </summary>
        /// <param name="taskConfigurationNode">任务定义节点</param>
        /// <param name="taskStateContextDir">任务状态上下文文件存储目录</param>
        /// <param name="taskExecutorDir">任务执行者文件存储目录</param>
        public void Init(
            XmlNode taskConfigurationNode,
            DirectoryInfo taskStateContextDir,
            DirectoryInfo taskExecutorDir)
        {
            // Kept so Execute can later write enabled="false" to this node.
            _taskConfigurationNode = taskConfigurationNode;
            // 任务名称
            _taskName = taskConfigurationNode.Attributes["name"].Value;

            // 任务描述
            _description = taskConfigurationNode.SelectSingleNode("description").InnerXml;

            // 取出执行期间
            XmlNode startAtNode = taskConfigurationNode.SelectSingleNode("duration-date/start-at");
            // An empty or missing start-at makes the task active from the moment Init runs.
            if (startAtNode == null || string.IsNullOrEmpty(startAtNode.InnerXml))
            {
                _startAt = DateTime.Now; // 取当前时间
            }
            else
            {
                // DateTime.Parse uses the current culture and throws FormatException for text it
                // cannot read, which aborts Init.
                _startAt = DateTime.Parse(startAtNode.InnerXml);
            }

            XmlNode endAtNode = taskConfigurationNode.SelectSingleNode("duration-date/end-at");
            if (endAtNode == null || string.IsNullOrEmpty(endAtNode.InnerXml))
            {
                // No end-at means IsOvertime never becomes true for a real tick time.
                _endAt = DateTime.MaxValue;
            }
            else
            {
                _endAt = DateTime.Parse(endAtNode.InnerXml);
            }


            // 初始化任务状态上下文
            FileInfo taskStateContextFile = new FileInfo(taskStateContextDir.FullName
                + "\\" + _taskName + ".xml");
            // The state file path is the state directory joined with "<task name>.xml". Init must
            // come before Load so the context knows its file, and the context must exist before
            // the strategy is built, because the strategy receives it.
            _taskStateContext = new TaskStateContext();
            _taskStateContext.Init(taskStateContextFile);
            _taskStateContext.Load();


            // 初始化任务执行计划策略对象
            XmlNode planStrategyNode = taskConfigurationNode.SelectSingleNode("plan-strategy");
            // The result is later cast to ITaskPerformPlanCalculator by both
            // NeedImmediatelyExecute and Execute to compute next run times.
            _taskPerformPlanStrategy =
                PlanStrategyFactory.CreatePlanStrategy(planStrategyNode, _taskStateContext);

            // 初始化任务执行者
            XmlNode taskExecutorNode = taskConfigurationNode.SelectSingleNode("task-executor");
            // The executor directory is written to a static property just before GetTaskExecutor
            // runs, so the value is shared by every task that initialises through this factory.
            TaskExecutorFactory.TaskExecutorDir = taskExecutorDir.FullName;
            _taskExecutor = TaskExecutorFactory.GetTaskExecutor(taskExecutorNode, _esbComponentLogger);
        }

        /// <summary>
        /// 执行任务，该方法在子线程中运行
        /// </summary>
        public void Execute()
        {
            try
            {
                _esbComponentLogger.WriteWarning(string.Format("石英钟定时任务调度器开始执行任务:{0},at:{1}",
                    TaskName, DateTime.Now.ToString()));

                // 执行任务结果
                bool performResult = false;
                // Passed by ref so the executor can fill in a text describing the result.
                string performResultDescription = "";
                // Executor exceptions are caught here, so a crashing executor is still recorded as
                // a failed run and the next time is still computed.
                try
                {
                    performResult = _taskExecutor.Execute(ref performResultDescription);
                    // 保存任务执行结果状态
                    _taskStateContext.LastPerformStatus.Success = performResult;
                    _taskStateContext.LastPerformStatus.Description = performResultDescription;
                }
                catch (Exception exp)
                {
                    string errorMessage = string.Format("任务:{0}执行出现未处理异常,原因:{1}.\r\n调用堆栈:{2}",
                        TaskName, exp.Message, exp.StackTrace);

                    // 保存任务执行结果状态
                    _taskStateContext.LastPerformStatus.Success = false;
                    _taskStateContext.LastPerformStatus.Description = errorMessage;

                    _esbComponentLogger.WriteError(errorMessage);
                }

                // 保存上次执行时间
                _taskStateContext.LastPerformStatus.ExecuteAt = _currentDateTime;

                // 计算并保存下次执行时间
                DateTime nextPerformAt =
                    (_taskPerformPlanStrategy as ITaskPerformPlanCalculator).ComputedNextActionDateTime();
                // The strategy computes from the context's current time. If it throws, control
                // jumps to the outer catches and the Save below is skipped.
                _taskStateContext.NextActionDateTime = nextPerformAt;

                // One Save persists the result, the last run time and the next time together.
                _taskStateContext.Save();

                _esbComponentLogger.WriteWarning(string.Format("石英钟定时任务调度器执行任务:{0}结束,执行结果:{1}.下一次处理时间:{2}",
                    TaskName, performResult.ToString(),nextPerformAt.ToString()));
            }
            catch (SequenceStrategyIsDoneException)
            {
                // A finished sequence strategy parks the task at DateTime.MaxValue, so the due
                // comparison in NeedImmediatelyExecute is never met again.
                _taskStateContext.NextActionDateTime = DateTime.MaxValue;

                _taskStateContext.Save();
                _esbComponentLogger.WriteError(string.Format("任务:{0}按日顺序执行策略终止。", TaskName));
                // 终止任务安排
                _taskConfigurationNode.Attributes["enabled"].Value = "false";
                // Persists the enabled="false" change by saving the global schedule configuration
                // document to its file, which turns the task off beyond this process.
                GlobalParameters.TasksScheduleConfigurationDom.Save
                    (GlobalParameters.TasksScheduleConfigurationFile);

            }
            catch (Exception exp)
            {
                //Reset TaskContext and then try to execute this task in next loop
                _taskStateContext.Reset();
               // Reset runs before logging, and this path never calls Save.
               _esbComponentLogger.WriteError(exp);
               
            }
            finally
            {
                // Always returns to Stopped, whatever the outcome, so the scheduler can start this
                // task again.
                this.TaskRunState  = TaskRunState.Stopped;
            }

        }
    }
}
