/*
 * Manages evaluation-time rows belonging to one scale, identified by the fk_pk_hr_pf_pftable key.
 * Single records go through TableRecordAccesser in Add, Update, Remove and GetBussinessItem. An
 * in-memory list, m_pDataList, keyed by upper-case GUID text, is filled by GetDataListFromDB or
 * AddRowData and edited by DelRowData and DelAllData. The list is checked by CheckIsNull,
 * CheckData and CheckEvaluateRelation and then written by Save. Save first deletes the scale's
 * database rows whose keys are no longer in the list, then inserts items marked new and updates
 * items marked modified.
 */
using System;
using System.Collections;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;
using ADODB;
using SelsaRo.U8.HR.Common.DataType;
namespace SelsaRo.U8.HR.Performance.BL
{
	public class EvaluateTimeManager:BaseCollectionManager
	{
		public EvaluateTimeManager()
		{
		}
		/// <summary>
		/// Returns a schema-default item without putting it in the list, unlike AddRowData.
		/// </summary>
		public EvaluateTimeItem CreateBussinessItem()
		{
			return (EvaluateTimeItem)this.GetDefaultItem();
		}
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			ResultInfo tmpResultInfo = new ResultInfo();
			tmpResultInfo.ISSuccess = true;
			PersistBroker tmpPersistBroker  = new PersistBroker();
			BaseRecordItem	tmpRecordItem	= new BaseRecordItem();
			ExtendDataType  tmpExtendDataType =null;
			ExtendFieldName tmpExtendFieldName=null;

			//把对象的数据拷贝到记录中
			for (int i=0;i<NewObject.GetAttribNameList().Count;i++)
			{
				// Every attribute the item lists is copied into the record by field code,
				// including ones whose value is null.
				tmpExtendFieldName = ((ExtendFieldName)(NewObject.GetAttribNameList()[i]));
				tmpExtendDataType = NewObject.GetAttrib(tmpExtendFieldName.FieldCode);	
				tmpRecordItem.SetFieldValue(tmpExtendFieldName.FieldCode,tmpExtendDataType);
			}
			// Only a null ObjectGUID reference gets a fresh GUID; an existing GuidEX is reused as
			// the key.
			if (object.Equals(NewObject.ObjectGUID,null))
			{
				string tmpGuid="";
				tmpGuid = System.Guid.NewGuid().ToString();
				// The same key is written both as the primary key field and as the record's GUID.
				tmpRecordItem.SetFieldValue("PK_hr_pf_EvaluateTime",new GuidEX(tmpGuid));
				tmpRecordItem.GUID = new GuidEX(tmpGuid);
			}
			else
			{
				tmpRecordItem.SetFieldValue("PK_hr_pf_EvaluateTime",new GuidEX(NewObject.ObjectGUID.Value));
				tmpRecordItem.GUID = new GuidEX(NewObject.ObjectGUID.Value);
			}

			//把记录模型存储到数据库中
			tmpRecordItem.TableCode = "hr_pf_EvaluateTime";
			// The accesser's result replaces the success flag set at the start.
			tmpResultInfo = TableRecordAccesser.Add(tmpRecordItem);
			
			return tmpResultInfo;
		}
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			ResultInfo tmpResultInfo = new ResultInfo();
			// An item of another type makes this cast throw; otherwise the check always succeeds.
			EvaluateTimeItem tmpEvaluateTimeItem = (EvaluateTimeItem)NewObject;			
			
			tmpResultInfo.ISSuccess = true;
			return tmpResultInfo;
		}
		public override BaseBussinessItem GetDefaultItem()
		{
			EvaluateTimeItem tmpEvaluateTimeItem = new EvaluateTimeItem();
			base.GetDefaultItemFromSchema("hr_pf_EvaluateTime",tmpEvaluateTimeItem);
			return tmpEvaluateTimeItem;
		}
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
			
			//定义记录集
			Recordset	tmpRecordset	=null;
			PersistBroker tmpPersistBroker  = new PersistBroker();
			// A null ID returns null, while a non-null ID whose IsNull is true skips the load
			// below and returns an empty new item.
			if (object.Equals(ObjectID,null)) 
			{
				//参数错误
				return null;
			}
			
			//创建表对象，并获取字段集合
			object tmpTimeStamp;
			ExtendFieldName tmpExtendFieldName = null;
			
			EvaluateTimeItem tmpEvaluateTimeItem = new EvaluateTimeItem();
			
			SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaTable tmpTableRecord  = SelsaRo.U8.HR.Common.DataAccessLayer.Schema.TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_EvaluateTime");
			
			if (!ObjectID.IsNull)
			{
				// No stored record for the ID gives null instead of an empty item.
				BaseRecordItem tmpRecordItem  = TableRecordAccesser.GetRecordItem("hr_pf_EvaluateTime",ObjectID);
				if (object.Equals(tmpRecordItem,null))
				{
					return null;
				}				
				
				//把记录的数据拷贝到对象中
				for(int i=0;i<tmpEvaluateTimeItem.GetAttribNameList().Count;i++)
				{	
					tmpExtendFieldName = ((ExtendFieldName)(tmpEvaluateTimeItem.GetAttribNameList()[i]));
					ExtendDataType objectExtendData  = tmpRecordItem.GetFieldValue(tmpExtendFieldName.FieldCode);
								
					// The hrts timestamp is read again by a separate query that converts it to
					// text, and that text replaces the value taken from the record.
					if (tmpExtendFieldName.FieldCode.ToLower()=="hrts")
					{
						if ((objectExtendData!=null))
						{
							// Braces are stripped from the key column's text so it matches the
							// plain GUID text, and the ID is quote-escaped before it is inserted
							// into the SQL.
							tmpRecordset = tmpPersistBroker.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_EvaluateTime  where "
								+"replace(replace( cast(PK_hr_pf_EvaluateTime as char(40)),'{',''),'}','') = '"
								+SqlText(ObjectID.Value)+"'");
							// EOF and BOF both true means no row, and in that case the hrts
							// attribute is left unset.
							if (!(tmpRecordset.EOF && tmpRecordset.BOF))
							{	
								tmpTimeStamp = tmpRecordset.get_Collect("stamp");
								objectExtendData.Value=tmpTimeStamp.ToString().Trim(); 
								tmpEvaluateTimeItem.SetAttrib(tmpExtendFieldName.FieldCode,objectExtendData);
							
							}
							// The recordset is closed whether or not a row was found.
							tmpRecordset.Close();
						}
					}
					else
					{						
						// Fields whose record value is null are skipped, so the new item keeps its
						// own value for them.
						if (objectExtendData!=null)
						{
							tmpEvaluateTimeItem.SetAttrib(tmpExtendFieldName.FieldCode,objectExtendData);
						}
					}
				}	

			}		
			return tmpEvaluateTimeItem;
		}
		public override ResultInfo Remove(string ObjectGUID)
		{
			ResultInfo tmpResultInfo = new ResultInfo();
			tmpResultInfo.ISSuccess = true;
			try
			{
				PersistBroker tmpPersistBroker  = new PersistBroker();
				// Exceptions, including one from building the GuidEX, are turned into a failed
				// result with the exception's message.
				tmpResultInfo  = TableRecordAccesser.Remove("hr_pf_EvaluateTime",new GuidEX(ObjectGUID));
			}
			catch(System.Exception error)
			{
				tmpResultInfo.ISSuccess = false;
				tmpResultInfo.ErrorMessage = error.Message;
			}
			return tmpResultInfo;
		}
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			// A null ObjectGUID throws here, outside the try block of the overload it calls.
			return this.Remove(NewObject.ObjectGUID.Value);
		}
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			ResultInfo tmpResultInfo = new ResultInfo();
			tmpResultInfo.ISSuccess = true;
			ExtendFieldName tmpExtendFieldName = null;
			ExtendDataType tmpExtendDataType = null ;
			PersistBroker tmpPersistBroker  = new PersistBroker();
			BaseRecordItem tmpRecordItem = TableRecordAccesser.GetRecordItem("hr_pf_EvaluateTime",ModifyedObject.ObjectGUID);
			// A missing record counts as success, and nothing is written.
			if (object.Equals(tmpRecordItem,null))
			{
				tmpResultInfo.ISSuccess = true;
				return tmpResultInfo;
			}
			for(int i=0;i<ModifyedObject.GetAttribNameList().Count;i++)
			{
				tmpExtendFieldName = ((ExtendFieldName)(ModifyedObject.GetAttribNameList()[i]));
				tmpExtendDataType = ModifyedObject.GetAttrib(tmpExtendFieldName.FieldCode);
				tmpRecordItem.SetFieldValue(tmpExtendFieldName.FieldCode,tmpExtendDataType);
			}
                        // The key and timestamp are set after the field copy so that the values
                        // from the item are the ones kept.
                        tmpRecordItem.GUID = ModifyedObject.ObjectGUID;
                        tmpRecordItem.TimeFlag = ModifyedObject.TimeFlag;
			tmpResultInfo = TableRecordAccesser.Update(tmpRecordItem);
			return tmpResultInfo;
		}		
		public override int ChildCount
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Starts non-null, so GetRecordsetFromDB returns null only after null has been assigned to
		/// DataRange.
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

		
		/// <summary>
		/// A connection is opened and registered only when the shared broker has none, so later
		/// calls reuse the first connection.
		/// </summary>
		private  void InitConnObject()
		{
			if (pPersistBroker.ConnectionObject==null)
			{
				ADODB.ConnectionClass tmpConnectionClass = new ADODB.ConnectionClass();
				tmpConnectionClass.Open("","","",0);
				pPersistBroker.SetUniqueInstanceConnecting(tmpConnectionClass);
			}
		}

		/// <summary>
		/// Shared broker, used by DeleteSubSet and InitConnObject; the other methods create their
		/// own brokers.
		/// </summary>
		private PersistBroker pPersistBroker = new PersistBroker();

		/// <summary>
		/// List items keyed by upper-case GUID text, with EvaluateTimeItem values.
		/// </summary>
		private Hashtable m_pDataList = new Hashtable();

		/// <summary>
		/// 将值转换为可放入SQL字符串常量中的文本
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string SqlText(object value)
		{
			// Null becomes empty text and each single quote is doubled, for example a'b becomes
			// a''b.
			if (value == null)
			{
				return "";
			}
			return value.ToString().Replace("'", "''");
		}
		
		/// <summary>
		/// 检查考评维度和考评截止日期是否为空
		/// </summary>
		/// <returns></returns>
		public ResultInfo CheckIsNull()
		{
			ResultInfo rnt	=  new ResultInfo();
			EvaluateTimeItem timeItem = null;
			rnt.ISSuccess = true;
			// Stops at the first item missing a dimension or a date, checking the dimension first;
			// Hashtable order decides which item is reported.
			foreach(System.Collections.DictionaryEntry d in m_pDataList)
			{
				 timeItem = d.Value as EvaluateTimeItem;
				if (timeItem.rCheckRelation.IsNull ||timeItem.rCheckRelation.Value=="")
				{
					rnt.ISSuccess = false;
					rnt.ErrorMessage = "考评维度不能为空";
					break;
				}
				if (timeItem.dEvaluateDate.IsNull ||timeItem.dEvaluateDate.Value=="")
				{
					rnt.ISSuccess = false;
					rnt.ErrorMessage = "考评截止日期不能为空";
					break;
				}
			}
			return rnt;
		}

		/// <summary>
		/// 检查数据的正确性
		/// </summary>
		/// <returns></returns>
		public ResultInfo CheckData()
		{
			ResultInfo rnt = new ResultInfo();
			Hashtable hash = new Hashtable();
			int i = 0;
			int count = 0;
			// An empty list passes. Each item's iNumber is its step number; the last step must not
			// notify the next level, and each step's date must not be earlier than the date of the
			// step before it.
			if (this.m_pDataList.Count!=0)
			{
				count = m_pDataList.Count;
				EvaluateTimeItem timeItemTemp = new EvaluateTimeItem ();
				foreach(System.Collections.DictionaryEntry d in m_pDataList)
				{
					timeItemTemp = d.Value as EvaluateTimeItem;
					// Duplicate step numbers make Hashtable.Add throw ArgumentException; the keys
					// must be the exact texts "1" to count for the lookups below to find each
					// item.
					hash.Add(timeItemTemp.iNumber.Value,timeItemTemp);
					// Matches only the exact text "True"; any other text passes this rule.
					if (System.Convert.ToInt32(timeItemTemp.iNumber.Value) == count &&  timeItemTemp.bNotifyNextLevel.Value=="True")
					{
						rnt.ISSuccess = false;
						rnt.ErrorMessage = "“考评时序”设置的最后一级考评关系的“是否通知下一级”操作应为“否”！";
						return rnt ;
					}
					i++;
				}
				// Pairs start at step 2 so that each step is compared with the one before it; for
				// example, steps dated day 10, day 15 and day 12 fail at step 3, because day 12 is
				// earlier than day 15.
				i = 2;
				for(;i<=count;i++)
				{
					EvaluateTimeItem curItem = hash[System.Convert.ToString(i).Trim()] as EvaluateTimeItem;
					EvaluateTimeItem lastItem = hash[System.Convert.ToString(i-1).Trim()] as EvaluateTimeItem;
					System.DateTime curTime = System.Convert.ToDateTime(curItem.dEvaluateDate.Value);
					System.DateTime lastTime  = System.Convert.ToDateTime(lastItem.dEvaluateDate.Value);
					if (curTime.CompareTo(lastTime)<0)
					{
						rnt.ISSuccess = false;
						// Both dimensions are named through getRelationName in the message.
						rnt.ErrorMessage = string.Format("“考评时序”设置中的“{0}”的完成时间应当大于等于“{1}”的完成时间！",getRelationName(curItem.rCheckRelation.Value.Trim()),getRelationName(lastItem.rCheckRelation.Value.Trim()));
						return rnt;
					}
				}
			}
			rnt.ISSuccess = true;
			return rnt;
		}

		/// <summary>
		/// 获取中文名称
		/// </summary>
		/// <param name="relation"></param>
		/// <returns></returns>
		private string getRelationName(string relation)
		{
			// Any code outside "1" to "5" gives an empty name.
			string result="";
			switch(relation)
			{
				case "1":				//1 上上级 2 上级 3 同级 4 本人 5 下级
					result = "上上级";
					break;
				case "2":
					result = "上级";
					break;
				case "3":
					result = "同级";
					break;
				case "4":
					result = "自评";
					break;
				case "5":
					result = "下级";
					break;
			}
			return result;
		}

		/// <summary>
		/// 检查考评关系
		/// </summary>
		/// <param name="KPManager"></param>
		/// <returns></returns>
		public ResultInfo CheckEvaluateRelation(KPIScorePercentManager KPManager)
		{

			ResultInfo rnt = new ResultInfo();
			// An empty list passes; otherwise the time list and the KPI dimensions must have equal
			// counts, and each listed dimension must appear among the KPI dimensions exactly once.
			if (m_pDataList.Count!=0)
			{
				
				int maxNum = m_pDataList.Count;
				ArrayList relationList =new ArrayList();
				relationList = KPManager.GetAllCheckRelation();
				// With dimensions 2 and 2 here and 2 and 3 on the KPI side, the counts match, so
				// the duplicate is caught by the check in the loop below.
				if (relationList.Count!=m_pDataList.Count)
				{
					rnt.ISSuccess = false;
					rnt.ErrorMessage = "“考评时序”的考评维度和“考评指标”设置的考评维度不同！";
					return rnt;
				}
				EvaluateTimeItem timeItem = new EvaluateTimeItem();
				Hashtable hashRelationList = new Hashtable();
				//遍历当前考评时序列表
				foreach(System.Collections.DictionaryEntry d in m_pDataList)
				{
					timeItem = d.Value as EvaluateTimeItem;
					// Contains uses Equals, so the values must be of the same type as those
					// returned by GetAllCheckRelation.
					if (!relationList.Contains(timeItem.rCheckRelation.Value))
					{
						rnt.ISSuccess = false;
						rnt.ErrorMessage = "【考评时序】页签中设置的“考评维度”与【考评指标】页签中设置的维度不匹配！";
						return rnt;
					}
					else
					{
						if (hashRelationList.ContainsKey(timeItem.rCheckRelation.Value))
						{
							rnt.ISSuccess = false;
							rnt.ErrorMessage = "“考评时序”设置的考评维度存在相同的！";
							return rnt;
						}
						else
						{
							hashRelationList.Add(timeItem.rCheckRelation.Value,timeItem.rCheckRelation.Value);
						}
					}
				}
			}
			rnt.ISSuccess = true;
			return rnt;
		}
		/// <summary>
		/// 根据ProjectID从数据库中检索考评时序数据
		/// </summary>
		/// <param name="ProjectID"></param>
		/// <returns></returns>
		public ADODB.RecordsetClass  GetRecordsetFromDB(GuidEX ProjectID)
		{			
			// Returns null, not an empty recordset, when DataRange has been set to null.
			if (object.Equals(null,pDataRange))
			{
				return null;
			}
			try
			{
				PersistBroker tmpPersistBroker = new PersistBroker();
				// Braces are stripped on both sides, so braced and unbraced GUID texts compare
				// equal.
				string strSQL = "select * from  hr_pf_EvaluateTime where replace(replace(cast(fk_pk_hr_pf_pftable as char(40)),'{',''),'}','')";
				strSQL += " =  replace(replace('" + SqlText(ProjectID.Value) + "','{',''),'}','')";
				return tmpPersistBroker.Query(strSQL);
			}
			catch(System.Exception error)
			{
				throw error;
			}
		}	
		/// <summary>
		/// 获取单例对象
		/// </summary>
		/// <param name="SigletonObjKey"></param>
		/// <returns></returns>
		public object GetUniqueInstance(string SigletonObjKey)
		{
			// Keys are upper-cased and trimmed, the same way list entries are stored.
			if (this.m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim())) 
			{
				return this.m_pDataList[SigletonObjKey.ToUpper().Trim()];
			}
			return null;
		}
		/// <summary>
		/// 设置单例对象
		/// </summary>
		/// <param name="SigletonObjKey"></param>
		/// <param name="Instance"></param>
		public void SetUniqueInstance(string SigletonObjKey, object Instance)
		{
			if (m_pDataList == null)
			{
				m_pDataList = new Hashtable();
			}
			// An existing entry under the same key is replaced, never duplicated.
			if (this.m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim())) 
			{
				this.m_pDataList.Remove(SigletonObjKey.ToUpper().Trim());
			}
			m_pDataList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
		}

		/// <summary>
		/// 添加一条键值列表
		/// </summary>
		/// <returns></returns>
		public EvaluateTimeItem AddRowData()
		{
			EvaluateTimeItem tmpEvaluateTimeItem = (EvaluateTimeItem)this.GetDefaultItem();
			tmpEvaluateTimeItem.DataType = DataExistType.DataNew;
			// A fresh key and the DataNew state make Save insert this item.
			tmpEvaluateTimeItem.ObjectGUID.Value = System.Guid.NewGuid().ToString();
			m_pDataList.Add(tmpEvaluateTimeItem.ObjectGUID.Value.ToUpper().ToString(),tmpEvaluateTimeItem);
			return tmpEvaluateTimeItem;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="sGUID"></param>
		public void DelRowData(string  sGUID)
		{
			EvaluateTimeItem tmpEvaluateTimeItem = null;
			// Spaces and braces are trimmed before the lookup, and removal happens only when an
			// item was found.
			tmpEvaluateTimeItem = (EvaluateTimeItem)this.GetUniqueInstance(sGUID.Trim().Trim(('{')).Trim(('}')));
			if (tmpEvaluateTimeItem!=null) 
			{
				m_pDataList.Remove(sGUID.Trim().Trim(('{')).Trim(('}')).ToUpper());
			}
		}
		/// <summary>
		/// 删除所有的数据
		/// </summary>
		public void DelAllData()
		{
			// After this, Save deletes every row of the scale, because DeleteOtherItems then
			// receives an empty list.
			if (m_pDataList!=null) 
			{
				m_pDataList.Clear();
			}
		}

		/// <summary>
		/// 根据主键从列表里检索数据
		/// </summary>
		/// <param name="sPK"></param>
		/// <returns></returns>
		public EvaluateTimeItem GetItemFromList(string sPK)
		{
			return (EvaluateTimeItem)this.GetUniqueInstance(sPK);
		}
		/// <summary>
		/// 从数据库中获取所有的数据
		/// </summary>
		/// <param name="ProjectID"></param>
		/// <returns></returns>
		public ArrayList GetDataListFromDB(GuidEX ProjectID)
		{
			// Each row becomes a new item whose fields start as schema defaults and are stored in
			// both the returned list and m_pDataList.
			RecordsetClass tmpObjRs = GetRecordsetFromDB(ProjectID);
			ExtendFieldName tmpExtendFieldName;
			ExtendDataType tmpExtendDataType;
			object tmpValue = null;
			ArrayList tmpArrayList = new ArrayList();
			EvaluateTimeItem tmpItem = new EvaluateTimeItem();
			BaseRecordItem tmpRecItem = TableRecordAccesser.GetDefaultRecordItem("hr_pf_EvaluateTime");
			ArrayList tmpFieldList = tmpItem.GetAttribNameList();
			while (!tmpObjRs.EOF)
			{
				tmpItem  = new EvaluateTimeItem();
				for (int i=0;i<tmpFieldList.Count;i++)
				{
					tmpExtendFieldName = ((ExtendFieldName)(tmpFieldList[i]));
					tmpExtendDataType = tmpItem.GetDefaultExtendData(tmpExtendFieldName.TableCode,tmpExtendFieldName.FieldCode);
					tmpValue = TableRecordAccesser.GetDBFieldValue(tmpObjRs.Fields[tmpExtendFieldName.FieldCode]);
					
					// A field takes the database value only when that value is neither null nor
					// DBNull and a default wrapper exists.
					if ( tmpValue != null && tmpValue != System.DBNull.Value &&  !object.Equals(tmpExtendDataType , null))
					{
						tmpExtendDataType.Value = tmpValue.ToString();
					}
					tmpItem.SetAttrib(tmpExtendFieldName.FieldCode,tmpExtendDataType);
				}

				tmpArrayList.Add(tmpItem);
				// Hashtable.Add throws if a row's key is already in the list, for example when the
				// data is loaded twice without DelAllData.
				m_pDataList.Add(tmpItem.ObjectGUID.Value.ToUpper().Trim(),tmpItem);

				tmpObjRs.MoveNext();
			}			
			return tmpArrayList;
		}
		/// <summary>
		/// 保存数据
		/// </summary>
		/// <returns></returns>
		public ResultInfo Save(string TablePK)
		{
			ResultInfo rnt =	new ResultInfo();
			PersistBroker tmpPersistBroker = new PersistBroker();
			string tbPFTablePK ="";
			tbPFTablePK = TablePK;
			// An empty key is rejected before anything is deleted.
			if (tbPFTablePK=="")
			{
				rnt.ISSuccess = false;
				rnt.ErrorMessage = "考评时序所属量表不能为空";
				return rnt;
			}
			// Rows removed from the list are deleted first, and a failed delete stops the save
			// before any insert or update.
			rnt = DeleteOtherItems(m_pDataList,tbPFTablePK); 
			if (!rnt.ISSuccess) 
			{
				return rnt;
			}			

			if (m_pDataList.Count>0)
			{
				SelsaRo.U8.HR.Common.DataAccessLayer.Schema.SchemaTable tmpTableRecord  = SelsaRo.U8.HR.Common.DataAccessLayer.Schema.TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_EvaluateTime");
				//获取Schema
				ArrayList tmpFieldSchemaList = tmpTableRecord.GetFieldSchemas();
				EvaluateTimeItem evaluateTimeItem = null;			
				//循环处理业务对象集合
				foreach(System.Collections.DictionaryEntry d in m_pDataList)
				{
					evaluateTimeItem= (EvaluateTimeItem)d.Value;
					//如果是新数据
					if (evaluateTimeItem.DataType==DataExistType.DataNew) 
					{
						rnt = this.Add(evaluateTimeItem);
					}
						//如果是修改数据
					else if (evaluateTimeItem.DataType==DataExistType.DataModifyed) 
					{
						rnt = this.Update(evaluateTimeItem);
					}
					//根据结果进行处理
					if(!rnt.ISSuccess)
					{
						return rnt;
					}
				}
			}
			rnt.ISSuccess = true;
			return rnt;
		}

		public ResultInfo DeleteSubSet(string ProjectID)
		{	
			ResultInfo rnt = new ResultInfo();
			string delSql = "";
			// A blank ID leaves the statement empty, and that empty text is still passed to
			// ExecNoData.
			if (ProjectID.Trim()!="") 
			{
				delSql = "delete from hr_pf_EvaluateTime where fk_PK_hr_pf_PfTable = '"+SqlText(ProjectID)+"'";
			}
			
			rnt = pPersistBroker.ExecNoData(delSql);
			return rnt;
		}

		
		/// <summary>
		/// 删除与索引表中不符合的数据
		/// </summary>
		/// <param name="pDataList"></param>
		/// <param name="ProjectPK"></param>
		/// <returns></returns>
		private ResultInfo DeleteOtherItems(System.Collections.Hashtable pDataList,string ProjectPK)
		{
			string delSql ="";
			string inPKs = "";
			EvaluateTimeItem tmpItem = null;
			PersistBroker tmpPersistBroker = new PersistBroker();
			ResultInfo tmpResult = new ResultInfo();
			//获取当前数据集合中的主键
			if(pDataList.Count > 0)
			{
				
				// Keys A and B build ",'A','B'", and the leading comma is then cut off.
				foreach(System.Collections.DictionaryEntry d in pDataList)
				{
					tmpItem =(EvaluateTimeItem) d.Value;
					inPKs = inPKs + ",'" + SqlText(tmpItem.ObjectGUID.Value) + "'";
				}
				inPKs = inPKs.Substring(1);
			}
			else
			{
				// An empty list yields "''", which selects the branch below that deletes every row
				// of the scale.
				inPKs = "''";
			}
			if(inPKs.Trim() != "")
			{
				//组织SQL语句
				if (inPKs=="''") 
				{
					delSql = delSql +"delete hr_pf_EvaluateTime where fk_PK_hr_pf_PfTable='"+ SqlText(ProjectPK)+ "' ;";
				}
				else
				{
					delSql = delSql +"delete hr_pf_EvaluateTime where fk_PK_hr_pf_PfTable='"+ SqlText(ProjectPK)+ "' and PK_hr_pf_EvaluateTime not in (" + inPKs +");";
				}

				//执行删除
				tmpResult = tmpPersistBroker.ExecNoData(delSql);
				return tmpResult;
			}
			tmpResult.ISSuccess = true;
			return tmpResult;
		}
	}
}
