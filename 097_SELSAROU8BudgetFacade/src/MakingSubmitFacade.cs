/*
 * Exposes budget submission and cancellation as string or bool results by wrapping
 * MakingSubmitRules, WorkFlowRules and MakingReleaseFacade. Each string-returning method except
 * the final check first loads the form through FormFacade, because the form type picks both the
 * task id and the flag given to IsExecVersionEx. It then claims that task on the shared LoginData
 * with ApplyTask, refuses the call when the version check returns true, and only then passes the
 * work to a rules object. The finally block calls FreeTask with the chosen id. The batch methods
 * return bool and copy the rules' ShareString onto this facade when they fail.
 */
namespace SELSARO.U8.Budget.Facade
{
    using System;
    using SELSARO.U8.Budget.Access;
    using SELSARO.U8.Budget.BO;
    using SELSARO.U8.Budget.Rules;
    using SELSARO.U8.Budget.SystemFramework;
    using SELSARO.U8.Budget.SystemFramework.Resources;

    public class MakingSubmitFacade : FacadeBase
    {
        public MakingSubmitFacade(LoginData objLogin) : base(objLogin)
        {
        }

        /// <summary>
        /// Returns "True" (the text of true.ToString()) on success, or a message prefixed with
        /// "Err:" when the task is denied, the version check fails, the rules reject the submission
        /// or an AppException is thrown. Any other exception's Message is returned without the
        /// prefix.
        /// </summary>
        public string SubmitBudget(string versionCode, string formCode, string organCode)
        {
            // Default task id for ordinary forms. The form lookup below replaces it for
            // statistical forms, and the same variable is later passed to FreeTask.
            string taskid = "BM040203";
            try
            {
                // Passed to IsExecVersionEx: true for ordinary forms and false for StatFormType
                // forms.
                bool first = true;
                FormFacade form = new FormFacade(GetLoginData());
                // GetForm runs before ApplyTask. If it throws, the finally block still calls
                // FreeTask with the default id even though no task was applied.
                if (form.GetForm(formCode).Type == BGEnum.FormType.StatFormType)
                {
                    taskid = "BM030203";
                    first = false;
                }
                LoginData curLoginData = GetLoginData();
                // When ApplyTask returns false, TaskErrDescript on the same LoginData carries the
                // reason shown to the caller.
                if (!curLoginData.ApplyTask(taskid))
                {
                    return ("Err:" + curLoginData.TaskErrDescript);
                }
                string userName = curLoginData.UserName;
                MakingReleaseFacade mFacade = new MakingReleaseFacade(curLoginData);
                // A true result from IsExecVersionEx blocks submission and returns the resource
                // text Making.5008.
                if (mFacade.IsExecVersionEx(versionCode, first))
                {
                    return ("Err:" + BudgetResMgr.GetResString("Making.5008", new string[0]));
                }
                // The using block disposes the rules object on both return paths inside it and
                // when an exception leaves the block.
                using (MakingSubmitRules mr = new MakingSubmitRules(GetLoginData()))
                {
                    if (mr.SubmitBudget(versionCode, formCode, organCode, "timeStamp", userName))
                    {
                        // This yields "True" with a capital T, so callers must match that text.
                        // OptionDataFacade and OrganFacade return the lowercase literal "true".
                        return true.ToString();
                    }
                    return ("Err:" + mr.ShareString);
                }
            }
            catch (AppException e)
            {
                // AppException reports its text through ErrorCause rather than Message.
                return ("Err:" + e.ErrorCause);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                // Runs on every exit, including the early "Err:" returns, so the task claimed
                // above is released whichever branch returned.
                this.GetLoginData().FreeTask(taskid);
            }
        }

        /// <summary>
        /// Follows the same task selection as SubmitBudget but has no version check. It has a
        /// single catch, so AppException failures also come back as a bare Message without the
        /// "Err:" prefix.
        /// </summary>
        public string CancelSubmit(string versionCode, string formCode, string organCode, string timeStamp)
        {
            string taskid = "BM040203";
            try
            {
                FormFacade form = new FormFacade(GetLoginData());
                if (form.GetForm(formCode).Type == BGEnum.FormType.StatFormType)
                {
                    taskid = "BM030203";
                }
                LoginData curLoginData = GetLoginData();
                if (!curLoginData.ApplyTask(taskid))
                {
                    return ("Err:" + curLoginData.TaskErrDescript);
                }
                using (MakingSubmitRules mr = new MakingSubmitRules(GetLoginData()))
                {
                    if (mr.CancelSubmit(versionCode, formCode, organCode, "timeStamp"))
                    {
                        return true.ToString();
                    }
                    return ("Err:" + mr.ShareString);
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                this.GetLoginData().FreeTask(taskid);
            }
        }

        /// <summary>
        /// Exceptions from the rules are not caught here and reach the caller. The finally block
        /// disposes the rules object either way, and on a false result the caller reads the reason
        /// from this facade's ShareString.
        /// </summary>
        public bool BatchSubmit(string versionCode, string organCode, string end)
        {
            MakingSubmitRules sr = new MakingSubmitRules(GetLoginData());
            try
            {
                if (sr.BatchSubmit(versionCode, organCode, end))
                {
                    return true;
                }
                // The reason is copied before the finally block disposes sr.
                this.ShareString = sr.ShareString;
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }

        /// <summary>
        /// Same shape as BatchSubmit, calling BatchCancelSubmit on the rules.
        /// </summary>
        public bool BatchCancelSubmit(string versionCode, string organCode, string end)
        {
            MakingSubmitRules sr = new MakingSubmitRules(GetLoginData());
            try
            {
                if (sr.BatchCancelSubmit(versionCode, organCode, end))
                {
                    return true;
                }
                base.ShareString = sr.ShareString;
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes no parameters. It reports the rules' BatchSubmitCheck result and copies
        /// ShareString on failure, with no task claim and no exception handling.
        /// </summary>
        public bool BatchSubmitCheck()
        {
            MakingSubmitRules sr = new MakingSubmitRules(GetLoginData());
            try
            {
                if (sr.BatchSubmitCheck())
                {
                    return true;
                }
                this.ShareString = sr.ShareString;
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds one WF_EntityData from the parameters and fetches the matching workflow entities.
        /// For each entity it runs SubmitCheck and then SubmitBudgetByWorkFlow. It stops at the
        /// first failure with an "Err:" message, and returns "True" when every entity passes,
        /// including when the collection is empty.
        /// </summary>
        public string SubmitBudgetByWorkFlow(string versionCode, string formCode, string organCode, string state, string auditInfo)
        {
            string taskid = "BM040203";
            try
            {
                bool first = true;
                FormFacade form = new FormFacade(GetLoginData());
                if (form.GetForm(formCode).Type == BGEnum.FormType.StatFormType)
                {
                    taskid = "BM030203";
                    first = false;
                }
                LoginData curLoginData = GetLoginData();
                if (!curLoginData.ApplyTask(taskid))
                {
                    return ("Err:" + curLoginData.TaskErrDescript);
                }
                string userName = curLoginData.UserName;
                MakingReleaseFacade mFacade = new MakingReleaseFacade(curLoginData);
                if (mFacade.IsExecVersionEx(versionCode, first))
                {
                    return ("Err:" + BudgetResMgr.GetResString("Making.5008", new string[0]));
                }
                using (WorkFlowRules wr = new WorkFlowRules(GetLoginData(), null))
                {
                    WF_EntityData entity = new WF_EntityData();
                    entity.Version = versionCode;
                    entity.Organ = organCode;
                    entity.Form = formCode;
                    entity.Remark = auditInfo;
                    // Convert.ToInt16 parses the text, so a non-numeric state throws
                    // FormatException. The general catch below turns that into its message, and a
                    // null state becomes 0.
                    entity.State = Convert.ToInt16(state);
                    WF_EntityCollection wfecs = wr.GetWorkFlowEntity(entity);
                    // The same entity object is reused for every item. Only ActivityID is
                    // overwritten with each item's current activity, so Version, Organ, Form,
                    // Remark and State stay the same across iterations.
                    foreach (WF_Entity wfec in wfecs)
                    {
                        entity.ActivityID = wfec.CurActPKID;
                        if (!wr.SubmitCheck(entity))
                        {
                            return ("Err:" + wr.ShareString);
                        }
                        // A fresh rules object is created and disposed for each workflow item.
                        using (MakingSubmitRules mr = new MakingSubmitRules(GetLoginData()))
                        {
                            if (!mr.SubmitBudgetByWorkFlow(entity))
                            {
                                return ("Err:" + mr.ShareString);
                            }
                        }
                    }
                    return true.ToString();
                }
            }
            catch (AppException e)
            {
                return ("Err:" + e.ErrorCause);
            }
            catch (Exception e)
            {
                // When an exception wraps another, the inner exception's message is returned
                // instead of the outer one.
                if (e.InnerException == null)
                {
                    return e.Message;
                }
                return e.InnerException.Message;
            }
            finally
            {
                this.GetLoginData().FreeTask(taskid);
            }
        }

        /// <summary>
        /// Mirrors SubmitBudgetByWorkFlow without the per-item SubmitCheck and without a remark.
        /// Each matching workflow item is cancelled in turn until one fails.
        /// </summary>
        public string CancelSubmitBudgetByWorkFlow(string versionCode, string formCode, string organCode, string state)
        {
            string taskid = "BM040203";
            try
            {
                bool first = true;
                FormFacade form = new FormFacade(GetLoginData());
                if (form.GetForm(formCode).Type == BGEnum.FormType.StatFormType)
                {
                    taskid = "BM030203";
                    first = false;
                }
                LoginData curLoginData = GetLoginData();
                if (!curLoginData.ApplyTask(taskid))
                {
                    return ("Err:" + curLoginData.TaskErrDescript);
                }
                MakingReleaseFacade mFacade = new MakingReleaseFacade(curLoginData);
                if (mFacade.IsExecVersionEx(versionCode, first))
                {
                    return ("Err:" + BudgetResMgr.GetResString("Making.5008", new string[0]));
                }
                using (WorkFlowRules wr = new WorkFlowRules(GetLoginData(), null))
                {
                    WF_EntityData entity = new WF_EntityData();
                    entity.Version = versionCode;
                    entity.Organ = organCode;
                    entity.Form = formCode;
                    entity.State = Convert.ToInt16(state);
                    WF_EntityCollection wfecs = wr.GetWorkFlowEntity(entity);
                    foreach (WF_Entity wfec in wfecs)
                    {
                        entity.ActivityID = wfec.CurActPKID;
                        using (MakingSubmitRules mr = new MakingSubmitRules(GetLoginData()))
                        {
                            if (!mr.CancelSubmitBudgetByWorkFlow(entity))
                            {
                                return ("Err:" + mr.ShareString);
                            }
                        }
                    }
                    return true.ToString();
                }
            }
            catch (AppException e)
            {
                return ("Err:" + e.ErrorCause);
            }
            catch (Exception e)
            {
                if (e.InnerException == null)
                {
                    return e.Message;
                }
                return e.InnerException.Message;
            }
            finally
            {
                this.GetLoginData().FreeTask(taskid);
            }
        }

        /// <summary>
        /// Reports whether any workflow entity exists for the version, organ and form: "False" for
        /// none and "True" otherwise. It claims no task and has no finally block. State is left
        /// unset on the query entity, but the version check still applies first.
        /// </summary>
        public string SubmitBudgetByWorkFlowCheck(string versionCode, string formCode, string organCode)
        {
            try
            {
                bool first = true;
                FormFacade form = new FormFacade(GetLoginData());
                if (form.GetForm(formCode).Type == BGEnum.FormType.StatFormType)
                {
                    first = false;
                }
                LoginData curLoginData = GetLoginData();
                MakingReleaseFacade mFacade = new MakingReleaseFacade(curLoginData);
                if (mFacade.IsExecVersionEx(versionCode, first))
                {
                    return ("Err:" + BudgetResMgr.GetResString("Making.5008", new string[0]));
                }
                using (WorkFlowRules wr = new WorkFlowRules(GetLoginData(), null))
                {
                    WF_EntityData entity = new WF_EntityData();
                    entity.Version = versionCode;
                    entity.Organ = organCode;
                    entity.Form = formCode;
                    WF_EntityCollection wfecs = wr.GetWorkFlowEntity(entity);
                    if (wfecs.Count == 0)
                    {
                        return false.ToString();
                    }
                    return true.ToString();
                }
            }
            catch (AppException e)
            {
                return ("Err:" + e.ErrorCause);
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }
}
