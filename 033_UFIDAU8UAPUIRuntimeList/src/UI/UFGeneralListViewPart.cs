/*
 * Hosts the general list inside a portal view. Initialize reads the list configuration, preferring
 * GetConfig and otherwise GetExtension, and extracts the list ID. It then builds and initialises a
 * UFGeneralListService with the portal's login objects, shows the list data and installs a toolbar
 * advisor. CreatePartControl and Focus hand out the service's ListPanel, so they need Initialize
 * to have run. Incoming portal messages are passed to the handler registered on the service's
 * message service.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Common.Communication;

using UFIDA.U8.UAP.UI.Runtime.List.Message.U8PortMessage;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

#endregion

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    public class UFGeneralListViewPart : ViewPart
    {
        #region 定义变量

        public const string ListViewID = "UFGeneralList.通用列表";

        #endregion

        #region 构造函数

        public UFGeneralListViewPart()
            : this(UFGeneralListViewPart.ListViewID)
        {

        }

        public UFGeneralListViewPart(string id)
            :base(id)
        {
            this.Text = UFGeneralListViewPart.ListViewID;
        }

        #endregion

        #region ViewPart成员

        private UFGeneralListService _listService;

        public override void Initialize()
        {           
            string listConfig = this.GetListConfig();

            string listID = "";
            string scripType = "";

            ListUtil.ParseListDesignConfig(listConfig, out listID, out scripType);

            // A blank ID stops initialisation with an exception before any service is created.
            if (listID.Trim() == "")
                throw new Exception("通用列表ID为空!");

            _listService = new UFGeneralListService(listID);                      
            _listService.Login = this.site.Advisor.Login.LoginObject;
            _listService.VbLogin = this.site.Advisor.Login.InteropLoginObject;
            // The back-reference to this view part is assigned before the service's own Initialize
            // runs.
            _listService._listPortalPart = this;
            
            _listService.TitleVisible = false;

            _listService.Initialize();

            _listService.ShowListData();

            ListActionBarAdvisor adv = new ListActionBarAdvisor();
            adv.BeEditView = false;
            adv.ListService = _listService;

            ToolBarAdvisor = adv;           
        }

        public override Control CreatePartControl()
        {
            return _listService.ListPanel;
        }

        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public override bool ReceiveMessage(UFIDA.U8.Portal.Common.Communication.IMessage message)
        {
            if (_listService != null && _listService.MessageService != null)
            {
                // The cast assumes the message service is a U8PortalMessageService; any other
                // IMessageService type throws InvalidCastException. Without a service or a
                // handler, the message is reported as not handled by returning false.
                U8PortalMessageService UFMsgService = (U8PortalMessageService)_listService.MessageService;
                if (UFMsgService.MessageHandler != null)
                    return UFMsgService.MessageHandler.OnReceiveMessage(message);
            }

            return false;
        }

        public override bool Focus()
        {
            _listService.ListPanel.Focus();

            return true;
        }

        #endregion

        #region 获取配置信息

        /// <summary>
        /// 获取配置信息
        /// </summary>      
        /// <returns></returns>
        public string GetListConfig()
        {
            string strConfig = this.GetConfig();

            // Only a null or blank GetConfig result falls back to GetExtension, whose result is
            // returned as is.
            if (strConfig != null && strConfig.Trim() != "")
                return strConfig;

            strConfig = this.GetExtension();

            return strConfig;
        }

        #endregion
    }
}
