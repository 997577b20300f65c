/*
 * Builds SqlCommand objects for resource-list header rows in crp_resourcelist, their detail rows
 * in crp_resourcelistdetail and a resource quantity lookup; the commands are only built here,
 * never given a connection or run. The select, insert, update and delete commands map each
 * parameter to a DataRow source column and row version, so they suit a data adapter that fills a
 * table and writes changes back. Update and delete match on the stored Ufts timestamp as well as
 * the key, so a row changed since it was read is not touched. The first, last, previous and next
 * queries walk the lists in the order of their part's InvCode and Free1 to Free10; previous and
 * next get their range condition from _partKeyCompare. The Hashtable overloads build the same text
 * and also store a KeyUser entry when given a table.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.CRP
{
	#region ResourceList
	/// <summary>
	/// 资源需求数据集 实现
	/// </summary>
	public class SQLCResourceList : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection
	{
		public SQLCResourceList():base(){}
	
		//获取第一个资源需求的Id
		protected SqlCommand _newFirstResListId()
		{	
			// The inner join to bas_part gives the sort key, so a list whose PartId has no
			// bas_part row is never returned; with no rows the reader is empty.
			SqlCommand command = new SqlCommand("SELECT Top 1 crp_resourcelist.ResListId "
				+ " FROM crp_resourcelist"
				+ " ,bas_part p1 "
				+" WHERE crp_resourcelist.PartId=p1.PartId"
				+" Order By P1.InvCode,P1.Free1,P1.Free2,P1.Free3,P1.Free4,P1.Free5,P1.Free6,P1.Free7,P1.Free8,P1.Free9,P1.Free10");
			return command;
		}

		// Builds a condition that holds when part p1 sorts strictly before (op "<") or after
		// (op ">") part p2 on InvCode and Free1 to Free10, with NULL lowest as in ORDER BY.
		private static string _partKeyCompare(string op)
		{
			// The seed is false, so two parts whose eleven key columns are all equal, or both
			// NULL, never satisfy the strict comparison.
			string cond = "1=0";
			// The loop runs from Free10 up to InvCode, so each pass wraps the condition built so
			// far and InvCode ends up outermost as the most significant column. For op "<" with
			// both InvCodes 'A', p1.Free1 NULL and p2.Free1 'x', the InvCode test falls through to
			// equality, then the Free1 null case is true and the whole condition holds.
			for (int i = 10; i >= 0; i--)
			{
				string col = i == 0 ? "InvCode" : "Free" + i;
				string a = "p1." + col, b = "p2." + col;
				// A plain comparison is unknown when either side is NULL, so this branch adds the
				// ordering explicitly: for "<" only p1 NULL against p2 non-NULL counts as before,
				// for ">" the reverse.
				string nullCase = op == "<" ? "(" + a + " IS NULL AND " + b + " IS NOT NULL)" : "(" + a + " IS NOT NULL AND " + b + " IS NULL)";
				// A column decides when it differs or differs in nullness; only when it is equal
				// or both NULL does the test move on to the less significant columns already in
				// cond.
				cond = "(" + a + op + b + " OR " + nullCase + " OR ((" + a + "=" + b + " OR (" + a + " IS NULL AND " + b + " IS NULL)) AND " + cond + "))";
			}
			// The leading " And " lets callers append the result directly after their other WHERE
			// terms.
			return " And " + cond;
		}

		//获取CurrentId所对应的上一条资源需求的Id
		protected SqlCommand _newPrevResListId()
		{
			// Passing null skips the KeyUser entry, so these overloads return the same command
			// text without touching any table.
			return _newPrevResListId(null);
		}

		//获取CurrentId所对应的下一条资源需求的Id
		protected SqlCommand _newNextResListId()
		{
			return _newNextResListId(null);
		}

		//获取最后一个资源需求的Id
		protected SqlCommand _newLastResListId()
		{
			// Mirrors the first-list query with every sort column descending, so the top row is
			// the list whose part sorts last.
			SqlCommand command = new SqlCommand("SELECT Top 1 crp_resourcelist.ResListId "
				+" FROM crp_resourcelist"
				+" ,bas_part p1 "
				+" WHERE crp_resourcelist.PartId=p1.PartId"
				+" Order By P1.InvCode Desc,P1.Free1 Desc,P1.Free2 Desc,P1.Free3 Desc,P1.Free4 Desc,P1.Free5 Desc,P1.Free6 Desc,P1.Free7 Desc,P1.Free8 Desc,P1.Free9 Desc,P1.Free10 Desc");
			return command;
		}

        /// <summary>
        /// 根据物料id查找对应的资源需求列表
        /// </summary>
        protected SqlCommand _newGetIdByPartId()
        {
            // No source column is mapped, so the caller sets @PartId.Value; the reader may hold no
            // row, one row or several rows for one part.
            SqlCommand command = new SqlCommand("SELECT ResListId from crp_resourcelist where PartId = @PartId");
            command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4));
            return command;
        }
		protected SqlCommand _newDefaultSelectResList()
        {
            SqlCommand command = null;          
        
            
            
                // Ufts is read here so that the update and delete commands can compare it as the
                // row's original version.
                command = new SqlCommand("SELECT ResListId AS ResListId, PartId AS PartId , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts "
                 +" , VTid AS VTid"
                 +" FROM crp_resourcelist ResList"
                 +" WHERE (ResListId = @ResListId)");  
            
            // DataRowVersion.Default takes the current value of a row, or the proposed value while
            // the row is being edited.
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Default, null));
            return command;
        }
		protected SqlCommand _newDefaultInsertResList()
        {
            SqlCommand command = null;              
            
            // ResListId is written from the row rather than generated by this statement, so the
            // caller must fill it before the insert runs.
            command = new SqlCommand("INSERT INTO crp_resourcelist"
                + "(ResListId, PartId , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount "
				+" , VTid"
                + ") values "
                + "(@ResListId, @PartId, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount "
				+" , @VTid"
                + ")");
            // The statement also names @CreateDate through @UpdCount and @VTid, which this method
            // does not add itself but leaves to the two helper calls below.
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", DataRowVersion.Current, null));
            CommonCMDParameters.Add_ModifyLog(command);
            CommonCMDParameters.Add_VTID(command);
            return command;
        }
		protected SqlCommand _newDefaultUpdateResList()
        {
            SqlCommand command = null;          
        
            
            
                // Ufts is not in the SET list; the WHERE clause makes the update affect zero rows
                // when the stored timestamp differs from the one read.
                command = new SqlCommand("UPDATE crp_resourcelist SET PartId = @PartId, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount "
				+" , VTid = @VTid"
                + " WHERE ResListId = @ResListId AND (Ufts = @Ufts)");  
            
            command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 4, ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PartId", DataRowVersion.Current, null));
            CommonCMDParameters.Add_ModifyLog(command);   
            CommonCMDParameters.Add_VTID(command);
            // The key is bound to the Original version, so the row is found by the id it was
            // loaded with even if the current value in the DataRow was edited.
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Original, null));
            // Ufts is also taken from the Original version, since that is the value that was read
            // from the database with the row.
            command.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            return command;
        }
		protected SqlCommand _newDefaultDeleteResList()
        {
            SqlCommand command = null;         
        
            
            // Like the update, this deletes nothing when the row's Ufts changed after it was read,
            // and a data adapter treats zero affected rows as a concurrency conflict.
            command = new SqlCommand("DELETE FROM crp_resourcelist"
                + " WHERE (ResListId = @ResListId) AND (Ufts = @Ufts)");  
            
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Original, null));
            command.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            return command;
        }
		
		
		protected SqlCommand _newDefaultSelectResListDetail()
        {
            SqlCommand command = null;          
        
            
            
                // Qty is returned under the alias UseQty, and the insert and update commands map
                // @UseQty back to the Qty column. The inner joins drop detail rows whose WcId or
                // ResId has no work center or resource row, and the rows come back ordered by work
                // center code and then resource code.
                command = new SqlCommand("SELECT r.ResListDId AS ResListDId, r.ResListId AS ResListId, r.WcId AS WcId, r.ResId AS ResId, " +
                " r.BaseType AS BaseType, r.BaseQtyN AS BaseQtyN, r.BaseQtyD AS BaseQtyD, r.OffSet AS OffSet," +
                " r.SourcePartId As SourcePartId,"+
                " r.Qty AS UseQty,"+
                " r.OpSeq AS OpSeq,"+
                " r.WorkHr AS WorkHr,"+
                " r.EffRate AS EffRate,"+
                " r.SourceType AS SourceType,"+
                " r.Ufts AS Ufts " +
                " FROM crp_resourcelistdetail r,sfc_WorkCenter w,sfc_resource s" +
                " WHERE " +
                " (ResListId = @ResListId)"+
                " and r.WcId=w.WcId"+
                " and r.ResId=s.ResId"+
                " Order By w.WcCode,s.ResCode");  
            
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Default, null));
            return command;
        }
		protected SqlCommand _newDefaultInsertResListDetail()
        {
            SqlCommand command = null;              
            
            // ResListDId comes from the row, not from the database, so each detail row needs its
            // id set before the insert.
            command = new SqlCommand("INSERT INTO crp_resourcelistdetail"
                + "(ResListDId, ResListId, WcId, ResId, BaseType, BaseQtyN, BaseQtyD, OffSet, "+
                " SourcePartId,Qty,OpSeq,WorkHr,EffRate,SourceType) values "
                + "(@ResListDId, @ResListId, @WcId, @ResId, @BaseType, @BaseQtyN, @BaseQtyD, @OffSet, "+
                "@SourcePartId ,"+
                "@UseQty,"+
                "@OpSeq,"+
                "@WorkHr,"+
                "@EffRate,"+
                "@SourceType)");
            // SqlClient binds parameters by name, so the order in which they are added need not
            // follow the column list in the statement.
            command.Parameters.Add(new SqlParameter("@ResListDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListDId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@BaseType", SqlDbType.TinyInt, 1, ParameterDirection.Input, false, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@BaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@BaseQtyD", SqlDbType.Decimal, 13, ParameterDirection.Input, false, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@OffSet", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(0)), "OffSet", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@SourcePartId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SourcePartId", DataRowVersion.Current, null));
            // The source column is UseQty, the alias used by the detail select, while the target
            // column in the statement is Qty.
            command.Parameters.Add(new SqlParameter("@UseQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "UseQty", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NVarChar, 4, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "OpSeq", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "WorkHr", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@EffRate",SqlDbType.Decimal,13,ParameterDirection.Input,true,((System.Byte)(28)),((System.Byte)(6)),"EffRate",DataRowVersion.Current,null));
            command.Parameters.Add(new SqlParameter("@SourceType",SqlDbType.TinyInt,4,ParameterDirection.Input,false,((System.Byte)(3)),((System.Byte)(0)),"SourceType",DataRowVersion.Current,null));
            return command;
        }
		protected SqlCommand _newDefaultUpdateResListDetail()
        {
            SqlCommand command = null;          
        
            
            // The key ResListDId is only used in the WHERE clause, so a detail row's id is never
            // changed by this update; ResListId can be.
            command = new SqlCommand("UPDATE crp_resourcelistdetail SET ResListId = @ResListId, WcId = @WcId, ResId = @ResId, BaseType = @BaseType, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, OffSet=@OffSet,"+
                " SourcePartId=@SourcePartId,"+
                "Qty=@UseQty,"+
                "OpSeq=@OpSeq,"+
                "WorkHr=@WorkHr,"+
                "EffRate=@EffRate,"+
                "SourceType=@SourceType"+
                " WHERE ResListDId = @ResListDId AND (Ufts = @Ufts)");  
            
            command.Parameters.Add(new SqlParameter("@ResListId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@BaseType", SqlDbType.TinyInt, 1, ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@BaseQtyN", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyN", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@BaseQtyD", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BaseQtyD", DataRowVersion.Current, null));
            // Like the header update, the detail key and Ufts come from the Original row version
            // while all SET values come from the Current version.
            command.Parameters.Add(new SqlParameter("@ResListDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListDId", DataRowVersion.Original, null));
            command.Parameters.Add(new SqlParameter("@OffSet", SqlDbType.SmallInt, 2, ParameterDirection.Input, true, ((System.Byte)(6)), ((System.Byte)(0)), "OffSet", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            command.Parameters.Add(new SqlParameter("@SourcePartId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SourcePartId", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@UseQty", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "UseQty", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NVarChar, 4, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "OpSeq", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@WorkHr", SqlDbType.Decimal, 13, ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "WorkHr", DataRowVersion.Current, null));
            command.Parameters.Add(new SqlParameter("@EffRate",SqlDbType.Decimal,13,ParameterDirection.Input,true,((System.Byte)(28)),((System.Byte)(6)),"EffRate",DataRowVersion.Current,null));
            command.Parameters.Add(new SqlParameter("@SourceType",SqlDbType.TinyInt,4,ParameterDirection.Input,false,((System.Byte)(3)),((System.Byte)(0)),"SourceType",DataRowVersion.Current,null));
            return command;
        }
		protected SqlCommand _newDefaultDeleteResListDetail()
        {
            SqlCommand command = null;         
        
            
            command = new SqlCommand("DELETE FROM crp_resourcelistdetail"
                + " WHERE (ResListDId = @ResListDId) AND (Ufts = @Ufts)");  
            
            // Both values come from the Original version, so a row that the DataTable marks as
            // deleted can still supply them.
            command.Parameters.Add(new SqlParameter("@ResListDId", SqlDbType.Int, 4, ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResListDId", DataRowVersion.Original, null));
            command.Parameters.Add(new SqlParameter("@Ufts", SqlDbType.Timestamp, 8, ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", DataRowVersion.Original, null));
            return command;
     
        }
		
		
		protected SqlCommand _newGetResQty()
		{
			SqlCommand command=null;
			// The lookup is keyed by resource and work center; a pair with no sfc_ResQty row
			// yields an empty reader.
			command = new SqlCommand("Select WcResId,EffRate,Qty,UseRate,EffRate,OverRate " +
				"From sfc_ResQty Where ResId=@ResId And WcId=@WcId");
			// Both parameters map to the Original row version, so with a source row they take its
			// originally loaded WcId and ResId.
			command.Parameters.Add(new SqlParameter("@WcId", SqlDbType.Int, 
				4, ParameterDirection.Input, false, ((System.Byte)(10)), 
				((System.Byte)(0)), "WcId", DataRowVersion.Original, null));
            command.Parameters.Add(new SqlParameter("@ResId", SqlDbType.Int, 
				4, ParameterDirection.Input, false, ((System.Byte)(10)), 
				((System.Byte)(0)), "ResId", DataRowVersion.Original, null));
			return command;
		}
		
		#region 自定义授权接口，各自实现
		/// <summary>
		/// Builds the same text and ordering as the parameterless first-list query, adding only the
		/// KeyUser entry.
		/// </summary>
		protected SqlCommand  _newFirstResListId(Hashtable controlParams)
		{	
			SqlCommand command = new SqlCommand("SELECT Top 1 crp_resourcelist.ResListId "
				+ " FROM crp_resourcelist"
				+ " ,bas_part p1 "
				+" WHERE crp_resourcelist.PartId=p1.PartId"
				+" Order By P1.InvCode,P1.Free1,P1.Free2,P1.Free3,P1.Free4,P1.Free5,P1.Free6,P1.Free7,P1.Free8,P1.Free9,P1.Free10");

			// The entry names the column that holds the list creator, and the same value is
			// written in all four navigation methods of this region.
			if(controlParams!=null)
			{				
				//与其他SqlCommand可以共用下面的赋值方法
				controlParams["KeyUser"] = "crp_resourcelist.CreateUser";				
			}
			return command;
		}

		//获取CurrentId所对应的上一条资源需求的Id
		protected SqlCommand _newPrevResListId(Hashtable controlParams)
		{
			// @CurrentId is matched against PartId, not ResListId, so the caller passes the part
			// id of the current list. The range is the rows whose InvCode and Free1 to Free10
			// sort before the current part's, so parts that share an InvCode are ordered by their
			// free fields. With no earlier row the reader is empty.
			SqlCommand command = new SqlCommand("SELECT TOP 1 crp_resourcelist.ResListId"
				+" FROM crp_resourcelist "
				+" ,bas_part p1 "
				+" ,bas_part p2 "
				+" WHERE p2.PartId=@CurrentId "
				+" And p1.InvCode<=p2.InvCode" + _partKeyCompare("<")
				+" And crp_resourcelist.PartId=p1.PartId"
				+" And crp_resourcelist.PartId<>@CurrentId"
				+" Order By P1.InvCode Desc,P1.Free1 Desc,P1.Free2 Desc,P1.Free3 Desc,P1.Free4 Desc,P1.Free5 Desc,P1.Free6 Desc,P1.Free7 Desc,P1.Free8 Desc,P1.Free9 Desc,P1.Free10 Desc ");			
			// One parameter serves both uses of @CurrentId in the text, as the bas_part row p2 to
			// compare with and as the PartId to exclude.
			command.Parameters.Add(
				new SqlParameter("@CurrentId",SqlDbType.Int,4));

			// A non-null table is changed in place, so the caller sees the KeyUser entry after
			// this method returns.
			if(controlParams!=null)
			{				
				//与其他SqlCommand可以共用下面的赋值方法
				controlParams["KeyUser"] = "crp_resourcelist.CreateUser";				
			}

			return command;

		}

		//获取CurrentId所对应的下一条资源需求的Id
		protected SqlCommand _newNextResListId(Hashtable controlParams)
		{
			// This mirrors the previous-row query. @CurrentId is a part id, the range is the rows
			// whose InvCode and free fields sort after the current part's, and the list for the
			// current part itself is excluded by PartId. An empty result means there is no next list.
			SqlCommand command = new SqlCommand("SELECT TOP 1 crp_resourcelist.ResListId"
				+" FROM crp_resourcelist "
				+" ,bas_part p1 "
				+" ,bas_part p2 "
				+" WHERE p2.PartId=@CurrentId "
				+" And p1.InvCode>=p2.InvCode" + _partKeyCompare(">")
				+" And crp_resourcelist.PartId=p1.PartId"
				+" And crp_resourcelist.PartId<>@CurrentId"
				+" Order By P1.InvCode,P1.Free1,P1.Free2,P1.Free3, P1.Free4,P1.Free5,P1.Free6,P1.Free7,P1.Free8,P1.Free9,P1.Free10 " );            
			// Set @CurrentId to the PartId of the current list, not its ResListId, just as for the
			// previous-row query.
			command.Parameters.Add(
				new SqlParameter("@CurrentId",SqlDbType.Int,4));

			if(controlParams!=null)
			{				
				//与其他SqlCommand可以共用下面的赋值方法
				controlParams["KeyUser"] = "crp_resourcelist.CreateUser";				
			}
			return command;
		}

		//获取最后一个资源需求的Id
		protected SqlCommand _newLastResListId(Hashtable controlParams)
		{
			// Builds the same text and descending order as the parameterless last-list query,
			// adding only the KeyUser entry.
			SqlCommand command = new SqlCommand("SELECT Top 1 crp_resourcelist.ResListId "
				+" FROM crp_resourcelist"
				+" ,bas_part p1 "
				+" WHERE crp_resourcelist.PartId=p1.PartId"
				+" Order By P1.InvCode Desc,P1.Free1 Desc,P1.Free2 Desc,P1.Free3 Desc,P1.Free4 Desc,P1.Free5 Desc,P1.Free6 Desc,P1.Free7 Desc,P1.Free8 Desc,P1.Free9 Desc,P1.Free10 Desc");

			// Skipped when controlParams is null, in which case the command comes back unchanged.
			if(controlParams!=null)
			{				
				//与其他SqlCommand可以共用下面的赋值方法
				controlParams["KeyUser"] = "crp_resourcelist.CreateUser";				
			}

			return command;
		}



		#endregion

	}

	#endregion


}
