/*
 * Holds shared static ItemChangeSubject fields, one per archive list. Each stays null until a
 * controller assigns it; ArcTradeModeListController sets ArcTradeModeObserver during Initialize.
 */
using SelsaRo.U8.EX.Client.Controller.Observer;

namespace SelsaRo.U8.EX.Client.Controller
{
    public class ControlObservers
    {
        /// <summary>
        /// 静态静态类，包含所有档案界面中的观察者对象
        /// </summary>
        /// <requirement ID="BC461C" name="LogApprovalDealAtShop"/>
        /// <requirement ID="BC461A" name="SysApproval"/>
        public static ItemChangeSubject ArcIncotermsObserver = null;
        public static ItemChangeSubject ArcTradeModeObserver = null;
        public static ItemChangeSubject ArcNationObserver = null;
        public static ItemChangeSubject ArcPortObserver = null;
    }
}
