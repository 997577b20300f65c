// 功能描述：在CRM基础工作的BO中对观察者消息类型描述

namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// 竞争对手扩展观察者接口
    /// </summary>
    public interface IOpptCompetObserver
    {
        /// <summary>
        /// 发送消息
        /// </summary>
        void SendMessage(OpptCompetMessageEventArgs e);
    }
}
