/*
 * Manages measure tables, the hr_pf_PfTable rows, as PerformanceProject items. Items are built
 * from the default or a stored record by copying each field under a "hr_pf_PfTable-<field>" key,
 * and saved by writing those fields back into a record. Add and Update write the main row first
 * and then, in a fixed order, the department list, KPI score, evaluator and evaluation time rows,
 * ending with pending department SQL when the item has a TempGUID. Remove checks references and
 * the parent plan's state, then deletes the detail rows before the main row. Every step reports
 * through ResultInfo, and the first failure is returned at once.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// AutoDual makes the runtime generate a dual COM interface from the class's public members, so
    /// changing a public signature changes what COM callers see.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PerformanceProjectManager : BaseCollectionManager
	{
        /// <summary>
        /// Main table name, used for record access and as the prefix of attribute keys such as
        /// "hr_pf_PfTable-vScoreFormula".
        /// </summary>
        public const string sMainTableCode = "hr_pf_PfTable";
        public const string sMainTablePK = "PK_hr_pf_PfTable";
        /// <summary>
        /// Chooses how ChildCount counts: false runs DataRange's query, true counts the Children
        /// list.
        /// </summary>
        public bool bIsContainer = false;		// 是否包含业务集合
        private PersistBroker _Broker = new PersistBroker();
        /// <summary>
        /// Returns the internal list itself, so changes made through it show up in ChildCount when
        /// bIsContainer is true.
        /// </summary>
        public ArrayList Children
        {
            get
            {
                return _children;
            }
        }
        /// <summary>
        /// Query scope for ChildCount; it is a new empty SQLEntity until a caller assigns another
        /// one.
        /// </summary>
        private SQLEntity _DataRange = new SQLEntity();
        private ArrayList _children = new ArrayList();
		public PerformanceProjectManager()
		{
		}
        /// <summary>
        /// 
        /// </summary>
        /// <param name="PerformancePlanID"></param>
        public PerformanceProjectManager(GuidEX PerformancePlanID)
        {
            this.ObjectGUID = PerformancePlanID;
        }
        public override ResultInfo Add(BaseBussinessItem NewObject)
        {

            ResultInfo pInfo = new ResultInfo();
            

            // Attributes are read from the item by "Table-Field" key but written into the record
            // by field code alone.
            BaseRecordItem pRecord = new BaseRecordItem(sMainTableCode);

            ArrayList pAttrNameArray = NewObject.GetAttribNameList();

            for (int i = 0; i < pAttrNameArray.Count; i++)
            {

                string key = ((ExtendFieldName)(pAttrNameArray[i])).TableCode + "-" + ((ExtendFieldName)(pAttrNameArray[i])).FieldCode;
                ExtendDataType pData = NewObject.GetAttrib(key);

                // Only vScoreFormula gets quote handling; a null formula or one marked IsNull is
                // written unchanged.
                if (((ExtendFieldName)(pAttrNameArray[i])).FieldCode == "vScoreFormula" && pData != null)
                {
                    if (pData.IsNull)
                    {
                        pRecord.SetFieldValue(((ExtendFieldName)(pAttrNameArray[i])).FieldCode, pData);
                    }
                    else
                    {
                        // Example: the formula x='1' becomes x=''1'', and an input already holding
                        // x=''1'' first collapses to x='1' and ends up the same.
                        pData.Value = pData.Value.Replace("''", "'");
                        pData.Value = pData.Value.Replace("'", "''");
                        pRecord.SetFieldValue(((ExtendFieldName)(pAttrNameArray[i])).FieldCode, pData);
                    }
                }
                else
                {
                    pRecord.SetFieldValue(((ExtendFieldName)(pAttrNameArray[i])).FieldCode, pData);
                }
            }

            // The main row is inserted before any detail rows; if this insert fails, nothing else
            // is written.
            pInfo = TableRecordAccesser.Add(pRecord);

            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }


            #region 增加量表-部门默认数据
            // From here on NewObject must be a PerformanceProject or the cast throws. Each detail
            // step returns at its first failure, and this method does not undo the main row or the
            // detail rows already written.
            pInfo = ((PerformanceProject)(NewObject)).SetDepartmentCodeList(((PerformanceProject)(NewObject)).sDepCodeList);
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 增加量表-指标-计分 默认数据
            pInfo = ((PerformanceProject)(NewObject)).AddKPIScorePercentItem();
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 增加量表-考核人默认数据

            pInfo = ((PerformanceProject)(NewObject)).AddEvaluateArranger();
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 增加量表-考核时机默认数据

            pInfo = ((PerformanceProject)(NewObject)).AddEvaluateTime();
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 使用临时GUID的情况下，保存量表-dept SQL
            GuidEX TempGUID = ((PerformanceProject)(NewObject)).TempGUID;

            // TempGUID counts as set only when it is non-null, not IsNull and non-empty; otherwise
            // the method returns AddEvaluateTime's result.
            if (TempGUID != null && !TempGUID.IsNull && TempGUID.Value != "")
            {
                pInfo = ((PerformanceProject)(NewObject)).SaveTableSubsetSql();
                if (pInfo.ISSuccess)
                {
                    // This clears only the local variable; SaveTableSubsetSql has already cleared
                    // the item's TempGUID.
                    TempGUID = null;
                }
            }
            #endregion

            return pInfo;
        }
        /// <summary>
        /// Runs three checks in order and returns the first failure: the measure code is unique
        /// across all tables, the name is unique within the same plan, and the plan exists and is
        /// not sealed. The item's own PK is excluded, so re-checking a saved table does not match
        /// itself.
        /// </summary>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            ResultInfo pInfo = new ResultInfo();
            // IsFieldValueRepeated reports ISSuccess true when a matching row exists, so true here
            // means a duplicate.
            if (IsFieldValueRepeated(sMainTableCode, "vMeasureTableCode",
                NewObject.GetAttrib("vMeasureTableCode").Value,
                sMainTablePK+ " <> '" +
                EscapeSql(NewObject.ObjectGUID.Value) + "'").ISSuccess == true)
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = "量表编码重复";
                return pInfo;
            }
            // 重名检查（同一计划中）
            if (IsFieldValueRepeated(sMainTableCode, "vMeasureTableName",
                NewObject.GetAttrib("vMeasureTableName").Value,
                sMainTablePK + " <> '" +
                    EscapeSql(NewObject.ObjectGUID.Value) + "' and fk_pk_hr_pf_plan='" +
                    EscapeSql(((PerformanceProject)NewObject).PlanPK.Value) + "'").ISSuccess == true)
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = "同一计划下量表名称重复";
                return pInfo;
            }

            // 检查当前计划是否已封存
            PerformanceProject ojbPjt = (PerformanceProject)NewObject;
            PersistBroker pPersistBroker = new PersistBroker();
            try
            {
                string sSql = "select PK_hr_pf_Plan,bSeal,rPlanState from hr_pf_Plan where PK_hr_pf_Plan='" +
                    EscapeSql(ojbPjt.PlanPK.Value) + "'";

                ADODB.RecordsetClass rs = pPersistBroker.Query(sSql);
                if (rs != null)
                {
                    if (!rs.EOF)
                    {
                        // A true bSeal value on the plan row blocks the save.
                        if (Convert.ToBoolean(rs.Fields["bSeal"].Value) == true)
                        {
                            rs.Close();
                            pInfo.ISSuccess = false;
                            pInfo.ErrorMessage = "所属计划已封存";
                            return pInfo;
                        }
                    }
                    else
                    {
                        // No row for the plan PK means the plan no longer exists.
                        rs.Close();
                        pInfo.ISSuccess = false;
                        pInfo.ErrorMessage = "所属计划已被删除";
                        return pInfo;
                    }
                }
                else
                {
                    // A null recordset from the broker is reported as a database access error.
                    pInfo.ISSuccess = false;
                    pInfo.ErrorMessage = "访问数据库错误";
                    return pInfo;
                }
            }
            catch (Exception e)
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = e.Message;
            }
            pInfo.ISSuccess = true;
            return pInfo;

        }
        /// <summary>
        /// Builds an unsaved item from the main table's default record; returns null when the
        /// default record or its field list is missing.
        /// </summary>
        public override BaseBussinessItem GetDefaultItem()
        {
            PerformanceProject pObj = new PerformanceProject();
            BaseRecordItem pRecord = TableRecordAccesser.GetDefaultRecordItem(sMainTableCode);
            if (pRecord == null)
            {
                return null;
            }
            // DateTime.Today.ToString() formats the date with the current culture, and DateEX
            // receives it as that text.
            DateEX vfDate = new DateEX(System.DateTime.Today.ToString());

            StringCollection pFields = pRecord.GetFieldNameList();
            if (pFields == null)
            {
                return null;
            }
            for (int i = 0; i < pFields.Count; i++)
            {
                ExtendDataType pData = pRecord.GetFieldValue(pFields[i]);
                if (pData != null)
                {
                    // Keys are prefixed with the main table code to match the "Table-Field" form
                    // that Add and Update read back.
                    pObj.SetAttrib(sMainTableCode + "-" + pFields[i], pData);
                }
            }
            pObj.DataType = DataExistType.NewNotSave;
            // 编码：系统生成
            pObj.Code = CodeAutoGener.GenCode(new StringEX("PF0202"), vfDate);
            // The generated code's value also becomes the GUID, so a new item's key equals its
            // code.
            pObj.ObjectGUID = new GuidEX(pObj.Code.Value);

            return pObj;
        }
        /// <summary>
        /// Loads the stored main record for ObjectID into a PerformanceProject; returns null when
        /// no record or no field list is found.
        /// </summary>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {
            PerformanceProject pObj = new PerformanceProject();
            BaseRecordItem pRecord = TableRecordAccesser.GetRecordItem(sMainTableCode, ObjectID);
            if (pRecord == null)
            {
                return null;
            }
            StringCollection pFields = pRecord.GetFieldNameList();
            if (pFields == null)
            {
                return null;
            }
            for (int i = 0; i < pFields.Count; i++)
            {
                ExtendDataType pData = pRecord.GetFieldValue(pFields[i]);
                if (pData != null)
                {
                    pObj.SetAttrib(sMainTableCode + "-" + pFields[i], pData);
                }
            }

            DateEX vfDate = new DateEX(System.DateTime.Today.ToString());

            // A null id produces an unsaved item with a fresh code, like GetDefaultItem but
            // without setting ObjectGUID. A real id also loads the department code list, which
            // Update writes back through SetDepartmentCodeList.
            if (ObjectID.IsNull)
            {
                pObj.DataType = DataExistType.NewNotSave;
                pObj.Code = CodeAutoGener.GenCode(new StringEX("PF0202"), vfDate);
            }
            else
            {
                pObj.sDepCodeList = pObj.GetDepartmentCodeList();
            }

            return pObj;
        }

        /// <summary>
        /// 物理删除
        /// </summary>
        /// <param name="ObjectGUID"></param>
        /// <returns></returns>
        public override ResultInfo Remove(string ObjectGUID)
        {
            ResultInfo pInfo = new ResultInfo();
            #region 判断是否被引用
            RefrenceChecker pChecker = new RefrenceChecker();
            // A failed HasNoRef, with ISSuccess false, means another table still refers to this
            // PK, and removal stops.
            pInfo = RefrenceChecker.HasNoRef(sMainTableCode, sMainTablePK,
                new GuidEX(ObjectGUID));
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion
            #region 判断计划状态 and 计划是否封存

            PerformancePlanManager pPerformancePlanManager = new PerformancePlanManager();
            // GetPlanPK returns null when the table row is missing or its query throws, and that
            // null is passed on as the plan key.
            pInfo = pPerformancePlanManager.HasPlanNotEnloped(GetPlanPK(ObjectGUID));
            if (pInfo.ISSuccess)
            {
                // 检查计划状态是否为 不可编辑状态（计划状态非 编制中 或者 被打回）
                PlanStatus nStatus = pPerformancePlanManager.GetPlanStatus(ObjectGUID);
                // 状态：编制中&被驳回 =-= 可编辑
                switch (nStatus)
                {
                    // Institute and FeedBacking allow deletion; any other status allows it only
                    // when it is Closed.
                    case PlanStatus.Institute:
                        break;
                    case PlanStatus.FeedBacking:
                        break;
                    default:
                        if (nStatus != PlanStatus.Closed)
                        {
                            // 该操作失败（所属计划已被启动并且尚未完成或封存）
                            pInfo.ISSuccess = false;
                            pInfo.ErrorMessage = "计划已启动并且尚未完成或封存，不能删除辖下量表";
                            return pInfo;
                        }
                        break;
                }
            }
            else if (pInfo.ErrorCode != "1" && pInfo.ErrorCode != "0")
            {
                return pInfo;
            }
            #endregion
            #region 删除相应的明细表

            // 删除 指标-计分 明细记录
            PerformanceProject pPerformanceProject = new PerformanceProject();
            // The new PerformanceProject serves only to call the removal methods, which take the
            // table GUID as an argument.
            pInfo = pPerformanceProject.RemoveKPIScorePercentItem(ObjectGUID);
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            // 删除 考核人 明细记录
            pInfo = pPerformanceProject.RemoveEvaluateArranger(ObjectGUID);
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            // 删除 考核时机 明细记录
            pInfo = pPerformanceProject.RemoveEvaluateTime(ObjectGUID);
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            // 删除 流程环节
            pInfo = pPerformanceProject.RemoveProccessSequence(ObjectGUID);
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }


            // 删除 量表-部门 明细记录
            pInfo = TableRecordAccesser.RemoveList("hr_pf_PfTableDpt",
                "fk_PK_hr_pf_PfTable='" + EscapeSql(ObjectGUID) + "'");
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion
            #region remove 量表表记录
            // The main row goes last, after the detail rows keyed to it are gone.
            pInfo = TableRecordAccesser.Remove(sMainTableCode,
                new GuidEX(ObjectGUID));
            #endregion
            return pInfo;
        }

        /// <summary>
        /// 按对象删除
        /// </summary>
        /// <param name="NewObject"></param>
        /// <returns></returns>
        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            ResultInfo pInfo = new ResultInfo();
            if (NewObject == null)
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = "对象无效";
                return pInfo;
            }
            return Remove(NewObject.ObjectGUID.Value);
        }
        /// <summary>
        /// The stored row must still exist with the same TimeFlag (ExistAndNotModify); a changed or
        /// deleted row fails before anything is written. The rest follows Add, using the Update
        /// detail steps in the same order.
        /// </summary>
        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            ResultInfo pInfo = new ResultInfo();
            if (DataExistType.ExistAndNotModify !=
                TableRecordAccesser.CheckRecordItemStatus(sMainTableCode,
                ModifyedObject.ObjectGUID, ModifyedObject.TimeFlag))
            {
                pInfo.ISSuccess = false;
                pInfo.ErrorMessage = "数据记录已被修改或删除";
                return pInfo;
            }

            BaseRecordItem pRecord = new BaseRecordItem(sMainTableCode);
            ArrayList pAttrNameArray = ModifyedObject.GetAttribNameList();
            for (int i = 0; i < pAttrNameArray.Count; i++)
            {
                string key = ((ExtendFieldName)(pAttrNameArray[i])).TableCode + "-" + ((ExtendFieldName)(pAttrNameArray[i])).FieldCode;
                ExtendDataType pData = ModifyedObject.GetAttrib(key);


                if (((ExtendFieldName)(pAttrNameArray[i])).FieldCode == "vScoreFormula" && pData != null)
                {
                    if (pData.IsNull)
                    {
                        pRecord.SetFieldValue(((ExtendFieldName)(pAttrNameArray[i])).FieldCode, pData);
                    }
                    else
                    {
                        // As in Add, doubled quotes are collapsed before doubling, so an already
                        // escaped formula is not escaped again here.
                        pData.Value = pData.Value.Replace("''", "'");
                        pData.Value = pData.Value.Replace("'", "''");
                        pRecord.SetFieldValue(((ExtendFieldName)(pAttrNameArray[i])).FieldCode, pData);
                    }
                }
                else
                {
                    pRecord.SetFieldValue(((ExtendFieldName)(pAttrNameArray[i])).FieldCode, pData);
                }

            }
            // If the main row update fails, no detail step runs.
            pInfo = TableRecordAccesser.Update(pRecord);

            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }

            #region 增加量表-部门默认数据
            // The department code list is rewritten from sDepCodeList, which GetBussinessItem
            // fills on load.
            pInfo = ((PerformanceProject)(ModifyedObject)).SetDepartmentCodeList(((PerformanceProject)(ModifyedObject)).sDepCodeList);
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 增加量表-指标-计分 默认数据
            pInfo = ((PerformanceProject)(ModifyedObject)).UpdateKPIScorePercentItem();
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 增加量表-考核人默认数据

            pInfo = ((PerformanceProject)(ModifyedObject)).UpdateEvaluateArranger();
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 增加量表-考核时机默认数据

            pInfo = ((PerformanceProject)(ModifyedObject)).UpdateEvaluateTime();
            if (pInfo.ISSuccess == false)
            {
                return pInfo;
            }
            #endregion

            #region 使用临时GUID的情况下，保存量表-dept SQL
            GuidEX TempGUID = ((PerformanceProject)(ModifyedObject)).TempGUID;

            if (TempGUID != null && !TempGUID.IsNull && TempGUID.Value != "")
            {
                pInfo = ((PerformanceProject)(ModifyedObject)).SaveTableSubsetSql();
                if (pInfo.ISSuccess)
                {
                    TempGUID = null;
                }
            }
            #endregion
            
            return pInfo;
        }

        /// <summary>
        /// 界面取消操作，专门针对 量表-部门编码 业务
        /// </summary>
        /// <param name="Object"></param>
        /// <returns></returns>
        public ResultInfo Cancel(BaseBussinessItem Object)
        {
            ResultInfo pInfo = new ResultInfo();
            pInfo.ISSuccess = true;
            PerformanceProject ojbPjt = (PerformanceProject)Object;
            #region 使用临时GUID的情况下，保存量表-dept SQL
            GuidEX TempGUID = ((PerformanceProject)(Object)).TempGUID;

            if (TempGUID != null && !TempGUID.IsNull && TempGUID.Value != "")
            {
                pInfo = ojbPjt.CancelTableSubsetSql();
                if (pInfo.ISSuccess)
                {
                    TempGUID = null;
                }
            }
            #endregion
            return pInfo;
        }

        /// <summary>
        /// With bIsContainer false, every read runs DataRange.SelectString through a new broker and
        /// returns the recordset's RecordCount; with true it is the size of Children.
        /// </summary>
        public override int ChildCount
        {
            get
            {
                if (bIsContainer == false)
                {
                    PersistBroker broker = new PersistBroker();
                    return broker.Query(DataRange.SelectString).RecordCount;
                }
                else
                {
                    return Children.Count;
                }
            }
        }
        public override SQLEntity DataRange
        {
            get
            {
                return _DataRange;
            }
            set
            {
                _DataRange = value;
            }
        }

        public ResultInfo StartPfTable(string PfTableID)
        {
            ResultInfo pInfo = new ResultInfo();
            pInfo.ISSuccess = true;
            return pInfo;
        }

        /// <summary>
        /// 在数据库查询语句中，某个值是否重复出现
        /// </summary>
        /// <param name="TableCode"></param>
        /// <param name="FieldCode"></param>
        /// <param name="FieldValue"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        private ResultInfo IsFieldValueRepeated(string TableCode, string FieldCode, string FieldValue, string Where)
        {
            ResultInfo pInfo = new ResultInfo();
            pInfo.ISSuccess = true;
            PersistBroker pPersistBroker = new PersistBroker();
            ADODB.RecordsetClass rs = null;
            // Only FieldValue is escaped here; TableCode, FieldCode and Where are inserted
            // verbatim, so callers escape the values inside Where themselves, as Check does.
            string sSql = "select 1 from " + TableCode + " where " + FieldCode + "='" + EscapeSql(FieldValue) + "'";
            if (Where.Trim() != "")
            {
                sSql = sSql + " and " + Where;
            }
            try
            {
                rs = pPersistBroker.Query(sSql);
                if (rs != null)
                {
                    // An empty recordset means the value does not repeat.
                    if (rs.EOF == true)
                    {
                        pInfo.ISSuccess = false;
                        return pInfo;
                    }
                }
            }
            catch (Exception e)
            { }
            return pInfo;
        }


        /// <summary>
        /// 获取考评计划的PK
        /// </summary>
        /// <param name="ProjectPK">考评计划子集量表PK</param>
        /// <returns></returns>
        public string GetPlanPK(string ProjectPK)
        {
            PersistBroker pPersistBroker = new PersistBroker();
            ADODB.RecordsetClass rs = null;
            string sql = "select fk_PK_hr_pf_Plan from hr_pf_PfTable where PK_hr_pf_PfTable='" + EscapeSql(ProjectPK) + "'";
            try
            {
                rs = pPersistBroker.Query(sql);
                if ((rs != null) && (!rs.EOF))
                {
                    return Convert.ToString(rs.Fields[0].Value);
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal, so a'b becomes a''b; null
        /// passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

	}
}
