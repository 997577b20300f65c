/*
 * Connects a list to the portal's message exchange. Assigning a non-null PortalPart copies every
 * publish and subscribe message type named in MetaInfo into the part's publishing and subscribing
 * lists, so MetaInfo must be set before PortalPart. Later calls add single message types or send a
 * message through the part's MessageExchanger, and each does nothing while no part is set.
 * Incoming messages are not handled here: a caller stores an IMessageHandler with
 * SetMessageHandler, and the view part reads it through MessageHandler to deliver messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using SelsaRo.U8.Framework.Login.UI;

using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.Portal.Framework.MainFrames;
using System.Collections;

namespace UFIDA.U8.UAP.UI.Runtime.List.Message.U8PortMessage
{
    /// <summary>
    ///Portal消息传输服务。
    /// </summary>
    public class U8PortalMessageService : System.ComponentModel.Component, IMessageService
    {
        #region 声明变量

        private clsLogin _login;
        private MessageServiceMeta _metaInfo;
        private UFGeneralListService _listService;
        private AbstractPart _portalPart;

        private IMessageHandler _messageHandler;

        #endregion

        #region 属性

        /// <summary>
        /// 消息处理器。
        /// </summary>
        public IMessageHandler MessageHandler
        {
            // Read-only: the handler can only be set through SetMessageHandler and stays null
            // until then.
            get { return _messageHandler; }
            
        }


        /// <summary>
        /// 当前用户登录会话
        /// </summary>
        public clsLogin Login
        {
            get { return _login; }
            set { _login = value; }
        }

        /// <summary>
        /// 消息传输服务元数据信息
        /// </summary>
        public MessageServiceMeta MetaInfo
        {
            get { return _metaInfo; }
            set { _metaInfo = value; }
        }

        /// <summary>
        /// 列表服务。
        /// </summary>
        public UFGeneralListService ListService
        {
            get { return _listService; }
            set { _listService = value; }
        }

        /// <summary>
        /// Portal容器。
        /// </summary>
        public AbstractPart PortalPart
        {
            get { return _portalPart; }
            set 
            {
                _portalPart = value;
                // Registration happens on every non-null assignment. Assigning null only clears
                // the reference, and the entries already added to the old part's lists stay there.
                if (value != null)
                {
                    PublishMessage();
                    SubscribeMessage();
                }
            }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 初始化当前对象。
        /// </summary>
        public void Initialize()
        {
            // Only checks that the three properties are set and builds no state, since
            // registration happens when PortalPart is assigned.
            if (this.Login == null)
                throw new NullReferenceException("Login is null!");

            if (this.MetaInfo == null)
                throw new NullReferenceException("MetaInfo is null!");

            if (this.ListService == null)
                throw new NullReferenceException("ListService is null!");
        }

        #endregion

        #region 私有方法

        private void PublishMessage()
        {
            // Requires PublishingList to be an ArrayList; for any other type the as-cast gives
            // null and Add throws NullReferenceException. SubscribeMessage below has the same
            // requirement for SubscribingList.
            foreach (string str in this.MetaInfo.PublishMessages)
                (this.PortalPart.PublishingList as ArrayList).Add(str);
        }

        private void SubscribeMessage()
        {
            foreach (string msgType in this.MetaInfo.SubscribeMessages)
                (this.PortalPart.SubscribingList as ArrayList).Add(msgType);
        }

        #endregion

        #region IMessageService 成员

        /// <summary>
        /// 订阅消息。
        /// </summary>
        public void SubscribeMessage(string msgType)
        {
            if (this.PortalPart != null)
                (this.PortalPart.SubscribingList as ArrayList).Add(msgType);
        }

        /// <summary>
        /// 发布消息。
        /// </summary>
        public void PublishMessage(string msgType)
        {
            if (this.PortalPart != null)
                (this.PortalPart.PublishingList as ArrayList).Add(msgType);
        }

        /// <summary>
        /// 发送消息。
        /// </summary>
        public void SendMessage(object msg)
        {
            // msg must implement the portal IMessage interface; any other object makes the cast
            // throw InvalidCastException.
            if (this.PortalPart != null)
                this.PortalPart.MessageExchanger.PublishMessage((UFIDA.U8.Portal.Common.Communication.IMessage)msg);
        }

        /// <summary>
        /// 设置消息处理器。
        /// </summary>
        public void SetMessageHandler(IMessageHandler msgHandler)
        {
            this._messageHandler = msgHandler;
        }

        #endregion
    }
}
