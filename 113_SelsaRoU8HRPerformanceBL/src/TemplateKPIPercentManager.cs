/*
 * Keeps an in-memory set of template KPI rows, where each KPIScorePercentItem holds the fields of
 * one hr_pf_TempIndex row together with those of its parent hr_pf_TopIndex row. GetDataListFromDB
 * fills the working table m_pDataList and a snapshot m_pDataListCopy; callers then add, change or
 * delete rows in the working table. Check first runs SyncDataList, which groups rows by top-level
 * key into m_pTopKPIList and aligns their parent GUIDs, and then validates each row. Save sends
 * one SQL batch: it deletes what the snapshot describes, re-inserts new or modified rows and one
 * parent row per m_pTopKPIList entry, and then refreshes the snapshot. The parent inserts come
 * only from m_pTopKPIList, so SyncDataList (through Check) has to run after the last edit and
 * before Save.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using ADODB;
using SelsaRo.U8.HR.Common ;
using SelsaRo.U8.HR.Common.DataType ;
using SelsaRo.U8.HR.Common.BussinessLayer ;
using SelsaRo.U8.HR.Common.DataAccessLayer ;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema ;

namespace SelsaRo.U8.HR.Performance.BL
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class TemplateKPIPercentManager:BaseCollectionManager
	{
		/// <summary>
		/// Every query and the single batch that Save builds go through this broker.
		/// </summary>
		private PersistBroker pPersistBroker = new PersistBroker();
		private Hashtable m_pUniqueInstanceList;
		private long lRecordID;
		//数据集合数组
		private ArrayList m_pArrayList = new ArrayList();
		//数据集合
		private Hashtable m_pDataList = new Hashtable();
		/// <summary>
		/// Holds the rows as last loaded or saved, keyed by the upper-cased hr_pf_TempIndex primary
		/// key. GenerateClearSql reads it to decide what to delete, so it has to describe what is
		/// currently stored in the database.
		/// </summary>
		private Hashtable m_pDataListCopy = new Hashtable();
		//指标类集合
		private Hashtable m_pTopKPIList = new Hashtable();
		//数据范围
		private SQLEntity pDataRange = new SQLEntity();
		
		#region 行数据操作
		public TemplateKPIPercentManager()
		{
		}

		/// <summary>
		/// Returns the top-level percentage of a row whose PFTOPKPIKEY matches the given GUID, or
		/// "" when none does. Both sides are upper-cased and stripped of braces, so "{ab-12}"
		/// matches "AB-12". Rows are visited in Hashtable order, so when several matching rows
		/// carry different percentages, the one returned is not fixed.
		/// </summary>
		public string JudgeTopKPIExistInList(string sTopKPIGuid)
		{
			KPIScorePercentItem pKPIScorePercentItem ;
			foreach( DictionaryEntry pDictionaryEntry in m_pDataList )
			{
				pKPIScorePercentItem = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key] ;
				// Rows with an empty key or a null percentage are skipped and can never match.
				if( pKPIScorePercentItem != null && pKPIScorePercentItem.PFTOPKPIKEY.Value != "" && !pKPIScorePercentItem.TopKPIPercent.IsNull )
				{
					if( pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim( new char[]{'{'} ).Trim( new char[]{'}'} ) == sTopKPIGuid.ToUpper().Trim( new char[]{'{'} ).Trim( new char[]{'}'} ) )
					{
						return pKPIScorePercentItem.TopKPIPercent.Value ;
					}
				}
			}
			return "" ;
		}

		//创建一个评估项
		public KPIScorePercentItem CreateBussinessItem()
		{
			// The cast holds because GetDefaultItem always builds a KPIScorePercentItem.
			KPIScorePercentItem pObj = ( KPIScorePercentItem )this.GetDefaultItem();
			//返回对象
			return pObj;
		}

		/// <summary>
		/// Fills defaults from both table schemas, so the new item carries attributes for the child
		/// table and the parent table alike.
		/// </summary>
		public override BaseBussinessItem GetDefaultItem()
		{
			KPIScorePercentItem pObj = new KPIScorePercentItem();
			this.GetDefaultItemFromSchema("hr_pf_TempIndex",pObj );
			this.GetDefaultItemFromSchema("hr_pf_TopIndex",pObj );
			//返回对象
			return pObj;
		}

		/// <summary>
		/// Sets one "Table-Field" attribute per schema field, using the schema default. The table's
		/// own primary key, named "PK_" plus the table code (for example PK_hr_pf_TopIndex), gets a
		/// fresh GUID instead.
		/// </summary>
		public void GetDefaultItemFromSchema(string TableCode,KPIScorePercentItem Item)
		{
			SchemaTable pSchemaTable = TableSchemaDataLoader.GetTableSchemaRecord(TableCode);
			//模板比例
			for(int i=0;i<pSchemaTable.GetFieldSchemas().Count;i++)
			{
				SchemaField pSchemaField =( SchemaField)pSchemaTable.GetFieldSchemas()[i];
				ExtendDataType pData = Item.GetDefaultExtendData(TableCode , pSchemaField.itemCode ) ;
				pData.Value = pSchemaField.DefaultValue.ToString() ;
				// The comparison with the primary key name ignores case and surrounding spaces.
				if( pSchemaField.itemCode.ToUpper().Trim() != ( "PK_" + TableCode.ToUpper() ).Trim() )
					Item.SetAttrib(TableCode + "-" + pSchemaField.itemCode,pData ) ;	
				else
				{
					pData.Value = System.Guid.NewGuid().ToString() ;
					Item.SetAttrib(TableCode + "-" + pSchemaField.itemCode,pData ) ;	
				}
			}
		}

		/// <summary>
		/// Keys are upper-cased and trimmed but braces are not removed here, so a caller passing
		/// "{guid}" misses an entry stored as "GUID".
		/// </summary>
		public object GetUniqueInstance( string SigletonObjKey )
		{
			//如果集合中含有这个单键值，则返回
			if( m_pDataList.ContainsKey( SigletonObjKey.ToUpper().Trim() ) )
			{
				return this.m_pDataList[SigletonObjKey.ToUpper().Trim()] ;
			}
			else
			{
				return null ;
			}
		}

		//增加一个单件
		public void SetUniqueInstance( string SigletonObjKey, object Instance )
		{
			//如果没有任何单件,创建一个新的单件
			if( m_pDataList == null )
			{
				m_pDataList = new Hashtable();
			}
			
			// The existing entry is removed first because Hashtable.Add throws on a duplicate key.
			if( m_pDataList.ContainsKey( SigletonObjKey.ToUpper().Trim() ) )
			{
				m_pDataList.Remove( SigletonObjKey.ToUpper().Trim() ) ;
			}
			m_pDataList.Add( SigletonObjKey.ToUpper().Trim(), Instance) ;
		}

		/// <summary>
		/// Rebuilds m_pTopKPIList from the current rows. The first row seen for a top key creates a
		/// TOPKPIINTEMP from its key, its PFTOPKPIGUID, its template GUID and its percentage (""
		/// when null). Each later row with the same key takes that entry's GUIDs, so all rows of
		/// one category point to a single hr_pf_TopIndex row. For example, rows X and Y under key A
		/// with PFTOPKPIGUIDs g1 and g2 both end with g1 if X is enumerated first.
		/// </summary>
		public void SyncDataList()
		{
			this.m_pTopKPIList.Clear();
			KPIScorePercentItem pKPIScorePercentItem = null;
			foreach( DictionaryEntry pDictionaryEntry in m_pDataList )
			{
				pKPIScorePercentItem = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key] ;
				if( pKPIScorePercentItem != null )
				{
					
					// The lookup key is upper-cased and brace-stripped; the key stored below
					// normalizes the same way, so the two match.
					if( this.m_pTopKPIList.ContainsKey( pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'}) ) )
					{
						TOPKPIINTEMP sTopKPIINTEMP = ( TOPKPIINTEMP )this.m_pTopKPIList[pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'})];
						pKPIScorePercentItem.TOPKPIGUID.Value = sTopKPIINTEMP.sTopKPITempKey ;
						// PFTOPKPIKEY is rewritten to the first row's brace-stripped form, which
						// keeps its original case.
						pKPIScorePercentItem.PFTOPKPIKEY.Value = sTopKPIINTEMP.sTopKPIKey ;
						pKPIScorePercentItem.PFTOPKPIGUID.Value = sTopKPIINTEMP.sTopKPITempKey ;
					}
					else
					{
						TOPKPIINTEMP sTopKPIINTEMP = new TOPKPIINTEMP() ;
						sTopKPIINTEMP.sTopKPIKey = pKPIScorePercentItem.PFTOPKPIKEY.Value.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'}) ;
						sTopKPIINTEMP.sTopKPITempKey = pKPIScorePercentItem.PFTOPKPIGUID.Value.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'}) ;
						sTopKPIINTEMP.sTopKPITemp = pKPIScorePercentItem.PFTEMPLETGUID.Value.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'}) ;
						if( pKPIScorePercentItem.TopKPIPercent.IsNull )
							sTopKPIINTEMP.sTopKPIPower = ""  ;
						else
							sTopKPIINTEMP.sTopKPIPower = pKPIScorePercentItem.TopKPIPercent.Value.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'})  ;
						pKPIScorePercentItem.TOPKPIGUID.Value = pKPIScorePercentItem.PFTOPKPIGUID.Value.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'}) ;
						// The ContainsKey branch above guarantees that this key is not yet
						// present, so Add cannot throw here.
						this.m_pTopKPIList.Add( sTopKPIINTEMP.sTopKPIKey.ToUpper().Trim() ,sTopKPIINTEMP) ; 
					}
				}
			}
		}

		/// <summary>
		/// Builds the whole batch before executing anything. Rows loaded by GetDataListFromDB are
		/// marked New, so saving straight after a load deletes and re-inserts every row.
		/// </summary>
		public ResultInfo Save( )
		{
			string allSQL = "";
			ResultInfo Info = new ResultInfo( );
			Info.ISSuccess = true ;
			KPIScorePercentItem pObj = null;
			this.lRecordID = this.GetLastRecordID() ;

			// Deletes come first so that the following inserts, which reuse the same primary keys,
			// do not collide. Child deletes precede parent deletes inside this part.
			allSQL = allSQL + this.GenerateClearSql()  ;
			foreach( DictionaryEntry pDictionaryEntry in m_pDataList )
			{
				pObj = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key] ;
				if(  pObj != null && ( pObj.DataState == DataExistType.New || pObj.DataState == DataExistType.Modify ) )
				{
					allSQL = allSQL + this.GenerateAddSql( pObj ) ;
				}
			}
			// m_pTopKPIList is filled only by SyncDataList, and ClearList empties it. If Check has
			// not run since loading, no parent rows are inserted.
			allSQL = allSQL + this.GenerateTopKPISql() ;
			try 
			{
				// The batch is empty only when the snapshot, the New/Modify rows and the top-level
				// list all contribute nothing.
				if( allSQL != "" )
				{
					//执行SQL语句
					Info = this.pPersistBroker.ExecNoData( allSQL );
					// On failure the snapshot is left as it was, so it still matches the database
					// and a retry generates the same deletes.
					if( !Info.ISSuccess )
						return Info ;
					RefreshDataList() ;
				}
			}
			catch(Exception e)
			{
				Info.ErrorCode = e.HResult.ToString() ;
				// This one HResult gets a fixed message asking the user to refresh and retry; any
				// other exception passes its own message through.
				if( e.HResult == -2147467259 )
				{
					Info.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!" ;
				}
				else
				{
					Info.ErrorMessage = e.Message ;
				}
				Info.ISSuccess = false ;
			}
			return Info;		
		}
		
		/// <summary>
		/// For each snapshot row it emits a delete of the child rows under the parent matched by
		/// (template, top key), plus a delete of all parent rows of that template. All child
		/// deletes are placed before all parent deletes. Two rows of template T under keys A and B
		/// give the child deletes for A and B, then two identical parent deletes for T. The "="
		/// subquery expects at most one parent row per template and key.
		/// </summary>
		private string GenerateClearSql()
		{
			string allSql = "" ;
			string cSql = "" ;
			string clearSqlFloor = "" ;
			KPIScorePercentItem pObj ;
			foreach( DictionaryEntry pDictionaryEntry in m_pDataListCopy )
			{
				pObj = ( KPIScorePercentItem )m_pDataListCopy[pDictionaryEntry.Key] ;
				if( pObj != null )
				{
					cSql = cSql + @"delete from hr_pf_TempIndex where rTopIndex = (select PK_hr_pf_TopIndex from hr_pf_TopIndex where rPerformTemplet = '" 
						+ EscapeSqlText( pObj.PFTEMPLETGUID.Value ) + @"' and rTopStandard = '"
						+ EscapeSqlText( pObj.PFTOPKPIKEY.Value ) + @"');" ;
					clearSqlFloor = clearSqlFloor + @"delete from hr_pf_TopIndex where rPerformTemplet = '" 
						+ EscapeSqlText( pObj.PFTEMPLETGUID.Value ) + @"';" ;
				}
			}
			allSql = cSql + clearSqlFloor ;
			return allSql ;
		}

		/// <summary>
		/// Emits one hr_pf_TopIndex insert per entry. The primary key is sTopKPITempKey, the
		/// PFTOPKPIGUID of the row that created the entry.
		/// </summary>
		private string GenerateTopKPISql( )
		{
			string clearSql = "" ;
			string topKPISql = "" ;
			TOPKPIINTEMP pObj ;
			foreach(DictionaryEntry myEntry in m_pTopKPIList)
			{
				// This variable holds the insert prefix shared by both branches below.
				clearSql = "insert into hr_pf_TopIndex(PK_hr_pf_TopIndex,rTopStandard,nTopStardardPower,rPerformTemplet) values('";
				pObj = (TOPKPIINTEMP)m_pTopKPIList[myEntry.Key] ;
				if( !pObj.Equals( null ) )
				{
					// An empty power, which SyncDataList stores for a null percentage, is written
					// as SQL null rather than as an empty string.
					if( pObj.sTopKPIPower.Trim() == "" )
					{
						topKPISql = topKPISql + clearSql + EscapeSqlText( pObj.sTopKPITempKey ) + @"','" + EscapeSqlText( pObj.sTopKPIKey ) + @"',null,'" + EscapeSqlText( pObj.sTopKPITemp ) + "');" ;
					}
					else
					{
						topKPISql = topKPISql + clearSql + EscapeSqlText( pObj.sTopKPITempKey ) + @"','" + EscapeSqlText( pObj.sTopKPIKey ) + @"','" + EscapeSqlText( pObj.sTopKPIPower ) + @"','" + EscapeSqlText( pObj.sTopKPITemp ) + "');" ;
					}
				}
			}
			return topKPISql ;
		}

		//创建执行添加操作的SQL语句
		public string GenerateAddSql( KPIScorePercentItem pObj )
		{
			//取得SQL表的所有字段
			int i;
			// Builds one insert for the item's hr_pf_TempIndex attributes, leaving out hrts and
			// iRecordID. Both loops walk the same attribute list in the same order, so the nth
			// column pairs with the nth value.
			ExtendFieldName pName = new ExtendFieldName("", "") ;
			m_pArrayList = pObj.GetAttribNameList() ;
			//加上相应的值
			string strField ;
			strField = "insert into hr_pf_tempIndex (" ;
			for(i = 0 ; i<m_pArrayList.Count;i++)
			{
				pName = ( ExtendFieldName )m_pArrayList[i] ;
				if(pName.FieldCode.ToUpper() != "hrts".ToUpper() 
					&& pName.FieldCode.ToUpper() != "iRecordID".ToUpper()
					&& pName.TableCode == "hr_pf_TempIndex" )
				{
					strField = strField + pName.FieldCode + "," ;
				}
			}
			// Drops the trailing comma left by the column loop.
			strField = strField.Remove( strField.Length - 1 , 1 )  + ") values(" ;
			for(i = 0 ; i<m_pArrayList.Count;i++)
			{
				pName = ( ExtendFieldName )m_pArrayList[i] ;
				if(pName.FieldCode != "hrts" 
					&& pName.FieldCode.ToUpper() != "iRecordID".ToUpper()
					&& pName.TableCode.ToUpper() == "hr_pf_TempIndex".ToUpper() )
				{
					ExtendDataType pSData = pObj.GetAttrib( pName.TableCode + "-" + pName.FieldCode ) ;
					if( ! pSData.IsNull )
					{
						// These flag fields are stored as '1' when the text is "true" in any case
						// and as '0' otherwise; "False" or "" both give '0'.
						if( pName.FieldCode.ToUpper() == "blastflag".ToUpper()
							|| pName.FieldCode.ToUpper() == "bBrowse".ToUpper()
							|| pName.FieldCode.ToUpper() == "bDetail".ToUpper()
							|| pName.FieldCode.ToUpper() == "bRepeat".ToUpper()
							|| pName.FieldCode.ToUpper() == "bRepeatYJ".ToUpper() )
						{
							if( pSData.Value.ToUpper() == "TRUE" )
								strField = strField + "'" + "1" + "',";
							else
								strField = strField + "'" + "0" + "',";
						}
						else
						{
							// Formula fields are first un-doubled and then doubled again, so an
							// already escaped value "a''b" and a raw value "a'b" both end up as
							// 'a''b' in the statement.
							if( pName.FieldCode.ToUpper() == "vScoreFormula".ToUpper() || pName.FieldCode.ToUpper() == "vDependFormula".ToUpper() )
							{
								string ssss = pSData.Value.ToString().Replace("''","'") ;
								strField = strField + "'" + ssss.Replace("'","''") +  "',";
							}
							else
							{
								strField = strField + "'" + EscapeSqlText( pSData.Value.ToString() ) +  "',";
							}
						}
					}
					else
					{
						// A null attribute becomes an unquoted SQL null.
						strField = strField + "null,";
					}
				}
			}
			// Replaces the trailing comma with the closing parenthesis and statement terminator.
			strField = strField.Remove( strField.Length - 1 , 1 ) + ");" ;
			return strField;
		}

		//从数据库得到最大记录ID
		private long GetLastRecordID( )
		{
			// Returns the largest iRecordID in hr_pf_TempIndex. It returns 0 when the table is
			// empty, because of isnull, or when any exception occurs, because the catch is empty.
			RecordsetClass mRecordsetClass=null ;
			string sSql="" ;
			object pObj ;
			long iReturnRecordID = 0;
			try
			{
				sSql = "select isnull(max(iRecordID),0) as iRecordID from hr_pf_TempIndex" ;
				mRecordsetClass = this.pPersistBroker.Query( sSql );
				if( !mRecordsetClass.EOF && !mRecordsetClass.BOF )
				{
					mRecordsetClass.MoveFirst();
					pObj = mRecordsetClass.get_Collect("iRecordID");
					iReturnRecordID = Convert.ToInt32( pObj );
				}
				mRecordsetClass.Close();
			}
			catch( Exception )
			{
			}
			return iReturnRecordID;
		}

		//创建执行更新操作的SQL语句
		public string GenerateChangeSql( string sSql,KPIScorePercentItem pObj )
		{
			// Appends to sSql two updates: one setting every hr_pf_TempIndex attribute and one
			// setting every hr_pf_TopIndex attribute except hrts. Each value is written as quoted
			// text, and each update is keyed by that table's primary key attribute.
			int i;
			ExtendFieldName pName = new ExtendFieldName("", "") ;
			string k_Sql = "";
			string topKPISql = "";
			m_pArrayList = pObj.GetAttribNameList() ;
			k_Sql = "update hr_pf_TempIndex set ";
			topKPISql = "update hr_pf_TopIndex set ";
			for(i = 0 ; i<m_pArrayList.Count;i++)
			{
				pName = ( ExtendFieldName )m_pArrayList[i] ;
				if(pName.FieldCode != "hrts" )
				{
					if( pName.TableCode == "hr_pf_TempIndex" )
					{
						k_Sql = k_Sql + pName.FieldCode + "='" + EscapeSqlText( pObj.GetAttrib( pName.TableCode + "-" + pName.FieldCode ).Value.ToString() ) +  "',";
					}
					else if( pName.TableCode == "hr_pf_TopIndex" )
					{
						topKPISql = topKPISql + pName.FieldCode + "='" + EscapeSqlText( pObj.GetAttrib( pName.TableCode + "-" + pName.FieldCode ).Value.ToString() ) +  "',";
					}
				}
			}
			k_Sql = k_Sql.Remove( k_Sql.Length - 1 , 1 ) + " where PK_hr_pf_TempIndex = '" + EscapeSqlText( pObj.GetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex").Value.ToString() ) + "';" ;
			topKPISql = topKPISql.Remove( topKPISql.Length - 1 , 1 ) + " where PK_hr_pf_TopIndex = '" + EscapeSqlText( pObj.GetAttrib("hr_pf_TopIndex-PK_hr_pf_TopIndex").Value.ToString() ) + "';" ;
			return sSql + k_Sql + topKPISql ;  
		}

		//创建执行删除操作的SQL语句
		public string GenerateDelSql( string sSql , KPIScorePercentItem pObj )
		{
			// Appends two deletes to sSql: the child row found by ObjectGUID and the parent row
			// found by the item's hr_pf_TopIndex key.
			ExtendFieldName pName = new ExtendFieldName("", "") ;
			m_pArrayList = pObj.GetAttribNameList() ;
			string k_Sql = "delete from hr_pf_TempIndex where PK_hr_pf_TempIndex = '" + EscapeSqlText( pObj.ObjectGUID.ToString() ) + "';";
			string topKPISql = "delete from hr_pf_TopIndex where PK_hr_pf_TopIndex = '" + EscapeSqlText( pObj.GetAttrib("hr_pf_TopIndex-PK_hr_pf_TopIndex").Value.ToString() ) + "';";
			return sSql + k_Sql + topKPISql ;  
		}

		//从单件集合中取得一个对象
		public KPIScorePercentItem GetItemFromList( string sPK )
		{
			// Returns null when the key is absent; lookup rules follow GetUniqueInstance.
			return( KPIScorePercentItem )this.GetUniqueInstance( sPK ) ;
		}

		//增加行数据
		public KPIScorePercentItem AddRowData()
		{
			// The new row is marked New and gets a fresh ObjectGUID. It is keyed by that GUID
			// upper-cased, whereas GetDataListFromDB keys rows by the hr_pf_TempIndex primary key
			// attribute.
			KPIScorePercentItem pKPIScorePercentItem = CreateBussinessItem() ;
			pKPIScorePercentItem.DataState = DataExistType.New ;
			pKPIScorePercentItem.ObjectGUID.Value = System.Guid.NewGuid().ToString() ;
			// Hashtable.Add throws if the key is already present.
			this.m_pDataList.Add( pKPIScorePercentItem.ObjectGUID.Value.ToUpper().ToString()  , pKPIScorePercentItem ) ;
			return pKPIScorePercentItem ;
		}

		/// <summary>
		/// Throws if a row with the same upper-cased ObjectGUID is already present.
		/// </summary>
		public void AddRowData(KPIScorePercentItem pKPIScorePercentItem)
		{
			this.m_pDataList.Add( pKPIScorePercentItem.ObjectGUID.Value.ToUpper().ToString()  , pKPIScorePercentItem ) ;
		}

		//删除行数据  
		public void DelRowData(string sGUID)
		{
			// Braces and spaces are stripped here and GetUniqueInstance upper-cases, so "{abc}"
			// removes the entry stored as "ABC".
			KPIScorePercentItem pKPIScorePercentItem = (KPIScorePercentItem)this.GetUniqueInstance( sGUID.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'} ) );
			//从集合中删除
			if(pKPIScorePercentItem!=null)
			{
				this.m_pDataList.Remove(sGUID.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'}).ToUpper());
			}
		}

		/// <summary>
		/// Only the working rows are cleared. The snapshot is kept, so a later Save still deletes
		/// the rows stored before.
		/// </summary>
		public void DelAllData()
		{
			if ( m_pDataList != null )
			{
				m_pDataList.Clear() ;
			}
		}

		/// <summary>
		/// When a row with the same GUID exists, the passed object replaces it and is marked
		/// Modify; otherwise nothing changes.
		/// </summary>
		public void ChangeRowData(KPIScorePercentItem ModifyObject)
		{
			KPIScorePercentItem pKPIScorePercentItem = (KPIScorePercentItem)this.GetUniqueInstance(ModifyObject.ObjectGUID.ToString());
			if(pKPIScorePercentItem!=null)
			{
				pKPIScorePercentItem = ModifyObject;
				pKPIScorePercentItem.DataState = DataExistType.Modify;
				this.SetUniqueInstance(ModifyObject.ObjectGUID.ToString(), pKPIScorePercentItem);
			}
		}

		//清除行数据集合
		public void ClearList()
		{
			// Clears all three tables, including the snapshot, so the next Save emits no deletes
			// for earlier rows.
			this.m_pDataList.Clear();
			this.m_pDataListCopy.Clear();	
			this.m_pTopKPIList.Clear() ;	
		}
		//刷新行数据集合
		public void RefreshDataList()
		{
			// Rebuilds the snapshot from copies of the current rows, keyed by their
			// hr_pf_TempIndex primary key. After a successful Save, the next Save therefore
			// deletes exactly what was just written.
			this.m_pDataListCopy.Clear() ;
			KPIScorePercentItem pKPIScorePercentItem , pKPIScorePercentItemCopy ;
			foreach( DictionaryEntry pDictionaryEntry in m_pDataList )
			{
				pKPIScorePercentItem = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key] ;
				pKPIScorePercentItemCopy = new KPIScorePercentItem( pKPIScorePercentItem ) ; 
				if( pKPIScorePercentItem != null )
				{
					this.m_pDataListCopy.Add( pKPIScorePercentItemCopy.GetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex").Value.ToUpper().ToString()  , pKPIScorePercentItemCopy ) ;
				}
			}
		}

		//从数据库中取得所有行数据
		public void GetDataListFromDB()
		{
			// Clears everything, reads the hr_pf_TopIndex rows allowed by DataRange, and for each
			// one reads its hr_pf_TempIndex children through rTopIndex. Each child becomes one
			// item carrying both the parent's fields and its own. A parent with no children
			// produces no item. Any exception clears all tables and is rethrown.
			RecordsetClass rs , rsInfoRS;
			String sSql;
			string sWhere = this.DataRange.Condition ;

			object myObj;
			ExtendFieldName pName = new ExtendFieldName("", "");
			int i ;
			ExtendDataType pData;

			KPIScorePercentItem pBLKPIScorePercent = new KPIScorePercentItem() ;
			m_pUniqueInstanceList = pBLKPIScorePercent.GetUniqueInstanceList();
			// GetArrayList is tried first and GetAttribNameList is used when it returns null.
			m_pArrayList = pBLKPIScorePercent.GetArrayList();

			if ( m_pArrayList == null )
			{
				m_pArrayList = pBLKPIScorePercent.GetAttribNameList() ;
			}

			ClearList() ;

			try
			{
				if( this.DataRange.Condition == "" )
				{
					// hrts is read through a computed "stamp" column, which gives its value as
					// text; that text is what gets stored in the hrts attribute below.
					sSql = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_TopIndex";
				}
				else
				{
					// The condition text is appended unchanged after "where".
					sSql = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_TopIndex where " + sWhere;
				}
				
				//获得要显示的几条记录
				rs=pPersistBroker.Query( sSql ) ;
			
				// BOF and EOF both true means the recordset has no rows.
				if(!(rs.BOF && rs.EOF))
				{
					rs.MoveFirst();

					while(!rs.EOF)
					{
						myObj = rs.get_Collect("PK_hr_pf_TopIndex");
						string rsInfo = "select *,convert(char,convert(money,hrts),2) as stamp from hr_pf_TempIndex where rTopIndex = '" + EscapeSqlText( Convert.ToString( myObj ) ) + "'" ;
						rsInfoRS = pPersistBroker.Query( rsInfo ) ;
						if(!(rsInfoRS.BOF && rsInfoRS.EOF))
						{
							rsInfoRS.MoveFirst();

							while(!rsInfoRS.EOF)
							{	
								KPIScorePercentItem pKPIScorePercent = new KPIScorePercentItem();
								// Marking loaded rows New is what makes Save re-insert them after
								// its deletes.
								pKPIScorePercent.DataState = DataExistType.New;
								for( i = 0 ; i <m_pArrayList.Count; i++ )
								{
									pName = ( ExtendFieldName )m_pArrayList[i] ;
									if( pName.TableCode.ToUpper() == "hr_pf_TopIndex".ToUpper() )
									{
										if( pName.FieldCode.ToUpper() != "hrts".ToUpper() )
										{
											// Parent fields come from the outer recordset, so
											// every child of one parent gets the same values.
											myObj = rs.get_Collect( pName.FieldCode ) ;
											pData = pKPIScorePercent.GetDefaultExtendData( pName.TableCode , pName.FieldCode ) ;
											// Braces are stripped from every loaded value, so
											// GUIDs are stored without them.
											pData.Value = myObj.ToString().Trim().Trim( new char[]{'{'} ).Trim( new char[]{'}'} );
											pKPIScorePercent.SetAttrib( pName.TableCode + "-" + pName.FieldCode , pData ) ;
										}
										else
										{
											myObj = rs.get_Collect( "stamp" ) ;
											// The timestamp is stored as a StringEX holding the
											// stamp text, not as the raw hrts value.
											pData = new StringEX() ;
											pData.Value = myObj.ToString() ;
											pKPIScorePercent.SetAttrib( pName.TableCode + "-" + pName.FieldCode , pData ) ;
										}
									}
									else if( pName.TableCode.ToUpper() == "hr_pf_TempIndex".ToUpper() )
									{
										if( pName.FieldCode.ToUpper() != "hrts".ToUpper() )
										{
											myObj = rsInfoRS.get_Collect( pName.FieldCode ) ;
											pData = pKPIScorePercent.GetDefaultExtendData( pName.TableCode , pName.FieldCode ) ;
											pData.Value = myObj.ToString().Trim().Trim(new char[]{'{'} ).Trim(new char[]{'}'}) ;
											pKPIScorePercent.SetAttrib( pName.TableCode + "-" + pName.FieldCode , pData ) ;
										}
										else
										{
											myObj = rsInfoRS.get_Collect( "stamp" ) ;
											pData = new StringEX() ;
											pData.Value=myObj.ToString() ;
											pKPIScorePercent.SetAttrib( pName.TableCode + "-" + pName.FieldCode , pData ) ;
										}
									}
								}
							
								// A duplicate primary key makes Add throw, and the catch below
								// then clears all tables.
								m_pDataList.Add( pKPIScorePercent.GetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex").Value.ToUpper().ToString()  , pKPIScorePercent ) ;
								// The snapshot gets a separate copy built through the copy
								// constructor, so edits made through the working table go to the
								// other object.
								KPIScorePercentItem pKPIScorePercentCopy = new KPIScorePercentItem( pKPIScorePercent ) ;
								m_pDataListCopy.Add( pKPIScorePercentCopy.GetAttrib("hr_pf_TempIndex-PK_hr_pf_TempIndex").Value.ToUpper().ToString()  , pKPIScorePercentCopy ) ;
									
								rsInfoRS.MoveNext();
							}
						}
						rs.MoveNext();
					}
				}
			}
			catch(Exception)
			{
				ClearList() ;
				throw ;
			}
		}

		//作为继承的方法，忽略不用
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			// Does nothing to the tables; it returns a fresh ResultInfo.
			return new ResultInfo( ) ;
		}

		/// <summary>
		/// SyncDataList runs first, so calling Check also rewrites the top-level GUIDs of the rows.
		/// An empty table passes. Otherwise each row goes through its own Check, the existence
		/// check on its indicator and the duplicate check, and the first failure is returned.
		/// </summary>
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			//能否执行操作成功的标志
			ResultInfo Info = new ResultInfo( ) ;
			KPIScorePercentItem pObj = null;
			Info.ISSuccess = true;
			this.SyncDataList() ;
			if( m_pDataList.Count == 0 )
			{
				return Info ;
			}
			
			foreach( DictionaryEntry pDictionaryEntry in m_pDataList )
			{
				pObj = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key];
				if( pObj != null )
				{
					Info = pObj.Check();
					//如果返回有问题则退出
					if(!Info.ISSuccess)
					{
						return Info;
					}
					//检查指标编码是否存在
					Info = this.JudgeKPIExist(pObj);
					if(!Info.ISSuccess)
					{
						return Info;
					}
					//检查列表中是否含有重复的指标
					Info = this.JudgeSameKPIExistInList(pObj);
					if(!Info.ISSuccess)
					{
						return Info;
					}
				}
			}

			return Info;
		}
		
		/// <summary>
		/// Loads one hr_pf_TempIndex row by primary key, then its parent row through rTopIndex. It
		/// returns null when the child row is missing or when any exception occurs. A missing
		/// parent row leaves the parent attributes as the new item had them.
		/// </summary>
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{
			KPIScorePercentItem pObj = new KPIScorePercentItem() ;
			string strSql;
			int i ;
			ADODB.Recordset rs;
			ExtendDataType pData;
			ExtendFieldName pTempName = new ExtendFieldName("","") ;
			m_pArrayList = pObj.GetArrayList();
			if ( m_pArrayList == null )
			{
				m_pArrayList = pObj.GetAttribNameList() ;
			}
			try
			{
				strSql = "select * from hr_pf_TempIndex where PK_hr_pf_TempIndex = '" + EscapeSqlText( ObjectID.Value.ToString() ) + "'" ;
				rs = this.pPersistBroker.Query(strSql);
				object myObj ;
				if(!(rs.BOF &&rs.EOF))
				{
					rs.MoveFirst();
					for( i = 0; i < m_pArrayList.Count ; i ++ )
					{
						pTempName = ( ExtendFieldName )m_pArrayList[i] ;
						if(pTempName.TableCode == "hr_pf_TempIndex" && pTempName.FieldCode.ToUpper() != "hrts".ToUpper() )
						{
							myObj = rs.get_Collect( pTempName.FieldCode );
							pData = pObj.GetDefaultExtendData( pTempName.TableCode , pTempName.FieldCode ) ;
							pData.Value = myObj.ToString().Trim().Trim( new char[]{'{'} ).Trim( new char[]{'}'} ) ;
							pObj.SetAttrib( "hr_pf_TempIndex-" + pTempName.FieldCode , pData ) ;
						}
					}
				}
				else
				{
					return null ;
				}
				strSql = "select * from hr_pf_TopIndex where PK_hr_pf_TopIndex = '" + EscapeSqlText( pObj.GetAttrib("hr_pf_TempIndex-rTopIndex").Value.ToString() ) + "'" ;
				rs = this.pPersistBroker.Query(strSql);
				if(!(rs.BOF &&rs.EOF))
				{
					rs.MoveFirst();
					for( i = 0; i < m_pArrayList.Count ; i ++ )
					{
						pTempName = ( ExtendFieldName )m_pArrayList[i] ;
						if(pTempName.TableCode == "hr_pf_TopIndex" && pTempName.FieldCode.ToUpper() != "hrts".ToUpper() )
						{
							myObj = rs.get_Collect( pTempName.FieldCode );
							pData = pObj.GetDefaultExtendData( pTempName.TableCode , pTempName.FieldCode ) ;
							pData.Value = myObj.ToString().Trim().Trim( new char[]{'{'} ).Trim( new char[]{'}'} ) ;
							pObj.SetAttrib( "hr_pf_TopIndex-" + pTempName.FieldCode , pData ) ;
						}
					}
				}
				return pObj;
			}
			catch(Exception)
			{
				return null ;
			}
		}
		
		/// <summary>
		/// Returns null rather than a ResultInfo, so callers have to check for null.
		/// </summary>
		public override ResultInfo Remove(string ObjectGUID)
		{
			return null;
		}

		/// <summary>
		/// Returns null, like the overload above.
		/// </summary>
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			return null ;
		}

		/// <summary>
		/// Returns null; changes go through ChangeRowData and Save instead.
		/// </summary>
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			return null;
		}

		public override int ChildCount
		{
			get
			{
				// This manager reports no child collections.
				return 0;
			}
		}
		
		/// <summary>
		/// Its Condition is used as the where clause in GetDataListFromDB, and an empty Condition
		/// loads every parent row.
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

		/// <summary>
		/// Passes when the row's rStandard points to an existing hr_pf_Indexes row. A missing row
		/// fails with the indicator's display text and ErrorCode "rStandard". A null rStandard
		/// fails with no message.
		/// </summary>
		private ResultInfo JudgeKPIExist(BaseBussinessItem NewObject)
		{
			ResultInfo Info = new ResultInfo();
			KPIScorePercentItem pKPIScorePercent = (KPIScorePercentItem)NewObject;

			StringEX pStringEX;
			Recordset rs;
			string errmsg = "";
			string sSql="";

			Info.ISSuccess = true;

			try
			{
				// A failed cast or a query error lands in the catch below and becomes a failed
				// result.
				pStringEX = (StringEX)pKPIScorePercent.GetAttrib("hr_pf_TempIndex-rStandard");
				if( ! pStringEX.IsNull )
				{
					sSql = "select PK_hr_pf_Indexes from hr_pf_Indexes where PK_hr_pf_Indexes = '" + EscapeSqlText( pStringEX.Value ) + "'";
					// A connection is ensured before the query runs.
					InitConnObject() ;
					rs = this.pPersistBroker.Query( sSql ) ;
					if( rs.EOF && rs.BOF )
					{
						Info.ISSuccess = false ;
						errmsg = TableRecordAccesser.GetRefVal( "hr_pf_TempIndex" , "rStandard" , pStringEX.Value );
						Info.ErrorMessage = "所选择的指标'" + errmsg.ToString() + "'已经被删除!";
						Info.ErrorCode = "rStandard";
															
						return Info;
					}
				}
				else
				{
					Info.ISSuccess = false ;
				}
			}
			catch(Exception e)
			{
				Info.ErrorCode = e.HResult.ToString() ;
				if( e.HResult == -2147467259 )
				{
					Info.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!" ;
				}
				else
				{
					Info.ErrorMessage = e.Message ;
				}
				Info.ISSuccess = false ;
			}
			return Info ;
		}

		//检查列表中是否含有重复的指标
		private ResultInfo JudgeSameKPIExistInList(BaseBussinessItem NewObject)
		{
			// Rows are compared by reference, so the row being checked is skipped. KPIGUID values
			// are compared without regard to case, and the first other row with the same value
			// makes the check fail.
			ResultInfo Info = new ResultInfo();
			KPIScorePercentItem pKPIScorePercentTempIndex = (KPIScorePercentItem)NewObject;

			KPIScorePercentItem pKPIScorePercentTempIndex_P;
			string errmsg = "";

			Info.ISSuccess = true;
			//取得数据集合中的行数据
			foreach(DictionaryEntry myEntry in m_pDataList)
			{
				pKPIScorePercentTempIndex_P = (KPIScorePercentItem)m_pDataList[myEntry.Key];
				if( pKPIScorePercentTempIndex_P != null )
				{
					if( pKPIScorePercentTempIndex_P != pKPIScorePercentTempIndex 
						&& pKPIScorePercentTempIndex.KPIGUID.Value.ToString().ToUpper() == pKPIScorePercentTempIndex_P.KPIGUID.Value.ToString().ToUpper() )
					{
						Info.ISSuccess = false ;
						errmsg = TableRecordAccesser.GetRefVal( "hr_pf_TempIndex" , "rStandard" , pKPIScorePercentTempIndex.KPIGUID.Value );
						Info.ErrorMessage = "量表模版中重复选择了指标'" + errmsg.ToString() + "'!";
						Info.ErrorCode = "rStandard";
															
						return Info;
					}
				}
			}
			return Info ;	
		}

		//判断指标类所含指标的权重之和是否等于1  
		private ResultInfo JudgeTopKPIPst()
		{
			// Adds up the power of every top-level entry and requires the total to be exactly 1.
			// Decimal arithmetic keeps 0.3 + 0.7 exactly 1. An empty power string makes
			// Convert.ToDecimal throw, and this method does not catch it.
			ResultInfo Info = new ResultInfo() ;
			TOPKPIINTEMP pTOPKPIINTEMP ;
			decimal TopKPIPower = 0 ;
			Info.ISSuccess = true ;
			foreach( DictionaryEntry pDictionaryEntry in this.m_pTopKPIList )
			{
				pTOPKPIINTEMP = ( TOPKPIINTEMP )this.m_pTopKPIList[pDictionaryEntry.Key] ;
				if( !pTOPKPIINTEMP.Equals( null ) )
				{
					TopKPIPower = TopKPIPower + Convert.ToDecimal( pTOPKPIINTEMP.sTopKPIPower ) ;
				}
			}
			if( TopKPIPower != 1 )
			{
				Info.ISSuccess = false ;
				Info.ErrorMessage = "量表模版所含指标类的权重之和不等于1!" ;	
			}
			return Info ; 
		}

		//判断一个指标类所含指标的各关系权重之和是否等于1  
		private ResultInfo JudgeKPIPst()
		{			
			// First sets every category sum to zero, then adds each row's ScorePercent to its
			// category, then fails on the first category whose sum is not 1. Rows of 0.4 and 0.6
			// under A pass; a single 0.5 under B fails and names B.
			string errmsg = "";
			ResultInfo Info = new ResultInfo() ;
			KPIScorePercentItem pKPIScorePercentItem ;
			TOPKPIINTEMP pTopKPI ;
			Info.ISSuccess = true ;
			foreach( DictionaryEntry pDictionaryEntry in this.m_pTopKPIList )
			{
				pTopKPI = ( TOPKPIINTEMP )this.m_pTopKPIList[pDictionaryEntry.Key] ;
				if( !pTopKPI.Equals( null ) )
				{
					pTopKPI.dbKPIPowerSum = 0 ;
				}
			}
			foreach( DictionaryEntry pDictionaryEntry in this.m_pDataList )
			{
				pKPIScorePercentItem = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key] ;
				if( pKPIScorePercentItem != null  && pKPIScorePercentItem.PFTOPKPIKEY.Value != "" )
				{
					if( this.m_pTopKPIList.ContainsKey( pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim( new char[]{'{'} ).Trim( new char[]{'}'} ) ) )
					{
						pTopKPI = ( TOPKPIINTEMP )this.m_pTopKPIList[pKPIScorePercentItem.PFTOPKPIKEY.Value.ToUpper().Trim().Trim( new char[]{'{'} ).Trim( new char[]{'}'} )] ;
						pTopKPI.dbKPIPowerSum = ( pTopKPI.dbKPIPowerSum ) + Convert.ToDecimal( pKPIScorePercentItem.ScorePercent.Value ) ;
						// The updated entry is stored back under the same key so that the new sum
						// is the one read in the final loop.
						m_pTopKPIList.Remove( pTopKPI.sTopKPIKey.ToUpper().Trim() ) ;
						m_pTopKPIList.Add( pTopKPI.sTopKPIKey.ToUpper().Trim() , pTopKPI ) ;
					}				
				}
			}			
			foreach( DictionaryEntry pDictionaryEntry in this.m_pTopKPIList )
			{
				pTopKPI = ( TOPKPIINTEMP )this.m_pTopKPIList[pDictionaryEntry.Key] ;
				if( !pTopKPI.Equals( null ) && pTopKPI.dbKPIPowerSum != 1 )
				{
					Info.ISSuccess = false ;
					errmsg = TableRecordAccesser.GetRefVal( "hr_pf_TopIndex" , "rTopStandard" , pTopKPI.sTopKPIKey );
					Info.ErrorMessage = "所选择的指标类'" + errmsg.ToString() + "'所含指标的权重之和不等于1!" ;
					return Info ; 
				}
			}			
			return Info ; 
		}

		/// <summary>
		/// For each row, the self, direct superior, indirect superior, fellow and underling
		/// percentages must add up to exactly 1. For example, 0.2 + 0.4 + 0.2 + 0.1 + 0.1 passes.
		/// ClientScorePercent is not part of this sum. The loop stops at the first row that fails.
		/// </summary>
		private ResultInfo JudgeOneKPIPst()
		{
			string errmsg = "";
			ResultInfo Info = new ResultInfo() ;
			KPIScorePercentItem pKPIScorePercentItem ;
			Info.ISSuccess = true ;
			foreach( DictionaryEntry pDictionaryEntry in this.m_pDataList )
			{
				pKPIScorePercentItem = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key] ;
				if( pKPIScorePercentItem != null )
				{
					if( ( ( Convert.ToDecimal( pKPIScorePercentItem.SelfScorePercent.Value ) + Convert.ToDecimal( pKPIScorePercentItem.DirectSuperiorScorePercent.Value ) + Convert.ToDecimal( pKPIScorePercentItem.InDirectSuperiorScorePercent.Value ) + Convert.ToDecimal( pKPIScorePercentItem.FellowScorePercent.Value ) + Convert.ToDecimal( pKPIScorePercentItem.UnderlingScorePercent.Value ) )) != 1 )
					{
						Info.ISSuccess = false ;
						errmsg = TableRecordAccesser.GetRefVal( "hr_pf_TempIndex" , "rStandard" , pKPIScorePercentItem.KPIGUID.Value );
						Info.ErrorMessage = "所选择的指标'" + errmsg.ToString() + "'的各关系权重之和不等于1!" ; 
						break ;
					}
				}
			}
			return Info ; 
		}

		/// <summary>
		/// A connection is opened and registered with the broker only when the broker has none;
		/// otherwise the existing one is reused.
		/// </summary>
		private void InitConnObject()
		{
			if(this.pPersistBroker.ConnectionObject == null )
			{
				ADODB.ConnectionClass pADODBConnection = new ConnectionClass();
				//连接数据库
				pADODBConnection.Open("","","",0);
				//设置单键
				this.pPersistBroker.SetUniqueInstanceConnecting( pADODBConnection ) ;
			}
		}

		/// <summary>
		/// Doubles single quotes so that the value stays inside a quoted T-SQL literal: a'b becomes
		/// a''b. A null input returns null.
		/// </summary>
		private static string EscapeSqlText( string sValue )
		{
			if( sValue == null )
				return null ;
			return sValue.Replace( "'" , "''" ) ;
		}

		/// <summary>
		/// Returns the live working table itself, so changes made by the caller change this
		/// manager's rows.
		/// </summary>
		public Hashtable GetDataList()
		{
			return m_pDataList;
		}

		/// <summary>
		/// Replaces all rows, and the snapshot, with copies of the other manager's rows. Each copy
		/// gets a new ObjectGUID and the New state from AddRowData. Because the snapshot is
		/// cleared, the next Save deletes nothing stored earlier.
		/// </summary>
		public void TransFromKPIManager(KPIScorePercentManager pKPIScorePercentManager,string sTempGuid)
		{
			this.ClearList() ;
			TableKPIScorePercentItem pBLKPIScorePercentItem;
			Hashtable mTableKPIList = pKPIScorePercentManager.GetDataList();
			KPIScorePercentItem pKPIScorePercentItem;
			foreach( DictionaryEntry pDictionaryEntry in mTableKPIList )
			{
				pBLKPIScorePercentItem = (TableKPIScorePercentItem)mTableKPIList[pDictionaryEntry.Key] ;
				if(pBLKPIScorePercentItem != null)
				{
					//创建临时对象
					pKPIScorePercentItem = this.AddRowData();
					if( pBLKPIScorePercentItem.rIndexType != null && !pBLKPIScorePercentItem.rIndexType.IsNull )
						pKPIScorePercentItem.rIndexType.Value = pBLKPIScorePercentItem.rIndexType.Value;
					//二级
					if( pBLKPIScorePercentItem.ClientScorePercent != null && !pBLKPIScorePercentItem.ClientScorePercent.IsNull )
						pKPIScorePercentItem.ClientScorePercent.Value = pBLKPIScorePercentItem.ClientScorePercent.Value;
					//四级
					if( pBLKPIScorePercentItem.DirectSuperiorScorePercent != null && !pBLKPIScorePercentItem.DirectSuperiorScorePercent.IsNull )
						pKPIScorePercentItem.DirectSuperiorScorePercent.Value = pBLKPIScorePercentItem.DirectSuperiorScorePercent.Value;
					//五级
					if( pBLKPIScorePercentItem.FellowScorePercent != null && !pBLKPIScorePercentItem.FellowScorePercent.IsNull )
						pKPIScorePercentItem.FellowScorePercent.Value = pBLKPIScorePercentItem.FellowScorePercent.Value;
					//三级
					if( pBLKPIScorePercentItem.InDirectSuperiorScorePercent != null && !pBLKPIScorePercentItem.InDirectSuperiorScorePercent.IsNull )
						pKPIScorePercentItem.InDirectSuperiorScorePercent.Value = pBLKPIScorePercentItem.InDirectSuperiorScorePercent.Value;
					// Unlike most fields here, the GUID and key fields are copied without an
					// IsNull check.
					if( pBLKPIScorePercentItem.KPIGUID != null )
						pKPIScorePercentItem.KPIGUID.Value = pBLKPIScorePercentItem.KPIGUID.Value;
					if( pBLKPIScorePercentItem.ObjectGUID != null )
						pKPIScorePercentItem.PFTEMPLETGUID.Value = pBLKPIScorePercentItem.ObjectGUID.Value;
					if( pBLKPIScorePercentItem.PFTOPKPIKEY != null )
						pKPIScorePercentItem.PFTOPKPIKEY.Value = pBLKPIScorePercentItem.PFTOPKPIKEY.Value;
					if( pBLKPIScorePercentItem.ScorePercent != null && !pBLKPIScorePercentItem.ScorePercent.IsNull )
						pKPIScorePercentItem.ScorePercent.Value = pBLKPIScorePercentItem.ScorePercent.Value;
					if( pBLKPIScorePercentItem.SelfScorePercent != null && !pBLKPIScorePercentItem.SelfScorePercent.IsNull )
						pKPIScorePercentItem.SelfScorePercent.Value = pBLKPIScorePercentItem.SelfScorePercent.Value;
					//一级
					if( pBLKPIScorePercentItem.TOPKPIGUID != null )
						pKPIScorePercentItem.TOPKPIGUID.Value = pBLKPIScorePercentItem.TOPKPIGUID.Value;
					//一级的权重
					if( pBLKPIScorePercentItem.TopKPIPercent != null && !pBLKPIScorePercentItem.TopKPIPercent.IsNull )
						pKPIScorePercentItem.TopKPIPercent.Value = pBLKPIScorePercentItem.TopKPIPercent.Value;
					if( pBLKPIScorePercentItem.UnderlingScorePercent != null && !pBLKPIScorePercentItem.UnderlingScorePercent.IsNull )
						pKPIScorePercentItem.UnderlingScorePercent.Value = pBLKPIScorePercentItem.UnderlingScorePercent.Value;
					if( pBLKPIScorePercentItem.GRADESTD != null )
						pKPIScorePercentItem.GradeStandard.Value = pBLKPIScorePercentItem.GRADESTD.Value ;
					// This overrides the template GUID copied from the source's ObjectGUID above,
					// so every copied row belongs to sTempGuid.
					pKPIScorePercentItem.PFTEMPLETGUID.Value = sTempGuid ;
				
					if( pBLKPIScorePercentItem.bBrowse != null && !pBLKPIScorePercentItem.bBrowse.IsNull )
						pKPIScorePercentItem.bBrowse.Value = pBLKPIScorePercentItem.bBrowse.Value ;
					if( pBLKPIScorePercentItem.bDetail != null && !pBLKPIScorePercentItem.bDetail.IsNull )
						pKPIScorePercentItem.bDetail.Value = pBLKPIScorePercentItem.bDetail.Value ;
					if( pBLKPIScorePercentItem.vScoreFormula != null && !pBLKPIScorePercentItem.vScoreFormula.IsNull )
						pKPIScorePercentItem.vScoreFormula.Value = pBLKPIScorePercentItem.vScoreFormula.Value ;
					if( pBLKPIScorePercentItem.iXmlID != null && !pBLKPIScorePercentItem.iXmlID.IsNull )
						pKPIScorePercentItem.iXmlID.Value = pBLKPIScorePercentItem.iXmlID.Value ;
					if( pBLKPIScorePercentItem.iQueryJoinMethod != null && !pBLKPIScorePercentItem.iQueryJoinMethod.IsNull )
						pKPIScorePercentItem.iQueryJoinMethod.Value = pBLKPIScorePercentItem.iQueryJoinMethod.Value ;
					if( pBLKPIScorePercentItem.iAnalysisWay != null && !pBLKPIScorePercentItem.iAnalysisWay.IsNull )
						pKPIScorePercentItem.iAnalysisWay.Value = pBLKPIScorePercentItem.iAnalysisWay.Value ;
					if( pBLKPIScorePercentItem.bRepeat != null && !pBLKPIScorePercentItem.bRepeat.IsNull )
						pKPIScorePercentItem.bRepeat.Value = pBLKPIScorePercentItem.bRepeat.Value ;
					if( pBLKPIScorePercentItem.vDependName != null && !pBLKPIScorePercentItem.vDependName.IsNull )
						pKPIScorePercentItem.vDependName.Value = pBLKPIScorePercentItem.vDependName.Value ;
					if( pBLKPIScorePercentItem.vDependFormula != null && !pBLKPIScorePercentItem.vDependFormula.IsNull )
						pKPIScorePercentItem.vDependFormula.Value = pBLKPIScorePercentItem.vDependFormula.Value ;
					if( pBLKPIScorePercentItem.vDependName != null && !pBLKPIScorePercentItem.vDependName.IsNull )
						pKPIScorePercentItem.vDependName.Value = pBLKPIScorePercentItem.vDependName.Value ;					
					if( pBLKPIScorePercentItem.iXmlIDYJ != null && !pBLKPIScorePercentItem.iXmlIDYJ.IsNull )
						pKPIScorePercentItem.iXmlIDYJ.Value = pBLKPIScorePercentItem.iXmlIDYJ.Value ;
					if( pBLKPIScorePercentItem.iAnalysisWayYJ != null && !pBLKPIScorePercentItem.iAnalysisWayYJ.IsNull )
						pKPIScorePercentItem.iAnalysisWayYJ.Value = pBLKPIScorePercentItem.iAnalysisWayYJ.Value ;
					if( pBLKPIScorePercentItem.iQueryJoinMethodYJ != null && !pBLKPIScorePercentItem.iQueryJoinMethodYJ.IsNull )
						pKPIScorePercentItem.iQueryJoinMethodYJ.Value = pBLKPIScorePercentItem.iQueryJoinMethodYJ.Value ;
					if( pBLKPIScorePercentItem.bRepeatYJ != null && !pBLKPIScorePercentItem.bRepeatYJ.IsNull )
						pKPIScorePercentItem.bRepeatYJ.Value = pBLKPIScorePercentItem.bRepeatYJ.Value ;
				}
			}
		}

		/// <summary>
		/// Moves every row to template sTempGuid, giving it a new PFTOPKPIGUID and ObjectGUID, and
		/// makes the matching snapshot entry agree. Table keys are not changed. Rows of one
		/// category now differ until SyncDataList merges them again. Because the snapshot is
		/// updated as well, a following Save deletes rows stored under sTempGuid and not under the
		/// previous template.
		/// </summary>
		public void ChangeTempGuid( string sTempGuid )
		{
			KPIScorePercentItem pObj , pObjCopy ;
			foreach( DictionaryEntry pDictionaryEntry in m_pDataList )
			{
				pObj = ( KPIScorePercentItem )m_pDataList[pDictionaryEntry.Key];
				pObjCopy = ( KPIScorePercentItem )m_pDataListCopy[pDictionaryEntry.Key]; 
				if(pObj != null)
				{
					pObj.PFTEMPLETGUID.Value = sTempGuid ;
					pObj.PFTOPKPIGUID.Value = System.Guid.NewGuid().ToString() ;
					pObj.ObjectGUID.Value = System.Guid.NewGuid().ToString() ;
					pObj.TOPKPIGUID.Value = pObj.PFTOPKPIGUID.Value ;
					if( pObjCopy != null )
					{
						pObjCopy.PFTEMPLETGUID.Value = sTempGuid ;
						pObjCopy.PFTOPKPIGUID.Value = pObj.PFTOPKPIGUID.Value ;
						pObjCopy.ObjectGUID.Value = pObj.ObjectGUID.Value ;
						pObjCopy.TOPKPIGUID.Value = pObjCopy.PFTOPKPIGUID.Value ;
					}
				}
			}
		}

		#endregion

	}
}
