/*
 * Holds SQL Server command texts as compile-time string constants for bill-of-material data: BOM
 * headers in bom_bom, parent links in bom_parent, component lines in bom_opcomponent with their
 * locations, substitutes and options, plus queries that expand, check or report on BOMs and calls
 * to stored procedures. Every value is a parameterised text whose @ placeholders must all be
 * supplied by whatever executes it. Update and delete texts match on Ufts as well as the key, so a
 * row changed since it was read is left alone and the statement reports zero affected rows.
 * Several texts create # temporary tables, which live only in the session that made them, so any
 * text that reads such a table must run on that same connection afterwards.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
	/// <summary>
	/// Every member is a public const string, so each value is copied into the code that uses it
	/// when that code is compiled; being internal, they are visible only inside this assembly.
	/// </summary>
	internal class SQLStatements
	{
		#region Common Bom SQL

		/// <summary>
		/// Returns only rows whose SharingPartId is nonzero. The join to bas_part serves only to
		/// sort by the parent's InvCode, and a parent with no bas_part row is dropped from the
		/// result.
		/// </summary>
		public const string SQLCCommonBom_DefaultSelectCommonBom = "SELECT BomParent.AutoId as AutoId,BomParent.BomId AS BomId, BomParent.ParentId AS ParentId, BomParent.ParentScrap AS ParentScrap, BomParent.SharingPartId AS SharingPartId, BomParent.Ufts AS Ufts FROM bom_parent BomParent,bas_part Part WHERE (BomParent.BomId = @BomId) AND ( BomParent.SharingPartId != 0 ) and BomParent.ParentId = Part.PartId order by Part.InvCode ";

		/// <summary>
		/// AutoId comes from newid() on the server, so the caller never supplies it; Ufts is not in
		/// the column list, so the row gets whatever the table itself puts there.
		/// </summary>
		public const string SQLCCommonBom_DefaultInsertCommonBom = "INSERT INTO bom_parent(AutoId,BomId, ParentId, ParentScrap, SharingPartId) values (newid(),@BomId, @ParentId, @ParentScrap, @SharingPartId) ";

		/// <summary>
		/// Only scrap and sharing part change, keyed by BomId plus ParentId. The row must still
		/// carry the Ufts that was read, otherwise nothing is updated and the executor sees a zero
		/// row count.
		/// </summary>
		public const string SQLCCommonBom_DefaultUpdateCommonBom = "UPDATE bom_parent SET ParentScrap = @ParentScrap, SharingPartId = @SharingPartId WHERE (BomId = @BomId) AND ( ParentId = @ParentId ) AND (Ufts = @Ufts) ";

		/// <summary>
		/// Uses the same BomId, ParentId and Ufts match as the update above; a stale Ufts deletes
		/// nothing.
		/// </summary>
		public const string SQLCCommonBom_DefaultDeleteCommonBom = "DELETE FROM bom_parent WHERE (BomId = @BomId) AND ( ParentId = @ParentId ) AND (Ufts = @Ufts)";

		#endregion

		#region Bom Parent SQL

		/// <summary>
		/// Counterpart of the common-BOM select: only rows with SharingPartId = 0, with no join and
		/// no ordering, so row order is whatever the server returns.
		/// </summary>
		public const string SQLCBom_DefaultSelectBomParent = "SELECT AutoId as AutoId,BomId AS BomId, ParentId AS ParentId, ParentScrap AS ParentScrap, SharingPartId AS SharingPartId, Ufts AS Ufts FROM bom_parent BomParent WHERE (BomId = @BomId) AND (SharingPartId = 0)";

		/// <summary>
		/// Same text as the common-BOM insert; the SharingPartId value passed decides which of the
		/// two selects later returns the new row (0 here, nonzero there).
		/// </summary>
		public const string SQLCBom_DefaultInsertBomParent = "INSERT INTO bom_parent(AutoId,BomId, ParentId, ParentScrap, SharingPartId) values (newid(),@BomId, @ParentId, @ParentScrap, @SharingPartId) ";

		/// <summary>
		/// The key is only BomId and Ufts, not ParentId, so the statement can rewrite ParentId and
		/// touches every row of that BOM that still has the given Ufts.
		/// </summary>
		public const string SQLCBom_DefaultUpdateBomParent = "UPDATE bom_parent SET ParentId = @ParentId, ParentScrap = @ParentScrap, SharingPartId = @SharingPartId WHERE (BomId = @BomId) AND (Ufts = @Ufts) ";

		/// <summary>
		/// Matches on BomId and Ufts without ParentId; rows of the same BOM with a different Ufts
		/// survive.
		/// </summary>
		public const string SQLCBom_DefaultDeleteBomParent = "DELETE FROM bom_parent WHERE (BomId = @BomId) AND (Ufts = @Ufts)";

		#endregion
		#region Bom Component SQL
		/// <summary>
		/// SubFlag is 1 when at least one bom_opcomponentsub row points at the component and 0
		/// otherwise: the TOP 1 subquery yields NULL when it finds no row, and ISNULL turns that
		/// NULL into 0.
		/// </summary>
		public const string SQLCBom_DefaultSelectComponent = @"SELECT OpComponentId AS OpComponentId, 
BomId AS BomId, SortSeq AS SortSeq, OpSeq AS OpSeq, ComponentId AS ComponentId, EffBegDate AS EffBegDate, EffEndDate AS EffEndDate, FVFlag AS FVFlag, BaseQtyN AS BaseQtyN, BaseQtyD AS BaseQtyD, CompScrap AS CompScrap, ByproductFlag AS ByproductFlag, OptionsId AS OptionsId, Ufts AS Ufts, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 , Remark, ISNULL((Select Top 1 1 from bom_opcomponentsub where bom_opcomponentsub.opcomponentid = BomComponents.opcomponentid),0) as SubFlag FROM bom_opcomponent BomComponents WHERE (BomId = @BomId)";

		/// <summary>
		/// OpComponentId is supplied by the caller here, unlike the bom_parent inserts that use
		/// newid(). SubFlag is computed on read and Ufts is not written, so neither appears in the
		/// column list.
		/// </summary>
		public const string SQLCBom_DefaultInsertComponent = @"INSERT INTO bom_opcomponent(OpComponentId 
,BomId, SortSeq, OpSeq, ComponentId, EffBegDate, EffEndDate, FVFlag, BaseQtyN, BaseQtyD, CompScrap, ByproductFlag, OptionsId, AuxUnitCode, ChangeRate, AuxBaseQtyN, ProductType 
, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37 
, Remark
) values (@OpComponentId 
, @BomId, @SortSeq, @OpSeq, @ComponentId, @EffBegDate, @EffEndDate, @FVFlag, @BaseQtyN, @BaseQtyD, @CompScrap, @ByproductFlag, @OptionsId, @AuxUnitCode, @ChangeRate, @AuxBaseQtyN, @ProductType 
, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37 
, @Remark 
)";

		/// <summary>
		/// BomId is in the SET list, so a line can be moved to another BOM; the match is on
		/// OpComponentId and the Ufts read earlier.
		/// </summary>
		public const string SQLCBom_DefaultUpdateComponent = @"UPDATE bom_opcomponent SET BomId = @BomId, SortSeq = @SortSeq, OpSeq = @OpSeq, ComponentId = @ComponentId, EffBegDate = @EffBegDate, EffEndDate = @EffEndDate, FVFlag = @FVFlag, BaseQtyN = @BaseQtyN, BaseQtyD = @BaseQtyD, CompScrap = @CompScrap, ByproductFlag = @ByproductFlag, OptionsId = @OptionsId, AuxUnitCode = @AuxUnitCode, ChangeRate = @ChangeRate, AuxBaseQtyN = @AuxBaseQtyN, ProductType = @ProductType 
, Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37 
, Remark = @Remark
WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts) ";

		/// <summary>
		/// Removes only the line itself; the location, substitute and option texts below act on
		/// their own tables.
		/// </summary>
		public const string SQLCBom_DefaultDeleteComponent = "DELETE FROM bom_opcomponent WHERE (OpComponentId = @OpComponentId) AND (Ufts = @Ufts)";

		#endregion

		#region Component Locations SQL

		/// <summary>
		/// Gathers the locations of every component line in one BOM in a single round trip; a line
		/// without locations adds no rows because the comma join behaves as an inner join.
		/// </summary>
		public const string SQLCBom_SelectComponentLocs_All = "SELECT bom_opcomponentloc.LocationId AS LocationId, bom_opcomponentloc.OpComponentId AS OpComponentId, bom_opcomponentloc.SortSeq AS SortSeq, bom_opcomponentloc.Loc AS Loc, bom_opcomponentloc.Ufts AS Ufts  FROM bom_opcomponent, bom_opcomponentloc  WHERE (bom_opcomponent.BomId = @BomId) AND (bom_opcomponentloc.OpComponentId = bom_opcomponent.OpComponentId)";

		/// <summary>
		/// Single-line form of the query above, filtered by OpComponentId instead of BomId.
		/// </summary>
		public const string SQLCBom_DefaultSelectComponentLocs = "SELECT LocationId AS LocationId, OpComponentId AS OpComponentId, SortSeq AS SortSeq, Loc AS Loc, Ufts AS Ufts FROM bom_opcomponentloc ComponentLocs WHERE (OpComponentId = @OpComponentId)";

		/// <summary>
		/// LocationId is supplied by the caller; Ufts is left out of the column list.
		/// </summary>
		public const string SQLCBom_DefaultInsertComponentLocs = "INSERT INTO bom_opcomponentloc(LocationId, OpComponentId, SortSeq, Loc) values (@LocationId, @OpComponentId, @SortSeq, @Loc) ";

		/// <summary>
		/// OpComponentId can be changed, moving a location to another line; the Ufts read earlier
		/// must still match.
		/// </summary>
		public const string SQLCBom_DefaultUpdateComponentLocs = "UPDATE bom_opcomponentloc SET OpComponentId = @OpComponentId, SortSeq = @SortSeq, Loc = @Loc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts) ";

		/// <summary>
		/// A stale Ufts deletes nothing.
		/// </summary>
		public const string SQLCBom_DefaultDeleteComponentLocs = "DELETE FROM bom_opcomponentloc WHERE (LocationId = @LocationId) AND (Ufts = @Ufts)";

		#endregion

		#region Component Substitutes SQL

		/// <summary>
		/// Returns all substitutes for every component line of the BOM. The columns without an
		/// alias keep their source names, so the result shape equals the per-line query below.
		/// </summary>
		public const string SQLCBom_SelectComponentSubs_All = @"SELECT aa.ComponentSubId, 
aa.OpComponentId, 
aa.Sequence, 
aa.PartId, 
aa.Factor, 
aa.EffBegDate, 
aa.EffEndDate, 
aa.Ufts, 
aa.ReplaceFlag
, aa.Define22 AS Define22, aa.Define23 AS Define23, aa.Define24 AS Define24, aa.Define25 AS Define25, aa.Define26 AS Define26, aa.Define27 AS Define27, aa.Define28 AS Define28, aa.Define29 AS Define29, aa.Define30 AS Define30, aa.Define31 AS Define31, aa.Define32 AS Define32, aa.Define33 AS Define33, aa.Define34 AS Define34, aa.Define35 AS Define35, aa.Define36 AS Define36, aa.Define37 AS Define37
FROM bom_opcomponent a, bom_opcomponentsub aa 
WHERE (a.BomId = @BomId) 
AND (aa.OpComponentId = a.OpComponentId)";

		/// <summary>
		/// Substitutes of one line only, keyed by OpComponentId.
		/// </summary>
		public const string SQLCBom_DefaultSelectComponentSubs = @"SELECT ComponentSubId, 
OpComponentId, 
Sequence, 
PartId, 
Factor, 
EffBegDate, 
EffEndDate, 
Ufts, 
ReplaceFlag
, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37
FROM bom_opcomponentsub ComponentSubstitutes WHERE (OpComponentId = @OpComponentId)";

		/// <summary>
		/// ComponentSubId is supplied by the caller and Ufts is not written.
		/// </summary>
		public const string SQLCBom_DefaultInsertComponentSubs = @"INSERT INTO bom_opcomponentsub(ComponentSubId, 
OpComponentId, 
Sequence, 
PartId, 
Factor, 
EffBegDate, 
EffEndDate, ReplaceFlag
, Define22, Define23, Define24, Define25, Define26, Define27, Define28, Define29, Define30, Define31, Define32, Define33, Define34, Define35, Define36, Define37
) values (@ComponentSubId, 
@OpComponentId, 
@Sequence, 
@PartId, 
@Factor, 
@EffBegDate, 
@EffEndDate, @ReplaceFlag
, @Define22, @Define23, @Define24, @Define25, @Define26, @Define27, @Define28, @Define29, @Define30, @Define31, @Define32, @Define33, @Define34, @Define35, @Define36, @Define37
) ";

		/// <summary>
		/// ComponentSubId and Ufts together select the row; OpComponentId is in SET, so a
		/// substitute can be attached to another line.
		/// </summary>
		public const string SQLCBom_DefaultUpdateComponentSubs = @"UPDATE bom_opcomponentsub SET OpComponentId = @OpComponentId, 
Sequence = @Sequence, 
PartId = @PartId, 
 Factor = @Factor, 
EffBegDate = @EffBegDate, 
EffEndDate = @EffEndDate, ReplaceFlag = @ReplaceFlag
, Define22 = @Define22, Define23 = @Define23, Define24 = @Define24, Define25 = @Define25, Define26 = @Define26, Define27 = @Define27, Define28 = @Define28, Define29 = @Define29, Define30 = @Define30, Define31 = @Define31, Define32 = @Define32, Define33 = @Define33, Define34 = @Define34, Define35 = @Define35, Define36 = @Define36, Define37 = @Define37
WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)";

		/// <summary>
		/// A stale Ufts deletes nothing.
		/// </summary>
		public const string SQLCBom_DefaultDeleteComponentSubs = "DELETE FROM bom_opcomponentsub WHERE (ComponentSubId = @ComponentSubId) AND (Ufts = @Ufts)";

		#endregion

		#region Component Options SQL

		/// <summary>
		/// Options are reached through bom_opcomponent.OptionsId, so when several lines of the BOM
		/// share one OptionsId, that options row appears once per line.
		/// </summary>
		public const string SQLCBom_SelectComponentOption_All = "SELECT bom_opcomponentopt.OptionsId AS OptionsId, bom_opcomponentopt.Offset AS Offset, bom_opcomponentopt.WIPType AS WIPType, bom_opcomponentopt.AccuCostFlag AS AccuCostFlag, bom_opcomponentopt.DrawDeptCode AS DrawDeptCode, bom_opcomponentopt.Whcode AS WhCode, bom_opcomponentopt.OptionalFlag AS OptionalFlag, bom_opcomponentopt.MutexRule AS MutexRule, bom_opcomponentopt.PlanFactor AS PlanFactor, bom_opcomponentopt.Ufts AS Ufts  FROM bom_opcomponent, bom_opcomponentopt  WHERE (bom_opcomponent.BomId = @BomId) AND (bom_opcomponentopt.OptionsId = bom_opcomponent.OptionsId)";

		/// <summary>
		/// Reads one options row by OptionsId; the Whcode column is returned under the alias
		/// Whcode.
		/// </summary>
		public const string SQLCBom_DefaultSelectComponentOption = "SELECT OptionsId AS OptionsId, Offset AS Offset, WIPType AS WIPType, AccuCostFlag AS AccuCostFlag, DrawDeptCode AS DrawDeptCode, Whcode AS Whcode, OptionalFlag AS OptionalFlag, MutexRule AS MutexRule, PlanFactor AS PlanFactor, Ufts AS Ufts FROM bom_opcomponentopt ComponentOption WHERE (OptionsId = @OptionsId) ";

		/// <summary>
		/// OptionsId is supplied by the caller; Ufts is not written.
		/// </summary>
		public const string SQLCBom_DefaultInsertComponentOption = "INSERT INTO bom_opcomponentopt(OptionsId, Offset, WIPType, AccuCostFlag, DrawDeptCode, Whcode, OptionalFlag, MutexRule, PlanFactor) values (@OptionsId, @Offset, @WIPType, @AccuCostFlag, @DrawDeptCode, @Whcode, @OptionalFlag, @MutexRule, @PlanFactor) ";

		/// <summary>
		/// OptionsId is the key and is not itself changed; the Ufts read earlier must still match.
		/// </summary>
		public const string SQLCBom_DefaultUpdateComponentOption = "UPDATE bom_opcomponentopt SET Offset = @Offset, WIPType = @WIPType, AccuCostFlag = @AccuCostFlag, DrawDeptCode = @DrawDeptCode, Whcode = @Whcode, OptionalFlag = @OptionalFlag, MutexRule = @MutexRule, PlanFactor = @PlanFactor WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts) ";

		/// <summary>
		/// A stale Ufts deletes nothing.
		/// </summary>
		public const string SQLCBom_DefaultDeleteComponentOption = "DELETE FROM bom_opcomponentopt WHERE (OptionsId = @OptionsId) AND (Ufts = @Ufts)";
		public const string SQLCBom_GetBomIdsByPartId = @"SELECT bom_bom.BomId FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND (bom_bom.BomType = @bomtype or @bomtype = 3)";
		/// <summary>
		/// Count form of the query above with the same rule that 3 disables the BomType filter; the
		/// result is one row even when no BOM exists, holding 0.
		/// </summary>
		public const string SQLCBom_GetBomCountByPartIdAndBomType = @"SELECT Count(1) FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND (bom_bom.BomType = @BomType or @BomType = 3)";
		/// <summary>
		/// One row per substitute of each component line of the BOM, ordered by line SortSeq then
		/// substitute Sequence. Every join is inner, so a substitute or component lacking a
		/// bas_part, inventory or unit row is left out. Onhand sums stock over warehouses flagged
		/// bMRP = 1, for example 100 + 20 - 5 + 0 - 15 = 100, and is NULL when no such stock rows
		/// exist. SubIssQty is always returned as 0.
		/// </summary>
		public const string SQLCBom_RetrieveComponentSubByBomId = @"SELECT bom_opcomponent.SortSeq,
bom_opcomponent.OpSeq,
bom_opcomponent.ComponentId,
CInvCode=a.InvCode,
CInvName = i1.cInvName,
CInvStd = i1.cInvStd,
CInvAddCode = i1.cInvAddCode,
CFree1=a.Free1,
CFree2=a.Free2,
CFree3=a.Free3,
CFree4=a.Free4,
CFree5=a.Free5,
CFree6=a.Free6,
CFree7=a.Free7,
CFree8=a.Free8,
CFree9=a.Free9,
CFree10=a.Free10,
CInvDefine1=i1.cInvDefine1,
CInvDefine2=i1.cInvDefine2,
CInvDefine3=i1.cInvDefine3,
CInvDefine4 = i1.cInvDefine4,
CInvDefine5 = i1.cInvDefine5,
CInvDefine6 = i1.cInvDefine6,
CInvDefine7 = i1.cInvDefine7,
CInvDefine8 = i1.cInvDefine8,
CInvDefine9 = i1.cInvDefine9,
CInvDefine10 = i1.cInvDefine10,
CInvDefine11 = i1.cInvDefine11,
CInvDefine12 = i1.cInvDefine12,
CInvDefine13 = i1.cInvDefine13,
CInvDefine14 = i1.cInvDefine14,
CInvDefine15= i1.cInvDefine15,
CInvDefine16 = i1.cInvDefine16,
bom_opcomponentsub.Sequence,
bom_opcomponentsub.PartId,
InvCode=b.InvCode,
InvName = i2.cInvName,
InvStd = i2.cInvStd,
InvAddCode = i2.cInvAddCode,
Free1=b.Free1,
Free2=b.Free2,
Free3=b.Free3,
Free4=b.Free4,
Free5=b.Free5,
Free6=b.Free6,
Free7=b.Free7,
Free8=b.Free8,
Free9=b.Free9,
Free10=b.Free10,
InvDefine1 = i2.cInvDefine1,
InvDefine2 = i2.cInvDefine2,
InvDefine3 = i2.cInvDefine3,
InvDefine4 = i2.cInvDefine4,
InvDefine5 = i2.cInvDefine5,
InvDefine6 = i2.cInvDefine6,
InvDefine7 = i2.cInvDefine7,
InvDefine8 = i2.cInvDefine8,
InvDefine9 = i2.cInvDefine9,
InvDefine10 = i2.cInvDefine10,
InvDefine11 = i2.cInvDefine11,
InvDefine12 = i2.cInvDefine12,
InvDefine13 = i2.cInvDefine13,
InvDefine14 = i2.cInvDefine14,
InvDefine15= i2.cInvDefine15,
InvDefine16 = i2.cInvDefine16,
Policy=i2.cSRPolicy,
WhCode = i2.cDefWareHouse,
UnitCode=c.cComUnitName,
bom_opcomponentsub.Factor,
bom_opcomponentsub.ReplaceFlag,
bom_opcomponentsub.EffBegDate,
bom_opcomponentsub.EffEndDate,
Onhand = (select sum(v.iQuantity+ v.fInQuantity - v.fOutQuantity + v.fTransInQuantity - v.fTransOutQuantity) from v_CurrentPartStock v,Warehouse  w  where w.cWhCode = v.cWhCode and w.bMRP=1 and v.partid = bom_opcomponentsub.PartId) ,
bom_opcomponentsub.ComponentSubId,
bom_opcomponent.OpComponentId,
SubIssQty=0.000000
FROM bom_opcomponentsub 
inner join  bom_opcomponent on bom_opcomponent.OpComponentId = bom_opcomponentsub.OpComponentId
inner join bas_part a on bom_opcomponent.ComponentId = a.PartId
inner join bas_part b on  bom_opcomponentsub.PartId = b.PartId 
inner join inventory i1 on a.InvCode = i1.cInvCode
inner join inventory i2 on  b.InvCode = i2.cInvCode
inner join ComputationUnit c on i2.cComUnitCode = c.cComUnitCode
WHERE bom_opcomponent.BomId = @BomId
order By bom_opcomponent.SortSeq,bom_opcomponentsub.Sequence";
		#endregion
		#region 接口
		/// <summary>
		/// Returns the header with the parent row that owns the BOM; coalesce treats a NULL
		/// SharingPartId as 0, so such rows count as owners too. No VersionEndDate column is
		/// returned here, unlike the part-based query below.
		/// </summary>
		public const string SQLCBom_GetBomDsByBomIdInterface = @"select aa.BomId,b.ParentId,b.ParentScrap,aa.Version,Description=aa.VersionDesc,VerEffDate=VersionEffDate,aa.IdentCode,aa.IdentDesc,aa.Status
, aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 
,p.cBasEngineerFigNo
 from bom_bom aa,bom_parent b,bas_part p where aa.BomId = b.BomId and aa.BomId = @BomId and b.ParentId = p.PartId and coalesce(b.SharingPartId,0)=0";
		/// <summary>
		/// The text ends with "Status in ", so a parenthesised list of status values has to be
		/// appended before it will run. There is no SharingPartId filter, so BOMs the part reuses
		/// through sharing rows are returned as well.
		/// </summary>
		public const string SQLCBom_GetBomDsByPartIdInterface = @"select aa.BomId,b.ParentId,b.ParentScrap,aa.Version,Description=aa.VersionDesc,VerEffDate=VersionEffDate,VerEndDate=VersionEndDate,aa.IdentCode,aa.IdentDesc,aa.Status
, aa.Define1 AS Define1, aa.Define2 AS Define2, aa.Define3 AS Define3, aa.Define4 AS Define4, aa.Define5 AS Define5, aa.Define6 AS Define6, aa.Define7 AS Define7, aa.Define8 AS Define8, aa.Define9 AS Define9, aa.Define10 AS Define10, aa.Define11 AS Define11, aa.Define12 AS Define12, aa.Define13 AS Define13, aa.Define14 AS Define14, aa.Define15 AS Define15, aa.Define16 AS Define16 
,p.cBasEngineerFigNo
from bom_bom aa,bom_parent b,bas_part p where aa.BomId = b.BomId and b.ParentId = p.PartId and b.ParentId = @PartId and aa.BomType = @BomType and aa.Status in ";
		
		/// <summary>
		/// Nonzero when the part directly owns at least one BOM (SharingPartId = 0); sharing rows
		/// do not count.
		/// </summary>
		public const string SQLCBom_IsExistBomByParentId = @"SELECT count(1) FROM bom_parent WHERE ParentId = @ParentId AND SharingPartId = 0";
		/// <summary>
		/// Counts component lines using the part across every BOM the parent owns directly.
		/// Example: the part appearing on two lines of one owned BOM gives 2.
		/// </summary>
		public const string SQLCBom_IsComponentOfBomParent = @"SELECT count(1) FROM bom_opcomponent WHERE ComponentId = @ComponentPartId AND bomid in ( SELECT Bomid FROM bom_parent WHERE ParentId = @ParentId AND SharingPartId = 0 )";
		/// <summary>
		/// Counts rows in which the part reuses another part's BOM, meaning SharingPartId is
		/// positive.
		/// </summary>
		public const string SQLCBom_IsCommonBomParent = @"select count(ParentId) from bom_parent where ParentId = @ParentId and SharingPartId > 0";
		/// <summary>
		/// Nonzero when the part reuses the BOM of the given sharing part specifically.
		/// </summary>
		public const string SQLCBom_IsCommonBomOfBomParent = @"select count(ParentId) from bom_parent where ParentId = @ParentId and SharingPartId = @SharingPartId";
		/// <summary>
		/// Rows with a NULL Code are skipped, so only coded configured BOMs of the part are listed.
		/// </summary>
		public const string SQLCCBom_GetCBomIdsByParentId = @"select CustBomId FROM bom_cbom WHERE ( ParentId = @PartId ) AND ( Code is not null ) ";
		/// <summary>
		/// The count comes back in a column named cnt; any value above 0 means the code is already
		/// used.
		/// </summary>
		public const string SQLCCBom_IsCodeExist = @"select count(1) as cnt FROM bom_cbom WHERE Code = @Code";
		#endregion


		#region StandardBom SQL

		/// <summary>
		/// Full read of one header, including close and release fields, VTid, ApplyDId, Status and
		/// OrgStatus, which the update below writes back.
		/// </summary>
		public const string SQLCStandardBom_DefaultSelectStandardBom = "SELECT BomId AS BomId, BomType AS BomType,IdentCode AS IdentCode, IdentDesc AS IdentDesc, Version AS Version, VersionDesc AS VersionDesc, VersionEffDate AS VersionEffDate, VersionEndDate AS VersionEndDate, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 ,CloseUser, CloseDate, CloseTime ,RelsUser , RelsDate , RelsTime, VTid AS VTid, ApplyDId as ApplyDId ,Status AS Status , OrgStatus AS OrgStatus FROM bom_bom StandardBom WHERE (BomId = @BomId)";

		/// <summary>
		/// BomId is supplied by the caller. ApplyDId, OrgStatus and Ufts are not in the column
		/// list, so they take whatever the table itself puts there.
		/// </summary>
		public const string SQLCStandardBom_DefaultInsertStandardBom = "INSERT INTO bom_bom(BomId "
            + " , BomType,IdentCode,IdentDesc, Version, VersionDesc, VersionEffDate, VersionEndDate "
            + " , CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount "
            + " , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 "
            + " ,CloseUser, CloseDate, CloseTime,RelsUser,RelsDate,RelsTime"
            + ", VTid , Status ) "
            + "values (@BomId, @BomType,  @IdentCode, @IdentDesc, @Version, @VersionDesc, @VersionEffDate, @VersionEndDate, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount "
            + " , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 "
            + " ,@CloseUser, @CloseDate, @CloseTime,@RelsUser,@RelsDate,@RelsTime"
            + ", @VTid ,@Status) ";

		/// <summary>
		/// The Create fields are in SET too, so the caller must pass the values it read or they are
		/// overwritten. OrgStatus is written here though the insert never sets it, and the Ufts
		/// read earlier must still match.
		/// </summary>
		public const string SQLCStandardBom_DefaultUpdateStandardBom = "UPDATE bom_bom SET BomType = @BomType, IdentCode = @IdentCode, IdentDesc = @IdentDesc, Version = @Version, VersionDesc = @VersionDesc, VersionEffDate = @VersionEffDate, VersionEndDate = @VersionEndDate, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount "
            + " , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 "
            + " ,CloseUser = @CloseUser, CloseDate = @CloseDate, CloseTime = @CloseTime,RelsUser = @RelsUser, RelsDate = @RelsDate, RelsTime = @RelsTime"
            + ", VTid = @VTid , Status = @Status , OrgStatus = @OrgStatus WHERE (BomId = @BomId) AND (Ufts = @Ufts) ";

		/// <summary>
		/// A stale Ufts deletes nothing.
		/// </summary>
		public const string SQLCStandardBom_DefaultDeleteStandardBom = "DELETE FROM bom_bom WHERE (BomId = @BomId) AND (Ufts = @Ufts)";

		/// <summary>
		/// An aggregate over an empty table still returns one row, holding NULL, so the caller gets
		/// NULL rather than no row when no BOM exists.
		/// </summary>
		public const string SQLCStandardBom_FirstBomId = "SELECT min(BomId) FROM bom_bom ";

		/// <summary>
		/// Largest id below the current one. Example: ids 5, 9 and 12 with current 9 give 5;
		/// current 5 gives NULL.
		/// </summary>
		public const string SQLCStandardBom_PrevBomId = "SELECT max(BomId) FROM bom_bom WHERE BomId < @CurrentId";

		/// <summary>
		/// Smallest id above the current one. Example: ids 5, 9 and 12 with current 9 give 12;
		/// current 12 gives NULL.
		/// </summary>
		public const string SQLCStandardBom_NextBomId = "SELECT min(BomId) FROM bom_bom  WHERE BomId > @CurrentId";

		/// <summary>
		/// NULL when the table is empty, as with the first-id text; none of these navigation texts
		/// filter by BomType.
		/// </summary>
		public const string SQLCStandardBom_LastBomId = "SELECT max(BomId) FROM bom_bom ";

		/// <summary>
		/// Finds BOMs of the parent with the given Version; no BomType filter is applied, so any
		/// BOM kind with that Version matches.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentVersion = " select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version ) ";

		/// <summary>
		/// The inner select is compared with =, so it must yield at most one BomId; if it yields
		/// two, SQL Server raises a subquery error instead of returning rows.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentVersion_Lock = "SELECT bom_bom.BomId " +
			" FROM bom_bom where bom_bom.BomId = " +
			" ( select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version )) ";

		/// <summary>
		/// Matches the effective date exactly, not a range.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentVersionDate = "select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate = @VersionDate )";

		/// <summary>
		/// Same exact-date match as above, again as a scalar subquery that fails when more than one
		/// BOM matches.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentVersionDate_Lock = "SELECT bom_bom.BomId " +
			" FROM bom_bom where bom_bom.BomId =  " +
			" (select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate = @VersionDate ))";

		/// <summary>
		/// The range is half-open: a version applies from its effective date up to, but not on, its
		/// end date. A version ending on the day the next begins therefore matches only the new one
		/// on that day.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentDate = "select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.VersionEffDate <= @Date and bom_bom.VersionEndDate > @Date)";

		/// <summary>
		/// Same half-open date test wrapped in a scalar subquery, which errors if two versions
		/// cover the date.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentDate_Lock = "SELECT bom_bom.BomId" +
			" FROM bom_bom where bom_bom.BomId =  " +
			" (select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId )" +
			" AND ( bom_bom.VersionEffDate <= @Date and bom_bom.VersionEndDate > @Date))";

		/// <summary>
		/// Counts BomType 1 BOMs of the parent; 0 means none exists.
		/// </summary>
		public const string SQLCStandardBom_IsStdBomExist = "select count(1) " +
			" from bom_bom , bom_parent" +
			" WHERE bom_bom.BomId = bom_parent.BomId and bom_parent.ParentId = @ParentId and bom_bom.BomType = 1 ";

		/// <summary>
		/// TOP 1 keeps the inner select to one row, so unlike the other scalar-subquery texts this
		/// cannot fail on duplicates and the count is always 0 or 1.
		/// </summary>
		public const string SQLCStandardBom_IsStdBomExist_Lock = "SELECT Count(bom_bom.BomId ) FROM bom_bom " +
			" where bom_bom.BomId = " +
			" ( select top 1 bom_bom.BomId " +
			" from bom_bom, bom_parent" +
			" WHERE bom_bom.BomId = bom_parent.BomId and bom_parent.ParentId = @ParentId and bom_bom.BomType = 1) ";

		#endregion
		#region Substitute Bom Sql

		/// <summary>
		/// OrgStatus and ApplyDId are each returned under their own name, so the update text can
		/// write OrgStatus back.
		/// </summary>
		public const string SQLCSubstituteBom_DefaultSelectSubstituteBom = "SELECT BomId AS BomId, BomType AS BomType, IdentCode AS IdentCode, IdentDesc AS IdentDesc, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts , Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 , VTid AS VTid, ApplyDId,Status,OrgStatus as OrgStatus FROM bom_bom SubstituteBom WHERE (BomId = @BomId)";

		/// <summary>
		/// No Version, VersionDesc or date-range columns and no close fields are written, while the
		/// release fields are; Ufts, ApplyDId and OrgStatus are not in the list.
		/// </summary>
		public const string SQLCSubstituteBom_DefaultInsertSubstituteBom = "INSERT INTO bom_bom(BomId, BomType, IdentCode,IdentDesc, CreateDate, CreateTime, CreateUser, ModifyDate, ModifyTime, ModifyUser, UpdCount "
            + " , Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16 "
            + " ,RelsUser,RelsDate,RelsTime"
            + ", VTid,Status) "
            + "values (@BomId, @BomType, @IdentCode, @IdentDesc, @CreateDate, @CreateTime, @CreateUser, @ModifyDate, @ModifyTime, @ModifyUser, @UpdCount "
            + " , @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16 "
            + " ,@RelsUser,@RelsDate,@RelsTime"
            + ", @VTid,@Status) ";

		/// <summary>
		/// Leaves Version, close and release fields untouched but overwrites the Create fields, so
		/// the values read must be passed back; the Ufts read earlier must still match.
		/// </summary>
		public const string SQLCSubstituteBom_DefaultUpdateSubstituteBom = "UPDATE bom_bom SET BomType = @BomType, IdentCode = @IdentCode, IdentDesc = @IdentDesc, CreateDate = @CreateDate, CreateTime = @CreateTime, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyTime = @ModifyTime, ModifyUser = @ModifyUser, UpdCount = @UpdCount "
            + " , Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16 "
            + ", VTid = @VTid , Status = @Status , OrgStatus = @OrgStatus WHERE (BomId = @BomId) AND (Ufts = @Ufts) ";

		/// <summary>
		/// A stale Ufts deletes nothing.
		/// </summary>
		public const string SQLCSubstituteBom_DefaultDeleteSubstituteBom = "DELETE FROM bom_bom WHERE (BomId = @BomId) AND (Ufts = @Ufts)";

		/// <summary>
		/// Returns one row holding NULL when the table is empty, and it has no BomType filter, so
		/// it walks every BOM kind.
		/// </summary>
		public const string SQLCSubstituteBom_FirstBomId = "SELECT min(BomId) FROM bom_bom";

		/// <summary>
		/// Largest id below the current one, NULL when none exists.
		/// </summary>
		public const string SQLCSubstituteBom_PrevBomId = "SELECT max(BomId) FROM bom_bom WHERE BomId < @CurrentId";

		/// <summary>
		/// Smallest id above the current one, NULL when none exists.
		/// </summary>
		public const string SQLCSubstituteBom_NextBomId = "SELECT min(BomId) FROM bom_bom WHERE BomId > @CurrentId";

		/// <summary>
		/// NULL when the table is empty.
		/// </summary>
		public const string SQLCSubstituteBom_LastBomId = "SELECT max(BomId) FROM bom_bom";

		public const string SQLCSubstituteBom_GetIdByParentIdent = "SELECT bom_bom.BomId " +
			" FROM bom_bom,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId AND coalesce(bom_bom.IdentCode,'') = @IdentCode ";

		/// <summary>
		/// Same IdentCode rule as above inside a scalar subquery, which errors if more than one BOM
		/// matches.
		/// </summary>
		public const string SQLCSubstituteBom_GetIdByParentIdent_Lock = "SELECT bom_bom.BomId " +
			" FROM bom_bom where bom_bom.BomId =  " +
			" (select bom_bom.BomId from bom_bom , bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId AND coalesce(bom_bom.IdentCode,'') = @IdentCode) ";

		/// <summary>
		/// Highest Version among every BOM of the parent regardless of type; NULL when the parent
		/// has none.
		/// </summary>
		public const string SQLCStandardBom_GetNewVersion = "SELECT Max(bom_bom.Version) " +
			" FROM bom_bom,bom_parent WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId ";
		#endregion

		#region Bom Process

		#region Common Bom

		public const string SQLCBomProcess_AddCommonBom = "insert into bom_parent(AutoId,BomId,ParentId,SharingPartId,ParentScrap) " +
			"SELECT newid(),BomId, @PartId, @SharingPartId , ParentScrap " +
			" FROM bom_parent " +
			" where ParentId = @SharingPartId " +
			" and SharingPartId = 0 " +
			" and BomId <> @BomId ";

		/// <summary>
		/// The text carries no parameters; whatever the procedure needs must already be in place
		/// when it runs.
		/// </summary>
		public const string SQLCBomProcess_AddSharingBom = "exec Usp_BO_AddSharingPart";
		#endregion
		#region Component Replace
		/// <summary>
		/// Arguments are passed by position, so the five values must line up with the procedure's
		/// own parameter order.
		/// </summary>
		public const string SQLCBomProcess_BomComponentReplace = "Exec Usp_BO_CompRpl @v_oid,@v_nid,@v_bomtype,@v_sinvcode,@v_einvcode";

		public const string SQLCBomProcess_BomComponentReplace_Current = "Exec Usp_BO_CurrCompRpl @v_oid,@v_nid,@v_bomtype,@v_date,@v_sinvcode,@v_einvcode";

		/// <summary>
		/// Same argument layout as the current-date variant, again passed by position.
		/// </summary>
		public const string SQLCBomProcess_BomComponentReplace_Future = "Exec Usp_BO_FutureCompRpl @v_oid,@v_nid,@v_bomtype,@v_date,@v_sinvcode,@v_einvcode";
		#endregion

		#region Calculate BOM's Low Level Code

		public const string SQLCBomProcess_CheckBomLogic = @"declare @str varchar(5000)  select @str = 'SELECT a.InvCode ' + 
				coalesce((select max(case when cid = 20 then ',a.Free1' else '' end) + max(case when cid = 21 then ',a.Free2' else '' end)
				+ max(case when cid = 28 then ',a.Free3' else '' end) + 
				max(case when cid = 29 then ',a.Free4' else '' end) + max(case when cid = 30 then ',a.Free5' else '' end) +
				max(case when cid = 31 then ',a.Free6' else '' end) + 
				max(case when cid = 32 then ',a.Free7' else '' end) + max(case when cid = 33 then ',a.Free8' else '' end) + 
				max(case when cid = 34 then ',a.Free9' else '' end) + max(case when cid = 35 then ',a.Free10' else '' end)  
				from userdef where citemname is not null and cid in (20,21,28,29,30,31,32,33,34,35) ),'') 
				   + ',c.cInvName as InvName, c.cInvStd as InvStd, b.InvCode as ConflictInvCode ' +
				coalesce((select max(case when cid = 20 then ',b.Free1 as ConflictFree1' else '' end) + max(case when cid = 21 then ',b.Free2 as ConflictFree2' else '' end) + max(case when cid = 28 then ',b.Free3 as ConflictFree3' else '' end) + max(case when cid = 29 then ',b.Free4 as ConflictFree4' else '' end) + max(case when cid = 30 then ',b.Free5 as ConflictFree5' else '' end) + max(case when cid = 31 then ',b.Free6 as ConflictFree6' else '' end) + max(case when cid = 32 then ',b.Free7 as ConflictFree7' else '' end) + max(case when cid = 33 then ',b.Free8 as ConflictFree8' else '' end) + max(case when cid = 34 then ',b.Free9 as ConflictFree9' else '' end) + max(case when cid = 35 then ',b.Free10 as ConflictFree10' else '' end)  
				from userdef where citemname is not null and cid in (20,21,28,29,30,31,32,33,34,35) ),'') + 
			'
			,d.cInvName as ConflictInvName, d.cInvStd as ConflictInvStd ' + 
			' FROM bom_ancestorrel ,bas_part a,bas_part b,inventory c, inventory d  '+ 
			' WHERE ( bom_ancestorrel.ParentId = a.PartId ) and ( bom_ancestorrel.ComponentId = b.PartId ) and ' + 
			' ( ( bom_ancestorrel.AncestorId = bom_ancestorrel.ComponentId ) ) and a.InvCode = c.cInvCode and b.InvCode = d.cInvCode'  
			exec(@str); ";

		/// <summary>
		/// One positional argument, the part id.
		/// </summary>
		public const string SQLCBomProcess_BomPartDelete = "Exec Usp_BO_PartDel @v_partid";

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBomProcess_DelAncestorRelation = "Exec Usp_BO_DelAnstRel";

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBomProcess_DelAncestorRelationByCommonBom = "Exec Usp_BO_DelAnstRelByComm";

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBomProcess_DelEcnBomById = "Exec Usp_BO_DelEcnBom";

		public const string SQLCBomProcess_DeleteCommonBom = "delete bom_parent where SharingPartId =  @SharingPartId and ParentId = @PartId and BomId <> @BomId";

		/// <summary>
		/// Removes every sharing row of the BOM and keeps its owner row, the one with SharingPartId
		/// = 0.
		/// </summary>
		public const string SQLCBomProcess_DeleteSharingBom = "delete bom_parent where BomId = @BomId and SharingPartId <> 0";

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBomProcess_GenAncestorRelation = "Exec Usp_BO_GenAnstRel";

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBomProcess_GenAncestorRelationByCommonBom = "Exec Usp_BO_GenAnstRelByComm";

		public const string SQLCBomProcess_UpdCommonBomPScrap = "update a set ParentScrap = b.ParentScrap" +
			" from bom_parent a, bom_parent b" +
			" where a.BomId = b.BomId" +
			" and b.ParentId = a.SharingPartId" +
			" and b.ParentId = @PartId";

		/// <summary>
		/// For one BOM, every sharing row copies the scrap of the owner row, the one with
		/// SharingPartId = 0.
		/// </summary>
		public const string SQLCBomProcess_UpdCommonBomPScrapByBomId = "update a set ParentScrap = b.ParentScrap" +
			" from bom_parent a, bom_parent b" +
			" where b.BomId = @BomId and a.BomId = b.BomId" +
			" and b.SharingPartId = 0 and a.SharingPartId != 0";

		public const string SQLCBomProcess_GetLastVersionBomIdByPartId = "select top 1 a.BomId from bom_bom a , bom_parent b " +
			" where ( a.Status = @BomState or @BomState = 0 ) AND a.BomType = 1 and a.BomId = b.BomId and b.ParentId = @PartId and a.VersionEffDate < @EffDate order by a.VersionEffDate desc";

		public const string SQLCBomProcess_GetNextVersionBomIdByPartId = "select top 1 a.BomId from bom_bom a , bom_parent b " +
			" where ( a.Status = @BomState or @BomState = 0 ) AND a.BomType = 1 and a.BomId = b.BomId and b.ParentId = @PartId and a.VersionEffDate > @EffDate order by a.VersionEffDate ";

		/// <summary>
		/// Returns the date itself instead of the id, using the same filter and ordering as the
		/// next-version query.
		/// </summary>
		public const string SQLCBomProcess_GetNextVersionEffDateByPartId = "select top 1 a.VersionEffDate from bom_bom a , bom_parent b " +
			" where ( a.Status = @BomState or @BomState = 0 ) AND a.BomType = 1 and a.BomId = b.BomId and b.ParentId = @PartId and a.VersionEffDate > @EffDate order by a.VersionEffDate";

		/// <summary>
		/// There is no Ufts check, so the date is written whatever the row's state.
		/// </summary>
		public const string SQLCBomProcess_UpdVersionEffDateByBomId = "update bom_bom set VersionEffDate = @EffDate where BomId = @BomId";

		public const string SQLCBomProcess_UpdVersionEndDateByBomId = "update bom_bom set VersionEndDate = @EffDate where BomId = @BomId";

		#endregion
		#region (Static) expand bom.
		public const string SQLCBom_GetComponentDsInterface = @"select b.ComponentId,b.OpSeq,InvCode=i.cInvCode,InvAddCode=i.cInvAddCode,InvName=i.cInvName,InvStd=i.cInvStd,EngineerFigNo=a.cBasEngineerFigNo,a.Free1,a.Free2,a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10,ComUnitName = c.cComUnitName,b.EffBegDate,b.EffEndDate,InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3,InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6,InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,InvDefine9=i.cInvDefine9,InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12,InvDefine13=i.cInvDefine13,InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15,InvDefine16=i.cInvDefine16,b.FVFlag,FVQty=b.FVFlag,d.WIPType,b.CompScrap,b.BaseQtyN,b.BaseQtyD,Qty=(case b.FVFlag when 0 then round(b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) ,@Scale) else round(b.BaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) / (1 - h.ParentScrap/100) ,@Scale) end),AuxUnitCode = b.AuxUnitCode,AuxUnitName = c1.cComUnitName,b.ChangeRate,b.AuxBaseQtyN,AuxQty=(case b.FVFlag when 0 then round(b.AuxBaseQtyN / b.BaseQtyD  * (1 + b.CompScrap/100),@AuxScale) else round(b.AuxBaseQtyN / b.BaseQtyD * (1 + b.CompScrap/100) / (1 - h.ParentScrap/100),@AuxScale) end),b.ProductType,b.Define22,b.Define23,b.Define24,b.Define25,b.Define26,b.Define27,b.Define28,b.Define29,b.Define30,b.Define31,b.Define32,b.Define33,b.Define34,b.Define35,b.Define36,b.Define37,b.Remark from bom_parent h inner join bom_opcomponent b on h.BomId = b.BomId inner join bas_part a on b.ComponentId = a.PartId inner join inventory i on a.InvCode = i.cInvCode inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode left outer join bom_opcomponentopt d on d.OptionsId = b.OptionsId left outer join ComputationUnit c1 on b.AuxUnitCode = c1.cComunitCode where h.BomId = @BomId and h.SharingPartId = 0";
		/// <summary>
		/// Four positional arguments: part, BOM, date and configured BOM id.
		/// </summary>
		public const string SQLCBom_GetExpandATOInterface = "exec Usp_BO_ExpandATOByBomId @partid,@bomid,@Date,@cbomid";
		public const string SQLCCBom_GetATOComponentDsInterface = @"select h.ParentId as parent,h.Code,h.Description,CompId=b.ComponentId,b.OpSeq,InvCode=i.cInvCode,InvAddCode=i.cInvAddCode,InvName=i.cInvName,InvStd=i.cInvStd,a.Free1,a.Free2,a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10,InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3,InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6,InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,InvDefine9=i.cInvDefine9,InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12,InvDefine13=i.cInvDefine13,InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15,InvDefine16=i.cInvDefine16,UnitId=i.cComUnitCode,UnitName=c.cComUnitName,FVQty=b.FVFlag,ParentScrp=b.ParentScrap,CompScrp=b.CompScrap,WIPType=b.WIPType,b.BaseQtyN,b.BaseQtyD,b.Offset,WhCode,Qty=b.Qty,CustBomId=b.CustBomId,BomId=0,b.ByProductFlag,b.AccuCostFlag,b.OpComponentId,AuxUnitCode=b.AuxUnitCode,AuxUnitName=c1.cComUnitName,b.ChangeRate,b.AuxBaseQtyN,b.AuxQty,b.ProductType,b.remark from bom_cbom h inner join bom_cbomcomponent b on b.CustBomId = @BomId inner join bas_part a on b.ComponentId = a.PartId inner join inventory i on a.InvCode = i.cInvCode inner join ComputationUnit c on i.cComUnitCode = c.cComunitCode left outer join ComputationUnit c1 on b.AuxUnitCode = c1.cComunitCode where h.CustBomId = @BomId";
		#endregion
		#region Calc low level

		public const string SQLCBomProcess_CalLowLevelCode = "Exec Usp_BO_LowLevelCode @v_Error";
		#endregion
		#region Logic check for Component Sub

		public const string SQLCBomProcess_LogicCheckForComponentSub = "Exec Usp_BO_LogicCheckForCompSub @LLC";
		#endregion

		#region Static Common Bom functions.
		/// <summary>
		/// Returns no row when the line id does not exist.
		/// </summary>
		public const string SQLCBom_GetBomIdByOpComponentId = @"select BomId from bom_opcomponent where OpComponentid = @OpComponentId";
		/// <summary>
		/// Returns no row when the BOM id does not exist.
		/// </summary>
		public const string SQLCBom_GetBomTypeByBomId = @"select BomType from bom_bom where BomId = @BomId";
		/// <summary>
		/// Lists every part whose parent row points at the given part as its sharing part.
		/// </summary>
		public const string SQLCBom_GetCmnBomParentIdBySharingId = "SELECT ParentId as PartId FROM bom_parent WHERE SharingPartId = @PartId";
		/// <summary>
		/// Yields one row holding 1 when any row points at the sharing part, and no row otherwise.
		/// </summary>
		public const string SQLCBom_IsExistCommandBomBySharingId = @"SELECT Top 1 1 From bom_parent WHERE SharingPartId = @SharingPartId";
		/// <summary>
		/// Restricted to BomType 1; there can be more than one row if the parent has several such
		/// BOMs with the same Version.
		/// </summary>
		public const string SQLCBom_GetVersionEffDateByPartenIdVersion = @"	SELECT VersionEffDate FROM bom_bom, bom_parent WHERE bom_bom.BomId = bom_parent.BomId  AND BomType = 1 AND bom_bom.Version = @Version AND bom_parent.ParentId = @ParentId ";
		/// <summary>
		/// Counts, under column cnt, BOMs of the part with both this Version and this effective
		/// date; above 0 means the pair is taken.
		/// </summary>
		public const string SQLCBom_IsVersionEffDateDup = @"	SELECT Count(ParentId) AS cnt FROM bom_bom , bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND bom_bom.Version = @Version AND bom_bom.VersionEffDate = @EffDate AND bom_parent.ParentId = @PartId ";
		/// <summary>
		/// Counts BomType 2 BOMs of the parent under column cnt.
		/// </summary>
		public const string SQLCBom_IsSubBomExist = "SELECT Count(p.ParentId) AS cnt FROM bom_bom b, bom_parent p WHERE p.ParentId = @ParentId AND b.BomId = p.BomId AND b.BomType = 2";
		/// <summary>
		/// Returns no row when the parent has no configured BOM with that Code.
		/// </summary>
		public const string SQLCBom_GetCBomIdByCode = " SELECT CustBomId as id FROM bom_cbom WHERE ParentId = @ParentId AND Code = @Code";
		/// <summary>
		/// Counts every parent row of the BOM, sharing rows included, under column cnt.
		/// </summary>
		public const string SQLCBom_IsBomIdExist = "SELECT Count(ParentId ) as cnt FROM bom_parent WHERE bom_parent.BomId = @BomId";
		/// <summary>
		/// Free joins the ten Free values into one string; under SQL Server's default NULL
		/// concatenation a single NULL Free makes the whole value NULL.
		/// </summary>
		public const string SQLCBom_GetComponentNameFreesDsByBomId = @"	SELECT c.SortSeq,p.PartId,InvName = i.cInvName, Free=p.Free1+p.Free2+p.Free3+p.Free4+p.Free5+p.Free6+p.Free7+p.Free8+p.Free9+p.Free10  FROM bom_opcomponent c, bas_part p, Inventory i  WHERE c.ComponentId = p.PartId AND p.InvCode = i.cInvCode AND c.BomId = @BomId ORDER BY c.SortSeq ";
		#endregion

		#region Expand Bom By Single Parent
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBom_ExpandBomBySglParent_Parent = "Exec Usp_BO_ExpandBySglParent_Parent";

		/// <summary>
		/// Six positional arguments; their order must follow the procedure's parameters.
		/// </summary>
		public const string SQLCBom_ExpandBomBySglParent = "Exec Usp_BO_ExpandBySglParent @ParentId,@EffDate,@Type,@IsPlanRate,@Lev,@StartLev";

		#endregion
		#region Expand Bom By Single Component
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBom_ExpandBomBySglComponent_Parent = "Exec Usp_BO_ExpandBySglComp_Parent";

		/// <summary>
		/// Five positional arguments, without the type argument the parent expansion takes.
		/// </summary>
		public const string SQLCBom_ExpandBomBySglComponent = "Exec Usp_BO_ExpandBySglComp @ComponentId,@EffDate,@IsPlanRate,@Lev,@StartLev";
		#endregion
		#region Expand Bom By Parent
		public const string SQLCBom_PreExpandBomByParent = @"SELECT b.BomId,Part = b.ParentId, a.VersionEffDate  
INTO #bond_tmp
FROM bom_bom a, bom_parent b, bas_part c, Inventory i 
WHERE a.BomType = 1 
AND a.BomId = b.BomId 
AND c.PartId = b.ParentId 
AND c.InvCode = i.cInvCode 
AND a.Version BETWEEN @SVersion AND @EVersion 
AND a.VersionEffDate <= @SDate 
AND a.VersionEndDate > @EDate 
AND (( c.InvCode > @SInvCode) 
OR ((c.InvCode = @SInvCode ) 
AND (i.bConfigFree1 = 0 OR @SFree1 = ''  
 OR (i.bConfigFree1 = 1 AND c.Free1 >= @SFree1 )) 
AND (i.bConfigFree2 = 0 OR @SFree2 = ''  
 OR (i.bConfigFree2 = 1 AND c.Free2 >= @SFree2 )) 
AND (i.bConfigFree3 = 0 OR @SFree3 = ''  
 OR (i.bConfigFree3 = 1 AND c.Free3 >= @SFree3 )) 
AND (i.bConfigFree4 = 0 OR @SFree4 = ''  
 OR (i.bConfigFree4 = 1 AND c.Free4 >= @SFree4 )) 
AND (i.bConfigFree5 = 0 OR @SFree5 = ''  
 OR (i.bConfigFree5 = 1 AND c.Free5 >= @SFree5 )) 
AND (i.bConfigFree6 = 0 OR @SFree6 = ''  
 OR (i.bConfigFree6 = 1 AND c.Free6 >= @SFree6 )) 
AND (i.bConfigFree7 = 0 OR @SFree7 = ''  
 OR (i.bConfigFree7 = 1 AND c.Free7 >= @SFree7 )) 
AND (i.bConfigFree8 = 0 OR @SFree8 = ''  
 OR (i.bConfigFree8 = 1 AND c.Free8 >= @SFree8 )) 
AND (i.bConfigFree9 = 0 OR @SFree9 = ''  
 OR (i.bConfigFree9 = 1 AND c.Free9 >= @SFree9 )) 
AND (i.bConfigFree10 = 0 OR @SFree10 = '' 
OR (i.bConfigFree10 = 1 AND c.Free10 >= @SFree10 )))) 
AND (( c.InvCode < @EInvCode ) 
OR (( c.InvCode = @EInvCode ) 
AND (i.bConfigFree1 = 0 OR @EFree1 = '' OR 
 (i.bConfigFree1 = 1 AND c.Free1 <= @EFree1)) 
AND (i.bConfigFree2 = 0 OR @EFree2 = '' OR 
 (i.bConfigFree2 = 1 AND c.Free2 <= @EFree2)) 
AND (i.bConfigFree3 = 0 OR @EFree3 = '' OR 
 (i.bConfigFree3 = 1 AND c.Free3 <= @EFree3)) 
AND (i.bConfigFree4 = 0 OR @EFree4 = '' OR 
 (i.bConfigFree4 = 1 AND c.Free4 <= @EFree4)) 
AND (i.bConfigFree5 = 0 OR @EFree5 = '' OR 
 (i.bConfigFree5 = 1 AND c.Free5 <= @EFree5)) 
AND (i.bConfigFree6 = 0 OR @EFree6 = '' OR 
 (i.bConfigFree6 = 1 AND c.Free6 <= @EFree6)) 
AND (i.bConfigFree7 = 0 OR @EFree7 = '' OR 
 (i.bConfigFree7 = 1 AND c.Free7 <= @EFree7)) 
AND (i.bConfigFree8 = 0 OR @EFree8 = '' OR 
 (i.bConfigFree8 = 1 AND c.Free8 <= @EFree8)) 
AND (i.bConfigFree9 = 0 OR @EFree9 = '' OR 
 (i.bConfigFree9 = 1 AND c.Free9 <= @EFree9)) 
AND (i.bConfigFree10 = 0 OR @EFree10 = '' OR 
 (i.bConfigFree10 = 1 AND c.Free10 <= @EFree10)))) 
ORDER BY a.BomId,a.VersionEffDate DELETE #bond_tmp FROM #bond_tmp t, bom_opcomponent b WHERE t.Part = b.ComponentId";
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBom_ExpandBomByParent_Parent = "Exec Usp_BO_ExpandByParent_Parent ";

		/// <summary>
		/// Four positional arguments: type, plan-rate switch, level and start level.
		/// </summary>
		public const string SQLCBom_ExpandBomByParent = "Exec Usp_BO_ExpandByParent @Type,@IsPlanRate,@Lev,@StartLev" ;
		#endregion
		#region Expand Bom By Component
		public const string SQLCBom_PreExpandBomByComp = @"SELECT b.BomId,Part = b.ComponentId 
INTO #bond_tmp
FROM bom_bom a, bom_opcomponent b, bas_part c, Inventory i 
WHERE a.BomType = 1 
AND a.BomId = b.BomId 
AND c.PartId = b.ComponentId 
AND c.InvCode = i.cInvCode 
AND b.EffBegDate <= @EffDate AND b.EffEndDate > @EffDate 
AND (( c.InvCode > @SInvCode) 
OR ((c.InvCode = @SInvCode ) 
AND (i.bConfigFree1 = 0 OR @SFree1 = ''  
 OR (i.bConfigFree1 = 1 AND c.Free1 >= @SFree1 )) 
AND (i.bConfigFree2 = 0 OR @SFree2 = ''  
 OR (i.bConfigFree2 = 1 AND c.Free2 >= @SFree2 )) 
AND (i.bConfigFree3 = 0 OR @SFree3 = ''  
 OR (i.bConfigFree3 = 1 AND c.Free3 >= @SFree3 )) 
AND (i.bConfigFree4 = 0 OR @SFree4 = ''  
 OR (i.bConfigFree4 = 1 AND c.Free4 >= @SFree4 )) 
AND (i.bConfigFree5 = 0 OR @SFree5 = ''  
 OR (i.bConfigFree5 = 1 AND c.Free5 >= @SFree5 )) 
AND (i.bConfigFree6 = 0 OR @SFree6 = ''  
 OR (i.bConfigFree6 = 1 AND c.Free6 >= @SFree6 )) 
AND (i.bConfigFree7 = 0 OR @SFree7 = ''  
 OR (i.bConfigFree7 = 1 AND c.Free7 >= @SFree7 )) 
AND (i.bConfigFree8 = 0 OR @SFree8 = ''  
 OR (i.bConfigFree8 = 1 AND c.Free8 >= @SFree8 )) 
AND (i.bConfigFree9 = 0 OR @SFree9 = ''  
 OR (i.bConfigFree9 = 1 AND c.Free9 >= @SFree9 )) 
AND (i.bConfigFree10 = 0 OR @SFree10 = '' 
OR (i.bConfigFree10 = 1 AND c.Free10 >= @SFree10 )))) 
AND (( c.InvCode < @EInvCode ) 
OR (( c.InvCode = @EInvCode ) 
AND (i.bConfigFree1 = 0 OR @EFree1 = '' OR 
 (i.bConfigFree1 = 1 AND c.Free1 <= @EFree1)) 
AND (i.bConfigFree2 = 0 OR @EFree2 = '' OR 
 (i.bConfigFree2 = 1 AND c.Free2 <= @EFree2)) 
AND (i.bConfigFree3 = 0 OR @EFree3 = '' OR 
 (i.bConfigFree3 = 1 AND c.Free3 <= @EFree3)) 
AND (i.bConfigFree4 = 0 OR @EFree4 = '' OR 
 (i.bConfigFree4 = 1 AND c.Free4 <= @EFree4)) 
AND (i.bConfigFree5 = 0 OR @EFree5 = '' OR 
 (i.bConfigFree5 = 1 AND c.Free5 <= @EFree5)) 
AND (i.bConfigFree6 = 0 OR @EFree6 = '' OR 
 (i.bConfigFree6 = 1 AND c.Free6 <= @EFree6)) 
AND (i.bConfigFree7 = 0 OR @EFree7 = '' OR 
 (i.bConfigFree7 = 1 AND c.Free7 <= @EFree7)) 
AND (i.bConfigFree8 = 0 OR @EFree8 = '' OR 
 (i.bConfigFree8 = 1 AND c.Free8 <= @EFree8)) 
AND (i.bConfigFree9 = 0 OR @EFree9 = '' OR 
 (i.bConfigFree9 = 1 AND c.Free9 <= @EFree9)) 
AND (i.bConfigFree10 = 0 OR @EFree10 = '' OR 
 (i.bConfigFree10 = 1 AND c.Free10 <= @EFree10)))) 
DELETE #bond_tmp FROM #bond_tmp t, bom_parent b WHERE t.Part = b.ParentId";
		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBom_ExpandBomByComp_Parent = "Exec Usp_ExpandByComp_Parent";

		/// <summary>
		/// Takes no arguments.
		/// </summary>
		public const string SQLCBom_ExpandBomByComp =  "Exec Usp_BO_ExpandByComp";
		#endregion
		#region Expand Bom CompQty
		public const string SQLCBom_PreExpandBomCompQty = @"SELECT bom_parent.BomId, PartId = bom_parent.ParentId
INTO #tmp_bomparent
FROM bom_parent 
WHERE 1 = 2 
INSERT INTO #tmp_bomparent
SELECT p.BomId, p.ParentId 
FROM bom_bom b, bom_parent p, bas_part c, Inventory i 
WHERE ((( @BomType < 2 ) 
AND ( b.BomType = 1 ) 
AND (b.Version >= @SVersion AND b.Version <= @EVersion ) 
AND (b.VersionEffDate <= @SDate AND b.VersionEndDate > @EDate )) 
OR (( @BomType <> 1) 
AND ( b.BomType = 2 ) 
AND (b.IdentCode BETWEEN @SIdentCode AND @EIdentCode ) ) ) 
AND ( b.BomId = p.BomId ) 
AND ( c.PartId = p.ParentId ) 
AND c.InvCode = i.cInvCode 
AND (( c.InvCode > @SInvCode) 
OR ((c.InvCode = @SInvCode ) 
AND (i.bConfigFree1 = 0 OR @SFree1 = ''  
 OR (i.bConfigFree1 = 1 AND c.Free1 >= @SFree1 )) 
AND (i.bConfigFree2 = 0 OR @SFree2 = ''  
 OR (i.bConfigFree2 = 1 AND c.Free2 >= @SFree2 )) 
AND (i.bConfigFree3 = 0 OR @SFree3 = ''  
 OR (i.bConfigFree3 = 1 AND c.Free3 >= @SFree3 )) 
AND (i.bConfigFree4 = 0 OR @SFree4 = ''  
 OR (i.bConfigFree4 = 1 AND c.Free4 >= @SFree4 )) 
AND (i.bConfigFree5 = 0 OR @SFree5 = ''  
 OR (i.bConfigFree5 = 1 AND c.Free5 >= @SFree5 )) 
AND (i.bConfigFree6 = 0 OR @SFree6 = ''  
 OR (i.bConfigFree6 = 1 AND c.Free6 >= @SFree6 )) 
AND (i.bConfigFree7 = 0 OR @SFree7 = ''  
 OR (i.bConfigFree7 = 1 AND c.Free7 >= @SFree7 )) 
AND (i.bConfigFree8 = 0 OR @SFree8 = ''  
 OR (i.bConfigFree8 = 1 AND c.Free8 >= @SFree8 )) 
AND (i.bConfigFree9 = 0 OR @SFree9 = ''  
 OR (i.bConfigFree9 = 1 AND c.Free9 >= @SFree9 )) 
AND (i.bConfigFree10 = 0 OR @SFree10 = '' 
OR (i.bConfigFree10 = 1 AND c.Free10 >= @SFree10 )))) 
AND (( c.InvCode < @EInvCode ) 
OR (( c.InvCode = @EInvCode ) 
AND (i.bConfigFree1 = 0 OR @EFree1 = '' OR 
 (i.bConfigFree1 = 1 AND c.Free1 <= @EFree1)) 
AND (i.bConfigFree2 = 0 OR @EFree2 = '' OR 
 (i.bConfigFree2 = 1 AND c.Free2 <= @EFree2)) 
AND (i.bConfigFree3 = 0 OR @EFree3 = '' OR 
 (i.bConfigFree3 = 1 AND c.Free3 <= @EFree3)) 
AND (i.bConfigFree4 = 0 OR @EFree4 = '' OR 
 (i.bConfigFree4 = 1 AND c.Free4 <= @EFree4)) 
AND (i.bConfigFree5 = 0 OR @EFree5 = '' OR 
 (i.bConfigFree5 = 1 AND c.Free5 <= @EFree5)) 
AND (i.bConfigFree6 = 0 OR @EFree6 = '' OR 
 (i.bConfigFree6 = 1 AND c.Free6 <= @EFree6)) 
AND (i.bConfigFree7 = 0 OR @EFree7 = '' OR 
 (i.bConfigFree7 = 1 AND c.Free7 <= @EFree7)) 
AND (i.bConfigFree8 = 0 OR @EFree8 = '' OR 
 (i.bConfigFree8 = 1 AND c.Free8 <= @EFree8)) 
AND (i.bConfigFree9 = 0 OR @EFree9 = '' OR 
 (i.bConfigFree9 = 1 AND c.Free9 <= @EFree9)) 
AND (i.bConfigFree10 = 0 OR @EFree10 = '' OR 
 (i.bConfigFree10 = 1 AND c.Free10 <= @EFree10)))) 
DELETE #tmp_bomparent FROM #tmp_bomparent t, bom_opcomponent b WHERE t.BomId = b.BomId AND t.PartId = b.ComponentId";
		/// <summary>
		/// Four positional arguments: quantity, selection, plan-rate switch and level.
		/// </summary>
		public const string SQLCBom_ExpandBomCompQty = "Exec Usp_BO_ExpandCompQty @Qty,@Sel,@IsPlanRate,@Lev";
		#endregion

		#region BOM.BO02.001
		/// <summary>
		/// Both BomId and ParentId must match. ParentUseQty is always 1.0. The ECN tables are
		/// left-joined, so a BOM without ApplyDId still returns a row with NULL ApplyCode and
		/// ApplySeq.
		/// </summary>
		public const string SQLCBom_BO02001ParentByBomId = @"SELECT InvCode = v.InvCode,InvName = v.InvName,InvAddCode = v.InvAddCode,InvStd = v.InvStd, UnitName = v.ComUnitName,ParentScrap = d.ParentScrap,ParentUseQty=1.0 ,InvAttr=v.InvAttr,LeadTime=v.LeadTime,EngineerFigNo=p.cBasEngineerFigNo,InvFree1=p.Free1,InvFree2=p.Free2,InvFree3=p.Free3,InvFree4=p.Free4,InvFree5=p.Free5,
  InvFree6=p.Free6,InvFree7=p.Free7,InvFree8=p.Free8,InvFree9=p.Free9,InvFree10=p.Free10,
  InvDefine1=v.InvDefine1,InvDefine2=v.InvDefine2,InvDefine3=v.InvDefine3,InvDefine4=v.InvDefine4,
  InvDefine5=v.InvDefine5,InvDefine6=v.InvDefine6,InvDefine7=v.InvDefine7,InvDefine8=v.InvDefine8,
  InvDefine9=v.InvDefine9,InvDefine10=v.InvDefine10,InvDefine11=v.InvDefine11,InvDefine12=v.InvDefine12,
 InvDefine13=v.InvDefine13,InvDefine14=v.InvDefine14,InvDefine15=v.InvDefine15,InvDefine16=v.InvDefine16,Version = b.Version,VersionDesc = b.VersionDesc,VersionEffDate=b.VersionEffDate,Define1 = b.Define1,Define2 = b.Define2,Define3 = b.Define3,Define4 = b.Define4,Define5 = b.Define5,Define6 = b.Define6,Define7 = b.Define7,Define8 = b.Define8,Define9 = b.Define9,Define10 = b.Define10,Define11 = b.Define11,Define12 = b.Define12,Define13 = b.Define13,Define14 = b.Define14,Define15 = b.Define15,Define16 = b.Define16,eh.DocCode as ApplyCode,ed.SortSeq as ApplySeq,Status = b.Status FROM bom_bom b INNER JOIN bom_parent d ON b.BomId = d.BomId INNER JOIN bas_part p ON p.PartId = d.ParentId INNER JOIN v_bas_inventory v ON v.InvCode = p.InvCode LEFT OUTER JOIN ecn_ecnapplydetail ed ON ed.ApplyDId = b.ApplyDId LEFT OUTER JOIN ecn_ecnapply eh ON ed.ApplyId = eh.ApplyId WHERE b.BomId = @BomId AND p.PartId = @ParentId ";
		/// <summary>
		/// Twelve positional arguments; their order must follow the procedure's parameters exactly.
		/// </summary>
		public const string SQLCBom_BO02001ComponentByBomId = "Exec Usp_BO_BO02001Component @BomId,@ParentId,@EffDate,@PlanRate,@QueryType,@ParentUseQty,@StatusNA,@StatusOP,@StatusCL,@LUser,@ProcDate,@AccId";
		#endregion

		#region BOM.BO02.002
		/// <summary>
		/// Nine positional arguments, with the component id first.
		/// </summary>
		public const string SQLCBom_BO02002ParentByComponentId = " Exec Usp_BO_BO02002Parent @ComponentId,@EffDate,@PlanRate,@StatusNA,@StatusOP,@StatusCL,@LUser,@ProcDate,@AccId";
		/// <summary>
		/// Lists substitutes of every line that uses the component, across all BOMs, ordered by
		/// BomId then Sequence; substitutes whose part has no inventory view row are dropped by the
		/// inner joins.
		/// </summary>
		public const string  SQLCBom_BO02002SubstitutesByComponentId  = @"SELECT c.BomId,InvCode=v.InvCode,PartId=s.PartId,InvAddCode=v.InvAddCode,InvName=v.InvName,InvStd=v.InvStd,EngineerFigNo=i.cBasEngineerFigNo,InvFree1=i.Free1,InvFree2=i.Free2,InvFree3=i.Free3,InvFree4=i.Free4,InvFree5=i.Free5,InvFree6=i.Free6,InvFree7=i.Free7,InvFree8=i.Free8,InvFree9=i.Free9,InvFree10=i.Free10,UnitName=v.ComUnitName,Sequence=s.Sequence,Factor=s.Factor,EffBegDate=s.EffBegDate,EffEndDate=s.EffEndDate,ReplaceFlag=s.ReplaceFlag,s.Define22,s.Define23,s.Define24,s.Define25,s.Define26,s.Define27,s.Define28,s.Define29,s.Define30,s.Define31,s.Define32,s.Define33,s.Define34,s.Define35,s.Define36,s.Define37,InvDefine1=v.InvDefine1,InvDefine2=v.InvDefine2,InvDefine3=v.InvDefine3,InvDefine4=v.InvDefine4,InvDefine5=v.InvDefine5,InvDefine6=v.InvDefine6,InvDefine7=v.InvDefine7,InvDefine8=v.InvDefine8,InvDefine9=v.InvDefine9,InvDefine10=v.InvDefine10,InvDefine11=v.InvDefine11,InvDefine12=v.InvDefine12,InvDefine13=v.InvDefine13,InvDefine14=v.InvDefine14,InvDefine15=v.InvDefine15,InvDefine16=v.InvDefine16 FROM bom_opcomponent c INNER JOIN bom_opcomponentsub s ON s.OpComponentId = c.OpComponentId INNER JOIN bas_part i ON s.PartId = i.PartId INNER JOIN v_bas_inventory v ON i.InvCode = v.InvCode  WHERE c.ComponentId = @ComponentId ORDER BY c.BomId,s.Sequence";
		#endregion

		#region 2007 review Added.
		public const string SQLCBom_GetBomIdsByPartIdStatus = @"SELECT bom_bom.BomId  FROM bom_bom,bom_parent WHERE bom_bom.BomId = bom_parent.BomId AND  bom_parent.ParentId = @PartId AND bom_bom.Status in (@Status1,@Status2,@Status3) And (bom_bom.BomType = @bomtype or @bomtype = 3)";
		/// <summary>
		/// Version match limited to the three given statuses; no BomType filter.
		/// </summary>
		public const string SQLCStandardBom_GetIdByParentVersionStatus = " select bom_bom.BomId from bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = @ParentId ) AND ( bom_bom.Version = @Version ) And (bom_bom.Status in (@Status1,@Status2,@Status3))";
		public const string SQLCStandardBom_GetIdByParentDateStatus = @"select ParentId,VersionEffDate=max(VersionEffDate) into #tmp_stdbom from v_bom_stdbom where ParentId = @ParentId and VersionEffDate <= @Date and Status in (@Status1,@Status2,@Status3) group by ParentId 
select bom_bom.BomId from bom_bom ,bom_parent , #tmp_stdbom WHERE ( bom_bom.BomId = bom_parent.BomId) AND ( bom_parent.ParentId = #tmp_stdbom.ParentId) AND ( bom_bom.VersionEffDate = #tmp_stdbom.VersionEffDate) ";
		/// <summary>
		/// Only the first statement of the text above; it leaves #tmp_stdbom in the session for
		/// later texts and fails if the table already exists.
		/// </summary>
		public const string SQLCStandardBom_CreateTmpStdBom = "select ParentId,VersionEffDate=max(VersionEffDate) into #tmp_stdbom from v_bom_stdbom where ParentId = @ParentId and VersionEffDate <= @Date and Status in (@Status1,@Status2,@Status3) group by ParentId ";
		/// <summary>
		/// Same NULL-to-'' IdentCode rule as the plain identity lookup, limited to three status
		/// values.
		/// </summary>
		public const string SQLCSubstituteBom_GetIdByParentIdentStatus = "SELECT bom_bom.BomId " +
			" FROM bom_bom ,bom_parent" +
			" WHERE ( bom_bom.BomId = bom_parent.BomId) AND bom_parent.ParentId = @ParentId AND coalesce(bom_bom.IdentCode,'') = @IdentCode " +
			" AND (bom_bom.Status in (@Status1,@Status2,@Status3))";

		/// <summary>
		/// Returns each BOM header with its owner parent row (SharingPartId = 0), part and
		/// inventory data. ECN details are left-joined and may be NULL. Inventory and header
		/// defines are aliased with an underscore, such as InvDefine_1 and Define_1, unlike other
		/// texts.
		/// </summary>
		public const string SQLCBatchBom_RetrieveAll = @"SELECT aa.BomId 
,aa.BomType 
, aa.Version 
, aa.VersionDesc 
, aa.VersionEffDate 
, aa.VersionEndDate
,aa.IdentCode 
, aa.IdentDesc 
, b.ParentScrap 
, aa.Status 
, aa.OrgStatus 
, c.PartId 
, c.InvCode 
, d.cInvAddCode AS InvAddCode 
,d.cInvName AS InvName
,d.cInvStd AS InvStd
, c.Free1
,c.Free2
,c.Free3
,c.Free4
,c.Free5
, c.Free6
,c.Free7
,c.Free8
,c.Free9
,c.Free10
, d.cInvDefine1 AS InvDefine_1
,d.cInvDefine2 AS InvDefine_2
,d.cInvDefine3 AS InvDefine_3
,d.cInvDefine4 AS InvDefine_4
, d.cInvDefine5 AS InvDefine_5
,d.cInvDefine6 AS InvDefine_6
,d.cInvDefine7 AS InvDefine_7
,d.cInvDefine8 AS InvDefine_8
, d.cInvDefine9 AS InvDefine_9
,d.cInvDefine10 AS InvDefine_10
,d.cInvDefine11 AS InvDefine_11
,d.cInvDefine12 AS InvDefine_12
, d.cInvDefine13 AS InvDefine_13
,d.cInvDefine14 AS InvDefine_14
,d.cInvDefine15 AS InvDefine_15
,d.cInvDefine16 AS InvDefine_16
, d.cGroupCode AS GroupCode
, d.iGroupType AS GroupType
, d.cComUnitCode AS ComUnitCode, aa.CloseDate as CloseDate,aa.RelsUser as RelsUser,aa.RelsTime as RelsTime
, aa.RelsDate as RelsDate,aa.CloseUser as CloseUser, aa.Closetime as CloseTime, aa.ApplyDId , e.ApplyId , e.SortSeq AS ApplySeq , f.DocCode AS ApplyCode , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 , aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts 
 FROM bom_bom aa inner join bom_parent b on (aa.BomId = b.BomId and b.SharingPartId = 0)
 inner join  bas_part c on (b.ParentId = c.PartId)
 inner join inventory d on (c.InvCode = d.cInvCode)
 left join ecn_ecnapplydetail e on ( e.ApplyDId = aa.ApplyDId ) 
 left join ecn_ecnapply f on ( e.ApplyId = f.ApplyId ) ";
		/// <summary>
		/// Ends after the joins with no WHERE clause, so any filter must be appended starting with
		/// WHERE; the owner-row condition is already in the join.
		/// </summary>
		public const string SQLCBatchBom_RetrieveByFilter = @"SELECT aa.BomId 
,aa.BomType 
, aa.Version 
, aa.VersionDesc 
, aa.VersionEffDate 
, aa.VersionEndDate
,aa.IdentCode 
, aa.IdentDesc 
, b.ParentScrap 
, aa.Status 
, aa.OrgStatus 
, c.PartId 
, c.InvCode 
, d.cInvAddCode AS InvAddCode 
,d.cInvName AS InvName
,d.cInvStd AS InvStd
, c.Free1
,c.Free2
,c.Free3
,c.Free4
,c.Free5
, c.Free6
,c.Free7
,c.Free8
,c.Free9
,c.Free10
, d.cInvDefine1 AS InvDefine_1
,d.cInvDefine2 AS InvDefine_2
,d.cInvDefine3 AS InvDefine_3
,d.cInvDefine4 AS InvDefine_4
, d.cInvDefine5 AS InvDefine_5
,d.cInvDefine6 AS InvDefine_6
,d.cInvDefine7 AS InvDefine_7
,d.cInvDefine8 AS InvDefine_8
, d.cInvDefine9 AS InvDefine_9
,d.cInvDefine10 AS InvDefine_10
,d.cInvDefine11 AS InvDefine_11
,d.cInvDefine12 AS InvDefine_12
, d.cInvDefine13 AS InvDefine_13
,d.cInvDefine14 AS InvDefine_14
,d.cInvDefine15 AS InvDefine_15
,d.cInvDefine16 AS InvDefine_16
, d.cGroupCode AS GroupCode
, d.iGroupType AS GroupType
, d.cComUnitCode AS ComUnitCode, aa.CloseDate as CloseDate,aa.RelsUser as RelsUser,aa.RelsTime as RelsTime
, aa.RelsDate as RelsDate,aa.CloseUser as CloseUser, aa.Closetime as CloseTime, aa.ApplyDId , e.ApplyId , e.SortSeq AS ApplySeq , f.DocCode AS ApplyCode , aa.Define1 AS Define_1, aa.Define2 AS Define_2, aa.Define3 AS Define_3, aa.Define4 AS Define_4, aa.Define5 AS Define_5, aa.Define6 AS Define_6, aa.Define7 AS Define_7, aa.Define8 AS Define_8, aa.Define9 AS Define_9, aa.Define10 AS Define_10, aa.Define11 AS Define_11, aa.Define12 AS Define_12, aa.Define13 AS Define_13, aa.Define14 AS Define_14, aa.Define15 AS Define_15, aa.Define16 AS Define_16 , aa.CreateDate AS CreateDate, aa.CreateTime AS CreateTime, aa.CreateUser AS CreateUser, aa.ModifyDate AS ModifyDate, aa.ModifyTime AS ModifyTime, aa.ModifyUser AS ModifyUser, aa.UpdCount AS UpdCount, aa.Ufts AS Ufts 
 FROM bom_bom aa inner join bom_parent b on (aa.BomId = b.BomId and b.SharingPartId = 0)
 inner join  bas_part c on (b.ParentId = c.PartId)
 inner join inventory d on (c.InvCode = d.cInvCode)
 left join ecn_ecnapplydetail e on ( e.ApplyDId = aa.ApplyDId ) 
 left join ecn_ecnapply f on ( e.ApplyId = f.ApplyId ) ";

		/// <summary>
		/// The trailing space lets arguments be appended directly after the procedure name.
		/// </summary>
		public const string SQLCBomProcess_SaveVariation = @"exec Usp_U8_VariationServer ";

		/// <summary>
		/// Ends with a space like the call above, so arguments can be appended directly.
		/// </summary>
		public const string SQLCBomProcess_LogClear = @"exec Usp_BO_VariationLogClear ";
		#endregion
		#endregion
		#region materialQueue
		/// <summary>
		/// Ends with a space like the calls above, so arguments can be appended directly.
		/// </summary>
		public const string SQLCItemCode_BomInsItemCode = "Exec Usp_MQ_BomInsItemCode ";

		/// <summary>
		/// Returns one row holding 1 when the scalar function returns 1 and 0 for any other result,
		/// NULL included.
		/// </summary>
		public const string SQLCItemCode_BomInsItemCodeFlag = @"if dbo.CaF_NeedToLinkPMAndMM() = 1 
select 1 
else 
select 0";
		#endregion
	}
}
