/*
 * Manages one complaint handling step held in a private data object. Create builds a new record in
 * the Assign, Deal or Validate state, Save validates and stores it, and Remove deletes one by ID.
 * Each data call goes through a new ComplaintCoursePersist built from the inherited context's
 * calledContext. Before a change is committed, SendMessage hands an event to the registered
 * IComplaintCourseObserver implementations, and an error from any of them aborts the operation.
 * Save runs its steps in a fixed order: field values, existence, observer notification, the ufts
 * concurrency check, and only then the write.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.EnterpriseServices;
using SelsaRo.U8.CRM.BO;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BO.Complaint;
using SelsaRo.U8.CRM.DO.Complaint;
using SelsaRo.U8.CRM.Persist.Complaint;
using SelsaRo.U8.CRM.BO.Observer;
using SelsaRo.U8.CRM.ViewDO.Complaint;

namespace SelsaRo.U8.CRM.BO.Complaint
{
    /// <summary>
    /// 客诉处理过程BO。
    /// </summary>
    public class ComplaintCourseBO : BOBase
    {
        /// <summary>
        /// The record this instance works on. It is set by the constructor, by the
        /// GetComplaintCourseData setter, by Create or by Remove. GetState, ValidateValues,
        /// ValidateExsit, ValidateIntercurrent and CreateMessageEventArgs all dereference it; only
        /// Editable tolerates null.
        /// </summary>
        private ComplaintCourseData _complaintCourseData;

        /// <summary>
        /// 客诉处理过程BO构造器。
        /// </summary>
        public ComplaintCourseBO()
        {



        }

        /// <summary>
        /// 客诉处理过程BO构造器。
        /// </summary>
        /// <param name="documentData">客诉处理过程DO</param>
        public ComplaintCourseBO( ComplaintCourseData documentData)
        {
            // Save later replaces this field with the object returned by the persist layer, so
            // callers should read the result through the property or the return value.
            _complaintCourseData = documentData;
        }

         
        /// <summary>
        /// A fresh persist object is created on every access. ValidateValues alone creates several,
        /// one for each GetBaseCodeID or ValidateExsit call it makes.
        /// </summary>
        private ComplaintCoursePersist ComplaintCoursePersist
        {
            get
            {
                return new ComplaintCoursePersist(context.calledContext);
            }
        }

        /// <summary>
        /// 承载BO的客诉处理过程DO。
        /// </summary>
        public ComplaintCourseData GetComplaintCourseData
        {
            get { return _complaintCourseData; }
            set { _complaintCourseData = value; }
        }

        #region ========================================编辑方法===================================
        /// <summary>
        /// 通过客诉处理过程ID获取客诉处理过程DO。
        /// </summary>
        /// <param name="OID">客诉处理过程ID</param>
        /// <returns>客诉处理过程DO</returns>
        private ComplaintCourseData LoadByID(string OID)
        {
            ComplaintCourseData theComplaintCourseData = null;
            // A BizException is rethrown as is, and any other exception is wrapped in a
            // BizException, so callers of every public method here only have to handle
            // BizException.
            try
            {
                theComplaintCourseData = this.ComplaintCoursePersist.LoadByID(OID);
            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }
            return theComplaintCourseData;
        }

        /// <summary>
        /// 创建一个客诉处理过程，给定默认属性值,返回客诉处理过程DO。
        /// </summary>
        /// <returns>客诉处理过程DO</returns>
        public ComplaintCourseData Create(string courseType,string complaintOID)
        {
            try
            {
                //1、	新建客诉处理过程：默认值有处理过程状态=“受理”，默认处理过程发起时间=当前时间；
                //    默认值有邮件=“否”，门户=“否”，消息=“否”；同时在前端设置客诉OID属性=客诉主信息OID
                _complaintCourseData = new ComplaintCourseData();
                // The parent complaint ID is assigned before the argument checks run. A call that
                // then fails has still replaced _complaintCourseData with a partly filled object.
                _complaintCourseData.CusComplaintID = complaintOID;
                // Both arguments must be non-blank; a whitespace-only string counts as empty after
                // Trim.
                if (courseType == null || courseType.Trim().Length == 0)
                    throw new BizException("ComplaintCreateErr", "U8.CRM.BO.complaintcoursebo.00177");//抱歉！客诉类型不能为空！
                if (complaintOID == null || complaintOID.Trim().Length == 0)
                    throw new BizException("ComplaintCreateErr", "U8.CRM.BO.complaintcoursebo.00178");//抱歉！客诉单OID不能为空！
                // The type is compared case-sensitively against three codes, and each one is
                // turned into its CourseState base-code ID. Only the Assign branch sets the three
                // awoke flags to false.
                if (courseType.Equals("Assign"))
                {
                    _complaintCourseData.bMailAwoke = false;
                    _complaintCourseData.bPortalAwoke = false;
                    _complaintCourseData.bMsgAwoke = false;
                    _complaintCourseData.bcCourseStateID = ComplaintCoursePersist.GetBaseCodeID("CourseState", "Assign");
                }
                else if (courseType.Equals("Deal"))
                {
                    _complaintCourseData.bcCourseStateID = ComplaintCoursePersist.GetBaseCodeID("CourseState", "Deal");
                }
                else if (courseType.Equals("Validate"))
                {
                    _complaintCourseData.bcCourseStateID = ComplaintCoursePersist.GetBaseCodeID("CourseState", "Validate");
                }
                else
                {
                    // Any other value lands here, for example "assign" in lower case, and reports
                    // the same message key as an empty type.
                    throw new BizException("ComplaintCreateErr", "U8.CRM.BO.complaintcoursebo.00177");//抱歉！客诉类型不能为空！
                }
                // The start time comes from the local clock. This also satisfies the non-MinValue
                // rule that ValidateValues applies in all three states.
                _complaintCourseData.dbCourseTime = DateTime.Now;

                //默认编辑状态
                MessageErrors messageErrors = this.Editable();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }

            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }

            return _complaintCourseData;
        }

        /// <summary>
        /// 保存并返回客诉处理过程数据。
        /// </summary>
        /// <returns>客诉处理过程DO</returns>
        public ComplaintCourseData Save()
        {
            try
            {
                // Cheap field checks run first; the database and observers are only consulted once
                // the values are valid.
                MessageErrors messageErrors = this.ValidateValues();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }

                // A record without an OID skips this check. One with an OID must still exist in
                // Crm_ComplaintCourse, otherwise it has been deleted since it was loaded.
                if (_complaintCourseData.OID != null && !ValidateExsit())
                {
                    throw new BizException("ComplaintCourseMemberNotExsit", "U8.CRM.BO.complaintcoursebo.00180"); //该客诉处理活动记录已被删除或修改!请刷新后再操作!
                }

                // Observers receive Add or Change here, after the Adding/Changing check made by
                // Editable. An error from any of them stops the save before anything is written.
                ComplaintCourseMessageEventArgs args = this.CreateMessageEventArgs();
                this.SendMessage(args);
                if (args.HasErrors)
                {
                    throw new BizException(args.MessageErrors); 
                }
                // The persist check receives the ufts that was loaded with the record. When it
                // returns true, the row counts as changed by someone else and the save is refused.
                if (ValidateIntercurrent())
                {
                    throw new BizException("ComplaintCourseIntercurrent", "U8.CRM.BO.complaintcoursebo.00181"); //该客诉处理过程已经更改，请刷新!
                }
                // The field is replaced by what the persist layer returns, and that same object is
                // handed back to the caller.
                _complaintCourseData = this.ComplaintCoursePersist.Save(_complaintCourseData);
            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }
            return _complaintCourseData;
        }

        /// <summary>
        /// 根据客诉处理过程数据发送消息。
        /// </summary>
        /// <returns>客诉处理过程EventArgs</returns>
        private ComplaintCourseMessageEventArgs CreateMessageEventArgs()
        {
            ComplaintCourseMessageEventArgs args;
            // IsNew selects Add for an insert and Change for an update, the counterparts of Adding
            // and Changing in Editable.
            if ( _complaintCourseData.IsNew)
            {
                args = new ComplaintCourseMessageEventArgs(this, ComplaintCourseMessageAction.Add);
            }
            else
            {
                args = new ComplaintCourseMessageEventArgs(this, ComplaintCourseMessageAction.Change);
            }
            return args;


        }

        /// <summary>
        /// 向观察者发送消息。
        /// </summary>
        /// <param name="e">客诉处理过程EventArgs</param>
        private void SendMessage(ComplaintCourseMessageEventArgs e)
        {
            // Observers are looked up by interface type on every send. The same args object is
            // passed to each one in list order. The loop stops as soon as HasErrors is true, so
            // observers after the failing one never see the event.
            IList observers = ObserverFactory.GetImplObservers(typeof(IComplaintCourseObserver));
            foreach (IComplaintCourseObserver observer in observers)
            {


                observer.SendMessage(e);
                if (e.HasErrors)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 删除ID指定的客诉处理过程数据。
        /// </summary>
        /// <param name="OID">客诉处理过程ID</param>
        public void Remove(string OID)
        {
            try
            {
                // A null ID is ignored without error; any other string, even an empty one, goes on
                // to the load.
                if (OID == null)
                {
                    return;
                }
                _complaintCourseData = LoadByID(OID);

                // An ID with no stored record, meaning the loaded object has a null OID, is also a
                // silent no-op rather than an error.
                if (_complaintCourseData.OID == null)
                {
                    return;
                }
                // In this class ValidateReferenced returns null, so this branch is not taken. If
                // it ever returned errors, their reference names would be joined with commas into
                // the message argument, falling back to an empty string if building that text
                // throws.
                MessageErrors messageErrors = this.ValidateReferenced();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    string refModules = null;
                    try
                    {
                        refModules = Communal.GetRefStrBizException(new BizException(messageErrors), ",");
                    }
                    catch
                    {
                        refModules = "";
                    }
                    object[] RefForMessageBoxItems = { refModules };
                    throw new BizException("RefErr", "U8.CRM.BO.complaintcoursebo.00182", RefForMessageBoxItems); //该客诉处理过程已被引用,请先删除相关信息!
                }

                // Observers receive Deleting before the row is removed and can block the delete by
                // reporting errors.
                ComplaintCourseMessageEventArgs args = new ComplaintCourseMessageEventArgs(this, ComplaintCourseMessageAction.Deleting);
                this.SendMessage(args);
                if (args.HasErrors)
                {
                    throw new BizException(args.MessageErrors);
                }
                ComplaintCoursePersist.Remove(OID);
            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }
        }
        #endregion

        #region ================================自定义方法======================

        /// <summary>
        /// 返回客诉处理过程状态
        /// </summary>
        /// <returns>客诉状态编码，如：受理Assign</returns>
        public string GetState()
        {
            // Resolves the stored bcCourseStateID into its base-code string through the persist
            // layer.
            return ComplaintCoursePersist.GetBaseCodeCode(_complaintCourseData.bcCourseStateID);
        }

        //---------------------------校验 开始-------------------------

        /// <summary>
        /// 添加校验属性赋值是否合法的方法.
        /// </summary>
        /// <returns>返回错误集合.</returns>
        public MessageErrors ValidateValues()
        {
            // Every failing check is collected rather than stopping at the first, so one Save can
            // report several missing fields together.
            MessageErrors messageErrors = new MessageErrors();
            MessageError messageError = null;

            // Required fields depend on the state. All three states need a start time, department
            // and principal. Deal adds mode and result, and Validate adds verification mode,
            // result and, when the step is closed, a grade. A state ID that matches none of the
            // three gets only the reference checks at the end.
            if (this._complaintCourseData.bcCourseStateID == ComplaintCoursePersist.GetBaseCodeID("CourseState", "Assign"))
            {
                // DateTime.MinValue is the default of an unset DateTime, so here it stands for a
                // missing time.
                if (this._complaintCourseData.dbCourseTime.CompareTo(DateTime.MinValue) == 0)
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00185");//抱歉！客诉发起时间不能为空！
                    messageErrors.AddError("ComplaintCourseDateIsNull", messageError);

                }
                if ((this._complaintCourseData.cDepCode == null) || (this._complaintCourseData.cDepCode.Trim().Length == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00186");//抱歉！处理部门不能为空！
                    messageErrors.AddError("ComplaintCourseDeptIsNull", messageError);

                }
                if ((this._complaintCourseData.cComplaintPrincipal == null) || (this._complaintCourseData.cComplaintPrincipal.Trim().Length == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00187");//抱歉！指派负责人不能为空！
                    messageErrors.AddError("ComplaintCoursePrincipalIsNull", messageError);

                }

            }
            else if (this._complaintCourseData.bcCourseStateID == ComplaintCoursePersist.GetBaseCodeID("CourseState", "Deal"))
            {
                if (this._complaintCourseData.dbCourseTime.CompareTo(DateTime.MinValue) == 0)
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00188");//抱歉！客诉发起时间不能为空！
                    messageErrors.AddError("ComplaintCourseDateIsNull", messageError);

                }
                if ((this._complaintCourseData.cDepCode == null) || (this._complaintCourseData.cDepCode.Trim().Length == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00189");//抱歉！处理部门不能为空！
                    messageErrors.AddError("ComplaintCourseDeptIsNull", messageError);

                }
                if ((this._complaintCourseData.cComplaintPrincipal == null) || (this._complaintCourseData.cComplaintPrincipal.Trim().Length == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00190");//抱歉！客诉负责人不能为空！
                    messageErrors.AddError("ComplaintCoursePrincipalIsNull", messageError);

                }

                // A base-code ID of 0 means nothing was chosen.
                if ((this._complaintCourseData.bcComplaintDealModeID == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00191");//抱歉！客诉方式不能为空！
                    messageErrors.AddError("ComplaintDistrModeIsNull", messageError);

                }
                if ((this._complaintCourseData.bcComplaintDealResultID == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00192");//抱歉！处理结果不能为空！
                    messageErrors.AddError("ComplaintDealResultIsNull", messageError);

                }

            }
            else if (this._complaintCourseData.bcCourseStateID == ComplaintCoursePersist.GetBaseCodeID("CourseState", "Validate"))
            {
                if (this._complaintCourseData.dbCourseTime.CompareTo(DateTime.MinValue) == 0)
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00193");//抱歉！客诉发起时间不能为空！
                    messageErrors.AddError("ComplaintCourseDateIsNull", messageError);

                }
                if ((this._complaintCourseData.cDepCode == null) || (this._complaintCourseData.cDepCode.Trim().Length == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00194");//抱歉！处理部门不能为空！
                    messageErrors.AddError("ComplaintCourseDeptIsNull", messageError);

                }
                if ((this._complaintCourseData.cComplaintPrincipal == null) || (this._complaintCourseData.cComplaintPrincipal.Trim().Length == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00195");//抱歉！客诉负责人不能为空！
                    messageErrors.AddError("ComplaintCoursePrincipalIsNull", messageError);

                }

                if ((this._complaintCourseData.bcCusComplaintVerifID == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00196");//抱歉！验证方式不能为空！
                    messageErrors.AddError("ComplaintVerifModeIsNull", messageError);

                }
                // The Validate state reuses bcComplaintDealResultID for its result but reports it
                // under its own error key.
                if ((this._complaintCourseData.bcComplaintDealResultID == 0))
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00197");//抱歉！验证结果不能为空！
                    messageErrors.AddError("ComplaintVerifResultIsNull", messageError);

                }
                // The satisfaction grade is only required once bCourseClosed is set; an open
                // Validate step may leave it at 0.
                if (_complaintCourseData.bCourseClosed && this._complaintCourseData.bcSatisfyGradeID == 0)
                {
                    messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00198");//抱歉！满意度评价不能为空！
                    messageErrors.AddError("SatisfyGradeIsNull", messageError);
                }
            }


            //以下为字段参照校验
            if ((_complaintCourseData.cComplaintPrincipal != null) && (_complaintCourseData.cComplaintPrincipal.Trim().Length > 0)
                && !ComplaintCoursePersist.ValidateExsit("Person", "cPersonCode", _complaintCourseData.cComplaintPrincipal))
            {
                // This check runs for every state. A non-blank principal must exist as a
                // cPersonCode in Person, and the code is passed as the message argument.
                object[] _principal = { _complaintCourseData.cComplaintPrincipal };
                messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00199", _principal);//抱歉！负责人_principal不存在！
                messageErrors.AddError("SupervisorNotExsit", messageError);

            }

            // In the same way, a non-blank department must exist as a cDepCode in Department.
            // Blank values are left to the state checks above.
            if ((_complaintCourseData.cDepCode != null) && (_complaintCourseData.cDepCode.Trim().Length > 0)
                && !ComplaintCoursePersist.ValidateExsit("Department", "cDepCode", _complaintCourseData.cDepCode))
            {
                object[] _dept = { _complaintCourseData.cDepCode };
                messageError = new MessageError("U8.CRM.BO.complaintcoursebo.00201", _dept);//抱歉！负责人部门_dept不存在！
                messageErrors.AddError("SupervisorDeptNotExsit", messageError);

            }

            return messageErrors;
        }

        /// <summary>
        /// 判断给定的此客诉处理过程是否存在.
        /// </summary>
        /// <returns>如果此客诉处理过程存在为true,否则为false.</returns>
        public bool ValidateExsit()
        {
             // Looks up the current OID in Crm_ComplaintCourse; Save calls this only when an OID
             // is set.
             return ComplaintCoursePersist.ValidateExsit("Crm_ComplaintCourse", "OID", _complaintCourseData.OID);
        }

        /// <summary>
        /// 判断给定的此客诉处理过程是否已经更改.
        /// </summary>
        /// <returns>如果此客诉处理过程已经改变为true,否则为false.</returns>
        public bool ValidateIntercurrent()
        {
            // Passes the table, key column, OID and the loaded ufts to the persist layer, which
            // decides whether the stored row differs.
            return ComplaintCoursePersist.ValidateIntercurrent("Crm_ComplaintCourse", "OID", _complaintCourseData.OID, _complaintCourseData.ufts, true);
        }

        /// <summary>
        /// 添加参照校验的方法,用于校验当前数据是否可以修改、删除.
        /// </summary>
        /// <returns>返回错误集合.</returns>
        public MessageErrors ValidateReferenced()
        {
            // Always returns null. Remove checks for null before counting, so this value means
            // nothing is referencing the record.
            return null;
        }

        /// <summary>
        /// 添加可编辑的校验方法,用于判断当前状态下是否可对该数据进行处理。
        /// </summary>
        /// <returns>返回错误集合.</returns>
        public MessageErrors Editable()
        {
            // An empty list, not null, means editing is allowed; Create throws only when the list
            // has entries.
            MessageErrors messageErrors = new MessageErrors(); ;
            ComplaintCourseMessageEventArgs args = null;
            //客诉处理过程已经被删除
            if (_complaintCourseData == null)
            {
                // With no data object there is nothing to check, so the empty list is returned and
                // no observer is asked.
                return messageErrors;
            }


            if (_complaintCourseData.IsNew)
            {
                args = new ComplaintCourseMessageEventArgs(this, ComplaintCourseMessageAction.Adding);
            }
            else
            {
                args = new ComplaintCourseMessageEventArgs(this, ComplaintCourseMessageAction.Changing);

            }
            this.SendMessage(args);
            if (args.HasErrors)
            {
                // The observers' own error collection is returned in place of the empty list.
                messageErrors = args.MessageErrors;
            }


            return messageErrors;
        }
        #endregion
    }
}
