using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.Message
{
    /// <summary>
    /// 发送或接受消息或通讯的接口
    /// </summary>
    public interface IMessageHandler
    {
        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 收到消息后
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        bool OnReceiveMessage(object msg);
    }

    /// <summary>
    /// 发送或接受消息或通讯的接口
    /// </summary>
    public interface IMessageService : IDisposable
    {
        /// <summary>
        /// MessageService元数据信息
        /// </summary>
        MessageServiceMeta MetaInfo { get; set; }

        /// <summary>
        /// 一个UFIDA.U8.Portal.Framework.Applications.ILogin的基础实现。
        /// </summary>
        SelsaRo.U8.Framework.Login.UI.clsLogin Login { get; set; }

        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 初始化类
        /// </summary>
        void Initialize();

        /// <summary>
        /// 开始接受消息
        /// </summary>
        /// <param name="msgType"></param>
        void SubscribeMessage(string msgType);

        /// <summary>
        /// 开始发送消息
        /// </summary>
        /// <param name="msgType"></param>
        void PublishMessage(string msgType);

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="msg"></param>
        void SendMessage(object msg);

        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="msgHandler"></param>
        void SetMessageHandler(IMessageHandler msgHandler);
    }
}
