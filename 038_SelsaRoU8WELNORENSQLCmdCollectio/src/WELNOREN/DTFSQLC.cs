/*
 * Builds the SQL commands that read bills of material, production orders, operations, routings,
 * resources, resource lists, part production lines, time buckets and fences, work centers, shifts,
 * forecasts, net demand, ATP rules, work-hour notes and operation transfers. Each entity follows
 * the same two-step shape. A GetIDsByCondition factory appends the Hashtable's "Condition" entry
 * to a fixed SELECT that returns ids, and the other factories return queries keyed by one such id,
 * one per header or child table. The commands carry only their text and parameter declarations; no
 * connection, transaction or parameter value is set here, so the caller binds those and executes.
 * The sale BOM factories delegate to the BOM ones, so a change to a BOM query changes both.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.WELNOREN{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Collections;
	using SelsaRo.U8.WELNOREN.DAC;

	/// <summary>
	/// Holds no state of its own. Every constant is a query text, and every factory builds a new
	/// SqlCommand on each call, so a caller can change or dispose the command it receives without
	/// affecting later calls. Aliases such as Define_1 or InvFree_1 set the column names under
	/// which the result sets deliver those columns, so renaming an alias changes what readers of
	/// the results must look for.
	/// </summary>
	public class DTFSQLC:SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection{
		/// <summary>
		/// Ends with "And " so that the caller's condition is joined to the fixed filters. Only
		/// parent rows with SharingPartId 0 take part, and the condition may refer to columns of
		/// Bom_Bom, Bom_Parent or Bas_Part, because all three are joined before it.
		/// </summary>
		private const String __cmdText_Bom_GetIDsByCondition = "SELECT Bom_Bom.BomId As BomId From Bom_Bom , Bom_Parent , Bas_Part Where Bom_Bom.BomId = Bom_Parent.BomId and Bom_Parent.SharingPartId = 0 And Bom_Parent.ParentId = Bas_Part.PartId And ";
		protected SqlCommand _newBom_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			// The condition is appended verbatim plus a trailing space, so it must be a complete
			// SQL predicate. For Condition "Bas_Part.InvCode = 'A1'" the text ends "...=
			// Bas_Part.PartId And Bas_Part.InvCode = 'A1' ". The query returns one id per joined
			// row, since no DISTINCT is applied.
			cmd.CommandText = __cmdText_Bom_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		
		private const String __cmdText_Bom_GetVersion = "SELECT BomId AS BomId, BomType AS BomType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate AS VersionEndDate, IdentCode AS IdentCode, IdentDesc AS IdentDesc "+
				",CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts "+
				",Define1 AS Define_1, Define2 AS Define_2, Define3 AS Define_3, Define4 AS Define_4, Define5 AS Define_5, Define6 AS Define_6, Define7 AS Define_7, Define8 AS Define_8, Define9 AS Define_9, Define10 AS Define_10, Define11 AS Define_11, Define12 AS Define_12, Define13 AS Define_13, Define14 AS Define_14, Define15 AS Define_15, Define16 AS Define_16 "+
				",VTid AS VTid, Ufts AS Ufts, ApplyDId as ApplyDId "+
				",Status AS Status "+
                ",OrgStatus AS OrgStatus "+
                " FROM bom_bom StandardBom WHERE (BomId = @BomId)";
		protected SqlCommand _newBom_GetVersion(){
			SqlCommand cmd = new SqlCommand(__cmdText_Bom_GetVersion);
			// Declares @BomId through the shared CommonCMDParameters helper as SqlDbType.Int with
			// size 4, matching the placeholder in the text. No value is given here.
			CommonCMDParameters.Add_QueryParam(cmd,"@BomId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the parent of the BOM with its inventory code, additional code and name and the
		/// part's ten free attributes. The inner joins through bas_part and Inventory leave out a
		/// parent whose part has no Inventory row. SharingPartId = 0 repeats the filter the id
		/// query applies, so the parent read here is the one the id was selected by.
		/// </summary>
		private const String __cmdText_Bom_GetParent ="SELECT BomParent.AutoId AS AutoId,BomId AS BomId, Inventory.cInvCode AS InvCode, Inventory.cInvAddCode AS InvAddCode,Inventory.cInvName AS InvName "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			",BomParent.ParentScrap AS ParentScrap, BomParent.SharingPartId AS SharingPartId, BomParent.Ufts AS Ufts " +
			" FROM bom_parent BomParent , bas_part part, Inventory " +
			" WHERE ParentId = part.PartId And part.InvCode = Inventory.cInvCode And (SharingPartId = 0) And (BomId = @BomId) ";
		protected SqlCommand _newBom_GetParent(){
			SqlCommand cmd = new SqlCommand(__cmdText_Bom_GetParent);
			CommonCMDParameters.Add_QueryParam(cmd,"@BomId",SqlDbType.Int,4);
			return cmd;
		}
		/// <summary>
		/// Reads the option settings of every component of the BOM by joining bom_opcomponent to
		/// bom_opcomponentopt on OptionsId; a component with no matching options row contributes
		/// nothing. DrawDeptCode and PlanFactor come back as DeptCode and PlanRate, so readers see
		/// those names.
		/// </summary>
		private const String __cmdText_Bom_GetComponentOpt = "SELECT bom_opcomponentopt.OptionsId AS OptionsId, bom_opcomponentopt.Offset AS Offset, bom_opcomponentopt.WIPType AS WIPType, bom_opcomponentopt.AccuCostFlag AS AccuCostFlag, bom_opcomponentopt.DrawDeptCode AS DeptCode, bom_opcomponentopt.Whcode AS WhCode, bom_opcomponentopt.OptionalFlag AS OptionalFlag"+
			", bom_opcomponentopt.MutexRule AS MutexRule, bom_opcomponentopt.PlanFactor AS PlanRate, bom_opcomponentopt.Ufts AS Ufts " +
			" FROM bom_opcomponent, bom_opcomponentopt " +
			" WHERE (bom_opcomponent.BomId = @BomId) AND (bom_opcomponentopt.OptionsId = bom_opcomponent.OptionsId)";
		protected SqlCommand _newBom_GetComponentOpt(){
			SqlCommand cmd = new SqlCommand(__cmdText_Bom_GetComponentOpt);
			CommonCMDParameters.Add_QueryParam(cmd,"@BomId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns one row per component line of the BOM. The component's inventory identity is
		/// resolved through ComponentId to bas_part and then to Inventory. The line's Define22 to
		/// Define37 are renamed Define_22 to Define_37, while AuxUnitCode, ChangeRate, AuxBaseQtyN,
		/// ProductType and Remark keep their column names. There is no ORDER BY, so SortSeq and
		/// OpSeq are returned but row order is left to the server.
		/// </summary>
		private const String __cmdText_Bom_GetComponent = "SELECT OpComponentId AS OpComponentId, BomId AS BomId, SortSeq AS SortSeq,OpSeq AS OpSeq, Inventory.cInvCode AS InvCode,Inventory.cInvAddCode AS InvAddCode,Inventory.cInvName AS InvName "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			",EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, FVFlag AS FVFlag, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, CompScrap AS CompScrap, ByproductFlag AS ByproductFlag, OptionsId AS OptionsId, BomComponents.Ufts AS Ufts " +
			" , AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType " +
			" , Define22 AS Define_22, Define23 AS Define_23, Define24 AS Define_24, Define25 AS Define_25, Define26 AS Define_26, Define27 AS Define_27, Define28 AS Define_28, Define29 AS Define_29, Define30 AS Define_30, Define31 AS Define_31, Define32 AS Define_32, Define33 AS Define_33, Define34 AS Define_34, Define35 AS Define_35, Define36 AS Define_36, Define37 AS Define_37 " +
			" ,Remark "+
			" FROM bom_opcomponent BomComponents ,bas_part part , Inventory " +
			" WHERE ComponentId =  part.PartId And part.InvCode = Inventory.cInvCode And (BomId = @BomId)";

			/// <summary>
			/// Like the other single-id readers, it pairs its text with one Int parameter whose
			/// name must match the placeholder in that text exactly.
			/// </summary>
			protected SqlCommand _newBom_GetComponent(){
			SqlCommand cmd = new SqlCommand(__cmdText_Bom_GetComponent);
			CommonCMDParameters.Add_QueryParam(cmd,"@BomId",SqlDbType.Int,4);
			return cmd;
		}
		
		private const String __cmdText_Bom_GetComponentLoc = "SELECT bom_opcomponentloc.LocationId AS LocationId, bom_opcomponentloc.OpComponentId AS OpComponentId, bom_opcomponentloc.SortSeq AS SortSeq, bom_opcomponentloc.Loc AS Loc, bom_opcomponentloc.Ufts AS Ufts " +
			" FROM bom_opcomponent, bom_opcomponentloc " +
			" WHERE (bom_opcomponent.BomId = @BomId) AND (bom_opcomponentloc.OpComponentId = bom_opcomponent.OpComponentId)";
		protected SqlCommand _newBom_GetComponentLoc(){
			SqlCommand cmd = new SqlCommand(__cmdText_Bom_GetComponentLoc);
			CommonCMDParameters.Add_QueryParam(cmd,"@BomId",SqlDbType.Int,4);
			return cmd;
		}
		
		private const String __cmdText_Bom_GetComponentSub = "SELECT aa.ComponentSubId, aa.OpComponentId, aa.Sequence AS Sequence, "+
			" Inventory.cInvCode AS InvCode, Inventory.cInvAddCode AS InvAddCode,Inventory.cInvName AS InvName "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			",aa.Factor, aa.EffBegDate, aa.EffEndDate, aa.ReplaceFlag " +
			",aa.Ufts " +
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 " +
			" FROM bom_opcomponent cmp, bom_opcomponentsub aa, bas_part part , inventory " +
			" WHERE (cmp.BomId = @BomId ) AND (aa.OpComponentId = cmp.OpComponentId) And aa.PartId =  part.PartId And part.InvCode = Inventory.cInvCode " ;
		protected SqlCommand _newBom_GetComponentSub(){
			SqlCommand cmd = new SqlCommand(__cmdText_Bom_GetComponentSub);
			CommonCMDParameters.Add_QueryParam(cmd,"@BomId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The EXISTS clause keeps only orders that have at least one detail line with a mom_morder
		/// row; an order whose lines all lack that row is never returned. Only mom_order is in the
		/// outer query, so the condition appended after "and " can use its columns directly.
		/// </summary>
		private const String __cmdText_MOrder_GetIDsByCondtion = "SELECT MoId AS Id FROM mom_order WHERE exists(select 1 from mom_orderdetail a,mom_morder b where a.MoDId = b.MoDId and mom_order.MoId = a.MoId) and ";
		protected SqlCommand _newMOrder_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			// For Condition "MoCode = 'M1'" the text ends "...mom_order.MoId = a.MoId) and MoCode
			// = 'M1' ". Like every other id text here, it needs the Condition entry to form a
			// complete statement.
			cmd.CommandText = __cmdText_MOrder_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		private const String __cmdText_MOrder_GetOrder = "SELECT MoId AS Id, MoCode AS MoCode "+
				",Define1 AS Define_1, Define2 AS Define_2, Define3 AS Define_3, Define4 AS Define_4, Define5 AS Define_5, Define6 AS Define_6, Define7 AS Define_7, Define8 AS Define_8, Define9 AS Define_9, Define10 AS Define_10, Define11 AS Define_11, Define12 AS Define_12, Define13 AS Define_13, Define14 AS Define_14, Define15 AS Define_15, Define16 AS Define_16 " +
				" FROM mom_order WHERE (MoId = @MoId)";
		protected SqlCommand _newMOrder_GetOrder(){
			SqlCommand cmd = new SqlCommand(__cmdText_MOrder_GetOrder);
			CommonCMDParameters.Add_QueryParam(cmd,"@MoId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns all detail lines of the order in SortSeq order. The left outer join to
		/// mom_motype keeps a line whose MoTypeId has no type row, with MoTypeCode null, instead of
		/// dropping the line. The free attributes come from the line's own Free1 to Free10, not
		/// from bas_part.
		/// </summary>
		private const String __cmdText_MOrder_GetOrderDetail = "SELECT aa.MoDId AS DId,aa.MoId AS Id,aa.SortSeq AS SortSeq,aa.MoClass AS MoClass,c.MoTypeCode AS MoTypeCode,aa.Qty AS Qty,aa.MrpQty AS MrpQty, aa.AuxUnitCode AS AuxUnitCode,aa.AuxQty AS AuxQty,aa.ChangeRate AS ChangeRate,aa.MoLotCode AS MoLotCode,aa.WhCode AS WhCode,aa.MDeptCode AS MDeptCode, aa.SoType AS SoType,aa.SoCode AS SoCode,aa.SoSeq AS SoSeq,aa.DeclaredQty AS DeclaredQty,aa.QualifiedInQty AS QualifiedInQty,aa.Status AS Status,aa.OrgStatus AS OrgStatus,aa.InvCode AS InvCode "+
				",aa.Free1 AS InvFree_1, aa.Free2 AS InvFree_2, aa.Free3 AS InvFree_3, aa.Free4 AS InvFree_4, aa.Free5 AS InvFree_5, aa.Free6 AS InvFree_6, aa.Free7 AS InvFree_7, aa.Free8 AS InvFree_8, aa.Free9 AS InvFree_9, aa.Free10 AS InvFree_10 "+
				",aa.RelsDate AS RelsDate,aa.RelsUser AS RelsUser,aa.CloseDate AS CloseDate,aa.OrgClsDate AS OrgClsDate,aa.Remark AS Remark "+
				",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 " +
                " ,aa.LeadTime AS LeadTime,aa.OrdFlag AS OrdFlag,aa.WIPType as WIPType,aa.SupplyWhCode as SupplyWhCode,aa.ReasonCode as ReasonCode " +
                " ,aa.SourceMoCode as SourceMoCode,aa.SourceMoSeq as SourceMoSeq,aa.SourceQCCode as SourceQCCode " +
                " ,aa.CostItemCode as CostItemCode,aa.CostItemName as CostItemName,aa.AuditStatus as AuditStatus,aa.IsWFControlled as IsWFControlled,aa.iVerifyState as iVerifyState " +
                " FROM mom_orderdetail aa left outer join mom_motype c on aa.MoTypeId  = c.MoTypeId "+
                " WHERE aa.MoId = @MoId  order by aa.SortSeq";
		protected SqlCommand _newMOrder_GetOrderDetail(){
			SqlCommand cmd = new SqlCommand(__cmdText_MOrder_GetOrderDetail);
			CommonCMDParameters.Add_QueryParam(cmd,"@MoId",SqlDbType.Int,4);
			return cmd;		
		}
		
		/// <summary>
		/// Returns the start and due dates of each detail line of the order, keyed as DId. Only
		/// lines with a mom_morder row appear, which are the same rows the EXISTS clause of the id
		/// query requires.
		/// </summary>
		private const String __cmdText_MOrder_GetMOrderDetail = "SELECT a.MoDId AS DId,a.StartDate AS StartDate,a.DueDate AS DueDate FROM mom_morder a,mom_orderdetail b "+
			"  WHERE (b.MoId = @MoId   and a.MoDId = b.MoDId )";
		protected SqlCommand _newMOrder_GetMOrderDetail(){
			SqlCommand cmd = new SqlCommand(__cmdText_MOrder_GetMOrderDetail);
			CommonCMDParameters.Add_QueryParam(cmd,"@MoId",SqlDbType.Int,4);
			return cmd;		
		}
		
		/// <summary>
		/// Returns the material allocations of every line of the order, reached through mom_order
		/// and mom_orderdetail. ORDER BY uses SortSeq alone. For example, with two lines whose
		/// allocations have SortSeq 1 and 2, the rows come back as 1,1,2,2, interleaved across the
		/// lines, and only DId tells them apart.
		/// </summary>
		private const String __cmdText_MOrder_GetAllocate = "SELECT aa.AllocateId AS Id, aa.MoDId AS DId,aa.SortSeq AS SortSeq,aa.OpSeq AS OpSeq,aa.FVFlag AS FVFlag,aa.BaseQtyN AS BaseQtyN,aa.BaseQtyD AS BaseQtyD,aa.ParentScrap AS ParentScrap,aa.CompScrap AS CompScrap, aa.Qty AS Qty, aa.IssQty AS IssQty,aa.DeclaredQty AS DeclaredQty,aa.StartDemDate AS StartDemDate,aa.EndDemDate AS EndDemDate,aa.WhCode AS WhCode,aa.LotNo AS LotNo,aa.WIPType AS WIPType,aa.ByproductFlag AS ByproductFlag,aa.Offset AS Offset,aa.InvCode AS InvCode "+
			",aa.Free1 AS InvFree_1, aa.Free2 AS InvFree_2, aa.Free3 AS InvFree_3, aa.Free4 AS InvFree_4, aa.Free5 AS InvFree_5, aa.Free6 AS InvFree_6, aa.Free7 AS InvFree_7, aa.Free8 AS InvFree_8, aa.Free9 AS InvFree_9, aa.Free10 AS InvFree_10 "+
			",aa.AuxUnitCode as AuxUnitCode,aa.ChangeRate as ChangeRate,aa.AuxBaseQtyN as AuxBaseQtyN,aa.AuxQty as AuxQty,aa.ReplenishQty as ReplenishQty "+
			",aa.Remark AS Remark,aa.TransQty AS TransQty " +
			",aa.ProductType AS ProductType "+
			" FROM mom_moallocate aa,mom_order h1,mom_orderdetail h2" +
			"   WHERE (h1.MoId = h2.MoId and h2.MoDId = aa.MoDId  and h1.MoId = @MoId) order by aa.SortSeq";
		protected SqlCommand _newMOrder_GetAllocate(){
			SqlCommand cmd = new SqlCommand(__cmdText_MOrder_GetAllocate);
			CommonCMDParameters.Add_QueryParam(cmd,"@MoId",SqlDbType.Int,4);
			return cmd;	
		}
		
		private const String __cmdText_MOrder_GetAllocateSub ="SELECT aa.MoallocateSubId AS Id, aa.AllocateId AS DId,aa.PartId AS PartId, aa.Sequence AS Sequence, "+
			" i.cInvCode AS InvCode, i.cInvAddCode AS InvAddCode, i.cInvName AS InvName "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			",aa.Factor AS Factor, aa.EffBegDate AS EffBegDate, aa.EffEndDate AS EffEndDate, aa.ReplaceFlag AS ReplaceFlag " +
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 "+
			" FROM mom_moallocate d,mom_order h1,mom_orderdetail h2,mom_moallocatesub aa,bas_part part,Inventory i" +
			"   WHERE aa.AllocateId = d.AllocateId and "+
			" h1.MoId = h2.MoId and h2.MoDId = d.MoDId  and h1.MoId = @MoId  and "+
			" aa.PartId =  part.PartId And part.InvCode = i.cInvCode " +
			" order by aa.Sequence";
		protected SqlCommand _newMOrder_GetAllocateSub(){
			SqlCommand cmd = new SqlCommand(__cmdText_MOrder_GetAllocateSub);
			CommonCMDParameters.Add_QueryParam(cmd,"@MoId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The alias Operation lets the appended condition qualify columns as Operation.Column or
		/// leave them bare, since sfc_operation is the only table.
		/// </summary>
		private const String __cmdText_Operation_GetIDsByCondtion = "SELECT OperationId AS OperationId FROM sfc_operation Operation  WHERE ";
		protected SqlCommand _newOperation_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_Operation_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the inspection settings of one operation. Every join is inner, so an operation
		/// with no matching OperationInspId, or whose QcProjectId has no QM_QCheckProjectB row,
		/// returns nothing. The routing inspection query below instead keeps such rows, with a null
		/// ProjectCode.
		/// </summary>
		private const String __cmdText_Operation_GetOperationInsp = "SELECT OperationInsp.OperationInspId AS OperationInspId, OperationInsp.QTMethod AS QTMethod, OperationInsp.DtMethod AS DtMethod, OperationInsp.DtRate AS DtRate, OperationInsp.DtNum AS DtNum, OperationInsp.DtStyle AS DtStyle,QCheckProjectB.cProjectCode as ProjectCode, OperationInsp.QtLevel AS QtLevel,OperationInsp.AqlVal AS AqlVal,OperationInsp.OpTransType AS OpTransType,OperationInsp.CruleCode AS CruleCode,OperationInsp.ItestRule AS ItestRule "+
			" FROM sfc_operationinsp OperationInsp , sfc_operation Operation,QM_QCheckProjectB QCheckProjectB WHERE (OperationInsp.OperationInspId = Operation.OperationInspId) and (OperationInsp.QcProjectId = QCheckProjectB.Id) and (Operation.OperationId = @OperationId)";
		protected SqlCommand _newOperation_GetOperationInsp(){
			SqlCommand cmd = new SqlCommand(__cmdText_Operation_GetOperationInsp);
			CommonCMDParameters.Add_QueryParam(cmd,"@OperationId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Reads the operation's detail with its work center code. The inner join on WcId means an
		/// operation whose work center is missing gives an empty result. RltOptionFlag and SubFlag
		/// come back as IsRltOption and IsSub, and the line Define columns come back as Define_22
		/// to Define_37.
		/// </summary>
		private const String __cmdText_Operation_GetOperationDetail = "SELECT aa.OperationId AS OperationId, aa.OpCode AS OpCode, aa.Description AS Description, WorkCenter.WcCode AS WcCode, aa.RltOptionFlag AS IsRltOption, aa.SubFlag AS IsSub, aa.SVendorCode AS SVendorCode, aa.Remark AS Remark, aa.OperationInspId AS OperationInspId "+
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 "+
			" , aa.ReportFlag AS ReportFlag, aa.BFFlag AS BFFlag, aa.FeeFlag AS FeeFlag, aa.PlanSubFlag AS PlanSubFlag, aa.DeliveryDays AS DeliveryDays " +
			" FROM sfc_operation aa,sfc_WorkCenter WorkCenter " +
			"  WHERE (aa.WcId = WorkCenter.WcId) and (OperationId = @OperationId)";
		protected SqlCommand _newOperation_GetOperationDetail(){
			SqlCommand cmd = new SqlCommand(__cmdText_Operation_GetOperationDetail);
			CommonCMDParameters.Add_QueryParam(cmd,"@OperationId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the resources of the operation in SortSeq order, with ResId resolved to ResCode
		/// through sfc_Resource. ResCode has no alias and keeps its column name. A row whose ResId
		/// has no resource is dropped by the inner join.
		/// </summary>
		private const String __cmdText_Operation_GetOperationRes = "SELECT OperationRes.OperationResId AS OperationResId, OperationRes.OperationId AS OperationId, OperationRes.SortSeq AS SortSeq, Resource.ResCode, OperationRes.BaseType AS BaseType, OperationRes.BaseQtyN AS BaseQtyN, OperationRes.BaseQtyD AS BaseQtyD, OperationRes.PlanFlag AS PlanFlag, OperationRes.ResActivity AS ResActivity, OperationRes.ResQty AS ResQty, OperationRes.EffRate AS EffRate, OperationRes.FeeType AS FeeType " +
			" FROM sfc_operationres OperationRes,sfc_Resource Resource WHERE (OperationRes.ResId = Resource.ResId) and (OperationId = @OperationId) ORDER BY SortSeq";
		protected SqlCommand _newOperation_GetOperationRes(){
			SqlCommand cmd = new SqlCommand(__cmdText_Operation_GetOperationRes);
			CommonCMDParameters.Add_QueryParam(cmd,"@OperationId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The condition can test bas_part columns as well as mom_partproline ones, because both
		/// tables are joined before the trailing "and ".
		/// </summary>
		private const String __cmdText_PartProLine_GetIDsByCondtion = "SELECT mom_partproline.PartProLineId AS PartProLineId FROM mom_partproline,bas_part  WHERE mom_partproline.PartId = bas_part.PartId and ";
		protected SqlCommand _newPartProLine_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_PartProLine_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the header of one part production line: its id as Id, the part's InvCode and ten
		/// free attributes, and the line's AuxUnitCode.
		/// </summary>
		private const String __cmdText_PartProLine_GetHeader = "SELECT PartProline.PartProLineId AS Id, part.InvCode AS InvCode "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			",PartProline.AuxUnitCode AS AuxUnitCode FROM mom_partproline PartProline,bas_part part " +
			" WHERE PartProline.PartId = part.PartId and (PartProline.PartProLineId = @PartProLineId)";
		protected SqlCommand _newPartProLine_GetHeader(){
			SqlCommand cmd = new SqlCommand(__cmdText_PartProLine_GetHeader);
			CommonCMDParameters.Add_QueryParam(cmd,"@PartProLineId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the body lines of the part production line. Both joins are left outer, so a line
		/// with no work center or no SubRoutingId still appears, with WcCode or IdentCode null.
		/// IdentCode is taken from the routing named by SubRoutingId, not from the line itself.
		/// </summary>
		private const String __cmdText_PartProLine_GetBody = "SELECT PartProlineDetail.PartProLineDId AS DId, PartProlineDetail.PartProLineId AS Id, WorkCenter.WcCode AS WcCode "+
			",PartProlineDetail.Priority AS Priority, PartProlineDetail.DailyQty AS DailyQty, PartProlineDetail.AuxDailyQty AS AuxDailyQty,sfc_Prouting.IdentCode AS IdentCode, PartProlineDetail.ChangeRate AS ChangeRate "+
			"FROM mom_partprolinedetail PartProlineDetail left outer join sfc_WorkCenter WorkCenter on PartProlineDetail.WcId = WorkCenter.WcId left outer join sfc_Prouting on PartProlineDetail.SubRoutingId = sfc_Prouting.ProutingId "+ 
			" WHERE PartProLineId = @PartProLineId ";
		protected SqlCommand _newPartProLine_GetBody(){
			SqlCommand cmd = new SqlCommand(__cmdText_PartProLine_GetBody);
			CommonCMDParameters.Add_QueryParam(cmd,"@PartProLineId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Only sfc_resource is in scope, so the appended condition uses its columns unqualified.
		/// </summary>
		private const String __cmdText_Resource_GetIDsByCondtion = "SELECT ResId AS ResId from sfc_resource WHERE ";
		protected SqlCommand _newResource_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_Resource_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the resource header with the same Define_1 to Define_16 mapping as the other
		/// headers; ResId comes back as Id.
		/// </summary>
		private const String __cmdText_Resource_GetHeader = "SELECT ResId AS Id, ResCode AS ResCode, Description AS Description, ResType AS ResType, BaseType AS BaseType, FeeType AS FeeType "+
				",Define1 AS Define_1, Define2 AS Define_2, Define3 AS Define_3, Define4 AS Define_4, Define5 AS Define_5, Define6 AS Define_6, Define7 AS Define_7, Define8 AS Define_8, Define9 AS Define_9, Define10 AS Define_10, Define11 AS Define_11, Define12 AS Define_12, Define13 AS Define_13, Define14 AS Define_14, Define15 AS Define_15, Define16 AS Define_16 " +
				" FROM sfc_resource Resource WHERE (ResId = @ResId)";
		protected SqlCommand _newResource_GetHeader(){
			SqlCommand cmd = new SqlCommand(__cmdText_Resource_GetHeader);
			CommonCMDParameters.Add_QueryParam(cmd,"@ResId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the work center quantities of the resource. KeyFlag and CrpFlag come back as
		/// IsKey and IsCrp. The inner join to sfc_WorkCenter drops a row whose WcId has no work
		/// center, so that row's quantity is not returned.
		/// </summary>
		private const String __cmdText_Resource_GetBody = "SELECT ResQty.WcResId AS WcResId, ResQty.ResId AS Id, WorkCenter.WcCode AS WcCode,ResQty.Qty AS Qty, ResQty.KeyFlag AS IsKey,ResQty.CrpFlag AS IsCrp,ResQty.UseRate AS UseRate,ResQty.EffRate AS EffRate,ResQty.FiniteScheduleRel AS FiniteScheduleRel,ResQty.OverRate AS OverRate "+
			",Define22 AS Define_22, Define23 AS Define_23, Define24 AS Define_24, Define25 AS Define_25, Define26 AS Define_26, Define27 AS Define_27, Define28 AS Define_28, Define29 AS Define_29, Define30 AS Define_30, Define31 AS Define_31, Define32 AS Define_32, Define33 AS Define_33, Define34 AS Define_34, Define35 AS Define_35, Define36 AS Define_36, Define37 AS Define_37 "+
			" FROM sfc_resqty ResQty ,sfc_WorkCenter WorkCenter WHERE ResQty.WcId = WorkCenter.WcId and (ResId = @ResId)";
		protected SqlCommand _newResource_GetBody(){
			SqlCommand cmd = new SqlCommand(__cmdText_Resource_GetBody);
			CommonCMDParameters.Add_QueryParam(cmd,"@ResId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Unlike the other id texts, this one ends without "and". It is a complete statement on
		/// its own and selects every resource list joined to its part.
		/// </summary>
		private const String __cmdText_ResourceList_GetIDsByCondtion = "SELECT ResListId AS Id FROM crp_resourcelist ResList,Bas_Part Where ResList.PartId=Bas_Part.PartId ";
		protected SqlCommand _newResourceList_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			// A non-empty Hashtable takes this branch, which repeats the base text inline and adds
			// " and " before the condition. An empty one takes the else branch: param["Condition"]
			// is then null, which string concatenation treats as empty, so the text is the base
			// query plus a space and returns all resource lists. The branch depends only on the
			// entry count, not on which keys are present.
			if (param.Count>0)
				cmd.CommandText = "SELECT ResListId AS Id FROM crp_resourcelist ResList,Bas_Part Where ResList.PartId=Bas_Part.PartId  and " + (String)param["Condition"] + " ";
			else
				cmd.CommandText = __cmdText_ResourceList_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the header of one resource list: its id as Id and the part's InvCode and free
		/// attributes.
		/// </summary>
		private const String __cmdText_ResourceList_GetHeader = "SELECT ResList.ResListId AS Id,part.InvCode AS InvCode "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			" FROM crp_resourcelist ResList,bas_part part " +
			" WHERE ResList.PartId = part.PartId and (ResListId = @ResListId)";
		protected SqlCommand _newResourceList_GetHeader(){
			SqlCommand cmd = new SqlCommand(__cmdText_ResourceList_GetHeader);
			CommonCMDParameters.Add_QueryParam(cmd,"@ResListId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the detail lines of the resource list with their work center and resource codes.
		/// SourcePartId is resolved to the part's InvCode and free attributes. All joins are inner,
		/// so a line missing its resource, work center or source part is left out. Qty comes back
		/// as UseQty, while OpSeq, WorkHr, EffRate and SourceType keep their column names.
		/// </summary>
		private const String __cmdText_ResourceList_GetBody = "SELECT ResListDetail.ResListDId AS DId, ResListDetail.ResListId AS Id, sfc_WorkCenter.WcCode AS WcCode,sfc_Resource.ResCode AS ResCode, "+
			"ResListDetail.BaseType AS BaseType,ResListDetail.OffSet AS OffSet, ResListDetail.BaseQtyN AS BaseQtyN,ResListDetail.BaseQtyD AS BaseQtyD,  ResListDetail.SourcePartId, ResListDetail.Qty AS UseQty, ResListDetail.OpSeq, ResListDetail.WorkHr, ResListDetail.EffRate, ResListDetail.SourceType,  " +
			" part.InvCode AS InvCode "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			" FROM crp_resourcelistdetail ResListDetail,sfc_Resource,sfc_WorkCenter,bas_part part  WHERE ResListDetail.ResId = sfc_Resource.ResId and ResListDetail.WcId = sfc_WorkCenter.WcId and ResListDetail.SourcePartId=part.PartId and (ResListId = @ResListId)";
		protected SqlCommand _newResourceList_GetBody(){
			SqlCommand cmd = new SqlCommand(__cmdText_ResourceList_GetBody);
			CommonCMDParameters.Add_QueryParam(cmd,"@ResListId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Has the same shape as the BOM id query. The part link on sfc_proutingpart must have
		/// SharingPartId 0, and the condition may use Sfc_PRouting, sfc_proutingpart or Bas_Part
		/// columns.
		/// </summary>
		private const String __cmdText_Routing_GetIDsByCondition = "SELECT Sfc_PRouting.PRoutingId As PRoutingId From Sfc_PRouting , sfc_proutingpart , Bas_Part Where Sfc_PRouting.PRoutingId = sfc_proutingpart.PRoutingId and sfc_proutingpart.SharingPartId = 0 And sfc_proutingpart.PartId = Bas_Part.PartId And ";
		protected SqlCommand _newRouting_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_Routing_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		
		private const String __cmdText_Routing_GetVersion = "SELECT PRoutingId AS PRoutingId, RountingType AS RountingType, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate AS VersionEndDate, IdentCode AS IdentCode, IdentDesc AS IdentDesc "+
			",Define1 AS Define_1, Define2 AS Define_2, Define3 AS Define_3, Define4 AS Define_4, Define5 AS Define_5, Define6 AS Define_6, Define7 AS Define_7, Define8 AS Define_8, Define9 AS Define_9, Define10 AS Define_10, Define11 AS Define_11, Define12 AS Define_12, Define13 AS Define_13, Define14 AS Define_14, Define15 AS Define_15, Define16 AS Define_16 " +
			",ApplyDId AS ApplyDId, AuxUnitCode AS AuxUnitCode, ChangeRate AS ChangeRate,Status AS Status,orgStatus AS orgStatus FROM sfc_prouting Prouting WHERE (PRoutingId = @PRoutingId)";
		protected SqlCommand _newRouting_GetVersion(){
			SqlCommand cmd = new SqlCommand(__cmdText_Routing_GetVersion);
			CommonCMDParameters.Add_QueryParam(cmd,"@PRoutingId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the part of the routing with its free attributes. SharingPartId = 0 keeps to the
		/// same link row the id query filtered on.
		/// </summary>
		private const String __cmdText_Routing_GetPart = "SELECT ProutingPart.PRoutingId AS PRoutingId, "+
			" part.InvCode AS InvCode "+
			",part.Free1 AS InvFree_1, part.Free2 AS InvFree_2, part.Free3 AS InvFree_3, part.Free4 AS InvFree_4, part.Free5 AS InvFree_5, part.Free6 AS InvFree_6, part.Free7 AS InvFree_7, part.Free8 AS InvFree_8, part.Free9 AS InvFree_9, part.Free10 AS InvFree_10 "+
			" FROM sfc_proutingpart ProutingPart, bas_part part WHERE ProutingPart.PartId = part.PartId and (ProutingPart.PRoutingId = @PRoutingId) and (ProutingPart.SharingPartId = 0)";
		protected SqlCommand _newRouting_GetPart(){
			SqlCommand cmd = new SqlCommand(__cmdText_Routing_GetPart);
			CommonCMDParameters.Add_QueryParam(cmd,"@PRoutingId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Reads the inspection settings used by the detail lines of the routing. The inner join to
		/// sfc_proutingdetail limits the rows to inspections referenced by a line of this routing.
		/// The left join keeps an inspection whose QcProjectId has no project, returning
		/// ProjectCode as null.
		/// </summary>
		private const String __cmdText_Routing_GetRoutingInsp = "SELECT ProutingDInsp.PRoutinginspId AS PRoutinginspId, ProutingDInsp.QtMethod AS QtMethod, "+
			" ProutingDInsp.DtMethod AS DtMethod, ProutingDInsp.DtRate AS DtRate, ProutingDInsp.DtNum AS DtNum, ProutingDInsp.DtStyle AS DtStyle, ProutingDInsp.DtUnit AS DtUnit, "+
			"ProutingDInsp.QtLevel AS QtLevel, QM_QCheckProjectB.cProjectCode AS ProjectCode, ProutingDInsp.AqlVal AS AqlVal, "+
			"ProutingDInsp.OpTransType AS OpTransType, ProutingDInsp.CruleCode AS CruleCode, ProutingDInsp.ItestRule AS ItestRule "+
			"FROM sfc_proutingdinsp ProutingDInsp inner join sfc_proutingdetail ProutingDetail on ProutingDInsp.PRoutinginspId = ProutingDetail.PRoutinginspId "+
			"left outer join QM_QCheckProjectB on ProutingDInsp.QcProjectId = QM_QCheckProjectB.Id "+
			"WHERE (ProutingDetail.PRoutingId = @PRoutingId)";
		protected SqlCommand _newRouting_GetRoutingInsp(){
			SqlCommand cmd = new SqlCommand(__cmdText_Routing_GetRoutingInsp);
			cmd.Parameters.Add(new SqlParameter("@PRoutingId",SqlDbType.Int));
			return cmd;
		}
		
		/// <summary>
		/// Returns the routing detail lines in OpSeq order. The left joins keep a line with no
		/// operation or no work center, returning Opcode or Wccode as null. PRoutinginspId is
		/// returned so that each line can be matched with a row of the inspection query.
		/// </summary>
		private const String __cmdText_Routing_GetRoutingDetail = "SELECT aa.PRoutingDId AS PRoutingDId, aa.PRoutingId AS PRoutingId, aa.OpSeq AS OpSeq, Operation.Opcode AS Opcode, aa.Description AS Description, WorkCenter.Wccode AS Wccode,aa.EffBegDate AS EffBegDate, aa.EffEndDate AS EffEndDate, aa.SubFlag AS SubFlag, aa.SVendorCode AS SVendorCode, aa.RltOptionFlag AS RltOptionFlag, aa.LtPercent AS LtPercent, aa.Remark AS Remark, aa.PRoutinginspId AS PRoutinginspId "+
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 "+
			" ,aa.ReportFlag AS ReportFlag, aa.BFFlag AS BFFlag, aa.FeeFlag AS FeeFlag, aa.PlanSubFlag AS PlanSubFlag, aa.AuxUnitCode AS AuxUnitCode, aa.ChangeRate AS ChangeRate, aa.DeliveryDays AS DeliveryDays " +
			" FROM sfc_proutingdetail aa left outer join sfc_operation Operation on aa.OperationId = Operation.OperationId left outer join sfc_WorkCenter WorkCenter on aa.Wcid = WorkCenter.Wcid " +
			"  WHERE aa.PRoutingId = @PRoutingId order by OpSeq";
		protected SqlCommand _newRouting_GetRoutingDetail(){
			SqlCommand cmd = new SqlCommand(__cmdText_Routing_GetRoutingDetail);
			cmd.Parameters.Add(new SqlParameter("@PRoutingId",SqlDbType.Int));
			return cmd;
		}
		
		/// <summary>
		/// Returns the resources of every detail line of the routing, linked back through
		/// PRoutingDId. There is no ORDER BY, so ResSeq is returned but not applied. The inner join
		/// on sfc_Resource drops a row with an unknown ResId.
		/// </summary>
		private const String __cmdText_Routing_GetRoutingRes = "SELECT ProutingDRes.PRoutingResId AS PRoutingResId, ProutingDRes.PRoutingDId AS PRoutingDId, ProutingDRes.ResSeq AS ResSeq,Resource.Rescode AS Rescode, ProutingDRes.BaseType AS BaseType, ProutingDRes.BaseQtyN AS BaseQtyN, ProutingDRes.BaseQtyD AS BaseQtyD, ProutingDRes.PlanFlag AS PlanFlag,ProutingDRes.ResActivity AS ResActivity,ProutingDRes.FeeType AS FeeType,ProutingDRes.EffRate AS EffRate,ProutingDRes.ResQty AS ResQty " +
			" FROM sfc_proutingdres ProutingDRes ,sfc_proutingdetail ProutingDetail ,sfc_Resource Resource WHERE (ProutingDRes.PRoutingDId = ProutingDetail.PRoutingDId) and (ProutingDRes.ResId = Resource.ResId) and (ProutingDetail.PRoutingId = @PRoutingId)";
		protected SqlCommand _newRouting_GetRoutingRes(){
			SqlCommand cmd = new SqlCommand(__cmdText_Routing_GetRoutingRes);
			cmd.Parameters.Add(new SqlParameter("@PRoutingId",SqlDbType.Int));
			return cmd;
		}
		
		/// <summary>
		/// Only Mps_TimeBucket is in scope for the appended condition.
		/// </summary>
		private const String __cmdText_TimeBucket_GetIDsByCondtion = "SELECT TbId AS Id from Mps_TimeBucket WHERE ";
		protected SqlCommand _newTimeBucket_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_TimeBucket_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the time bucket header: its id as Id, the code and the description.
		/// </summary>
		private const String __cmdText_TimeBucket_GetHeader = "SELECT TbId AS Id, TbCode AS TbCode, Description AS Description FROM mps_timebucket TimeBucket  WHERE (TbId = @TbId) ";
		protected SqlCommand _newTimeBucket_GetHeader(){
			SqlCommand cmd = new SqlCommand(__cmdText_TimeBucket_GetHeader);
			CommonCMDParameters.Add_QueryParam(cmd,"@TbId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the bucket's detail lines, each with its own DId and the header's TbId as Id.
		/// There is no ORDER BY, so SortSeq is returned but not applied.
		/// </summary>
		private const String __cmdText_TimeBucket_GetBody = "SELECT TbDId AS DId, TbId AS Id, SortSeq AS SortSeq, TbType AS TbType, Days AS Days, StartLoc AS StartLoc FROM mps_timebucketd TimeBucketD WHERE (TbId = @TbId)";
		protected SqlCommand _newTimeBucket_GetBody(){
			SqlCommand cmd = new SqlCommand(__cmdText_TimeBucket_GetBody);
			CommonCMDParameters.Add_QueryParam(cmd,"@TbId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Only Mps_timefence is in scope for the appended condition.
		/// </summary>
		private const String __cmdText_TimeFence_GetIDsByCondtion = "SELECT TfId AS Id from Mps_timefence WHERE ";
		protected SqlCommand _newTimeFence_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_TimeFence_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the time fence header: its id as Id, the code and the description.
		/// </summary>
		private const String __cmdText_TimeFence_GetHeader = "SELECT TfId AS Id, TfCode AS TfCode, Description AS Description FROM mps_timefence TimeFence WHERE (TfId = @TfId)";
		protected SqlCommand _newTimeFence_GetHeader(){
			SqlCommand cmd = new SqlCommand(__cmdText_TimeFence_GetHeader);
			CommonCMDParameters.Add_QueryParam(cmd,"@TfId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the fence's detail lines, keyed by DId and carrying the header id as Id. As with
		/// the buckets, SortSeq is returned but not applied.
		/// </summary>
		private const String __cmdText_TimeFence_GetBody = "SELECT  TfId AS Id, TfDId AS DId, SortSeq AS SortSeq, DemOrgType AS DemOrgType, Days AS Days FROM mps_timefenced TimeFenced WHERE (TfId = @TfId)";
		protected SqlCommand _newTimeFence_GetBody(){
			SqlCommand cmd = new SqlCommand(__cmdText_TimeFence_GetBody);
			CommonCMDParameters.Add_QueryParam(cmd,"@TfId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Only sfc_WorkCenter is in scope. The id comes back under the alias WcID.
		/// </summary>
		private const String __cmdText_WorkCenter_GetIDsByCondtion = "SELECT WcId AS WcID from sfc_WorkCenter WHERE ";
		protected SqlCommand _newWorkCenter_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_WorkCenter_GetIDsByCondtion +(String)param["Condition"] + " ";
			return cmd;
		}
		
		private const String __cmdText_WorkCenter_GetWorkCenter ="SELECT sfc_workcenter.WcId as WcId,sfc_workcenter.WcCode as WcCode,sfc_workcenter.Description as Description, "+
			" bas_calendar.CalendarCode AS CalendarCode,sfc_workcenter.ProductLineFlag as PLineFlag,sfc_workcenter.DeptCode as DeptCode FROM sfc_workcenter , bas_calendar where sfc_workcenter.CalendarId = bas_calendar.CalendarId and sfc_workcenter.WcId = @WcId";
		protected SqlCommand _newWorkCenter_GetWorkCenter(){
			SqlCommand cmd = new SqlCommand(__cmdText_WorkCenter_GetWorkCenter);
			CommonCMDParameters.Add_QueryParam(cmd,"@WcId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The alias WorkShift lets the appended condition qualify columns or leave them bare.
		/// </summary>
		private const String __cmdText_WorkShift_GetIDsByCondtion = "SELECT WorkShiftId AS WorkShiftId FROM sfc_workshift WorkShift  WHERE ";
		protected SqlCommand _newWorkShift_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_WorkShift_GetIDsByCondtion + (String)param["Condition"]+ " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads one shift's id, code and description.
		/// </summary>
		private const String __cmdText_WorkShift_GetWorkShift = "SELECT WorkShiftId AS WorkShiftId, Code AS Code, Description AS Description FROM sfc_workshift WorkShift  WHERE (WorkShiftId = @WorkShiftId)";
		protected SqlCommand _newWorkShift_GetWorkShift(){
			SqlCommand cmd = new SqlCommand(__cmdText_WorkShift_GetWorkShift);
			CommonCMDParameters.Add_QueryParam(cmd,"@WorkShiftId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The alias ForecastVs lets the appended condition qualify columns or leave them bare.
		/// </summary>
		private const String __cmdText_ForecastVs_GetIDsByCondtion = "SELECT ForecastVsId AS ForecastVsId FROM mps_forecastvs ForecastVs  WHERE ";
		protected SqlCommand _newForecastVs_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_ForecastVs_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads a forecast version without selecting ForecastVsId, so the id passed in is the only
		/// key for the row.
		/// </summary>
		private const String __cmdText_ForecastVs_GetForecastVs = "SELECT Version AS Version, Description AS Description, MpsFlag AS MpsFlag "+
			", DefVersionFlag AS DefVersionFlag FROM mps_forecastvs ForecastVs  WHERE (ForecastVsId = @ForecastVsId)";
		protected SqlCommand _newForecastVs_GetForecastVs(){
			SqlCommand cmd = new SqlCommand(__cmdText_ForecastVs_GetForecastVs);
			CommonCMDParameters.Add_QueryParam(cmd,"@ForecastVsId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The join names the version table v and the forecast table f. The condition can therefore
		/// filter forecasts by version columns, such as v.Version, as well as by their own columns.
		/// </summary>
		private const String __cmdText_Forecast_GetIDsByCondition = "Select ForecastId From mps_forecast f Inner Join mps_forecastvs v On f.FVersionId=v.ForecastVsId Where ";
		protected SqlCommand _newForecast_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_Forecast_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the forecast header with its version's Version and Description as FVVersion and
		/// FVDescription. The audit columns are qualified with Forecast, so they are read from the
		/// forecast and not from the version.
		/// </summary>
		private const String __cmdText_Forecast_GetForecast = "SELECT ForecastId AS ForecastId,FoCode AS FoCode,DocDate AS DocDate,Forecast.MpsFlag AS MpsFlag, "+
			"v.Version AS FVVersion,v.Description as FVDescription,Forecast.CreateDate AS CreateDate, Forecast.CreateTime AS CreateTime,Forecast.CreateUser AS CreateUser,Forecast.ModifyDate AS ModifyDate, Forecast.ModifyTime AS ModifyTime, Forecast.ModifyUser AS ModifyUser "+
			",Define1 AS Define_1, Define2 AS Define_2, Define3 AS Define_3, Define4 AS Define_4, Define5 AS Define_5, Define6 AS Define_6, Define7 AS Define_7, Define8 AS Define_8, Define9 AS Define_9, Define10 AS Define_10, Define11 AS Define_11, Define12 AS Define_12, Define13 AS Define_13, Define14 AS Define_14, Define15 AS Define_15, Define16 AS Define_16 " +
			" ,ReasonCode AS ReasonCode"+
			" FROM mps_forecast Forecast Inner Join mps_forecastvs v On Forecast.FVersionId=v.forecastvsid WHERE (ForecastId = @ForecastId)";
		protected SqlCommand _newForecast_GetForecast(){
			SqlCommand cmd = new SqlCommand(__cmdText_Forecast_GetForecast);
			CommonCMDParameters.Add_QueryParam(cmd,"@ForecastId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the forecast's detail lines. PartId is resolved through bas_part and the
		/// v_bas_Inventory view to the code, name, additional code and engineering figure number.
		/// The inner joins drop a line whose part or inventory row is missing, while the left join
		/// to mps_timebucket keeps a line with no bucket, with TbCode and TBDescription null.
		/// </summary>
		private const String __cmdText_Forecast_GetForecastDetail = "SELECT ForecastDId, ForecastId, StartDate, EndDate, FQty, AuxFQty, AvgType "+
			",Define22 AS Define_22, Define23 AS Define_23, Define24 AS Define_24, Define25 AS Define_25, Define26 AS Define_26, Define27 AS Define_27, Define28 AS Define_28, Define29 AS Define_29, Define30 AS Define_30, Define31 AS Define_31, Define32 AS Define_32, Define33 AS Define_33, Define34 AS Define_34, Define35 AS Define_35, Define36 AS Define_36, Define37 AS Define_37 "+
			" ,i.InvCode,p.cBasEngineerFigNo As EngineerFigNo,i.InvName As InvName,i.InvAddCode As InvAddCode"+
			",p.free1 As InvFree_1 "+
			",p.free2 As InvFree_2 "+
			",p.free3 As InvFree_3 "+
			",p.free4 As InvFree_4 "+
			",p.free5 As InvFree_5 "+
			",p.free6 As InvFree_6 "+
			",p.free7 As InvFree_7 "+
			",p.free8 As InvFree_8 "+
			",p.free9 As InvFree_9 "+
			",p.free10 As InvFree_10 "+
			",p.PartId"+
			", ForecastDetail.AuxUnitCode, ForecastDetail.ChangeRate,Remark,AvgRounded,t.TbCode As TbCode,t.Description As TBDescription,ActiveFlag "+
			" FROM mps_forecastdetail ForecastDetail "+
			" Inner Join bas_part p On ForecastDetail.PartId=p.PartId Inner Join v_bas_Inventory i On p.InvCode=i.InvCode Left outer Join mps_timebucket t On ForecastDetail.TbId=t.TbId WHERE (ForecastId = @ForecastId)";
		protected SqlCommand _newForecast_GetForecastDetail(){
			SqlCommand cmd = new SqlCommand(__cmdText_Forecast_GetForecastDetail);
			CommonCMDParameters.Add_QueryParam(cmd,"@ForecastId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Joins plan projects to their plan codes under the alias c, so the condition can pick
		/// projects by c.PlanCode or by mps_planproject columns.
		/// </summary>
		private const String __cmdText_NetDemand_GetIDsByCondition = "Select ProjectId From mps_planproject Inner Join mps_plancode c On mps_planproject.PlanCodeId=c.PlanCodeId Where ";
		protected SqlCommand _newNetDemand_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_NetDemand_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the project header with its plan code and audit columns.
		/// </summary>
		private const String __cmdText_NetDemand_GetPlanProject ="Select ProjectId,c.PlanCode,p.CreateDate,p.CreateTime,p.CreateUser,p.ModifyDate,p.ModifyTime,p.ModifyUser From mps_planproject p  Inner Join mps_plancode c On p.PlanCodeId=c.PlanCodeId Where (p.ProjectId=@ProjectId)";
		protected SqlCommand _newNetDemand_GetPlanProject(){
			SqlCommand cmd = new SqlCommand(__cmdText_NetDemand_GetPlanProject);
			CommonCMDParameters.Add_QueryParam(cmd,"@ProjectId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Returns the net demand rows of the project. Each row is resolved through bas_part and
		/// v_bas_inventory to the inventory code, free attributes and engineering figure number.
		/// Apart from the free attributes, the columns keep their own names, and there is no ORDER
		/// BY.
		/// </summary>
		private const String __cmdText_NetDemand_GetNetDemand = "Select SoType,SoCode,SoSeq,PlanCode,DueDate,StartDate,PlanQty,CrdQty,SupplyType, LUSD,LUCD,ManualFlag,DelFlag,ModifyFlag,ProjectId,Status,FirmDate,i.InvCode, p.free1 As InvFree_1,p.free2 As InvFree_2,p.free3 As InvFree_3,p.free4 As InvFree_4,"+
			" p.free5 As InvFree_5,p.free6 As InvFree_6,p.free7 As InvFree_7,p.free8 As InvFree_8,"+
			" p.free9 As InvFree_9,p.free10 As InvFree_10,p.cBasEngineerFigNo,FirmUser"+
			" From mps_netdemand n Inner Join bas_part p On n.PartId=p.PartId Inner Join v_bas_inventory i On p.InvCode=i.InvCode"+
			" Where n.ProjectId=@ProjectId ";
		protected SqlCommand _newNetDemand_GetNetDemand(){
			SqlCommand cmd = new SqlCommand(__cmdText_NetDemand_GetNetDemand);
			CommonCMDParameters.Add_QueryParam(cmd,"@ProjectId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// The alias ATPRule lets the appended condition qualify columns or leave them bare.
		/// </summary>
		private const String __cmdText_ATPRule_GetIDsByCondtion = "SELECT ATPId AS ATPId FROM mps_atp ATPRule  WHERE ";
		protected SqlCommand _newATPRule_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_ATPRule_GetIDsByCondtion + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads an ATP rule's code, description, day limits and flags; ATPId itself is not
		/// returned.
		/// </summary>
		private const String __cmdText_ATPRule_GetATPRule = "SELECT ATPCode AS ATPCode, Description AS Description, OverDemandDays AS OverDemandDays, OverSupplyDays AS OverSupplyDays, InfiniteSupplyDays AS InfiniteSupplyDays, DemandFlag AS DemandFlag, SupplyFlag AS SupplyFlag FROM mps_atp ATPRule WHERE (ATPId = @ATPId)";
		protected SqlCommand _newATPRule_GetATPRule(){
			SqlCommand cmd = new SqlCommand(__cmdText_ATPRule_GetATPRule);
			CommonCMDParameters.Add_QueryParam(cmd,"@ATPId",SqlDbType.Int,4);
			return cmd;
		}

		// The work-hour notes and operation transfers of DACDTF, in the shape their import reads
		// (WorkHrNoteDS, OpTransformDS): the order's code and line, the operation sequences and the
		// shift and machine codes in place of their ids.
		private const String __cmdText_WorkHrNote_GetIDsByCondition = "SELECT WorkHrId AS WorkHrId FROM sfc_workhrnote WorkhrNote WHERE ";
		/// <summary>
		/// Only sfc_workhrnote, aliased WorkhrNote, is in scope for the appended condition.
		/// </summary>
		protected SqlCommand _newWorkHrNote_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_WorkHrNote_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// Reads the header of one work-hour note. MoId and MoDId are replaced by the order's
		/// MoCode and the line's SortSeq, returned as MoSeq. The inner joins mean a note whose
		/// order or order line no longer matches gives no row.
		/// </summary>
		private const String __cmdText_WorkHrNote_GetWorkhrNote = "SELECT WorkhrNote.WorkHrId AS WorkHrId, WorkhrNote.DocCode AS DocCode, WorkhrNote.DocDate AS DocDate, h.MoCode AS MoCode, d.SortSeq AS MoSeq, WorkhrNote.ReasonCode AS ReasonCode "+
			",WorkhrNote.Define1 AS Define_1, WorkhrNote.Define2 AS Define_2, WorkhrNote.Define3 AS Define_3, WorkhrNote.Define4 AS Define_4, WorkhrNote.Define5 AS Define_5, WorkhrNote.Define6 AS Define_6, WorkhrNote.Define7 AS Define_7, WorkhrNote.Define8 AS Define_8, WorkhrNote.Define9 AS Define_9, WorkhrNote.Define10 AS Define_10, WorkhrNote.Define11 AS Define_11, WorkhrNote.Define12 AS Define_12, WorkhrNote.Define13 AS Define_13, WorkhrNote.Define14 AS Define_14, WorkhrNote.Define15 AS Define_15, WorkhrNote.Define16 AS Define_16 "+
			" FROM sfc_workhrnote WorkhrNote inner join mom_order h on WorkhrNote.MoId = h.MoId inner join mom_orderdetail d on WorkhrNote.MoDId = d.MoDId WHERE (WorkhrNote.WorkHrId = @WorkHrId)";
		protected SqlCommand _newWorkHrNote_GetWorkhrNote(){ return __WorkHrNoteCommand(__cmdText_WorkHrNote_GetWorkhrNote); }
		
		/// <summary>
		/// Returns the note's summary rows, with MoRoutingDId replaced by the routing line's OpSeq.
		/// A summary whose routing line is missing is dropped by the inner join.
		/// </summary>
		private const String __cmdText_WorkHrNote_GetWorkhrNoteSum = "SELECT aa.WorkHrSumId AS WorkHrSumId, aa.WorkHrId AS WorkHrId, aa.SortSeq AS SortSeq, r.OpSeq AS OpSeq, aa.AuxUnitCode AS AuxUnitCode, aa.ChangeRate AS ChangeRate, aa.PerWorkHr AS PerWorkHr, aa.QualifiedQty AS QualifiedQty, aa.ScrapQty AS ScrapQty, aa.RefusedQty AS RefusedQty, aa.WorkHr AS WorkHr, aa.Remark AS Remark "+
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 "+
			" FROM sfc_workhrnotesum aa inner join sfc_moroutingdetail r on aa.MoRoutingDId = r.MoRoutingDId WHERE (aa.WorkHrId = @WorkHrId)";
		protected SqlCommand _newWorkHrNote_GetWorkhrNoteSum(){ return __WorkHrNoteCommand(__cmdText_WorkHrNote_GetWorkhrNoteSum); }
		
		/// <summary>
		/// Reason rows have no WorkHrId column, so the query reaches the note through
		/// sfc_workhrnotesum. One call returns the reasons under every summary row of the note,
		/// each linked back by WorkHrSumId.
		/// </summary>
		private const String __cmdText_WorkHrNote_GetWorkhrNoteReason = "SELECT aa.WorkHrReasonDId AS WorkHrReasonDId, aa.WorkHrSumId AS WorkHrSumId, aa.SortSeq AS SortSeq, aa.QualifiedQty AS QualifiedQty, aa.ScrapQty AS ScrapQty, aa.RefusedQty AS RefusedQty, aa.WorkHr AS WorkHr, aa.ReasonCode AS ReasonCode "+
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 "+
			" FROM sfc_WorkhrNoteReason aa inner join sfc_workhrnotesum s on aa.WorkHrSumId = s.WorkHrSumId WHERE (s.WorkHrId = @WorkHrId)";
		protected SqlCommand _newWorkHrNote_GetWorkhrNoteReason(){ return __WorkHrNoteCommand(__cmdText_WorkHrNote_GetWorkhrNoteReason); }
		
		private const String __cmdText_WorkHrNote_GetWorkhrNoteDetail = "SELECT aa.WorkHrDId AS WorkHrDId, aa.WorkHrReasonDId AS WorkHrReasonDId, aa.SortSeq AS SortSeq, ws.Code AS ShiftCode, eq.cEQCode AS EQCode, aa.EmployCode AS EmployCode, aa.QualifiedQty AS QualifiedQty, aa.ScrapQty AS ScrapQty, aa.RefusedQty AS RefusedQty, aa.WorkHr AS WorkHr "+
			",aa.ReasonCode AS ReasonCode, aa.QualifiedReasonCode AS QualifiedReasonCode, aa.RefusedReasonCode AS RefusedReasonCode, aa.ScrapReasonCode AS ScrapReasonCode "+
			",aa.Define22 AS Define_22, aa.Define23 AS Define_23, aa.Define24 AS Define_24, aa.Define25 AS Define_25, aa.Define26 AS Define_26, aa.Define27 AS Define_27, aa.Define28 AS Define_28, aa.Define29 AS Define_29, aa.Define30 AS Define_30, aa.Define31 AS Define_31, aa.Define32 AS Define_32, aa.Define33 AS Define_33, aa.Define34 AS Define_34, aa.Define35 AS Define_35, aa.Define36 AS Define_36, aa.Define37 AS Define_37 "+
			" FROM sfc_workhrnotedetail aa inner join sfc_WorkhrNoteReason rea on aa.WorkHrReasonDId = rea.WorkHrReasonDId inner join sfc_workhrnotesum s on rea.WorkHrSumId = s.WorkHrSumId "+
			" left outer join sfc_workshift ws on aa.WorkShiftId = ws.WorkShiftId left outer join EQ_EQData eq on aa.EQId = eq.AutoID WHERE (s.WorkHrId = @WorkHrId)";
		protected SqlCommand _newWorkHrNote_GetWorkhrNoteDetail(){ return __WorkHrNoteCommand(__cmdText_WorkHrNote_GetWorkhrNoteDetail); }
		private static SqlCommand __WorkHrNoteCommand(String text){
			SqlCommand cmd = new SqlCommand(text);
			CommonCMDParameters.Add_QueryParam(cmd,"@WorkHrId",SqlDbType.Int,4);
			return cmd;
		}
		
		/// <summary>
		/// Only sfc_optransform, aliased OpTransform, is in scope for the appended condition.
		/// </summary>
		private const String __cmdText_OpTransform_GetIDsByCondition = "SELECT TransformId AS TransformId FROM sfc_optransform OpTransform WHERE ";
		protected SqlCommand _newOpTransform_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_OpTransform_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		
		/// <summary>
		/// sfc_moroutingdetail is joined twice: r1 through MoRoutingDId supplies OpSeq, and r
		/// through InMoRoutingDId supplies InOpSeq. All joins are inner, so a transfer missing
		/// either routing line, its order or its order line returns no row. TransformId is not
		/// selected, and OutQcFlag comes back as QcFlag.
		/// </summary>
		private const String __cmdText_OpTransform_GetOpTransform = "SELECT OpTransform.DocCode AS DocCode, OpTransform.DocDate AS DocDate, OpTransform.TransformType AS TransformType, h.MoCode AS MoCode, d.SortSeq AS MoSeq, OpTransform.OpStatus AS OpStatus, r1.OpSeq AS OpSeq, r.OpSeq AS InOpSeq "+
			",OpTransform.InAuxUnitCode AS InAuxUnitCode, OpTransform.InChangeRate AS InChangeRate, OpTransform.MachiningQty AS MachiningQty, OpTransform.QualifiedQty AS QualifiedQty, OpTransform.OutQcFlag AS QcFlag, OpTransform.DeclareQty AS DeclareQty, OpTransform.RefusedQty AS RefusedQty, OpTransform.ScrapQty AS ScrapQty "+
			",OpTransform.QualifiedReasonCode AS QualifiedReasonCode, OpTransform.RefusedReasonCode AS RefusedReasonCode, OpTransform.ScrapReasonCode AS ScrapReasonCode, OpTransform.ReasonCode AS ReasonCode, OpTransform.Remark AS Remark "+
			",OpTransform.Define1 AS Define_1, OpTransform.Define2 AS Define_2, OpTransform.Define3 AS Define_3, OpTransform.Define4 AS Define_4, OpTransform.Define5 AS Define_5, OpTransform.Define6 AS Define_6, OpTransform.Define7 AS Define_7, OpTransform.Define8 AS Define_8, OpTransform.Define9 AS Define_9, OpTransform.Define10 AS Define_10, OpTransform.Define11 AS Define_11, OpTransform.Define12 AS Define_12, OpTransform.Define13 AS Define_13, OpTransform.Define14 AS Define_14, OpTransform.Define15 AS Define_15, OpTransform.Define16 AS Define_16 "+
			" FROM sfc_optransform OpTransform inner join mom_order h on OpTransform.MoId = h.MoId inner join mom_orderdetail d on OpTransform.MoDId = d.MoDId "+
			" inner join sfc_moroutingdetail r1 on OpTransform.MoRoutingDId = r1.MoRoutingDId inner join sfc_moroutingdetail r on OpTransform.InMoRoutingDId = r.MoRoutingDId WHERE (OpTransform.TransformId = @TransformId)";
		protected SqlCommand _newOpTransform_GetOpTransform(){
			SqlCommand cmd = new SqlCommand(__cmdText_OpTransform_GetOpTransform);
			CommonCMDParameters.Add_QueryParam(cmd,"@TransformId",SqlDbType.Int,4);
			return cmd;
		}

		// The shop-made recipes (sale BOMs) of DACDTF.RetrieveRMBomByCondition: the condition also
		// tests the parent's inventory, so the id query joins it; their versions, parents and
		// components are read as those of any BOM.
		private const String __cmdText_SaleBom_GetIDsByCondition = "SELECT Bom_Bom.BomId As BomId From Bom_Bom , Bom_Parent , Bas_Part , Inventory Where Bom_Bom.BomId = Bom_Parent.BomId and Bom_Parent.SharingPartId = 0 And Bom_Parent.ParentId = Bas_Part.PartId And Bas_Part.InvCode = Inventory.cInvCode And ";
		/// <summary>
		/// Adds the Inventory join, so the condition may also test Inventory columns such as
		/// cInvCode next to those of Bom_Bom, Bom_Parent and Bas_Part.
		/// </summary>
		protected SqlCommand _newSaleBom_GetIDsByCondition(Hashtable param){
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = __cmdText_SaleBom_GetIDsByCondition + (String)param["Condition"] + " ";
			return cmd;
		}
		protected SqlCommand _newSaleBom_GetVersion(){ return _newBom_GetVersion(); }
		protected SqlCommand _newSaleBom_GetParent(){ return _newBom_GetParent(); }
		protected SqlCommand _newSaleBom_GetComponentOpt(){ return _newBom_GetComponentOpt(); }
		protected SqlCommand _newSaleBom_GetComponent(){ return _newBom_GetComponent(); }
		protected SqlCommand _newSaleBom_GetComponentLoc(){ return _newBom_GetComponentLoc(); }
		protected SqlCommand _newSaleBom_GetComponentSub(){ return _newBom_GetComponentSub(); }
	}
}
