/*
 * Keeps an editable, in-memory list of scale indicator rows, each combining fields of
 * hr_pf_TableIndex and hr_pf_TTopIndex, and writes that list back to the database as one SQL
 * batch. m_pDataList holds the rows, keyed by upper-cased GUID text. m_pTopKPIList holds one entry
 * per indicator class and is rebuilt from the rows by SyncDataList, which Check calls first.
 * m_pDataListCopy is a snapshot of the rows as last loaded or saved, and Save uses it to delete
 * the old rows before inserting the current ones. The rows come from GetDataListFromDB or
 * TransFromTemplateKPIManager. Save reads m_pTopKPIList as it is, so class rows are inserted only
 * for entries that a prior SyncDataList (through Check) produced.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;


using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using ADODB;




namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// 量表指标及指标类权重的管理。
	/// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]

    public class KPIScorePercentManager : BaseCollectionManager
    {
        #region 全局数据
        public bool IsContainer = false;                //【是否另存为】的标识
        /// <summary>
        /// Runs every query and batch in this class except UpdateIndexPfTable. JudgeKPIExist gives
        /// it a connection through InitConnObject when it has none.
        /// </summary>
        PersistBroker pPersistBroker = new PersistBroker();

        /// <summary>
        /// Field metadata list of the row type. GenerateAddSql, GetDataListFromDB and
        /// GetBussinessItem each overwrite it before they walk it, so it holds no state between
        /// calls.
        /// </summary>
        System.Collections.ArrayList m_pArrayList = new ArrayList();
        /// <summary>
        /// Current rows keyed by upper-cased GUID text. SetUniqueInstance also trims spaces from
        /// the key, AddRowData only upper-cases it, and GetDataListFromDB uses the row's
        /// PK_hr_pf_TableIndex value.
        /// </summary>
        Hashtable m_pDataList = new Hashtable();        //【指标列表集合】的集合

        /// <summary>
        /// One TOPKPIINTEMP per indicator class, keyed by the class key upper-cased with spaces and
        /// braces trimmed. Only SyncDataList fills it. GenerateTopKPISql, JudgeTopKPIPst and
        /// JudgeKPIPst read it.
        /// </summary>
        Hashtable m_pTopKPIList = new Hashtable();      //KPI与指标类的中间list
        /// <summary>
        /// Snapshot rows carry only ObjectGUID, PFTOPKPIKEY and PFTEMPLETGUID, which is all
        /// GenerateClearSql needs to build the delete statements.
        /// </summary>
        Hashtable m_pDataListCopy = new Hashtable();    //使用时的
        /// <summary>
        /// Its Condition is pasted after WHERE in the hr_pf_TTopIndex query of GetDataListFromDB.
        /// An empty condition loads every class row.
        /// </summary>
        private SQLEntity pDataRange = new SQLEntity(); //用于读取数据的数据范围

        /// <summary>
        /// When true, Check requires a non-empty list and relation weights that sum to one, and
        /// TransFromTemplateKPIManager copies the relation and YJ fields. When false, those fields
        /// are blanked.
        /// </summary>
        public bool IsGoFlow = true;
        #endregion

        #region 缺省的构造函数
        public KPIScorePercentManager()
        {
        }
        #endregion

        #region 判断KPI是否在量表中存在

        /// <summary>
        /// Returns the class weight of a row whose class key matches sTopKPIGuid, ignoring case and
        /// outer braces, so "{ab}" and "AB" match. Returns "" when no row matches. Hashtable order
        /// is not fixed, so if rows of one class carry different weights, which weight is returned
        /// is not fixed either.
        /// </summary>
        public string JudgeTopKPIExistInList(string sTopKPIGuid)
        {
            TableKPIScorePercentItem pKPIScorePercentItem;
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                pKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                // Rows with an empty class key or a null class weight are skipped and can never
                // match.
                if (pKPIScorePercentItem != null && pKPIScorePercentItem.PFTOPKPIKEY.Value != "" && !pKPIScorePercentItem.TopKPIPercent.IsNull)
                {
                    if (pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim('{').Trim('}') == sTopKPIGuid.ToUpper().Trim('{').Trim('}'))
                    {
                        return pKPIScorePercentItem.TopKPIPercent.Value;
                    }
                }
            }
            return "";
        }
        #endregion

        #region 创建业务对象

        public TableKPIScorePercentItem CreateBussinessItem()
        {
            // Every new row goes through GetDefaultItem, so both tables' schema defaults and fresh
            // primary keys are already set on it.
            TableKPIScorePercentItem pTableTestItem = (TableKPIScorePercentItem)GetDefaultItem();

            return pTableTestItem;
        }

        
        public override BaseBussinessItem GetDefaultItem()
        {
            // Attributes are keyed "table-field", so filling the two tables in turn never
            // overwrites a field of the other.
            TableKPIScorePercentItem pTableTestItem = new TableKPIScorePercentItem();
            
            //将两张表的属性赋默认值
            GetDefaultItemFromSchema("hr_pf_TableIndex", pTableTestItem);
            GetDefaultItemFromSchema("hr_pf_TTopIndex", pTableTestItem);
            return pTableTestItem;
        }



        //根据表结构将对象的所有属性赋成对应表的缺省值
        //主键字段赋新的GUID
        public void GetDefaultItemFromSchema(string TableCode,TableKPIScorePercentItem Item)
        {
            // Reads the table schema, stores each field's default value as attribute
            // "TableCode-field", and replaces the default with a new GUID for the key field.
            SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaTable table = SelsaRo.U8.HR.Common.DataAccessLayer.Schema.TableSchemaDataLoader.GetTableSchemaRecord(TableCode);
            for(int i=0;i<table.GetFieldSchemas().Count;i++)
            {
                SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField node = ((SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaField)table.GetFieldSchemas()[i]);
                ExtendDataType pExtendDataType = Item.GetDefaultExtendData(TableCode,node.itemCode);
                pExtendDataType.Value = node.DefaultValue.ToString();
                
                // The key field is the one named "PK_" plus the table code, compared
                // case-insensitively, for example PK_hr_pf_TableIndex. That field gets a new GUID
                // instead of its schema default.
                if(node.itemCode.ToUpper().Trim() != ("PK_"+TableCode).ToUpper().Trim())
                    Item.SetAttrib(TableCode + "-" + node.itemCode,pExtendDataType);
                else
                {
                    pExtendDataType.Value = Guid.NewGuid().ToString();
                    Item.SetAttrib(TableCode + "-" + node.itemCode,pExtendDataType);
                }
            }
        }

        #endregion

        #region 通过一个guid取得对象（主键列表的实现）
        /// <summary>
        /// 通过guid值取得对象的实例
        /// </summary>
        /// <param name="SigletonObjKey">主键值guid，类型为String</param>
        /// <returns>返回类型实例object</returns>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            // The key is only upper-cased and trimmed of spaces, so a key written with braces will
            // not match. DelRowData strips braces before it calls here. An absent key gives null.
            if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                return m_pDataList[SigletonObjKey.ToUpper().Trim()];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 创建唯一实例的函数
        /// <summary>
        /// 创建一个实例并放入列表中
        /// 注：属性为public
        /// </summary>
        /// <param name="SigletonObjKey">列表的关键字SigletonObjKey，为guid类型，用作hashtable列表
        /// 的主键key</param>
        /// <param name="Instance">所需要放入列表中的实例对象</param>
        public void SetUniqueInstance(string SigletonObjKey,object Instance)
        {
            //首先判断list是否已经创建
            if (m_pDataList == null)
            {
                //若没创建，则重新创建Hashtable对象
                //并制定主键列表的key值为guid类型（String）
                m_pDataList = new Hashtable();
            }

            // An existing entry is removed first because Hashtable.Add throws on a duplicate key.
            // Setting the same key again therefore replaces the entry.
            if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
            {
                m_pDataList.Remove(SigletonObjKey.ToUpper().Trim());
            }

            m_pDataList.Add(SigletonObjKey.ToUpper().Trim(),Instance);
        }
        #endregion


        #region 同步DataList和TopKPIList

        /// <summary>
        /// Rebuilds m_pTopKPIList from the rows. All rows of the same class end up sharing the
        /// hr_pf_TTopIndex key of the first such row enumerated. Check calls this before its
        /// class-weight checks, and Save relies on the result.
        /// </summary>
        public void SyncDataList()
        {
            // Clearing first means classes that no longer occur in any row drop out of the class
            // list.
            m_pTopKPIList.Clear();
            TableKPIScorePercentItem tempTableKPIScorePercentItem;
            TOPKPIINTEMP pTop;
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                tempTableKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                if (tempTableKPIScorePercentItem != null)
                {
                    // Class keys are compared upper-cased with spaces and braces trimmed, so "{x}"
                    // and "X" are treated as one class.
                    if (m_pTopKPIList.ContainsKey(tempTableKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim('{').Trim('}')))
                    {
                        pTop = (TOPKPIINTEMP)m_pTopKPIList[tempTableKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim('{').Trim('}')];
                        //同一个KPI指标类可多次选择
                        tempTableKPIScorePercentItem.TOPKPIGUID.Value =  pTop.sTopKPITempKey;
                        // sTopKPIKey keeps the case of the first row but has its braces removed,
                        // so the later rows of the class take that same normalised key.
                        tempTableKPIScorePercentItem.PFTOPKPIKEY.Value = pTop.sTopKPIKey;
                        tempTableKPIScorePercentItem.PFTOPKPIGUID.Value = pTop.sTopKPITempKey;
                    }
                    else
                    {
                        // First row of a class: its own class key, hr_pf_TTopIndex key, scale GUID
                        // and class weight form the entry. The weights of later rows of that class
                        // are ignored.
                        pTop = new TOPKPIINTEMP();
                        pTop.sTopKPIKey = tempTableKPIScorePercentItem.PFTOPKPIKEY.Value.Trim().Trim('{').Trim('}');
                        pTop.sTopKPITempKey = tempTableKPIScorePercentItem.PFTOPKPIGUID.Value.Trim().Trim('{').Trim('}');
                        pTop.sTopKPITemp = tempTableKPIScorePercentItem.PFTEMPLETGUID.Value.Trim().Trim('{').Trim('}');
                        pTop.sTopKPIPower = tempTableKPIScorePercentItem.TopKPIPercent.Value.Trim().Trim('{').Trim('}');
                        // The first row's TOPKPIGUID is aligned with its own PFTOPKPIGUID,
                        // matching what later rows of the class receive.
                        tempTableKPIScorePercentItem.TOPKPIGUID.Value = tempTableKPIScorePercentItem.PFTOPKPIGUID.Value.Trim().Trim('{').Trim('}');
                        // Example: row A (class "{x}", PFTOPKPIGUID g1, weight 0.4) is enumerated
                        // before row B (class "X", g2). The entry is keyed "X" with key g1 and
                        // weight 0.4, and B's TOPKPIGUID and PFTOPKPIGUID become g1.
                        m_pTopKPIList.Add(pTop.sTopKPIKey.ToUpper().Trim(),pTop);
                    }
                }
            }
        }
        #endregion


        #region 保存函数
        /// <summary>
        /// Builds one batch of deletes for the snapshot rows, inserts for the current rows, and
        /// inserts for the class rows. It executes the batch, refreshes the snapshot, then copies
        /// the scale key onto the index rows. The first failure ends the sequence.
        /// </summary>
        public ResultInfo Save()
        {
            // Statements are appended in order: the snapshot deletes, then an insert for each row,
            // then the class inserts.
            string sSql = "";
            TableKPIScorePercentItem tempTableKPIScorePercentItem;
            ResultInfo tempResultInfo = new ResultInfo();
            // Starts as success so that an empty batch still goes on to UpdateIndexPfTable.
            tempResultInfo.ISSuccess = true;

            //先删除
            sSql += this.GenerateClearSql();
            //重新增加
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                tempTableKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                if (tempTableKPIScorePercentItem != null)
                {
                    // Rows marked InfoAdd or InfoModify are written. Rows loaded from the database
                    // and rows from AddRowData carry InfoAdd, and rows changed by ChangeRowData
                    // carry InfoModify, so after the clear they are all re-inserted.
                    if (tempTableKPIScorePercentItem.DataState == DataExistType.InfoAdd || tempTableKPIScorePercentItem.DataState == DataExistType.InfoModify)
                    {
                        sSql += this.GenerateAddSql(tempTableKPIScorePercentItem);
                    }
                }
            }
            // Class rows come from m_pTopKPIList as it stands. If SyncDataList has not run since
            // the rows changed, the class inserts reflect the older grouping.
            sSql += this.GenerateTopKPISql();

            
            try
            {
                // An empty batch executes nothing and keeps the old snapshot.
                if (sSql != "")
			    {
                    tempResultInfo = pPersistBroker.ExecNoData(sSql);
                    // On a failed batch the snapshot is left as it was and UpdateIndexPfTable is
                    // skipped, so a retry deletes the same old rows again.
                    if(!tempResultInfo.ISSuccess)
                        return tempResultInfo;
                    // After a successful write the snapshot matches the rows just inserted, so the
                    // next Save deletes exactly these.
                    this.RefreshDataList();
                }
            }
            catch (Exception err)
            {
                // Exceptions from the broker or the refresh are turned into a failed result
                // instead of propagating.
                tempResultInfo.ISSuccess = false;
                tempResultInfo.ErrorMessage = err.Message;
            }
            if(tempResultInfo.ISSuccess)
            {
                // Uses this manager's own ObjectGUID as the scale key whose class rows are joined.
                tempResultInfo = this.UpdateIndexPfTable(this.ObjectGUID.Value);
            }
            return tempResultInfo;
        }

        /// <summary>
        /// Copies fk_PK_hr_pf_PfTable from each class row of the given scale onto the index rows
        /// whose rTopIndex points at that class row. It runs through a separate broker created for
        /// this call.
        /// </summary>
        private ResultInfo UpdateIndexPfTable(string PfTablePK)
        {
            ResultInfo pResultInfo = new ResultInfo();
            string sSql = @"update hr_pf_TableIndex set hr_pf_TableIndex.fk_PK_hr_pf_PfTable=hr_pf_TTopIndex.fk_PK_hr_pf_PfTable from hr_pf_TTopIndex where hr_pf_TTopIndex.PK_hr_pf_TTopIndex=hr_pf_TableIndex.rTopIndex and hr_pf_TTopIndex.fk_PK_hr_pf_PfTable = '"+EscapeSql(PfTablePK)+"'";
            PersistBroker pTPersistBroker = new PersistBroker();
            pResultInfo = pTPersistBroker.ExecNoData(sSql);
            pTPersistBroker = null;
            return pResultInfo;
        }

        /// <summary>
        /// For each snapshot row, emits a delete of the index rows under the class row matching
        /// that row's scale and class key, plus a delete of all class rows of that scale. An empty
        /// snapshot gives "", and nothing is deleted.
        /// </summary>
        private string GenerateClearSql()
        {
            string sSql = "";
            string sTablePK = "";
            string sTopPK = "";
            
            TableKPIScorePercentItem pDataItem;
            foreach (System.Collections.DictionaryEntry de in m_pDataListCopy)
            {
                pDataItem = (TableKPIScorePercentItem)m_pDataListCopy[de.Key];
                if (pDataItem != null)
                {
                    // The index-row deletes look up the class row through a subquery, so they must
                    // run before the class rows are removed.
                    sTablePK = sTablePK + "delete from hr_pf_TableIndex where rTopIndex = (select PK_hr_pf_TTopIndex from hr_pf_TTopIndex where fk_PK_hr_pf_PfTable = '" + EscapeSql(pDataItem.PFTEMPLETGUID.Value) + "' and rTopStandard = '" + EscapeSql(pDataItem.PFTOPKPIKEY.Value) + "');";
                    // Rows sharing a scale repeat the same class delete. After the first one it
                    // finds no further rows.
                    sTopPK = sTopPK + "delete from hr_pf_TTopIndex where fk_PK_hr_pf_PfTable = '" + EscapeSql(pDataItem.PFTEMPLETGUID.Value) + "';";
                }
            }
            // All index deletes come first and all class deletes after, keeping the order the
            // subqueries depend on.
            sSql = sTablePK + sTopPK;
            return sSql;
        }

        /// <summary>
        /// Emits one hr_pf_TTopIndex insert per class entry, giving the temp key as primary key,
        /// the class key, the weight and the scale GUID.
        /// </summary>
        private string GenerateTopKPISql()
        {
            string sSql = "";
            string sSql1 = "";

            TOPKPIINTEMP pTempItem;
            foreach (System.Collections.DictionaryEntry de in m_pTopKPIList)
            {
                // The fixed prefix is reset on every pass and glued in front of each statement's
                // values.
                sSql = "insert into hr_pf_TTopIndex(PK_hr_pf_TTopIndex,rTopStandard,nTopStardardPower,fk_PK_hr_pf_PfTable) values('";
                pTempItem = (TOPKPIINTEMP)m_pTopKPIList[de.Key];
                if (!pTempItem.Equals(null))
                {
                    // A blank weight is written as SQL null instead of an empty quoted string.
                    if (pTempItem.sTopKPIPower.Trim() == "")
                    {
                        sSql1 = sSql1 + sSql + EscapeSql(pTempItem.sTopKPITempKey) + "','" + EscapeSql(pTempItem.sTopKPIKey) + "',null,'" + EscapeSql(pTempItem.sTopKPITemp) + "');";
                    }
                    else
                    {
                        sSql1 = sSql1 + sSql + EscapeSql(pTempItem.sTopKPITempKey) + "','" + EscapeSql(pTempItem.sTopKPIKey) + "','" + EscapeSql(pTempItem.sTopKPIPower) + "','" + EscapeSql(pTempItem.sTopKPITemp) + "');";
                    }
                }
            }
            return sSql1;
        }

        #region SQL字符串转义
        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, for example "O'Neil"
        /// becomes "O''Neil". Null is returned as is, and string concatenation then adds nothing
        /// between the quotes.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            if (sValue == null)
                return sValue;
            return sValue.Replace("'", "''");
        }
        #endregion

        #region 生成增加语句的函数
        //按传入的对象生成将要更新的SQL语句
        public string GenerateAddSql(TableKPIScorePercentItem pObj)
        {
            //创建 hr_pf_TableIndex 的语句
            int count;
            // Builds one hr_pf_TableIndex insert for the row in two passes over the same metadata
            // list: one for the column names and one for the values.
            ExtendFieldName pExtendFieldName = new ExtendFieldName("","");
            #region 取得属性名发送SQL
            //第一步首先取得通用对象属性的元数据对象数组列表，该列表中含有所有属性的数据结构
            m_pArrayList = pObj.GetAttribNameList();
            // Columns come only from fields of hr_pf_TableIndex. The hrts stamp and iRecordID are
            // left out because the insert does not supply them.
            string SQLInsertString = "insert into hr_pf_TableIndex (";//建立SQL语句
            //遍历取得的元数据对象数组列表，抽取出有用的属性名
            //建立需要插入的属性名列表
            for (count = 0; count < m_pArrayList.Count; count++)
            {
                pExtendFieldName = (ExtendFieldName)m_pArrayList[count];
                //时间戳和记录号不插入
                if((pExtendFieldName.FieldCode.ToUpper()!="hrts".ToUpper()) && (pExtendFieldName.FieldCode.ToUpper()!="iRecordID".ToUpper()))
                {
                    if(pExtendFieldName.TableCode == "hr_pf_TableIndex")
                    {
                        SQLInsertString = SQLInsertString + pExtendFieldName.FieldCode + ",";
                    }
                }
            }
            // Drops the trailing comma left by the column loop.
            SQLInsertString = SQLInsertString.Remove(SQLInsertString.Length - 1,1);
                SQLInsertString = SQLInsertString + ") values(";
                

                //按照取得泛型属性名取得数据变属性值,并与上述取得的
                //元数据对象属性按顺序对应.构造SQL(不使用状态监控时)
                for (count = 0; count < m_pArrayList.Count; count++)
                {
                    pExtendFieldName = (ExtendFieldName)m_pArrayList[count];
                    if (pExtendFieldName.FieldCode != "hrts" && pExtendFieldName.FieldCode.ToUpper() != "iRecordID".ToUpper() && pExtendFieldName.TableCode.ToUpper() == "hr_pf_TableIndex".ToUpper())
                    {
                        ExtendDataType pExtendDataType = pObj.GetAttrib(pExtendFieldName.TableCode + "-" + pExtendFieldName.FieldCode);
                        // A null or blank value is written as SQL null.
                        if (!pExtendDataType.IsNull && pExtendDataType.Value.Trim() != "")
                        {
                            // Flag fields become '1' only for text equal to "TRUE" in any case.
                            // Any other non-blank text, such as "False", becomes '0'.
                            if (pExtendFieldName.FieldCode.ToUpper() == "blastflag".ToUpper() || pExtendFieldName.FieldCode.ToUpper() == "bBrowse".ToUpper() || pExtendFieldName.FieldCode.ToUpper() == "bDetail".ToUpper() || pExtendFieldName.FieldCode.ToUpper() == "bRepeat".ToUpper() || pExtendFieldName.FieldCode.ToUpper() == "bRepeatYJ".ToUpper())
                            {
                                if (pExtendDataType.Value.ToUpper() == "TRUE")
                                { 
                                    SQLInsertString = SQLInsertString + "'1',";
                                }
                                else 
                                {
                                    SQLInsertString = SQLInsertString + "'0',"; 
                                }
                            }else if(pExtendFieldName.FieldCode.ToUpper()=="vScoreFormula".ToUpper() || pExtendFieldName.FieldCode.ToUpper()=="vDependFormula".ToUpper())
                            {
                                SQLInsertString = SQLInsertString + "'" + pExtendDataType.Value.ToString().Replace("'", "''") + "',";
                            }
                            else
                            {
                                // Every other field is written as quoted text with its single
                                // quotes doubled, and the database converts the text to the column
                                // type.
                                SQLInsertString = SQLInsertString + "'" + pExtendDataType.Value.ToString().Replace("'", "''") + "',";
                            }
                        }
                        else
                        {
                            // The column list still has an entry for this field, so null keeps the
                            // counts equal.
                            SQLInsertString = SQLInsertString + "null,";
                        }
                    }
                }
                //去掉最后一个逗号并加上SQL结尾
                SQLInsertString = SQLInsertString.Remove(SQLInsertString.Length-1,1) + ");";
            #endregion
            return SQLInsertString;
        }
        #endregion


        #endregion

        #region 取得唯一实例的指针的函数
        //通过guid主键值列表中取得一个实例
		/// <summary>
		/// Qry列表实现主要是通过hashtable控制多个对象的实现
		/// 通过字符串GUID值从列表中取得唯一的实例指针
		/// </summary>
		/// <param name="sPK">字符串GUID值</param>
		/// <returns>返回该实例对象（object）</returns>
        public TableKPIScorePercentItem GetItemFromList(string sPK)
        {
            // Lookup follows GetUniqueInstance: the key is upper-cased and trimmed, braces are
            // kept, and a missing row gives null.
            return (TableKPIScorePercentItem)GetUniqueInstance(sPK);
        }
        #endregion
        #region 新建一个新的空数据（暂时可以不用）
        public TableKPIScorePercentItem AddRowData()
        {
            // The new row has schema defaults and fresh key GUIDs from GetDefaultItem.
            TableKPIScorePercentItem pKPIScorePercentItem = CreateBussinessItem();
            // InfoAdd makes Save insert the row.
            pKPIScorePercentItem.DataState = DataExistType.InfoAdd;
            // Keyed by a fresh GUID, which has no braces. Hashtable.Add throws if an entry with
            // the same key already exists.
            pKPIScorePercentItem.ObjectGUID.Value = Guid.NewGuid().ToString();
            //将新增加的对象推入列表中
            m_pDataList.Add(pKPIScorePercentItem.ObjectGUID.Value.ToUpper().ToString(),pKPIScorePercentItem);

            return pKPIScorePercentItem;
        }
        /// <summary>
        /// 添加一个已经赋值的KPIScorePercentItem
        /// </summary>
        /// <param name="pKPIScorePercentItem"></param>
        public void AddRowData(TableKPIScorePercentItem pKPIScorePercentItem)
        {
            //将新增加的对象推入列表中
            m_pDataList.Add(pKPIScorePercentItem.ObjectGUID.Value.ToUpper().ToString(),pKPIScorePercentItem);
        }
        #endregion

        #region 删除一行对象
        /// <summary>
        /// Removes the row from memory only. The database row disappears at the next Save, because
        /// the snapshot deletes it and this row is not reinserted.
        /// </summary>
        public void DelRowData(string sGUID)
        {
            // Braces and spaces are stripped before the lookup, so "{abc}" finds the row stored
            // under "ABC".
            TableKPIScorePercentItem pKPIScorePercentItem = (TableKPIScorePercentItem)GetUniqueInstance(sGUID.Trim().Trim('{').Trim('}'));
            if(pKPIScorePercentItem != null)
            {
                m_pDataList.Remove(sGUID.Trim().Trim('{').Trim('}').ToUpper());
            }
        }
        #endregion

        #region 删除列表中的全部对象
        /// <summary>
        /// Only the current rows are cleared. The snapshot is kept, so a later Save still deletes
        /// the rows last loaded or saved.
        /// </summary>
        public void DelAllData()
        {
            if (m_pDataList != null)
            {
                m_pDataList.Clear();
            }
        }


        #endregion

        #region 对对象进行修改，method名应为Update,设计上应该把整行对象修改
        //通过ModifyObject修改列表.method名应为Update,此处设计为整典ChangeRowData()
        public void ChangeRowData(TableKPIScorePercentItem ModifyObject)
        {
            //取得对象
            TableKPIScorePercentItem pKPIScorePercentItem = (TableKPIScorePercentItem)GetUniqueInstance(ModifyObject.ObjectGUID.Value);
            // A GUID not in the list is ignored, so this call never adds a row.
            if(pKPIScorePercentItem != null)
            {
                //对对象进行修改
                pKPIScorePercentItem = ModifyObject;
                // The caller's object itself is marked InfoModify and stored, replacing the
                // previous instance, so later edits to it change the stored row.
                pKPIScorePercentItem.DataState = DataExistType.InfoModify;
                SetUniqueInstance(ModifyObject.ObjectGUID.Value, pKPIScorePercentItem);
            }
        }
        #endregion

        #region 清除列表
        /// <summary>
        /// Resets all three tables, so nothing is deleted or inserted by a Save until new rows are
        /// loaded.
        /// </summary>
        public void ClearList()
        {
            m_pDataList.Clear();
            m_pDataListCopy.Clear();
            m_pTopKPIList.Clear();
        }
        #endregion
        #region 刷新列表副本
        /// <summary>
        /// Rebuilds the snapshot from the current rows. Save calls this after a successful write so
        /// the next clear targets what is now in the database.
        /// </summary>
        public void RefreshDataList()
        {
            m_pDataListCopy.Clear();
            TableKPIScorePercentItem pSourceObject ;
            TableKPIScorePercentItem pDestinationObject;
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                pSourceObject= (TableKPIScorePercentItem)m_pDataList[de.Key];
                if(pSourceObject != null)
                {
                    // Each copy is a fresh default row that receives only the three fields
                    // GenerateClearSql reads.
                    pDestinationObject = CreateBussinessItem();
                    pDestinationObject.ObjectGUID.Value = pSourceObject.ObjectGUID.Value;
                    pDestinationObject.PFTOPKPIKEY.Value = pSourceObject.PFTOPKPIKEY.Value;
                    pDestinationObject.PFTEMPLETGUID.Value = pSourceObject.PFTEMPLETGUID.Value;
                    // The key is read from the copy's PK_hr_pf_TableIndex attribute after
                    // ObjectGUID is set. Hashtable.Add throws on a duplicate key.
                    m_pDataListCopy.Add(pDestinationObject.GetAttrib("hr_pf_TableIndex-PK_hr_pf_TableIndex").Value.ToUpper().ToString(),pDestinationObject);
                }
            }
        }
        #endregion
        #region 从数据库中取得数据列表
        /// <summary>
        /// For each hr_pf_TTopIndex row in DataRange, queries its hr_pf_TableIndex rows and builds
        /// one list row per index row from both records. It records a snapshot entry for each. A
        /// class row with no index rows adds nothing.
        /// </summary>
        public void GetDataListFromDB()
        {
            Recordset pRecordset1;
            Recordset pRecordset2;
            string SQLString1,SQLString2,sDataRange;
            // Condition is raw SQL text inserted after WHERE as it stands.
            sDataRange = this.DataRange.Condition;
            object FieldValue;
            ExtendFieldName pExtendFieldName;
            TableKPIScorePercentItem tmpItem = new TableKPIScorePercentItem(); 
            // The metadata list decides which attribute each column value is stored under.
            m_pArrayList = tmpItem.GetArrayList();
            if(m_pArrayList == null)
            m_pArrayList = tmpItem.GetAttribNameList();
            // The lists are cleared before the query and again in the catch, so an exception
            // leaves them empty and is rethrown.
            ClearList();
            try
            {
                //构造SQL语句
                if(sDataRange == "")
		        {
                    // hrts is also read as text under the alias "stamp", and that text is what the
                    // hrts attribute receives.
                    SQLString1 = (@"select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_TTopIndex");
		        }
		        else
		        {
                    SQLString1 = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_TTopIndex where " + sDataRange;
		        }
                pRecordset1= pPersistBroker.Query(SQLString1);
                //如果查找对象在数据库中存在
                if ((!pRecordset1.BOF) || (!pRecordset1.EOF))
                {
                    pRecordset1.MoveFirst();
                    while (!(pRecordset1.EOF))
                    {
                        FieldValue = pRecordset1.get_Collect("PK_hr_pf_TTopIndex");
                        // The index rows belong to this class row through rTopIndex.
                        SQLString2 = @"select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_TableIndex where rTopIndex = '" + EscapeSql(Convert.ToString(FieldValue)) + "'";
                        pRecordset2 = pPersistBroker.Query(SQLString2);
                        //对对象的所有属性进行查询
                        if ((!pRecordset2.BOF) || (!pRecordset2.EOF))
                        {
                            pRecordset2.MoveFirst();
                            while (!(pRecordset2.EOF))
                            {
                            TableKPIScorePercentItem pKPIScorePercentItem = new TableKPIScorePercentItem();
                            pKPIScorePercentItem.DataState = DataExistType.InfoAdd;

                            for (int count = 0; count < m_pArrayList.Count; count++)
                            {
                                pExtendFieldName = (ExtendFieldName)m_pArrayList[count];
                                // Class fields come from the current outer record and index fields
                                // from the current inner record. Fields of any other table are
                                // left unset.
                                if(pExtendFieldName.TableCode.ToUpper() == "hr_pf_TTopIndex".ToUpper())
                                {
                                    if(pExtendFieldName.FieldCode.ToUpper() != "hrts".ToUpper())
                                    {
                                        // A database null converts to "", and outer spaces and
                                        // braces are trimmed, so keys compare the same way as in
                                        // SyncDataList.
                                        FieldValue = pRecordset1.get_Collect(pExtendFieldName.FieldCode);
                                        ExtendDataType pExtendDataType = pKPIScorePercentItem.GetDefaultExtendData(pExtendFieldName.TableCode,pExtendFieldName.FieldCode);
                                        //去掉了{}号,因为此处userinterface传过来时有{},而程序内部没有,将造成空加操做错误
                                        pExtendDataType.Value = FieldValue.ToString().Trim().Trim('{').Trim('}');
                                        pKPIScorePercentItem.SetAttrib(pExtendFieldName.TableCode + '-' + pExtendFieldName.FieldCode,pExtendDataType);
                                    }
                                    else
                                    {
                                        // The stamp text is kept in a plain string attribute, not
                                        // in the field's default type.
                                        FieldValue = pRecordset1.get_Collect("stamp");
                                        ExtendDataType pExtendDataType = new StringEX();
                                        pExtendDataType.Value = FieldValue.ToString();
                                        pKPIScorePercentItem.SetAttrib(pExtendFieldName.TableCode + '-' + pExtendFieldName.FieldCode,pExtendDataType);
                                    }
                                }
                                else if(pExtendFieldName.TableCode.ToUpper() == "hr_pf_TableIndex".ToUpper())
                                {
                                    if(pExtendFieldName.FieldCode.ToUpper() != "hrts".ToUpper())
                                    {
                                        FieldValue = pRecordset2.get_Collect(pExtendFieldName.FieldCode);
                                        ExtendDataType pExtendDataType = pKPIScorePercentItem.GetDefaultExtendData(pExtendFieldName.TableCode,pExtendFieldName.FieldCode);
                                        //去掉了{}号,因为此处userinterface传过来时有{},而程序内部没有,将造成空加操做错误
                                        pExtendDataType.Value = FieldValue.ToString().Trim().Trim('{').Trim('}');
                                        pKPIScorePercentItem.SetAttrib(pExtendFieldName.TableCode + '-' + pExtendFieldName.FieldCode,pExtendDataType);
                                    }
                                    else
                                    {
                                        FieldValue = pRecordset2.get_Collect("stamp");
                                        ExtendDataType pExtendDataType = new StringEX();
                                        pExtendDataType.Value = FieldValue.ToString();
                                        pKPIScorePercentItem.SetAttrib(pExtendFieldName.TableCode + '-' + pExtendFieldName.FieldCode,pExtendDataType);
                                    }
                                }
                            }
                            //此处加上一句，用于以GUID为KEY的Hashtable的实现

                            m_pDataList.Add(pKPIScorePercentItem.GetAttrib("hr_pf_TableIndex-PK_hr_pf_TableIndex").Value.ToUpper().ToString(),pKPIScorePercentItem);
                            //保存拷贝
                            TableKPIScorePercentItem tempKPIScorePercentItem = CreateBussinessItem();
                            // The snapshot entry matches what RefreshDataList would produce for
                            // this row.
                            tempKPIScorePercentItem.ObjectGUID.Value = pKPIScorePercentItem.ObjectGUID.Value;
                            tempKPIScorePercentItem.PFTOPKPIKEY.Value = pKPIScorePercentItem.PFTOPKPIKEY.Value;
                            tempKPIScorePercentItem.PFTEMPLETGUID.Value = pKPIScorePercentItem.PFTEMPLETGUID.Value;
                            m_pDataListCopy.Add(tempKPIScorePercentItem.GetAttrib("hr_pf_TableIndex-PK_hr_pf_TableIndex").Value.ToUpper().ToString(),tempKPIScorePercentItem);
                            // The inner cursor advances for every index row before the outer one
                            // moves to the next class row.
                            pRecordset2.MoveNext();
                        }
                        }
                        pRecordset1.MoveNext();
                    }
                }
            }
            catch (System.Exception)
            {
                ClearList();
                throw;
            }
        }
        #endregion

        #region 增加对象
        /// <summary>
        /// Accepts nothing and touches neither the lists nor the database. It just returns a new
        /// result.
        /// </summary>
        public override ResultInfo Add(BaseBussinessItem NewObject)
        {
            return (new ResultInfo());
        }
        #endregion

        #region 检查新建对象数据有效性
        /// <summary>
        /// NewObject is the project, not a row. It is cast to PerformanceProject, and rTableType
        /// "2" skips every check. Otherwise the class list is rebuilt, each row is checked, then
        /// the weights are checked. The first failure is returned.
        /// </summary>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            ResultInfo pResultInfo = new ResultInfo();
            pResultInfo.ISSuccess = true;
            if(((PerformanceProject)NewObject).rTableType.Value== "2")
            {
                return pResultInfo;
            }
            //检查业务对象中此项是否为空

            SyncDataList();
            // An empty list fails only when IsGoFlow is set. Otherwise it is accepted and no
            // weight check runs.
            if (m_pDataList.Count == 0)
            {
                if (IsGoFlow)
                {
                    pResultInfo.ISSuccess = false;
                    pResultInfo.ErrorMessage = "指标信息不能为空!";
                }
                return pResultInfo;
            }

            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                TableKPIScorePercentItem tempTableKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                if (tempTableKPIScorePercentItem != null)
                {
                    // The row's own Check reads this flag, so it is copied before the call.
                    tempTableKPIScorePercentItem.IsGoFlow = this.IsGoFlow;
                    // Each row passes in turn its own Check, a database check that its indicator
                    // still exists, and a check for the same indicator chosen twice.
                    pResultInfo = tempTableKPIScorePercentItem.Check();
                    if (!pResultInfo.ISSuccess)
                        return pResultInfo;
                    //检查所选指标是否仍然存在
                    pResultInfo = JudgeKPIExist(tempTableKPIScorePercentItem);
                    if (!pResultInfo.ISSuccess)
                        return pResultInfo;
                    //检查列表中是否重复选择了同一指标
                    pResultInfo = JudgeSameKPIExistInList(tempTableKPIScorePercentItem);
                    if (!pResultInfo.ISSuccess)
                        return pResultInfo;
                }
            }

            //检查权重合计是否为一
            if (IsGoFlow)
            {
                // The relation weights inside each row are checked only when IsGoFlow is set.
                pResultInfo = this.JudgeOneKPIPst();
                if (!pResultInfo.ISSuccess)
                    return pResultInfo;
            }
            // Class and per-class weight checks run on the class list that SyncDataList built
            // above.
            pResultInfo = this.JudgeTopKPIPst();
            if (!pResultInfo.ISSuccess)
                return pResultInfo;
            pResultInfo = this.JudgeKPIPst();
            if (!pResultInfo.ISSuccess)
                return pResultInfo;

            return pResultInfo;
        }
        #endregion

        #region 取得业务对象
        /// <summary>
        /// Reads one index row by key, then its class row through rTopIndex, into a new row object.
        /// A missing index row or any exception gives null. A missing class row leaves those
        /// attributes unset.
        /// </summary>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
        {
            TableKPIScorePercentItem tmpItem = new TableKPIScorePercentItem(); 
            string SQLString;//查询语句

            ExtendFieldName pExtendFieldName = new ExtendFieldName("", "");

            //第一步首先取得通用对象属性的元数据对象数组列表
            //该列表中含有所有属性的数据结构
            m_pArrayList = tmpItem.GetArrayList();
            if (m_pArrayList == null)
            {
                m_pArrayList = tmpItem.GetAttribNameList();
            }

            try
            {
                //构造SQL语句
                SQLString = @"select * from hr_pf_TableIndex where PK_hr_pf_TableIndex = '" + EscapeSql(ObjectID.Value.ToString()) + @"'";

                Recordset rs = pPersistBroker.Query(SQLString);
                //如果查找对象在数据库中存在
                if ((!rs.BOF) || (!rs.EOF))
                {
                    rs.MoveFirst();
                    //对对象的所有属性进行查询
                    for (int count = 0; count < m_pArrayList.Count; count++)
                    {
                        pExtendFieldName = (ExtendFieldName)m_pArrayList[count];
                        if(pExtendFieldName.TableCode == @"hr_pf_TableIndex")
                        {
                            object objValue = rs.get_Collect(pExtendFieldName.FieldCode);
                            // Raw column values are stored as returned, without the brace trimming
                            // that GetDataListFromDB applies.
                            tmpItem.SetAttrib(@"hr_pf_TableIndex-" + pExtendFieldName.FieldCode,objValue);
                        }
                    }
                }
                else
                {
                    return null;
                }

                //构造SQL语句
                SQLString = @"select * from hr_pf_TTopIndex where PK_hr_pf_TTopIndex = '" + EscapeSql(tmpItem.GetAttrib("hr_pf_TableIndex-rTopIndex").Value.ToString()) + @"'";

                rs = pPersistBroker.Query(SQLString);
                //如果查找对象在数据库中存在
                if((!rs.BOF)||(!rs.EOF))
                {
                    rs.MoveFirst();
                    //对对象的所有属性进行查询
                    for (int count = 0; count < m_pArrayList.Count; count++)
                    {
                        pExtendFieldName = (ExtendFieldName)m_pArrayList[count];
                        if(pExtendFieldName.TableCode == @"hr_pf_TTopIndex")
                        {
                            object objValue = rs.get_Collect(pExtendFieldName.FieldCode);
                            tmpItem.SetAttrib(@"hr_pf_TTopIndex-" + pExtendFieldName.FieldCode,objValue);
                        }
                    }
                }
                return tmpItem;

            }
            catch (System.Exception err)
            {
                // The error text is discarded, and the caller sees only null.
                err.Message.ToString();
                return null;
            }

        }
        #endregion

        #region 删除对象
        public override ResultInfo Remove(string ObjectGUID)
        {
            // Returns null, so callers of these overrides must cope with a null result.
            return null;
        }
        #endregion

        #region 删除对象
        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            return null;
        }
        #endregion

        #region 更新修改对象
        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            return null;
        }
        #endregion

        #region 取得子节点数量
        /// <summary>
        /// 取得子节点数量
        /// </summary>
        public override int ChildCount
        {
            get
            {
                // This manager reports no child nodes.
                return 0;

            }
        }
        #endregion

        #region 数据范围属性
        public override SQLEntity DataRange
        {
            get
            {
                // Replacing the entity changes the filter of the next GetDataListFromDB only.
                return pDataRange;
            }
            set
            {
                pDataRange = value;
            }
        }
        #endregion

        #region 检查重复项以及支持退出操作
        #region 检查重复项检查的函数
        /// <summary>
        /// Checks that the row's rStandard still names a row in hr_pf_Indexes. A null rStandard
        /// fails with no message. A missing row fails with ErrorCode "rStandard" and the
        /// indicator's display name. Exceptions fail with their text.
        /// </summary>
        private ResultInfo JudgeKPIExist(BaseBussinessItem NewObject)
        {
            ResultInfo pResultInfo = new ResultInfo();
            TableKPIScorePercentItem pKPIScorePercentItem = (TableKPIScorePercentItem)NewObject;//把通用对象(NewObject)强制转化为实际对象(KPIScorePercentItem)
            StringEX tmpRecodePrePKValue;
            ADODB.Recordset tmpRecordset;
            string tmpMessage = "";
            string sSql = "";
            pResultInfo.ISSuccess = true;
            try
            {
                tmpRecodePrePKValue = (StringEX)pKPIScorePercentItem.GetAttrib("hr_pf_TableIndex-rStandard");
                if (!tmpRecodePrePKValue.IsNull)
                {
                    //取得所要检查是否存在的实例
                    //取得sql所要执行的字符串SQL
                    //在这里为了简化SQL语句只验证了前面的主键是否存在
                    sSql = "select PK_hr_pf_Indexes from hr_pf_Indexes where PK_hr_pf_Indexes = '" + EscapeSql(tmpRecodePrePKValue.Value) + "'";
                    // Ensures the broker has a connection before the query.
                    InitConnObject();
                    //执行当前的通用SQL
                    tmpRecordset = pPersistBroker.Query(sSql);
                    //判断结果
                    //无结果,表示无此项存在,此程序要求主键不能为空，否则无法验证
                    if ((tmpRecordset.EOF) && (tmpRecordset.BOF))
                    {
                        //设置错误状态
                        pResultInfo.ISSuccess = false;
                        // The display name is looked up from the stored key for the error message.
                        tmpMessage = TableRecordAccesser.GetRefVal("hr_pf_TableIndex", "rStandard", tmpRecodePrePKValue.Value);
                        pResultInfo.ErrorMessage = "所选择的指标'" + tmpMessage + "'已经被删除!";
                        pResultInfo.ErrorCode = "rStandard";
                    }
                }
                else
                {
                    pResultInfo.ISSuccess = false;
                }
            }
            catch (System.Exception err)
            {
                pResultInfo.ErrorMessage = err.Message;
                pResultInfo.ISSuccess = false;
            }
            //返回参数结果
            return pResultInfo;
        }
        #endregion

        #region 同一个List中的KPI是否存在
        /// <summary>
        /// Fails when any other row, compared by reference, has the same KPIGUID ignoring case. The
        /// loop stops at the first duplicate found.
        /// </summary>
        private ResultInfo JudgeSameKPIExistInList(BaseBussinessItem NewObject)
        {
            ResultInfo pResultInfo = new ResultInfo();
            TableKPIScorePercentItem pKPIScorePercentItem = (TableKPIScorePercentItem)NewObject;//把通用对象(NewObject)强制转化为实际对象(KPIScorePercentItem)
            string tmpMessage = "";
            pResultInfo.ISSuccess = true;

            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                TableKPIScorePercentItem tempTableKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                if (tempTableKPIScorePercentItem != null)
                {
                    // Check calls this once per row, so each pair of rows is compared twice. The
                    // first row of a duplicated pair already reports the error.
                    if (pKPIScorePercentItem != tempTableKPIScorePercentItem && pKPIScorePercentItem.KPIGUID.Value.ToString().ToUpper() == tempTableKPIScorePercentItem.KPIGUID.Value.ToString().ToUpper())
                    {
                        //设置错误状态
                        pResultInfo.ISSuccess = false;
                        tmpMessage = TableRecordAccesser.GetRefVal("hr_pf_TableIndex", "rStandard", pKPIScorePercentItem.KPIGUID.Value);
                        pResultInfo.ErrorMessage = "量表中重复选择了指标'" + tmpMessage + "'!";
                        pResultInfo.ErrorCode = "rStandard";
                        break;
                    }
                }
            }

            //返回参数结果
            return pResultInfo;
        }
        #endregion


        #region 检查量表指标类权重是否符合要求
        /// <summary>
        /// Adds up one weight per class from m_pTopKPIList, so a class with many rows counts once.
        /// The total must equal 1 exactly, where 1 stands for 100%.
        /// </summary>
        private ResultInfo JudgeTopKPIPst()
        {
            ResultInfo pResultInfo = new ResultInfo();
            TOPKPIINTEMP pTop;
            decimal dTest = 0;
            pResultInfo.ISSuccess = true;
            foreach (System.Collections.DictionaryEntry de in m_pTopKPIList)
            {
                pTop = (TOPKPIINTEMP)m_pTopKPIList[de.Key];
                if (!pTop.Equals(null))
                {
                    // Decimal addition is exact: 0.3 + 0.7 gives 1 and passes, while 0.33 + 0.33 +
                    // 0.33 gives 0.99 and fails.
                    dTest = dTest + Convert.ToDecimal(pTop.sTopKPIPower);
                }
            }
            if (dTest != 1)
            {
                //设置错误状态
                pResultInfo.ISSuccess = false;
                pResultInfo.ErrorMessage = "量表所含指标类的权重之和不等于100％!";
            }
            return pResultInfo;
        }
        #endregion
        #region 检查量表单个指标权重是否符合要求
        /// <summary>
        /// Adds each row's ScorePercent into its class entry and fails on the first class whose
        /// total is not exactly 1. For example, rows of 0.6 and 0.4 in one class pass.
        /// </summary>
        private ResultInfo JudgeKPIPst()
        {
            ResultInfo pResultInfo = new ResultInfo();
            TableKPIScorePercentItem pKPIScorePercentItem;
            TOPKPIINTEMP pTopKPIINTEMP;
            string tmpMessage = "";
            pResultInfo.ISSuccess = true;

            foreach (System.Collections.DictionaryEntry detemp in m_pTopKPIList)
            {
                pTopKPIINTEMP = (TOPKPIINTEMP)detemp.Value;
                if (pTopKPIINTEMP.Equals(null) == false)
                {
                    // Sums restart at zero so that repeated checks do not accumulate.
                    pTopKPIINTEMP.dbKPIPowerSum = 0;
                }
            }

            foreach(System.Collections.DictionaryEntry de in m_pDataList)
            {
                pKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                // Rows without a class key are left out of every class total.
                if (pKPIScorePercentItem != null && pKPIScorePercentItem.PFTOPKPIKEY.Value != "")
                {
                    if (m_pTopKPIList.ContainsKey(pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim('{').Trim('}')))
                    {
                        pTopKPIINTEMP = (TOPKPIINTEMP)m_pTopKPIList[pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim('{').Trim('}')];
                        pTopKPIINTEMP.dbKPIPowerSum = pTopKPIINTEMP.dbKPIPowerSum + Convert.ToDecimal(pKPIScorePercentItem.ScorePercent.Value);
                        // The entry is written back under its upper-cased key, so the stored entry
                        // carries the running total for the next row of that class.
                        m_pTopKPIList.Remove(pTopKPIINTEMP.sTopKPIKey.ToUpper().Trim());
                        m_pTopKPIList.Add(pTopKPIINTEMP.sTopKPIKey.ToUpper().Trim(), pTopKPIINTEMP);
                    }
                }
            }

            foreach(System.Collections.DictionaryEntry dep in m_pTopKPIList)
            {
                pTopKPIINTEMP = (TOPKPIINTEMP)dep.Value;

				if (pTopKPIINTEMP.Equals(null) == false)
				{
					// Exact comparison, so 0.5 + 0.49 fails here.
					if (pTopKPIINTEMP.dbKPIPowerSum != 1)
					{
						//设置错误状态
						pResultInfo.ISSuccess = false;
						// The message names the class by its display value.
						tmpMessage = TableRecordAccesser.GetRefVal("hr_pf_TTopIndex", "rTopStandard", pTopKPIINTEMP.sTopKPIKey);
						pResultInfo.ErrorMessage = "所选择的指标类'" + tmpMessage + "'所含指标的权重之和不等于100％!";
						return pResultInfo;
					}
				}
            }
            return pResultInfo;
        }
        #endregion

        #region 检查二级指标权重是否符合要求
        //检查各指标权重
        private ResultInfo JudgeOneKPIPst()
        {
            string tmpMessage = "";
            ResultInfo pResultInfo = new ResultInfo();
            pResultInfo.ISSuccess = true;
            // Only rows whose rIndexType is "1" are checked. For each, the self, direct superior,
            // indirect superior, fellow and underling weights must sum to exactly 1.
            // ClientScorePercent is not part of the sum.
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                TableKPIScorePercentItem tempTableKPIScorePercentItem = (TableKPIScorePercentItem)m_pDataList[de.Key];
                if (tempTableKPIScorePercentItem != null && tempTableKPIScorePercentItem.rIndexType.Value == "1")
                {
                    // Example: 0.5 + 0.2 + 0 + 0.3 + 0 = 1 passes, while 0.5 + 0.2 + 0.2 = 0.9
                    // fails.
                    if (Convert.ToDecimal(tempTableKPIScorePercentItem.SelfScorePercent.Value) + Convert.ToDecimal(tempTableKPIScorePercentItem.DirectSuperiorScorePercent.Value) + Convert.ToDecimal(tempTableKPIScorePercentItem.InDirectSuperiorScorePercent.Value) + Convert.ToDecimal(tempTableKPIScorePercentItem.FellowScorePercent.Value) + Convert.ToDecimal(tempTableKPIScorePercentItem.UnderlingScorePercent.Value) != 1)
                    {
                        //设置错误状态
                        pResultInfo.ISSuccess = false;
                        tmpMessage = TableRecordAccesser.GetRefVal("hr_pf_TableIndex", "rStandard", tempTableKPIScorePercentItem.KPIGUID.Value);
                        pResultInfo.ErrorMessage = "所选择的指标'" + tmpMessage + "'的各关系权重之和不等于100％!";
                        // Only the first failing row is reported.
                        break;
                    }
                }
            }
            return pResultInfo;
        }
        #endregion

        #region 若连接对象为空则创建
        private void InitConnObject()
        {
            // Creates and opens a new ADODB connection and registers it with the broker, but only
            // when the broker has none, so an existing connection is reused.
            if (pPersistBroker.ConnectionObject == null)
            {
                ADODB.Connection conn = new ADODB.ConnectionClass();
                conn.Open("", "", "", 0);
                pPersistBroker.SetUniqueInstanceConnecting(conn);
            }
        }
        #endregion
        #endregion
        #region 删除指定子集数据

        /// <summary>
        /// 删除指定子集数据
        /// </summary>
        public ResultInfo DeleteSubSet(string ProjectID)
        {
            // Deletes every index row under any class row of the project, then those class rows,
            // in one batch. Index rows go first because the subquery needs the class rows.
            ResultInfo pResultInfo = new ResultInfo();
            string sSql = "";
            // For a blank ProjectID the statement text stays empty and is still passed to
            // ExecNoData.
            if (ProjectID.Trim() != "")
            {
                sSql = "delete from hr_pf_TableIndex where rTopIndex in (select PK_hr_pf_TTopIndex from hr_pf_TTopIndex where fk_PK_hr_pf_PfTable = '" + EscapeSql(ProjectID) + "');";
                sSql = sSql + "delete from hr_pf_TTopIndex where fk_PK_hr_pf_PfTable = '" + EscapeSql(ProjectID) + "'";
            }
            pResultInfo = pPersistBroker.ExecNoData(sSql);
            return pResultInfo;
        }
        #endregion

        #region 从模板表格取得量表数据

        /// <param name="pTemplateKPIPercentManager"></param>
        public void TransFromTemplateKPIManager(TemplateKPIPercentManager pTemplateKPIPercentManager, string sTableGuid)
        {
            // The snapshot is not cleared, so a following Save deletes the rows last loaded and
            // inserts these template rows in their place.
            this.m_pDataList.Clear();
            this.m_pTopKPIList.Clear();
            KPIScorePercentItem pSourceItem;
            //遍历模板集合
            Hashtable pSourceKPILIst = pTemplateKPIPercentManager.GetDataList();
            foreach (System.Collections.DictionaryEntry de in pSourceKPILIst)
            {
                pSourceItem = (KPIScorePercentItem)pSourceKPILIst[de.Key];
                if (pSourceItem != null)
                {
                    // Each template row becomes a new InfoAdd row with fresh GUIDs, so the copy
                    // never shares keys with the template.
                    TableKPIScorePercentItem pDestinationItem = this.AddRowData();
                    if (pSourceItem.KPIGUID != null)
                        pDestinationItem.KPIGUID.Value = pSourceItem.KPIGUID.Value;
                    if (pSourceItem.ObjectGUID != null)
                        pDestinationItem.PFTEMPLETGUID.Value = pSourceItem.ObjectGUID.Value;
                    //取KPI指标类GUID
                    if (pSourceItem.PFTOPKPIKEY != null)
                        pDestinationItem.PFTOPKPIKEY.Value = pSourceItem.PFTOPKPIKEY.Value;
                    if (pSourceItem.ScorePercent != null && (!pSourceItem.ScorePercent.IsNull))
                        pDestinationItem.ScorePercent.Value = pSourceItem.ScorePercent.Value;
                    if (pSourceItem.TOPKPIGUID != null)
                        pDestinationItem.TOPKPIGUID.Value = pSourceItem.TOPKPIGUID.Value;
                    if (pSourceItem.TopKPIPercent != null && !(pSourceItem.TopKPIPercent.IsNull))
                        pDestinationItem.TopKPIPercent.Value = pSourceItem.TopKPIPercent.Value;
                    // The template's GradeStandard lands in GRADESTD.
                    if(pSourceItem.GradeStandard != null)
                        pDestinationItem.GRADESTD.Value = pSourceItem.GradeStandard.Value;

                    if(pSourceItem.rIndexType != null &&!pSourceItem.rIndexType.IsNull)
                        pDestinationItem.rIndexType.Value = pSourceItem.rIndexType.Value;

                    if(pSourceItem.vScoreFormula != null &&!pSourceItem.vScoreFormula.IsNull)
                        pDestinationItem.vScoreFormula.Value = pSourceItem.vScoreFormula.Value;
                    if(pSourceItem.iXmlID != null &&!pSourceItem.iXmlID.IsNull)
                        pDestinationItem.iXmlID.Value = pSourceItem.iXmlID.Value;
                    if(pSourceItem.iAnalysisWay != null &&!pSourceItem.iAnalysisWay.IsNull)
                        pDestinationItem.iAnalysisWay.Value = pSourceItem.iAnalysisWay.Value;
                    if(pSourceItem.iQueryJoinMethod != null &&!pSourceItem.iQueryJoinMethod.IsNull)
                        pDestinationItem.iQueryJoinMethod.Value = pSourceItem.iQueryJoinMethod.Value;
                    if(pSourceItem.bRepeat != null &&!pSourceItem.bRepeat.IsNull)
                        pDestinationItem.bRepeat.Value = pSourceItem.bRepeat.Value;
					
                    // Relation weights and the YJ fields are copied only in this mode.
                    // ClientScorePercent is copied here too, but it is not blanked in the other
                    // branch.
                    if(this.IsGoFlow)
                    {
                        if(pSourceItem.bBrowse != null &&!pSourceItem.bBrowse.IsNull)
                            pDestinationItem.bBrowse.Value = pSourceItem.bBrowse.Value;
                        if(pSourceItem.bDetail != null &&!pSourceItem.bDetail.IsNull)
                            pDestinationItem.bDetail.Value = pSourceItem.bDetail.Value;
                        if(pSourceItem.vDependFormula != null &&!pSourceItem.vDependFormula.IsNull)
                            pDestinationItem.vDependFormula.Value = pSourceItem.vDependFormula.Value;
                        if(pSourceItem.vDependName != null &&!pSourceItem.vDependName.IsNull)
                            pDestinationItem.vDependName.Value = pSourceItem.vDependName.Value;
                        if(pSourceItem.iXmlIDYJ != null &&!pSourceItem.iXmlIDYJ.IsNull)
                            pDestinationItem.iXmlIDYJ.Value = pSourceItem.iXmlIDYJ.Value;
                        if(pSourceItem.iAnalysisWayYJ != null &&!pSourceItem.iAnalysisWayYJ.IsNull)
                            pDestinationItem.iAnalysisWayYJ.Value = pSourceItem.iAnalysisWayYJ.Value;
                        if(pSourceItem.iQueryJoinMethodYJ != null &&!pSourceItem.iQueryJoinMethodYJ.IsNull)
                            pDestinationItem.iQueryJoinMethodYJ.Value = pSourceItem.iQueryJoinMethodYJ.Value;
                        if(pSourceItem.bRepeatYJ != null &&!pSourceItem.bRepeatYJ.IsNull)
                            pDestinationItem.bRepeatYJ.Value = pSourceItem.bRepeatYJ.Value;


                        if(pSourceItem.ClientScorePercent != null &&!pSourceItem.ClientScorePercent.IsNull)
                            pDestinationItem.ClientScorePercent.Value = pSourceItem.ClientScorePercent.Value;
                        if(pSourceItem.DirectSuperiorScorePercent != null &&!pSourceItem.DirectSuperiorScorePercent.IsNull)
                            pDestinationItem.DirectSuperiorScorePercent.Value = pSourceItem.DirectSuperiorScorePercent.Value;

                        if(pSourceItem.FellowScorePercent != null && !pSourceItem.FellowScorePercent.IsNull)
                            pDestinationItem.FellowScorePercent.Value = pSourceItem.FellowScorePercent.Value;
                        if(pSourceItem.InDirectSuperiorScorePercent != null && !pSourceItem.InDirectSuperiorScorePercent.IsNull)
                            pDestinationItem.InDirectSuperiorScorePercent.Value = pSourceItem.InDirectSuperiorScorePercent.Value;
                        if(pSourceItem.SelfScorePercent != null && !pSourceItem.SelfScorePercent.IsNull)
                            pDestinationItem.SelfScorePercent.Value = pSourceItem.SelfScorePercent.Value;
                        if(pSourceItem.UnderlingScorePercent != null && !pSourceItem.UnderlingScorePercent.IsNull)
                            pDestinationItem.UnderlingScorePercent.Value = pSourceItem.UnderlingScorePercent.Value;
                    }
                    else
                    {
                        // Without IsGoFlow these fields are set to "", so any default values from
                        // the schema are replaced.
                        pDestinationItem.vDependFormula.Value = "";
                        pDestinationItem.vDependName.Value = "";
                        pDestinationItem.iXmlIDYJ.Value = "";
                        pDestinationItem.iAnalysisWayYJ.Value = "";
                        pDestinationItem.iQueryJoinMethodYJ.Value = "";
                        pDestinationItem.bRepeatYJ.Value = "";
                        pDestinationItem.bBrowse.Value = "";
                        pDestinationItem.bDetail.Value = "";
                        pDestinationItem.DirectSuperiorScorePercent.Value = "";
                        pDestinationItem.FellowScorePercent.Value = "";
                        pDestinationItem.InDirectSuperiorScorePercent.Value = "";
                        pDestinationItem.SelfScorePercent.Value = "";
                        pDestinationItem.UnderlingScorePercent.Value = "";
                    }
                    
                    // Every copied row is tied to the target scale given by the caller.
                    pDestinationItem.PFTEMPLETGUID.Value = sTableGuid;
                }
            }
        }
        #endregion

        #region 取得DataList集合
        /// <summary>
        /// 取得DataList集合
        /// </summary>
        public Hashtable GetDataList()
        {
            // Returns the live table, so changes made through it change this manager's rows.
            return m_pDataList;
        }
        #endregion

        #region 获取指标列表集合里的所有对象的主键
        /// <summary>
        /// 获取指标列表集合里的所有对象的主键
        /// </summary>
        public ArrayList GetItemPKList()
        {
            // The order of the keys follows Hashtable enumeration, not insertion order.
            TableKPIScorePercentItem pTableKPIScorePercentItem;
            ArrayList result = new ArrayList();
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                pTableKPIScorePercentItem = (TableKPIScorePercentItem)de.Value;
                // Each row's ObjectGUID is wrapped as a GuidEX.
                result.Add(new GuidEX(pTableKPIScorePercentItem.ObjectGUID.Value));
            }
            return result;
        }
        #endregion

        #region 取得全部指标关系列表

        /// <summary>
        /// 取得全部指标关系列表
        /// </summary>
        public ArrayList GetAllCheckRelation()
        {
            // Collects a code for each relation weight that is non-null in at least one row: 1
            // indirect superior, 2 direct superior, 3 fellow, 4 self, 5 underling. Each code
            // appears at most once, in order of first appearance.
            TableKPIScorePercentItem pTableKPIScorePercentItem;
            ArrayList result = new ArrayList();
            foreach (System.Collections.DictionaryEntry de in m_pDataList)
            {
                pTableKPIScorePercentItem = (TableKPIScorePercentItem)de.Value;
                // Example: if the first row has only self and direct superior weights, the result
                // is "2" then "4".
                if (!pTableKPIScorePercentItem.InDirectSuperiorScorePercent.IsNull && !result.Contains("1"))
                {
                    result.Add("1");
                }
                if (!pTableKPIScorePercentItem.DirectSuperiorScorePercent.IsNull && !result.Contains("2"))
                {
                    result.Add("2");
                }
                if (!pTableKPIScorePercentItem.FellowScorePercent.IsNull && !result.Contains("3"))
                {
                    result.Add("3");
                }
                if (!pTableKPIScorePercentItem.SelfScorePercent.IsNull && !result.Contains("4"))
                {
                    result.Add("4");
                }
                if (!pTableKPIScorePercentItem.UnderlingScorePercent.IsNull && !result.Contains("5"))
                {
                    result.Add("5");
                }
            }
            return result;
        }
        #endregion

        public void UpdateDataListCopyID(string strPK)
        {
            // Changes the scale GUID of every snapshot row to strPK, so the next Save deletes
            // class and index rows under strPK. Only the values are changed, not the keys, so the
            // loop can run over the same table.
            foreach(DictionaryEntry de in m_pDataListCopy)
            {
                ((TableKPIScorePercentItem)m_pDataListCopy[de.Key]).PFTEMPLETGUID.Value = strPK;
            }
        }
    }
}
