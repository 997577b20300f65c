// 功能描述：在CRM基础工作的BO中对观察者消息类型描述

namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// 观察者投诉进程消息描述
    /// </summary>
    public enum ComplaintCourseMessageAction
    {
        /// <summary>
        /// 投诉进程扩展信息正在添加
        /// </summary>
        Adding,
        /// <summary>
        /// 投诉进程扩展信息添加完成
        /// </summary>
        Add,
        /// <summary>
        /// 投诉进程扩展信息正在修改
        /// </summary>
        Changing,
        /// <summary>
        /// 投诉进程扩展信息修改完成
        /// </summary>
        Change,
        /// <summary>
        /// 投诉进程扩展信息正在删除
        /// </summary>
        Deleting,
        /// <summary>
        /// 投诉进程扩展信息删除完成
        /// </summary>
        Delete
    }
}
