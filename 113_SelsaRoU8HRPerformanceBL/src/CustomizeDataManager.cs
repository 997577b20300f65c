/*
 * Keeps rows of hr_pf_CustomizeData in step with CustomizeDataItem objects, whose attributes are
 * keyed "table-field", by copying them to and from BaseRecordItem field values that
 * TableRecordAccesser reads and writes. GetDefaultItem builds a template item with a fresh GUID.
 * GetBussinessItem overlays the stored row on that template and turns hrts into a text stamp.
 * Check later compares that stamp with the item's TimeFlag to catch an update made after loading.
 * Remove uses HasNoRef to scan indicator formulas first and refuses while the item's table.field
 * code appears in one. ChildCount counts the rows returned by the query held in DataRange.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using ADODB;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Performance.TableSchema;
using Common = SelsaRo.U8.HR.Common;
namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// AutoDual makes COM generate a dual interface from the class's public members, so their
    /// signatures are part of what COM clients bind to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CustomizeDataManager : BaseCollectionManager
    {
        /// <summary>
        /// Query definition behind ChildCount; it starts as an empty SQLEntity and is replaced
        /// through the DataRange setter.
        /// </summary>
        private SQLEntity _DataRange = new SQLEntity();
        public CustomizeDataManager()
        {
        }
        public override Common.ResultInfo Check(Common.BussinessLayer.BaseBussinessItem NewObject)
        {
            Common.DataAccessLayer.Schema.SchemaField fieldschema;
            Common.ResultInfo objResultInfo = new Common.ResultInfo();
            CustomizeDataItem objItem = (CustomizeDataItem)NewObject;
            // Read before the checks so the duplicate-name error can show the field's display name
            // from the schema.
            fieldschema = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CustomizeData", "vItemName");
            // The uniqueness test leaves out the item's own key, so a stored item saved again with
            // its unchanged name passes, and a new item's fresh GUID matches no row.
            objResultInfo = this.NoRepeatInfo("hr_pf_CustomizeData", "vItemName", "vItemName = " + SqlDb.QuotedStr(objItem.vItemName.Value) + " and PK_hr_pf_CustomizeData<>" + SqlDb.QuotedStr(objItem.ObjectGUID.Value));
            if (objResultInfo.ISSuccess == false)
            {
                objResultInfo.ErrorMessage = fieldschema.itemName + "不能重复！";
                return objResultInfo;
            }

            // Only items that are already stored get the two concurrency tests; a new item returns
            // after the name check.
            if (objItem.DataType == Common.DataExistType.Modified)
            {
                // Looks up the item's own key; the code reads a successful result as meaning no
                // row has that key, so the record was deleted after it was loaded.
                objResultInfo = this.NoRepeatInfo("hr_pf_CustomizeData", "vItemName", new StringEX(" PK_hr_pf_CustomizeData = " + SqlDb.QuotedStr(objItem.ObjectGUID.Value)));
                if (objResultInfo.ISSuccess == true)
                {
                    objResultInfo.ISSuccess = false;
                    objResultInfo.ErrorMessage = "此统计项目已经被删除,修改失败!请刷新后进行操作!";
                    return objResultInfo;
                }
                // Uses the same convert(money) style-2 text that GetBussinessItem stored in
                // TimeFlag, so success here means no row still carries the loaded stamp and
                // another save changed it.
                objResultInfo = this.NoRepeatInfo("hr_pf_CustomizeData", "vItemName", new StringEX(" PK_hr_pf_CustomizeData= " + SqlDb.QuotedStr(objItem.ObjectGUID.Value) + " and convert(char ,convert(money ,hrts) ,2) = " + SqlDb.QuotedStr(objItem.TimeFlag.Value)));
                if (objResultInfo.ISSuccess == true)
                {
                    objResultInfo.ISSuccess = false;
                    objResultInfo.ErrorMessage = "此统计项目已经被修改,修改失败!请刷新后进行操作!";
                    return objResultInfo;
                }
                // Both lookups found the row, so their failing results are replaced by an overall
                // success.
                objResultInfo.ISSuccess = true;
            }
            return objResultInfo;
        }

        public Common.ResultInfo ReLoadProductName()
        {
            Common.ResultInfo info = new Common.ResultInfo();

            return info;
        }

        /// <summary>
        /// The cast holds because GetDefaultItem always builds a CustomizeDataItem.
        /// </summary>
        public CustomizeDataItem CreateCustomizeDataItem()
        {
            return (CustomizeDataItem)GetDefaultItem();
        }

        /// <summary>
        /// Reads the record for an empty key and copies each field into an upper-cased
        /// "hr_pf_CustomizeData-FIELD" attribute. The primary-key field gets a freshly generated
        /// GUID, so the template can be added as a new row.
        /// </summary>
        public override Common.BussinessLayer.BaseBussinessItem GetDefaultItem()
        {
            CustomizeDataItem objItem = new CustomizeDataItem();
            GuidEX objPK = new GuidEX();

            objPK.Value = "";
            BaseRecordItem objRecordItem = TableRecordAccesser.GetRecordItem("hr_pf_CustomizeData", objPK);

            for (int i = 0; i < objRecordItem.GetFieldNameList().Count; i++)
            {
                string u = objRecordItem.GetFieldNameList()[i].ToUpper().Trim();
                // Field names are compared upper-cased and trimmed, so the key column is found
                // whatever its case.
                if (u == "pk_hr_pf_CustomizeData".ToUpper().Trim())
                {
                    // objPK was already used for the empty-key read; reusing it only changes the
                    // value stored as the new key.
                    objPK.Value = System.Guid.NewGuid().ToString();
                    objItem.SetAttrib("hr_pf_CustomizeData-" + u, objPK);
                }
                else
                {
                    objItem.SetAttrib("hr_pf_CustomizeData-" + u, objRecordItem.GetFieldValue(u));
                }

            }

            return objItem;
        }

        public CustomizeDataItem GetCustomizeDataItem(string strPK)
        {
            CustomizeDataItem objItem;
            GuidEX objPK = new GuidEX();

            objPK.Value = strPK;
            objItem = (CustomizeDataItem)GetBussinessItem(objPK);
            return objItem;
        }

        /// <summary>
        /// A null key returns null. Otherwise it starts from GetDefaultItem and overwrites only
        /// attributes whose stored value is non-null, so fields absent from the row keep the
        /// template defaults.
        /// </summary>
        public override Common.BussinessLayer.BaseBussinessItem GetBussinessItem(SelsaRo.U8.HR.Common.DataType.GuidEX ObjectID)
        {
            Recordset objRsHRTS;
            PersistBroker db = new PersistBroker();
            Common.ExtendFieldName CurEFN;
            Common.DataType.ExtendDataType objData = null;
            if (null == ObjectID)
            {
                return null;
            }
            CustomizeDataItem objItem = (CustomizeDataItem)GetDefaultItem();
            BaseRecordItem objRecordItem = TableRecordAccesser.GetRecordItem("hr_pf_CustomizeData", ObjectID);
            for (int i = 0; i < objItem.GetAttribNameList().Count; i++)
            {
                CurEFN = (Common.ExtendFieldName)objItem.GetAttribNameList()[i];
                objData = objRecordItem.GetFieldValue(CurEFN.FieldCode);
                if (null != objData)
                {
                    // hrts is not copied as read; it is queried again as convert(char,
                    // convert(money, hrts), 2) text so Check can compare it as a string with
                    // TimeFlag.
                    if (CurEFN.FieldCode.ToUpper().Trim() == "hrts".ToUpper().Trim())
                    {
                        objRsHRTS = db.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_CustomizeData where PK_hr_pf_CustomizeData = " + SqlDb.QuotedStr(ObjectID.Value.ToString()));
                        // True when the recordset holds any row; with no row the hrts attribute
                        // keeps its default.
                        if (!objRsHRTS.EOF || !objRsHRTS.BOF)
                        {
                            objItem.SetAttrib("hr_pf_CustomizeData-" + CurEFN.FieldCode, new StringEX(objRsHRTS.Fields["stamp"].Value.ToString()));
                        }
                        objRsHRTS.Close();
                    }
                    else
                    {
                        objItem.SetAttrib(CurEFN.TableCode + "-" + CurEFN.FieldCode, objData);
                    }
                }

            }
            return objItem;
        }

        /// <summary>
        /// After AddTableField, every attribute is copied into a BaseRecordItem keyed by bare field
        /// code and inserted into hr_pf_CustomizeData; TableRecordAccesser's result is returned as
        /// is.
        /// </summary>
        public override Common.ResultInfo Add(Common.BussinessLayer.BaseBussinessItem NewObject)
        {
            Common.ResultInfo objResultInfo = new Common.ResultInfo(true);
            PersistBroker objCover = new PersistBroker();
            Common.ExtendFieldName CurEFN;
            CustomizeDataItem objItem = (CustomizeDataItem)NewObject;
            objItem.AddTableField("");
            BaseRecordItem objRecordItem = new BaseRecordItem();

            for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
            {
                CurEFN = (Common.ExtendFieldName)NewObject.GetAttribNameList()[i];
                Common.DataType.ExtendDataType objData = NewObject.GetAttrib(CurEFN.TableCode + "-" + CurEFN.FieldCode);
                objRecordItem.SetFieldValue(CurEFN.FieldCode, objData);
            }
            objRecordItem.TableCode = "hr_pf_CustomizeData";

            objResultInfo = TableRecordAccesser.Add(objRecordItem);
            return objResultInfo;
        }

        /// <summary>
        /// Loads the item to build its "vTableCode.vFieldCode" reference code and checks it with
        /// HasNoRef. Only when no formula uses the code does it call DelTableField and delete the
        /// row.
        /// </summary>
        public override Common.ResultInfo Remove(string ObjectGUID)
        {
            CustomizeDataItem objItem = GetCustomizeDataItem(ObjectGUID);
            Common.ResultInfo objResultInfo = new Common.ResultInfo(true);
            //删除前判断有么有引用
            objResultInfo = HasNoRef(objItem.vTableCode().Value + "." + objItem.vFieldCode.Value);
            if (!objResultInfo.ISSuccess)
            {
                objResultInfo.ErrorMessage = "统计项目[" + objItem.vItemName.Value + "]已被后续业务引用，不能删除！";
                objResultInfo.ISSuccess = true;
                return objResultInfo;
            }
            objItem.DelTableField("", "");

            objResultInfo = TableRecordAccesser.Remove("hr_pf_CustomizeData", new GuidEX(ObjectGUID));
            return objResultInfo;
        }

        public override Common.ResultInfo Remove(Common.BussinessLayer.BaseBussinessItem NewObject)
        {
            Common.ResultInfo objResultInfo = new Common.ResultInfo(true);
            // Passes the GUID on, so both overloads share the same reference check.
            objResultInfo = Remove(NewObject.ObjectGUID.Value);
            return objResultInfo;
        }

        /// <summary>
        /// Calls UpdateTableField first, then copies each attribute by its table-field key into a
        /// hr_pf_CustomizeData record and saves that record through TableRecordAccesser.
        /// </summary>
        public override Common.ResultInfo Update(Common.BussinessLayer.BaseBussinessItem ModifyedObject)
        {
            Common.ResultInfo objResultInfo = new Common.ResultInfo(true);
            CustomizeDataItem objItem = (CustomizeDataItem)ModifyedObject;
            objItem.UpdateTableField();

            BaseRecordItem objRecordItem = new BaseRecordItem("hr_pf_CustomizeData");
            ArrayList objArray = objItem.GetAttribNameList();
            for (int i = 0; i < objArray.Count; i++)
            {
                string sKey = ((Common.ExtendFieldName)objArray[i]).TableCode + "-" + ((Common.ExtendFieldName)objArray[i]).FieldCode;
                Common.DataType.ExtendDataType objData = ModifyedObject.GetAttrib(sKey);
                objRecordItem.SetFieldValue(((Common.ExtendFieldName)objArray[i]).FieldCode, objData);
            }

            objResultInfo = TableRecordAccesser.Update(objRecordItem);
            return objResultInfo;
        }

        public override int ChildCount
        {
            get
            {
                PersistBroker db = new PersistBroker();
                // Runs the DataRange query on every read, so each access goes to the database.
                return db.Query(this.DataRange.SelectString).RecordCount;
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

        /// <summary>
        /// Returns success unless vRefCode appears, ignoring case, inside the vScoreFormula or
        /// vDependFormula of any hr_pf_TableIndex row. A match puts vRefCode in ErrorMessage. An
        /// exception puts its message there instead, also with ISSuccess false.
        /// </summary>
        public ResultInfo HasNoRef(string vRefCode)
        {

            ResultInfo objResultInfo = new ResultInfo();
            //指标间的依存关系
            string sql = "";

            string vDependFormula = "";
            string vScoreFormula = "";

            ADODB.RecordsetClass objRS = null;
            PersistBroker db = new PersistBroker();
            objResultInfo.ISSuccess = true;
            try
            {
                sql = "select vDependFormula,vScoreFormula from dbo.hr_pf_TableIndex where ((vDependFormula is not null) or (vScoreFormula is not null)) ";
                objRS = db.Query(sql);
                while (!objRS.EOF)
                {
                    vScoreFormula = objRS.Fields["vScoreFormula"].Value.ToString().ToLower();
                    // Plain substring matching, so a code such as "T.F" also matches a formula
                    // containing "T.F2"; the first hit ends the scan.
                    if (vScoreFormula.Contains(vRefCode.ToLower()))
                    {
                        objResultInfo.ErrorMessage = vRefCode;
                        objResultInfo.ISSuccess = false;
                        break;
                    }

                    vDependFormula = objRS.Fields["vDependFormula"].Value.ToString().ToLower();
                    if (vDependFormula.Contains(vRefCode.ToLower()))
                    {
                        objResultInfo.ErrorMessage = vRefCode;
                        objResultInfo.ISSuccess = false;
                        break;
                    }

                    objRS.MoveNext();
                }
            }
            catch (Exception ex)
            {
                objResultInfo.ErrorMessage = ex.Message;
                objResultInfo.ISSuccess = false;
            }

            return objResultInfo;
        }

    }

}
