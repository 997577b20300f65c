/*
 * Checks, and for course and lead events also rewrites, an opportunity's header when one of its
 * child records changes. The class implements seven observer interfaces, and each SendMessage
 * switches on the event action and either ignores it or calls a Process method. Most Process
 * methods load the header through a GetOpptData overload that reads the opportunity ID from the
 * event's record. They wrap the header in OpptBO with the caller's context, ask AuthService for
 * "W" permission on "Opportunity", and then test state and uniqueness. Rule failures are mostly
 * added to e.MessageErrors followed by a plain return, and any other exception leaves as a
 * BizException. Course change, course delete and lead delete handlers save the header only after a
 * ufts-based concurrency check.
 */
using System;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.BO.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.DO;
using System.EnterpriseServices;

namespace SelsaRo.U8.CRM.BO.Observer
{
    /// <summary>
    /// The class has no fields, so one instance can answer all seven interfaces. Handlers build
    /// their own OpptPersist, OpptBO and AuthService per call from e.Source.context, and all state
    /// passes through the event arguments.
    /// </summary>
    public class OpptObserver : IOpptTeamObserver, IOpptCompetObserver,IDocumentObserver, IOpptContactObserver, IOpptEvaluationObserver, IOpptCourseObserver, ICustLeadObserver
    {
        #region TEAM
        /// <summary>
        /// Add and Changing run the full edit validation, including uniqueness and the principal
        /// rule. Adding and Deleting run only the existence, permission and closed-state checks.
        /// Change and any other action fall through and do nothing.
        /// </summary>
        void IOpptTeamObserver.SendMessage(OppTeamMessageEventArgs e)
        {
            switch (e.Action)
            {
                case OppTeamMessageAction.Add:  //添加成员信息
                    this.ProcessTeamEdit(e);
                    break;

                case OppTeamMessageAction.Adding:   //添加成员信息之前
                    this.ProcessTeamState(e);
                    break;

                case OppTeamMessageAction.Change:   //修改成员信息
                    break;

                case OppTeamMessageAction.Changing: //修改成员信息之前
                    this.ProcessTeamEdit(e);
                    break;

                case OppTeamMessageAction.Deleting:     //删除成员信息之前
                    this.ProcessTeamState(e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure adds one error and stops. The order
        /// is: existence of the opportunity, write permission, not Closed, member uniqueness, then
        /// presence of a principal. Callers learn the result only from e.MessageErrors.
        /// </summary>
        public void ProcessTeamEdit(OppTeamMessageEventArgs e)
        {
            try
            {
                // A missing event, source or team record makes the method return without adding
                // any error, so the caller sees it as passing. ProcessTeamState has no such guard
                // and dereferences e.Source directly.
                if (e == null || e.Source == null || e.Source.GetOpptTeamData == null)
                {
                    return;
                }

                // A team record with iFlag equal to 1 skips every check below, including
                // permission, and the method returns with no error.
                if (e.Source.GetOpptTeamData.iFlag == 1)
                {
                    return;
                }

                // GetOpptData hands back a fresh OpptData or throws, so in practice the checks
                // below test Header and its OID. A null for either is reported as a deleted
                // opportunity.
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                // The context is copied from the event source before GetState or any validator
                // runs on this OpptBO.
                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                // Permission is keyed on the loaded header's OID, not on the ID carried by the
                // team record. Both normally match because the header was loaded by that ID.
                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                // AuthService is built from calledContext, the same context object OpptPersist
                // receives in GetOpptData.
                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00475"));//您没有该商机的编辑权限!
                    return;
                }

                // Equals is called on the constant, so a null state from GetState compares as
                // unequal instead of throwing. In that case the method goes on to the uniqueness
                // test.
                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00476"));//商机已经结束，不能增加团队成员!
                    return;
                }
                

                //进行审核验证
                bool isUnique = Oppt.ValidateTeamMemberUnique(e.Source.GetOpptTeamData);

                // Duplicate detection is done inside OpptBO against the team record being saved,
                // and a duplicate stops the method before the principal test.
                if (!isUnique)
                {
                    e.MessageErrors.AddError("TeamMemberHasExsit", new MessageError("U8.CRM.BO.opptobserver.00477"));//不能添加重复的团队成员!
                    return;
                }

                // The principal test is skipped when the record being saved is itself marked
                // bPrincipal, because that record then supplies the principal. For example, saving
                // a member with bPrincipal false on an opportunity whose validator finds no other
                // principal yields the error below.
                if (!e.Source.GetOpptTeamData.bPrincipal)
                {
                    bool isPrincipal = Oppt.ValidatePrincipalExsit(e.Source.GetOpptTeamData);

                    if (!isPrincipal)
                    {
                        e.MessageErrors.AddError("TeamMemberHasExsit", new MessageError("U8.CRM.BO.opptobserver.00478"));//不能进行保存操作，必须要有一个商机责任人!
                        return;
                    }
                }
            }
            catch (BizException biz)
            {
                // A BizException raised by the calls above is rethrown as is, so its key and
                // message reach the caller unchanged.
                throw biz;
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped, so callers of this method only have to catch
                // BizException.
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Same opening checks as ProcessTeamEdit (existence, write permission, not Closed) but
        /// with no uniqueness or principal test. It also has no null or iFlag guard, so a null team
        /// record fails inside GetOpptData and comes back as a BizException.
        /// </summary>
        public void ProcessTeamState(OppTeamMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00475"));//您没有该商机的编辑权限!
                    return;
                }

                // This check runs for both Adding and Deleting, and in either case it adds its
                // error under the key "NotAllowDel".
                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00476"));//商机已经结束，不能删除团队成员!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Loads the header by the team record's OppID and stores whatever LoadByID returns, null
        /// included, so the caller's Header check decides existence.
        /// </summary>
        private OpptData GetOpptData(OppTeamMessageEventArgs e)
        {
            OpptData opptData = new OpptData();
            try
            {
                OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                OpptHeaderData header = opptpe.LoadByID(e.Source.GetOpptTeamData.OppID);
                opptData.Header = header;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return opptData;
        }
        #endregion

        #region COMPET
        /// <summary>
        /// Add and Changing run the full competitor validation with a uniqueness test. Adding and
        /// Deleting run only the existence, permission and closed-state checks. Change is ignored.
        /// </summary>
        void IOpptCompetObserver.SendMessage(OpptCompetMessageEventArgs e)
        {
            switch (e.Action)
            {
                case OpptCompetMessageAction.Add:  //添加竞争信息
                    this.ProcessCompetEdit(e);
                    break;

                case OpptCompetMessageAction.Adding:   //添加竞争信息之前
                    this.ProcessCompetState(e);
                    break;

                case OpptCompetMessageAction.Change:   //修改竞争信息
                    break;

                case OpptCompetMessageAction.Changing: //修改竞争信息之前
                    this.ProcessCompetEdit(e);
                    break;

                case OpptCompetMessageAction.Deleting:     //删除竞争信息之前
                    this.ProcessCompetState(e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Follows the team edit sequence without a null guard or iFlag shortcut. The order is
        /// existence, write permission, not Closed, then competitor uniqueness via
        /// OpptBO.ValidateCompetitorUnique on the event's competitor record.
        /// </summary>
        public void ProcessCompetEdit(OpptCompetMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00483"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00484"));//商机已经结束，不能增加竞争者!
                    return;
                }


                //进行审核验证
                bool isUnique = Oppt.ValidateCompetitorUnique(e.Source.GetOpptCompetData);

                // Only uniqueness is validated for competitors; there is no counterpart to the
                // principal rule used for team members.
                if (!isUnique)
                {
                    e.MessageErrors.AddError("CompetHasExsit", new MessageError("U8.CRM.BO.opptobserver.00485"));//竞争者已经存在，不能重复添加!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Existence, permission and closed-state checks for competitor events, with no uniqueness
        /// test. A Closed opportunity adds its error under the key "NotAllowDel" whichever action
        /// triggered the call.
        /// </summary>
        public void ProcessCompetState(OpptCompetMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00483"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00488"));//商机已经结束，不能删除客户竞争者!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Loads the header by the competitor record's OppID; a missing GetOpptCompetData surfaces
        /// as a wrapped BizException.
        /// </summary>
        private OpptData GetOpptData(OpptCompetMessageEventArgs e)
        {
            OpptData opptData = new OpptData();
            try
            {
                OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                OpptHeaderData header = opptpe.LoadByID(e.Source.GetOpptCompetData.OppID);
                opptData.Header = header;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return opptData;
        }
        #endregion

        #region DOCUMENT
        /// <summary>
        /// Routing matches the team and competitor observers. Add and Changing run the document
        /// edit validation, Adding and Deleting run the state checks, and Change does nothing.
        /// </summary>
        void IDocumentObserver.SendMessage(DocumentMessageEventArgs e)
        {
            switch (e.Action)
            {
                case DocumentMessageAction.Add:  //添加文档信息
                    this.ProcessDocumentEdit(e);
                    break;

                case DocumentMessageAction.Adding:   //添加文档信息之前
                    this.ProcessDocumentState(e);
                    break;

                case DocumentMessageAction.Change:   //修改文档信息
                    break;

                case DocumentMessageAction.Changing: //修改文档信息之前
                    this.ProcessDocumentEdit(e);
                    break;

                case DocumentMessageAction.Deleting:     //删除文档信息之前
                    this.ProcessDocumentState(e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The order is existence, write permission, not Closed, then document uniqueness through
        /// OpptBO.ValidateDocumentUnique on the event's document record. The first failure adds one
        /// error and returns.
        /// </summary>
        public void ProcessDocumentEdit(DocumentMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00490"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00491"));//商机已经结束，不能增加商机文档!
                    return;
                }


                //进行审核验证
                bool isUnique = Oppt.ValidateDocumentUnique(e.Source.GetDocumentData);

                // The duplicate error for documents is added under the key "CompetHasExsit", the
                // same key the competitor handler uses. A caller that keys on the error name
                // cannot tell the two apart.
                if (!isUnique)
                {
                    e.MessageErrors.AddError("CompetHasExsit", new MessageError("U8.CRM.BO.opptobserver.00492"));//商机文档已经存在，不能重复添加!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// State checks for document events: opportunity exists, caller has write permission, and
        /// the opportunity is not Closed. No uniqueness test runs here.
        /// </summary>
        public void ProcessDocumentState(DocumentMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00494"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00495"));//商机已经结束，不能删除商机文档!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Documents carry their owner in SourceID rather than OppID, so that field is what locates
        /// the opportunity header.
        /// </summary>
        private OpptData GetOpptData(DocumentMessageEventArgs e)
        {
            OpptData opptData = new OpptData();
            try
            {
                OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                OpptHeaderData header = opptpe.LoadByID(e.Source.GetDocumentData.SourceID);
                opptData.Header = header;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return opptData;
        }
        #endregion

        #region OpptContact
        /// <summary>
        /// Add and Changing run the contact edit validation, Adding and Deleting run only the state
        /// checks, and Change and unknown actions are ignored.
        /// </summary>
        void IOpptContactObserver.SendMessage(OpptContactMessageEventArgs e)
        {
            switch (e.Action)
            {
                case OpptContactMessageAction.Add:  //添加联系人信息
                    this.ProcessContactEdit(e);
                    break;

                case OpptContactMessageAction.Adding:   //添加联系人信息之前
                    this.ProcessContactState(e);
                    break;

                case OpptContactMessageAction.Change:   //修改联系人信息
                    break;

                case OpptContactMessageAction.Changing: //修改联系人信息之前
                    this.ProcessContactEdit(e);
                    break;

                case OpptContactMessageAction.Deleting:     //删除联系人信息之前
                    this.ProcessContactState(e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Of the edit handlers, only this one and ProcessTeamEdit start with a null guard and an
        /// iFlag shortcut. Both leave the method without adding any error.
        /// </summary>
        public void ProcessContactEdit(OpptContactMessageEventArgs e)
        {
            try
            {
                if (e == null || e.Source == null || e.Source.GetOpptContactData == null)
                {
                    return;
                }

                // A contact record with iFlag equal to 1 bypasses the permission, state and
                // uniqueness checks that follow.
                if (e.Source.GetOpptContactData.iFlag == 1)
                {
                    return;
                }

                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00497"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00498"));//商机已经结束，不能增加商机联系人!
                    return;
                }


                //进行审核验证
                bool isUnique = Oppt.ValidateContactUnique(e.Source.GetOpptContactData);

                // Contact uniqueness is decided by OpptBO.ValidateContactUnique against the record
                // in the event; a false result stops the method with one error.
                if (!isUnique)
                {
                    e.MessageErrors.AddError("ContactHasExsit", new MessageError("U8.CRM.BO.opptobserver.00499"));//客户联系人已经存在，不能重复添加!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Existence, permission and closed-state checks for contact events, without the null guard
        /// of ProcessContactEdit. A null contact record fails in GetOpptData and returns as a
        /// BizException.
        /// </summary>
        public void ProcessContactState(OpptContactMessageEventArgs e)
        {
            try
            {
                

                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00497"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00498"));//商机已经结束，不能删除商机联系人!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Loads the header by the contact record's OppID and returns it wrapped in a new OpptData,
        /// null header included.
        /// </summary>
        private OpptData GetOpptData(OpptContactMessageEventArgs e)
        {
            OpptData opptData = new OpptData();
            try
            {
                OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                OpptHeaderData header = opptpe.LoadByID(e.Source.GetOpptContactData.OppID);
                opptData.Header = header;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return opptData;
        }
        #endregion

        #region Evaluation
        /// <summary>
        /// Add and Changing go to ProcessEvaluationEdit, Adding and Deleting go to
        /// ProcessEvaluationState, and Change is ignored. Both targets perform the same three
        /// checks, so the split matters only for which error keys are produced.
        /// </summary>
        void IOpptEvaluationObserver.SendMessage(OpptEvaluationMessageEventArgs e)
        {
            switch (e.Action)
            {
                case OpptEvaluationMessageAction.Add:  //添加跟进记录
                    this.ProcessEvaluationEdit(e);
                    break;

                case OpptEvaluationMessageAction.Adding:   //添加跟进记录之前
                    this.ProcessEvaluationState(e);
                    break;

                case OpptEvaluationMessageAction.Change:   //修改跟进记录
                    break;

                case OpptEvaluationMessageAction.Changing: //修改跟进记录之前
                    this.ProcessEvaluationEdit(e);
                    break;

                case OpptEvaluationMessageAction.Deleting:     //删除跟进记录之前
                    this.ProcessEvaluationState(e);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike the other edit handlers this one has no uniqueness test. It checks only that the
        /// opportunity exists, that the caller has write permission and that the opportunity is not
        /// Closed.
        /// </summary>
        public void ProcessEvaluationEdit(OpptEvaluationMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00504"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00505"));//商机已经结束，不能增加商机跟进记录!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Same three checks as ProcessEvaluationEdit; a Closed opportunity yields key
        /// "NotAllowDel" instead of "NotAllowAdd".
        /// </summary>
        public void ProcessEvaluationState(OpptEvaluationMessageEventArgs e)
        {
            try
            {
                OpptData theOpptData = GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00510"));//您没有该商机的编辑权限!
                    return;
                }

                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00505"));//商机已经结束，不能删除商机跟进记录!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Besides loading the header by OppID, this overload sets a flag on the event source,
        /// which no other GetOpptData overload does.
        /// </summary>
        private OpptData GetOpptData(OpptEvaluationMessageEventArgs e)
        {
            OpptData opptData = new OpptData();
            try
            {
                OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                OpptHeaderData header = opptpe.LoadByID(e.Source.GetOpptEvaluationData.OppID);
                opptData.Header = header;
                // Validated is set as soon as LoadByID returns, even when it returns no header. It
                // is left unset only if the load throws, so it records that the lookup ran, not
                // that the opportunity exists.
                e.Source.Validated = true;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return opptData;
        }
        #endregion

        #region OppCourse

        #region IOpptCourseObserver 成员

        /// <summary>
        /// Course events are handled after the fact for Change and Delete, which write the header,
        /// and before the fact only for Adding. Add, Changing and Deleting do nothing.
        /// ProcessCourseChnging and ProcessCourseDeling are not reached from this switch.
        /// </summary>
        void IOpptCourseObserver.SendMessage(OppCourseMessageEventArgs e)
        {
            switch (e.Action)
            {
                case OppCourseMessageAction.Add:  //添加历程信息
                    break;

                case OppCourseMessageAction.Adding:   //添加历程信息之前
                    this.ProcessCourseAdding(e);
                    break;

                case OppCourseMessageAction.Change:   //修改历程信息
                    this.ProcessCourseChng(e);
                    break;

                case OppCourseMessageAction.Changing: //修改历程信息之前
                    break;

                case OppCourseMessageAction.Delete:       //删除历程信息
                    this.ProcessCourseDel(e);
                    break;
                case OppCourseMessageAction.Deleting:     //删除历程信息之前
                    break;
                default:
                    break;
            }
        }

        #endregion
        /// <summary>
        /// 增加历程之前的处理
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseAdding(OppCourseMessageEventArgs e)
        {
            // GetOpptData for courses first uses the header already attached to the event source,
            // and queries the database only when that header or its OID is missing.
            try
            {
                //获取商机表头信息
                OpptData theOpptData = this.GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00510"));//您没有该商机的编辑权限!
                    return;
                }

                // Adding a course requires the state to equal Excutive exactly, which is stricter
                // than the closed test used elsewhere. Succeed, Aborted or any other state, null
                // included, blocks the add.
                if (!OpptState.Excutive.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00511"));//商机不处于进行状态，不能增加商机历程记录!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }
        /// <summary>
        /// 修改历程之前的数据处理
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseChnging(OppCourseMessageEventArgs e)
        {
            try
            {
                // The guard returns silently unless the course event carries a PreviousCourse with
                // an OID.
                if (e == null || e.Source == null
                    || e.Source.GetOpptCourseData == null
                    || e.Source.GetOpptCourseData.PreviousCourse == null
                    || e.Source.GetOpptCourseData.PreviousCourse.OID == null
                    )
                {
                    return;
                }
                //获取商机表头信息
                OpptData theOpptData = this.GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00510"));//您没有该商机的编辑权限!
                    return;
                }

                // The same Excutive-only rule as ProcessCourseAdding applies, and failures reuse
                // that method's error keys.
                if (!OpptState.Excutive.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00511"));//商机不处于进行状态，不能增加商机历程记录!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }
        /// <summary>
        /// 修改历程时的数据检查与商机更新
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseChng(OppCourseMessageEventArgs e)
        {
            try
            {
                // Without a PreviousCourse that has an OID, the change is accepted with no checks
                // and no header update.
                if (e == null || e.Source == null
                    || e.Source.GetOpptCourseData == null
                    || e.Source.GetOpptCourseData.PreviousCourse == null
                    || e.Source.GetOpptCourseData.PreviousCourse.OID == null
                    )
                {
                    return;
                }
                //获取商机表头信息
                OpptData theOpptData = this.GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00510"));//您没有该商机的编辑权限!
                    return;
                }

                // The Excutive check runs against the header as stored. The updates below may then
                // move the opportunity to Succeed or Aborted, after which later course adds are
                // refused by ProcessCourseAdding.
                if (!OpptState.Excutive.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowAdd", new MessageError("U8.CRM.BO.opptobserver.00511"));//商机不处于进行状态，不能增加商机历程记录!
                    return;
                }
                //修改商机表头数据
                OpptCourseAggregateData aggCourse = e.Source.GetOpptCourseData;
                // PreviousCourse is known non-null here because of the guard at the top, while
                // CurrentCourse may still be null and is tested before use.
                OpptCourseData previousCourse = aggCourse.PreviousCourse;
                OpptCourseData currentCourse = aggCourse.CurrentCourse;

                // beChanged gathers whether any of the three rules below touched the header, so an
                // unchanged header is neither concurrency-checked nor saved.
                bool beChanged = false;

                // GetBaseCodeID turns the OpptState constant into the stored base-code ID for
                // bcOppState.
                OpptPersist opptPersist = new OpptPersist(e.Source.context.calledContext);
                // A reason code on the previous course marks the opportunity Succeed with a 100
                // success rate.
                if (previousCourse.cReasonCode != null)
                {
                    theOpptData.Header.bcOppState = opptPersist.GetBaseCodeID("OpptState", OpptState.Succeed);
                    theOpptData.Header.fSucceedRate = 100;
                    beChanged = true;
                }
                // This test runs after the Succeed one. If both reason codes are set, the header
                // ends as Aborted with rate 0.
                if (previousCourse.cAReasonCode != null)
                {
                    theOpptData.Header.bcOppState = opptPersist.GetBaseCodeID("OpptState", OpptState.Aborted);
                    theOpptData.Header.fSucceedRate = 0;
                    beChanged = true;
                }
                // The current course's sales mode and phase are copied to the header only when
                // both IDs are present, and its fSucceedRate then overwrites the 100 or 0 set
                // above. Example: cReasonCode set, current course with mode and phase and rate 60
                // gives state Succeed with rate 60.
                if (currentCourse != null
                    && currentCourse.SalesModeID != null
                    && currentCourse.SalesPhaseID != null)
                {
                    theOpptData.Header.SalesModeID = currentCourse.SalesModeID;
                    theOpptData.Header.SalesPhaseID = currentCourse.SalesPhaseID;
                    theOpptData.Header.fSucceedRate = currentCourse.fSucceedRate;
                    beChanged = true;
                }
                if (beChanged)
                {
                    // The arguments are table "Crm_Opportunity", key column "OID", the header's
                    // OID and its ufts as loaded. A true result is taken as the row having changed
                    // since it was read.
                    bool beIntercurrent = opptPersist.ValidateIntercurrent(
                       "Crm_Opportunity"
                       , "OID"
                       , theOpptData.Header.OID
                       , theOpptData.Header.ufts,
                       true);
                    if (beIntercurrent)
                    {
                        // On a conflict nothing is saved, and the header changes made above are
                        // dropped with the local copy.
                        e.MessageErrors.AddError("OpptIntercurrent", new MessageError("U8.CRM.BO.opptobserver.00518"));//商机信息已经修改，请重新打开！
                        return;
                    }
                    // Only the header is saved here; the course records themselves are not written
                    // by this method.
                    opptPersist.Save(theOpptData.Header);
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }
        /// <summary>
        /// 删除之前数据检查
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCourseDeling(OppCourseMessageEventArgs e)
        {
            try
            {
                //获取商机表头信息
                OpptData theOpptData = this.GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00520"));//您没有该商机的编辑权限!
                    return;
                }

                // Before a course delete, only a Closed opportunity is refused, unlike the
                // Excutive-only rule for adding courses. This method is not routed from the course
                // switch above.
                if (OpptState.Closed.Equals(Oppt.GetState()))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00521"));//商机已经结束，不能删除商机历程记录!
                    return;
                }
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// Runs after a course is deleted. It refuses Closed opportunities and Succeed ones that
        /// have sales orders. It then rolls the header's rate, mode and phase back to the previous
        /// course and, when a current course remains, resets the state to Excutive. The header is
        /// saved after a concurrency check.
        /// </summary>
        public void ProcessCourseDel(OppCourseMessageEventArgs e)
        {
            try
            {
                //获取商机表头信息
                OpptData theOpptData = this.GetOpptData(e);

                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    e.MessageErrors.AddError("OpptHasDel", new MessageError("U8.CRM.BO.opptobserver.00474"));//商机已被删除!
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                PermissionEntity opptEntity = new PermissionEntity(Oppt.GetOpptData.Header.OID);
                SelsaRo.U8.CRM.BO.Auth.Permission clientPermission = null;
                clientPermission = new SelsaRo.U8.CRM.BO.Auth.Permission("Opportunity", "W", opptEntity);

                SelsaRo.U8.CRM.BO.Auth.AuthService authService = new AuthService(e.Source.context.calledContext);
                bool isAuthed = authService.HasAuth(clientPermission);

                if (!isAuthed)
                {
                    e.MessageErrors.AddError("OpptNotAuthed", new MessageError("U8.CRM.BO.opptobserver.00523"));//您没有该商机的编辑权限!
                    return;
                }
                // The state is read once and reused for both refusal checks below, so GetState
                // runs a single time.
                string stateState = Oppt.GetState();
                OpptPersist opptPersist = new OpptPersist(e.Source.context.calledContext);
                if (OpptState.Closed.Equals(stateState))
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00521"));//商机已经结束，不能删除商机历程记录!
                    return;
                }
                // HasSalesOrder is evaluated only when the state is Succeed, because && skips it
                // for every other state. A Succeed opportunity without orders may still have its
                // course deleted.
                if (OpptState.Succeed.Equals(stateState) && Oppt.HasSalesOrder())
                {
                    e.MessageErrors.AddError("NotAllowDel", new MessageError("U8.CRM.BO.opptobserver.00525"));//商机已经成功并生成订单，不能删除商机历程记录!
                    return;
                }
                //修改商机表头数据
                OpptCourseAggregateData aggCourse = e.Source.GetOpptCourseData;
                OpptCourseData previousCourse = aggCourse.PreviousCourse;
                OpptCourseData currentCourse = aggCourse.CurrentCourse;
                //销售历程阶段维护
                SelsaRo.U8.CRM.Persist.SalesMode.SalesModePersist salesModePersist = new SelsaRo.U8.CRM.Persist.SalesMode.SalesModePersist(e.Source.context.calledContext);

                // The previous course's rate, mode and phase are copied only when it has an OID.
                // Otherwise the header keeps its current values for these fields.
                if (previousCourse != null && previousCourse.OID != null)
                {
                    theOpptData.Header.fSucceedRate = previousCourse.fSucceedRate;
                    theOpptData.Header.SalesModeID = previousCourse.SalesModeID;
                    theOpptData.Header.SalesPhaseID = previousCourse.SalesPhaseID;
                }
                // A current course with an OID reopens the opportunity as Excutive and takes its
                // success rate from that course's phase definition. This replaces the rate copied
                // from the previous course just above.
                if (currentCourse != null
                    && currentCourse.OID != null)
                {
                    theOpptData.Header.bcOppState = opptPersist.GetBaseCodeID("OpptState", OpptState.Excutive);

                    SelsaRo.U8.CRM.ViewDO.SalesMode.SalesModeViewData salesMode =
                        salesModePersist.GetCurPhase(
                        currentCourse.SalesModeID
                        , currentCourse.SalesPhaseID);
                    // A missing sales mode, header, OID or empty phase list throws instead of
                    // adding a message error. The BizException catch below passes it on unchanged,
                    // so nothing is saved.
                    if (salesMode == null || salesMode.Header == null || salesMode.Header.OID == null ||
                        salesMode.Details == null || salesMode.Details.Count <= 0)
                    {
                        throw new BizException("SaleModeNotExist", "U8.CRM.BO.opptobserver.00526");//查询对应销售阶段不存在!
                    }
                    // Only the first detail of the returned view is read. Example: previous course
                    // rate 40, current phase rate 70, gives a header with rate 70 and the previous
                    // course's mode and phase.
                    theOpptData.Header.fSucceedRate = ((SelsaRo.U8.CRM.ViewDO.SalesMode.SalesPhaseViewData)salesMode.Details[0]).fSucceedRate;
                }

                // Unlike ProcessCourseChng, the concurrency check and save run on every path that
                // reaches this point, even when neither course changed the header.
                bool beIntercurrent = opptPersist.ValidateIntercurrent(
                      "Crm_Opportunity"
                      , "OID"
                      , theOpptData.Header.OID
                      , theOpptData.Header.ufts
                      , true);
                if (beIntercurrent)
                {
                    e.MessageErrors.AddError("OpptIntercurrent", new MessageError("U8.CRM.BO.opptobserver.00528"));//商机信息已经修改，请重新打开！
                    return;
                }
                opptPersist.Save(theOpptData.Header);
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// The ID is chosen in order: the header already on the event source if it has an OID, then
        /// the previous course's OppID when that course has an OID, then the current course's
        /// OppID.
        /// </summary>
        private OpptData GetOpptData(OppCourseMessageEventArgs e)
        {
            OpptData oppData = new OpptData();
            try
            {
                OpptHeaderData ohd = null;
                // When the event already carries a header with an OID, that object is returned as
                // is and no database read happens.
                ohd = e.Source.GetOpptData;
                if (ohd == null || ohd.OID == null)
                {
                    OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                    string oppID = null;
                    if (e.Source.GetOpptCourseData.PreviousCourse != null && e.Source.GetOpptCourseData.PreviousCourse.OID != null)
                    {
                        oppID = e.Source.GetOpptCourseData.PreviousCourse.OppID;
                    }
                    else if (e.Source.GetOpptCourseData.CurrentCourse != null)
                    {
                        oppID = e.Source.GetOpptCourseData.CurrentCourse.OppID;
                    }
                    // If neither course qualifies, oppID is still null when it is passed to
                    // LoadByID.
                    ohd = opptpe.LoadByID(oppID);
                }
                oppData.Header = ohd;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return oppData;
        }

        #endregion OppCourse

        #region CUSTLEAD
        /// <summary>
        /// Only Delete is handled for customer leads. Every other action, including Deleting,
        /// passes through with no checks.
        /// </summary>
        void ICustLeadObserver.SendMessage(CustLeadMessageEventArgs e)
        {
            switch (e.Action)
            {
                case CustLeadMessageAction.Add:  //添加客户来源
                    break;

                case CustLeadMessageAction.Adding:   //添加客户来源之前
                    break;

                case CustLeadMessageAction.Change:   //修改客户来源
                    break;

                case CustLeadMessageAction.Changing: //修改客户来源 之前
                    break;

                case CustLeadMessageAction.Delete:       //删除客户来源信息
                    this.ProcessCustLeadDel(e);
                    break;

                case CustLeadMessageAction.Deleting:     //删除客户来源信息之前
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The opportunity to load is named by iOppID on the lead's header. The null checks for
        /// that chain sit in ProcessCustLeadDel, which is this overload's only caller here.
        /// </summary>
        private OpptData GetOpptData(CustLeadMessageEventArgs e)
        {
            OpptData oppData = new OpptData();
            try
            {
                OpptPersist opptpe = new OpptPersist(e.Source.context.calledContext);
                string oppID = e.Source.OperData.Header.iOppID;
                OpptHeaderData ohd = opptpe.LoadByID(oppID);
                oppData.Header = ohd;
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return oppData;
        }
        /// <summary>
        /// 删除时进行处理
        /// </summary>
        /// <param name="e"></param>
        public void ProcessCustLeadDel(CustLeadMessageEventArgs e)
        {
            try
            {
                // A lead that names no opportunity needs no header update, so the method returns
                // without error.
                if (e == null || e.Source == null || e.Source.OperData == null || e.Source.OperData.Header == null || e.Source.OperData.Header.iOppID == null)
                {
                    return;
                }

                OpptData theOpptData = GetOpptData(e);

                // A lead pointing at an opportunity that cannot be loaded is also ignored
                // silently, unlike the other handlers, which add the deleted-opportunity error.
                if (theOpptData == null || theOpptData.Header == null || theOpptData.Header.OID == null)
                {
                    return;
                }

                OpptBO Oppt = new OpptBO(theOpptData);
                Oppt.context = e.Source.context;

                // No permission or state check precedes the write in this path: any loaded
                // opportunity has its header updated.
                OpptPersist opptPersist = new OpptPersist(e.Source.context.calledContext);
               
                // SourceID is the only header field changed, and it is set to null before the
                // concurrency check and save.
                theOpptData.Header.SourceID = null;

                // The same optimistic check as the course handlers: table "Crm_Opportunity", key
                // "OID", and the ufts read with the header.
                bool beIntercurrent = opptPersist.ValidateIntercurrent(
                       "Crm_Opportunity"
                       , "OID"
                       , theOpptData.Header.OID
                       , theOpptData.Header.ufts,
                       true);
                if (beIntercurrent)
                {
                    e.MessageErrors.AddError("OpptIntercurrent", new MessageError("U8.CRM.BO.opptobserver.00529"));//商机信息已经修改，请重新打开！
                    return;
                }
                // The save runs only when the concurrency check reported no conflict; otherwise
                // the cleared SourceID is discarded with the local header.
                opptPersist.Save(theOpptData.Header);
            }
            catch (BizException biz)
            {
                throw biz;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }
        #endregion
    }
}
