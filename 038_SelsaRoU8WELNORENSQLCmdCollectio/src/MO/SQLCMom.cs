/*
 * Builds the SqlCommand objects that read and write production orders: the mom_order header, its
 * mom_moallocate material lines and their mom_moallocatesub substitutes, plus lookups, report
 * queries, alerts and workflow flag updates. Each protected method creates a fresh command with
 * fixed SQL text and declared parameters, and returns it without a connection or values; the
 * caller fills in values, attaches a connection and executes it. The class has no fields, so calls
 * share no state. Updates and deletes of headers, lines and substitutes also match on Ufts, and
 * the two temp-table commands must run in order on one connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
	//=================================生产指令(继承)===============================================
	public class SQLCMom : SqlCmdCollection
	{
		/// <summary>
		/// Reads one header row from mom_order by its MoId key. The columns are the ones the insert
		/// and update commands write, plus Ufts, which those updates and deletes later compare.
		/// Every column is aliased to its own name, so result column names equal table column
		/// names. If no header has the given MoId, the reader returns no rows.
		/// </summary>
		protected SqlCommand _newDefaultSelectOrder()
		{
			SqlCommand sp = new SqlCommand("SELECT MoId AS MoId, MoCode AS MoCode, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " + Environment.NewLine + @",  Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10 , Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16" + Environment.NewLine + @", VTid AS VTid" + Environment.NewLine + @"FROM mom_order" + Environment.NewLine + @"WHERE (MoId = @MoId)");
			// Add_QueryParam is given the placeholder with its @ prefix, while the single-name
			// persist calls below take bare column names such as "MoId".
			CommonCMDParameters.Add_QueryParam(sp, "@MoId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newDefaultInsertOrder()
		{
			// Inserts a header with a caller-supplied MoId, so this statement does not generate
			// the key, and Ufts is left out of the column list. The delete commands declare Ufts
			// as a Timestamp, a type SQL Server fills in itself on every write. The text names
			// @CreateDate through @UpdCount and @Define1 through @Define16, none of which is added
			// by name here, so running the command depends on Add_ModifyLog and Add_Define_Head
			// supplying exactly those placeholders.
			SqlCommand sp = new SqlCommand("INSERT INTO mom_order(MoId, MoCode, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount " + Environment.NewLine + @" , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16" + Environment.NewLine + @" , VTid) values (@MoId, @MoCode, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount " + Environment.NewLine + @" , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16" + Environment.NewLine + @" , @VTid)");
			CommonCMDParameters.Add_PersistParam(sp, "MoId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_PersistParam(sp, "MoCode", SqlDbType.NVarChar, 30);
			CommonCMDParameters.Add_ModifyLog(sp);
			CommonCMDParameters.Add_Define_Head(sp);
			// VTid goes through Add_PersistParam here, while the update command declares the same
			// placeholder through Add_VTID.
			CommonCMDParameters.Add_PersistParam(sp, "VTid", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newDefaultUpdateOrder()
		{
			// Rewrites every header column except MoId and Ufts, and only touches the row whose
			// MoId and Ufts both still equal the values captured when it was read. If another
			// writer changed the row in between, Ufts differs and zero rows are affected, which
			// the caller has to detect from the affected-row count. MoId itself cannot be changed
			// through this command.
			SqlCommand sp = new SqlCommand("UPDATE mom_order SET MoCode = @MoCode, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount " + Environment.NewLine + @" , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16" + Environment.NewLine + @" , VTid = @VTid WHERE MoId = @MoId AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam(sp, "MoCode", SqlDbType.NVarChar, 30);
			CommonCMDParameters.Add_ModifyLog(sp);
			CommonCMDParameters.Add_Define_Head(sp);
			CommonCMDParameters.Add_VTID(sp);
			// MoId and Ufts use the _Original helpers because the WHERE clause compares them with
			// the row as it was read, not with edited values. SqlCommand binds text placeholders
			// by name, so adding them after the SET parameters does not change binding.
			CommonCMDParameters.Add_PersistParam_Original(sp, "MoId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_Ufts_Original(sp);
			return sp;
		}
		protected SqlCommand _newDefaultDeleteOrder()
		{
			// Removes a header only when both MoId and the read-time Ufts match; a stale Ufts
			// deletes nothing. The statement names only mom_order, so it does not itself delete
			// detail, allocation or substitute rows of that order.
			SqlCommand sp = new SqlCommand("DELETE FROM mom_order WHERE (MoId = @MoId) AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam_Original(sp, "MoId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_Ufts_Original(sp);
			return sp;
		}
		protected SqlCommand _newDefaultSelectMoallocates()
		{
			// Reads one allocation line by AllocateId. ByproductFlag is returned as IsByproduct
			// and QcFlag as IsQc, and the insert and update commands below bind @ByproductFlag and
			// @QcFlag back to those names. DAllocateSubFlag is computed, not stored: the subquery
			// returns '*' when at least one mom_moallocatesub row has the same AllocateId and an
			// empty string otherwise, so a line with two substitutes shows '*' and one with none
			// shows ''.
			SqlCommand sp = new SqlCommand(@"SELECT aa.AllocateId AS AllocateId, aa.MoDId AS MoDId,aa.SortSeq AS SortSeq,aa.OpSeq AS OpSeq,aa.ComponentId AS ComponentId,aa.FVFlag AS FVFlag,aa.BaseQtyN AS BaseQtyN,aa.BaseQtyD AS BaseQtyD,aa.ParentScrap AS ParentScrap,aa.CompScrap AS CompScrap,aa.Qty AS Qty,aa.IssQty AS IssQty,aa.DeclaredQty AS DeclaredQty,aa.StartDemDate AS StartDemDate,aa.EndDemDate AS EndDemDate,aa.WhCode AS WhCode,aa.LotNo AS LotNo,aa.WIPType AS WIPType,aa.ByproductFlag AS IsByproduct,aa.ProductType AS ProductType, aa.QcFlag AS IsQc,aa.Offset AS Offset,aa.InvCode AS InvCode, aa.Free1, aa.Free2, aa.Free3, aa.Free4, aa.Free5, aa.Free6, aa.Free7, aa.Free8, aa.Free9, aa.Free10 " + Environment.NewLine + @" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 " + Environment.NewLine + @" , aa.Ufts AS Ufts,OpComponentId AS OpComponentId,aa.AuxUnitCode AS AuxUnitCode,aa.ChangeRate AS ChangeRate,aa.AuxBaseQtyN AS AuxBaseQtyN,aa.AuxQty AS AuxQty,aa.ReplenishQty AS ReplenishQty,aa.TransQty as TransQty" + Environment.NewLine + @"	, DAllocateSubFlag = (select case when count(1) > 0 then '*' else '' end from mom_moallocatesub b where  b.AllocateId = aa.AllocateId ) " + Environment.NewLine + @"    ,aa.Remark AS Remark " + Environment.NewLine + @" FROM mom_moallocate aa WHERE (AllocateId = @AllocateId)");
			CommonCMDParameters.Add_QueryParam(sp, "@AllocateId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newSelectMoAllocates_All()
		{
			// Returns every allocation line of one order. The header MoId reaches lines through
			// mom_orderdetail (h1.MoId = h2.MoId, then h2.MoDId = aa.MoDId), and the lines are
			// sorted by SortSeq. The columns and the computed DAllocateSubFlag are the same as in
			// the single-line select, so both results fit one table layout. An order with no
			// details or no lines returns an empty result.
			SqlCommand sp = new SqlCommand(@"SELECT aa.AllocateId AS AllocateId, aa.MoDId AS MoDId,aa.SortSeq AS SortSeq,aa.OpSeq AS OpSeq,aa.ComponentId AS ComponentId,aa.FVFlag AS FVFlag,aa.BaseQtyN AS BaseQtyN,aa.BaseQtyD AS BaseQtyD,aa.ParentScrap AS ParentScrap,aa.CompScrap AS CompScrap,aa.Qty AS Qty,aa.IssQty AS IssQty,aa.DeclaredQty AS DeclaredQty,aa.StartDemDate AS StartDemDate,aa.EndDemDate AS EndDemDate,aa.WhCode AS WhCode,aa.LotNo AS LotNo,aa.WIPType AS WIPType,aa.ByproductFlag AS IsByproduct,aa.ProductType AS ProductType, aa.QcFlag AS IsQc,aa.Offset AS Offset,aa.InvCode AS InvCode, aa.Free1, aa.Free2, aa.Free3, aa.Free4, aa.Free5, aa.Free6, aa.Free7, aa.Free8, aa.Free9, aa.Free10 " + Environment.NewLine + @" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37 " + Environment.NewLine + @" , aa.Ufts AS Ufts,OpComponentId AS OpComponentId,aa.AuxUnitCode AS AuxUnitCode,aa.ChangeRate AS ChangeRate,aa.AuxBaseQtyN AS AuxBaseQtyN,aa.AuxQty AS AuxQty,aa.ReplenishQty AS ReplenishQty,aa.TransQty as TransQty" + Environment.NewLine + @"	, DAllocateSubFlag = (select case when count(1) > 0 then '*' else '' end from mom_moallocatesub b where  b.AllocateId = aa.AllocateId ) " + Environment.NewLine + @"    ,aa.Remark AS Remark " + Environment.NewLine + @" FROM mom_moallocate aa,mom_order h1,mom_orderdetail h2 " + Environment.NewLine + @" WHERE (h1.MoId = h2.MoId and h2.MoDId = aa.MoDId and h1.MoId = @MoId) order by aa.SortSeq");
			CommonCMDParameters.Add_QueryParam(sp, "@MoId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newSelectMoAllocatesByMoDId()
		{
			// Same column list as the other allocation selects, narrowed to the lines of one
			// detail row by aa.MoDId and sorted by SortSeq; no join to the header is needed.
			SqlCommand sp = new SqlCommand(@"SELECT aa.AllocateId AS AllocateId, aa.MoDId AS MoDId,aa.SortSeq AS SortSeq,aa.OpSeq AS OpSeq,aa.ComponentId AS ComponentId,aa.FVFlag AS FVFlag,aa.BaseQtyN AS BaseQtyN,aa.BaseQtyD AS BaseQtyD,aa.ParentScrap AS ParentScrap,aa.CompScrap AS CompScrap,aa.Qty AS Qty,aa.IssQty AS IssQty,aa.DeclaredQty AS DeclaredQty,aa.StartDemDate AS StartDemDate,aa.EndDemDate AS EndDemDate,aa.WhCode AS WhCode,aa.LotNo AS LotNo,aa.WIPType AS WIPType,aa.ByproductFlag AS IsByproduct,aa.ProductType AS ProductType, aa.QcFlag AS IsQc,aa.Offset AS Offset,aa.InvCode AS InvCode, aa.Free1, aa.Free2, aa.Free3, aa.Free4, aa.Free5, aa.Free6, aa.Free7, aa.Free8, aa.Free9, aa.Free10 " + Environment.NewLine + @" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37" + Environment.NewLine + @" , aa.Ufts AS Ufts,OpComponentId AS OpComponentId,aa.AuxUnitCode AS AuxUnitCode,aa.ChangeRate AS ChangeRate,aa.AuxBaseQtyN AS AuxBaseQtyN,aa.AuxQty AS AuxQty,aa.ReplenishQty AS ReplenishQty,aa.TransQty as TransQty" + Environment.NewLine + @"	, DAllocateSubFlag = (select case when count(1) > 0 then '*' else '' end from mom_moallocatesub b where  b.AllocateId = aa.AllocateId ) " + Environment.NewLine + @"    ,aa.Remark AS Remark " + Environment.NewLine + @" FROM mom_moallocate aa " + Environment.NewLine + @" WHERE (aa.MoDId = @MoDId) order by aa.SortSeq");
			CommonCMDParameters.Add_QueryParam(sp, "@MoDId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newDefaultInsertMoAllocates()
		{
			// Inserts one allocation line with every key supplied by the caller, AllocateId
			// included. The declarations mirror the placeholders: Int for ids and SortSeq,
			// NChar(4) for OpSeq, TinyInt for FVFlag, WIPType and ProductType, Decimal for
			// quantities and rates, DateTime for the demand window. Free1 to Free10, Define22 to
			// Define37 and Remark are not added by name, so Add_InvFree, Add_Define_Detail and
			// Add_Remark have to supply those placeholders.
			SqlCommand sp = new SqlCommand("INSERT INTO mom_moallocate(AllocateId, MoDId, SortSeq, OpSeq, ComponentId, FVFlag, BaseQtyN, BaseQtyD, ParentScrap, CompScrap, Qty " + Environment.NewLine + @" , IssQty, DeclaredQty, StartDemDate, EndDemDate, WhCode, LotNo, WIPType, ByproductFlag, ProductType, QcFlag, Offset, InvCode " + Environment.NewLine + @" , Free1, Free2, Free3, Free4, Free5, Free6, Free7, Free8, Free9, Free10 " + Environment.NewLine + @" , Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37" + Environment.NewLine + @" , OpComponentId, AuxUnitCode,ChangeRate,AuxBaseQtyN,AuxQty,ReplenishQty,Remark,TransQty " + Environment.NewLine + @" ) " + Environment.NewLine + @" values (@AllocateId, @MoDId, @SortSeq, @OpSeq, @ComponentId, @FVFlag, @BaseQtyN, @BaseQtyD, @ParentScrap, @CompScrap, @Qty" + Environment.NewLine + @" ,@IssQty, @DeclaredQty, @StartDemDate, @EndDemDate, @WhCode, @LotNo, @WIPType, @ByproductFlag, @ProductType, @QcFlag, @Offset, @InvCode, @Free1, @Free2, @Free3, @Free4, @Free5, @Free6, @Free7, @Free8, @Free9, @Free10 " + Environment.NewLine + @" , @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37" + Environment.NewLine + @" , @OpComponentId, @AuxUnitCode,@ChangeRate,@AuxBaseQtyN,@AuxQty,@ReplenishQty,@Remark,@TransQty)");
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "AllocateId", "MoDId", "SortSeq", "ComponentId" }, SqlDbType.Int, 4);
			CommonCMDParameters.Add_PersistParam(sp, "OpSeq", SqlDbType.NChar, 4);
			CommonCMDParameters.Add_PersistParam(sp, "FVFlag", SqlDbType.TinyInt, 1);
			// Seven quantity columns share one Decimal declaration of size 13 passed as an array;
			// a new quantity column needs both a name here and a matching placeholder in the SQL
			// text.
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "BaseQtyN", "BaseQtyD", "ParentScrap", "CompScrap", "Qty", "IssQty", "DeclaredQty" }, SqlDbType.Decimal, 13);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "StartDemDate", "EndDemDate" }, SqlDbType.DateTime, 8);
			CommonCMDParameters.Add_PersistParam(sp, "WhCode", SqlDbType.NVarChar, 10);
			CommonCMDParameters.Add_PersistParam(sp, "LotNo", SqlDbType.NVarChar, 60);
			CommonCMDParameters.Add_PersistParam(sp, "WIPType", SqlDbType.TinyInt, 1);
			// @ByproductFlag is paired with IsByproduct and @QcFlag with IsQc, the aliases the
			// allocation selects use, so a row read by those selects can be written back without
			// renaming; @ProductType uses the same two-name form with names that already match.
			CommonCMDParameters.Add_PersistParam(sp, "@ByproductFlag", "IsByproduct", SqlDbType.Bit, 1);
			CommonCMDParameters.Add_PersistParam(sp, "@ProductType", "ProductType", SqlDbType.TinyInt, 1);
			CommonCMDParameters.Add_PersistParam(sp, "@QcFlag", "IsQc", SqlDbType.Bit, 1);
			CommonCMDParameters.Add_PersistParam(sp, "Offset", SqlDbType.SmallInt, 2);
			CommonCMDParameters.Add_PersistParam(sp, "InvCode", SqlDbType.NVarChar, 20);
			CommonCMDParameters.Add_InvFree(sp);
			CommonCMDParameters.Add_PersistParam(sp, "OpComponentId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_Define_Detail(sp);
			CommonCMDParameters.Add_PersistParam(sp, "AuxUnitCode", SqlDbType.NVarChar, 35);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "ChangeRate", "AuxBaseQtyN", "AuxQty", "ReplenishQty", "TransQty"}, SqlDbType.Decimal, 13);
			CommonCMDParameters.Add_Remark(sp);
			return sp;
		}
		protected SqlCommand _newDefaultUpdateMoAllocates()
		{
			// Rewrites all stored columns of one allocation line except AllocateId and Ufts,
			// matching on AllocateId and the read-time Ufts, so a line edited elsewhere since it
			// was read stays unchanged and the affected count is zero. MoDId is in the SET list,
			// so this command can move a line to another detail row.
			SqlCommand sp = new SqlCommand("UPDATE mom_moallocate SET MoDId = @MoDId, SortSeq = @SortSeq, OpSeq = @OpSeq, ComponentId = @ComponentId, FVFlag = @FVFlag, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, ParentScrap = @ParentScrap, CompScrap = @CompScrap, Qty = @Qty" + Environment.NewLine + @" ,IssQty = @IssQty, DeclaredQty = @DeclaredQty, StartDemDate = @StartDemDate, EndDemDate = @EndDemDate, WhCode = @WhCode, LotNo = @LotNo, WIPType = @WIPType, ByproductFlag = @ByproductFlag, ProductType = @ProductType, QcFlag = @QcFlag, Offset = @Offset, InvCode = @InvCode" + Environment.NewLine + @",Free1 = @Free1, Free2 = @Free2, Free3 = @Free3, Free4 = @Free4, Free5 = @Free5, Free6 = @Free6, Free7 = @Free7, Free8 = @Free8, Free9 = @Free9, Free10 = @Free10 " + Environment.NewLine + @" , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37" + Environment.NewLine + @" , OpComponentId=@OpComponentId, AuxUnitCode=@AuxUnitCode,ChangeRate=@ChangeRate,AuxBaseQtyN=@AuxBaseQtyN,AuxQty=@AuxQty,ReplenishQty = @ReplenishQty" + Environment.NewLine + @" , Remark=@Remark,TransQty = @TransQty WHERE AllocateId = @AllocateId AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "MoDId", "SortSeq", "ComponentId" }, SqlDbType.Int, 4);
			CommonCMDParameters.Add_PersistParam(sp, "OpSeq", SqlDbType.NChar, 4);
			CommonCMDParameters.Add_PersistParam(sp, "FVFlag", SqlDbType.TinyInt, 1);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "BaseQtyN", "BaseQtyD", "ParentScrap", "CompScrap", "Qty", "IssQty", "DeclaredQty" }, SqlDbType.Decimal, 13);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "StartDemDate", "EndDemDate" }, SqlDbType.DateTime, 8);
			CommonCMDParameters.Add_PersistParam(sp, "WhCode", SqlDbType.NVarChar, 10);
			CommonCMDParameters.Add_PersistParam(sp, "LotNo", SqlDbType.NVarChar, 60);
			CommonCMDParameters.Add_PersistParam(sp, "WIPType", SqlDbType.TinyInt, 1);
			CommonCMDParameters.Add_PersistParam(sp, "@ByproductFlag", "IsByproduct", SqlDbType.Bit, 1);
			CommonCMDParameters.Add_PersistParam(sp, "@ProductType", "ProductType", SqlDbType.TinyInt, 1);
			CommonCMDParameters.Add_PersistParam(sp, "@QcFlag", "IsQc", SqlDbType.Bit, 1);
			CommonCMDParameters.Add_PersistParam(sp, "Offset", SqlDbType.SmallInt, 2);
			CommonCMDParameters.Add_PersistParam(sp, "InvCode", SqlDbType.NVarChar, 20);
			CommonCMDParameters.Add_InvFree(sp);
			CommonCMDParameters.Add_PersistParam(sp, "OpComponentId", SqlDbType.Int, 4);
			// AllocateId and Ufts sit in the middle of the list through the _Original helpers;
			// because placeholders bind by name, their position among the Add calls does not
			// matter, only that each placeholder is declared once.
			CommonCMDParameters.Add_PersistParam_Original(sp, "AllocateId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_Ufts_Original(sp);
			CommonCMDParameters.Add_Define_Detail(sp);
			CommonCMDParameters.Add_PersistParam(sp, "AuxUnitCode", SqlDbType.NVarChar, 35);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "ChangeRate", "AuxBaseQtyN", "AuxQty", "ReplenishQty", "TransQty"}, SqlDbType.Decimal, 13);
			CommonCMDParameters.Add_Remark(sp);
			return sp;
		}
		protected SqlCommand _newDefaultDeleteMoAllocates()
		{
			// Runs two statements as one batch. It first writes a record into mps_lstdeldata with
			// BusType 11 and the AllocateId, but only if a line with that AllocateId and Ufts
			// still exists; then it deletes that same line. The insert has to come first because
			// its EXISTS check needs the row the delete removes. When Ufts is stale both
			// statements affect nothing, so no record is written for a line that was not deleted.
			SqlCommand sp = new SqlCommand("INSERT INTO mps_lstdeldata(BusType , DocDId) SELECT 11 , @AllocateId WHERE EXISTS (SELECT 1 FROM mom_moallocate WHERE (AllocateId = @AllocateId) AND (Ufts = @Ufts)); DELETE FROM mom_moallocate WHERE (AllocateId = @AllocateId) AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam_Original(sp, "AllocateId", SqlDbType.Int, 4);
			// Ufts is declared directly as an 8-byte Timestamp through Add_PersistParam_Original,
			// where the other deletes use Add_Ufts_Original.
			CommonCMDParameters.Add_PersistParam_Original(sp, "Ufts", SqlDbType.Timestamp, 8);
			return sp;
		}
		protected SqlCommand _newGetMoBFAllocate()
		{
			// Lists the lines of one detail row whose WIPType is 1, each shaped as a demand
			// record: VouchType is the constant 11, Source is a fixed text, WcId and AuxUnitId are
			// null, AuxQuantity and ChangeRate are 0. Quantity scales each line's requirement by
			// the share of the detail quantity in @Qty: @Qty 50 of a detail with Qty 200 and a
			// line with Qty 8 gives 50 / 200 * 8 = 2, rounded to @Scale decimals. Lines whose
			// InvCode has no Inventory row drop out of the join, and Ufts comes back as text via
			// MONEY and CHAR.
			SqlCommand sp = new SqlCommand(@"select BillType = h.SoType," + Environment.NewLine +
				@"		DemSourceId=SoDId,Source='生产订单'," + Environment.NewLine +
				@"		VouchType=11,d.WhCode,DepCode=h.MDeptCode,WcId=null,MoId=h.MoId,MoDId=h.MoDId,MoAllocateId=AllocateId," + Environment.NewLine +
				@"		d.ComponentId,d.InvCode,d.Free1,d.Free2,d.Free3,d.Free4,d.Free5,d.Free6,d.Free7,d.Free8,d.Free9,d.Free10," + Environment.NewLine +
				@"		LotCode=d.LotNo,MLotcode=h.MoLotCode,Quantity=round(@Qty/h.Qty * d.Qty,@Scale), "+"\n\r"+
				@"        AuxQuantity=0,ChangeRate=0,UnitId=i.cComUnitCode,AuxUnitId=null," + Environment.NewLine + 
				@"        CONVERT(CHAR,Convert(MONEY,d.Ufts),2) as Ufts " + Environment.NewLine +
				@"		from mom_orderdetail h,mom_moallocate d,Inventory i" + Environment.NewLine +
				@"		where h.MoDId = d.MoDId and h.MoDId = @MoDId and d.WIPType = 1 and i.cInvCode = d.InvCode");
			// @Qty is a Decimal and @Scale an Int used as the ROUND precision, so a @Scale of 0
			// rounds Quantity to a whole number and 2 keeps two decimals.
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@Qty", SqlDbType.Decimal, 34));
			sp.Parameters.Add(new SqlParameter("@Scale", SqlDbType.Int, 4));
			return sp;
		}
		// 获取指令物料工艺路线参数
		protected SqlCommand _newGetBOMbyMO()
		{
			// Finds the detail line by order code plus SortSeq, not by id, and returns its PartId
			// and BomId with the matching bom_bom header. The left outer join keeps the detail
			// when BomId matches no bom_bom row; BomType then falls back to 0 through coalesce
			// while Version and IdentCode come back null.
			SqlCommand sp = new SqlCommand("select d.PartId,d.BomId,BomType=coalesce(b.BomType,0),b.Version,b.IdentCode " + Environment.NewLine + @" from mom_order h inner join mom_orderdetail d on h.MoId = d.MoId left outer join bom_bom b on d.BomId = b.BomId where h.MoCode = @MoCode and d.SortSeq = @SortSeq ");
			sp.Parameters.Add(new SqlParameter("@MoCode", SqlDbType.NVarChar, 30));
			sp.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4));
			return sp;
		}

		protected SqlCommand _newGetMoDIdByCode()
		{
			// Resolves a detail id from the order code and line number. @Status acts as an
			// optional filter: 0 accepts any status, any other value accepts lines whose status is
			// 3 or equals that value, so @Status 4 returns lines in status 3 or 4 and @Status 3
			// returns only status 3. No row means the code, sequence or status did not match.
			SqlCommand sp = new SqlCommand("select d.MoDId " + Environment.NewLine + @" from mom_order h,mom_orderdetail d where h.MoId = d.MoId and h.MoCode = @MoCode and d.SortSeq = @SortSeq and (@Status = 0 or d.Status in (3,@Status))");
			sp.Parameters.Add(new SqlParameter("@MoCode", SqlDbType.NVarChar, 30));
			sp.Parameters.Add(new SqlParameter("@SortSeq", SqlDbType.Int, 4));
			sp.Parameters.Add(new SqlParameter("@Status", SqlDbType.Int, 4));
			return sp;
		}
		protected SqlCommand _newGetMoIdByCode()
		{
			// Maps an order code to its header id; an unknown code returns no row, so a scalar
			// read of it yields null rather than a number.
			SqlCommand sp = new SqlCommand("select MoId from mom_order where MoCode = @MoCode");
			sp.Parameters.Add(new SqlParameter("@MoCode", SqlDbType.NVarChar, 30));
			return sp;
		}

		// 根据指令代码检查指令是否存在
		protected SqlCommand _newGetMoIdCntByCode()
		{
			// Unlike the MoId lookup, the count always returns exactly one row, with 0 for an
			// unknown code, so existence can be tested without handling a missing row.
			SqlCommand sp = new SqlCommand("select count(1) from mom_order where MoCode = @MoCode");
			sp.Parameters.Add(new SqlParameter("@MoCode", SqlDbType.NVarChar, 30));
			return sp;
		}

		protected SqlCommand _newGetMomQtyByMoDId()
		{
			// Returns the planned Qty of one detail line; an unknown MoDId gives no row.
			SqlCommand sp = new SqlCommand("select Qty from mom_orderdetail where MoDId = @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}

		// 获取指定MoDId的生产类型
		protected SqlCommand _newGetMomTypeByMoDId()
		{
			// Yields 1 when the detail line has a mom_morder row and 2 when it does not: a missing
			// mom_morder row leaves a.MoDId null, coalesce turns it into 0 and the CASE maps 0 to
			// 2. The left join to mom_remorder does not enter the CASE.
			SqlCommand sp = new SqlCommand("select case when coalesce(a.MoDId,0) = 0 then 2 else 1 end " + Environment.NewLine + @" from mom_orderdetail d left outer join mom_morder a on a.MoDId = d.MoDId left outer join mom_remorder b on b.ModId = d.MoDId where d.MoDId = @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newGetMoUnitGroupByMoDId()
		{
			// Walks from the detail line to bas_part by PartId and from there to Inventory by
			// InvCode to return the item's cGroupCode as GroupCode; a break in either link returns
			// no row.
			SqlCommand sp = new SqlCommand(" select I.cGroupCode as GroupCode from mom_orderdetail m,bas_part a,Inventory i where m.MoDId = @MoDId and m.PartId = a.PartId and a.InvCode = i.cInvCode");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}

		//供驱动程序使用，判断MoDid表
		protected SqlCommand _newIsMoDIdExist()
		{
			// The count is named cnt: 0 means the detail id is absent, any value above 0 means it
			// is present.
			SqlCommand sp = new SqlCommand(" select count(1) as cnt from mom_orderdetail where MoDId = @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}
		//供驱动程序使用，判断主表是否存在MoId	
		protected SqlCommand _newIsMoIdExist()
		{
			// Same shape as the detail-line check, run against the header table.
			SqlCommand sp = new SqlCommand(" select count(1) as cnt from mom_order where MoId = @MoId");
			sp.Parameters.Add(new SqlParameter("@MoId", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newGetCntByTypeID()
		{
			// Counts mom_remordercal rows for one Type and Id pair, with the Id taken from
			// @AllocateId; the allocation grid query below counts the same table with Type 2 to
			// subtract days from its daily requirement.
			SqlCommand sp = new SqlCommand("select count(1) as cnt from mom_remordercal cal where cal.Type = @Type and cal.Id = @AllocateId");
			sp.Parameters.Add(new SqlParameter("@Type", SqlDbType.TinyInt, 10));
			sp.Parameters.Add(new SqlParameter("@AllocateId", SqlDbType.Int, 10));
			return sp;
		}
		protected SqlCommand _newIsMoTranSfcByMoDId()
		{
			// Reads SfcFlag for one detail line; the allocation grid query uses the same flag to
			// choose between sfc_moroutingdetail and sfc_proutingdetail for the operation
			// description.
			SqlCommand sp = new SqlCommand("select SfcFlag from mom_orderdetail where MoDId = @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}
		protected SqlCommand _newGetMoClassByMoDId()
		{
			// Reads the stored MoClass of a detail line; the report and warning queries instead
			// report 3 whenever a mom_remorder row exists, so this raw value and theirs can
			// differ.
			SqlCommand sp = new SqlCommand("select Moclass from mom_orderdetail where MoDId = @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}
		protected SqlCommand _newGetQcFlag()
		{
			// Calls Usp_MO_GetQcFlag; the command carries @v_invcode as NVarChar(20), @v_sodid as
			// Int and @v_from as NChar(2), which the caller sets before executing.
			SqlCommand sp = new SqlCommand("exec Usp_MO_GetQcFlag");
			sp.Parameters.Add(new SqlParameter("@v_invcode", SqlDbType.NVarChar, 20));
			sp.Parameters.Add(new SqlParameter("@v_sodid", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@v_from", SqlDbType.NChar, 2));
			return sp;
		}

		//检查是否来行指令单未放行或半放行
		protected SqlCommand _newIsMOMUnRelease()
		{
			// Returns one row with releaseyn. Among the v_mom_orderdetail rows for the MoDId with
			// Status 3, it is 0 when any has DeclaredQty above 0, any has QualifiedInQty above 0,
			// any has SfcFlag 1, or no such row exists; otherwise 1. A status-3 line with
			// DeclaredQty 0, QualifiedInQty 0 and SfcFlag 0 gives 1; the same line with
			// QualifiedInQty 5 gives 0; a line in another status gives 0 because count(1) is 0.
			SqlCommand sp = new SqlCommand("select releaseyn = case when max(DeclaredQty) > 0 or max(QualifiedInQty) > 0 or max(case when SfcFlag= 1 then 1 else 0 end) > 0 or count(1) = 0 then 0 else 1 end " + Environment.NewLine +
				@" from v_mom_orderdetail where MoDId = @MoDId and  Status = 3 ");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newGetAllocateByproduct()
		{
			// Looks up ByproductFlag of the allocation line identified by detail, operation
			// sequence and component; the component id arrives as @PartId and is compared with
			// ComponentId.
			SqlCommand sp = new SqlCommand("select ByproductFlag from mom_moallocate where MoDId = @MoDId and OpSeq = @OpSeq and  "
									+ "ComponentId = @PartId ");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@OpSeq", SqlDbType.NVarChar, 4));
			return sp;
		}

		#region 报表 -- 生产指令执行报告

		/// <summary>
		/// Builds the execution report list, one row per detail line joined to its header, item,
		/// warehouse, department, units and order type. MoClass is reported as 3 when a
		/// mom_remorder row exists and as the stored class otherwise; StartDate and DueDate come
		/// from mom_morder and fall back to FUSD and LUCD of mom_remorder. UnQty is MrpQty minus
		/// QualifiedInQty, so 100 and 60 give 40. DSelect, DMoClass, DSoType, DStatus, IsSfc and
		/// IsCrp come back as empty strings.
		/// </summary>
		protected SqlCommand _newMO04003ListData()
		{
			SqlCommand sp = new SqlCommand("SELECT  '' AS DSelect,mom_order.MoId,mom_orderdetail.MoDId,mom_order.MoCode,mom_orderdetail.SortSeq, case when coalesce(mom_remorder.MoDId,0) <> 0 then 3 else mom_orderdetail.MoClass end as MoClass,'' As DMoClass,"
									+ "mom_motype.MotypeCode,MotypeDesc=mom_motype.Description,StartDate = coalesce(mom_morder.StartDate,mom_remorder.FUSD), DueDate=coalesce(mom_morder.DueDate,mom_remorder.LUCD),mom_orderdetail.MDeptCode,DeptName=d.cDepName, "
									+"mom_order.Define1,mom_order.Define2,mom_order.Define3,mom_order.Define4,mom_order.Define5,mom_order.Define6,mom_order.Define7,mom_order.Define8,"
									+"mom_order.Define9,mom_order.Define10,mom_order.Define11,mom_order.Define12,mom_order.Define13,mom_order.Define14,mom_order.Define15,mom_order.Define16,"
									+"mom_orderdetail.SoType,DSoType='', mom_orderdetail.SoCode,mom_orderdetail.SoSeq,  mom_orderdetail.WhCode,WhName = w.cWhName,mom_orderdetail.PartId,mom_orderdetail.InvCode,"
									+"InvName = i.cInvName,InvStd = i.cInvStd, InvAddCode = i.cInvAddCode,"
									+"mom_orderdetail.Free1 as InvFree_1,mom_orderdetail.Free2 as InvFree_2,mom_orderdetail.Free3 as InvFree_3,mom_orderdetail.Free4 as InvFree_4,mom_orderdetail.Free5 as InvFree_5,"
									+"mom_orderdetail.Free6 as InvFree_6,mom_orderdetail.Free7 as InvFree_7,mom_orderdetail.Free8 as InvFree_8,mom_orderdetail.Free9 as InvFree_9,mom_orderdetail.Free10 as InvFree_10,"
									+"InvDefine_1 = i.cInvDefine1, InvDefine_2 = i.cInvDefine2,InvDefine_3 = i.cInvDefine3,InvDefine_4 = i.cInvDefine4,InvDefine_5 = i.cInvDefine5,InvDefine_6 = i.cInvDefine6,"
									+"InvDefine_7 = i.cInvDefine7,InvDefine_8 = i.cInvDefine8,InvDefine_9 = i.cInvDefine9,InvDefine_10 = i.cInvDefine10,InvDefine_11 = i.cInvDefine11,"
									+"InvDefine_12 = i.cInvDefine12,InvDefine_13 = i.cInvDefine13, "
									+"InvDefine_14 = i.cInvDefine14,InvDefine_15= i.cInvDefine15,InvDefine_16 = i.cInvDefine16,"
									+ "UnitId=i.cComUnitCode,UnitCode=a.cComUnitName,mom_orderdetail.MoLotCode,AuxUnitId=mom_orderdetail.AuxUnitCode,AuxUnitCode = b.cComUnitName,"
									+ "mom_orderdetail.ChangeRate,mom_orderdetail.Qty,mom_orderdetail.AuxQty,mom_remorder.DailyQty,mom_remorder.AuxDailyQty,UnQty = mom_orderdetail.MrpQty - mom_orderdetail.QualifiedInQty, "
									+ "mom_remorder.Days,mom_orderdetail.DeclaredQty,mom_orderdetail.QualifiedInQty,mom_orderdetail.Status,DStatus='',IsSfc='',mom_orderdetail.SfcFlag,IsCrp='',"
									+ "mom_orderdetail.CrpFlag,mom_orderdetail.Define22,mom_orderdetail.Define23,mom_orderdetail.Define24,mom_orderdetail.Define25,mom_orderdetail.Define26,mom_orderdetail.Define27,mom_orderdetail.Define28,"
									+ "mom_orderdetail.Define29,mom_orderdetail.Define30,mom_orderdetail.Define31,mom_orderdetail.Define32,mom_orderdetail.Define33,mom_orderdetail.Define34,mom_orderdetail.Define35,"
									+ "mom_orderdetail.Define36,mom_orderdetail.Define37,mom_order.CreateDate,mom_order.CreateUser,mom_order.ModifyDate,mom_order.ModifyUser,mom_orderdetail.Ufts"
																			+
							"			FROM mom_order inner join  mom_orderdetail on  mom_orderdetail.MoId = mom_order.MoId "
							+ "			left outer join mom_morder on mom_morder.MoDId = mom_orderdetail.MoDId "
							+ "			left outer join mom_remorder on mom_remorder.MoDId = mom_orderdetail.MoDId "
							+ "			inner join Inventory as i on i.cInvCode = mom_orderdetail.InvCode "
							+ "			left outer join Warehouse as w on  w.cWhCode = mom_orderdetail.WhCode "
							+ "			left outer join Department as d on d.cDepCode = mom_orderdetail.MDeptCode "
							+ "			left outer join ComputationUnit as a on a.cComunitCode = i.cComUnitCode "
							+ "			left outer join ComputationUnit as b on b.cComunitCode = mom_orderdetail.AuxUnitCode "
							+ "			left outer join mom_motype on mom_motype.MoTypeId = mom_orderdetail.MoTypeId "
							+ "			where mom_orderdetail.Status in (@Status1,@Status2,@Status3) and "
							+ "			 mom_orderdetail.InvCode >= @SCode and (mom_orderdetail.InvCode <=@ECode or @ECode = '') "
							+ "			and (mom_order.MoCode >= @SMoCode and (mom_order.MoCode <= @EMoCode or @EMoCode = ''))"
							+ "			and mom_orderdetail.SortSeq between @SMoSeq and  @EMoSeq "
							+ "			and coalesce(mom_morder.StartDate,mom_remorder.FUSD) >= @SDate and coalesce(mom_morder.StartDate,mom_remorder.FUSD) <= @EDate "
							+"        order by mom_order.MoCode,mom_orderdetail.SortSeq");
			// Status must equal one of three values, so passing the same status three times
			// selects one status. Item and order code ranges have no upper bound when the end code
			// is the empty string: @SMoCode 'A' with @EMoCode '' keeps every code from 'A' upward.
			// SortSeq and start date ranges include both ends, and a line with neither a
			// mom_morder StartDate nor a mom_remorder FUSD is excluded because comparisons with
			// null fail.
			sp.Parameters.Add(new SqlParameter("@Status1", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@Status2", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@Status3", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@SMoCode", SqlDbType.NVarChar, 30));
			sp.Parameters.Add(new SqlParameter("@SMoSeq", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@EMoCode", SqlDbType.NVarChar, 30));
			sp.Parameters.Add(new SqlParameter("@EMoSeq", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@SDate", SqlDbType.DateTime, 10));
			sp.Parameters.Add(new SqlParameter("@EDate", SqlDbType.DateTime, 10));
			sp.Parameters.Add(new SqlParameter("@SCode", SqlDbType.NVarChar, 20));
			sp.Parameters.Add(new SqlParameter("@ECode", SqlDbType.NVarChar, 20));
			return sp;
		}
		protected SqlCommand _newCreatetmptable()
		{
			// Creates the empty local temp table #tmp_mom with a MoDId column shaped like
			// mom_orderdetail's: WHERE 1 = 2 matches no row, so SELECT INTO creates the table but
			// copies nothing. It must run before _newInstmptable on the same open connection,
			// because a local temp table exists only in the session that created it and is dropped
			// when that session ends.
			return new SqlCommand(@"select MoDId into #tmp_mom from mom_orderdetail where 1 = 2");
		}
		protected SqlCommand _newInstmptable()
		{
			// Adds one MoDId to #tmp_mom per execution, so several ids need one run each after the
			// table exists; the table has no key, so a repeated id is stored twice.
			SqlCommand sp = new SqlCommand(@"insert into #tmp_mom(MoDId) select @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}
		protected SqlCommand _newMO04003DetailData(Hashtable param)
		{
			// Sums material demand of the listed detail lines per item and free-value combination
			// (InvCode plus Free1 to Free10), skipping byproduct lines. param["Ids"] is pasted
			// right after 'in', so it must already read as a parenthesized list such as (101,102);
			// a missing key makes the ToString call throw. Qty is the total required and IssQty
			// the total still unissued: lines of 10 and 5 with 4 and 0 issued give Qty 15 and
			// IssQty 11. onhand sums the matching ST_MRPCurrentView quantities, or 0 when none
			// match.
			SqlCommand sp = new SqlCommand("select mom_moallocate.InvCode,InvName=min(i.cInvName),InvStd=min(i.cInvStd),InvAddCode=min(i.cInvAddCode), "
									+ "mom_moallocate.Free1,mom_moallocate.Free2,mom_moallocate.Free3,mom_moallocate.Free4,mom_moallocate.Free5,mom_moallocate.Free6,mom_moallocate.Free7,mom_moallocate.Free8,"
									+ "mom_moallocate.Free9,mom_moallocate.Free10, InvDefine1=min(i.cInvDefine1),InvDefine2=min(i.cInvDefine2),InvDefine3=min(i.cInvDefine3),InvDefine4=min(i.cInvDefine4),InvDefine5=min(i.cInvDefine5),"
									+ "InvDefine6=min(i.cInvDefine6),InvDefine7=min(i.cInvDefine7),InvDefine8=min(i.cInvDefine8), "
									+ "InvDefine9=min(i.cInvDefine9),InvDefine10=min(i.cInvDefine10),InvDefine11=min(i.cInvDefine11),InvDefine12=min(i.cInvDefine12),InvDefine13=min(i.cInvDefine13),"
									+ "InvDefine14=min(i.cInvDefine14),InvDefine15=min(i.cInvDefine15),InvDefine16=min(i.cInvDefine16), "
									+ "ComUnitName=min(ComputationUnit.cComUnitName),onhand = coalesce(sum(v.iQuantity + v.fInQuantity  + v.fTransInQuantity - v.fOutQuantity - v.fTransOutQuantity - v.fStopQuantity ),0) ,"
									+ "Qty=sum(mom_moallocate.Qty),IssQty=sum(mom_moallocate.Qty - mom_moallocate.IssQty) "
									+ "from mom_moallocate inner join mom_orderdetail on mom_orderdetail.MoDId = mom_moallocate.MoDId "
									+ "left outer join mom_remorder on mom_remorder.MoDId = mom_orderdetail.MoDId inner join Inventory as i "
									+ "on i.cInvCode = mom_moallocate.InvCode "
									+ "left outer join Warehouse on Warehouse.cWhCode = mom_moallocate.WhCode inner join ComputationUnit on ComputationUnit.cComunitCode = i.cComUnitCode "
			                          + "left outer join ST_MRPCurrentView as v "
									  + "on mom_moallocate.InvCode = v.cInvCode "
									  + "and mom_moallocate.Free1  = v.cFree1 and mom_moallocate.Free2  = v.cFree2" + Environment.NewLine
									  + "and mom_moallocate.Free3  = v.cFree3 and mom_moallocate.Free4  = v.cFree4" + Environment.NewLine
									  + "and mom_moallocate.Free5  = v.cFree5 and mom_moallocate.Free6  = v.cFree6" + Environment.NewLine
									  + "and mom_moallocate.Free7  = v.cFree7 and mom_moallocate.Free8  = v.cFree8" + Environment.NewLine
									  + "and mom_moallocate.Free9  = v.cFree9 and mom_moallocate.Free10  = v.cFree10 " + Environment.NewLine 
									+ " where  mom_moallocate.ByproductFlag <> 1  " + Environment.NewLine
									+ "  and Warehouse.bMRP = 0 "
									+ "and mom_moallocate.MoDId in " + param["Ids"].ToString()
									+ " and (coalesce(mom_remorder.MoDId,0) <> 0 and mom_moallocate.EndDemDate <= @DemDate "
									+ "or coalesce(mom_remorder.MoDId,0) = 0) "
									+ "group by mom_moallocate.InvCode,mom_moallocate.Free1,mom_moallocate.Free2,mom_moallocate.Free3,mom_moallocate.Free4,mom_moallocate.Free5,mom_moallocate.Free6,mom_moallocate.Free7,mom_moallocate.Free8,mom_moallocate.Free9,mom_moallocate.Free10 "
									+ " having (sum(mom_moallocate.Qty) - sum(mom_moallocate.IssQty) > 0 and @YN = 1 or @YN = 0)");
			// Lines that have a mom_remorder row count only when EndDemDate is on or before
			// @DemDate; other lines count regardless of date. @YN 1 keeps only groups whose summed
			// Qty exceeds summed IssQty (10 required and 4 issued stays, 10 and 10 drops), @YN 0
			// keeps every group. The WHERE test Warehouse.bMRP = 0 also drops lines whose WhCode
			// has no Warehouse row, since the left-joined column is then null.
			sp.Parameters.Add(new SqlParameter("@DemDate", SqlDbType.DateTime, 8));
			sp.Parameters.Add(new SqlParameter("@YN", SqlDbType.Bit, 1));

			return sp;
		}
		#endregion

		protected SqlCommand _newGetMOMListInterface(Hashtable param)
		{
			// Returns header and detail data for the orders whose MoId values are pasted in from
			// param["Ids"], which must already read as a parenthesized list like (5,7); the
			// command declares no parameters. Every lookup table is left-joined, so a detail line
			// stays even without item, warehouse or unit rows. The work center is reached only
			// through mom_remorder and mom_partprolinedetail, so lines without a mom_remorder row
			// get a null WcCode.
			SqlCommand sp = new SqlCommand("SELECT mom_order.MoId,mom_orderdetail.MoDId,mom_order.MoCode,mom_orderdetail.SortSeq,StartDate = coalesce(mom_morder.StartDate,mom_remorder.FUSD),   DueDate=coalesce(mom_morder.DueDate,mom_remorder.LUCD), mom_orderdetail.MDeptCode, DeptName=d.cDepName,  mom_orderdetail.SoDId, mom_orderdetail.SoCode, mom_orderdetail.SoSeq,mom_orderdetail.WhCode, WhName = w.cWhName,  mom_orderdetail.PartId, mom_orderdetail.InvCode, InvName = i.cInvName, InvStd = i.cInvStd, InvAddCode = i.cInvAddCode,  mom_orderdetail.Free1, mom_orderdetail.Free2, mom_orderdetail.Free3, mom_orderdetail.Free4, mom_orderdetail.Free5, mom_orderdetail.Free6, mom_orderdetail.Free7, mom_orderdetail.Free8, mom_orderdetail.Free9, mom_orderdetail.Free10, InvDefine1 = i.cInvDefine1,  InvDefine2 = i.cInvDefine2,InvDefine3 = i.cInvDefine3,InvDefine4 = i.cInvDefine4,InvDefine5 = i.cInvDefine5,InvDefine6 = i.cInvDefine6,InvDefine7 = i.cInvDefine7,InvDefine8 = i.cInvDefine8,InvDefine9 = i.cInvDefine9,InvDefine10 = i.cInvDefine10,InvDefine11 = i.cInvDefine11, InvDefine12 = i.cInvDefine12,InvDefine13 = i.cInvDefine13,InvDefine14 = i.cInvDefine14,InvDefine15= i.cInvDefine15,InvDefine16 = i.cInvDefine16, UnitId=i.cComUnitCode,UnitCode=a.cComUnitName,mom_orderdetail.MoLotCode, AuxUnitId=mom_orderdetail.AuxUnitCode,AuxUnitCode = b.cComUnitName, mom_orderdetail.ChangeRate, mom_orderdetail.Qty, mom_orderdetail.AuxQty, mom_orderdetail.QualifiedInQty, mom_orderdetail.Status, mom_orderdetail.Define22, mom_orderdetail.Define23, mom_orderdetail.Define24, mom_orderdetail.Define25, mom_orderdetail.Define26, mom_orderdetail.Define27, mom_orderdetail.Define28, mom_orderdetail.Define29, mom_orderdetail.Define30, mom_orderdetail.Define31, mom_orderdetail.Define32, mom_orderdetail.Define33,  mom_orderdetail.Define34, mom_orderdetail.Define35, mom_orderdetail.Define36, mom_orderdetail.Define37,  sfc_workcenter.WcCode,WCDesc = sfc_workcenter.Description ,  mom_orderdetail.MoClass,mom_motype.MotypeCode,TypeDesc = mom_motype.Description "
									+ "  FROM mom_order inner join  mom_orderdetail on  mom_orderdetail.MoId = mom_order.MoId  "
									+ "   left outer join mom_morder on mom_morder.MoDId = mom_orderdetail.MoDId  "
									+ "   left outer join mom_remorder on mom_remorder.MoDId = mom_orderdetail.MoDId "
									+ " left outer join mom_motype  on mom_motype.MoTypeId = mom_orderdetail.MoTypeId "
									+ " left outer join Inventory as i on i.cInvCode = mom_orderdetail.InvCode "
									+ " left outer join Warehouse as w on  w.cWhCode = mom_orderdetail.WhCode "
									+ " left outer join Department as d on d.cDepCode = mom_orderdetail.MDeptCode "
									+ " left outer join ComputationUnit as a on a.cComunitCode = i.cComUnitCode "
									+ " left outer join ComputationUnit as b on b.cComunitCode = mom_orderdetail.AuxUnitCode "
									+ " left outer join mom_partprolinedetail on mom_partprolinedetail.PartProLineDId = mom_remorder.PartProLineDId "
									+ " left outer join sfc_workcenter on mom_partprolinedetail.WcId = sfc_workcenter.WcId "
									+ " where mom_order.MoId in " + param["Ids"].ToString());
			return sp;
		}

		protected SqlCommand _newIsMOMRem()
		{
			// Counts detail lines of order @Id that have a mom_remorder row; 0 means none of its
			// lines do.
			SqlCommand sp = new SqlCommand("select count(1) from mom_order a, mom_orderdetail b, mom_remorder c "
									+ " where a.MoId = b.MoId and b.MoDId = c.MoDId and a.MoId = @Id");
			sp.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newGetMOMDsDetail()
		{
			// Loads the detail grid of one order as a UNION of two branches. The first takes lines
			// with a mom_morder row and fills the columns only the second branch supplies with
			// fixed values: eight spaces for ProLine, sixty for ProLineDesc, zeros and nulls. The
			// second takes lines with a mom_remorder row and returns null StartDate and DueDate.
			// Both joins are inner, so a line with neither row is absent. UNION drops rows
			// duplicated across branches, and the combined set is sorted by SortSeq.
			SqlCommand sp = new SqlCommand(@"SELECT d.MoDId,d.SortSeq,d.MoClass,t.MotypeCode,t.Description as MoTypeDesc,i.cComUnitCode,
											c.cComUnitName as InvUnitName,d.Qty,d.MrpQty, 
											d.AuxUnitCode,c1.cComUnitName as AuxUnitName,d.AuxQty,d.ChangeRate,d.MoLotCode, 
											d.WhCode,w.cWhName,d.MDeptCode,dp.cDepName, 
											d.SoType,d.SoCode,SoSeq = d.SoSeq,d.QcFlag,d.WIPType,d.SupplyWhCode,w1.cWhName,d.ReasonCode,r1.cReasonName,d.OpScheduleType,d.DeclaredQty,
											BomSel = case when d.BomId = 0 then 0 else b.BomType end,d.BomId,
											b.Version as BomVer, b.IdentCode as BomIdentCode,b.VersionDesc as BomVerDesc,b.IdentDesc as BomIdentDesc,
											BomVersionDate = b.VersionEffDate,RoutingSel = case when d.RoutingId = 0 then 0 else p.RountingType end, d.RoutingId,
											p.Version as RoutingVer, p.IdentCode as RoutingIdentCode,p.VersionDesc as RoutingVerDesc,p.IdentDesc as RoutingIdentDesc,
											RoutingVersionDate = p.VersionEffDate,
											d.InvCode,i.cInvAddCode,i.cInvName,i.cInvStd,d.Free1,d.Free2,d.Free3,d.Free4,d.Free5,d.Free6,d.Free7,
											d.Free8,d.Free9,d.Free10,i.cInvDefine1,i.cInvDefine2,i.cInvDefine3,i.cInvDefine4,i.cInvDefine5,i.cInvDefine6,
											i.cInvDefine7,i.cInvDefine8,i.cInvDefine9,i.cInvDefine10,i.cInvDefine11,i.cInvDefine12,i.cInvDefine13,
											i.cInvDefine14,i.cInvDefine15,i.cInvDefine16,d.Define22,d.Define23,d.Define24,d.Define25,d.Define26,d.Define27,d.Define28,d.Define29,d.Define30,
											d.Define31,d.Define32,d.Define33,d.Define34,d.Define35,d.Define36,d.Define37,d.LeadTime,d.Remark,
											d.Status,m.StartDate,m.DueDate,ProLine = space(8),ProLineDesc = space(60),DailyQty = 0,OrgDays=0,UnIssQty = d.MrpQty - d.QualifiedInQty,
											Days = 0,AuxDailyQty =0,FUSD=null,FUCD=null,LUSD =null,LUCD=null,d.RelsDate,d.RelsUser
											FROM mom_orderdetail d 
											inner join mom_morder m on m.MoDId = d.MoDId 
											left outer join mom_motype t on d.MoTypeId = t.MoTypeId
											inner join inventory i on d.InvCode = i.cInvCode
											inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode
											left outer join ComputationUnit c1 on d.AuxUnitCode = c1.cComunitCode
											left outer join bom_bom b on d.BomId = b.BomId 
											left outer join warehouse w1 on d.SupplyWhCode = w1.cWhCode
											left outer join sfc_prouting p on d.RoutingId = p.PRoutingId 
											left outer join warehouse w on d.WhCode = w.cWhCode
											left outer join department dp on d.MDeptCode = dp.cDepCode
											left outer join Reason r1 on d.ReasonCode = r1.cReasonCode
											WHERE d.MoId = @Id
											union
											SELECT d.MoDId,d.SortSeq,d.MoClass,t.MotypeCode,t.Description as MoTypeDesc,i.cComUnitCode,
											c.cComUnitName as InvUnitName,d.Qty,d.MrpQty, 
											d.AuxUnitCode,c1.cComUnitName as AuxUnitName,d.AuxQty,d.ChangeRate,d.MoLotCode, 
											d.WhCode,w.cWhName,d.MDeptCode,dp.cDepName, 
											d.SoType,d.SoCode,SoSeq = d.SoSeq,d.QcFlag,d.WIPType,d.SupplyWhCode,w1.cWhName,d.ReasonCode,r1.cReasonName,d.OpScheduleType,d.DeclaredQty,
											BomSel = case when d.BomId = 0 then 0 else b.BomType end,d.BomId,b.Version  as BomVer,b.IdentCode as BomIdentCode,b.VersionDesc as BomVerDesc,
											b.IdentDesc as BomIdentDesc, BomVersionDate = b.VersionEffDate,RoutingSel = case when d.RoutingId = 0 then 0 else p.RountingType end, d.RoutingId,
											p.Version as RoutingVer, p.IdentCode as RoutingIdentCode,p.VersionDesc as RoutingVerDesc,p.IdentDesc as RoutingIdentDesc,
											RoutingVersionDate = p.VersionEffDate,
											d.InvCode,i.cInvAddCode,i.cInvName,i.cInvStd,d.Free1,d.Free2,d.Free3,d.Free4,d.Free5,d.Free6,d.Free7,
											d.Free8,d.Free9,d.Free10,i.cInvDefine1,i.cInvDefine2,i.cInvDefine3,i.cInvDefine4,i.cInvDefine5,i.cInvDefine6,
											i.cInvDefine7,i.cInvDefine8,i.cInvDefine9,i.cInvDefine10,i.cInvDefine11,i.cInvDefine12,i.cInvDefine13,
											i.cInvDefine14,i.cInvDefine15,i.cInvDefine16,d.Define22,d.Define23,d.Define24,d.Define25,d.Define26,d.Define27,d.Define28,d.Define29,d.Define30,
											d.Define31,d.Define32,d.Define33,d.Define34,d.Define35,d.Define36,d.Define37,d.LeadTime,d.Remark,
											d.Status,null,null,ProLine = s.WcCode,ProLineDesc = s.Description,DailyQty = m.DailyQty,m.OrgDays,UnIssQty = d.MrpQty - d.QualifiedInQty,
											Days = m.Days,AuxDailyQty =m.AuxDailyQty,FUSD=m.FUSD,FUCD=m.FUCD,LUSD =m.LUSD,LUCD=m.LUCD,d.RelsDate,d.RelsUser
											FROM mom_orderdetail d 
											inner join mom_remorder m on m.MoDId = d.MoDId 
											left outer join mom_motype t on d.MoTypeId = t.MoTypeId
											inner join inventory i on d.InvCode = i.cInvCode
											inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode
											left outer join ComputationUnit c1 on d.AuxUnitCode = c1.cComunitCode
											left outer join bom_bom b on d.BomId = b.BomId 
											left outer join sfc_prouting p on d.RoutingId = p.PRoutingId 
											left outer join warehouse w on d.WhCode = w.cWhCode
											left outer join department dp on d.MDeptCode = dp.cDepCode
											left outer join warehouse w1 on d.SupplyWhCode = w1.cWhCode
											left outer join Reason r1 on d.ReasonCode = r1.cReasonCode
											left outer join sfc_workcenter s on  m.WcId = s.WcId
											WHERE d.MoId = @Id 
											order by d.SortSeq");
			// BomSel and RoutingSel are 0 when the line's BomId or RoutingId is 0, otherwise the
			// BomType of the bom_bom row or the RountingType of the sfc_prouting row, null when
			// that row is missing. UnIssQty is MrpQty minus QualifiedInQty, so 50 and 20 give 30.
			sp.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newGetDsByMoDId()
		{
			// Reads scheduling data for one detail line: LeadTime, plus PartProLineDId and Days,
			// which fall back to 0 when the line has no mom_remorder row. Ufts here is the
			// header's row version, not the line's, turned into text by converting it to MONEY and
			// then to CHAR with style 2.
			SqlCommand sp = new SqlCommand("select a.LeadTime,PartProLineDId=coalesce(b.PartProLineDId,0),Days=coalesce(b.Days,0)" + Environment.NewLine + @", Ufts=CONVERT(CHAR,Convert(MONEY,h.Ufts),2) " + Environment.NewLine + @" from mom_order h inner join mom_orderdetail a on h.MoId = a.MoId left outer join mom_remorder b on a.MoDId = b.MoDId where a.MoDId = @MoDId");
			sp.Parameters.Add(new SqlParameter("@MoDId", SqlDbType.Int, 10));
			return sp;
		}


		protected SqlCommand _newGetMOAllocateDsHead()
		{
			// Fetches the header block shown above a detail line's allocations: item, free values,
			// dates, BOM and routing versions and supply warehouse. mom_parameter is listed with a
			// comma and no join condition, so the detail row repeats once per mom_parameter row,
			// and its OpScheduleFlag is returned as IsOpSchedule. VTID and VTIDPRN take the
			// smallest VT_ID with card number 'MO25' when the line has no mom_remorder row and
			// 'MO26' when it has one, using VT_TemplateMode 0 for VTID and 1 for VTIDPRN.
			SqlCommand sp = new SqlCommand("select d.MoDId,h.MoCode,d.SortSeq,v.InvCode," + Environment.NewLine +
				"		InvFree_1=d.Free1,InvFree_2=d.Free2,InvFree_3=d.Free3," + Environment.NewLine +
				"		InvFree_4=d.Free4,InvFree_5=d.Free5,InvFree_6=d.Free6, " + Environment.NewLine +
				"		InvFree_7=d.Free7,InvFree_8=d.Free8,InvFree_9=d.Free9," + Environment.NewLine +
				"		InvFree_10=d.Free10,v.InvName,v.InvStd,v.InvAddCode," + Environment.NewLine +
				"		InvDefine_1 = v.InvDefine1,InvDefine_2 = v.InvDefine2, " + Environment.NewLine +
				"		InvDefine_3 = v.InvDefine3,InvDefine_4 = v.InvDefine4,InvDefine_5 = v.InvDefine5,InvDefine_6 = v.InvDefine6," + Environment.NewLine +
				"		InvDefine_7 = v.InvDefine7,InvDefine_8 = v.InvDefine8, " + Environment.NewLine +
				"		InvDefine_9 = v.InvDefine9,InvDefine_10 = v.InvDefine10,InvDefine_11 = v.InvDefine11,InvDefine_12 = v.InvDefine12," + Environment.NewLine +
				"		InvDefine_13 = v.InvDefine13,InvDefine_14 = v.InvDefine14, " + Environment.NewLine +
				"		InvDefine_15= v.InvDefine15,InvDefine_16 = v.InvDefine16,d.Status," + Environment.NewLine +
				"		FUSD=d2.FUSD,FUCD=d2.FUCD,LUSD =d2.LUSD,LUCD=d2.LUCD,d1.StartDate,d1.DueDate," + Environment.NewLine +
				"		InvUnit=v.ComUnitCode,d.Qty, " + Environment.NewLine +
				"		d.SoType,d.SoCode,d.SoSeq,b.BomType,BomVersion = b.Version," + Environment.NewLine +
				"		BomVersionDesc = b.VersionDesc,BomVersionDate = b.VersionEffDate," + Environment.NewLine +
				"		BomIdentCode = b.IdentCode,BomIdentDesc = b.IdentDesc, " + Environment.NewLine +
				"		p.RountingType as RoutingType,RoutingVersion = p.Version, " + Environment.NewLine +
				"		RoutingVersionDesc = p.VersionDesc,RoutingVersionDate = p.VersionEffDate," + Environment.NewLine +
				"		RoutingIdentCode = p.IdentCode,RoutingIdentDesc = p.IdentDesc, " + Environment.NewLine +
				"		Define_22=d.Define22,Define_23=d.Define23,Define_24=d.Define24,Define_25=d.Define25,Define_26=d.Define26,Define_27=d.Define27,Define_28=d.Define28,Define_29=d.Define29,Define_30=d.Define30, " + Environment.NewLine +
				"		Define_31=d.Define31,Define_32=d.Define32,Define_33=d.Define33,Define_34=d.Define34,Define_35=d.Define35,Define_36=d.Define36,Define_37=d.Define37, " + Environment.NewLine +
				"		d.RoutingId,d.BomId,d.MoDId,IsSfc=d.SfcFlag, " + Environment.NewLine +
				"		d.MoClass,IsOpSchedule=a.OpScheduleFlag,d.WIPType,d.SupplyWhCode," + Environment.NewLine +
				"		w.cWhName as SupplyWhName,d.ReasonCode,r.cReasonName as ReasonName,d.OpScheduleType," + Environment.NewLine +
				"		case when d2.MoDID is null then (select min(VT_ID) from VoucherTemplates where VT_CardNumber = 'MO25' and VT_TemplateMode = 0) else (select min(VT_ID) from VoucherTemplates where VT_CardNumber = 'MO26' and VT_TemplateMode = 0) end as VTID," + Environment.NewLine +
				"		case when d2.MoDID is null then (select min(VT_ID) from VoucherTemplates where VT_CardNumber = 'MO25' and VT_TemplateMode = 1) else (select min(VT_ID) from VoucherTemplates where VT_CardNumber = 'MO26' and VT_TemplateMode = 1) end as VTIDPRN" + Environment.NewLine +
				"		from mom_parameter a,mom_order h inner join mom_orderdetail d on h.MoId = d.MoId left outer join mom_morder d1 on d.MoDId = d1.MoDId left outer join mom_remorder d2 on d.MoDId = d2.MoDId" + Environment.NewLine +
				"		left outer join v_bas_inventory v on v.Invcode = d.InvCode left outer join bom_bom b on b.BomId = d.BomId left outer join sfc_prouting p on p.PRoutingId = d.RoutingId" + Environment.NewLine +
				"		left outer join reason r on r.cReasonCode = d.ReasonCode left outer join Warehouse w on w.cWhCode = d.SupplyWhCode where d.MoDId = @Id");
			sp.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newGetMOAllocateDsDetail()
		{
			// Loads the allocation grid of one detail line, sorted by SortSeq, with each column
			// prefixed D. DBaseQty starts from BaseQtyN, or AuxBaseQtyN times ChangeRate when an
			// aux unit is set, divides by BaseQtyD and raises by CompScrap percent; when FVFlag is
			// not 0 it also divides by 1 minus ParentScrap percent. Base 2, BaseQtyD 1, CompScrap
			// 5 and FVFlag 0 give 2 * 1.05 = 2.1; FVFlag 1 with ParentScrap 20 gives 2 / 0.8 *
			// 1.05 = 2.625. Rounding uses the integer stored in the AccInformation row
			// 'iStrsQuanDecDgt' of system 'AA'.
			SqlCommand sp = new SqlCommand("select d.MoDId," + Environment.NewLine +
				"DSortSeq=d.SortSeq,DOpSeq = d.OpSeq,DOpDesc = case when h.sfcflag= 1 then m.Description else sf.Description end,DInvCode = v.InvCode," + Environment.NewLine +
				"DInvFree_1=d.Free1,DInvFree_2=d.Free2,DInvFree_3=d.Free3," + Environment.NewLine +
				"		DInvFree_4=d.Free4,DInvFree_5=d.Free5,DInvFree_6=d.Free6, " + Environment.NewLine +
				"DInvFree_7=d.Free7,DInvFree_8=d.Free8,DInvFree_9=d.Free9,DInvFree_10=d.Free10," + Environment.NewLine +
				"		DInvName=v.InvName,DInvStd=v.InvStd,DInvAddCode=v.InvAddCode," + Environment.NewLine +
				"		DInvDefine_1 = v.InvDefine1,DInvDefine_2 = v.InvDefine2,DInvDefine_3 = v.InvDefine3,DInvDefine_4 = v.InvDefine4,DInvDefine_5 = v.InvDefine5,DInvDefine_6 = v.InvDefine6,DInvDefine_7 = v.InvDefine7,DInvDefine_8 = v.InvDefine8, " + Environment.NewLine +
				"		DInvDefine_9 = v.InvDefine9,DInvDefine_10 = v.InvDefine10,DInvDefine_11 = v.InvDefine11,DInvDefine_12 = v.InvDefine12, " + Environment.NewLine +
				"		DInvDefine_13 = v.InvDefine13,DInvDefine_14 = v.InvDefine14,DInvDefine_15= v.InvDefine15,DInvDefine_16 = v.InvDefine16,DInvUnit=v.ComUnitName," + Environment.NewLine +
				"		DBaseQtyN = d.BaseQtyN,DBaseQtyD = d.BaseQtyD, " + Environment.NewLine +
				"		DCompScrap = d.CompScrap,DFVFlag = d.FVFlag,DBaseQty = case d.FVFlag when 0 then round((case when d.AuxUnitCode is null then d.BaseQtyN else d.AuxBaseQtyN * d.ChangeRate end)/ d.BaseQtyD * ( 1 + d.CompScrap/100),convert(int,AccInformation.cValue)) else round((case when d.AuxUnitCode is null then d.BaseQtyN else d.AuxBaseQtyN * d.ChangeRate end) / d.BaseQtyD / (1 - d.ParentScrap/100) * (1 + d.CompScrap/100),convert(int,AccInformation.cValue)) end,"+"\n\r"+
				"		DByproductFlag = d.ByproductFlag,DProductType = d.ProductType,DWIPType = d.WIPType,DWhCode=d.WhCode,DWhName=Warehouse.cWhName,DLotNo = d.LotNo,DQty = d.Qty," + Environment.NewLine +
				"DDayReqQty = round(d.Qty / (datediff(day,d.StartDemDate,d.EndDemDate) + 1 - (select count(1) from mom_remordercal cal where cal.Type = 2 and cal.Id = d.AllocateId)),convert(int,AccInformation.cValue)), " + Environment.NewLine +
				"DStartDemDate = d.StartDemDate,DEndDemDate = d.EndDemDate,DIssQty = d.IssQty, " + Environment.NewLine +
				"DPolicy = v.Policy, DSubDate = v.ReplaceDate,DAllocateSubFlag = (select case when count(1) > 0 then '*' else '' end from mom_moallocatesub b where  b.AllocateId = d.AllocateId ), " + Environment.NewLine +
				"DDefine_22 = d.Define22, DDefine_23 = d.Define23,DDefine_24 = d.Define24,DDefine_25 = d.Define25,DDefine_26 = d.Define26,DDefine_27 = d.Define27,DDefine_28 = d.Define28,DDefine_29 = d.Define29,DDefine_30 = d.Define30,DDefine_31 = d.Define31,DDefine_32 = d.Define32,DDefine_33 = d.Define33,DDefine_34 = d.Define34, " + Environment.NewLine +
				"		DDefine_35 = d.Define35,DDefine_36 = d.Define36,DDefine_37 = d.Define37,d.AuxUnitCode as DAuxUnitCode,d.ChangeRate as DChangeRate,d.AuxBaseQtyN as DAuxBaseQtyN,d.AuxQty as DAuxQty,                " + Environment.NewLine +
				"      DATPFlag = case iCheckATP when 1 then '*' else '' end, DAuxUnitName = c.cComUnitName,DAuxBaseQty = case d.FVFlag when 0 then round(d.AuxBaseQtyN / d.BaseQtyD * ( 1 + d.CompScrap/100),convert(int,AccInformation.cValue)) "+"\n\r"+
				"	else round(d.AuxBaseQtyN / d.BaseQtyD / (1 - d.ParentScrap/100) * (1 + d.CompScrap/100),convert(int,AccInformation.cValue)) end, DAuxIssQty = (case when d.AuxUnitCode is null or d.ChangeRate = 0 then 0 else d.IssQty /d.ChangeRate end), " + Environment.NewLine +
				"	DInfiniteSupplyDate = case when coalesce(s1.infiniteSupplyDays,s2.infiniteSupplyDays,0) = 0 then null else (select cd1.CalDate from bas_calendardetail cd1 "+"\n\r"+
				"WHERE cd1.CalendarId = bc.CalendarId and cd1.WkHours > 0 and cd1.Seq = (select cd.Seq from bas_calendardetail cd  "+"\n\r"+
				"WHERE cd.CalendarId = bc.CalendarId and cd.CalDate = (select Min(b.CalDate)  from bas_calendardetail  b "+"\n\r"+
				"WHERE  b.CalendarId = bc.CalendarId  and  b.CalDate >= convert(datetime, convert(nchar(10), getdate(), 101), 101) "+"\n\r"+
				"and b.WkHours > 0 )) +coalesce(s1.infiniteSupplyDays,s2.infiniteSupplyDays,0)) end, " + Environment.NewLine +
				"DReplenishQty = d.ReplenishQty,DAuxReplenishQty = (case when d.AuxUnitCode is null or d.ChangeRate = 0 then 0 else d.ReplenishQty /d.ChangeRate end) " + Environment.NewLine +
				"from mom_moallocate d inner join mom_orderdetail h on h.MoDId = d.MoDId   " + Environment.NewLine +
				"left outer join sfc_morouting mh on mh.MoDId = d.MoDId " +
				"left outer join sfc_moroutingdetail m on mh.MoRoutingId = m.MoRoutingId and m.OpSeq = d.OpSeq " + Environment.NewLine +
				"left outer join sfc_proutingdetail sf on sf.PRoutingId = h.RoutingId  and sf.OpSeq = d.OpSeq " + Environment.NewLine +
				"inner join v_bas_inventory v on v.InvCode = d.InvCode " + Environment.NewLine +
				"left outer join Warehouse on Warehouse.cWhCode = d.WhCode " + Environment.NewLine +
				"left outer join AccInformation on  AccInformation.cSysID = 'AA'" + Environment.NewLine +
				"and AccInformation.cName='iStrsQuanDecDgt' " + Environment.NewLine +
				"left outer join inventory i on i.cInvCode = d.InvCode" + Environment.NewLine +
				"left outer join ComputationUnit c on c.cComunitCode = d.AuxUnitCode" + Environment.NewLine +
				"left outer join mps_atp s1 on s1.AtpId = i.iInvAtpId" + Environment.NewLine +
				"left outer join mom_parameter p on p.Id = 1" + Environment.NewLine +
				"left outer join mps_atp s2 on s2.AtpId = p.AtpId" + Environment.NewLine +
				"left outer join bas_calendar bc on bc.CalendarCode = 'SYSTEM'" + Environment.NewLine +
				"where d.MoDId = @ID order by d.SortSeq");
			// DDayReqQty spreads Qty over the demand window: days from StartDemDate to EndDemDate
			// inclusive, minus the mom_remordercal rows with Type 2 for this AllocateId, so Qty 30
			// over 10 days gives 3 and with 4 such rows 30 / 6 = 5. DAuxIssQty and
			// DAuxReplenishQty divide IssQty and ReplenishQty by ChangeRate, or give 0 without an
			// aux unit or with ChangeRate 0, so 12 / 4 = 3. DOpDesc reads sfc_moroutingdetail when
			// the detail's sfcflag is 1, otherwise sfc_proutingdetail.
			sp.Parameters.Add(new SqlParameter("@Id", SqlDbType.Int, 10));
			// For DInfiniteSupplyDate, coalesce takes infiniteSupplyDays from the item's mps_atp
			// row when not null, else from the row named by mom_parameter Id 1, else 0, and 0
			// gives null. Otherwise it finds in the 'SYSTEM' calendar the first date on or after
			// today with WkHours above 0, adds the days to that date's Seq, and returns the
			// CalDate at the resulting Seq if that date also has working hours; 3 days from Seq
			// 100 returns the date at Seq 103.
			return sp;
		}
		protected SqlCommand _newIsOpSeqExist()
		{
			// Counts allocation lines of order @MoId whose detail has SfcFlag 1 and whose OpSeq
			// has no matching row in that detail's sfc_morouting and sfc_moroutingdetail. A result
			// of 0 means every such line's operation exists; lines of details with another SfcFlag
			// value are not counted.
			SqlCommand sp = new SqlCommand("select count(1) from mom_moallocate d ,mom_orderdetail h" + Environment.NewLine +
				"where h.MoId = @MoId and h.MoDId = d.MoDId and h.SfcFlag = 1 and  not exists(select 1 from sfc_morouting s1 ,sfc_moroutingdetail s2 where  s1.MoroutingId = s2.MoRoutingId and s1.MoDId = h.MoDId and s2.OpSeq = d.OpSeq) ");
			sp.Parameters.Add(new SqlParameter("@MoId", SqlDbType.Int, 10));
			return sp;

		}

		protected SqlCommand _newSelectMoallocateSubs_All()
		{
			// Returns all substitute rows under one order by walking header, detail, allocation
			// line and mom_moallocatesub, sorted by Sequence only, so substitutes of different
			// lines interleave by their Sequence values.
			SqlCommand sp = new SqlCommand(@"SELECT aa.MoallocateSubId AS MoallocateSubId, aa.AllocateId AS AllocateId,aa.Sequence AS Sequence,aa.PartId AS PartId,aa.Factor AS Factor,aa.EffBegDate AS EffBegDate,aa.EffEndDate AS EffEndDate,aa.ReplaceFlag AS ReplaceFlag,aa.Ufts AS Ufts" + Environment.NewLine + @" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37" + Environment.NewLine + @" FROM mom_moallocatesub aa,mom_moallocate d,mom_order h1,mom_orderdetail h2" + Environment.NewLine + @" WHERE (h1.MoId = h2.MoId and h2.MoDId = d.MoDId and d.AllocateId = aa.AllocateId and h1.MoId = @MoId) order by aa.Sequence");
			CommonCMDParameters.Add_QueryParam(sp, "@MoId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newSelectMoAllocateSubsByAllocateId()
		{
			// Substitutes of one allocation line, sorted by Sequence, with the same columns as the
			// order-wide select.
			SqlCommand sp = new SqlCommand(@"SELECT aa.MoallocateSubId AS MoallocateSubId, aa.AllocateId AS AllocateId,aa.Sequence AS Sequence,aa.PartId AS PartId,aa.Factor AS Factor,aa.EffBegDate AS EffBegDate,aa.EffEndDate AS EffEndDate,aa.ReplaceFlag AS ReplaceFlag,aa.Ufts AS Ufts" + Environment.NewLine + @" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37" + Environment.NewLine + @" FROM mom_moallocatesub aa" + Environment.NewLine + @" WHERE (aa.AllocateId = @AllocateId) order by aa.Sequence");
			CommonCMDParameters.Add_QueryParam(sp, "@AllocateId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newSelectMoAllocateSubsByMoDId()
		{
			// Substitutes of every allocation line under one detail row; mom_moallocate is joined
			// only to filter by MoDId, and sorting is by Sequence across all those lines.
			SqlCommand sp = new SqlCommand(@"SELECT aa.MoallocateSubId AS MoallocateSubId, aa.AllocateId AS AllocateId,aa.Sequence AS Sequence,aa.PartId AS PartId,aa.Factor AS Factor,aa.EffBegDate AS EffBegDate,aa.EffEndDate AS EffEndDate,aa.ReplaceFlag AS ReplaceFlag,aa.Ufts AS Ufts" + Environment.NewLine + @" , aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37" + Environment.NewLine + @" FROM mom_moallocatesub aa,mom_moallocate m" + Environment.NewLine + @" WHERE m.AllocateId = aa.AllocateId and m.MoDId = @MoDId order by aa.Sequence");
			CommonCMDParameters.Add_QueryParam(sp, "@MoDId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newDefaultInsertMoAllocateSubs()
		{
			// Inserts one substitute row whose MoallocateSubId is generated by newid() on the
			// server, so each insert gets a fresh identifier. AllocateId, Sequence, PartId,
			// Factor, EffBegDate, EffEndDate and ReplaceFlag come from parameters, and Define22 to
			// Define37 depend on Add_Define_Detail.
			SqlCommand sp = new SqlCommand("INSERT INTO mom_moallocatesub(MoallocateSubId,AllocateId,Sequence,PartId,Factor,EffBegDate,EffEndDate,ReplaceFlag" + Environment.NewLine + @", Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37" + Environment.NewLine + @" ) values (newid(),@AllocateId,@Sequence,@PartId,@Factor,@EffBegDate,@EffEndDate,@ReplaceFlag" + Environment.NewLine + @", @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37" + Environment.NewLine + @" )");
			CommonCMDParameters.Add_PersistParam(sp, "MoallocateSubId", SqlDbType.NVarChar, 40);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "AllocateId", "Sequence", "PartId" }, SqlDbType.Int, 4);
			CommonCMDParameters.Add_PersistParam(sp, "Factor", SqlDbType.Decimal, 13);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "EffBegDate", "EffEndDate" }, SqlDbType.DateTime, 8);
			CommonCMDParameters.Add_PersistParam(sp, "ReplaceFlag", SqlDbType.Bit, 1);
			CommonCMDParameters.Add_Define_Detail(sp);
			return sp;
		}
		protected SqlCommand _newDefaultUpdateMoAllocateSubs()
		{
			// The WHERE clause compares AllocateId and the read-time Ufts, and the SET list leaves
			// AllocateId unchanged; a Ufts that no longer matches makes the command affect no row.
			SqlCommand sp = new SqlCommand("UPDATE mom_moallocatesub SET Sequence = @Sequence, PartId = @PartId, Factor = @Factor, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, ReplaceFlag = @ReplaceFlag" + Environment.NewLine + @" , Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37" + Environment.NewLine + @" WHERE AllocateId = @AllocateId AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "AllocateId", "Sequence", "PartId" }, SqlDbType.Int, 4);
			CommonCMDParameters.Add_PersistParam(sp, "Factor", SqlDbType.Decimal, 13);
			CommonCMDParameters.Add_PersistParam(sp, new string[] { "EffBegDate", "EffEndDate" }, SqlDbType.DateTime, 8);
			CommonCMDParameters.Add_PersistParam(sp, "ReplaceFlag", SqlDbType.Bit, 1);
			CommonCMDParameters.Add_Define_Detail(sp);
			// AllocateId is declared once through Add_PersistParam and serves the WHERE clause,
			// while Ufts uses the _Original helper like the other row version checks.
			CommonCMDParameters.Add_Ufts_Original(sp);
			return sp;
		}
		protected SqlCommand _newDefaultDeleteMoAllocateSubs()
		{
			// Deletes substitute rows by AllocateId and Ufts; rows whose Ufts changed since they
			// were read stay in place.
			SqlCommand sp = new SqlCommand("DELETE FROM mom_moallocatesub WHERE (AllocateId = @AllocateId) AND (Ufts = @Ufts)");
			CommonCMDParameters.Add_PersistParam_Original(sp, "AllocateId", SqlDbType.Int, 4);
			CommonCMDParameters.Add_Ufts_Original(sp);
			return sp;
		}
		protected SqlCommand _newATPQuery()
		{

			// Reads the rows of one stored ATP result identified by @Guid, limited to one PartId
			// and ordered by Date then DemType, so rows of the same date are grouped by demand
			// type.
			SqlCommand sp = new SqlCommand(@"select guid,DemType,ExternalFlag,SoType,SoCode,SoDId,SoSeq,DocCode,DocSeq,DocDId,PartId,
															InvCode,Free1,Free2,Free3,Free4,Free5,Free6,Free7,Free8,Free9,Free10,
															Date,Qty,BalQty from mps_atpdetail d where d.Guid = @Guid and d.PartId = @PartId  order by Date,DemType");
			sp.Parameters.Add(new SqlParameter("@Guid", SqlDbType.NVarChar, 40));
			sp.Parameters.Add(new SqlParameter("@PartId", SqlDbType.Int, 10));
			return sp;
		}

		protected SqlCommand _newEarlyWarning()
		{
			// Selects detail lines that trip at least one warning and returns working-day counts
			// for each. NearStartDays, NearDuedays and OverDueDays count v_bas_calendar_sys dates
			// with WkHours above 0 between two dates inclusive, minus 1: from @Nowdate on a Monday
			// to a Thursday with four working days gives 3. OverPercent is (QualifiedInQty -
			// Mrpqty) / Mrpqty * 100, so 110 against 100 gives 10, and OverQty is the plain
			// difference, both rounded to @Scale. StartDate and DueDate come from mom_morder, else
			// FUSD and LUCD.
			SqlCommand sp = new SqlCommand("select mom_order.MoId,mom_orderdetail.MoDId,mom_order.MoCode,mom_orderdetail.SortSeq,"
									+ "case when coalesce(mom_remorder.MoDId,0) <> 0 then 3 else mom_orderdetail.MoClass end as MoClass, "
									+ "mom_orderdetail.PartId,mom_orderdetail.InvCode,InvName = i.cInvName,InvStd = i.cInvStd,"
									+ "InvAddCode = i.cInvAddCode,"
									+ "mom_orderdetail.Free1 as InvFree_1,mom_orderdetail.Free2 as InvFree_2,mom_orderdetail.Free3 as InvFree_3,"
									+ "mom_orderdetail.Free4 as InvFree_4,mom_orderdetail.Free5 as InvFree_5,mom_orderdetail.Free6 as InvFree_6,"
									+ "mom_orderdetail.Free7 as InvFree_7,mom_orderdetail.Free8 as InvFree_8,mom_orderdetail.Free9 as InvFree_9,"
									+ "mom_orderdetail.Free10 as InvFree_10,"
									+ "mom_motype.MotypeCode,MotypeDesc=mom_motype.Description,"
									+ "sfc_workcenter.WcCode,sfc_workcenter.Description,mom_remorder.DailyQty,mom_remorder.AuxDailyQty,"
									+ "Days=mom_remorder.OrgDays,StartDate = coalesce(mom_morder.StartDate,mom_remorder.FUSD),"
									+ "DueDate=coalesce(mom_morder.DueDate,mom_remorder.LUCD),"
									+ "UnitId=i.cComUnitCode,UnitCode=a.cComUnitName,"
									+ "mom_orderdetail.Qty,mom_orderdetail.AuxQty,mom_orderdetail.DeclaredQty,"
									+ "mom_orderdetail.QualifiedInQty,UnQty =mom_orderdetail.MrpQty - mom_orderdetail.QualifiedInQty,AuxUnitId=mom_orderdetail.AuxUnitCode,"
									+ "AuxUnitCode = b.cComUnitName,mom_orderdetail.ChangeRate,"
									+ "mom_orderdetail.MoLotCode,mom_orderdetail.WhCode,"
									+ "WhName = w.cWhName,mom_orderdetail.MDeptCode as MDeptCode,"
									+ "DeptName=d.cDepName,mom_orderdetail.SoType, "
									+ "mom_orderdetail.SoCode,mom_orderdetail.SoSeq,Reason = mom_orderdetail.ReasonCode,ReasonName = r.cReasonName,"
									+ "mom_orderdetail.Remark,mom_order.Define1,mom_order.Define2,mom_order.Define3,"
									+ "mom_order.Define4,mom_order.Define5,mom_order.Define6,mom_order.Define7,mom_order.Define8,mom_order.Define9,mom_order.Define10,"
									+ "mom_order.Define11,mom_order.Define12,mom_order.Define13,mom_order.Define14,mom_order.Define15,mom_order.Define16,"
									+ "mom_orderdetail.Status,InvDefine_1 = i.cInvDefine1, InvDefine_2 = i.cInvDefine2,InvDefine_3 = i.cInvDefine3,"
									+ "InvDefine_4 = i.cInvDefine4,InvDefine_5 = i.cInvDefine5,InvDefine_6 = i.cInvDefine6,InvDefine_7 = i.cInvDefine7,"
									+ "InvDefine_8 = i.cInvDefine8,InvDefine_9 = i.cInvDefine9,InvDefine_10 = i.cInvDefine10,InvDefine_11 = i.cInvDefine11,"
									+ "InvDefine_12 = i.cInvDefine12,InvDefine_13 = i.cInvDefine13,InvDefine_14 = i.cInvDefine14,InvDefine_15= i.cInvDefine15,"
									+ "InvDefine_16 = i.cInvDefine16,"
									+ "mom_orderdetail.SfcFlag,mom_orderdetail.CrpFlag,mom_orderdetail.QcFlag,mom_orderdetail.Define22,mom_orderdetail.Define23,"
									+ "mom_orderdetail.Define24,mom_orderdetail.Define25,mom_orderdetail.Define26,mom_orderdetail.Define27,mom_orderdetail.Define28,mom_orderdetail.Define29,"
									+ "mom_orderdetail.Define30,mom_orderdetail.Define31,mom_orderdetail.Define32,mom_orderdetail.Define33,mom_orderdetail.Define34,mom_orderdetail.Define35,"
									+ "mom_orderdetail.Define36,mom_orderdetail.Define37,mom_order.CreateDate,mom_order.CreateUser,"
									+ "mom_order.ModifyDate,mom_order.ModifyUser,mom_orderdetail.Ufts,"
									+ "NearStartDays = ( select count(1) from v_bas_calendar_sys v where v.WkHours > 0 and v.CalDate between @Nowdate and coalesce(mom_morder.StartDate,mom_remorder.FUSD)) - 1,"
									+ "NearDuedays    = ( select count(1) from v_bas_calendar_sys v where v.WkHours > 0 and v.CalDate between @Nowdate and coalesce(mom_morder.DueDate,mom_remorder.LUCD)) - 1,"
									+ "OverDueDays   = ( select count(1) from v_bas_calendar_sys v where v.WkHours > 0 and v.CalDate between coalesce(mom_morder.DueDate,mom_remorder.LUCD) and @Nowdate) - 1,"
									+ "OverPercent   = round(( mom_orderdetail.QualifiedInQty - mom_orderdetail.Mrpqty)/mom_orderdetail.Mrpqty *100,@Scale),"
									+ "OverQty       = round(( mom_orderdetail.QualifiedInQty - mom_orderdetail.Mrpqty),@Scale),"
									+ "DMoClass='',DSoType='',DStatus='',IsSfc='',IsCrp='',IsQc =''"
									+ "from  mom_order "
									+ " inner join  mom_orderdetail on  mom_orderdetail.MoId = mom_order.MoId "
									+ " left outer join mom_morder on mom_morder.MoDId = mom_orderdetail.MoDId "
									+ " left outer join mom_remorder on mom_remorder.MoDId = mom_orderdetail.MoDId "
									+ " inner join Inventory as i on i.cInvCode = mom_orderdetail.InvCode "
									+ " left outer join Warehouse as w on  w.cWhCode = mom_orderdetail.WhCode "
									+ " left outer join Department as d on d.cDepCode = mom_orderdetail.MDeptCode "
									+ " left outer join ComputationUnit as a on a.cComunitCode = i.cComUnitCode "
									+ " left outer join ComputationUnit as b on b.cComunitCode = mom_orderdetail.AuxUnitCode "
			                    + " left outer join sfc_workcenter on mom_remorder.WcId = sfc_workcenter.WcId "
			                    + " left outer join mom_motype  on mom_motype.MoTypeId = mom_orderdetail.MoTypeId "
									+ " left outer join Reason as r on r.cReasonCode = mom_orderdetail.ReasonCode "  
									+ " where mom_orderdetail.Status in (@Status1,@Status2,@Status3) and "
									+ " mom_orderdetail.InvCode >= @SInvCode and (mom_orderdetail.InvCode <=@EInvCode or @EInvCode = '') and mom_order.MoCode >= @SMoCode "
									+ " and (mom_order.MoCode <= @EMoCode or @EMoCode = '') "
                    + "and mom_orderdetail.SortSeq between @SMoSeq and  @EMoSeq and coalesce(mom_orderdetail.MDeptCode,'') >= @SDept "
			                    + "and (coalesce(mom_orderdetail.MDeptCode,'') <= @EDept or @EDept = '') and ((mom_orderdetail.SoType = @SoType or @SoType = 0  "
									+ "and mom_orderdetail.SoType = 1) and coalesce(mom_orderdetail.SoCode,'') >= @SSoCode and "
									+ " (coalesce(mom_orderdetail.SoCode,'') <= @ESoCode or @ESoCode = '') or (mom_orderdetail.SoType = @SoType "
									+ " or @SoType = 0  and mom_orderdetail.SoType = 3) and coalesce(mom_orderdetail.SoCode,'') >= @SExCode and "
									+ " (coalesce(mom_orderdetail.SoCode,'') <= @EExCode or @EExCode = '')) and "
									+ " coalesce(sfc_workcenter.WcCode,'') >= @SWcCode and (coalesce(sfc_workcenter.WcCode,'') <= @EWcCode or  "
									+ " @EWcCode = '' ) and coalesce(mom_morder.StartDate,mom_remorder.FUSD) >= @SStartDate and "
									+ " coalesce(mom_morder.StartDate,mom_remorder.FUSD) <= @EStartDate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) >= "
									+ " @SDueDate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) <= @EDueDate  "
									+ "and	coalesce(mom_motype.MotypeCode,'') >= @SMoTypeCode and (coalesce(mom_motype.MotypeCode,'') <= @EMoTypeCode or @EMoTypeCode = '')"
									+ " and coalesce(mom_orderdetail.ReasonCode,'') >= @SReasonCode and (coalesce(mom_orderdetail.ReasonCode,'') <= @EReasonCode or @EReasonCode = '') "
									+ "and ((@StartLeadDays >= 0 and (select count(1) from v_bas_calendar_sys v where v.WkHours > 0 and v.CalDate between @NowDate and coalesce(mom_morder.StartDate,mom_remorder.FUSD) ) - 1 <= @StartLeadDays) "
									+ "or (@DueLeadDays >= 0 and (select count(1) from v_bas_calendar_sys v where v.WkHours > 0 and v.CalDate between @Nowdate and coalesce(mom_morder.DueDate,mom_remorder.LUCD) ) - 1 <= @DueLeadDays) "
									+ "or (@OverDueDays > 0 and (select count(1) from v_bas_calendar_sys v where v.WkHours > 0 and v.CalDate between coalesce(mom_morder.DueDate,mom_remorder.LUCD) and @Nowdate) - 1 >= @OverDueDays ) "
									+ "or (@OverPercent > 0  and round(mom_orderdetail.QualifiedInQty,@Scale) > round(mom_orderdetail.Mrpqty * (1 + @OverPercent/100),@Scale)) "
									+ "or (@OverQty   > 0  and round(mom_orderdetail.QualifiedInQty,@Scale) > round(mom_orderdetail.Mrpqty + @OverQty,@Scale)))");
			// A line passes the range filters and then any one alert test: near start when
			// @StartLeadDays is 0 or more and the start is that many working days away or fewer,
			// near due the same with @DueLeadDays, overdue when @OverDueDays is above 0 and the
			// count from due date to today reaches it, overrun when @OverPercent or @OverQty is
			// above 0 and QualifiedInQty exceeds Mrpqty raised by that percent or amount. A
			// negative lead-day value or a zero overdue, percent or quantity value switches that
			// test off.
			CommonCMDParameters.Add_SeriateQueryParam(sp, "@Status", 1, 3, SqlDbType.Int, 1);
			CommonCMDParameters.Add_QueryParam(sp, new string[] { "@SMoCode", "@EMoCode" }, SqlDbType.NVarChar, 30);
			sp.Parameters.Add(new SqlParameter("@SMoseq", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@EMoseq", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@SInvCode", SqlDbType.NVarChar, 20));
			sp.Parameters.Add(new SqlParameter("@EInvCode", SqlDbType.NVarChar, 20));
			sp.Parameters.Add(new SqlParameter("@SDept", SqlDbType.NVarChar, 12));
			sp.Parameters.Add(new SqlParameter("@EDept", SqlDbType.NVarChar, 12));
			// Source documents are filtered in two arms: @SoType 0 admits type 1 lines within
			// @SSoCode to @ESoCode and type 3 lines within @SExCode to @EExCode, while a nonzero
			// @SoType admits lines of that type within either code range. Empty end codes, such as
			// @EDept, @EWcCode, @EMoTypeCode and @EReasonCode, remove the upper bound, and null
			// codes compare as the empty string through coalesce.
			CommonCMDParameters.Add_QueryParam(sp, new string[] { "@SSoCode", "@ESoCode", "@SExCode", "@EExCode" }, SqlDbType.NVarChar, 30);
			sp.Parameters.Add(new SqlParameter("@SWcCode", SqlDbType.NVarChar, 16));
			sp.Parameters.Add(new SqlParameter("@EWcCode", SqlDbType.NVarChar, 16));
			sp.Parameters.Add(new SqlParameter("@SStartDate", SqlDbType.DateTime, 10));
			sp.Parameters.Add(new SqlParameter("@EStartDate", SqlDbType.DateTime, 10));
			sp.Parameters.Add(new SqlParameter("@SDueDate", SqlDbType.DateTime, 10));
			sp.Parameters.Add(new SqlParameter("@EDueDate", SqlDbType.DateTime, 10));
			sp.Parameters.Add(new SqlParameter("@SMoTypeCode", SqlDbType.NVarChar, 4));
			sp.Parameters.Add(new SqlParameter("@EMoTypeCode", SqlDbType.NVarChar, 4));
			sp.Parameters.Add(new SqlParameter("@SReasonCode", SqlDbType.NVarChar, 10));
			sp.Parameters.Add(new SqlParameter("@EReasonCode", SqlDbType.NVarChar, 10));
			sp.Parameters.Add(new SqlParameter("@StartLeadDays", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@DueLeadDays", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@OverDueDays", SqlDbType.Int, 10));
			sp.Parameters.Add(new SqlParameter("@OverPercent", SqlDbType.Decimal, 13));
			sp.Parameters.Add(new SqlParameter("@OverQty", SqlDbType.Decimal, 13));
			sp.Parameters.Add(new SqlParameter("@SoType", SqlDbType.Int, 10));
			//增加当前日期变量
			sp.Parameters.Add(new SqlParameter("@NowDate", SqlDbType.DateTime, 10));

			return sp;
		}

		protected SqlCommand _newAlert()
		{
			// Runs Usp_MO_Alter with @v_NowDate as its first argument, so the date it works with
			// is the value the caller sets.
			SqlCommand sp = new SqlCommand("exec Usp_MO_Alter @v_NowDate");
			sp.Parameters.Add(new SqlParameter("@v_NowDate", SqlDbType.DateTime));
			return sp;
		}

		protected SqlCommand _newLogQuery()
		{
			// Lists the change history of one detail line from mom_orderdetailhistory, leaving out
			// entries whose VariationAction is 0 or 1, sorted by SortSeq and HistorySeq.
			// ChangeDate and UserCode come from the variationlog entry, and Define1 to Define16
			// from the current mom_order row; history rows whose log entry, header or item row is
			// missing drop out of the inner joins. BomType and RoutingType fall back to 3 when the
			// referenced BOM or routing row does not exist.
			SqlCommand sp = new SqlCommand("select h.MoId,h.MoDId,h.MoCode,h.SortSeq,h.MoClass,h.HistorySeq,h.InvCode,h.PartId,InvName = i.cInvName,InvStd = i.cInvStd,"
									+ "InvAddCode = i.cInvAddCode, InvFree_1 = h.Free1,InvFree_2 = h.Free2,InvFree_3 = h.Free3,InvFree_4 = h.Free4,InvFree_5 = h.Free5,"
									+ "InvFree_6 = h.Free6,InvFree_7 = h.Free7,InvFree_8 = h.Free8,InvFree_9 = h.Free9,InvFree_10 = h.Free10, h.MoTypeId,t.MotypeCode,MotypeDesc=t.Description,"
									+ "h.SoType,h.SoDId,h.SoCode,h.SoSeq,s.WcCode,WcDesc=s.Description,h.DailyQty,h.AuxDailyQty,h.OrgDays,FUSD = h.FUSD,h.FUCD,h.LUSD,LUCD = h.LUCD,UnitCode=i.cComUnitCode,InvUnit=a.cComUnitName, h.Qty,h.MrpQty,h.AuxUnitCode,AuxUnitName=b.cComUnitName,"
									+ "h.AuxQty,h.ChangeRate,h.MoLotCode,h.WhCode,WhName = w.cWhName,h.MDeptCode,DeptName=d.cDepName,h.ReasonCode,ReasonDesc = r.cReasonName,h.WIPType,"
									+ "h.SupplyWhCode,SupplyWhName=w1.cWhName, h.OpScheduleType,BomType=case when o.BomType is not null then o.BomType else 3 end,BomVersion=o.Version,"
									+ "BomVersionDesc = o.VersionDesc,BomVersionDate=o.VersionEffDate,BomIdentCode=o.IdentCode,BomIdentDesc=o.IdentDesc, "
									+ "RoutingType = case when f.RountingType is not null then f.RountingType else 3 end,RoutingVersion = f.Version,RoutingVersionDesc = f.VersionDesc,RoutingVersionDate=f.VersionEffDate,RoutingIdentCode=f.IdentCode,RoutingIdentDesc=f.IdentDesc, h.Remark,h.CloseDate,"
									+ "h.Status,h.VariationAction,h.HistoryMode,ChangeDate=l.Time,l.UserCode,m.Define1,m.Define2,m.Define3,m.Define4,m.Define5,m.Define6,m.Define7,m.Define8,m.Define9,m.Define10,m.Define11,m.Define12,"
									+ "m.Define13,m.Define14,m.Define15,m.Define16, h.Define22,h.Define23,h.Define24,h.Define25,h.Define26,h.Define27,h.Define28,h.Define29,h.Define30,h.Define31,h.Define32,h.Define33,h.Define34,h.Define35,h.Define36,h.Define37,"
									+ "InvDefine_1 = i.cInvDefine1, InvDefine_2 = i.cInvDefine2,InvDefine_3 = i.cInvDefine3,InvDefine_4 = i.cInvDefine4,InvDefine_5 = i.cInvDefine5,"
									+ "InvDefine_6 = i.cInvDefine6,InvDefine_7 = i.cInvDefine7, InvDefine_8 = i.cInvDefine8,InvDefine_9 = i.cInvDefine9,InvDefine_10 = i.cInvDefine10,"
									+ "InvDefine_11 = i.cInvDefine11,InvDefine_12 = i.cInvDefine12,InvDefine_13 = i.cInvDefine13,InvDefine_14 = i.cInvDefine14,InvDefine_15= i.cInvDefine15,InvDefine_16 = i.cInvDefine16 "
									+ "from  mom_orderdetailhistory h inner join Inventory as i on i.cInvCode = h.InvCode left outer join sfc_workcenter as s on h.WcId = s.WcId "
									+ "left outer join ComputationUnit as a on a.cComunitCode = i.cComUnitCode left outer join ComputationUnit as b on b.cComunitCode = h.AuxUnitCode left outer join Warehouse as w on  w.cWhCode = h.WhCode left outer join Department as d on "
									+ "d.cDepCode = h.MDeptCode left outer join Reason as r on r.cReasonCode = h.ReasonCode left outer join mom_motype  as t on t.MoTypeId = h.MoTypeId left outer join Warehouse as w1 on  w1.cWhCode = h.SupplyWhCode left outer join bom_bom as o on "
									+ "o.BomId = h.BomId left outer join sfc_prouting as f on f.PRoutingId = h.RoutingId inner join variationlog as l on l.Id = h.VariationLogId inner join mom_order as m on m.MoId = h.MoId where h.MoDId = @MoDId and h.VariationAction not in(0,1) "
									+ "order by h.MoDId,h.SortSeq,h.HistorySeq");
			CommonCMDParameters.Add_QueryParam(sp, "@MoDId", SqlDbType.Int, 4);
			return sp;
		}
		protected SqlCommand _newGetStatusByMoDId()
		{
			// The nolock hint lets the read proceed without waiting on row locks, so it can return
			// a status written by a change that is not yet committed.
			SqlCommand sp = new SqlCommand("select Status from mom_orderdetail with(nolock) where MoDId = @MoDId");
			CommonCMDParameters.Add_QueryParam(sp, "@MoDId", SqlDbType.Int, 4);
			return sp;
		}

		// 销售转MO接口
		protected SqlCommand _newGenerateMOFromExDoc()
		{
			// Calls Usp_MO_GenMoFromSo; the command declares the parameters the caller fills, from
			// @cAcc_Id and @v_mocode through @v_type, with ten free values declared by
			// Add_SeriateQueryParam using prefix @v_free and the range 1 to 10. Quantities and
			// rates are Decimal of size 13, type fields TinyInt, dates DateTime.
			SqlCommand sp = new SqlCommand("exec Usp_MO_GenMoFromSo");
			sp.Parameters.Add("@cAcc_Id", SqlDbType.NVarChar, 3);
			sp.Parameters.Add("@v_mocode", SqlDbType.NVarChar, 30);
			sp.Parameters.Add("@v_sodid", SqlDbType.Int, 10);
			sp.Parameters.Add("@v_cbomid", SqlDbType.Int, 10);
			sp.Parameters.Add("@v_invcode", SqlDbType.NVarChar, 20);
			CommonCMDParameters.Add_SeriateQueryParam(sp, "@v_free", 1, 10, SqlDbType.NVarChar, 20);
			sp.Parameters.Add("@v_qty", SqlDbType.Decimal, 13);
			sp.Parameters.Add("@v_duedate", SqlDbType.DateTime);
			sp.Parameters.Add("@v_createuser", SqlDbType.NVarChar, 30);
			sp.Parameters.Add("@v_createdate", SqlDbType.DateTime);
			sp.Parameters.Add("@v_remark", SqlDbType.NVarChar, 255);
			sp.Parameters.Add("@v_sotype", SqlDbType.TinyInt);
			sp.Parameters.Add("@v_from", SqlDbType.NChar, 2);
			sp.Parameters.Add("@v_igrouptype", SqlDbType.Int);
			sp.Parameters.Add("@v_inum", SqlDbType.Decimal, 13);
			sp.Parameters.Add("@v_iinvexchrate", SqlDbType.Decimal, 13);
			sp.Parameters.Add("@v_keepqty", SqlDbType.Decimal, 13);
			sp.Parameters.Add("@v_ikeepnum", SqlDbType.Decimal, 13);
			sp.Parameters.Add("@v_type", SqlDbType.TinyInt);
			return sp;
		}

        // 销售转MO接口
        // 根据销售订单表体标识获取对应的生产指令表体记录
        protected SqlCommand _newGetMoDetailBySoDId()
        {
            // Returns whole mom_orderdetail rows, every column, for one SoDId and SoType where
            // OrdFlag is 1; the result is a set, so several detail lines may come back for one
            // source line.
            SqlCommand sp = new SqlCommand("select * from mom_orderdetail where OrdFlag = 1 and SoDId = @SoDId and SoType = @SoType");
            sp.Parameters.Add("@SoDId", SqlDbType.Int, 10);
            sp.Parameters.Add("@SoType", SqlDbType.TinyInt);
            return sp;
        }


		protected SqlCommand _newReject()
		{
			// Adds 1 to iReturnCount of the detail line; SQL arithmetic with null yields null, so
			// a line whose count is null stays null.
			SqlCommand sp = new SqlCommand("update mom_orderdetail set iReturnCount = iReturnCount + 1 where modid = @moDId");
			sp.Parameters.Add(new SqlParameter("@moDId", SqlDbType.Int, 4));
			return sp;
		}


		protected SqlCommand _newUpdateWorkFlowState()
		{
			// Writes @VerifyState to one detail line without checking Ufts or the current state,
			// so the last writer wins.
			SqlCommand sp = new SqlCommand("update mom_orderdetail set iVerifyState = @VerifyState where modid = @moDId");
			sp.Parameters.Add(new SqlParameter("@moDId", SqlDbType.Int));
			sp.Parameters.Add(new SqlParameter("@VerifyState", SqlDbType.Int));//0工作流刚建立未运行　1审核所在节点 2审批通过 3审批不通过 4审核被申诉 5作废
			return sp;
		}

		protected SqlCommand _newGetWorkFlowState()
		{
			// Reads iVerifyState back; no row means no detail line has that id.
			SqlCommand sp = new SqlCommand("select iVerifyState from mom_orderdetail where modid = @moDId");
			sp.Parameters.Add(new SqlParameter("@moDId", SqlDbType.Int));
			return sp;
		}

		protected SqlCommand _newGetDetailUfts()
		{
			// Returns the line's Ufts as text built with MONEY and CHAR style 2, the same
			// conversion used for Ufts in the backflush and scheduling reads, so those strings
			// share one format.
			SqlCommand sp = new SqlCommand(@"select CONVERT(CHAR,Convert(MONEY,Ufts),2) as Ufts from mom_orderdetail where modid = @moDId");
			sp.Parameters.Add(new SqlParameter("@moDId", SqlDbType.Int));
			return sp;
		}

		protected SqlCommand _newSubmit()
		{
			// Marks a detail line as submitted: AuditStatus becomes 2, iVerifyState 1 and
			// Iswfcontrolled takes the parameter. It acts only on lines in status 1 or 2 whose
			// AuditStatus is 1, or 2 with Iswfcontrolled 0; AND binds tighter than OR, so that
			// last pair forms one condition. A null @ufts skips the row version check; otherwise a
			// changed Ufts leaves the row untouched. AuditStatus 2 with Iswfcontrolled 1 is not
			// submitted again, and the affected count is 0.
			SqlCommand sp = new SqlCommand(@"update mom_orderdetail set Iswfcontrolled = @Iswfcontrolled, AuditStatus = 2, iVerifyState = 1 where modid = @moDId and (ufts = @ufts or @ufts is null) and status in (1,2) and (AuditStatus = 1 or AuditStatus = 2 and Iswfcontrolled = 0)");
			sp.Parameters.Add(new SqlParameter("@Iswfcontrolled", SqlDbType.Int));//0为被作废  1未发放提交
			sp.Parameters.Add(new SqlParameter("@moDId", SqlDbType.Int));
			sp.Parameters.Add(new SqlParameter("@ufts", SqlDbType.Timestamp));
			return sp;
		}

		protected SqlCommand _newUnSubmit()
		{
			// Reverses a submit only for lines in status 1 or 2 that have Iswfcontrolled 1 and
			// AuditStatus 2, setting Iswfcontrolled and iVerifyState to 0 and AuditStatus to 1 and
			// clearing RelsDate and RelsUser. A submit made with @Iswfcontrolled 0 is therefore
			// not undone here, and as in the submit a null @ufts skips the row version check.
			SqlCommand sp = new SqlCommand(@"update mom_orderdetail set Iswfcontrolled = 0, iVerifyState = 0, AuditStatus = 1,RelsDate = null, RelsUser = null where modid = @moDId and (ufts = @ufts or @ufts is null) and Iswfcontrolled = 1 and AuditStatus = 2 and status in(1,2)");
			sp.Parameters.Add(new SqlParameter("@moDId", SqlDbType.Int));
			sp.Parameters.Add(new SqlParameter("@ufts", SqlDbType.Timestamp));
			return sp;
		}

		protected SqlCommand _newDefaultSelectGetAgentUsers()
		{
			// Returns the agent user ids stored in WF_AuditAgent for the given user under business
			// object 'MO21'; the parameter is NVarChar without an explicit size, so SqlClient
			// sizes it from the value set.
			SqlCommand command = new SqlCommand("select cagentuser_id from WF_AuditAgent where cbizobjectid='MO21' and cuser_id = @userid");
			command.Parameters.Add(new SqlParameter("@userid", SqlDbType.NVarChar));
			return command;
		}
		//通过生产指令明细，得到指令ID 为了调用指令序列的
		protected SqlCommand _newGetMoIdByMoDId()
		{
			// Returns the header MoId of one detail line, or no row when the MoDId is unknown.
			SqlCommand sp = new SqlCommand(@"Select MoId From mom_orderdetail Where MoDId = @MoDId ");
			CommonCMDParameters.Add_QueryParam(sp, "@MoDId", SqlDbType.Int, 4);
			return sp;
		}
	}
}
