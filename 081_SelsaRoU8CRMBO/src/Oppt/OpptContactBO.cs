/*
 * Business rules for a single opportunity-contact record, kept in a private data field. Create
 * builds a fresh record, lets observers veto it, and stamps the creator and date. Save validates
 * the fields, checks that the contact and role exist or that an edited row is not referenced, asks
 * observers, refuses concurrent changes, stamps the reviser on edits, and then persists. After a
 * save, a record whose iFlag is 1 is also passed to ChangeOppContact. Remove loads the record by
 * OID, refuses if it is referenced, asks observers, and then deletes. Every method rethrows
 * BizException unchanged and wraps any other exception.
 */
using System;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BO.Observer;
using SelsaRo.U8.CRM.BO;

namespace SelsaRo.U8.CRM.BO.Oppt
{
    /// <summary>
	/// <strong>类型名</strong>： OpptContactBO<br/> 
	/// <strong>摘　　要</strong>： 商机联系人业务控制类<br/>
	/// </summary>
    public class OpptContactBO : BOBase
    {
        /// <summary>
        /// This is the record every operation works on. Create always replaces it, and Save and
        /// Remove may also replace it.
        /// </summary>
        private OpptContactData _contactData;
        /// <summary>
        /// This field stays null until the first read of the OpptContactPersist property. Use that
        /// property rather than the field.
        /// </summary>
        private OpptContactPersist _contactPersist;

        #region "构造函数"

        /// <summary>
        /// 构造方法OpptContactBO（类的初始化；非静态方法，值对象未创建）
        /// </summary>
        public OpptContactBO() { }

        /// <summary>
        /// 构造方法OpptContactBO（类的初始化；非静态方法，值对象已创建）
        /// </summary>
        /// <param name="contactData">商机联系人值对象</param>
        public OpptContactBO(OpptContactData contactData)
        {
            this._contactData = contactData;
        }

        #endregion

        /// <summary>
        /// 获取持久化操作对象;
        /// </summary>
        private OpptContactPersist OpptContactPersist
        {
            get
            {
                // The persistence object is built once from the inherited context's calledContext
                // and reused for the life of this instance.
                if (null == this._contactPersist)
                    this._contactPersist = new OpptContactPersist(this.context.calledContext);
                return this._contactPersist;
            }
        }

        /// <summary>
        /// 获取或设置商机联系人值对象;
        /// </summary>
        public OpptContactData GetOpptContactData
        {
            get { return this._contactData; }
            set { this._contactData = value; }
        }

        /// <summary>
        /// 根据OID加载数据
        /// </summary>
        /// <param name="OID"></param>
        /// <returns></returns>
        private OpptContactData LoadByID(string OID)
        {
            OpptContactData contactData = null;
            try
            {
                // Save treats both a null result and a result with a null OID as a missing row;
                // Remove checks only the OID.
                contactData = this.OpptContactPersist.LoadByID(OID);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Any exception that is not a BizException is wrapped, so callers only need to
                // catch BizException.
                throw new BizException(ex);
            }
            return contactData;
        }

        /// <summary>
        /// 新增商机联系人
        /// </summary>
        /// <returns></returns>
        public OpptContactData Create(string oppID)
        {
            try
            {
                // Unlike the competitor version, this always starts from a new record, so any data
                // passed to the constructor or the setter is discarded.
                this._contactData = new OpptContactData();
                this._contactData.OppID = oppID;
                OpptContactMessageEventArgs _msgEvt = new OpptContactMessageEventArgs(this, OpptContactMessageAction.Adding);
                // The creator and date are stamped only after the Adding observers pass. If an
                // observer reports an error, the exception is thrown before the stamps are set.
                this.SendMessage(_msgEvt);
                if (_msgEvt.HasErrors)
                {
                    throw new BizException(_msgEvt.MessageErrors);
                }
                this._contactData.cCreator = LoginInfo.UserName;
                // The operation date comes from LoginInfo.operDate and is parsed with
                // DateTime.Parse. Text that cannot be parsed throws, and the catch below wraps it
                // in a BizException.
                this._contactData.dModifyDate = DateTime.Parse(LoginInfo.operDate);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return this._contactData;
        }

        /// <summary>
		/// 保存商机联系人,修改时更新修改人和修改时间
		/// </summary>
        public OpptContactData Save()
        {
            try
            {
                // Field checks run before any lookup. They reject a record with a missing OppID, a
                // missing ContactID, or a bcRole of 0.
                MessageErrors MsgErrors = this.ValidateValues();
                if (null != MsgErrors && MsgErrors.Count > 0)
                {
                    throw new BizException(MsgErrors);
                }
                // A non-null OID means an edit: the row must still exist, and a changed ContactID
                // is only allowed if the row is not referenced. A null OID means a new row, whose
                // ContactID must exist as an OID in Crm_Contact.
                if (null != this._contactData.OID)
                {
                    OpptContactData ContactPerson = this.LoadByID(this._contactData.OID);
                    if (null == ContactPerson || null == ContactPerson.OID)
                    {
                        throw new BizException("ContactMemberNotExsit", "U8.CRM.BO.opptcontactbo.00592");
                    }
                    if (!ContactPerson.ContactID.Equals(this._contactData.ContactID))
                    {
                        MessageErrors err = ValidateReferenced();
                        if (null != err && err.Count > 0)
                        {
                            string code = null;
                            object[] parts = null;
                            try
                            {
                                // The referencing items are joined with commas into one message
                                // argument. If building it fails, an empty string is used so the
                                // reference error is still thrown.
                                code = Communal.GetRefStrBizException(new BizException(err), ",");
                            }
                            catch
                            {
                                code = "";
                            }
                            parts = new object[] { code };
                            throw new BizException("RefErr", "U8.CRM.BO.opptcontactbo.00593", parts);
                        }
                    }
                    // On an edit, the role is looked up only when bcRole has changed and is
                    // nonzero. Example: stored role 3 and new role 7 means ID "7" is checked in
                    // Crm_BaseCode; new role 3 skips the check.
                    if (this._contactData.bcRole != ContactPerson.bcRole
                        && this._contactData.bcRole != 0
                        && !this.OpptContactPersist.ValidateExsit("Crm_BaseCode", "ID", this._contactData.bcRole.ToString()))
                    {
                        throw new BizException("RoleNotExsit", "U8.CRM.BO.opptcontactbo.00596");
                    }
                }
                else
                {
                    if (!this.OpptContactPersist.ValidateExsit("Crm_Contact", "OID", this._contactData.ContactID))
                    {
                        throw new BizException("PersonNotExsit", "U8.CRM.BO.opptcontactbo.00597");
                    }
                    // On a new row, the role is checked only when iFlag is 0. Example: iFlag 0
                    // with bcRole 5 checks ID "5" in Crm_BaseCode, while iFlag 1 with bcRole 5
                    // skips the check.
                    if (this._contactData.iFlag == 0
                        && this._contactData.bcRole != 0
                        && !this.OpptContactPersist.ValidateExsit("Crm_BaseCode", "ID", this._contactData.bcRole.ToString()))
                    {
                        throw new BizException("RoleNotExsit", "U8.CRM.BO.opptcontactbo.00596");
                    }
                }
                // Observers receive Add for a new record and Changing for an existing one.
                OpptContactMessageEventArgs _msgEvt = this.CreateMessageEventArgs();
                this.SendMessage(_msgEvt);
                if (_msgEvt.HasErrors)
                {
                    throw new BizException(_msgEvt.MessageErrors);
                }

                // A true result is treated as a concurrent change. It is checked after the
                // observers and before any reviser stamp or write.
                if (this.ValidateIntercurrent())
                {
                    throw new BizException("OpptContactIntercurrent", "U8.CRM.BO.opptcontactbo.00599");
                }
                // The reviser and modify date are set only for existing records. New records keep
                // the creator and date stamped in Create.
                if (!this._contactData.IsNew)
                {
                    this._contactData.cRevisor = LoginInfo.UserName;
                    this._contactData.dModifyDate = DateTime.Parse(LoginInfo.operDate);
                }
                // The persisted result replaces the held record, so the following iFlag test and
                // ChangeOppContact use the saved data.
                this._contactData = OpptContactPersist.Save(this._contactData);
                // When iFlag is 1, a second persistence call runs after the main save. If it
                // throws, the exception is wrapped like any other, even though the row has already
                // been saved.
                if (this.ValidateDisplay())
                {
                    this.OpptContactPersist.ChangeOppContact(this._contactData);
                }                
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return this._contactData;
        }

        /// <summary>
		/// 创建业务事件参数
        /// </summary>
        /// <returns></returns>
        private OpptContactMessageEventArgs CreateMessageEventArgs()
        {
            OpptContactMessageEventArgs _msgEvt;
            // The action is chosen by the IsNew flag, while Save's existence branch is chosen by
            // OID.
            if (this._contactData.IsNew)
                _msgEvt = new OpptContactMessageEventArgs(this, OpptContactMessageAction.Add);
            else
                _msgEvt = new OpptContactMessageEventArgs(this, OpptContactMessageAction.Changing);
            return _msgEvt;
        }

        private void SendMessage(OpptContactMessageEventArgs e)
        {
            // Observers registered for IOpptContactObserver are called in list order. The first
            // one that records an error stops the loop, so later observers never see the event.
            // With no observers, the operation always continues.
            System.Collections.IList imps = ObserverFactory.GetImplObservers(typeof(IOpptContactObserver));
            foreach (IOpptContactObserver o in imps)
            {
                o.SendMessage(e);
                if (e.HasErrors)
                    break;
            }
        }

        /// <summary>
		/// 删除商机联系人
        /// </summary>
        /// <param name="OID">主键</param>
		public void Remove(string OID)
        {
            try
            {
                // A null OID does nothing, and so does an OID whose loaded record has a null OID.
                if (null == OID) return;
                else
                {
                    // The stored record replaces the held one, so the reference check and the
                    // Deleting observers see database values.
                    this._contactData = LoadByID(OID);
                    if (null == this._contactData.OID) return;
                    // A referenced contact row cannot be deleted. The error argument is built the
                    // same way as in Save, under a different message key.
                    MessageErrors err = this.ValidateReferenced();
                    if (null != err && err.Count > 0)
                    {
                        string code = null;
                        object[] parts = null;
                        try
                        {
                            code = Communal.GetRefStrBizException(new BizException(err), ",");
                        }
                        catch
                        {
                            code = "";
                        }
                        parts = new object[] { code };
                        throw new BizException("RefErr", "U8.CRM.BO.opptcontactbo.00602", parts);
                    }

                    // Observers are asked only after the reference check passes. The row is
                    // removed only if none of them reports an error.
                    OpptContactMessageEventArgs _msgEvt = new OpptContactMessageEventArgs(this, OpptContactMessageAction.Deleting);
                    this.SendMessage(_msgEvt);
                    if (_msgEvt.HasErrors)
                    {
                        throw new BizException(_msgEvt.MessageErrors);
                    }

                    this.OpptContactPersist.Remove(OID);
                }
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
        }

        /// <summary>
		/// 检查商机联系人数据的合法性,返回错误信息集合
        /// </summary>
        /// <returns></returns>
		public MessageErrors ValidateValues()
        {
            // All problems are collected rather than stopping at the first one. An empty
            // collection means the record is valid. IDs that are only whitespace count as missing,
            // and a bcRole of 0 counts as no role.
            MessageErrors _msgErrors = new MessageErrors();
            MessageError _msgError = null;
            if (this._contactData.OppID == null || this._contactData.OppID.Trim().Length == 0)
            {
                _msgError = new MessageError("U8.CRM.BO.opptcontactbo.00603");
                _msgErrors.AddError("OpptIDIsNull", _msgError);
            }
            if (this._contactData.ContactID == null || this._contactData.ContactID.Trim().Length == 0)
            {
                _msgError = new MessageError("U8.CRM.BO.opptcontactbo.00604");
                _msgErrors.AddError("ContactIsNull", _msgError);
            }
            if (this._contactData.bcRole == 0)
            {
                _msgError = new MessageError("U8.CRM.BO.opptcontactbo.00605");
                _msgErrors.AddError("ContactRoleIsNull", _msgError);
            }
            return _msgErrors;
        }

        /// <summary>
		/// 检查商机联系人是否存在
        /// </summary>
        /// <returns></returns>
		public bool ValidateExsit()
        {
            // Looks up the held OID in Crm_OppContact. Save and Remove do not call this method.
            return this.OpptContactPersist.ValidateExsit("Crm_OppContact", "OID", this._contactData.OID);
        }

        /// <summary>
		/// 检查商机联系人是否被并发修改
        /// </summary>
        /// <returns></returns>
		public bool ValidateIntercurrent()
        {
            // Passes the held ufts along with the OID, so the result depends on the value that was
            // loaded or supplied before Save.
            return this.OpptContactPersist.ValidateIntercurrent("Crm_OppContact", "OID", this._contactData.OID, this._contactData.ufts, true);
        }

        /// <summary>
		/// 检查商机联系人是否被引用
        /// </summary>
        /// <returns></returns>
		public MessageErrors ValidateReferenced()
        {
            // Save calls this only when ContactID changes on an existing row; Remove calls it on
            // every delete.
            return this.OpptContactPersist.ValidateReferenced("Crm_OppContact", "OID", this._contactData.OID, true);
        }

        /// <summary>
        /// 是否显示到客户联系人中
        /// </summary>
        /// <returns></returns>
        public bool ValidateDisplay()
        {
            // Only an iFlag of exactly 1 returns true. Save uses this to decide whether to call
            // ChangeOppContact after persisting.
            return (this._contactData.iFlag == 1);
        }

    }

}
