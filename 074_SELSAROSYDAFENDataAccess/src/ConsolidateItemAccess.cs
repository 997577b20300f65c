/*
 * Reads and writes ConsolidateItem rows, and answers questions about the item tree formed by
 * ConsolidateItemCode and FatherCode. A constructor resolves one connection string from a firm
 * code or a sample ID, and every command in the class runs on that single connection. Reads fill a
 * new ConsolidateItemData through the shared adapter. Inserts and updates push a caller's changed
 * ConsolidateItemData back through the same adapter, using stored-procedure commands that are
 * built on first use. The scalar checks and the cascade delete compose inline SQL whose table
 * names end in each sample ID, and they close the shared connection when they finish.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;

namespace SELSARO.SYDAFEN.DataAccess
{
	public class ConsolidateItemAccess:AccessBase
	{
		public const string CONSOLIDATEITEM_TABLE = "@ConsolidateItem";
		public const string CONSOLIDATEITEM_ID = "@ConsolidateItemID";
		public const string CONSOLIDATEITEM_CODE = "@ConsolidateItemCode";
		public const string FATHER_CODE = "@FatherCode";
		public const string CONSOLIDATEITEM_NAME = "@ConsolidateItemName";
		public const string SYSTEM_NAME = "@SystemName";
		public const string CONSOLIDATEITEM_TYPE = "@ConsolidateItemType";
		public const string TYPENAME = "@TypeName";
		public const string ISINCLUDE = "@IsInclude";
		public const string RATENAME = "@RateName";
		public const string STATUS="@Status";
		public const string STAMP = "@Stamp";
		
		public const string ROWCOUNT = "@RowCount";
		public const string ENDLEVEL = "@EndLevel";
		/// <summary>
		/// Error number handed to FindErrorByNumber when resolving or building the connection fails
		/// in either constructor.
		/// </summary>
		private const int ERROR_CONNECTTOPRIVATEDB= 2052;

		/// <summary>
		/// Shared by all adapter-based reads, inserts and updates. Dispose sets it to null, and the
		/// methods that test it then throw ObjectDisposedException.
		/// </summary>
		private SqlDataAdapter adapter;
		/// <summary>
		/// Each command field stays null until its builder runs for the first time. After that the
		/// same instance is reused, and only its parameter values change between calls.
		/// </summary>
		private SqlCommand loadCommand;
		private SqlCommand insertCommand;
		private SqlCommand updateCommand;
		private SqlCommand deleteCommand;
		private SqlCommand setStateCommand;
		private SqlCommand loadByCodeCommand;
		private SqlCommand loadByTypeCommand;
		private SqlCommand loadByIDCommand;
		private SqlCommand loadEndLevelByTypeCommand;
		private SqlCommand isEndLevelByIDCommand;
		private SqlCommand isEndLevelByCodeCommand;
		/// <summary>
		/// Created once per instance and shared by every command. Several methods close it in
		/// finally, so no method can rely on it staying open between calls.
		/// </summary>
		private SqlConnection connection;
		/// <summary>
		/// Looks up the connection string for the given firm code through DBConnString, seeded with
		/// the base class's account connection string.
		/// </summary>
		public ConsolidateItemAccess(string firmCode,string AccConnStr):base(AccConnStr)
        {
			adapter = new SqlDataAdapter();
			// Maps the adapter's default source table name "Table" to the ConsolidateItem data
			// table.
			adapter.TableMappings.Add("Table", "ConsolidateItem");
			try
			{
				string strConnection = new	DBConnString(GetAccConnStr()).GetPrivateCnnStrByFirmCode(firmCode);   
				connection = new SqlConnection (strConnection);
			}
			catch(Exception)
			{
				// Any failure while getting the string or creating the connection is replaced with
				// a CommonException looked up by ERROR_CONNECTTOPRIVATEDB, so the original
				// exception is not passed on.
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception =new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				exception.FindErrorByNumber(ERROR_CONNECTTOPRIVATEDB);
				throw exception;
			}
		}

		/// <summary>
		/// Same as the firm-code constructor, except that the connection string is chosen by sample
		/// ID.
		/// </summary>
		public ConsolidateItemAccess(int sampleID,string AccConnStr):base(AccConnStr)
		{
			adapter = new SqlDataAdapter();
			adapter.TableMappings.Add("Table", "ConsolidateItem");
			try
			{
				string strConnection = new	DBConnString(GetAccConnStr()).GetPrivateCnnStrBySampleID(sampleID);   
				connection = new SqlConnection (strConnection);
			}
			catch(Exception)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException exception =new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException();
				exception.FindErrorByNumber(ERROR_CONNECTTOPRIVATEDB);
				throw exception;
			}
		}
		
		public  void Dispose()
		{
			this.Dispose(true);
			GC. SuppressFinalize(true);
		}

		/// <summary>
		/// Releases the adapter, plus the connection of its current SelectCommand when one has been
		/// set. That connection is the shared one, because every select command is built on it.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;	
			if (adapter != null)
			{
				if(adapter.SelectCommand != null)
				{
					if(adapter.SelectCommand.Connection != null)
					{
						adapter.SelectCommand.Connection.Dispose();
					}
					adapter.SelectCommand.Dispose();
				}
				adapter.Dispose();
				adapter = null;
	
			}	
		}

		#region   method InsertConsolidateItem
		/// <summary>
		/// The insert procedure gets all item columns. ConsolidateItemID and Stamp are output
		/// parameters, so the values the procedure produces are written back into the inserted row
		/// through SourceColumn.
		/// </summary>
		private SqlCommand GetInsertCommand()
		{
			if (insertCommand == null) 
			{
				insertCommand=CreateSqlCommand("HB_CI_InsertConsolidateItem",connection); 
				insertCommand.CommandType=CommandType.StoredProcedure; 
				SqlParameterCollection parameters= insertCommand.Parameters; 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_ID,SqlDbType.Int)); 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_CODE,SqlDbType.NVarChar,20)); 
				parameters.Add(new SqlParameter(FATHER_CODE,SqlDbType.NVarChar,20)); 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_NAME,SqlDbType.NVarChar,40)); 
				parameters.Add(new SqlParameter(SYSTEM_NAME,SqlDbType.NVarChar,40)); 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_TYPE,SqlDbType.NChar,1)); 
				parameters.Add(new SqlParameter(TYPENAME,SqlDbType.NVarChar,40)); 
				parameters.Add(new SqlParameter(ISINCLUDE,SqlDbType.NChar,1)); 
				parameters.Add(new SqlParameter(RATENAME,SqlDbType.NVarChar,50));
				parameters.Add(new SqlParameter(STATUS,SqlDbType.NChar,1));
				parameters.Add(new SqlParameter(STAMP,SqlDbType.NVarChar,40)); 
                
				parameters[CONSOLIDATEITEM_ID].SourceColumn="ConsolidateItemID"; 
				parameters[CONSOLIDATEITEM_ID].Direction=ParameterDirection.Output;

				parameters[STAMP].SourceColumn = "Stamp"; 
				parameters[STAMP].Direction = ParameterDirection.Output; 

				parameters[CONSOLIDATEITEM_CODE].SourceColumn="ConsolidateItemCode"; 
				parameters[FATHER_CODE].SourceColumn="FatherCode"; 
				parameters[CONSOLIDATEITEM_NAME].SourceColumn="ConsolidateItemName"; 
				parameters[SYSTEM_NAME].SourceColumn="SystemName"; 
				parameters[CONSOLIDATEITEM_TYPE].SourceColumn="ConsolidateItemType"; 
				parameters[TYPENAME].SourceColumn="TypeName"; 
				parameters[ISINCLUDE].SourceColumn="IsInclude"; 
				parameters[RATENAME].SourceColumn="RateName";
				parameters[STATUS].SourceColumn="Status";
			}	
			return insertCommand; 
		}

		/// <summary>
		/// Sends the added rows of ciData to HB_CI_InsertConsolidateItem. It returns false if the
		/// data set holds row errors afterwards, and otherwise accepts all changes and returns
		/// true.
		/// </summary>
		public bool InsertConsolidateItem(ConsolidateItemData ciData)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			try
			{
				adapter.InsertCommand=GetInsertCommand(); 
				// Fill and Update open and close a closed connection themselves, so this method
				// does no connection handling.
				adapter.Update(ciData, "ConsolidateItem");
			}
			catch(Exception ex)
			{
				throw ex;
			}
			// Only the first row reported in error has its errors cleared. AcceptChanges is
			// skipped here, so the rows keep their pending state.
			if(ciData.HasErrors)
			{
				ciData.Tables["ConsolidateItem"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				ciData.AcceptChanges();
				return true;
			}
		}
		#endregion
		#region   method UpdateConsolidateItem
		/// <summary>
		/// Rows are updated without FatherCode, SystemName, Status or the ID. The Stamp parameter
		/// is InputOutput: the row's current Stamp is sent, and the value the procedure returns is
		/// written back to the row.
		/// </summary>
		private SqlCommand GetUpdateCommand()
		{
			if (updateCommand == null) 
			{
				updateCommand=CreateSqlCommand("HB_CI_UpdateConsolidateItem",connection); 
				updateCommand.CommandType=CommandType.StoredProcedure; 
				SqlParameterCollection parameters= updateCommand.Parameters; 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_CODE,SqlDbType.NVarChar,20)); 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_NAME,SqlDbType.NVarChar,40)); 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_TYPE,SqlDbType.NChar,1)); 
				parameters.Add(new SqlParameter(TYPENAME,SqlDbType.NVarChar,40)); 
				parameters.Add(new SqlParameter(ISINCLUDE,SqlDbType.NChar,1)); 
				parameters.Add(new SqlParameter(RATENAME,SqlDbType.NVarChar,50));
				parameters.Add(new SqlParameter(STAMP,SqlDbType.NVarChar,40));
				
				parameters[STAMP].SourceColumn = "Stamp";
				parameters[STAMP].Direction = ParameterDirection.InputOutput; 

				parameters[CONSOLIDATEITEM_CODE].SourceColumn="ConsolidateItemCode"; 
				parameters[CONSOLIDATEITEM_NAME].SourceColumn="ConsolidateItemName"; 
				parameters[CONSOLIDATEITEM_TYPE].SourceColumn="ConsolidateItemType"; 
				parameters[TYPENAME].SourceColumn="TypeName"; 
				parameters[ISINCLUDE].SourceColumn="IsInclude"; 
				parameters[RATENAME].SourceColumn="RateName";
				parameters[STAMP].SourceColumn="Stamp";
			}	
			return updateCommand; 
		}

		/// <summary>
		/// Works like InsertConsolidateItem, but uses the update command. Adapter commands set by
		/// earlier calls stay attached, so rows in other states are sent through them as well.
		/// </summary>
		public bool UpdateConsolidateItem(ConsolidateItemData ciData)
		{
			if (adapter == null)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}
			try
			{
				adapter.UpdateCommand=GetUpdateCommand(); 
				adapter.Update(ciData,"ConsolidateItem");
			}
			catch(Exception ex)
			{
				throw ex;
			}
			if(ciData.HasErrors)
			{
				ciData.Tables["ConsolidateItem"].GetErrors()[0].ClearErrors();
				return false;
			}
			else
			{
				ciData.AcceptChanges();
				return true;
			}
		}
		#endregion
		#region   method DeleteConsolidateItem
		/// <summary>
		/// The string ID is assigned to an Int parameter, so it is converted when the command runs.
		/// A non-numeric ID fails at execution, not here.
		/// </summary>
		private SqlCommand GetDeleteCommand(string ConsolidateItemID)
		{
			if (deleteCommand == null) 
			{
				deleteCommand=CreateSqlCommand("HB_CI_DeleteConsolidateItem",connection); 
				deleteCommand.CommandType=CommandType.StoredProcedure; 
				SqlParameterCollection parameters= deleteCommand.Parameters; 
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_ID,SqlDbType.Int));
			}	
			deleteCommand.Parameters[CONSOLIDATEITEM_ID].Value=ConsolidateItemID;
			return deleteCommand; 
		}

		/// <summary>
		/// Returns true when the procedure reports at least one affected row, and false when
		/// nothing matched.
		/// </summary>
		public bool DeleteConsolidateItem(string ConsolidateItemID)
		{
		   try
		   {
			   deleteCommand=GetDeleteCommand(ConsolidateItemID);
			   // Opens the shared connection only if it is not already open. The finally block
			   // closes it again in either case.
			   if (deleteCommand.Connection.State!=ConnectionState.Open)
				   deleteCommand.Connection.Open(); 
			   int rownum= deleteCommand.ExecuteNonQuery();
			   if(rownum > 0)
				   return true;
			   return false;
		   }
		   catch(Exception ex)
		   {
			   // The first SQL error's number selects the branch. 547 is SQL Server's
			   // constraint-conflict error, for example a row still referenced through a foreign
			   // key.
			   int errCount = ((SqlException)ex).Errors[0].Number;
			   if(errCount == 547) //外档
			   {
				   // A constraint conflict is turned into CommonException 109. All other errors
				   // are rethrown.
				   SELSARO.SYDAFEN.SystemFramework.UserException.CommonException c = new SELSARO.SYDAFEN.SystemFramework.UserException.CommonException(109);
				   throw c;
			   }
			   else
				   throw ex;
		   }
		   finally
		   {
			   deleteCommand.Connection.Close();
		   }
		}
		#endregion
		
		#region  方法 setState
		/// <summary>
		/// The integer state is assigned to the NChar Status parameter, so the value is converted
		/// to text when the command runs.
		/// </summary>
		private SqlCommand GetSetStateCommand(string consolidateItemID,int state)
		{
			if(setStateCommand == null)
			{
				setStateCommand = CreateSqlCommand("HB_CI_SetState",connection);
				setStateCommand.CommandType=CommandType.StoredProcedure;
				SqlParameterCollection parameters = setStateCommand.Parameters;
				parameters.Add(new SqlParameter(CONSOLIDATEITEM_ID,SqlDbType.Int));
				parameters.Add(new SqlParameter(STATUS,SqlDbType.NChar));
			}
			setStateCommand.Parameters[CONSOLIDATEITEM_ID].Value = consolidateItemID;
			setStateCommand.Parameters[STATUS].Value = state;
			return setStateCommand;
		}
		/// <summary>
		/// Runs HB_CI_SetState on the shared connection and returns true when at least one row
		/// changed. The connection is closed afterwards.
		/// </summary>
		public bool SetState(string consolidateItemID,int state)
		{
			try
			{
				setStateCommand = GetSetStateCommand(consolidateItemID,state);
				if(setStateCommand.Connection.State != ConnectionState.Open)
					setStateCommand.Connection.Open();
				int rownum = setStateCommand.ExecuteNonQuery();
				if(rownum > 0)
					return true;
				return false;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				setStateCommand.Connection.Close();
			}
		}
		#endregion
		#region   method GetLoadConsolidateItemByCode
		private SqlCommand GetLoadConsolidateItemByCodeCommand()
		{
			if (loadByCodeCommand == null) 
			{
				loadByCodeCommand=CreateSqlCommand("HB_CI_GetConsolidateItemByCode",connection); 
				loadByCodeCommand.CommandType=CommandType.StoredProcedure; 
				loadByCodeCommand.Parameters.Add(new SqlParameter(CONSOLIDATEITEM_CODE,SqlDbType.NVarChar,20)); 	
			}	
			return loadByCodeCommand; 
		}

		/// <summary>
		/// Returns a new ConsolidateItemData whose ConsolidateItem table holds whatever rows the
		/// procedure returns for the code. No match gives an empty table, not null.
		/// </summary>
		public ConsolidateItemData GetConsolidateItemByCode(string consolidateItemCode)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{ 
				adapter.SelectCommand=GetLoadConsolidateItemByCodeCommand(); 				
				adapter.SelectCommand.Parameters[CONSOLIDATEITEM_CODE].Value=consolidateItemCode; 
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				return ciData;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}
		#endregion
		#region   method GetLoadConsolidateItemByID
		private SqlCommand GetLoadConsolidateItemByIDCommand()
		{
			if (loadByIDCommand == null) 
			{
				loadByIDCommand=CreateSqlCommand("HB_CI_GetConsolidateItemByID",connection); 
				loadByIDCommand.CommandType=CommandType.StoredProcedure; 
				loadByIDCommand.Parameters.Add(new SqlParameter(CONSOLIDATEITEM_ID,SqlDbType.Int)); 		
			}	
			return loadByIDCommand; 
		}

		/// <summary>
		/// Same pattern as the lookup by code, but keyed by the integer ID given as a string.
		/// </summary>
		public ConsolidateItemData GetConsolidateItemByID(string ConsolidateItemID)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{ 
				adapter.SelectCommand=GetLoadConsolidateItemByIDCommand(); 				
				adapter.SelectCommand.Parameters[CONSOLIDATEITEM_ID].Value=ConsolidateItemID; 
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				return ciData;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}

		private SqlCommand GetLoadConsolidateItemListCommand()
		{
			if (loadCommand == null) 
			{
                loadCommand = CreateSqlCommand("HB_CI_GetAllConsolidateItemList",connection);
                loadCommand.CommandType = CommandType.StoredProcedure;
			}	
			return loadCommand; 
		}
		/// <summary>
		/// Fills every row that HB_CI_GetAllConsolidateItemList returns. This procedure takes no
		/// parameters.
		/// </summary>
		public ConsolidateItemData GetAllConsolidateItemList()
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{ 
				adapter.SelectCommand=GetLoadConsolidateItemListCommand(); 				
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				return ciData;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}
 		#endregion
		#region   method GetLoadConsolidateItemByType
		private SqlCommand GetLoadConsolidateItemByTypeCommand()
		{
			if (loadByTypeCommand == null) 
			{
				loadByTypeCommand=CreateSqlCommand("HB_CI_GetConsolidateItemByType",connection); 
				loadByTypeCommand.CommandType=CommandType.StoredProcedure; 
				loadByTypeCommand.Parameters.Add(new SqlParameter(CONSOLIDATEITEM_TYPE,SqlDbType.NChar,1)); 
				loadByTypeCommand.Parameters.Add(new SqlParameter(STATUS ,SqlDbType.NChar,1));
			}	
			return loadByTypeCommand; 
		}

		/// <summary>
		/// Filters by both type and status through the cached procedure command. The one-argument
		/// overload below uses inline SQL instead.
		/// </summary>
		public ConsolidateItemData GetConsolidateItemListByType(string type,string status)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{ 
				adapter.SelectCommand=GetLoadConsolidateItemByTypeCommand(); 				
				adapter.SelectCommand.Parameters[CONSOLIDATEITEM_TYPE].Value=type; 
				adapter.SelectCommand.Parameters[STATUS].Value = status;
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				return ciData;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}

		/// <summary>
		/// Builds a new ad hoc command on every call and leaves it as the adapter's SelectCommand.
		/// Later adapter-based reads replace it with their own commands.
		/// </summary>
		public ConsolidateItemData GetConsolidateItemListByType(string type)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			} 
			ConsolidateItemData ciData=new ConsolidateItemData(); 
            try
            { 
                SqlCommand sqlCommand = CreateSqlCommand();
                sqlCommand.Connection = connection;
                sqlCommand.Parameters.Add(CONSOLIDATEITEM_TYPE,type);
                // Selects ConsolidateItem columns for the given type. Stamp is converted to
                // datetime and formatted with style 121 as "yyyy-mm-dd hh:mi:ss.mmm" text, then
                // trimmed, so it comes back as a string.
                sqlCommand.CommandText = "Select ConsolidateItemID,ConsolidateItemCode,FatherCode,ConsolidateItemName,SystemName" 
                    +",ConsolidateItemType,TypeName,IsInclude,RateName,Status,RTRIM(CONVERT(nchar,CONVERT(datetime,Stamp),121)) as Stamp" 
                    +" from ConsolidateItem where ConsolidateItemType =@ConsolidateItemType";
                adapter.SelectCommand = sqlCommand;
                adapter.Fill(ciData.Tables["ConsolidateItem"]);
                return ciData;
            }
            catch(Exception ex)
            { 
                throw ex; 
            }
		}
		#endregion
		#region  方法GetLoadEndLevelConsolidateItemByType
		private SqlCommand GetLoadEndLevelConsolidateItemByTypeCommand()
		{
			if (loadEndLevelByTypeCommand == null) 
			{
				loadEndLevelByTypeCommand=CreateSqlCommand("HB_CI_GetEndLevelConsolidateItemByType",connection); 
				loadEndLevelByTypeCommand.CommandType=CommandType.StoredProcedure; 
				loadEndLevelByTypeCommand.Parameters.Add(new SqlParameter(CONSOLIDATEITEM_TYPE,SqlDbType.NChar,1)); 		
			}	
			return loadEndLevelByTypeCommand; 
		}

		/// <summary>
		/// Fills the rows that HB_CI_GetEndLevelConsolidateItemByType returns for the type. Only
		/// the type is sent; no status is passed.
		/// </summary>
		public ConsolidateItemData GetEndLevelConsolidateItemListByType(string type)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{ 
				adapter.SelectCommand=GetLoadEndLevelConsolidateItemByTypeCommand(); 				
				adapter.SelectCommand.Parameters[CONSOLIDATEITEM_TYPE].Value=type; 
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				return ciData;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}

		/// <summary>
		/// Returns the codes with the given status that no row uses as its FatherCode, which are
		/// the tree's leaves. For example, rows A01 and A0101 (father A01) return only A0101. No
		/// matching rows give an empty array.
		/// </summary>
		public string[] GetItemList(string status)
		{
			DataSet ds = new DataSet();
			string[] general;
			// STATUS is the literal "@Status", so the status is still sent as a parameter. The "is
			// not null" filter matters because NOT IN against a list containing NULL matches no
			// rows at all.
			string strCmd = "Select ConsolidateItemCode FROM ConsolidateItem where status = " + STATUS 
				+" and ConsolidateItemcode not in(select distinct fathercode from ConsolidateItem where fathercode is not null)";

			// This local adapter hides the field of the same name, so disposing it in finally
			// leaves the shared adapter intact. Closing the connection does affect the shared
			// connection.
			SqlDataAdapter adapter = null;
			try
			{
				adapter = new SqlDataAdapter(strCmd,connection);
				adapter.SelectCommand.Parameters.AddWithValue(STATUS, status);
				adapter.Fill(ds);
				
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (adapter != null)
				{
					if(adapter.SelectCommand != null)
					{
						if(adapter.SelectCommand.Connection != null)
						{
							adapter.SelectCommand.Connection.Close();

						}
						adapter.SelectCommand.Dispose();
					}
					adapter.Dispose();
					adapter = null;
	
				}	
			}
			// Copies the first column of each row, converted to a string, into an array of the
			// same length as the row count.
			general = new string[ds.Tables[0].Rows.Count];
			for(int i=0;i<ds.Tables[0].Rows.Count;i++)
			{
				general[i] = Convert.ToString(ds.Tables[0].Rows[i][0]);
			}
			return general;
		}
		#endregion
		#region  方法 IsEndLevelByID
		private SqlCommand IsConsolidateItemEndLevelByIDCommand()
		{
			if(isEndLevelByIDCommand == null)
			{
				isEndLevelByIDCommand = CreateSqlCommand("HB_CI_GetChildConsolidateItemByID",connection);
				isEndLevelByIDCommand.CommandType=CommandType.StoredProcedure;
				isEndLevelByIDCommand.Parameters.Add(new SqlParameter(CONSOLIDATEITEM_ID,SqlDbType.Int));
			}
				return isEndLevelByIDCommand;
		}
		/// <summary>
		/// The procedure returns an item's children. Any returned row means the item has children,
		/// so the method returns false; an empty result returns true.
		/// </summary>
		public bool IsConsolidateItemEndLevelByID(string ConsolidateItemID)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{
				adapter.SelectCommand=IsConsolidateItemEndLevelByIDCommand(); 				
				adapter.SelectCommand.Parameters[CONSOLIDATEITEM_ID].Value=ConsolidateItemID; 
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				int rowcount = ciData.Tables["ConsolidateItem"].Rows.Count;
				if(rowcount>0)
				{
					return false;
				}
				return true;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}
		#endregion

		#region　方法 IsEndLevelByCode
		private SqlCommand IsConsolidateItemEndLevelByCodeCommand()
		{
			if(isEndLevelByCodeCommand == null)
			{
				isEndLevelByCodeCommand = CreateSqlCommand("HB_CI_GetChildConsolidateItemByCode",connection);
				isEndLevelByCodeCommand.CommandType=CommandType.StoredProcedure;
				isEndLevelByCodeCommand.Parameters.Add(new SqlParameter(CONSOLIDATEITEM_CODE,SqlDbType.NVarChar,20));
			}
			return isEndLevelByCodeCommand;
		}
		/// <summary>
		/// Same test as the ID version, keyed by code: it returns true only when the procedure
		/// returns no rows.
		/// </summary>
		public bool IsConsolidateItemEndLevelByCode(string ConsolidateItemCode)
		{
			if (adapter == null) 
			{ 
				throw new ObjectDisposedException(GetType().FullName); 
			}
			ConsolidateItemData ciData=new ConsolidateItemData(); 
			try
			{
				adapter.SelectCommand=IsConsolidateItemEndLevelByCodeCommand(); 				
				adapter.SelectCommand.Parameters[CONSOLIDATEITEM_CODE].Value=ConsolidateItemCode; 
				adapter.Fill(ciData.Tables["ConsolidateItem"]);
				int rowcount = ciData.Tables["ConsolidateItem"].Rows.Count;
				if(rowcount>0)
				{
					return false;
				}
				return true;
			}
			catch(Exception ex)
			{
				throw ex; 
			}
		}
		#endregion

		#region 方法IsUsedByDraftOrVoucher
		/// <summary>
		/// Adds one count from VoucherItemTemplate to two counts per sample, from
		/// DraftDefine_&lt;id&gt; and EliminationVoucherItem_&lt;id&gt;. It returns true when the
		/// total is above zero.
		/// </summary>
		public bool IsUsedByDraftOrVoucher(string[] sampleIDAry, string itemCode)
		{
			// With no sample IDs the method returns false right away, without checking
			// VoucherItemTemplate either.
			if (sampleIDAry.Length == 0) 
				return false;

			// For samples "3" and "7", the statement is select (template count) + (DraftDefine_3
			// count) + (EliminationVoucherItem_3 count) + (DraftDefine_7 count) +
			// (EliminationVoucherItem_7 count) as Num. All counts share the one @ItemCode value.
			string strCmd = "select " +
				"(select count(VT.ItemID) from VoucherItemTemplate as VT where VT.ConsolidateItemCode=@ItemCode)"; 
			
			for (int i=0;i<sampleIDAry.Length;i++)
			{
				strCmd+=" + (select count(D.DraftDefineID) from DraftDefine_"+sampleIDAry[i].ToString()+" as D " +
					"where D.ColidateItemCode=@ItemCode)" +
					"  + (select count(EI.VoucherItemID) from EliminationVoucherItem_"+sampleIDAry[i].ToString()+" as EI " +
					"where EI.ConsolidateItemCode=@ItemCode)"; 
			}
			strCmd+= " as Num";
			
			SqlCommand cmd = CreateSqlCommand(strCmd, connection);			
			cmd.Parameters.AddWithValue("@ItemCode", itemCode ?? string.Empty);
			try
			{
				cmd.Connection.Open();
				// The sum of count() results is an int, so the boxed scalar unboxes directly to
				// int.
				int num = (int)cmd.ExecuteScalar();
				cmd.Connection.Close();
				if (num>0)
					return true;
				else
					return false;	
			}	
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd != null)
				{
					if (ConnectionState.Closed != cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd = null;
				 }
			}
		}
		#endregion

		#region DeleteERAndVoucherAndTradeByItemCode
		/// <summary>
		/// Deletes, in one transaction, the elimination data that references itemCode in every
		/// listed sample. Type "C" also removes the relations and the Trade_ rows, and type "R"
		/// also removes the relations and the ReadyRate_ rows.
		/// </summary>
		public bool DeleteERAndVoucherAndTradeByItemCode(string[] sampleIDAry, string itemCode, string itemType)
		{

			// An empty sample list returns true and deletes nothing, including the
			// EliminationRelate rows for types "C" and "R".
			if (sampleIDAry.Length == 0) 
				return true;
			string strCmd ="";
		
			// For each sample, voucher items are deleted before vouchers, because the item delete
			// finds its rows through vouchers that the second delete removes. A relation counts
			// when it names the code as debtor or lender item, or is a ChildID of such a relation.
			for(int i=0; i<sampleIDAry.Length;i++)
			{
				strCmd+=" delete from EliminationVoucherItem_"+sampleIDAry[i].ToString()
					+" where EliminationVoucherID in " 
					+" (select EliminationVoucherID from EliminationVoucher_"+sampleIDAry[i].ToString()
					+" where EliminationRelateID in " 
					+" (select EliminationRelateID from EliminationRelate " 
					+" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode) " 
					+" or EliminationRelateID in (select ChildID from EliminationRelate " 
					+" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode))"
					+" delete " 
					+" from EliminationVoucher_"+sampleIDAry[i].ToString()
					+" where EliminationRelateID in " 
					+" (select EliminationRelateID from EliminationRelate " 
					+" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode) " 
					+" or EliminationRelateID in (select ChildID from EliminationRelate " 
					+" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode)";

			}
			// EliminationRelate is deleted only after all the voucher deletes, because those
			// deletes locate their rows through EliminationRelate. Any type other than "C" or "R"
			// leaves the relations in place.
			if(itemType.Equals("C"))
			{
				strCmd+=" DELETE FROM EliminationRelate " +
					" WHERE  EliminationRelateID in " +
					" (select EliminationRelateID from EliminationRelate " +
					" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode) " +
					" or EliminationRelateID in (select ChildID from EliminationRelate " +
					" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode)";
				
				for (int i=0;i<sampleIDAry.Length;i++)
				{
					strCmd+=" DELETE FROM Trade_"+sampleIDAry[i].ToString()
						+" where ItemCode=@ItemCode";
				}
			}
			if(itemType.Equals("R"))
			{
				strCmd+=" DELETE FROM EliminationRelate " +
					" WHERE  EliminationRelateID in " +
					" (select EliminationRelateID from EliminationRelate " +
					" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode) " +
					" or EliminationRelateID in (select ChildID from EliminationRelate " +
					" where debtoritemcode = @ItemCode or lenderItemCode = @ItemCode)";
				
				for (int i=0;i<sampleIDAry.Length;i++)
				{
					strCmd+=" DELETE FROM ReadyRate_"+sampleIDAry[i].ToString()
						+" where ItemCode=@ItemCode";
				}


			}
			
			// The connection must be open before BeginTransaction. The whole batch runs as one
			// command inside that transaction.
			if (connection.State != ConnectionState.Open) 
				connection.Open();
			// On any failure the batch is rolled back, so no sample is left half-deleted. The
			// connection is closed in either case.
			SqlTransaction tr = connection.BeginTransaction();
			SqlCommand cmd = CreateSqlCommand(strCmd, connection,tr);			
			cmd.Parameters.AddWithValue("@ItemCode", itemCode ?? string.Empty);
			try
			{
				cmd.ExecuteNonQuery(); 
				tr.Commit();
				return true;
			}	
			catch(Exception ex)
			{
				tr.Rollback();
				throw ex; 
			}
			finally
			{
				if (cmd != null)
				{
					if (ConnectionState.Closed != cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd = null;
				 }
			}
		}
		#endregion

		/// <summary>
		/// Returns true when at least one row has a FatherCode in the list, meaning some listed
		/// code has children.
		/// </summary>
		public bool IsIncludeFatherItem(System.Collections.ArrayList ItemCodes)
		{
			string code = "";
			for(int i=0; i<ItemCodes.Count; i++)
			{
				code += "@Code" + i + ",";
			} 
			// Removes the trailing comma. For three codes, "@Code0,@Code1,@Code2," becomes
			// "@Code0,@Code1,@Code2". An empty list makes the length -1, so Substring throws
			// ArgumentOutOfRangeException.
			code = code.Substring(0, code.Length-1);

			string sqlString = "select count(*) from ConsolidateItem where FatherCode in (" + code + ")";
			
			SqlCommand cmd = AccessBase.CreateSqlCommand(sqlString, connection);		
			for(int i=0; i<ItemCodes.Count; i++)
			{
				// Binds each placeholder to the matching list element converted with ToString, so
				// the codes are passed as parameters and not written into the SQL text.
				cmd.Parameters.AddWithValue("@Code" + i, ItemCodes[i].ToString());
			}
			
			try
			{
				cmd.Connection.Open();
				int num = (int)cmd.ExecuteScalar();
				cmd.Connection.Close();

				if (num>0)
					return true;
				else
					return false;
			
			}	
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cmd != null)
				{
					if (ConnectionState.Closed != cmd.Connection.State)
					{
						cmd.Connection.Close();
					}
					cmd.Dispose();
					cmd = null;
				}
			}
		}
	}
}
