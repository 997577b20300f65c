/*
 * Manages an in-memory set of calculation schema items stored in table hr_pf_CalSchemaItems. The
 * working set is m_pDataList, keyed by trimmed, upper-cased GUID strings. m_pDataListCopy holds
 * the state last loaded or saved. GetDataListFromDB fills both tables from rows matching
 * DataRange.Condition, and the AddRowData, ChangeRowData and DelRowData methods edit only the
 * working set. Save builds one SQL batch: a delete for the schema named by the copy, then an
 * insert for each added or modified item. It runs the batch through PersistBroker and, on success,
 * rebuilds the copy. Check rejects duplicate compare item numbers and then runs each item's own
 * Check.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using ADODB;
using SelsaRo.U8.HR.Performance.BL;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.TableSchema;


namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// 计算方案项管理器。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CalculateSchemaItemManager :BaseCollectionManager
	{
		#region Private Content
		/// <summary>
		/// Filled in GetDataListFromDB from a fresh item's unique-instance list.
		/// </summary>
		private Hashtable m_pUniqueInstanceList = null;
		private PersistBroker pPersistBroker = new PersistBroker();
		/// <summary>
		/// Field-name list of ExtendFieldName entries shared by GetDataListFromDB,
		/// GetBussinessItem, GenerateAddSql and GenerateChangeSql. GenerateChangeSql uses whatever
		/// list the last of the others left here, so call order matters.
		/// </summary>
		private ArrayList m_pArrayList = new ArrayList();

		/// <summary>
		/// Set by Save from GetLastRecordID before the batch is built.
		/// </summary>
		private long lRecordID = 0;

		/// <summary>
		/// Working set. Keys are GUID strings upper-cased and trimmed, the same normalisation
		/// GetUniqueInstance and SetUniqueInstance apply, so lookups ignore case.
		/// </summary>
		private Hashtable m_pDataList = new Hashtable();
		/// <summary>
		/// Snapshot of the last loaded or saved state. GenerateClearSql reads it to find which
		/// schema's rows to delete.
		/// </summary>
		private Hashtable m_pDataListCopy = new Hashtable();
		private Hashtable m_pTopKPIList = new Hashtable();

		/// <summary>
		/// Its Condition becomes the WHERE clause in GetDataListFromDB; an empty condition loads
		/// every row of the table.
		/// </summary>
		private SQLEntity	pDataRange = new SQLEntity();

		#endregion
        
		/// <summary>
		/// CalculateSchemaItemManager默认构造函数
		/// 实例化对象
		/// </summary>
		/// <returns></returns>
		public CalculateSchemaItemManager()
		{
		}

		#region Private Custom Method
		/// <summary>
		/// 创建计算方案项
		/// </summary>
		/// <returns>计算方案项MBO</returns>
		public CalculateSchemaItem CreateBussinessItem()
		{	// 创建计算方案项对象
			// The cast holds because GetDefaultItem below always builds a CalculateSchemaItem.
			return (CalculateSchemaItem)this.GetDefaultItem();
		}

		public override BaseBussinessItem GetDefaultItem()
		{
			CalculateSchemaItem	Item = new CalculateSchemaItem();
			// Gives every schema field an attribute, so later SQL builders find a value for each
			// column.
			GetDefaultItemFromSchema("hr_pf_CalSchemaItems", Item);
			return Item;
		}

		public void GetDefaultItemFromSchema(string TableCode, CalculateSchemaItem Item)
		{
			// Loads the table's field schemas and walks them in schema order.
			SchemaTable aTempSchemaTable = TableSchemaDataLoader.GetTableSchemaRecord(TableCode);
			for (int i = 0; i < aTempSchemaTable.GetFieldSchemas().Count; i++)
			{
				SchemaField pValue = (SchemaField)aTempSchemaTable.GetFieldSchemas()[i];
				ExtendDataType aDataTypeValue = Item.GetDefaultExtendData(TableCode, pValue.itemCode);
				// Each attribute starts as the schema default rendered as a string.
				aDataTypeValue.Value = pValue.DefaultValue.ToString();


				// The primary-key field is recognised by the name "PK_" plus the table code,
				// compared case-insensitively after trimming. For example, for
				// hr_pf_CalSchemaItems the field PK_hr_pf_CalSchemaItems receives a new GUID
				// instead of its default. Attribute keys take the form "TableCode-FieldCode".
				if (pValue.itemCode.ToUpper().Trim() != ("PK_" + TableCode.ToUpper()).Trim())
				{
					Item.SetAttrib(TableCode + "-" + pValue.itemCode, aDataTypeValue);
				}
				else
				{
					System.Guid GUID = System.Guid.NewGuid();
					aDataTypeValue.Value = GUID.ToString();
					Item.SetAttrib(TableCode + "-" + pValue.itemCode, aDataTypeValue);
				}
			}
		}
		/// <summary>
		/// 获取serversignelton中的唯一实例
		/// </summary>
		/// <param name="SigletonObjKey">对象名</param>
		/// <returns>获取的唯一对象实例</returns>
		public object GetUniqueInstance(string SigletonObjKey)
		{
			// Braces are not stripped here, so "{ABC}" and "ABC" are different keys; DelRowData
			// strips them before calling.
			if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
			{
				return m_pDataList[SigletonObjKey.ToUpper().Trim()];
			}
			return null;
		}



		/// <summary>
		/// 向serversignelton中设定唯一实例
		/// </summary>
		/// <param name="SigletonObjKey">对象名</param>
		/// <param name="Instance">需要设定的唯一对象实例</param>
		public void SetUniqueInstance(string SigletonObjKey, object Instance)
		{
			// Recreates the table if it was nulled, so the Add below always has a target.
			if (m_pDataList == null)
			{
				m_pDataList = new Hashtable();
			}
			// Removing first turns the Add into a replace, because Hashtable.Add throws
			// ArgumentException on an existing key.
			if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
			{
				m_pDataList.Remove(SigletonObjKey.ToUpper().Trim());
			}
			m_pDataList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
		}

		/// <summary>
		/// Check calls this before validating; with an empty body it changes nothing.
		/// </summary>
		public void SyncDataList()
		{
		}
		/// <summary>
		/// 保存计算方案项数据集
		/// </summary>
		/// <returns>结果集</returns>
		public ResultInfo Save()
		{

			// Collects every statement of the save into one string, run with a single ExecNoData
			// call.
			string sSQL="";

			CalculateSchemaItem pCalSchema;
			//定义一个结果对象结果
			ResultInfo TempResult = new ResultInfo();
			// Starts as success, so a save with an empty batch reports success without touching
			// the database.
			TempResult.ISSuccess =true;
			//获取当前最大的编号
			lRecordID = this.GetLastRecordID();
			
			// The delete must come first in the batch; if it came after the inserts, it would
			// remove the rows just written.
			sSQL += this.GenerateClearSql();
		
			// Only items marked ADDED or MODIFIED get an insert; loaded rows are also set to ADDED in
			// GetDataListFromDB, so every item in the list is written back after the clear.
			foreach (DictionaryEntry aValue in m_pDataList) 
			{
				pCalSchema = (CalculateSchemaItem)m_pDataList[aValue.Key];
				if (pCalSchema != null && (pCalSchema.DataState == DataExistType.ADDED || pCalSchema.DataState == DataExistType.MODIFIED))
				{
					//新增数据
					sSQL += this.GenerateAddSql(pCalSchema);
				}
			}
			//在数据库中更新数据集中的数据
			try
			{
				// An empty batch happens only when the copy is empty and no item is ADDED or
				// MODIFIED.
				if (sSQL != "")
				{
					// The broker's result replaces TempResult. On failure it is returned as is and
					// the copy stays untouched.
					TempResult = pPersistBroker.ExecNoData(sSQL);								
					if (!TempResult.ISSuccess)
					{
						return TempResult;
					}
					else
					{
						// After a successful write the copy is rebuilt from the working set, so
						// the next Save deletes against what was just saved.
						this.RefreshDataList();
						//子对象保存结果成功

					}
				}
			}
			catch (Exception pException)
			{
				// The COM error code is recorded only when the exception is a COMException.
				if (pException is COMException)
				{
					TempResult.ErrorCode = ((COMException)pException).ErrorCode.ToString();
				}
				// This one COM error code gets a fixed message asking the user to refresh and
				// retry because many users may be working at once. Every other error passes its
				// own message through.
				if (pException is COMException && ((COMException)pException).ErrorCode == -2147467259)
				{
					TempResult.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
				}
				else
				{
					TempResult.ErrorMessage = pException.Message;
				}
				TempResult.ISSuccess = false;
			}
			return TempResult;

		}
		
		//清除当前计算方案的所有计算方案项
		/// <summary>
		/// 清除当前计算方案项数据集上的相关数据内容
		/// </summary>
		/// <returns>相关操作的sql</returns>
		private string GenerateClearSql()
		{
			// Stays empty when the copy is empty, so nothing is deleted for a schema that was
			// never loaded or saved.
			string lSql = "" ;
			CalculateSchemaItem pCalSchema;
			
			foreach (DictionaryEntry aValue in m_pDataListCopy) 
			{
				pCalSchema = (CalculateSchemaItem)m_pDataListCopy[aValue.Key];
				if (pCalSchema != null)
				{
					// The string is reassigned on each pass, so the result is the delete for the
					// last item enumerated. It removes every row whose fk_pk_hr_pf_CalSchema
					// matches, with quotes doubled: a'b becomes a''b.
					lSql = "delete from hr_pf_CalSchemaItems where fk_pk_hr_pf_CalSchema='" + (pCalSchema.CalSchemaGUID.Value + "").Replace("'", "''") + "';";
				}
			}
			return lSql;
		}
		
		/// <summary>
		/// 新增个数据项
		/// </summary>
		/// <param name="pObj">数据项</param>
		/// <returns>相关新增操作的sql</returns>
		public string GenerateAddSql(CalculateSchemaItem pObj)
		{
			
			ExtendFieldName TempItem=new ExtendFieldName ("","");
			// Refreshes the shared field list from this item's attribute names before the two
			// loops use it.
			m_pArrayList = pObj.GetAttribNameList();			     
			string lSql = "insert into hr_pf_CalSchemaItems (";
			int i;
			for (i = 0; i < m_pArrayList.Count; i++)
			{
				
				TempItem = (ExtendFieldName)m_pArrayList[i];
				// Columns skip hrts, iRecordID and fields of other tables. The values loop below
				// must pick the same fields in the same order, or values shift against columns.
				if (TempItem.FieldCode.ToUpper() != "hrts".ToUpper() 
					&& TempItem.FieldCode.ToUpper() != "iRecordID".ToUpper()
					
					&& TempItem.TableCode == "hr_pf_CalSchemaItems")
				{
					lSql = lSql + TempItem.FieldCode + ",";
				}
				
			}
			// Drops the trailing comma after the last column name.
			lSql = lSql.Remove(lSql.Length -1,1);
			lSql = lSql + ") values(";
			
			for (i = 0; i < m_pArrayList.Count; i++)
			{
				
				TempItem = (ExtendFieldName)m_pArrayList[i];
				if (TempItem.FieldCode != "hrts" 
					&& TempItem.FieldCode.ToUpper() != "iRecordID".ToUpper()  
					&& TempItem.TableCode.ToUpper() == "hr_pf_CalSchemaItems".ToUpper())
				{
					ExtendDataType TempExtendDataType = pObj.GetAttrib(TempItem.TableCode + "-" + TempItem.FieldCode);
					// A null attribute becomes an unquoted SQL null rather than a quoted empty
					// string.
					if (TempExtendDataType.IsNull == false)
					{
						// blastflag is written as '1' only for "TRUE" in any letter case; any
						// other value, such as "False" or "", becomes '0'.
						if (TempItem.FieldCode.ToUpper() == "blastflag".ToUpper())
						{
							if (TempExtendDataType.Value.ToUpper() == "TRUE")
							{
								lSql = lSql + "'1',";
							}
							else
							{
								lSql = lSql + "'0',";
							}
						}
						else
						{
							// All other values go in as quoted strings with single quotes doubled,
							// so 5 becomes '5'.
							lSql = lSql  + "'" + TempExtendDataType.Value.ToString().Replace("'", "''")  + "',";
						}
					}
					else
					{
						lSql = lSql  + "null" +",";
					}
				}
			}
			lSql = lSql.Remove(lSql.Length -1,1);
			// The closing semicolon lets Save append this statement to its batch.
			lSql =lSql  + ");";
			return lSql;

		}

		private long GetLastRecordID()
		{
			/*
			 **	1.根据表名获取当前项目名称对应表的ID最大值（为空为0）
			 **	2.计算下一个ID的序号
			 **	3.返回
			 */
			//声明变量
			RecordsetClass  oRecordSet;
			// Returns the largest iRecordID in the table; isnull turns an empty table into 0.
			string sSql = "";
			object oField;
			long RecordID = 0;
			try
			{
				//查询得到表编码的最大ID
				sSql = "select isnull(max(iRecordID),0) as iRecordID from hr_pf_CalSchemaItems";
				//查询编码最大的数据
				oRecordSet = pPersistBroker.Query(sSql);
				
				//获取编码项目

				if (!(oRecordSet.EOF && oRecordSet.BOF))
				{
					oRecordSet.MoveFirst();
					oField = oRecordSet.get_Collect("iRecordID") ;
					// Read as Int32 and widened to long.
					RecordID = Convert.ToInt32(oField);
				}
				oRecordSet.Close();
			}
			catch (Exception aExceptinon)
			{
			}
			// Returns 0 when no row came back or when the query threw, since the exception is
			// swallowed.
			return RecordID;
		}
        


		/// <summary>
		/// 修改数据项
		/// </summary>
		/// <param name="sSql">sql语句</param>
		/// <param name="pObj">数据项</param>
		/// <returns>sql语句</returns>
		public string GenerateChangeSql(string sSql, CalculateSchemaItem pObj)
		{
			// Builds from m_pArrayList as the last loader or GenerateAddSql left it. Unlike the
			// insert, it includes iRecordID and quotes every value.
			ExtendFieldName  TempItem=new ExtendFieldName ("","");
			string  lSql = "" ;
			lSql = "update hr_pf_CalSchemaItems set ";
			
			for (int i = 0; i < m_pArrayList.Count; i++)
			{
				
				TempItem = (ExtendFieldName)m_pArrayList[i];
				if (TempItem.FieldCode != "hrts" 
					&& TempItem.TableCode.ToUpper() == "hr_pf_CalSchemaItems".ToUpper())
				{
					lSql = lSql + TempItem.FieldCode + "='" + pObj.GetAttrib(TempItem.TableCode + "-" + TempItem.FieldCode).Value.ToString().Replace("'", "''")  + "',";
				}
				
			}
			
			lSql = lSql.Remove(lSql.Length -1,1);
			lSql = lSql + " where PK_hr_pf_CalSchemaItems='" + pObj.ObjectGUID.ToString().Replace("'", "''") + "'";
			
			// Appends without a separator, so a caller passing a non-empty sSql must end it with
			// its own.
			return sSql + lSql;
			
		}
		
		/// <summary>
		/// 删除数据项
		/// </summary>
		/// <param name="sSql">sql语句</param>
		/// <param name="pObj">数据项</param>
		/// <returns>返回</returns>
		public string GenerateDelSql(string sSql, CalculateSchemaItem pObj)
		{
			string lSql = "" ;
            // Deletes one row by primary key and, like the update, adds no statement separator.
            lSql = "delete from hr_pf_CalSchemaItems where pk_hr_pf_CalSchemaItems='" + pObj.ObjectGUID.ToString().Replace("'", "''") + "'";
            return sSql + lSql;
        }

        // 找到集合中的对象
        /// <summary>
        /// 根据主键判断对象
        /// </summary>
        /// <param name="sPK">对象主键</param>
        /// <returns>key所对应的数据集合</returns>
        public CalculateSchemaItem GetItemFromList(string sPK)
        {
            // Goes through GetUniqueInstance, so the key is matched case-insensitively and returns
            // null when absent.
            return (CalculateSchemaItem)this.GetUniqueInstance(sPK);
        }

        //增加一行的数据
        /// <summary>
        /// 增加一论数据
        /// </summary>
        /// <returns>数据集合</returns>
        public CalculateSchemaItem AddRowData()
        {	// 增加一个对象，状态初始化为“新”状态对象删除标志为false
            // The new item gets its schema defaults, including a fresh primary-key GUID, from
            // GetDefaultItem.
            CalculateSchemaItem aCalculateSchemaItem = this.CreateBussinessItem();
            aCalculateSchemaItem.DataState = DataExistType.ADDED;
            System.Guid GUID = System.Guid.NewGuid();
            // The item's ObjectGUID is set to a second new GUID, and that value becomes the list
            // key.
            aCalculateSchemaItem.ObjectGUID.Value = GUID.ToString();
            // Upper-cased to match GetUniqueInstance lookups; a duplicate key would make
            // Hashtable.Add throw.
            m_pDataList.Add(aCalculateSchemaItem.ObjectGUID.Value.ToUpper().ToString(), aCalculateSchemaItem);
            return aCalculateSchemaItem;
        }

        public void AddRowData(CalculateSchemaItem oCalSchemaItem)
        {
            // The caller's item goes in as is. A GUID already in the list throws
            // ArgumentException.
            m_pDataList.Add(oCalSchemaItem.ObjectGUID.Value.ToUpper().ToString(), oCalSchemaItem);
        }

        //删除某行数据
        /// <summary>
        /// 删除某一行数据
        /// </summary>
        /// <param name="sGUID">对象GUID</param>
        public void DelRowData(string sGUID)
        {	//删除某集合元素
            // Spaces and braces are stripped, so "{abc}" finds key "ABC". An unknown GUID leaves
            // the list unchanged.
            CalculateSchemaItem pCalSchemaItem = (CalculateSchemaItem)this.GetUniqueInstance(sGUID.Trim().Trim('{').Trim('}'));
            if (pCalSchemaItem != null)
            {
                m_pDataList.Remove(sGUID.Trim().Trim('{').Trim('}').ToUpper());
            }
		}

		//删除全部数据
        /// <summary>
        /// 删除全部数据
        /// </summary>

		public void DelAllData()
		{	//删除全部集合元素
			// Clears only the working set. A following Save still issues the copy's delete and
			// then inserts nothing.
			if (m_pDataList != null)
			{
				m_pDataList.Clear();
			}
		}

		#region 修改行数据对象
		public void ChangeRowData(CalculateSchemaItem ModifyObject)
		{
			// Only an item already in the list can be replaced; an unknown GUID is ignored, not
			// added.
			CalculateSchemaItem pKPI =(CalculateSchemaItem) this.GetUniqueInstance(ModifyObject.ObjectGUID.Value.ToString());
			if (pKPI != null)
			{
				// The stored item is replaced by the object that was passed in, and DataState is
				// set on that object.
				this.SetUniqueInstance(ModifyObject.ObjectGUID.Value.ToString(), ModifyObject);
				pKPI = ModifyObject;
				pKPI.DataState=DataExistType.MODIFIED;
			}
		}
		#endregion

		/// <summary>
		/// 清除管理器中的所有对象
		/// </summary>
		public void ClearList()
		{
			// Empties both tables, so the next Save has no delete to issue until data is loaded or
			// saved again.
			m_pDataList.Clear();
			m_pDataListCopy.Clear();
			
		}

		/// <summary>
		/// 刷新计算方案项数据集
		/// </summary>
		public void RefreshDataList()
		{
			// Rebuilt from scratch, so items removed from the working set also leave the snapshot.
			m_pDataListCopy.Clear();
			CalculateSchemaItem pCalSchemaItem,pCalSchemaItemCopy;
			foreach (DictionaryEntry aValue in m_pDataList) 
			{
				pCalSchemaItem = (CalculateSchemaItem)m_pDataList[aValue.Key];
				// Each snapshot entry is a new object built from the working item and keyed by its
				// primary-key attribute, not by the working-set key.
				pCalSchemaItemCopy = new CalculateSchemaItem (pCalSchemaItem);
				if (pCalSchemaItem!=null)
				{
					//将所有状态的对象拷贝至DataListCopy中
					m_pDataListCopy.Add(pCalSchemaItemCopy.GetAttrib("hr_pf_CalSchemaItems" + "-" + "Pk_hr_pf_CalSchemaItems").Value.ToUpper().ToString(),pCalSchemaItemCopy);
				}
			}
		}


		/// <summary>
		/// 从数据库中获取数据集
		/// </summary>
		public void GetDataListFromDB()
		{
			ADODB.RecordsetClass  oRecordSet;
			string sSql = "";

			// The condition text goes into the SQL as is, after "where".
			string sSqlTemp = DataRange.Condition;
			object oField;
			ExtendDataType pValue;
			ExtendFieldName TableField;
			//定义一个计算方案项
            CalculateSchemaItem pCalSchema = new CalculateSchemaItem();         
			// Takes the field list from a blank item, falling back to its attribute names when
			// none is cached.
			m_pUniqueInstanceList = pCalSchema.GetUniqueInstanceList();
			m_pArrayList = pCalSchema.GetArrayList();
			if ( m_pArrayList == null )
			{
				m_pArrayList = pCalSchema.GetAttribNameList();
			}
			//清空当前数据集合
			this.ClearList();
			
			try
			{
				if (sSqlTemp =="")
				{
                    // hrts is also read through the computed stamp column, converted money-to-char
                    // with style 2, so it arrives as text.
                    sSql = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_CalSchemaItems ";
				}
				else
				{
                    sSql = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_CalSchemaItems  where " + sSqlTemp;
				}
				oRecordSet = pPersistBroker.Query(sSql);

				if (!(oRecordSet.BOF && oRecordSet.EOF))
				{
					oRecordSet.MoveFirst();
					while (!oRecordSet.EOF)
					{
						pCalSchema = new CalculateSchemaItem();
						pCalSchema.DataState = DataExistType.ADDED;
						for (int i = 0; i < m_pArrayList.Count ; i++)
						{
							
							TableField = (ExtendFieldName)m_pArrayList[i];
							if (TableField.TableCode.ToUpper() == "hr_pf_CalSchemaItems".ToUpper())
							{
								if(TableField.FieldCode.ToUpper()!= "hrts".ToUpper())
								{
									// Each other field is read by column name. Spaces and braces
									// are trimmed, so a stored "{GUID}" is held bare.
									oField = oRecordSet.get_Collect(TableField.FieldCode);
									pValue = pCalSchema.GetDefaultExtendData(TableField.TableCode,TableField.FieldCode);
									pValue.Value = oField.ToString().Trim().Trim('{').Trim('}');
									pCalSchema.SetAttrib(TableField.TableCode + "-" + TableField.FieldCode, pValue);
								}
								else
								{

									oField = oRecordSet.get_Collect("stamp");
									// hrts is held as a StringEX carrying the stamp text, not the
									// raw column.
									pValue = new StringEX();
									pValue.Value = oField.ToString();
									
									pCalSchema.SetAttrib(TableField.TableCode + "-" + TableField.FieldCode, pValue);
								}
								
							}
						}
						// Keyed by the upper-cased primary key. Two rows with the same key would
						// make Add throw and end the load.
						m_pDataList.Add(pCalSchema.GetAttrib("hr_pf_CalSchemaItems" +"-" + "Pk_hr_pf_CalSchemaItems").Value.ToUpper().ToString(),pCalSchema);
                        // A second object built from the loaded one goes into the copy table under
                        // the same key.
                        CalculateSchemaItem pCalSchemaCopy = new CalculateSchemaItem(pCalSchema);
						m_pDataListCopy.Add(pCalSchemaCopy.GetAttrib("hr_pf_CalSchemaItems" + "-" + "Pk_hr_pf_CalSchemaItems").Value.ToUpper().ToString(),pCalSchemaCopy);
						oRecordSet.MoveNext();

					}
				}
			}
			catch (Exception)
			{
				// A failed load leaves both tables empty before the exception goes on to the
				// caller.
				this.ClearList();
				throw;
			}
		}
        
		#endregion

		#region Abstract Members
		/// <summary>
		/// 新增对象
		/// </summary>
		/// <param name="NewObject">需要新增的对象(业务对象数据对象)</param>
		/// <returns>结果集</returns>
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
            // Returns a default result without touching the list.
            return new ResultInfo();
		}
        

		/// <summary>
		/// 检查指定的对象重复性
		/// </summary>
		/// <param name="NewObject">需要检查的对象</param>
		/// <returns>结果集</returns>
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
            ResultInfo TempResult = new ResultInfo();
            TempResult.ISSuccess = true;

			SchemaField pValue;

            CalculateSchemaItem pCalSchemaItem;
			this.SyncDataList();

			CalculateSchemaItem pObj;
			pObj = (CalculateSchemaItem)NewObject;
			// An empty list passes at once.
			if (m_pDataList.Count == 0)
			{
				return TempResult;
			}
			foreach (DictionaryEntry aValue in m_pDataList) 
			{
				pCalSchemaItem = (CalculateSchemaItem)m_pDataList[aValue.Key];
				if (pCalSchemaItem!=null)
				{
					// Fetched only for its display name in the duplicate message.
					pValue = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_CalSchemaItems", "iCompareItemNum");
					// Each stored item is compared with every other stored item. The first clash
					// stops with "<field name>不能重复" ("cannot be repeated").
					TempResult = this.JudgeSameCompareItemExistInList(pCalSchemaItem);
					if (!TempResult.ISSuccess)
					{
						TempResult.ErrorMessage = pValue.itemName + "不能重复" ;
						return  TempResult;
					}
					
					// Once the uniqueness test passes, the item's own Check runs and its first
					// failure is returned.
					TempResult = pCalSchemaItem.Check();
					if(!TempResult.ISSuccess)
					{
						return  TempResult;
					}
				}
			}
			return TempResult;
        }

		#endregion

        #region Implementation of abstract class BaseCollectionManager

        /// <summary>
		/// 根据对象GUID取得业务对象
		/// </summary>
		/// <param name="ObjectID">对象GUID</param>
		/// <returns>数据集合</returns>
        public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
            // Loads one row by primary key straight from the database, independent of the working
            // set.
            CalculateSchemaItem aCalculateSchemaItem = new CalculateSchemaItem();
			string sSql;
			//定义一个临时字段对象
			ExtendFieldName TempItem=new ExtendFieldName ("","");
			//直接获取所有字段
			m_pArrayList = aCalculateSchemaItem.GetArrayList();
			if ( m_pArrayList == null )
			{
				m_pArrayList = aCalculateSchemaItem.GetAttribNameList();	
			}

			try
			{
				sSql = "select * from hr_pf_CalSchemaItems where PK_hr_pf_CalSchemaItems = '" + ObjectID.Value.ToString().Replace("'", "''") + "'";
				
                Recordset aRecordSet = pPersistBroker.Query(sSql);
				if (!aRecordSet.BOF && !aRecordSet.EOF )
				{
					//定位到第一条数据
					aRecordSet.MoveFirst();
					for (int k=0;k < m_pArrayList.Count;k++)
					{
						TempItem = (ExtendFieldName)m_pArrayList[k];
						if (TempItem.TableCode == "hr_pf_CalSchemaItems")
						{
							object ovalue  = aRecordSet.get_Collect(TempItem.FieldCode);
							// Raw column objects are stored without the brace trimming
							// GetDataListFromDB applies.
							aCalculateSchemaItem.SetAttrib("hr_pf_CalSchemaItems" + "-" + TempItem.FieldCode,ovalue);
						}
					}
				}
				else
				{
					// No matching row yields null, as does any exception below.
					return null;
				}
                    
				return aCalculateSchemaItem;
			}
			catch(Exception e)
			{
				return null;
			}
            
		}
		/// <summary>
		/// 根据对象GUID移除指定对象
		/// </summary>
		/// <param name="ObjectGUID">对象GUID</param>
		/// <returns>移除结果</returns>
		public override ResultInfo Remove(string ObjectGUID)
		{
			// Returns null, so callers must not read the result unchecked.
			return null;
        }
        /// <summary>
        /// 指定对象移除管理,子类实现
        /// </summary>
        /// <param name="NewObject">移除的对象</param>
        /// <returns>移除结果</returns>
        public override ResultInfo Remove(BaseBussinessItem NewObject)
        {
            return null;
        }
        /// <summary>
        /// 更新指定的对象
        /// </summary>
        /// <param name="ModifyedObject">更新对象</param>
        /// <returns>结果集</returns>
        public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            return null;
        }
        /// <summary>
        /// 获得管理的一组BUSINESSOBJECT
        /// </summary>
        /// <returns>返回数目</returns>
        public override int ChildCount
        {
            get
            {
                // Counts only the working set, not the snapshot.
                return m_pDataList.Count;
            }
        }
        /// <summary>
        /// 查询管理时用来设置查询的条件，
        /// 将查询出来数据放在ArrayList里面
        /// </summary>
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

		


		#region  初始化连接对象
		private void InitConnObject()
		{
			// Opens a connection only when the broker has none and hands it to the broker.
			if (pPersistBroker.ConnectionObject == null)
			{
				ADODB.ConnectionClass aConnObject = new ADODB.ConnectionClass();
				aConnObject.Open("","","",0);
				//转化为对象后保存在持续层上
				pPersistBroker.SetUniqueInstanceConnecting(aConnObject);
				}
		
		}
		#endregion

        #region 获取出manager中的数据对象



        /// <summary>
        /// 返回Hashtable对象，里面为此Manager对象里面所有的对象
        /// </summary>
        /// <returns>datalist</returns>
        public Hashtable GetDataList()
        {
            // Returns the live table itself, so changes made through it change the manager
            // directly.
            return this.m_pDataList;
        }
        #endregion

        /// <summary>
        /// 判断集合中是否存在比较项编号相同的其他对象
        /// </summary>
        /// <param name="NewObject">计算方案项对象</param>
        /// <returns>结果对象</returns>
        private ResultInfo JudgeSameCompareItemExistInList(BaseBussinessItem NewObject)
        {
            ResultInfo TempResult = new ResultInfo();
            CalculateSchemaItem pCalcSchemaItem = (CalculateSchemaItem)NewObject;

            TempResult.ISSuccess = true;

            CalculateSchemaItem pCalcItem;
            foreach (DictionaryEntry aValue in m_pDataList)
            {
                pCalcItem = (CalculateSchemaItem)m_pDataList[aValue.Key];
                // The reference test keeps an item from clashing with itself.
                if (pCalcItem != null && pCalcSchemaItem != pCalcItem)
                {
                    // Compared as strings, so "5" and "5" clash but "5" and "05" do not.
                    if (pCalcSchemaItem.iCompareItemNum.Value.ToString() == pCalcItem.iCompareItemNum.Value.ToString())
                    {
                        TempResult.ISSuccess = false;
                        break;
                    }
                }
            }

            return TempResult;
        }

	}
}
