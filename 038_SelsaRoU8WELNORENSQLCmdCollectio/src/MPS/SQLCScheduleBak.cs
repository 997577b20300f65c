using System;
using SelsaRo.U8.WELNOREN.DAC;
using System.Data.SqlClient;
using System.Data;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MPS
{
	/// <summary>
	/// Mirror of SQLCSchedule reading mps_schedulebak. The joins still use the live
	/// mps_currentStock, so stock columns reflect current data, not the backed-up state. Keep the
	/// two classes in step when a query changes.
	/// </summary>
	public class SQLCScheduleBak:SqlCmdCollection
	{
		public SQLCScheduleBak(){}
		/*自动生成
		 * 从表"mps_schedulebak"中读取数据
		 * SQLConstMember
		 * SQLCm001:SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9
		    else a.DemType end,
		    a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,
		    a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty
		    else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,
		    a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,
		    c.VBase As VarBase,v.IsRem,v.Mom as IsMom 
		    FROM mps_schedulebak a 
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
		    FROM mps_schedulebak a 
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
		    FROM mps_schedulebak a 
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
		    FROM mps_schedulebak a 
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
		    FROM mps_schedulebak a 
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
		    FROM mps_schedulebak a 
		    Inner Join bas_part p  on a.PartId=p.PartId
		    Inner Join v_bas_inventory v on p.InvCode=v.InvCode
		    Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  
		    where a.ProjectId=@ProjectId and a.PartId = @PartId
		    and (isnull(@SoDId,0)=0 or  a.SoType = @SoType  and a.SoDId = @SoDId)
		     and a.DemType > 0 and (a.DemType + v.IsRem <> 10) and a.DemDate>=@StartDate and a.DemDate<=@EndDate
		    order by a.DemDate, a.DemType
		 * SQLCm007: select distinct 1 from mps_schedulebak where sotype=@sotype and 
		    sodid=@sodid and ProjectId=@projectId
		 * SQLCmdID: MPS_Schedule_Care
		 * FromTableName:mps_schedulebak
		 * UpdateTableName:
		 * SQLCollectionName:SQLCScheduleBak
		 * SQLConstMember:SQLCm001;SQLCm002;SQLCm003;SQLCm004;SQLCm005;SQLCm006;SQLCm007;
		*/

		protected SqlCommand _newLoadBySchId()
		{
			// Shares the column list with the live schedule: DemType 10 is read as 9, BalQty is
			// taken from NetQty when DemType is 19, and iMerge is Merge XOR 1. Backup rows with no
			// part, inventory or current-stock match for their project are dropped by the inner
			// joins.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedulebak a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.SchId = @schId order by a.DemDate, a.DemType ");
			command.Parameters.Add(new SqlParameter("@schId", SqlDbType.Int));
			return command;
		}

		/// <summary>
		/// SoType 1 matches on SoDId; SoType 3 matches all such backup rows regardless of SoDId or
		/// project. Any other type returns nothing. There is no ORDER BY, so row order is not
		/// fixed.
		/// </summary>
		protected SqlCommand _newLoadBySoDId()
		{
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedulebak a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where (a.SoType = 1 and a.SoType = @SoType and a.SoDId = @SoDId "
+"    or a.SoType = 3 and a.SoType = @SoType) and a.DemType > 0");
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadBySoCode()
		{
			// Filters by flag, order type, code and project, keeping only DemType above 0. Results
			// are ordered by date and then by the stored DemType.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedulebak a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.MpsFlag = @MpsFlag and (a.SoType=@SoType and a.SoCode=@SoCode) and a.DemType > 0 "
+"   and a.ProjectId=@ProjectId order by a.DemDate, a.DemType ");
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			// A SoCode longer than 30 characters is truncated when sent, as in the live query.
			command.Parameters.Add(new SqlParameter("@SoCode", SqlDbType.NVarChar,30));
			command.Parameters.Add(new SqlParameter("@MpsFlag", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadBySoCodeAndDemDate()
		{
			// The date bounds are inclusive on both ends; a time part on DemDate after @EndDate
			// excludes the row.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedulebak a "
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
			// A null or 0 @SoDId disables the order filter. Rows where DemType + IsRem equals 10
			// are excluded, for example DemType 9 with IsRem 1.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedulebak a "
+"   Inner Join bas_part p  on a.PartId=p.PartId" 
+"   Inner Join v_bas_inventory v on p.InvCode=v.InvCode"
+"   Inner Join mps_currentStock c on c.Partid=p.Partid and c.ProjectId=a.ProjectId  "
+"   where a.ProjectId=@ProjectId and a.PartId = @PartId"
+"   and (isnull(@SoDId,0)=0 or  a.SoType = @SoType and a.SoDId = @SoDId)"
+"    and a.DemType > 0 and (a.DemType + v.IsRem <> 10) order by a.DemDate, a.DemType");
			command.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@SoType", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@SoDId", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@ProjectId", SqlDbType.Int));
			return command;
		}

		protected SqlCommand _newLoadByPartIdAndDemDate()
		{
			// The load by part with an inclusive demand date window added; otherwise the same
			// rules apply.
			SqlCommand command = new SqlCommand("SELECT distinct a.SchId,a.MpsFlag,a.PartId,a.DemDate,DemType=case a.DemType when 10 then 9 "
+"   else a.DemType end,"
+"   a.SoType,a.SoDId,a.SoCode,a.SoSeq,a.RefDocDId,a.RushFlag,a.RefDocCode,"
+"   a.RefDocSeq,a.AuditDate,a.EndDate,a.DocQty,BalQty=case when a.DemType = 19 then a.NetQty "
+"   else a.BalQty end,a.RscQty,a.RscDate,a.RlsQty,a.NetQty,a.LUCD,a.LUSD,a.ReplaceRelFlag,"
+"   a.ManualFlag,a.ExternalFlag,v.InvAttr,c.Rounded As iRounded,(c.Merge ^ 1) As iMerge,"
+"   c.VBase As VarBase,v.IsRem,v.Mom as IsMom "
+"   FROM mps_schedulebak a "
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
		/// Yields one row holding 1 if the order line exists in the backup for the project, and an
		/// empty result if not.
		/// </summary>
		protected SqlCommand _newIsSoExist()
		{
			SqlCommand command = new SqlCommand("select distinct 1 from mps_schedulebak where sotype=@sotype and "
+"   sodid=@sodid and ProjectId=@projectId");
			command.Parameters.Add(new SqlParameter("@sotype", SqlDbType.TinyInt));
			command.Parameters.Add(new SqlParameter("@sodid", SqlDbType.Int));
			command.Parameters.Add(new SqlParameter("@projectId", SqlDbType.Int));
			return command;
		}
        
	}
}
