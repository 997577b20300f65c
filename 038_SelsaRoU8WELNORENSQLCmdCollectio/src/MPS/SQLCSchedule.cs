using System;
using SelsaRo.U8.WELNOREN.DAC;
using System.Data.SqlClient;
using System.Data;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
	/// <summary>
	/// Holds factory methods that each return a fresh parameterised SqlCommand over mps_schedule.
	/// No parameter values are set; the caller fills them and supplies the connection before
	/// executing.
	/// </summary>
	public class SQLCSchedule:SqlCmdCollection
	{
		public SQLCSchedule(){}
		/*自动生成
		 * 从表"mps_Schedule"中读取数据
		 * SQLConstMember
		 * SQLCm001:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedule a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where a.SchId = @schId order by a.DemDate, a.DemType 
		 * SQLCm002:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedule a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where (a.SoType = 1 and a.SoType = @SoType and a.SoDId = @SoDId 
		     or a.SoType = 3 and a.SoType = @SoType) and a.DemType > 0
		 * SQLCm003:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedule a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where a.MpsFlag = @MpsFlag and (a.SoType=@SoType and a.SoCode=@SoCode) and a.DemType > 0 
		    and a.ProjectId=@ProjectId order by a.DemDate, a.DemType 
		 * SQLCm004:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedule a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where a.MpsFlag = @MpsFlag and (a.SoType=@SoType and a.SoCode=@SoCode) and a.DemType > 0 
		    and a.ProjectId=@ProjectId and a.DemDate>=@StartDate and a.DemDate<=@EndDate 
		    order by a.DemDate, a.DemType 
		 * SQLCm005:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedule a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where a.ProjectId=@ProjectId and a.PartId = @PartId
		    and (isnull(@SoDId,0)=0 or  a.SoType = @SoType and a.SoDId = @SoDId)
		     and a.DemType > 0 and (a.DemType + v.IsRem <> 10) order by a.DemDate, a.DemType
		 * SQLCm006:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedule a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where a.ProjectId=@ProjectId and a.PartId = @PartId
		    and (isnull(@SoDId,0)=0 or  a.SoType = @SoType  and a.SoDId = @SoDId)
		     and a.DemType > 0 and (a.DemType + v.IsRem <> 10) and a.DemDate>=@StartDate and a.DemDate<=@EndDate
		    order by a.DemDate, a.DemType
		 * SQLCm007: select distinct 1 from mps_schedule where sotype=@sotype and  
		    sodid=@sodid and ProjectId=@projectId
		 * SQLCmdID: MPS_Schedule_Care
		 * FromTableName:mps_Schedule
		 * UpdateTableName:
		 * SQLCollectionName:SQLCSchedule
		 * SQLConstMember:SQLCm001;SQLCm002;SQLCm003;SQLCm004;SQLCm005;SQLCm006;SQLCm007;
		*/

		protected SqlCommand _newLoadBySchId()
		{
			// All six loaders share one column list. DemType 10 is reported as 9, so rows of
			// either type sort and read as one kind. BalQty is replaced by NetQty for DemType 19.
			// iMerge is Merge XOR 1, which inverts a 0/1 flag: Merge 1 gives iMerge 0 and Merge 0
			// gives iMerge 1.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedule a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.SchId = @schId order by a.DemDate, a.DemType ");
			// Filters on SchId alone, with no ProjectId or DemType condition, so every demand type
			// stored for that schedule entry is returned.
			command.Parameters.Add(new SqlParameter("@schId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadBySoDId()
		{
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedule a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where (a.SoType = 1 and a.SoType = @SoType and a.SoDId = @SoDId "
+"    or a.SoType = 3 and a.SoType = @SoType) and a.DemType > 0");
			// The @SoType value must be 1 or 3 for any row to match.
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadBySoCode()
		{
			// Filters by schedule flag, order type, order code and project, keeping only rows with
			// DemType above 0. Results are ordered by demand date and then by the stored DemType,
			// not the remapped one.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedule a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.MpsFlag = @MpsFlag and (a.SoType=@SoType and a.SoCode=@SoCode) and a.DemType > 0 "
+"   and a.ProjectId=@ProjectId order by a.DemDate, a.DemType ");
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			// NVarChar with size 30; a longer SoCode value is cut to 30 characters when sent, so
			// it may match a different code or none.
			command.Parameters.Add(new SqlParameter("@SoCode", SqlDbType.NVarChar,30));
			command.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadBySoCodeAndDemDate()
		{
			// Same filter as the load by order code, limited to demand dates from @StartDate to
			// @EndDate with both ends included. A DemDate carrying a time later than @EndDate
			// falls outside the range.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedule a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.MpsFlag = @MpsFlag and (a.SoType=@SoType and a.SoCode=@SoCode) and a.DemType > 0 "
+"   and a.ProjectId=@ProjectId and a.DemDate>=@StartDate and a.DemDate<=@EndDate "
+"   order by a.DemDate, a.DemType ");
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@SoCode", SqlDbType.NVarChar,30));
			command.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime));
			command.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime));
			return command;
		}

		protected SqlCommand _newLoadByPartId()
		{
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedule a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.ProjectId=@ProjectId and a.PartId = @PartId"
+"   and (isnull(@SoDId,0)=0 or  a.SoType = @SoType and a.SoDId = @SoDId)"
+"    and a.DemType > 0 and (a.DemType + v.IsRem <> 10) order by a.DemDate, a.DemType");
			command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int));
			// @SoType is only compared when @SoDId is non-zero. It still must be bound, because
			// SqlClient sends every declared parameter.
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadByPartIdAndDemDate()
		{
			// Same as the load by part with an inclusive demand date range added. The same
			// null-or-0 @SoDId rule turns off the order filter.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedule a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.ProjectId=@ProjectId and a.PartId = @PartId"
+"   and (isnull(@SoDId,0)=0 or  a.SoType = @SoType  and a.SoDId = @SoDId)"
+"    and a.DemType > 0 and (a.DemType + v.IsRem <> 10) and a.DemDate>=@StartDate and a.DemDate<=@EndDate"
+"   order by a.DemDate, a.DemType");
			command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@StartDate", SqlDbType.DateTime));
			command.Parameters.Add(new SqlParameter("@EndDate", SqlDbType.DateTime));
			return command;
		}

		/// <summary>
		/// Returns a single row holding 1 when any schedule row exists for this order line in the
		/// project, and no rows otherwise. The caller should test for a row, not for a value.
		/// </summary>
		protected SqlCommand _newIsSoExist()
		{
			SqlCommand command = new SqlCommand(" select distinct 1 from mps_schedule where sotype=@sotype and "
+"   sodid=@sodid and ProjectId=@projectId");
			command.Parameters.Add(new SqlParameter("@sotype", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@sodid", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@projectId", SqlDbType.Int));
			return command;
		}
        
	}
}
