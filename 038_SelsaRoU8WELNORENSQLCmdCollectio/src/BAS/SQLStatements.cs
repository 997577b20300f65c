/*
 * Holds the SQL Server command texts that the data-access layer runs for basic data. This covers
 * parts, inventory and stock, work calendars, warehouses, departments, users, employees, machines,
 * sales and export orders, BOMs, routings, operations, resources, decimal scales and server time.
 * Every member is a const string, so each text is fixed at compile time. Several public commands
 * are built by joining a private SELECT prefix to their own FROM and WHERE tails. Named values are
 * bound as @-parameters, while tokens written as @@PartIds, @@InvCodes, @@BomIds and @@PRoutingIds
 * are not parameters and must be replaced with a value list before the text can run.
 */
using System;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
    /// <summary>
    /// Class SQLStatements 存储数据库访问的SQL字符串。
    /// </summary>    
    class SQLStatements
    {
        #region BAS.Process
        public const string SQLCBasProcess_UpdSfcPart = @"select PartId from sfc_quepart with (updlock) where PartId = @PartId " + 
                                    ";if @@rowcount < 1 insert into sfc_quepart(PartId) select @PartId";

        public const string SQLCBasProcess_UpdBomPart = "select PartId from bom_quepart with (updlock) where PartId = @PartId " +
                                    ";if @@rowcount < 1 insert into bom_quepart(PartId) select @PartId";

        public const string SQLCBasProcess_UpdSfcMOrder = "select MoDId from sfc_quemorder with (updlock) where MoDId = @MoDId " +
                                    ";if @@rowcount < 1 insert into sfc_quemorder(MoDId) select @MoDId";

        /// <summary>
        /// Executes usp_WF_IsFlowControlled with no parameters, so its result depends only on data
        /// already in the database.
        /// </summary>
        public const string SQLCBasProcess_ControlByWF = "Exec usp_WF_IsFlowControlled";

        #endregion      

        #region BAS.Inventory

        public const string SQLCInventory_GetCurrentStockDs = 
                @" SELECT p.PartId, i.InvCode, i.InvAddCode as cInvAddCode, i.InvName as cInvName,"+
	                "i.InvStd as cInvStd,i.ComUnitCode, i.ComUnitName,p.cWhCode,"+
	                "\tp.cWhName, i.InvCode,Qty = isnull(p.Qty,0),"+
	                "\tp.Free1 as InvFree_1, p.Free2 as InvFree_2, p.Free3 as InvFree_3,"+
	                "p.Free4 as InvFree_4, p.Free5 as InvFree_5, p.Free6 as InvFree_6, p.Free7 as InvFree_7,"+
	                "p.Free8 as InvFree_8,p.Free9 as InvFree_9,p.Free10 as InvFree_10 ,"+
	                "\ti.InvDefine1 as InvDefine_1,i.InvDefine2 as InvDefine_2,i.InvDefine3 as InvDefine_3,"+
	                "i.InvDefine4 as InvDefine_4,"+
	                "\ti.InvDefine5 as InvDefine_5,i.InvDefine6 as InvDefine_6,i.InvDefine7 as InvDefine_7,i.InvDefine8 as InvDefine_8,"+
	                "i.InvDefine9 as InvDefine_9,    "+
	                "\ti.InvDefine10 as InvDefine_10,i.InvDefine11 as InvDefine_11,i.InvDefine12 as InvDefine_12,i.InvDefine13 as InvDefine_13,"+
	                "\ti.InvDefine14 as InvDefine_14,i.InvDefine15 as InvDefine_15,i.InvDefine16 as InvDefine_16 "+
	                "\tFROM \t(select p.PartId, p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, p.InvCode, p.cwhcode,w.cwhname,"+
		                 "\t\t Qty=sum(case when @mrpFlag = 1 or isnull(p.cwhcode,'') = '' or w.bMRP=1  then isnull(p.Qty,0) else 0 end) "+
	                "\tfrom ( "+
                        "select p.PartId, p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, p.InvCode, " +
                        " cwhcode = c.cwhcode, "+
		                "Qty = isnull(c.iquantity,0) + isnull(c.finquantity,0)- isnull(c.foutquantity,0)+ "+
				                "isnull(c.ftransinquantity,0)-isnull(c.ftransoutquantity,0)"+
                        " from bas_part p Inner join v_CurrentPartStock c on (p.PartId = c.PartId)) as p  "+
                            @"left outer join warehouse w ON p.cWhCode = w.cWhCode"+
                        " group by p.PartId, p.Free1, p.Free2, p.Free3, p.Free4, p.Free5, "+ 
                        "p.Free6, p.Free7, p.Free8, p.Free9, p.Free10, p.InvCode, p.cwhcode,w.cwhname"+
                    " ) as p "+
	                " left outer join"+
	                "  v_bas_Inventory i ON p.InvCode = i.InvCode"+
                    " where p.InvCode>=@sInvCode and (isnull(@eInvCode,'')='' or p.InvCode<=@eInvCode) ";
        #endregion

        #region BAS.Part

        public const string SQLCPart_GetIdByInvFree =
            "select bas_part.PartId from bas_part where bas_part.InvCode = @InvCode " +
	"and (bas_part.Free1 = '' or bas_part.Free1 = @Free1) " +
	"and (bas_part.Free2 = '' or bas_part.Free2 = @Free2) " +
	"and (bas_part.Free3 = '' or bas_part.Free3 = @Free3) " +
	"and (bas_part.Free4 = '' or bas_part.Free4 = @Free4) " +
	"and (bas_part.Free5 = '' or bas_part.Free5 = @Free5) " +
	"and (bas_part.Free6 = '' or bas_part.Free6 = @Free6) " +
	"and (bas_part.Free7 = '' or bas_part.Free7 = @Free7) " +
	"and (bas_part.Free8 = '' or bas_part.Free8 = @Free8) " +
	"and (bas_part.Free9 = '' or bas_part.Free9 = @Free9) " +
	"and (bas_part.Free10 = '' or bas_part.Free10 = @Free10) ";

        /// <summary>
        /// Uses the same blank-or-equal free-item matching as SQLCPart_GetIdByInvFree but returns
        /// the full part row. That row includes SafeQty, MinQty, MulQty, FixQty, DrawCode, Ufts and
        /// the engineer figure number. Unlike the shared private prefix below, it has no DISTINCT
        /// and no BasMaxSupply column.
        /// </summary>
        public const string SQLCPart_GetPartDsByInvFree =
            "SELECT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts, cBasEngineerFigNo as BasEngineerFigNo From bas_part where bas_part.InvCode = @InvCode " +
	"and (bas_part.Free1 = '' or bas_part.Free1 = @Free1) " +
	"and (bas_part.Free2 = '' or bas_part.Free2 = @Free2) " +
	"and (bas_part.Free3 = '' or bas_part.Free3 = @Free3) " +
	"and (bas_part.Free4 = '' or bas_part.Free4 = @Free4) " +
	"and (bas_part.Free5 = '' or bas_part.Free5 = @Free5) " +
	"and (bas_part.Free6 = '' or bas_part.Free6 = @Free6) " +
	"and (bas_part.Free7 = '' or bas_part.Free7 = @Free7) " +
	"and (bas_part.Free8 = '' or bas_part.Free8 = @Free8) " +
	"and (bas_part.Free9 = '' or bas_part.Free9 = @Free9) " +
	"and (bas_part.Free10 = '' or bas_part.Free10 = @Free10) ";

        /// <summary>
        /// Private column list shared by the SQLCPart_Retrieve* commands. It ends with a space and
        /// has no FROM, so every user appends text that starts with FROM. DISTINCT collapses the
        /// repeated part rows that the joins produce when one part appears on several BOM, order or
        /// allocation lines.
        /// </summary>
        private const string SQLCPart_SelectPart = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts " +
            ", cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply ";

        public const string SQLCPart_DefaultSelectPart = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts " +
            ", cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply" +
            " FROM bas_part with(nolock) where PartId = @PartId ";

        public const string SQLCPart_RetrieveByPartIds = SQLCPart_SelectPart + "FROM bas_part where PartId IN ( @@PartIds ) ";

        public const string SQLCPart_RetrieveByInvCodes = SQLCPart_SelectPart + "FROM bas_part where InvCode IN ( @@InvCodes ) ";

        public const string SQLCPart_RetrieveParentByBomId = SQLCPart_SelectPart + 
            @"FROM bas_part,bom_parent where bas_part.PartId = bom_parent.ParentId and bom_parent.BomId = @BomId ";

        public const string SQLCPart_RetrieveComponentByBomId = SQLCPart_SelectPart +
            @"FROM bas_part,bom_OpComponent where bas_part.PartId = bom_opcomponent.ComponentId and bom_opcomponent.BomId = @BomId ";

        /// <summary>
        /// Returns the substitute parts of a BOM in two steps. bom_opcomponentsub rows point to
        /// their component row by OpComponentId, and only that component row carries the BomId.
        /// </summary>
        public const string SQLCPart_RetrieveComponentSubByBomId
            = SQLCPart_SelectPart +
            @"FROM bas_part,bom_opcomponentsub,bom_OpComponent where bas_part.PartId = bom_opcomponentsub.PartId and bom_opcomponentsub.OpComponentId = bom_OpComponent.OpComponentId and bom_OpComponent.bomId = @BomId ";

        public const string SQLCPart_RetrieveEcnParentByBomId = SQLCPart_SelectPart +
            @"FROM bas_part,ecn_bom where bas_part.PartId = ecn_bom.ParentId and ecn_bom.eBomId = @BomId ";

        /// <summary>
        /// ECN component parts, matched through ecn_opcomponent.ComponentId and filtered by eBomId.
        /// </summary>
        public const string SQLCPart_RetrieveEcnComponentByBomId = SQLCPart_SelectPart +
            @"FROM bas_part,ecn_opcomponent where bas_part.PartId = ecn_opcomponent.ComponentId and ecn_opcomponent.eBomId = @BomId ";

        /// <summary>
        /// ECN substitute parts, found through ecn_opcomponentsub and then its ecn_opcomponent row,
        /// which holds the eBomId.
        /// </summary>
        public const string SQLCPart_RetrieveEcnComponentSubByBomId = SQLCPart_SelectPart +
            @"FROM bas_part,ecn_opcomponentsub,ecn_opcomponent where bas_part.PartId = ecn_opcomponentsub.PartId and ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId and ecn_opcomponent.eBomId = @BomId ";

        public const string SQLCPart_RetrieveByMoId = SQLCPart_SelectPart +
            @"FROM bas_part,mom_orderdetail where bas_part.PartId = mom_orderdetail.PartId and mom_orderdetail.MoId = @MoId ";

        public const string SQLCPart_RetrieveByMoDId = SQLCPart_SelectPart +
            @"FROM bas_part,mom_moallocate where bas_part.PartId = mom_moallocate.ComponentId and mom_moallocate.MoDId = @MoDId ";

        /// <summary>
        /// Looks up parts by engineer figure number. This text ends right after the parameter with
        /// no trailing space, so any text appended to it must start with a space.
        /// </summary>
        public const string SQLCPart_RetrieveByEngineerFigNo = SQLCPart_SelectPart + "FROM bas_part WHERE cBasEngineerFigNo = @EngineerFigNo";

        /// <summary>
        /// Returns the parts for one inventory code together with the inventory name. The comma
        /// join acts as an inner join, so parts whose InvCode has no Inventory row are not
        /// returned.
        /// </summary>
        public const string SQLCPart_GetPartDsByInvCode = "select a.PartId, a.InvCode, b.cInvName as InvName, a.Free1, a.Free2, a.Free3, a.Free4, a.Free5, a.Free6, a.Free7, a.Free8, a.Free9, a.Free10 from bas_part a, Inventory b where a.InvCode = b.cInvCode and a.InvCode = @InvCode";

        #endregion
        #region BAS.Inventory
        /// <summary>
        /// Private column list that maps Inventory columns to the names callers read. It ends with
        /// a space and has no FROM, and the members below prefix it with SELECT, SELECT DISTINCT or
        /// SELECT TOP 1. WIPType is derived from iSupplyType: 0 becomes 3, 3 becomes 4, and any
        /// other value passes through unchanged, so 1 stays 1 and 2 stays 2.
        /// </summary>
        private const string SQLCInventory_InventoryColumns = "Inventory.cInvCode as InvCode, Inventory.cInvAddCode as InvAddCode," +
            "Inventory.cInvName as InvName,Inventory.cInvStd as InvStd "+
            ",Inventory.dEDate as EndDate"+
            ",Inventory.bFree1 as Free1,Inventory.bFree2 as Free2,Inventory.bFree3 as Free3,Inventory.bFree4 as Free4"+
            ",Inventory.bFree5 as Free5,Inventory.bFree6 as Free6,Inventory.bFree7 as Free7,Inventory.bFree8 as Free8"+
            ",Inventory.bFree9 as Free9,Inventory.bFree10 as Free10,Inventory.bConfigFree1 as StrFree1"+
            ",Inventory.bConfigFree2 as StrFree2,Inventory.bConfigFree3 as StrFree3"+
            ",Inventory.bConfigFree4 as StrFree4,Inventory.bConfigFree5 as StrFree5,Inventory.bConfigFree6 as StrFree6"+
            ",Inventory.bConfigFree7 as StrFree7,Inventory.bConfigFree8 as StrFree8,Inventory.bConfigFree9 as StrFree9"+
            ",Inventory.bConfigFree10 as StrFree10,Inventory.cMassUnit as MassUnit,Inventory.iMassDate as MassDate"+
            ",Inventory.cInvDefine1 as Define1,Inventory.cInvDefine2 as Define2,Inventory.cInvDefine3 as Define3,Inventory.cInvDefine4 as Define4"+
            ",Inventory.cInvDefine5 as Define5,Inventory.cInvDefine6 as Define6,Inventory.cInvDefine7 as Define7,Inventory.cInvDefine8 as Define8"+
            ",Inventory.cInvDefine9 as Define9,Inventory.cInvDefine10 as Define10,Inventory.cInvDefine11 as Define11,Inventory.cInvDefine12 as Define12"+
            ",Inventory.cInvDefine13 as Define13,Inventory.cInvDefine14 as Define14,Inventory.cInvDefine15 as Define15,Inventory.cInvDefine16 as Define16"+
            ",Inventory.iGroupType as GroupType,Inventory.cGroupCode as GroupCode,Inventory.cComUnitCode as ComUnitCode"+
            ",Inventory.cSAComUnitCode as SAComUnitCode,Inventory.cPUComUnitCode as PUComUnitCode,Inventory.cSTComUnitCode as STComUnitCode"+
            ",Inventory.cProductUnit as MOComUnitCode,Inventory.bPropertyCheck as Qcflag,Inventory.cDefWareHouse as WhCode "+
            ",Inventory.cInvDepCode as MDept "+
            ",Inventory.iInvAdvance as LeadTime "+
            ",Inventory.bCutMantissa as RoundFlag "+
            ",case Inventory.iSupplyType when 0 then 3 when 3 then 4 else Inventory.iSupplyType end as WIPType "+
            ",Inventory.bMPS as MpsFlag "+
            ",Inventory.cMassUnit as MassUnit "+
            ",Inventory.iMassDate as MassDate "+
            ",Inventory.bInvQuality as InvQuality"+
            ",Inventory.cSRPolicy as Policy " +
            ", Inventory.bInvQuality as IsInvQuality" +
            ", Inventory.bPurchase as IsPur " +
            ",Inventory.bSelf as IsMom " +
            ",Inventory.bProxyForeign as IsSub " +
            ",Inventory.bATOModel as IsAto " +
            ",Inventory.bPTOModel as IsPto " +
            ",Inventory.bCheckItem as IsOptionClass " +
            ",Inventory.bPlanInv as IsPlan " +
            ",Inventory.bRePlan as IsReM " +
            ",Inventory.bInTotalCost as IsAcuCost " +
            ",Inventory.bInvBatch as IsLot " +
            ",Inventory.bTrack as IsTrack"+
            ",Inventory.iAlterAdvance as VLeadTime " +
            ",Inventory.fAlterBaseNum as VBase" +
            ",Inventory.pubufts as Ufts"+
            ",Inventory.iAdvanceDate as AccuLeadTime" +
            ",Inventory.dReplaceDate as SubDate" +
            ",Inventory.bInvModel as IsModel"+
            ",Inventory.bForeExpland as IsForecastExpand"+
            ", Inventory.bBOMMain as BeBomParent"+
            ",Inventory.bBOMSub as BeBomComponent"+
            ",Inventory.bProductBill as BeMOrder"+
            ",Inventory.iCheckATP as ATPCheckable"+
            ",Inventory.iInvATPId as ATPId"+
            ",Inventory.iPlanTfDay as PTF"+
            ",Inventory.iOverlapDay as OverDays"+
            ",Inventory.cInvPersonCode as PersonCode" +
            ",Inventory.bInTotalCost as BInTotalCost ";

        /// <summary>
        /// Prefix without DISTINCT, used by the lookups by code and by part ids. In the part-id
        /// join each matching part yields its own row, so two parts of one inventory code give two
        /// identical inventory rows.
        /// </summary>
        private const string SQLCInventory_SelectInventory = 
            "SELECT "+ SQLCInventory_InventoryColumns;

        /// <summary>
        /// DISTINCT prefix for the BOM, ECN and order queries, where many parts or lines can share
        /// one inventory code. Because every selected column comes from Inventory, DISTINCT reduces
        /// these to one row per inventory item.
        /// </summary>
        private const string SQLCInventory_SelectDistinctInventory =
            "SELECT DISTINCT " + SQLCInventory_InventoryColumns;

        public const string SQLCInventory_DefaultSelectInventory = 
            SQLCInventory_SelectInventory + 
            @"FROM Inventory with(nolock) where cInvCode = @InvCode ";

        /// <summary>
        /// Looks up an item by its auxiliary code cInvAddCode. TOP 1 has no ORDER BY, so when
        /// several items share that code, the query does not fix which one is returned.
        /// </summary>
        public const string SQLCInventory_RetrieveByAddCode =
            @"SELECT TOP 1 " + SQLCInventory_InventoryColumns +
            @" FROM Inventory with(nolock) where cInvAddCode = @InvAddCode ";

        public const string SQLCInventory_RetrieveByInvCodes =
            SQLCInventory_SelectInventory +
            @" FROM Inventory where cInvCode IN ( @@InvCodes )";
        public const string SQLCInventory_RetrieveByPartIds =
           SQLCInventory_SelectInventory +
           @" FROM Inventory, bas_part where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId IN ( @@PartIds ) ";
        /// <summary>
        /// This and the following BOM, ECN and order commands share one shape. Each joins Inventory
        /// to bas_part on the inventory code, then to the table that names the part, filtered by
        /// one id.
        /// </summary>
        public const string SQLCInventory_RetrieveParentByBomId =
            SQLCInventory_SelectDistinctInventory +
           @"FROM Inventory,bas_part,bom_parent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =bom_parent.ParentId and bom_parent.BomId = @BomId ";

        public const string SQLCInventory_RetrieveComponentByBomId =
            SQLCInventory_SelectDistinctInventory +
           @"FROM Inventory,bas_part, bom_opcomponent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId = bom_opcomponent.ComponentId and bom_opcomponent.BomId = @BomId ";

        /// <summary>
        /// Returns the inventory of substitute parts, reached through the substitute row's
        /// OpComponentId and then its component row's BomId.
        /// </summary>
        public const string SQLCInventory_RetrieveComponentSubByBomId =
            SQLCInventory_SelectDistinctInventory +
           @"FROM Inventory,bas_part,bom_opcomponentsub, bom_OpComponent where Inventory.cInvCode = bas_part.InvCode  and bas_part.PartId = bom_opcomponentsub.PartId and bom_opcomponentsub.OpComponentId = bom_OpComponent.OpComponentId and bom_OpComponent.BomId = @BomId ";

        public const string SQLCInventory_RetrieveEcnParentByBomId =
            SQLCInventory_SelectDistinctInventory+
           @"FROM Inventory, bas_part,ecn_bom where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =ecn_bom.ParentId and ecn_bom.eBomId = @BomId ";

        /// <summary>
        /// Returns the inventory of ECN components, filtered by ecn_opcomponent.eBomId.
        /// </summary>
        public const string SQLCInventory_RetrieveEcnComponentByBomId =
            SQLCInventory_SelectDistinctInventory +
           @"FROM Inventory, bas_part,ecn_opcomponent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =ecn_opcomponent.ComponentId and ecn_opcomponent.eBomId = @BomId ";

        /// <summary>
        /// Returns the inventory of ECN substitutes, reached through ecn_opcomponentsub and then
        /// ecn_opcomponent.eBomId.
        /// </summary>
        public const string SQLCInventory_RetrieveEcnComponentSubByBomId =
            SQLCInventory_SelectDistinctInventory +
           @"FROM Inventory, bas_part,ecn_opcomponentsub,ecn_opcomponent where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =ecn_opcomponentsub.PartId and ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId and ecn_opcomponent.eBomId = @BomId ";

        public const string SQLCInventory_RetrieveByMoId =
            SQLCInventory_SelectDistinctInventory +
            @"FROM Inventory,bas_part,mom_orderdetail where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =mom_orderdetail.PartId and  mom_orderdetail.MoId = @MoId ";
        public const string SQLCInventory_RetrieveByMoDId =
            SQLCInventory_SelectDistinctInventory +
            @"FROM Inventory,bas_part, mom_moallocate where Inventory.cInvCode = bas_part.InvCode and bas_part.PartId =mom_moallocate.ComponentId and  mom_moallocate.MoDId = @MoDId ";

        public const string SQLCInventory_IsMpsItem = "select count(cInvCode) from inventory where cInvCode = @InvCode and bMps = 1";
        public const string SQLCInventory_GetInvCodeByMaxLT = "select min(cInvCode) from (select IadvanceDate = max(IadvanceDate) from inventory where bMPS = abs(@flag - 2)) as a, inventory b where a.IadvanceDate = b.IadvanceDate and b.bMPS = abs(@flag - 2)";
        #endregion

        #region BAS.Calendar

        #region 基本
        public const string SQLCCalendar_DefaultSelectCalendar = "SELECT CalendarId AS CalendarId, CalendarCode AS CalendarCode, Description AS Description FROM bas_calendar Calendar WHERE (CalendarId = @CalendarId) ";

        /// <summary>
        /// Deletes only the header row; detail rows are removed by their own delete or by
        /// SQLCCalendar_DeleteAll.
        /// </summary>
        public const string SQLCCalendar_DefaultDeleteCalendar = "DELETE FROM bas_calendar WHERE (CalendarId = @CalendarId)";

        /// <summary>
        /// Inserts a calendar header with a caller-supplied CalendarId and re-reads it in the same
        /// batch. The command therefore returns the stored row as a result set.
        /// </summary>
        public const string SQLCCalendar_DefaultInsertCalendar = "INSERT INTO bas_calendar(CalendarId, CalendarCode, Description) values (@CalendarId, @CalendarCode, @Description);SELECT CalendarId AS CalendarId, CalendarCode AS CalendarCode, Description AS Description FROM bas_calendar Calendar WHERE CalendarId = @CalendarId";

        /// <summary>
        /// Updates code and description by id, then re-selects the row. If no header has that id,
        /// the update changes nothing and the select returns an empty set.
        /// </summary>
        public const string SQLCCalendar_DefaultUpdateCalendar = "UPDATE bas_calendar SET CalendarCode = @CalendarCode, Description = @Description WHERE CalendarId = @CalendarId;SELECT CalendarId AS CalendarId, CalendarCode AS CalendarCode, Description AS Description FROM bas_calendar Calendar WHERE CalendarId = @CalendarId";

        public const string SQLCCalendar_DefaultSelectCalendarDetail = "SELECT CalendarDId AS CalendarDId, CalendarId AS CalendarId, CalDate AS CalDate, Seq AS Seq, WkHours AS WkHours FROM bas_calendardetail CalendarDetail WHERE (CalendarId = @CalendarId and CalDate >= @sDate and CalDate <= @eDate) order by CalDate";

        public const string SQLCCalendar_DefaultDeleteCalendarDetail = "DELETE FROM bas_calendardetail WHERE (CalendarDId = @CalendarDId)";

        /// <summary>
        /// Inserts one detail day with a caller-supplied CalendarDId and returns the stored row in
        /// the same batch.
        /// </summary>
        public const string SQLCCalendar_DefaultInsertCalendarDetail = "INSERT INTO bas_calendardetail(CalendarDId, CalendarId, CalDate, Seq, WkHours) values (@CalendarDId, @CalendarId, @CalDate, @Seq, @WkHours);SELECT CalendarDId AS CalendarDId, CalendarId AS CalendarId, CalDate AS CalDate, Seq AS Seq, WkHours AS WkHours FROM bas_calendardetail CalendarDetail WHERE CalendarDId = @CalendarDId";

        /// <summary>
        /// Updates a detail row by CalendarDId. CalendarId is among the columns set, so this can
        /// also move the row to another calendar; the trailing select returns the row as stored.
        /// </summary>
        public const string SQLCCalendar_DefaultUpdateCalendarDetail = "UPDATE bas_calendardetail SET CalendarId = @CalendarId, CalDate = @CalDate, Seq = @Seq, WkHours = @WkHours WHERE CalendarDId = @CalendarDId;SELECT CalendarDId AS CalendarDId, CalendarId AS CalendarId, CalDate AS CalDate, Seq AS Seq, WkHours AS WkHours FROM bas_calendardetail CalendarDetail WHERE CalendarDId = @CalendarDId";

        /// <summary>
        /// Returns the description for a calendar code, or no row when the code is unknown.
        /// </summary>
        public const string SQLCCalendar_GetDescription = "SELECT Description AS Description FROM bas_calendar Calendar with(nolock) WHERE (CalendarCode = @CalendarCode)";

        /// <summary>
        /// Returns all detail rows of a calendar. There is no ORDER BY, so row order is not
        /// guaranteed.
        /// </summary>
        public const string SQLCCalendar_SelectCalendarDetail_ALL = "SELECT CalendarDId AS CalendarDId, CalendarId AS CalendarId, CalDate AS CalDate, Seq AS Seq, WkHours AS WkHours FROM bas_calendardetail CalendarDetail WHERE (CalendarId = @CalendarId) ";

        #endregion

        #region 自定义

        public const string SQLCCalendar_GetCalLstWorkDate = "select Min(CalDate)  from bas_calendardetail WHERE ( CalendarId = @id ) AND ( CalDate >= @nDate and WkHours > 0  ) ";

        public const string SQLCCalendar_GetCalEstWorkDate = "select Max(CalDate)  from bas_calendardetail WHERE ( CalendarId = @id ) AND ( CalDate <= @nDate and WkHours > 0  ) ";

        /// <summary>
        /// Maps a calendar code to its CalendarId.
        /// </summary>
        public const string SQLCCalendar_GetCalendarIdByCode = "select CalendarId  from bas_calendar with(nolock) WHERE ( CalendarCode = @code  ) ";

        /// <summary>
        /// Returns the sequence number stored for an exact date, whether or not that day has
        /// working hours.
        /// </summary>
        public const string SQLCCalendar_GetCalDateSeqByDate = "select Seq from bas_calendardetail WHERE (CalendarId = @id and CalDate = @wkDate   ) ";

        public const string SQLCCalendar_GetCalWorkDate = "select CalDate from bas_calendardetail WHERE (CalendarId = @id and Seq = @cnt and WkHours > 0   ) ";

        public const string SQLCCalendar_GetDaysByDate = "SELECT count(CalDate) from v_bas_calendar_sys where WkHours > 0 and CalDate between @SDate and @EDate";

        /// <summary>
        /// Same inclusive working-day count as the previous query, limited to one calendar.
        /// </summary>
        public const string SQLCCalendar_GetCalDaysByDate = "SELECT count(CalDate)  from bas_calendardetail where WkHours > 0 and CalDate between @SDate and @EDate and CalendarId = @CalendarId";

        public const string SQLCCalendar_DeleteAll = "delete from bas_calendardetail where CalendarId = @CalendarId;delete from bas_calendar where CalendarId = @CalendarId";

        #endregion

        /// <summary>
        /// Returns the first date of a calendar whether or not it has hours, or NULL when the
        /// calendar has no detail rows.
        /// </summary>
        public const string SQLCCalendar_GetMinDate = "select min(CalDate) from bas_calendardetail where CalendarId = @CalendarId";

        /// <summary>
        /// Returns the last date of a calendar, or NULL when the calendar has no detail rows.
        /// </summary>
        public const string SQLCCalendar_GetMaxDate = "select max(CalDate) from bas_calendardetail where CalendarId = @CalendarId";

        /// <summary>
        /// Returns every column of the days with zero working hours for one calendar.
        /// </summary>
        public const string SQLCCalendar_GetNoWorkDays = "select * from bas_calendardetail where CalendarId = @CalendarId and wkhours = 0";
        #endregion

        #region BAS
        public const string SQLCBas_DefaultSelectInvFree =
            " SELECT UserDefine.cID as Id, UserDefine.cValue as Value ,UserDefine.cAlias as AliasCode " +
            " FROM UserDefine where UserDefine.cID = @Index";


        public const string SQLCBas_DefaultSelectWarehouse =
                "SELECT cWhCode as WhCode,cWhName as WhName,cDepCode as DeptCode,bMRP as MRPFlag ,bProxyWh as SMFlag " +
                "FROM Warehouse with(nolock) where cWhCode = @WhCode ";

        /// <summary>
        /// Returns all warehouses, without a lock hint or ordering.
        /// </summary>
        public const string SQLCBas_DefaultSelectAllWarehouse =
                "SELECT cWhCode as WhCode,cWhName as WhName,cDepCode as DeptCode,bMRP as MRPFlag , bProxyWh as SMFlag " +
                "FROM Warehouse ";

        /// <summary>
        /// Returns a department only when bDepEnd = 1, so a code whose bDepEnd is 0 gives no row.
        /// </summary>
        public const string SQLCBas_DefaultSelectDepartment =
                "SELECT cDepCode as DeptCode,cDepName as DeptName ,bDepEnd as IsDepEnd ,pubufts as Ufts " +
                "FROM Department with(nolock) where cDepCode = @DeptCode and bDepEnd = 1 ";

        /// <summary>
        /// Reads the user from UA_User in the UFSystem database through a three-part name. The
        /// connection's login therefore also needs access to that database.
        /// </summary>
        public const string SQLCBas_DefaultSelectUser =
                    "SELECT cUser_Id AS UserId,cUser_Name AS UserName,iAdmin AS Admin,cDept AS DeptCode," +
                    "cBelongGrp AS BelongGrp,nState AS State,cUserEmail AS UserEmail,cUserHand AS UserHand " +
                    "FROM UFSystem..UA_User with(nolock) where cUser_Id = @UserID";

        public const string SQLCBas_DefaultSelectEmployee =
                "SELECT cPersonCode as EmplCode,cPersonName as EmplName,cDepCode as DeptCode,pubufts as Ufts " +
                "FROM Person with(nolock) where cPersonCode = @EmplCode ";

        /// <summary>
        /// Returns a machine by AutoID with its type's cgg and cxh values. Machines with a NULL or
        /// empty cChecker are excluded.
        /// </summary>
        public const string SQLCBas_DefaultSelectMachine =
            "select d.AutoID as EQId,d.cEQCode as MachineCode,d.cEQName as MachineName,h.cgg as MachineStd,h.cxh as MachineType " +
            "from EQ_EQData d with(nolock) ,EQ_EQType h with(nolock) where h.cEQTypeCode = d.cEQTypeCode and d.AutoID = @EQId and IsNull(d.cChecker,'') <> ''";
        #region Sales Order
        /// <summary>
        /// Private select for sales order lines. It lists its tables with commas and leaves every
        /// join condition to the where parts below, so it must be followed by
        /// __SelectSalesOrder_Where1.
        /// </summary>
        private const string __SelectSalesOrder_Select =
                        "SELECT b.isosid as SoDId,a.csocode as SoCode,a.Id as SoId, b.iRowNo as SoSeq,a.ddate as DocDate," +
                        "a.ccuscode as CustomCode,a.ccusname as CustomName,a.ufts,b.cmemo as Remark," +
                        "b.cdefine22 as Define22,b.cdefine23 as Define23,b.cdefine24 as Define24,b.cdefine25 as Define25," +
                        "b.cdefine26 as Define26,b.cdefine27 as Define27,b.cdefine28 as Define28,b.cdefine29 as Define29," +
                        "b.cdefine30 as Define30,b.cdefine31 as Define31,b.cdefine32 as Define32,b.cdefine33 as Define33," +
                        "b.cdefine34 as Define34,b.cdefine35 as Define35,b.cdefine36 as Define36,b.cdefine37 as Define37," +
                        "c.PartId,b.cfree1 as Free1,b.cfree2 as Free2,b.cfree3 as Free3,b.cfree4 as Free4,b.cfree5 as Free5," +
                        "b.cfree6 as Free6,b.cfree7 as Free7,b.cfree8 as Free8,b.cfree9 as Free9,b.cfree10 as Free10 " +
                        "from SO_SOMain a with(nolock),so_sodetails b with(nolock),bas_part c with(nolock),Inventory i with(nolock) ";

        /// <summary>
        /// Joins header to lines, and lines to inventory and part on the inventory code. It keeps
        /// orders that have a non-empty locker or verifier and an empty closer. It ends with 'and
        /// ', so another condition must follow.
        /// </summary>
        private const string __SelectSalesOrder_Where1 = "where a.id = b.id and b.cinvcode = i.cinvcode and b.cinvcode = c.invcode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and ";
        /// <summary>
        /// Picks the bas_part row matching the line's free items. AND binds tighter than OR, so
        /// each group reads: the item uses free item N and the part's FreeN equals the line's, or
        /// it does not use it and the part's FreeN is blank. Example: with bConfigFree1 = 0 and a
        /// line cfree1 of 'Red', only a part with Free1 = '' passes. A NULL flag fails both
        /// branches and drops the line.
        /// </summary>
        private const string __SelectSalesOrder_Where2 =
                            " (i.bConfigFree1 = 1 and c.Free1 = b.cfree1 or i.bConfigFree1 = 0 and c.Free1 = '') and " +
                            " (i.bConfigFree2 = 1 and c.Free2 = b.cfree2 or i.bConfigFree2 = 0 and c.Free2 = '') and " +
                            " (i.bConfigFree3 = 1 and c.Free3 = b.cfree3 or i.bConfigFree3 = 0 and c.Free3 = '') and " +
                            " (i.bConfigFree4 = 1 and c.Free4 = b.cfree4 or i.bConfigFree4 = 0 and c.Free4 = '') and " +
                            " (i.bConfigFree5 = 1 and c.Free5 = b.cfree5 or i.bConfigFree5 = 0 and c.Free5 = '') and " +
                            " (i.bConfigFree6 = 1 and c.Free6 = b.cfree6 or i.bConfigFree6 = 0 and c.Free6 = '') and " +
                            " (i.bConfigFree7 = 1 and c.Free7 = b.cfree7 or i.bConfigFree7 = 0 and c.Free7 = '') and " +
                            " (i.bConfigFree8 = 1 and c.Free8 = b.cfree8 or i.bConfigFree8 = 0 and c.Free8 = '') and " +
                            " (i.bConfigFree9 = 1 and c.Free9 = b.cfree9 or i.bConfigFree9 = 0 and c.Free9 = '') and " +
                            " (i.bConfigFree10 = 1 and c.Free10 = b.cfree10 or i.bConfigFree10 = 0 and c.Free10 = '') ";

        public const string SQLCBas_DefaultSelectSalesOrder = __SelectSalesOrder_Select + __SelectSalesOrder_Where1 + "b.isosid  = @SoDId and " + __SelectSalesOrder_Where2;

        public const string SQLCBas_SelectSalesOrderByCode = "SELECT b.isosid as SoDId,a.csocode as SoCode,a.Id as SoId, b.iRowNo as SoSeq,a.ddate as DocDate," +
                        "a.ccuscode as CustomCode,a.ccusname as CustomName,a.ufts,b.cmemo as Remark," +
                        "b.cdefine22 as Define22,b.cdefine23 as Define23,b.cdefine24 as Define24,b.cdefine25 as Define25," +
                        "b.cdefine26 as Define26,b.cdefine27 as Define27,b.cdefine28 as Define28,b.cdefine29 as Define29," +
                        "b.cdefine30 as Define30,b.cdefine31 as Define31,b.cdefine32 as Define32,b.cdefine33 as Define33," +
                        "b.cdefine34 as Define34,b.cdefine35 as Define35,b.cdefine36 as Define36,b.cdefine37 as Define37," +
                        "c.PartId,b.cfree1 as Free1,b.cfree2 as Free2,b.cfree3 as Free3,b.cfree4 as Free4,b.cfree5 as Free5," +
                        "b.cfree6 as Free6,b.cfree7 as Free7,b.cfree8 as Free8,b.cfree9 as Free9,b.cfree10 as Free10 " +
                        "from SO_SOMain a with(nolock),so_sodetails b with(nolock),bas_part c with(nolock),Inventory i with(nolock) where a.id = b.id and b.cinvcode = i.cinvcode and b.cinvcode = c.invcode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and a.csocode = @SoCode and b.irowno = @SoSeq and " +
                        " (i.bConfigFree1 = 1 and c.Free1 = b.cfree1 or i.bConfigFree1 = 0 and c.Free1 = '') and " +
                        " (i.bConfigFree2 = 1 and c.Free2 = b.cfree2 or i.bConfigFree2 = 0 and c.Free2 = '') and " +
                        " (i.bConfigFree3 = 1 and c.Free3 = b.cfree3 or i.bConfigFree3 = 0 and c.Free3 = '') and " +
                       " (i.bConfigFree4 = 1 and c.Free4 = b.cfree4 or i.bConfigFree4 = 0 and c.Free4 = '') and " +
                        " (i.bConfigFree5 = 1 and c.Free5 = b.cfree5 or i.bConfigFree5 = 0 and c.Free5 = '') and " +
                        " (i.bConfigFree6 = 1 and c.Free6 = b.cfree6 or i.bConfigFree6 = 0 and c.Free6 = '') and " +
                        " (i.bConfigFree7 = 1 and c.Free7 = b.cfree7 or i.bConfigFree7 = 0 and c.Free7 = '') and " +
                        " (i.bConfigFree8 = 1 and c.Free8 = b.cfree8 or i.bConfigFree8 = 0 and c.Free8 = '') and " +
                        " (i.bConfigFree9 = 1 and c.Free9 = b.cfree9 or i.bConfigFree9 = 0 and c.Free9 = '') and " +
                        " (i.bConfigFree10 = 1 and c.Free10 = b.cfree10 or i.bConfigFree10 = 0 and c.Free10 = '') ";

        #endregion
        #region QCheckProject
        /// <summary>
        /// Private prefix ending in 'where ', so each user appends exactly one condition.
        /// </summary>
        const string __SelectQCheckProject =
                "SELECT Id,cProjectCode as ProjectCode,cProjectName as ProjectName,cChkNormalName as ChkNormalName from QM_QCheckProjectB with(nolock) where ";


        public const string SQLCBas_DefaultSelectQCheckProject =
            __SelectQCheckProject + " Id = @Id ";

        public const string SQLCBas_SelectQCheckProjectByCode = __SelectQCheckProject +
                    " cProjectCode = @Code ";
        #endregion

        #endregion

        #region Get Id by Code
        /// <summary>
        /// Maps a quality check project code to its Id, or returns no row.
        /// </summary>
        public const string SQLCBas_GetQCProjectIdByCode = "SELECT Id from QM_QCheckProjectB WHERE ( cProjectCode = @code  ) ";
        /// <summary>
        /// The condition matches the voucher whose reject code equals the parameter.
        /// </summary>
        public const string SQLCBas_GetQCRejectIdByCode = "SELECT ID FROM QMREJECTVOUCHER With (NoLock) WHERE ( CREJECTCODE = @CRejectCode ) ";

        /// <summary>
        /// Maps an equipment code to its AutoID, only for machines whose cChecker is not NULL or
        /// empty.
        /// </summary>
        public const string SQLCBas_GetEQIdByCode = "SELECT AutoID from EQ_EQData WHERE ( cEQCode = @code  ) and IsNull(cChecker,'') <> ''";

        /// <summary>
        /// Returns the line id of a sales order from its code and row number. Orders whose cbustype
        /// equals the fixed business-type literal are excluded, along with orders failing the
        /// locker, verifier and closer test.
        /// </summary>
        public const string SQLCBas_GetSoDIdByCodeSeq = "SELECT d.isosid  from so_somain h,so_sodetails d " +
            "WHERE  h.id = d.id and h.csocode = @code and d.irowno = @seq and (coalesce(h.clocker,'') <> '' or coalesce(h.cverifier,'') <> '' and coalesce(h.ccloser,'') = '') and h.cbustype <> '直运销售'";

        /// <summary>
        /// Returns the header id of a sales order by code, with the same status test and
        /// business-type exclusion.
        /// </summary>
        public const string SQLCBas_GetSoIdByCode = "SELECT id from so_somain WHERE csocode = @code and (coalesce(clocker,'') <> '' or coalesce(cverifier,'') <> '' and coalesce(ccloser,'') = '') and cbustype <> '直运销售'";

        public const string SQLCBas_GetVoucherId = "select min(VT_ID) from vouchertemplates where VT_CardNumber = @Voucher and VT_Templatemode = 0 ";
        #endregion

        #region Vendor
        /// <summary>
        /// Reads a vendor by code, limited to bProxyForeign = 1 and to vendors that have not ended.
        /// A vendor passes when dEndDate is NULL or blank, or when today's date at midnight is
        /// earlier than dEndDate. Example: a vendor ending tomorrow passes, while one ending today
        /// does not, since midnight today is not earlier than today.
        /// </summary>
        public const string SQLCBas_DefaultSelectVendor =
                "SELECT cVenCode as VenCode,cVenName as VenAbbName,cVenAbbName as VenName,cVenWhCode as VenWhCode, " +
                "cVenPhone as VenPhone,cVenDepart as  VenDepart," +
                "cVenDefine1 as VenDefine1,cVenDefine2 as VenDefine2,cVenDefine3 as VenDefine3,cVenDefine4 as VenDefine4,"+
                "cVenDefine5 as VenDefine5,cVenDefine6 as VenDefine6,cVenDefine7 as VenDefine7,cVenDefine8 as VenDefine8," +
                "cVenDefine9 as VenDefine9,cVenDefine10 as VenDefine10,cVenDefine11 as VenDefine11,cVenDefine12 as VenDefine12," +
                "cVenDefine13 as VenDefine13,cVenDefine14 as VenDefine14,cVenDefine15 as VenDefine15,cVenDefine16 as VenDefine16 "+
                "from Vendor with(nolock) where cVenCode = @VenCode and bProxyForeign = 1 and ( isnull(dEndDate,'') = '' or Convert(datetime,convert(nchar(20),getdate(),101)) < dEndDate )";
        #endregion

        #region Scale
        //SQL语句
        public const string SQLCBas_DefaultSelectScale =
            "SELECT Code = case when cName='iStrsQuanDecDgt' then 'Qty' when cName='iNumDecDgt' then 'AuxQty' else 'ChangeRate' end "+
            ",Scale=cValue from AccInformation with(nolock) where cSysID = 'AA' and " + 
            "(cName='iStrsQuanDecDgt' and @Code = 'Qty' or cName='iNumDecDgt' and @Code = 'AuxQty' or @Code = 'ChangeRate' and cName='iExchRateDecDgt' )";

        /// <summary>
        /// Returns the quantity decimal-place setting for system 'AA' as text in cValue, or no row
        /// if it is missing.
        /// </summary>
        public const string SQLCBas_GetScale =
            "SELECT cValue from AccInformation with(nolock) where cSysID = 'AA' and cName='iStrsQuanDecDgt' ";

        /// <summary>
        /// Returns the secondary-quantity decimal-place setting for system 'AA', as text.
        /// </summary>
        public const string SQLCBas_GetAuxScale =
            "SELECT cValue from AccInformation with(nolock) where cSysID = 'AA' and cName='iNumDecDgt' ";

        /// <summary>
        /// Returns the exchange-rate decimal-place setting for system 'AA', as text.
        /// </summary>
        public const string SQLBas_GetChangeRateScale =
             "SELECT cValue from AccInformation with(nolock) where cSysID = 'AA' and cName='iExchRateDecDgt' ";

        #endregion

        #region Deal with DependOn
        public const string SQLCBasProcess_GetCntByLotNo = 
                "select count(1) from CurrentStock where cInvCode = @InvCode and cWhCode = @WhCode and (cBatch = @LotNo or @LotNo = '') "+
                "and cFree1 = @Free1 and cFree2 = @Free2 and cFree3 = @Free3 and cFree4 = @Free4 and cFree5 = @Free5 and cFree6 = @Free6 and cFree7 = @Free7 "+
                "and cFree8 = @Free8 and cFree9 = @Free9 and cFree10 = @Free10 ";

        public const string SQLCBasProcess_GetWorkshiftCntByEQWork =
                "select count(1) from EQ_Work where cBC = @Code";

        public const string SQLCBasProcess_GetWorkshiftCntByEQTrouble =
                "select count(1) from EQ_TroubleDetail where cBC = @Code";
        
        /// <summary>
        /// Runs Usp_MP_GenCalendarSeq with no parameters.
        /// </summary>
        public const string SQLCBasProcess_GenCalendarSeq = "exec Usp_MP_GenCalendarSeq";

        /// <summary>
        /// Runs Usp_MP_GenCalendar with no parameters.
        /// </summary>
        public const string SQLCBasProcess_GenCalendar = "exec Usp_MP_GenCalendar";

        /// <summary>
        /// Runs Usp_MP_CalLeadTime with no parameters.
        /// </summary>
        public const string SQLCBasProcess_AccuLeadTimeProcess = "exec Usp_MP_CalLeadTime";
        #endregion

        #region 用户定义项BO
        /// <summary>
        /// Reads the entries of one user-defined item by cID.
        /// </summary>
        public const string SQLCUserDefine_RetrieveById =
                "SELECT cID AS ID,cValue AS Value,cAlias AS Alias,cBarCode AS BarCode, pubufts AS Ufts" +
                " FROM UserDefine WHERE cID = @ID ";

        /// <summary>
        /// Returns every user-defined entry, unordered.
        /// </summary>
        public const string SQLCUserDefine_RetrieveAll =
                "SELECT cID AS ID,cValue AS Value,cAlias AS Alias,cBarCode AS BarCode, pubufts AS Ufts" +
                " FROM UserDefine ";

        public const string SQLCUserDefine_RetrieveByIdAndValueOrAlias =
                "SELECT cID AS ID,cValue AS Value,cAlias AS Alias,cBarCode AS BarCode, pubufts AS Ufts" +
                " FROM UserDefine WHERE cID = @ID AND ( cValue = @Value OR cAlias = @Value ) ";
        #endregion

        #region ExOrder
        /// <summary>
        /// Private select for export order lines. The customer name comes from the customer table
        /// joined on ccuscode, not from the order header.
        /// </summary>
        private const string __SelectExOrder_Select =
                        "SELECT c.autoid as SoDId,a.ccode as SoCode,a.Id as SoId, c.irowno as SoSeq,a.ddate as DocDate," +
                        "a.ccuscode as CustomCode,cc.ccusname as CustomName,a.ufts,c.cmemo as Remark," +
                        "c.cdefine22 as Define22,c.cdefine23 as Define23,c.cdefine24 as Define24,c.cdefine25 as Define25," +
                        "c.cdefine26 as Define26,c.cdefine27 as Define27,c.cdefine28 as Define28,c.cdefine29 as Define29," +
                        "c.cdefine30 as Define30,c.cdefine31 as Define31,c.cdefine32 as Define32,c.cdefine33 as Define33," +
                        "c.cdefine34 as Define34,c.cdefine35 as Define35,c.cdefine36 as Define36,c.cdefine37 as Define37," +
                        "d.PartId,c.cfree1 as Free1,c.cfree2 as Free2,c.cfree3 as Free3,c.cfree4 as Free4,c.cfree5 as Free5," +
                        "c.cfree6 as Free6,c.cfree7 as Free7,c.cfree8 as Free8,c.cfree9 as Free9,c.cfree10 as Free10   from Ex_Order a with(nolock),Ex_OrderDetail c with(nolock) " +
                        ",bas_part d with(nolock),Inventory i with(nolock),customer cc with(nolock) ";

        /// <summary>
        /// Applies the same locked-or-verified, not-closed test as sales orders and also joins
        /// customer. It ends with 'and ', so a condition must follow.
        /// </summary>
        private const string __SelectExOrder_Where1 = "where a.id = c.id and c.cinvcode = i.cinvcode and i.cinvcode = d.invcode and cc.ccuscode=a.ccuscode and (coalesce(a.clocker,'') <> '' or coalesce(a.cverifier,'') <> '' ) and coalesce(a.ccloser,'') = '' and ";
        /// <summary>
        /// Same free-item matching as the sales order version, with d as the part and c as the
        /// order line.
        /// </summary>
        private const string __SelectExOrder_Where2 =
                            " (i.bConfigFree1 = 1 and d.Free1 = c.cfree1 or i.bConfigFree1 = 0 and d.Free1 = '') and " +
                            " (i.bConfigFree2 = 1 and d.Free2 = c.cfree2 or i.bConfigFree2 = 0 and d.Free2 = '') and " +
                            " (i.bConfigFree3 = 1 and d.Free3 = c.cfree3 or i.bConfigFree3 = 0 and d.Free3 = '') and " +
                            " (i.bConfigFree4 = 1 and d.Free4 = c.cfree4 or i.bConfigFree4 = 0 and d.Free4 = '') and " +
                            " (i.bConfigFree5 = 1 and d.Free5 =c.cfree5 or i.bConfigFree5 = 0 and d.Free5 = '') and " +
                            " (i.bConfigFree6 = 1 and d.Free6 = c.cfree6 or i.bConfigFree6 = 0 and d.Free6 = '') and " +
                            " (i.bConfigFree7 = 1 and d.Free7 = c.cfree7 or i.bConfigFree7 = 0 and d.Free7 = '') and " +
                            " (i.bConfigFree8 = 1 and d.Free8 = c.cfree8 or i.bConfigFree8 = 0 and d.Free8 = '') and " +
                            " (i.bConfigFree9 = 1 and d.Free9 = c.cfree9 or i.bConfigFree9 = 0 and d.Free9 = '') and " +
                            " (i.bConfigFree10 = 1 and d.Free10 = c.cfree10 or i.bConfigFree10 = 0 and d.Free10 = '') ";

        public const string SQLCBas_DefaultSelectExOrder = __SelectExOrder_Select + __SelectExOrder_Where1 + " c.autoid  = @SoDId and " +
                            " (i.bConfigFree1 = 1 and d.Free1 = c.cfree1 or i.bConfigFree1 = 0 and d.Free1 = '') and " +
                            " (i.bConfigFree2 = 1 and d.Free2 = c.cfree2 or i.bConfigFree2 = 0 and d.Free2 = '') and " +
                            " (i.bConfigFree3 = 1 and d.Free3 = c.cfree3 or i.bConfigFree3 = 0 and d.Free3 = '') and " +
                            " (i.bConfigFree4 = 1 and d.Free4 = c.cfree4 or i.bConfigFree4 = 0 and d.Free4 = '') and " +
                            " (i.bConfigFree5 = 1 and d.Free5 =c.cfree5 or i.bConfigFree5 = 0 and d.Free5 = '') and " +
                            " (i.bConfigFree6 = 1 and d.Free6 = c.cfree6 or i.bConfigFree6 = 0 and d.Free6 = '') and " +
                            " (i.bConfigFree7 = 1 and d.Free7 = c.cfree7 or i.bConfigFree7 = 0 and d.Free7 = '') and " +
                            " (i.bConfigFree8 = 1 and d.Free8 = c.cfree8 or i.bConfigFree8 = 0 and d.Free8 = '') and " +
                            " (i.bConfigFree9 = 1 and d.Free9 = c.cfree9 or i.bConfigFree9 = 0 and d.Free9 = '') and " +
                            " (i.bConfigFree10 = 1 and d.Free10 = c.cfree10 or i.bConfigFree10 = 0 and d.Free10 = '') ";

        public const string SQLCBas_SelectExOrderByCode = __SelectExOrder_Select + __SelectExOrder_Where1 + " a.ccode = @SoCode and c.irowno = @SoSeq and " +
                        " (i.bConfigFree1 = 1 and d.Free1 = c.cfree1 or i.bConfigFree1 = 0 and d.Free1 = '') and " +
                        " (i.bConfigFree2 = 1 and d.Free2 = c.cfree2 or i.bConfigFree2 = 0 and d.Free2 = '') and " +
                        " (i.bConfigFree3 = 1 and d.Free3 = c.cfree3 or i.bConfigFree3 = 0 and d.Free3 = '') and " +
                        " (i.bConfigFree4 = 1 and d.Free4 = c.cfree4 or i.bConfigFree4 = 0 and d.Free4 = '') and " +
                        " (i.bConfigFree5 = 1 and d.Free5 =c.cfree5 or i.bConfigFree5 = 0 and d.Free5 = '') and " +
                        " (i.bConfigFree6 = 1 and d.Free6 = c.cfree6 or i.bConfigFree6 = 0 and d.Free6 = '') and " +
                        " (i.bConfigFree7 = 1 and d.Free7 = c.cfree7 or i.bConfigFree7 = 0 and d.Free7 = '') and " +
                        " (i.bConfigFree8 = 1 and d.Free8 = c.cfree8 or i.bConfigFree8 = 0 and d.Free8 = '') and " +
                        " (i.bConfigFree9 = 1 and d.Free9 = c.cfree9 or i.bConfigFree9 = 0 and d.Free9 = '') and " +
                        " (i.bConfigFree10 = 1 and d.Free10 = c.cfree10 or i.bConfigFree10 = 0 and d.Free10 = '') ";

        /// <summary>
        /// Returns an export line id from order code and row number. Unlike the sales version it
        /// has no status filter, so closed or unverified orders are found too.
        /// </summary>
        public const string SQLCBas_GetExSoDIdByCodeSeq = "SELECT d.autoid  from Ex_Order h,Ex_OrderDetail d " +
            "WHERE  h.id = d.id and h.ccode = @code and d.irowno = @seq";

        /// <summary>
        /// Returns an export order header id by code, also without any status filter.
        /// </summary>
        public const string SQLCBas_GetExSoIdByCode = "SELECT id from Ex_Order WHERE ccode = @code";
        #endregion

        #region 变更相关
        /// <summary>
        /// Returns a change-application detail row with its document code by detail id.
        /// </summary>
        public const string SQLCBas_DefaultSelectEcnApplyDetail =
                "SELECT a.ApplyDId, b.DocCode, a.SortSeq from ecn_ecnapplydetail a with(nolock), ecn_ecnapply b with(nolock) where a.ApplyId = b.ApplyId and a.ApplyDId = @ApplyDId";

        /// <summary>
        /// Finds the same detail row by application document code and sort sequence.
        /// </summary>
        public const string SQLCBas_GetEcnApplyDetailByEcnApplyCode =
                "SELECT a.ApplyDId, b.DocCode, a.SortSeq from ecn_ecnapplydetail a with(nolock), ecn_ecnapply b with(nolock) where a.ApplyId = b.ApplyId and b.DocCode = @ApplyCode and a.SortSeq = @ApplySeq";
        #endregion

        #region Bom
        public const string SQLCBas_DefaultSelectBom =
             "select BomType,BomId,Version,VersionDesc,VersionEffDate,VersionEndDate,IdentCode,IdentDesc from bom_bom with(nolock) where BomId = @BomId";

        public const string SQLCBas_RetrieveBomByMoId =
                "select distinct b.BomType,b.BomId,b.Version,b.VersionDesc,b.VersionEffDate,b.VersionEndDate,b.IdentCode,b.IdentDesc " +
                ",p.ParentScrap from mom_orderdetail d with(nolock) inner join bom_bom b with(nolock) on d.BomId = b.BomId inner join bom_parent p on p.BomId=b.BomId and SharingPartId=0 where d.MoId = @MoId";

        public const string SQLCBas_RetrieveBomByIds =
                "select distinct a.BomType,a.BomId,a.Version,a.VersionDesc,a.VersionEffDate,a.VersionEndDate,a.IdentCode,a.IdentDesc " +
                ",b.ParentScrap from bom_bom a with(nolock) inner join bom_parent b with(nolock) on b.BomId=a.BomId and b.SharingPartId=0 where a.bomid in ( @@BomIds )"; 
        #endregion

        #region Routing
        /// <summary>
        /// Reads a routing by id; the column RountingType is returned under the alias RoutingType.
        /// </summary>
        public const string SQLCBas_DefaultSelectRouting =
            "select distinct RountingType as RoutingType,PRoutingId,Version,VersionDesc,VersionEffDate,VersionEndDate,IdentCode,IdentDesc from sfc_prouting with(nolock) where PRoutingId = @PRoutingId";

        public const string SQLCBas_RetrieveRoutingByIds =
                "select distinct RountingType as RoutingType,PRoutingId,Version,VersionDesc,VersionEffDate,VersionEndDate,IdentCode,IdentDesc from sfc_prouting with(nolock) where PRoutingId in ( @@PRoutingIds )";

        public const string SQLCBas_RetrieveRoutingByMoId =
                "select distinct b.RountingType as RoutingType,b.PRoutingId,b.Version,b.VersionDesc,b.VersionEffDate,b.VersionEndDate,b.IdentCode,b.IdentDesc " +
                "from mom_orderdetail d with(nolock) ,sfc_prouting b with(nolock) where d.MoId = @MoId and d.RoutingId = b.PRoutingId";
        #endregion

        #region Operation
        #region 基本
        /// <summary>
        /// Private select list and FROM for sfc_operation, with no WHERE.
        /// </summary>
        private const string __Operation_SelectAndFrom =
                "SELECT OperationId AS OperationId, OpCode AS OpCode, Description AS Description, WcId AS WcId, RltOptionFlag AS RltOptionFlag, SubFlag AS SubFlag, SVendorCode AS SVendorCode, Remark AS Remark, OperationInspId AS OperationInspId, Ufts AS Ufts, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 " +
                ", VTid AS VTid, ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, DeliveryDays AS DeliveryDays " +
                "FROM sfc_operation Operation with(nolock) ";
        #endregion

        #region 自定义
        public const string SQLCBas_RetrieveOperationById =
                "SELECT OperationId AS OperationId, OpCode AS OpCode, Description AS Description, WcId AS WcId, RltOptionFlag AS RltOptionFlag, SubFlag AS SubFlag, SVendorCode AS SVendorCode, Remark AS Remark, OperationInspId AS OperationInspId, Ufts AS Ufts, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 " +
                ", VTid AS VTid, ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, DeliveryDays AS DeliveryDays " +
                "FROM sfc_operation Operation with(nolock)  WHERE (OperationId = @OperationId)";

        public const string SQLCBas_RetrieveOperationByCode =
                "SELECT OperationId AS OperationId, OpCode AS OpCode, Description AS Description, WcId AS WcId, RltOptionFlag AS RltOptionFlag, SubFlag AS SubFlag, SVendorCode AS SVendorCode, Remark AS Remark, OperationInspId AS OperationInspId, Ufts AS Ufts, Define22 AS Define22, Define23 AS Define23, Define24 AS Define24, Define25 AS Define25, Define26 AS Define26, Define27 AS Define27, Define28 AS Define28, Define29 AS Define29, Define30 AS Define30, Define31 AS Define31, Define32 AS Define32, Define33 AS Define33, Define34 AS Define34, Define35 AS Define35, Define36 AS Define36, Define37 AS Define37 " +
                ", VTid AS VTid, ReportFlag AS ReportFlag, BFFlag AS BFFlag, FeeFlag AS FeeFlag, PlanSubFlag AS PlanSubFlag, DeliveryDays AS DeliveryDays " +
                "FROM sfc_operation Operation with(nolock)  WHERE (OpCode = @Code)";
        #endregion
        #endregion

        #region Resource
        #region 基本
        /// <summary>
        /// Private select list and FROM for sfc_resource, with no WHERE.
        /// </summary>
        private const string __Resource_SelectAndFrom =
                        "SELECT ResId AS ResId, ResCode AS ResCode, Description AS Description, ResType AS ResType, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                        ",VTid AS VTid, BaseType AS BaseType, FeeType AS FeeType, Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 " +
                        "FROM sfc_resource Resource with(nolock) ";
        #endregion

        #region 自定义
        public const string SQLCBas_RetrieveResourceById =
                        "SELECT ResId AS ResId, ResCode AS ResCode, Description AS Description, ResType AS ResType, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                        ",VTid AS VTid, BaseType AS BaseType, FeeType AS FeeType, Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 " +
                        "FROM sfc_resource Resource with(nolock)  WHERE (ResId = @ResId)";

        public const string SQLCBas_RetrieveResourceByCode =
                        "SELECT ResId AS ResId, ResCode AS ResCode, Description AS Description, ResType AS ResType, CreateDate AS CreateDate, CreateTime AS CreateTime, CreateUser AS CreateUser, ModifyDate AS ModifyDate, ModifyTime AS ModifyTime, ModifyUser AS ModifyUser, UpdCount AS UpdCount, Ufts AS Ufts " +
                        ",VTid AS VTid, BaseType AS BaseType, FeeType AS FeeType, Define1 AS Define1, Define2 AS Define2, Define3 AS Define3, Define4 AS Define4, Define5 AS Define5, Define6 AS Define6, Define7 AS Define7, Define8 AS Define8, Define9 AS Define9, Define10 AS Define10, Define11 AS Define11, Define12 AS Define12, Define13 AS Define13, Define14 AS Define14, Define15 AS Define15, Define16 AS Define16 " +
                        "FROM sfc_resource Resource with(nolock)  WHERE (ResCode = @Code)";
        #endregion
        #endregion

        #region HY

        /// <summary>
        /// Returns a one-row count, named cnt, of AccInformation rows for system 'HY' and cid '603'
        /// whose cValue is neither NULL nor empty.
        /// </summary>
        public const string SQLCBas_IsHYStart = "select count(*) as cnt from dbo.AccInformation where csysid = 'HY' and cid = '603' and IsNull(cValue,'') != '' ";
        #endregion

        #region 服务器时间

        /// <summary>
        /// Returns the server's current date at midnight. Style 101 formats getdate() as mm/dd/yyyy
        /// in ten characters, which drops the time, and converting back gives 00:00. Example: 15:42
        /// on a given day becomes 00:00 of that same day.
        /// </summary>
        public const string SQLCBas_GetDataBaseDate = "select convert(datetime, convert(nchar(10), getdate(), 101))";

        /// <summary>
        /// Returns the server's current date and time, with the time part kept.
        /// </summary>
        public const string SQLCBas_GetDataBaseDateTime = "select getdate()";
        #endregion
    }
}
