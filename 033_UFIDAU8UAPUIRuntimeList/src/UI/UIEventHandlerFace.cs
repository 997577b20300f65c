/*
 * Routes list UI events to one of up to three IUIEventHandler instances named in the list
 * metadata. Initialize needs ListService to be set: it builds the base handler, a
 * BaseUIEventHandler unless the metadata names another type, plus optional custom and plugin
 * handlers, and gives each the list service and initialises it. ProcessEvent first raises UIEvent
 * so subscribers can cancel, then drops events listed in ListMeta.DisabledEvents. Finally it lets
 * the first willing handler process the event, in the order custom, plugin, base.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;

using UFIDA.U8.UAP.UI.Runtime.List.Metas;

#endregion

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// UI事件处理代理类。
    /// </summary>
    public class UIEventHandlerFace
    {
        #region 定义变量

        private UFGeneralListService _listService;
        private List<UIEventTypeEnum> _forbidEvents;
        private IUIEventHandler _baseHandler;
        private IUIEventHandler _pluginHandler;
        private IUIEventHandler _customHandler;

        #endregion

        #region 事件

        /// <summary>
        /// UI事件。
        /// </summary>
        public event UFGeneralListEventHandler UIEvent;

        #endregion

        #region 属性

        /// <summary>
        /// 禁止的事件。
        /// </summary>
        public List<UIEventTypeEnum> ForbidEvents
        {
            get { return _forbidEvents; }
        }

        /// <summary>
        /// 列表服务。
        /// </summary>
        public UFGeneralListService ListService
        {
            get { return _listService; }
            set { _listService = value; }
        }

        #endregion

        #region 构造函数

        internal UIEventHandlerFace() 
        {
            // The list is created empty here so ForbidEvents never returns null.
            _forbidEvents = new List<UIEventTypeEnum>();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化事件处理器。
        /// </summary>
        public void Initialize()
        {
            _baseHandler = new BaseUIEventHandler();
            // A configured type name replaces the BaseUIEventHandler default. The base handler
            // receives every event that the other two decline.
            if (this.ListService.ListMeta.BaseUIEventHandler != null
                && this.ListService.ListMeta.BaseUIEventHandler.Trim() != "")
                _baseHandler = ListUtil.CreateInstance(this.ListService.ListMeta.BaseUIEventHandler) as IUIEventHandler;

            _baseHandler.ListService = this.ListService;
            _baseHandler.Initialize();

            if (this.ListService.ListMeta.CustomUIEventHandler != null
                && this.ListService.ListMeta.CustomUIEventHandler.Trim() != "")
            {
                _customHandler = ListUtil.CreateInstance(this.ListService.ListMeta.CustomUIEventHandler) as IUIEventHandler;
                _customHandler.ListService = this.ListService;
                _customHandler.Initialize();
            }

            if (this.ListService.ListMeta.PluginUIEventHandler != null
                && this.ListService.ListMeta.PluginUIEventHandler.Trim() != "")
            {
                _pluginHandler = ListUtil.CreateInstance(this.ListService.ListMeta.PluginUIEventHandler) as IUIEventHandler;
                _pluginHandler.ListService = this.ListService;
                _pluginHandler.Initialize();
            }
        }

        /// <summary>
        /// 处理Grid事件。
        /// </summary>
        public void ProcessEvent(UIEventTypeEnum eventType, object sender, object args)
        {
            if (UIEvent != null)
            {
                UFGeneralListEventArgs eventArgs = new UFGeneralListEventArgs(eventType, sender, args);
                // Subscribers run before any handler and before the disabled-event check; setting
                // Cancel on the args skips all further processing.
                UIEvent(sender, eventArgs);

                if (eventArgs.Cancel)
                    return;
            }

            // Disabled events are dropped for every handler, after UIEvent subscribers have
            // already seen them. Beyond this check the base handler's Support is never asked.
            // Example: if only the plugin supports an event, the plugin processes it; if neither
            // supports it, the base handler does.
            if (IsDisabledEvent(eventType))
                return;               
            
            // 如果自定义的处理器可以处理此事件，则由自定义的处理器处理。
            // 否则，如果插件处理器可以处理此事件，则由插件处理器处理。
            // 否则，由系统默认处理器处理。
            if (_customHandler != null && _customHandler.Support(eventType, sender, args))
                _customHandler.ProcessEvent(eventType, sender, args);
            else if (_pluginHandler != null && _pluginHandler.Support(eventType, sender, args))
                _pluginHandler.ProcessEvent(eventType, sender, args);
            else
                _baseHandler.ProcessEvent(eventType, sender, args);
        }

        private bool IsDisabledEvent(UIEventTypeEnum eventType)
        {
            // A linear scan that returns on the first entry whose EventType matches; an empty
            // DisabledEvents list disables nothing.
            foreach (EventMeta tmp in this.ListService.ListMeta.DisabledEvents)
            {
                if (tmp.EventType == eventType)
                    return true;
            }

            return false;

        }

        #endregion
    }
}
