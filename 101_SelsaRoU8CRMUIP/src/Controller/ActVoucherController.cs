/*
 * Drives the activity voucher screen. Each [TaskAttribute] method handles one named task: it reads
 * its parameters (ID, cSource, OID, MoveType) from the task NamedValue and binds an ActiveQuery or
 * ActiveBF to the login context. It then stores the record it gets back in actViewData, where the
 * next task finds it. Load, Add, AddOpptAct and Copy call GetSchema first so that VoucherSchema
 * can turn the header into HeadXml and a HeadData structure on the shared view; Save and Move skip
 * GetSchema and rely on an earlier task having filled headSchemXml. Field edits on the client come
 * back through headData_PropertyChanging, which looks up related data and pushes a RefreshHead
 * result through OnNotify. Business warnings and caught exceptions are written into the result
 * rather than rethrown.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.BF.Actives;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.UIP.Comm;
using SelsaRo.U8.CRM.ViewDO.Common;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.ViewDO.Actives;
using SelsaRo.U8.CRM.ViewDO.Person;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 活动单据视图控制器
    /// </summary>
    public class ActVoucherController : ControllerBase
    {
        /// <summary>
        /// The record currently on screen, shared by every task of this controller instance;
        /// Save, Edit, Copy, ActAuth and the field handler all
        /// read the header from here, so a task that leaves it null makes those throw.
        /// </summary>
        protected ActiveViewData actViewData = null;
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ActVoucherController));
        /// <summary>
        /// 视图基础数据对象
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
        /// <summary>
        /// 头表结构
        /// </summary>
        private string headSchemXml = "";

        public ActVoucherController()
        {
            // The view is created once per controller instance and reused by every task, so each
            // task adds its structures and properties to the same object.
            view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        }

        /// <summary>
        /// 加载活动视图
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Load")]
        public string load()
        {
            try
            {
                // This has to run before VoucherSchema, because headSchemXml starts as "" and
                // VoucherSchema translates the header against it.
                GetSchema();
                ActiveQuery actQuery = new ActiveQuery();
                LoginProductContext.SetContext(actQuery);
                // A present, non-empty ID opens that exact record of the cSource voucher type;
                // with no ID key, or an empty one, the screen opens on the latest voucher of that
                // type.
                if (task.Contains("ID") && !((string)((NamedValue)task)["ID"]).Equals(""))
                {
                    string id = (string)((NamedValue)task)["ID"];
                    string cSource = (string)((NamedValue)task)["cSource"];//得到单据类型
                    actViewData = actQuery.QueryActiveByOID(id, cSource);
                }
                else
                {

                    string cSource = (string)((NamedValue)task)["cSource"];//得到单据类型
                    actViewData = actQuery.GetLatestVoucher(cSource);
                }

                // When no record is found, the method returns the ACTISNULL resource text instead
                // of "OK" and adds no DataView to the result.
                if (actViewData == null)
                {
                    return Resource.ACTISNULL;
                }
                // Only the first context warning is converted into the result; any later warnings
                // are not reported.
                if (actQuery.context.warnings != null && actQuery.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], base.TaskResult, "");
                }
                // An empty header is put in place so that VoucherSchema, and later tasks that read
                // actViewData.Header, have an object to work on.
                if (actViewData.Header == null)
                {
                    actViewData.Header = new ActiveHeaderViewData();
                }
                VoucherSchema();
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                log.Debug("AcController.Load:" + rgdex.ToString());
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }

        /// <summary>
        /// 工具条增加Task
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Add")]
        protected string Add()
        {
            try
            {
                GetSchema();
                ActiveBF actBf = new ActiveBF();
                LoginProductContext.SetContext(actBf);
                string cSource = (string)((NamedValue)task)["cSource"];//得到单据类型
                // The record starts from the defaults that ActiveBF supplies for this voucher type
                // and has not been stored yet, so its OID decides the insert path in Save.
                actViewData = actBf.GetDefaultViewData(cSource);
                if (actBf.context.warnings != null && actBf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actBf.context.warnings[0], base.TaskResult, "");
                }
                if (actViewData.Header == null)
                {
                    actViewData.Header = new ActiveHeaderViewData();
                }
                EntityStructure headData = new EntityStructure(actViewData.Header);
                headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
                string xml = ControllerCommon.TanslateHeadXml(actViewData.Header, headSchemXml);
                view.SetProperty("HeadXml", xml);
                view.AddStructure("HeadData", headData);
                VoucherSchema();

                base.TaskResult.Add("DataView", view);
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }
        [TaskAttribute("Edit")]
        private string Edit()
        {
            try
            {
                // An empty array tells the client that no header field is locked for editing.
                string[] unEditedItems = new string[] { };
                string cSource = (string)((NamedValue)task)["cSource"];//得到单据类型
                base.TaskResult.Add("UnEditedItems", unEditedItems);
                ActiveBF actBF = new ActiveBF();
                LoginProductContext.SetContext(actBF);
                log.Debug(">>>>OID Before:" + actViewData.Header.OID);
                // The check runs against the record that a previous task left in actViewData, so
                // Edit needs Load, Move or Save to have run first. Its outcome reaches the client
                // only through a thrown BizException or the first context warning.
                actBF.ValidActiveAuthor(actViewData.Header.OID, cSource);
                log.Debug(">>>>OID After:" + actViewData.Header.OID);
                if (actBF.context.warnings != null && actBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actBF.context.warnings[0], base.TaskResult, "");
                }
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 工具条-增加活动
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("AddOpptAct")]
        private string AddOpptAct()
        {
            try
            {
                GetSchema();
                // This OID identifies the opportunity that the new activity is built from, not an
                // activity record.
                string oid = (string)((NamedValue)task)["OID"];
                ActiveQuery actQuery = new ActiveQuery();
                ActiveBF actBf = new ActiveBF();
                LoginProductContext.SetContext(actBf);
                // The prefilled record replaces actViewData; its header has no null check here
                // before VoucherSchema reads it.
                actViewData = actBf.CreateViewDataByOppt(oid);
                if (actBf.context.warnings != null && actBf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actBf.context.warnings[0], base.TaskResult, "");
                }
                VoucherSchema();
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                log.Debug("AcController.Load:" + rgdex.ToString());
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 保存活动
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Save")]
        public string Save()
        {
            ActiveBF actBf = new ActiveBF();
            LoginProductContext.SetContext(actBf);
            try
            {
                // A null OID marks a record that was never stored, such as one from Add or
                // AddOpptAct, so it is inserted; any other value updates the existing row.
                if (actViewData.Header.OID == null)
                {
                    // The returned data replaces actViewData so that the OID assigned by the
                    // insert is what gets reported as "OID" below and what later tasks use.
                    actViewData = actBf.InsertNewActive(actViewData);
                }
                else
                {
                    actViewData = actBf.UpdateActive(actViewData);
                }

                if (actBf.context.warnings != null && actBf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actBf.context.warnings[0], base.TaskResult, "");
                }
                VoucherSchema();
                base.TaskResult.Add("OID", actViewData.Header.OID);
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 工具条-删除活动
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ERase")]
        public string ERase()
        {
            try
            {
                ActiveBF actBf = new ActiveBF();
                LoginProductContext.SetContext(actBf);
                // Deletion works on a throwaway record that carries only the OID taken from the
                // task's ID. actViewData is left untouched, so the controller still holds the
                // deleted record afterwards.
                ActiveViewData viewData = new ActiveViewData();
                ActiveHeaderViewData header = new ActiveHeaderViewData();
                string id = (string)((NamedValue)task)["ID"];
                header.OID = id;
                viewData.Header = header;
                actBf.DeleteActive(viewData);
                if (actBf.context.warnings != null && actBf.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actBf.context.warnings[0], base.TaskResult, "");
                }
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 数据列修改需要的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // This handler runs on a field change, outside any task, so its answer is a fresh
            // RefreshHead result sent through OnNotify rather than base.TaskResult. That includes
            // the error path below.
            TaskResult tr = new TaskResult("RefreshHead");
            try
            {
                ActiveQuery actQuery = new ActiveQuery();
                LoginProductContext.SetContext(actQuery);
                // HeadItem collects the field-name/value pairs the client writes back into the
                // header; HeadBody carries the single entry HeadBody = "Head".
                NamedValue opptInfo = tr.AddNamedValue("HeadItem");
                NamedValue voucherHead = tr.AddNamedValue("HeadBody");
                voucherHead.Add("HeadBody", "Head");
                // The yes/no text values are turned into 1 and 0 before the switch, so a flag
                // field reaches the default branch as a number; for example, "是" goes back as 1.
                if ((string)e.NewValue == "是")
                {
                    e.NewValue = 1;
                }
                else if ((string)e.NewValue == "否")
                {
                    e.NewValue = 0;
                }
                // e.Name is the upper-case header field that changed. Every branch ends with
                // OnNotify, so the client gets exactly one refresh per change on the normal path.
                switch (e.Name)
                {
                    case "CACTTYPENAME":
                        LoginProductContext.SetContext(actQuery);
                        // The typed activity type text is matched to a type record, and its name
                        // and code are written back, with a null name or code sent as "".
                        ActiveTypeRefViewData typeData = actQuery.GetMatchActType(e.NewValue.ToString());
                        if (actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }
                        opptInfo.Add("CACTTYPENAME", typeData.cActTypeName == null ? "" : typeData.cActTypeName);
                        opptInfo.Add("CACTTYPECODE", typeData.cActTypeCode == null ? "" : typeData.cActTypeCode);
                        //酬品客户端需要这个属性
                        opptInfo.Add("CACTTYPE", typeData.cActTypeCode == null ? "" : typeData.cActTypeCode);
                        OnNotify(tr);
                        break;
                    case "CACTMAKERNAME":
                        // The maker is matched with GetNoPowerMatchPerson and the performer below
                        // with GetMatchPerson; otherwise the two branches differ only in the
                        // fields they fill.
                        PersonViewData maker = actQuery.GetNoPowerMatchPerson((string)e.NewValue);
                        ControllerCommon.GetBizExceptionMsg(actQuery.context.warnings);
                        if (actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }
                        opptInfo.Add("CACTMAKERNAME", maker.cPersonName == null ? "" : maker.cPersonName);
                        opptInfo.Add("CACTMAKER", maker.cPersonCode == null ? "" : maker.cPersonCode);
                        OnNotify(tr);
                        break;
                    case "CACTPERFORMERNAME":
                        PersonViewData performer =
                                actQuery.GetMatchPerson((string)e.NewValue);
                        if (actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }
                        opptInfo.Add("CACTPERFORMERNAME", performer.cPersonName == null ? "" : performer.cPersonName);
                        opptInfo.Add("CACTPERFORMER", performer.cPersonCode == null ? "" : performer.cPersonCode);
                        OnNotify(tr);
                        break;
                    case "CCUSABBNAME":
                        string date;
                        LoginProductContext.SetContext(actQuery);
                        // The customer lookup uses the planned begin date as a short date string
                        // and falls back to the creation date in long form.
                        if (actViewData.Header.dPlanBeginDate.ToShortDateString().Equals(""))
                        {
                            date = actViewData.Header.dCreatDate.ToLongDateString();
                        }
                        else
                        {
                            date = actViewData.Header.dPlanBeginDate.ToShortDateString();
                        }
                        CustomerRefViewData cusData
                            = actQuery.GetMatchCustomer((string)e.NewValue, date);
                        if (actQuery.context != null && actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }

                        // A customer with no match is replaced by an empty one, so the three
                        // customer fields are cleared to "" instead of throwing.
                        if (cusData == null)
                        {
                            cusData = new CustomerRefViewData();
                        }
                        opptInfo.Add("CCUSABBNAME", cusData.cCusAbbName == null ? "" : cusData.cCusAbbName);
                        opptInfo.Add("CCUSTNAME", cusData.cCusName == null ? "" : cusData.cCusName);
                        opptInfo.Add("CCUSTCODE", cusData.cCusCode == null ? "" : cusData.cCusCode);
                        // Contact and opportunity fields are always blanked when the customer
                        // changes, so a contact or opportunity chosen for the previous customer is
                        // not kept.
                        opptInfo.Add("CCONTACTCODE", "");
                        opptInfo.Add("CCONTACTNAME", "");
                        opptInfo.Add("cOpptOID", "");
                        opptInfo.Add("COPPTCODE", "");
                        opptInfo.Add("COPPTNAME", "");
                        OnNotify(tr);
                        break;
                    case "CCONTACTNAME":
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>客户编码" + actViewData.Header.cCustCode);
                            log.Debug(">>>联系人名称" + e.NewValue);
                        }
                        LoginProductContext.SetContext(actQuery);
                        // The contact is looked up within the customer code currently held in the
                        // header, which can be null if no customer has been picked.
                        CustomerContactRefViewData contactData =
                            actQuery.GetMatchCustomerAndContactByContact((string)e.NewValue, actViewData.Header.cCustCode);
                        if (actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }
                        if (contactData == null)
                        {
                            contactData = new CustomerContactRefViewData();
                        }
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>>联系人名称" + contactData.cContactName);
                            log.Debug(">>>>客户简称" + contactData.cCusAbbName);
                            log.Debug(">>>>联系人编码" + contactData.cContactCode);
                            log.Debug(">>>>客户名称" + contactData.cCusName);
                            log.Debug(">>>>客户编码" + contactData.cCusCode);
                        }
                        opptInfo.Add("CCONTACTNAME", contactData.cContactName == null ? "" : contactData.cContactName);
                        opptInfo.Add("CCONTACTCODE", contactData.cContactCode == null ? "" : contactData.cContactCode);
                        // Customer fields are overwritten only when the matched contact carries a
                        // non-empty customer code. A contact found without one leaves the customer
                        // on screen as it was.
                        if (contactData.cCusCode != null && !contactData.cCusCode.Equals(""))
                        {
                            opptInfo.Add("CCUSABBNAME", contactData.cCusAbbName == null ? "" : contactData.cCusAbbName);
                            opptInfo.Add("CCUSTNAME", contactData.cCusName == null ? "" : contactData.cCusName);
                            opptInfo.Add("CCUSTCODE", contactData.cCusCode == null ? "" : contactData.cCusCode);
                        }
                        OnNotify(tr);
                        break;
                    case "COPPTSEQCODE":
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>商机编码" + actViewData.Header.cOpptOID);
                            log.Debug(">>进程序号" + e.NewValue);
                        }
                        // The course is matched within the opportunity whose OID is in the header,
                        // using the typed sequence text.
                        OpptCourseRefViewData opptCourseData =
                            actQuery.GetMatchOpptCourse(actViewData.Header.cOpptOID, (string)e.NewValue);
                        if (actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>阶段序号" + opptCourseData.iCourseSeq);
                            log.Debug(">>>销售模式名称" + (opptCourseData.cSalPhaseName == null ? "" : opptCourseData.cSalPhaseName));
                            log.Debug(">>>进程OID" + opptCourseData.OID);
                        }
                        opptInfo.Add("cOpptSeqCode", opptCourseData.iCourseSeq);
                        opptInfo.Add("cSalPhaseName", opptCourseData.cSalPhaseName == null ? "" : opptCourseData.cSalPhaseName);
                        opptInfo.Add("cOpptSeqOID", opptCourseData.OID == null ? "" : opptCourseData.OID);
                        OnNotify(tr);
                        break;
                    case "COPPTCODE":
                        LoginProductContext.SetContext(actQuery);
                        // The opportunity is matched within the header's current customer code. An
                        // opportunity with no match becomes an empty record, so the opportunity,
                        // course and phase fields are cleared.
                        OpptRefViewData opptRefData = actQuery.GetMatchOppt(actViewData.Header.cCustCode, (string)e.NewValue);
                        if (actQuery.context.warnings != null && actQuery.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], tr, "");
                        }
                        if (opptRefData == null)
                        {
                            opptRefData = new OpptRefViewData();
                        }
                        if (log.IsDebugEnabled)
                        {
                            log.Debug(">>>>>>>>商机>>>>>>>");
                            log.Debug("COPPTNAME" + opptRefData.cOppName);
                            log.Debug("COPPTOID" + opptRefData.OID);
                            log.Debug("COPPTCODE" + opptRefData.cOppCode);
                            log.Debug("COPPTSEQCODE" + opptRefData.iCourseSeq);
                            log.Debug("cSalPhaseName" + opptRefData.cSalPhaseName);
                            log.Debug("cOpptSeqOID" + opptRefData.CourseID);
                            log.Debug("CCUSABBNAME" + opptRefData.cCusAbbName);
                            log.Debug("CCUSTCODE" + opptRefData.cCusCode);
                        }
                        opptInfo.Add("COPPTCODE", opptRefData.cOppCode == null ? "" : opptRefData.cOppCode);
                        opptInfo.Add("COPPTNAME", opptRefData.cOppName == null ? "" : opptRefData.cOppName);
                        opptInfo.Add("cOpptOID", opptRefData.OID == null ? "" : opptRefData.OID);
                        opptInfo.Add("cOpptSeqCode", opptRefData.iCourseSeq.ToString());
                        opptInfo.Add("cSalPhaseName", opptRefData.cSalPhaseName == null ? "" : opptRefData.cSalPhaseName);
                        opptInfo.Add("cOpptSeqOID", opptRefData.CourseID == null ? "" : opptRefData.CourseID);
                        // As with contacts, the customer is replaced only when the matched
                        // opportunity names a non-empty customer code.
                        if (opptRefData.cCusCode != null && !opptRefData.cCusCode.Equals(""))
                        {
                            opptInfo.Add("CCUSABBNAME", opptRefData.cCusAbbName == null ? "" : opptRefData.cCusAbbName);
                            opptInfo.Add("CCUSTCODE", opptRefData.cCusCode == null ? "" : opptRefData.cCusCode);
                        }
                        OnNotify(tr);
                        break;
                    default:
                        // Fields with no lookup are echoed back unchanged, apart from the
                        // yes/no-to-1/0 mapping done above.
                        opptInfo.Add(e.Name, e.NewValue);
                        OnNotify(tr);
                        break;
                }
            }
            catch (BizException bize)
            {
                // The error is still sent through OnNotify. Any HeadItem entries added before the
                // failure travel with it.
                ResourceConvert.Converse(bize, tr, "");
                OnNotify(tr);
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), tr, "");
                OnNotify(tr);
            }
        }
        private object ReplaceNull(object a, object replaceValue)
        {
            if (a == null)
                return replaceValue;
            return a;
        }

        /// <summary>
        /// 浏览活动单据(首张、末张、下一张、上一张)
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Move")]
        private string Move()
        {
            try
            {
                ActiveQuery actQuery = new ActiveQuery();
                LoginProductContext.SetContext(actQuery);
                string type = (string)((NamedValue)task)["MoveType"];
                string id = (string)((NamedValue)task)["ID"];
                string cSource = (string)((NamedValue)task)["cSource"];//得到单据类型
                // The record on screen is kept so that it can be restored if the move finds
                // nothing, for example when moving past the first or last voucher.
                ActiveViewData current = actViewData;

                // An unrecognised MoveType changes nothing, and the method then falls through to
                // the check below with the record it started with.
                switch (type)
                {
                    case "ToFirst": actViewData = actQuery.GetFirstVoucher(cSource);
                        break;
                    case "ToLast": actViewData = actQuery.GetLatestVoucher(cSource);
                        break;
                    // Next and previous are computed from the ID passed in the task, not from the
                    // OID held in actViewData.
                    case "ToNext": actViewData = actQuery.GetNextVoucher(id, cSource);
                        break;
                    case "ToPrevious": actViewData = actQuery.GetPreVoucher(id, cSource);
                        break;
                }
                if (actQuery.context.warnings != null && actQuery.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], base.TaskResult, "");
                }
                // A null record, a null header or a null OID all count as "no voucher there". The
                // previous record is put back, and the view is returned as last built, without
                // calling VoucherSchema again.
                if (actViewData == null || actViewData.Header == null || actViewData.Header.OID == null)
                {
                    actViewData = current;
                    base.TaskResult.Add("DataView", view);
                }
                else
                {
                    VoucherSchema();
                    base.TaskResult.Add("DataView", view);
                }
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }
        /// <summary>
        /// 构建视图
        /// </summary>
        private void VoucherSchema()
        {
            // This needs a non-null header and the headSchemXml filled by GetSchema. Each call
            // attaches headData_PropertyChanging to a new EntityStructure, so header edits on the
            // rebuilt view reach the handler.
            string xml = ControllerCommon.TanslateHeadXml(actViewData.Header, headSchemXml);
            view.SetProperty("HeadXml", xml);
            EntityStructure headData = new EntityStructure(actViewData.Header);
            headData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);
            view.AddStructure("HeadData", headData);
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Copy")]
        private string Copy()
        {
            GetSchema();
            ActiveBF actBF = new ActiveBF();
            LoginProductContext.SetContext(actBF);
            // The copy is made from the record currently held and replaces it. If the copy comes
            // back with a null OID, the next Save takes the insert path.
            actViewData = actBF.CopyActViewData(actViewData);
            if (actBF.context.warnings != null && actBF.context.warnings.Count > 0)
            {
                ResourceConvert.Converse((CRM.Common.BizException)actBF.context.warnings[0], base.TaskResult, "");
            }
            VoucherSchema();
            base.TaskResult.Add("DataView", view);

            return "OK";
        }
        /// <summary>
        /// 获取实体窗体上显示属性的Schema
        /// </summary>
        private void GetSchema()
        {
            // An Active dataset is created only to read the schema of its Crm_Act_List table. The
            // resulting text overwrites headSchemXml on every call.
            DataSet ds = new Active();
            headSchemXml = ControllerCommon.GetDataTableSchema(ds.Tables["Crm_Act_List"]);
        }
        /// <summary>
        /// 活动授权
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ActAuth")]
        protected string ActAuth()
        {
            try
            {

                ActiveQuery actQuery = new ActiveQuery();
                LoginProductContext.SetContext(actQuery);
                // The authorisation data is computed for the record currently held, so a prior
                // task must have loaded actViewData. Its header and detail rows are added to the
                // shared view as AuthHead and AuthTable.
                PersonAuthViewData data = actQuery.ValidateAuth(actViewData);
                if (actQuery.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((CRM.Common.BizException)actQuery.context.warnings[0], base.TaskResult, "");
                }
                EntityStructure headData = new EntityStructure(data.Header);
                EntityTable detailData = new EntityTable(data.Details, typeof(PersonAuthDetailViewData));
                view.AddStructure("AuthHead", headData);
                view.AddTable("AuthTable", detailData);
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException bize)
            {
                ResourceConvert.Converse(bize, base.TaskResult, "");
            }
            catch (Exception rgdex)
            {
                ResourceConvert.Converse(new BizException(rgdex), base.TaskResult, "");
            }
            return "OK";
        }

        public void test()
        {
            // This dumps the current header's fields to the debug log only when debug logging is
            // enabled. It reads actViewData.Header, so it needs a loaded record.
            if (log.IsDebugEnabled)
            {
                log.Debug(">>>>>>活动信息>>>>>>>>>>>");
                log.Debug("OID:" + actViewData.Header.OID);
                log.Debug("cActCode:" + actViewData.Header.cActCode);
                log.Debug("cActContent:" + actViewData.Header.cActContent);
                log.Debug("cActAddress:" + actViewData.Header.cActAddress);
                log.Debug("cActMaker:" + actViewData.Header.cActMaker);
                log.Debug("cActPerformer:" + actViewData.Header.cActPerformer);
                log.Debug(">>活动类型cActType:" + actViewData.Header.cActType);
                log.Debug(">>活动类型编码cActTypeCode:" + actViewData.Header.cActTypeCode);
                log.Debug(">>活动类型名称cActTypeName:" + actViewData.Header.cActTypeName);
                log.Debug("cActMakerName:" + actViewData.Header.cActMakerName);
                log.Debug("cActPerformerName:" + actViewData.Header.cActPerformerName);
                log.Debug("cAlertOffset:" + actViewData.Header.cAlertOffset);
                log.Debug("cCusAbbName:" + actViewData.Header.cCusAbbName);
                log.Debug("cCustName:" + actViewData.Header.cCustName);
                log.Debug("cCustCode:" + actViewData.Header.cCustCode);
                log.Debug("dPlanBeginTime:" + actViewData.Header.dPlanBeginTime);
                log.Debug("dPlanEndDate:" + actViewData.Header.dPlanEndDate);
                log.Debug("dPlanEndTime:" + actViewData.Header.dPlanEndTime);
                log.Debug("dFactBeginDate:" + actViewData.Header.dFactBeginDate);
                log.Debug("dFactBeginTime:" + actViewData.Header.dFactBeginTime);
                log.Debug("dFactEndDate:" + actViewData.Header.dFactEndDate);
                log.Debug("dFactEndTime:" + actViewData.Header.dFactEndTime);
                log.Debug("cOpptCode:" + actViewData.Header.cOpptCode);
                log.Debug("cOpptName:" + actViewData.Header.cOpptName);
                log.Debug("cOpptSeqCode:" + actViewData.Header.cOpptSeqCode);
                log.Debug("cOpptSeqOID:" + actViewData.Header.cOpptSeqOID);
                log.Debug("cContactCode:" + actViewData.Header.cContactCode);
                log.Debug("cContactName:" + actViewData.Header.cContactName);
                log.Debug("cOpptOID:" + actViewData.Header.cOpptOID);
                log.Debug("cActType:" + actViewData.Header.cActType);
                log.Debug("cActTypeCode:" + actViewData.Header.cActTypeCode);
                log.Debug("cActTypeName:" + actViewData.Header.cActTypeName);
                log.Debug("是否被引用:" + actViewData.Header.isReference);
            }
        }
    }
}
