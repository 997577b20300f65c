/*
 * Loads the contacts of one sales opportunity, together with the opportunity's header, into a
 * DataView, and keeps the business layer in step as the user edits that contact grid. The
 * opportunity ID comes from Initialize, or from the task's "ID" value when Initialize left it
 * null. Load builds the "Crm_OppContact" table and the "Crm_OppInfo" structure and attaches row
 * and property handlers to the table. Save and the handlers later read that same view, so Load
 * must have run on this controller instance first. Failures and the first business warning of a
 * call are converted into a task result instead of being thrown.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using log4net;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Contact;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class OppEvaluController : ControllerBase
    {
        private static readonly ILog log =
            LogManager.GetLogger(typeof(OppEvaluController));

        /// <summary>
        /// Key of the contact table; Load stores the table under it and OppContactList reads it
        /// back.
        /// </summary>
        private static string OppContact_TABLE = "Crm_OppContact";
        /// <summary>
        /// Key of the header structure; the PropertyChanging handler reads this structure under the
        /// same literal text to get the customer code.
        /// </summary>
        private static string OppInfo_TABLE = "Crm_OppInfo";
        /// <summary>
        /// Opportunity ID that the Add row handler passes when it creates a contact.
        /// </summary>
        private string _oppID;

        /// <summary>
        /// One view per controller instance, filled by Load and read by Save and by the grid
        /// handlers.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        #region  公共部分

        /// <summary>
        /// Copies "ID" from the incoming result; if it is absent, OppID stays null and Load falls
        /// back to the task's own "ID".
        /// </summary>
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


        #region  销售机会分析页面

        [Task("Load")]
        protected string Load()
        {
            try
            {
                // Two query objects each get the login context; bf supplies the contact list and
                // bf1 the header.
                OpptQueryBF bf = new OpptQueryBF();
                LoginProductContext.SetContext(bf);
                OpptQueryBF bf1 = new OpptQueryBF();
                LoginProductContext.SetContext(bf1);

                ArrayList contactList = new ArrayList();
                OpptHeaderViewData opptHeaderViewData = null;
                // The fallback only applies when Initialize did not set an ID, so an ID from
                // Initialize wins over the task's value.
                if (OppID == null)
                {
                    OppID = ((String)((NamedValue)this.task)["ID"]);
                }
                contactList = bf.GetContactListByOppID(OppID);
                opptHeaderViewData = bf1.GetOpptInfoByOppID(OppID);

                // Only the first warning is converted, and loading continues after it so the grid
                // still appears.
                if (bf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(bf.context.warnings[0]), base.TaskResult, "");
                }

                // Wraps the contact list as a table of OpptContactViewData; the two handlers route
                // row add or delete and cell edits back into this controller.
                EntityTable contactCollection = new EntityTable(contactList, typeof(OpptContactViewData));
                contactCollection.RowChanging += new RowChangingEventHandler(OppContactTable_RowChanging);
                contactCollection.PropertyChanging += new PropertyChangingEventHandler(OppContactTable_PropertyChanging);

                EntityStructure opptHeaderViewDataStructure = new EntityStructure(opptHeaderViewData);

                view.AddTable(OppContact_TABLE, contactCollection);
                view.AddStructure(OppInfo_TABLE, opptHeaderViewDataStructure);
                // The page picks up the filled view under the "DataView" key.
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
            // Returns "OK" even after an error; the error reaches the page only through
            // TaskResult.
            return "OK";
        }

        [Task("Save")]
        protected string Save()
        {
            try
            {
                // "OppContactIndex" picks the one row to save, so only that contact is written.
                // The row comes from the table Load put in view.
                int index = Convert.ToInt32(base.Task["OppContactIndex"]);
                OpptContactViewData contactData = (OpptContactViewData)(this.OppContactList[index]);
                OpptBF opptBF = new OpptBF();
                LoginProductContext.SetContext(opptBF);
                opptBF.SaveContact(contactData);
                if (opptBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)(opptBF.context.warnings[0]), base.TaskResult, "");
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
            return "OK";
        }

        protected EntityTable OppContactList
        {
            get
            {
                return (EntityTable)view.GetTable(OppContact_TABLE);
            }
        }

        /// <summary>
        /// Acts only on Add and Delete rows; any other row action falls through the switch and
        /// sends nothing.
        /// </summary>
        private void OppContactTable_RowChanging(object sender, RowChangingEventArgs e)
        {
            try
            {
                OpptBF OpptBF = new OpptBF();
                LoginProductContext.SetContext(OpptBF);
                switch (e.RowAction)
                {
                    case RowActionEnum.Add:
                        {
                            // The row the grid added is replaced by the contact the business layer
                            // creates for the current OppID. A warning from that call is still
                            // reported through the notify below.
                            e.Entity = OpptBF.CreateContact(OppID);

                            if (OpptBF.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse((BizException)(OpptBF.context.warnings[0]), base.TaskResult, "");
                            }

                            OnNotify(base.TaskResult);

                        }
                        break;
                    case RowActionEnum.Delete:
                        // DeleteOppContact catches its own errors into TaskResult, so this
                        // OnNotify still runs and carries them to the page.
                        DeleteOppContact(e.Entity);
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
            }
        }

        /// <summary>
        /// Refresh values go into a separate "RefreshEvalu" result, not into TaskResult. Errors
        /// land there too and are sent through OnNotify.
        /// </summary>
        private void OppContactTable_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            TaskResult taskResult1 = new TaskResult("RefreshEvalu");
            try
            {
                OpptQueryBF oppBF = new OpptQueryBF();
                LoginProductContext.SetContext(oppBF);
                NamedValue refresh = taskResult1.AddNamedValue("OppEvaluItem");
                // Only "cContactName" and "cRoleName" trigger a lookup. Edits to any other column
                // send no notification.
                switch (e.Name)
                {
                    case "cContactName":
                        {
                            // Matches the typed name against contacts of the customer whose code
                            // is in the header's cCusCode. Null text fields become "", so the page
                            // always receives strings.
                            ContactRefViewData contactData = oppBF.GetMatchContact(view.GetStructure("Crm_OppInfo").GetPropertyAsString("cCusCode"), (string)e.NewValue);
                            if (oppBF.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse((BizException)(oppBF.context.warnings[0]), taskResult1, "");
                            }

                            refresh.Add("cContactName", (contactData.cContactName != null ? contactData.cContactName : ""));
                            refresh.Add("ContactID", (contactData.OID != null ? contactData.OID : ""));

                            refresh.Add("cPrevActSubject", (contactData.cPrevAct != null ? contactData.cPrevAct : ""));
                            refresh.Add("cNextActSubject", (contactData.cNextAct != null ? contactData.cNextAct : ""));
                            refresh.Add("cDutyName", (contactData.cDutyName != null ? contactData.cDutyName : ""));
                            refresh.Add("cSuperContactName", (contactData.cSuperiorName != null ? contactData.cSuperiorName : ""));
                            // bMajor is passed through unchanged, with no null replacement.
                            refresh.Add("bPrincipal", contactData.bMajor);
                            OnNotify(taskResult1);
                        }
                        break;
                    case "cRoleName":
                        {
                            // Looks up the role by the typed name. cName and ID then fill the
                            // row's role name and role ID fields.
                            BaseCodeRefViewData contactData = oppBF.GetContactRole((string)e.NewValue);
                            if (oppBF.context.warnings.Count > 0)
                            {
                                ResourceConvert.Converse((BizException)(oppBF.context.warnings[0]), taskResult1, "");
                            }

                            refresh.Add("cRoleName", (contactData.cName != null ? contactData.cName : ""));
                            // The conditional yields the ID in both branches, so a role ID of 0 is
                            // sent as 0.
                            refresh.Add("bcRole", (contactData.ID != 0 ? contactData.ID : 0));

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

        /// <summary>
        /// Removes the contact by the OID of the deleted row, which must be an OpptContactViewData.
        /// Errors are converted into TaskResult and not rethrown, so the row handler carries on.
        /// </summary>
        private void DeleteOppContact(object entity)
        {
            try
            {
                OpptBF OpptBF = new OpptBF();
                LoginProductContext.SetContext(OpptBF);
                OpptBF.RemoveContact(((OpptContactViewData)entity).OID);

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
            }
        }

        #endregion


        #region 打开分析评估页面

        /// <summary>
        /// Puts the current OppID into the result as "ID", the key
        /// OppFactEvaluController.Initialize reads.
        /// </summary>
        [Task("OppFactEvalu")]
        protected string OppFactEvalu()
        {
            try
            {
                base.TaskResult.Add("ID", OppID);

            }
            catch (BizException be)
            {
                ResourceConvert.Converse(be, base.TaskResult, "");
                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug(be.ToString());
                }
                // Unlike the other tasks in this class, a failure here returns "Error" rather than
                // "OK".
                return "Error";
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), base.TaskResult, "");
                return "Error";
            }

            return "OK";
        }

        #endregion

    }
}
