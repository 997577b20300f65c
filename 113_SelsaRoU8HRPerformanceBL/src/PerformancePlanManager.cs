/*
 * Manages performance-evaluation plan rows in hr_pf_Plan through the base collection manager
 * contract. Check rejects duplicate plan codes or names. Add and Update copy a business item's
 * attributes onto a table record and then save further settings, while Remove deletes dependent
 * read-power rows and the plan's PfTable projects before the plan row itself. Lifecycle methods
 * start a plan's tables, seal or unseal it, and move the stored rPlanState code forward when every
 * related row meets a condition. Query helpers return plans and projects as object lists or as XML
 * under a single root element, and AllocateAuth grants authorization rows to the operators linked
 * to given people.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using ADODB;
using System.Xml;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using System.Data;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Performance.TableSchema;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// Exposes the manager to COM with an automatically generated dual interface, so COM clients
    /// can call its public methods and properties either by name or through the interface table.
    /// The instance holds the selection SQL for ChildCount and a shared broker used by most of its
    /// queries.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    /// <summary>
    /// 业绩评估计划的集合管理器
    /// </summary>
    public class PerformancePlanManager : BaseCollectionManager
    {
        /// <summary>
        /// 业绩考评计划的表代码
        /// </summary>
        public  const string sMainTableCode = "hr_pf_Plan";

        /// <summary>
        /// 业绩考评计划的主键代码
        /// </summary>
        public  const string sMainTablePK = "PK_hr_pf_Plan";

        #region 实现父类的抽象方法
        /// <summary>
        /// 调用保存方法
        /// </summary>
        /// <param name="NewObject">需要保存的业务类</param>
        /// <returns></returns>
        public override ResultInfo Add(BaseBussinessItem NewObject)
        {
            // Add writes the item in up to three steps, and each step's result replaces the one
            // before it: the table record insert, then the view-policy save, then SaveTableSql
            // when TempGUID holds a non-empty value. A failed insert returns at once. Otherwise
            // the caller gets the last step's result, so a view-policy failure is returned only
            // when no table SQL is saved after it.
            ResultInfo r_Info = new ResultInfo();

            //取出要保存的业务类的字段集合，将新数据加入到数据库表中

            
            BaseRecordItem r_Item = new BaseRecordItem(sMainTableCode);

            
            // Each attribute name carries a table code and a field code. The item's attribute
            // store is keyed by "TableCode-FieldCode", for example "hr_pf_Plan-vPlanName", which
            // is the form GetDefaultItem and GetBussinessItem use when filling it.
            ArrayList r_Array = NewObject.GetAttribNameList();

            int m;
            string keyvalue;
            ExtendDataType r_Value;

            for (m = 0; m < r_Array.Count; m++)
            {
                keyvalue = ((ExtendFieldName)r_Array[m]).TableCode + "-" + ((ExtendFieldName)r_Array[m]).FieldCode;

                r_Value = NewObject.GetAttrib(keyvalue);

                // The record is keyed by field code alone, so two attributes with the same field
                // code under different table codes would write the same column, and the later one
                // wins.
                r_Item.SetFieldValue(((ExtendFieldName)r_Array[m]).FieldCode , r_Value);
            }


            // The insert must succeed before the view policy and table SQL are saved; returning
            // here leaves those later steps unrun.
            r_Info = TableRecordAccesser.Add(r_Item);

            if (!r_Info.ISSuccess)
            {
                return r_Info;
            }


            //保存数据角色
            PerformancePlan r_Plan = (PerformancePlan)NewObject;

            // The cast assumes NewObject is a PerformancePlan; any other BaseBussinessItem throws
            // InvalidCastException here, after the row has already been inserted.
            r_Info = r_Plan.ViewPolicy.SaveViewPolicySetting();

            //是否生成Sql语句
            GuidEX tmptempEX = ((PerformancePlan)NewObject).TempGUID;

            // Table SQL is generated only when TempGUID is not null, not flagged null and not
            // empty; otherwise the view-policy result is what Add returns.
            if (tmptempEX != null && !tmptempEX.IsNull && tmptempEX.Value != "")
            {
                r_Info = ((PerformancePlan)NewObject).SaveTableSql();

                if (r_Info.ISSuccess)
                {
                    tmptempEX = null;
                }

            }

            return r_Info;
        }

        /// <summary>
        /// 保存之前检查业务类的合法性 
        /// 检查编码或名称是否重复
        /// </summary>
        /// <param name="NewObject"></param>
        /// <returns></returns>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            // Both lookups exclude the item's own row by primary key, so an item being edited does
            // not collide with its stored self. The plan code is checked before the name, and only
            // the first duplicate found is reported.
            ResultInfo r_Info = new ResultInfo();

            //检查编码是否重复
            if (IsFieldValueRepeated(sMainTableCode, "vPlanCode", ((PerformancePlan)NewObject).GetAttrib("vPlanCode").Value, "PK_hr_pf_Plan <> '" + EscapeSqlValue(NewObject.ObjectGUID.Value) + "'").ISSuccess)
            {
                // Reaching here means IsFieldValueRepeated reported success, which it does when
                // another plan has this code, when its recordset is null, or when its query
                // throws.
                r_Info.ISSuccess = false;

                r_Info.ErrorMessage = "计划编码重复";

                return r_Info;
            }

            //检查名称是否重复

            if (IsFieldValueRepeated(sMainTableCode, "vPlanName", ((PerformancePlan)NewObject).GetAttrib("vPlanName").Value, "PK_hr_pf_Plan <> '" + EscapeSqlValue(NewObject.ObjectGUID.Value) + "'").ISSuccess)
            {
                r_Info.ISSuccess = false;

                r_Info.ErrorMessage = "计划名称重复";

                return r_Info;
            }

            // Success is set explicitly, and only after both lookups found no other plan with the
            // same code or name.
            r_Info.ISSuccess = true;

            return r_Info;

        }

        /// <summary>
        /// 根据默认的表结构返回默认的数据库业务类


        /// </summary>
        /// <returns></returns>
        public override BaseBussinessItem GetDefaultItem()
        {
            // Builds a new, unsaved plan from the table's default record. Each non-null default
            // value is copied under the key "hr_pf_Plan-" plus the field name, for example
            // "hr_pf_Plan-vPlanCode". A missing default record or field list gives null instead of
            // an item.
            PerformancePlan r_Item = new PerformancePlan();


            //默认情况下，一个业务类的字段的就是这个表的字段


            BaseRecordItem r_RecordItem = TableRecordAccesser.GetDefaultRecordItem(sMainTableCode);


            if (r_RecordItem == null)
            {
                return null;
            }

            StringCollection r_Collecion = r_RecordItem.GetFieldNameList();

            if (r_Collecion == null)
            {
                return null;
            }
            for (int i = 0; i < r_Collecion.Count; i++)
            {
                //取出值
                ExtendDataType r_Value = r_RecordItem.GetFieldValue(r_Collecion[i]);

                if (r_Value != null)
                {
                    r_Item.SetAttrib(sMainTableCode + "-" + r_Collecion[i], r_Value);
                }
            }


            // Marks the item NEW and gives it a plan code from CodeAutoGener, built from the fixed
            // prefix argument and today's date.
            r_Item.DataType = DataExistType.NEW;

            r_Item.PlanCode = CodeAutoGener.GenCode(new StringEX("PF0201"), new DateEX(DateTime.Today.ToString()));

            return r_Item;
        }

        /// <summary>
        /// Loads the stored hr_pf_Plan row for ObjectID into a new PerformancePlan, copying fields
        /// the same way GetDefaultItem copies defaults. It returns null when no record or field
        /// list comes back. Fields whose value is null are skipped, so they are absent from the
        /// item's attributes instead of being stored as empty.
        /// </summary>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {
            PerformancePlan r_Item = new PerformancePlan();

            BaseRecordItem r_RecordItem = TableRecordAccesser.GetRecordItem(sMainTableCode, ObjectID);


            if (r_RecordItem == null)
            {
                return null;
            }

            StringCollection r_Collecion = r_RecordItem.GetFieldNameList();

            if (r_Collecion == null)
            {
                return null;
            }
            for (int i = 0; i < r_Collecion.Count; i++)
            {
                //取出值
                ExtendDataType r_Value = r_RecordItem.GetFieldValue(r_Collecion[i]);

                if (r_Value != null)
                {
                    r_Item.SetAttrib(sMainTableCode + "-" + r_Collecion[i], r_Value);
                }
            }


            // A null ObjectID is treated as a request for a new plan. If the accessor still
            // returns a record, the item is marked NEW and receives a freshly generated plan code,
            // as in GetDefaultItem.
            if (ObjectID.IsNull)
            {
                r_Item.DataType = DataExistType.NEW;

                r_Item.PlanCode = CodeAutoGener.GenCode(new StringEX("PF0201"), new DateEX(DateTime.Today.ToString()));
            }


            return r_Item;
        }

        /// <summary>
        /// Deletion runs in a fixed order: the reference check, the seal and status check, the
        /// read-power rows, the plan's PfTable projects through PerformanceProjectManager, and
        /// finally the plan row. A failing step returns its ResultInfo and stops every later step.
        /// </summary>
        public override ResultInfo Remove(string ObjectGUID)
        {
            ResultInfo r_Info = new ResultInfo();

            RefrenceChecker r_Checker = new RefrenceChecker();

            // Rows in other tables that still reference this plan block deletion; the failure from
            // HasNoRef is passed back unchanged.
            r_Info = RefrenceChecker.HasNoRef(sMainTableCode, sMainTablePK, new GuidEX(ObjectGUID));

            if (!r_Info.ISSuccess)
            {
                return r_Info;
            }

            // HasPlanNotEnloped chooses the path below: success means the plan row exists and is
            // not sealed.
            r_Info = HasPlanNotEnloped(ObjectGUID);

            if (r_Info.ISSuccess)
            {
                PlanStatus r_Status = GetPlanStatus(ObjectGUID);

                // An unsealed plan may be deleted only while its status is Institute, FeedBacking
                // or Closed. In any other status the plan is refused.
                if (r_Status != PlanStatus.Institute && r_Status != PlanStatus.FeedBacking && r_Status != PlanStatus.Closed)
                {
                    r_Info.ISSuccess = false;

                    r_Info.ErrorMessage = "计划已启动并且尚未完成或封存，不能删除";

                    return r_Info;
                }

            }
            else
            {
                // These codes come from HasPlanNotEnloped. "0" means sealed and "1" means the row
                // is gone, and both let deletion continue without the status check. "2", a query
                // failure, or any other code stops the removal here.
                if (r_Info.ErrorCode != "1" && r_Info.ErrorCode != "0")
                {
                    return r_Info;
                }
            }

            //删除角色权限
            TableRecordAccesser.RemoveList("hr_pf_ReadPower", "fk_PK_hr_pf_Plan='" + EscapeSqlValue(ObjectGUID) + "'");


            // The read-power rows are deleted before this call, so if a project removal fails, the
            // plan is left with its read-power rows already gone.
            r_Info = RemoveProjectUnderPlan(ObjectGUID);

            if (!r_Info.ISSuccess)
            {
                return r_Info;
            }

            // The plan row is reached only after every PfTable under the plan was removed without
            // error.
            r_Info = TableRecordAccesser.Remove(sMainTableCode, new GuidEX(ObjectGUID));

            return r_Info;

        }

        /// <summary>
        /// Removes by the item's GUID through Remove(string). A null item fails with an
        /// invalid-object message before any database work is done.
        /// </summary>
        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            ResultInfo r_Info = new ResultInfo();

            if (NewObject == null)
            {
                r_Info.ISSuccess = false;
                r_Info.ErrorMessage = "对象无效";
                return r_Info;
            }

            return Remove(NewObject.ObjectGUID.Value);
        }

        /// <summary>
        /// Update uses the item's TimeFlag for optimistic concurrency. Unless CheckRecordItemStatus
        /// still reports the row as EXIST for this GUID and flag, the update is refused with a
        /// modified-or-deleted message and nothing is written.
        /// </summary>
        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            ResultInfo r_Info = new ResultInfo();
            //先检查对象的状态，判断数据是否被修改或删除


            if (TableRecordAccesser.CheckRecordItemStatus(sMainTableCode, ModifyedObject.ObjectGUID, ModifyedObject.TimeFlag) != DataExistType.EXIST)
            {
                r_Info.ISSuccess = false;
                r_Info.ErrorMessage = "数据记录已被修改或删除";

                return r_Info;
            }

            // The current row is reloaded and only the item's attributes are written over it, so
            // columns the item does not carry keep their stored values.
            BaseRecordItem r_BaseItem = TableRecordAccesser.GetRecordItem(sMainTableCode, ModifyedObject.ObjectGUID);

            if (r_BaseItem == null)
            {
                // If the row disappeared between the status check and this read, the call reports
                // success without writing anything.
                r_Info.ISSuccess = true;
                return r_Info;
            }


            // Attributes are read with the same "TableCode-FieldCode" key form used in Add.
            ArrayList r_Array = ModifyedObject.GetAttribNameList();

            int i;

            string key;
            ExtendDataType r_Value;
            for (i = 0; i < r_Array.Count; i++)
            {
                key = ((ExtendFieldName)r_Array[i]).TableCode + "-" + ((ExtendFieldName)r_Array[i]).FieldCode;

                r_Value = ModifyedObject.GetAttrib(key);

                // Seal and state have their own operations (EnlopePlan, UnEnlopePlan, AutoUpdatePlanStatus).
                if (((ExtendFieldName)r_Array[i]).FieldCode.ToLower() != "bSeal".ToLower() && 
                    ((ExtendFieldName)r_Array[i]).FieldCode.ToLower() != "rPlanState".ToLower()  )
                {
                    r_BaseItem.SetFieldValue(((ExtendFieldName)r_Array[i]).FieldCode, r_Value);
                }
            }


            // Table SQL is generated only after the row update succeeds, under the same TempGUID
            // rule as Add. Without a TempGUID, the update result itself is returned.
            r_Info = TableRecordAccesser.Update(r_BaseItem);

            if (!r_Info.ISSuccess)
            {
                return r_Info;
            }


            PerformancePlan r_Plan = (PerformancePlan)ModifyedObject;

            //是否生成Sql语句
            GuidEX tmptempEX = r_Plan.TempGUID;

            if (tmptempEX != null && !tmptempEX.IsNull && tmptempEX.Value != "")
            {
                r_Info = r_Plan.SaveTableSql();

                if (r_Info.ISSuccess)
                {
                    tmptempEX = null;
                }
            }

            return r_Info;
        }


        /// <summary>
        /// 解封取消时，生成SQL
        /// </summary>
        /// <param name="Object"></param>
        /// <returns></returns>
        public ResultInfo Cancel(BaseBussinessItem Object)
        {
            // Starts from a success result, so a plan without a usable TempGUID returns success
            // without doing any work. Otherwise CancelTableSql's result is returned. The cast
            // throws InvalidCastException for items that are not a PerformancePlan.
            PerformancePlan r_BaseItem = (PerformancePlan)Object;

            ResultInfo r_Info = new ResultInfo(true );

            //判断是否生成语句
            GuidEX tmptempEX = r_BaseItem.TempGUID;

            if (tmptempEX != null && !tmptempEX.IsNull && tmptempEX.Value != "")
            {
                //生成解封的SQL语句

                r_Info = ((PerformancePlan)Object).CancelTableSql();

                if (r_Info.ISSuccess)
                {
                    tmptempEX = null;
                }
            }

            return r_Info;
        }

        public override int ChildCount
        {
            get 
            {
                // Counts the rows selected by DataRange's SelectString through a fresh
                // PersistBroker, so every read of ChildCount runs the query again.
                PersistBroker r_Broker = new PersistBroker();

                return r_Broker.Query(DataRange.SelectString).RecordCount;
            }
        }

        /// <summary>
        /// Holds the selection SQL that ChildCount runs. It starts as a new SQLEntity, and callers
        /// replace it through the DataRange setter.
        /// </summary>
        private SQLEntity _DataRange = new SQLEntity();

        /// <summary>
        /// Shared broker for most queries and updates in this manager. ChildCount,
        /// IsFieldValueRepeated, GetFieldValue, and AllocateAuth when given a null connection
        /// create their own broker instead.
        /// </summary>
        private PersistBroker _Broker = new PersistBroker();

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

        #endregion
        /// <summary>
        /// 计划启动
        /// </summary>
        /// <param name="PlanID"></param>
        /// <returns></returns>
        public ResultInfo StartUpPlan(string PlanID)
        {
            // Starting is allowed only when HasPlanNotStart succeeds. Each PfTable row of the plan
            // is then started in turn through PerformanceProjectManager.StartPfTable. The first
            // table that fails stops the loop and its result is returned, and tables started
            // before it are not reverted here. A plan with no tables returns the HasPlanNotStart
            // success.
            ResultInfo r_Info = new ResultInfo();

            string sSql = "";
            string strTableID = "";

            PerformanceProjectManager r_ProjectManager = new PerformanceProjectManager();
            r_Info = HasPlanNotStart(PlanID);
            if (!(r_Info.ISSuccess))
            {
                return r_Info;
            }

            //取得该计划的所有表单
            sSql = "select PK_hr_pf_PfTable from hr_pf_PfTable where fk_PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";

            try
            {
                // A null recordset and a thrown exception both become a database-access failure;
                // for an exception, its message is appended to the text.
                Recordset s_Record = _Broker.Query(sSql);

                if (s_Record != null)
                {
                    while (!s_Record.EOF)
                    {

                        strTableID = Convert.ToString(s_Record.Fields[0].Value);

                        //启动表单
                        r_Info = r_ProjectManager.StartPfTable(strTableID);

                        if (!(r_Info.ISSuccess))
                        {
                            // The recordset is closed before each early return so the query's
                            // cursor is not left open.
                            s_Record.Close();

                            return r_Info;
                            
                        }

                        s_Record.MoveNext();

                    }

                    s_Record.Close();


                }
                else
                {
                    r_Info.ISSuccess = false;

                    r_Info.ErrorMessage = "访问数据库错误";

                    return r_Info;
                }

            }
            catch (Exception ex)
            {
                r_Info.ISSuccess = false;

                r_Info.ErrorMessage = "访问数据库错误，" + ex.Message;

                return r_Info;
            }

            return r_Info;

        }

        /// <summary>
        /// Sealing is idempotent. A plan that is already sealed (ErrorCode "0") returns a fresh
        /// success. A deleted plan ("1") or a query failure ("2") returns HasPlanNotEnloped's
        /// failure unchanged. Otherwise bSeal is set to '1' and ExecNoData's result is returned.
        /// </summary>
        public ResultInfo EnlopePlan(string PlanID)
        {
            string sSql = "";

            ResultInfo r_Info = new ResultInfo();

            r_Info = HasPlanNotEnloped(PlanID);
            
            if (!(r_Info.ISSuccess))
            {
                if (r_Info.ErrorCode == "0")
                {
                    return new ResultInfo(true);
                }
                return r_Info;   
            }


            sSql = "update hr_pf_Plan set bSeal='1' where PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";

            r_Info = _Broker.ExecNoData(sSql);

            return r_Info;

        }

        public ResultInfo UnEnlopePlan(string PlanID)
        {
            ResultInfo r_Info = new ResultInfo();

            // Clears bSeal with no precheck, so it runs whether or not the plan exists or was
            // sealed. The result is whatever ExecNoData reports.
            string sSql = "update hr_pf_Plan set bSeal='0' where PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";

            r_Info = _Broker.ExecNoData(sSql);


            return r_Info;


        }

        /// <summary>
        /// Success means the plan row exists and is not sealed. Otherwise ErrorCode tells why: "0"
        /// for sealed, "1" for no row with this ID, "2" for a null recordset or an exception.
        /// Remove and EnlopePlan branch on these exact codes.
        /// </summary>
        public ResultInfo HasPlanNotEnloped(string PlanID)
        {
            ResultInfo r_Info = new ResultInfo();

            string sSql = "select isnull(bSeal,0) as bSeal from hr_pf_Plan where PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";


            try
            {
                Recordset s_Record = _Broker.Query(sSql);

                if (s_Record != null)
                {
                    if (!s_Record.EOF)
                    {
                        // The isnull in the query turns a null bSeal into 0, so an unset flag
                        // counts as unsealed. It also keeps DBNull away from Convert.ToBoolean,
                        // which throws on DBNull.
                        if (!Convert.ToBoolean(s_Record.Fields[0].Value ))
                        {
                            r_Info.ISSuccess = true;
                        }
                        else
                        {
                            r_Info.ErrorMessage = "计划已封存";

                            r_Info.ErrorCode = "0";
                        }
                    }
                    else
                    {
                        r_Info.ErrorMessage = "计划已被删除";
                        r_Info.ErrorCode = "1";
                    }



                    s_Record.Close();

                }
                else
                {
                    r_Info.ErrorMessage = "访问数据库错误";
                    r_Info.ErrorCode = "2";
                }
            }
            catch (Exception ex)
            {
                r_Info.ErrorMessage = "访问数据库错误，"+ ex.Message;
                r_Info.ErrorCode = "2";
            }

            return r_Info;
        }

        /// <summary>
        /// Follows the same pattern and codes as HasPlanNotEnloped, but for bStartup, with a null
        /// flag counting as not started. Success means the row exists and has not been started. The
        /// codes are "0" for started, "1" for a missing row and "2" for a database failure.
        /// </summary>
        public ResultInfo HasPlanNotStart(string PlanID)
        {
            ResultInfo r_Info = new ResultInfo();

            string sSql = "select isnull(bStartup,0) as bStartup,rPlanState from hr_pf_Plan where PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";


            try
            {
                Recordset s_Record = _Broker.Query(sSql);

                if (s_Record != null)
                {
                    if (!s_Record.EOF)
                    {
                        if (Convert.ToBoolean(s_Record.Fields[0].Value))
                        {
                            r_Info.ErrorMessage = "计划已启动";
                            r_Info.ErrorCode = "0";
                        }
                        else
                        {
                            r_Info.ISSuccess = true;
                        }
                    }
                    else
                    {
                        r_Info.ErrorMessage = "计划已被删除";
                        r_Info.ErrorCode = "1";
                    }
                    s_Record.Close();

                }
                else
                {
                    r_Info.ErrorMessage = "访问数据库错误";
                    r_Info.ErrorCode = "2";
                }
            }
            catch (Exception ex)
            {
                r_Info.ErrorMessage = "访问数据库错误，" + ex.Message;
                r_Info.ErrorCode = "2";
            }

            return r_Info;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string Value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example, O'Brien becomes O''Brien. A null value passes through as null, and no other
            // characters are changed.
            return Value == null ? null : Value.Replace("'", "''");
        }

        /// <summary>
        /// 判断业务类某个字段是否有重复值 
        /// </summary>
        /// <param name="TableCode"></param>
        /// <param name="FieldCode"></param>
        /// <param name="FieldValue"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        private ResultInfo IsFieldValueRepeated(string TableCode, string FieldCode, string FieldValue, string Where)
        {
            // Only an empty, non-null recordset sets ISSuccess to false. A matching row, a null
            // recordset or an exception all leave it true, so success here means the value counts
            // as repeated. TableCode, FieldCode and Where go into the SQL as given, and only
            // FieldValue is escaped. Where must not be null, because Trim is called on it outside
            // the try.
            ResultInfo r_Info = new ResultInfo();

            r_Info.ISSuccess = true;


            PersistBroker r_Broker = new PersistBroker();

            Recordset r_Record = null;

            string sSql = "select 1 from " + TableCode + " where " + FieldCode + "='" + EscapeSqlValue(FieldValue) + "'";

            if (Where.Trim() != "")
            {
                sSql = sSql + " and " + Where;
            }

            try
            {
                r_Record = r_Broker.Query(sSql);

                if (r_Record != null && r_Record.EOF)
                {
                    r_Info.ISSuccess = false;
                }
            }
            catch (Exception)
            {

            }
            
            return r_Info;

        }

        /// <summary>
        /// 根据传递的SQL语句获得某个记录的某个字段的值 
        /// </summary>
        /// <param name="TableCode"></param>
        /// <param name="FieldCode"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        private string GetFieldValue(string TableCode, string FieldCode, string Where)
        {
            // Builds a query for one column, converted to varchar(100), with a null value read as
            // an empty string. Where is appended after "where" without escaping, and an exception
            // yields an empty string.
            string r_Value = "";

            PersistBroker r_Broker = new PersistBroker();

            Recordset r_Record = null;

            string sSql = "select convert(varchar(100),isnull(" + FieldCode + ",'') from " + TableCode;

            if (Where.Trim() != "")
            {
                sSql = sSql + " where " + Where;
            }


            try
            {
                r_Record = r_Broker.Query(sSql);

                if (r_Record != null && r_Record.EOF)
                {
                    r_Value = Convert.ToString(r_Record.Fields[0].Value);

                }
            }
            catch (Exception)
            {

            }

            return r_Value;
        }

        /// <summary>
        /// 根据条件返回业务对象集合的Xml格式
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public string GetIndexListXml(string Where)
        {
            // Lists plans joined with their PfTable rows as XML, one Plan element per joined row
            // under root. A plan with three tables appears three times, and a plan with none
            // appears once with empty table attributes. Rows are ordered with started plans first,
            // then by name. Any exception yields an empty "<root></root>".
            try
            {
                XmlDocument r_Doc = new XmlDocument();

                XmlNode r_Node;

                XmlAttribute r_Attrib;

                string sSql = "select PK_hr_pf_Plan,vPlanCode,vPlanName,bSeal,rPlanState,PK_hr_pf_PfTable,vMeasureTableCode,vMeasureTableName from hr_pf_Plan left join hr_pf_PfTable  on hr_pf_Plan.PK_hr_pf_Plan=hr_pf_PfTable.fk_PK_hr_pf_Plan ";

             

                // The caller's Where is appended verbatim, so it must already be valid SQL with
                // its own quoting.
                if (Where.Trim() != "")
                {
                    sSql = sSql + " where " + Where;
                }

                sSql = sSql + " order by hr_pf_Plan.bStartup desc,hr_pf_Plan.vPlanName";

                r_Doc.LoadXml("<root></root>");

                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null)
                {

                    while (!r_Record.EOF)
                    {
                        r_Node = r_Doc.CreateElement("Plan");

                        r_Attrib = r_Doc.CreateAttribute(sMainTablePK);
                        // Braces around the GUID text are removed, so clients receive the bare
                        // GUID form.
                        r_Attrib.Value = r_Record.Fields[sMainTablePK].Value.ToString().Replace("{", "").Replace("}", ""); ;
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vPlanCode");
                        r_Attrib.Value = r_Record.Fields["vPlanCode"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vPlanName");
                        r_Attrib.Value = r_Record.Fields["vPlanName"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("bSeal");
                        // Concatenating with "" turns a DBNull flag into an empty string instead
                        // of throwing. A bit value arrives as a bool and is written as "True" or
                        // "False".
                        r_Attrib.Value = "" + r_Record.Fields["bSeal"].Value;
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("rPlanState");
                        r_Attrib.Value = r_Record.Fields["rPlanState"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);


                        r_Attrib = r_Doc.CreateAttribute("PK_hr_pf_PfTable");
                        // For a plan with no table, the joined key is DBNull, which becomes an
                        // empty attribute.
                        r_Attrib.Value = r_Record.Fields["PK_hr_pf_PfTable"].Value.ToString().Replace("{", "").Replace("}", ""); ;
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vMeasureTableCode");
                        r_Attrib.Value = r_Record.Fields["vMeasureTableCode"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vMeasureTableName");
                        r_Attrib.Value = r_Record.Fields["vMeasureTableName"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        // FirstChild is the root element loaded above, so every Plan element
                        // becomes a direct child of root.
                        r_Doc.FirstChild.AppendChild(r_Node);

                        r_Record.MoveNext();
                    }

                    r_Record.Close();
                }

                return r_Doc.OuterXml;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                return "<root></root>";
            }


        }

        /// <summary>
        /// 取得计划列表
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public ArrayList GetPlanListByCols(string Where)
        {
            // Returns PerformancePlan objects that carry only the key, code, name and seal flag.
            // These attributes are keyed by bare column names, not by the "hr_pf_Plan-field" form
            // that GetBussinessItem uses. On an exception, the list built so far is returned and
            // the message is written only to the console.
            ArrayList r_Array = new ArrayList();

            try
            {

                string sSql = "select PK_hr_pf_Plan,vPlanCode,vPlanName,bSeal,rPlanState from hr_pf_Plan ";

                if (Where.Trim() != "")
                {
                    sSql = sSql + " where " + Where;
                }

                // Started plans come first (bStartup descending), then plans are ordered by name.
                sSql = sSql + " order by bStartup desc,vPlanName";

                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null)
                {

                    while (!r_Record.EOF)
                    {
                        PerformancePlan r_Plan = new PerformancePlan();

                        r_Plan.SetAttrib(sMainTablePK, new GuidEX(Convert.ToString(r_Record.Fields[sMainTablePK].Value)));

                        r_Plan.SetAttrib("vPlanCode", new StringEX(Convert.ToString(r_Record.Fields["vPlanCode"].Value)));

                        r_Plan.SetAttrib("vPlanName", new StringEX(Convert.ToString(r_Record.Fields["vPlanName"].Value)));

                        r_Plan.SetAttrib("bSeal", new BoolEx(Convert.ToString(r_Record.Fields["bSeal"].Value)));

                        r_Array.Add(r_Plan);

                        r_Record.MoveNext();
                    }

                    r_Record.Close();
                }

                return r_Array;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                return r_Array;
            }

        }

        /// <summary>
        /// 取得计划列表
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public string GetPlanListByXml(string Where)
        {
            // Runs the same plan query and ordering as GetPlanListByCols and serializes one Plan
            // element per hr_pf_Plan row, with GUID braces removed. There is no join, so tables do
            // not duplicate plans. Any exception yields an empty "<root></root>".
            try
            {
                XmlDocument r_Doc = new XmlDocument();

                XmlNode r_Node;

                XmlAttribute r_Attrib;

                string sSql = "select PK_hr_pf_Plan,vPlanCode,vPlanName,bSeal,rPlanState from hr_pf_Plan";

                if (Where.Trim() != "")
                {
                    sSql = sSql + " where " + Where;
                }

                sSql = sSql + " order by bStartup desc,vPlanName";

                r_Doc.LoadXml("<root></root>");

                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null)
                {

                    while (!r_Record.EOF)
                    {
                        r_Node = r_Doc.CreateElement("Plan");

                        r_Attrib = r_Doc.CreateAttribute(sMainTablePK);
                        r_Attrib.Value = r_Record.Fields[sMainTablePK].Value.ToString().Replace("{", "").Replace("}", "");
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vPlanCode");
                        r_Attrib.Value = r_Record.Fields["vPlanCode"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vPlanName");
                        r_Attrib.Value = r_Record.Fields["vPlanName"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("bSeal");
                        r_Attrib.Value = "" + r_Record.Fields["bSeal"].Value;
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("rPlanState");
                        r_Attrib.Value = r_Record.Fields["rPlanState"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Doc.FirstChild.AppendChild(r_Node);

                        r_Record.MoveNext();
                    }

                    r_Record.Close();
                }

                return r_Doc.OuterXml;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                return "<root></root>";
            }

        }

        /// <summary>
        /// 取得项目列表
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public ArrayList GetProjectListByCols(string Where)
        {
            // Builds PerformanceProject objects for hr_pf_PfTable rows in name order, keyed by
            // bare column names. rTable is set only when its text is non-empty, so a null
            // reference leaves the attribute absent. A row whose conversion throws, such as a null
            // bAudit passed to Convert.ToBoolean, ends the loop, and the partial list is returned.
            ArrayList r_Array = new ArrayList();

            try
            {

                string sSql = "select PK_hr_pf_PfTable,vMeasureTableCode,vMeasureTableName,fk_PK_hr_pf_Plan,rCheckType,rTableType,bAudit,vScoreFormula,rTable from " +
                " hr_pf_PfTable ";

                if (Where.Trim() != "")
                {
                    sSql = sSql + " where " + Where;
                }
                
                sSql = sSql + " order by vMeasureTableName ";

                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null)
                {

                    while (!r_Record.EOF)
                    {
                        PerformanceProject r_Project = new PerformanceProject();

                        r_Project.SetAttrib("PK_hr_pf_PfTable", new GuidEX(Convert.ToString(r_Record.Fields["PK_hr_pf_PfTable"].Value)));

                        r_Project.SetAttrib("vMeasureTableCode", new StringEX(Convert.ToString(r_Record.Fields["vMeasureTableCode"].Value)));

                        r_Project.SetAttrib("vMeasureTableName", new StringEX(Convert.ToString(r_Record.Fields["vMeasureTableName"].Value)));

                        r_Project.SetAttrib("fk_PK_hr_pf_Plan", new StringEX(Convert.ToString(r_Record.Fields["fk_PK_hr_pf_Plan"].Value)));

                        r_Project.SetAttrib("rCheckType", new StringEX(Convert.ToString(r_Record.Fields["rCheckType"].Value)));

                        r_Project.SetAttrib("rTableType", new StringEX(Convert.ToString(r_Record.Fields["rTableType"].Value)));

                        r_Project.SetAttrib("bAudit", new BoolEx(Convert.ToBoolean(r_Record.Fields["bAudit"].Value)));

                        r_Project.SetAttrib("vScoreFormula", new StringEX(Convert.ToString(r_Record.Fields["vScoreFormula"].Value)));


                        if (r_Record.Fields["rTable"].Value.ToString() != "")
                        {
                            r_Project.SetAttrib("rTable", new GuidEX(Convert.ToString(r_Record.Fields["rTable"].Value)));
                        }

                       

                        r_Array.Add(r_Project);

                        r_Record.MoveNext();
                    }

                    r_Record.Close();
                }

                return r_Array;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                return r_Array;
            }

        }

        /// <summary>
        /// 取得项目列表
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public string GetProjectListByXml(string Where)
        {
            // XML form of GetProjectListByCols: one Project element per PfTable row, with braces
            // removed from both GUID keys. Unlike the object form, rTable is always written (as an
            // empty string when null), and a null bAudit is tolerated through string
            // concatenation.
            try
            {
                XmlDocument r_Doc = new XmlDocument();

                XmlNode r_Node;

                XmlAttribute r_Attrib;

                string sSql = "select PK_hr_pf_PfTable,vMeasureTableCode,vMeasureTableName,fk_PK_hr_pf_Plan,rCheckType,rTableType,bAudit,vScoreFormula,rTable from " +
                " hr_pf_PfTable ";

                if (Where.Trim() != "")
                {
                    sSql = sSql + " where " + Where;
                }

                sSql = sSql + " order by  vMeasureTableName ";

                r_Doc.LoadXml("<root></root>");

                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null)
                {
                    while (!r_Record.EOF)
                    {
                        r_Node = r_Doc.CreateElement("Project");

                        r_Attrib = r_Doc.CreateAttribute("PK_hr_pf_PfTable");
                        r_Attrib.Value = r_Record.Fields["PK_hr_pf_PfTable"].Value.ToString().Replace("{", "").Replace("}", "");
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vMeasureTableCode");
                        r_Attrib.Value = r_Record.Fields["vMeasureTableCode"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("vMeasureTableName");
                        r_Attrib.Value = r_Record.Fields["vMeasureTableName"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("fk_PK_hr_pf_Plan");
                        r_Attrib.Value = r_Record.Fields["fk_PK_hr_pf_Plan"].Value.ToString().Replace("{", "").Replace("}", "");
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("rCheckType");
                        r_Attrib.Value = r_Record.Fields["rCheckType"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);


                        r_Attrib = r_Doc.CreateAttribute("rTableType");
                        r_Attrib.Value = r_Record.Fields["rTableType"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                         r_Attrib = r_Doc.CreateAttribute("bAudit");
                        r_Attrib.Value ="" +  r_Record.Fields["bAudit"].Value;
                        r_Node.Attributes.Append(r_Attrib);


                        r_Attrib = r_Doc.CreateAttribute("vScoreFormula");
                        r_Attrib.Value = r_Record.Fields["vScoreFormula"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);

                        r_Attrib = r_Doc.CreateAttribute("rTable");
                        r_Attrib.Value = r_Record.Fields["rTable"].Value.ToString();
                        r_Node.Attributes.Append(r_Attrib);



                        r_Doc.FirstChild.AppendChild(r_Node);

                        r_Record.MoveNext();
                    }

                    r_Record.Close();
                }

                return r_Doc.OuterXml;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);

                return "<root></root>";
            }

        }

        /// <summary>
        /// 取得计划的当前状态
        /// </summary>
        /// <param name="PlanID"></param>
        /// <returns></returns>
        public PlanStatus GetPlanStatus(string PlanID)
        {
            // Reads rPlanState, with isnull defaulting it to '1', and maps it with
            // DBValueToPlanStatus. It falls back to Institute when the stored text is empty, the
            // plan row is missing or the query throws. A status that cannot be read therefore
            // passes Remove's status check.
            PlanStatus r_Status;

            // The plan instance is created only to use its DBValueToPlanStatus conversion.
            PerformancePlan r_Plan = new PerformancePlan();

            string sSql = "select  isnull(rPlanState,'1') as rPlanState from hr_pf_Plan where PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";

            try
            {
                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null && !r_Record.EOF)
                {
                    // An empty rPlanState maps straight to Institute without calling
                    // DBValueToPlanStatus.
                    if (("" + r_Record.Fields["rPlanState"].Value) == "")
                    {
                        r_Record.Close();
                        return PlanStatus.Institute;
                    }
                    r_Status = r_Plan.DBValueToPlanStatus(Convert.ToString("" + r_Record.Fields["rPlanState"].Value));
                    r_Record.Close();
                    return r_Status;
                }
            }
            catch (Exception)
            {


            }
            return PlanStatus.Institute;
        }

        /// <summary>
        /// 自动更新计划状态
        /// </summary>
        /// <param name="Stage"></param>
        /// <returns></returns>
        public ResultInfo AutoUpdatePlanStatus(string PlanID, PlanStatus Stage)
        {
            // Moves rPlanState one step forward only when the plan is at the expected code and no
            // related row is still pending. With Institute, '1' or null becomes '2'. Deeping moves
            // '2' to '3' once no check object of the plan's tables has an unset bReleaseState.
            // Evaluating moves '3' to '4' once every table detail has bSubmitState set.
            // WaitingChecking moves '4' to '5' once every check object has bAuditState set.
            // FeedBacking moves '5' to '6' once every feedback row is submitted.
            ResultInfo r_Info = new ResultInfo();

            string sSql ="";

            string sSql1 = "";

            // The ID is escaped once here and reused in every statement below.
            string sPlanID = EscapeSqlValue(PlanID);

            if (Stage == PlanStatus.Institute)
            {
                // Through isnull, the guard also accepts a plan whose rPlanState was never set.
                sSql = "select rPlanState from hr_pf_plan where PK_hr_pf_plan='" + sPlanID + "' and isnull(rPlanState,'1')='1'";

                sSql1 = "Update hr_pf_plan set rPlanState='2' where PK_hr_pf_plan='" + sPlanID + "'";
            }
            else if (Stage == PlanStatus.Deeping)
            {
                // The not-exists subquery joins check objects to this plan's PfTable rows. Any
                // check object with bReleaseState null or 0 blocks the step.
                sSql = "select rPlanState from hr_pf_plan where PK_hr_pf_plan='" + sPlanID + "'" +
                    " and " +
                    " rPlanState = '2' "+
                    " and not exists"+
                    "(select 1 from hr_pf_CheckObject,hr_pf_PfTable where fk_PK_hr_pf_PfTable=PK_hr_pf_PfTable and fk_PK_hr_pf_Plan='"+ sPlanID+  "'"  +
                    " and isnull(bReleaseState,0)=0 )";

                sSql1 = "Update hr_pf_plan set rPlanState='3' where PK_hr_pf_plan='" + sPlanID + "'";
            }
            else if (Stage == PlanStatus.Evaluating)
            {

                sSql = "select rPlanState from hr_pf_plan where PK_hr_pf_plan='" + sPlanID + "'" +
                    " and " +
                    " rPlanState = '3' " +
                    " and not exists" +
                    "(select 1 from hr_pf_TableDetail,hr_pf_PfTable where fk_PK_hr_pf_PfTable=PK_hr_pf_PfTable and fk_PK_hr_pf_Plan='" + sPlanID + "'" +
                    " and isnull(bSubmitState,0)=0 )";

                sSql1 = "Update hr_pf_plan set rPlanState='4' where PK_hr_pf_plan='" + sPlanID + "'";
            }
            else if (Stage == PlanStatus.WaitingChecking)
            {
                sSql = "select rPlanState from hr_pf_plan where PK_hr_pf_plan='" + sPlanID + "'" +
                    " and " +
                    " rPlanState = '4' " +
                    " and not exists" +
                    "(select 1 from hr_pf_CheckObject,hr_pf_PfTable where fk_PK_hr_pf_PfTable=PK_hr_pf_PfTable and fk_PK_hr_pf_Plan='" + sPlanID + "'" +
                    " and isnull(bAuditState,0)=0 )";

                sSql1 = "Update hr_pf_plan set rPlanState='5' where PK_hr_pf_plan='" + sPlanID + "'";

            }
            else if (Stage == PlanStatus.FeedBacking)
            {
                sSql = "select rPlanState from hr_pf_plan where PK_hr_pf_plan='" + sPlanID + "'" +
                    " and " +
                    " rPlanState = '5' " +
                    " and not exists" +
                    "(select 1 from hr_pf_FeedBack,hr_pf_PfTable where fk_PK_hr_pf_PfTable=PK_hr_pf_PfTable and fk_PK_hr_pf_Plan='" + sPlanID + "'" +
                    " and isnull(bsubmitstate,0)=0 )";

                sSql1 = "Update hr_pf_plan set rPlanState='6' where PK_hr_pf_plan='" + sPlanID + "'";

            }

            try
            {
                // The select acts as a guard: the update runs only when it returns a row. A stage
                // whose condition is not yet met changes nothing and still reports success.
                Recordset r_Record = _Broker.Query(sSql);

                if (r_Record != null && !r_Record.EOF)
                {
                    // The update's ResultInfo is not inspected; only a thrown exception turns this
                    // call into a failure.
                    _Broker.ExecNoData(sSql1);

                }

                //如果变为实施阶段，则需要判断是否有计划已经结束。如果结束了，需要回退
                if (Stage == PlanStatus.Deeping)
                {
                     // A plan at '3' that has a check object with bReleaseState null or 0 under
                     // its tables is set back to '2'. This check runs after every Deeping call,
                     // whether or not the forward step fired.
                     sSql = "select rPlanState from hr_pf_plan where PK_hr_pf_plan='" + sPlanID + "'" +
                    " and " +
                    " rPlanState = '3' " +
                    " and exists" +
                    "(select 1 from hr_pf_CheckObject,hr_pf_PfTable where fk_PK_hr_pf_PfTable=PK_hr_pf_PfTable and fk_PK_hr_pf_Plan='" + sPlanID + "'" +
                    " and isnull(bReleaseState,0)=0 )";

                    sSql1 = "Update hr_pf_plan set rPlanState='2' where PK_hr_pf_plan='" + sPlanID + "'";

                    r_Record = _Broker.Query(sSql);

                    if (r_Record != null && !r_Record.EOF)
                    {
                        _Broker.ExecNoData(sSql1);

                    }

                }
            }
            catch (Exception ex)
            {
                r_Info.ISSuccess = false;
                r_Info.ErrorMessage = ex.Message;
                return r_Info;
            }

            r_Info.ISSuccess = true;

            return r_Info;
        }

        /// <summary>
        /// 删除计划下面的项目
        /// </summary>
        /// <param name="PlanID"></param>
        /// <returns></returns>
        private ResultInfo RemoveProjectUnderPlan(string PlanID)
        {

            // Removes each PfTable row of the plan through PerformanceProjectManager.Remove,
            // stopping at the first failure and returning its result. Projects removed before that
            // failure stay removed. A plan with no tables succeeds.
            ResultInfo r_Info = new ResultInfo();

            string sSql = "";

            string strTableID = "";

            PerformanceProjectManager r_ProjectManager = new PerformanceProjectManager();

            //取得该计划的所有表单
            sSql = "select PK_hr_pf_PfTable from hr_pf_PfTable where fk_PK_hr_pf_Plan='" + EscapeSqlValue(PlanID) + "'";

            try
            {
                Recordset s_Record = _Broker.Query(sSql);

                if (s_Record != null)
                {
                    while (!s_Record.EOF)
                    {
                        strTableID = Convert.ToString(s_Record.Fields[0].Value);

                        r_Info = r_ProjectManager.Remove(strTableID);

                        if (!(r_Info.ISSuccess))
                        {
                            s_Record.Close();

                            return r_Info;

                        }

                        s_Record.MoveNext();

                    }

                    s_Record.Close();


                }
                else
                {
                    // Only ErrorMessage is set on this path. ISSuccess is not set to true, so it
                    // keeps the value ResultInfo was constructed with.
                    r_Info.ErrorMessage = "访问数据库错误";

                    return r_Info;
                }

            }
            catch (Exception ex)
            {
                r_Info.ErrorMessage = "访问数据库错误，" + ex.Message;

                return r_Info;
            }

            // Success is set explicitly, and only after every project under the plan was removed.
            r_Info.ISSuccess = true;
            return r_Info;
        }

        /// <param name="cAcc_Id">账套编码</param>
        /// <param name="cYear">年度</param>
        /// <param name="Conn">数据库联接</param>
        /// <param name="sPersonList">人员列表</param>
        /// <param name="IsMaster">是否为负责人</param>
        /// <param name="sErrorMsg">异常信息</param>
        /// <returns></returns>
        public ResultInfo AllocateAuth(string cAcc_Id, string cYear, ADODB.Connection Conn, string sPersonList, bool IsMaster, ref string sErrorMsg)
        {
            // Grants the fixed authorization IDs in UFSystem's ua_holdauth to the operators linked
            // to the given people, for one account and year. sPersonList is a comma-separated list
            // of person numbers. People with no linked operator are appended to sErrorMsg, which
            // is never reset here, with wording chosen by IsMaster. An empty list returns success,
            // and any exception returns failure with its message.
            ResultInfo r_Info = new ResultInfo();

            ADODB.Recordset r_Record = null;

            string sSql = "";

            string sUserList = "";

            object lvar;

            #region 权限定义
            string[] Auths = { "DPTAB_6002", "DPTAB_6003", "PF05", "HR0101" };//分配给员工的权限


            // Both arrays list the same four IDs, so IsMaster changes which array is read and the
            // message suffix, but not the grants that are written.
            string[] MAuths = { "DPTAB_6002", "DPTAB_6003", "PF05", "HR0101" }; ////分配给负责人的权限
            #endregion

            try
            {
                //如果数据库联接为空，则重新建立数据库联接
                if (Conn == null)
                {
                    // A null Conn is replaced by a new PersistBroker's connection, and the rest of
                    // the method uses that connection.
                    Conn = (new PersistBroker()).ConnectionObject;
                }

                //分配权限给用户
                if ((sPersonList == null) || (sPersonList == ""))
                {
                    r_Info.ISSuccess = true;
                    return r_Info;
                }

                // Quotes each person number for the IN list, so "P1,P2" becomes "'P1','P2'".
                // Escaping runs before the comma replacement, so a quote inside a number is
                // doubled first. Spaces around commas stay part of each value.
                sSql = "'" + EscapeSqlValue(sPersonList).Replace(",", "','") + "'";

                // The right join keeps every matched person even without an operator link. For
                // those rows cUser_Id is null and reads as empty below.
                sSql ="select cUser_Id,hr_hi_person.cPsn_Num,hr_hi_person.cPsn_Name from UserHrPersonContro right join hr_hi_person on "+
                    " UserHrPersonContro.cpsn_num=hr_hi_person.cPsn_Num " +
                    " where hr_hi_person.cpsn_num in (" + sSql + ")";

                // Connection.Execute returns the result recordset as an object, and lvar receives
                // the records-affected count.
                object tempvar = ((_Connection)Conn).Execute(sSql, out lvar, 0);

                if (tempvar != null)
                {

                    r_Record = (Recordset)tempvar;
                    while (!r_Record.EOF)
                    {
                        // Concatenating with "" turns a null cUser_Id into an empty string, which
                        // sends that person to the error message instead of the user list.
                        if ("" + r_Record.Fields["cUser_Id"].Value != "")
                        {
                            //记录人员对应的操作员
                            sUserList += "," +  r_Record.Fields["cUser_Id"].Value;
                        }
                        else
                        {
                            sErrorMsg = sErrorMsg + "编码：" + r_Record.Fields["cPsn_Num"].Value + "，姓名：" +
                                r_Record.Fields["cPsn_Name"].Value + "人员没有对应的操作员，请将他设为操作员并手工分配";
                            if (IsMaster)
                            {
                                sErrorMsg = sErrorMsg + "负责人权限\n\r";
                            }
                            else
                            {
                                sErrorMsg = sErrorMsg + "员工权限\n\r";
                            }
                        }

                        r_Record.MoveNext();
                    }

                    r_Record.Close();


                }


                // The list was built with a leading comma, such as ",u1,u2", which Substring(1)
                // trims to "u1,u2".
                if (sUserList!="")
                    sUserList = sUserList.Substring(1);


                sSql = "";

                if (IsMaster)//负责人权限
                {
                    //遍历人员
                    if (sUserList.Trim() != "")
                    {
                        string[] UserNames = sUserList.Split(new char[] { ',' });

                        for (var i = UserNames.GetLowerBound(0); i <= UserNames.GetUpperBound(0); i++)
                        {
                            //遍历权限


                            for (var j = MAuths.GetLowerBound(0); j <= MAuths.GetUpperBound(0); j++)
                            {
                                // Each user and authorization pair adds one guarded insert, so two
                                // users and four IDs give eight statements in one batch. Rows that
                                // already exist are skipped, so repeating the call adds nothing
                                // new.
                                sSql = sSql + "if not exists(select 1 from UFSystem..ua_holdauth where cAcc_Id='" + EscapeSqlValue(cAcc_Id) + "'" +
                               "and iYear='" + EscapeSqlValue(cYear) + "' and cUser_Id='" + EscapeSqlValue(UserNames[i]) + "'" +
                               " and cAuth_Id='" + MAuths[j] + "' and iIsUser='1'" +
                               ") insert UFSystem..ua_holdauth(cAcc_Id,iYear,cUser_Id,cAuth_Id,iIsUser)" +
                               "values('" + EscapeSqlValue(cAcc_Id) + "','" + EscapeSqlValue(cYear) + "','" + EscapeSqlValue(UserNames[i]) + "'," +
                               "'" + MAuths[j] + "','1') ;";
                            }
                        }
                    }
                }
                else
                {
                    //遍历人员
                    if (sUserList.Trim() != "")
                    {
                        string[] UserNames = sUserList.Split(new char[] { ',' });

                        for (var i = UserNames.GetLowerBound(0); i <= UserNames.GetUpperBound(0); i++)
                        {
                            //遍历权限


                            for (var j = Auths.GetLowerBound(0); j <= Auths.GetUpperBound(0); j++)
                            {
                                sSql = sSql + "if not exists(select 1 from UFSystem..ua_holdauth where cAcc_Id='" + EscapeSqlValue(cAcc_Id) + "'" +
                               " and iYear='" + EscapeSqlValue(cYear) + "' and cUser_Id='" + EscapeSqlValue(UserNames[i]) + "'" +
                               " and cAuth_Id='" + Auths[j] + "' and iIsUser='1'" +
                               ") insert UFSystem..ua_holdauth(cAcc_Id,iYear,cUser_Id,cAuth_Id,iIsUser)" +
                               "values('" + EscapeSqlValue(cAcc_Id) + "','" + EscapeSqlValue(cYear) + "','" + EscapeSqlValue(UserNames[i]) + "'," +
                               "'" + Auths[j] + "','1') ;";
                            }
                        }
                    }
                }

                // The whole batch is sent in one Execute on the same connection. Nothing is sent
                // when no person had an operator.
                if (sSql != "")
                {
                    ((_Connection)Conn).Execute(sSql, out lvar, 0);
                }

                // Success is reported even when some people were listed in sErrorMsg for lacking
                // an operator, so callers need to read sErrorMsg to learn about them.
                r_Info.ISSuccess = true;

            }
            catch (Exception ex)
            {
                r_Info.ISSuccess = false;

                r_Info.ErrorMessage = ex.Message;
            }



            return r_Info;

        }

    }
}
