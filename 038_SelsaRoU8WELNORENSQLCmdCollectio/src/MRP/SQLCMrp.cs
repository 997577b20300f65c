/*
 * Builds unexecuted SqlCommand objects for MRP planning work. One command runs a stored procedure
 * with no parameters. The other is a two-branch UNION query that lists open demand lines from
 * sales orders (Type 1) and consignment orders (Type 3) in one shared column layout. Each call
 * returns a new command with no connection attached and with parameters declared but given no
 * values. The caller must attach a connection and set every parameter before executing it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MRP
{
    /// <summary>
    /// The factory methods are protected, so only this class, its subclasses or inherited base code
    /// can reach them. Every call builds a fresh command, so callers never share parameter values.
    /// </summary>
    public class SQLCMrp : SqlCmdCollection
    {
        public SQLCMrp()
        {
        }
        /// <summary>
        /// Whatever the refresh does happens inside the stored procedure, not in this code.
        /// </summary>
        protected SqlCommand _newRefreshOnlineOrder()
        {
            return new System.Data.SqlClient.SqlCommand("Exec Usp_MP_RefreshOnlineOrder");
        }
        /// <summary>
        /// Both UNION branches return the same columns in the same order, so the rows line up. Type
        /// tells the source apart: 1 is a sales order line and 3 a consignment line. SoDId is the
        /// detail key in that source's own table.
        /// </summary>
        protected SqlCommand _newMQ04010GetSODs()
        {
            // A sales line is kept only if its order is verified or locked, not closed, and its
            // sale type has bSTMPS_MRP = 1. Its open Qty is ordered minus shipped, with nulls
            // counted as 0: 100 ordered and 40 shipped gives 60, and lines at 0 or below are
            // dropped. A blank Free field in bas_part matches any value. Because the part join is
            // inner, lines with no matching part are left out. The consignment branch joins parts
            // with a left join and subtracts g.fsaleqty from fquantity. UNION removes duplicate
            // rows, and the final ORDER BY sorts the whole combined result.
            SqlCommand Cmd = new SqlCommand
                ("" +
//销售订单
"select DefSel = @defSel, Type = 1, SoDId = d.isosid " +
" ,SoCode = h.cSOCode, " +
" SoSeq = d.irowno,h.cSTCode As STCode,d.dPreDate As PreDate,DocDate =h.ddate , " +
" PartId = p.PartId, " +
" Qty = convert(decimal(28,6),isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0)), " +
" DemDate = d.dPreMoDate, " +
" Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, " +
" CustCode = h.cCusCode, " +
" CustName = h.cCusName, " +
" Version = 0, " +
" VersionName = '', " +
" InvCode = i.cinvcode, " +
" InvName = i.cinvname, " +
" InvAddCode = i.cinvaddcode," +
" InvStd = i.cinvstd, " +
"UnitCode = cunitid, UnitName=Unit1.ccomunitname, " +
" d.cFree1 as InvFree_1, d.cFree2 as InvFree_2, d.cFree3 as InvFree_3, d.cFree4 as InvFree_4, d.cFree5 as InvFree_5, " +
" d.cFree6 as InvFree_6, d.cFree7 as InvFree_7, d.cFree8 as InvFree_8, d.cFree9 as InvFree_9, d.cFree10 as InvFree_10, " +
" InvDefine_1 = i.cinvdefine1, InvDefine_2 = i.cinvdefine2, InvDefine_3 = i.cinvdefine3, InvDefine_4 = i.cinvdefine4, InvDefine_5 = i.cinvdefine5, " +
" InvDefine_6 = i.cinvdefine6, InvDefine_7 = i.cinvdefine7, InvDefine_8 = i.cinvdefine8, InvDefine_9 = i.cinvdefine9, InvDefine_10 = i.cinvdefine10, " +
" InvDefine_11 = i.cinvdefine11, InvDefine_12 = i.cinvdefine12, InvDefine_13 = i.cinvdefine13, InvDefine_14 = i.cinvdefine14, InvDefine_15 = i.cinvdefine15, " +
" InvDefine_16 = i.cinvdefine16, " +
" Define_1 = d.cDefine22, Define_2 = d.cDefine23, Define_3 = d.cDefine24, Define_4 = d.cDefine25, Define_5 = d.cDefine26, " +
" Define_6 = d.cDefine27, Define_7 = d.cDefine28, Define_8 = d.cDefine29, Define_9 = d.cDefine30, Define_10 = d.cDefine31, " +
" Define_11 = d.cDefine32, Define_12 = d.cDefine33, Define_13 = d.cDefine34, Define_14 = d.cDefine35, Define_15 = d.cDefine36, " +
" Define_16 = d.cDefine37 " +
" from so_somain h, so_sodetails d,SaleType t," +
" bas_part p,Inventory i  left join ComputationUnit as Unit1  " +
"on i.cComUnitCode=Unit1.cComUnitCode  " +
" where @soType in (1,0) and h.id = d.id and h.cSTCode=t.cSTCode and t.bSTMPS_MRP=1 and " +
" (@STCode='' or h.cSTCode=@STCode)  " +
" and d.cInvCode = i.cInvCode and " +
" ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') " +
" and isnull(h.cCloser,'')='' ) and  " +
"	d.cinvcode = p.InvCode and " +
"	(p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and " +
"	(p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and " +
"	(p.Free5 = '' or d.cfree5 = p.Free5) and (p.Free6 = '' or d.cfree6 = p.Free6) and " +
"	(p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and " +
"	(p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10) and " +
"	d.dPreMoDate between @spreDate and @epreDate and h.ddate between @sdocDate and " +
"	@edocDate and isnull(d.iQuantity,0)-isnull(d.iFHQuantity,0) > 0 and " +
"	(@soType = 0 or h.csocode >= @sOrdcode and (@eOrdcode = '' or h.csocode <= @eOrdcode)) and " +
" (@isRePlan = 1 or @isRePlan = 0 and " +
"  not exists (select 1 from mps_netdemand n where   " +
"                 n.ProjectId in (@mpsProjectId,@mrpProjectId) " +
"             and n.PartId = p.PartId and " +
"                 n.SoType = 1 and " +
"                 n.SoDId = d.isosid and " +
"                 n.DelFlag = 0 )) " +
"  union"+
//委托代销订单
@" select DefSel = @defSel, Type = 3, SoDId = d.AutoId " +
                    " ,SoCode = h.cCode, " +
                    @"SoSeq = d.irowno,h.cSTCode As STCode,d.dshippingdate As PreDate,DocDate =h.ddate , 
                    PartId = p.PartId, 
                    Qty =convert(decimal(28,6),d.fquantity - isnull(g.fsaleqty,0)), 
                    DemDate = d.dcompletedate, 
                    Status = case when isnull(h.cVerifier,'')<>'' then 3 else 2 end, 
                    CustCode = h.ccuscode,
                    CustName= cus.ccusname," +
@"Version = 0, 
                    VersionName = '', 
                    InvCode = i.cinvcode, 
                    InvName = i.cinvname, InvAddCode = i.cinvaddcode,InvStd = i.cinvstd,
                    UnitCode = i.cComUnitCode ,UnitName=c.cComUnitName,p.Free1 as InvFree_1,p.Free2 as InvFree_2,p.Free3 as InvFree_3,p.Free4 as InvFree_4,p.Free5 as InvFree_5,p.Free6 as InvFree_6,p.Free7 as InvFree_7,p.Free8 as InvFree_8,p.Free9 as InvFree_9,p.Free10 as InvFree_10,
                    InvDefine_1 = i.cinvdefine1, InvDefine_2 = i.cinvdefine2, InvDefine_3 = i.cinvdefine3, InvDefine_4 = i.cinvdefine4, InvDefine_5 = i.cinvdefine5, 
                    InvDefine_6= i.cinvdefine6, InvDefine_7 = i.cinvdefine7, InvDefine_8 = i.cinvdefine8, InvDefine_9 = i.cinvdefine9, InvDefine_10 = i.cinvdefine10, 
                    InvDefine_11= i.cinvdefine11, InvDefine_12 = i.cinvdefine12, InvDefine_13 = i.cinvdefine13, InvDefine_14 = i.cinvdefine14, InvDefine_15 = i.cinvdefine15, 
                    InvDefine_16= i.cinvdefine16, 
                    Define_1= d.cDefine22,Define_2=d.cDefine23,Define_3=d.cDefine24,Define_4=d.cDefine25,Define_5=d.cDefine26,Define_6=d.cDefine27,Define_7=d.cDefine28,
                    Define_8=d.cDefine29,Define_9=d.cDefine30,Define_10=d.cDefine31,Define_11=d.cDefine32,Define_12=d.cDefine33,Define_13=d.cDefine34,
                    Define_14=d.cDefine35,Define_15=d.cDefine36,Define_16=d.cDefine37 
                    from ex_order h Inner join ex_orderdetail d on h.Id = d.Id  Inner Join SaleType t On  h.cSTCode=t.cSTCode 
                    left outer join ex_innergather g on d.guids = g.guid  
                    left outer join bas_part p on (d.cinvcode = p.InvCode and 
                    (p.Free1 = '' or d.cfree1 = p.Free1) and (p.Free2 = '' or d.cfree2 = p.Free2) and 
                    (p.Free3 = '' or d.cfree3 = p.Free3) and (p.Free4 = '' or d.cfree4 = p.Free4) and 
                    (p.Free5 = '' or d.cfree5 = p.Free5) and (p.Free6 = '' or d.cfree6 = p.Free6) and 
                    (p.Free7 = '' or d.cfree7 = p.Free7) and (p.Free8 = '' or d.cfree8 = p.Free8) and 
                    (p.Free9 = '' or d.cfree9 = p.Free9) and (p.Free10 = '' or d.cfree10 = p.Free10))  
                    left outer join inventory i on p.Invcode = i.cInvcode 
                    left outer join ComputationUnit c on i.cComUnitCode = c.cComunitCode 
                    left outer join customer cus on h.ccuscode=cus.ccuscode
                    where @soType in (3,0) and t.bSTMPS_MRP=1 and
                    ((isnull(h.cVerifier,'')<>'' or isnull(h.cLocker,'')<>'') 
                    and isnull(h.cCloser,'')='' ) and (@STCode='' or h.cSTCode=@STCode) and 
                    d.dcompletedate between @spreDate and @epreDate and h.ddate between @sdocDate and @edocDate and
                    (d.fquantity - isnull(g.fsaleqty,0)) > 0 and
                    (@isRePlan = 1 or @isRePlan = 0 and not exists (select 1 from mps_netdemand n where 
                    n.ProjectId in (@mpsProjectId,@mrpProjectId) and n.PartId = p.PartId and n.SoType = 3 and
                    n.SoDId = d.autoid and n.DelFlag = 0 )) 
                    order by SoCode,SOSeq"
                );
            // The date pairs are used with BETWEEN, so both ends are inclusive. The sales branch
            // filters dPreMoDate and the consignment branch filters dcompletedate. In both, the
            // document date is limited by @sdocDate to @edocDate.
            Cmd.Parameters.Add(new SqlParameter("@spreDate", SqlDbType.DateTime));
            Cmd.Parameters.Add(new SqlParameter("@epreDate", SqlDbType.DateTime));
            Cmd.Parameters.Add(new SqlParameter("@sdocDate", SqlDbType.DateTime));
            Cmd.Parameters.Add(new SqlParameter("@edocDate", SqlDbType.DateTime));
            // @defSel is returned as the DefSel column on every row and does not filter anything.
            Cmd.Parameters.Add(new SqlParameter("@defSel", SqlDbType.Int));
            // When @isRePlan is 0, a line is skipped if mps_netdemand already has an undeleted row
            // for it under either project id with the same type. When it is 1, every line is
            // listed again.
            Cmd.Parameters.Add(new SqlParameter("@isRePlan", SqlDbType.Bit));
            // 0 runs both branches, 1 runs only the sales branch and 3 only the consignment
            // branch. Any other value returns no rows.
            Cmd.Parameters.Add(new SqlParameter("@soType", SqlDbType.TinyInt));
            // An empty @STCode matches every sale type code.
            Cmd.Parameters.Add(new SqlParameter("@STCode", SqlDbType.NVarChar, 30));
            // The order-code range applies only in the sales branch, and only when @soType is not
            // 0. An empty @eOrdcode leaves the upper bound open, so 'SO100' with '' keeps codes
            // from SO100 upward.
            Cmd.Parameters.Add(new SqlParameter("@sOrdcode", SqlDbType.NVarChar, 30));
            Cmd.Parameters.Add(new SqlParameter("@eOrdcode", SqlDbType.NVarChar, 30));
            // These two ids are used only in the mps_netdemand check that @isRePlan controls.
            Cmd.Parameters.Add(new SqlParameter("@mpsProjectId", SqlDbType.Int));
            Cmd.Parameters.Add(new SqlParameter("@mrpProjectId", SqlDbType.Int));
            // The command goes back with all twelve parameters declared, but their values are
            // still unset.
            return Cmd;
        }
    }
}
