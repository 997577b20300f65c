// 功能描述：在CRM基础工作的BO中对观察者消息类型描述

namespace SelsaRo.U8.CRM.BO.Observer
{
    // 观察者文档消息描述
    public enum DocumentMessageAction
    {
        // 文档附件扩展信息正在添加
        Adding,
        // 文档附件扩展信息添加完成
        Add,
        // 文档附件扩展信息正在修改
        Changing,
        // 文档附件扩展信息修改完成
        Change,
        // 文档附件扩展信息正在删除
        Deleting,
        // 文档附件扩展信息删除完成
        Delete
    }
}
