/*
 * Reads master production scheduling data. Each public method packs its arguments into an
 * ExecuteParameters collection and runs a named SQL entry through the inherited _Fill,
 * _ExecuteScalar or _ExecuteNonQuery helpers. The arguments come as loose values, a Hashtable of
 * named entries, or arrays, and the entries come from "SQLCMps", with one call using
 * "SQLCSchedule". Fill methods either write into a caller-supplied DataSet or DataTable and return
 * the helper's count, or build and return a new DataSet. Scalar methods turn a null result into
 * -1, DateTime.MinValue or an empty string. Several queries come in pairs chosen by
 * EnumScheduleVersion, and the MP04011 tracking methods share one query told apart by a numeric
 * code.
 */
using System;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.DAC
{

    /// <summary>
    /// U8 MPS DAC
    /// </summary>
    public partial class DACMps : DACObject
    {
        /// <summary>
        /// 获取需求单货品情况,参照
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public System.Int32 GetNetDemandById(DataSet ds, int[] demandId)
        {
            // Count starts at 0 rather than -1 because the batched branch below adds each batch's
            // _Fill result to it, while the single-call branch simply overwrites it.
            int Count = 0;
            int length = 0;
            string Ids = "";

            // Paras stays empty for every _Fill call in this method. The id list travels only in
            // ParaHash under the key "Ids", as parenthesised comma-separated text rather than as a
            // typed parameter.
            ExecuteParameters Paras = new ExecuteParameters();
            Hashtable ParaHash = new Hashtable();

            // Builds the list without a trailing comma: the first id is written alone and every
            // later one is prefixed with ",". For demandId {5, 7, 9} this gives "5,7,9". An empty
            // array leaves Ids as "", so the entry below becomes "()".
            length = demandId.Length;
            if (length > 0)
            {
                Ids += demandId[0].ToString();

                for (int i = 1; i < length; ++i)
                {
                    Ids += "," + demandId[i].ToString();
                }
            }

            // The stored value wraps the list in parentheses, e.g. "(5,7,9)", so the batch text
            // can use it as a ready-made value list.
            ParaHash.Add("Ids", "(" + Ids + ")");

            //当截取IDs数量过大时，转换的SQL语句达到一定长度时，
            //带入参数后语句超出MSSQL2005可以执行长度的临界值，出现语句无效的异常。
            //在此控制一下长度。
            if (Ids.Length < 40000)
            {
                // A short list goes in one call; the rows go to the "CMps" table of ds and the
                // helper's count is returned directly.
                Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(),
                                  "SQLCMps", "GetNetDemandById", EnumSqlFunctionType.BatchSqlString, 
                                  Paras, ParaHash);
            }
            else
            {
                // The long list is rebuilt from scratch in blocks of at most 1000 ids. Each block
                // gets its own Hashtable and its own _Fill into the same "CMps" table of ds.
                Ids = "";
                for (int i = 0; i < length; ++i)
                {
                    Ids += demandId[i].ToString() + ",";

                    // A block closes at the 1000th id of its run (i % 1000 == 999) or at the last
                    // id. For 2500 ids, blocks close at i = 999, 1999 and 2499, giving sizes 1000,
                    // 1000 and 500.
                    if ((i % 1000) == (999) || (length - 1) == i)
                    {
                        // Every id was appended with a trailing comma, so the last character is
                        // cut before wrapping. A block is never empty here, because it only closes
                        // right after an id was appended.
                        Ids = Ids.Substring(0, Ids.Length - 1);
                        ParaHash = new Hashtable();
                        ParaHash.Add("Ids", "(" + Ids + ")");

                        Count += _Fill(ds, "CMps", EnumProduct.MPS.ToString(), 
                                           "SQLCMps", "GetNetDemandById", EnumSqlFunctionType.BatchSqlString, 
                                           Paras, ParaHash);

                        // Clearing Ids starts the next block empty; without it, ids of earlier
                        // blocks would be sent again with the next one.
                        Ids = "";
                    }
                }
            }
            // Returns the single call's count, or the sum of the block counts when the list was
            // split.
            return Count;
        }

        public System.Data.DataTable GetInventoryByPartIds(int[] partId)
        {
            // An empty array returns null before any query is run.
            if (partId.Length < 1)
                return null;

            DataTable ds = new DataTable("CMps");
            for (int i = 0; i < partId.Length; i++)
            {
                // A fresh parameter collection is built for each id. The count returned by each
                // _Fill is not kept; only the table's final Rows.Count decides the result.
                ExecuteParameters Paras = new ExecuteParameters();
                Paras.Add("@partId", partId[i]);

                _Fill(ds, EnumProduct.MPS.ToString(), "SQLCMps",
                      "GetInventoryByPartIds", EnumSqlFunctionType.BatchSqlString, Paras);
            }

            // Zero rows is reported as null rather than as an empty table.
            if (ds.Rows.Count > 0)
            {
                return ds;
            }
            return null;
        }

        /// <summary>
        /// 是否预测方案存在计划版本
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int ISFOExistByFVId(int id)
        {
            // Runs the ISFOExistByFVId scalar query for @id and unboxes the result straight to
            // int, so the query has to yield an int. Unlike GetRefDoId, no null-to-minus-one
            // mapping is done here.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@id", id);
            int I = (int)_ExecuteScalar(EnumProduct.MPS.ToString(),
                                      "SQLCMps", "ISFOExistByFVId", EnumSqlFunctionType.BatchSqlString, Paras);

            return I;

        }

        /// <summary>
        /// 是否被存在预测方案引用
        /// </summary>
        /// <param name="id"></param>
        /// <returns> -1 否则 返回 预测方案标识</returns>
        public int ISFVIdBeReferenced(int id)
        {
            // Same shape as ISFOExistByFVId: the scalar is cast directly to int, so the -1 "not
            // referenced" value named in the summary has to come from the query itself.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@id", id);
            int I = (int)_ExecuteScalar(EnumProduct.MPS.ToString(),
                                      "SQLCMps", "ISFVIdBeReferenced", EnumSqlFunctionType.BatchSqlString, Paras);

            return I;

        }

        /// <summary>
        /// 是否被存在预测方案明细引用
        /// </summary>
        /// <param name="id"></param>
        /// <returns> -1 否则 返回预测方案id</returns>
        public int ISFOIdBeReferenced(int id)
        {
            // Returns the scalar in a single expression. As above, the cast needs an int result,
            // and the documented -1 is produced by the query, not by this code.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@id", id);
            return (int)_ExecuteScalar(EnumProduct.MPS.ToString(),
                                      "SQLCMps", "ISFOIdBeReferenced", EnumSqlFunctionType.BatchSqlString, Paras);
        }

        /// <summary>
        /// 是否被存在预测方案计划明细引用
        /// </summary>
        /// <param name="id"></param>
        /// <returns>-1 否则 返回 预测方案计划明细id</returns>
        public int ISFODIdBeReferenced(int id)
        {
            // Same pattern for the plan-detail check: one @id parameter, and the scalar is cast to
            // int with -1 coming from the query.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@id", id);
            return (int)_ExecuteScalar(EnumProduct.MPS.ToString(),
                                      "SQLCMps", "ISFODIdBeReferenced", EnumSqlFunctionType.BatchSqlString, Paras);
        }

        /// <summary>
        /// 获取时区 
        /// </summary>
        /// <param name="id">货品id</param>
        /// <param name="sDate">计划期开始时间</param>
        /// <param name="eDate">计划期结束时间</param>
        /// <returns></returns>
        public DataTable USP_MP_TimeBucket(int id, DateTime sDate, DateTime eDate)
        {
            // Fills a fresh table with the time buckets for one item between sDate and eDate. It
            // returns null rather than an empty table when nothing matched, so callers must test
            // for null.
            DataTable dt = new DataTable();
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@id", id);
            Paras.Add("@sDate", sDate);
            Paras.Add("@eDate", eDate);

            _Fill(dt, EnumProduct.MPS.ToString(),
                                      "SQLCMps", "USP_MP_TimeBucket", EnumSqlFunctionType.BatchSqlString, Paras);

            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            return null;
        }

        /// <summary>
        /// 预测方案ids
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public int[] MP04004GetIds(Hashtable ParasHt)
        {
            // Each Hashtable entry is unboxed with an exact cast. The code entries must be strings
            // or null, ActiveFlag a boxed bool and PlanType a boxed int. A missing ActiveFlag or
            // PlanType, or a value boxed as another type, throws at the cast.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@sPlanCode", (string)ParasHt["sPlanCode"]);
            Paras.Add("@ePlanCode", (string)ParasHt["ePlanCode"]);
            Paras.Add("@sReasonCode", (string)ParasHt["sReasonCode"]);
            Paras.Add("@eReasonCode", (string)ParasHt["eReasonCode"]);
            Paras.Add("@ActiveFlag", (bool)ParasHt["ActiveFlag"]);
            Paras.Add("@PlanType", (int)ParasHt["PlanType"]);

            DataTable dt = new DataTable();
            _Fill(dt, EnumProduct.MPS.ToString(), 
                      "SQLCMps", "MP04004GetIds", EnumSqlFunctionType.BatchSqlString, Paras);

            // No rows gives null, not an empty array.
            if (dt.Rows.Count == 0)
                return null;

            // Copies column 0 of each row in row order, so the array length equals the row count.
            // That column must hold a boxed int for the cast below to succeed.
            Int32[] intIds = new Int32[dt.Rows.Count];

            for (Int32 i = 0; i < dt.Rows.Count; i++)
            {
                intIds[i] = (int)dt.Rows[i][0];
            }

            return intIds;
        }

        /// <summary>
        /// 单据追踪 
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public System.Int32 MP05003(DataSet ds, string sel, string sDocCode, string eDocCode, int sDocSeq, int eDocSeq)
        {
            // The -1 start value is always replaced by _Fill's count. The document-tracking rows
            // go to the "CMps" table of the caller's DataSet, filtered by sel and the document
            // code and sequence ranges.
            int Count = -1;

            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@sel", sel);
            Paras.Add("@sDocCode", sDocCode);
            Paras.Add("@eDocCode", eDocCode);
            Paras.Add("@sDocSeq", sDocSeq);
            Paras.Add("@eDocSeq", eDocSeq);
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(), 
                              "SQLCMps", "MP05003", EnumSqlFunctionType.BatchSqlString, 
                              Paras);
          
            return Count;
        }

        /// <summary>
        /// 预测方案较订单  
        /// </summary>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public DataSet MP05004(Hashtable Paras)
        {
            // Builds a new DataSet and fills a table named "MP05004" from sixteen parameters.
            // Every listed key must exist with its exact boxed type (bool for the flags, DateTime
            // for AuditDate, decimal for Qty, string for the codes), or the cast throws.
            DataSet Ds = new DataSet();
            ExecuteParameters ExePara = new ExecuteParameters();
            ExePara.Add("@v_PlanCode",(string)Paras["PlanCode"]);
            ExePara.Add("@v_Mom",(bool)Paras["Mom"]);
            ExePara.Add("@v_Sub",(bool)Paras["Sub"]);
            ExePara.Add("@v_Pur",(bool)Paras["Pur"]);
            ExePara.Add("@v_Plan",(bool)Paras["Plan"]);
            ExePara.Add("@v_Status1",(bool)Paras["Status1"]);
            ExePara.Add("@v_Status2",(bool)Paras["Status2"]);
            ExePara.Add("@v_Status3",(bool)Paras["Status3"]);
            ExePara.Add("@v_Status4",(bool)Paras["Status4"]);
            ExePara.Add("@v_Status5",(bool)Paras["Status5"]);
            ExePara.Add("@v_Status6",(bool)Paras["Status6"]);
            ExePara.Add("@v_Status7", (bool)Paras["Status7"]);
            ExePara.Add("@v_AuditDate",(DateTime)Paras["AuditDate"]);
            // Qty must be boxed as decimal; a boxed int or double here raises InvalidCastException
            // even though the number itself would convert.
            ExePara.Add("@v_Qty", (decimal)Paras["Qty"]);
            ExePara.Add("@v_SInvCode",(string)Paras["SInvCode"]);
            ExePara.Add("@v_EInvCode", (string)Paras["EInvCode"]);
           
            // The fill count is not returned; the caller reads the "MP05004" table of the returned
            // DataSet instead.
            _Fill(Ds,"MP05004" ,EnumProduct.MPS.ToString(),"SQLCMps", "MP05004", EnumSqlFunctionType.BatchSqlString,
                      ExePara);

            return Ds;

            
        }

        /// <summary>
        /// 根据需求Id 得到预测方案明细计划表Id
        /// </summary>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int GetRefDoId(Hashtable Paras)
        {
            DataSet Ds = new DataSet();
            object obj = -1;
            ExecuteParameters ExePara = new ExecuteParameters();
            // RefDocDId and ExternalFlag are unboxed exactly, but DemType goes through
            // Convert.ToInt16. So DemType may be any boxed number that fits in a short, such as a
            // byte or an int holding 3, and it is always sent as a short.
            ExePara.Add("@RefDocDId", (int)Paras["RefDocDId"]);
            ExePara.Add("@DemType", Convert.ToInt16(Paras["DemType"]));
            ExePara.Add("@ExternalFlag", (bool)Paras["ExternalFlag"]);

            obj = _ExecuteScalar(EnumProduct.MPS.ToString(), "SQLCMps",
                           "GetRefDoId", EnumSqlFunctionType.BatchSqlString, ExePara);
            // A null scalar becomes -1; any other result must be a boxed int.
            if (obj == null)
                return -1;
            return (int)obj;
        }

        /// <summary>
        /// 获取需求单ID
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="soDId"></param>
        /// <param name="soType"></param>
        /// <returns></returns>
        public System.Int32 GetNetDemandIdBySoDId(DataTable dt, int soDId , int soType )
        {
            // Fills the caller's DataTable with the demand ids for one order detail and order
            // type. The count from _Fill replaces the -1 start value and is returned.
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@soDId", soDId);
            Paras.Add("@soType", soType);
          
            Count = _Fill(dt, EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetNetDemandIdBySoDId", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }
        
        /// <summary>
        /// 获取预测方案ID
        /// </summary>
        /// <param name="fdId"></param>
        /// <returns></returns>
        public int GetFOIdByFDataId(int fdId)
        {
            // Looks up the forecast id for one forecast data id. A null scalar becomes -1, and any
            // other result must be a boxed int.
            object obj;

            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@fdId", fdId);
            obj = _ExecuteScalar(EnumProduct.MPS.ToString(), "SQLCMps",
                           "GetFOIdByFDataId", EnumSqlFunctionType.BatchSqlString, Paras);
            if (obj == null)
                return -1;
            return (int)obj;
        }

        
        /// <summary>
        /// 按存货获取需求单ID
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="flag"></param>
        /// <param name="sInvCode"></param>
        /// <param name="eInvCode"></param>
        /// <param name="sInvFree"></param>
        /// <param name="eInvFree"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <param name="sSoCode"></param>
        /// <param name="sSoSeq"></param>
        /// <param name="eSoCode"></param>
        /// <param name="eSoSeq"></param>
        /// <param name="sExCode"></param>
        /// <param name="sExSeq"></param>
        /// <param name="eExCode"></param>
        /// <param name="eExSeq"></param>
        /// <param name="sPerson"></param>
        /// <param name="ePerson"></param>
        /// <param name="sDept"></param>
        /// <param name="eDept"></param>
        /// <param name="sCustCode"></param>
        /// <param name="eCustCode"></param>
        /// <returns></returns>
        public int GetDemandIdByInv(DataSet ds, char flag, string sInvCode, string eInvCode,
                                              string[] sInvFree, string[] eInvFree, DateTime sDate, DateTime eDate,
                                              string sSoCode, int sSoSeq, string eSoCode, int eSoSeq,
                                              string sExCode, int sExSeq, string eExCode, int eExSeq,
                                              string sPerson, string ePerson, string sDept, string eDept,
                                              string sCustCode, string eCustCode, System.DateTime sDueDate, System.DateTime eDueDate)
        {
            // Forwards forty-one parameters in one batch call: the item code range, twenty
            // free-item bounds, dates, flag, and the salesperson, department, order, external
            // order, customer and due-date ranges.
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@sInvCode", sInvCode);
            Paras.Add("@eInvCode", eInvCode);

            // sInvFree and eInvFree must each hold at least ten elements. Indexes 0 to 9 become
            // @SFree1..@SFree10 and @EFree1..@EFree10, a shorter array throws
            // IndexOutOfRangeException, and elements past index 9 are ignored.
            Paras.Add("@SFree1", sInvFree[0]);
            Paras.Add("@SFree2", sInvFree[1]);
            Paras.Add("@SFree3", sInvFree[2]);
            Paras.Add("@SFree4", sInvFree[3]);
            Paras.Add("@SFree5", sInvFree[4]);
            Paras.Add("@SFree6", sInvFree[5]);
            Paras.Add("@SFree7", sInvFree[6]);
            Paras.Add("@SFree8", sInvFree[7]);
            Paras.Add("@SFree9", sInvFree[8]);
            Paras.Add("@SFree10", sInvFree[9]);

            Paras.Add("@EFree1", eInvFree[0]);
            Paras.Add("@EFree2", eInvFree[1]);
            Paras.Add("@EFree3", eInvFree[2]);
            Paras.Add("@EFree4", eInvFree[3]);
            Paras.Add("@EFree5", eInvFree[4]);
            Paras.Add("@EFree6", eInvFree[5]);
            Paras.Add("@EFree7", eInvFree[6]);
            Paras.Add("@EFree8", eInvFree[7]);
            Paras.Add("@EFree9", eInvFree[8]);
            Paras.Add("@EFree10", eInvFree[9]);

            // flag is sent as a char. This method and the four narrower GetDemandIdBy methods
            // below all send @flag and write into the "CMps" table of the caller's DataSet.
            Paras.Add("@sDate", sDate);
            Paras.Add("@eDate", eDate);
            Paras.Add("@flag", flag);

            Paras.Add("@sPerson", sPerson);
            Paras.Add("@ePerson", ePerson);
            Paras.Add("@sDept", sDept);
            Paras.Add("@eDept", eDept);
            Paras.Add("@sSoCode", sSoCode);
            Paras.Add("@sSoSeq", sSoSeq);
            Paras.Add("@eSoCode", eSoCode);
            Paras.Add("@eSoSeq", eSoSeq);
            Paras.Add("@sExCode", sExCode);
            Paras.Add("@sExSeq", sExSeq);
            Paras.Add("@eExCode", eExCode);
            Paras.Add("@eExSeq", eExSeq);
            Paras.Add("@sCustCode", sCustCode);
            Paras.Add("@eCustCode", eCustCode);
            Paras.Add("@sDueDate", sDueDate);
            Paras.Add("@eDueDate", eDueDate);
            // The rows go to "CMps", and the helper's count replaces the -1 start value.
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(), 
                              "SQLCMps", "GetDemandIdByInv", EnumSqlFunctionType.BatchSqlString, 
                              Paras);
            return Count;
        }

        /// <summary>
        /// 按业务员获取需求单ID
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="flag"></param>
        /// <param name="sPerson"></param>
        /// <param name="ePerson"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public int GetDemandIdByEmp(DataSet ds, char flag, string sPerson, string ePerson, DateTime sDate, DateTime eDate)
        {
            // Uses a subset of GetDemandIdByInv's filters: only the salesperson range and the date
            // range, plus flag.
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@flag", flag);
            Paras.Add("@sPerson", sPerson);
            Paras.Add("@ePerson", ePerson);
            Paras.Add("@sDate", sDate);
            Paras.Add("@eDate", eDate);
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetDemandIdByEmp", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }

        /// <summary>
        /// 按部门获取需求单ID
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="flag"></param>
        /// <param name="sDept"></param>
        /// <param name="eDept"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public int GetDemandIdByDep(DataSet ds, char flag, string sDept, string eDept, DateTime sDate, DateTime eDate)
        {
            // Same shape as GetDemandIdByEmp, with a department range in place of the salesperson
            // range.
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@flag", flag);
            Paras.Add("@sDept", sDept);
            Paras.Add("@eDept", eDept);
            Paras.Add("@sDate", sDate);
            Paras.Add("@eDate", eDate);
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetDemandIdByDep", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }

        /// <summary>
        /// 销售订单按订单获取需求单ID
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="flag"></param>
        /// <param name="sSoCode"></param>
        /// <param name="sSoSeq"></param>
        /// <param name="eSoCode"></param>
        /// <param name="eSoSeq"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public int GetDemandIdByOrd(DataSet ds, char flag, string sSoCode, int sSoSeq, string eSoCode, int eSoSeq, DateTime sDate, DateTime eDate)
        {
            // Uses the order code and sequence range plus dates. GetDemandIdByTrd sends exactly
            // the same parameter names but selects the GetDemandIdByTrd entry instead.
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@flag", flag);
            Paras.Add("@sSoCode", sSoCode);
            Paras.Add("@sSoSeq", sSoSeq);
            Paras.Add("@eSoCode", eSoCode);
            Paras.Add("@eSoSeq", eSoSeq);
            Paras.Add("@sDate", sDate);
            Paras.Add("@eDate", eDate);
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetDemandIdByOrd", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }

        /// <summary>
        /// 委托代销订单按订单获取需求单ID
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="flag"></param>
        /// <param name="sSoCode"></param>
        /// <param name="sSoSeq"></param>
        /// <param name="eSoCode"></param>
        /// <param name="eSoSeq"></param>
        /// <param name="sDate"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        public int GetDemandIdByTrd(DataSet ds, char flag, string sSoCode, int sSoSeq, string eSoCode, int eSoSeq, DateTime sDate, DateTime eDate)
        {
            // The parameters match GetDemandIdByOrd one for one, so the only difference between
            // the two methods is the SQL entry "GetDemandIdByTrd".
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@flag", flag);
            Paras.Add("@sSoCode", sSoCode);
            Paras.Add("@sSoSeq", sSoSeq);
            Paras.Add("@eSoCode", eSoCode);
            Paras.Add("@eSoSeq", eSoSeq);
            Paras.Add("@sDate", sDate);
            Paras.Add("@eDate", eDate);
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetDemandIdByTrd", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }

        /// <summary>
        /// 获取运算错误
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public int GetMrpErrorData(DataSet ds)
        {
            // Sends an empty parameter collection; the error rows go to the "CMps" table of ds and
            // the count is returned.
            int Count = -1;
            ExecuteParameters Paras = new ExecuteParameters();
            Count = _Fill(ds, "CMps", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetMrpErrorData", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }

        /// <summary>
        /// 获取计划期起始日期
        /// </summary>
        /// <param name="mpsFlag"></param>
        /// <returns></returns>
        public DateTime GetPlanPeriodSDate(int mpsFlag)
        {
            // The MpsFlag value chooses which plan type's period start is read.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@MpsFlag", mpsFlag);

            object obj = _ExecuteScalar(EnumProduct.MPS.ToString(), "SQLCMps",
                           "GetPlanPeriodSDate", EnumSqlFunctionType.BatchSqlString, Paras);

            // A null scalar maps to DateTime.MinValue, which callers must treat as "no start
            // date". Any other value goes through Convert.ToDateTime, so either a DateTime or a
            // date string result is accepted.
            if (object.Equals(obj, null))
            {
                return DateTime.MinValue;
            }
            else
            {
                return Convert.ToDateTime(obj);
            }
        }

        /// <summary>
        /// 获取货品可用量信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public Hashtable GetInvUseableQty(ArrayList ids)
        {
                #region 创建临时表

                //直接Sql语句创建临时表
                base._ExecuteNonQuery(EnumProduct.MPS.ToString(), "SQLCMps", 
                                           "CreatInvUseableQtyTempTable", EnumSqlFunctionType.BatchSqlString,null);

                #endregion

                // After the setup batch above, one ExecuteParameters instance is reused for every
                // part. For each part it is cleared and refilled, passed to the GetInvUseableQty
                // procedure, and then its three quantity entries are read back.
                ExecuteParameters Paras = new ExecuteParameters();
                // ids must hold boxed ints, because each element is unboxed with (int); a boxed
                // long or a string throws InvalidCastException.
                int iIDCount = ids.Count;
                int iPartId = 0;
                Hashtable ht = new Hashtable();
                ArrayList arData = null;

                try
                {
                    for (int i = 0; i < iIDCount; i++)
                    {
                        iPartId = (int)ids[i];
                        // Clearing first means each call carries only the current part's four
                        // parameters.
                        Paras.Clear();
                        Paras.Add("@v_PartId", iPartId);
                        // Starting the three quantities at decimal 0 gives them a decimal type.
                        // The values read back below come from these same entries after the
                        // procedure has run.
                        Paras.Add("@v_Onhand", (decimal)0);
                        Paras.Add("@v_Onorder", (decimal)0);
                        Paras.Add("@v_Allocate", (decimal)0);
                        // The literal "MPS" is the same text that EnumProduct.MPS.ToString() gives
                        // elsewhere, since an enum's ToString returns the member name. This is one
                        // of two calls in the class that run a stored procedure by name rather
                        // than a SQL batch.
                        base._ExecuteNonQuery("MPS", "SQLCMps",
                                                  "GetInvUseableQty",
                                                  EnumSqlFunctionType.ProcedureName,
                                                  Paras);

                        // A fresh ArrayList per part holds, in this order, on-hand, on-order and
                        // allocated quantity. Convert.ToDecimal accepts whatever numeric type the
                        // entry holds after the call.
                        arData = new ArrayList();
                        arData.Add(Convert.ToDecimal(Paras["@v_Onhand"]));
                        arData.Add(Convert.ToDecimal(Paras["@v_Onorder"]));
                        arData.Add(Convert.ToDecimal(Paras["@v_Allocate"]));

                        // Results are keyed by part id. A part id that appears twice in ids makes
                        // Hashtable.Add throw ArgumentException, which ends the loop and reaches
                        // the caller through the catch below.
                        ht.Add(iPartId, arData);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // An empty ids list still runs the setup batch and returns an empty Hashtable.
                return ht;
        }

        /// <summary>
        /// 删除可用量信息
        /// </summary>
        public void DelInvUseableQty()
        {
            // Runs the DelInvUseableQty batch with an empty parameter collection. It takes no part
            // ids, so what it removes is decided entirely by the batch text.
            ExecuteParameters Paras = new ExecuteParameters();
            base._ExecuteNonQuery(EnumProduct.MPS.ToString(), "SQLCMps",
                                                  "DelInvUseableQty",
                                                  EnumSqlFunctionType.BatchSqlString,
                                                  Paras);
        }

        /// <summary>
        /// Fills a table named "MP03004" in doObj for the inventory code range sInvCode to eInvCode
        /// and returns the helper's count.
        /// </summary>
        public System.Int32 MP03004(DataSet doObj, string sInvCode, string eInvCode)
        {
            int Count = 0;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@sInvCode", sInvCode);
            Paras.Add("@eInvCode", eInvCode);
            Count = _Fill(doObj, "MP03004", EnumProduct.MPS.ToString(), 
                          "SQLCMps", "MP03004", EnumSqlFunctionType.BatchSqlString, 
                          Paras);
            return Count;
        }

        /// <summary>
        /// ordType must hold at least eight bytes. Indexes 0 to 7 become the eight flag parameters
        /// in the order listed, a shorter array throws IndexOutOfRangeException, and extra bytes
        /// are ignored.
        /// </summary>
        public System.Int32 MP03005(DataSet doObj, string sInvCode, string eInvCode, byte[] ordType)
        {
            int Count = 0;
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@sInvCode", sInvCode);
            Paras.Add("@eInvCode", eInvCode);

            Paras.Add("@COFlag", ordType[0]);//生产订单
            Paras.Add("@EOFlag", ordType[1]);//委外订单
            Paras.Add("@FOFlag", ordType[2]);//预测方案
            Paras.Add("@QOFlag", ordType[3]);//到货计划
            Paras.Add("@POFlag", ordType[4]);//请购
            Paras.Add("@SOFlag", ordType[5]);//货品需求
            Paras.Add("@MOFlag", ordType[6]);//制造通知单
            // Index 7 is sent as @FPFlag.
            Paras.Add("@FPFlag", ordType[7]);

            // The rows go to the "MP03005" table and the count is returned.
            Count = _Fill(doObj, "MP03005", EnumProduct.MPS.ToString(), 
                          "SQLCMps", "MP03005", EnumSqlFunctionType.BatchSqlString, 
                          Paras);
            return Count;
        }

        /// <summary>
        /// 取得需求单货品现存量明细
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int GetCurrentStock(DataSet ds,Hashtable Paras)
        {
            int count = -1;

            // SoType must be a boxed byte and Police a boxed bool. A SoType boxed as int fails the
            // cast even when its value is small.
            ExecuteParameters Exes = new ExecuteParameters();
            Exes.Add("@SoType", (byte)Paras["SoType"]);
            Exes.Add("@SoDId", (int)Paras["SoDId"]);
            Exes.Add("@PartId", (int)Paras["PartId"]);
            Exes.Add("@Police", (bool)Paras["Police"]);
            Exes.Add("@ProjectId", (int)Paras["ProjectId"]);

            // Version picks the query: EnumScheduleVersion.Solution reads GetMpsCurrentStock, and
            // any other value reads GetMpsCurrentStockOrg. Both use the same parameters and fill
            // the same "CurrentStock" table; MP04002GetSODs and MP04003GetPartIds use the same
            // split.
            EnumScheduleVersion iVersion = (EnumScheduleVersion)Paras["Version"];
            if (iVersion == EnumScheduleVersion.Solution)
            {
                count = _Fill(ds, "CurrentStock", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetMpsCurrentStock", EnumSqlFunctionType.BatchSqlString, Exes);
            }
            else
            {
                count = _Fill(ds, "CurrentStock", EnumProduct.MPS.ToString(),
                              "SQLCMps", "GetMpsCurrentStockOrg", EnumSqlFunctionType.BatchSqlString, Exes);
            }

            return count;
        }

        /// <summary>
        /// 预测方案单据控制
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public int MP02002GetIds(System.Data.DataSet ds, Hashtable ParasHt)
        {
            int Count = -1;

            Hashtable hs = null;
            // _AddDataAuthControlParams is given null, and its result decides whether
            // data-permission values are passed on. Only a returned Hashtable with a non-empty
            // "User" entry is forwarded to _Fill.
            hs = base._AddDataAuthControlParams(hs);

            string sUserID = "";
            if ( hs != null )
            {
                // Convert.ToString returns "" for a null value, so a missing "User" entry lands in
                // the same branch as an empty user id.
                sUserID = Convert.ToString(hs["User"]);
            }

            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@ActiveFlag", (bool)ParasHt["ActiveFlag"]);
            // MpsFlag must be a boxed byte under the key "MpsFlag". MP04002GetSODs and
            // MP04003GetPartIds read "mpsFlag" as an EnumPlanType instead, and a default Hashtable
            // treats the two spellings as separate keys.
            Paras.Add("@mpsFlag", (byte)ParasHt["MpsFlag"]);
            // "Version" is read here as a string, not as an EnumScheduleVersion as in the other
            // methods.
            Paras.Add("@fVersion", (string)ParasHt["Version"]);
            Paras.Add("@sFoCode", (string)ParasHt["sFoCode"]);
            Paras.Add("@eFoCode", (string)ParasHt["eFoCode"]);
            // The dates are read from the keys "sDocDate" and "eDocDate" but sent as @sDate and
            // @eDate.
            Paras.Add("@sDate", (DateTime)ParasHt["sDocDate"]);
            Paras.Add("@eDate", (DateTime)ParasHt["eDocDate"]);
            Paras.Add("@sReasonCode", (string)ParasHt["sReasonCode"]);
            Paras.Add("@eReasonCode", (string)ParasHt["eReasonCode"]);
            Paras.Add("@sInvCode", (string)ParasHt["sInvCode"]);
            Paras.Add("@eInvCode", (string)ParasHt["eInvCode"]);

            // With no user id the batch runs with a null Hashtable; otherwise the permission
            // Hashtable from above is passed. Both branches fill the "MP02002" table.
            if (sUserID.Equals(""))
            {
                Count = _Fill(ds, "MP02002", EnumProduct.MPS.ToString(), 
                                  "SQLCMps", "MP02002GetIds", EnumSqlFunctionType.BatchSqlString, 
                                  Paras, null);
            }
            else
            {
                Count = _Fill(ds, "MP02002", EnumProduct.MPS.ToString(), 
                                  "SQLCMps", "MP02002GetIds", EnumSqlFunctionType.BatchSqlString, 
                                  Paras, hs);
            }
            return Count;
        }

        /// <summary>
        /// 需求计划单 选单
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public System.Int32 MP04002GetSODs(DataSet ds, Hashtable ParaHt)
        {
            int Count = -1;

            ExecuteParameters Paras = new ExecuteParameters();

            // Each double cast unboxes the entry as its enum type (EnumPlanType, then EnumSoType)
            // and narrows it to byte. The entry must be boxed as that enum or its underlying type;
            // a string throws.
            byte mpsFlag = (byte)(EnumPlanType)ParaHt["mpsFlag"];
            byte soType = (byte)(EnumSoType)ParaHt["SoType"];
            EnumScheduleVersion version = (EnumScheduleVersion)ParaHt["version"];

            Paras.Add("@mpsFlag", mpsFlag);
            Paras.Add("@sSoCode", (string)ParaHt["sSoCode"]);
            Paras.Add("@eSoCode", (string)ParaHt["eSoCode"]);
            Paras.Add("@sExCode", (string)ParaHt["sExCode"]);
            Paras.Add("@eExCode", (string)ParaHt["eExCode"]);
            Paras.Add("@soType", soType);
            // The key is "projectId" with a lower-case p. With a default Hashtable, an entry
            // stored as "ProjectId" is not found, and the int cast then throws.
            Paras.Add("@ProjectId", (int)ParaHt["projectId"]);

            if (version == EnumScheduleVersion.Solution)
            {
                Count = _Fill(ds, "MP04002", EnumProduct.MPS.ToString(), 
                                  "SQLCMps", "MP04002GetSODs", EnumSqlFunctionType.BatchSqlString, Paras);
            }
            else
            {
                Count = _Fill(ds, "MP04002", EnumProduct.MPS.ToString(), 
                                  "SQLCMps", "MP04002GetSODsOrg", EnumSqlFunctionType.BatchSqlString, Paras);
            }
            return Count;
        }

        /// <summary>
        /// 需求计划单来源
        /// </summary>
        /// <param name="DataHt"></param>
        /// <param name="ParaHt"></param>
        /// <returns></returns>
        public int MP04002Source(Hashtable DataHt, Hashtable ParaHt)
        {
            int Count = -1;

            ExecuteParameters Paras = new ExecuteParameters();
            // DataHt must hold DataSets under "Part" and "Schedule", and ParaHt's DemType and
            // Version must be boxed bytes.
            byte demType = (byte)ParaHt["DemType"];

            Paras.Add("@v_ProjectId", (int)ParaHt["ProjectId"]);
            Paras.Add("@v_DemType", demType);
            Paras.Add("@v_PlanCode", (string)ParaHt["PlanCode"]);
            Paras.Add("@v_RefDocDId", (int)ParaHt["RefDocDId"]);
            Paras.Add("@v_Version", (byte)ParaHt["Version"]);

            // First step: the MP04002SourcePart stored procedure fills the "Part" table of
            // DataHt["Part"].
            Count = _Fill((DataSet)DataHt["Part"], "Part", EnumProduct.MPS.ToString(),
                            "SQLCMps", "MP04002SourcePart", EnumSqlFunctionType.ProcedureName, Paras);

            // With no part rows, or any non-positive count, the method stops here and returns that
            // count, leaving the "Schedule" DataSet untouched.
            if (Count <= 0)
                return Count;

            // The same collection is cleared and reused for the second query. Its four values come
            // from the first row of the first table in the Part DataSet, so ProjectId, PartId and
            // SoDId must be int columns and SoType a byte column, or the casts throw.
            Paras.Clear();
            DataSet dstPart = (DataSet)DataHt["Part"];
            Paras.Add("@ProjectId", (int)dstPart.Tables[0].Rows[0]["ProjectId"]);
            Paras.Add("@PartId", (int)dstPart.Tables[0].Rows[0]["PartId"]);
            Paras.Add("@SoType", (byte)dstPart.Tables[0].Rows[0]["SoType"]);
            Paras.Add("@SoDId", (int)dstPart.Tables[0].Rows[0]["SoDId"]);

            // The second query comes from the "SQLCSchedule" set rather than "SQLCMps". Its count,
            // not the part count, is what the method returns.
            Count = _Fill((DataSet)DataHt["Schedule"], "Schedule", EnumProduct.MPS.ToString(),
                          "SQLCSchedule", "LoadByPartId", EnumSqlFunctionType.BatchSqlString, Paras);

            return Count;
        }

        /// <summary>
        /// 需求计划单总计数
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int MP04002GetSchTotal(DataSet ds, Hashtable Paras)
        {
            // The table-name and product arguments are both EnumProduct.MPS.ToString(), so the
            // totals go to a table named "MPS" in ds.
            int Count = -1;
            ExecuteParameters Exes = new ExecuteParameters();
            Exes.Add("@v_Version", (byte)Paras["Version"]);
            Exes.Add("@v_SoType", (byte)Paras["SoType"]);
            Exes.Add("@v_SoCode", (string)Paras["SoCode"]);
            Exes.Add("@v_TbCode", (string)Paras["TbCode"]);
            Exes.Add("@v_ProjectId", (int)Paras["ProjectId"]);
            Count = _Fill(ds, EnumProduct.MPS.ToString(), EnumProduct.MPS.ToString(), "SQLCMps",
                          "MP04002GetSchTotal", EnumSqlFunctionType.BatchSqlString, Exes);
            return Count;
        }

        /// <summary>
        /// 货品需求计划单总计数
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Paras"></param>
        /// <returns></returns>
        public int MP04003GetSchTotal(DataSet ds, Hashtable Paras)
        {
            // Same as MP04002GetSchTotal but narrowed to one part and order detail; the result
            // also goes to the "MPS" table.
            int Count = -1;
            ExecuteParameters Exes = new ExecuteParameters();
            Exes.Add("@v_Version", (byte)Paras["Version"]);
            Exes.Add("@v_PartId", (int)Paras["PartId"]);
            Exes.Add("@v_TbCode", (string)Paras["TbCode"]);
            Exes.Add("@v_soType", (byte)Paras["SoType"]);
            Exes.Add("@v_soDId", (int)Paras["SoDId"]);
            Exes.Add("@v_ProjectId", (int)Paras["ProjectId"]);
            Count = _Fill(ds, EnumProduct.MPS.ToString(), EnumProduct.MPS.ToString(),
                          "SQLCMps", "MP04003GetSchTotal", EnumSqlFunctionType.BatchSqlString, Exes);
            return Count;
        }

        /// <summary>
        /// 货品需求计划单 取可选货品
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ParaHt"></param>
        /// <returns></returns>
        public int MP04003GetPartIds(DataSet ds, Hashtable ParaHt)
        {
            int Count = -1;

            ExecuteParameters Paras = new ExecuteParameters();
            // As in MP04002GetSODs, mpsFlag is unboxed as EnumPlanType and then narrowed to byte.
            byte mpsFlag = (byte)(EnumPlanType)ParaHt["mpsFlag"];

            Paras.Add("@mpsFlag", mpsFlag);
            Paras.Add("@sCode", (string)ParaHt["sCode"]);
            Paras.Add("@eCode", (string)ParaHt["eCode"]);
            Paras.Add("@sInvAddCode", (string)ParaHt["sInvAddCode"]);
            Paras.Add("@eInvAddCode", (string)ParaHt["eInvAddCode"]);
            Paras.Add("@sInvName", (string)ParaHt["sInvName"]);
            Paras.Add("@eInvName", (string)ParaHt["eInvName"]);
            Paras.Add("@sInvStd", (string)ParaHt["sInvStd"]);
            Paras.Add("@eInvStd", (string)ParaHt["eInvStd"]);
            // The project key here is all lower-case "projectid", unlike "projectId" in
            // MP04002GetSODs and "ProjectId" elsewhere. With a default Hashtable each spelling is
            // a distinct key.
            Paras.Add("@ProjectId", (int)ParaHt["projectid"]);
            Paras.Add("@sPlanner", (string)ParaHt["sPlanner"]);
            Paras.Add("@ePlanner", (string)ParaHt["ePlanner"]);

            // Solution reads MP04003GetPartIds, and any other version reads MP04003GetPartIdsOrg;
            // both fill the "MP04003" table.
            EnumScheduleVersion version = (EnumScheduleVersion)ParaHt["version"];

            if (version == EnumScheduleVersion.Solution)
            {
                Count = _Fill(ds, "MP04003", EnumProduct.MPS.ToString(), "SQLCMps",
                              "MP04003GetPartIds", EnumSqlFunctionType.BatchSqlString, Paras);
            }
            else
            {
                Count = _Fill(ds, "MP04003", EnumProduct.MPS.ToString(), "SQLCMps",
                              "MP04003GetPartIdsOrg", EnumSqlFunctionType.BatchSqlString, Paras);
            }
            return Count;

        }

        /// <summary>
        /// 货品需求计划单 获取货品数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ParaHt"></param>
        /// <returns></returns>
        public int MP04003GetPartId(DataSet ds, Hashtable ParaHt)
        {
            int Count = -1;

            // Loads one part's row within a project into the "Part" table of ds; both entries must
            // be boxed ints.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@PartId", (int)ParaHt["PartId"]);
            Paras.Add("@ProjectId", (int)ParaHt["ProjectId"]);
            Count = _Fill(ds, "Part", EnumProduct.MPS.ToString(), "SQLCMps",
                          "MP04003GetPartId", EnumSqlFunctionType.BatchSqlString, Paras);
            return Count;
        }

        /// <summary>
        /// 货品需求计划单 选单
        /// </summary>
        /// <param name="ParaHt"></param>
        /// <returns></returns>
        public DataSet MP04003GetSoDs(Hashtable ParaHt)
        {
            // Returns a new DataSet with a "SoDs" table for one order type and detail id; the fill
            // count is not returned.
            DataSet ds = new DataSet();
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@SoType", (byte)ParaHt["SoType"]);
            Paras.Add("@SoDId", (int)ParaHt["SoDId"]);
            _Fill(ds, "SoDs", EnumProduct.MPS.ToString(), "SQLCMps",
                          "MP04003GetSoDs", EnumSqlFunctionType.BatchSqlString, Paras);
            return ds;
        }

        /// <summary>
        /// 需求计划 拼单跟踪 计划单列表 identity
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04008GetSchIds(Hashtable ParasHt)
        {
            // Lists plan ids by project, supply type, document code and sequence. The rows go to
            // the "MP04008" table of a new DataSet.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@v_ProjectId", (int)ParasHt["ProjectId"]);
            Paras.Add("@v_SupplyType", (byte)ParasHt["SupplyType"]);
            Paras.Add("@v_DocCode", (string)ParasHt["DocCode"]);
            Paras.Add("@v_DocSeq", (int)ParasHt["DocSeq"]);
            DataSet ds = new DataSet();
            _Fill(ds, "MP04008", EnumProduct.MPS.ToString(), "SQLCMps",
                          "MP04008GetIds", EnumSqlFunctionType.BatchSqlString, Paras);
            return ds;
        }

        /// <summary>
        /// 拼单跟踪 从计划单追踪库存
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04008GetPeggings(Hashtable ParasHt)
        {
            DataSet ds = new DataSet();
            // SupplyType only chooses the query and is not sent as a parameter. Values up to 6 use
            // GetPeggings_Source and larger values use GetPeggings_Trace, so 6 reads sources while
            // 7 reads the trace.
            byte supplyType = (byte)ParasHt["SupplyType"];
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@v_ProjectId", (int)ParasHt["ProjectId"]);
            Paras.Add("@v_SchId", (int)ParasHt["SchId"]);
            if (supplyType <= 6)
            {
                _Fill(ds, "MP04008", EnumProduct.MPS.ToString(), "SQLCMps",
                          "GetPeggings_Source", EnumSqlFunctionType.BatchSqlString, Paras);
            }
            else
            {
                _Fill(ds, "MP04008", EnumProduct.MPS.ToString(), "SQLCMps",
                          "GetPeggings_Trace", EnumSqlFunctionType.BatchSqlString, Paras);
            }
            return ds;
        }

        /// <summary>
        /// 拼单跟踪 得到来源计划计划单
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04008GetSch(Hashtable ParasHt)
        {
            // Fetches the source document for one plan id. Unlike MP04008GetPeggings, the supply
            // type is sent as a parameter here; the result goes to "MP04008".
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@v_ProjectId", (int)ParasHt["ProjectId"]);
            Paras.Add("@v_SupplyType", (byte)ParasHt["SupplyType"]);
            Paras.Add("@v_SchId", (int)ParasHt["SchId"]);
            DataSet ds = new DataSet();
            _Fill(ds, "MP04008", EnumProduct.MPS.ToString(), "SQLCMps",
                          "MP04008GetDoc", EnumSqlFunctionType.BatchSqlString, Paras);
            return ds;
        }

        /// <summary>
        /// 计划跟踪获取现有量信息
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_OnHand(Hashtable ParasHt)
        {
            // Reads on-hand data for one part and order detail into a table named "MP04008", the
            // same table name the pegging methods use.
            ExecuteParameters Paras = new ExecuteParameters();
            Paras.Add("@ProjectId", (int)ParasHt["ProjectId"]);
            Paras.Add("@SoType", (byte)ParasHt["SoType"]);
            Paras.Add("@PartId", (int)ParasHt["PartId"]);
            Paras.Add("@SoDId", (int)ParasHt["SoDId"]);
            DataSet ds = new DataSet();
            _Fill(ds, "MP04008", EnumProduct.MPS.ToString(), "SQLCMps",
                          "MP04011_OnHand", EnumSqlFunctionType.BatchSqlString, Paras);
            return ds;
        }

        /// <summary>
        /// 计划跟踪 销售计划单需求单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_SODemand(Hashtable ParasHt)
        {
            // Code 1. All eight MP04011 wrappers read the same Hashtable keys and the same query,
            // so only @v_DSType tells the cases apart.
            return CreateMpP04011Paras(ParasHt, 1);
        }

        /// <summary>
        /// 计划跟踪 委外订单单需求单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_FODemand(Hashtable ParasHt)
        {
            // Code 2, with the same keys as the other wrappers.
            return CreateMpP04011Paras(ParasHt, 2);
        }

        /// <summary>
        /// 计划跟踪 计划单据需求单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_RLDemand(Hashtable ParasHt)
        {
            // Code 3.
            return CreateMpP04011Paras(ParasHt, 3);
        }

        /// <summary>
        /// 计划跟踪 采购计划单供应单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_PUSupply(Hashtable ParasHt)
        {
            // Code 4.
            return CreateMpP04011Paras(ParasHt, 4);
        }

        /// <summary>
        /// 计划跟踪 委外订单 委外计划单供应单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_SUBSupply(Hashtable ParasHt)
        {
            // Code 5.
            return CreateMpP04011Paras(ParasHt, 5);
        }

        /// <summary>
        /// 计划跟踪 生产订单 制造通知单供应单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_MOSupply(Hashtable ParasHt)
        {
            // Code 6.
            return CreateMpP04011Paras(ParasHt, 6);
        }

        /// <summary>
        /// 计划跟踪 计划单 计划单据供应单据
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_PlanSupply(Hashtable ParasHt)
        {
            // Code 7.
            return CreateMpP04011Paras(ParasHt, 7);
        }

        /// <summary>
        /// 计划跟踪 替代料情况
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_Replace(Hashtable ParasHt)
        {
            // Code 8, the last of the wrapper codes.
            return CreateMpP04011Paras(ParasHt, 8);
        }

        /// <summary>
        /// 创建计划跟踪过程的参数。
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <param name="iDSType"></param>
        /// <returns></returns>
        private DataSet CreateMpP04011Paras(Hashtable ParasHt, byte iDSType)
        {
            // All eight MP04011 wrappers route here with codes 1 to 8. This method unboxes the
            // seven shared entries (ProjectId, PartId and SoDId as int, SoType and Version as
            // byte, StartDate and EndDate as DateTime) and adds the code for the single
            // MP04011_GetSchList batch.
            ExecuteParameters exeParas = new ExecuteParameters();
            exeParas.Add("@v_ProjectId", (int)ParasHt["ProjectId"]);
            exeParas.Add("@v_SoType", (byte)ParasHt["SoType"]);
            exeParas.Add("@v_PartId", (int)ParasHt["PartId"]);
            exeParas.Add("@v_SoDId", (int)ParasHt["SoDId"]);
            exeParas.Add("@v_StartDate", (DateTime)ParasHt["StartDate"]);
            exeParas.Add("@v_EndDate", (DateTime)ParasHt["EndDate"]);
            exeParas.Add("@v_Version", (byte)ParasHt["Version"]);
            // iDSType is a byte, so @v_DSType is always sent as a byte value.
            exeParas.Add("@v_DSType", iDSType);
            DataSet ds = new DataSet();
            // Every code fills a table named "MP04011" in a fresh DataSet, so callers find the
            // result under the same name whichever wrapper they used.
            _Fill(ds, "MP04011", EnumProduct.MPS.ToString(), "SQLCMps",
                      "MP04011_GetSchList", EnumSqlFunctionType.BatchSqlString, exeParas);
            return ds;
        }

        /// <summary>
        /// 需求跟踪总数
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public DataSet MP04011_GetSchTotal(Hashtable ParasHt)
        {
            // Totals for one part within a project, version and table code. Here the table name
            // matches the batch name "MP04011_GetSchTotal".
            ExecuteParameters exeParas = new ExecuteParameters();
            exeParas.Add("@v_Version", (byte)ParasHt["Version"]);
            exeParas.Add("@v_ProjectId", (int)ParasHt["ProjectId"]);
            exeParas.Add("@v_PartId", (int)ParasHt["PartId"]);
            exeParas.Add("@v_TbCode", (string)ParasHt["TbCode"]);
            DataSet ds = new DataSet();
            _Fill(ds, "MP04011_GetSchTotal", EnumProduct.MPS.ToString(), "SQLCMps",
                      "MP04011_GetSchTotal", EnumSqlFunctionType.BatchSqlString, exeParas);
            return ds;
        }

        /// <summary>
        /// 获取预测方案的Code
        /// </summary>
        /// <param name="ParasHt"></param>
        /// <returns></returns>
        public string MP04011_GetDemandPlanCode(Hashtable ParasHt)
        {
            string docCode;
            ExecuteParameters exeParas = new ExecuteParameters();
            exeParas.Add("@v_ProjectId", (int)ParasHt["ProjectId"]);
            exeParas.Add("@v_Version", (byte)ParasHt["Version"]);
            exeParas.Add("@v_RefDocCode", (string)ParasHt["RefDocCode"]);
            exeParas.Add("@v_DemType", (byte)ParasHt["DemType"]);

            object obj = _ExecuteScalar(EnumProduct.MPS.ToString(), "SQLCMps",
                                        "MP04011_GetDemandPlanCode",
                                        EnumSqlFunctionType.BatchSqlString,
                                        exeParas);
            // A null scalar gives string.Empty; otherwise the result must already be a string,
            // because it is cast rather than converted.
            if (object.Equals(obj, null))
            {
                docCode = string.Empty;
            }
            else
            {
                docCode = (string)obj;
            }
            return docCode;
        }

        /// <summary>
        /// Looks up an id by CardNum. As in GetRefDoId, a null scalar becomes -1 and any other
        /// result must be a boxed int.
        /// </summary>
        public int GetDefaultVTid(string CardNum)
        {
            ExecuteParameters exeParas = new ExecuteParameters();
            exeParas.Add("@CardNum", CardNum);

            object obj = _ExecuteScalar(EnumProduct.MPS.ToString(),
                                      "SQLCMps", "GetDefaultVTid", 
                                      EnumSqlFunctionType.BatchSqlString, 
                                      exeParas);
            if (obj == null)
                return -1;
            return (int)obj;
        }
    }
}
