/*
 * Builds parameterized SqlCommand objects for the sfc_morouting header table and the
 * sfc_moroutingdetail, sfc_moroutinginsp, sfc_moroutingres and sfc_moroutingshift tables joined to
 * it, plus lookups, existence counts and record-navigation queries over them. Each method creates
 * a new command with its parameters declared but with no values, connection or transaction. The
 * caller must set the values and attach a connection before executing. The _newDefault* commands
 * map each parameter they add to a source column. Written fields use Current values, while the key
 * and the Ufts timestamp use Original values, the layout a DataAdapter uses to push DataRow
 * changes. Methods that take a Hashtable write into it the column names for the creating user and
 * department; passing null skips that.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.SF

{
using System;

using System.Data;

using System.Data.SqlClient;

using System.Collections;




using SelsaRo.U8.WELNOREN.DAC;

/// <summary>
/// Derives from SqlCmdCollection and declares no fields of its own, so every member is a protected
/// factory method that only this class and its subclasses can call. Nothing is cached here. Two
/// calls to the same method give two independent SqlCommand objects, so setting parameter values on
/// one command never changes another.
/// </summary>
public class SQLCMoRouting :SqlCmdCollection  
{
    #region construct
    /// <summary>
    /// The body is empty. Because the class keeps no state, construction amounts to the implicit
    /// call to the SqlCmdCollection constructor.
    /// </summary>
    public SQLCMoRouting()
	{
	}
    #endregion

    #region
    /// <summary>
    /// Returns the inspection rows of one routing by going through its details. The join matches
    /// the detail's MoRoutingInspId to the inspection key and filters on the detail's MoRoutingId.
    /// So an inspection row is found only when a detail of that routing points to it through
    /// MoRoutingInspId; the inspection's own MoRoutingDId column plays no part in the match. There
    /// is no ORDER BY, so the row order is left to the server.
    /// </summary>
    protected SqlCommand _newSelectMoroutingInsp_All()
    {
        
        // MoRoutingInspId, MoRoutingDId and Ufts must be qualified with MoroutingInsp because
        // sfc_moroutingdetail has columns with the same names. An unqualified reference would be
        // ambiguous and the statement would fail. Qualifying them also makes the result carry the
        // inspection's values rather than the detail's.
        SqlCommand cmd = new SqlCommand("SELECT MoroutingInsp.MoRoutingInspId AS MoRoutingInspId, QtMethod AS QtMethod, DtMethod AS DtMethod, DtRate AS DtRate, DtNum AS DtNum, DtStyle AS DtStyle, DtUnit AS DtUnit, QcProjectId AS QcProjectId, QtLevel AS QtLevel, AqlVal AS AqlVal, MoroutingInsp.MoRoutingDId AS MoRoutingDId, VTid AS VTid, MoroutingInsp.Ufts AS Ufts, MoroutingInsp.OpTransType AS OpTransType, MoroutingInsp.CruleCode AS CruleCode, MoroutingInsp.ItestRule AS ItestRule FROM sfc_moroutinginsp MoroutingInsp , sfc_moroutingdetail MoroutingDetail WHERE (MoroutingDetail.MoRoutingInspId = MoroutingInsp.MoRoutingInspId) and (MoroutingDetail.MoRoutingId = @MoRoutingId)");
        // The parameter is declared as Int with no value, so the caller must set it before
        // executing. A DBNull value matches no rows, because a comparison with NULL using = is
        // never true.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Lists every detail row of one routing, sorted by OpSeq so that callers receive the
    /// operations in sequence order. The column list is the same as in
    /// _newDefaultSelectMoroutingDetail, which fetches a single row by MoRoutingDId. A table filled
    /// by either command therefore has the same shape and can feed the detail insert, update and
    /// delete commands below.
    /// </summary>
    protected SqlCommand _newSelectMoroutingDetail_All()
    {
        
        SqlCommand cmd = new SqlCommand("SELECT MoRoutingDId AS MoRoutingDId, MoRoutingId AS MoRoutingId, MoId AS MoId, MoDId AS MoDId, OpSeq AS OpSeq, OperationId AS OperationId, Description AS Description, WcId AS WcId, StartDate AS StartDate, DueDate AS DueDate, SubFlag AS SubFlag, SVendorCode AS SVendorCode, LtRate AS LtRate, Remark AS Remark, BalQualifiedQty AS BalQualifiedQty, BalRefusedQty AS BalRefusedQty, BalScrapQty AS BalScrapQty, BalDeclareQty AS BalDeclareQty, BalMachiningQty AS BalMachiningQty, LastFlag AS LastFlag, QualifiedQty AS QualifiedQty, RefusedQty AS RefusedQty, ScrapQty AS ScrapQty, MoRoutingInspId AS MoRoutingInspId, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, DeliveryDays AS DeliveryDays, FirstFlag AS FirstFlag FROM sfc_moroutingdetail MoroutingDetail WHERE (MoRoutingId = @MoRoutingId) ORDER BY OpSeq");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Fetches the resource rows of every detail in one routing. It joins sfc_moroutingres to
    /// sfc_moroutingdetail on MoRoutingDId and filters on the detail's MoRoutingId. A detail with
    /// no resource rows contributes nothing to the result. The rows come back unordered, so a
    /// caller that needs ResSeq order has to sort them.
    /// </summary>
    protected SqlCommand _newSelectProutingDRes_All()
    {
        
        // Every output column is prefixed with MoroutingRes, because the detail table also has
        // MoRoutingDId and Ufts. The prefixes ensure the Ufts that comes back belongs to the
        // resource row, which is the value the resource update and delete commands compare
        // against.
        SqlCommand cmd = new SqlCommand("SELECT MoroutingRes.MoRoutingResId AS MoRoutingResId, MoroutingRes.MoRoutingDId AS MoRoutingDId, MoroutingRes.ResSeq AS ResSeq, MoroutingRes.ResId AS ResId, MoroutingRes.BaseType AS BaseType, MoroutingRes.WorkHour AS WorkHour, MoroutingRes.PlanFlag AS PlanFlag, MoroutingRes.ResActivity AS ResActivity, MoroutingRes.Ufts AS Ufts, MoroutingRes.VTid AS VTid, MoroutingRes.ResQty AS ResQty, MoroutingRes.EffRate AS EffRate, MoroutingRes.FeeType AS FeeType FROM sfc_moroutingres MoroutingRes , sfc_moroutingdetail MoroutingDetail WHERE (MoroutingDetail.MoRoutingDId = MoroutingRes.MoRoutingDId) and (MoroutingDetail.MoRoutingId = @MoRoutingId)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Follows the same pattern as the resource query but over sfc_moroutingshift, under the alias
    /// aa. It returns the shift rows of every detail in the given routing, joined on MoRoutingDId,
    /// in no particular order. The column list matches _newDefaultSelectMoroutingShift.
    /// </summary>
    protected SqlCommand _newSelectMoroutingShift_All()
    {
        
        // The aa. prefixes keep Ufts, Remark and Define22 through Define37 from clashing with the
        // detail table's columns of the same names, which the detail queries in this class also
        // select.
        SqlCommand cmd = new SqlCommand("SELECT aa.MoRoutingShiftId AS MoRoutingShiftId, aa.MoRoutingDId AS MoRoutingDId, aa.SortSeq AS SortSeq, aa.WorkShiftId AS WorkShiftId, aa.Qty AS Qty, aa.CompletedQty AS CompletedQty, aa.Ufts AS Ufts, aa.EmployCode AS EmployCode, aa.EQId AS EQId, aa.Remark AS Remark, aa.AuxQty AS AuxQty , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37  FROM sfc_moroutingshift aa, sfc_moroutingdetail MoroutingDetail WHERE (MoroutingDetail.MoRoutingDId = aa.MoRoutingDId) and (MoroutingDetail.MoRoutingId = @MoRoutingId)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Resolves a detail id from MoDId and an operation sequence. The header links MoDId to
    /// MoRoutingId, and the detail is then matched on OpSeq. For example, MoDId 501 with OpSeq
    /// '0020' returns the MoRoutingDId of that operation. It returns no row when either the header
    /// or that sequence is missing.
    /// </summary>
    protected SqlCommand _newGetDIdByOpSeq()
    {
        
        SqlCommand cmd = new SqlCommand("SELECT d.MoRoutingDId FROM sfc_morouting h,sfc_moroutingdetail d WHERE h.MoRoutingId = d.MoRoutingId AND h.MoDId = @MoDId and d.OpSeq = @OpSeq");
        cmd.Parameters.Add(new SqlParameter("@MoDId",SqlDbType.Int));
        // @OpSeq is NChar with size 4, the same declaration the detail insert and update use for
        // OpSeq. With a size set, SqlClient sends at most four characters of a longer string.
        cmd.Parameters.Add(new SqlParameter("@OpSeq",SqlDbType.NChar,4));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Looks up the routing header for a MoDId. Nothing here limits the result to one row: if
    /// several headers share the MoDId, each of their MoRoutingId values is returned, and if none
    /// matches, the result is empty.
    /// </summary>
    protected SqlCommand _newGetIdByMoDId()
    {
        
        SqlCommand cmd = new SqlCommand("SELECT MoRoutingId FROM sfc_morouting  WHERE MoDId = @MoDId");
        cmd.Parameters.Add(new SqlParameter("@MoDId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Finds a detail's shift row for a given WorkShiftId, so both parameters must be set. Because
    /// WorkShiftId is compared with =, shift rows whose WorkShiftId is NULL are never found, even
    /// when the parameter itself is DBNull.
    /// </summary>
    protected SqlCommand _newGetShiftId()
    {
        
        SqlCommand cmd = new SqlCommand("select MoRoutingShiftId from sfc_moroutingshift d where MoRoutingDId = @MoRoutingDId and WorkShiftId = @WorkShiftId");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId",SqlDbType.Int));
        cmd.Parameters.Add(new SqlParameter("@WorkShiftId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Returns one row with a column cnt holding the number of detail rows with the given id. A
    /// caller tests cnt &gt; 0. An aggregate without GROUP BY returns a row with 0 when nothing
    /// matches, not an empty result, so a reader always gets exactly one row.
    /// </summary>
    protected SqlCommand _newIsDIdExist()
    {
        
        SqlCommand cmd = new SqlCommand("select count(MoRoutingDId) as cnt from sfc_moroutingdetail  where MoRoutingDId = @MoRoutingDId");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Does the same count as _newIsDIdExist but on the header table and keyed by MoRoutingId. The
    /// result is one row whose cnt is 0 when no header has the id.
    /// </summary>
    protected SqlCommand _newIsIdExist()
    {
        
        SqlCommand cmd = new SqlCommand("select count(MoRoutingId) as cnt from sfc_morouting  where MoRoutingId = @MoRoutingId");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId",SqlDbType.Int));

        return cmd;
    }
    #endregion 

    #region
    /// <summary>
    /// Counts the header only when its MoDId also joins to a mom_orderdetail row. A header without
    /// such a row gives cnt 0 here, even though _newIsIdExist would count it. The key names written
    /// into controlParams refer to tables in this statement's FROM clause: sfc_morouting for the
    /// creating user and mom_orderdetail for the department.
    /// </summary>
    protected SqlCommand _newIsIdExistByAuth(System.Collections.Hashtable controlParams)
    {
        SqlCommand cmd = new SqlCommand("select count(sfc_morouting.MoRoutingId) as cnt from sfc_morouting,mom_orderdetail  where mom_orderdetail.modid = sfc_morouting.modid and sfc_morouting.MoRoutingId = @MoRoutingId");

		// A null table is allowed and only skips writing the keys. Otherwise any existing values
		// under KeyUser and KeyDepartment are replaced, because assigning through the Hashtable
		// indexer overwrites an entry rather than failing on a duplicate key.
		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}
        
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Counts a detail's inspection rows, found through the inspection's own MoRoutingDId, whose
    /// QtMethod differs from 1. Rows with a NULL QtMethod are not counted, because NULL &lt;&gt; 1
    /// is unknown rather than true. For example, rows with QtMethod 1, 2 and NULL give cnt = 1.
    /// </summary>
    protected SqlCommand _newIsQcByDId()
    {
        
        SqlCommand cmd = new SqlCommand("select count(MoRoutingInspId) as cnt from sfc_moroutinginsp where QtMethod <> 1 and MoRoutingDId = @MoRoutingDId");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Returns the OpTransType values of the inspection rows linked to a detail through their
    /// MoRoutingDId column, under the column name cnt. Unlike the count queries, this returns the
    /// values themselves: one row per matching inspection row, and no row when there is none.
    /// </summary>
    protected SqlCommand _newGetOpTransTypeByDId()
    {
        
        SqlCommand cmd = new SqlCommand("select OpTransType as cnt from sfc_moroutinginsp where MoRoutingDId = @MoRoutingDId");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Self-joins the detail table. Alias a is the given detail, and b ranges over the details of
    /// the same routing with a greater opseq and reportflag = 1. TOP 1 with ascending order picks
    /// the nearest such operation. For example, take operations 0010, 0020, 0030 and 0040 where
    /// only 0030 and 0040 have reportflag 1: for the detail at 0010 the result is 0030. From 0040
    /// onward there is no row.
    /// </summary>
    protected SqlCommand _newGetNextReportOpSeqByDId()
    {
        
        SqlCommand cmd = new SqlCommand("select top 1 b.opseq from sfc_moroutingdetail a,sfc_moroutingdetail b where a.MoroutingId = b.MoroutingId and a.moroutingdid = @MoRoutingDId and b.opseq > a.opseq and b.reportflag = 1 order by b.opseq ");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId",SqlDbType.Int));

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Counts the shift rows attached to a detail, so cnt 0 means the detail has none. It returns
    /// one row even when the detail id does not exist.
    /// </summary>
    protected SqlCommand _newIsWsByDId()
    {
        
        SqlCommand cmd = new SqlCommand("select count(MoRoutingShiftId) as cnt from sfc_moroutingshift where MoRoutingDId = @MoRoutingDId");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId",SqlDbType.Int));

        return cmd;
    }
    #endregion 

    #region
    /// <summary>
    /// Picks the routing whose order sorts first by MoCode and then by SortSeq, counting only
    /// routings whose MoDId has a mom_morder row. The statement is the same as in the Hashtable
    /// overload further down, but this version writes no key names. When no routing joins all four
    /// tables, no row comes back.
    /// </summary>
    protected SqlCommand _newFirstIdMoOrder()
    {
        SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_morder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and sfc_morouting.MoDId = mom_morder.MoDId and mom_orderdetail.MoDId = mom_morder.MoDId order by mom_order.MoCode,mom_orderdetail.SortSeq ");        

        return cmd;
    }
    #endregion 
    #region
    protected SqlCommand _newPrevIdMoOrder()
    {
        return _newPrevIdMoOrder(null);
    }
    #endregion 
    #region
    protected SqlCommand _newNextIdMoOrder()
    {
        return _newNextIdMoOrder(null);
    }
    #endregion 
    #region
    /// <summary>
    /// Mirrors the first-record query: the joins are the same but both sort keys are descending, so
    /// TOP 1 is the routing with the greatest MoCode and, within that code, the greatest SortSeq.
    /// </summary>
    protected SqlCommand _newLastIdMoOrder()
    {
        SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_morder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_morder.MoDId order by mom_order.MoCode desc,mom_orderdetail.SortSeq desc");        

        return cmd;
    }
    #endregion 
    #region
    /// <summary>
    /// Does the same first-record navigation as the mom_morder variant but joins mom_remorder
    /// instead. Only routings whose MoDId appears in mom_remorder are visited, so the two families
    /// of navigation commands walk separate sets of routings.
    /// </summary>
    protected SqlCommand _newFirstIdRemOrder()
    {
        SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_remorder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_remorder.MoDId order by mom_order.MoCode,mom_orderdetail.SortSeq ");        

        return cmd;
    }
    #endregion 
    #region
    protected SqlCommand _newPrevIdRemOrder()
    {
        return _newPrevIdRemOrder(null);
    }
    #endregion 
    #region
    /// <summary>
    /// Delegates with a null Hashtable. The command is identical to the overload's, minus the
    /// key-name entries.
    /// </summary>
    protected SqlCommand _newNextIdRemOrder()
    {
        return _newNextIdRemOrder(null);
    }
    #endregion 
    #region
    /// <summary>
    /// Gives the last routing in the mom_remorder set: MoCode and SortSeq are both sorted
    /// descending and TOP 1 is kept. It returns no row when the set is empty.
    /// </summary>
    protected SqlCommand _newLastIdRemOrder()
    {
        SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_remorder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_remorder.MoDId order by mom_order.MoCode desc,mom_orderdetail.SortSeq desc");        

        return cmd;
    }
    #endregion 

    
    /// <summary>
    /// Reads one header row by key with all of its columns. Ufts is included so that a DataRow
    /// filled by this command carries the value that _newDefaultUpdateMorouting and
    /// _newDefaultDeleteMorouting compare in their WHERE clauses.
    /// </summary>
    protected SqlCommand _newDefaultSelectMorouting()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("SELECT MoRoutingId AS MoRoutingId, MoId AS MoId, MoDId AS MoDId , CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid, Qty AS Qty FROM sfc_morouting Morouting WHERE (MoRoutingId = @MoRoutingId)");
        // The long SqlParameter constructor takes, in order: name, type, size, direction,
        // isNullable, precision, scale, source column, source row version and value. Precision 10
        // with scale 0 describes an int. The value starts as null, so the caller must fill it
        // before executing.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Default, null));

        return cmd;
    }

    /// <summary>
    /// Inserts a header with MoRoutingId listed in the column list, so the key has to be set on the
    /// row before the insert; the server does not generate it. Ufts is left out because SQL Server
    /// fills a timestamp column itself and rejects explicit values for it.
    /// </summary>
    protected SqlCommand _newDefaultInsertMorouting()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("INSERT INTO sfc_morouting(MoRoutingId, MoId, MoDId , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 , VTid, Qty) values (@MoRoutingId, @MoId, @MoDId , @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 , @VTid, @Qty)");
        // Current is the row version used for every inserted value, since a newly added DataRow
        // has no Original version.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Current, null));
    // The statement uses @CreateDate through @UpdCount and @Define1 through @Define16, and no line
    // in this method adds those parameters. These two helper calls must therefore supply them; any
    // name the statement uses that no parameter supplies makes SQL Server reject the command as an
    // undeclared variable.
    CommonCMDParameters.Add_ModifyLog(cmd);
    CommonCMDParameters.Add_Define_Head(cmd);
        cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
        // Qty is declared as decimal(28,6), which allows up to 22 digits before the decimal point
        // and six after it.
        cmd.Parameters.Add(new SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Rewrites every non-key column of the header, including the creation fields, from the row's
    /// Current values. The row is matched by its Original MoRoutingId and Ufts. If another writer
    /// changed the row after it was read, its Ufts no longer matches and zero rows are updated; a
    /// DataAdapter reports that as a concurrency violation instead of silently overwriting.
    /// </summary>
    protected SqlCommand _newDefaultUpdateMorouting()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("UPDATE sfc_morouting SET MoId = @MoId, MoDId = @MoDId, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 , VTid = @VTid, Qty = @Qty WHERE MoRoutingId = @MoRoutingId AND Ufts = @Ufts");
        cmd.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Current, null));
    // These helpers must add the same parameter names as in the insert, because this SET list
    // refers to @CreateDate through @UpdCount and @Define1 through @Define16 in the same way.
    CommonCMDParameters.Add_ModifyLog(cmd);
    CommonCMDParameters.Add_Define_Head(cmd);
        cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
        // Using the Original version means the WHERE clause targets the row as it was loaded, even
        // if the key was edited in the DataRow. SqlClient binds parameters by name, so the order
        // in which they are added does not need to follow the statement text.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Original, null));
        // A timestamp value is eight bytes. Because it comes from the Original version, it is the
        // value read with the row, not any value edited afterwards.
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Deletes the header only if its key and Ufts still match the loaded row; a stale row deletes
    /// nothing. This statement touches only sfc_morouting, so detail, inspection, resource and
    /// shift rows are not removed by it.
    /// </summary>
    protected SqlCommand _newDefaultDeleteMorouting()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("DELETE FROM sfc_morouting WHERE (MoRoutingId = @MoRoutingId) AND (Ufts = @Ufts)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));

        return cmd;
    }
        

    
    /// <summary>
    /// Reads one shift row by MoRoutingShiftId with the same columns as
    /// _newSelectMoroutingShift_All, including Ufts for the later update and delete.
    /// </summary>
    protected SqlCommand _newDefaultSelectMoroutingShift()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("SELECT MoRoutingShiftId AS MoRoutingShiftId, MoRoutingDId AS MoRoutingDId, SortSeq AS SortSeq, WorkShiftId AS WorkShiftId, Qty AS Qty, CompletedQty AS CompletedQty, Ufts AS Ufts, EmployCode AS EmployCode, EQId AS EQId, Remark AS Remark, AuxQty AS AuxQty , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37  FROM sfc_moroutingshift MoroutingShift WHERE (MoRoutingShiftId = @MoRoutingShiftId)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingShiftId", System.Data.DataRowVersion.Default, null));

        return cmd;
    }

    /// <summary>
    /// Inserts a shift row with the caller-supplied MoRoutingShiftId, MoRoutingDId and SortSeq,
    /// which are the three parameters declared with isNullable false. Ufts is not in the column
    /// list, for the same reason as in the header insert.
    /// </summary>
    protected SqlCommand _newDefaultInsertMoroutingShift()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("INSERT INTO sfc_moroutingshift(MoRoutingShiftId, MoRoutingDId, SortSeq, WorkShiftId, Qty, CompletedQty, EmployCode, EQId, Remark, AuxQty , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 ) values (@MoRoutingShiftId, @MoRoutingDId, @SortSeq, @WorkShiftId, @Qty, @CompletedQty, @EmployCode, @EQId, @Remark, @AuxQty , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 )");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingShiftId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WorkShiftId", System.Data.DataRowVersion.Current, null));
        // Qty and CompletedQty are both declared as decimal(28,6).
        cmd.Parameters.Add(new SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@CompletedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "CompletedQty", System.Data.DataRowVersion.Current, null));
        // The declared sizes give EmployCode up to 20 characters and Remark, below, up to 255
        // characters; SqlClient sends no more than that.
        cmd.Parameters.Add(new SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EmployCode", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@EQId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EQId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "AuxQty", System.Data.DataRowVersion.Current, null));
          // Supplies @Define22 through @Define37, which the column list names but no line in this
          // method adds. The detail insert and update use the same helper for the same names.
          CommonCMDParameters.Add_Define_Detail(cmd);

        return cmd;
    }

    /// <summary>
    /// Changes every column of the shift except its key, including the parent MoRoutingDId, so an
    /// update can move the row to another detail. The row is found by its Original MoRoutingShiftId
    /// and Ufts.
    /// </summary>
    protected SqlCommand _newDefaultUpdateMoroutingShift()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("UPDATE sfc_moroutingshift SET MoRoutingDId = @MoRoutingDId, SortSeq = @SortSeq, WorkShiftId = @WorkShiftId, Qty = @Qty, CompletedQty = @CompletedQty, EmployCode = @EmployCode, EQId = @EQId, Remark = @Remark, AuxQty = @AuxQty , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37  WHERE MoRoutingShiftId = @MoRoutingShiftId AND Ufts = @Ufts");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "SortSeq", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WorkShiftId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "Qty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@CompletedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "CompletedQty", System.Data.DataRowVersion.Current, null));
        // The key and Ufts are taken from the Original version. The Current values set in the SET
        // clause cannot change which row is matched.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingShiftId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EmployCode", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@EQId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "EQId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "AuxQty", System.Data.DataRowVersion.Current, null));
          // Adds the Define22 through Define37 parameters that the SET list needs. Their position
          // in the collection does not matter because binding is by name.
          CommonCMDParameters.Add_Define_Detail(cmd);

        return cmd;
    }

    /// <summary>
    /// Deletes one shift row only while its Ufts still matches the value read, so a stale row
    /// affects zero rows.
    /// </summary>
    protected SqlCommand _newDefaultDeleteMoroutingShift()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("DELETE FROM sfc_moroutingshift WHERE (MoRoutingShiftId = @MoRoutingShiftId) AND (Ufts = @Ufts)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingShiftId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));

        return cmd;
    }
        

    
    /// <summary>
    /// Reads one detail row by MoRoutingDId with the same column list as
    /// _newSelectMoroutingDetail_All.
    /// </summary>
    protected SqlCommand _newDefaultSelectMoroutingDetail()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("SELECT MoRoutingDId AS MoRoutingDId, MoRoutingId AS MoRoutingId,MoId AS MoId, MoDId AS MoDId,OpSeq AS OpSeq, OperationId AS OperationId, Description AS Description, WcId AS WcId, StartDate AS StartDate, DueDate AS DueDate, SubFlag AS SubFlag, SVendorCode AS SVendorCode, LtRate AS LtRate, Remark AS Remark, BalQualifiedQty AS BalQualifiedQty, BalRefusedQty AS BalRefusedQty, BalScrapQty AS BalScrapQty, BalDeclareQty AS BalDeclareQty, BalMachiningQty AS BalMachiningQty, LastFlag AS LastFlag, QualifiedQty AS QualifiedQty, RefusedQty AS RefusedQty, ScrapQty AS ScrapQty, MoRoutingInspId AS MoRoutingInspId, Ufts AS Ufts , Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate, DeliveryDays AS DeliveryDays, FirstFlag AS FirstFlag FROM sfc_moroutingdetail MoroutingDetail WHERE (MoRoutingDId = @MoRoutingDId)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Default, null));

        return cmd;
    }

    /// <summary>
    /// Writes one operation row with every balance and counter supplied by the caller. Nothing here
    /// computes BalQualifiedQty or the other quantities, so they are stored exactly as given.
    /// MoRoutingDId, MoRoutingId, MoId, MoDId and MoRoutingInspId are the parameters declared with
    /// isNullable false.
    /// </summary>
    protected SqlCommand _newDefaultInsertMoroutingDetail()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("INSERT INTO sfc_moroutingdetail(MoRoutingDId, MoRoutingId, MoId, MoDId, OpSeq, OperationId, Description, WcId, StartDate, DueDate, SubFlag, SVendorCode, LtRate, Remark, BalQualifiedQty, BalRefusedQty, BalScrapQty, BalDeclareQty, BalMachiningQty, LastFlag, QualifiedQty, RefusedQty, ScrapQty, MoRoutingInspId , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 , ReportFlag, BFFlag, FeeFlag, PlanSubFlag, AuxUnitCode, ChangeRate, DeliveryDays, FirstFlag)  values (@MoRoutingDId, @MoRoutingId, @MoId, @MoDId, @OpSeq, @OperationId, @Description, @WcId, @StartDate, @DueDate, @SubFlag, @SVendorCode, @LtRate, @Remark, @BalQualifiedQty, @BalRefusedQty, @BalScrapQty, @BalDeclareQty, @BalMachiningQty, @LastFlag, @QualifiedQty, @RefusedQty, @ScrapQty, @MoRoutingInspId , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 , @ReportFlag, @BFFlag, @FeeFlag, @PlanSubFlag, @AuxUnitCode, @ChangeRate, @DeliveryDays, @FirstFlag)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Current, null));
        // OpSeq is NChar with size 4, the same as in _newGetDIdByOpSeq. A lookup by sequence only
        // works when both commands carry the same text.
        cmd.Parameters.Add(new SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "OpSeq", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", System.Data.DataRowVersion.Current, null));
        // DateTime with precision 23 and scale 3 matches SQL Server datetime, which stores time in
        // steps of about three milliseconds, so finer .NET values are rounded.
        cmd.Parameters.Add(new SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DueDate", System.Data.DataRowVersion.Current, null));
        // Bit parameters carry the flags as 1 or 0. _newGetNextReportOpSeqByDId relies on
        // ReportFlag being 1 to find the next reported operation.
        cmd.Parameters.Add(new SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "SubFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SVendorCode", System.Data.DataRowVersion.Current, null));
        // LtRate is declared as decimal(20,6), allowing 14 digits before the decimal point. The
        // balance and quantity parameters that follow are decimal(28,6).
        cmd.Parameters.Add(new SqlParameter("@LtRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "LtRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalQualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalQualifiedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalRefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalRefusedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalScrapQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalDeclareQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalDeclareQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalMachiningQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalMachiningQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@LastFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "LastFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingInspId", System.Data.DataRowVersion.Current, null));
          // Supplies @Define22 through @Define37, which appear in the middle of the column list.
          // Binding is by name, so adding them before the flag parameters is fine.
          CommonCMDParameters.Add_Define_Detail(cmd);
        cmd.Parameters.Add(new SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ReportFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "BFFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FeeFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "PlanSubFlag", System.Data.DataRowVersion.Current, null));
        // DeliveryDays is a nullable int. AuxUnitCode is capped at 35 characters, and ChangeRate
        // is decimal(22,6), allowing 16 digits before the decimal point.
        cmd.Parameters.Add(new SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DeliveryDays", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "AuxUnitCode", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(22)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@FirstFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FirstFlag", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Overwrites every column except MoRoutingDId, including MoRoutingId, MoId and MoDId, so a
    /// change to those fields reattaches the operation to another header. The row is matched on its
    /// Original key and Ufts, and zero affected rows means another writer got there first.
    /// </summary>
    protected SqlCommand _newDefaultUpdateMoroutingDetail()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("UPDATE sfc_moroutingdetail SET MoRoutingId = @MoRoutingId, MoId = @MoId, MoDId = @MoDId, OpSeq = @OpSeq, OperationId = @OperationId, Description = @Description, WcId = @WcId, StartDate = @StartDate, DueDate = @DueDate, SubFlag = @SubFlag, SVendorCode = @SVendorCode, LtRate = @LtRate, Remark = @Remark, BalQualifiedQty = @BalQualifiedQty, BalRefusedQty = @BalRefusedQty, BalScrapQty = @BalScrapQty, BalDeclareQty = @BalDeclareQty, BalMachiningQty = @BalMachiningQty, LastFlag = @LastFlag, QualifiedQty = @QualifiedQty, RefusedQty = @RefusedQty, ScrapQty = @ScrapQty, MoRoutingInspId = @MoRoutingInspId , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 , ReportFlag = @ReportFlag, BFFlag = @BFFlag, FeeFlag = @FeeFlag, PlanSubFlag = @PlanSubFlag, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, DeliveryDays = @DeliveryDays, FirstFlag = @FirstFlag WHERE MoRoutingDId = @MoRoutingDId AND Ufts = @Ufts");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@OpSeq", System.Data.SqlDbType.NChar, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "OpSeq", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@OperationId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "OperationId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Description", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "WcId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(23)), ((System.Byte)(3)), "DueDate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "SubFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "SVendorCode", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@LtRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "LtRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Remark", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalQualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalQualifiedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalRefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalRefusedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalScrapQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalDeclareQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalDeclareQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BalMachiningQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "BalMachiningQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@LastFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "LastFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingInspId", System.Data.DataRowVersion.Current, null));
          CommonCMDParameters.Add_Define_Detail(cmd);
        // Only these two parameters use the Original version. Every value in the SET list is taken
        // from Current.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ReportFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "BFFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FeeFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "PlanSubFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "DeliveryDays", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "AuxUnitCode", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(22)), ((System.Byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@FirstFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FirstFlag", System.Data.DataRowVersion.Current, null));
        // MoId and MoDId are added last even though they come early in the SET list. This works
        // because SqlClient matches parameters by name.
        cmd.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoDId", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Deletes one detail row while its Ufts is unchanged. Inspection, resource and shift rows that
    /// reference it are not touched by this statement.
    /// </summary>
    protected SqlCommand _newDefaultDeleteMoroutingDetail()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("DELETE FROM sfc_moroutingdetail WHERE (MoRoutingDId = @MoRoutingDId) AND (Ufts = @Ufts)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));

        return cmd;
    }
        

    
    /// <summary>
    /// Reads one inspection row by MoRoutingInspId with the same columns as
    /// _newSelectMoroutingInsp_All.
    /// </summary>
    protected SqlCommand _newDefaultSelectMoroutingInsp()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("SELECT MoRoutingInspId AS MoRoutingInspId, QtMethod AS QtMethod, DtMethod AS DtMethod, DtRate AS DtRate, DtNum AS DtNum, DtStyle AS DtStyle, DtUnit AS DtUnit, QcProjectId AS QcProjectId, QtLevel AS QtLevel, AqlVal AS AqlVal, MoRoutingDId AS MoRoutingDId, VTid AS VTid, Ufts AS Ufts, OpTransType AS OpTransType, CruleCode AS CruleCode, ItestRule AS ItestRule FROM sfc_moroutinginsp MoroutingInsp WHERE (MoRoutingInspId = @MoRoutingInspId)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingInspId", System.Data.DataRowVersion.Default, null));

        return cmd;
    }

    /// <summary>
    /// Inserts an inspection row with its key supplied by the caller. Its MoRoutingDId is declared
    /// nullable here, while the detail's MoRoutingInspId is not. _newIsQcByDId and
    /// _newGetOpTransTypeByDId find only the rows where MoRoutingDId was set.
    /// </summary>
    protected SqlCommand _newDefaultInsertMoroutingInsp()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("INSERT INTO sfc_moroutinginsp(MoRoutingInspId, QtMethod, DtMethod, DtRate, DtNum, DtStyle, DtUnit, QcProjectId, QtLevel, AqlVal, MoRoutingDId, VTid, OpTransType, CruleCode, ItestRule) values (@MoRoutingInspId, @QtMethod, @DtMethod, @DtRate, @DtNum, @DtStyle, @DtUnit, @QcProjectId, @QtLevel, @AqlVal, @MoRoutingDId, @VTid, @OpTransType, @CruleCode, @ItestRule)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingInspId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QtMethod", System.Data.DataRowVersion.Current, null));
        // DtMethod, DtStyle and QtLevel below are SmallInt, which holds -32768 to 32767.
        cmd.Parameters.Add(new SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "DtMethod", System.Data.DataRowVersion.Current, null));
        // DtRate is decimal(20,6), allowing 14 digits before the decimal point. DtNum, on the next
        // line, is decimal(28,6).
        cmd.Parameters.Add(new SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "DtRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "DtNum", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "DtStyle", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "DtUnit", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QcProjectId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "QtLevel", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "AqlVal", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 40, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "CruleCode", System.Data.DataRowVersion.Current, null));
        // OpTransType and ItestRule are TinyInt, which holds 0 to 255. OpTransType is the value
        // _newGetOpTransTypeByDId reads back.
        cmd.Parameters.Add(new SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "OpTransType", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ItestRule", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Updates every inspection column except the key, including MoRoutingDId, and matches on the
    /// Original MoRoutingInspId and Ufts.
    /// </summary>
    protected SqlCommand _newDefaultUpdateMoroutingInsp()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("UPDATE sfc_moroutinginsp SET QtMethod = @QtMethod, DtMethod = @DtMethod, DtRate = @DtRate, DtNum = @DtNum, DtStyle = @DtStyle, DtUnit = @DtUnit, QcProjectId = @QcProjectId, QtLevel = @QtLevel, AqlVal = @AqlVal, MoRoutingDId = @MoRoutingDId, VTid = @VTid, OpTransType = @OpTransType, CruleCode = @CruleCode, ItestRule = @ItestRule WHERE MoRoutingInspId = @MoRoutingInspId AND Ufts = @Ufts");
        cmd.Parameters.Add(new SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QtMethod", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "DtMethod", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(20)), ((System.Byte)(6)), "DtRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "DtNum", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "DtStyle", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "DtUnit", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "QcProjectId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, true, ((System.Byte)(5)), ((System.Byte)(0)), "QtLevel", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "AqlVal", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
        // The Original key and Ufts decide which row is written. If Ufts has changed since the
        // read, nothing is updated.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingInspId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 40, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "CruleCode", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "OpTransType", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "ItestRule", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Deletes one inspection row while its Ufts still matches. The detail rows whose
    /// MoRoutingInspId points to it are left as they are.
    /// </summary>
    protected SqlCommand _newDefaultDeleteMoroutingInsp()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("DELETE FROM sfc_moroutinginsp WHERE (MoRoutingInspId = @MoRoutingInspId) AND (Ufts = @Ufts)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingInspId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));

        return cmd;
    }
        

    
    /// <summary>
    /// Reads one resource row by MoRoutingResId with the same columns as
    /// _newSelectProutingDRes_All.
    /// </summary>
    protected SqlCommand _newDefaultSelectMoroutingRes()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("SELECT MoRoutingResId AS MoRoutingResId, MoRoutingDId AS MoRoutingDId, ResSeq AS ResSeq, ResId AS ResId, BaseType AS BaseType, WorkHour AS WorkHour, PlanFlag AS PlanFlag, ResActivity AS ResActivity, Ufts AS Ufts, VTid AS VTid, ResQty AS ResQty, EffRate AS EffRate, FeeType AS FeeType FROM sfc_moroutingres MoroutingRes WHERE (MoRoutingResId = @MoRoutingResId)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingResId", System.Data.DataRowVersion.Default, null));

        return cmd;
    }

    /// <summary>
    /// Inserts a resource row with the caller's MoRoutingResId, MoRoutingDId and ResSeq, which are
    /// declared with isNullable false. Ufts is left to the server.
    /// </summary>
    protected SqlCommand _newDefaultInsertMoroutingRes()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("INSERT INTO sfc_moroutingres(MoRoutingResId, MoRoutingDId, ResSeq, ResId, BaseType, WorkHour, PlanFlag, ResActivity, VTid, ResQty, EffRate, FeeType) values (@MoRoutingResId, @MoRoutingDId, @ResSeq, @ResId, @BaseType, @WorkHour, @PlanFlag, @ResActivity, @VTid, @ResQty, @EffRate, @FeeType)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingResId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResSeq", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Current, null));
        // BaseType and PlanFlag are TinyInt with precision 3, so they hold 0 to 255.
        cmd.Parameters.Add(new SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", System.Data.DataRowVersion.Current, null));
        // WorkHour is decimal(22,4), allowing 18 digits before the decimal point and four after
        // it. ResQty and EffRate are decimal(28,6).
        cmd.Parameters.Add(new SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(22)), ((System.Byte)(4)), "WorkHour", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "PlanFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "ResActivity", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ResQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "EffRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FeeType", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Updates every resource column except the key, including MoRoutingDId, and matches on the
    /// Original MoRoutingResId and Ufts.
    /// </summary>
    protected SqlCommand _newDefaultUpdateMoroutingRes()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("UPDATE sfc_moroutingres SET MoRoutingDId = @MoRoutingDId, ResSeq = @ResSeq, ResId = @ResId, BaseType = @BaseType, WorkHour = @WorkHour, PlanFlag = @PlanFlag, ResActivity = @ResActivity, VTid = @VTid, ResQty = @ResQty, EffRate = @EffRate, FeeType = @FeeType WHERE MoRoutingResId = @MoRoutingResId AND Ufts = @Ufts");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ResSeq", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ResId", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "BaseType", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(22)), ((System.Byte)(4)), "WorkHour", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(3)), ((System.Byte)(0)), "PlanFlag", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "ResActivity", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "VTid", System.Data.DataRowVersion.Current, null));
        // The Original key and Ufts form the concurrency check. Zero affected rows means the row
        // changed or vanished after it was read.
        cmd.Parameters.Add(new SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingResId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "ResQty", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, true, ((System.Byte)(28)), ((System.Byte)(6)), "EffRate", System.Data.DataRowVersion.Current, null));
        cmd.Parameters.Add(new SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, true, ((System.Byte)(1)), ((System.Byte)(0)), "FeeType", System.Data.DataRowVersion.Current, null));

        return cmd;
    }

    /// <summary>
    /// Deletes one resource row only when its key and Ufts still match the values read.
    /// </summary>
    protected SqlCommand _newDefaultDeleteMoroutingRes()
    {
        SqlCommand cmd=null;
    


         cmd = new SqlCommand("DELETE FROM sfc_moroutingres WHERE (MoRoutingResId = @MoRoutingResId) AND (Ufts = @Ufts)");
        cmd.Parameters.Add(new SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "MoRoutingResId", System.Data.DataRowVersion.Original, null));
        cmd.Parameters.Add(new SqlParameter("@Ufts", System.Data.SqlDbType.Timestamp, 8, System.Data.ParameterDirection.Input, true, ((System.Byte)(0)), ((System.Byte)(0)), "Ufts", System.Data.DataRowVersion.Original, null));

        return cmd;
    }
        

    
	/// <summary>
	/// Sorts by MoCode and then SortSeq in ascending order, so TOP 1 is the first routing in that
	/// order, or no row when none joins all four tables. A non-null controlParams receives the
	/// names of the creating-user and department columns from this FROM clause.
	/// </summary>
	protected SqlCommand _newFirstIdMoOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_morder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and sfc_morouting.MoDId = mom_morder.MoDId and mom_orderdetail.MoDId = mom_morder.MoDId order by mom_order.MoCode,mom_orderdetail.SortSeq ");

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	protected SqlCommand _newPrevIdMoOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_morder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_morder.MoDId and (mom_order.MoCode < @MoCode or mom_order.MoCode = @MoCode and mom_orderdetail.SortSeq < @MoSeq) order by mom_order.MoCode desc,mom_orderdetail.SortSeq desc");
		cmd.Parameters.Add( new SqlParameter( "@id", SqlDbType.Int, 10 ) );
		// @MoSeq and @MoCode carry the current position and must both be set. If @MoCode is
		// DBNull, every comparison is unknown and no row comes back.
		cmd.Parameters.Add( new SqlParameter( "@MoSeq", SqlDbType.Int ) );
		// @MoCode is NChar with size 30, so SqlClient sends at most 30 characters of the code.
		cmd.Parameters.Add( new SqlParameter( "@MoCode", SqlDbType.NChar,30 ) );

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	/// <summary>
	/// Finds the routing just after the current position using the mirrored filter and ascending
	/// sort. For example, from (M002,3), the rows (M002,4) and (M003,1) qualify, and TOP 1 gives
	/// (M002,4). From the last routing, nothing qualifies and the result is empty.
	/// </summary>
	protected SqlCommand _newNextIdMoOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_morder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_morder.MoDId and (mom_order.MoCode > @MoCode or mom_order.MoCode = @MoCode and mom_orderdetail.SortSeq > @MoSeq) order by mom_order.MoCode,mom_orderdetail.SortSeq ");
		cmd.Parameters.Add( new SqlParameter( "@id", SqlDbType.Int, 10 ) );
		cmd.Parameters.Add( new SqlParameter( "@MoSeq", SqlDbType.Int ) );
		cmd.Parameters.Add( new SqlParameter( "@MoCode", SqlDbType.NChar,30 ) );

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}

	/// <summary>
	/// Returns the routing with the greatest MoCode and, within it, the greatest SortSeq, and
	/// writes the same key names as the other navigation commands when a table is given.
	/// </summary>
	protected SqlCommand _newLastIdMoOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_morder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_morder.MoDId order by mom_order.MoCode desc,mom_orderdetail.SortSeq desc");

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	/// <summary>
	/// Returns the first routing in MoCode, SortSeq order among those whose MoDId is in
	/// mom_remorder. It records the same key names when controlParams is not null.
	/// </summary>
	protected SqlCommand _newFirstIdRemOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_remorder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_remorder.MoDId order by mom_order.MoCode,mom_orderdetail.SortSeq ");

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	/// <summary>
	/// Has the same previous-record logic as _newPrevIdMoOrder, but the joins go through
	/// mom_remorder, so stepping back only visits routings in that set.
	/// </summary>
	protected SqlCommand _newPrevIdRemOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_remorder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_remorder.MoDId and (mom_order.MoCode < @MoCode or mom_order.MoCode = @MoCode and mom_orderdetail.SortSeq < @MoSeq) order by mom_order.MoCode desc,mom_orderdetail.SortSeq desc");
		cmd.Parameters.Add( new SqlParameter( "@id", SqlDbType.Int, 10 ) );
		cmd.Parameters.Add( new SqlParameter( "@MoSeq", SqlDbType.Int ) );
		cmd.Parameters.Add( new SqlParameter( "@MoCode", SqlDbType.NChar,30 ) );

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	/// <summary>
	/// Has the same next-record logic as _newNextIdMoOrder, restricted to routings whose MoDId is
	/// in mom_remorder. It returns no row after the last one.
	/// </summary>
	protected SqlCommand _newNextIdRemOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_remorder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_remorder.MoDId and (mom_order.MoCode > @MoCode or mom_order.MoCode = @MoCode and mom_orderdetail.SortSeq > @MoSeq) order by mom_order.MoCode,mom_orderdetail.SortSeq ");
		cmd.Parameters.Add( new SqlParameter( "@id", SqlDbType.Int, 10 ) );
		cmd.Parameters.Add( new SqlParameter( "@MoSeq", SqlDbType.Int ) );
		cmd.Parameters.Add( new SqlParameter( "@MoCode", SqlDbType.NChar,30 ) );

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	/// <summary>
	/// Returns the last routing of the mom_remorder set in MoCode, SortSeq order, and fills in the
	/// key names when given a table.
	/// </summary>
	protected SqlCommand _newLastIdRemOrder(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("SELECT top 1 sfc_morouting.MoRoutingId FROM sfc_morouting,mom_remorder,mom_orderdetail,mom_order where sfc_morouting.MoId = mom_order.MoId and mom_orderdetail.MoDId = sfc_morouting.MoDId and sfc_morouting.MoDId = mom_remorder.MoDId order by mom_order.MoCode desc,mom_orderdetail.SortSeq desc");

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_morouting.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}    
    
	/// <summary>
	/// Lists the operation-transform documents of one MoDId. The out and in operations' OpSeq and
	/// Description come from m1 via MoRoutingDId and from m2 via InMoRoutingDId. The creator's name
	/// is read from UFSystem..UA_User, a table in another database on the same server. Every join
	/// is an inner join, so a document is dropped when a detail id, its user id or its
	/// mom_orderdetail row has no match.
	/// </summary>
	protected SqlCommand _newGetOpTransFormDataByMoDId(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("select sfc_optransform.TransformId,sfc_optransform.DocCode,sfc_optransform.DocDate,sfc_optransform.TransformType,m1.OpSeq,m1.Description as OpSeqDesc,m2.OpSeq as InOpSeq,m2.Description as InOpSeqDesc,u.cUser_Name as CreateUser  from sfc_optransform,sfc_moroutingdetail m1,sfc_moroutingdetail m2,UFSystem..UA_User u,mom_orderdetail  where mom_orderdetail.modid = sfc_optransform.modid and sfc_optransform.MoRoutingDId = m1.MoRoutingDId and sfc_optransform.InMoRoutingDId = m2.MoRoutingDId and sfc_optransform.CreateUser = u.cUser_Id and sfc_optransform.MoDId = @MoDId ");
		cmd.Parameters.Add( new SqlParameter( "@MoDId", SqlDbType.Int, 10 ) );

		if(controlParams!=null)
		{
			// KeyUser names the document's own CreateUser column, not the routing header's,
			// because the rows returned here are sfc_optransform documents.
			controlParams["KeyUser"] = "sfc_optransform.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}
	/// <summary>
	/// Selects the same columns for documents where the given detail is on either side of the
	/// transform, as MoRoutingDId or as InMoRoutingDId. The OR is tested once per row, so a
	/// document whose two sides name the same detail appears only once.
	/// </summary>
	protected SqlCommand _newGetOpTransFormDataByMoRoutingDId(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("select sfc_optransform.TransformId,sfc_optransform.DocCode,sfc_optransform.DocDate,sfc_optransform.TransformType,m1.OpSeq,m1.Description as OpSeqDesc,m2.OpSeq as InOpSeq,m2.Description as InOpSeqDesc,u.cUser_Name as CreateUser from sfc_optransform,sfc_moroutingdetail m1,sfc_moroutingdetail m2,UFSystem..UA_User u,mom_orderdetail where mom_orderdetail.modid = sfc_optransform.modid and sfc_optransform.MoRoutingDId = m1.MoRoutingDId and sfc_optransform.InMoRoutingDId = m2.MoRoutingDId and sfc_optransform.CreateUser = u.cUser_Id and ( sfc_optransform.MoRoutingDId = @MoRoutingDId or sfc_optransform.InMoRoutingDId = @MoRoutingDId)");
		// The single @MoRoutingDId parameter feeds both sides of the OR, so setting it once covers
		// the out side and the in side.
		cmd.Parameters.Add( new SqlParameter( "@MoRoutingDId", SqlDbType.Int, 10 ) );

		if(controlParams!=null)
		{
			controlParams["KeyUser"] = "sfc_optransform.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}

	/// <summary>
	/// Lists the work-hour documents of one MoDId with their creator names. The same inner-join
	/// rule applies: a document without a matching user or mom_orderdetail row is left out.
	/// </summary>
	protected SqlCommand _newGetWorkHrNoteDataByMoDId(Hashtable controlParams)
    {
		SqlCommand cmd = new SqlCommand("select sfc_workhrnote.WorkHrId,sfc_workhrnote.DocCode,sfc_workhrnote.DocDate,u.cUser_Name as CreateUser from sfc_workhrnote,UFSystem..UA_User u,mom_orderdetail where mom_orderdetail.modid = sfc_workhrnote.modid and sfc_workhrnote.CreateUser = u.cUser_Id and sfc_workhrnote.MoDId = @MoDId ");
		cmd.Parameters.Add( new SqlParameter( "@MoDId", SqlDbType.Int, 10 ) );

		if(controlParams!=null)
		{
			// KeyUser points at sfc_workhrnote.CreateUser, the column that the join to UA_User
			// also uses.
			controlParams["KeyUser"] = "sfc_workhrnote.CreateUser";
			controlParams["KeyDepartment"] = "mom_orderdetail.MDeptCode";
		}

		return cmd;
	}   
    
    
    
    /// <summary>
    /// Unlike the other existence checks, this method runs a stored procedure and writes no
    /// Hashtable keys. The routing id and a second parameter added by Add_DataAuthPara are the
    /// command's only parameters.
    /// </summary>
    protected SqlCommand _newIsMoRoutingExistsByAuth()
    {
        SqlCommand cmd=null;
        

        
         // A bare exec without an argument list: the DAC calls the procedure with the parameters
         // added below by name.
         cmd = new SqlCommand("exec Usp_SF_IsMoRoutingExistsByAuth");
         // For an int parameter, size 10 has no effect because the type is fixed at four bytes.
         // The caller must still set the value.
         cmd.Parameters.Add(new SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 10));
         // The helper adds a parameter under the name @v_str1, and the helper is where its type
         // and value are decided.
         CommonCMDParameters.Add_DataAuthPara(cmd,"@v_str1");

        return cmd;
    }
        
    

}
}
