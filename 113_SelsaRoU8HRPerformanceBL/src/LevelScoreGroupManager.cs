/*
 * Manages grading modes in hr_pf_GradeMode: it creates default items, loads, adds, updates and
 * removes them, and validates them before saving. Check runs SQL probes through NoRepeatInfo,
 * which reports success only when a probe finds no rows. A code or name clash therefore fails, and
 * an edited item also fails when its row is gone or its stored stamp no longer matches the item's
 * TimeFlag. GetBussinessItem loads the stamp in the same text form that Check compares. Removal
 * checks references first, then deletes the mode's levels through ScoreLevelManager, then deletes
 * the mode row.
 */
using System;
using System.Data;
using System.Collections;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using ADODB;

namespace SelsaRo.U8.HR.Performance.BL
{
	#region 业务实体类	
	
	///<summary>
	/// 代码生成器产生的基础业务实体类。
	///</summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
    public class LevelScoreGroupManager : BaseCollectionManager
    {
        public Hashtable _GradeModeAtributes;    //存放评分方式的属性

        #region "成员"

        #region "Manager构造"
        public LevelScoreGroupManager()
        {
            this._GradeModeAtributes = new Hashtable();
        }
        #endregion

        /// <summary>
        /// The checks run in a fixed order: code uniqueness, name uniqueness, then the existence
        /// and stamp checks for edited items only. The first failure is returned with its message.
        /// </summary>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            //专门做名称校验的
            //如果名称相同则提示用户，需注意的是编辑的时候不能与自己的名称相重（应设置属性，判断是否是新增）。
            SchemaField GradeModeCodeSchema; //评分方式编码
            SchemaField GradeModeNameSchemaq; //评分方式名称 
            ResultInfo ReturnInfo = new ResultInfo();
            LevelScoreGroupItem pGradeMode = (LevelScoreGroupItem)NewObject;

            // The schema records supply only the display names used in the duplicate messages.
            GradeModeCodeSchema = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_GradeMode", "vGradeModeCode");
            GradeModeNameSchemaq = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_GradeMode", "vGradeModeName");

            // 编码不允许重复
           
            ReturnInfo = this.NoRepeatInfo("hr_pf_GradeMode", "vGradeModeCode", "vGradeModeCode = '" + QuoteSql(pGradeMode.vGradeModeCode.Value) + "' and PK_hr_pf_GradeMode<>'" + QuoteSql(pGradeMode.ObjectGUID.Value) + "'");
            // The probe excludes the item's own primary key, so re-saving an unchanged item is not
            // reported as a clash with itself.
            if (!ReturnInfo.ISSuccess)
            {
                ReturnInfo.ErrorMessage = GradeModeCodeSchema.itemName + "不能重复！";
                return ReturnInfo;
            }

            // 名称不允许重复
                     
            ReturnInfo = this.NoRepeatInfo("hr_pf_GradeMode", "vGradeModeName", "vGradeModeName = '" + QuoteSql(pGradeMode.vGradeModeName.Value) + "' and PK_hr_pf_GradeMode<>'" + QuoteSql(pGradeMode.ObjectGUID.Value) + "'");
            // Names are checked the same way as codes, with the item's own key excluded.
            if (!ReturnInfo.ISSuccess)
            {
                ReturnInfo.ErrorMessage = GradeModeNameSchemaq.itemName + "不能重复！";
                return ReturnInfo;
            }

            //如果是编辑，则要做时间戳相关的校验，确定该项目资是否已被其他人修改了。

            if (pGradeMode.DataType == DataExistType.Edited)
            {
                // Here success means no row has this key, so the record has been deleted since it
                // was loaded.
                ReturnInfo = this.NoRepeatInfo("hr_pf_GradeMode", "vGradeModeCode", " PK_hr_pf_GradeMode = '" + QuoteSql(pGradeMode.ObjectGUID.Value) + "'");
                if (ReturnInfo.ISSuccess)
                {
                    ReturnInfo.ISSuccess = false;
                    ReturnInfo.ErrorMessage = "此评分方式已经被删除,修改失败!请刷新后进行操作!";
                    return ReturnInfo;

                }

                // Both sides are turned into money values for the comparison. The probe finds a
                // row only when the stored hrts still equals the loaded TimeFlag, so success here
                // means another save changed the row.
                ReturnInfo = this.NoRepeatInfo("hr_pf_GradeMode", "vGradeModeCode", " PK_hr_pf_GradeMode= '" + QuoteSql(pGradeMode.ObjectGUID.Value) + "' and convert(char ,convert(money ,hrts) ,2) = convert(money, '" + QuoteSql(pGradeMode.TimeFlag.Value) + "')");
                if (ReturnInfo.ISSuccess)
                {
                    ReturnInfo.ISSuccess = false;
                    ReturnInfo.ErrorMessage = "此评分方式已经被修改,修改失败!请刷新后进行操作!";
                    return ReturnInfo;

                }


                // Resets the result left by the stamp probe, which found the row, so an edit that
                // passes every check reports success.
                ReturnInfo.ISSuccess = true;
            }

            return ReturnInfo;

        }

        /// <summary>
        /// 将字符串中的单引号转义后用于SQL语句
        /// </summary>
        private static string QuoteSql(string sValue)
        {
            // Doubles single quotes for SQL literals. For example, x'y becomes x''y. A null input
            // returns null.
            if (sValue == null)
            {
                return null;
            }
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Succeeds when the query returns no rows, and fails when it returns any row or throws. On
        /// an exception, the message is the exception's text.
        /// </summary>
        private ResultInfo NoRepeatInfo(string sTableCode, string sFieldCode, string sWhere)
        {
            ResultInfo pReturnInfo = new ResultInfo();
            string sSql = "";
            ADODB.RecordsetClass pRecordsetClass;
            PersistBroker pPersistBroker = new PersistBroker();
            pReturnInfo.ISSuccess = true;

            try
            {
                // An empty condition selects the whole table.
                if (sWhere != "")
                    sSql = "select " + sFieldCode + " from " + sTableCode + " where " + sWhere + "";
                else
                    sSql = "select " + sFieldCode + " from " + sTableCode + "";

                pRecordsetClass = pPersistBroker.Query(sSql);

                // Any returned row, not only a second one, counts as a repeat.
                if (pRecordsetClass.RecordCount > 0)
                {
                    pReturnInfo.ISSuccess = false;
                }
                pRecordsetClass.Close();

            }
            catch (Exception err)
            {
                pReturnInfo.ISSuccess = false;
                pReturnInfo.ErrorMessage = err.Message;
            }

            return pReturnInfo;
        }

        public LevelScoreGroupItem CreateLevelScoreGroupItem()
        {

            LevelScoreGroupItem pAfTmpl = (LevelScoreGroupItem)this.GetDefaultItem();

            //自动生成编码
            pAfTmpl.vGradeModeCode = CodeAutoGener.GenCode(new StringEX("PF02"), new DateEX(DateTime.Today.ToString()));




            return pAfTmpl;
        }

        public override BaseBussinessItem GetDefaultItem()
        {
            // Builds an item with every table column set, giving a new GUID as primary key and "2"
            // as the type.
            LevelScoreGroupItem pItem = new LevelScoreGroupItem();

            GuidEX pGuid = new GuidEX();
            pGuid.Value = "";

            // The record fetched with this key supplies the column list and each column's default
            // value.
            BaseRecordItem pRecord = TableRecordAccesser.GetRecordItem("hr_pf_GradeMode", pGuid);

            for (int i = 0; i < pRecord.GetFieldNameList().Count; i++)
            {
                // Column names are upper-cased here, which still matches the mixed-case property
                // keys because the item upper-cases every attribute key.
                String sColumnName = pRecord.GetFieldNameList()[i].ToUpper().Trim();

                if (sColumnName == "pk_hr_pf_GradeMode".ToUpper().Trim())
                {
                    // The same GuidEX object that was passed to GetRecordItem is given the new key
                    // and stored on the item.
                    pGuid.Value = System.Guid.NewGuid().ToString();
                    pItem.SetAttrib("hr_pf_GradeMode-" + sColumnName, pGuid);
                }
                else if (sColumnName == "rGradeModeType".ToUpper().Trim())
                {
                    pItem.SetAttrib("hr_pf_GradeMode-" + sColumnName, new StringEX("2"));  //等级类型默认为计分
                }
                else
                {
                    // Every other column takes the value the template record gives it.
                    pItem.SetAttrib("hr_pf_GradeMode-" + sColumnName, pRecord.GetFieldValue(sColumnName));
                }
            }

            return pItem;
        }

        public LevelScoreGroupItem GetLevelScoreGroupItem(string strPK)
        {
            LevelScoreGroupItem pLevelScoreGroupItem;
            GuidEX pCheckDateID = new GuidEX();
            pCheckDateID.Value = strPK;

            // Wraps the string key in a GuidEX and returns the loaded item, or null when the key
            // is null.
            pLevelScoreGroupItem = (LevelScoreGroupItem)this.GetBussinessItem(pCheckDateID);

            return pLevelScoreGroupItem;
        }

        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {
             PersistBroker pPersistBroker = new PersistBroker();

            // No item exists for a missing key.
            if (ObjectID == null)
            {
                return null;
            }

            ExtendFieldName pColumn;
            LevelScoreGroupItem pGradeMode;
            // Starts from a fresh default item, so a column whose stored value is null keeps that
            // default, including the new GUID if the primary key comes back null.
            pGradeMode = (LevelScoreGroupItem)this.GetDefaultItem();

            BaseRecordItem pRecord = TableRecordAccesser.GetRecordItem("hr_pf_GradeMode", ObjectID);

            for (int i = 0; i < pGradeMode.GetAttribNameList().Count; i++)
            {
                pColumn = (ExtendFieldName)pGradeMode.GetAttribNameList()[i];
                // Columns are read by their field code from the stored row.
                ExtendDataType ItemValue = pRecord.GetFieldValue(pColumn.FieldCode);

                if (ItemValue != null)
                {
                    // The stored type is not copied, and a loaded item always carries "2" for
                    // rGradeModeType.
                    if (pColumn.FieldCode.ToUpper().Trim() == "rGradeModeType".ToUpper().Trim())
                    {
                        pGradeMode.SetAttrib(pColumn.TableCode + "-" + pColumn.FieldCode, new StringEX("2"));
                    }
                    else if (pColumn.FieldCode.ToUpper().Trim() == "hrts".ToUpper().Trim())
                    {
                        //时间戳处理

                        ADODB.Recordset pSingleRecordSet;
                        // Reads the row stamp as text through money style 2, the same form Check
                        // compares against TimeFlag.
                        pSingleRecordSet = pPersistBroker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_GradeMode where PK_hr_pf_GradeMode = '" + QuoteSql(ObjectID.Value) + "'");
                        // 对象存在
                        if (!((ADODB._Recordset)pSingleRecordSet).EOF || !((ADODB._Recordset)pSingleRecordSet).BOF)
                        {
                            // The stamp is set only when the query returned a row, meaning not
                            // both EOF and BOF.
                            pGradeMode.SetAttrib(pColumn.TableCode + "-" + pColumn.FieldCode, new StringEX(((ADODB._Recordset)pSingleRecordSet).Fields["stamp"].Value.ToString()));
                        }
                    }
                    else
                    {
                        // Stored values are copied under the same "table-field" key form the
                        // properties use.
                        pGradeMode.SetAttrib(pColumn.TableCode + "-" + pColumn.FieldCode, ItemValue);
                    }
                }
            }

            return pGradeMode;
        }

        public override ResultInfo Add(BaseBussinessItem NewObject)
        {
            ExtendFieldName pColumn;
            ResultInfo pReturnInfo = new ResultInfo();
            pReturnInfo.ISSuccess = true;

            PersistBroker pPersistBroker = new PersistBroker();

            BaseRecordItem pRecord = new BaseRecordItem();

            // Copies each attribute the item lists into a record field named by its field code.
            for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
            {
                pColumn = (ExtendFieldName)(NewObject.GetAttribNameList()[i]);
                ExtendDataType ItemValue = NewObject.GetAttrib(pColumn.TableCode + "-" + pColumn.FieldCode);
                // Null attribute values are passed through as they are.
                pRecord.SetFieldValue(pColumn.FieldCode, ItemValue);
            }

            pRecord.TableCode = "hr_pf_GradeMode";

            // Only the record is saved here. Check is not called, so duplicate and stamp checks
            // happen only if the caller ran it first.
            pReturnInfo = TableRecordAccesser.Add(pRecord);

            return pReturnInfo;
        }

        public override ResultInfo Remove(string ObjectGUID)
        {
            ResultInfo pReturnInfo = new ResultInfo(true);
            string sTable = "hr_pf_GradeMode";
            string strPrefix;
            //检查有无被引用
            pReturnInfo = RefrenceChecker.HasNoRef(sTable, "PK_hr_pf_GradeMode", new GuidEX(ObjectGUID));
            // A referenced mode is not deleted. The message names the mode, which is loaded again
            // by key to read its name.
            if (!pReturnInfo.ISSuccess)
            {
                strPrefix = "评分方式[" + GetLevelScoreGroupItem(ObjectGUID).vGradeModeName.Value + "]";
                pReturnInfo.ErrorMessage = strPrefix + "已被后续业务引用，不能删除！";
                pReturnInfo.ISSuccess = true;
                return pReturnInfo;
            }

            //删除子集
            ScoreLevelManager pManager = new ScoreLevelManager();
            // The mode's levels are removed before the mode row. A failure returns before the
            // parent delete, with a fixed message replacing the one from ScoreLevelManager.
            pReturnInfo = pManager.RemoveList(ObjectGUID);
            if (!pReturnInfo.ISSuccess)
            {
                pReturnInfo.ErrorMessage = "删除子集时发生错误！";
                return pReturnInfo;
            }

            // The mode row itself is deleted last.
            pReturnInfo = TableRecordAccesser.Remove("hr_pf_GradeMode", new GuidEX(ObjectGUID));

            return pReturnInfo;
        }

        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            ResultInfo pReturnInfo = new ResultInfo(true);
            
            string sTable = "hr_pf_GradeMode";
            string strPrefix;
            //检查有无被引用
            pReturnInfo = RefrenceChecker.HasNoRef(sTable, "PK_hr_pf_GradeMode", NewObject.ObjectGUID);
            // Mirrors Remove(string), using the item's own primary key for the reference check,
            // the level removal and the final delete.
            if (!pReturnInfo.ISSuccess)
            {
                strPrefix = "评分方式[" + GetLevelScoreGroupItem(NewObject.ObjectGUID.Value).vGradeModeName.Value + "]";
                pReturnInfo.ErrorMessage = strPrefix + "已被后续业务引用，不能删除！";
                pReturnInfo.ISSuccess = true;
                return pReturnInfo;
            }

            //删除子集
            ScoreLevelManager pManager = new ScoreLevelManager();
            // Levels are removed by the mode's key before the mode row.
            pReturnInfo = pManager.RemoveList(NewObject.ObjectGUID.Value);

            if (!pReturnInfo.ISSuccess)
            {
                pReturnInfo.ErrorMessage = "删除子集时发生错误！";
                return pReturnInfo;
            }
            //删除切实的内容
            pReturnInfo = TableRecordAccesser.Remove("hr_pf_GradeMode", NewObject.ObjectGUID);

            return pReturnInfo;
        }

        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {           
            //为了更新特意强制类型转换
            LevelScoreGroupItem pAfTmplItem = (LevelScoreGroupItem)ModifyedObject;
            //构建纪录

            BaseRecordItem pRecord = new BaseRecordItem("hr_pf_GradeMode");

            // Every column of the table is written back, not only the changed ones, taking each
            // value from the item's hashtable by its "table-field" key.
            ArrayList ModList = pAfTmplItem.GetAttribNameList();

            for (int i = 0; i < ModList.Count; i++)
            {

                String FiledName = ((ExtendFieldName)ModList[i]).TableCode + "-" + ((ExtendFieldName)ModList[i]).FieldCode;

                ExtendDataType ItemValue = ModifyedObject.GetAttrib(FiledName);

                // Record fields use the bare field code, while item keys use the "table-field"
                // form.
                pRecord.SetFieldValue(((ExtendFieldName)ModList[i]).FieldCode, ItemValue);
            }

            return TableRecordAccesser.Update(pRecord);


        }


        /// <summary>
        /// 作用与父节点的集合大小，例如一个节点下有多少子节点。 
        /// </summary> 
        public override int ChildCount
        {
            get
            {
                PersistBroker pPersistBroker = new PersistBroker();
                ADODB.RecordsetClass pRecordSetClass;

                // Runs the current DataRange select and returns its row count, so the count
                // follows whatever range the caller has set.
                pRecordSetClass = pPersistBroker.Query(this.DataRange.SelectString);

                return pRecordSetClass.RecordCount;

            }
        }
        #endregion
        #region 同构 

        /// <summary>
        /// Starts as an empty SQLEntity until a caller assigns a range.
        /// </summary>
        private SQLEntity _DataRange = new SQLEntity();
        public override SelsaRo.U8.HR.Common.DataAccessLayer.SQLEntity DataRange
        {
            get
            {
                return this._DataRange;
            }
            set
            {
                this._DataRange = value;
            }
        }
        #region 评分方式的变化 
        /// <summary>
        /// 实际等级折算成标准分值
        /// </summary>
        /// <param name="Score"></param>
        /// <returns></returns>
        public DoubleEx ToSTDScore(IScore Score)
        {
            return null;
        }
        /// <summary>
        /// 评分方式的转化
        /// </summary>
        /// <param name="Score"></param>
        /// <returns></returns>
        public IScore ToActualScore(DoubleEx Score)
        {
            return null;
        }
        #endregion
        #endregion
    }	
	#endregion
}
