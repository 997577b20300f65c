/*
 * Carries a list panel event: the event type, the object that raised it and an untyped extra-info
 * object. All three are fixed by the constructor and exposed read-only. It inherits the Cancel
 * flag from CancelEventArgs, so a handler can set it for the raising code to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// UFGeneralListPanel事件参数类
    /// </summary>
    public class UFGeneralListEventArgs : CancelEventArgs
    {
        private UIEventTypeEnum _eventType;

        ///<summary>
        ///发起事件的对象
        ///</summary>
        private object _sender;

        /// <summary>
        /// Typed as Object, so receivers must cast it to whatever the raising code passed in.
        /// </summary>
        private Object _extendInfos;

        /// <summary>
        /// 事件类型
        /// </summary>
        public UIEventTypeEnum EventType
        {
            get
            {
                return _eventType;
            }
        }

        /// <summary>
        /// 发起事件的对象
        /// </summary>
        public object Sender
        {
            get
            {
                return _sender;
            }
        }

        /// <summary>
        /// 附属信息
        /// </summary>
        public Object ExtendInfos
        {
            get
            {
                return _extendInfos;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="eventType">事件类型</param>
        /// <param name="sender">发起事件的对象</param>
        /// <param name="extendInfos">附属信息</param>
        public UFGeneralListEventArgs(UIEventTypeEnum eventType, object sender, Object extendInfos)
        {
            _sender = sender;
            _eventType = eventType;
            _extendInfos = extendInfos;
        }
    }
}
