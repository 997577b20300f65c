/*
 * Groups shop-floor queries for routings, manufacturing order operations and a report keyed by a
 * Guid. Id lookups fill a throwaway DataSet and copy one column into an int array. Fill methods
 * load the caller's DataSet, and count queries become bools. Non-query statements report success
 * only when at least one row is affected. The FC02005 methods pass the caller's Guid to their
 * statements, so one Guid ties their calls together, but this class does not enforce any order
 * among them.
 */
using System;
using System.Data;
using SelsaRo.U8;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.SF.DAC
{
    public class DACSfc : DACObject
    {
        public DACSfc() : base() { }

        /// <summary>
        /// Copies the PartId column of every returned row, in row order, into an array of the same
        /// length. An empty result gives an empty array, and null comes back only when no PRouting
        /// table exists after the fill. Convert.ToInt32 accepts any numeric column type, unlike the
        /// unboxing casts used for scalars.
        /// </summary>
        public int[] GetCmnPRoutingPartIdBySharingId(int partId)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PartId", partId);
            DataSet ds = new DataSet();
            this._Fill(ds, "PRouting", "SF", "SQLCSfc", "GetCmnPRoutingPartIdBySharingId", EnumSqlFunctionType.SQLStatement, paras);
            if (!object.Equals(ds.Tables["PRouting"], null))
            {
                int[] partIds = new int[ds.Tables["PRouting"].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables["PRouting"].Rows)
                {
                    partIds[i] = Convert.ToInt32(row["PartId"]);
                    i++;
                }
                return partIds;
            }
            return null;
        }

        /// <summary>
        /// Same shape as GetCmnPRoutingPartIdBySharingId, but runs the ForDisuse statement key.
        /// </summary>
        public int[] GetCmnPRoutingPartIdBySharingIdForDisuse(int partId)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PartId", partId);
            DataSet ds = new DataSet();
            this._Fill(ds, "PRouting", "SF", "SQLCSfc", "GetCmnPRoutingPartIdBySharingIdForDisuse", EnumSqlFunctionType.SQLStatement, paras);
            if (!object.Equals(ds.Tables["PRouting"], null))
            {
                int[] partIds = new int[ds.Tables["PRouting"].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables["PRouting"].Rows)
                {
                    partIds[i] = Convert.ToInt32(row["PartId"]);
                    i++;
                }
                return partIds;
            }
            return null;
        }

        /// <summary>
        /// Reads the PRoutingId column instead of PartId; null comes back only when the fill leaves
        /// no PRouting table.
        /// </summary>
        public int[] GetPRoutingIdsByInvCode(string invCode)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@InvCode", invCode);
            DataSet ds = new DataSet();
            this._Fill(ds, "PRouting", "SF", "SQLCSfc", "GetPRoutingIdsByInvCode", EnumSqlFunctionType.SQLStatement, paras);
            if (!object.Equals(ds.Tables["PRouting"], null))
            {
                int[] pRoutingIds = new int[ds.Tables["PRouting"].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables["PRouting"].Rows)
                {
                    pRoutingIds[i] = Convert.ToInt32(row["PRoutingId"]);
                    i++;
                }
                return pRoutingIds;
            }
            return null;
        }


        /// <summary>
        /// Head is loaded only after Detail returns rows, and the Head count then replaces the
        /// Detail count as the result. For example, 5 detail rows and 1 head row return 1, while 0
        /// detail rows return 0 and Head is never filled.
        /// </summary>
        public int GetSFBFAllocate(DataSet ds,int transformId)
        {
            int rcc = -1;
            
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_transformid", transformId);
            try
            {
                rcc = this._Fill(ds, "Detail", "SF", "SQLCSfc", "GetSFBFAllocate", EnumSqlFunctionType.SQLStatement, paras);
                if (rcc > 0)
                {
                    rcc = this._Fill(ds, "Head", "SF", "SQLCSfc", "GetSFBFAllocate_Head", EnumSqlFunctionType.SQLStatement, paras);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return rcc;
        }


        /// <summary>
        /// Every condition is read from con by name and passed as it is. A missing key becomes a
        /// null parameter, because a Hashtable returns null for absent keys. The result is true
        /// when the statement reports one or more affected rows, so a run that touches nothing
        /// reports false.
        /// </summary>
        public bool FC02005(Hashtable con)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@SMoCode", con["SMoCode"]);
            paras.Add("@EMoCode", con["EMoCode"]);
            paras.Add("@SDeptCode", con["SDeptCode"]);
            paras.Add("@EDeptCode", con["EDeptCode"]);
            paras.Add("@SSoCode", con["SSoCode"]);
            paras.Add("@ESoCode", con["ESoCode"]);
            paras.Add("@SPSoCode", con["SPSoCode"]);
            paras.Add("@EPSoCode", con["EPSoCode"]);
            paras.Add("@SStartDate", con["SStartDate"]);
            paras.Add("@EStartDate", con["EStartDate"]);
            paras.Add("@SDueDate", con["SDueDate"]);
            paras.Add("@EDueDate", con["EDueDate"]);
            paras.Add("@SPartCode", con["SPartCode"]);
            paras.Add("@EPartCode", con["EPartCode"]);
            paras.Add("@Guid", con["Guid"]);
            paras.Add("@SoType", con["SoType"]);
            int rcc = this._ExecuteNonQuery("SF", "SQLCSfc", "FC02005", paras);
            if (rcc >= 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only the Guid is passed, and the result follows the same rule of at least one reported
        /// row.
        /// </summary>
        public bool CreateTableForFC02005(string guid)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", guid);

            int rcc = this._ExecuteNonQuery("SF", "SQLCSfc", "CreateTableForFC02005", paras);
            if (rcc >= 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Passes the Guid with a table code and a due date; the result follows the same row-count
        /// rule.
        /// </summary>
        public bool RefreshTableForFC02005(string guid,string tbcode, DateTime duedate)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", guid);
            paras.Add("@DueDate", duedate);
            paras.Add("@TbCode", tbcode);

            int rcc = this._ExecuteNonQuery("SF", "SQLCSfc", "RefreshTableForFC02005", paras);
            if (rcc >= 1)
                return true;
            else
                return false;
        }

        public int GetTableForFC02005(DataSet ds, string guid, bool flag)
        {
            int rcc = -1;

            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", guid);
            paras.Add("@OverLoad", flag);

            try
            {
                rcc = this._Fill(ds, "Detail", "SF", "SQLCSfc", "GetTableForFC02005", EnumSqlFunctionType.SQLStatement, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return rcc;
        }

        public int FC02005Tree(DataSet ds, string guid, int modid)
        {
            int rcc = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", guid);
            paras.Add("@MoDId", modid);
            try
            {
                rcc = this._Fill(ds, "Detail", "SF", "SQLCSfc", "FC02005Tree", EnumSqlFunctionType.SQLStatement, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rcc;
        }

        public int FC02005Detail(DataSet ds, string guid, int modid, int wcid, int resid)
        {
            int rcc = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", guid);
            paras.Add("@MoDId", modid);
            paras.Add("@WcId", wcid);
            paras.Add("@ResId", resid);
            try
            {
                rcc = this._Fill(ds, "Detail", "SF", "SQLCSfc", "FC02005Detail", EnumSqlFunctionType.SQLStatement, paras);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rcc;
        }

        /// <summary>
        /// Uses the same four values as FC02005Detail. A null result becomes 0, so no row and zero
        /// hours look the same here, unlike the -1 used by the resource lookups. A non-null value
        /// must be a boxed decimal.
        /// </summary>
        public decimal GetMoWorkHour(string guid, int modid, int wcid, int resid)
        {
            object ret;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", guid);
            paras.Add("@MoDId", modid);
            paras.Add("@WcId", wcid);
            paras.Add("@ResId", resid);
            ret = this._ExecuteScalar("SF", "SQLCSfc", "GetMoWorkHour", EnumSqlFunctionType.SQLStatement, paras);
            if (object.Equals(ret, null))
            {
                return 0;
            }
            else
            {
                return (decimal)ret;
            }
        }

        /// <summary>
        /// A null result becomes 0; otherwise the scalar must be a boxed int for the cast.
        /// </summary>
        public int GetTranscntByMoRoutingDId(int moRoutingDId) 
        {
            object ret;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingDId", moRoutingDId);
            ret = this._ExecuteScalar("SF", "SQLCSfc", "GetTranscntByMoRoutingDId", EnumSqlFunctionType.SQLStatement, paras);
            if (object.Equals(ret, null))
            {
                return 0;
            }
            else
            {
                return (int)ret;
            }
        }


        /// <summary>
        /// The filters come from con: the Guid, order line, work centre, resource and a start/end
        /// date. The MoroutingDId column is copied into the result, which is null only when no
        /// PRouting table is left after the fill.
        /// </summary>
        public int[] GetMoroutingDIds(Hashtable con)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Guid", con["Guid"]);
            paras.Add("@MoDId", con["MoDId"]);
            paras.Add("@WcId", con["WcId"]);
            paras.Add("@ResId", con["ResId"]);
            paras.Add("@StartDate", con["StartDate"]);
            paras.Add("@EndDate", con["EndDate"]);
            DataSet ds = new DataSet();
            this._Fill(ds, "PRouting", "SF", "SQLCSfc", "GetMoroutingDIds", EnumSqlFunctionType.SQLStatement, paras);
            if (!object.Equals(ds.Tables["PRouting"], null))
            {
                int[] moRDIds = new int[ds.Tables["PRouting"].Rows.Count];
                int i = 0;
                foreach (DataRow row in ds.Tables["PRouting"].Rows)
                {
                    moRDIds[i] = Convert.ToInt32(row["MoroutingDId"]);
                    i++;
                }
                return moRDIds;
            }
            return null;
        }


        /// <summary>
        /// The resource id is an ordinary parameter, while the id array travels in a separate
        /// Hashtable under the key Ids that _Fill receives alongside the parameters. A null or
        /// empty ids array is handed on as it is.
        /// </summary>
        public int FC02005List(DataSet ds, int[] ids, int resid)
        {
            int rcc = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@ResId", resid);
            Hashtable TempTable = new Hashtable();
            TempTable["Ids"] = ids;
            try
            {
                rcc = this._Fill(ds, "Detail", "SF", "SQLCSfc", "FC02005List", EnumSqlFunctionType.SQLStatement, paras, TempTable);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rcc;
        }


        public int GetMoRoutingDetails4Shift(DataSet ds, Hashtable con)
        {
            ExecuteParameters paras = new ExecuteParameters();
            // Each condition is copied from con by name, and a missing key becomes a null
            // parameter value.
            paras.Add("@MoClass", con["MoClass"]);
            paras.Add("@IsClosed", con["IsClosed"]);
            paras.Add("@SMoCode", con["SMoCode"]);
            paras.Add("@EMoCode", con["EMoCode"]);
            paras.Add("@SDeptCode", con["SDeptCode"]);
            paras.Add("@EDeptCode", con["EDeptCode"]);
            paras.Add("@SWcCode", con["SWcCode"]);
            paras.Add("@EWcCode", con["EWcCode"]);
            paras.Add("@SSoCode", con["SSoCode"]);
            paras.Add("@ESoCode", con["ESoCode"]);
            paras.Add("@SPSoCode", con["SPSoCode"]);
            paras.Add("@EPSoCode", con["EPSoCode"]);
            paras.Add("@SStartDate", con["SStartDate"]);
            paras.Add("@EStartDate", con["EStartDate"]);
            paras.Add("@SDueDate", con["SDueDate"]);
            paras.Add("@EDueDate", con["EDueDate"]);
            paras.Add("@SPartCode", con["SPartCode"]);
            paras.Add("@EPartCode", con["EPartCode"]);
            paras.Add("@SoType", con["SoType"]);
            paras.Add("@SMoSeq", con["SMoSeq"]);
            paras.Add("@EMoSeq", con["EMoSeq"]);
            paras.Add("@SReasonCode", con["SReasonCode"]);
            paras.Add("@EReasonCode", con["EReasonCode"]);
            paras.Add("@SMoTypeCode", con["SMoTypeCode"]);
            paras.Add("@EMoTypeCode", con["EMoTypeCode"]);
            paras.Add("@MoClassStd", con["MoClassStd"]);
            paras.Add("@MoClassNonStd", con["MoClassNonStd"]);
            paras.Add("@MoClassRept", con["MoClassRept"]);
            paras.Add("@SCustCode", con["SCustCode"]);
            paras.Add("@ECustCode", con["ECustCode"]);
            paras.Add("@Dispatched", con["Dispatched"]);
            paras.Add("@Dispatching", con["Dispatching"]);
            //数据权限
            Hashtable paraDataAuth = base._AddDataAuthControlParams(null);
            string strDeptCode = "";
            if (paraDataAuth != null)
            {
                strDeptCode = Convert.ToString(paraDataAuth["Department"]);
            }
            paras.Add("@v_DeptControl", strDeptCode);

            int rcc = this._Fill(ds, "MoRoutingDetails", "SF", "SQLCSfc", "GetMoRoutingDetails4Shift", EnumSqlFunctionType.SQLStatement, paras, paraDataAuth);

            return rcc;
        }

        /// <summary>
        /// A count above zero gives true. The scalar must be a boxed int, or the cast throws.
        /// </summary>
        public bool ExistSTInByMoDId(int modid)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", modid);
            int cnt = (int)this._ExecuteScalar("SF", "SQLCSfc", "GetSTInByMoDId", paras);
            return (cnt > 0);
        }

        /// <summary>
        /// Pur, Self, Sub and Plan are passed as four separate values next to the inventory code
        /// range.
        /// </summary>
        public int GetPartsWithNoRouting(DataSet ds, Hashtable con)
        {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@Pur", con["Pur"]);
            paras.Add("@Self", con["Self"]);
            paras.Add("@Sub", con["Sub"]);
            paras.Add("@Plan", con["Plan"]);
            paras.Add("@SInvCode", con["SInvCode"]);
            paras.Add("@EInvCode", con["EInvCode"]);

            return this._Fill(ds, "PartRouting", "SF", "SQLCSfc", "GetPartsWithNoRouting", EnumSqlFunctionType.SQLStatement, paras);
        }

        /// <summary>
        /// 根据工序计划单明细id查询工序被外协引用的单据数
        /// </summary>
        /// <param name="moRoutingDId">工序计划单明细ID</param>
        public bool IsSubFlagReferenceByMoRoutingDId(int moRoutingDId)
        {
            // The id is sent as @MoRDId, and any count above zero gives true.
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRDId", moRoutingDId);
            int cnt = (int)this._ExecuteScalar("SF", "SQLCSfc", "IsSubFlagReferenceByMoRoutingDId", param);
            return (cnt > 0);
        }

        /// <summary>
        /// 判断与该工序顺序在工序计划单中的顺序号相同的工序中是否有外协工序
        /// </summary>
        public bool IsExistSubFlagBetweenOpSeq(int moRoutingId, string opseq, string inopseq)
        {
            // Both operation sequence values are passed as strings, and a count above zero means
            // the statement found a match.
            ExecuteParameters param = new ExecuteParameters();
            param.Add("@MoRoutingId", moRoutingId);
            param.Add("@OpSeq", opseq);
            param.Add("@InOpSeq", inopseq);
            int cnt = (int)this._ExecuteScalar("SF", "SQLCSfc", "IsExistSubFlagBetweenOpSeq", param);
            return (cnt > 0);
        }
    }
}
