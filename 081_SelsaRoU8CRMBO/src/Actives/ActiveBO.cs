/*
 * Validates, numbers and stores CRM activities, and deletes them, working on the ActiveData held
 * in OperData. Save runs these checks in order: timestamp, field rules, existence of linked
 * records, opportunity and customer status, and write permissions. It then takes an activity code
 * from the U8 bill-numbering COM component, retrying when the code is a duplicate. Last,
 * SaveActive writes the header, its object-mapping rows and its alert rows. DeleteActive runs its
 * own chain of checks before removing the activity. The class shares state across these steps:
 * OperData, a Persist instance that is created on first use, and the bill component field, which
 * Save creates before GetActBillNumber can read it.
 */
namespace SelsaRo.U8.CRM.BO.Actives
{
    using System;
    using U8.CRM.Framework.Persistence;
    using SelsaRo.U8.CRM.Common;
    using SelsaRo.U8.CRM.DO.Actives;
    using SelsaRo.U8.CRM.DO.Customer;
    using SelsaRo.U8.CRM.DO.Oppt;
    using SelsaRo.U8.CRM.DO.Person;
    using SelsaRo.U8.CRM.ViewDO.Actives;
    using SelsaRo.U8.CRM.BO.Auth;
    using SelsaRo.U8.CRM.BO.Customer;
    using SelsaRo.U8.CRM.Persist.Active;
    using SelsaRo.U8.CRM.Persist.Customer;
    using SelsaRo.U8.CRM.Persist.Oppt;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.Log;
    using UFBillComponent;

    /// <summary>
    /// 活动的业务操作类。
    /// </summary>
    /// <remarks>
    /// 活动的业务操作类。
    /// </remarks>
    /// 异常抛出类别:SelsaRo.U8.CRM.Common.BizException
    public class ActiveBO : SelsaRo.U8.CRM.BO.BOBase
    {
        #region 成员

        /// <summary>
        /// 操作数据对象字段
        /// </summary>
        private ActiveData _operData;

        /// <summary>
        /// 活动的持久类字段
        /// </summary>
        private ActivePersist _persist;

        /// <summary>
        /// 单据类型
        /// </summary>
        private string voucherType = "CS02";

        /// <summary>
        /// 是否提交
        /// </summary>
        private bool isCommit = true;

        /// <summary>
        /// 默认构造函数.
        /// </summary>
        public ActiveBO()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context">系统上下文</param>
        public ActiveBO(Context context)
        {
            // Persist and the OpptPersist and CustomerPersist helpers built during validation all
            // read this.context.calledContext, so context has to be set before any of them is
            // used.
            this.context = context;
        }

        /// <summary>
        /// 操作数据对象
        /// </summary>
        public ActiveData OperData
        {
            get
            {
                return _operData;
            }
            set
            {
                _operData = value;
            }
        }

        /// <summary>
        /// 活动的持久类。
        /// </summary>
        public ActivePersist Persist
        {
            get
            {
                // The persistence object is created on first access from the current context and
                // then reused. A value assigned through the setter is kept as it is and is not
                // replaced here.
                if (_persist == null)
                {
                    _persist = new ActivePersist(this.context.calledContext);
                }
                return _persist;
            }
            set
            {
                _persist = value;
            }
        }


        /// <summary>
        /// 编码规则接口
        /// </summary>
        private UFBillComponent.clsBillComponentClass bill;

        #endregion 成员

        /// <summary>
        /// 保存活动信息。
        /// </summary>
        /// <returns>保存后的ActiveData</returns>
        public ActiveData Save()
        {
            
            // The checks run in a fixed order and each throws as soon as it reports anything. The
            // timestamp check comes first so that a stale edit is rejected before the other checks
            // query the database.
            try
            {
                #region
                MessageErrors messageError;
                messageError = ValidTimeStamp();
                if (messageError.Count > 0)
                {
                    throw new BizException(messageError);
                }

                // Validate collects every field-rule error in one pass, so the caller receives all
                // failed rules together rather than only the first.
                messageError = this.Validate();
                if (messageError.Count > 0)
                {
                    throw new BizException(messageError);
                }

                // ValidExists stops at the first linked record that is missing or does not match,
                // so this collection holds at most one error.
                messageError = ValidExists();
                if (messageError.Count > 0)
                {
                    throw new BizException(messageError);
                }

                // Rejects new activities, or activities moved to another opportunity, whose
                // opportunity is closed. It also rejects activities whose customer is sealed on
                // the planned start date.
                messageError = ValidateActStatus();
                if (messageError.Count > 0)
                {
                    throw new BizException(messageError);
                }

                // ActiveAuthor does not throw for a missing permission. It returns the filled
                // collection, which is turned into an exception here.
                messageError = ActiveAuthor();
                if (messageError.Count > 0)
                {
                    throw new BizException(messageError);
                }
                #endregion
                #region 验证重复性

                // GetActBillNumber reads the component through the bill field, so InitBill must
                // run before any numbering call. voucherType is passed by reference, as the
                // component's signature requires.
                bill = new UFBillComponent.clsBillComponentClass();
                bill.InitBill(this.CommonService.GetLoginInfo().ConnString, ref voucherType);

                // Only new headers receive a generated code; existing activities keep theirs.
                // Validate has already required a non-empty cActCode, so a new header reaches this
                // point carrying a provisional code that may be replaced here.
                if (OperData.Header.IsNew)
                {
                    // times is 0 on the first attempt. If the format enables automatic re-fetch on
                    // duplicates, GetActBillNumber keeps the header's own code on this attempt
                    // instead of the component's number.
                    string actCode = GetActBillNumber(OperData.Header, true, 0);
                    OperData.Header.cActCode = actCode;
                }
                
                // An empty code also produces an error here, so an empty result from numbering
                // leads into the retry loop as well.
                messageError = ValidDuplicate();
                if (messageError.Count > 0)
                {
                    if (log.IsDebugEnabled)
                        log.Debug("循环10次，取编码，如果第10次取得的编码还有重复，则抛出错误信息提示");
                    // Retries run for k = 0 to 9 with times = k + 1, so each retry takes a fresh
                    // number from the component. For example, if the codes from times 1 and 2
                    // collide and the code from times 3 is unique, the loop breaks at k = 2. When
                    // k reaches 10, every retry has collided.
                    for (int k = 0; k <= 10; k++)
                    {
                        if (k < 10)
                        {
                            string actCode = GetActBillNumber(OperData.Header, true, k+1);
                            isCommit = false;
                            OperData.Header.cActCode = actCode;
                            MessageErrors messageError2 = ValidDuplicate();
                            if (messageError2.Count <= 0)
                            {
                                break;
                            }
                            else
                            {
                                if (log.IsDebugEnabled)
                                    log.Debug("第 " + k + " 次编码：" + actCode);
                            }
                        }
                        else
                        {
                            // The error thrown is the one from the first duplicate check, not from
                            // the last retry, so it names the code that was first tried.
                            throw new BizException(messageError);
                        } 
                    }
                }

                #endregion 验证重复性

                // Nothing is written until every check and the code assignment have succeeded.
                SaveActive();

                // Releases the COM reference to the numbering component once the activity has been
                // written.
                if (bill != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(bill);

                return OperData;
            }
            catch (SelsaRo.U8.CRM.Common.BizException Ex)
            {
                // Business exceptions, including validation failures, are rethrown unchanged so
                // that their message collections reach the caller intact.
                throw Ex;
            }
            catch (Exception ex)
            {
                // A custom database error numbered 50008 is reported as a duplicate activity code,
                // with the code that was being saved. Any other failure is wrapped in a generic
                // BizException.
                if (ex != null && Communal.IsCustomDBErr(ex))
                {
                    string strDBErrNumber = Communal.GetCustomDBErrNumber(ex);
                    if ("50008".Equals(strDBErrNumber))
                    {
                        throw new BizException("cActCodeDuplicate", "U8.CRM.BO.activebo.00078", new object[] { OperData.Header.cActCode });
                    }
                    else
                    {
                        throw new BizException(ex);
                    }
                }
                else
                {
                    throw new BizException(ex);
                }
            }
        }

        /// <summary>
        /// 保存活动信息
        /// </summary>
        private void SaveActive()
        {
            try
            {
                // New headers are inserted. Existing headers are updated, and their child rows are
                // replaced.
                if (OperData.Header.IsNew)
                {
                  
                    ActiveHeaderData header = OperData.Header;

                    // The header is inserted while cAlertOffset still holds the numeric base-code
                    // id. The id is converted to its code text only after this, on the header
                    // returned by InsertHeader.
                    header = Persist.InsertHeader(header);
                    if (header.cAlertOffset != null && !header.cAlertOffset.Equals(""))
                    {
                        // The offset is stored as a base-code id. GetBaseCodeCode turns it into
                        // the code text, such as 2d or 3h, which is the form that ConvertActAlerts
                        // parses. A non-numeric id makes int.Parse throw, and the catch below
                        // wraps that failure.
                        int id = int.Parse(header.cAlertOffset);
                        header.cAlertOffset = this.Persist.GetBaseCodeCode(id);
                    }
                    
                    // Mapping rows link the activity to its customer, opportunity, opportunity
                    // stage and contact. They are inserted after the header so that they refer to
                    // an existing activity.
                    System.Collections.ArrayList ActItems = ConvertActiveItems();
                    if (ActItems != null)
                    {
                        if (log.IsDebugEnabled)
                            log.Debug("crm_activeobjectmapping:" + ActItems.Count);
                        Persist.InsertActiveItems(ActItems);
                    }

                    // Alert rows are generated only when bAlert is set. ConvertActAlerts can still
                    // return null when there is no offset or no planned start date, and then
                    // nothing is inserted.
                    if (!OperData.Header.bAlert.Equals(null) && OperData.Header.bAlert)
                    {
                        System.Collections.ArrayList ActAlerts = ConvertActAlerts();
                        if (ActAlerts != null)
                        {
                            if (log.IsDebugEnabled)
                                log.Debug("crm_activealert:" + ActAlerts.Count);
                            Persist.InsertActiveAlerts(ActAlerts);
                        }
                    }
                }
                else
                {
                    // On update, the mapping rows and alert rows are built before the header is
                    // written, while cAlertOffset temporarily holds the code text.
                    ActiveHeaderData header = OperData.Header;
                    System.Collections.ArrayList ActItems = ConvertActiveItems();
                    if (ActItems != null && log.IsDebugEnabled)
                        log.Debug("crm_activeobjectmapping:" + ActItems.Count);

                    // Keeps the original id as a string so that the header can be stored with the
                    // id rather than the code text. If the offset is empty, this stays null.
                    string alertOffset = null;
                    if (header.cAlertOffset != null && !header.cAlertOffset.Equals(""))
                    {
                        int id = int.Parse(header.cAlertOffset);
                        header.cAlertOffset = this.Persist.GetBaseCodeCode(id);
                        alertOffset = id.ToString();
                    }

                    // Alerts are built while cAlertOffset holds the converted code text, because
                    // ConvertActAlerts expects a d or h suffix.
                    System.Collections.ArrayList ActAlerts = null;
                    if (!OperData.Header.bAlert.Equals(null) && OperData.Header.bAlert)
                    {
                        ActAlerts = ConvertActAlerts();
                        if (ActAlerts != null && log.IsDebugEnabled)
                            log.Debug("crm_activealert:" + ActAlerts.Count);
                    }
                    // Restores the id form before the update. An empty offset is therefore stored
                    // as null.
                    header.cAlertOffset = alertOffset;

                    // The reviser and the modification date come from the login information.
                    // operDate must be parseable by DateTime.Parse, otherwise the catch below
                    // wraps the failure.
                    header.cRevisor = LoginInfo.UserName;
                    header.dModifyDate = DateTime.Parse(LoginInfo.operDate);
                    MessageErrors messageError;
                    // The timestamp is checked a second time immediately before the write, so a
                    // concurrent change made after Save's first check is still caught.
                    messageError = ValidTimeStamp();
                    if (messageError.Count > 0)
                    {
                        throw new BizException(messageError);
                    }
                    
                    Persist.UpdateActiveHeader(header);
                    if (ActItems != null)
                    {
                        // ConvertActiveItems returns a list, possibly empty, so the existing
                        // mappings for this OID are deleted and rewritten on every update.
                        Persist.DeleteActiveItemByFK(header.OID);
                        Persist.InsertActiveItems(ActItems);
                    }
                    // Alert rows are replaced only when new ones were built. When bAlert is off or
                    // no alerts result, the alert rows already stored stay as they are.
                    if (ActAlerts != null)
                    {
                        Persist.DeleteActiveAlertByFK(header.OID);
                        Persist.InsertActiveAlerts(ActAlerts);
                    }
                }             
            }
            catch (SelsaRo.U8.CRM.Common.BizException Ex)
            {
                throw Ex;
            }
            catch (Exception ex)
            {
                // Any other failure is wrapped so that callers only ever receive BizException from
                // this method.
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 删除活动信息。
        /// </summary>
        public void DeleteActive()
        {
            // Deletion requires, in order: an unchanged timestamp, no other documents referring to
            // the code, the current user being the arranging person, and write permissions.
            try
            {
                MessageErrors messageError;
                messageError = ValidTimeStamp();
                if (messageError != null && messageError.Count > 0)
                    throw new BizException(messageError);

                // When other documents refer to this activity, the returned errors are combined
                // with a localised message naming the activity code before they are thrown.
                messageError = Referenced();
                if (messageError != null && messageError.Count > 0)
                {
                    BizException biz = new BizException(messageError);
                    string str = ResourceBroker.GetResource("U8.CRM.BO.activebo.00004", new object[] { OperData.Header.cActCode }, LoginInfo.LanguageID);
                    biz = Communal.GetRefBizException(biz, str);
                    throw biz;
                }


                // Only the person recorded as the activity's arranger (cActMaker) may delete it.
                messageError = ValidArrangePsn();
                if (messageError != null && messageError.Count > 0)
                    throw new BizException(messageError);

                messageError = ActiveAuthor();
                if (messageError.Count > 0)
                {
                    throw new BizException(messageError);
                }


                // Removes the activity described by the whole OperData object.
                Persist.DeleteActive(OperData);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的DeleteActive方法" + ex.Message);
                }
                // Logs the message and passes the business exception on unchanged.
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的DeleteActive方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        #region 消息机制

        /// <summary>
        /// 创建信息型参数。
        /// </summary>
        /// <returns>返回UFSoft.U8.CRM.BO.Observer.ActivityMessageEventArgs</returns>
        private SelsaRo.U8.CRM.BO.Observer.ActivityMessageEventArgs CreateMessageEventArgs()
        {
            SelsaRo.U8.CRM.BO.Observer.ActivityMessageEventArgs myEventArgs;

            // The event action is Add for a new activity and Change otherwise, judged by
            // OperData.IsNew.
            if (OperData.IsNew)
            {
                myEventArgs = new SelsaRo.U8.CRM.BO.Observer.ActivityMessageEventArgs(this, SelsaRo.U8.CRM.BO.Observer.ActivityMessageAction.Add);
            }
            else
            {
                myEventArgs = new SelsaRo.U8.CRM.BO.Observer.ActivityMessageEventArgs(this, SelsaRo.U8.CRM.BO.Observer.ActivityMessageAction.Change);
            }

            // Copies this business object's context onto the event source, so observers work under
            // the same context.
            myEventArgs.Source.context = this.context;
            return myEventArgs;
        }

        /// <summary>
        /// 发送消息。
        /// </summary>
        /// <param name="e">SelsaRo.U8.CRM.BO.Observer.ActivityMessageEventArgs</param>
        private void SendMessage(SelsaRo.U8.CRM.BO.Observer.ActivityMessageEventArgs e)
        {
            // Observers come from the factory by interface type. Notification stops at the first
            // observer after which the event reports errors, and the later observers are not
            // called.
            System.Collections.IList ObserverList = SelsaRo.U8.CRM.BO.Observer.ObserverFactory.GetImplObservers(typeof(SelsaRo.U8.CRM.BO.Observer.IActivityObserver));
            foreach (SelsaRo.U8.CRM.BO.Observer.IActivityObserver obj in ObserverList)
            {
                obj.SendMessage(e);
                if (e.HasErrors) break;
            }
        }

        #endregion 消息机制

        /// <summary>
        /// 全面检验各项数据的有效性.
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        private MessageErrors Validate()
        {
           
            // Every rule below adds to one collection and none returns early, so a single call
            // reports all the violated rules.
            MessageErrors messageErrors = new MessageErrors();

            MessageError messageError = null;

            try
            {
                ActiveHeaderData header = OperData.Header;

                #region 数据校验


                // Activity type, code and subject are all required. Empty strings count as
                // missing.
                if (header.cActType == null || header.cActType.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00008");
                    messageErrors.AddError("cActTypeCodeIsNull", messageError);
                }

                if (header.cActCode == null || header.cActCode.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00009");
                    messageErrors.AddError("cActCodeIsNull", messageError);
                }
                if (header.cActSubject == null || header.cActSubject.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00010");
                    messageErrors.AddError("cActSubjectIsNull", messageError);
                }

                //开始日期大于结束日期判断
                if (header.dPlanBeginDate.CompareTo(DateTime.MinValue) > 0 && header.dPlanEndDate.CompareTo(DateTime.MinValue) > 0)
                {
                    // DateTime.MinValue means a date is unset. The order of the planned dates is
                    // checked only when both are set.
                    if (header.dPlanEndDate.CompareTo(header.dPlanBeginDate) < 0)
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00013");
                        messageErrors.AddError("dPlanEndDateTooSmall", messageError);
                    }
                }

                // An activity with an alert needs a planned start date and an alert offset,
                // because ConvertActAlerts counts back from the start.
                if (!header.bAlert.Equals(null) && header.bAlert)
                {
                    if (header.dPlanBeginDate.CompareTo(DateTime.MinValue) == 0)
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00011");
                        messageErrors.AddError("dPlanBeginDate", messageError);
                    }
                    if (header.cAlertOffset == null || header.cAlertOffset.Equals(""))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00014");
                        messageErrors.AddError("opptIsNull", messageError);
                    }
                }


                // An overdue alert needs a planned end date.
                if (!header.boverdueAlert.Equals(null) && header.boverdueAlert)
                {
                    if (header.dPlanEndDate.CompareTo(DateTime.MinValue) == 0)
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00012");
                        messageErrors.AddError("dPlanEndDate", messageError);
                    }
                }

                #region 计算处理非全天的时间问题

                if (this.log.IsDebugEnabled)
                    this.log.Debug("是否全天事件：" + header.bIsAllday);

                // For events that are not all-day, this only logs the planned times. Nothing here
                // alters them.
                if (header.bIsAllday != null && header.bIsAllday == false)
                {
                    if (this.log.IsDebugEnabled)
                        this.log.Debug("开始时间：" + header.dPlanBeginTime);
                    if (this.log.IsDebugEnabled)
                        this.log.Debug("结束时间：" + header.dPlanEndTime);
                }                            

                // When all four planned values are set and the start and end dates are equal, the
                // end time must be strictly later. For example, 10:00 to 10:00 is rejected and
                // 10:00 to 10:30 passes. On different dates the times are not compared.
                if (header.dPlanBeginDate.CompareTo(DateTime.MinValue) > 0 && header.dPlanEndDate.CompareTo(DateTime.MinValue) > 0 && header.dPlanBeginTime.CompareTo(DateTime.MinValue) > 0 && header.dPlanEndTime.CompareTo(DateTime.MinValue) > 0)
                {
                    if (header.dPlanBeginDate.CompareTo(header.dPlanEndDate) == 0)
                    {
                        if (header.dPlanEndTime.CompareTo(header.dPlanBeginTime) <= 0)
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00020");
                            messageErrors.AddError("dPlanEndTimeTooSmall", messageError);
                        }
                    }
                }
                #endregion 计算处理非全天的时间问题

                #region 实际开始日期和实际结束日期
                if (this.log.IsDebugEnabled)
                    this.log.Debug(">>>>>>>>_header.bcActStatus" + header.bcActStatus);
                // Actual dates are checked only when the status's base code is F. A non-numeric
                // bcActStatus makes int.Parse throw, and the catch below converts that into a
                // BizException.
                if (header.bcActStatus != null && Persist.GetBaseCodeCode(int.Parse(header.bcActStatus)).Equals("F"))
                {                   
                    if (header.dFactBeginDate.CompareTo(DateTime.MinValue) > 0 && header.dFactEndDate.CompareTo(DateTime.MinValue) > 0)
                    {
                        if (header.dFactEndDate.CompareTo(header.dFactBeginDate) < 0)
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00025");
                            messageErrors.AddError("dFactEndDateTooSmall", messageError);
                        }
                        else if (header.dFactEndDate.CompareTo(header.dFactBeginDate) == 0 && header.dFactBeginTime.CompareTo(DateTime.MinValue) > 0 && header.dFactEndTime.CompareTo(DateTime.MinValue) > 0)
                        {
                            // On the same actual day, the actual end time must be strictly after
                            // the actual start time, just as for the planned times.
                            if (header.dFactEndTime.CompareTo(header.dFactBeginTime) <= 0)
                            {
                                messageError = new MessageError("U8.CRM.BO.activebo.00026");
                                messageErrors.AddError("dFactEndTimeTooSmall", messageError);
                            }
                        }
                    }
                }
                else
                {
                    // For any other status, or when there is no status, the actual dates and times
                    // on OperData's header are reset to unset, so they are saved as cleared.
                    header.dFactBeginDate = DateTime.MinValue;
                    header.dFactEndDate = DateTime.MinValue;
                    header.dFactBeginTime = DateTime.MinValue;
                    header.dFactEndTime = DateTime.MinValue;
                }


                #endregion 实际开始日期和实际结束日期

                // An opportunity and its stage must be given together. A non-null opportunity
                // requires a non-empty stage.
                if (header.cOpptOID != null)
                {
                    if (header.cOpptSeqOID == null || header.cOpptSeqOID.Equals(""))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00027");
                        messageErrors.AddError("opptSeqIsNull", messageError);
                    }
                }

                // This is the reverse direction: a non-null stage requires a non-empty
                // opportunity. Both cases add their error under the same key.
                if (header.cOpptSeqOID != null)
                {
                    if (header.cOpptOID == null || header.cOpptOID.Equals(""))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00028");
                        messageErrors.AddError("opptSeqIsNull", messageError);
                    }
                }

                // The arranger is required, and the person record found for it must carry a
                // non-blank cUserId.
                if (header.cActMaker == null || header.cActMaker.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00029");
                    messageErrors.AddError("cActMakeerIsnull", messageError);
                }
                else
                {
                    //验证cActMaker是否存在人员表
                    PersonData pd = this.Persist.GetPersonByID(header.cActMaker);
                    if (pd.cUserId == null || pd.cUserId.Trim().Length == 0)
                    {
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("活动安排人：" + header.cActMaker);
                        }
                        messageError = new MessageError("U8.CRM.BO.activebo.00031", new object[] { header.cActMaker });
                        messageErrors.AddError("cActMakerHasNoPsn", messageError);
                    }
                }


                // The performer is required. Whether the performer exists is checked in
                // ValidExists.
                if (header.cActPerformer == null || header.cActPerformer.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00033");
                    messageErrors.AddError("cActPerformerIsnull", messageError);
                }
                #endregion 数据校验

                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的Validate方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的Validate方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 验证活动是否符合联系人、商机、客户的状态
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        private MessageErrors ValidateActStatus()
        {
          
            MessageErrors messageErrors = new MessageErrors();

            MessageError messageError = null;

            try
            {

                #region 活动状态校验

                /* 商机状态为关闭的不能新增和修改活动
                 * 客户“封存”的情况下，活动计划开始日期处于封存期内时给出提示。
                 **/

                ActiveHeaderViewData oldViewData = null;
                if (!OperData.Header.IsNew)
                {
                    // For an existing activity, the stored header is loaded so that its
                    // opportunity can be compared with the edited one.
                    oldViewData = Persist.QueryHeaderByOID(OperData.Header.OID);
                }

                // The closed-opportunity check runs for new activities. For existing ones it runs
                // only when the stored and new opportunity ids are both non-null and differ.
                if ((oldViewData != null && !OperData.Header.IsNew && oldViewData.cOpptOID != null && OperData.Header.cOpptOID != null && !oldViewData.cOpptOID.Equals(OperData.Header.cOpptOID)) || OperData.Header.IsNew)
                {
                    OpptPersist opptpersist = new OpptPersist(this.context.calledContext);
                    OpptHeaderData Optheader = opptpersist.LoadByID(OperData.Header.cOpptOID);

                    // The opportunity counts as closed only when its state's base code is exactly
                    // Closed.
                    if (Optheader != null && !Optheader.bcOppState.Equals(null))
                    {
                        string baseavalue = opptpersist.GetBaseCodeCode(Optheader.bcOppState);

                        if (baseavalue != null && baseavalue.Equals("Closed"))
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00036", new object[] { Optheader.cOppName });
                            messageErrors.AddError("OpptHaveBeenClosed", messageError);
                        }
                    }
                }

                // When no customer is found for cCustCode, the sealed-customer check is skipped.
                CustomerPersist custpersist = new CustomerPersist(this.context.calledContext);
                CustomerData Custheader = custpersist.QueryCustomerByCustCode(OperData.Header.cCustCode);

                if (Custheader != null)
                {
                    CustomerBO custbo = new CustomerBO(Custheader);
                    if (log.IsDebugEnabled)
                    {
                        log.Debug(">>>>客户编码：" + Custheader.cCusCode);
                    }
                    if (log.IsDebugEnabled)
                    {
                        log.Debug(">>>>计划开始日期：" + OperData.Header.dPlanBeginDate);
                    }

                    // The sealed check is made against the planned start date, and only when that
                    // date is set.
                    if (OperData.Header.dPlanBeginDate.CompareTo(DateTime.MinValue) > 0 && custbo.IsSealed(OperData.Header.dPlanBeginDate))
                    {
                        //客户{客户编码}已经被封存，不能进行{活动}操作

                        messageError = new MessageError("U8.CRM.BO.activebo.00041", new object[] { OperData.Header.cCustCode });
                        messageErrors.AddError("CustomerIsSealed", messageError);
                    }
                }


                #endregion 活动状态校验

                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidateActStatus方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidateActStatus方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        ///  验证活动头时间戳
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        private MessageErrors ValidTimeStamp()
        {
            try
            {
                MessageErrors messageErrors = new MessageErrors();
                MessageError messageError = null;

                // New headers skip the check. For existing ones, ValidateIntercurrent compares the
                // ufts timestamp of the Crm_Activities row with this OID, and a true result is
                // reported as a concurrent-change error.
                if (!OperData.Header.IsNew && Persist.ValidateIntercurrent("Crm_Activities", "OID", OperData.Header.OID, OperData.Header.ufts, true))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00044");
                    messageErrors.AddError("uftsUnequal", messageError);
                }

                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidTimeStamp方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidTimeStamp方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        ///  验证活动安排人
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        private MessageErrors ValidArrangePsn()
        {
            try
            {
                MessageErrors messageErrors = new MessageErrors();
                MessageError messageError = null;

                // This fails when the header's trimmed arranger differs from the login's
                // PersonCode, or when the login has no PersonCode at all. For example, arranger
                // "P01 " matches login "P01" after trimming.
                if ((OperData.Header != null && OperData.Header.cActMaker != null && LoginInfo.PersonCode != null && !OperData.Header.cActMaker.Trim().Equals(LoginInfo.PersonCode.ToString())) || LoginInfo.PersonCode == null || LoginInfo.PersonCode.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00047");
                    messageErrors.AddError("NotArrangeMan", messageError);
                }

                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidArrangePsn方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidArrangePsn方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 设置活动预警
        /// </summary>
        public void SetAlertTime()
        {
            try
            {
                // All existing alerts are removed first, then rebuilt from the header. Unlike
                // SaveActive, this method does not convert cAlertOffset from an id, so the header
                // must already hold the text form with a d or h suffix.
                Persist.DeleteActiveAlertByFK(OperData.Header.OID);
                Persist.InsertActiveAlerts(ConvertActAlerts());
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的SetAlertTime方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的SetAlertTime方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 撤消活动预警
        /// </summary>
        public void UnSetAlertTime()
        {
            try
            {
                // Removes every alert row for this activity's OID, leaving the header itself
                // unchanged.
                Persist.DeleteActiveAlertByFK(OperData.Header.OID);
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的UnSetAlertTime方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的UnSetAlertTime方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 转换活动与对象的映射
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList ConvertActiveItems()
        {
            try
            {
                // The result is a new list that is never null, and is empty when no related object
                // is set. Each row carries the activity OID, the related key and a one-letter
                // type.
                System.Collections.ArrayList ActItems = new System.Collections.ArrayList();
                ActiveHeaderData header = OperData.Header;

                if (log.IsDebugEnabled)
                {
                    log.Debug("客户OID:" + header.cCustOID);
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("客户Code:" + header.cCustCode);
                }
                // The customer row uses the customer code as its key, with type C.
                if (header.cCustCode != null)
                {
                    ActiveItemData ActItemC = new ActiveItemData();
                    ActItemC.caom_ActiveOID = header.OID;
                    ActItemC.caom_ObjectOID = header.cCustCode;
                    ActItemC.caom_ObjectType = "C";
                    ActItems.Add(ActItemC);
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("商机OID:" + header.cOpptOID);
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("商机Code:" + header.cOpptCode);
                }
                // The opportunity row uses the opportunity OID, with type P.
                if (header.cOpptOID != null)
                {
                    ActiveItemData ActItemP = new ActiveItemData();
                    ActItemP.caom_ActiveOID = header.OID;
                    ActItemP.caom_ObjectOID = header.cOpptOID;
                    ActItemP.caom_ObjectType = "P";
                    ActItems.Add(ActItemP);
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("商机进程OID:" + header.cOpptSeqOID);
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("商机进程Code:" + header.cOpptSeqCode);
                }
                // The opportunity-stage row uses the stage OID, with type S. Rows are added in the
                // order C, P, S, L.
                if (header.cOpptSeqOID != null && !header.cOpptSeqCode.Equals(null))
                {
                    ActiveItemData ActItemS = new ActiveItemData();
                    ActItemS.caom_ActiveOID = header.OID;
                    ActItemS.caom_ObjectOID = header.cOpptSeqOID;
                    ActItemS.caom_ObjectType = "S";
                    ActItems.Add(ActItemS);
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("联系人OID:" + header.cContactOID);
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("联系人Code:" + header.cContactCode);
                }
                // The contact row uses the contact code, with type L. For example, a header with
                // only a customer and a contact yields two rows, C then L.
                if (header.cContactCode != null)
                {
                    ActiveItemData ActItemL = new ActiveItemData();
                    ActItemL.caom_ActiveOID = header.OID;
                    ActItemL.caom_ObjectOID = header.cContactCode;
                    ActItemL.caom_ObjectType = "L";
                    ActItems.Add(ActItemL);
                }
                return ActItems;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ConvertActiveItems方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ConvertActiveItems方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 转换活动预警对象映射
        /// </summary>
        /// <returns></returns>
        private System.Collections.ArrayList ConvertActAlerts()
        {
            try
            {
                ActiveHeaderData header = OperData.Header;
                // With no offset there are no alerts, and null is returned instead of an empty
                // list.
                if (header.cAlertOffset == null || header.cAlertOffset.Equals(""))
                {
                    return null;
                }

                string strAlertOffset = header.cAlertOffset;
                if (log.IsDebugEnabled)
                {
                    log.Debug("strAlertOffset:" + strAlertOffset);
                }
                if (strAlertOffset == null || strAlertOffset.Equals(""))
                {
                    return null;
                }

                if (OperData.Header.dPlanBeginDate.Equals(null) || OperData.Header.dPlanBeginDate.Equals(""))
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("开始日期：" + OperData.Header.dPlanBeginDate);
                    }
                    return null;
                }

                // DateTime.MinValue has year 1, so an unset planned start date fails this
                // four-digit year test and produces no alerts.
                if (OperData.Header.dPlanBeginDate.Year.ToString().Length < 4)
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("结束日期：" + OperData.Header.dPlanBeginDate);
                    }
                    return null;
                }

                // The offset text must contain d for days or h for hours. Any other text raises
                // AlertOffsetError.
                if (strAlertOffset.IndexOf("d") < 0 && strAlertOffset.IndexOf("h") < 0)
                {
                    throw new BizException("AlertOffsetError", "U8.CRM.BO.activebo.00066");
                }

                // A d after the first character selects the day form. Any other text that passed
                // the check above uses the hour form below.
                if (strAlertOffset.IndexOf("d") > 0)
                {
                    int intAlertDay = 1;
                    // The digits before d give the number of alerts. For example, 3d gives 3. A
                    // non-numeric prefix makes Int32.Parse throw, and the failure is wrapped
                    // below.
                    strAlertOffset = strAlertOffset.Substring(0, strAlertOffset.IndexOf("d"));

                    intAlertDay = Int32.Parse(strAlertOffset);
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("循环生成预警活动纪录!");
                    }
                    // The base time is the planned start date plus the hour, minute and second of
                    // the planned start time.
                    DateTime alertTime = header.dPlanBeginDate;
                    alertTime = alertTime.AddHours(header.dPlanBeginTime.Hour);
                    alertTime = alertTime.AddMinutes(header.dPlanBeginTime.Minute);
                    alertTime = alertTime.AddSeconds(header.dPlanBeginTime.Second);
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("循环生成预警活动纪录,alertTime:" + alertTime);
                    }
                    System.Collections.ArrayList ActAlerts = new System.Collections.ArrayList();

                    // The time is stepped back one day before each alert is created, so the first
                    // alert falls one day ahead of the start. For example, 3d with a start at
                    // 09:30 on day D gives alerts at 09:30 on D-1, D-2 and D-3.
                    for (int i = 0; i < intAlertDay; i++)
                    {

                        alertTime = alertTime.AddDays(-1);
                        ActiveAlertData ActAlert = new ActiveAlertData();
                        ActAlert.ActID = header.OID;
                        ActAlert.dAlterTime = alertTime;
                        ActAlerts.Add(ActAlert);
                        if (log.IsDebugEnabled)
                        {
                            log.Debug("循环生成预警活动纪录,element:" + ActAlert.dAlterTime);
                        }
                    }
                    return ActAlerts;


                }
                else
                {
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("循环生成预警活动纪录!");
                    }
                    #region 计算预警提前的时间
                    DateTime alertTime = header.dPlanBeginDate;
                    alertTime = alertTime.AddHours(header.dPlanBeginTime.Hour);
                    alertTime = alertTime.AddMinutes(header.dPlanBeginTime.Minute);
                    alertTime = alertTime.AddSeconds(header.dPlanBeginTime.Second);

                    if (log.IsDebugEnabled)
                    {
                        log.Debug("循环生成预警活动纪录,alertTime:" + alertTime);
                    }

                    System.Collections.ArrayList ActAlerts = new System.Collections.ArrayList();
                    // Hours are subtracted only for events that are not all-day. For an all-day
                    // event, or when bIsAllday is null, the single alert falls at the planned
                    // start itself.
                    if (header.bIsAllday != null && header.bIsAllday == false)
                    {
                        // The digits before h are the lead time in hours. For example, 2h with a
                        // start at 09:30 gives one alert at 07:30 on the same day.
                        strAlertOffset = strAlertOffset.Substring(0, strAlertOffset.IndexOf("h"));
                        int intAlertHours = Int32.Parse(strAlertOffset);
                        intAlertHours = -intAlertHours;
                        alertTime = alertTime.AddHours(intAlertHours);
                    }
                    #endregion 计算预警提前的时间

                    // The hour form always produces exactly one alert row.
                    ActiveAlertData ActAlert = new ActiveAlertData();
                    ActAlert.ActID = header.OID;
                    ActAlert.dAlterTime = alertTime;
                    ActAlerts.Add(ActAlert);
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("循环生成预警活动纪录,element:" + ActAlert.dAlterTime);
                    }
                    return ActAlerts;
                }
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ConvertActAlerts方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ConvertActAlerts方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 获取活动的默认数据
        /// </summary>
        /// <returns>返回ActiveData</returns>
        public ActiveData GetDefaultData()
        {
            ActiveData DefaultData = new ActiveData();
            try
            {
                #region 默认数据

                ActiveHeaderData headerData = new ActiveHeaderData();

                /// 创建日期 运用系统日期 用登陆日志的时间
                headerData.dCreatDate = DateTime.Parse(LoginInfo.ServerDate);
                /// 创建人 系统自动生成
                headerData.cCreator = LoginInfo.UserName;
                /// 活动安排人 功能描述安排活动确定操作人
                headerData.cActMaker = LoginInfo.PersonCode;
                // The arranger and the performer both default to the logged-in person, with that
                // person's name, so a new activity passes the required-person rules unless they
                // are changed.
                headerData.cActMakerName = LoginInfo.PersonName;
                /// 活动执行人 功能描述实际从事活动的人
                headerData.cActPerformer = LoginInfo.PersonCode;
                headerData.cActPerformerName = LoginInfo.PersonName;
                /// 计划开始日期 使用系统日期 用登陆日志的时间
                headerData.dPlanBeginDate = DateTime.Parse(LoginInfo.ServerDate);

                // The planned start time is taken from the local machine clock, not from the
                // server date. It is built as H:M:S text and parsed back, so the date part is that
                // of the machine and only the hour, minute and second are used later.
                string Time = DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second;
                headerData.dPlanBeginTime = DateTime.Parse(Time);


                #region 非全天事件情况下预设参照字段

                // New activities start with no alert, no overdue alert and not all-day, so the
                // alert-related rules in Validate do not apply by default.
                headerData.bAlert = false;
                headerData.bIsAllday = false;
                headerData.boverdueAlert = false;

                #endregion 非全天事件情况下预设参照字段

                DefaultData.Header = headerData;

                #endregion 默认数据
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的GetDefaultData方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的GetDefaultData方法" + ex.Message);
                }
                throw new BizException(ex);
            }
            // The default header has no code, type, subject or OID, and the caller fills these in
            // before Save.
            return DefaultData;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>可嵌入SQL字符串常量的文本</returns>
        private static string SqlLiteral(object value)
        {
            // Each single quote is doubled so that the value can sit inside an N'...' literal. For
            // example, a'b becomes a''b.
            string text = Convert.ToString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// 判断重复
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        public MessageErrors ValidDuplicate()
        {
            MessageErrors messageErrors = new MessageErrors();
            MessageError messageError = null;

            try
            {
                // The filter excludes this activity's own OID, so an existing activity saved with
                // its unchanged code does not count as a duplicate of itself.
                string SQLStatment = " OID <> N'" + SqlLiteral(OperData.Header.OID) + "'";

                // An empty code is reported right away, without a database query. Save treats this
                // the same as a duplicate and retries numbering.
                if (OperData.Header.cActCode == null || OperData.Header.cActCode.Equals(""))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00077");
                    messageErrors.AddError("SurveyInputCodeIsnull", messageError);
                    return messageErrors;
                }

                /* 活动编码重复判断 */
                if (OperData.Header != null && OperData.Header.cActCode != null && Persist.ValidateExsit("Crm_Activities", "cActCode", OperData.Header.cActCode, SQLStatment))
                {
                    messageError = new MessageError("U8.CRM.BO.activebo.00078", new object[] { OperData.Header.cActCode });
                    messageErrors.AddError("cActCodeDuplicate", messageError);
                }
                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidDuplicate方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ValidDuplicate方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 权限判断
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        public MessageErrors ActiveAuthor()
        {
            // Checks write (W) permission on each linked object in turn, and stops at the first
            // one that is denied.
            MessageErrors messageErrors = new MessageErrors();
            MessageError messageError = null;

            try
            {
                #region 工具(Excel)创建日程安排时权限判断
                // The first check is write permission on the customer, keyed by its customer code.
                if (OperData.Header != null && OperData.Header.cCustCode != null && !OperData.Header.cCustCode.Equals(""))
                {
                    PermissionEntity custEntity = new PermissionEntity(OperData.Header.cCustCode);
                    Permission customerPermission = new Permission("Customer", "W", custEntity);

                    if (!AuthService.HasAuth(customerPermission))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00082", new object[] { OperData.Header.cCustCode });
                        messageErrors.AddError("CustomerAuthorNoPermission", messageError);
                        // The exception is caught locally by this method. The errors already added
                        // to messageErrors are what the caller finally sees.
                        throw new BizException(messageErrors);
                    }
                }

                if (OperData.Header != null && OperData.Header.cActPerformer != null && !OperData.Header.cActPerformer.Equals(""))
                {
                    // The performer is checked as a Person entity with write permission.
                    PermissionEntity personEntity = new PermissionEntity(OperData.Header.cActPerformer);
                    Permission personPermission = new Permission("Person", "W", personEntity);

                    if (!AuthService.HasAuth(personPermission))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00084", new object[] { OperData.Header.cActPerformer });
                        messageErrors.AddError("PersonAuthorNoPermission", messageError);
                        throw new BizException(messageErrors);
                    }
                }

                // The creator is checked only for existing activities. A new activity's creator is
                // the current user.
                if (OperData.Header != null && OperData.Header.cCreator != null && !OperData.Header.IsNew && !OperData.Header.cCreator.Equals(""))
                {
                    PermissionEntity UserEntity = new PermissionEntity(OperData.Header.cCreator);
                    Permission UserPermission = new Permission("User", "W", UserEntity);

                    if (!AuthService.HasAuth(UserPermission))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00086", new object[] { OperData.Header.cCreator });
                        messageErrors.AddError("UserNoPermission", messageError);
                        throw new BizException(messageErrors);
                    }
                }

                if (OperData.Header != null && OperData.Header.cOpptOID != null && !OperData.Header.cOpptOID.Equals(""))
                {
                    PermissionEntity OpptEntity = new PermissionEntity(OperData.Header.cOpptOID);
                    Permission OpptPermission = new Permission("Opportunity", "W", OpptEntity);

                    if (!AuthService.HasAuth(OpptPermission))
                    {
                        // The message names the opportunity code when one is known, and uses a
                        // generic message otherwise.
                        if (OperData.Header.cOpptCode == null || OperData.Header.cOpptCode.Equals(""))
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00088");
                        }
                        else
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00089", new object[] { OperData.Header.cOpptCode });
                        }
                        messageErrors.AddError("USER_AUTHOR_NOOPPTPERSSION", messageError);
                        throw new BizException(messageErrors);
                    }
                }

                #endregion 工具(Excel)创建日程安排时权限判断
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ActiveAuthor方法 " + Ex.Message);
                }
                // A denied permission is recorded as a warning on the context, and the method then
                // returns the filled collection. Save and DeleteActive treat a non-empty
                // collection as failure.
                context.warnings.Add(Ex);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误：SelsaRo.U8.CRM.BO.Actives.ActiveBO的ActiveAuthor方法 " + ex.Message);
                }
                // An unexpected failure is also recorded only as a warning. Unless an error was
                // added before it, the returned collection stays empty and the callers continue.
                context.warnings.Add(new BizException(ex));
            }

            return messageErrors;
        }

        /// <summary>
        /// 判断被删除的数据是否已被其他单据参照
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        public MessageErrors Referenced()
        {
            try
            {
                MessageErrors messageErrors = new MessageErrors();
                // Reference checks look up the activity code in Crm_Activities. The collection
                // created on the line above is replaced by the persistence result.
                messageErrors = Persist.ValidateReferenced("Crm_Activities", "cActCode", OperData.Header.cActCode, false);
                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的Referenced方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的Referenced方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 验证相关数据是否存在
        /// </summary>
        /// <returns>MessageErrors提示的集合</returns>
        public MessageErrors ValidExists()
        {
          
            // Unlike Validate, this returns as soon as one linked record is missing or
            // inconsistent, so the collection holds at most one error.
            MessageErrors messageErrors = new MessageErrors();

            MessageError messageError = null;

            try
            {
                // With a customer set, the contact and the opportunity must both belong to that
                // customer, not merely exist.
                if (OperData.Header.cCustCode != null)
                {
                   

                    if (!Persist.ValidateExsit("Customer", "cCusCode", OperData.Header.cCustCode))
                    {

                        messageError = new MessageError("U8.CRM.BO.activebo.00095", new object[] { OperData.Header.cCustCode });
                        messageErrors.AddError("CusthadbeenDeleted", messageError);
                        return messageErrors;
                    }

                   

                    // The contact is looked up by customer code, restricted to the given contact
                    // code.
                    if (OperData.Header.cContactCode != null && !Persist.ValidateExsit("Crm_Contact", "cCusCode", OperData.Header.cCustCode, "  cContactCode =N'" + SqlLiteral(OperData.Header.cContactCode) + "'"))
                    {

                        messageError = new MessageError("U8.CRM.BO.activebo.00097", new object[] { OperData.Header.cContactCode, OperData.Header.cCustCode });
                        messageErrors.AddError("CustAndLinkManNotMatching", messageError);
                        return messageErrors;
                    }

                    if (OperData.Header.cOpptOID != null)
                    {
                        // The opportunity must have this OID and also carry the same customer
                        // code.
                        if (!Persist.ValidateExsit("Crm_Opportunity", "OID", OperData.Header.cOpptOID, "  cCusCode =N'" + SqlLiteral(OperData.Header.cCustCode) + "'"))
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00100", new object[] { OperData.Header.cCustCode });
                            messageErrors.AddError("CustAndOpptNotMatching", messageError);
                            return messageErrors;
                        }
                    }
                }
                else
                {
                    // Without a customer, the contact and the opportunity are only checked for
                    // existence.
                    if (OperData.Header.cContactCode != null)
                    {
                        if (!Persist.ValidateExsit("Crm_Contact", "cContactCode", OperData.Header.cContactCode))
                        {
                            messageError = new MessageError("U8.CRM.BO.custleadbo.00247", new object[] { OperData.Header.cContactCode });
                            messageErrors.AddError("CusthadbeenDeleted", messageError);
                            return messageErrors;
                        }
                    }
               

                    if (OperData.Header.cOpptOID != null)
                    {
                        if (!Persist.ValidateExsit("Crm_Opportunity", "OID", OperData.Header.cOpptOID))
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00104");
                            messageErrors.AddError("CusthadbeenDeleted", messageError);
                            return messageErrors;
                        }
                    }
                }

              

                // The activity type, stage and arranger are checked for existence whichever branch
                // above was taken.
                if (OperData.Header.cActType != null)
                {
                    if (!Persist.ValidateExsit("Crm_acttype", "cActTypeCode", OperData.Header.cActType))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00105", new object[] { OperData.Header.cActType });
                        messageErrors.AddError("CusthadbeenDeleted", messageError);
                        return messageErrors;
                    }
                }

                if (OperData.Header.cOpptSeqOID != null)
                {
                    if (!Persist.ValidateExsit("Crm_OppCourse", "OID", OperData.Header.cOpptSeqOID))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00107");
                        messageErrors.AddError("CusthadbeenDeleted", messageError);
                        return messageErrors;
                    }
                }

                if (OperData.Header.cActMaker != null)
                {
                    if (!Persist.ValidateExsit("Person", "cPersonCode", OperData.Header.cActMaker))
                    {
                        messageError = new MessageError("U8.CRM.BO.activebo.00108", new object[] { OperData.Header.cActMaker });
                        messageErrors.AddError("CusthadbeenDeleted", messageError);
                        return messageErrors;
                    }
                }

                if (OperData.Header.cActPerformer != null)
                {
                    // When the performer equals the arranger, the existence check is skipped,
                    // because the arranger has already been checked.
                    if (OperData.Header.cActMaker == null || !OperData.Header.cActPerformer.Equals(OperData.Header.cActMaker))
                    {
                        if (!Persist.ValidateExsit("Person", "cPersonCode", OperData.Header.cActPerformer))
                        {
                            messageError = new MessageError("U8.CRM.BO.activebo.00110", new object[] { OperData.Header.cActPerformer });
                            messageErrors.AddError("CusthadbeenDeleted", messageError);
                            return messageErrors;
                        }
                    }
                }

                return messageErrors;
            }
            catch (BizException Ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidExists方法" + Ex.Message);
                }
                throw Ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误	：SelsaRo.U8.CRM.BO.Customer.CustomerBO的ValidExists方法" + ex.Message);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 取编码，传表头
        /// </summary>
        /// <param name="saveAndValidate">取号并占号为true，只取号为false</param>
        /// <param name="actheader">活动表头</param>
        /// <returns>billno</returns>
        public string GetActBillNumber(ActiveHeaderData actheader, bool saveAndValidate, int times)
        {
            // Builds the code from the component's format XML. Every failure in this method is
            // reported as the same GetVoucherCodeErr error.
            string actCode = null;
            try
            {
                // The bill field is set only in Save. If it has not been set, the call fails here
                // and is reported as a numbering error.
                string t = bill.GetBillFormat();
                System.Xml.XmlDocument x = new System.Xml.XmlDocument();
                x.LoadXml(t);

                //允许手工修改 
                System.Xml.XmlNode nodeAllowHandAlter = x.SelectSingleNode("/单据编号/@允许手工修改");
                string AllowHandAlter = nodeAllowHandAlter.InnerText;

                //重号自动重取 
                System.Xml.XmlNode nodeSameAutoFetch = x.SelectSingleNode("/单据编号/@重号自动重取");
                string SameAutoFetch = nodeSameAutoFetch.InnerText;

                //编号长度
                System.Xml.XmlNode nodeLength = x.SelectSingleNode("/单据编号/@编号长度");
                string Length = nodeLength.InnerText;
                // The length limit comes from the format. A missing length attribute makes
                // InnerText throw, which also ends in the numbering error.
                int length = int.Parse(Length == null ? "0" : Length);

                //编码种子赋值
                #region

                if (AllowHandAlter.ToLower().Equals("false"))
                {
                    // When manual editing is not allowed, prefixes whose source field is cactmaker
                    // or cacttype take their seed from the header's arranger or activity type.
                    System.Xml.XmlNodeList nodelist = x.SelectNodes("/单据编号/前缀");
                    foreach (System.Xml.XmlNode node in nodelist)
                    {
                        System.Xml.XmlNode nodestring = node.SelectSingleNode("@种子");
                        System.Xml.XmlNode nodeField = node.SelectSingleNode("@源表字段名");
                        if (nodeField.InnerText.ToLower().Equals("cactmaker"))
                        {
                            nodestring.InnerText = actheader.cActMaker;
                            if (actheader.cActMaker == null)
                            {
                                // A missing seed returns an empty code directly, without the final
                                // check. Save's ValidDuplicate then reports the empty code and
                                // starts the retry loop.
                                return "";
                            }
                        }
                        if (nodeField.InnerText.ToLower().Equals("cacttype"))
                        {
                            nodestring.InnerText = actheader.cActType;
                            if (actheader.cActType == null)
                            {
                                return "";
                            }
                        }
                    }

                    // On the first attempt with automatic re-fetch enabled, the header's existing
                    // code is kept. The component is still called, and its number is not used.
                    if (SameAutoFetch.ToLower().Trim().Equals("true") && times == 0)
                    {
                        //重号时自动取号
                        actCode = actheader == null ? null : actheader.cActCode;
                        bill.GetNumberWithOutMTS(x.InnerXml, saveAndValidate);
                    }
                    else 
                    { 
                        // In all other cases the component's number becomes the code.
                        // saveAndValidate is passed through so that the component can reserve the
                        // number.
                        actCode = bill.GetNumberWithOutMTS(x.InnerXml, saveAndValidate);
                    }
                    if (actCode == null || actCode.Trim().Equals(""))
                    {
                        throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                    }
                }
                else
                {
                    // When manual editing is allowed, the code typed on the header is used as it
                    // is.
                    actCode = actheader == null ? null : actheader.cActCode;
                }

                // A code longer than the configured length is rejected. For example, with length
                // 10, a 12-character code fails.
                if (actCode != null && length < actCode.Length)
                {
                    throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                }
                #endregion
            }
            catch
            {
                // Any exception in the block above, including the BizExceptions thrown there, is
                // replaced by this single numbering error.
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }

            // Guards against an empty code from the manual-edit path, where no earlier check runs.
            if (actCode == null || actCode.Trim().Equals(""))
            {
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }

            return actCode;
        }
    }
}
