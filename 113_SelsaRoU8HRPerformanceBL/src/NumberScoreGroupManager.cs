/*
 * Reads, validates, creates, saves and deletes a numeric scoring mode. Each mode is stored as one
 * row in hr_pf_GradeMode plus one linked row in hr_pf_NumMode, and callers see it as a single
 * NumberScoreGroupItem whose attributes are keyed "table-field". GetDefaultItem builds that
 * attribute set from both tables' template records, and GetBussinessItem starts from it and fills
 * it from the stored rows, finding the child row through GetMumModeGuid. Check validates an item
 * with uniqueness tests, a min/max test and, for saved items, existence and timestamp tests, all
 * built on NoRepeatInfo's row test. Add writes the parent row and then the child, while Remove and
 * Update write the child first; each stops at the first failed step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// 数值评分管理器
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class NumberScoreGroupManager : BaseCollectionManager
    {
        #region 变量         
        //得分依据属性集合
        public Hashtable _GradeModeAtributes;
        #endregion 

        #region 方法
        /// <summary>
        /// 检测数据一致性
        /// </summary>
        /// <param name="NewObject">要检测的数据对象</param>
        /// <returns>检测结果</returns>
        public override ResultInfo Check(BaseBussinessItem NewObject) {
            SchemaField schema;     //定义一个表列对象
            ResultInfo result;      //定义一个情况变量
            //初始化对象
            result = new ResultInfo();
            // These schema lookups are used only for their itemName, which supplies the display
            // names in the error messages below.
            schema = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_GradeMode", "vGradeModeCode");
            SchemaField schema1 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_GradeMode", "vGradeModeName");
            SchemaField schema2 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_NumMode", "nMaxValue");
            SchemaField schema3 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_NumMode", "nMinValue");
            // The cast throws InvalidCastException if NewObject is any other BaseBussinessItem
            // subtype.
            NumberScoreGroupItem numberScoreGroupItem = (NumberScoreGroupItem)NewObject;
            //检查唯一性
            result = NoRepeatInfo("hr_pf_GradeMode", "vGradeModeCode", "vGradeModeCode = '" + SqlText(numberScoreGroupItem.vGradeModeCode.Value) + "' and PK_hr_pf_GradeMode<>'" + SqlText(numberScoreGroupItem.ObjectGUID.Value) + "'");
            // NoRepeatInfo fails when a row with a different key already has this code. Excluding
            // the item's own key lets an unchanged code pass when a saved item is checked again.
            // Quoted values go through SqlText, so a code such as O'Neil becomes O''Neil inside
            // the literal.
            if (!result.ISSuccess)
            {
               // A failed query also reaches this branch, and its exception message is replaced by
               // the duplicate message.
               result.ErrorMessage = schema.itemName + "不能重复！";//在PF_Alert中定义
               return result;
            }            
            // This is the same duplicate test as above, applied to the display name and still
            // excluding the item's own row.
            result = NoRepeatInfo("hr_pf_GradeMode", "vGradeModeName", "vGradeModeName = '" + SqlText(numberScoreGroupItem.vGradeModeName.Value) + "' and PK_hr_pf_GradeMode<>'" + SqlText(numberScoreGroupItem.ObjectGUID.Value) + "'");
            if (!result.ISSuccess)
            {
                result.ErrorMessage = schema1.itemName + "不能重复！";//在PF_Alert中定义
                return result;
            }   
            //验证上限值、下限值的大小
            if (Convert.ToDouble(numberScoreGroupItem.nMaxValue.Value) <= Convert.ToDouble(numberScoreGroupItem.nMinValue.Value))
            {
                // This is reached when the maximum is not strictly greater than the minimum. Max
                // 100 with min 100 fails, max 50 with min 80 fails, and max 100 with min 0 passes.
                result.ISSuccess = false;
                result.ErrorMessage = schema2.itemName + "必须大于" + schema3.itemName + "！";//在PF_Alert中定义
                return result;
            }
            // The existence and timestamp checks apply only to stored items. A new item returns
            // the successful result of the name check.
            if (numberScoreGroupItem.DataType == DataExistType.Saved)
            {                    
                 //检查此评分方式是否被删除
                 result = NoRepeatInfo("hr_pf_GradeMode", "vGradeModeCode", " PK_hr_pf_GradeMode = '" + SqlText(numberScoreGroupItem.ObjectGUID.Value) + "'");
                 // Here success means that no row matched the key, so the stored row no longer
                 // exists.
                 if (result.ISSuccess)
                 {
                     result.ISSuccess = false;
                     result.ErrorMessage = "此评分方式已经被删除,修改失败!请刷新后进行操作!";
                     return result;
                 }
                 //检查此数据是否被修改
                 result = NoRepeatInfo("hr_pf_GradeMode", "vGradeModeCode", " PK_hr_pf_GradeMode= '" + SqlText(numberScoreGroupItem.ObjectGUID.Value) + "' and convert(char ,convert(money ,hrts) ,2) = convert(money ,'" + SqlText(Convert.ToString(numberScoreGroupItem.TimeFlag.Value)) + "')");
                 // The condition matches only if the row's hrts, formatted as convert(char,
                 // convert(money, hrts), 2), equals the item's TimeFlag. That is the same text
                 // format GetBussinessItem writes into the hrts attributes. Success here means
                 // that nothing matched, so the stored stamp differs from the one the item
                 // carries.
                 if (result.ISSuccess)
                 {
                     result.ISSuccess = false;
                     result.ErrorMessage = "此评分方式已经被修改,修改失败!请刷新后进行操作!";
                     return result;
                 }                
                // Both checks passed, but the timestamp query left ISSuccess false, so it is set
                // back to true before returning.
                result.ISSuccess = true;
            }   
            return result;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal; for
            // example, a'b becomes a''b. A null value stays null and concatenates as an empty
            // string in the callers.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 是否不重复，若重复，返回false，否则，返回true
        /// </summary>
        /// <param name="sTableCode">表名</param>
        /// <param name="sFieldCode">列名</param>
        /// <param name="sWhere">查询条件</param>
        /// <returns>是否重复</returns>
        private ResultInfo NoRepeatInfo(string sTableCode, string sFieldCode, string sWhere)
        {
            // Success means that the query returned no rows. Any rows, or any exception, give
            // ISSuccess false, and an exception also puts its message in ErrorMessage. Check reads
            // success as "unique" for the duplicate tests and as "missing" for the existence
            // tests.
            ResultInfo result = new ResultInfo();
            string sSQL = "";
            ADODB.RecordsetClass rs;
            PersistBroker Select = new PersistBroker();
            result.ISSuccess = true;
            try
            {
               // With an empty condition the whole column is selected, so the test passes only
               // when the table has no rows.
               if (sWhere != "")
                  {
                    // Table, column and condition are concatenated into the statement as given;
                    // only the values that callers pass through SqlText are escaped.
                    sSQL = "select " + sFieldCode + " from " + sTableCode + " where " + sWhere;
                  }
                  else
                  {
                    sSQL = "select " + sFieldCode + " from " + sTableCode;
                  }
                rs = Select.Query(sSQL);
                if (rs.RecordCount > 0)
                {
                    result.ISSuccess = false;
                }                
                rs.Close();
             }
            catch (Exception e)
             {
                 result.ISSuccess = false;
                 result.ErrorMessage = e.Message;
             }
            return result;
        }
        /// <summary>
        /// 构造一个带有默认值的评分方式数据对象
        /// </summary>
        /// <returns>生成的对象</returns>
        public NumberScoreGroupItem CreateNumberScoreItem()
        {
            // Starts from a template with newly generated keys and then replaces the code with one
            // produced by CodeAutoGener from the prefix "PF02" and today's date.
            NumberScoreGroupItem numberScoreGroupItem = (NumberScoreGroupItem)GetDefaultItem();
            numberScoreGroupItem.vGradeModeCode = CodeAutoGener.GenCode(new StringEX("PF02"),new DateEX(DateTime.Today.ToString()));
            return numberScoreGroupItem;
        }
        /// <summary>
        /// 获取默认的评分方式业务对象数据对象
        /// </summary>
        /// <returns>生成的对象</returns>
        public override BaseBussinessItem GetDefaultItem() {    
            NumberScoreGroupItem numberScoreGroupItem = new NumberScoreGroupItem();

            // GetRecordItem is called with an empty key to obtain the records whose field lists
            // and values seed the template. The same guidItem instance is then given a new GUID
            // for each primary key.
            GuidEX guidItem = new GuidEX();
            guidItem.Value = "";
            
            BaseRecordItem HRItem = TableRecordAccesser.GetRecordItem("hr_pf_GradeMode", guidItem);
            BaseRecordItem NumberItem = TableRecordAccesser.GetRecordItem("hr_pf_NumMode", guidItem);

            // Field names are upper-cased and trimmed, both for the comparisons and in the
            // attribute key, for example "hr_pf_GradeMode-VGRADEMODECODE".
            for (int i = 0; i < HRItem.GetFieldNameList().Count; i++)
            {
                string vFieldName = HRItem.GetFieldNameList()[i].ToUpper().Trim();

                if (vFieldName == "PK_hr_pf_GradeMode".ToUpper().Trim())
                {
                    // Each call creates a new random primary key for the parent row.
                    guidItem.Value = System.Guid.NewGuid().ToString();
                    numberScoreGroupItem.SetAttrib("hr_pf_GradeMode-" + vFieldName, guidItem);
                }
                else if (vFieldName == "rGradeModeType".ToUpper().Trim())
                {
                    // The grade mode type is fixed to "1" whatever the template holds, and
                    // GetBussinessItem forces the same value when it loads an item.
                    numberScoreGroupItem.SetAttrib("hr_pf_GradeMode-" + vFieldName, new StringEX("1"));
                }                
                else
                {
                    numberScoreGroupItem.SetAttrib("hr_pf_GradeMode-" + vFieldName, HRItem.GetFieldValue(vFieldName));
                }
            }

            // This second loop fills the child-table attributes in the same way.
            for (int i = 0; i < NumberItem.GetFieldNameList().Count; i++)
            {
                string vFieldName = NumberItem.GetFieldNameList()[i].ToUpper().Trim();

                if (vFieldName == "PK_hr_pf_NumMode".ToUpper().Trim())
                {
                    // The child row receives its own newly generated key.
                    guidItem.Value = System.Guid.NewGuid().ToString();
                    numberScoreGroupItem.SetAttrib("hr_pf_NumMode-" + vFieldName, guidItem);
                }
                else if (vFieldName == "fk_PK_hr_pf_GradeMode".ToUpper().Trim())
                {
                    // The child's link column takes the item's ObjectGUID instead of the template
                    // value.
                    numberScoreGroupItem.SetAttrib("hr_pf_NumMode-" + vFieldName, numberScoreGroupItem.ObjectGUID);
                }
                else
                {
                    numberScoreGroupItem.SetAttrib("hr_pf_NumMode-" + vFieldName, NumberItem.GetFieldValue(vFieldName));
                }
            }

            return numberScoreGroupItem;
        }
        /// <summary>
        /// 根据主键获取数值评分方式数据对象
        /// </summary>
        /// <param name="strPK">主键</param>
        /// <returns>生成的对象</returns>
        public NumberScoreGroupItem GetNumberScoreItem(string strPK)
        {
            // Wraps the string key in a GuidEX and delegates to GetBussinessItem. The cast expects
            // that override to return a NumberScoreGroupItem.
            NumberScoreGroupItem bItem;

            GuidEX PKValue = new GuidEX();
            PKValue.Value = strPK;

            bItem = (NumberScoreGroupItem)(this.GetBussinessItem(PKValue));

            return bItem;
        }
        /// <summary>
        /// 加载指定主键的业务对象
        /// </summary>
        /// <param name="ObjectID">被加载的对象主键</param>
        /// <returns>加载结果</returns>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID) {
            ADODB.Recordset RecSetTimeStamp;
            PersistBroker pBroker = new PersistBroker();

            // A null key returns null without querying the database.
            if (ObjectID == null)
                return null;

            // The default item supplies the attribute list and the starting values, which the loop
            // below overwrites from the stored rows.
            NumberScoreGroupItem numberScoreGroupItem = (NumberScoreGroupItem)this.GetDefaultItem();

            BaseRecordItem HRItem;           //存放评分方式属性Item
            BaseRecordItem NumberItem;       //存放数值评分属性Item
            ExtendFieldName eFieldName;      //存放属性的名字
            ExtendDataType fieldValue = null;//存放属性的值

            //通过评分方式表的主键来得到其余数据
            HRItem = TableRecordAccesser.GetRecordItem("hr_pf_GradeMode", ObjectID);
            // The child row is located through its link column. If GetMumModeGuid throws
            // internally, it returns null, and that null is passed on as the key.
            NumberItem = TableRecordAccesser.GetRecordItem("hr_pf_NumMode", GetMumModeGuid(ObjectID));
            //对业务对象对象属性循环
            for (int i = 0; i < numberScoreGroupItem.GetAttribNameList().Count; i++)
            {
                eFieldName = (ExtendFieldName)numberScoreGroupItem.GetAttribNameList()[i];
                //若为评分方式表，则由tableRecordAccesser赋予属性值
                if (eFieldName.TableCode.ToUpper().Trim() == "hr_pf_GradeMode".ToUpper().Trim())
                {
                    // Table codes are compared after upper-casing and trimming, so the casing of
                    // the attribute's table name does not matter.
                    fieldValue = HRItem.GetFieldValue(eFieldName.FieldCode);
                }
                //若为数值评分表，则由tableRecordAccesser赋予属性值
                else if (eFieldName.TableCode.ToUpper().Trim() == "hr_pf_NumMode".ToUpper().Trim())
                {
                    fieldValue = NumberItem.GetFieldValue(eFieldName.FieldCode);
                }

                //存储值
                if (fieldValue != null)
                {
                    // The link value is rewrapped as a new GuidEX built from the loaded value.
                    if (eFieldName.FieldCode.ToUpper().Trim() == "fk_PK_hr_pf_grademode".ToUpper().Trim())
                    {
                        numberScoreGroupItem.SetAttrib(eFieldName.TableCode + "-" + eFieldName.FieldCode, new GuidEX(fieldValue.Value));
                    }                        
                    else if (eFieldName.FieldCode.ToUpper().Trim() == "rGradeModeType".ToUpper().Trim())
                    {
                        numberScoreGroupItem.SetAttrib(eFieldName.TableCode + "-" + eFieldName.FieldCode, new StringEX("1"));
                    }
                    else if (eFieldName.FieldCode.ToUpper().Trim() == "hrts".ToUpper().Trim())
                    {
                        // Whichever table's hrts attribute is reached, the stamps of both tables
                        // are queried fresh and stored as text in SQL Server's money style 2. This
                        // is the text that Check later compares against.
                        RecSetTimeStamp = pBroker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_GradeMode where PK_hr_pf_GradeMode = '" + SqlText(ObjectID.Value.ToString()) + "'");
                        // The attribute is set unless the recordset is empty, that is, both BOF
                        // and EOF; when no row exists, the template value is kept.
                        if ((!RecSetTimeStamp.EOF || !RecSetTimeStamp.BOF))
                        {
                            numberScoreGroupItem.SetAttrib("hr_pf_GradeMode-" + eFieldName.FieldCode, new StringEX(RecSetTimeStamp.Fields["stamp"].Value.ToString()));
                        }
                        RecSetTimeStamp = pBroker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_NumMode where fk_PK_hr_pf_GradeMode = '" + SqlText(ObjectID.Value.ToString()) + "'");
                        if ((!RecSetTimeStamp.EOF || !RecSetTimeStamp.BOF))
                        {
                            numberScoreGroupItem.SetAttrib("hr_pf_NumMode-" + eFieldName.FieldCode, new StringEX(RecSetTimeStamp.Fields["stamp"].Value.ToString()));
                        }
                        RecSetTimeStamp.Close();
                    }
                    else
                    {
                       // All other fields are copied unchanged from the loaded records.
                       numberScoreGroupItem.SetAttrib(eFieldName.TableCode + "-" + eFieldName.FieldCode, fieldValue);
                    }
                }
            }

            return numberScoreGroupItem;
        }
        /// <summary>
        /// 根据评分方式主键，获得数值评分的主键
        /// </summary>
        /// <param name="FKGuid">评分方式主键</param>
        /// <returns>数值评分主键</returns>
        private GuidEX GetMumModeGuid(GuidEX FKGuid)
        {
            // Returns the hr_pf_NumMode key linked to the given grade mode key. It returns null if
            // the query or the field read throws.
            GuidEX PKGuid = new GuidEX();
            string strSQL = "";
            ADODB.RecordsetClass rsData;
            PersistBroker pBroker = new PersistBroker();

            try
            {
                strSQL = "select PK_hr_pf_NumMode from hr_pf_NumMode where fk_PK_hr_pf_GradeMode='" + SqlText(FKGuid.Value) + "'";
                rsData = pBroker.Query(strSQL);

                // The value is read from the recordset's current row, so when several child rows
                // share the link, only the first row the query returns is used.
                PKGuid.Value = rsData.Fields["PK_hr_pf_NumMode"].Value.ToString();
                rsData.Close();
            }
            catch (Exception)
            {
                return null;
            }

            return PKGuid;
        }
        /// <summary>
        /// 新增一个评分方式数据对象
        /// </summary>
        /// <param name="NewObject">数据对象</param>
        /// <returns>新增结果</returns>
        public override ResultInfo Add(BaseBussinessItem NewObject) {
            ResultInfo result = new ResultInfo();
            ExtendFieldName extendField;                //存放属性的名字
            ExtendDataType sourceValue;                 //存放属性的值
            PersistBroker persistBroker = new PersistBroker();

            result.ISSuccess = true;
            BaseRecordItem HRItem = new BaseRecordItem();        //存放评分方式属性Item
            BaseRecordItem NumberItem = new BaseRecordItem();    //存放数值评分属性Item

            //对于传入的每个属性
            for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
            {
                // Each attribute is routed by its table code. This comparison is exact and
                // case-sensitive, unlike the comparisons in Update and GetBussinessItem.
                extendField = (ExtendFieldName)NewObject.GetAttribNameList()[i];
                sourceValue = NewObject.GetAttrib(extendField.TableCode + "-" + extendField.FieldCode);

                if (extendField.TableCode == "hr_pf_GradeMode")
                {
                    HRItem.SetFieldValue(extendField.FieldCode, sourceValue);
                    // The parent key is copied into the child's link column, and the child's own
                    // link attribute is skipped below. So the inserted link always equals the key
                    // of the parent being inserted.
                    if (extendField.FieldCode.ToUpper().Trim() == "PK_hr_pf_GradeMode".ToUpper().Trim())
                        NumberItem.SetFieldValue("fk_PK_hr_pf_GradeMode", sourceValue);
                        
                }
                else if (extendField.TableCode == "hr_pf_NumMode" && extendField.FieldCode.ToUpper().Trim() != "fk_PK_hr_pf_GradeMode".ToUpper().Trim())
                {
                    NumberItem.SetFieldValue(extendField.FieldCode, sourceValue);
                }
               
            }

            // The records are built with the parameterless constructor, so their table codes are
            // assigned here, before the inserts.
            HRItem.TableCode = "hr_pf_GradeMode";
            NumberItem.TableCode = "hr_pf_NumMode";

            // The parent row is inserted first and the child only if that succeeded. The returned
            // result comes from the last call made.
            result = TableRecordAccesser.Add(HRItem);
            if (result.ISSuccess)
            {
                result = TableRecordAccesser.Add(NumberItem);
            }
        
            return result;
        }
        /// <summary>
        /// 根据主键删除评分方式数据对象
        /// </summary>
        /// <param name="ObjectGUID">主键</param>
        /// <returns>删除结果</returns>
        public override ResultInfo Remove(string ObjectGUID) {
            // HasNoRef fails when other business data references this grade mode key.
            ResultInfo result = new ResultInfo(true);
            result = RefrenceChecker.HasNoRef("hr_pf_GradeMode", "PK_hr_pf_GradeMode", new GuidEX(ObjectGUID));
            NumberScoreGroupItem numberScroe;
            if (!result.ISSuccess)
            {
                    // When the mode is referenced, the item is loaded only for its name. The
                    // method returns ISSuccess true with that message in ErrorMessage and deletes
                    // nothing, so a caller can tell this case apart only by the message.
                    numberScroe = GetNumberScoreItem(ObjectGUID);
                    result.ErrorMessage = "评分方式[" + numberScroe.vGradeModeName.Value + "]已被后续业务引用，不能删除！";
                    result.ISSuccess = true; //在pu_Alert表中已经配置
                    return result;
             }

             GuidEX Gid = new GuidEX(ObjectGUID);
             // The child row is deleted first, and the parent only if that succeeded. The child
             // key comes from GetMumModeGuid and can be null.
             result =  TableRecordAccesser.Remove("hr_pf_NumMode", GetMumModeGuid(Gid));
             if (result.ISSuccess)
             {
                 result = TableRecordAccesser.Remove("hr_pf_GradeMode", Gid);
             }
             return result;            
        }
        /// <summary>
        /// 删除评分方式数据对象
        /// </summary>
        /// <param name="NewObject">数据对象</param>
        /// <returns>删除结果</returns>
        public override ResultInfo Remove(BaseBussinessItem NewObject) {
            ResultInfo result = new ResultInfo(true);
            // Follows the same steps as the string overload, using the item's ObjectGUID as the
            // key.
            result = RefrenceChecker.HasNoRef("hr_pf_GradeMode", "PK_hr_pf_GradeMode", NewObject.ObjectGUID);
            NumberScoreGroupItem numberScore;
            if (!result.ISSuccess)
            {
                // The item is reloaded by key only to obtain its display name for the message.
                numberScore = GetNumberScoreItem(NewObject.ObjectGUID.Value);
                result.ErrorMessage = "评分方式[" + numberScore.vGradeModeName.Value + "]已被后续业务引用，不能删除！";
                result.ISSuccess = true; //在pu_Alert表中已经配置
                return result;
            }
            // Again the child row is deleted before the parent, and the parent only if the child
            // delete succeeded.
            result = TableRecordAccesser.Remove("hr_pf_NumMode", GetMumModeGuid(NewObject.ObjectGUID));
            if (result.ISSuccess)
            {
                result = TableRecordAccesser.Remove("hr_pf_GradeMode", NewObject.ObjectGUID);
            }
            return result;
        
        }
        /// <summary>
        /// 修改评分方式数据对象
        /// </summary>
        /// <param name="ModifyedObject">数据对象</param>
        /// <returns>修改结果</returns>
        public override ResultInfo Update(BaseBussinessItem ModifyedObject) {
            ResultInfo result = new ResultInfo(true);
            // Both records are created with their table codes, unlike in Add, so
            // TableRecordAccesser.Update knows which table each one targets.
            BaseRecordItem HRItem = new BaseRecordItem("hr_pf_GradeMode");                  //存放评分方式属性Item
            BaseRecordItem NumberItem = new BaseRecordItem("hr_pf_NumMode");                //存放数值评分属性Item
            ArrayList FieldList = ModifyedObject.GetAttribNameList();

            //对于传入的每个属性,分为两部分进行修改
            for (int i = 0; i < FieldList.Count; i++)
            {
                // Attribute keys are rebuilt as "table-field" to match the form in which
                // GetDefaultItem and GetBussinessItem store them.
                string attName = ((ExtendFieldName)FieldList[i]).TableCode + "-" + ((ExtendFieldName)FieldList[i]).FieldCode;
                ExtendDataType attValue = ModifyedObject.GetAttrib(attName);

                //若属性为属于评分方式这张表
                if (((ExtendFieldName)FieldList[i]).TableCode.ToUpper() == "hr_pf_GradeMode".ToUpper())
                {
                    HRItem.SetFieldValue(((ExtendFieldName)FieldList[i]).FieldCode, attValue);
                }
                else if (((ExtendFieldName)FieldList[i]).TableCode.ToUpper() == "hr_pf_NumMode".ToUpper())
                {
                    NumberItem.SetFieldValue(((ExtendFieldName)FieldList[i]).FieldCode, attValue);
                }
            }

            //对数值评分进行修改
            result = TableRecordAccesser.Update(NumberItem);
            // hr_pf_NumMode is updated before hr_pf_GradeMode. A failure returns at once, and the
            // parent row is not updated.
            if (!result.ISSuccess)
            {
                return result;
            }
            // The result of the parent update becomes the method's result.
            result = TableRecordAccesser.Update(HRItem);

            return result;
        }
        #region 属性
        /// <summary>
        /// 返回数值评分集合个数
        /// </summary>
        public override int ChildCount {
            get {
                // Every read runs the DataRange select statement against the database and returns
                // its RecordCount.
                PersistBroker pBroker = new PersistBroker();
                int cntRecord;  //存储记录个数

                cntRecord = pBroker.Query(DataRange.SelectString).RecordCount; //统计对象出现的个数
                return cntRecord;
            }
        }
        /// <summary>
        /// 构造查询sql语句的对象
        /// </summary>
        private SQLEntity _DataRange = new SQLEntity();
        /// <summary>
        /// 返回查询sql语句的对象
        /// </summary>
        public override SQLEntity DataRange {
            get {
                // The field starts as a new SQLEntity. Assigning a different one changes the
                // statement that ChildCount counts.
                return _DataRange;
            }
            set {
                _DataRange = value;
            }
        }
        #endregion 属性
        #endregion 方法
    }
}
