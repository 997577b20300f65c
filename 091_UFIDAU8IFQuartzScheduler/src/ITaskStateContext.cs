using System;
using System.IO;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// Persisted per-task state: last result and next run time, saved to an XML file.
    /// </summary>
    public interface ITaskStateContext
    {
        #region Properties
        /// <summary>
        /// 获取任务名称，以便监控状态
        /// </summary>
        string TaskName { get; }

        /// <summary> 
        /// 任务上次执行的结果状态，以便监控状态和状态恢复
        /// </summary>
        LastPerformStatus LastPerformStatus { get; }

        /// <summary>
        /// 任务的下一次调度时间
        /// </summary>
        DateTime NextActionDateTime { get; set; }

        /// <summary>
        /// 当前系统时间
        /// </summary>
        DateTime CurrentDateTime { get; set; }

        /// <summary>
        /// 表示NextActionDateTime的值是否空
        /// </summary>
        bool IsNullForNextActionDateTime { get; }

        #endregion Properties

        /// <summary>
        /// 加载XML文件
        /// </summary>
        /// <param name="taskStateContextFile"></param>
        void Init(FileInfo taskStateContextFile);

        /// <summary>
        /// Reads the saved values from the file given to Init, which must be called first.
        /// </summary>
        void Load();

        /// <summary>
        /// 保存状态值到XML文件中
        /// </summary>
        void Save();

        /// <summary>
        /// 设置成立即启动任务状态：LastPerformStatus.Success=true; NextActionDateTime = DateTime.Now;保存本状态
        /// </summary>
        void Reset();
        
    }

}
