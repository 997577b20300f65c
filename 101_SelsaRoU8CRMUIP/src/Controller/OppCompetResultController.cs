/*
 * Loads read-only data for one opportunity-competitor record: the competitor itself, and the list
 * of results recorded against it. Both tasks read the record key from the task's "ID" entry and
 * fetch through the query business object. They add their data to one shared data view, put that
 * view into TaskResult and notify the UI. Before the result list is wrapped as a table, its stored
 * result codes are replaced with localized display text.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.UIP.DataView;
using log4net;
using SelsaRo.U8.CRM.ViewDO.Competitor;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    ///  竞争对手Controllor
    /// </summary>
    public class OppCompetResultController : ControllerBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(OppCompetResultController));

        public OppCompetResultController()
        { }

        /// <summary>
        /// Shared by both load tasks, so when both run on one instance the view holds the
        /// competitor structure and the result table together.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        private static string Compet_TABLE = "Crm_Competitor";
        private static string CompetResult_TABLE = "Crm_OppCompetResult";

        /// <summary>
        /// 竞争对手主键
        /// </summary>
        private string _oppCompetID;
        protected string OppCompetID
        {
            get { return _oppCompetID; }
            set { _oppCompetID = value; }
        }

        [TaskAttribute("LoadCompet")]
        protected string LoadCompet()
        {
            try
            {
                OpptQueryBF bf = new OpptQueryBF();
                LoginProductContext.SetContext(bf);
                CompetitorRefViewData didnt = null;

                // Here "ID" is the key of the opportunity-competitor link, not of the opportunity
                // itself.
                OppCompetID = this.task["ID"] as string;
                didnt = bf.GetCompetByOppCompetID(OppCompetID);

                //警告处理
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(((Common.BizException)bf.context.warnings[0]), base.TaskResult, "");
                }

                // An EntityStructure wraps a single record, unlike the list-based EntityTable used
                // for results.
                DataView.EntityStructure competStructure = new EntityStructure(didnt);
                view.AddStructure(Compet_TABLE, competStructure);

                base.TaskResult.Add("DataView", view);
                // This load notifies the UI immediately after filling TaskResult, in addition to
                // returning.
                this.OnNotify(this.TaskResult);
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, base.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), base.TaskResult, "");
            }
            return "OK";

        }


        [TaskAttribute("LoadCompetResult")]
        protected string LoadCompetResult()
        {
            try
            {
                OpptQueryBF bf = new OpptQueryBF();
                LoginProductContext.SetContext(bf);
                ArrayList arrayCompetResultList = new ArrayList();

                OppCompetID = this.task["ID"] as string;

                //获得竞争对手结果集合
                arrayCompetResultList = bf.GetCompetResultByOppCompetID(OppCompetID);

                //警告处理
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse(((Common.BizException)bf.context.warnings[0]), base.TaskResult, "");
                }

                //竞争对手结果中竞争结果转换
                foreach (OpptCompetResultViewData competResultView in arrayCompetResultList)
                {
                    // The comparison is exact and case-sensitive. "Succeed", "Aborted" and
                    // "Excutive" are swapped for resource texts 00110, 00111 and 00112, and any
                    // other code stays unchanged. The objects in the list are changed in place
                    // before the table is built, so the table shows the translated text.
                    if (competResultView.cCompResult.Equals("Succeed"))
                    {
                        competResultView.cCompResult = ResourceBroker.GetResource("U8.CRM.UIP.oppcompetresultcontroller.00110", new string[0], "");
                    }
                    else if (competResultView.cCompResult.Equals("Aborted"))
                    {
                        competResultView.cCompResult = ResourceBroker.GetResource("U8.CRM.UIP.oppcompetresultcontroller.00111", new string[0], "");
                    }
                    else if (competResultView.cCompResult.Equals("Excutive"))
                    {
                        competResultView.cCompResult = ResourceBroker.GetResource("U8.CRM.UIP.oppcompetresultcontroller.00112", new string[0], "");
                    }
                }
                {
                    // The row type given is OpptCompetResultViewData, matching what the list holds.
                    // The table's columns follow the type given here.
                    DataView.EntityTable competResultTable = new EntityTable(arrayCompetResultList, typeof(OpptCompetResultViewData));
                    view.AddTable(CompetResult_TABLE, competResultTable);
                    base.TaskResult.Add("DataView", view);
                    this.OnNotify(this.TaskResult);
                }
            }
            catch (Common.BizException ex)
            {
                ResourceConvert.Converse(ex, base.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new Common.BizException(ex), base.TaskResult, "");
            }
            // As in the other tasks, failures are reported only through TaskResult; the return
            // value is always "OK".
            return "OK";
        }
    }
}
