namespace UFIDA.U8.IF.QuartzScheduler
{
    using System;
    using System.Xml;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// [任务状态机状态] 枚举
    /// </summary>
    public enum TaskRunState
    {
        //未运行
        Stop = 1,
        //运行中
        Running = 0,
    }

    /// <summary>
    /// 任务调度接口定义
    /// </summary>
    public interface IScheduledTask
    {
        #region 公共属性接口
        /// <summary>
        /// 获取 任务调度类
        /// </summary>
        ScheduleType ScheduleType { get;}

        /// <summary>
        /// 获取 任务调度状态
        /// </summary>
        TaskRunState TaskRunState { get;set;}

        /// <summary>
        /// 获取 当前扫描时间
        /// </summary>
        DateTime CurrentDateTime { get;set;}

        /// <summary>
        /// 获取 检测结果，是否超时
        /// 任务上次调度时间已无意义，只以此值进行检查
        /// 超时调度、未超时调度，不作区分，都看待成一个新的调度任务。
        /// 超时的一直在超时，正常调度也将超时，直至超时状况，恢复。
        /// </summary>
        bool IsOvertime { get;}
      
        /// <summary>
        /// 获取 任务物理引用标识，与任务唯一性有关，是对一次配置、一次启动后所维持的唯一对象
        /// </summary>
        int HashObjectId { get;} 

        /// <summary>
        /// 获取 任务名称
        /// </summary>
        string TaskName { get; }

        /// <summary>
        /// 获取 将要执行的任务程序可执行次数
        /// </summary>
        int StroeExecutedCount { get;}
       
        /// <summary>
        /// 获取 任务已经运行的次数
        /// </summary>
        int RunCounter { get;set;}

        /// <summary>
        /// 获取  调度到达时间计数器累加器1，其中1的默认递增为0.1，取值范围[0.1,0.2,0.3,0.4,0.5,0.6,0.7,0.8,0.9,1]
        /// 做为判别一次性任务，是否是跨越任务，该变量在任务超时的情况下，起到很重要的判别作用
        /// </summary>
        decimal AcrossBoundaryCounter { get;set;}

        /// <summary>
        /// 获取 是否需要立即执行
        /// </summary>
        bool NeedImmediatelyExecute { get;}
        
        /// <summary>
        /// 获取 以访问线程lock锁定的机制，实现任务状态上下文的线程同步
        /// </summary>
        ReaderWriterLock Thread_TaskStateContext_ReadWriteLock { get;}
        #endregion 公共属性接口

        #region 初始化方法接口
        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="taskConfigNode">任务调度配置信息</param>
        /// <param name="taskStateContextDir">调度任务的状态上下文信息存储目录</param>
        /// <param name="taskExecutorDir">任务执行代理可执行程序目录</param>
        void Init(XmlNode taskConfigNode, DirectoryInfo taskStateContextDir, DirectoryInfo taskExecutorDir);
        #endregion
       
    }
}
