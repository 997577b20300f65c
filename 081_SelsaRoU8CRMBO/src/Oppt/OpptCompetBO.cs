/*
 * Business rules for a single opportunity-competitor record, kept in a private data field. Create
 * sets the opportunity ID and lets registered observers veto the new record. Save runs field
 * checks, then existence or reference checks depending on whether the record has an OID, then
 * observer vetoes and a concurrency check, and only then passes the record to the persistence
 * object. Remove loads the record by OID, refuses if it is referenced, and lets observers veto
 * before deleting it. Every method rethrows BizException unchanged and wraps any other exception
 * in a BizException.
 */
using System;
using SelsaRo.U8.CRM.DO.Oppt;
using SelsaRo.U8.CRM.Persist.Oppt;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BO.Observer;

namespace SelsaRo.U8.CRM.BO.Oppt
{
    /// <summary>
	/// <strong>类型名</strong>： OpptCompetBO<br/> 
	/// <strong>摘　　要</strong>： 商机竞争对手业务控制类<br/>
	/// </summary>
    public class OpptCompetBO : BOBase
    {
        /// <summary>
        /// This is the record every operation works on. Create, Save and Remove can each replace
        /// it, so after a call it holds the most recent copy.
        /// </summary>
        private OpptCompetData _competData;
        /// <summary>
        /// This field stays null until the first read of the OpptCompetPersist property. Access it
        /// through that property, which creates it when needed.
        /// </summary>
        private OpptCompetPersist _competPersist;

        /// <summary>
        /// 构造方法OpptCompetBO（类的初始化；非静态方法，值对象未创建）
        /// </summary>
        public OpptCompetBO() { }

        /// <summary>
        /// 构造方法OpptCompetBO（类的初始化；非静态方法，值对象已创建）
        /// </summary>
        /// <param name="competData">商机竞争对手值对象</param>
        public OpptCompetBO(OpptCompetData competData)
        {
            this._competData = competData;
        }

        /// <summary>
        /// 获取持久化操作对象
        /// </summary>
        private OpptCompetPersist OpptCompetPersist
        {
            get
            {
                // The persistence object is built once, on first use, from the inherited context's
                // calledContext. That context must therefore be available before any data access.
                // Later calls reuse the same instance.
                if (null == this._competPersist)
                    this._competPersist = new OpptCompetPersist(this.context.calledContext);
                return this._competPersist;
            }
        }

        /// <summary>
        /// 获取商机竞争对手
        /// </summary>
        public OpptCompetData GetOpptCompetData
        {
            get { return this._competData; }
            set { this._competData = value; }
        }

        /// <summary>
        /// 根据OID加载数据
        /// </summary>
        /// <param name="OID">OID</param>
        /// <returns>值对象</returns>
        private OpptCompetData LoadByID(string OID)
        {
            OpptCompetData competData = null;
            try
            {
                // Callers treat both a null result and a result with a null OID as "not found".
                // Save checks for both; Remove checks only the OID.
                competData = this.OpptCompetPersist.LoadByID(OID);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Any exception that is not a BizException is wrapped, so callers only need to
                // catch BizException. Every public method in this class follows the same pattern.
                throw new BizException(ex);
            }

            return competData;
        }

        /// <summary>
        /// 新增OpptCompet
        /// </summary>
        public OpptCompetData Create(string oppID)
        {
            try
            {
                // If a record was already supplied through the constructor or the
                // GetOpptCompetData setter, it is reused and its fields are kept. Only OppID is
                // overwritten.
                if (null == this._competData)
                    this._competData =  new OpptCompetData();
                this._competData.OppID = oppID;
                // The Adding notice is sent before anything is stored. If any observer reports an
                // error, Create throws those errors and the record is not returned.
                OpptCompetMessageEventArgs _msgEvt = new OpptCompetMessageEventArgs(this, OpptCompetMessageAction.Adding);
                this.SendMessage(_msgEvt);
                if (_msgEvt.HasErrors)
                {
                    throw new BizException(_msgEvt.MessageErrors);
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
            
            return this._competData;
        }

        /// <summary>
		/// 保存OpptCompet
		/// </summary>
        public OpptCompetData Save()
        {
            try
            {
                // Field checks run first, so no database lookup happens for a record that is
                // missing OppID or CompID.
                MessageErrors MsgErrors = this.ValidateValues();
                if (null != MsgErrors && MsgErrors.Count > 0)
                {
                    throw new BizException(MsgErrors);
                }
                // A non-null OID means an existing row. That row must still exist, and the
                // competitor may only be changed if the row is not referenced. A null OID means a
                // new row, and its CompID must exist as an OID in Crm_Competitor.
                if (null != this._competData.OID)
                {
                    OpptCompetData CompetPerson = this.LoadByID(this._competData.OID);
                    if (null == CompetPerson || null == CompetPerson.OID)
                    {
                        throw new BizException("CompetMemberNotExsit", "U8.CRM.BO.opptcompetbo.00581");
                    }
                    // Example: if the stored CompID is "A" and the incoming one is "B", the
                    // reference check runs. If both are "A", the check is skipped and the save
                    // continues.
                    if (!CompetPerson.CompID.Equals(this._competData.CompID))
                    {
                        MessageErrors err = ValidateReferenced();
                        if (null != err && err.Count > 0)
                        {
                            string code = null;
                            object[] parts = null;
                            try
                            {
                                // The referencing items are joined with commas into one string,
                                // which becomes the message argument. If building that string
                                // fails, an empty string is used so the reference error is still
                                // thrown.
                                code = Communal.GetRefStrBizException(new BizException(err), ",");
                            }
                            catch
                            {
                                code = "";
                            }
                            parts = new object[]{code};
                            throw new BizException("RefErr", "U8.CRM.BO.opptcompetbo.00582",parts);
                        }
                    }
                }
                else if (!this.OpptCompetPersist.ValidateExsit("Crm_Competitor", "OID", this._competData.CompID))
                {
                    throw new BizException("PersonNotExsit", "U8.CRM.BO.opptcompetbo.00581");
                }
                // Observers receive Add for a new record and Changing for an existing one.
                OpptCompetMessageEventArgs _msgEvt = this.CreateMessageEventArgs();
                this.SendMessage(_msgEvt);
                if (_msgEvt.HasErrors)
                {
                    throw new BizException(_msgEvt.MessageErrors);
                }

                // This is the last check before writing. A true result is treated as a concurrent
                // change, and the save is refused.
                if (this.ValidateIntercurrent())
                {
                    throw new BizException("OpptCompetIntercurrent", "U8.CRM.BO.opptcompetbo.00586");
                }
                // The result from persistence replaces the held record, and that result is what
                // Save returns.
                this._competData = OpptCompetPersist.Save(this._competData);
            }
            catch (BizException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new BizException(ex);
            }
            return this._competData;
		}

        /// <summary>
		/// 创建业务事件参数
        /// </summary>
        /// <returns></returns>
        private OpptCompetMessageEventArgs CreateMessageEventArgs()
        {
            OpptCompetMessageEventArgs _msgEvt;
            // The action is chosen by the IsNew flag, while Save's existence branch is chosen by
            // OID.
            if (this._competData.IsNew)
                _msgEvt = new OpptCompetMessageEventArgs(this, OpptCompetMessageAction.Add);
            else
                _msgEvt = new OpptCompetMessageEventArgs(this, OpptCompetMessageAction.Changing);
            return _msgEvt;
        }

        private void SendMessage(OpptCompetMessageEventArgs e)
        {
            // Observers registered for IOpptCompetObserver are called in list order. The first one
            // that records an error stops the loop, so later observers never see the event. With
            // no observers, no errors are raised and the operation continues.
            System.Collections.IList imps = ObserverFactory.GetImplObservers(typeof(IOpptCompetObserver));
            foreach (IOpptCompetObserver o in imps)
            {
                o.SendMessage(e);
                if (e.HasErrors)
                    break;
            }
        }

        /// <summary>
		/// 删除商机竞争对手
        /// </summary>
        /// <param name="OID">主键</param>
		public void Remove(string OID)
        {
            try
            {
                // A null OID does nothing. So does an OID whose loaded record has a null OID (see
                // the next check).
                if (null == OID) return;
                else
                {
                    // The stored record replaces the held one, so the reference check and the
                    // observers work with database values rather than the caller's.
                    this._competData = LoadByID(OID);
                    if (null == this._competData.OID) return;
                    // A referenced row cannot be deleted. The error argument is built the same way
                    // as in Save, under a different message key.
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
                        throw new BizException("RefErr", "U8.CRM.BO.opptcompetbo.00589", parts);
                    }

                    // Observers are asked only after the reference check passes. The row is
                    // removed only if none of them reports an error.
                    OpptCompetMessageEventArgs _msgEvt = new OpptCompetMessageEventArgs(this, OpptCompetMessageAction.Deleting);
                    this.SendMessage(_msgEvt);
                    if (_msgEvt.HasErrors)
                    {
                        throw new BizException(_msgEvt.MessageErrors);
                    }

                    this.OpptCompetPersist.Remove(OID);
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
		/// 检查商机竞争对手数据的合法性,返回错误信息集合
        /// </summary>
        /// <returns></returns>
		public MessageErrors ValidateValues()
        {
            // All problems are collected rather than stopping at the first one. An empty
            // collection means the record is valid, and Save tests Count > 0. IDs that are only
            // whitespace count as missing.
            MessageErrors _msgErrors = new MessageErrors();
            MessageError _msgError = null;
            if (this._competData.OppID == null || this._competData.OppID.Trim().Length == 0)
            {
                _msgError = new MessageError("U8.CRM.BO.opptcompetbo.00590");
                _msgErrors.AddError("OpptIDIsNull", _msgError);
            }
            if (this._competData.CompID == null || this._competData.CompID.Trim().Length == 0)
            {
                _msgError = new MessageError("U8.CRM.BO.opptcompetbo.00591");
                _msgErrors.AddError("CompetMemberIsNull", _msgError);
            }
            return _msgErrors;
        }

        /// <summary>
		/// 检查商机竞争对手是否存在
        /// </summary>
        /// <returns></returns>
		public bool ValidateExsit()
        {
            // Looks up the held OID in Crm_OppCompetitor. Save and Remove do not call this method.
            return this.OpptCompetPersist.ValidateExsit("Crm_OppCompetitor", "OID", this._competData.OID);
        }

        /// <summary>
		/// 检查商机竞争对手是否被并发修改
        /// </summary>
        /// <returns></returns>
		public bool ValidateIntercurrent()
        {
            // Passes the held ufts along with the OID, so the result depends on the value that was
            // loaded or supplied before Save.
            return this.OpptCompetPersist.ValidateIntercurrent("Crm_OppCompetitor", "OID", this._competData.OID, this._competData.ufts, true);
        }

        /// <summary>
		/// 检查商机竞争对手是否被引用
        /// </summary>
        /// <returns></returns>
		public MessageErrors ValidateReferenced()
        {
            // Save calls this only when the competitor changes on an existing row; Remove calls it
            // on every delete.
            return this.OpptCompetPersist.ValidateReferenced("Crm_OppCompetitor", "OID", this._competData.OID, true);
        }


    }



}
