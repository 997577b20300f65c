/*
 * Loads the team authority data of one opportunity for a report. ValidateTeamAuth returns a header
 * and detail rows, which Load puts in the view as structure "AuthHead" and table "AuthTable" and
 * returns as "DataView". The opportunity ID comes from the task's "ID". Errors and the first
 * business warning are converted into the task result, and the task still returns "OK".
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using log4net;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Person;


namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class OppTeamReportController : ControllerBase
    {
        private static readonly ILog log =
            LogManager.GetLogger(typeof(OppCourseController));        
        private string _oppID;

        /// <summary>
        /// Set by Load and kept after it; its Header feeds the structure and its Details feed the
        /// table.
        /// </summary>
        protected PersonAuthViewData personAuthViewData;

        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

		protected string OppID
		{
			get
			{
				return _oppID;
			}
			set
			{
				_oppID = value;
			}
		}

		#region  报表输出
		[Task("Load")]
		protected string Load()
		{
			try
			{
				OpptQueryBF bf = new OpptQueryBF();
				LoginProductContext.SetContext(bf);
				OppID = ((String)((NamedValue)this.task)["ID"]);
				// The result is read right after the warning check. If it is null, reading Header
				// throws and the general catch reports it.
				personAuthViewData = bf.ValidateTeamAuth(OppID);
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(bf.context.warnings[0]), base.TaskResult, "");
                }
				//表头
                EntityStructure opptStructure = new EntityStructure(personAuthViewData.Header);
				//表体
				EntityTable teamCollection = new EntityTable(personAuthViewData.Details, typeof(PersonAuthDetailViewData));
				//添加表头与表体Structure和Table到view
				view.AddStructure("AuthHead", opptStructure);
				view.AddTable("AuthTable", teamCollection);
                base.TaskResult.Add("DataView", view);
                
			}
			catch (BizException be)
			{
                ResourceConvert.Converse(be, base.TaskResult, "");
			}
			catch (Exception e)
			{
                ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
                log.Debug("OppTeamReportController.Load");
			}
			return "OK";
		}
		#endregion		
	}
}
