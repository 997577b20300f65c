/*
 * Builds SqlCommands for bom_cbom headers and their components. One lists the CustBomId values
 * under a parent part, one reads a single entry's component rows joined with inventory and unit
 * data, and one counts rows using a given Code. Each method returns a new text command whose typed
 * parameters the caller must fill.
 */
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;//这个名字空间不建议多应该使用,下同

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BO
{
    /// <summary>
    /// 处理CBom的SQlCmdCollection
    /// </summary>
    public class SQLCCBom : SqlCmdCollection
    {
        //根据BomId获取一套成品对应的CBom 		
        protected SqlCommand _newGetCBomIdsByParentId()
        {
            // Rows with a NULL Code are left out; the result can hold many CustBomId values or
            // none.
            SqlCommand cmd = new SqlCommand("select CustBomId FROM bom_cbom WHERE ( ParentId = @PartId ) AND ( Code is not null ) ");
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PartId", System.Data.SqlDbType.Int, 10));
            return cmd;
        }

        //根据BOMId得到构成件信息
        protected SqlCommand _newGetATOComponentDsInterface()
        {
            SqlCommand cmd = null;
            // The component join binds b.CustBomId directly to @BomId, and the WHERE limits h to
            // the same id, so each component row pairs with that one header. Inner joins drop
            // components that lack a part, inventory or unit row. The auxiliary unit uses a left
            // join, so AuxUnitName is NULL when none exists. BomId is always returned as the
            // constant 0.
            cmd = new SqlCommand("select h.ParentId as parent,h.Code,h.Description," +
            "CompId=b.ComponentId,b.OpSeq," +
            "InvCode=i.cInvCode,InvAddCode=i.cInvAddCode,InvName=i.cInvName,InvStd=i.cInvStd,a.Free1,a.Free2," +
            "a.Free3,a.Free4,a.Free5,a.Free6,a.Free7,a.Free8,a.Free9,a.Free10," +
            "InvDefine1=i.cInvDefine1,InvDefine2=i.cInvDefine2,InvDefine3=i.cInvDefine3," +
            "InvDefine4=i.cInvDefine4,InvDefine5=i.cInvDefine5,InvDefine6=i.cInvDefine6," +
            "InvDefine7=i.cInvDefine7,InvDefine8=i.cInvDefine8,InvDefine9=i.cInvDefine9," +
            "InvDefine10=i.cInvDefine10,InvDefine11=i.cInvDefine11,InvDefine12=i.cInvDefine12," +
            "InvDefine13=i.cInvDefine13,InvDefine14=i.cInvDefine14,InvDefine15=i.cInvDefine15," +
            "InvDefine16=i.cInvDefine16," +
            "UnitId=i.cComUnitCode,UnitName=c.cComUnitName," +
            "FVQty=b.FVFlag,ParentScrp=b.ParentScrap,CompScrp=b.CompScrap,WIPType=b.WIPType," +
            "b.BaseQtyN,b.BaseQtyD,b.Offset,WhCode," +
            "Qty=b.Qty,CustBomId=b.CustBomId,BomId=0," +
            "b.ByProductFlag,b.AccuCostFlag,b.OpComponentId," +
            "AuxUnitCode=b.AuxUnitCode,AuxUnitName=c1.cComUnitName,b.ChangeRate,b.AuxBaseQtyN,b.AuxQty," +
            "b.ProductType,b.remark from bom_cbom h inner join bom_cbomcomponent b on b.CustBomId=@BomId " +
            "inner join bas_part a on b.ComponentId=a.PartId inner join inventory i on a.InvCode=i.cInvCode " +
            "inner join ComputationUnit c on i.cComUnitCode  = c.cComunitCode " +
            "left outer join ComputationUnit c1 on b.AuxUnitCode = c1.cComunitCode " +
            "where h.CustBomId=@BomId");
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BomId", System.Data.SqlDbType.Int, 10));
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Scale", System.Data.SqlDbType.Int, 10));
            return cmd;
        }

        protected SqlCommand _newIsCodeExist()
        {
            // Returns one row with cnt, where 0 means the code is unused. @Code is NVarChar(10),
            // so longer strings are truncated before the comparison.
            SqlCommand cmd = new SqlCommand("select count(1) as cnt FROM bom_cbom WHERE Code = @Code");
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Code", System.Data.SqlDbType.NVarChar, 10));
            return cmd;
        }
    }
}
