/*
 * Loads a sales opportunity's evaluation matrix, with contact rows and competitor columns, into
 * two view tables, validates the influence weights, and saves the matrix. Load keeps the matrix in
 * oppEvalu; Save counts its Rows and Cols but reads the cell values from the view tables, so Load
 * must run first on the same instance. Save rejects any row with a positive fRetablePower whose
 * bcMarkID is 0. Unless the evaluation is new and every weight is zero, the weights must sum to
 * exactly 100. Edits to fRetablePower are range-checked at once and reported through a separate
 * "RefreshFactEvalu" result.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class OppFactEvaluController : ControllerBase
    {
        private static readonly ILog log =
            LogManager.GetLogger(typeof(OppFactEvaluController));

        /// <summary>
        /// Key of the contact-row table; Save reads fRetablePower and bcMarkID from it.
        /// </summary>
        private static string OppEvalu_TABLE = "Crm_OppFactEvalu";
        /// <summary>
        /// Key of the competitor-column table; Save reads only bcMarkID from it.
        /// </summary>
        private static string OppComp_TABLE = "Crm_OppComp";

        /// <summary>
        /// Matrix set by Load. Save uses its row and column counts and then passes it to
        /// SaveEvaluation.
        /// </summary>
        private OpptEvaluationViewData oppEvalu;

        private string _oppID;

        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        #region  公共部分

        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            OppID = ((String)(result["ID"]));
        }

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

        #endregion

        #region  销售机会分析评估页面

        [Task("Load")]
        protected string Load()
        {
            try
            {
                OpptQueryBF bf = new OpptQueryBF();
                LoginProductContext.SetContext(bf);
                if (OppID == null)
                {
                    OppID = ((String)((NamedValue)this.task)["ID"]);
                }
                oppEvalu = bf.GetEvaluationMatrixByOpptID(OppID);
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(bf.context.warnings[0]), base.TaskResult, "");
                }

                // Only the row table gets a PropertyChanging handler, so only edits to contact
                // rows are checked as they happen.
                EntityTable EvaluCollection = new EntityTable(oppEvalu.Rows, typeof(OpptEvaluationContactViewData));
                EvaluCollection.PropertyChanging += new PropertyChangingEventHandler(OppEvaluTable_PropertyChanging);
                EntityTable CompCollection = new EntityTable(oppEvalu.Cols, typeof(OpptEvaluationCompetViewData));

                view.AddTable(OppEvalu_TABLE, EvaluCollection);
                view.AddTable(OppComp_TABLE, CompCollection);
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, base.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
            }
            return "OK";
        }

        [Task("Save")]
        protected string Save()
        {
            try
            {
                int OppEvaluCount, OppCompCount;				
                int retablePower = 0;
                bool isNewEvalu = true;			

                // These counts index into the view tables, so each table needs at least as many
                // rows as the matrix has Rows or Cols.
                OppEvaluCount = oppEvalu.Rows.Count;
                OppCompCount = oppEvalu.Cols.Count;

                //检查客户方影响力
                for (int i = 0; i < OppEvaluCount; i++)
                {
                    // Cell text is read with int.Parse. A blank or non-integer cell throws
                    // FormatException, which the general catch converts. A positive weight on a
                    // row with bcMarkID 0 fails with message 00144.
                    if (int.Parse(view.GetTable(OppEvalu_TABLE).GetPropertyAsString(i, "fRetablePower")) > 0 && int.Parse(view.GetTable(OppEvalu_TABLE).GetPropertyAsString(i, "bcMarkID")) == 0)
                    {
                        string strAlertInfo = "U8.CRM.UIP.oppfactevalucontroller.00144";
                        MessageErrors ex = new MessageErrors();
                        MessageError me = new MessageError(strAlertInfo);
                        ex.AddError("RetablePowerError", me);
                        throw new BizException(ex);
                    }
                }

                //检查是否为新建
                for (int i = 0; i < OppEvaluCount; i++)
                {
                    // The evaluation counts as new only while every row, and then every column,
                    // has bcMarkID 0. The column loop is skipped once any row is marked.
                    if (int.Parse(view.GetTable(OppEvalu_TABLE).GetPropertyAsString(i, "bcMarkID")) != 0)
                    {
                        isNewEvalu = false;
                        break;
                    }
                }
                if (isNewEvalu)
                {
                    for (int i = 0; i < OppCompCount; i++)
                    {
                        if (int.Parse(view.GetTable(OppComp_TABLE).GetPropertyAsString(i, "bcMarkID")) != 0)
                        {
                            isNewEvalu = false;
                            break;
                        }
                    }
                }

                //检查客户方影响力合计
                for (int i = 0; i < OppEvaluCount; i++)
                {					
                    // Example: row weights 40, 35 and 25 sum to 100 and pass. Weights 40 and 35
                    // sum to 75 and fail with 00145.
                    retablePower = retablePower + int.Parse(view.GetTable(OppEvalu_TABLE).GetPropertyAsString(i, "fRetablePower"));
                }
                // A new evaluation whose weights are all 0 skips the sum check, so an empty matrix
                // can be saved.
                if (!isNewEvalu || retablePower != 0)
                {
                    if (retablePower != 100)
                    {
                        string strAlertInfo1 = "U8.CRM.UIP.oppfactevalucontroller.00145";
                        MessageErrors ex1 = new MessageErrors();
                        MessageError me1 = new MessageError(strAlertInfo1);
                        ex1.AddError("RetablePowerError", me1);
                        throw new BizException(ex1);
                    }
                }
			
                // Reached only when both checks pass; a thrown check skips the save entirely.
                OpptBF bf = new OpptBF();
                LoginProductContext.SetContext(bf);
                bf.SaveEvaluation(oppEvalu);
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(bf.context.warnings[0]), base.TaskResult, "");
                }
            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, base.TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
            }
            // Validation failures also return "OK"; the message travels in TaskResult.
            return "OK";
        }


        /// <summary>
        /// Handles only "fRetablePower". A null new value skips the range check, and every other
        /// column sends nothing.
        /// </summary>
        private void OppEvaluTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            TaskResult taskResult1 = new TaskResult("RefreshFactEvalu");
            try
            {
                NamedValue refresh = taskResult1.AddNamedValue("OppFactEvaluItem");
                switch (e.Name)
                {
                    case "fRetablePower":
                        {
                            if (e.NewValue != null)
                            {
                                // Parsed as an integer here, because Save later reads the
                                // same cells with int.Parse.
                                if(int.Parse(e.NewValue.ToString()) <0 || int.Parse(e.NewValue.ToString()) >100)
                                {
                                    string strAlertInfo1 = "U8.CRM.UIP.oppfactevalucontroller.00146";//客户方影响力要在0与100之间。
                                    MessageErrors ex1 = new MessageErrors();
                                    MessageError me1 = new MessageError(strAlertInfo1);
                                    ex1.AddError("RetablePowerError", me1);
                                    throw new BizException(ex1);
                                }
                            }
                            // The refresh item stays empty; this notify only tells the page that
                            // the value passed. Example: 150 or -5 raises 00146 through the catch,
                            // while 60 reaches this line.
                            OnNotify(taskResult1);
                        }
                        break;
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
                OnNotify(taskResult1);
            }
        }

        #endregion
    }
}
