/*
 * Gives typed methods for production-order database work, each built on a DACObject helper. Each
 * method fills an ExecuteParameters list with "@"-named values and calls one of the inherited
 * helpers with the "MO" and "SQLCMom" pair and a command name. _Fill loads rows into a caller's
 * DataSet under a table name, _ExecuteScalar fetches one value, _ExecuteNonQuery returns a count
 * or code, and _FillArrayUsingColumn returns a list. Scalar lookups turn a null result into a
 * sentinel such as -1, 0, 1, false, int.MinValue or an empty string, so callers test for those
 * values rather than for null. Two list methods also send id lists in an extra Hashtable,
 * formatted as "(a,b,c)".
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.MO.DAC
{
    /// <summary>
    /// 生产订单数据访问对象
    /// </summary>
    public class DACMom : WELNOREN.DAC.DACObject
    {
        /// <summary>
        /// Holds no fields of its own; everything a call needs comes from its arguments and the
        /// base class.
        /// </summary>
        public DACMom() { }

        /// <summary>
        /// 根据生产订单DID获取配料分配表
        /// </summary>
        /// <param name="ds">数据集</param>
        /// <param name="moDId">生产订单DID</param>
        /// <param name="qty">生产订单母产品数量</param>
        /// <param name="scale">精度</param>
        /// <returns>返回行数</returns>
        public int GetMoBFAllocate(DataSet ds, int moDId, decimal qty, int scale)
        {
            // Starts at -1 but is always overwritten by _Fill's result; if _Fill throws, the
            // exception reaches the caller and nothing is returned.
            int iRowCoun = -1;

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", moDId);
            // Quantity and scale go to the procedure as they are; this method does no arithmetic
            // or rounding of its own.
            ep.Add("@Qty", qty);
            ep.Add("@Scale", scale);

            try
            {
                iRowCoun = _Fill(ds, "Allocate", "MO",
                "SQLCMom", "GetMoBFAllocate", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRowCoun;
        }

        /// <summary>
        /// GetBOMbyMO
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="code"></param>
        /// <param name="seq"></param>
        /// <returns></returns>
        public int GetBOMbyMO(DataSet ds, string code, int seq)
        {
            int iRowCoun = -1;

            ExecuteParameters ep = new ExecuteParameters();
            // The order line is named by order code plus sort sequence here, not by its MoDId.
            ep.Add("@MoCode", code);
            ep.Add("@SortSeq", seq);

            try
            {
                iRowCoun = _Fill(ds, "Bom", "MO",
                "SQLCMom", "GetBOMbyMO", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRowCoun;
        }

        /// <summary>
        /// 根据生产订单号和序号获取生产订单的Id
        /// </summary>
        /// <param name="code">生产订单号</param>
        /// <param name="seq">序号</param>
        /// <param name="status">状态</param>
        /// <returns>返回-1表示传入的参数有问题 其他整数代表为MODId</returns>
        public int GetMoDIdByCode(string code, int seq, int status)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoCode", code);
            ep.Add("@SortSeq", seq);
            ep.Add("@Status", status);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetMoDIdByCode"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            // A null scalar becomes -1, the value the summary gives for bad input; a DBNull result
            // is not null and would make Convert.ToInt32 throw InvalidCastException.
            if (object.Equals(retValue, null))
            {
                return -1;
            }
            return Convert.ToInt32(retValue);
        }

        public int GetMoIdByCode(string code)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoCode", code);

            object retValue = _ExecuteScalar("MO"
               , "SQLCMom"
               , "GetMoIdByCode"
               , EnumSqlFunctionType.ProcReturn
               , ep);

            // A missing order code yields -1, so callers test for -1 before using the id.
            if (object.Equals(retValue, null))
            {
                return -1;
            }
            return Convert.ToInt32(retValue);
        }

        public int GetMoIdCntByCode(string code)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoCode", code);

            object retValue = _ExecuteScalar("MO"
               , "SQLCMom"
               , "GetMoIdCntByCode"
               , EnumSqlFunctionType.ProcReturn
               , ep);

            // There is no null check here, but Convert.ToInt32(null) returns 0, so a null result
            // reads as a count of zero.
            return Convert.ToInt32(retValue);
        }

        public decimal GetMomQtyByMoDId(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetMomQtyByMoDId"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            // -1 is the missing-row sentinel, so the caller has to tell it apart from a real
            // quantity.
            if (object.Equals(retValue, null))
            {
                return (-1);
            }
            return Convert.ToDecimal(retValue);
        }

        public int GetMomTypeByMoDId(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetMomTypeByMoDId"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return -1;
            }
            // The value is narrowed through Int16 and then widened to int, so a stored value
            // outside -32768..32767 throws OverflowException.
            return Convert.ToInt16(retValue);
        }

        public int GetCntByTypeID(int type, int id)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@Type", type);
            ep.Add("@AllocateId", id);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetCntByTypeID"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            // A null result counts as 0 matches rather than an error.
            if (object.Equals(retValue, null))
            {
                return 0;
            }
            return Convert.ToInt32(retValue);
        }

        public string GetMoUnitGroupByMoDId(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetMoUnitGroupByMoDId"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                // No unit group found comes back as an empty string, not null.
                return "";
            }
            return Convert.ToString(retValue);
        }

        public bool IsMoDIdExist(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "IsMoDIdExist"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return false;
            }
            // Existence means a positive count read through Int16; IsMoIdExist does the same check
            // through Int32.
            if (Convert.ToInt16(retValue) > 0)
            {
                return true;
            }
            return false;
        }

        public bool IsMoIdExist(int moid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoId", moid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "IsMoIdExist"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return false;
            }
            if (Convert.ToInt32(retValue) > 0)
            {
                return true;
            }
            return false;
        }

        public bool IsMoTranSfcByMoDId(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "IsMoTranSfcByMoDId"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return false;
            }
            // For a numeric scalar, Convert.ToBoolean gives true for any non-zero value; a string
            // result converts only from "True" or "False".
            return Convert.ToBoolean(retValue);
        }

        public int GetMoclassByMoDId(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetMoClassByMoDId"
                , EnumSqlFunctionType.ProcReturn
                , ep);


            if (object.Equals(retValue, null))
            {
                // Unlike most lookups here, a missing row defaults to class 1 rather than -1.
                return 1;
            }
            return Convert.ToInt32(retValue);
        }

        public bool GetQcFlag(string invcode, int sodid, string from)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@v_invcode", invcode);
            ep.Add("@v_sodid", sodid);
            ep.Add("@v_from", from);
            // This goes through _ExecuteNonQuery with StoreProcedure, not _ExecuteScalar, so the
            // flag comes from that helper's return value; any non-zero number converts to true.
            object retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "GetQcFlag"
                , EnumSqlFunctionType.StoreProcedure
                , ep);
            if (object.Equals(retValue, null))
            {
                return false;
            }
            return Convert.ToBoolean(retValue);
        }

        public bool IsMOMUnRelease(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "IsMOMUnRelease"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return false;
            }
            return Convert.ToBoolean(retValue);
        }

        public bool GetAllocateByproduct(int modid, int partid, string opseq)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);
            ep.Add("@PartId", partid);
            // The operation sequence is sent as a string, not an int.
            ep.Add("@OpSeq", opseq);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetAllocateByproduct"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return false;
            }
            return Convert.ToBoolean(retValue);
        }

        public int MO04003ListData(DataSet ds, int[] status, string sMoCode, int sMoSeq, string eMoCode, int eMoSeq
            , DateTime sDate, DateTime eDate, string sCode, string eCode)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            // status must hold at least three elements; a shorter array throws
            // IndexOutOfRangeException and null throws NullReferenceException.
            ep.Add("@Status1", status[0]);
            ep.Add("@Status2", status[1]);
            ep.Add("@Status3", status[2]);
            // Each S/E pair gives the start and end of a range: order code and sequence, date, and
            // code.
            ep.Add("@SMoCode", sMoCode);
            ep.Add("@SMoSeq", sMoSeq);
            ep.Add("@EMoCode", eMoCode);
            ep.Add("@EMoSeq", eMoSeq);
            ep.Add("@SDate", sDate);
            ep.Add("@EDate", eDate);
            ep.Add("@SCode", sCode);
            ep.Add("@ECode", eCode);

            try
            {
                iRetValue = _Fill(ds, "mom", "MO",
                "SQLCMom", "MO04003ListData", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        public bool Createtmptable()
        {
            ExecuteParameters ep = new ExecuteParameters();

            // This is the four-argument overload with no function type; its result is discarded
            // and true is returned whatever happens, so a failure shows up only as an exception
            // from the helper.
            _ExecuteNonQuery("MO"
                 , "SQLCMom"
                 , "Createtmptable"
                 , ep);
            return true;
        }

        public bool Instmptable(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);
            int iRetValue = _ExecuteNonQuery("MO"
                 , "SQLCMom"
                 , "Instmptable"
                 , ep);
            // Fewer than one affected row, including 0, counts as failure.
            if (iRetValue < 1)
            {
                return false;
            }
            return true;
        }

        public int MO04003DetailData(DataSet ds, DateTime demDate, bool yn, int[] Ids)
        {
            int iRetValue = -1;
            int iLen = 0;
            string sIds = "";
            Hashtable ht = new Hashtable();
            // Ids must not be null, because Length is read without a check.
            iLen = Ids.Length;
            if (iLen > 0)
            {
                // Joins the ids with commas, e.g. {5, 9, 12} gives "5,9,12"; with an empty array
                // sIds stays "" and the entry becomes "()".
                sIds = Ids[0].ToString();
                for (int i = 1; i < iLen; i++)
                {
                    sIds = sIds + "," + Ids[i].ToString();
                }
            }
            // The wrapped list goes in ht under the key "Ids", not as an @ parameter, and is
            // passed to _Fill as its extra argument.
            ht.Add("Ids", "(" + sIds + ")");

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@DemDate", demDate);
            ep.Add("@YN", yn);

            try
            {
                iRetValue = _Fill(ds, "mom", "MO",
                "SQLCMom", "MO04003DetailData", EnumSqlFunctionType.ProcReturn, ep,ht);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        /// <summary>
        /// 取得要传递给生产接口的数据集
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int GetMOMListInterface(DataSet ds, int[] Ids)
        {
            int iRetValue = -1;
            int iLen = 0;
            string sIds = "";
            Hashtable ht = new Hashtable();
            // ep is left empty: the ids in ht are the only input to this command.
            ExecuteParameters ep = new ExecuteParameters();

            iLen = Ids.Length;
            if (iLen > 0)
            {
                sIds = Ids[0].ToString();
                for (int i = 1; i < iLen; i++)
                {
                    sIds = sIds + "," + Ids[i].ToString();
                }
            }
            // Same "(id,id,...)" format as MO04003DetailData, e.g. {7} gives "(7)".
            ht.Add("Ids", "(" + sIds + ")");


            try
            {
                iRetValue = _Fill(ds, "mom", "MO",
                "SQLCMom", "GetMOMListInterface", EnumSqlFunctionType.ProcReturn, ep, ht);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        #region mo0400201

        public bool IsMOMRem(int Id)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@Id", Id);
            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "IsMOMRem"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            if (object.Equals(retValue, null))
            {
                return false;
            }
            // Any positive value means true; null or zero means false.
            return Convert.ToInt32(retValue) > 0;
        }

        /// <summary>
        /// 根据生产订单单号ID取得生产订单信息
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetMOMOrderDsH(DataSet ds, int id)
        {
            int iRetValue = -1;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoId", id);
            try
            {
                // Uses ProcName with the command "Order" where the other fills use ProcReturn; the
                // rows land in a table named "Order", matching ConstDef.DataTable_Order.
                iRetValue = _Fill(ds, "Order", "MO", "SQLCMom", "Order", EnumSqlFunctionType.ProcName, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return iRetValue;
        }

        /// <summary>
        /// 获取生产订单表体
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetMOMOrderDsD(DataSet ds, int id)
        {
            int iRetValue = -1;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@Id", id);

            try
            {
                // Fills "OrderDetail" by header Id; GetDsByMoDId fills the same table name by line
                // id, so both target one table when given the same DataSet.
                iRetValue = _Fill(ds, "OrderDetail", "MO",
                    "SQLCMom", "GetMOMDsDetail", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return iRetValue;
        }

        public int GetDsByMoDId(DataSet ds, int id)
        {
            int iRetValue = -1;
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", id);

            try
            {
                iRetValue = _Fill(ds, "OrderDetail", "MO",
                    "SQLCMom", "GetDsByMoDId", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }
            return iRetValue;
        }
        #endregion
        #region mo0501200
        /// <summary>
        /// 获取完工入库单DataSet 
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="id">完工入库单Id</param>
        /// <returns>行数</returns>
        public int GetMOAllocateDsHead(DataSet ds, int id)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@Id", id);

            try
            {
                // Header rows go to table "Head" and lines to "Detail" in GetMOAllocateDsDetail;
                // both take the same Id.
                iRetValue = _Fill(ds, "Head", "MO", "SQLCMom", "GetMOAllocateDsHead", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        /// <summary>
        /// 获取完工入库单DataSet 
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <param name="id">完工入库单Id</param>
        /// <returns>行数</returns>
        public int GetMOAllocateDsDetail(DataSet ds, int id)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@Id", id);

            try
            {
                iRetValue = _Fill(ds, "Detail", "MO", "SQLCMom", "GetMOAllocateDsDetail", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        #endregion
        #region MoID导航

        public bool IsOpSeqExist(int moid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoId", moid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "IsOpSeqExist"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                return false;
            }
            // True only for a positive count for this MoId.
            if (Convert.ToInt32(retValue) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 可能User表

        public int ATPQuery(DataSet ds, string Guid, int PartId)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@Guid", Guid);
            ep.Add("@PartId", PartId);

            try
            {
                // The Guid goes as a string parameter next to the part id.
                iRetValue = _Fill(ds, "ATPQuery", "MO", "SQLCMom", "ATPQuery", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        #endregion

        #region 主生产计划

        /// <summary>
        /// 预警
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public int EarlyWarning(DataSet ds, Hashtable args)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            int[] status;
            //状态
            status = (int[])(args["Status"]);
            ep.Add("@Status1", status[0]);
            ep.Add("@Status2", status[1]);
            ep.Add("@Status3", status[2]);
            //生产号
            ep.Add("@SMoCode", System.Convert.ToString(args["SMoCode"]));
            ep.Add("@EMoCode", System.Convert.ToString(args["EMoCode"]));
            //序号
            ep.Add("@SMoseq", System.Convert.ToInt32(args["SMoseq"]));
            ep.Add("@EMoseq", System.Convert.ToInt32(args["EMoseq"]));
            //产品
            ep.Add("@SInvCode", System.Convert.ToString(args["SInvCode"]));
            ep.Add("@EInvCode", System.Convert.ToString(args["EInvCode"]));
            //部门
            ep.Add("@SDept", System.Convert.ToString(args["SDept"]));
            ep.Add("@EDept", System.Convert.ToString(args["EDept"]));
            //订单
            ep.Add("@SSoCode", System.Convert.ToString(args["SSoCode"]));
            ep.Add("@ESoCode", System.Convert.ToString(args["ESoCode"]));
            //项目大类
            ep.Add("@SExCode", System.Convert.ToString(args["SExCode"]));
            ep.Add("@EExCode", System.Convert.ToString(args["EExCode"]));
            //第一工序所在车间
            ep.Add("@SWcCode", System.Convert.ToString(args["SWcCode"]));
            ep.Add("@EWcCode", System.Convert.ToString(args["EWcCode"]));
            //开工日期
            ep.Add("@SStartDate", System.Convert.ToDateTime(args["SStartDate"]));
            ep.Add("@EStartDate", System.Convert.ToDateTime(args["EStartDate"]));
            //完工日期
            ep.Add("@SDueDate", System.Convert.ToDateTime(args["SDueDate"]));
            ep.Add("@EDueDate", System.Convert.ToDateTime(args["EDueDate"]));
            //生产类型
            ep.Add("@SMoTypeCode", System.Convert.ToString(args["SMoTypeCode"]));
            ep.Add("@EMoTypeCode", System.Convert.ToString(args["EMoTypeCode"]));
            //生产事由
            ep.Add("@SReasonCode", System.Convert.ToString(args["SReasonCode"]));
            ep.Add("@EReasonCode", System.Convert.ToString(args["EReasonCode"]));
            //开工提前期
            ep.Add("@StartLeadDays", System.Convert.ToInt32(args["StartLeadDays"]));
            //完工提前期
            ep.Add("@DueLeadDays", System.Convert.ToInt32(args["DueLeadDays"]));
            //超期天数
            ep.Add("@OverDueDays", System.Convert.ToInt32(args["OverDueDays"]));
            //欠件率(%) 
            ep.Add("@OverPercent", System.Convert.ToDecimal(args["OverPercent"]));
            //欠件量(%) 
            ep.Add("@OverQty", System.Convert.ToDecimal(args["OverQty"]));
            //来源类型为：订单
            ep.Add("@SoType", System.Convert.ToInt32(args["SoType"]));
            // The reference date comes from the caller through args, so warnings are worked out
            // against that date.
            ep.Add("@NowDate", System.Convert.ToDateTime(args["NowDate"]));
            ep.Add("@Scale", System.Convert.ToInt32(args["Scale"]));
            try
            {
                iRetValue = _Fill(ds, "EarlyWarning", "MO", "SQLCMom"
                    , "EarlyWarning", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        /// <summary>
        /// 日志查询
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="modid"></param>
        /// <returns></returns>
        public int LogQuery(DataSet ds, int modid)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);
            try
            {
                // Log rows for one order line are filled into the table "LogQuery".
                iRetValue = _Fill(ds, "LogQuery", "MO", "SQLCMom"
                    , "LogQuery", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        #endregion

        public int GetStatusByMoDId(int modid)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@MoDId", modid);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetStatusByMoDId"
                , EnumSqlFunctionType.ProcReturn
                , ep);

            if (object.Equals(retValue, null))
            {
                // -1 stands for no status found.
                return -1;
            }
            return Convert.ToInt32(retValue);
        }

        public int GenerateMOFromExDoc(Hashtable param)
        {
            // The whole Hashtable goes to the ExecuteParameters constructor, so its contents, not
            // this method, decide what parameters are sent.
            ExecuteParameters ep = new ExecuteParameters(param);

            int retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "GenerateMOFromExDoc"
                , EnumSqlFunctionType.StoreProcedure
                , ep);
            return retValue;
        }

        public String MOAlert(Hashtable param)
        {
            ExecuteParameters ep = new ExecuteParameters();
            // Only "NowDate" is read from param; if it is missing, Convert.ToDateTime(null) sends
            // DateTime.MinValue.
            ep.Add("@v_NowDate", Convert.ToDateTime(param["NowDate"]));

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "Alert"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            // A null scalar comes back as "", because Convert.ToString(null) returns string.Empty.
            return Convert.ToString(retValue);
        }

        public int GetMoDetailBySoDId(DataSet ds, int SoDId, int SoType)
        {
            int iRetValue = -1;

            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@SoDId", SoDId);
            ep.Add("@SoType", SoType);

            try
            {
                // The table name in the DataSet is the same as the command name,
                // "GetMoDetailBySoDId".
                iRetValue = _Fill(ds, "GetMoDetailBySoDId", "MO", "SQLCMom"
                    , "GetMoDetailBySoDId", EnumSqlFunctionType.ProcReturn, ep);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return iRetValue;
        }

        /// <summary>
        /// 释放操作
        /// </summary>
        /// <param name="dataAuthControl">是否启用数据权限控制</param>
        /// <param name="moDId">生产订单MODid</param>
        /// <returns>返回错误代码</returns>
        public int Reject(bool dataAuthControl, int moDId)
        {
            Hashtable ht = null;
            // Without data-auth control ht stays null and both auth strings are sent empty.
            if (dataAuthControl)
            {
                ht = this._AddDataAuthControlParams(ht);
            }

            ExecuteParameters ep = new ExecuteParameters();
            string str1, str2;
            str1 = str2 = string.Empty;
            if (ht != null)
            {
                // Missing "User" or "Department" entries turn into empty strings.
                str1 = Convert.ToString(ht["User"]);
                str2 = Convert.ToString(ht["Department"]);
            }

            ep.Add("@v_moDId", moDId);
            ep.Add("@v_str1", str1);
            ep.Add("@v_str2", str2);

            // ht is also passed to the helper, so the auth entries reach it both as @ parameters
            // and as the extra table.
            object retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "Reject"
                , EnumSqlFunctionType.StoreProcedure
                , ep
                , ht);
            if (object.Equals(retValue, null))
            {
                return -1;
            }
            // A non-null result is unboxed directly as int, so any other boxed type throws
            // InvalidCastException.
            return (int)retValue;
        }

        /// <summary>
        /// 释放操作
        /// </summary>
        /// <param name="moDId">生产订单MODid</param>
        /// <returns>返回错误代码</returns>
        public int Reject(int moDId)
        {
            ExecuteParameters ep = new ExecuteParameters();
            // This overload sends "@moDId" with ProcReturn and no auth values, while the overload
            // above sends "@v_moDId" with StoreProcedure.
            ep.Add("@moDId", moDId);

            object retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "Reject"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            // The result is narrowed through Int16, so a code outside Int16 range throws
            // OverflowException.
            return Convert.ToInt16(retValue);
        }

        /// <summary>
        /// 更新审核和关闭状态
        /// </summary>
        /// <param name="moDId">生产订单MODid</param>
        /// <param name="state">状态</param>
        /// <returns>返回错误代码</returns>
        public int UpdateWorkFlowState(int moDId, int state)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@moDId", moDId);
            // state is sent as @VerifyState next to the order line id.
            ep.Add("@VerifyState", state);

            object retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "UpdateWorkFlowState"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            return Convert.ToInt16(retValue);
        }

        /// <summary>
        /// 获取状态
        /// </summary>
        /// <param name="moDId">生产订单MODid</param>
        /// <returns>返回错误代码</returns>
        public int GetWorkFlowState(int moDId)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@moDId", moDId);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetWorkFlowState"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            if (retValue != null)
            {
                return Convert.ToInt16(retValue);
            }
            // int.MinValue, not -1, is this method's no-state value, so callers check for it.
            return int.MinValue;
        }

        /// <summary>
        /// 获取详细的Buffer
        /// </summary>
        /// <param name="moDId">生产订单MODid</param>
        /// <returns></returns>
        public string GetDetailUfts(int moDId)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@moDId", moDId);

            object retValue = _ExecuteScalar("MO"
                , "SQLCMom"
                , "GetDetailUfts"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            if (retValue != null)
            {
                return retValue.ToString();
            }
            // No value gives string.Empty; otherwise the scalar's ToString() result is returned.
            return string.Empty;
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="moDid"></param>
        /// <param name="isWfcontrol"></param>
        /// <param name="ufts"></param>
        /// <returns></returns>
        public int Submit(int moDid, int isWfcontrol, byte[] ufts)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@moDId", moDid);
            ep.Add("@Iswfcontrolled", isWfcontrol);
            // The caller's ufts bytes are passed through unchanged together with the workflow
            // flag.
            ep.Add("@ufts", ufts);
            object retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "Submit"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            return Convert.ToInt16(retValue);
        }

        /// <summary>
        /// 反提交
        /// </summary>
        /// <param name="moDid"></param>
        /// <param name="ufts"></param>
        /// <returns></returns>
        public int UnSubmit(int moDid, byte[] ufts)
        {
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@moDId", moDid);
            // Takes the same ufts byte buffer as Submit but no workflow flag.
            ep.Add("@ufts", ufts);

            object retValue = _ExecuteNonQuery("MO"
                , "SQLCMom"
                , "UnSubmit"
                , EnumSqlFunctionType.ProcReturn
                , ep);
            return Convert.ToInt16(retValue);
        }

        /// <summary>
        /// get userid list
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public ArrayList GetAgentUsers(String userid)
        {
            ArrayList arr = new ArrayList();
            ExecuteParameters ep = new ExecuteParameters();
            ep.Add("@userid", userid);
            // Each row's first column (index 0) is collected into the list, and this replaces the
            // ArrayList created above.
            arr = this._FillArrayUsingColumn("MO",
                "SQLCMom",
                "GetAgentUsers", 0, ep);

            return arr;
        }
    }
}
