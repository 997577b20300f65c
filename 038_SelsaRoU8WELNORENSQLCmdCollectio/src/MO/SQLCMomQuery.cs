/*
 * Builds the SqlCommand objects behind the job order query: a list query that runs a stored
 * procedure with begin/end range filters, and two plain SELECTs that read one order line's
 * material allocations and its routing operations. No command gets a connection or a value here;
 * the caller sets the parameter values, attaches a connection and executes. Both detail reads take
 * the same Int parameter @MoDId, so one order line id can be set on either.
 */
using System;
namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.MO
{
    using System;
    using System.Text;
    using System.Data.SqlClient;
    using SelsaRo.U8.WELNOREN.DAC;

    public class SQLCMomQuery : SqlCmdCollection
    {
        #region  作业单查询
        /// <summary>
        /// 构建作业单查询ListData
        /// </summary>
        /// <returns></returns>
        public SqlCommand _newGetMO03005ListData()
        {
            StringBuilder sb = new StringBuilder();


            // The pieces join to "exec Usp_MO_GetMO03005QueryData  " and the arguments follow as
            // positional variables. Their order in the text must match the procedure's parameter
            // list, while the order in which parameters are added below does not matter because
            // they are matched by name.
            sb.Append("exec " + "Usp_" + "MO_" + "GetMO03005QueryData  ");
            sb.Append("@MoClass1,");
            sb.Append("@MoClass2,");
            sb.Append("@MoClass3,");
            sb.Append("@IsClose,");
            sb.Append("@SMoCode,");//作业单Begin
            sb.Append("@EMoCode,");//作业End
            sb.Append("@SInvCode,");//部件电子料件Begin
            sb.Append("@EInvCode,");//部件电子料件End
            sb.Append("@SDeptCode,");//部门Begin
            sb.Append("@EDeptCode,");//部门End
            sb.Append("@SStartDate,");//开工日期Begin
            sb.Append("@EStartDate,");//开工日期End
            sb.Append("@SDueDate,");//完工日期Begin
            sb.Append("@EDueDate,");//完工日期End
            sb.Append("@SProLine,");//生产线Begin
            sb.Append("@EProLine,");//生产线End
            sb.Append("@SSoCode,");//销售订单Begin
            sb.Append("@ESoCode,");//销售订单End
            sb.Append("@SExCode,");//项目Begin
            sb.Append("@EExCode,");//项目End
            sb.Append("@SMoTypeCode,");//MO类型Begin
            sb.Append("@EMoTypeCode,");//MO类型End
            sb.Append("@SReasonCode,");//变更原因Begin
            sb.Append("@EReasonCode,");//变更原因End
            sb.Append("@v_str1,");
            // The last argument has no trailing comma, which closes the argument list.
            sb.Append("@v_str2");//参数2

            SqlCommand sqCmd = new SqlCommand(sb.ToString());

            // Every one of the 26 variables in the text gets a parameter below, and all values are
            // left for the caller. The seriate call turns "@MoClass", 1, 3 into @MoClass1 to
            // @MoClass3 as TinyInt.
            CommonCMDParameters.Add_SeriateQueryParam(sqCmd, "@MoClass", 1, 3, System.Data.SqlDbType.TinyInt, 1);
            CommonCMDParameters.Add_QueryParam(sqCmd, "@IsClose", System.Data.SqlDbType.Bit, 1);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SMoCode", "@EMoCode" }, System.Data.SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SDeptCode", "@EDeptCode" }, System.Data.SqlDbType.NVarChar, 12);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SInvCode", "@EInvCode" }, System.Data.SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SProLine", "@EProLine" }, System.Data.SqlDbType.NVarChar, 8);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SSoCode", "@ESoCode", "@SExCode", "@EExCode" }, System.Data.SqlDbType.NVarChar, 30);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SStartDate", "@EStartDate", "@SDueDate", "@EDueDate" }, System.Data.SqlDbType.DateTime, 8);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SReasonCode", "@EReasonCode" }, System.Data.SqlDbType.NVarChar, 10);
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@SMoTypeCode", "@EMoTypeCode" }, System.Data.SqlDbType.NVarChar, 2);
            // The two free-form string arguments take the widest NVarChar size, 4000.
            CommonCMDParameters.Add_QueryParam(sqCmd, new string[] { "@v_str1", "@v_str2" }, System.Data.SqlDbType.NVarChar, 4000);

            return sqCmd;
        }


        /// <summary>
        /// 构建作业单查询MoAllocatesData
        /// </summary>
        /// <returns></returns>
        public SqlCommand _newGetMO03005MoAllocatesData()
        {
            StringBuilder sb = new StringBuilder();

            // Returns one row per allocation of order line @MoDId, ordered by SortSeq. Inventory
            // and bas_part are inner joins, so an allocation with no matching item or part is
            // dropped; the order detail, routing and unit joins are optional. DOpDesc prefers the
            // order routing step's description over the product routing's. DEndQty is the full Qty
            // when FVFlag is 0 with WIPType 1 or 2, or when MrpQty is 0, which keeps the ratio
            // from dividing by zero. Otherwise it is Qty × QualifiedInQty / MrpQty, e.g. 500 × 40
            // / 100 = 200, and with IssQty 250, DDiffQty is 50.
            sb.Append(@"SELECT MoId=d.MoId,MoDId=d.MoDId,AllocateId=m.AllocateId,ComponentId=m.ComponentId, DSortSeq = m.SortSeq,DOpSeq = m.OpSeq,DOpDesc = coalesce(sfc_moroutingdetail.Description,sfc_proutingdetail.Description), DInvCode = m.InvCode,DInvAddCode = ic.cInvAddCode,DInvName = ic.cInvName,DInvStd = ic.cInvStd,m.Free1 AS DInvFree_1,m.Free2 AS DInvFree_2,m.Free3 AS DInvFree_3, m.Free4 AS DInvFree_4,m.Free5 AS DInvFree_5,m.Free6 AS DInvFree_6,m.Free7 AS DInvFree_7,m.Free8 AS DInvFree_8,m.Free9 AS DInvFree_9,m.Free10 AS DInvFree_10, m.Define22 as DDefine_22,m.Define23 as DDefine_23,m.Define24 as DDefine_24,m.Define25 as DDefine_25,m.Define26 as DDefine_26,m.Define27 as DDefine_27, m.Define28 as DDefine_28,m.Define29 as DDefine_29,m.Define30 as DDefine_30,m.Define31 as DDefine_31,m.Define32 as DDefine_32,m.Define33 as DDefine_33, m.Define34 as DDefine_34,m.Define35 as DDefine_35,m.Define36 as DDefine_36,m.Define37 as DDefine_37,DUnitCode = ic.cComUnitCode,DUnitName = C.cComUnitName, DBasEngineerFigNo = bb.cBasEngineerFigNo,DByproductFlag= convert(tinyint,m.ByproductFlag),DProductType = m.ProductType,DQty = m.Qty,DIssQty = m.IssQty, DEndQty = case when (m.FVFlag = 0 and m.WIPType in(1,2)) or d.MrpQty = 0 then m.Qty else  d.QualifiedInQty/d.MrpQty * m.Qty end  ,DDiffQty = m.IssQty - case when (m.FVFlag = 0 and m.WIPType in(1,2)) or d.MrpQty = 0 then m.Qty else  d.QualifiedInQty/d.MrpQty * m.Qty end, DRemark = m.Remark,DInvDefine_1 = ic.cInvDefine1, DInvDefine_2 = ic.cInvDefine2,DInvDefine_3 = ic.cInvDefine3,DInvDefine_4 = ic.cInvDefine4,DInvDefine_5 = ic.cInvDefine5,DInvDefine_6 = ic.cInvDefine6,DInvDefine_7 = ic.cInvDefine7,DInvDefine_8 = ic.cInvDefine8,DInvDefine_9 = ic.cInvDefine9,DInvDefine_10 = ic.cInvDefine10,DInvDefine_11 = ic.cInvDefine11,DInvDefine_12 = ic.cInvDefine12,DInvDefine_13 = ic.cInvDefine13,DInvDefine_14 = ic.cInvDefine14,DInvDefine_15 = ic.cInvDefine15,DInvDefine_16 = ic.cInvDefine16 FROM mom_moallocate m left outer join mom_orderdetail as d  with (nolock) on m.modid=d.modid left outer join sfc_proutingdetail with (nolock) on sfc_proutingdetail.PRoutingId = d.RoutingId and sfc_proutingdetail.OpSeq=m.OpSeq left outer join sfc_morouting with (nolock) on sfc_morouting.MoDId = d.MoDId left outer join sfc_moroutingdetail with (nolock) on sfc_moroutingdetail.OpSeq = m.OpSeq and sfc_morouting.MoRoutingId = sfc_moroutingdetail.MoRoutingId inner join Inventory as ic with (nolock) on ic.cInvCode = m.InvCode inner join bas_part as bb with (nolock) on bb.PartId = m.ComponentId left outer join ComputationUnit as c with (nolock) on c.cComunitCode = ic.cComUnitCode WHERE m.MoDId = @MoDId ORDER BY m.SortSeq ");
            SqlCommand sqCmd = new SqlCommand(sb.ToString());
            CommonCMDParameters.Add_QueryParam(sqCmd, "@MoDId", System.Data.SqlDbType.Int, 4);

            return sqCmd;
        }


        /// <summary>
        /// 构建作业单查询MoRoutingsData
        /// </summary>
        /// <returns></returns>
        public SqlCommand _newGetMO03005MoRoutingsData()
        {
            StringBuilder sb = new StringBuilder();

            // Returns one row per operation of the line's own routing; the inner joins to
            // sfc_morouting and sfc_moroutingdetail mean a line without one gives no rows, while
            // the product routing, work center, vendor and unit joins are optional. DAuxQty
            // divides the line Qty by ChangeRate (120 / 12 = 10), and DUnFinishQty is MrpQty less
            // QualifiedQty (100 − 60 = 40). Rows sort by operation number, taking the order
            // routing's OpSeq first, then by SortSeq.
            sb.Append(@"SELECT MoId=d.MoId,MoDId=d.MoDId,MoRoutingId =sfc_moroutingdetail.MoRoutingId ,DSortSeq =d.SortSeq,MoRoutingDId=sfc_moroutingdetail.MoRoutingDId,DOpSeq = coalesce(sfc_moroutingdetail.Opseq,sfc_proutingdetail.OpSeq),DOpDesc = coalesce(sfc_moroutingdetail.Description,sfc_proutingdetail.Description), DWcCode = sfc_workcenter.WcCode,DWcDesc =sfc_workcenter.Description,DSubFlag=sfc_moroutingdetail.SubFlag,DVendorCode=sfc_moroutingdetail.SVendorCode, DVendorName =Vendor.cVenName,DVendorShortName = Vendor.cVenAbbName,DReportPoint=sfc_moroutingdetail.ReportFlag,DAuxUnitName=pu.cComUnitName, DChangeRate=sfc_moroutingdetail.ChangeRate,DAuxQty=(d.Qty / sfc_moroutingdetail.ChangeRate),DStartDate=sfc_moroutingdetail.StartDate,DDueDate = sfc_moroutingdetail.DueDate, DMachiningQty =sfc_moroutingdetail.BalMachiningQty,DDeclareQty = sfc_moroutingdetail.BalDeclareQty,DQualifiedQty=sfc_moroutingdetail.BalQualifiedQty, DRefusedQty =sfc_moroutingdetail.BalRefusedQty,DScrapQty = sfc_moroutingdetail.BalScrapQty,DFinishQty = sfc_moroutingdetail.QualifiedQty,DTotRefusedQty = sfc_moroutingdetail.RefusedQty, DTotScrapQty = sfc_moroutingdetail.ScrapQty,DUnFinishQty = d.MrpQty - sfc_moroutingdetail.QualifiedQty FROM mom_orderdetail d inner join sfc_morouting with (nolock) on sfc_morouting.MoDId = d.MoDId inner join sfc_moroutingdetail with (nolock) on sfc_morouting.MoRoutingId = sfc_moroutingdetail.MoRoutingId left outer join sfc_proutingdetail with (nolock) on sfc_proutingdetail.PRoutingId = d.RoutingId and sfc_moroutingdetail.OpSeq = sfc_proutingdetail.OpSeq left outer join sfc_workcenter with (nolock) on sfc_moroutingdetail.WcId =sfc_workcenter.WcId left outer join Vendor with (nolock) on Vendor.cVenCode = sfc_moroutingdetail.SVendorCode left outer join ComputationUnit as pu with (nolock) on sfc_moroutingdetail.AuxUnitCode = pu.cComunitCode WHERE d.MoDId = @MoDId ORDER BY coalesce(sfc_moroutingdetail.Opseq,sfc_proutingdetail.OpSeq),d.SortSeq ");
            SqlCommand sqCmd = new SqlCommand(sb.ToString());
            CommonCMDParameters.Add_QueryParam(sqCmd, "@MoDId", System.Data.SqlDbType.Int, 4);

            return sqCmd;
        }

        #endregion
    }
}
