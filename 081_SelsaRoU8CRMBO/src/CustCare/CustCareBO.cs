/*
 * Handles one customer care activity and its target records. Create fills author and date defaults
 * from the login info, and Save validates and stores the activity. Remove deletes an activity,
 * RemoveRecord deletes one target record, and CreateRecords rewrites the whole target list of a
 * saved activity. Each data call uses a fresh CustCarePersist or CustCareRecordPersist built from
 * the inherited context's calledContext. Changing the record list or deleting a record stamps the
 * parent activity's reviser and operation date. BizException passes through, and any other
 * exception is wrapped in one.
 */
using System;
using System.Collections;
using System.EnterpriseServices;
using SelsaRo.U8.CRM.BO;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BO.CustCare;
using SelsaRo.U8.CRM.DO.CustCare;
using SelsaRo.U8.CRM.Persist.CustCare;
using SelsaRo.U8.CRM.ViewDO.CustCare;
namespace SelsaRo.U8.CRM.BO.CustCare
{
    /// <summary>
    /// 客户关怀活动BO。
    /// </summary>
    public class CustCareBO : BOBase
    {
        /// <summary>
        /// The activity this instance works on. CreateRecords and the validation methods read its
        /// OID, bcCusCareType and other fields, so it must be set first by a constructor, the
        /// setter, Create or Remove.
        /// </summary>
        private CustCareBasicData _custCareData;
        #region 创建
        /// <summary>
        /// 客户关怀活动BO构造器。
        /// </summary>
        public CustCareBO()
        { 

        }

        /// <summary>
        /// 客户关怀活动BO构造器。
        /// </summary>
        /// <param name="custCareData">客户关怀活动DO</param>
        public CustCareBO(CustCareBasicData custCareData)
        {
            _custCareData = custCareData;
        }
        #endregion

        #region 属性，方法
        /// <summary>客户关怀DMLPersist</summary>>
        private CustCarePersist CustCarePersist
        {
            get
            {
                return new CustCarePersist(context.calledContext);
            }
        }

        /// <summary>客户关怀记录DMLPersist</summary>>
        private CustCareRecordPersist CustCareRecordPersist
        {
            get
            {
                return new CustCareRecordPersist(context.calledContext);
            }
        }

        /// <summary>
        /// 承载BO的客户关怀活动DO。
        /// </summary>
        public CustCareBasicData GetCustCareBasicData
        {
            get { return _custCareData; }
            set { _custCareData = value; }
        }

        #endregion

        #region 编辑方法
        /// <summary>
        /// 通过客户关怀活动ID获取客户关怀活动DO。
        /// </summary>
        /// <param name="OID">客户关怀活动ID</param>
        /// <returns>客户关怀活动DO</returns>
        private CustCareBasicData LoadByID(string OID)
        {
            CustCareBasicData theCustCareBasicData = null;
            try
            {
                theCustCareBasicData = this.CustCarePersist.LoadByID(OID);
            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }
            return theCustCareBasicData;
        }

        /// <summary>
        /// 创建一个客户关怀活动，给定默认属性值,返回客户关怀活动DO。
        /// </summary>
        /// <returns>客户关怀活动DO</returns>
        public CustCareBasicData Create()
        {
            try
            {
                _custCareData = new CustCareBasicData();
                //默认值有：方案制定人=登录用户；制定日期=当前操作日期
                _custCareData.cPersonCode = this.LoginInfo.UserName;
                // operDate is a string parsed with the current culture. A value DateTime.Parse
                // cannot read throws FormatException, which the catch below wraps in a
                // BizException.
                _custCareData.dOperateDate = DateTime.Parse(this.LoginInfo.operDate);
            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }

            return _custCareData;
        }

        /// <summary>
        /// 保存客户关怀ID指定的客户群
        /// </summary>
        /// <returns>客户关怀活动DO</returns>
        public void CreateRecords(ArrayList records)
        {
            try
            {
                /*采用批量保存原因：当发生并发时，保存客户群成员只能删除客户群下全部客户再进行新增
                 （分5个事物，共耗时91s，较大）*/
                //功能如下：
                //1.检查客户关怀活动是否被删除
                //2.检查客户关怀活动关怀对象是否被修改
                //3.客户关怀修改方案人和修改时间
                //4.判断是插入或修改客户关怀信息
                //5.打包存储记录进行批量操作
                CustCareBasicData theCustCareData = this.LoadByID(_custCareData.OID);
                if ((theCustCareData == null || theCustCareData.OID == null))
                {
                    throw new BizException("CustCareHasDel", "关怀活动记录已被删除，请刷新后再操作!");
                }
                else if (theCustCareData.bcCusCareType != _custCareData.bcCusCareType)
                {
                    throw new BizException("CustCareHasChng", "关怀活动对象类型已改变，请刷新后再操作!");
                }

                // From here on the stored copy is used, so other in-memory edits are dropped. Only
                // the reviser and operation date change before the activity is saved, and the
                // saved result becomes the field.
                _custCareData = theCustCareData;
                _custCareData.cRevisor = this.LoginInfo.UserName;
                _custCareData.dOperateDate = DateTime.Parse(this.LoginInfo.operDate);
                _custCareData = this.CustCarePersist.Save(_custCareData);

                // Existing records are read before Refresh, so their OIDs and creators can be
                // carried over to incoming records that match them.
                ArrayList oldRecords = CustCareRecordPersist.LoadAllByID(_custCareData.OID);
                CustCareRecordData tmpRecord = null;

                //批量操作
                CustCareRecordPersist.Refresh(_custCareData.OID);

                // Every element of records must be a CustCareRecordData, or the foreach cast
                // throws. A matched record keeps the old OID and creator and takes the current
                // user as reviser. An unmatched one takes the current user as creator. Both take
                // the activity's operation date as dModifyDate.
                foreach (CustCareRecordData record in records)
                {
                    record.CusCareID = _custCareData.OID;
                    record.bNew = true;  //修改原记录值 -解决批量保存问题(否则会新增导致UFT冲突)
                    tmpRecord = GetUpdateInfo(oldRecords, record);
                    if (tmpRecord != null && tmpRecord.OID != null)
                    {
                        record.cCreator = tmpRecord.cCreator;
                        record.OID = tmpRecord.OID;
                        record.cRevisor = _custCareData.cRevisor;
                        record.dModifyDate = _custCareData.dOperateDate;
                    }
                    else
                    {
                        record.cCreator = _custCareData.cRevisor;
                        record.dModifyDate = _custCareData.dOperateDate;
                    }
                    CustCareRecordPersist.Save(record);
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
        }

        /// <summary>
        /// Returns the first old record with the same customer code or, checked within the same
        /// element, the same contact ID, and removes it so it can be claimed only once. Example:
        /// old = [A(cCusCode C1), B(ContactID K2)]. An incoming C1 returns A and leaves [B], and a
        /// second incoming C1 then finds nothing and is saved as new. A match whose OID is null is
        /// returned but not removed, and the caller treats it as new.
        /// </summary>
        private CustCareRecordData GetUpdateInfo(ArrayList oldRecords, CustCareRecordData record)
        {
            CustCareRecordData theCustCareRecordData = null;
            // A null or empty list means every incoming record is new.
            if (oldRecords == null || oldRecords.Count == 0)
                return null;
            for (int i = 0; i < oldRecords.Count; i++)
            {
                if (((CustCareRecordData)oldRecords[i]).cCusCode != null && record.cCusCode != null
                    && record.cCusCode.Equals(((CustCareRecordData)oldRecords[i]).cCusCode))
                {
                    theCustCareRecordData = (CustCareRecordData)oldRecords[i];
                    break;
                }
                else if (((CustCareRecordData)oldRecords[i]).ContactID != null && record.ContactID != null
                    && record.ContactID.Equals(((CustCareRecordData)oldRecords[i]).ContactID))
                {
                    theCustCareRecordData = (CustCareRecordData)oldRecords[i];
                    break;
                }
            }
            if (theCustCareRecordData != null && theCustCareRecordData.OID != null)
            {
                oldRecords.Remove(theCustCareRecordData);
            }
            return theCustCareRecordData;
        }

        /// <summary>
        /// 保存并返回客户关怀活动数据。
        /// </summary>
        /// <returns>客户关怀活动DO</returns>
        public CustCareBasicData Save()
        {
            try
            {
                // ValidateValues reports at most one missing field, because its checks are chained
                // with else-if.
                MessageErrors messageErrors = this.ValidateValues();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }

                // Only an existing activity is reloaded. A missing row aborts the save. If the
                // activity is referenced, meaning ValidateReferenced returns entries, changing
                // bcCusCareType is refused, while other edits still pass.
                if (_custCareData.OID != null)
                {
                    CustCareBasicData theCustCareData = this.CustCarePersist.LoadByID(_custCareData.OID);
                    if (theCustCareData == null || theCustCareData.OID == null)
                        throw new BizException("CustCareMemberNotExsit", "该关怀信息已经被删除,请刷新后再操作!");
                    messageErrors = ValidateReferenced();
                    if (messageErrors != null && messageErrors.Count > 0 && theCustCareData.bcCusCareType != _custCareData.bcCusCareType)
                    {
                        throw new BizException("CustCareMemberNotExsit", "该关怀活动信息已经被关怀对象引用，不允许更改关怀对象类型!");
                    }
                }
                
                //验证关怀编码与名称唯一性
                messageErrors = ValidateUnique();
                // Uniqueness runs after the value checks, so by this point code and topic are
                // non-blank.
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    throw new BizException(messageErrors);
                }
                //编辑或查看界面保存时给方案制定人、制定日期重新赋值.
                if (_custCareData.OID != null)
                {
                    // Only an update gets a new reviser and date; a new activity keeps the
                    // cPersonCode and date set by Create.
                    _custCareData.cRevisor = this.LoginInfo.UserName;
                    _custCareData.dOperateDate = DateTime.Parse(this.LoginInfo.operDate);
                }
                // The persist layer compares the ufts loaded with the activity; a true result
                // refuses the save.
                if (ValidateIntercurrent())
                {
                    throw new BizException("CustCareIntercurrent", "关怀已经更改，请刷新!");
                }
                _custCareData = this.CustCarePersist.Save(_custCareData);

            }
            catch (BizException x)
            {
                throw x;
            }
            catch (Exception x)
            {
                throw new BizException(x);
            }
            return _custCareData;
        }

        /// <summary>
        /// 删除ID指定的客户关怀活动数据。
        /// </summary>
        /// <param name="OID">客户关怀活动ID</param>
        public void Remove(string OID)
        {
            try
            {
                // A null ID, or an ID whose loaded activity has no OID, is a silent no-op.
                if (OID == null)
                {
                    return;
                }
                _custCareData = this.LoadByID(OID);

                if (_custCareData.OID == null)
                {
                    return;
                }
                // A referenced activity cannot be deleted. The referencing modules are joined with
                // commas into the message, and a generic message is used if building that list
                // throws.
                MessageErrors messageErrors = this.ValidateReferenced();
                if (messageErrors != null && messageErrors.Count > 0)
                {
                    string refModules = null;
                    try
                    {
                        refModules = Communal.GetRefStrBizException(new BizException(messageErrors), ",");
                        refModules = "关怀已被" + refModules + "引用,不能删除,请先删除相关信息!";
                    }
                    catch
                    {
                        refModules = "关怀已被引用不能删除,请先删除相关信息!";
                    }
                    throw new BizException("RefErr", refModules);
                }

                CustCarePersist.Remove(OID);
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

        /// <summary>
        /// 删除ID指定的客户关怀记录数据。
        /// </summary>
        /// <param name="OID">客户关怀活动ID</param>
        public void RemoveRecord(string OID)
        {
            try
            {
                if (OID == null)
                {
                    return;
                }
                // The record is deleted first, and then its parent activity is reloaded by
                // CusCareID. If the parent no longer exists, the method returns quietly after the
                // delete.
                CustCareRecordData record = CustCareRecordPersist.LoadByID(OID);
                if (record.OID == null)
                {
                    return;
                }
                this.CustCareRecordPersist.Remove(OID);
                CustCareBasicData theCustCareData = this.LoadByID(record.CusCareID);
                if (theCustCareData == null || theCustCareData.OID == null)
                    return;
                //删除关怀对象后表示关怀内容修改过
                theCustCareData.cRevisor = this.LoginInfo.UserName;
                theCustCareData.dOperateDate = DateTime.Parse(this.LoginInfo.operDate);
                theCustCareData = this.CustCarePersist.Save(theCustCareData);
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

        #region 校验

        /// <summary>
        /// 添加校验属性赋值是否合法的方法.
        /// </summary>
        /// <returns>返回错误集合.</returns>
        public MessageErrors ValidateValues()
        {
            MessageErrors messageErrors = new MessageErrors();
            MessageError messageError = null;

            // Because of the else-if chain, at most one error comes back. For example, with code
            // and topic both blank, only the code message is returned.
            if (_custCareData.cCusCareCode == null || _custCareData.cCusCareCode.Trim().Length == 0)
            {
                messageError = new MessageError("请录入关怀编码!");
                messageErrors.AddError("cCusCareCodeIsNull", messageError);
            }
            else if (_custCareData.cCusCareTopic == null || _custCareData.cCusCareTopic.Trim().Length == 0)
            {
                messageError = new MessageError("请录入关怀主题!");
                messageErrors.AddError("CustCareSubjectIsNull", messageError);
            }
            else if (_custCareData.bcCusCareType == 0)
            {
                messageError = new MessageError("请录入关怀对象类型!");
                messageErrors.AddError("CustCareAddressIsNull", messageError);
            }
            return messageErrors;
        }

        /// <summary>
        /// 判断给定的此客户关怀活动是否存在.
        /// </summary>
        /// <returns>如果此客户关怀活动存在为true,否则为false.</returns>
        public bool ValidateExsit()
        {
            // This class's own Save and Remove paths do not call this; they reload the activity
            // with LoadByID instead.
            return CustCarePersist.ValidateExsit("Crm_CusCare", "OID", _custCareData.OID);
        }
        /// <summary>
        /// 判断关怀编码与关怀主题是否为唯一.
        /// </summary>
        /// <returns>如果有重复返回消息.</returns>
        public MessageErrors ValidateUnique()
        {
            MessageErrors messageErrors = new MessageErrors();
            MessageError messageError = null;

            // A new activity needs a code and a topic that no row in Crm_CusCare uses. An existing
            // activity adds an OID<> condition, so it is compared only against the other rows and
            // does not clash with itself.
            if (_custCareData.OID == null)
            {
                if (!CustCarePersist.ValidateUnique("Crm_CusCare", "cCusCareCode", _custCareData.cCusCareCode))
                {
                    messageError = new MessageError("关怀编码重复，请重新录入!");
                    messageErrors.AddError("CusCareCodeNotUnique", messageError);
                }
                if (!CustCarePersist.ValidateUnique("Crm_CusCare", "cCusCareTopic", _custCareData.cCusCareTopic))
                {
                    messageError = new MessageError("关怀主题重复，请重新录入!");
                    messageErrors.AddError("CusCareTopicNotUnique", messageError);
                }
            }
            else
            {
                // Single quotes are doubled so the OID stays inside the quoted literal of the
                // condition string.
                string escapedOID = _custCareData.OID.Replace("'", "''");
                if (!CustCarePersist.ValidateUnique("Crm_CusCare", "cCusCareCode", _custCareData.cCusCareCode, " OID<>'" + escapedOID + "'"))
                {
                    messageError = new MessageError("关怀编码重复，请重新录入!");
                    messageErrors.AddError("CusCareCodeNotUnique", messageError);
                }
                if (!CustCarePersist.ValidateUnique("Crm_CusCare", "cCusCareTopic", _custCareData.cCusCareTopic, " OID<>'" + escapedOID + "'"))
                {
                    messageError = new MessageError("关怀主题重复，请重新录入!");
                    messageErrors.AddError("CusCareTopicNotUnique", messageError);
                }
            }
            return messageErrors;
        }

        /// <summary>
        /// 判断给定的此客户关怀活动是否已经更改.
        /// </summary>
        /// <returns>如果此客户关怀活动已经改变为true,否则为false.</returns>
        public bool ValidateIntercurrent()
        {
            return CustCarePersist.ValidateIntercurrent("Crm_CusCare", "OID", _custCareData.OID, _custCareData.ufts, true);
        }

        /// <summary>
        /// 添加参照校验的方法,用于校验当前数据是否可以修改、删除.
        /// </summary>
        /// <returns>返回错误集合.</returns>
        public MessageErrors ValidateReferenced()
        {
            // Returns the persist layer's reference errors for this OID. Save uses them to lock
            // the care type, and Remove uses them to block deletion.
            return CustCarePersist.ValidateReferenced("Crm_CusCare", "OID", _custCareData.OID, true);
        }
        #endregion

    }
}
