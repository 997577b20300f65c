// 功能描述：在CRM基础工作的BO中对观察者消息类型描述

namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// 观察者机会联系人消息描述
    /// </summary>
    public enum OpptContactMessageAction
    {
        /// <summary>
        /// 机会联系人扩展信息正在添加
        /// </summary>
        Adding,
        /// <summary>
        /// 机会联系人扩展信息添加完成
        /// </summary>
        Add,
        /// <summary>
        /// 机会联系人扩展信息正在修改
        /// </summary>
        Changing,
        /// <summary>
        /// 机会联系人扩展信息修改完成
        /// </summary>
        Change,
        /// <summary>
        /// 机会联系人扩展信息正在删除
        /// </summary>
        Deleting,
        /// <summary>
        /// 机会联系人扩展信息删除完成
        /// </summary>
        Delete
    }
}
