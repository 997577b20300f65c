/*
 * Validates and saves or deletes one activity-type record, held in OperData, through an
 * ActivePersist object working on the Crm_acttype table. Save runs three checks in order: the
 * timestamp check, the required-field check and the duplicate check. If any check returns errors,
 * Save throws a BizException and stops, and otherwise inserts or updates based on IsNew.
 * DeleteActiveType runs the timestamp check, then refuses deletion if any activity in
 * Crm_Activities still uses the type code. Each method logs at debug level and rethrows a
 * BizException as it is, while any other exception is wrapped in a new BizException.
 */
using System;
using SelsaRo.U8.CRM.Persist.Active;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.DO.Actives;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.CRM.BO.Actives
{
    public class ActiveTypeBO : BOBase
    {
        /// <summary>
        /// The record every method reads; callers assign it through OperData before calling Save,
        /// DeleteActiveType or any validator.
        /// </summary>
        private ActiveTypeData _operData;
        private ActivePersist _persist;
        public ActiveTypeBO()
        { }
        /// <summary>
        /// Stores the context on the base class so that the Persist getter can later build its
        /// ActivePersist from context.calledContext.
        /// </summary>
        public ActiveTypeBO(Context context)
        {
            base.context = context;
        }

        public SelsaRo.U8.CRM.DO.Actives.ActiveTypeData OperData
        {
            get { return _operData; }
            set { _operData = value; }
        }

        /// <summary>
        /// Created on first read from the context's calledContext and then reused; a value assigned
        /// through the setter is used instead and is never replaced by the getter.
        /// </summary>
        public SelsaRo.U8.CRM.Persist.Active.ActivePersist Persist
        {
            get {
                if (_persist == null)
                {
                    _persist = new ActivePersist(base.context.calledContext); 
                }
                return _persist; 
            }
            set { _persist = value; }
        }
        /// <summary>
        /// 保存活动类别实体[new或update]
        /// </summary>
        /// <returns>ActiveTypeData</returns>
        public ActiveTypeData Save()
        {
            MessageErrors messageErrors;
            // The checks run from cheapest to those needing more lookups, and the first non-empty
            // error collection aborts the save, so a stale timestamp is reported alone without
            // field or duplicate errors.
            try
            {
                //始终进行时间戳的校验
                messageErrors = ValidateTimeStamp();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }
                // The timestamp result is checked above before Validate reuses the variable.
                messageErrors = Validate();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }
                //校验重复性
                messageErrors = ValidDuplicate();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }
                ActiveTypeData resData = null;//返回结果
                // IsNew selects insert or update, and the record returned by the persist call is
                // passed back unchanged.
                if (OperData.IsNew)
                {//insert  table to  Crm_acttype
                    resData = Persist.InsertActiveType(OperData);
                }
                else
                {//update Crm_acttype
                    resData = Persist.UpdateActiveType(OperData);
                }
                return resData;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的Save()方法 " + ex.Message);
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的Save()方法   " + ex.Message);
                }
                // Custom database error numbers are turned into the same message ids and keys that
                // ValidDuplicate uses: 50006 becomes a code duplicate and 50007 a name duplicate.
                // A duplicate caught by the database therefore reaches the caller in the same form
                // as one found by the pre-check, and any other database error is wrapped as is.
                if (ex != null && Communal.IsCustomDBErr(ex))
                {
                    string errNo = Communal.GetCustomDBErrNumber(ex);
                    if ("50006".Equals(errNo))
                    {
                        throw new BizException("cActTypeCodeDuplicate", "U8.CRM.BO.activetypebo.00122", OperData.cActTypeCode);
                    }
                    else if ("50007".Equals(errNo))
                    {
                        throw new BizException("cTypeNameDuplicate", "U8.CRM.BO.activetypebo.00124", OperData.cActTypeName);
                    }
                    else
                    {

                        throw new BizException(ex);
                    }
                }
                throw new BizException(ex);
            }

        }
        /// <summary>
        /// 删除活动类别
        /// </summary>
        public void DeleteActiveType()
        {
            try
            {
                //始终进行时间戳的校验
                MessageErrors messageErrors = ValidateTimeStamp();
                // No null check is needed here, since ValidateTimeStamp either returns a
                // collection it created or throws.
                if (messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }
                // Runs only after the timestamp check passes, so a record changed elsewhere is
                // rejected before the usage lookup.
                messageErrors = ValidateExist();
                if (messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }
                Persist.DeleteActiveType(OperData);
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的DeleteActiveType()方法 " + ex.Message);
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的DeleteActiveType()方法   " + ex.Message);
                }
                throw new BizException(ex);
            }

        }
        /// <summary>
        /// validate
        /// </summary>
        /// <returns>MessageErrors</returns>
        public MessageErrors Validate()
        {
            MessageErrors errors = new MessageErrors();
            MessageError err = null;
            try
            {
                // For an existing record, first confirms that its OID is still in Crm_acttype; if
                // it is gone, one error is returned at once and the field checks are skipped.
                if (!OperData.IsNew&&!Persist.ValidateExsit("Crm_acttype", "OID", OperData.OID))
                {
                    err = new MessageError("U8.CRM.UFContact.activitydel.001");
                    errors.AddError("ActTypeNotExsit", err);
                    return errors;
                }
                //1校验OperData.cActTypeCode不能为空
                if (OperData != null)
                {
                    // Null and the empty string both count as missing, but a whitespace-only code
                    // such as " " passes.
                    if (OperData.cActTypeCode == null || OperData.cActTypeCode.Equals(""))
                    {
                        err = new MessageError("U8.CRM.BO.activetypebo.00118");
                        errors.AddError("cActTypeCodeIsNull", err);
                    }
                }
                //2校验OperData.cActTypeName不能为空
                if (OperData != null)
                {
                    // Runs even when the code check already failed, so one call can collect both
                    // missing-field errors.
                    if (OperData.cActTypeName == null || OperData.cActTypeName.Equals(""))
                    {
                        err = new MessageError("U8.CRM.BO.activetypebo.00119");
                        errors.AddError("cActTypeCodeIsNull", err);
                    }
                }
                return errors;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的Validate()方法 " + ex.Message);
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的Validate()方法   " + ex.Message);
                }
                throw new BizException(ex);
            }

        }

        //校验重复性
        public MessageErrors ValidDuplicate()
        {
            MessageErrors errors = new MessageErrors();
            MessageError err = null;
            try
            {
                // Builds a condition that leaves the record's own row out of the duplicate search,
                // so an update does not match itself. Single quotes are doubled, so an OID of ab'c
                // gives " OID <> N'ab''c'", and a null OID concatenates to an empty string, giving
                // " OID <> N''" for a new record. A null code or name skips its check, while an
                // empty string is still looked up.
                string con = " OID <> N'" + (OperData.OID + "").Replace("'", "''") + "'";
                //1校验OperData.cActTypeCode是否重复
                if (OperData != null && OperData.cActTypeCode != null && Persist.ValidateExsit("Crm_acttype", "cActTypeCode", OperData.cActTypeCode, con))
                {
                    err = new MessageError("U8.CRM.BO.activetypebo.00122", OperData.cActTypeCode);
                    errors.AddError("cActTypeCodeDuplicate", err);
                }
                //2校验OperData.cActTypeName是否重复
                if (OperData != null && OperData.cActTypeName != null && Persist.ValidateExsit("Crm_acttype", "cActTypeName", OperData.cActTypeName, con))
                {
                    err = new MessageError("U8.CRM.BO.activetypebo.00124", OperData.cActTypeName);
                    errors.AddError("cTypeNameDuplicate", err);
                }
                return errors;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的ValidDuplicate()方法 " + ex.Message);
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的ValidDuplicate()方法   " + ex.Message);
                }
                throw new BizException(ex);
            }

        }
        /// <summary>
        /// ValidateTimeStamp(时间戳重复性的查验)
        /// </summary>
        /// <returns>MessageErrors</returns>
        public MessageErrors ValidateTimeStamp()
        {
            // Returns an empty collection when the timestamps agree, so callers only need to test
            // Count.
            try
            {
                MessageErrors errors = new MessageErrors();
                MessageError err = null;
                //如果是新增则直接返回OK
                if (OperData.IsNew)
                {
                    // A new record has no stored row or timestamp to compare against, so it always
                    // passes.
                    return errors;
                }
                //更新时比较时间戳是否一致
                if (Persist.ValidateIntercurrent("Crm_acttype", "OID", OperData.OID, OperData.ufts, true))
                {
                    err = new MessageError("U8.CRM.BO.activetypebo.00128");
                    errors.AddError("uftsUnequal", err);
                }
                return errors;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的ValidateTimeStamp()方法 " + ex.Message);
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的ValidateTimeStamp()方法   " + ex.Message);
                }
                throw new BizException(ex);
            }

        }

        //验证活动类别在活动中是否已被使用
        public MessageErrors ValidateExist()
        {
            try
            {
                MessageErrors errors = new MessageErrors();
                MessageError err = null;
                // Usage is matched on Crm_Activities.cActType against the type code, not the OID,
                // so an activity that stores the code blocks deletion.
                if (Persist.ValidateExsit("Crm_Activities", "cActType", OperData.cActTypeCode))
                {
                    err = new MessageError("U8.CRM.BO.activetypebo.00132", OperData.cActTypeCode);
                    errors.AddError("cActCodeIsNull", err);
                }
                return errors;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的ValidateExist()方法 " + ex.Message);
                }
                throw ex;
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("错误\t：SelsaRo.U8.CRM.BO.Actives.ActiveTypeBO的ValidateExist()方法   " + ex.Message);
                }
                throw new BizException(ex);
            }

        }
    }
}
