/*
 * Keeps the score levels of one grading scheme in memory, checks them, and writes them back to
 * table hr_pf_charmode. GetItemList loads every row whose fk_PK_hr_pf_grademode matches a key into
 * m_pScoreLevelList, keyed by the item GUID in upper case and trimmed, and collects each row's
 * hrts stamp text. Add and Remove change only that in-memory table. CheckList checks the whole set
 * and also renumbers iRecordID by grade order, so it should run before SaveList. SaveList builds
 * one insert per item and checks codes and stamps against the database, then replaces all of the
 * scheme's rows in a single transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using ADODB;

namespace SelsaRo.U8.HR.Performance.BL
{
    /// <summary>
    /// AutoDual makes the runtime generate a dual COM interface from the public members, so COM
    /// clients depend on the order and signatures of those members.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ScoreLevelManager : BaseCollectionManager
    {
        #region 变量定义
        /// <summary>
        /// Shared broker used for every query and statement except in NoRepeatInfo, which creates
        /// its own local broker.
        /// </summary>
        PersistBroker pPersistBroker = new PersistBroker();
        /// <summary>
        /// 定时戳
        /// </summary>
        private string m_sHrts = "";
        /// <summary>
        /// 存储List列表
        /// </summary>
        private System.Collections.ArrayList m_pArrayList = new System.Collections.ArrayList();
        /// <summary>
        /// 保存对象的哈希表
        /// </summary>
        private System.Collections.Hashtable m_pDataList = new System.Collections.Hashtable();
        /// <summary>
        /// Working set of ScoreLevel items. Every key is ObjectGUID.Value.ToUpper().Trim(), and
        /// every lookup and removal must use the same normalisation or it will miss the entry.
        /// </summary>
        private System.Collections.Hashtable m_pScoreLevelList = new System.Collections.Hashtable();
        /// <summary>
        /// Backing store of the DataRange property.
        /// </summary>
        private SQLEntity pDataRange = new SQLEntity();
        #endregion

        #region 检查函数集

        /// <summary>
        /// Checks no single item and always reports success; the rules are applied to the whole set
        /// in CheckList.
        /// </summary>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            return new ResultInfo(true);
        }

        /// <summary>
        /// 进行数据检查
        /// </summary>
        /// <returns></returns>
        public SelsaRo.U8.HR.Common.ResultInfo CheckList(string fkKey)
        {
            SelsaRo.U8.HR.Common.ResultInfo rInfo = new ResultInfo(true);
            
            rInfo=CheckRepeatInCol();//检查同一评分方式中的值是否重复
            if (!rInfo.ISSuccess)
            {
                return rInfo;
            }
            rInfo = CheckGradeValid();
            if (!rInfo.ISSuccess)
            {
                return rInfo;
            }

            rInfo=CheckGradeRange(); //检查每个等级分值范围
            if (!rInfo.ISSuccess)
            { 
                return rInfo;
            }

            return rInfo;
        }


        /// <summary>
        /// Requires each level to have a non-blank code and name, and requires codes and names to
        /// be unique within the loaded set. Uniqueness is detected by Hashtable.Add throwing on a
        /// key it already holds. The keys are the untrimmed values, so the comparison is exact and
        /// case-sensitive.
        /// </summary>
        private ResultInfo CheckRepeatInCol()
        {
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempFieldRankCode;
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempFieldRankName;
            ResultInfo rInfo = new ResultInfo(true);
            System.Collections.Hashtable pTempCodeHt = new Hashtable();
            System.Collections.Hashtable pTempNameHt = new Hashtable();
            ScoreLevel itemv;
            // The schema records are used only for their itemName, which is the display text put
            // into the messages.
            tempFieldRankCode = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "vRankCode");
            tempFieldRankName = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "vRankName");
            foreach (System.Collections.DictionaryEntry objEntry in m_pScoreLevelList)
            {
                itemv = (ScoreLevel)objEntry.Value;
                if (itemv.vRankCode.Value.Trim() == "")
                {
                    rInfo.ISSuccess = false;
                    rInfo.ErrorMessage = tempFieldRankCode.itemName + "不能为空！";
                    return rInfo;
                }

                if (itemv.vRankName.Value.Trim() == "")
                {
                    rInfo.ISSuccess = false;
                    rInfo.ErrorMessage = tempFieldRankName.itemName + "不能为空！";
                    return rInfo;
                }

                try
                {
                    // A second item with the same code makes Add throw ArgumentException, and the
                    // catch turns that into a failure result.
                    pTempCodeHt.Add(itemv.vRankCode.Value, itemv.vRankName.Value.Trim());
                }
                catch (Exception)
                {
                    rInfo.ISSuccess = false;
                    rInfo.ErrorMessage = "同一评分方式中" + tempFieldRankCode.itemName + "不能重复！";
                    return rInfo;
                }

                try
                {
                    // Same duplicate test for names, using a separate table so that a code equal
                    // to some other level's name is not a clash.
                    pTempNameHt.Add(itemv.vRankName.Value, itemv.vRankCode.Value.Trim());
                }
                catch (Exception)
                {
                    rInfo.ISSuccess = false;
                    rInfo.ErrorMessage = "同一评分方式中" +  tempFieldRankName.itemName + "不能重复！";
                    return rInfo;
                }
            }

            return rInfo;
        }

        /// <summary>
        /// 检查数据的有效性
        /// </summary>
        /// <returns></returns>
        private ResultInfo CheckGradeValid()
        {
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempField;
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempField1;
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempField2;
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempField3;
            ResultInfo rInfo = new ResultInfo(true);
            tempField1 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "vRankName");
            tempField = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "nUpperGrade");
            tempField2 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "nLowerGrade");
            tempField3 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "nStandardGrade");
            ScoreLevel itemv; 
            foreach (System.Collections.DictionaryEntry objEntry in m_pScoreLevelList)
            {
                itemv = (ScoreLevel)objEntry.Value;
                rInfo = this.CheckGradeNull(itemv, itemv.nStandardGrade);
                if (!rInfo.ISSuccess)
                {
                    // CheckGradeNull returns only the empty-value text, and this prefixes it with
                    // the level name and the display name of the missing field.
                    rInfo.ErrorMessage = tempField1.itemName + "为[" + itemv.vRankName.Value + "]的" + tempField3.itemName + rInfo.ErrorMessage;
                    return rInfo;
                }

                rInfo = this.CheckGradeNull(itemv, itemv.nUpperGrade);
                if (!rInfo.ISSuccess)
                {
                    rInfo.ErrorMessage = tempField1.itemName + "为[" + itemv.vRankName.Value + "]的" + tempField.itemName + rInfo.ErrorMessage;
                    return rInfo;
                }

                rInfo = this.CheckGradeNull(itemv, itemv.nLowerGrade);
                if (!rInfo.ISSuccess)
                {
                    rInfo.ErrorMessage = tempField1.itemName + "为[" + itemv.vRankName.Value + "]的" + tempField2.itemName + rInfo.ErrorMessage;
                    return rInfo;
                }

                // Equal bounds are allowed here, so a zero-width band such as [60,60] reaches
                // CheckGradeRange.
                if ((Convert.ToDouble(itemv.nUpperGrade.Value)) < (Convert.ToDouble(itemv.nLowerGrade.Value)))
                {
                    rInfo.ISSuccess = false;
                    rInfo.ErrorMessage = tempField1.itemName + "为[" + itemv.vRankName.Value + "]的" + tempField.itemName + "不能小于" + tempField2.itemName + "！";
                    return rInfo;
                }


                if (((Convert.ToDouble(itemv.nStandardGrade.Value)) < (Convert.ToDouble(itemv.nLowerGrade.Value)))
                    || (Convert.ToDouble(itemv.nStandardGrade.Value)) > (Convert.ToDouble(itemv.nUpperGrade.Value)))
                {
                    rInfo.ISSuccess = false;
                    rInfo.ErrorMessage = tempField1.itemName + "为[" + itemv.vRankName.Value + "]的" + tempField3.itemName + "必须在" + tempField2.itemName +"["+itemv.nLowerGrade.Value +"]"+"和"+tempField.itemName+"["+itemv.nUpperGrade.Value+"]"+"的范围内！";
                    return rInfo;
                }
            }

            return rInfo;
        }

        /// <summary>
        /// 检查分数段覆盖
        /// </summary>
        /// <returns></returns>
        private ResultInfo CheckGradeRange()
        {
            ResultInfo rInfo = new ResultInfo(true);
            ScoreLevel itembv = new ScoreLevel();     //临时对象存储base object
            ScoreLevel itemv = new ScoreLevel();      //被比较对象
            DoubleEx tempLowerGrade = new DoubleEx();
            DoubleEx tempUpperGrade = new DoubleEx();
            System.Collections.ArrayList array = new ArrayList();

            //起泡排序法：
            //取分数段中最低的开始匹配
            //在匹配过程中始终把最低的放在后面，直到把该数值挑出来，和已匹
            //过的最低的数值相比较。
            //如果前面的比后面的低，继续；
            //如果前面的比后面的高，再比较分数段的上下限；
            //如果存在重叠部分，则不能保存

            int count = m_pScoreLevelList.Count;
            bool bIsNew=true;
            System.Collections.Hashtable _Hashtable=new Hashtable();
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempField = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "nUpperGrade");
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tempField2 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CharMode", "nLowerGrade");


            // The copy is shallow, so removing entries from it leaves the member table untouched
            // while the items stay the same objects.
            _Hashtable = (System.Collections.Hashtable)m_pScoreLevelList.Clone();
            for (int index = 0; index < count; index++)
            {
                bIsNew = true;
                // bIsNew makes the first entry of each pass the starting candidate. Later entries
                // replace it if their lower grade is smaller, or if the lower grade is equal and
                // the upper grade is smaller.
                foreach (System.Collections.DictionaryEntry objEntry in _Hashtable)
                {
                    itembv = (ScoreLevel)objEntry.Value;
                    if (bIsNew)
                    {
                        itemv = itembv;
                        bIsNew = false;
                    }
                    else
                    {
                        if (Convert.ToDouble(itemv.nLowerGrade.Value) >
                            Convert.ToDouble(itembv.nLowerGrade.Value))
                        {
                            itemv = itembv;
                        }
                        else if (Convert.ToDouble(itemv.nLowerGrade.Value) ==
                            Convert.ToDouble(itembv.nLowerGrade.Value) &&
                            Convert.ToDouble(itemv.nUpperGrade.Value) >
                            Convert.ToDouble(itembv.nUpperGrade.Value))
                        {
                            itemv = itembv;
                        }
                    }
                }
                array.Add(itemv);
                // Removing the chosen item means the next pass finds the next smallest. The loop
                // runs Count times, so each item is taken exactly once.
                _Hashtable.Remove(itemv.ObjectGUID.Value.ToUpper().Trim());
            }

            ScoreLevel InfoListv;
            ScoreLevel InfoListbv;
            ScoreLevel InfoListvTemp = new ScoreLevel();

            // An empty set skips everything and passes; with a single band, that band gets
            // iRecordID 1 and nothing is compared.
            if (array.Count != 0)
            {
                InfoListv = (ScoreLevel)array[0];
                InfoListbv = (ScoreLevel)array[array.Count - 1];
                // The lookup returns the same object that sits in the array, so SetAttrib changes
                // the item that GenerateSql will later write.
                InfoListvTemp = (ScoreLevel)m_pScoreLevelList[InfoListbv.ObjectGUID.Value.ToUpper().Trim()];
                InfoListvTemp.SetAttrib("hr_pf_CharMode-iRecordID", new LongEx(1));

                if (array.Count > 1)
                {
                    for (int index = 0; index < array.Count - 1; index++)
                    {
                        InfoListv = (ScoreLevel)array[index];
                        InfoListvTemp = (ScoreLevel)m_pScoreLevelList[InfoListv.ObjectGUID.Value.ToUpper().Trim()];
                        // Numbering counts down from the array size: the band at index 0 gets
                        // Count, and the band at index Count-1 got 1 above.
                        InfoListvTemp.SetAttrib("hr_pf_CharMode-iRecordID", new LongEx(array.Count - index));
                        InfoListbv = (ScoreLevel)array[index + 1];
                        
                        //检查数据段是否连续
                        if (Convert.ToDouble(InfoListv.nUpperGrade.Value) !=
                            Convert.ToDouble(InfoListbv.nLowerGrade.Value))
                        {
                            rInfo.ISSuccess = false;
                            rInfo.ErrorMessage = "分值段不连续！" ;
                            return rInfo;
                        }

                        // Once the bands are contiguous, this can only hit zero-width bands.
                        // Example: [60,60] followed by [60,60] passes the continuity test, and
                        // then 60 == 60 fails here.
                        if (Convert.ToDouble(InfoListv.nLowerGrade.Value) ==
                            Convert.ToDouble(InfoListbv.nUpperGrade.Value))
                        {
                            rInfo.ISSuccess = false;
                            rInfo.ErrorMessage = "分值段不能重复定义！";
                            return rInfo;
                        }
                    }
                }
            }
            return rInfo;
        }

        /// <summary>
        /// 检查等级分值是否为空
        /// </summary>
        /// <returns></returns>
        private ResultInfo CheckGradeNull(ScoreLevel pItem ,DoubleEx _Value)
        {
            ResultInfo rInfo = new ResultInfo(true);
            if (_Value == null)
            {
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = "不能为空！";
                return rInfo;
            }

            if (_Value.IsNull == true)
            {
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = "不能为空！";
                return rInfo;
            }
            return rInfo;
        }
        /// <summary>
        /// 检查信息局部唯一性
        /// </summary>
        /// <param name="sTableCode">表名</param>
        /// <param name="sFieldCode">字段名</param>
        /// <param name="sWhere">局部范围</param>
        /// <returns></returns>
        private ResultInfo NoRepeatInfo(string sTableCode, string sFieldCode, string sWhere)
        {
            ResultInfo rInfo = new ResultInfo();
            string sSc = "";
            ADODB.RecordsetClass rs;
            PersistBroker pPersistBroker = new PersistBroker();
            rInfo.ISSuccess = true;
            try
            {
                if (sWhere != "")
                {
                    // Both forms select only sFieldCode; the result counts rows and never reads
                    // their values.
                    sSc = "select " + sFieldCode + " from " + sTableCode + " where " + sWhere;
                }
                else
                    sSc = "select " + sFieldCode + " from " + sTableCode;
                rs = pPersistBroker.Query(sSc);

                if (rs.RecordCount > 0)
                {
                    rInfo.ISSuccess = false;
                }

                rs.Close();
            }
            catch (Exception err)
            {
                
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = err.Message;

            }
            return rInfo;
        } 
        #endregion

        #region 创建对象
        /// <summary>
        /// 创建等级项对象
        /// </summary>
        /// <returns>返回创建的等级项对象</returns>
        public ScoreLevel CreateScoreLevelItem()
        {
            ScoreLevel pItem = (ScoreLevel)this.GetDefaultItem();
            pItem.vRankCode = CodeAutoGener.GenCode(new StringEX("PF55"), new DateEX(DateTime.Today.ToString()));
            return pItem;
        }
        /// <summary>
        /// 得到默认的等级项对象
        /// </summary>
        /// <returns>返回默认的等级项对象</returns>
        public override BaseBussinessItem GetDefaultItem()
        {
            ScoreLevel pScoreLevel = new ScoreLevel();
            GuidEX ArchID = new GuidEX();
            ArchID.Value = "";
            BaseRecordItem itemv = TableRecordAccesser.GetRecordItem("hr_pf_CharMode", ArchID);
            for (int i = 0; i < itemv.GetFieldNameList().Count; i++)
            {
                string sFieldCode = itemv.GetFieldNameList()[i].ToUpper().Trim();
                if (sFieldCode=="pk_hr_pf_CharMode".ToUpper().Trim())
                {
                    // A fresh GUID on every call gives each new item its own key, so Add will not
                    // collide with another new item.
                    ArchID.Value = System.Guid.NewGuid().ToString();
                    pScoreLevel.SetAttrib("hr_pf_CharMode-" + sFieldCode, ArchID);
                }
                else
                    if (sFieldCode == "fk_PK_hr_pf_grademode".ToUpper().Trim())
                    {
                        // Wrapping the value in a GuidEX gives the scheme key the same type that
                        // GetItemList uses for this field on loaded rows.
                        pScoreLevel.SetAttrib("hr_pf_CharMode-" + sFieldCode, new GuidEX(itemv.GetFieldValue(sFieldCode).Value));
                    }
                    else
                    {
                        pScoreLevel.SetAttrib("hr_pf_CharMode-" + sFieldCode, itemv.GetFieldValue(sFieldCode));
                    }
            }
            return pScoreLevel;
        }
        #endregion
        #region 数据获取和设置
        /// <summary>
        /// The key is normalised the same way as in Add and GetItemList; an unknown GUID yields
        /// null, because a Hashtable returns null for a missing key.
        /// </summary>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {
            return (BaseBussinessItem)m_pScoreLevelList[ObjectID.Value.ToUpper().Trim()];
        }

        public ScoreLevel GetScoreLevelItem(GuidEX ObjectID)
        {
            return (ScoreLevel)this.GetBussinessItem(ObjectID);
        }


        /// <summary>
        /// 刷新对象
        /// </summary>
        /// <param name="fkKey"></param>
        /// <returns></returns>
        public ResultInfo RefreshItemList(string fkKey)
        {
            // Reloads the set from the database, so unsaved additions and removals are dropped.
            // Exceptions from the query are not caught here.
            ResultInfo rInfo = new ResultInfo(true);
            if (GetItemList(fkKey) == null)
            {
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = "获取对象列表失败";            
            }
            return rInfo;
        }
        /// <summary>
        /// 从数据库中创建项目列表
        /// </summary>
        public System.Collections.Hashtable GetItemList(string fkKey)
        {
            int j;
            string stemp = "";
            string strSql;
            ScoreLevel pScoreLevel = new ScoreLevel();
            // A new table and a cleared stamp list are used even when the query later fails, so
            // the previous in-memory state is always discarded.
            m_pScoreLevelList = new System.Collections.Hashtable();
            m_sHrts = "";
            if (fkKey.Trim() == "")
            {
                return m_pScoreLevelList;
            }
            // The hrts value is converted to money and then to text with style 2 (four decimals,
            // no separators), and returned as stamp. CheckBeModified compares against the same
            // expression, so the two must stay identical.
            strSql = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_charmode where " +  "fk_PK_hr_pf_grademode='" + EscapeSqlValue(fkKey) + "'";
            RecordsetClass rs = this.pPersistBroker.Query(strSql);
            if (rs != null)
            {
                Field objField;
                ExtendDataType objExtend;
                bool bStampBegin=true;
                while (!rs.EOF)
                {
                    pScoreLevel = new ScoreLevel();
                    for (j = 0; j < rs.Fields.Count; j++)
                    {
                        objField = rs.Fields[j];
                        // The stamp column is stored as the item's hrts attribute and also
                        // appended to m_sHrts; the first stamp starts the list and later ones
                        // follow a comma.
                        if( objField.Name.ToUpper()=="STAMP")
                        {
                            stemp = objField.Value.ToString();
                            if (stemp != null)
                            {
                                if (bStampBegin)
                                {
                                    this.m_sHrts = stemp;
                                    bStampBegin = false;
                                }
                                else
                                {
                                    this.m_sHrts += "," + stemp;
                                }
                            }
                            pScoreLevel.SetAttrib("hr_pf_charmode-hrts", new StringEX(stemp));
                        }
                        else
                            if (objField.Type != DataTypeEnum.adLongVarBinary && objField.Name.ToUpper() != "HRTS")
                            {
                                objExtend = pScoreLevel.GetDefaultExtendData("hr_pf_charmode", objField.Name);
                                objExtend.Value = objField.Value.ToString();
                                if (objField.Name.ToUpper() != "FK_PK_HR_PF_GRADEMODE")
                                {
                                    pScoreLevel.SetAttrib("hr_pf_charmode-" + objField.Name, objExtend);
                                }
                                else
                                {
                                    // The scheme key is stored as GuidEX rather than the generic
                                    // extend type, matching what GetDefaultItem does.
                                    pScoreLevel.SetAttrib("hr_pf_charmode-" + objField.Name, new GuidEX(objExtend.Value));
                                }
                            }
                    }
                    // Exist items are skipped by both CheckBeModified, which looks only at
                    // Modified items, and CheckIntercurrent, which reports only New or Modified
                    // ones.
                    pScoreLevel.DataType = DataExistType.Exist;
                    // Two rows with the same primary key would make Add throw here, and the
                    // exception is not caught in this method.
                    m_pScoreLevelList.Add(pScoreLevel.ObjectGUID.Value.ToUpper().Trim(), pScoreLevel);
                    rs.MoveNext();
                }
            }
            return m_pScoreLevelList;

        }
        #endregion

        #region 增、删、改
        /// <summary>
        /// 增加对象。
        /// </summary>
        /// <param name="NewObject"></param>
        /// <returns></returns>
        public  override ResultInfo Add(BaseBussinessItem NewObject)
        {
            ResultInfo rInfo = new ResultInfo(true);
            try
            {
                ScoreLevel pItem = (ScoreLevel)NewObject;
                pItem.DataType = DataExistType.New;
                this.m_pScoreLevelList.Add(pItem.ObjectGUID.Value.ToUpper().Trim(), pItem);
            }
            catch (System.Exception err)
            {
                System.Console.WriteLine(err.Message);
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = err.Message;

            }
            return rInfo;
        }
        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="ObjectGUID"></param>
        /// <returns></returns>
        public  override ResultInfo Remove(string ObjectGUID)
        {
            ResultInfo rInfo = new ResultInfo(true);
            try
            {
                this.m_pScoreLevelList.Remove(ObjectGUID.ToUpper().Trim());
            }
            catch (System.Exception err)
            {
                System.Console.WriteLine(err.Message);
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = err.Message;

            }
            return rInfo;
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="NewObject"></param>
        /// <returns></returns>
        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            ResultInfo rInfo = new ResultInfo(true);
            try
            {
                ScoreLevel pItem = (ScoreLevel)NewObject;
                this.m_pScoreLevelList.Remove(pItem.ObjectGUID.Value.ToUpper().Trim());
            }
            catch (System.Exception err)
            {
                System.Console.WriteLine(err.Message);
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage = err.Message;
            }
            return rInfo;
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="sFKKey"></param>
        /// <returns></returns>
        public ResultInfo RemoveList(string sFKKey)
        {

            string strExeSql = "";
            ResultInfo rInfo = new ResultInfo(true);
            strExeSql = "delete hr_pf_charmode where " + "fk_PK_hr_pf_grademode='" + EscapeSqlValue(new GuidEX(sFKKey).Value) + "'";
            rInfo = pPersistBroker.ExecNoData(strExeSql);
            return rInfo;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="ModifyedObject"></param>
        /// <returns></returns>
        public  override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            return null;
        }

        /// <summary>
        /// The insert text is built before any check and handed back through strExeSql even when a
        /// check fails. The code-uniqueness check runs first, then the stamp check, and only when
        /// both pass is the database changed. The result is set to success at the end whenever no
        /// failure has returned earlier.
        /// </summary>
        public ResultInfo SaveList(GuidEX fkKey,out string strExeSql)
        {
            ResultInfo rInfo = new ResultInfo(true);
            LevelScoreGroupManager pGradeMgr = new LevelScoreGroupManager();
            LevelScoreGroupItem pGradeMode = new LevelScoreGroupItem();
            strExeSql = "";
            //生成sql
            strExeSql = GenerateSql();
            //检查是否重复
            rInfo = CheckIntercurrent();
            if(!rInfo.ISSuccess)
            {
                return rInfo;
            }
            //检查是否被修改
            rInfo = CheckBeModified();
            if (!rInfo.ISSuccess)
            {
                return rInfo;
            }
            if (strExeSql.Trim() != "")
            {
                // Saving replaces the whole scheme: all its rows are deleted and every level in
                // the list is inserted again, in one transaction so a failed insert keeps the old
                // rows. If the list is empty no statement is built and the existing rows are left
                // as they are.
                rInfo = pPersistBroker.ExecNoData("set xact_abort on; begin tran; Delete hr_pf_CharMode where fk_PK_hr_pf_GradeMode='" + EscapeSqlValue(fkKey.Value.Trim()) + "';" + strExeSql + " commit tran; set xact_abort off;");
                if (!rInfo.ISSuccess)
                {
                    // After a failed batch, xact_abort is switched off again on the connection,
                    // because the trailing "set xact_abort off" in the batch may not have run.
                    pPersistBroker.ExecNoData("set xact_abort off");
                    return rInfo;
                }
            }            
            rInfo.ISSuccess = true;
            return rInfo;
        }

        /// <summary>
        /// Builds one insert per item in table iteration order. The column list and the value list
        /// are produced by two passes over the same attribute names with the same ItemType filter,
        /// so the Nth column always pairs with the Nth value. Example: attributes vRankCode,
        /// vRankName, nLowerGrade give "insert into hr_pf_charmode
        /// (vRankCode,vRankName,nLowerGrade) Values ('A','Top',60);".
        /// </summary>
        private string GenerateSql()
        {
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField tmpField;
            ScoreLevel pScoreLevel;
            ExtendFieldName tmpName;
            string strExeSql = "";          
            bool flag;
            foreach (System.Collections.DictionaryEntry objEntry in m_pScoreLevelList)
            {
                pScoreLevel = (ScoreLevel)objEntry.Value;
                flag = true;
                strExeSql += "insert into hr_pf_charmode (";
                for (int i = 0; i < pScoreLevel.GetAttribNameList().Count; i++)
                {
                    tmpName = (ExtendFieldName)pScoreLevel.GetAttribNameList()[i];
                    tmpField = TableSchemaDataLoader.GetFieldSchemaRecord(tmpName.TableCode, tmpName.FieldCode);
                    // Fields whose schema ItemType is 15, 12 or 8 are left out of both lists.
                    if (tmpField.ItemType != 15
                        && tmpField.ItemType != 12
                        && tmpField.ItemType != 8)
                    {
                        if (flag)
                        {
                            strExeSql += tmpName.FieldCode;
                            flag = false;
                        }
                        else
                        {
                            strExeSql += "," + tmpName.FieldCode;
                        }

                    }

                }

                flag = true;
                strExeSql += ") Values (";
                for (int i = 0; i < pScoreLevel.GetAttribNameList().Count; i++)
                {
                    tmpName = (ExtendFieldName)pScoreLevel.GetAttribNameList()[i];
                    tmpField = TableSchemaDataLoader.GetFieldSchemaRecord(tmpName.TableCode, tmpName.FieldCode);
                    if (tmpField.ItemType != 15
                        && tmpField.ItemType != 12
                        && tmpField.ItemType != 8)
                    {
                        if (flag)
                        {
                            strExeSql += GetCorrectValue(tmpField, pScoreLevel);
                            flag = false;
                        }
                        else
                        {
                            strExeSql += ("," + GetCorrectValue(tmpField, pScoreLevel));
                        }

                    }

                }


                // Each statement ends with a semicolon so that SaveList can send the whole text as
                // one batch.
                strExeSql += ");";
            }
            return strExeSql;
        }




        /// <summary>
        /// Turns one attribute into SQL literal text according to the field. iRecordID becomes a
        /// culture-invariant number. The primary key becomes a quoted, escaped string. blastflag
        /// becomes 0 for blank, 否 or false, 1 for 是 or true, and a quoted string otherwise. Any
        /// other field is formatted according to its ItemType. Types 8, 12 and 15 return null, and
        /// GenerateSql never asks for them.
        /// </summary>
        private object GetCorrectValue(SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField field, ScoreLevel pItem)
        {
            if (field.ItemType != 8
                && field.ItemType != 12
                && field.ItemType != 15)
            {
                object objValue;
                if (field.itemCode.ToUpper().Trim() == "iRecordID".ToUpper().Trim())
                {
                    objValue = FormatSqlNumber(pItem.GetAttrib(field.TableCode + "-" + field.itemCode).Value);
                }
                else
                    if (field.itemCode.ToUpper().Trim() == "PK_" + field.TableCode.ToUpper().Trim())
                    {
                        objValue = "'" + EscapeSqlValue(pItem.GetAttrib(field.TableCode + "-" + field.itemCode).Value)
                            + "'";
                    }
                    else
                        if (field.itemCode.ToUpper().Trim() == "blastflag".ToUpper().Trim())
                        {
                            string stemp = pItem.GetAttrib(field.TableCode + "-" + field.itemCode).Value.Trim();
                            if (stemp == "" || stemp == "否" || stemp.ToUpper() == "false".ToUpper())
                            {
                                objValue = "0";
                            }
                            else if (stemp == "是" || stemp.ToUpper() == "true".ToUpper())
                            {
                                objValue = "1";
                            }
                            else
                            {
                                objValue = "'" + EscapeSqlValue(pItem.GetAttrib(field.TableCode + "-" + field.itemCode).Value) + "'";
                            }
                        }
                        else
                        {
                            string stemp = pItem.GetAttrib(field.TableCode + "-" + field.itemCode).Value;



                            switch (field.ItemType)
                            {
                                case 3:
                                    objValue = Convert.ToInt32(stemp);
                                    break;

                                case 4:
                                    objValue = Convert.ToDouble(stemp);
                                    break;

                                case 5:
                                    // The date is parsed and rebuilt as year-month-day without
                                    // zero padding, e.g. month 3 and day 7 give "-3-7", and it is
                                    // not quoted.
                                    objValue =
                                        Convert.ToDateTime(stemp).Year.ToString() + '-'
                                     + Convert.ToDateTime(stemp).Month.ToString() + '-'
                                     + Convert.ToDateTime(stemp).Day.ToString();
                                    break;

                                default:
                                    // Other types are trimmed, stripped of curly braces, escaped
                                    // and quoted; "{AB'C}" becomes 'AB''C'.
                                    objValue = "'" + EscapeSqlValue(pItem.GetAttrib(field.TableCode + "-" + field.itemCode).Value.Trim().Replace("{", "").Replace("}", "")) + "'";
                                    break;
                            }
                        }
                return objValue;
            }
            else
                return null;
        }



        /// <summary>
        /// 获取新记录的ID号
        /// </summary>
        /// <param name="sTable">操作目标表</param>
        /// <param name="sWhere">操作范围</param>
        /// <returns></returns>
        private int MaxRecId(string sTable, string sWhere)
        {
            int ret;
            string strsql = "";
            strsql = "select max(iRecordId) as iRecordID from " + sTable + " where " + sWhere;
            ADODB.Recordset pRecordItem = pPersistBroker.Query(strsql);
            if (pRecordItem.RecordCount != 0 && !Convert.IsDBNull(pRecordItem.Fields["iRecordID"].Value))
            {
                ret = Convert.ToInt32(pRecordItem.Fields["iRecordID"].Value);
            }
            else
            {
                ret = 0;
            }
            return ret;

        }


        //修改或删除判断
        private ResultInfo CheckBeModified()
        {
            ScoreLevel pScoreLevel;
            ResultInfo rInfo = new ResultInfo(true);
            ADODB.Recordset rs;
            string strSql = "";
            foreach (System.Collections.DictionaryEntry objEntry in m_pScoreLevelList)
            {
                pScoreLevel = (ScoreLevel)objEntry.Value;
                if (pScoreLevel.DataType == DataExistType.Modified)
                {
                    // The item's TimeFlag is passed through FormatSqlNumber, so text that is not
                    // numeric throws FormatException here rather than giving a failure result.
                    strSql = "select 1 from hr_pf_charmode where PK_hr_pf_charmode = '" + EscapeSqlValue(pScoreLevel.ObjectGUID.Value) + "' and convert(char,convert(money,hrts),2) = " + FormatSqlNumber(pScoreLevel.TimeFlag.Value);
                    rs = pPersistBroker.Query(strSql);
                    // An empty recordset means the row was deleted or its hrts changed since it
                    // was loaded.
                    if (rs.EOF && rs.BOF)
                    {
                        rInfo.ErrorMessage += ("等级名称为[" + pScoreLevel.vRankName.Value + "]的记录已经修改或删除,不能更新该记录\n\r");
                    }
                }
             
            }
            // All stale levels are listed in one message and the result fails, so SaveList
            // stops before saving.
            if (rInfo.ErrorMessage.Trim() != "")
            {
                rInfo.ISSuccess = false;
                rInfo.ErrorMessage += "请刷新后再修改这些记录";
            }
            return rInfo;

        }



        //主键判断
        private ResultInfo CheckIntercurrent()
        {
            ScoreLevel pScoreLevel;
            ResultInfo rInfo = new ResultInfo(true);
            //检查等级编号是否重复
            foreach (System.Collections.DictionaryEntry objEntry in m_pScoreLevelList)
            {
                pScoreLevel = (ScoreLevel)objEntry.Value;
                GuidEX rankModeGuid=new GuidEX(pScoreLevel.fk_PK_hr_pf_grademode.Value);
                if (NoRepeatInfo("hr_pf_CharMode", "vRankCode", "vRankCode = '" + EscapeSqlValue(pScoreLevel.vRankCode.Value) + "' and pk_hr_pf_CharMode<>'" + EscapeSqlValue(pScoreLevel.ObjectGUID.Value)+"'"+" and fk_PK_hr_pf_grademode='"+EscapeSqlValue(rankModeGuid.Value)+"'").ISSuccess == false)
                {

                    if (pScoreLevel.DataType == DataExistType.Modified||
                        pScoreLevel.DataType == DataExistType.New)
                    {
                        rInfo.ISSuccess = false;
                        rInfo.ErrorMessage = "等级编码[" + pScoreLevel.vRankCode.Value + "]已存在，不能保存";
                        return rInfo;

                    }

                }

               
            }
            return rInfo;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="sValue">原始值</param>
        /// <returns></returns>
        private static string EscapeSqlValue(string sValue)
        {
            if (sValue == null)
            {
                return "";
            }
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// 将数值文本格式化为SQL数值常量
        /// </summary>
        /// <param name="sValue">原始值</param>
        /// <returns></returns>
        private static string FormatSqlNumber(string sValue)
        {
            if (sValue == null || sValue.Trim() == "")
            {
                return sValue;
            }
            return decimal.Parse(sValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }


        #endregion

        #region ILockableCollecton 成员

        /// <summary>
        /// 集合中对象的数量
        /// </summary>
        public override int ChildCount
        {
            get
            {
                // Counts the items in memory, including unsaved New items and excluding those
                // removed since the last load.
                return this.m_pScoreLevelList.Count;
            }
        }

        #endregion

        #region IDataRange 成员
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

        #endregion

        #region ISigletonManager 成员

        /// <summary>
        /// Keys are normalised like in SetUniqueInstance; an absent key returns null.
        /// </summary>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                return m_pDataList[SigletonObjKey.ToUpper().Trim()];
            else
                return null;
        }

        /// <summary>
        /// Replaces any object already stored under the normalised key instead of letting Add throw
        /// on the duplicate, and recreates the table if it is null.
        /// </summary>
        public void SetUniqueInstance(string SigletonObjKey, object Instance)
        {
            if (m_pDataList == null)
                m_pDataList = new Hashtable();
            if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                m_pDataList.Remove(SigletonObjKey.ToUpper().Trim());
            m_pDataList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
        }

        #endregion
    }
}
