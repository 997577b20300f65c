/*
 * Manages appraisal template rows in table hr_pf_pfTemplet. It builds new items from schema
 * defaults plus a generated code, loads an item by GUID, validates it and writes it back through
 * the shared data-access layer. Check runs the duplicate code and name checks and, for items in
 * Modify state, detects rows deleted or changed by others. It does this by comparing a text form
 * of the hrts column, which GetBussinessItem loads with the same SQL expression. Remove deletes
 * the template's top indicators and their index mappings with it. Add, Update and Remove catch
 * exceptions and report them through a ResultInfo.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using ADODB;
namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// AutoDual exposes the class to COM clients through a dual interface, so its public members
    /// can be called from both early-bound and late-bound COM code.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class PlanTemplateManager : BaseCollectionManager
    {
        /// <summary>
        /// Both constructors create this table, so it is not null after construction.
        /// </summary>
        public Hashtable _TempletAtributes;
        public PlanTemplateManager()
        {
            _TempletAtributes = new System.Collections.Hashtable();
        }
        public PlanTemplateManager(GuidEX GUID)
        {
            _TempletAtributes = new System.Collections.Hashtable();
            this.GetBussinessItem(GUID);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value is returned as null, which string concatenation then
        /// treats as empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The duplicate checks run first, then the concurrency checks, but only for items in
        /// Modify state; the first failing check returns at once with its own message. Items in
        /// other states, such as Fill or New, get only the duplicate checks.
        /// </summary>
        public override SelsaRo.U8.HR.Common.ResultInfo Check(SelsaRo.U8.HR.Common.BussinessLayer.BaseBussinessItem NewObject)
        {
            SelsaRo.U8.HR.Common.ResultInfo ri = new ResultInfo();

            PlanTemplateItem Item = (PlanTemplateItem)NewObject;
            // NoRepeatInfo succeeds only when no row matches, so excluding the item's own primary
            // key lets an existing template keep its own code, while any other row with the same
            // code fails.
            ri = NoRepeatInfo("hr_pf_pfTemplet", "vTempletCode", "vTempletCode = '" + EscapeSql(Item.vTempletCode.Value) + "' and PK_hr_pf_PfTemplet <> '" + EscapeSql(Item.ObjectGUID.Value) + "'");
            if (!ri.ISSuccess)
            {
                ri.ErrorMessage = "模版编码不能重复！";
                return ri;
            }

            ri = NoRepeatInfo("hr_pf_pfTemplet", "vTempletName", "vTempletName = '" + EscapeSql(Item.vTempletName.Value) + "' and PK_hr_pf_PfTemplet <> '" + EscapeSql(Item.ObjectGUID.Value) + "'");
            if (!ri.ISSuccess)
            {
                ri.ErrorMessage = "模版名称不能重复！";
                return ri;

            }
            if (Item.DataType != DataExistType.New)
            {

                if (Item.DataType == DataExistType.Modify)
                {
                    // Success here means no row has this key, i.e. the template no longer exists,
                    // so the success is turned into a failure.
                    ri = NoRepeatInfo("hr_pf_pfTemplet", "vTempletCode", " PK_hr_pf_pfTemplet = '" + EscapeSql(Item.ObjectGUID.Value) + "'");
                    if (ri.ISSuccess)
                    {
                        ri.ISSuccess = false;
                        ri.ErrorMessage = "此量表模版已经被删除,修改失败!请刷新后进行操作!";
                        return ri;
                    }
                    // Success here means the key exists but no row has this hrts text, so another
                    // save changed the row after the item was loaded. A match, which NoRepeatInfo
                    // reports as failure, is the expected case and is reset to success.
                    ri = NoRepeatInfo("hr_pf_pfTemplet", "vTempletCode", " PK_hr_pf_pfTemplet = '" + EscapeSql(Item.ObjectGUID.Value) + "' and convert(char ,convert(money ,hrts) ,2) = '" + EscapeSql(Convert.ToString(Item.TimeFlag.Value)) + "'");
                    if (ri.ISSuccess)
                    {
                        ri.ISSuccess = false;
                        ri.ErrorMessage = "此量表模版已经被修改,修改失败!请刷新后进行操作!";
                        return ri;

                    }
                    else
                        ri.ISSuccess = true;
                }
            }

            return ri;
        }
        /// <summary>
        /// Builds "select field from table" plus an optional where clause, runs it, and sets
        /// ISSuccess to false when any row comes back. The where text is inserted as given, so
        /// callers escape their own values; a query error also yields false.
        /// </summary>
        private SelsaRo.U8.HR.Common.ResultInfo NoRepeatInfo(string sTableCode, string sFieldCode, string sWhere)
        {
            SelsaRo.U8.HR.Common.ResultInfo ri = new ResultInfo();
            string SqlStr = "";
            RecordsetClass tempRS;
            SelsaRo.U8.HR.Common.DataAccessLayer.PersistBroker pb = new PersistBroker();
            ri.ISSuccess = true;

            try
            {
                if (sWhere != "")
                {
                    SqlStr = "select " + sFieldCode + " from " + sTableCode + " where " + sWhere;
                }
                else
                {
                    SqlStr = "select " + sFieldCode + " from " + sTableCode;
                }
                tempRS = pb.Query(SqlStr);
                if (tempRS.RecordCount > 0)
                {
                    ri.ISSuccess = false;
                }
                tempRS.Close();
            }
            catch (Exception e)
            {
                ri.ErrorCode = e.HResult.ToString();
                // This one HResult gets a fixed message asking the user to refresh and retry
                // because of concurrent users; any other error passes its own message through. The
                // same pattern repeats in the other catch blocks.
                if (e.HResult == -2147467259)
                {
                    ri.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    ri.ErrorMessage = e.Message;
                }
                ri.ISSuccess = false;
            }
            return ri;
        }
        //窗体界面不重复检查,直接传入:模版,业务项代码中要重复检查时用
        public SelsaRo.U8.HR.Common.ResultInfo NoRepeatName(SelsaRo.U8.HR.Common.BussinessLayer.BaseBussinessItem Item)
        {
            long i;
            SelsaRo.U8.HR.Common.ResultInfo ri = new ResultInfo();
            PersistBroker pb = new PersistBroker();
            // Attribute keys are the table code, a hyphen and the field code, the same form
            // GetBussinessItem and Add build from ExtendFieldName.
            string TempName = Item.GetAttrib("hr_pf_PfTemplet-vTempletName").Value.Trim();
            string SqlStr = "";
            RecordsetClass tempRS;

            ri.ISSuccess = true;
            if (TempName != "")
            {
                if (Item.ObjectGUID != null)
                {
                    // When the item has a GUID, its own row is excluded, so keeping an unchanged
                    // name does not count as a duplicate.
                    SqlStr = "select vTempletName from hr_pf_PfTemplet " + "where PK_hr_pf_PfTemplet<>'" + EscapeSql(Item.ObjectGUID.ToString()) + "'";
                }
                else
                {
                    SqlStr = "select vTempletName from hr_pf_PfTemplet";
                }
            }


            try
            {
                tempRS = pb.Query(SqlStr);
                if (!tempRS.EOF)
                {
                    tempRS.MoveFirst();
                }
                // Names are compared in C# row by row as an exact, case-sensitive match against
                // the trimmed input; the stored names are not trimmed. The first match closes the
                // recordset and returns the duplicate-name failure.
                for (i = 0; i < tempRS.RecordCount; i++)
                {
                    if (TempName == Convert.ToString(tempRS.Fields["vTempletName"].Value))
                    {
                        ri.ISSuccess = false;
                        ri.ErrorMessage = "模版名称不能重复！";
                        tempRS.Close();
                        return ri;
                    }
                    tempRS.MoveNext();
                }
                tempRS.Close();
            }
            catch (Exception e)
            {
                ri.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    ri.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";

                }
                else
                {
                    ri.ErrorMessage = e.Message;
                }
                ri.ISSuccess = false;
            }
            return ri;
        }

        public PlanTemplateItem CreateBussinessItem()
        {
            // GetDefaultItem returns a PlanTemplateItem typed as the base class, so the cast
            // holds. Marking it New makes Check skip the concurrency checks.
            PlanTemplateItem Item = (PlanTemplateItem)this.GetDefaultItem();
            Item.DataType = DataExistType.New;
            return Item;
        }

        public override BaseBussinessItem GetDefaultItem()
        {
            PlanTemplateItem Item = new PlanTemplateItem();
            // Schema defaults are filled in first, so the generated code below overwrites any
            // default for vTempletCode.
            base.GetDefaultItemFromSchema("hr_pf_pfTemplet", Item);

            // The code is generated from the prefix PF03 and today's date.
            Item.vTempletCode = CodeAutoGener.GenCode(new StringEX("PF03"), new DateEX(DateTime.Today.ToString()));
            return Item;
        }

        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {
            PlanTemplateItem Item = new PlanTemplateItem();
            // A null id, an id whose IsNull is set, a missing row and any exception all yield
            // null, so callers must test the result.
            if (ObjectID == null) return null;
            SchemaTable mySchema = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_PfTemplet");


            try
            {

                if (ObjectID.IsNull)
                {
                    return null;
                }
                //得到业务项的纪录
                BaseRecordItem theRecord = TableRecordAccesser.GetRecordItem("hr_pf_PfTemplet", ObjectID);

                if (theRecord == null)
                {
                    Item = null;
                    return Item;
                }

                //获取属性Schema集合
                ArrayList attribNames = Item.GetAttribNameList();
                ExtendFieldName fieldSchema = null;
                //比对并赋值
                for (int i = 0; i < attribNames.Count; i++)
                {
                    fieldSchema = (SelsaRo.U8.HR.Common.ExtendFieldName)attribNames[i];
                    ExtendDataType FieldValue = theRecord.GetFieldValue(fieldSchema.FieldCode);
                    // hrts is not kept as read. It is queried again as text through a money
                    // conversion with style 2, the same expression Check compares against, so
                    // Check sees an identical string while the row is unchanged.
                    if (fieldSchema.FieldCode == "hrts")
                    {
                        if (FieldValue != null)
                        {
                            PersistBroker pb = new PersistBroker();
                            object sHrts;
                            RecordsetClass tempRS;
                            tempRS = pb.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_PfTemplet where PK_hr_pf_PfTemplet = '" + EscapeSql(ObjectID.Value.ToString()) + "'");

                            // The value is replaced only when the query returns a row; if the row
                            // vanished between the two reads, hrts stays unset on the item.
                            if (tempRS.EOF == false || tempRS.BOF == false)
                            {
                                sHrts = tempRS.Fields["stamp"].Value;
                                FieldValue.Value = sHrts.ToString().Trim();
                                Item.SetAttrib(fieldSchema.TableCode + "-" + fieldSchema.FieldCode, FieldValue);
                            }
                            tempRS.Close();
                        }
                    }
                    else
                    {
                        if (FieldValue != null)
                            Item.SetAttrib(fieldSchema.TableCode + "-" + fieldSchema.FieldCode, FieldValue);
                    }
                }
            }
            catch (Exception)
            {
                Item = null;
                return Item;
            }

            // Fill marks a loaded item; Check runs only the duplicate checks for it until its
            // DataType is set to Modify.
            Item.DataType = DataExistType.Fill;
            return Item;
        }

        public override ResultInfo Add(BaseBussinessItem NewObject)
        {
            ResultInfo ri = new ResultInfo();

            ri.ISSuccess = true;
            try
            {
                PersistBroker pb = new PersistBroker();
                BaseRecordItem RecordValues = new BaseRecordItem();
                // Each attribute is stored under its bare field code, dropping the table prefix of
                // the key, e.g. hr_pf_PfTemplet-vTempletName becomes vTempletName.
                for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
                {
                    SelsaRo.U8.HR.Common.ExtendFieldName fieldSchema = (SelsaRo.U8.HR.Common.ExtendFieldName)NewObject.GetAttribNameList()[i];
                    ExtendDataType FieldValue = NewObject.GetAttrib(fieldSchema.TableCode + "-" + fieldSchema.FieldCode);
                    RecordValues.SetFieldValue(fieldSchema.FieldCode, FieldValue);
                }
                // The table code is set before the insert so TableRecordAccesser knows which table
                // to write to.
                RecordValues.TableCode = "hr_pf_pfTemplet";
                ri = TableRecordAccesser.Add(RecordValues);

            }
            catch (Exception e)
            {
                ri.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    ri.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";

                }
                else
                {
                    ri.ErrorMessage = e.Message;
                }
                ri.ISSuccess = false;

            }

            return ri;

        }
        /// <summary>
        /// Children go first: index mappings, then top indicators, then the template, in one
        /// transaction: if a delete fails, the children and the template row are all kept.
        /// </summary>
        public override ResultInfo Remove(string ObjectGUID)
        {
            string sSql = "";
            ResultInfo ri = new ResultInfo();
            ri.ISSuccess = true;
            try
            {
                PersistBroker pb = new PersistBroker();

                // Spaces and braces are stripped so an id in the {…} form matches the stored key.
                // A null id throws here and is reported through the catch.
                sSql = GenerateDelSubClass(EscapeSql(ObjectGUID.Trim().Trim('{').Trim('}')));
                if (sSql != "")
                {
                    // With xact_abort on, a runtime error in any statement rolls back the whole
                    // transaction, so the mappings, indicators and template are deleted together
                    // or not at all. The batch's last statement turns the setting off again.
                    ri = pb.ExecNoData("set xact_abort on;begin tran;" + sSql + ";delete hr_pf_pftemplet where PK_hr_pf_pftemplet = '" + EscapeSql(ObjectGUID.Trim().Trim('{').Trim('}')) + "';commit tran;set xact_abort off");
                    if (!ri.ISSuccess)
                    {
                        // On failure the batch stops before its closing statement, so the setting
                        // is reset with a separate call.
                        pb.ExecNoData("set xact_abort off");
                    }
                    return ri;
                }

                // Reached only when the stripped id is blank, since GenerateDelSubClass returns an
                // empty string only then.
                ri = pb.ExecNoData("delete hr_pf_pftemplet where PK_hr_pf_pftemplet = '" + EscapeSql(ObjectGUID.Trim().Trim('{').Trim('}')) + "'");
                return ri;



            }
            catch (Exception e)
            {

                ri.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    ri.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";

                }
                else
                {
                    ri.ErrorMessage = e.Message;
                }
                ri.ISSuccess = false;

                return ri;

            }


        }
        //取顶头指标指标库映射子语句
        private string GenerateDelSubClass(string sTempGuid)
        {
            string sSQL = "";
            if (sTempGuid.Trim() != "")
            {
                // The hr_pf_TempIndex rows are removed first, selected through this template's top
                // indicators. Deleting the indicators first would leave nothing to find those
                // mappings by.
                sSQL = "delete from hr_pf_TempIndex where rTopIndex in (select PK_hr_pf_TopIndex from hr_pf_TopIndex where rPerformTemplet = '" + sTempGuid + "');";
                sSQL = sSQL + "delete from hr_pf_TopIndex where rPerformTemplet = '" + sTempGuid + "'";
            }
            return sSQL;
        }
        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            return new ResultInfo();
        }

        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            ResultInfo ri = new ResultInfo();
            ri.ISSuccess = true;
            PersistBroker pb = new PersistBroker();

            TemplateKPIPercentManager TdetailMano = new TemplateKPIPercentManager();
            try
            {
                //针对基本表的操作
                BaseRecordItem RecordValues = TableRecordAccesser.GetRecordItem("hr_pf_PfTemplet", ModifyedObject.ObjectGUID);
                // The stored values are loaded first and then overwritten attribute by attribute.
                // When no row exists for the GUID, nothing is written and the result stays
                // successful.
                if (RecordValues != null)
                {
                    for (int i = 0; i < ModifyedObject.GetAttribNameList().Count; i++)
                    {
                        SelsaRo.U8.HR.Common.ExtendFieldName fieldSchema = (SelsaRo.U8.HR.Common.ExtendFieldName)ModifyedObject.GetAttribNameList()[i];
                        ExtendDataType FieldValue = ModifyedObject.GetAttrib(fieldSchema.TableCode + "-" + fieldSchema.FieldCode);
                        RecordValues.SetFieldValue(fieldSchema.FieldCode, FieldValue);

                    }
                    ri = TableRecordAccesser.Update(RecordValues);
                }

            }
            catch (Exception e)
            {
                ri.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    ri.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    ri.ErrorMessage = e.Message;
                }
                ri.ISSuccess = false;
            }
            return ri;
        }

        public override int ChildCount
        {
            get
            {
                PersistBroker pb = new PersistBroker();
                // Runs the whole DataRange query and returns the recordset's RecordCount, so
                // whatever DataRange selects decides the count.
                return pb.Query(this.DataRange.SelectString).RecordCount;
            }

        }
        /// <summary>
        /// Starts as a new SQLEntity, so DataRange is not null unless a caller assigns null.
        /// </summary>
        private SQLEntity pDataRange = new SQLEntity();
        public override SQLEntity DataRange
        {
            get
            {
                return pDataRange;
            }
            set
            {
                pDataRange = value;
            }
        }

    }
}
