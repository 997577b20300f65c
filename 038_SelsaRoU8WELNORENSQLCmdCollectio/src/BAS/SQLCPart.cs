/*
 * Builds SqlCommand objects that read rows of the bas_part table, either by a single key or
 * through joins with BOM, ECN and production-order tables, each protected method returning a new
 * command with no connection set. Most methods declare typed parameters without values, leaving
 * the caller to assign them before running the command. The two Hashtable-driven methods instead
 * build their IN lists from an array at call time: one writes integers into the text, the other
 * binds one parameter per code with its value already set. Most selects share one column list
 * aliased to the bas_part field names, so callers reading by column name get the same shape; the
 * Free-field lookups and the InvCode lookup return narrower lists. No state is shared between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNOREN.SQLCmdCollection.BAS
{
    /// <summary>
    /// Holds no fields, and every factory method below is protected, so the commands are reached
    /// only through this type or a subclass.
    /// </summary>
    public class SQLCPart : SqlCmdCollection
    {
        public SQLCPart()
        {

        }

        protected SqlCommand _newDefaultSelectPart()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part with(nolock) where PartId = @PartId ";
            sqlcmd.Parameters.Add(new SqlParameter("@PartId", System.Data.SqlDbType.Int, 10));
            return sqlcmd;
        }

        protected SqlCommand _newGetIdByInvFree()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "select bas_part.PartId from bas_part where bas_part.InvCode = @InvCode and (bas_part.Free1 = '' or bas_part.Free1 = @Free1) and (bas_part.Free2 = '' or bas_part.Free2 = @Free2) and (bas_part.Free3 = '' or bas_part.Free3 = @Free3) and (bas_part.Free4 = '' or bas_part.Free4 = @Free4) and (bas_part.Free5 = '' or bas_part.Free5 = @Free5) and (bas_part.Free6 = '' or bas_part.Free6 = @Free6) and (bas_part.Free7 = '' or bas_part.Free7 = @Free7) and (bas_part.Free8 = '' or bas_part.Free8 = @Free8) and (bas_part.Free9 = '' or bas_part.Free9 = @Free9) and (bas_part.Free10 = '' or bas_part.Free10 = @Free10) ";
            sqlcmd.Parameters.Add(new SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20));
            // The text also names @Free1 through @Free10, which this method does not declare
            // itself; after @InvCode is added, the command is handed to
            // CommonCMDParameters.Add_InvFree.
            CommonCMDParameters.Add_InvFree(sqlcmd);
            return sqlcmd;
        }

        /// <summary>
        /// Uses the same filter as _newGetIdByInvFree but returns the part columns. Unlike the
        /// other part selects it has no DISTINCT, no lock hint and no BasMaxSupply column, so code
        /// that reads that column cannot use this command.
        /// </summary>
        protected SqlCommand _newGetPartDsByInvFree()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts, cBasEngineerFigNo as BasEngineerFigNo From bas_part where bas_part.InvCode = @InvCode and (bas_part.Free1 = '' or bas_part.Free1 = @Free1) and (bas_part.Free2 = '' or bas_part.Free2 = @Free2) and (bas_part.Free3 = '' or bas_part.Free3 = @Free3) and (bas_part.Free4 = '' or bas_part.Free4 = @Free4) and (bas_part.Free5 = '' or bas_part.Free5 = @Free5) and (bas_part.Free6 = '' or bas_part.Free6 = @Free6) and (bas_part.Free7 = '' or bas_part.Free7 = @Free7) and (bas_part.Free8 = '' or bas_part.Free8 = @Free8) and (bas_part.Free9 = '' or bas_part.Free9 = @Free9) and (bas_part.Free10 = '' or bas_part.Free10 = @Free10) ";
            sqlcmd.Parameters.Add(new SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20));
            CommonCMDParameters.Add_InvFree(sqlcmd);
            return sqlcmd;
        }

        /// <summary>
        /// Adds InvName by joining Inventory on the inventory code; the comma join acts as an inner
        /// join, so a bas_part row with no matching Inventory row is left out.
        /// </summary>
        protected SqlCommand _newGetPartDsByInvCode()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "select a.PartId, a.InvCode, b.cInvName as InvName, a.Free1, a.Free2, a.Free3, a.Free4, a.Free5, a.Free6, a.Free7, a.Free8, a.Free9, a.Free10 from bas_part a, Inventory b where a.InvCode = b.cInvCode and a.InvCode = @InvCode";
            sqlcmd.Parameters.Add(new SqlParameter("@InvCode", System.Data.SqlDbType.NVarChar, 20));
            return sqlcmd;
        }

        /// <summary>
        /// Writes the integer ids from param["PartIds"] into the IN list, so the returned command
        /// carries no parameters. For ids {5, 12} the loop builds "5 , 12 , ", the trim leaves "5 ,
        /// 12", and the WHERE clause becomes PartId IN ( 5 , 12 ).
        /// </summary>
        protected SqlCommand _newRetrieveByPartIds(System.Collections.Hashtable param)
        {
            string SQL = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part where PartId IN ( @@PartIds ) ";
            string strIdsIn = string.Empty;
            // The entry must be an int array; another type makes the cast throw, and a missing key
            // yields null, which makes the foreach throw.
            int[] ids = (int[])param["PartIds"];
            foreach (int id in ids)
            {
                strIdsIn += id.ToString() + " , ";
            }
            // Drops the trailing " , " (three characters). The array must hold at least one id:
            // with none, the string is still empty and Substring is asked for length -3, which
            // throws ArgumentOutOfRangeException.
            strIdsIn = strIdsIn.Substring(0, strIdsIn.Length - 3);
            // @@PartIds is only a text placeholder replaced here; it never reaches the server as a
            // parameter.
            SQL = SQL.Replace("@@PartIds", strIdsIn);
            return new SqlCommand(SQL);
        }

        protected SqlCommand _newRetrieveByInvCodes(System.Collections.Hashtable param)
        {
            string SQL = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part where InvCode IN ( @@InvCodes ) ";
            string strIdsIn = string.Empty;
            string[] ids = (string[])param["InvCodes"];
            SqlCommand cmd = new SqlCommand();
            int index = 0;
            foreach (string id in ids)
            {
                // The running index keeps the names unique, so a code that appears twice still
                // gets its own parameter.
                string paramName = "@InvCode" + index.ToString();
                strIdsIn += paramName + " , ";
                // No size is given, so the size is taken from each value when the command runs.
                SqlParameter invCodeParam = new SqlParameter(paramName, System.Data.SqlDbType.NVarChar);
                // A null code is sent as an empty string rather than as a database null, so it can
                // only match rows whose InvCode is blank.
                invCodeParam.Value = id ?? string.Empty;
                cmd.Parameters.Add(invCodeParam);
                index++;
            }
            // As in _newRetrieveByPartIds, an empty array leaves nothing to trim and Substring
            // throws.
            strIdsIn = strIdsIn.Substring(0, strIdsIn.Length - 3);
            SQL = SQL.Replace("@@InvCodes", strIdsIn);
            cmd.CommandText = SQL;
            return cmd;
        }

        /// <summary>
        /// Lists the parent parts of a BOM by matching bom_parent.ParentId to PartId.
        /// </summary>
        protected SqlCommand _newRetrieveParentByBomId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,bom_parent where bas_part.PartId = bom_parent.ParentId and bom_parent.BomId = @BomId ";
            // This constructor sets Int with size 4, input direction, not nullable, precision 10,
            // scale 0, source column BomId and the Original row version, with no value. The source
            // column and version only matter when the command runs from a data adapter over
            // DataRows.
            sqlcmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "BomId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        /// <summary>
        /// Lists the component parts of a BOM through bom_opcomponent.ComponentId; DISTINCT folds a
        /// part used in several component rows into one row.
        /// </summary>
        protected SqlCommand _newRetrieveComponentByBomId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,bom_OpComponent where bas_part.PartId = bom_opcomponent.ComponentId and bom_opcomponent.BomId = @BomId ";
            sqlcmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "BomId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        /// <summary>
        /// Reaches substitute parts in two steps: bom_opcomponentsub rows are tied to their
        /// component through OpComponentId, and that component row carries the BOM id being
        /// filtered on.
        /// </summary>
        protected SqlCommand _newRetrieveComponentSubByBomId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,bom_opcomponentsub,bom_OpComponent where bas_part.PartId = bom_opcomponentsub.PartId and bom_opcomponentsub.OpComponentId = bom_OpComponent.OpComponentId and bom_OpComponent.bomId = @BomId ";
            sqlcmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "BomId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        /// <summary>
        /// Returns the parts of a production order's detail rows, matched through
        /// mom_orderdetail.PartId.
        /// </summary>
        protected SqlCommand _newRetrieveByMoId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,mom_orderdetail where bas_part.PartId = mom_orderdetail.PartId and mom_orderdetail.MoId = @MoId ";
            sqlcmd.Parameters.Add(new SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "MoId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        /// <summary>
        /// Returns the parts allocated to one order detail line, matched through
        /// mom_moallocate.ComponentId rather than a PartId column.
        /// </summary>
        protected SqlCommand _newRetrieveByMoDId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,mom_moallocate where bas_part.PartId = mom_moallocate.ComponentId and mom_moallocate.MoDId = @MoDId ";
            sqlcmd.Parameters.Add(new SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "MoDId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        protected SqlCommand _newRetrieveEcnParentByBomId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,ecn_bom where bas_part.PartId = ecn_bom.ParentId and ecn_bom.eBomId = @BomId ";
            sqlcmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "BomId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        protected SqlCommand _newRetrieveEcnComponentByBomId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,ecn_opcomponent where bas_part.PartId = ecn_opcomponent.ComponentId and ecn_opcomponent.eBomId = @BomId ";
            sqlcmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "BomId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        /// <summary>
        /// Returns the substitute parts listed under ECN components for one eBomId; DISTINCT folds
        /// a part that substitutes in several components into one row.
        /// </summary>
        protected SqlCommand _newRetrieveEcnComponentSubByBomId()
        {
            SqlCommand sqlcmd = new SqlCommand();
            // This joins the substitute's OpComponentId to ecn_opcomponent.OpComponentId, like the
            // non-ECN query. Keep this pairing in step with the ECN
            // tables.
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part,ecn_opcomponentsub,ecn_opcomponent where bas_part.PartId = ecn_opcomponentsub.PartId and ecn_opcomponentsub.OpComponentId = ecn_opcomponent.OpComponentId and ecn_opcomponent.eBomId = @BomId ";
            sqlcmd.Parameters.Add(new SqlParameter("@BomId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 10, 0, "BomId", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }

        /// <summary>
        /// Finds parts by the cBasEngineerFigNo column, which the select returns under the alias
        /// BasEngineerFigNo. That alias is also the parameter's source column, so an adapter can
        /// fill it from a DataRow of this shape.
        /// </summary>
        protected SqlCommand _newRetrieveByEngineerFigNo()
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.CommandText = "SELECT DISTINCT bas_part.PartId as PartId, bas_part.InvCode as InvCode, bas_part.Free1 as Free1,bas_part.Free2 as Free2,bas_part.Free3 as Free3,bas_part.Free4 as Free4,bas_part.Free5 as Free5,bas_part.Free6 as Free6,bas_part.Free7 as Free7,bas_part.Free8 as Free8,bas_part.Free9 as Free9,bas_part.Free10 as Free10, bas_part.SafeQty as SafeQty,bas_part.MinQty as MinQty,bas_part.MulQty as MulQty, bas_part.FixQty as FixQty,bas_part.DrawCode as  DrawCode, bas_part.Ufts as Ufts , cBasEngineerFigNo as BasEngineerFigNo,fBasMaxSupply as BasMaxSupply FROM bas_part WHERE cBasEngineerFigNo = @EngineerFigNo";
            // NVarChar with size 60; a longer value is cut to that size when it is sent.
            sqlcmd.Parameters.Add(new SqlParameter("@EngineerFigNo", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 10, 0, "BasEngineerFigNo", System.Data.DataRowVersion.Original, null));
            return sqlcmd;
        }
    }
}
