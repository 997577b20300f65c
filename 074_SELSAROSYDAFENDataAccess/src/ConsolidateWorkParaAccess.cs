/*
 * Stores and loads each user's consolidation work parameters: one parent row in
 * ConsolidateWorkPara, child rows in ConsolidateWorkParaSon, and a per-user integer in
 * HB_UserQYPara. One stored procedure returns two result sets, and the adapter maps them to the
 * parent and child tables. DealPeriod then fills the display column DuringInPage. Saving first
 * confirms that the referenced consolidation instance exists, then deletes the user's old
 * parameters and writes the parent and child rows in one transaction. Each query or write opens
 * its own SqlConnection from GetAccConnStr and closes it before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
namespace SELSARO.SYDAFEN.DataAccess
{
	/// <summary>
	/// Summary description for ConsolidateWorkPara.
	/// </summary>
	public class ConsolidateWorkParaAccess : AccessBase
	{
	

		
		#region 参数常量，sqlCommand等

		/// <summary>
		/// These names serve both as placeholders in the SQL text and as SqlParameter names. The
		/// SQL strings join only these names, so the values always travel as parameters.
		/// </summary>
		private const string USERCODE = "@UserCode";
        private const string INSTANCE_ID = "@InstanceID";
		private const string SAMPLE_ID = "@SampleID";
		private const string SAMPLE_NAME = "@SampleName";
		private const string SAMPLE_TYPE = "@SampleType";
        private const string SORT_ID = "@SortID";
		private const string SORT_NAME = "@SortName";
		private const string FIRM_SORT_ID = "@FirmSortID";
		private const string DURING = "@During";
		private const string DURINGINPAGE = "@DuringInPage";
		private const string FATHERFIRM_CODE = "@FatherFirmCode";
		private const string FATHERFIRM_NAME = "@FatherFirmName";
		private const string JOINFIRM_CODE = "@JoinFirmCode";
		private const string JOINFIRM_NAME = "@JoinFirmName";
		private const string REPORTFIRMSTAMP = "@ReportFirmStamp";
        private const string BRANCHCODE = "@BranchCode";
        private const string BRANCHNAME = "@BranchName";
		private const string INSTANCE_STAMP = "@InstanceStamp";
		private const string FIRM_SORT_VERSION_ID = "@FirmSortVersionID";

		private const int ERROR_CONNECTTOPRIVATEDB = 2052;
		/// <summary>
		/// Error code passed to CommonException when the instance named by the parameters cannot be
		/// found.
		/// </summary>
		private const long ERROR_NOTEXIST_INSTANCEID = 1087;
		private	SqlDataAdapter adapter;
		#endregion

        /// <summary>
        /// The two mappings send the first result set to ConsolidateWorkPara and the second to
        /// ConsolidateWorkParaSon, which lets one Fill load both tables.
        /// </summary>
        public ConsolidateWorkParaAccess(string AccConnStr):base(AccConnStr)
        {
			
			adapter=new SqlDataAdapter();
			adapter.TableMappings.Add("Table","ConsolidateWorkPara");
			adapter.TableMappings.Add("Table1","ConsolidateWorkParaSon");
		}

        #region 处理期间问题
        /// <summary>
        /// Splits During on '-' into year, month and day parts and writes readable text into
        /// DuringInPage. For example, type S with parts yyyy and 04 gives yyyy followed by 年2季度,
        /// and type M with month 3 gives yyyy年3月.
        /// </summary>
        private ConsolidateWorkParaData DealPeriod(ConsolidateWorkParaData  workPara)
        {
		
            DataTable table = workPara.Tables["ConsolidateWorkPara"];
            int flag = table.Rows.Count;
			

            for (int i= 0; i<flag; i++)
            {
                string during = SYDAFENString.ToString(table.Rows[i]["During"]); 
                string Sample = SYDAFENString.ToString(table.Rows[i]["SampleType"]);
                char[] sep = new char[]{'-'};
                string[] dWorks = during.Split(sep);
                // The type checks are independent ifs. A SampleType other than Y, H, S, M or D
                // leaves DuringInPage as it was loaded.
                if (Sample.Equals("Y"))
                {
                    table.Rows[i]["DuringInPage"] = dWorks[0] + "年";
                }
                if (Sample.Equals("H"))
                {
                    // Month 1 or 01 counts as the first half. Any other month text, including an
                    // unexpected one, counts as the second half.
                    if (dWorks[1].Equals("1") || dWorks[1].Equals("01"))
                        table.Rows[i]["DuringInPage"] = dWorks[0] + "年上半年";
                    else
                        table.Rows[i]["DuringInPage"] = dWorks[0] + "年下半年";

                }
                if (Sample.Equals("S"))
                {
                    // Months 1, 4 and 7, with or without a leading zero, map to quarters 1 to 3.
                    // Any other month maps to quarter 4.
                    if (dWorks[1].Equals("1") || dWorks[1].Equals("01"))
                        table.Rows[i]["DuringInPage"] = dWorks[0] + "年1季度";
                    else if (dWorks[1].Equals("4") || dWorks[1].Equals("04"))
                        table.Rows[i]["DuringInPage"] = dWorks[0] + "年2季度";
                    else if (dWorks[1].Equals("7") || dWorks[1].Equals("07"))
                        table.Rows[i]["DuringInPage"] = dWorks[0] + "年3季度";
                    else
                        table.Rows[i]["DuringInPage"] = dWorks[0] + "年4季度";
                }
                if (Sample.Equals("M"))
                {
                    table.Rows[i]["DuringInPage"] = dWorks[0] + "年" + dWorks[1] + "月";
                }
                if (Sample.Equals("D"))
                {
                    // D needs three parts. A During with fewer parts than its type reads throws
                    // IndexOutOfRangeException, and the same holds for H, S and M with fewer than
                    // two parts.
                    table.Rows[i]["DuringInPage"] = dWorks[0] + "年" + dWorks[1] + "月" + dWorks[2] + "日";
                }

             }

            return workPara;
        }
        #endregion
		
		#region 获取模版工作参数
		/// <summary>
		/// 根据用户代码查询汇总工作参数（包括母表和子表）
		/// </summary>
		/// <param name="userCode">用户代码</param>
		/// <returns>汇总工作参数对象</returns>
		public ConsolidateWorkParaData GetConsolidateWorkParaByUsercCode(string userCode)
		{
            
           
			if(null==adapter)
			{
				throw new System.ObjectDisposedException(this.GetType().FullName);
			}
			try
			{
                ConsolidateWorkParaData workPara = new ConsolidateWorkParaData();

                // A new command with a new connection is built on every call, so the parameter
                // list starts empty.
                adapter.SelectCommand = CreateSqlCommand();
                adapter.SelectCommand.Connection = new SqlConnection(GetAccConnStr());

                adapter.SelectCommand.CommandText = "HB_SORT_GetConsolidateWorkParaByUserCode";
                adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter(USERCODE,SqlDbType.NVarChar,20);
                adapter.SelectCommand.Parameters.Add(param);
                adapter.SelectCommand.Parameters[USERCODE].Value = userCode;
               
				// One Fill loads both tables through the mappings. An unknown user code gives
				// empty tables rather than an error.
				adapter.Fill(workPara);


                workPara = DealPeriod(workPara);	

                return	workPara;
			}
			catch(Exception e)
			{
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
				throw e;
			}
			finally
			{
				if(ConnectionState.Closed!=adapter.SelectCommand.Connection.State)
				{
					adapter.SelectCommand.Connection.Close();
				}
			}
		}
		#endregion


		#region 设置模版工作参数及企业报表标识
		#region 子表command
		/// <summary>
		/// No connection is set here. InsertWorkPara assigns cnn so that the child inserts share
		/// its transaction.
		/// </summary>
		private SqlCommand GetInsertCommand_son()
		{
			SqlCommand command=AccessBase.CreateSqlCommand();

			command.CommandText="HB_SORT_InsertWorkPara_son";
			command.CommandType=CommandType.StoredProcedure;

			AddSqlParam_son(command);
			return command;
		}


		/// <summary>
		/// SourceColumn binds each parameter to a ConsolidateWorkParaSon column, and adapter.Update
		/// reads those columns from every row it inserts.
		/// </summary>
		private SqlCommand AddSqlParam_son(SqlCommand command)
		{
			SqlParameterCollection cols=command.Parameters;
	
			cols.Add(new SqlParameter(USERCODE,SqlDbType.NVarChar,40));
			cols.Add(new SqlParameter(JOINFIRM_CODE,SqlDbType.NVarChar,4));
			cols.Add(new SqlParameter(JOINFIRM_NAME,SqlDbType.NVarChar,20));
			cols.Add(new SqlParameter(REPORTFIRMSTAMP,SqlDbType.NVarChar,128));
		    cols.Add(new SqlParameter(BRANCHCODE,SqlDbType.NVarChar,20));
		    cols.Add(new SqlParameter(BRANCHNAME,SqlDbType.NVarChar,20));
			
			cols[USERCODE].SourceColumn="UserCode";
			cols[JOINFIRM_CODE].SourceColumn="JoinFirmCode";
			cols[JOINFIRM_NAME].SourceColumn="JoinFirmName";
			cols[REPORTFIRMSTAMP].SourceColumn="ReportFirmStamp";
            cols[BRANCHCODE].SourceColumn="BranchCode";
            cols[BRANCHNAME].SourceColumn="BranchName";

			return command;
		}


		
		#endregion

		#region 直接执行sql语句
		/// <summary>
		/// Attaches the caller's connection, so the command can join a transaction opened on it.
		/// </summary>
		private SqlCommand GetCommand(string ProcedureName,SqlConnection cnn)
		{
			SqlCommand command=AccessBase.CreateSqlCommand();
			command.Connection = cnn;

			command.CommandText=ProcedureName;
			command.CommandType=CommandType.StoredProcedure;

			return command;
		}
		#endregion

		/// <summary>
		/// 向数据库中存入工作参数
		/// </summary>
		/// <param name="workData">工作参数的数据集</param>
		/// <returns>更新成功返回true，否则返回false</returns>
		public bool InsertWorkPara(ConsolidateWorkParaData workData)
		{
			if(null==adapter)
			{
				throw new System.ObjectDisposedException(this.GetType().FullName);
			}
			// Only row 0 of the parent table is saved. An empty table throws
			// IndexOutOfRangeException here, before any database work.
			string userCode=SYDAFENString.ToString(workData.Tables["ConsolidateWorkPara"].Rows[0]["UserCode"]);
			
			DataRow row = workData.Tables["ConsolidateWorkPara"].Rows[0];
				
			string sql="INSERT INTO ConsolidateWorkPara (UserCode, InstanceID, SampleID, SortID,"; 
			sql+="FirmSortID, SortName, During, FatherFirmCode,FatherFirmName,InstanceStamp,FirmSortVersionID) "; 
			sql+="	VALUES (";
			sql+=USERCODE+","+INSTANCE_ID+","+SAMPLE_ID+","+SORT_ID+",";
			sql+=FIRM_SORT_ID+","+SORT_NAME+","+DURING+","+FATHERFIRM_CODE+",";
			sql+=FATHERFIRM_NAME+","+INSTANCE_STAMP+","+FIRM_SORT_VERSION_ID;
			sql+=")";


			SqlConnection cnn=new SqlConnection(GetAccConnStr());
			SqlCommand cmd=new SqlCommand(sql);
			cmd.Connection=cnn;
			// ToString turns a DBNull cell into an empty string, so these text columns are written
			// as empty text and not NULL. The other columns pass the raw cell value.
			cmd.Parameters.AddWithValue(USERCODE,row["UserCode"].ToString());
			cmd.Parameters.AddWithValue(INSTANCE_ID,row["InstanceID"]);
			cmd.Parameters.AddWithValue(SAMPLE_ID,row["SampleID"]);
			cmd.Parameters.AddWithValue(SORT_ID,row["SortID"]);
			cmd.Parameters.AddWithValue(FIRM_SORT_ID,row["FirmSortID"]);
			cmd.Parameters.AddWithValue(SORT_NAME,row["SortName"].ToString());
			cmd.Parameters.AddWithValue(DURING,row["During"].ToString());
			cmd.Parameters.AddWithValue(FATHERFIRM_CODE,row["FatherFirmCode"].ToString());
			cmd.Parameters.AddWithValue(FATHERFIRM_NAME,row["FatherFirmName"].ToString());
			cmd.Parameters.AddWithValue(INSTANCE_STAMP,row["InstanceStamp"].ToString());
			cmd.Parameters.AddWithValue(FIRM_SORT_VERSION_ID,row["FirmSortVersionID"]);


			SqlCommand insertCommand=GetInsertCommand_son();
			insertCommand.Connection=cnn;
			SqlCommand deleteCommand=GetCommand("HB_SORT_DeleteWorkParaByUserCode",cnn);
			SqlParameter param=deleteCommand.Parameters.Add(USERCODE,SqlDbType.NVarChar,40);
			param.Value = userCode;
			
			SqlTransaction trans = null;
			try
			{
                DataTable table = workData.Tables["ConsolidateWorkPara"];
                string sampleId = SYDAFENString.ToString(table.Rows[0]["SampleID"]);
                string instanceID = SYDAFENString.ToString(table.Rows[0]["InstanceID"]);

                // The instance check uses its own access object and runs before cnn is opened. A
                // missing instance therefore throws CommonException 1087 before anything is
                // deleted.
                ConsolidateInstanceAccess instAccess = new ConsolidateInstanceAccess(GetAccConnStr());
                try
                {
                   ConsolidateInstanceData instdata = instAccess.GetConsolidateInstanceByID(sampleId, instanceID);
                    int flag1 = instdata.Tables["ConsolidateInstance"].Rows.Count;
                    if (flag1 == 0)
                    {
                        CommonException ex = new CommonException(ERROR_NOTEXIST_INSTANCEID);
                        throw ex;
                    }
                }
                finally
                {
                    if (instAccess != null) instAccess.Dispose();
                }
				cnn.Open();
				// The user's old parameters are deleted first, so the parent insert and child
				// inserts replace the previous set instead of adding to it. All three commands
				// share trans and roll back together.
				trans=cnn.BeginTransaction();

				deleteCommand.Transaction=trans;
				deleteCommand.ExecuteNonQuery();
				
				cmd.Transaction=trans;
				cmd.ExecuteNonQuery();

				SqlCommandBuilder cb = new SqlCommandBuilder(adapter);
                adapter.InsertCommand = insertCommand;
				
				adapter.InsertCommand.Transaction = trans;
				// Only Added rows of ConsolidateWorkParaSon are written through insertCommand.
				adapter.Update(workData,"ConsolidateWorkParaSon");
				trans.Commit();
			}
			catch(Exception m)
			{
				if(trans!=null)
				{
					trans.Rollback();
				}
				throw m;
			}

			finally
			{
				// cmd.Connection is cnn, so this closes the connection used by all three commands.
				if(ConnectionState.Closed!=cmd.Connection.State)
				{
					cmd.Connection.Close();
				}
			}
			return  true;
		}


  /// <summary>
  /// 保存企业报表参数
  /// </summary>
  /// <param name="strUserCode">用户代码</param>
  /// <param name="intQYPara">企业报表标识</param>
  /// <returns>成功返回true．否则抛出异常</returns>
  public bool  InsertQYPara(string strUserCode,int intQYPara)
  {
   // One batch removes the user's existing rows and then inserts the new value. A null user code
   // is stored as an empty string.
   string sql=" delete from HB_UserQYPara where UserCode="+USERCODE+
    " insert into "+
    "  HB_UserQYPara(QyPara,UserCode) "+
    " Values(@QyPara,"+USERCODE+")";

   SqlCommand cmd=null;
   SqlConnection cnn=new SqlConnection(GetAccConnStr());
   try
   {
    cmd=AccessBase.CreateSqlCommand(sql,cnn);
    cmd.Parameters.AddWithValue(USERCODE,strUserCode??string.Empty);
    cmd.Parameters.AddWithValue("@QyPara",intQYPara);
    cmd.Connection.Open();
    int result=cmd.ExecuteNonQuery();
    cmd.Connection.Close();
    return true;
   }
   catch(Exception m)
   {
    throw m;
   }
   finally
   {
    if(cmd!=null)
    {
     if(cmd.Connection!=null)
     {
      cmd.Connection.Dispose();
     }
     cmd.Dispose();
    }
   }
  }
  /// <summary>
  /// 获取保存的企业参数
  /// </summary>
  /// <param name="strUserCode">用户代码</param>
  /// <returns>成功返回取得的值（否则抛出异常）</returns>
  public int GetQYPara(string strUserCode)
  {
   string sql=" Select IsNull(QyPara,0) From HB_UserQYPara Where UserCode="+USERCODE;

   SqlConnection cnn=new SqlConnection(GetAccConnStr());
   SqlCommand cmd=null;
   try
   {
    cmd=AccessBase.CreateSqlCommand(sql,cnn);
    cmd.Parameters.AddWithValue(USERCODE,strUserCode??string.Empty);
    cmd.Connection.Open();
    object objValue=null;
    objValue=cmd.ExecuteScalar();
    cmd.Connection.Close();
    // ExecuteScalar returns null when the user has no row, which yields -1. A row whose QyPara is
    // NULL yields 0 through IsNull.
    if(objValue==null)return -1;
    return  int.Parse(objValue.ToString());
   }
   catch(Exception m)
   {
    throw m;
   }
   finally
   {
    if(cmd!=null)
    {
     if(cmd.Connection!=null)
     {
      cmd.Connection.Dispose();
     }
     cmd.Dispose();
    }
   }
  }
		#endregion


		#region 是否修改过工作参数
		/// <summary>
		/// 是否修改过工作参数
		/// </summary>
		/// <param name="operfirmCode">操作企业的代码</param>
		/// <param name="userCode">用户代码</param>
		/// <returns>没有工作参数返回EmptyWorkPara，否则返回DontNeedChange</returns>
		public SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus IsChangeWorkPara(string operfirmCode,string userCode)
		{
			// Loads the full parameter set, DealPeriod included. The status depends only on
			// whether a parent row exists.
			ConsolidateWorkParaData workdata=new ConsolidateWorkParaData();
			workdata=GetConsolidateWorkParaByUsercCode(userCode);
			DataTable dtCWP=workdata.Tables["ConsolidateWorkPara"];
			DataTable dtCWPS=workdata.Tables["ConsolidateWorkParaSon"];
			if(dtCWP.Rows.Count==0)
				return SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus.EmptyWorkPara;
			else
			{
				string sampleID=SYDAFENString.ToString(dtCWP.Rows[0]["SampleID"]);
				string During=SYDAFENString.ToString(dtCWP.Rows[0]["During"]);
				return SELSARO.SYDAFEN.Common.Enum.InstanceEnum.WorkParaStatus.DontNeedChange;
			}
		}
		#endregion

		/// <summary>
		/// 取得公共库的链接
		/// </summary>
		/// <returns>公共库的链接</returns>
		private SqlConnection GetPublicDbConnection()
		{
			// Returns an unopened connection built from the same string as the other methods. The
			// caller must open and dispose it.
			string connectstring=GetAccConnStr();
            
			return new SqlConnection(connectstring);;
		}

	}
}
