/*
 * Wraps the document persistence layer with validation, permission checks and observer
 * notifications for one document (attachment) record. Every method works on the DocumentData held
 * in a shared field. Create fills that field with defaults, Save validates it and writes it, and
 * Remove replaces it with the stored row before deleting. Each operation first sends a message to
 * every registered IDocumentObserver, and any error an observer records stops the operation with a
 * BizException. Other exceptions are wrapped in BizException, so callers only have to catch one
 * exception type.
 */
using System;
using SelsaRo.U8.CRM.Persist.Document;
using SelsaRo.U8.CRM.DO.Document;
using SelsaRo.U8.CRM.Common;
using System.Collections;
using SelsaRo.U8.CRM.BO.Auth;
using SelsaRo.U8.CRM.BO.Observer;

namespace SelsaRo.U8.CRM.BO.Document
{
    /// <summary>
    /// DocumentBO 的摘要说明。
    /// </summary>
    public class DocumentBO : BOBase
    {

        /// <summary>
        /// The document being worked on. Save and the Validate methods read it, so it must be set
        /// first, through the constructor, Create or the GetDocumentData setter.
        /// </summary>
        private DocumentData _documentData;

        public DocumentBO()
        {
        }

        public DocumentBO(DocumentData documentData)
        {
            _documentData = documentData;
        }


        #region 声明PersistBO
        private DocumentPersist DocumentPersist
        {
            get
            {
                // A new persister is built on every access, each time from the current
                // calledContext, so no persister state carries over between calls.
                return new DocumentPersist(this.context.calledContext);
            }
        }
        #endregion
        /// <summary>
        /// 带有附件信息通过文档类
        /// </summary>
        public DocumentData GetDocumentData
        {
            get { return _documentData; }
            set { _documentData = value; }
        }
        /// <summary>
        /// load附件信息
        /// 
        /// </summary>
        /// <param name="OID"></param>
        /// <returns></returns>
        private DocumentData LoadByID(string OID)
        {
            DocumentData docData = null;
            try
            {
                // Known business errors pass through unchanged, and any other failure from the
                // persister is wrapped in a BizException.
                docData = DocumentPersist.LoadByID(OID);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }
            return docData;
        }
        /// <summary>
        /// 创建新文件，填充默认属性
        /// </summary>
        /// <param name="sourcetype"></param>
        /// <param name="sourceid"></param>
        /// <returns></returns>
        public DocumentData Create(int sourcetype, string sourceid)
        {

            try
            {
                _documentData = new DocumentData();
                _documentData.bcSourceType = sourcetype;
                _documentData.SourceID = sourceid;

                // The creator and the reviser both start as the logged-in user.
                _documentData.cCreator = LoginInfo.UserName;
                _documentData.cRevisor = LoginInfo.UserName;
                // The creation date is parsed from the operation date string in the login info. A
                // string that cannot be parsed raises FormatException, which the catch below turns
                // into a BizException.
                _documentData.dCreatDate = DateTime.Parse(LoginInfo.operDate);

                // Observers get Adding before the new object is returned. If one of them records
                // an error, creation fails, although the field already holds the new object at
                // that point.
                DocumentMessageEventArgs messargs = new DocumentMessageEventArgs(this, DocumentMessageAction.Adding);
                this.SendMessage(messargs);
                if (messargs.HasErrors)
                {
                    throw new BizException(messargs.MessageErrors);
                }
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }
            return _documentData;
        }


        /// <summary>
        /// 修改或保存数据，通过以客户端调用过来的 GetDocumentData 为基础，
        /// 进行修改或者新增，返回新的业务数据
        /// </summary>
        /// <returns></returns>
        public DocumentData Save()
        {
            try
            {
                // Value checks run first, so a missing source, subject or address fails before any
                // database access.
                MessageErrors errors = ValidateValues();

                if (errors != null && errors.Count > 0)
                {
                    throw new BizException(errors);
                }

                // A non-null OID means the record already exists. It must still be in the table,
                // and the user needs write permission on the stored creator. The stored row is
                // used for this check, so a changed cCreator in the submitted copy does not affect
                // it.
                if (_documentData.OID != null)
                {
                    bool exsit = ValidateExsit();

                    if (!exsit)
                    {
                        throw new BizException("DocumentMemberNotExsit", "U8.CRM.BO.documentbo.00414"/*附件已不存在，请重新查看该附件是否已删除。*/);
                    }
                    DocumentData storedData = LoadByID(_documentData.OID);
                    PermissionEntity entity = new PermissionEntity(storedData.cCreator);
                    Permission perm = new Permission("User", "W", entity);

                    if (!AuthService.HasAuth(perm))
                    {
                        throw new BizException("PersonNotAuthed", "U8.CRM.BO.documentbo.00415"/*您无权修改此附件信息。*/);
                    }
                }

                // Observers receive Add for a new object and Changing for an existing one.
                DocumentMessageEventArgs messargs = CreateMessageEventArgs();

                this.SendMessage(messargs);

                if (messargs.HasErrors)
                {
                    throw new BizException(messargs.MessageErrors);
                }

                if (_documentData.OID != null)
                {
                    SysCommon.LoginData info = this.LoginInfo;
                    // Only the reviser is updated on an existing record; the creator keeps its
                    // stored value.
                    _documentData.cRevisor = LoginInfo.UserName;
                }
                // 校验数据库中附件是否已经被修改
                if (this.ValidateIntercurrent())
                {
                    throw new BizException("DocumentIntercurrent", "U8.CRM.BO.documentbo.00416"/*附件被人修改。*/);
                }

                // The object the persister returns replaces the field, so the caller and any later
                // call on this instance work with the saved state.
                _documentData = DocumentPersist.Save(_documentData);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }

            return _documentData;
        }


        private DocumentMessageEventArgs CreateMessageEventArgs()
        {
            DocumentMessageEventArgs messargs;
            if (_documentData.IsNew)
            {
                messargs = new DocumentMessageEventArgs(this, DocumentMessageAction.Add);
            }
            else
            {
                messargs = new DocumentMessageEventArgs(this, DocumentMessageAction.Changing);
            }

            return messargs;
        }


        /// <summary>
        /// Observers are called in the order the factory lists them. The loop stops at the first
        /// one that records an error, so later observers never see that message. With no observers
        /// registered, the operation simply proceeds.
        /// </summary>
        private void SendMessage(DocumentMessageEventArgs e)
        {
            IList observers = ObserverFactory.GetImplObservers(typeof(IDocumentObserver));

            foreach (IDocumentObserver iobservel in observers)
            {
                iobservel.SendMessage(e);
                if (e.HasErrors)
                {
                    break;
                }
            }
        }


        /// <summary>
        /// 按OID删除附件
        /// </summary>
        /// <param name="OID"></param>
        public void Remove(string OID)
        {
            try
            {
                // A null OID does nothing. A loaded record whose OID is null is treated as already
                // gone, and the method returns without an error.
                if(OID == null)
                {
                    return;
                }
                // The field is replaced with the stored row, so the permission check and the
                // observers see the database values rather than the caller's copy.
                this._documentData = LoadByID(OID);
                if (_documentData.OID == null)
                {   
                    return;
                }
                PermissionEntity entity = new PermissionEntity(_documentData.cCreator);
                Permission perm = new Permission("User", "W", entity);

                if (!AuthService.HasAuth(perm))
                {
                    throw new BizException("PersonNotAuthed", "U8.CRM.BO.documentbo.00417"/*您无权删除此附件信息。*/);
                }

                // Reference errors are joined into one comma-separated string of referrers. If
                // building that string fails, an empty string is used, and the delete is still
                // refused with the reference message.
                MessageErrors errors = ValidateReferenced();
                if (errors != null && errors.Count > 0)
                {
                    string referedStr = null;
                    try
                    {
                        referedStr = Communal.GetRefStrBizException(new BizException(errors), ",");
                    }
                    catch
                    {
                        referedStr = "";
                    }
					object[] args = new object[]{referedStr};
					throw new BizException("RefErr","U8.CRM.BO.documentbo.00418"/*附件已被 {0} 引用，不允许删除。*/,args);
                }

                // Deleting observers run after the permission and reference checks, just before
                // the row is removed.
                DocumentMessageEventArgs messargs = new DocumentMessageEventArgs(this, DocumentMessageAction.Deleting);
                this.SendMessage(messargs);
                if (messargs.HasErrors)
                {
                    throw new BizException(messargs.MessageErrors);
                }

                DocumentPersist.Remove(OID);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                throw new BizException(e);
            }
        }


        #region 业务验证
        /// <summary>
        /// 业务控制器，输入值合法性校验
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidateValues()
        {
            MessageErrors errors = new MessageErrors();
            MessageError error = null;

            // Because of the else-if chain, only the first failing rule is reported, so the result
            // holds at most one error. For example, an empty subject and an empty address give
            // only DocumentSubjectIsNull. Whitespace-only text counts as empty, and a bcSourceType
            // of 0 counts as missing.
            if (_documentData.bcSourceType == 0 || _documentData.SourceID == null || _documentData.SourceID.Trim().Length == 0)
            {
                error = new MessageError("U8.CRM.BO.documentbo.00421"/*附件关联单据的类型和关联单据的编号不能为空*/);
                errors.AddError("SourceIsNull", error);
            }
            else if (_documentData.cSubject == null || _documentData.cSubject.Trim().Length == 0)
            {
                error = new MessageError("U8.CRM.BO.documentbo.00422"/*附件标题不能为空*/);
                errors.AddError("DocumentSubjectIsNull", error);
            }
            else if (_documentData.cDocAddress == null || _documentData.cDocAddress.Trim().Length == 0)
            {
                error = new MessageError("U8.CRM.BO.documentbo.00423"/*保存附件相对于中间件服务器的位置不能为空*/);
                errors.AddError("DocumentAddressIsNull", error);
            }
            return errors;
        }

        /// <summary>
        /// 验证数据库表中附件是否存在
        /// </summary>
        /// <returns></returns>
        public bool ValidateExsit()
        {
            // Looks up the current OID in the OID column of the Crm_Document table.
            return DocumentPersist.ValidateExsit("Crm_Document", "OID", _documentData.OID);
        }

        /// <summary>
        /// 校验数据库中附件是否已经被修改
        /// </summary>
        /// <returns></returns>
        public bool ValidateIntercurrent()
        {
            // Passes the Crm_Document table, the OID column, the current OID and the ufts value
            // held in the data to the persister, which decides whether the row has changed.
            return DocumentPersist.ValidateIntercurrent("Crm_Document", "OID", _documentData.OID, _documentData.ufts, true);
        }

        /// <summary>
        /// 附件引用校验，当前不返回任何错误
        /// </summary>
        /// <returns></returns>
        public MessageErrors ValidateReferenced()
        {
            return null;
        }

        #endregion
    }
}
