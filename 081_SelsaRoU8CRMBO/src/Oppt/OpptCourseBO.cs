/*
 * Keeps the chain of tracking records (courses) for one sales opportunity: Create starts a new
 * course, Save closes the previous course and stores the next one, and Remove takes back the
 * latest step. All three share _courseData, which pairs a PreviousCourse (the one being closed or
 * reopened) with a CurrentCourse (the next or latest one), and they refresh the opportunity header
 * in _opptData. Save runs Validate, then SetState, then the existence and concurrency checks, and
 * only then writes. Validate, SetState and the reference checks read _courseData directly, so it
 * must first be set through the constructor, the property setter, Create or Remove. Each operation
 * ends by broadcasting a message to every registered IOpptCourseObserver, and errors reported by
 * an observer are raised as a BizException.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.Observer;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.Persist.SalesMode;
using SelsaRo.U8.CRM.ViewDO.SalesMode;
using SelsaRo.U8.Framework.Login;

namespace SelsaRo.U8.CRM.BO.Oppt
{
    /// <summary>
    /// 机会信息采集的BO，提供机会信息采集的业务管理
    /// </summary>
    public class OpptCourseBO : BOBase
    {
        #region       对象层级关系
        //符合当前BO规范格式的对象都有一个当前BO用到的最高层级的根数据对象
        //当前信息管理BO的最高层级的根数据对象

        private OpptCourseAggregateData _courseData;        //信息采集跟踪的根信息

        /// <summary>
        /// 信息采集跟踪的根信息
        /// </summary>
        public OpptCourseAggregateData GetOpptCourseData
        {
            // The aggregate returned here is the same object that Save, Validate and the reference
            // checks work on, so a caller that changes it is changing what the next Save writes.
            get { return _courseData; }
            // Replacing the aggregate lets a caller hand an edited Previous/Current pair to Save
            // without calling Create first.
            set { _courseData = value; }
        }

        
        #endregion

        #region  BO层级加载机制
        /// <summary>
        /// Create, Save and Remove reload this header from the opportunity ID of the course they
        /// handle, and it is exposed read-only through GetOpptData.
        /// </summary>
        private OpptHeaderData _opptData;       //信息采集的信息


        /// <summary>
        /// 获取信息采集的信息
        /// </summary>
        /// <returns></returns>
        public OpptHeaderData GetOpptData
        {
            get
            {
                // Holds null until one of Create, Save or Remove has loaded a header.
                return _opptData;
            }
        }
        #endregion

        #region 构造方法列表
        /// <summary>
        /// 构造方法列表
        /// </summary>
        public OpptCourseBO()
        {

        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="courseData"></param>
        public OpptCourseBO(OpptCourseAggregateData courseData)
        {
            // Use this constructor when the caller already holds the aggregate, for example before
            // calling Save or Validate.
            this._courseData = courseData;
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// 机会信息采集持久化对象
        /// </summary>
        private OpptPersist OpptPersist
        {
            get
            {
                // The persist object is built on first use from the calling context and then
                // reused for every later call on this BO instance.
                if (_opptPersist == null)
                {
                    _opptPersist = new OpptPersist(context.calledContext);
                }
                return _opptPersist;
            }
        }
        private OpptPersist _opptPersist;

        /// <summary>
        /// 机会信息采集持久化对象
        /// </summary>
        private OpptCoursePersist OpptCoursePersist
        {
            get
            {
                // Built lazily like OpptPersist and shared by Save, SetState, Remove and all the
                // Validate methods.
                if (_coursePersist == null)
                {
                    _coursePersist = new OpptCoursePersist(context.calledContext);
                }
                return _coursePersist;
            }
        }
        private OpptCoursePersist _coursePersist;

        private SalesModePersist SalesModePersist
        {
            get
            {
                // Only SetState uses this persist object, to look up the phase order when the
                // sales mode is unchanged.
                if (_salesmodePersist == null)
                {
                    _salesmodePersist = new SalesModePersist(context.calledContext);
                }
                return _salesmodePersist;
            }
        }
        private SalesModePersist _salesmodePersist;

        #endregion

        #region 业务方法列表

        /// <summary>
        /// 初始化一个BO的所需要的环境
        /// </summary>
        /// <param name="oppID"></param>
        /// <param name="courseState"></param>
        public OpptCourseAggregateData Create(String oppID, String courseState)
        {

            try
            {
                // The header is loaded by the opportunity ID that was passed in; its result is not
                // checked before the new course is built.
                _opptData = OpptPersist.LoadByID(oppID);
                _courseData = new OpptCourseAggregateData();
                // The new course has no OID and no PreviousCourse, so a later Save treats it as
                // the first course of the chain and numbers it 1.
                _courseData.CurrentCourse = new OpptCourseData();
                // The course is linked to its opportunity only by OppID; the caller still has to
                // fill in SalesModeID and SalesPhaseID, because Save skips a current course that
                // lacks either of them.
                _courseData.CurrentCourse.OppID = oppID;

                // Observers are told about the new course before the reporter and date defaults
                // are filled in, and any observer error stops Create with all the collected
                // errors.
                OppCourseMessageEventArgs msgAdd = new OppCourseMessageEventArgs(this, OppCourseMessageAction.Adding);
                this.SendMessage(msgAdd);

                if (msgAdd.HasErrors)
                {
                    throw new BizException(msgAdd.MessageErrors);
                }

                //设置默认值，这种好处是只会前台显示,并不会入库,如果需要入库，必须由前台调用Save方法，将其入库.
                _courseData.CurrentCourse.cReporter = LoginInfo.UserName;
                // operDate is a string, so a value that DateTime.Parse cannot read throws here and
                // reaches the caller wrapped by the generic catch below.
                _courseData.CurrentCourse.dModifyDate = DateTime.Parse(LoginInfo.operDate);


            }
            catch (BizException bizEx)
            {
                // BizExceptions pass through unchanged so their message keys survive.
                throw bizEx;
            }
            catch (Exception e)
            {
                // Any other failure is wrapped, so callers of this BO only ever need to catch
                // BizException.
                throw new BizException(e);
            }
            return _courseData;
        }


        /// <summary>
        /// 保存本BO的内容
        /// </summary>
        public OpptCourseAggregateData Save()
        {
            try
            {
                // The header is reloaded from the previous course's OppID when there is one, and
                // otherwise from the current course.
                if (_courseData != null)
                {
                    if (_courseData.PreviousCourse != null)
                    {
                        _opptData = OpptPersist.LoadByID(_courseData.PreviousCourse.OppID);
                    }
                    else if (_courseData.CurrentCourse != null)
                    {
                        _opptData = OpptPersist.LoadByID(_courseData.CurrentCourse.OppID);
                    }
                }

                // Validation runs only when the previous course is already stored (it has an OID).
                // It checks the values the user entered for closing that course, before SetState
                // changes its state.
                if (_courseData != null && _courseData.PreviousCourse != null && _courseData.PreviousCourse.OID != null)
                {
                    // Validate returns collected field errors, but it can also throw straight
                    // away, for example when a chosen reason, competitor, mode or phase does not
                    // exist.
                    MessageErrors errs = Validate();
                    if (errs != null && errs.Count > 0)
                    {
                        throw new BizException(errs);
                    }
                }

                //设置维护跟踪状态
                SetState();

                //保存之前一个跟踪


                if (_courseData.PreviousCourse != null && _courseData.PreviousCourse.OID != null)
                {
                    // Before the previous course is written back, it must still exist and must not
                    // have been changed by anyone else since it was loaded. SetState has already
                    // set its Forward, Backward or ModeChng state by this point.
                    if (!ValidateExsit())
                    {
                        throw new BizException("CourseNotExsit", "U8.CRM.BO.opptcoursebo.00606");//信息采集跟踪已不存在
                    }

                    // A true result means the stored ufts differs from the one this copy was
                    // loaded with.
                    if (ValidateIntercurrent())
                    {
                        throw new BizException("OpptCourseIntercurrent", "U8.CRM.BO.opptcoursebo.00607");//信息采集跟踪已被修改，请刷新数据
                    }
                    // The saved object returned by the persist layer replaces the in-memory copy,
                    // so the caller gets back any values the save set.
                    _courseData.PreviousCourse = OpptCoursePersist.Save(_courseData.PreviousCourse);
                }

                //保存当前跟踪
                if (_courseData.CurrentCourse != null && _courseData.CurrentCourse.SalesModeID != null && _courseData.CurrentCourse.SalesPhaseID != null)
                {
                    // A new current course is stored only when there is no stored previous course,
                    // or when the previous course ended neither OnBill nor OutBill; a course
                    // closed as won or lost ends the chain.
                    if ((_courseData.PreviousCourse == null || _courseData.PreviousCourse.OID == null)
                        || (_courseData.PreviousCourse.bcSalesStateID != OpptCoursePersist.GetBaseCodeID("OpptCourseState", "OnBill")
                        && _courseData.PreviousCourse.bcSalesStateID != OpptCoursePersist.GetBaseCodeID("OpptCourseState", "OutBill")))
                    {

                        if (_courseData.PreviousCourse != null && _courseData.PreviousCourse.OID != null)
                        {
                            // The sequence number continues the chain, so a previous course with
                            // iCourseSeq 3 gives the new course 4, while the first course of an
                            // opportunity gets 1.
                            _courseData.CurrentCourse.iCourseSeq = _courseData.PreviousCourse.iCourseSeq + 1;
                        }
                        else
                        {
                            _courseData.CurrentCourse.iCourseSeq = 1;
                        }
                        _courseData.CurrentCourse = OpptCoursePersist.Save(_courseData.CurrentCourse);
                    }
                }
                // The Change message is sent only after both writes, so an observer error raised
                // here is reported after the records have been saved.
                OppCourseMessageEventArgs msgChange = new OppCourseMessageEventArgs(this, OppCourseMessageAction.Change);
                this.SendMessage(msgChange);

                if (msgChange.HasErrors)
                {
                    throw new BizException(msgChange.MessageErrors);
                }
            }
            catch (BizException bizEx)
            {
                throw bizEx;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }
            return _courseData;
        }
        #region 设置状态
        private void SetState()
        {
            // A chain with no stored previous course only needs the new current course marked
            // Process.
            if (_courseData.PreviousCourse == null || _courseData.PreviousCourse.OID == null)
            {
                //新增信息采集跟踪
                _courseData.CurrentCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Process");

            }
            else
            {
                // A previous state of 0 or Process means no outcome has been set yet; a state already
                // chosen, such as won or lost, is left untouched and the current state is not set here.
                if (_courseData.PreviousCourse.bcSalesStateID == 0
                    || _courseData.PreviousCourse.bcSalesStateID == OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Process"))
                {
                    //上一个阶段

                    if (_courseData.CurrentCourse.SalesModeID.Equals(_courseData.PreviousCourse.SalesModeID))
                    {
                        // GetCurPhase is asked for one mode and phase, and the first detail row is
                        // taken as that phase; a missing header, a missing OID or an empty detail
                        // list leaves the phase null.
                        SalesModeViewData viewdata = SalesModePersist.GetCurPhase(_courseData.PreviousCourse.SalesModeID, _courseData.PreviousCourse.SalesPhaseID);

                        SalesPhaseViewData oldPhase = null;
                        SalesPhaseViewData NewPhase = null;
                        if (viewdata != null && viewdata.Header != null && viewdata.Header.OID != null && viewdata.Details != null && viewdata.Details.Count > 0)
                        {
                            oldPhase = (SalesPhaseViewData)viewdata.Details[0];
                        }

                        viewdata = SalesModePersist.GetCurPhase(_courseData.CurrentCourse.SalesModeID, _courseData.CurrentCourse.SalesPhaseID);

                        if (viewdata != null && viewdata.Header != null && viewdata.Header.OID != null && viewdata.Details != null && viewdata.Details.Count > 0)
                        {
                            NewPhase = (SalesPhaseViewData)viewdata.Details[0];
                        }

                        // If either phase cannot be resolved, or both have the same iSalPhaseSeq,
                        // the previous course keeps its 0 or Process state.
                        if (NewPhase != null && oldPhase != null)
                        {
                            if (NewPhase.iSalPhaseSeq != oldPhase.iSalPhaseSeq)
                            {
                                // Moving forward or back is judged by the phase order, not by ID:
                                // an old iSalPhaseSeq of 2 with a new one of 4 gives Forward, and
                                // a new one of 1 gives Backward.
                                if (NewPhase.iSalPhaseSeq > oldPhase.iSalPhaseSeq)
                                {
                                    _courseData.PreviousCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Forward");
                                }
                                else
                                {
                                    _courseData.PreviousCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Backward");
                                }
                            }
                          
                        }
                    }
                    else
                    {
                        // Any change of sales mode is recorded as ModeChng, whatever the phases
                        // are.
                        _courseData.PreviousCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "ModeChng");
                    }
                    // The next course always starts as Process whenever the previous course had
                    // not yet been given an outcome.
                    _courseData.CurrentCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Process");
                }

            }


        }

        #endregion

        #region 处理观察这发送消息
        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="e"></param>
        private void SendMessage(OppCourseMessageEventArgs e)
        {
            // Every registered implementation of IOpptCourseObserver receives the same event args
            // object, so errors that one observer adds are visible to the caller afterwards.
            IList oblist = ObserverFactory.GetImplObservers(typeof(IOpptCourseObserver));//取得所有的具体观察者

            foreach (IOpptCourseObserver ob in oblist)
            {
                ob.SendMessage(e);
                // Delivery stops at the first observer that leaves errors, so the observers after
                // it are not called; with no observers the method does nothing.
                if (e.HasErrors)
                {
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// 移除特定ID对应的数据
        /// </summary>
        /// <param name="OID">对象的ID</param>
        public void Remove(string OID)
        {
            try
            {
                // A null or blank ID is ignored without any error.
                if (OID == null || OID.Trim().Length == 0)
                {
                    return;
                }


                // The loop below treats this list as the opportunity's courses in chain order,
                // with the latest course last, and reads the opportunity ID from its first entry.
                ArrayList courseList = OpptCoursePersist.LoadAllByID(OID);

                if (courseList == null || courseList.Count == 0)
                {
                    return;
                }

                // An empty list returns above, so courseList[0] exists here.
                _opptData = OpptPersist.LoadByID(((OpptCourseData)courseList[0]).OppID);

                OpptCourseData cur = null;

                // A fresh aggregate is built so that the branches below describe only the course
                // being removed and, if there is one, the course before it.
                _courseData = new OpptCourseAggregateData();

                for (int i = 0; i < courseList.Count; i++)
                {
                    cur = (OpptCourseData)courseList[i];

                    if (cur.OID != null && cur.OID.Equals(OID))
                    {
                        // Only the last course in the chain may be removed; picking an earlier one
                        // is refused because later courses depend on it.
                        if (i != courseList.Count - 1)
                        {
                            throw new BizException("CourseCanotDel", "U8.CRM.BO.opptcoursebo.00608");//删除您选择元素的后面存在待推进的跟踪采集
                        }

                        if (i == 0)
                        {
                            // When the chosen course is the only one, it can be taken back only if
                            // it has a final date, meaning it was closed with an outcome. An open
                            // first course has nothing before it to reopen, so removing it is
                            // refused.
                            if (cur.dFinalDate.CompareTo(DateTime.MinValue) == 0)
                            {
                                throw new BizException("CourseCanotDel", "U8.CRM.BO.opptcoursebo.00609");//删除您选择的元素，机会不存在待推进的跟踪采集
                            }
                            else
                            {
                                _courseData.CurrentCourse = cur;
                                break;
                            }
                        }
                        else
                        {
                            if (i - 1 < 0)
                            {
                                break;
                            }
                            else
                            {
                                _courseData.CurrentCourse = cur;
                                // The course just before the removed one becomes PreviousCourse,
                                // so the else branch below can reopen it.
                                _courseData.PreviousCourse = (OpptCourseData)courseList[i - 1];
                                break;
                            }
                        }

                    }
                }


                // A course closed as OnBill is not deleted. Its outcome fields are cleared, its
                // state goes back to Process, and it is saved again, so the opportunity becomes
                // open at that step.
                if (_courseData.CurrentCourse.bcSalesStateID == OpptCoursePersist.GetBaseCodeID("OpptCourseState", "OnBill"))
                {
                    _courseData.CurrentCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Process");
                    _courseData.CurrentCourse.fSucceedRate = 0;
                    _courseData.CurrentCourse.mIntendSaleroom = 0;
                    _courseData.CurrentCourse.mIntendNatSaleroom = 0;
                    _courseData.CurrentCourse.dEndDate = DateTime.MinValue;
                    _courseData.CurrentCourse.fFactDays = 0;
                    _courseData.CurrentCourse.cReasonCode = null;
                    _courseData.CurrentCourse.dFinalDate = DateTime.MinValue;
                    _courseData.CurrentCourse.cReporter = null;
                    _courseData.CurrentCourse.dModifyDate = DateTime.MinValue;

                    // The concurrency check compares the stored ufts with this copy's ufts before
                    // the reopened course is written.
                    if (OpptCoursePersist.ValidateIntercurrent("Crm_OppCourse", "OID", _courseData.CurrentCourse.OID, _courseData.CurrentCourse.ufts, true))
                    {
                        throw new BizException("CourseHasChng", "U8.CRM.BO.opptcoursebo.00610");//跟踪已被修改，请刷新数据
                    }


                    OpptCoursePersist.Save(_courseData.CurrentCourse);
                    // Clearing PreviousCourse leaves the aggregate holding only the reopened
                    // course for the Delete observers.
                    _courseData.PreviousCourse = null;
                }
                else if (_courseData.CurrentCourse.bcSalesStateID == OpptCoursePersist.GetBaseCodeID("OpptCourseState", "OutBill"))
                {
                    _courseData.CurrentCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Process");
                    _courseData.CurrentCourse.dEndDate = DateTime.MinValue;
                    _courseData.CurrentCourse.mIntendSaleroom = 0;
                    _courseData.CurrentCourse.mIntendNatSaleroom = 0;
                    _courseData.CurrentCourse.fSucceedRate = 0;
                    _courseData.CurrentCourse.fFactDays = 0;
                    _courseData.CurrentCourse.cAReasonCode = null;
                    _courseData.CurrentCourse.OppCompID = null;
                    _courseData.CurrentCourse.cReasonSummary = null;
                    _courseData.CurrentCourse.dFinalDate = DateTime.MinValue;
                    _courseData.CurrentCourse.cReporter = null;
                    _courseData.CurrentCourse.dModifyDate = DateTime.MinValue;

                    if (OpptCoursePersist.ValidateIntercurrent("Crm_OppCourse", "OID", _courseData.CurrentCourse.OID, _courseData.CurrentCourse.ufts, true))
                    {
                        throw new BizException("CourseHasChng", "U8.CRM.BO.opptcoursebo.00610");//跟踪已被修改，请刷新数据
                    }


                    OpptCoursePersist.Save(_courseData.CurrentCourse);
                    _courseData.PreviousCourse = null;
                }
                else
                {
                    // Otherwise the chosen course is an ordinary step. The course before it is
                    // reopened as Process with its outcome fields cleared, and the chosen course
                    // itself is deleted.
                    _courseData.PreviousCourse.bcSalesStateID = OpptCoursePersist.GetBaseCodeID("OpptCourseState", "Process");

                    _courseData.PreviousCourse.dEndDate = DateTime.MinValue;
                    _courseData.PreviousCourse.mIntendSaleroom = 0;
                    _courseData.PreviousCourse.mIntendNatSaleroom = 0;
                    _courseData.PreviousCourse.fFactDays = 0;
                    _courseData.PreviousCourse.cReasonCode = null;
                    _courseData.PreviousCourse.cAReasonCode = null;
                    _courseData.PreviousCourse.cReasonSummary = null;
                    _courseData.PreviousCourse.OppCompID = null;
                    _courseData.PreviousCourse.dFinalDate = DateTime.MinValue;
                    _courseData.PreviousCourse.cReporter = null;
                    _courseData.PreviousCourse.dModifyDate = DateTime.MinValue;

                    if (OpptCoursePersist.ValidateIntercurrent("Crm_OppCourse", "OID", _courseData.PreviousCourse.OID, _courseData.PreviousCourse.ufts, true))
                    {
                        throw new BizException("CourseHasChng", "U8.CRM.BO.opptcoursebo.00610");//跟踪已被修改，请刷新数据
                    }


                    // The reopened previous course is saved before the reference check on the
                    // course to be deleted runs.
                    OpptCoursePersist.Save(_courseData.PreviousCourse);

                    // ValidateReferenced looks at CurrentCourse, so it must run here, before
                    // CurrentCourse is removed and set to null.
                    MessageErrors errs = ValidateReferenced();
                    if (errs != null && errs.Count > 0)
                    {
                        //获取引用信息
                        string refString = null;
                        try
                        {
                            // If the referencing records cannot be described, an empty string is
                            // used so the error can still be raised.
                            refString = Communal.GetRefStrBizException(new BizException(errs), ",");//动态加载引用的其他信息
                        }
                        catch
                        {
                            refString = "";
                        }
                        object[] object1;
                        object1 = new object[1];
                        object1[0] = refString;
                        // The list of referencing records is passed as the single argument of
                        // message 00613.
                        throw new BizException("RefErr", "U8.CRM.BO.opptcoursebo.00613", object1);
                    }
                    if (OpptCoursePersist.ValidateIntercurrent("Crm_OppCourse", "OID", _courseData.CurrentCourse.OID, _courseData.CurrentCourse.ufts, true))
                    {
                        throw new BizException("CourseHasChng", "U8.CRM.BO.opptcoursebo.00610");//跟踪已被修改，请刷新数据
                    }


                    // Deleting by OID happens only after the reference check and the concurrency
                    // check have both passed.
                    OpptCoursePersist.Remove(_courseData.CurrentCourse.OID);
                    _courseData.CurrentCourse = null;

                }

                // Observers receive the aggregate as left by the branch taken: either the reopened
                // course, or the reopened previous course with CurrentCourse null.
                OppCourseMessageEventArgs msgDel =
                    new OppCourseMessageEventArgs(this, OppCourseMessageAction.Delete);
                this.SendMessage(msgDel);

                if (msgDel.HasErrors)
                {
                    throw new BizException(msgDel.MessageErrors);
                }

            }
            catch (BizException bizEx)
            {
                throw bizEx;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }
        }

        /// <summary>
        /// 验证是否可以进行状态更改，返回相应错误信息
        /// </summary>
        /// <returns></returns>
        public MessageErrors Validate()
        {
            // Field problems are gathered into one collection so the user sees them all at once. A
            // missing reason, competitor, sales mode or sales phase is thrown at once instead.
            MessageErrors errs = new MessageErrors();


            //截止日期必须填写
            if (_courseData.PreviousCourse.dEndDate.CompareTo(DateTime.MinValue) == 0)
            {
                MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00617");//截止日期必须填写
                errs.AddError("EndDateIsNull", err);
            }
            //截止日期小于开始日期
            if (_courseData.PreviousCourse.dEndDate.CompareTo(_courseData.PreviousCourse.dStartDate) < 0)
            {
                MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00618");//截止日期不能小于开始日期
                errs.AddError("EndDateIsNull", err);
            }
            //跟踪小结必须填写
            if (_courseData.PreviousCourse.cCourseSummary == null || _courseData.PreviousCourse.cCourseSummary.Trim().Length == 0)
            {
                MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00619");//跟踪小结必须填写
                errs.AddError("CourseSummaryIsNull", err);
            }
            //报告人必须填写
            if (_courseData.PreviousCourse.cReporter == null || _courseData.PreviousCourse.cReporter.Trim().Length == 0)
            {
                MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00620");//报告人必须填写
                errs.AddError("CourseReporterIsNull", err);
            }
            //报告时间必须填写
            if (_courseData.PreviousCourse.dModifyDate.CompareTo(DateTime.MinValue) == 0)
            {
                MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00621");//报告时间必须填写
                errs.AddError("ModifyDateIsNull", err);
            }

            // The checks below depend on the state chosen for the course being closed: won
            // (OnBill), lost (OutBill), or anything else, which means moving on to a next course.
            if (_courseData.PreviousCourse.bcSalesStateID == OpptCoursePersist.GetBaseCodeID("OpptCourseState", "OnBill"))
            {
                //成功原因必须填写
                if (_courseData.PreviousCourse.cReasonCode == null || _courseData.PreviousCourse.cReasonCode.Trim().Length == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00622");//成功原因必须填写
                    errs.AddError("SReasonIsNull", err);
                }
                else if (!OpptCoursePersist.ValidateExsit("Reason", "cReasonCode", _courseData.PreviousCourse.cReasonCode))
                {
                    throw new BizException("ReasonNotExsit", "U8.CRM.BO.opptcoursebo.00623");//选择的原因不存在
                }
                //最终确定日期必须填写
                if (_courseData.PreviousCourse.dFinalDate.CompareTo(DateTime.MinValue) == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00624");//最终确定日期必须填写
                    errs.AddError("FinalDateIsNull", err);
                }
                else if (_courseData.PreviousCourse.dFinalDate.CompareTo(_courseData.PreviousCourse.dEndDate) > 0
                    || _courseData.PreviousCourse.dFinalDate.CompareTo(_courseData.PreviousCourse.dStartDate) < 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00625");//最终确定日期应该大于开始时间且小于结束时间
                    errs.AddError("FinalDateIsErr", err);
                }


            }
            else if (_courseData.PreviousCourse.bcSalesStateID == OpptCoursePersist.GetBaseCodeID("OpptCourseState", "OutBill"))
            {
                //失败原因必须选择
                if (_courseData.PreviousCourse.cAReasonCode == null || _courseData.PreviousCourse.cAReasonCode.Trim().Length == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00626");//失败原因必须填
                    errs.AddError("AReasonIsNull", err);
                }
                else if (!OpptCoursePersist.ValidateExsit("Reason", "cReasonCode", _courseData.PreviousCourse.cAReasonCode))
                {
                    throw new BizException("ReasonNotExsit", "U8.CRM.BO.opptcoursebo.00627");//选择的原因不存在
                }
                //最终确定日期必须填写
                if (_courseData.PreviousCourse.dFinalDate.CompareTo(DateTime.MinValue) == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00628");//最终确定日期必须填写
                    errs.AddError("ModifyDateIsNull", err);
                }
                else if (_courseData.PreviousCourse.dFinalDate.CompareTo(_courseData.PreviousCourse.dEndDate) > 0
                   || _courseData.PreviousCourse.dFinalDate.CompareTo(_courseData.PreviousCourse.dStartDate) < 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00629");//最终确定日期应该大于开始时间且小于结束时间
                    errs.AddError("FinalDateIsErr", err);
                }

                //如果存在竞争对手判断是否存在
                if (_courseData.PreviousCourse.OppCompID != null && _courseData.PreviousCourse.OppCompID.Trim().Length > 0
                    && !OpptCoursePersist.ValidateExsit("Crm_OppCompetitor", "OID", _courseData.PreviousCourse.OppCompID))
                {
                    throw new BizException("OppCompetNotExsit", "U8.CRM.BO.opptcoursebo.00630");//选择的竞争对手不存在
                }

            }
            else
            {
                // When no outcome was chosen, the user must supply the next mode and phase in
                // CurrentCourse, together with its success rate.
                if (_courseData.CurrentCourse.SalesModeID == null || _courseData.CurrentCourse.SalesModeID.Trim().Length == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00631");//进入的下一个销售模式不能为空
                    errs.AddError("NextSalemodeIsNull", err);
                }
                if (_courseData.CurrentCourse.SalesPhaseID == null || _courseData.CurrentCourse.SalesPhaseID.Trim().Length == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00632");//进入的下一个销售阶段不能为空
                    errs.AddError("NextSalePhaseIsNull", err);
                }

                //跟踪成功机率必须填写
                if (_courseData.CurrentCourse.fSucceedRate == 0)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00633");//跟踪成功机会必须填写
                    errs.AddError("CourseSucceedRateIsNull", err);
                }
                else if (_courseData.CurrentCourse.fSucceedRate < 0 || _courseData.CurrentCourse.fSucceedRate > 100)
                {
                    MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00634");//跟踪成功机会不正确
                    errs.AddError("CourseSucceedRateIsWrong", err);
                }

                if (_courseData.CurrentCourse.SalesModeID != null && _courseData.CurrentCourse.SalesModeID.Trim().Length > 0
                        && _courseData.CurrentCourse.SalesPhaseID != null && _courseData.CurrentCourse.SalesPhaseID.Trim().Length > 0)
                {
                    // Keeping both the same mode and the same phase means no step was taken, which
                    // is reported as an error.
                    if (_courseData.CurrentCourse.SalesModeID.Equals(_courseData.PreviousCourse.SalesModeID) &&
                        _courseData.CurrentCourse.SalesPhaseID.Equals(_courseData.PreviousCourse.SalesPhaseID))
                    {
                        MessageError err = new MessageError("U8.CRM.BO.opptcoursebo.00635");//没有进行跟踪
                        errs.AddError("NotProcess", err);
                    }
                    else if (!_courseData.CurrentCourse.SalesModeID.Equals(_courseData.PreviousCourse.SalesModeID))
                    {
                        if (!OpptCoursePersist.ValidateExsit("Crm_SalesMode", "OID", _courseData.CurrentCourse.SalesModeID))
                        {
                            throw new BizException("SalesModeNotExsit", "U8.CRM.BO.opptcoursebo.00636");//销售模式不存在
                        }

                        if (!OpptCoursePersist.ValidateExsit("Crm_SalesPhase", "OID", _courseData.CurrentCourse.SalesPhaseID))
                        {
                            throw new BizException("SalesPhaseNotExsit", "U8.CRM.BO.opptcoursebo.00637");//销售阶段不存在
                        }
                    }

                }
            }

            return errs;
        }

        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <returns></returns>
        public bool ValidateExsit()
        {
            // Returns whether the stored previous course's OID is still found in Crm_OppCourse;
            // Save refuses to write when it is not.
            return OpptCoursePersist.ValidateExsit("Crm_OppCourse", "OID", _courseData.PreviousCourse.OID);
        }
        /// <summary>
        /// 验证是否已被本人之外的操作员修改
        /// </summary>
        /// <returns></returns>
        public bool ValidateIntercurrent()
        {
            // Returns true when the row's stored ufts no longer matches the one loaded with
            // PreviousCourse; callers treat true as a concurrent change and stop.
            return OpptCoursePersist.ValidateIntercurrent("Crm_OppCourse", "OID", _courseData.PreviousCourse.OID, _courseData.PreviousCourse.ufts, true);
        }

        /// <summary>
        /// 验证对象是否被引用
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidateReferenced()
        {
            // Merges both reference checks on CurrentCourse into one collection under the single
            // key OpptCourseIsRefrenced. Every error of every group is copied, and a null result
            // from either check is skipped.
            MessageErrors errs = new MessageErrors();

            MessageErrors innerErrs = ValidateInnerReferenced(true);
            MessageErrors outerErrs = ValidateOuterReferenced(true);

            if (innerErrs != null)
            {
                for (int i = 0; i < innerErrs.Count; i++)
                {
                    for (int j = 0; j < innerErrs.GetError(i).Length; j++)
                    {
                        errs.AddError("OpptCourseIsRefrenced", innerErrs.GetError(i)[j]);
                    }
                }
            }
            if (outerErrs != null)
            {
                for (int i = 0; i < outerErrs.Count; i++)
                {
                    for (int j = 0; j < outerErrs.GetError(i).Length; j++)
                    {
                        errs.AddError("OpptCourseIsRefrenced", outerErrs.GetError(i)[j]);
                    }
                }
            }

            return errs;
        }

        /// <summary>
        /// 验证是否外部引用
        /// </summary>
        /// <param name="showall"></param>
        /// <returns></returns>
        public MessageErrors ValidateOuterReferenced(bool showall)
        {
            // Checks references to the course through its numeric iOppCourseID, converted to a
            // string for the persist call.
            return this.OpptCoursePersist.ValidateReferenced("Crm_OppCourse", "iOppCourseID", _courseData.CurrentCourse.iOppCourseID.ToString(), showall);
        }

        /// <summary>
        /// 验证内部的是否引用
        /// </summary>
        /// <param name="showall"></param>
        /// <returns></returns>
        public MessageErrors ValidateInnerReferenced(bool showall)
        {
            // Checks references to the course through its OID.
            return this.OpptCoursePersist.ValidateReferenced("Crm_OppCourse", "OID", _courseData.CurrentCourse.OID, showall);
        }

        #endregion
    }
}
