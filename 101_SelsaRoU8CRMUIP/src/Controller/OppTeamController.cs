/*
 * Lists the team members of one sales opportunity in the "Crm_OppTeam" table and saves one member
 * at a time. Adding or deleting a grid row creates or removes a member through the business layer.
 * Typing a member code fills in that person's name and department. The opportunity ID comes only
 * from the task's "ID" in Load, so Load must run before Save or a row Add on the same instance.
 * Errors are converted into the result and, in this class, also pushed through OnNotify.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using log4net;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Person;

namespace SelsaRo.U8.CRM.UIP.Controller
{
	public class OppTeamController : ControllerBase
	{
		private static readonly ILog log =
			LogManager.GetLogger(typeof(OppTeamController));
		private static string OPPTEAM_TABLE = "Crm_OppTeam";
		private string _oppID;
		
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

		#region 销售机会团队
		[Task("Load")]
		protected string Load()
		{
			try
			{
				OpptQueryBF bf = new OpptQueryBF();
				LoginProductContext.SetContext(bf);
				ArrayList teamList = new ArrayList();

				// Always taken from the task, replacing any earlier OppID.
				OppID = ((String)((NamedValue)this.task)["ID"]);
				teamList = bf.GetTeamListByOppID(OppID);

				if (bf.context.warnings.Count > 0)
				{
					ResourceConvert.Converse((BizException)(bf.context.warnings[0]), base.TaskResult, "");
				}

				EntityTable teamCollection = new EntityTable(teamList, typeof(OpptTeamViewData));
				// Row add or delete and cell edits in this table call back into the handlers
				// below.
				teamCollection.RowChanging += new RowChangingEventHandler(oppTeamTable_RowChanging);
				teamCollection.PropertyChanging += new PropertyChangingEventHandler(oppTeamTable_PropertyChanging);

				view.AddTable(OPPTEAM_TABLE, teamCollection);
				base.TaskResult.Add("DataView", view);
				
			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, base.TaskResult, "");
				OnNotify(base.TaskResult);
			}
			catch (Exception e)
			{
				ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
				OnNotify(base.TaskResult);
				log.Debug("OppTeamController.Load");
			}
			// Returns "OK" after an error as well; the page learns of it through the notify in the
			// catch.
			return "OK";
		}

		[Task("Save")]
		protected string Save()
		{
			try
			{
				// "OppTeamIndex" selects the one team row from the table Load built; only that
				// member is saved.
				int index = Convert.ToInt32(base.Task["OppTeamIndex"]);
				OpptTeamViewData teamData = (OpptTeamViewData)(this.OppTeamList[index]);
				OpptBF opptBF = new OpptBF();
				LoginProductContext.SetContext(opptBF);
				opptBF.SaveTeam(teamData);
                if (opptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(opptBF.context.warnings[0]), base.TaskResult, "");
                }
			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, base.TaskResult, "");
				OnNotify(base.TaskResult);
			}
			catch (Exception e)
			{
				ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
				OnNotify(base.TaskResult);
				log.Debug("OppTeamController.Load");
			}
			return "OK";
		}

		protected EntityTable OppTeamList
		{
			get
			{
				return (EntityTable)view.GetTable(OPPTEAM_TABLE);
			}
		}

		/// <summary>
		/// Reacts to Add and Delete only; other row actions do nothing.
		/// </summary>
		private void oppTeamTable_RowChanging(object sender, RowChangingEventArgs e)
		{
			try
			{
				OpptBF OpptBF = new OpptBF();
				LoginProductContext.SetContext(OpptBF);
				switch (e.RowAction)
				{
					case RowActionEnum.Add:
					{
						// Replaces the grid's new row with a team entity created for the current
						// OppID.
						e.Entity = OpptBF.CreateTeam(OppID);
						
						if (OpptBF.context.warnings.Count > 0)
						{
							ResourceConvert.Converse((BizException)(OpptBF.context.warnings[0]), base.TaskResult, "");
						}

						OnNotify(base.TaskResult);
						
					}break;
					case RowActionEnum.Delete:
						// DeleteOppTeam reports its own errors into TaskResult, which this
						// OnNotify then sends.
						DeleteOppTeam(e.Entity);
						OnNotify(base.TaskResult);
						break;
				}


			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, base.TaskResult, "");
				OnNotify(base.TaskResult);
			}
			catch (Exception e1)
			{
				ResourceConvert.Converse(new BizException(e1), base.TaskResult, "");
				OnNotify(base.TaskResult);
				log.Debug("OppTeamController.oppTeamTable_RowChanging");
			}
		}

		/// <summary>
		/// Only "cTeamMember" edits trigger a lookup. The matched person's fields go out in a
		/// separate "RefreshTeam" result under "TeamItem".
		/// </summary>
		private void oppTeamTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
		{
			TaskResult taskResult1 = new TaskResult("RefreshTeam");
			try
			{
				OpptQueryBF oppteamBF = new OpptQueryBF();
				LoginProductContext.SetContext(oppteamBF);
				NamedValue refresh = taskResult1.AddNamedValue("TeamItem");
				switch (e.Name)
				{
				    case "cTeamMember":
				    {
				        // Looks up the person by the typed text. If person is null, reading its
				        // fields throws and the general catch reports the error.
				        PersonViewData person = oppteamBF.GetMatchPerson((string)e.NewValue, false);						
				        if (oppteamBF.context.warnings.Count > 0)
				        {
				            ResourceConvert.Converse((BizException)(oppteamBF.context.warnings[0]), taskResult1, "");
				        }
						
				        refresh.Add("cTeamMember", (person.cPersonCode != null ? person.cPersonCode : ""));
						// The event's new value is replaced with the matched person code, or ""
						// when there is none, as well as being sent in the refresh.
						e.NewValue =  (person.cPersonCode != null ? person.cPersonCode : "");
				        refresh.Add("cPersonName", (person.cPersonName != null ? person.cPersonName : ""));
				        refresh.Add("cDepCode", (person.cDepCode != null ? person.cDepCode : ""));
				        refresh.Add("cDepName", (person.cDepName != null ? person.cDepName : ""));
				        
				        OnNotify(taskResult1);
				    }break;
				}
			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, taskResult1, "");
				OnNotify(taskResult1);
			}
			catch (Exception e1)
			{
				ResourceConvert.Converse(new BizException(e1), taskResult1, "");
				log.Debug("OppTeamController.oppTeamTable_PropertyChanging");
				OnNotify(taskResult1);
			}
		}

		/// <summary>
		/// Removes the member by the OID of the deleted row, which must be an OpptTeamViewData.
		/// Errors are converted and logged, not rethrown.
		/// </summary>
		private void DeleteOppTeam(object entity)
		{
			try
			{
				OpptBF OpptBF = new OpptBF();
				LoginProductContext.SetContext(OpptBF);
				OpptBF.RemoveTeam(((OpptTeamViewData)entity).OID);
                
                if (OpptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(OpptBF.context.warnings[0]), base.TaskResult, "");
                }
			}
			catch (BizException be)
			{
				ResourceConvert.Converse(be, base.TaskResult, "");
			}
			catch (Exception e)
			{
				ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
				log.Debug("OppTeamController.DeleteOppTeam");
			}
		}

		#endregion

        #region 机会团队打印

		/// <summary>
		/// Returns "OK" without reading or adding anything.
		/// </summary>
		[Task("OppTeamReport")]
		protected string OppTeamReport()
		{
			return "OK";
		}

		#endregion
	}
}
