/*
 * Keeps a working set of check-object items, keyed by trimmed upper-case GUID text, and moves it
 * between memory and the HR_PF_CHECKOBJECT table. Callers fill the set with GetDataListFromDB or
 * AddRowData, drop entries with DelRowData, validate with CheckIsNull and CheckIsRepeatd, then
 * call Save. Save first runs DeleteOtherItems. That deletes stored rows that no longer match the
 * set and, once the plan has started, their dependent result rows. Save then inserts or updates
 * each item by its DataType flag through Add and Update. The base-class overrides also give
 * single-record read and remove through TableRecordAccesser.
 */
using System;
using System.Collections;
using System.Data;
using ADODB;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Performance.TableSchema;

namespace SelsaRo.U8.HR.Performance.BL
{
	
	public class EvaluateArranger : BaseCollectionManager
	{
		public EvaluateArranger()
		{
		}

		/// <summary>
		/// Query range used by ChildCount. It starts as an empty SQLEntity, so the null branches in
		/// ChildCount and GetRecordsetFromDB are reached only after DataRange has been set to null.
		/// </summary>
		private SQLEntity _DataRange = new SQLEntity();
        /// <summary>
        /// Working set for batch editing: keys are GUID strings upper-cased and trimmed, values are
        /// items. Save, the two checks and DeleteOtherItems cast every value to
        /// EvaluateArrangeItem, so SetUniqueInstance must only be given such items.
        /// </summary>
        private Hashtable m_pDataList = new System.Collections.Hashtable();

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null is returned unchanged.
		/// </summary>
		private static string EscapeSql(string sValue)
		{
			if (sValue == null)
				return null;
			return sValue.Replace("'", "''");
		}

		#region BaseBL重载函数
		/// <summary>
		/// Inserts one item as a new row, copying every attribute in the item's name list by field
		/// code. The primary key comes from the item's ObjectGUID or, when that is null, from a
		/// fresh GUID. Principal codes are written only after the insert succeeds, and their result
		/// becomes the return value.
		/// </summary>
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
            ResultInfo pResult = new ResultInfo();
			pResult.ISSuccess = true;

			PersistBroker pPersistBroker = new PersistBroker();
			BaseRecordItem NewRecord = new BaseRecordItem();

			for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
			{
                ExtendFieldName pExtendField = (ExtendFieldName)NewObject.GetAttribNameList()[i];
				ExtendDataType pExtendValue = NewObject.GetAttrib(pExtendField.FieldCode);;
				NewRecord.SetFieldValue(pExtendField.FieldCode, pExtendValue);
			}

			if (((EvaluateArrangeItem)NewObject).ObjectGUID == null)
			{
				string strNewPK="";
				strNewPK = System.Guid.NewGuid().ToString() ;
				NewRecord.SetFieldValue(Table.HR_PF_CHECKOBJECT.PK_HR_PF_CHECKOBJECT, new GuidEX(strNewPK));
				NewRecord.GUID = new GuidEX(strNewPK);
			}
			else
			{
				NewRecord.SetFieldValue(Table.HR_PF_CHECKOBJECT.PK_HR_PF_CHECKOBJECT, new GuidEX(((EvaluateArrangeItem)NewObject).ObjectGUID.Value));
				NewRecord.GUID =new GuidEX(((EvaluateArrangeItem)NewObject).ObjectGUID.Value);
			}
			NewRecord.TableCode = Table.HR_PF_CHECKOBJECT.TableName;
			pResult = TableRecordAccesser.Add(NewRecord);
			
			if(!pResult.ISSuccess)
				return pResult;
			//*******保存相关负责人
			pResult = ((EvaluateArrangeItem)NewObject).SetPrincipalCodeList(((EvaluateArrangeItem)NewObject).sPrincipalCodeList);


			return pResult;
		}
		/// <summary>
		/// 前检查
		/// </summary>
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			EvaluateArrangeItem info = (EvaluateArrangeItem)NewObject;
			ResultInfo rInfo = new ResultInfo();

			rInfo.ISSuccess = true;
			return rInfo;
		}

		/// <summary>
		/// Builds an empty item whose attributes take the default values of the HR_PF_CHECKOBJECT
		/// schema; AddRowData relies on it for new rows.
		/// </summary>
		public override BaseBussinessItem GetDefaultItem()
		{		
			EvaluateArrangeItem DefaultItem = new EvaluateArrangeItem();	
			GetDefaultItemFromSchema(Table.HR_PF_CHECKOBJECT.TableName,DefaultItem);
			return DefaultItem;
		}

		/// <summary>
		/// Returns null for a null ID or for an ID with no stored row. An ID whose IsNull is true
		/// yields a blank item without reading any row. Otherwise each attribute the item defines
		/// is copied from the stored record, and fields without a value are skipped.
		/// </summary>
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
            PersistBroker pPersistBroker = new PersistBroker();

			if (ObjectID == null)
				return null;

			TableSchemaDataLoader.GetTableSchemaRecord(Table.HR_PF_CHECKOBJECT.TableName);

			Recordset pRecordset;
			EvaluateArrangeItem pEvaluateArrange = new EvaluateArrangeItem();

			if (!ObjectID.IsNull)
			{
				BaseRecordItem NewRecord = TableRecordAccesser.GetRecordItem(Table.HR_PF_CHECKOBJECT.TableName, ObjectID); 
				if (NewRecord == null)
					return null;

				object CollectObj = null;

				for (int i = 0; i < pEvaluateArrange.GetAttribNameList().Count; i ++)
				{
					ExtendFieldName pExtendField =(ExtendFieldName)pEvaluateArrange.GetAttribNameList()[i];
					ExtendDataType pExtendValue = NewRecord.GetFieldValue(pExtendField.FieldCode);

					// The hrts field is not taken from the record. It is re-read with a query that
					// converts the column to money and then to char with style 2, and the trimmed
					// text becomes the attribute. The stored key is cast to char(40) with braces
					// removed, so a braced stored key matches a plain ID. When no row comes back
					// the attribute stays unset.
					if (pExtendField.FieldCode.ToLower() =="hrts")
					{
						if (pExtendValue != null)
						{
							pRecordset = pPersistBroker.Query("select convert(char,convert(money,hrts),2) as stamp from HR_PF_CHECKOBJECT " + 
								" where replace(replace( cast(PK_hr_pf_CheckObject as char(40)),'{',''),'}','') = '" + EscapeSql(ObjectID.Value.ToString()) + "'");
							if(!(pRecordset.EOF && pRecordset.BOF))
							{
								CollectObj = pRecordset.Collect["stamp"];
								pExtendValue.Value =CollectObj.ToString().Trim();
								pEvaluateArrange.SetAttrib(pExtendField.FieldCode,pExtendValue);
							}
							pRecordset.Close();
						}
					}
					else
					{
						if (pExtendValue !=null)
							pEvaluateArrange.SetAttrib(pExtendField.FieldCode,pExtendValue);
					}
				}
			}
			return pEvaluateArrange;
		}

		/// <summary>
		/// Deletes by GUID text and turns any exception into a failed result carrying the exception
		/// message, so callers only need to test ISSuccess.
		/// </summary>
		public override ResultInfo Remove(string ObjectGUID)
		{
			ResultInfo ret = new ResultInfo();
			ret.ISSuccess = true;
            try
            {
                PersistBroker pPersistBroker = new PersistBroker();
                ret = TableRecordAccesser.Remove(Table.HR_PF_CHECKOBJECT.TableName,new GuidEX(ObjectGUID));      
            }
            catch (Exception e)
            { 
                ret.ISSuccess = false;
                ret.ErrorMessage = e.Message;
            }
			return ret;

		}

		/// <summary>
		/// Delegates to the string overload with the item's GUID value.
		/// </summary>
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			return Remove(((EvaluateArrangeItem)NewObject).ObjectGUID.Value);           
		}

		/// <summary>
		/// Loads the stored row, copies the item's attributes onto it and writes it back with the
		/// item's GUID and TimeFlag. Principal codes are saved only after the row update succeeds.
		/// </summary>
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
            ResultInfo pResult = new ResultInfo();
			pResult.ISSuccess = true ;
			PersistBroker pPersistBroker = new PersistBroker();

			BaseRecordItem NewRecord = TableRecordAccesser.GetRecordItem(Table.HR_PF_CHECKOBJECT.TableName,
				((EvaluateArrangeItem)ModifyedObject).ObjectGUID);
			if (NewRecord == null)
			{	
				pResult.ISSuccess = true;
				return pResult ;
			}


			for (int i = 0; i < ModifyedObject.GetAttribNameList().Count; i++)
			{
                ExtendFieldName pExtendField = (ExtendFieldName)ModifyedObject.GetAttribNameList()[i];
				ExtendDataType pExtendValue = ModifyedObject.GetAttrib(pExtendField.FieldCode);
				if ((pExtendField.FieldCode.ToLower() != Table.HR_PF_CHECKOBJECT.BAUDITSTATE.ToLower() 
					|| pExtendField.FieldCode.ToLower() !=Table.HR_PF_CHECKOBJECT.NOBJECTSTATE.ToLower())
					&& pExtendField.FieldCode.ToLower() !=Table.HR_PF_CHECKOBJECT.BRELEASESTATE.ToLower())
						NewRecord.SetFieldValue(pExtendField.FieldCode, pExtendValue);
			}

			NewRecord.GUID = ((EvaluateArrangeItem)ModifyedObject).ObjectGUID;
			NewRecord.TimeFlag = ModifyedObject.TimeFlag;

			pResult = TableRecordAccesser.Update(NewRecord);
			if(!pResult.ISSuccess)
			{
				return pResult;
			}

			pResult = ((EvaluateArrangeItem)ModifyedObject).SetPrincipalCodeList(((EvaluateArrangeItem)ModifyedObject).sPrincipalCodeList);

			return pResult;
		}

		/// <summary>
		/// Counts rows by running DataRange.SelectString and reading RecordCount. Any failure,
		/// including a bad select string, is replaced by a new Exception with a fixed message, so
		/// the original error text does not reach the caller.
		/// </summary>
		public override int ChildCount
		{
			get
			{
				if (_DataRange == null)
				{
					return 0;
				}
				else
				{
					try
					{
                        PersistBroker pPersistBroker = new PersistBroker();
						return (pPersistBroker.Query(this.DataRange.SelectString)).RecordCount;
					}
					catch
					{
						throw (new Exception("数据范围不正确!"));
					}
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

		/// <summary>
		/// 取得相应的记录集
		/// </summary>
		public RecordsetClass GetRecordsetFromDB(GuidEX ProjectID)
		{
			// Selects every hr_pf_CheckObject row whose foreign key to the rating table equals
			// ProjectID. Braces are removed on both sides before comparing, so "{A1}" and "A1"
			// match. Returns null without querying when DataRange is null.
			if (_DataRange == null)
			{
				return null;
			}
			else
			{
				try
				{
                    PersistBroker pPersistBroker = new PersistBroker();
					string strWhere="";
					strWhere = "select * from  hr_pf_CheckObject where replace(replace(cast(fk_pk_hr_pf_pftable as char(40)),'{',''),'}','')";
					strWhere = strWhere + " =  replace(replace('" + EscapeSql(ProjectID.Value) + "','{',''),'}','')";
					return pPersistBroker.Query(strWhere);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			
		}

		/// <summary>
		/// Turns every row of that query into an item. Each attribute starts from its default and
		/// is overwritten by the column with the same field code unless the column is null. The
		/// item's principal codes are then loaded, and it is appended to the returned list and to
		/// the working set. Hashtable.Add throws on an existing key, so reloading while the set
		/// still holds these GUIDs needs DelAllData first.
		/// </summary>
		public ArrayList GetDataListFromDB(GuidEX ProjectID)
		{
			RecordsetClass pRecordset = GetRecordsetFromDB(ProjectID);
			object ColObj = null;
			ArrayList arrEvaluateArrangeItem = new ArrayList();
            EvaluateArrangeItem pEva = new EvaluateArrangeItem();
			BaseRecordItem pBaseRecordItem = TableRecordAccesser.GetDefaultRecordItem(Table.HR_PF_CHECKOBJECT.TableName);
            ArrayList pAttribNameList = pEva.GetAttribNameList();
			while (!pRecordset.EOF)  
			{
                pEva = new EvaluateArrangeItem();

				for(int j=0;j< pAttribNameList.Count;j++)
				{
                    ExtendFieldName pExtendField = (ExtendFieldName)pAttribNameList[j];

					ExtendDataType pExtend = pEva.GetDefaultExtendData(pExtendField.TableCode,pExtendField.FieldCode);
					ColObj = TableRecordAccesser.GetDBFieldValue(pRecordset.Fields[pExtendField.FieldCode]);

					if(ColObj!=null && ColObj!= DBNull.Value && (pExtend!=null))
						pExtend.Value = ColObj.ToString();

					pEva.SetAttrib(pExtendField.FieldCode,pExtend);
						
				}
				pEva.sPrincipalCodeList = pEva.GetPrincipalCodeList();
				arrEvaluateArrangeItem.Add(pEva);
				m_pDataList.Add(pEva.ObjectGUID.Value.ToUpper().Trim() ,pEva);
				pRecordset.MoveNext();
			}
			return arrEvaluateArrangeItem;
		}

        /// <summary>
        /// Normalizes the key by trimming and upper-casing, so " ab12 " finds the entry stored as
        /// "AB12"; returns null when absent.
        /// </summary>
        public object GetUniqueInstance(string SigletonObjKey)
        {
            if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                return m_pDataList[SigletonObjKey.ToUpper().Trim()];
            else
                return null;
        }

        /// <summary>
        /// Replaces any entry under the normalized key instead of throwing, as a plain
        /// Hashtable.Add would on a duplicate.
        /// </summary>
        public void SetUniqueInstance(string SigletonObjKey, object Instance)
        {
            if (m_pDataList == null)
                m_pDataList = new Hashtable();
            if (m_pDataList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                m_pDataList.Remove(SigletonObjKey.ToUpper().Trim());
            m_pDataList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
        }

		/// <summary>
		/// Creates a default item flagged DataAdd with a new GUID. Save later passes it to Add,
		/// which keeps this GUID as the primary key because ObjectGUID is not null. Guid.ToString
		/// gives the hyphenated form without braces, and upper-casing it matches the lookup key
		/// format.
		/// </summary>
		public EvaluateArrangeItem AddRowData()
        {
            EvaluateArrangeItem newItem = (EvaluateArrangeItem)GetDefaultItem();
            newItem.DataType = DataExistType.DataAdd;
            newItem.ObjectGUID.Value = System.Guid.NewGuid().ToString();
            m_pDataList.Add(newItem.ObjectGUID.Value.ToUpper().ToString(), newItem);
            return newItem;
        }

		/// <summary>
		/// Trims spaces and then outer braces before lookup, so " {ab-cd} " becomes "ab-cd" and is
		/// found as "AB-CD"; an unknown GUID is ignored. Only the working set changes here. The
		/// stored row goes at the next Save, whose DeleteOtherItems drops rows not in the set.
		/// </summary>
		public void DelRowData (string sGUID)
		{
            string objKey = sGUID.Trim().Trim(new char[1] { '{' }).Trim(new char[1] { '}' });
            EvaluateArrangeItem pItem = (EvaluateArrangeItem)GetUniqueInstance(objKey);
            if (pItem != null)
                m_pDataList.Remove(sGUID.Trim().Trim(new char[1] { '{' }).Trim(new char[1] { '}' }).ToUpper());
		}

		/// <summary>
		/// Empties the working set. If the plan has not started, a following Save then deletes all
		/// stored check-object and principal rows for the table. If it has started, Save fails with
		/// an empty-object message instead.
		/// </summary>
		public void DelAllData ()
		{
            if (m_pDataList != null)
                m_pDataList.Clear();
		}
		/// <summary>
		/// Looks up with the same normalized key as GetUniqueInstance.
		/// </summary>
		public EvaluateArrangeItem GetItemFromList(string sPK)
        {
            return (EvaluateArrangeItem)GetUniqueInstance(sPK);
		}

		/// <summary>
		/// TablePK is the rating table whose settings are read; tempTablePK is the key under which
		/// most rows are deleted. An empty TablePK fails at once. After DeleteOtherItems succeeds,
		/// items flagged DataAdd go to Add and DataChanged go to Update, and other flags are
		/// skipped. Writes follow Hashtable enumeration order, not insertion order. The first
		/// failure is returned, and this method does not undo earlier writes.
		/// </summary>
		public  ResultInfo Save(string TablePK,string tempTablePK)
		{
			ResultInfo ret=new ResultInfo();
			PersistBroker pPersistBroker = new PersistBroker();

			string ProjectPK;
			ProjectPK = TablePK;
			if (ProjectPK=="")
			{
				ret.ISSuccess = false;
				ret.ErrorMessage ="考评对象所属量表不能为空";
				return ret;
			}
			
			ret = DeleteOtherItems(m_pDataList,ProjectPK,tempTablePK);
			if(!ret.ISSuccess)
			{
				return ret;
			}

			if(m_pDataList.Count >0)
			{
				TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_checkobject").GetFieldSchemas();
                foreach (DictionaryEntry objItem in m_pDataList)
				{
					EvaluateArrangeItem pEvaluateArrange = (EvaluateArrangeItem)objItem.Value;
					
					if(pEvaluateArrange.DataType == DataExistType.DataAdd)
					{
						ret = Add(pEvaluateArrange);
					}
					else if(pEvaluateArrange.DataType==DataExistType.DataChanged)
					{
						ret = Update(pEvaluateArrange);
					}
					if(!ret.ISSuccess)
					{
						return ret;
					}
				}		
			}
			ret.ISSuccess = true;
	
			return ret;
		}

        /// <summary>
        /// Deletes every check-object row of one rating table by plain string comparison of the
        /// foreign key, without the brace stripping used in GetRecordsetFromDB. Rows in other
        /// tables are not touched here.
        /// </summary>
        public ResultInfo DeleteSubSet(string ProjectID)
        {
            PersistBroker pPersistBroker = new PersistBroker();
            string strSQL = " delete hr_pf_checkobject where fk_PK_hr_pf_PfTable='" + EscapeSql(ProjectID) + "'";
            return pPersistBroker.ExecNoData(strSQL);
        }


        /// <summary>
        /// Rejects the set when two items share a person (rCheckType "1") or, for any other type, a
        /// department. For example, two items with Quizzee "001" fail on the second one, and the
        /// loop stops there.
        /// </summary>
        public ResultInfo CheckIsRepeatd(string rCheckType)
        {
            ResultInfo ret = new ResultInfo();
            Hashtable checktable = new Hashtable();
            ret.ISSuccess = true;
            foreach (DictionaryEntry objItem in m_pDataList)
            {
                 EvaluateArrangeItem info = (EvaluateArrangeItem) objItem.Value;
                if (rCheckType == "1")
                {
                    if (checktable.ContainsKey(info.Quizzee.Value) == true)
                    {
                        ret.ISSuccess = false;
                        ret.ErrorMessage = "考评对象重复";
                        break;
                    }
                    else
                    {
                        checktable.Add(info.Quizzee.Value, info.Quizzee.Value);
                    }
                }
                else
                {
                    if (checktable.ContainsKey(info.DepartmentID.Value) == true)
                    {
                        ret.ISSuccess = false;
                        ret.ErrorMessage = "考评对象重复";
                        break;
                    }
                    else
                    {
                        checktable.Add(info.DepartmentID.Value, info.DepartmentID.Value);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Fails on an empty set, and otherwise stops at the first item lacking its person ("1") or
        /// department (other types). With IsGoFlow, each item also needs a principal, and
        /// department items also need DepartmentCheckPerson. A value counts as missing when IsNull
        /// is true or the value is "".
        /// </summary>
        public ResultInfo CheckIsNull(string rCheckType, bool IsGoFlow)
        {
            ResultInfo ret = new ResultInfo();
            EvaluateArrangeItem info = null;
            ret.ISSuccess = true;
            if (m_pDataList.Count == 0)
            {
                ret.ISSuccess = false;
                ret.ErrorMessage = "考评对象信息不能为空";
                return ret;
            }

            foreach (DictionaryEntry objItem in m_pDataList)
            {
                info = (EvaluateArrangeItem)objItem.Value;
                if (rCheckType == "1")
                {
                    if (info.Quizzee.IsNull  == true || info.Quizzee.Value == "")
                    {
                        ret.ISSuccess = false;
                        ret.ErrorMessage = "考评对象不能为空";
                        break;
                    }
                    else
                    {
                        if (IsGoFlow == true)
                        {
                            if ((info.Principal.IsNull == true) || (info.Principal.Value == "") )
                            {
                                ret.ISSuccess = false;
                                ret.ErrorMessage = "考评对象负责人不能为空";
                                break;
                            }
                        }
                    }
                }
                else 
                {
                    if (info.DepartmentID.IsNull == true || info.DepartmentID.Value == "")
                    {
                        ret.ISSuccess = false;
                        ret.ErrorMessage = "考评对象不能为空";
                        break;
                    }
                    else
                    {
                        if (IsGoFlow == true)
                        {
                            if ((info.Principal.IsNull == true) || (info.Principal.Value == ""))
                            {
                                ret.ISSuccess = false;
                                ret.ErrorMessage = "考评对象负责人不能为空";
                                break;
                            }
                        }

                        if (IsGoFlow == true)
                        {
                            if ((info.DepartmentCheckPerson.IsNull == true) || (info.DepartmentCheckPerson.Value == ""))
                            {
                                ret.ISSuccess = false;
                                ret.ErrorMessage = "考评部门的自评人不能为空";
                                break;
                            }
                        }
                    }
                }

            }
            return ret;
        }

		/// <summary>
		/// Deletes stored data for check objects that are no longer in the working set. The lists
		/// it matches against are built from m_pDataList.
		/// </summary>
		private ResultInfo DeleteOtherItems(Hashtable pDataList ,string ProjectPK,string tempProjectPK)
			{
			string sql="";
			string TablePK="";
			string PsnCode="";
			string DepCode="";
			ADODB.Recordset rstmp ;

			EvaluateArrangeItem pEvaluateArrange = null ;
			PersistBroker pPersistBroker = new PersistBroker();	
			ResultInfo ret = new ResultInfo(); 

			ProjectPK = EscapeSql(ProjectPK);
			tempProjectPK = EscapeSql(tempProjectPK);

			if ((m_pDataList.Count) >0)
			{
                // Builds three comma-separated lists of quoted values for SQL IN clauses. For
                // GUIDs a and b, TablePK grows to ",'a','b'", and Substring(1) drops the leading
                // comma. An empty set uses '' so every NOT IN clause stays valid.
                foreach (DictionaryEntry objItem in m_pDataList)
				{
					pEvaluateArrange = (EvaluateArrangeItem)objItem.Value;
					TablePK =TablePK +",'"+ EscapeSql(pEvaluateArrange.ObjectGUID.Value)+"'";
					PsnCode =PsnCode +",'"+ EscapeSql(pEvaluateArrange.Quizzee.Value)+"'";
					DepCode =DepCode +",'"+ EscapeSql(pEvaluateArrange.DepartmentID.Value)+"'";
				}
				
				TablePK=TablePK.Substring(1);
				PsnCode=PsnCode.Substring(1);
				DepCode=DepCode.Substring(1);
				
			}
			else
			{
				TablePK="''";
				PsnCode="''";
				DepCode="''";
			}		
			if (TablePK.Trim()!="")
			{
                bool bStartup = false; //流程是否启动

                string rCheckType = "";
                string fk_PK_hr_pf_plan = "";

                // The rating table's check type decides whether person or department columns are
                // compared below, and its plan key leads to the started flag.
                sql = "select rCheckType,fk_PK_hr_pf_plan from hr_pf_pftable where pk_hr_pf_pftable='" + ProjectPK + "'";
                rstmp = pPersistBroker.Query(sql);
                rCheckType = "" + rstmp.Fields["rCheckType"].Value;
                fk_PK_hr_pf_plan = "" + rstmp.Fields["fk_PK_hr_pf_plan"].Value;

                //判断流程是否已启动
                sql = "select isnull(bStartup,0) as bStartup from hr_pf_plan where pk_hr_pf_plan ='" + EscapeSql(fk_PK_hr_pf_plan) + "'";			
                rstmp = pPersistBroker.Query(sql);
                // bStartup is turned from null to 0 in SQL, and its text is compared lower-cased
                // with "false", so only that value keeps the flag off. When the plan row is
                // missing, the flag stays false.
                if (!(rstmp.EOF && rstmp.BOF))
                {
                    if ((rstmp.Fields["bStartup"].Value).ToString().ToLower()=="false")
                    {
                        bStartup = false; 
                    }
                    else
                    {
                        bStartup = true;
                    }                 
                    rstmp.Close();
                }        

				sql="";
                // Once the plan has started, an empty set is refused. Otherwise rows under
                // tempProjectPK in seven result tables are deleted when their person number (type
                // "1") or department code is not in the set.
                if (bStartup == true)
                {
                    if ((m_pDataList.Count) <= 0)
                    {
                        ret.ISSuccess = false;
                        ret.ErrorMessage = "考评对象不能为空";
                        return ret;
                    }
                    else
                    {
                        if ((rCheckType == "1"))
                        {
                            sql = sql + "delete hr_pf_tabledetail where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and rPersonChecked not in (" + PsnCode + ");";
                            sql = sql + "delete hr_pf_WordScore where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cPsn_Num not in (" + PsnCode + ");";
                            sql = sql + "delete hr_pf_GradeResult where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cPsn_Num not in (" + PsnCode + ");";
                            sql = sql + "delete hr_pf_GatherGrade where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cPsn_Num not in (" + PsnCode + ");";
                            sql = sql + "delete hr_pf_totalresult0001 where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cPsn_Num not in (" + PsnCode + ");";
                            sql = sql + "delete hr_pf_FeedBack where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and rFeedBackPsn not in (" + PsnCode + ");";
                            sql = sql + "delete hr_pf_Interview where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cPsn_Num not in (" + PsnCode + ");";                            
                        }
                        else
                        {
                            sql = sql + "delete hr_pf_tabledetail where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                            sql = sql + "delete hr_pf_WordScore where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                            sql = sql + "delete hr_pf_GradeResult where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                            sql = sql + "delete hr_pf_GatherGrade where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                            sql = sql + "delete hr_pf_totalresult0001 where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                            sql = sql + "delete hr_pf_FeedBack where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                            sql = sql + "delete hr_pf_Interview where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and cDepCode not in (" + DepCode + ");";
                        }

                        // Work goals of removed check objects under tempProjectPK are deleted,
                        // together with their progress reports. The goals for those reports are
                        // chosen from rows under ProjectPK.
                        if (TablePK == "''")
                        {
                            sql = sql + "delete from hr_pf_ProgressReport where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and fk_PK_hr_pf_WorkGoal in (select PK_hr_pf_WorkGoal from hr_pf_WorkGoal where fk_PK_hr_pf_PfTable='" + ProjectPK + "');";
                            sql = sql + "delete from hr_pf_WorkGoal where fk_PK_hr_pf_PfTable='" + tempProjectPK + "';";
                        }
                        else
                        {
                            sql = sql + "delete from hr_pf_ProgressReport where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and fk_PK_hr_pf_WorkGoal in (select PK_hr_pf_WorkGoal from hr_pf_WorkGoal where fk_PK_hr_pf_PfTable='" + ProjectPK + "' and fk_PK_hr_pf_CheckObject not in (" + TablePK + "));";
                            sql = sql + "delete from hr_pf_WorkGoal where fk_PK_hr_pf_PfTable='" + tempProjectPK + "' and fk_PK_hr_pf_CheckObject not in (" + TablePK + ");";
                        }
                    }
                }

                // The check-object rows under tempProjectPK that are not in the set, and their
                // principal rows, are deleted; all of them go when the set is empty.
                if (TablePK == "''")
				{
					sql=sql+"delete hr_pf_checkobject where fk_PK_hr_pf_PfTable='"+tempProjectPK+"' ;";
					sql=sql+"delete hr_pf_principal where fk_PK_hr_pf_PfTable='"+tempProjectPK+"';";
				}
				else
				{
					sql=sql+"delete hr_pf_checkobject where fk_PK_hr_pf_PfTable='"+tempProjectPK+"' and PK_hr_pf_checkobject not in ("+TablePK+");";
					sql=sql+"delete hr_pf_principal where fk_PK_hr_pf_PfTable='"+tempProjectPK+"' and fk_PK_hr_pf_checkobject not in ("+TablePK+");";	
				}
				// All statements are joined with semicolons and sent in one ExecNoData call, whose
				// result is returned as is.
				ret = pPersistBroker.ExecNoData(sql);
				return ret;
			}
			else
			{
				ret.ISSuccess = true;
				return ret;
			}	
		}

		#endregion

	}
}
