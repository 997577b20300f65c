/*
 * Enforces the workflow rules for complaint course records (Assign, Deal and Validate steps) and
 * keeps the parent complaint's state in step with them. SendMessage dispatches on the message
 * action to a pre-check for adding, changing or deleting a course. For a finished Add or Change it
 * reruns the pre-check and then ProcessCourseChng, which checks the course time order and saves
 * the complaint state that the course implies. Each step reloads the complaint header through
 * GetComplaintData, checks the supervisor rule and write permission, and reports a rejection by
 * adding to e.MessageErrors and returning rather than throwing.
 */
using System;

using SelsaRo.U8.CRM.DO.Complaint;
using SelsaRo.U8.CRM.Persist.Complaint;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.BO.Observer
{
    public class ComplaintObserver : SelsaRo.U8.CRM.BO.Observer.IComplaintCourseObserver
    {
        public ComplaintObserver()
        {
        }

        #region IComplaintCourseObserver Members

        /// <summary>
        /// 过程消息响应
        /// </summary>
        /// <param name="e"></param>
        void Observer.IComplaintCourseObserver.SendMessage(ComplaintCourseMessageEventArgs e)
        {
            // Actions not listed here fall to default and leave e untouched.
            switch (e.Action)
            {
                case ComplaintCourseMessageAction.Adding:
                    this.ProcessCourseAdding(e);
                    break;
                case ComplaintCourseMessageAction.Add:
                    // Chng runs only when Adding recorded no error, so a rejected step does not
                    // change the complaint state.
                    this.ProcessCourseAdding(e); 
                    if (e.HasErrors)
                        break;
                    this.ProcessCourseChng(e);
                    break;
                case ComplaintCourseMessageAction.Changing:
                    this.ProcessCourseChnging(e);
                    break;
                // As with Add, the edit checks run first, and the complaint state is recalculated
                // only if they leave no error.
                case ComplaintCourseMessageAction.Change:
                    this.ProcessCourseChnging(e);
                    if (e.HasErrors)
                        break;
                    this.ProcessCourseChng(e);
                    break;
                // Deleting only runs the pre-delete checks. Those checks also move the complaint
                // state back to what the course before the deleted one implies.
                case ComplaintCourseMessageAction.Deleting:
                    this.ProcessCourseDeling(e);
                    break;
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 处理抱怨过程加载前
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseAdding(ComplaintCourseMessageEventArgs e)
        {
            try
            {
                // Loaded from storage rather than taken from the caller, so the checks below see
                // the complaint as currently saved.
                ComplaintBasicData cdata=this.GetComplaintData(e);
                if (cdata == null || cdata.OID == null)
                {
                    e.MessageErrors.AddError("ComplaintHasDel", new MessageError("U8.CRM.BO.complaintobserver.00439"));
                    return;
                }

                // This is the type of the course being added, compared below as a code such as
                // Assign, Deal or Validate.
                string curstate = e.Source.GetState();//当前过程

                // Assign and Validate steps may only be recorded by the complaint's supervisor,
                // matched by the login person code; Deal steps skip this check.
                if ("Assign".Equals(curstate) || "Validate".Equals(curstate))
                {
                    SelsaRo.U8.CRM.BO.SysCommon.SysCommonService sysservice = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(e.Source.context.calledContext);
                    string psncode=sysservice.GetLoginInfo().PersonCode;
                    if (!cdata.cSupervisor.Equals(psncode))
                    {
                        e.MessageErrors.AddError("ComplaintCourseOperAuthErr", new MessageError("U8.CRM.BO.complaintobserver.00440"));
                        return;
                    }
                }

                SelsaRo.U8.CRM.BO.Complaint.ComplaintBO cbo = new SelsaRo.U8.CRM.BO.Complaint.ComplaintBO(cdata);
                cbo.context = e.Source.context;
                SelsaRo.U8.CRM.BO.Auth.PermissionEntity pe = new SelsaRo.U8.CRM.BO.Auth.PermissionEntity(cdata.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission p = new SelsaRo.U8.CRM.BO.Auth.Permission("Complaint", "W", pe);
                // Adding a course counts as writing to the complaint, so "W" permission on this
                // complaint OID is required.
                if (!new SelsaRo.U8.CRM.BO.Auth.AuthService(e.Source.context.calledContext).HasAuth(p))
                {
                    e.MessageErrors.AddError("ComplaintNotAuthed", new MessageError("U8.CRM.BO.complaintobserver.00441"));
                    return;
                }

                string state = cbo.GetState();
                // No course may be added once the complaint is Close or ValidClose.
                if ("Close".Equals(state) || "ValidClose".Equals(state))
                {
                    e.MessageErrors.AddError("NotAllowAdding", new MessageError("U8.CRM.BO.complaintobserver.00442"));
                    return;
                }               

                SelsaRo.U8.CRM.Persist.Complaint.ComplaintCoursePersist cpersist = new ComplaintCoursePersist(e.Source.context.calledContext);
                // The latest saved course decides which step may come next. The branches below
                // compare its type with the complaint state and report any mismatch as a
                // concurrent change.
                ComplaintCourseData ccdata = cpersist.LoadLast(e.Source.GetComplaintCourseData.CusComplaintID);
                if (ccdata == null || ccdata.OID == null)
                {
                    // There is no course yet, so the complaint must still be New, and a first
                    // course of type Deal or Validate is rejected.
                    if (!"New".Equals(state))
                    {
                        e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00443"));
                        return;
                    }
                    else
                    {
                        if ("Deal".Equals(curstate))
                        {
                            e.MessageErrors.AddError("ComplaintDealErr", new MessageError("U8.CRM.BO.complaintobserver.00444"));
                            return;
                        }
                        if ("Validate".Equals(curstate))
                        {
                            e.MessageErrors.AddError("ComplaintValidateErr", new MessageError("U8.CRM.BO.complaintobserver.00445"));
                            return;
                        }
                    }
                }
                else
                {
                    // The last course's state ID is turned back into its code before comparing. A
                    // last course of any type other than Assign, Deal or Validate passes without
                    // further checks.
                    string lastCourseType = cpersist.GetBaseCodeCode(ccdata.bcCourseStateID);
                    // After an Assign, the complaint must be in Assign, and the new course may be
                    // neither another Assign nor a Validate.
                    if ("Assign".Equals(lastCourseType))
                    {
                        if (!"Assign".Equals(state))
                        {
                            e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00443"));
                            return;
                        }
                        else
                        {
                            if ("Assign".Equals(curstate))
                            {
                                e.MessageErrors.AddError("ComplaintAssignErr", new MessageError("U8.CRM.BO.complaintobserver.00447"));
                                return;
                            }
                            if ("Validate".Equals(curstate))
                            {
                                e.MessageErrors.AddError("ComplaintValidateErr", new MessageError("U8.CRM.BO.complaintobserver.00448"));
                                return;
                            }
                        }
                    }
                    else if ("Deal".Equals(lastCourseType))
                    {
                        // After a Deal, the complaint must be in Deal, and any course type may
                        // follow.
                        if (!"Deal".Equals(state))
                        {
                            e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00443"));
                            return;
                        }
                    }
                    else if ("Validate".Equals(lastCourseType))
                    {
                        // After a Validate, the complaint must be back in Deal and that Validate
                        // must not have closed the course. A closing Validate therefore ends the
                        // chain.
                        if (!"Deal".Equals(state))
                        {
                            e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00443"));
                            return;
                        }
                        else
                        {
                            if (ccdata.bCourseClosed)
                            {
                                e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00443"));
                                return;
                            }
                        }
                    }
                    
                }

                //如果是追加记录
                if (ccdata != null && ccdata.OID!=null)
                {
                    // The caller's course time is overwritten with the later of now and the
                    // previous course's time. For example, a previous course at 10:00 tomorrow and
                    // a current time of 09:00 today gives 10:00 tomorrow. A new record therefore
                    // never sorts before its predecessor, so ProcessCourseChng's time-order check
                    // passes on an Add.
                    if (System.DateTime.Now.CompareTo(ccdata.dbCourseTime) >= 0)
                        e.Source.GetComplaintCourseData.dbCourseTime = System.DateTime.Now;
                    else
                        e.Source.GetComplaintCourseData.dbCourseTime = ccdata.dbCourseTime;
                }
                else
                {//如果是新建抱怨单
                    // For the first course, the complaint date is the lower bound instead of a
                    // previous course time.
                    if (System.DateTime.Now.CompareTo(cdata.dComplaintDate) >= 0)
                        e.Source.GetComplaintCourseData.dbCourseTime = System.DateTime.Now;
                    else
                        e.Source.GetComplaintCourseData.dbCourseTime = cdata.dComplaintDate;
                }
            }
            catch (BizException e1)
            {
                throw e1;
            }
            catch (Exception e2)
            {
                // A BizException passes through as is and any other exception is wrapped in one,
                // so callers only deal with BizException.
                throw new BizException(e2);
            }
        }

        /// <summary>
        /// 处理抱怨过程修改前
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseChnging(ComplaintCourseMessageEventArgs e)
        {
            try
            {
                ComplaintBasicData cdata = this.GetComplaintData(e);
                if (cdata == null || cdata.OID == null)
                {
                    e.MessageErrors.AddError("ComplaintHasDel", new MessageError("U8.CRM.BO.complaintobserver.00439"));
                    return;
                }

                string curstate = e.Source.GetState();//当前过程

                // Uses the same supervisor rule as for adding a course.
                if ("Assign".Equals(curstate) || "Validate".Equals(curstate))
                {
                    SelsaRo.U8.CRM.BO.SysCommon.SysCommonService sysservice = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(e.Source.context.calledContext);
                    string psncode = sysservice.GetLoginInfo().PersonCode;
                    if (!cdata.cSupervisor.Equals(psncode))
                    {
                        e.MessageErrors.AddError("ComplaintCourseOperAuthErr", new MessageError("U8.CRM.BO.complaintobserver.00453"));
                        return;
                    }
                }

                SelsaRo.U8.CRM.BO.Complaint.ComplaintBO cbo = new SelsaRo.U8.CRM.BO.Complaint.ComplaintBO(cdata);
                cbo.context = e.Source.context;
                SelsaRo.U8.CRM.BO.Auth.PermissionEntity pe = new SelsaRo.U8.CRM.BO.Auth.PermissionEntity(cdata.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission p = new SelsaRo.U8.CRM.BO.Auth.Permission("Complaint", "W", pe);
                // Editing a course also requires write permission on the complaint.
                if (!new SelsaRo.U8.CRM.BO.Auth.AuthService(e.Source.context.calledContext).HasAuth(p))
                {
                    e.MessageErrors.AddError("ComplaintNotAuthed", new MessageError("U8.CRM.BO.complaintobserver.00454"));
                    return;
                }

                if (!"Validate".Equals(curstate))//校验过程修改不检查抱怨是否关闭
                {
                    string state = cbo.GetState();
                    if ("Close".Equals(state) || "ValidClose".Equals(state))
                    {
                        e.MessageErrors.AddError("ComplaintClosed", new MessageError("U8.CRM.BO.complaintobserver.00442"));
                        return;
                    }
                }

                //处理、校验过程能随意修改
                if (!"Deal".Equals(curstate) && !"Validate".Equals(curstate))
                {
                    // LoadNextByID finds the course that follows this one. If one exists, this
                    // record is no longer the latest and editing it is refused for every course
                    // type except Deal and Validate.
                    SelsaRo.U8.CRM.Persist.Complaint.ComplaintCoursePersist cpersist = new ComplaintCoursePersist(e.Source.context.calledContext);
                    ComplaintCourseData ccdata = cpersist.LoadNextByID(e.Source.GetComplaintCourseData.CusComplaintID, e.Source.GetComplaintCourseData.OID);
                    if (ccdata != null && ccdata.OID != null)//检测当前修改记录的状态
                    {
                        e.MessageErrors.AddError("NotAllowEdit", new MessageError("U8.CRM.BO.complaintobserver.00456"));
                        return;
                    }
                }
            }
            catch (BizException e1)
            {
                throw e1;
            }
            catch (Exception e2)
            {
                throw new BizException(e2);
            }
        }

        /// <summary>
        /// 处理抱怨单过程修改后/增加后
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseChng(ComplaintCourseMessageEventArgs e)
        {
            try
            {
                // Each step reloads the header, so a complaint deleted between the pre-check and
                // this step is still caught.
                ComplaintBasicData cdata = this.GetComplaintData(e);
                if (cdata == null || cdata.OID == null)
                {
                    e.MessageErrors.AddError("ComplaintHasDel", new MessageError("U8.CRM.BO.complaintobserver.00439"));
                    return;
                }

                SelsaRo.U8.CRM.Persist.Complaint.ComplaintPersist cpersist=new ComplaintPersist(e.Source.context.calledContext);
                SelsaRo.U8.CRM.Persist.Complaint.ComplaintCoursePersist copersist = new ComplaintCoursePersist(e.Source.context.calledContext);
                
                string curstate = e.Source.GetState();//当前过程
                if ("Assign".Equals(curstate) || "Validate".Equals(curstate))//登陆员是否是当前抱怨的Supervisor
                {
                    SelsaRo.U8.CRM.BO.SysCommon.SysCommonService sysservice = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(e.Source.context.calledContext);
                    string psncode = sysservice.GetLoginInfo().PersonCode;
                    if (!cdata.cSupervisor.Equals(psncode))
                    {
                        e.MessageErrors.AddError("ComplaintCourseOperAuthErr", new MessageError("U8.CRM.BO.complaintobserver.00458"));
                        return;
                    }

                    // This check applies to an Assign step only.
                    if ("Assign".Equals(curstate))//检测当前修改记录的状态
                    {//受理过程
                        ComplaintCourseData tempccdata = copersist.LoadPrevByType(e.Source.GetComplaintCourseData.CusComplaintID, e.Source.GetComplaintCourseData.OID, "Assign");
                        // The nearest earlier Assign course is compared by principal. Assigning
                        // the complaint to the principal it already had is rejected, so each
                        // Assign must name a different person in charge.
                        if (tempccdata != null && tempccdata.OID != null && tempccdata.cComplaintPrincipal != null && tempccdata.cComplaintPrincipal.Equals(e.Source.GetComplaintCourseData.cComplaintPrincipal))
                        {
                            e.MessageErrors.AddError("ComplaintReAssignErr", new MessageError("U8.CRM.BO.complaintobserver.00459"));
                            return;
                        }
                    }
                }

                ComplaintCourseData prevccdata=null;
                ComplaintCourseData  nextccdata = null;
                // A new course is not saved yet, so its neighbours are the last saved course and
                // nothing after it. An existing course is placed by its OID between its saved
                // neighbours.
                if (e.Source.GetComplaintCourseData.IsNew)
                {
                    prevccdata = copersist.LoadLast(e.Source.GetComplaintCourseData.CusComplaintID);
                    nextccdata = null;
                }
                else
                {
                    prevccdata = copersist.LoadPrevByID(e.Source.GetComplaintCourseData.CusComplaintID, e.Source.GetComplaintCourseData.OID);
                    nextccdata = copersist.LoadNextByID(e.Source.GetComplaintCourseData.CusComplaintID, e.Source.GetComplaintCourseData.OID);
                }


                // The course time must keep the chain ordered: not before the complaint date or
                // the previous course, and not after the next course. Equal times pass, since only
                // < 0 and > 0 are rejected. For example, with previous 09:00 and next 11:00, a
                // time of 10:00 or 11:00 passes and 11:30 fails.
                if ((prevccdata == null || prevccdata.OID == null) && (nextccdata == null || nextccdata.OID == null))//无相邻记录
                {
                    if (e.Source.GetComplaintCourseData.dbCourseTime.CompareTo(cdata.dComplaintDate) < 0)
                    {
                        e.MessageErrors.AddError("ComplaintCourseTimeErr", new MessageError("U8.CRM.BO.complaintobserver.00460"));
                        return;
                    }
                }
                else
                {
                    if (nextccdata == null || nextccdata.OID == null)
                    {//只有上一条
                        if (e.Source.GetComplaintCourseData.dbCourseTime.CompareTo(prevccdata.dbCourseTime) < 0)
                        {
                            e.MessageErrors.AddError("ComplaintCourseTimeErr", new MessageError("U8.CRM.BO.complaintobserver.00461"));
                            return;
                        }
                    }
                    else if (prevccdata == null || prevccdata.OID == null)
                    {//只有下一条
                        // With no previous course, the complaint date is the lower bound.
                        if (e.Source.GetComplaintCourseData.dbCourseTime.CompareTo(cdata.dComplaintDate) < 0 || e.Source.GetComplaintCourseData.dbCourseTime.CompareTo(nextccdata.dbCourseTime) > 0)
                        {
                            e.MessageErrors.AddError("ComplaintCourseTimeErr", new MessageError("U8.CRM.BO.complaintobserver.00462"));
                            return;
                        }
                    }
                    else
                    {//有上和下
                        if (e.Source.GetComplaintCourseData.dbCourseTime.CompareTo(prevccdata.dbCourseTime) < 0 || e.Source.GetComplaintCourseData.dbCourseTime.CompareTo(nextccdata.dbCourseTime) > 0)
                        {
                            e.MessageErrors.AddError("ComplaintCourseTimeErr", new MessageError("U8.CRM.BO.complaintobserver.00463"));
                            return;
                        }
                        else
                        {
                            // Here the Validate course sits between two others, so marking it
                            // closed is rejected.
                            if ("Validate".Equals(curstate))
                            {//校验过程后面不接受其他的过程
                                if (e.Source.GetComplaintCourseData.bCourseClosed)
                                {
                                    e.MessageErrors.AddError("ComplaintCourseValidateModErr", new MessageError("U8.CRM.BO.complaintobserver.00464"));
                                    return;
                                }
                            }
                        }
                    }
                }

                //修改或者追加抱怨状态
                SelsaRo.U8.CRM.BO.Complaint.ComplaintBO cbo = new SelsaRo.U8.CRM.BO.Complaint.ComplaintBO(cdata);
                cbo.context = e.Source.context;
                SelsaRo.U8.CRM.BO.Auth.PermissionEntity pe = new SelsaRo.U8.CRM.BO.Auth.PermissionEntity(cdata.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission p = new SelsaRo.U8.CRM.BO.Auth.Permission("Complaint", "W", pe);
                // Uses the same write-permission rule as the pre-checks.
                if (!new SelsaRo.U8.CRM.BO.Auth.AuthService(e.Source.context.calledContext).HasAuth(p))
                {
                    e.MessageErrors.AddError("ComplaintNotAuthed", new MessageError("U8.CRM.BO.complaintobserver.00454"));
                    return;
                }

                string state = cbo.GetState();//抱怨原始状态
                // Edits to a closed complaint are refused, except for its last course when that
                // course is a Validate. This lets the closing validation itself still be changed.
                if ((nextccdata != null && nextccdata.OID != null) || !"Validate".Equals(curstate))//判断可以修改的记录
                {
                    if ("Close".Equals(state) || "ValidClose".Equals(state))
                    {
                        e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.complaintobserver.00442"));
                        return;
                    }
                }


                // The complaint state is recalculated only for a newly added course or for the
                // last Validate course; editing an earlier record leaves it alone.
                if (e.Source.GetComplaintCourseData.IsNew || ((nextccdata == null || nextccdata.OID == null) && "Validate".Equals(curstate)))
                {
                    // Each course type maps to the complaint state it implies: Assign to Assign,
                    // Deal to Deal, a closed Validate to ValidClose and an open Validate back to
                    // Deal. Other types keep the current state. For example, clearing
                    // bCourseClosed on the last Validate turns ValidClose into Deal.
                    string tempstate = state;
                    if ("Assign".Equals(curstate))
                        tempstate = "Assign";
                    else if ("Deal".Equals(curstate))
                        tempstate = "Deal";
                    else if ("Validate".Equals(curstate) && e.Source.GetComplaintCourseData.bCourseClosed)
                        tempstate = "ValidClose";
                    else if ("Validate".Equals(curstate) && !e.Source.GetComplaintCourseData.bCourseClosed)
                        tempstate = "Deal";

                    // The new state ID is set only on the local header object; nothing is written
                    // until the concurrency check passes.
                    if (!tempstate.Equals(state))//状态已发改变
                        cdata.bcComplaintStateID = cpersist.GetBaseCodeID("ComplaintState", tempstate);
                    
                    //校验抱怨更改（避免抱怨的状态以及EditState的变化相互冲突）
                    bool bIntercurrent = cpersist.ValidateIntercurrent("Crm_CusComplaint", "OID", cdata.OID, cdata.ufts, true);
                    // A true result from ValidateIntercurrent is reported as a concurrent change.
                    // It is checked against the complaint table, its OID and the ufts stamp loaded
                    // with the header, and on conflict the method stops before saving.
                    if (bIntercurrent)
                    {
                        e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00467"));
                        return;
                    }
                    // The header is saved only when the state actually changes, so an unchanged
                    // state causes no write.
                    if (!tempstate.Equals(state))//状态已发改变
                        cpersist.Save(cdata);
                }
            }
            catch (BizException e1)
            {
                throw e1;
            }
            catch (Exception e2)
            {
                throw new BizException(e2);
            }
        }

        /// <summary>
        /// 处理抱怨过程删除前
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseDeling(ComplaintCourseMessageEventArgs e)
        {
            try
            {
                ComplaintBasicData cdata = this.GetComplaintData(e);
                if (cdata == null || cdata.OID == null)
                {
                    e.MessageErrors.AddError("ComplaintHasDel", new MessageError("U8.CRM.BO.complaintobserver.00439"));
                    return;
                }

                string curstate = e.Source.GetState();//当前过程
                // Deleting an Assign or Validate course is limited to the supervisor, as with
                // adding and editing one.
                if ("Assign".Equals(curstate) || "Validate".Equals(curstate))//登陆员是否是当前抱怨的Supervisor
                {
                    SelsaRo.U8.CRM.BO.SysCommon.SysCommonService sysservice = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(e.Source.context.calledContext);
                    string psncode = sysservice.GetLoginInfo().PersonCode;
                    if (!cdata.cSupervisor.Equals(psncode))
                    {
                        e.MessageErrors.AddError("ComplaintCourseOperAuthErr", new MessageError("U8.CRM.BO.complaintobserver.00469"));
                        return;
                    }
                }

                SelsaRo.U8.CRM.BO.Complaint.ComplaintBO cbo = new SelsaRo.U8.CRM.BO.Complaint.ComplaintBO(cdata);
                cbo.context = e.Source.context;
                SelsaRo.U8.CRM.BO.Auth.PermissionEntity pe = new SelsaRo.U8.CRM.BO.Auth.PermissionEntity(cdata.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission p = new SelsaRo.U8.CRM.BO.Auth.Permission("Complaint", "W", pe);
                if (!new SelsaRo.U8.CRM.BO.Auth.AuthService(e.Source.context.calledContext).HasAuth(p))
                {
                    e.MessageErrors.AddError("ComplaintNotAuthed", new MessageError("U8.CRM.BO.complaintobserver.00470"));
                    return;
                }

                string state = cbo.GetState();//抱怨原始状态
                // Courses of a closed complaint cannot be deleted.
                if ("Close".Equals(state) || "ValidClose".Equals(state))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.complaintobserver.00442"));
                    return;
                }

                ComplaintPersist cpersist = new ComplaintPersist(e.Source.context.calledContext);
                ComplaintCoursePersist copersist = new ComplaintCoursePersist(e.Source.context.calledContext);

                // The course before the one being deleted decides which state the complaint
                // returns to.
                ComplaintCourseData prevccdata = copersist.LoadPrevByID(e.Source.GetComplaintCourseData.CusComplaintID, e.Source.GetComplaintCourseData.OID);
                ComplaintCourseData lastdata = copersist.LoadLast(e.Source.GetComplaintCourseData.CusComplaintID);

                // With no saved course there is nothing to reconcile, so the method returns
                // without an error.
                if (lastdata == null || lastdata.OID == null)
                {
                    return;
                }
                else
                {
                    // Only the latest course may be deleted, so the remaining chain keeps its
                    // order and its new last course decides the state.
                    if (!lastdata.OID.Equals(e.Source.GetComplaintCourseData.OID))
                    {
                        e.MessageErrors.AddError("ComplaintCourseDelErr", new MessageError("U8.CRM.BO.complaintobserver.00472"));
                        return;
                    }
                }

                string tempstate = "",lastType="";
                // For example, deleting the only course returns the complaint to New. Deleting a
                // Deal whose predecessor is an Assign returns it to Assign, and an open Validate
                // predecessor gives Deal.
                if (prevccdata == null || prevccdata.OID == null)
                {
                    tempstate = "New";
                }
                else
                {
                    lastType = cpersist.GetBaseCodeCode(prevccdata.bcCourseStateID);
                    if ("Assign".Equals(lastType))
                        tempstate = "Assign";
                    else if ("Deal".Equals(lastType))
                        tempstate = "Deal";
                    else if ("Validate".Equals(lastType) && !prevccdata.bCourseClosed)
                        tempstate = "Deal";
                }

                if(!tempstate.Equals(state))//状态已发改变
                    cdata.bcComplaintStateID = cpersist.GetBaseCodeID("ComplaintState", tempstate);

                //校验抱怨更改（避免抱怨的状态以及EditState的变化相互冲突）
                bool bIntercurrent = cpersist.ValidateIntercurrent("Crm_CusComplaint", "OID", cdata.OID, cdata.ufts, true);
                if (bIntercurrent)
                {
                    e.MessageErrors.AddError("ComplaintIntercurrent", new MessageError("U8.CRM.BO.complaintobserver.00467"));
                    return;
                }

                if (!tempstate.Equals(state))//状态已发改变
                    cpersist.Save(cdata);
            }
            catch (BizException e1)
            {
                throw e1;
            }
            catch (Exception e2)
            {
                throw new BizException(e2);
            }
        }

        /// <summary>
        /// 处理抱怨过程删除后
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseDel(ComplaintCourseMessageEventArgs e)
        {
            
        }

        /// <summary>
        /// 获取过程中抱怨Data
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private ComplaintBasicData GetComplaintData(ComplaintCourseMessageEventArgs e)
        {
            ComplaintBasicData cdat = null;

            try
            {
                ComplaintPersist cpersist = new ComplaintPersist(e.Source.context.calledContext);
                // Looks up the parent complaint by the course's CusComplaintID. Callers treat both
                // a null result and a result with a null OID as a deleted complaint.
                cdat = cpersist.LoadByID(e.Source.GetComplaintCourseData.CusComplaintID);
            }
            catch (BizException e1)
            {
                throw e1;
            }
            catch (Exception e2)
            {
                throw new BizException(e2);
            }

            return cdat;
        }
    }
}
