/*
 * Data-access methods for shop-floor routing work. Each method packs its arguments into an
 * ExecuteParameters set and runs one named SQL entry through the inherited _ExecuteScalar,
 * _ExecuteNonQuery or _Fill helpers, mostly under the "SF" module's "SQLCSfcProcess" group. Scalar
 * readers map a null result to a fixed default (empty string, 0, 1, -1, false or a far-future
 * date) and otherwise cast or convert the value. Writers turn the reported count into an int or a
 * bool, but the success test differs from method to method: at least one row, zero or more,
 * exactly zero, or equal to an expected count. Several methods read the user id, operation date or
 * account id from the shared _ContextHelper. The range queries take their bounds from a
 * caller-supplied Hashtable and add data-permission settings from _AddDataAuthControlParams.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNORENCommon.DAC;
using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;
using System.Collections;

namespace SelsaRo.U8.SF.DAC {
    
    /// <summary>
    /// Derives from DACObject, whose helpers and _ContextHelper every method here relies on. It
    /// declares no fields of its own, so calls do not depend on each other except through that
    /// shared context.
    /// </summary>
    public class DACSfcProcess : DACObject {
        
        public DACSfcProcess() { }

        /// <summary>
        /// Returns the GetMinSeq scalar for one order line as a string, or an empty string when the
        /// result is a null reference. The unboxing cast needs a boxed string, and DBNull.Value
        /// does not match the null check, so it would reach the cast and throw
        /// InvalidCastException.
        /// </summary>
        public string GetMinSeq(int MoDId) {
            object obj;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", MoDId);
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetMinSeq",
                EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return "";
            }
            return (string)obj;
        }

        /// <summary>
        /// A null result gives 0. Otherwise the value must be a boxed int, since unboxing a long or
        /// decimal count would throw InvalidCastException.
        /// </summary>
        public int GetErrCount(int MoDId) {
            object obj;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", MoDId);
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetErrCount",
                EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return 0;
            }
            return (int)obj;
        }

        public string GetOpDesc(bool isSfc, int moDId, string opSeq) {
            object obj;
            ExecuteParameters paras = new ExecuteParameters();            
            paras.Add("@IsSfc", isSfc);
            paras.Add("@MoDId", moDId);
            paras.Add("@OpSeq", opSeq);
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetOpDesc",
                EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return "";
            }
            return (string)obj;
        }

        public int UpdOpSeqQtyByMo(int moDId, string OpSeq, decimal moQty, int type) {
            ExecuteParameters paras = new ExecuteParameters();
            string user = _ContextHelper.UserId;
            DateTime operDate = _ContextHelper.OperDate;

            paras.Add("@MoDId", moDId);
            paras.Add("@MoQty", moQty);
            paras.Add("@OpSeq", OpSeq);
            paras.Add("@Type", type);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdOpSeqQtyByMo",
                EnumSqlFunctionType.Execute, paras);

            return intRecords;
        }

        /// <summary>
        /// True only when the reported count is at least one, so an update that touches no rows
        /// yields false.
        /// </summary>
        public bool UpdMoRoutingDIdByMoDetail(int moRoutingId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingId", moRoutingId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "UpdMoRoutingDIdByMoDetail", paras);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        public bool UpdResQtyByMo(int moDId, decimal newMoQty) {
            ExecuteParameters paras = new ExecuteParameters();
            string user = _ContextHelper.UserId;
            DateTime operDate = _ContextHelper.OperDate;

            paras.Add("@NewMoQty", newMoQty);
            paras.Add("@MoDId", moDId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "UpdResQtyByMo", paras);
            // The test is count >= 0, so a zero-row update still returns true; only a negative
            // count gives false.
            if (intRecords >= 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs a parameterless entry and needs a reported count of one or more for true, so a
        /// statement that reports 0 or -1 returns false.
        /// </summary>
        public bool CreateTmpTableUpdDate() {
            ExecuteParameters paras = new ExecuteParameters();
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "CreateTmpTableUpdDate", paras);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same rule as CreateTmpTableUpdDate: no parameters, and true only on a count of one or
        /// more.
        /// </summary>
        public bool CreateTmpTableSharingPRouting() {
            ExecuteParameters paras = new ExecuteParameters();
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "CreateTmpTableSharingPRouting", paras);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        public int ScheduleOpPlanDate(int type, int opSchedule, int moRoutingId, 
                                      int leadtime, int days, int partprolinedid) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_Type", type);
            paras.Add("@v_Sel", opSchedule);
            paras.Add("@v_MoRoutingId", moRoutingId);
            paras.Add("@v_PartProLineDId", partprolinedid);
            paras.Add("@v_Days", days);
            paras.Add("@v_LeadTime", leadtime);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "ScheduleOpPlanDate", EnumSqlFunctionType.Execute, paras);
            return intRecords;
        }

        /// <summary>
        /// Writes both dates in one call. True when at least one row is reported.
        /// </summary>
        public bool UpdMoRoutingDateByMo(int moRoutingId, DateTime startDate, DateTime dueDate) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingId", moRoutingId);
            paras.Add("@StartDate", startDate);
            paras.Add("@DueDate", dueDate);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "UpdMoRoutingDateByMo", paras);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        public int AddCommonPRouting(int partId, int sharingPartId, int proutingid) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@cAcc_Id", _ContextHelper.UserAccountId);
            paras.Add("@PRoutingId", proutingid);
            paras.Add("@SharingPartId", sharingPartId);
            paras.Add("@PartId", partId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "AddCommonPRouting", EnumSqlFunctionType.Select, paras);
            return intRecords;
        }

        /// <summary>
        /// Returns the raw count, so a caller can tell zero deletions from one or more.
        /// </summary>
        public int DeleteSharingPRouting(int pRoutingId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PRoutingId", pRoutingId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "DeleteSharingPRouting", paras);
            return intRecords;
        }

        /// <summary>
        /// The routing id, sharing part and part together select the rows; the raw count is
        /// returned.
        /// </summary>
        public int DeleteCommonPRouting(int proutingId, int sharingPartId, int partId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PRoutingId", proutingId);
            paras.Add("@SharingPartId", sharingPartId);
            paras.Add("@PartId", partId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "DeleteCommonPRouting", paras);
            return intRecords;
        }

        /// <summary>
        /// Copies 21 range bounds from con into parameters. Hashtable returns null for an absent
        /// key, so a missing bound is passed as a null value rather than raising an error. Rows
        /// land in the MoDetail table of doObj, and the method returns true only when the fill
        /// reports at least one row.
        /// </summary>
        public bool GetIdsOfMOrderToSfc(DataSet doObj, Hashtable con) {
            ExecuteParameters paras = new ExecuteParameters();

            paras.Add("@SMoCode", con["SMoCode"]);
            paras.Add("@SMoSeq", con["SMoSeq"]);
            paras.Add("@EMocode", con["EMoCode"]);
            paras.Add("@EMoSeq", con["EMoSeq"]);
            paras.Add("@SDate", con["SDate"]);
            paras.Add("@EDate", con["EDate"]);
            paras.Add("@SoType", con["SoType"]);
            paras.Add("@SSoCode", con["SSoCode"]);
            paras.Add("@ESoCode", con["ESoCode"]);
            paras.Add("@SPSoCode", con["SPSoCode"]);
            paras.Add("@EPSoCode", con["EPSoCode"]);
            paras.Add("@SReasonCode", con["SReasonCode"]);
            paras.Add("@EReasonCode", con["EReasonCode"]);
            paras.Add("@SDepCode", con["SDepCode"]);
            paras.Add("@EDepCode", con["EDepCode"]);
            paras.Add("@SPartCode", con["SPartCode"]);
            paras.Add("@EPartCode", con["EPartCode"]);
            paras.Add("@SDueDate", con["SDueDate"]);
            paras.Add("@EDueDate", con["EDueDate"]);
            paras.Add("@SMoType", con["SMoType"]);
            paras.Add("@EMoType", con["EMoType"]);

            // Data-permission settings built from the current context go to _Fill as a separate
            // Hashtable, not as SQL parameters.
            Hashtable caller = _AddDataAuthControlParams(null);

            int intRecords = _Fill(doObj, "MoDetail", "SF", "SQLCSfcProcess",
                "GetIdsOfMOrderToSfc", EnumSqlFunctionType.Select, paras, caller);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as GetIdsOfMOrderToSfc plus a work-centre range from SWcCode and EWcCode. It runs
        /// GetIdsOfRemOrderToSfc into a table of the same name, MoDetail, and returns true only on
        /// one or more rows.
        /// </summary>
        public bool GetIdsOfRemOrderToSfc(DataSet doObj, Hashtable con) {
            ExecuteParameters paras = new ExecuteParameters();

            paras.Add("@SMoCode", con["SMoCode"]);
            paras.Add("@SMoSeq", con["SMoSeq"]);
            paras.Add("@EMocode", con["EMoCode"]);
            paras.Add("@EMoSeq", con["EMoSeq"]);
            paras.Add("@SDate", con["SDate"]);
            paras.Add("@EDate", con["EDate"]);
            paras.Add("@SoType", con["SoType"]);
            paras.Add("@SSoCode", con["SSoCode"]);
            paras.Add("@ESoCode", con["ESoCode"]);
            paras.Add("@SPSoCode", con["SPSoCode"]);
            paras.Add("@EPSoCode", con["EPSoCode"]);
            paras.Add("@SReasonCode", con["SReasonCode"]);
            paras.Add("@EReasonCode", con["EReasonCode"]);
            paras.Add("@SDepCode", con["SDepCode"]);
            paras.Add("@EDepCode", con["EDepCode"]);
            paras.Add("@SPartCode", con["SPartCode"]);
            paras.Add("@EPartCode", con["EPartCode"]);
            paras.Add("@SWcCode", con["SWcCode"]);
            paras.Add("@EWcCode", con["EWcCode"]);
            paras.Add("@SDueDate", con["SDueDate"]);
            paras.Add("@EDueDate", con["EDueDate"]);
            paras.Add("@SMoType", con["SMoType"]);
            paras.Add("@EMoType", con["EMoType"]);

            // The permission table is built again for this call, in the same way as in
            // GetIdsOfMOrderToSfc.
            Hashtable caller = _AddDataAuthControlParams(null);

            int intRecords = _Fill(doObj, "MoDetail", "SF", "SQLCSfcProcess",
                "GetIdsOfRemOrderToSfc", EnumSqlFunctionType.Select, paras, caller);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// type is a byte. The user id, operation date and account id all come from _ContextHelper,
        /// so the outcome depends on the calling context. The raw count is returned.
        /// </summary>
        public int MomOrderToSfc(byte type, int moDId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_Type", type);
            paras.Add("@v_User", _ContextHelper.UserId);
            paras.Add("@v_ProcDate", _ContextHelper.OperDate);
            paras.Add("@v_MoDId", moDId);
            paras.Add("@v_AccId", _ContextHelper.UserAccountId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "MomOrderToSfc", EnumSqlFunctionType.Execute, paras);           
            return intRecords;
        }

        /// <summary>
        /// Sets the quantity for one operation detail and work shift. True when at least one row is
        /// reported.
        /// </summary>
        public bool UpdMoRoutingDWorkShiftQty(int MoRoutingDId, int WorkShiftId, decimal Qty) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingDId", MoRoutingDId);
            paras.Add("@WorkShiftId", WorkShiftId);
            paras.Add("@Qty", Qty);
            int record = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdMoRoutingDWorkShiftQty", paras);
            if (record >= 1)
                return true;
            return false;
        }

        public bool UpdMoRoutingBalQtyByTransFrom(int TransformId, int type) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_transformid", TransformId);
            paras.Add("@v_type", type);
            int record = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdMoRoutingBalQtyByTransFrom",
                EnumSqlFunctionType.Execute, paras);
            // Success here means a reported count of exactly zero: any other value, positive or
            // negative, returns false.
            if (record != 0) return false;
            return true;
        }

        /// <summary>
        /// Same zero-means-true rule as UpdMoRoutingBalQtyByTransFrom, with the same two
        /// parameters.
        /// </summary>
        public bool UpdMoRoutingQtyByTransFrom(int TransformId, int type) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_transformid", TransformId);
            paras.Add("@v_type", type);
            int record = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdMoRoutingQtyByTransFrom",
                EnumSqlFunctionType.Execute, paras);
            if (record != 0) return false;
            return true;
        }

        public bool Usp_SF_UpdMRoutingQty(int Type, int Id, decimal Qty, string Ufts) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_type", Type);
            paras.Add("@v_id", Id);
            paras.Add("@v_qty", Qty);
            paras.Add("@v_ufts", Ufts);
            int record = _ExecuteNonQuery("SF", "SQLCSfcProcess", "Usp_SF_UpdMRoutingQty",
                EnumSqlFunctionType.Execute, paras);
            if (record != 0) return false;
            return true;
        }

        /// <summary>
        /// Returns -1 when the query yields a null reference. Convert.ToInt32 accepts any numeric
        /// type the database returns; for example, a boxed long 42 becomes 42.
        /// </summary>
        public int GetLastVersionPRoutingIdByPartId(int partId, DateTime effDate) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PartId", partId);
            paras.Add("@EffDate", effDate);
            Object obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetLastVersionPRoutingIdByPartId", paras);
            if (Object.Equals(obj, null)) {
                return -1;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Same pattern as GetLastVersionPRoutingIdByPartId, but for the next version after
        /// effDate. -1 marks that none was found.
        /// </summary>
        public int GetNextVersionPRoutingIdByPartId(int partId, DateTime effDate) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PartId", partId);
            paras.Add("@EffDate", effDate);
            Object obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetNextVersionPRoutingIdByPartId", paras);
            if (Object.Equals(obj, null)) {
                return -1;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// When the scalar is a null reference, a fixed far-future date parsed from a string
        /// literal is returned, so callers always get a DateTime and never null.
        /// </summary>
        public DateTime GetNextVersionEffDateByPartId(int partId, DateTime effDate) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PartId", partId);
            paras.Add("@EffDate", effDate);
            Object obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetNextVersionEffDateByPartId", paras);
            if (Object.Equals(obj, null)) {
                return Convert.ToDateTime("2099-12-31"); 
            }
            return Convert.ToDateTime(obj);
        }

        /// <summary>
        /// Runs UpdVersionEffDateByPRoutingId and returns its count, which is boxed into obj and
        /// unboxed again.
        /// </summary>
        public int UpdVersionEffDateByBomId(int pRoutingId, DateTime effDate) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PRoutingId", pRoutingId);
            paras.Add("@EffDate", effDate);
            Object obj = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdVersionEffDateByPRoutingId", paras);
            if (Object.Equals(obj, null)) {
                return 0;
            }
            return (int)obj;
        }

        public int UpdVersionEndDateByPRoutingId(int pRoutingId, DateTime effDate) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@PRoutingId", pRoutingId);
            paras.Add("@EffDate", effDate);
            Object obj = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdVersionEndDateByPRoutingId", paras);
            if (Object.Equals(obj, null)) {
                return 0;
            }
            return (int)obj;
        }

        /// <summary>
        /// The account id again comes from _ContextHelper; the raw count is returned.
        /// </summary>
        public int AddSharingPRouting(int pRoutingId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@cAcc_Id", _ContextHelper.UserAccountId);
            paras.Add("@PRoutingId", pRoutingId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "AddSharingPRouting",
                EnumSqlFunctionType.Execute, paras);
            return intRecords;
        }

        /// <summary>
        /// Parameterless, and true only when a count of one or more is reported.
        /// </summary>
        public bool CreateTmpTableBFAllocate() {
            ExecuteParameters paras = new ExecuteParameters();
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "CreateTmpTableBFAllocate", paras);
            if (intRecords >= 1)
            {
                return true;
            }
            return false;
        }
        #region 传递单推记工时
        /// <summary>
        /// 返回要审核的推记工时单的数据集
        /// </summary>
        /// <returns>有审核流标记和传递单表头数据的数据集，
        /// 如果传递单上有多个工序，则从数据集里可以看到多个不同的工序</returns>
        public DataSet OpTransformDCL(int id) {
            // Fills the DclData table for one transform. The rows are tagged with the current
            // operation date and the current user's name.
            DataSet ds = new DataSet();

            #region 使用新的user update传递单中的AuditPersion(审核人)
            // A separate DACSystem instance is prepared from this object through TransUserContext
            // before GetUserName is called on it. The lookup uses the current user id.
            DACSystem dal = new DACSystem();
            UserContextHelper.TransUserContext(this, dal);
            String User = dal.GetUserName(_ContextHelper.UserId);
            // A null name becomes an empty string, so @User is never null.
            if (User == null) User = "";
            #endregion

            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@TransformId", id);
            paras.Add("@Date", _ContextHelper.OperDate);
            paras.Add("@User", User);

            // Exceptions from _Fill are rethrown. The DataSet is returned even when no rows were
            // filled, unlike the lookup methods that follow.
            try {
                _Fill(ds, "DclData", "SF", "SQLCSfcProcess", "OpTransformDCL",
                    EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            return ds;
        }

        /// <summary>
        /// Returns null rather than an empty DataSet when the fill reports fewer than one row, so
        /// callers must check for null before reading the OrderData table.
        /// </summary>
        public DataSet GetOrderDataByMoDId(int id) {
            DataSet ds = new DataSet();
            int intRecords = -1;

            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", id);
            try {
                intRecords = _Fill(ds, "OrderData", "SF", "SQLCSfcProcess",
                    "GetOrderDataByMoDId", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// Fills a table that is also named OrderData, keyed by an operation detail id. Returns
        /// null when no rows come back.
        /// </summary>
        public DataSet GetAuxDataByMoRoutingDId(int id) {
            DataSet ds = new DataSet();
            int intRecords = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingDId", id);
            try {
                intRecords = _Fill(ds, "OrderData", "SF", "SQLCSfcProcess",
                    "GetAuxDataByMoRoutingDId", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// Fills DeleteFlag for one routing id and returns null when the fill reports no rows.
        /// </summary>
        public DataSet GetDeleteFlagFromOrder(int id) {
            DataSet ds = new DataSet();
            int intRecords = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingID", id);
            try {
                intRecords = _Fill(ds, "DeleteFlag", "SF", "SQLCSfcProcess",
                    "GetDeleteFlagFromOrder", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// Fills ApplyData for one apply detail id and returns null when no rows come back.
        /// </summary>
        public DataSet GetApplyDataByApplyDId(int id) {
            DataSet ds = new DataSet();
            int intRecords = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@ApplyDId", id);
            try {
                intRecords = _Fill(ds, "ApplyData", "SF", "SQLCSfcProcess",
                    "GetApplyDataByApplyDId", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 检查是否能删除指定流的汇报单
        /// </summary>
        public bool CanDeleteByOrder(int modid, string opseq) {
            // The scalar must be a boxed decimal, because an int would throw InvalidCastException
            // on unboxing. A null result means false; any value above zero, for example 0.5, gives
            // true.
            object obj;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDID", modid);
            paras.Add("@OpSeq", opseq);
            
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "CanDeleteByOrder"
                , EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return false;
            }
            return ((decimal)obj > 0);
        }

        /// <summary>
        /// Sends the order line with the context account id and returns the raw count.
        /// </summary>
        public int UpdAllocateOpSeq(int moDId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_MoDId", moDId);
            paras.Add("@v_AccId", _ContextHelper.UserAccountId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess",
                "UpdAllocateOpSeq", EnumSqlFunctionType.Execute, paras);
            return intRecords;
        }

        /// <summary>
        /// Stores the start date together with the current user id and operation date as the
        /// modifier fields. True when at least one row changed.
        /// </summary>
        public bool UpdMoRoutingStartDate(int moRoutingId, DateTime startDate) {
            ExecuteParameters paras = new ExecuteParameters();
            String user = _ContextHelper.UserId;
            DateTime operDate = _ContextHelper.OperDate;

            paras.Add("@MoRoutingId", moRoutingId);
            paras.Add("@StartDate", startDate);
            paras.Add("@ModifyUser", user);
            paras.Add("@ModifyDate", operDate);

            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdMoRoutingStartDate", paras);
            if (intRecords >= 1)
                return true;
            return false;
        }

        /// <summary>
        /// Same as UpdMoRoutingStartDate, but for the due date.
        /// </summary>
        public bool UpdMoRoutingDueDate(int moRoutingId, DateTime DueDate) {
            ExecuteParameters paras = new ExecuteParameters();
            String user = _ContextHelper.UserId;
            DateTime operDate = _ContextHelper.OperDate;

            paras.Add("@MoRoutingId", moRoutingId);
            paras.Add("@DueDate", DueDate);
            paras.Add("@ModifyUser", user);
            paras.Add("@ModifyDate", operDate);

            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdMoRoutingDueDate", paras);
            if (intRecords >= 1)
                return true;
            return false;
        }

        /// <summary>
        /// Runs two fills with the same parameter set. GetMoRoutings goes into Data with the
        /// data-permission table; GetMoRoutingDetails goes into DataDetails without it.
        /// </summary>
        public int GetMoRoutings(DataSet ds, Hashtable con) {
            ExecuteParameters paras = new ExecuteParameters();

            // MoClass, the three class flags and IsClosed sit beside the range bounds. Any key
            // absent from con comes through as null.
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
            paras.Add("@MoClassStd", con["MoClassStd"]);
            paras.Add("@MoClassNonStd", con["MoClassNonStd"]);
            paras.Add("@MoClassRept", con["MoClassRept"]);

            Hashtable authCheck = _AddDataAuthControlParams(null);

            int intRecords = _Fill(ds, "Data", "SF", "SQLCSfcProcess",
                "GetMoRoutings", EnumSqlFunctionType.Select, paras, authCheck);

            // This assignment replaces the header count, so the method returns only the detail-row
            // count, even when the header fill found rows.
            intRecords = _Fill(ds, "DataDetails", "SF", "SQLCSfcProcess",
                "GetMoRoutingDetails", EnumSqlFunctionType.Select, paras);

            return intRecords;
        }

        public DataSet GetWorkHrNoteDetailsFromOpTransForms(Hashtable con) {
            DataSet ds = new DataSet();
            int intRecords = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@v_SMoCode", con["SMoCode"]);
            paras.Add("@v_EMoCode", con["EMoCode"]);
            paras.Add("@v_SSortSeq", con["SMoSeq"]);
            paras.Add("@v_ESortSeq", con["EMoSeq"]);
            paras.Add("@v_SPartCode", con["SPartCode"]);
            paras.Add("@v_EPartCode", con["EPartCode"]);
            paras.Add("@v_SMDeptCode", con["SDepCode"]);
            paras.Add("@v_EMDeptCode", con["EDepCode"]);
            paras.Add("@v_SoType", con["SoType"]);
            paras.Add("@v_SSoCode", con["SSoCode"]);
            paras.Add("@v_ESoCode", con["ESoCode"]);
            paras.Add("@v_SPSoCode", con["SPSoCode"]);
            paras.Add("@v_EPSoCode", con["EPSoCode"]);
            paras.Add("@v_SWcCode", con["SWcCode"]);
            paras.Add("@v_EWcCode", con["EWcCode"]);
            paras.Add("@v_SStartDate", con["SDate"]);
            paras.Add("@v_EStartDate", con["EDate"]);
            paras.Add("@v_SDueDate", con["SDueDate"]);
            paras.Add("@v_EDueDate", con["EDueDate"]);
            paras.Add("@v_SMotypeCode", con["SMoType"]);
            paras.Add("@v_EMotypeCode", con["EMoType"]);
            paras.Add("@v_SReasonCode", con["SReasonCode"]);
            paras.Add("@v_EReasonCode", con["EReasonCode"]);
            paras.Add("@v_SDocCode", con["SDocCode"]);
            paras.Add("@v_EDocCode", con["EDocCode"]);
            paras.Add("@v_SDocDate", con["SDocDate"]);
            paras.Add("@v_EDocDate", con["EDocDate"]);
            paras.Add("@v_TransformType", con["Type"]);
            paras.Add("@v_SOpReasonCode", con["SOpReasonCode"]);
            paras.Add("@v_EOpReasonCode", con["EOpReasonCode"]);
            Hashtable authCheck = _AddDataAuthControlParams(null);
            String DeptControl = "";
            // Only the Department entry of the permission table is used, and it travels as the
            // ordinary parameter @v_DeptControl rather than as a caller Hashtable given to _Fill.
            // Convert.ToString of a missing entry yields an empty string, and a null table leaves
            // it empty too.
            if (authCheck != null) {
                DeptControl = Convert.ToString(authCheck["Department"]);
            }
            paras.Add("@v_DeptControl", DeptControl);//增加传递单的部门集
            try {
                intRecords = _Fill(ds, "WorkHrNoteDetailsData", "SF", "SQLCSfcProcess",
                    "GetWorkHrNoteDetailsFromOpTransForms", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// The id list goes in a Hashtable under OpIds and is passed as the extra argument to
        /// _ExecuteNonQuery; only the work-hour id is a SQL parameter. True only when the reported
        /// count equals idcount. For example, idcount 3 with 2 rows updated returns false, and so
        /// does 4 rows updated.
        /// </summary>
        public bool UpdWorkHrIdToOptransForm(int id, string ids, int idcount) {
            ExecuteParameters paras = new ExecuteParameters();
            Hashtable hash = new Hashtable();
            hash.Add("OpIds", ids);
            paras.Add("@WorkHrId", id);

            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdWorkHrIdToOptransForm",
                        EnumSqlFunctionType.Select, paras, hash);
            if (intRecords != idcount) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Discards the count and always returns true, so only an exception from _ExecuteNonQuery
        /// signals failure.
        /// </summary>
        public bool SetWorkHrIdFromWorkHrNote(int id) {
            ExecuteParameters paras = new ExecuteParameters();

            paras.Add("@WorkHrId", id);

            _ExecuteNonQuery("SF", "SQLCSfcProcess", "SetWorkHrIdFromWorkHrNote",
                EnumSqlFunctionType.Select, paras);

            return true;
        }

        #endregion

        /// <summary>
        /// Sets the flag for one transform. True when at least one row is reported.
        /// </summary>
        public bool UpdBFedFlag(int TransformId) {
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@TransformId", TransformId);
            int intRecords = _ExecuteNonQuery("SF", "SQLCSfcProcess", "UpdBFedFlag", paras);
            if (intRecords >= 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null result defaults to type 1. Otherwise the scalar must be a boxed int.
        /// </summary>
        public int GetMoTypeByMoDId(int MoDId) {
            object obj;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", MoDId);
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "GetMoTypeByMoDId",
                EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return 1;
            }
            return (int)obj;
        }
        #region 20120604添加为了SF自动取数权限方法
        /// <summary>
        /// Checks whether the order line is visible under the current data permissions. It runs
        /// IsMoExistsByAuth from the MO module's SQLCMomProcess group, not the SF group.
        /// </summary>
        public bool IsMoExistsByAuthForSF(int modid) {
            ExecuteParameters paras = new ExecuteParameters();
            //权限中加入一个子系统入口 删除添加数据权限时用
            context.calledContext.subId = "FC";
            // The subId assignment above must come before this call so the permission table is
            // built with it in place. The assignment is not undone, so later calls on the same
            // context still see it.
            Hashtable AuthCheckSF = _AddDataAuthControlParams(null);
            String DepartmentSF = "";
            // PersonSF is never filled, so @v_str1 is always an empty string and only the
            // department set narrows the check.
            String PersonSF = "";
            if (AuthCheckSF != null)
            {
                DepartmentSF = Convert.ToString(AuthCheckSF["Department"]);
            }
            paras.Add("@MoDId", modid);
            paras.Add("@v_str1", PersonSF);
            paras.Add("@v_str2", DepartmentSF);
            int y = _ExecuteNonQuery("MO", "SQLCMomProcess", "IsMoExistsByAuth",
                EnumSqlFunctionType.Execute, paras);
            // True when the reported count is above zero.
            return y > 0;
        }
        #endregion

        /// <summary>
        /// Keyed by an operation detail id. The scalar must be a boxed int, unlike
        /// CanDeleteByOrder, which expects a decimal; a null result gives false.
        /// </summary>
        public bool CanDeleteByHYOrder(int mordid) {
            Object obj;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingDId", mordid);
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "CanDeleteByHYOrder",
                EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return false;
            }
            return ((int)obj > 0);
        }

        /// <summary>
        /// A null result gives false, and any count above zero gives true. The scalar must be a
        /// boxed int.
        /// </summary>
        public bool ExistsSTOrderByMoDId(int modid) {
            Object obj;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoDId", modid);
            obj = _ExecuteScalar("SF", "SQLCSfcProcess", "ExistsSTOrderByMoDId",
                EnumSqlFunctionType.Select, paras);
            if (Object.Equals(obj, null)) {
                return false;
            }
            return ((int)obj > 0);
        }

        /// <summary>
        /// Fills WorkHrNote for one routing id and returns null when no rows come back.
        /// </summary>
        public DataSet GetWorkHrNoteIdsByMoRoutingId(int morid) {
            DataSet ds = new DataSet();
            int intRecords = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingId", morid);
            try {
                intRecords = _Fill(ds, "WorkHrNote", "SF", "SQLCSfcProcess",
                    "GetWorkHrNoteIdsByMoRoutingId", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// Fills a table also named WorkHrNote even though the entry reads transform ids, so
        /// callers must read it under that name. Returns null when no rows come back.
        /// </summary>
        public DataSet GetTransformIdsByMoRoutingId(int morid) {
            DataSet ds = new DataSet();
            int intRecords = -1;
            ExecuteParameters paras = new ExecuteParameters();
            paras.Add("@MoRoutingId", morid);
            try {
                intRecords = _Fill(ds, "WorkHrNote", "SF", "SQLCSfcProcess",
                    "GetTransformIdsByMoRoutingId", EnumSqlFunctionType.Select, paras);
            } catch (Exception ex) {
                throw ex;
            }
            if (intRecords < 1) {
                return null;
            }
            return ds;
        }
    }
}
