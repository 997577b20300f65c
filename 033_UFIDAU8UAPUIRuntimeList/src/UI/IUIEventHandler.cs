using System;
using System.Collections.Generic;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// UIEvent发生时的处理器。
    /// </summary>
    public interface IUIEventHandler
    {
        /// <summary>
        /// 与UFGeneramList通讯的对象
        /// </summary>
        UFGeneralListService ListService { get; set; }

        /// <summary>
        /// 初始化。
        /// </summary>
        void Initialize();

        /// <summary>
        /// 是否能处理指定类型的UIEvent
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        bool Support(UIEventTypeEnum type, Object sender, Object args);

        /// <summary>
        /// 处理指定类型的UIEvent
        /// </summary>
        /// <param name="eventType"></param>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void ProcessEvent(UIEventTypeEnum eventType, Object sender, Object args);
    }
}
