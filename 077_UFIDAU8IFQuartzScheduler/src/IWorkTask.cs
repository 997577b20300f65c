namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 具体任务处理基类
    /// </summary>
    public interface IWorkTask
    {
        /// <summary>
        /// 具体任务处理接口方法
        /// </summary>
        void Proc(object tdCtx);
    }

}
