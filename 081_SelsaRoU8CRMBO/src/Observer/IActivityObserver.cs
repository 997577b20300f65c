// 功能描述：在CRM基础工作的BO中对观察者消息类型描述

namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// 客户活动观察者接口
    /// </summary>
    public interface IActivityObserver
    {
        /// <summary>
        /// 发送消息
        /// </summary>
        void SendMessage(ActivityMessageEventArgs e);
    }
}
