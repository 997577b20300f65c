/*
 * Declares a controller with only a default constructor, so all of its behavior comes from
 * ControllerBase.
 */
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Report;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.BF.Report;
using SelsaRo.U8.CRM.Reports;
using SelsaRo.U8.CRM.UIP.SurveyQuestionary;
using SelsaRo.U8.CRM.Reports.VBUI;
using SelsaRo.U8.CRM.PlatformAdapter;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class ReportRenderingController : ControllerBase
    {
        public ReportRenderingController()
        {
        }
    }
}
