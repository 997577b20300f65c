/*
 * Builds the SqlCommand objects for a planning run over sales orders (SO_SOMain/SO_SODetails) and
 * ex_order documents; none of the methods executes anything, and each parameter is declared
 * without a value, so the caller must assign values and a connection before running it. The line
 * listing returns SoDId as isosid for type 1 rows and AutoId for type 3 rows, the same keys
 * _newBrpGetDemand filters on through its Ids and ExIds lists. The listing and the sales order
 * lookup read mps_netdemand, while _newBrpGetDemand rewrites mps_demand and empties mps_supply.
 */
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MRP{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections;

	/// <summary>
	/// Adds only protected command factories and one private helper to the SqlCmdCollection base;
	/// it keeps no fields, so every call returns a new, independent command.
	/// </summary>
	public class SQLCBrpProcess : SelsaRo.U8.WELNOREN.DAC.SqlCmdCollection{

		public SQLCBrpProcess()
		{
		}

        /// <summary>
        /// Lists each distinct sales order code, with its customer code and short name, that has a
        /// type 1 row in mps_netdemand.
        /// </summary>
        protected SqlCommand _newMQ04003GetSO()
        {
            // The inner joins drop net demand rows whose detail or header is gone, while the outer
            // join to Customer keeps orders whose customer code has no match, with null customer
            // columns; coalesce turns a missing order code into '' and the result is ordered by
            // its second column, the customer code.
            return new SqlCommand("SELECT distinct coalesce(SO_SOMain.cSOCode,'') as SoCode, Customer.cCusCode as CustCode, Customer.cCusAbbName as CustAbbName 	from mps_netdemand inner JOIN SO_SODetails 	ON SO_SODetails.isosid  = mps_netdemand.SoDId inner join SO_SOMain ON SO_SOMain.ID = SO_SODetails.ID  	left outer JOIN Customer ON Customer.cCusCode = SO_SOMain.cCusCode  where mps_netdemand.SoType = 1 order by 2 ");
        }

        protected SqlCommand _newIsExistMPSInInventory()
        {
            // count(1) always yields exactly one row, so a scalar read returns 0 rather than null
            // when no item matches.
            SqlCommand command = new SqlCommand("Select count(1) From Inventory Where bMps=@bMps");
            command.Parameters.Add(new SqlParameter("@bMps", System.Data.SqlDbType.Bit));
            return command;
        }

        protected SqlCommand _newMQ04002GetSODs()
        {
            // In the first branch the open quantity is ordered minus shipped, with nulls read as
            // 0: 100 ordered and 40 shipped gives Qty 60, and a line with 0 or less left is
            // dropped. A bas_part row matches a line when each of its Free1 to Free10 values is
            // blank or equal to the line's; a blank part value acts as a wildcard. In the second
            // branch the open quantity is fquantity minus the gathered fsaleqty, and because
            // bas_part and Inventory are outer-joined there, a line with no matching part still
            // appears with null PartId and item columns.
            SqlCommand command = new SqlCommand("select DefSel = @defSel, Type = 1, SoDId = d.isosid  ,SoCode = h.cSOCode, SoSeq = d.irowno,h.cSTCode As STCode,d.dPreDate As PreDate," +
                        "DocDate =h.ddate , PartId = p.PartId, Qty = convert(decimal(28,6),isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0)), DemDate = d.dPreMoDate, Status = case "+
                        "when isnull(h.cVerifier,'')<>'' then 3 else 2 end, CustCode = h.cCusCode, CustName = h.cCusName, Version = 0, VersionName = '', InvCode = i.cinvcode, "+
                        "InvName = i.cinvname, InvAddCode = i.cinvaddcode,InvStd = i.cinvstd, UnitCode = cunitid, UnitName = Unit1.ccomunitname," +
                        "d.cFree1 as InvFree_1, d.cFree2 as InvFree_2, d.cFree3 as InvFree_3, " +
                        "d.cFree4 as InvFree_4, d.cFree5 as InvFree_5, d.cFree6 as InvFree_6, " +
                        "d.cFree7 as InvFree_7, d.cFree8 as InvFree_8, d.cFree9 as InvFree_9, " +
                        "d.cFree10 as InvFree_10," +
                        "InvDefine_1 = i.cinvdefine1, InvDefine_2 = i.cinvdefine2, InvDefine_3 = i.cinvdefine3, "+
                        "InvDefine_4 = i.cinvdefine4, InvDefine_5 = i.cinvdefine5, InvDefine_6 = i.cinvdefine6, "+
                        "InvDefine_7 = i.cinvdefine7, InvDefine_8 = i.cinvdefine8, InvDefine_9 = i.cinvdefine9, "+
                        "InvDefine_10 = i.cinvdefine10, InvDefine_11 = i.cinvdefine11, InvDefine_12 = i.cinvdefine12, InvDefine_13 = i.cinvdefine13, "+
                        "InvDefine_14 = i.cinvdefine14, InvDefine_15 = i.cinvdefine15, InvDefine_16 = i.cinvdefine16, "+
                        "Define_1 = d.cDefine22, Define_2 = d.cDefine23, Define_3 = d.cDefine24, "+
                        "Define_4 = d.cDefine25, Define_5 = d.cDefine26, Define_6 = d.cDefine27, "+
                        "Define_7 = d.cDefine28, Define_8 = d.cDefine29, Define_9 = d.cDefine30, "+
                        "Define_10 = d.cDefine31, Define_11 = d.cDefine32, Define_12 = d.cDefine33, "+
                        "Define_13 = d.cDefine34, Define_14 = d.cDefine35, Define_15 = d.cDefine36, Define_16 = d.cDefine37 "+
                        " from so_somain h, so_sodetails d,SaleType t, bas_part p,Inventory i left join"+
                        " ComputationUnit as Unit1 on i.cComUnitCode=Unit1.cComUnitCode "+
                        "  where @soType in (1,0) and h.id = d.id and h.cSTCode=t.cSTCode and t.bSTMPS_MRP=1 and (@STCode='' or h.cSTCode=@STCode) and "+
                        "d.cInvCode = i.cInvCode and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) and " +
                        "	d.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and " +
                        "	(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and " +
                        "	(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and " +
                        "	(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10) and " +
                        "	d.dPreMoDate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate and isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0) > 0 and "+
                        "(@soType = 0 or h.csocode >= @sOrdcode and (@eOrdcode = '' or h.csocode <= @eOrdcode)) and  " +
                        "(@isRePlan = 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n " +
                        "	where n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 1 and n.SoDId = d.isosid and n.DelFlag = 0)) " +
                        "union select DefSel = @defSel, Type = 3, SoDId = d.AutoId ,SoCode = h.cCode, SoSeq = d.irowno,h.cSTCode As STCode,d.dshippingdate As PreDate,DocDate =h.ddate , " +
                        "PartId = p.PartId, Qty = convert(decimal(28,6),d.fquantity - isnull(g.fsaleqty,0)), DemDate = d.dcompletedate, Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, "+
                        "CustCode = h.ccuscode, CustName = cus.ccusname,Version = 0, VersionName = '', InvCode = i.cinvcode, InvName = i.cinvname, "+
                        "InvAddCode = i.cinvaddcode,InvStd = i.cinvstd, UnitCode = i.cComUnitCode, UnitName = c.cComUnitName, "+
                        "p.Free1 as InvFree_1, p.Free2 as InvFree_2, p.Free3 as InvFree_3, " +
                        "p.Free4 as InvFree_4, p.Free5 as InvFree_5, p.Free6 as InvFree_6, " +
                        "p.Free7 as InvFree_7, p.Free8 as InvFree_8, p.Free9 as InvFree_9, " +
                        "p.Free10 as InvFree_10," +
                        "InvDefine_1 = i.cinvdefine1, InvDefine_2 = i.cinvdefine2, InvDefine_3 = i.cinvdefine3, "+
                        "InvDefine_4 = i.cinvdefine4, InvDefine_5 = i.cinvdefine5, InvDefine_6 = i.cinvdefine6, "+
                        "InvDefine_7 = i.cinvdefine7, InvDefine_8 = i.cinvdefine8, InvDefine_9 = i.cinvdefine9, "+
                        "InvDefine_10 = i.cinvdefine10, InvDefine_11 = i.cinvdefine11, InvDefine_12 = i.cinvdefine12, InvDefine_13 = i.cinvdefine13, "+
                        "InvDefine_14 = i.cinvdefine14, InvDefine_15 = i.cinvdefine15, InvDefine_16 = i.cinvdefine16, "+
                        "Define_1 = d.cDefine22, Define_2 = d.cDefine23, Define_3 = d.cDefine24, "+
                        "Define_4 = d.cDefine25, Define_5 = d.cDefine26, Define_6 = d.cDefine27, "+
                        "Define_7 = d.cDefine28, Define_8 = d.cDefine29, Define_9 = d.cDefine30, "+
                        "Define_10 = d.cDefine31, Define_11 = d.cDefine32, Define_12 = d.cDefine33, "+
                        "Define_13 = d.cDefine34, Define_14 = d.cDefine35, Define_15 = d.cDefine36, Define_16 = d.cDefine37 " +
                        "from ex_order h Inner join ex_orderdetail d on h.Id = d.Id " +
                        " Inner Join SaleType t On  h.cSTCode=t.cSTCode " +
                        " left outer join ex_innergather g on d.guids = g.guid " +
                        " left outer join bas_part p on (d.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and  "+
                        " 	(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and  "+
                        " 	(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and  "+
                        " 	(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10)) " +
                        " left outer join inventory i on p.Invcode = i.cInvcode " +
                        " left outer join ComputationUnit c on i.cComUnitCode = c.cComunitCode "+
                        "	left outer join customer cus on h.ccuscode = cus.ccuscode where @soType in (3,0) and t.bSTMPS_MRP=1 and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) and (@STCode='' or h.cSTCode=@STCode) and   " +
                        "	d.dcompletedate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate and  "+
                        " 	(d.fquantity - isnull(g.fsaleqty,0)) > 0 and  " +
                        "(@isRePlan = 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n " +
                        "	where n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 3 and n.SoDId = d.autoid and n.DelFlag = 0)) order by SoCode,SOSeq");
            // The preset date pair bounds dPreMoDate in the first branch and dcompletedate in the
            // second; the document date pair bounds h.ddate in both. BETWEEN includes both ends,
            // so a null bound matches no rows.
            command.Parameters.Add( new SqlParameter("@spreDate", System.Data.SqlDbType.DateTime));
            command.Parameters.Add( new SqlParameter("@epreDate", System.Data.SqlDbType.DateTime));
            command.Parameters.Add( new SqlParameter("@sdocDate", System.Data.SqlDbType.DateTime));
            command.Parameters.Add( new SqlParameter("@edocDate", System.Data.SqlDbType.DateTime));
            // Its value is copied into the DefSel column of every returned row and does not filter
            // anything.
            command.Parameters.Add( new SqlParameter("@defsel", System.Data.SqlDbType.Int));
            // With 1, lines are returned even when already planned; with 0, a line is left out
            // when mps_netdemand holds an undeleted row (DelFlag = 0) for the same part, source
            // type and line id under either project id.
            command.Parameters.Add( new SqlParameter("@isRePlan", System.Data.SqlDbType.Bit));
            // Declared as TinyInt, so only 0 to 255 can be sent; the query recognizes 0, 1 and 3.
            command.Parameters.Add( new SqlParameter("@soType", System.Data.SqlDbType.TinyInt));
            // An empty string lets every MPS/MRP-enabled sale type through; any other value
            // restricts both branches to that single sale type code.
            command.Parameters.Add( new SqlParameter("@STCode", System.Data.SqlDbType.NVarChar,30));
            // The order code range applies only to the sales order branch and only when @soType is
            // not 0, because AND binds tighter than OR in that clause. A non-empty @eOrdcode sets
            // an inclusive upper bound, while an empty one leaves the range open above; the
            // comparison is a string comparison, so 'SO10' sorts before 'SO9'.
            command.Parameters.Add( new SqlParameter("@sOrdcode", System.Data.SqlDbType.NVarChar,30));
            command.Parameters.Add( new SqlParameter("@eOrdcode", System.Data.SqlDbType.NVarChar,30));
            // Both project ids feed only the replan exclusion, which checks mps_netdemand rows
            // belonging to either project.
            command.Parameters.Add( new SqlParameter("@mpsProjectId", System.Data.SqlDbType.Int));
            command.Parameters.Add( new SqlParameter("@mrpProjectId", System.Data.SqlDbType.Int));
            return command;
        }

        /// <summary>
        /// The text carries the same two branches, filters, output columns and ordering as
        /// _newMQ04002GetSODs, only concatenated in different pieces. Callers can switch between
        /// the two and get the same rows, so a change to one query needs the same change in the
        /// other.
        /// </summary>
        protected SqlCommand _newMQ04002GetSODs_FO()
        {
          SqlCommand command = new SqlCommand("select DefSel = @defSel, Type = 1, SoDId = d.isosid  ,SoCode = h.cSOCode, SoSeq = d.irowno,h.cSTCode As STCode,d.dPreDate As PreDate,"+
"DocDate =h.ddate , PartId = p.PartId, Qty = convert(decimal(28,6),isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0)), DemDate = d.dPreMoDate, Status = case when isnull(h.cVerifier,'')<>'' then"+
" 3 else 2 end, CustCode = h.cCusCode, CustName = h.cCusName, Version = 0, VersionName = '', InvCode = i.cinvcode, InvName = i.cinvname, InvAddCode = i.cinvaddcode,InvStd = i.cinvstd"+
", UnitCode = cunitid, UnitName = Unit1.ccomunitname,  d.cFree1 as InvFree_1, d.cFree2 as InvFree_2, d.cFree3 as InvFree_3,  d.cFree4 as InvFree_4, d.cFree5 as"+
" InvFree_5, d.cFree6 as InvFree_6,  d.cFree7 as InvFree_7, d.cFree8 as InvFree_8, d.cFree9 as InvFree_9,  d.cFree10 as InvFree_10,InvDefine_1 = i.cinvdefine1"+
", InvDefine_2 = i.cinvdefine2, InvDefine_3 = i.cinvdefine3,  InvDefine_4 = i.cinvdefine4, InvDefine_5 = i.cinvdefine5, InvDefine_6 = i.cinvdefine6,  InvDefine_7 "+
"= i.cinvdefine7, InvDefine_8 = i.cinvdefine8, InvDefine_9 = i.cinvdefine9,  InvDefine_10 = i.cinvdefine10, InvDefine_11 = i.cinvdefine11, InvDefine_12 = i.cinvdefine12,"+
" InvDefine_13 = i.cinvdefine13,  InvDefine_14 = i.cinvdefine14, InvDefine_15 = i.cinvdefine15, InvDefine_16 = i.cinvdefine16, Define_1 = d.cDefine22, Define_2 = "+
"d.cDefine23, Define_3 = d.cDefine24,  Define_4 = d.cDefine25, Define_5 = d.cDefine26, Define_6 = d.cDefine27,  Define_7 = d.cDefine28, Define_8 = d.cDefine29, "+
"Define_9 = d.cDefine30,  Define_10 = d.cDefine31, Define_11 = d.cDefine32, Define_12 = d.cDefine33,  Define_13 = d.cDefine34, Define_14 = d.cDefine35, Define_15 = d.cDefine36, "+
"Define_16 = d.cDefine37  from so_somain h, so_sodetails d,SaleType t, bas_part p,Inventory i left join ComputationUnit as Unit1 on i.cComUnitCode=Unit1.cComUnitCode "+
"  where @soType in (1,0) and h.id = d.id and h.cSTCode=t.cSTCode and t.bSTMPS_MRP=1 and (@STCode='' or h.cSTCode=@STCode) and d.cInvCode = i.cInvCode and ((isnull(h.cVerifier,'')<>''"+
" or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) and  	d.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and 	(p.Free3 = ''"+
" or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and 	(p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 "+
"= '' or d.cfree8 = p.Free8) and 	(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10) and 	d.dPreMoDate between @spreDate and @epreDate and h.ddate between @sdocDate and "+
"@edocDate and isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0) > 0 and (@soType = 0 or h.csocode >= @sOrdcode and (@eOrdcode = '' or h.csocode <= @eOrdcode)) and  (@isRePlan ="+
" 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n 	where n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 1 and n.SoDId = d.isosid and"+
" n.DelFlag = 0)) union select DefSel = @defSel, Type = 3, SoDId = d.AutoId ,SoCode = h.cCode, SoSeq = d.irowno,h.cSTCode As STCode,d.dshippingdate As PreDate,DocDate =h.ddate , "+
"PartId = p.PartId, Qty = convert(decimal(28,6),d.fquantity - isnull(g.fsaleqty,0)), DemDate = d.dcompletedate, Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, "+
"CustCode = h.ccuscode, CustName = cus.ccusname,Version = 0, VersionName = '', InvCode = i.cinvcode, InvName = i.cinvname, InvAddCode = i.cinvaddcode,InvStd = i.cinvstd, "+
"UnitCode = i.cComUnitCode, UnitName = c.cComUnitName, p.Free1 as InvFree_1, p.Free2 as InvFree_2, p.Free3 as InvFree_3,  p.Free4 as InvFree_4, p.Free5 as InvFree_5, p.Free6"+
" as InvFree_6,  p.Free7 as InvFree_7, p.Free8 as InvFree_8, p.Free9 as InvFree_9,  p.Free10 as InvFree_10,InvDefine_1 = i.cinvdefine1, InvDefine_2 = i.cinvdefine2,"+
" InvDefine_3 = i.cinvdefine3,  InvDefine_4 = i.cinvdefine4, InvDefine_5 = i.cinvdefine5, InvDefine_6 = i.cinvdefine6,  InvDefine_7 = i.cinvdefine7, InvDefine_8 = i.cinvdefine8,"+
" InvDefine_9 = i.cinvdefine9,  InvDefine_10 = i.cinvdefine10, InvDefine_11 = i.cinvdefine11, InvDefine_12 = i.cinvdefine12, InvDefine_13 = i.cinvdefine13,  InvDefine_14 "+
"= i.cinvdefine14, InvDefine_15 = i.cinvdefine15, InvDefine_16 = i.cinvdefine16, Define_1 = d.cDefine22, Define_2 = d.cDefine23, Define_3 = d.cDefine24,  Define_4 = d.cDefine25,"+
" Define_5 = d.cDefine26, Define_6 = d.cDefine27,  Define_7 = d.cDefine28, Define_8 = d.cDefine29, Define_9 = d.cDefine30,  Define_10 = d.cDefine31, Define_11 = d.cDefine32,"+
" Define_12 = d.cDefine33,  Define_13 = d.cDefine34, Define_14 = d.cDefine35, Define_15 = d.cDefine36, Define_16 = d.cDefine37 from ex_order h Inner join ex_orderdetail d on h.Id = d.Id"+
"  Inner Join SaleType t On  h.cSTCode=t.cSTCode  left outer join ex_innergather g on d.guids = g.guid  left outer join bas_part p on (d.cinvcode = p.InvCode and (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and  (p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and (p.Free5 = '' or d.cfree5 = p.Free5) and  (p.Free6 = '' or d.cfree6 = p.Free6) and (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and  (p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10))  left outer join inventory i on p.Invcode = i.cInvcode left outer join ComputationUnit c on i.cComUnitCode = c.cComunitCode left outer join customer cus on h.ccuscode = cus.ccuscode where @soType in (3,0) and t.bSTMPS_MRP=1 and ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') and isnull(h.cCloser,'')='' ) and (@STCode='' or h.cSTCode=@STCode) and   	d.dcompletedate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate and 	(d.fquantity - isnull(g.fsaleqty,0)) > 0 and  	(@isRePlan = 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n 	where n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 3 and n.SoDId = d.autoid and n.DelFlag = 0)) order by SoCode,SOSeq");
          // The same twelve parameters, with the same names, types and sizes, are declared as in
          // _newMQ04002GetSODs.
          command.Parameters.Add( new SqlParameter("@spreDate", System.Data.SqlDbType.DateTime));
          command.Parameters.Add( new SqlParameter("@epreDate", System.Data.SqlDbType.DateTime));
          command.Parameters.Add( new SqlParameter("@sdocDate", System.Data.SqlDbType.DateTime));
          command.Parameters.Add( new SqlParameter("@edocDate", System.Data.SqlDbType.DateTime));
          command.Parameters.Add( new SqlParameter("@defsel", System.Data.SqlDbType.Int));
          command.Parameters.Add( new SqlParameter("@isRePlan", System.Data.SqlDbType.Bit));
          command.Parameters.Add( new SqlParameter("@soType", System.Data.SqlDbType.TinyInt));
          command.Parameters.Add( new SqlParameter("@STCode", System.Data.SqlDbType.NVarChar,30));
          command.Parameters.Add( new SqlParameter("@sOrdcode", System.Data.SqlDbType.NVarChar,30));
          command.Parameters.Add( new SqlParameter("@eOrdcode", System.Data.SqlDbType.NVarChar,30));
          command.Parameters.Add( new SqlParameter("@mpsProjectId", System.Data.SqlDbType.Int));
          command.Parameters.Add( new SqlParameter("@mrpProjectId", System.Data.SqlDbType.Int));
          return command;
        }

        /// <summary>
        /// Rebuilds mps_demand from the chosen order lines in one batch and empties mps_supply.
        /// param must hold "Ids" (sales order line isosid values) and "ExIds" (ex_orderdetail
        /// autoid values). Each is formatted straight into an IN clause, so it must carry its own
        /// parentheses, as in "(12, 15)".
        /// </summary>
        protected SqlCommand _newBrpGetDemand(Hashtable param)
        {
          SqlCommand command = null;
          // Both truncates remove every row from mps_demand and mps_supply, not only rows for the
          // given ids. The select-into with the never-true filter 1 = 2 copies mps_demand's column
          // layout into #brp_demand with no rows and adds CustBomId. Sales order lines go in with
          // DemType 16 and BillType 1; ex order lines go in with DemType 18 and BillType 3.
          // DemBillQty keeps the full quantity and DemQty the open part, for example 100 ordered
          // and 40 shipped gives 100 and 60. Unlike the listing query, no positive-quantity or
          // sale-type filter is applied. The final insert copies everything except CustBomId into
          // mps_demand.
          command = new SqlCommand(   string.Format(" truncate table mps_demand; truncate table mps_supply;"+
"select *,CustBomId = PartId into #brp_demand from mps_demand where 1 = 2;"+
" insert into #brp_demand "+
" (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId) "+
" select b.PartId, a.dPreMoDate, 16, 1, a.ID, a.isosid , 0, isnull(a.iQuantity,0), isnull(a.iQuantity,0)-isnull(a.iFHQuantity,0),a.iCusBomId "+
" from SO_SODetails a, SO_SOMain c,bas_part b"+
" where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'') and isnull(c.cCloser,'') = '') and a.cInvCode = b.InvCode and "+
" (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and "+
" (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and "+
" (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and "+
" (b.Free10 = '' or a.cfree10 = b.Free10) and a.isosid  in {0};"+
" insert into #brp_demand "+
" (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty,CustBomId)"+ 
" select b.PartId, a.dcompletedate, 18, 3, a.ID, a.autoid , 0, isnull(a.fquantity,0), isnull(a.fquantity,0)-isnull(i.fsaleqty,0),a.iCusBomId "+
" from ex_orderdetail a left outer join ex_innergather i on a.guids = i.guid, ex_order c,bas_part b"+
" where a.Id = c.Id and ((isnull(c.cLocker,'') <> '' or isnull(c.cVerifier,'')<>'') and isnull(c.cCloser,'') = '') and a.cInvCode = b.InvCode and "+
" (b.Free1 = '' or a.cfree1 = b.Free1) and (b.Free2 = '' or a.cfree2 = b.Free2) and (b.Free3 = '' or a.cfree3 = b.Free3) and "+
" (b.Free4 = '' or a.cfree4 = b.Free4) and (b.Free5 = '' or a.cfree5 = b.Free5) and (b.Free6 = '' or a.cfree6 = b.Free6) and "+
" (b.Free7 = '' or a.cfree7 = b.Free7) and (b.Free8 = '' or a.cfree8 = b.Free8) and (b.Free9 = '' or a.cfree9 = b.Free9) and"+
" (b.Free10 = '' or a.cfree10 = b.Free10) and a.autoid  in {1};"+
" insert into mps_demand (PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty)"+
" select PartId,DemDate,DemType,BillType,DemSourceId,DemSourceDId,BillId,DemBillQty,DemQty from #brp_demand ;",SanitizeIdList(param["Ids"]),SanitizeIdList(param["ExIds"])));
            return command;
        }

        /// <summary>
        /// Keeps only digits, commas, parentheses and spaces, so the result can sit in an IN list
        /// without bringing in other SQL text.
        /// </summary>
        private static string SanitizeIdList(object value)
        {
            // A missing Hashtable key gives a null value, and calling ToString on it throws
            // NullReferenceException before any command is built.
            string text = value.ToString();
            System.Text.StringBuilder builder = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                // For example "(3, 7a)" becomes "(3, 7)" and "-5" becomes "5", since the minus
                // sign is dropped. If nothing survives, the batch reads "in ;" and the server
                // rejects it.
                if ((c >= '0' && c <= '9') || c == ',' || c == '(' || c == ')' || c == ' ')
                {
                    builder.Append(c);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Removes, for the two given project ids, only the mps_error rows whose part appears in
        /// mps_temppart, then deletes every row of mps_bomtemp regardless of project.
        /// </summary>
        protected SqlCommand _newBrpClearData()
        {
            // Both statements run as one batch; the first relies on mps_temppart already holding
            // the parts of the current run, and the second has no filter.
            SqlCommand command = new SqlCommand("   delete mps_error from mps_error a inner join mps_temppart b on a.PartId = b.PartId where a.ProjectId"+
" in (@v_MpsProjectId,@v_MrpProjectId)  ;delete mps_bomtemp;");
            command.Parameters.Add("@v_MpsProjectId", SqlDbType.Int);
            command.Parameters.Add("@v_MrpProjectId", SqlDbType.Int);
            return command;

        }

        protected SqlCommand _newBrpGenSupply()
        {
            SqlCommand command = new SqlCommand("Exec Usp_MP_BrpGenSupply");
            command.Parameters.Add("@v_llc", SqlDbType.Int,4);
            command.Parameters.Add("@v_MpsProjectId", SqlDbType.Int);
            command.Parameters.Add("@v_MrpProjectId", SqlDbType.Int);
            return command;
        }

        protected SqlCommand _newBrpGenNetDemand()
        {
          SqlCommand command = new SqlCommand("Exec Usp_MP_BrpGenNetDemand ");
          command.Parameters.Add("@v_AccId", SqlDbType.NVarChar,3);
          command.Parameters.Add("@v_mpsProjectId", SqlDbType.Int);
          command.Parameters.Add("@v_mrpProjectId", SqlDbType.Int);
          return command;
        }

        protected SqlCommand _newGetBrpProcPart()
        {
            SqlCommand command = new SqlCommand("exec Usp_MP_GetBrpProcPart ");
            command.Parameters.Add("@v_MpsProjId", SqlDbType.Int,4);
            command.Parameters.Add("@v_MrpProjId", SqlDbType.Int,4);
            return command;
        }
  }
}
