/*
 * Holds one survey activity's header record and takes it through add, modify or delete when
 * CompleteAction runs, picking the path from Status. Each path runs its checks in a fixed order
 * before calling the persistence object: the charger must exist, the fields must be valid, the
 * caller must have write permission on the responsible person, and the code and subject must not
 * be in use by another record. Modify also checks that the stored row still exists and that its
 * timestamp still matches. Delete is refused while the survey still has informants visible to the
 * caller. Informants are built through SurveyActionInformantFactory and held in an in-memory list.
 */
#region using
using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.CRM.Persist.SurveyAction;
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;
using SelsaRo.U8.CRM.BO;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.Framework.Entity;
#endregion


//问卷调查活动


namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// Mapped header entity; fields tagged with FieldAttribute correspond to columns of the
	/// Crm_Surveyactive table that the duplicate and existence checks query.
	/// </summary>
	public class SurveyAction : BOBase
	{
        #region 成员变量

        /// <summary>
        /// Error key passed with most BizExceptions thrown by this class.
        /// </summary>
        private const string ERR_KEY = "SurveyAcitve";

        #region 属性映射
        /// <summary>
		/// 问卷调查编码
		/// </summary>
        [FieldAttribute("cSurveyCode")]
        public string surveyActionCode;
		
		/// <summary>
		/// 问卷调查主题,必填
		/// </summary>
		[FieldAttribute("cSurveySubject")]
		public string subject;
		
		/// <summary>
		/// 问卷调查问卷,必填
		/// </summary>
		[FieldAttribute("QuestionaryID")]
		public string questionaryID;
		
		/// <summary>
		/// 是否是反馈问卷,必填
		/// </summary>
		[FieldAttribute("QuestionaryTypeSet")]
		public int QuestionaryTypeSet;
		
		/// <summary>
		/// 负责人,必填
		/// </summary>
		[FieldAttribute("cSurveyCharger")]
		public string surveyCharger;
		
		/// <summary>
		/// 开始日期,必填
		/// </summary>
		[FieldAttribute("dStartDate")]
		public DateTime startDate;
		
		/// <summary>
		/// 截止日期
		/// </summary>
		[FieldAttribute("dEndDate")]
		public DateTime endDate;
		
		/// <summary>
		/// 创建人
		/// </summary>
		[FieldAttribute("cCreator")]
		public string creator;
		
		/// <summary>
		/// 创建日期
		/// </summary>
		[FieldAttribute("dCreateDate")]
		public DateTime createDate;
		
		/// <summary>
		/// 审核人
		/// </summary>
		[FieldAttribute("cRevisor")]
		public string revisor;
		
		/// <summary>
		/// 修改日期
		/// </summary>
		[FieldAttribute("dModifyDate")]
		public DateTime modifyDate;
		
		/// <summary>
		/// 备注
		/// </summary>
		[FieldAttribute("cSurveyMemo")]
		public string surveyMemo;
		
		/// <summary>
		/// 时间戳
		/// </summary>
		[FieldAttribute("ufts")]
		public byte[] ufts;

		/// <summary>
		/// 当前问卷调查的状态
		/// </summary>
		[FieldAttribute("bcSurveyStatus")]
		public int surveyStatus;

        /// <summary>
        /// In-memory informant list; only the constructor that takes a context creates it.
        /// </summary>
        private ArrayList _alSurveyActionInformant;

        /// 当前的操作状态
        /// 1:新增 2：修改 3：删除

        public int Status;

        #endregion

        #region Persist对象
        private SurveyActionPersist _persist;
        /// <summary>
        /// Created on first use from the current context, so the context must be set before first
        /// access; the setter lets a caller supply its own persistence object.
        /// </summary>
        public SurveyActionPersist Persist
        {
            get 
            {
                if (_persist == null)
                {
                    _persist = new SurveyActionPersist(context.calledContext);
                }
                return this._persist; 
            }
            set { this._persist = value; }
        }	
        #endregion

        #endregion

        #region 构造函数

        public SurveyAction()
        {
        }

        /// <summary>
        /// 问卷调查的构造函数
        /// </summary>
        /// <param name="context"></param>
        public SurveyAction(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            // Starts as a new, unfinished survey; creator and revisor are the logged-in person,
            // and the create and start dates are the operation date.
            this._alSurveyActionInformant = new ArrayList();

            this.Status = (int)CRM.DataConstant.ActionStatus.ADD;
            surveyStatus = SurveyActionStatusContent.SurveyActionType.SURVEYACTION_UNFINISH;


            this.context.calledContext = context;
            this.creator		= LoginInfo.PersonCode ;
            this.revisor = LoginInfo.PersonCode;
            this.createDate = Communal.ToDateTime(LoginInfo.operDate);
            this.modifyDate = Communal.ToDateTime(null);
            this.startDate = Communal.ToDateTime(LoginInfo.operDate);
            this.endDate = Communal.ToDateTime(null);
        }
        #endregion

        #region 对象访问方法
        /// <summary>
        /// A new factory is made on each call and given this survey's context; the type string must
        /// be one of "contact", "cus", "employee" or "leadcus", matched exactly.
        /// </summary>
        public SurveyActionInformant MakeNewSurveyInformant(String InformantType)
        {
            SurveyActionInformantFactory factory = new SurveyActionInformantFactory();
            factory.initLogin(this.context.calledContext);
           return factory.CreateActionInformant(InformantType);
            
        }

        /// <summary>
        /// Links the informant to this survey through its OID; while this survey has no OID, the
        /// link is null as well.
        /// </summary>
        public void RelateSurveyActionInformant(SurveyActionInformant informant)
        {
            informant.surveyActionID = this.OID;
        }

        #endregion

        #region 众多的Add方法
        public void AddInformant(SurveyActionInformant question, int position)
        {
            // If the informant is already in the list, it is removed from its own slot before
            // inserting, so it moves to the position instead of standing twice.
            if (this._alSurveyActionInformant.IndexOf(question) >= 0)
                this._alSurveyActionInformant.Remove(question);
            // Insert allows positions from 0 to the count after any removal. For example, with
            // [A,B,C], AddInformant(A,2) removes A to give [B,C], then inserts at 2 to give
            // [B,C,A].
            this._alSurveyActionInformant.Insert(position, question);

        }


        #endregion

        #region 实体的完结方法

        /// <summary>
        /// 实体的完结方法
        /// </summary>
        public void CompleteAction()
        {
            #region 处理新增调查主表
            // Add path: the charger, the data and the permission are checked first, then code and
            // subject uniqueness, and only then the insert.
            if (Status == (int)CRM.DataConstant.ActionStatus.ADD)
            {

                try
                {

                    ValidChargerExit();
		            checkDataValid() ; 
		            CheckAuth() ;   
                    
                    //审核编码的唯一性
                    MessageErrors errors = ValidCodeDuplicate();
                    if (errors.Count > 0)
                    {
                        throw new BizException(errors);
                    }
                  
                    // 插入调查主表
                    Persist.InsertSurveyActionHeader(this);
                   
                }
                catch (Exception e)
                {
                    // Clearing OID means that on a retry, CheckAuth and ValidCodeDuplicate, which
                    // both branch on OID being null, treat the record as new again.
                    OID = null;
                    throw e;
                }
            }//end处理新增
            #endregion
            #region 处理修改调查主表
            /***********************************************
            * 调查主表修改
            ***********************************************/
            else if (Status == (int)CRM.DataConstant.ActionStatus.MODIFY)
            {
                // The existence check runs first, so a header deleted by someone else is reported
                // before CheckAuth queries the stored row.
                ValidExit(); 
                ValidChargerExit();
	            checkDataValid() ; 
	            CheckAuth() ; 
	            // Timestamp and duplicate errors come back as collections and are thrown here,
	            // unlike the other checks, which throw on their own.
	            MessageErrors tsErrors = ValidTimeStamp();
	            if (tsErrors.Count > 0)
	            {
	                throw new BizException(tsErrors);
	            }
                //审核编码的唯一性
                MessageErrors errors = ValidCodeDuplicate();
                if (errors.Count > 0)
                {
                    throw new BizException(errors);
                }
                // Modify date and revisor are stamped only after every check has passed.
                modifyDate = Communal.ToDateTime(LoginInfo.operDate);
		        revisor = LoginInfo.PersonCode;

                //修改问卷调查主表
		        Persist.UpdateSurveyActionHeader(this) ; 
            }//end处理修改
            #endregion	
            #region 处理删除调查主表
	        /***********************************************
			* 问卷调查活动删除
			***********************************************/
	        else if (Status == (int)CRM.DataConstant.ActionStatus.DELETE)
	        {
                // Delete works from the stored header and not from this object's fields, so the
                // permission check uses the stored principal.
                SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData basicData = (SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData)Persist.QuerySurveyActionHeaderByOID(this.OID, typeof(SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData));
                if (basicData == null || basicData.OID == null)
                {
                    throw new CRM.Common.BizException(ERR_KEY, "U8.CRM.BF.SurveyAcitve.surveyactionbf.00036");
                }

                // Copying the stored principal into surveyCharger keeps the header data in line
                // with the stored record before CheckAuth runs.
                this.surveyCharger = basicData.Principal;
                CheckAuth() ; 
                ValidTimeStamp();

                // Deletion is refused while any informant visible to the caller is linked to this
                // survey.
                if (isHasActionInformant(this.OID))
                {
                    throw new CRM.Common.BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.surveyaction.00012");
                }

		        
                //删除问卷调查主表
                Persist.DeleteSurveyActionHeader(this.OID);
		        
	        }//end处理删除

            #endregion
        }//end完结

        /// <summary>
        /// 判断调查是否有调查对象，如果有调查对象，则调查不能删除
        /// </summary>
        /// <returns></returns>
        public bool isHasActionInformant(string oid)
        {
            #region
            // For each of person, customer and contact, the caller's read-permission condition is
            // fetched. The condition 1=2, which matches no row, is passed through unchanged. Any
            // other non-blank condition is wrapped as an inner join subquery whose cACCode is
            // matched against the person code, the customer iid or the contact OID. A null value
            // stays null.
            Permission perm = new Permission("Person", "R");
            string authPerson = AuthService.GetAuthString(perm);
            if (authPerson == null || !authPerson.Trim().Equals("1=2"))
            {
                if (!(authPerson == null) && authPerson.Trim().Length > 0)
                {
                    authPerson = " inner join ( " + authPerson + " ) as auth on auth.cACCode = C.cpersoncode ";
                }
            }

            //获取客户的认证权限
            perm = new Permission("Customer", "R");
            string authCustomer = AuthService.GetAuthString(perm);
            if (authCustomer == null || !authCustomer.Trim().Equals("1=2"))
            {
                if (!(authCustomer == null) && authCustomer.Trim().Length > 0)
                {
                    authCustomer = " inner join ( " + authCustomer + " ) as auth on auth.cACCode = C.iid  ";
                }
            }

            //获取联系人的认证条件
            perm = new Permission("Contact", "R");
            string authContact = AuthService.GetAuthString(perm);
            if (authContact == null || !authContact.Trim().Equals("1=2"))
            {
                if (!(authContact == null) && authContact.Trim().Length > 0)
                {
                    authContact = " inner join ( " + authContact + " ) as auth on auth.cACCode = C.OID  ";
                }
            }
            #endregion;
            // The query uses the "all" mode and takes the three permission fragments; any returned
            // row counts as an informant.
            ArrayList informants = Persist.QuerySurveyActionInformantList(oid, authPerson, authCustomer, authContact, "all", typeof(SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyObjectViewData));
            if (informants != null && informants.Count > 0)
            {
                return true;
            }
            return false;
        }

        
        /// <summary>
        /// Returns a copy, so changing the array does not change the internal list.
        /// </summary>
        public SurveyActionInformant[] GetSurveyActionInformant()
        {
            SurveyActionInformant[] ay = new SurveyActionInformant[_alSurveyActionInformant.Count];
            _alSurveyActionInformant.CopyTo(ay);
            return ay;
        }
        #endregion

        #region 对象辅助方法


        #region surveyActionHeader变量操作
        /// <summary>
        /// 使用问卷模板
        /// </summary>
        /// <param name="questionaryCode"></param>
        public void UseSurveyQuestionary(string questionaryCode)
        {
            this.questionaryID = questionaryCode ;
        }


        /// <summary>
        /// 指定活动负责人
        /// </summary>
        /// <param name="chargerID"></param>
        public void AssignCharger(string chargerID)
        {
            this.surveyCharger = chargerID;
        }

        /// <summary>
        /// 关闭调查表
        /// </summary>
        public void Close()
        {
            // Only the in-memory status changes; it is stored on the next CompleteAction, where
            // checkDataValid fills an empty end date with the server date.
            UpdateStatus(SurveyActionStatusContent.SurveyActionType.SURVEYACTION_FINISH);
        }


        #endregion

        /// <summary>
        /// 更新调查主表的状态
        /// </summary>
        /// <param name="status"></param>
        private void UpdateStatus(int status)
        {
            this.surveyStatus = status;
        }


        /// <summary>
        /// 检验活动状态，是否可以添写反馈
        /// </summary>
        public void CheckActionStatusForFeedback()
        {
            // Only the finished status blocks feedback; every other value passes.
            if (this.surveyStatus == SurveyActionStatusContent.SurveyActionType.SURVEYACTION_FINISH)
            {
                // 问卷调查已经结束，不能提交问卷
                throw new  BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.surveyaction.00013");
            }

        }
        /// <summary>
        /// 检验活动状态，是否可添加新调查对象
        /// </summary>
        public void CheckActionStatusForInformant()
        {
            // Like the feedback check, this blocks new informants only when the survey is
            // finished.
            if (this.surveyStatus == SurveyActionStatusContent.SurveyActionType.SURVEYACTION_FINISH)
            {
                // 调查已经结束，不能添加新的调查对象
                throw new BizException(ERR_KEY,"U8.CRM.BO.SurveyAcitve.surveyaction.00014");
            }
        }

        public Feedback MakeNewFeedback()
        {
            return null;
        }

        public void RelateFeedback(Feedback feedback)
        {
            // Links the feedback to this survey by copying its OID.
            feedback.surveyActionID = this.OID;
        }

        #region 数据校验方法
        /// <summary>
        /// 实体数据的校验方法
        /// </summary>
        public bool checkDataValid()
        {
		    // Status 0 is unfinished and status 1 is finished. An unfinished survey must not have
		    // an end date.
		    if ( this.surveyStatus.Equals(0) && !Communal.IsNull(endDate) )
		    {
		        throw new BizException(ERR_KEY,"U8.CRM.BO.SurveyAcitve.surveyaction.00015");
		    }

		    if ( this.surveyStatus.Equals(1) )
		    {
		        // A finished survey with no end date gets the server date. If it has one, the
		        // start must not be after it; a start later than the end throws 00016.
		        if( Communal.IsNull(endDate) )
		        {
					this.endDate =  Communal.ToDateTime(LoginInfo.ServerDate);
		        }
		        else if ( startDate.CompareTo(endDate) >0 )
		        {
	                throw new BizException(ERR_KEY,"U8.CRM.BO.SurveyAcitve.surveyaction.00016");
		    
		        }
		    }
		    
		    // Subject, code and questionary are each required; a null or empty value throws its
		    // own message.
		    if ( subject == null || subject.Equals("") )
		    {
		        throw new BizException(ERR_KEY,"U8.CRM.VB.SurveyAcitve.basmodfunction.00082");
		    }
		    
		    if (surveyActionCode == null || surveyActionCode.Equals("") )
		    {
		        throw new BizException(ERR_KEY,"U8.CRM.VB.SurveyAcitve.basmodfunction.00081");
		    }
		    
		    if ( questionaryID == null || questionaryID.Equals("") )
		    {
		        throw new BizException(ERR_KEY,"U8.CRM.VB.SurveyAcitve.basmodfunction.00083");
		    }
		    
		    SurveyQuestionaryPersist surveypDAO = new SurveyQuestionaryPersist(this.context.calledContext);
		    string array = questionaryID == null ? "" : questionaryID;
		    // The questionary must exist in storage; a count of zero or less rejects it.
		    int questionarycount = surveypDAO.QueryQuestionaryCount(array);
		    if ( questionarycount <= 0 )
		    {
		        throw new BizException(ERR_KEY,"U8.CRM.BO.SurveyAcitve.surveyaction.00020");
		    }
		    
		    return true ; 
        }
        /// <summary>
        /// 检查权限校验
        /// </summary>
        public bool CheckAuth()
        {   
		    // A new record (OID null) checks write permission on the in-memory surveyCharger. A
		    // stored record checks the principal saved in the database, so changing the charger in
		    // memory does not change which person is checked.
		    if ( this.OID == null )
		    {  
				PermissionEntity pEntity = new PermissionEntity(surveyCharger);
				Permission perm = new Permission("Person", "W", pEntity);
				if (!AuthService.HasAuth(perm))
				{
                    throw new CRM.Common.BizException("PrincipalNotAuthed", "U8.CRM.SurveyActive.2006");
				}
		        return true ; 
		    }
		    
		    // Assumes the stored header exists; in the modify path ValidExit runs first.
		    SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData basicData = (SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData)Persist.QuerySurveyActionHeaderByOID(this.OID, typeof(SelsaRo.U8.CRM.ViewData.SurveyQuestionary.SurveyBasicViewData));
            
            PermissionEntity pEntity2 = new PermissionEntity(basicData.Principal);
            Permission perm2 = new Permission("Person", "W", pEntity2);
            if (!AuthService.HasAuth(perm2))
            {
                throw new CRM.Common.BizException("PrincipalNotAuthed", "U8.CRM.SurveyActive.2006");
            }
		    return true ; 
        }
        /// <summary>
        /// 唯一性校验
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidCodeDuplicate()
        {
            // Collects errors instead of throwing, so both a code clash and a subject clash can be
            // reported together.
            MessageErrors errors = new MessageErrors();
            MessageError error = null;
		    try
		    {
			    string strSQLTerm ;
			    object[] avarMsgArg;
			    object[] avarMsgArg2;
			    
			    /* 验证编码是否重复 */
			    strSQLTerm = "" ; 
			    if ( OID != null )
			    { 
				    // When editing, the record's own row is excluded from the search. Single
				    // quotes are doubled so the OID stays one N'...' string literal.
				    strSQLTerm = " [OID] <>  N'" + OID.Replace("'", "''") + "'" ;
			    }
            	
			    if ( Persist.ValidateExsit("Crm_Surveyactive", "cSurveyCode", surveyActionCode, strSQLTerm) )
			    {
                    avarMsgArg = new object[1];
                    avarMsgArg[0] = surveyActionCode;
                    error = new MessageError("U8.CRM.BO.SurveyAcitve.surveyaction.00021", avarMsgArg);
                    errors.AddError("SurveyInputCodeDuplicate", error);
			    }


			    /* 验证名称是否重复 */
			    strSQLTerm = "" ; 
			    if ( OID != null )
			    { 
				    strSQLTerm = " [OID] <>  N'" + OID.Replace("'", "''") + "'" ;
			    }

			    // The subject must also be unique across survey activities, using the same
			    // self-exclusion.
			    if ( Persist.ValidateExsit("Crm_Surveyactive", "cSurveySubject", subject, strSQLTerm) )

			    {
                    avarMsgArg2 = new object[1];
                    avarMsgArg2[0] = subject;
                    error = new MessageError("U8.CRM.BO.SurveyAcitve.surveyaction.00023", avarMsgArg2);
                    errors.AddError("SurveyInputNameDuplicate", error);
			    }
			    
			    return errors;
		    }
		    catch(BizException appExc)
		    {
			    if (log.IsDebugEnabled)
			    {
				    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplate.Questionnaire的ValidCodeDuplicate()方法 " + appExc.Message);
			    }
			    // BizExceptions pass through unchanged; any other exception is wrapped in a
			    // BizException.
			    throw appExc ;
		    }
		    catch(Exception e)
		    {
			    if (log.IsDebugEnabled)
			    {
				    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplate.Questionnaire的ValidCodeDuplicate()方法  " + e.Message);
			    }
			    throw new BizException(e);
		    }
        }
        /// <summary>
        /// 检验活动负责人是否存在
        /// </summary>
        public bool ValidChargerExit()
        {
	        
		    string		strSQLTerm ;
		    strSQLTerm = "" ; 

		    //验证指派负责人是否存在
		    if ( !Persist.ValidateExsit("Person", "cPersonCode", surveyCharger, strSQLTerm) )
		    {
			    object[] avarMsgArg;
                avarMsgArg = new object[1];
			    avarMsgArg[0] = surveyCharger;
			    throw new BizException(ERR_KEY,"U8.CRM.BO.SurveyAcitve.surveyaction.00027", avarMsgArg);
		    }
		    return true ; 
        } 
        /// <summary>
        ///  检验问卷调查主表是否已经被删除
        /// </summary>
        /// <returns></returns>
        public bool ValidExit()
        {
		    /* 验证调查主表是否存在 */
		    if ( !Persist.ValidateExsit("Crm_Surveyactive", "OID", this.OID))
		    {
			    object[] avarMsgArg;
                avarMsgArg = new object[1];
			    avarMsgArg[0] = this.surveyActionCode;
                throw new BizException(ERR_KEY,"U8.CRM.BO.SurveyAcitve.surveyaction.00029", avarMsgArg);
		    }
		    return true ; 
        }

        public MessageErrors ValidTimeStamp() 
        {
        	
		    try
		    {
                MessageErrors errors = new MessageErrors();
                MessageError error =null ;
			    // Only the modify status is checked, and a true result from ValidateIntercurrent
			    // adds the uftsUnequal error. In any other status the returned list is empty.
			    if (Status == (int)CRM.DataConstant.ActionStatus.MODIFY &&
				    Persist.ValidateIntercurrent("Crm_Surveyactive", "OID", OID, ufts, true))
			    {
                    error = new MessageError("U8.CRM.BO.SurveyAcitve.surveyaction.00031");
                    errors.AddError("uftsUnequal", error);
			    }
                return errors;
		    }
		    catch(BizException appExc)
		    {
			    if (log.IsDebugEnabled)
			    {
				    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyActon.SurveyActon的ValidTimeStamp方法"+ appExc.Message);
			    }
			    throw appExc ;
		    }
		    catch(Exception e)
		    {
			    if (log.IsDebugEnabled)
			    {
				    log.Debug("错误\t：SelsaRo.U8.CRM.BO.SurveyActon.SurveyActon的ValidTimeStamp方法" + e.Message);
			    }
			    throw new BizException(e);
		    }
	        
        }

        #endregion


        #endregion
	}
}
