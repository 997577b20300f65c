/*
 * Runs a polling scheduler over tasks read from an XML configuration: Init loads the enabled task
 * nodes into a name-keyed dictionary, creates a worker pool and prepares either a timer or a
 * dedicated loop thread, depending on the configured engine type. Each tick of that driver calls
 * _ExecuteOnce, which stamps every task with the same scan time and queues each ready task onto
 * the pool. Calls must go Init, then Start; Stop halts the driver and disposes the pool, and a
 * later Start builds a new pool. Shutdown releases the timer and does nothing in thread mode.
 */
namespace UFIDA.U8.IF.QuartzScheduler
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.IO;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Lifetime;
    using System.Threading;

    /// <summary>
    /// 石英钟定时任务调度引擎
    /// </summary>
    public class ScheduledTaskEngine : IScheduledTaskEngine
    {
        #region 缺省构造函数

        /// <summary>
        /// 缺省构造函数
        /// </summary>
        /// <param name="esbComponentLogger">日志 记录器</param>
        public ScheduledTaskEngine(LogHelper esbComponentLogger)
        {
            // The logger is used by every error path below, because exceptions in ticks, the loop
            // thread and pool shutdown are caught and logged rather than rethrown.
            this._esbComponentLogger = esbComponentLogger;
        }

        #endregion

        #region 定时方式实现任务调度

        /// <summary>
        /// 初始化定时器
        /// </summary>
        private void _InitTimer()
        {
            // 定时器委托调用
            this._timer = new System.Timers.Timer();
            // The interval reuses the scan period parsed in Init, so this must run after
            // _elapsedTime is set; with elapsedTime="1000" the timer fires about once a second.
            this._timer.Interval = (double)this._elapsedTime;
            // Elapsed is raised on a pool thread, so OnTriggered runs off the caller's thread and
            // must not let exceptions escape.
            this._timer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTriggered);
        }

        /// <summary>
        /// 启动定时器engin 
        /// </summary>
        private void _StartTimer()
        {
            if (this._timer != null)
            {
                this._timer.Start();
            }
        }

        /// <summary>
        /// 停止定时器
        /// </summary>
        private void _StopTimer()
        {
            if (this._timer != null)
            {
                this._timer.Stop();
            }
        }

        /// <summary>
        /// 释放定时器资源
        /// </summary>
        private void _ShutdownTimer()
        {
            if (this._timer != null)
            {
                // Stopping before disposing makes sure no further Elapsed events are raised once
                // the timer is released.
                this._timer.Stop();
                this._timer.Dispose();
            }
        }

        /// <summary>
        /// 当定时器超时触发时，处理调度条件检测
        /// </summary>
        /// <param name="sender">定时器对象引用</param>
        /// <param name="e">事件参数</param>
        private void OnTriggered(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Any exception from a scan is logged here, so a failing pass does not end the timer's
            // later ticks.
            try
            {
                this._ExecuteOnce();               
            }
            catch (Exception ex)
            {
                this._esbComponentLogger.Write(ex.Message + ":" + ex.StackTrace);
            }
        }
        #endregion

        #region 线程方式实现任务调度

        /// <summary>
        /// 初始化线程
        /// </summary>
        private void _InitThread()
        {
            // The order matters: WaitAny reports the lowest index when several handles are
            // signalled, so putting the stop event at index 0 lets a stop win over the still-set
            // start event.
            this.handles = new WaitHandle[2] {this._stopEvent, this._startEvent};
            // Replaces the default of -1 (wait forever) with 30 seconds, used both by WaitAny and
            // by the Join in _StopThread.
            this.iTimeout = 30*1000;
        }

        /// <summary>
        /// 启动方法
        /// </summary>
        private void _StartThread()
        {
            // Clears any stop signal left by an earlier Stop, otherwise the new loop would see
            // index 0 and exit at once.
            this._stopEvent.Reset();
            // The start event is a manual-reset event that stays set, so every WaitAny in the loop
            // returns 1 right away until Stop resets it.
            this._startEvent.Set();
            //用线程实现计时调用
            this._workThread = new Thread(new ThreadStart(_ThreadRun));
            // A new thread is created on every Start, so each Start must be paired with a Stop
            // that ends the previous loop.
            this._workThread.Start();
        }
        /// <summary>
        /// 线程运行
        /// </summary>
        private void _ThreadRun()
        {
            try
            {
                while (true)
                {
                    // Returns 0 for stop, 1 for start, or WaitHandle.WaitTimeout when neither is
                    // signalled within iTimeout.
                    int iQ = WaitHandle.WaitAny(this.handles, this.iTimeout, false);
                    switch (iQ)
                    {
                        // Stop signalled: the loop ends and the thread exits, which is what the
                        // Join in _StopThread waits for.
                        case 0:
                            {
                                _esbComponentLogger.WriteWarning("石英钟定时任务调度器停止!at:" + DateTime.Now.ToString());
                                return;
                            }
                        // Start still set: one scan runs, and its own errors are logged so the
                        // loop keeps going.
                        case 1:
                            {
                                //计时执行
                                try
                                {
                                    this._ExecuteOnce();
                                }
                                catch (Exception ex)
                                {
                                    _esbComponentLogger.WriteError(ex);
                                }
                                // This sleep sets the pacing; with elapsedTime 1000 a scan starts
                                // about every second plus the time the scan itself takes.
                                Thread.Sleep(this._elapsedTime);
                                break;
                            }
                        // Reached only when neither event is set, such as when the start event has
                        // been reset while the stop event is not yet set; the loop logs it, sleeps
                        // one period and waits again.
                        case WaitHandle.WaitTimeout: //258 
                            {
                                _esbComponentLogger.WriteWarning("石英钟定时任务调度器超时,已经恢复!at:" + DateTime.Now.ToString());
                                // 用于复位重新处理
                                Thread.Sleep(this._elapsedTime);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                _esbComponentLogger.WriteError(ex);
            }
        }

        /// <summary>
        /// 停止方法
        /// </summary>
        private void _StopThread()
        {
            try
            {
                // The start event is reset before the stop event is set, so the loop cannot pass
                // through another scan while winding down.
                this._startEvent.Reset();
                this._stopEvent.Set();
                //StopScheduler
                if (this._workThread != null)
                {
                    // Waits at most iTimeout (30 s) for the loop to return; if it takes longer,
                    // Stop carries on without it.
                    _workThread.Join(this.iTimeout);
                }
            }
            catch (Exception ex)
            {
                _esbComponentLogger.WriteError(ex);
            }
        }

        #endregion

        #region 公开虚拟属性

        /// <summary>
        /// 获取 扫描时间间隔 毫秒
        /// </summary>
        public int ElapsedTime
        {
            get { return this._elapsedTime; }
        }
        #endregion

        #region 处理任务线程池
        /// <summary>
        /// 初始化任务处理线程池
        /// </summary>
        private void _InitTaskThread()
        {
            // The pool is sized by _maxWorkThreadNumber (64), which caps how many tasks can run at
            // once.
            this._taskHandleThreadPool = new ThreadPoolAssistor(this._maxWorkThreadNumber);
        }

        /// <summary>
        /// 关闭任务处理线程池
        /// </summary>
        private void _StopTaskThread()
        {
            try
            {
                // Setting the field to null afterwards is what tells Start to create a fresh pool.
                if (this._taskHandleThreadPool != null)
                    this._taskHandleThreadPool.Dispose();
                this._taskHandleThreadPool = null;
            }
            catch (Exception ex)
            {
                _esbComponentLogger.WriteError(ex);
            }
        }
        #endregion

        #region IScheduledTaskEngine 成员
        /// <summary>
        /// 获取 调度的任务集合
        /// </summary>
        public Dictionary<string, IScheduledTask> ScheduledTasks
        {
            get { return this._scheduledTasks; }
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="scheduledTasksConfigurationDom">任务调度配置信息</param>
        /// <param name="scheduledTasksConfigurationFile">任务调度配置文件路径</param>
        /// <param name="taskStateContextDir">调度任务的状态上下文信息存储目录</param>
        /// <param name="taskExecutorDir">任务执行代理可执行程序目录</param>
        public void Init(XmlDocument scheduledTasksConfigurationDom, string scheduledTasksConfigurationFile, DirectoryInfo taskStateContextDir, System.IO.DirectoryInfo taskExecutorDir)
        {
            #region 全局参数设置
            //调度器配置信息的引用保存到全局变量中
            GlobalParameters.TasksScheduleConfigurationDom = scheduledTasksConfigurationDom;

            GlobalParameters.TasksScheduleConfigurationFile = scheduledTasksConfigurationFile;

            // The configuration node and its elapsedTime and engineType attributes must exist; a
            // missing node or attribute throws here and Init fails.
            this._elapsedTime = int.Parse(scheduledTasksConfigurationDom.DocumentElement.
                SelectSingleNode("configuration").Attributes["elapsedTime"].Value);
            GlobalParameters.TaskElapsedTime = this._elapsedTime;

            //获取调度引擎类型，有效值为timer or thread
            this._engineType = scheduledTasksConfigurationDom.DocumentElement.
                SelectSingleNode("configuration").Attributes["engineType"].Value.ToLower();
            #endregion

            #region 装载任务信息
            // Only task nodes whose enabled attribute is exactly the string 'true' are loaded;
            // other tasks are never scheduled.
            XmlNodeList enabledTaskConfigNodes =
                scheduledTasksConfigurationDom.DocumentElement.
                SelectNodes("tasks/task[@enabled='true']");

            if (enabledTaskConfigNodes != null && enabledTaskConfigNodes.Count > 0)
            {
                foreach (System.Xml.XmlNode taskConfigNode in enabledTaskConfigNodes)
                {
                    #region 检测任务配置是否已被修改
                    // When a task's configuration is marked modified, its saved state file is
                    // removed so the task starts from the new configuration instead of old
                    // progress.
                    System.Xml.XmlAttribute modifyAttr = taskConfigNode.Attributes["modify"];
                    if (modifyAttr != null)
                    {
                        string tmpTaskName = taskConfigNode.Attributes["name"].Value;
                        string taskConfigModified = modifyAttr.Value;
                        if (taskConfigModified.ToLower() == "true")
                        {
                            _esbComponentLogger.WriteWarning(string.Format("检测到任务{0}的配置已被修改，清除任务状态上下文。at:{1}", tmpTaskName, DateTime.Now.ToString()));

                            // The state file path is the state directory plus the task name plus
                            // .xml, the same naming the tasks use for their context files.
                            string taskStateContextFile = taskStateContextDir.FullName + "\\" + tmpTaskName + ".xml";
                            //任务存在上下文
                            try
                            {
                                if (File.Exists(taskStateContextFile))
                                    File.Delete(taskStateContextFile);
                            }
                            catch (Exception ex)
                            {
                                _esbComponentLogger.WriteError("清除任务状态上下文失败！", ex);
                            }

                            //加载新配置信息后，不存在配置修改
                            modifyAttr.Value = "false";
                            // The flag is set back to false and the whole document saved, so the
                            // state is cleared only once per change; each modified task causes its
                            // own save.
                            scheduledTasksConfigurationDom.Save(scheduledTasksConfigurationFile);
                        }
                    }
                    #endregion

                    // Each task is built and initialised before the duplicate check, so a task
                    // whose name is already loaded is initialised and then dropped.
                    ScheduledTask task = new ScheduledTask(this._esbComponentLogger);
                    task.Init(taskConfigNode, taskStateContextDir, taskExecutorDir);
                    // With duplicate names the first enabled node wins; later ones with the same
                    // name are ignored without a log entry.
                    if (!this._scheduledTasks.ContainsKey(task.TaskName))
                    {
                        this._scheduledTasks.Add(task.TaskName, task);
                    }
                }
            }
            #endregion

            //初始化任务调度线程
            this._InitTaskThread();

            //初始化监控引擎（定时器 or 线程）
            if (this._engineType == "timer")
            {
                // Any engineType other than "timer" (after lowercasing) falls through to thread
                // mode.
                this._InitTimer();
            }
            else
            {
                this._InitThread();
            }
        }
        

        /// <summary>
        /// 启动调度集合中从任务
        /// </summary>
        public void Start()
        {
            // Stop disposes the task pool, so a start after a stop makes a new one.
            if (this._taskHandleThreadPool == null)
                this._InitTaskThread();
            //启动监控引擎
            if (this._engineType == "timer")
            {
                this._StartTimer();
            }
            else
            {
                this._StartThread();
            }
        }

        /// <summary>
        /// 停止调度集合中从任务
        /// </summary>
        public void Stop()
        {
            //停止监控引擎
            if (this._engineType == "timer")
            {
                // Timer mode only pauses the timer here; it stays allocated until Shutdown.
                this._StopTimer();
            }
            else
            {
                this._StopThread();
            }

            //停止任务调度 线程
            this._StopTaskThread();
        }

        /// <summary>
        /// shutdown
        /// </summary>
        public void Shutdown()
        {
            // Shutdown does nothing in thread mode; the loop thread is ended only by Stop.
            if (this._engineType == "timer")
            {
                this._ShutdownTimer();
            }
        }
        #endregion

        /// <summary>
        /// 执行一次任务调度
        /// </summary>
        private void _ExecuteOnce()
        {
            // One timestamp is taken per pass and given to every task, so all readiness checks in
            // a pass compare against the same moment.
            DateTime currentDateTime = DateTime.Now;
            //post task
            foreach (IScheduledTask oneScheduledTask in this._scheduledTasks.Values)
            {
                #region 执行一个任务调度的所有操作
                //更新任务扫描时间
                oneScheduledTask.CurrentDateTime = currentDateTime;

                //只有满足任务调度条件的任务才提交 执行
                if (oneScheduledTask.TaskRunState == TaskRunState.Stopped
                    && !oneScheduledTask.IsOvertime
                    && oneScheduledTask.NeedImmediatelyExecute)
                {
                    try
                    {
                        _esbComponentLogger.WriteWarning(string.Format("石英钟定时任务调度器开始调度任务:{0},at:{1}", oneScheduledTask.TaskName, DateTime.Now.ToString()));

                        //任务提交执行前，必须将任务状态机设置为RUNNING
                        oneScheduledTask.TaskRunState = TaskRunState.Running;

                        //新建方法调用线程
                        ScheduledThreadTask task = new ScheduledThreadTask(oneScheduledTask);
                        // The task is marked Running before it is queued, so later scans skip it
                        // while it is waiting or running; the running task itself must set its
                        // state back for it to be picked up again.
                        this._taskHandleThreadPool.QueueUserWorkTask(task, null);
                    }
                    catch (Exception ex)
                    {
                        _esbComponentLogger.WriteError(ex);
                    }
                }
                #endregion
            }
        }

        #region 私有数据定义
        //Log 支持
        private LogHelper _esbComponentLogger = null;

        //任务调度线程池
        private ThreadPoolAssistor _taskHandleThreadPool = null;
        #region 计时器对象定义
        /// <summary>
        /// 计时器对象引用
        /// </summary>
        private System.Timers.Timer _timer = null;
        #endregion 计时器对象定义


        #region 线程对象定义
        //计数器触发时间间隔，单位：毫秒
        private int _elapsedTime = 1000;
        #endregion

        #region 任务集合定义
        /// <summary>
        /// 调度的任务集合
        /// </summary>
        private Dictionary<string, IScheduledTask> _scheduledTasks = new Dictionary<string, IScheduledTask>();
        #endregion 任务集合定义

        #region 引擎类型定义
        //engine's running mode ,timer/thread
        private string _engineType = "thread";
        #endregion 引擎类型定义
        #region 任态次数定义
        /// <summary>
        /// 任务调度并发运行数量
        /// </summary>
        private int _maxWorkThreadNumber = 64;
        #endregion

        #region 通知标记
        /// <summary>
        /// Created unsignalled, so the loop thread blocks on nothing until _StartThread sets this
        /// event.
        /// </summary>
        private ManualResetEvent _startEvent = new ManualResetEvent(false);
        private ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private System.Threading.Thread _workThread = null;
        /// <summary>
        /// Stays -1 (infinite) until _InitThread runs; only thread mode sets it.
        /// </summary>
        private int iTimeout = -1;
        /// <summary>
        /// Null until _InitThread builds the stop/start pair; only thread mode uses it.
        /// </summary>
        private WaitHandle[] handles = null;
        #endregion
        #endregion
    }
}
