/*
 * Passes production-order reads, workflow steps and order generation from source documents through
 * to DACMom. Most methods create a new DACMom, copy this object's user context onto it with
 * UserContextHelper.TransUserContext, make one DAC call and hand back its result. Methods that
 * fill a DataSet return null when the DAC call returns a value below 1. GenerateMOFromExDoc and
 * DeleteMOFromExDoc do more per source row: they look up a part id, call
 * MOMExecutor.BFMomProcess_ATOMoUpdNetDemand, run dac.GenerateMOFromExDoc with a Hashtable of
 * procedure parameters and, on success, write back through OrderWriteBackSrv. Failure codes from
 * that call are turned into UFBusinessException with a resource key.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.WELNOREN.Ex.InterfaceProxy.Ex;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.U8COM;
using SelsaRo.U8.MO.DAC;
using SelsaRo.U8.BAS.BO;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.BO
{
    /// <summary>
    /// 生产订单
    /// </summary>
    public class BOMom : BusinessObject
    {
        public BOMom() : base()
        {

        }

        /// <summary>
        /// 获得销售订单分配信息
        /// </summary>
        /// <returns>数据集</returns>
        public DataSet GetMoBFAllocate(int moDId, decimal qty, int scale)
        {
            DataSet ds;

            // The context is copied onto the DAC before any DAC call, so the query runs under this
            // object's user context; every method below repeats these two steps on its own fresh
            // DACMom.
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The DataSet is created here and filled by the DAC; the integer it returns only
            // decides whether the filled set is handed back.
            ds = new DataSet();
            int ret = dac.GetMoBFAllocate(ds, moDId, qty, scale);

            // A result below 1, including 0, gives null rather than an empty DataSet, so callers
            // must test for null before reading tables.
            if (ret < 1)
            {
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 根据生产订单获得物料清单
        /// </summary>
        /// <param name="code"></param>
        /// <param name="seq"></param>
        /// <returns></returns>
        public DataSet GetBOMbyMO(string code, int seq)
        {
            DataSet ds;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();
            // Code and sequence go to the DAC unchanged; the same null-on-result-below-1 rule as
            // GetMoBFAllocate applies.
            int ret = dac.GetBOMbyMO(ds, code, seq);

            if (ret < 1)
                return null;

            return ds;
        }

        /// <summary>
        /// 根据生产订单编码和流水码获得Id
        /// </summary>
        /// <param name="code"></param>
        /// <param name="seq"></param>
        /// <returns></returns>
        public int GetMoDIdByCode(string code, int seq, int status)
        {
            int moDId;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The status argument is passed through as a filter; GenerateMOFromExDoc calls this
            // with sequence 1 and status 0 to find the detail id of an order it has just created.
            moDId = dac.GetMoDIdByCode(code, seq, status);

            return moDId;
        }

        /// <summary>
        /// 根据类型和Id获得订单数量
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetCntByTypeID(int type, int id)
        {
            int cnt;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The DAC's count is returned as is, with no mapping of negative or zero values.
            cnt = dac.GetCntByTypeID(type, id);

            return cnt;
        }

        public int GetMoIdByCode(string code)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            return dac.GetMoIdByCode(code);
        }
        /// <summary>
        /// 根据生产订单明细Id获得生产订单数量
        /// </summary>
        /// <param name="modid"></param>
        /// <returns></returns>
        public decimal GetMomQtyByMoDId(int modid)
        {
            decimal qty;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The DAC value is returned unchanged; this class does no rounding or unit conversion.
            qty = dac.GetMomQtyByMoDId(modid);

            return qty;
        }

        /// <summary>
        /// 根据生产订单明细Id获得生产订单类型
        /// </summary>
        /// <param name="modid"></param>
        /// <returns></returns>
        public int GetMomTypeByMoDId(int modid)
        {
            int type;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            type = dac.GetMomTypeByMoDId(modid);

            return type;
        }

        /// <summary>
        /// 根据生产订单Id取得计量组
        /// </summary>
        /// <param name="modid"></param>
        /// <returns></returns>
        public string GetMoUnitGroupByMoDId(int modid)
        {
            string unit;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            unit = dac.GetMoUnitGroupByMoDId(modid);

            return unit;
        }

        /// <summary>
        /// 根据生产订单Id判断是否存在
        /// </summary>
        /// <param name="modid"></param>
        /// <returns></returns>
        public bool IsMoDIdExist(int modid)
        {
            bool retbool = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The initial true is always replaced by the DAC result, so it never reaches the
            // caller; the same holds for the other Is methods below.
            retbool = dac.IsMoDIdExist(modid);

            return retbool;
        }

        /// <summary>
        /// 根据生产订单Id判断是否存在
        /// </summary>
        /// <param name="moid"></param>
        /// <returns></returns>
        public bool IsMoIdExist(int moid)
        {
            bool retbool = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            retbool = dac.IsMoIdExist(moid);

            return retbool;
        }

        /// <summary>
        /// 根据生产订单Id判断是否已转车间管理
        /// </summary>
        /// <param name="modid"></param>
        /// <returns></returns>
        public bool IsMoTranSfcByMoDId(int modid)
        {
            bool retbool = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            retbool = dac.IsMoTranSfcByMoDId(modid);

            return retbool;
        }

        public int GetMoClassByMoDId(int modid)
        {
            int moclass;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // Note the DAC method is spelled GetMoclassByMoDId, with lower-case c, while this
            // wrapper uses MoClass.
            moclass = dac.GetMoclassByMoDId(modid);

            return moclass;

        }

        public bool GetQcFlag(string invcode, int sodid, string from)
        {
            bool reslut = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The initial true is overwritten by whatever the DAC returns for the item code,
            // source line id and source string.
            reslut = dac.GetQcFlag(invcode, sodid, from);

            return reslut;
        }

        public bool IsMOMUnRelease(int modid)
        {
            bool ret = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);
            // Returns the DAC flag directly; the initial true is not used.
            ret = dac.IsMOMUnRelease(modid);
            return ret;
        }

        public bool GetAllocateByproduct(int modid, int partid, string opseq)
        {
            bool ret = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The DAC answer decides the result; modid, partid and opseq are passed without
            // checks.
            ret = dac.GetAllocateByproduct(modid, partid, opseq);
            return ret;
        }

        public DataSet MO04003ListData(int[] status, string sMoCode, int sMoSeq, string eMoCode, int eMoSeq, DateTime sDate, DateTime eDate, string sCode, string eCode)
        {
            DataSet ds;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // The start and end code, sequence, date and second code pairs, and the status array,
            // are passed to the DAC unchanged; a result below 1 gives null.
            int ret = dac.MO04003ListData(ds, status, sMoCode, sMoSeq, eMoCode, eMoSeq, sDate, eDate, sCode, eCode);

            if (ret < 1)
                return null;

            return ds;
        }

        public bool Createtmptable()
        {
            bool ret = true;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The DAC's flag is returned directly.
            ret = dac.Createtmptable();

            return ret;
        }

        public bool Instmptable(int[] moDId)
        {
            bool ret = true;

            DACMom dac = new DACMom();

            UserContextHelper.TransUserContext(this, dac);

            // Each id is inserted with its own DAC call on the same DACMom; the returned flag is
            // the result for the final id, and an empty array returns true without calling the
            // DAC.
            foreach (int modid in moDId)
            {
                ret = dac.Instmptable(modid);
            }
            return ret;
        }

        public DataSet MO04003DetailData(DateTime demDate, bool yn, int[] Ids)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // demDate, the yn flag and the id array go to the DAC as given; a result below 1 gives
            // null.
            int ret = dac.MO04003DetailData(ds, demDate, yn, Ids);

            if (ret < 1)
                return null;

            return ds;
        }

        public DataSet GetMOMListInterface(int[] Ids)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // The whole id array is handed over in one DAC call.
            int ret = dac.GetMOMListInterface(ds, Ids);

            if (ret < 1)
                return null;

            return ds;
        }

        public bool IsMOMRem(int Id)
        {
            bool ret = false;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // ret starts false here, unlike the other flag methods, but the DAC result always
            // replaces it.
            ret = dac.IsMOMRem(Id);

            return ret;
        }

        public DataSet GetMOMOrderDsH(int id)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // GetMOMOrderDsH and GetMOMOrderDsD take the same id and differ only in the DAC method
            // called; each returns null on a result below 1.
            int ret = dac.GetMOMOrderDsH(ds, id);

            if (ret < 1)
                return null;

            return ds;
        }

        public DataSet GetMOMOrderDsD(int id)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            int ret = dac.GetMOMOrderDsD(ds, id);

            if (ret < 1)
                return null;

            return ds;
        }
        public DataSet GetDsByMoDId(int id)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // Same fill-then-check pattern: a DAC result below 1 gives null.
            int ret = dac.GetDsByMoDId(ds, id);

            if (ret < 1)
                return null;

            return ds;
        }

        public DataSet GetMOAllocateDsHead(int id)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // The head and detail DataSets are fetched by separate calls, each with its own
            // DACMom.
            int ret = dac.GetMOAllocateDsHead(ds, id);

            if (ret < 1)
                return null;

            return ds;
        }

        public DataSet GetMOAllocateDsDetail(int id)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            int ret = dac.GetMOAllocateDsDetail(ds, id);

            if (ret < 1)
                return null;

            return ds;
        }

        public bool IsOpSeqExist(int moid)
        {
            bool ret = true;

            DACMom dac = new DACMom();

            UserContextHelper.TransUserContext(this, dac);

            // The DAC result replaces the initial true.
            ret = dac.IsOpSeqExist(moid);

            return ret;
        }

        public DataSet ATPQuery(string guid, int partid)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // The guid string and part id go to the DAC unchanged; a result below 1 gives null.
            int ret = dac.ATPQuery(ds, guid, partid);

            if (ret < 1)
                return null;

            return ds;
        }

        public DataSet EarlyWarning(Hashtable args)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // The Hashtable of arguments is passed through; its keys are read only inside the DAC.
            int ret = dac.EarlyWarning(ds, args);

            if (ret < 1)
                return null;

            return ds;
        }

        public DataSet LogQuery(int modid)
        {
            DataSet ds = null;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            ds = new DataSet();

            // The log DataSet for one detail id follows the same null-on-result-below-1 rule.
            int ret = dac.LogQuery(ds, modid);

            if (ret < 1)
                return null;

            return ds;
        }

        public string MOAlert(Hashtable args)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The DAC string is returned with no null or empty check.
            return dac.MOAlert(args);
        }

        public int GetStatusByMoDId(int modid)
        {
            int status;

            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The status value from the DAC is returned with no mapping.
            status = dac.GetStatusByMoDId(modid);

            return status;
        }

        /// <summary>
        /// 根据订单生成生产订单
        /// </summary>
        /// <param name="soType"></param>
        /// <param name="fromType"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool GenerateMOFromExDoc(int soType, string fromType, DataSet ds, int operation)
        {
            // dac runs the generating procedure and vh issues new order codes; all three helpers
            // get this object's context before use.
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            VoucherHelper vh = new VoucherHelper();
            UserContextHelper.TransUserContext(this, vh);

            BOMomProcess mp = new BOMomProcess();
            UserContextHelper.TransUserContext(this, mp);
            int iSoId = 0;
            string sMoCode = "";
            string sSubChildId = "";   // 订单子表组装方式开启时，所有子件都属于同一个成品组装，合起来共用同一个生产订单
            string sUfts = "";
            string sInvCode = "";
            string[] sFree = new string[10];
            int iPartId = 0;
            int iRet = 1;
            decimal quantity = 0;

            // Rows of the first table are handled in order, because a code issued for one row can
            // be reused by later rows through sSubChildId.
            foreach (DataRow dr1 in ds.Tables[0].Rows)
            {
                int id = (int)dr1["Id"];
                iSoId = (int)dr1["iSoSId"];
                sUfts = dr1["Ufts"].ToString();
                // The net quantity for the net-demand call and the write-back is the ordered
                // amount minus the pre-kept amount, a null in either column counting as 0; for
                // iQuantity 100 and iPreKeepQuantity 20 it is 80.
                quantity = (Convert.IsDBNull(dr1["iQuantity"]) ? 0 : Convert.ToDecimal(dr1["iQuantity"])) - (Convert.IsDBNull(dr1["iPreKeepQuantity"]) ? 0 : Convert.ToDecimal(dr1["iPreKeepQuantity"]));
                sInvCode = dr1["cInvCode"].ToString();
                // A fresh array per row keeps one row's free values from carrying into the next.
                sFree = new string[10];
                for (int i = 1; i <= 10; i++)
                {
                    // Columns cFree1 to cFree10 fill slots 0 to 9, null becoming an empty string;
                    // the same array feeds the part lookup and the @v_free1 to @v_free10
                    // parameters.
                    sFree[i - 1] = Convert.IsDBNull(dr1["cFree" + i.ToString()]) ? "" : dr1["cFree" + i.ToString()].ToString();
                }

                iRet = 0;
                iPartId = BASExecutor.BFPart_GetIdByInvFree(sInvCode, sFree, this);
                // A part id of 0 or less only skips the net-demand call; the order is still
                // generated for the row.
                if (iPartId > 0)
                    MOMExecutor.BFMomProcess_ATOMoUpdNetDemand(0, quantity, false, iPartId, Convert.ToDateTime(dr1["dPreMoDate"]), (byte)soType, iSoId, true, this);
                // A row's own MoCode is used when present; an empty or null one falls back to the
                // code issued for an earlier row, or stays empty for the first such row, which
                // makes the loop issue a code.
                sMoCode = Convert.IsDBNull(dr1["MoCode"]) || dr1["MoCode"].ToString().Length == 0 ? "" : dr1["MoCode"].ToString();

                if (sMoCode.Length == 0)
                    sMoCode = sSubChildId;

                Hashtable paramHash = new Hashtable();
                Hashtable tableName = new Hashtable();
                // The loop repeats while the procedure returns 90022 (the order code is taken) for
                // a code issued here; any other result leaves the loop.
                bool issued = false;
                do
                {
                    // Both tables are cleared because the loop can run again and Hashtable.Add
                    // throws on a key that is already present.
                    paramHash.Clear();
                    tableName.Clear();
                    if (sMoCode.Length == 0)
                    {
                        // A new code is issued for "MO21" with the operation date as CreateDate;
                        // keeping it in sSubChildId lets later rows without MoCode share the same
                        // order.
                        tableName.Add("CreateDate", this._ContextHelper.OperDate);
                        sMoCode = vh.GetVoucherIDUsingBillField("MO21", null, tableName, true);
                        sSubChildId = sMoCode;
                        issued = true;
                    }

                    paramHash.Add("@cAcc_Id", this._ContextHelper.UserAccountId);
                    paramHash.Add("@v_mocode", sMoCode);
                    paramHash.Add("@v_sodid", iSoId);
                    // iCusBomId is cast directly, so a non-null value must already be an int.
                    paramHash.Add("@v_cbomid", (Convert.IsDBNull(dr1["iCusBomId"]) ? 0 : (int)dr1["iCusBomId"]));
                    paramHash.Add("@v_invcode", sInvCode);
                    for (int i = 1; i <= 10; i++)
                    {
                        paramHash.Add("@v_free" + i.ToString(), sFree[i - 1]);
                    }
                    // @v_qty gets the full iQuantity, not the net quantity; it is read without a
                    // null check, so iQuantity must be present or Convert.ToDecimal throws.
                    paramHash.Add("@v_qty", Convert.ToDecimal(dr1["iQuantity"]));
                    paramHash.Add("@v_duedate", Convert.ToDateTime(dr1["dPreMoDate"]));
                    paramHash.Add("@v_createuser", this._ContextHelper.UserId);
                    paramHash.Add("@v_createdate", this._ContextHelper.OperDate);
                    paramHash.Add("@v_remark", (Convert.IsDBNull(dr1["cMemo"]) ? "" : dr1["cMemo"].ToString()));
                    paramHash.Add("@v_sotype", soType);
                    paramHash.Add("@v_from", fromType);
                    paramHash.Add("@v_igrouptype", Convert.IsDBNull(dr1["iGroupType"]) ? 0 : Convert.ToInt32(dr1["iGroupType"]));
                    // Null number, exchange-rate and keep values are sent as 0, so the procedure
                    // never receives null for them.
                    paramHash.Add("@v_inum", Convert.IsDBNull(dr1["iNum"]) ? 0 : Convert.ToDecimal(dr1["iNum"]));
                    paramHash.Add("@v_iinvexchrate", Convert.IsDBNull(dr1["iInvExchRate"]) ? 0 : Convert.ToDecimal(dr1["iInvExchRate"]));
                    paramHash.Add("@v_keepqty", Convert.IsDBNull(dr1["iPreKeepQuantity"]) ? 0 : Convert.ToDecimal(dr1["iPreKeepQuantity"]));
                    paramHash.Add("@v_ikeepnum", Convert.IsDBNull(dr1["iPreKeepNum"]) ? 0 : Convert.ToDecimal(dr1["iPreKeepNum"]));
                    // @v_type carries the caller's operation code; DeleteMOFromExDoc sends 3
                    // through the same DAC call.
                    paramHash.Add("@v_type", operation);
                    iRet = dac.GenerateMOFromExDoc(paramHash);
                    // A taken code issued here is dropped, so the retry issues a new one.
                    if (iRet == 90022 && issued)
                        sMoCode = "";
                } while (iRet == 90022 && sMoCode.Length == 0);
                // Only 0 counts as success; a 90022 for a code taken from the row leaves the loop
                // and falls to the default error key.
                if (iRet == 0)
                {
                    string sBusErr = "";
                    // Write-back runs only when fromType equals "EX", ignoring case; for other
                    // sources the row is done once the procedure succeeds.
                    if (string.Compare(fromType, "EX", true) == 0)
                    {
                        OrderWriteBackSrv ow = new OrderWriteBackSrv(this.context.calledContext);
                        // Looks up the detail id of the order at sequence 1 with status 0; a
                        // result of 0 or less skips the write-back without an error.
                        int ModId = GetMoDIdByCode(sMoCode, 1, 0);
                        // sUfts starts as the row's Ufts and is passed by reference along with
                        // sBusErr; the net quantity, not the full one, is written back.
                        if (ModId > 0)
                            ow.SoToMoWriteBackEx(operation, "MO21", ModId, quantity, iSoId, this._ContextHelper.UserId, ref sUfts, ref sBusErr);
                        // Any text in sBusErr stops the method with a plain Exception, so later
                        // rows are not processed.
                        if (sBusErr.Length >0)
                            throw new Exception(sBusErr);
                    }

                }
                else
                {
                    string strErr = "";
                    switch (iRet)
                    {
                        // Known codes map to fixed resource keys; any other non-zero result,
                        // including 90022, uses the default key.
                        case 90010:
                            strErr = "U8.BAS.1019923";
                            break;
                        case 90000:
                            strErr = "U8.WELNOREN.VBInterface.00134";
                            break;
                        case 900021:
                        case 900022:
                        case 900023:
                        case 900024:
                        case 900025:
                        case 900026:
                        case 900027:
                        case 900028:
                        case 900029:
                            // Codes 900021 to 900029 map by offset to a resource key; for example
                            // 900023 gives offset 2 and the key "U8.WELNOREN.VBInterface.00142".
                            strErr = "U8.WELNOREN.VBInterface.0014" + (iRet - 900021).ToString();
                            break;
                        default:
                            strErr = "U8.BAS.1019924";
                            break;
                    }
                    // Every non-zero result ends in an exception, so rows after a failing one are
                    // never processed.
                    throw new UFBusinessException(CResource.CreateResource(strErr));
                }

            }
            // Failures are raised as exceptions; this path returns true once every row has been
            // processed.
            return true;

        }

        /// <summary>
        /// 根据订单删除生产订单
        /// </summary>
        /// <param name="soType"></param>
        /// <param name="fromType"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        public bool DeleteMOFromExDoc(int soType, string fromType, DataRow dr)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            int iRet = 0;
            int iSoId = 0;
            string sInvCode = "";
            string[] sFree = new string[10];
            int iPartId = 0;
            DataSet dstemp = new DataSet();
            int modid = 0;
            decimal quantity = 0;

            // iSoSId is cast directly and must be a non-null int.
            iSoId = (int)dr["iSoSId"];

            // The existing order detail is looked up with type 3 before the procedure runs; only
            // the first row's MoDId is kept, and if nothing is found modid stays 0 and the
            // write-back is skipped.
            if (dac.GetMoDetailBySoDId(dstemp, iSoId, 3) > 0)
            {
                modid = Convert.ToInt32(dstemp.Tables[0].Rows[0]["MoDId"]);
            }

            // There is no null handling here: both quantities must be present or Convert.ToDecimal
            // throws; for 100 and 20 the net quantity is 80.
            quantity = Convert.ToDecimal(dr["iQuantity"]) - Convert.ToDecimal(dr["iPreKeepQuantity"]);

            sInvCode = dr["cInvCode"].ToString();
            sFree = new string[10];
            for (int i = 1; i <= 10; i++)
            {
                // DBNull.ToString gives an empty string, so null free fields become "" as in the
                // generating path.
                sFree[i - 1] = dr["cFree" + i.ToString()].ToString();
            }
            iPartId = BASExecutor.BFPart_GetIdByInvFree(sInvCode, sFree, this);
            if (iPartId > 0)
                MOMExecutor.BFMomProcess_ATOMoUpdNetDemand(0, quantity, true, iPartId, Convert.ToDateTime(dr["dPreMoDate"]), (byte)soType, iSoId, true, this);

            Hashtable paramHash = new Hashtable();

            string sUfts = "";
            paramHash.Add("@cAcc_Id", this._ContextHelper.UserAccountId);
            // The procedure gets an empty code, zero BOM, group, number, rate and keep values and
            // @v_type 3; only the source line id, item, free values, quantity and date carry row
            // data.
            paramHash.Add("@v_mocode", "");
            paramHash.Add("@v_sodid", iSoId);
            paramHash.Add("@v_cbomid", 0);
            paramHash.Add("@v_invcode", sInvCode);
            for (int i = 1; i <= 10; i++)
            {
                paramHash.Add("@v_free" + i.ToString(), sFree[i - 1]);
            }
            paramHash.Add("@v_qty", Convert.ToDecimal(dr["iQuantity"]));
            paramHash.Add("@v_duedate", Convert.ToDateTime(dr["dPreMoDate"]));
            paramHash.Add("@v_createuser", this._ContextHelper.UserId);
            paramHash.Add("@v_createdate", this._ContextHelper.OperDate);
            paramHash.Add("@v_remark", "");
            paramHash.Add("@v_sotype", soType);
            paramHash.Add("@v_from", fromType);
            paramHash.Add("@v_igrouptype", 0);
            paramHash.Add("@v_inum", 0);
            paramHash.Add("@v_iinvexchrate", 0);
            paramHash.Add("@v_keepqty", 0);
            paramHash.Add("@v_ikeepnum", 0);
            paramHash.Add("@v_type", 3);
            iRet = dac.GenerateMOFromExDoc(paramHash);
            // 0 means success; 90000 and every other code map to the same two resource keys that
            // generation uses, without the 90010 and 900021 to 900029 cases.
            if (iRet == 0)
            {
                string sBusErr = "";

                if (modid > 0)
                {
                    OrderWriteBackSrv ow = new OrderWriteBackSrv(this.context.calledContext);
                    // Write-back uses operation 3 with the detail id found before the procedure
                    // ran, and a local sUfts that starts empty.
                    ow.SoToMoWriteBackEx(3, "MO21", modid, quantity, iSoId, this._ContextHelper.UserId, ref sUfts, ref sBusErr);
                    if (sBusErr.Length > 0)
                        throw new Exception(sBusErr);
                }

                // The method returns true only on this path; every other result throws.
                return true;
            }
            else if (iRet == 90000)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.WELNOREN.VBInterface.00134"));
            }
            else
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019924"));
            }
        }

        /// <summary>
        /// 驳回处理
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public int Reject(int moDId)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The raw DAC result is returned; callers decide what values count as success.
            int ret = dac.Reject(moDId);

            return ret;
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public bool Submit(int moDId, int iswfcontrol, byte[] ufts)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // Success is any result above 0; the ufts bytes are passed on unchanged.
            int ret = dac.Submit(moDId, iswfcontrol, ufts);

            return ret > 0;
        }

        /// <summary>
        /// 撤销提交
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public bool UnSubmit(int moDId, byte[] ufts)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);


            // As in Submit, any DAC result above 0 is reported as success.
            int ret = dac.UnSubmit(moDId, ufts);

            return ret > 0;
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public bool Audit(int moDId)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // Audit and UnAudit differ only in the state written, 2 here and -1 in UnAudit,
            // through the same DAC call that UpdateWorkFlowState uses.
            int ret = dac.UpdateWorkFlowState(moDId, 2);

            return ret > 0;
        }

        /// <summary>
        /// 弃审
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public bool UnAudit(int moDId)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // Writes state -1 through the shared workflow-state call; success is any result above
            // 0.
            int ret = dac.UpdateWorkFlowState(moDId, -1);

            return ret > 0;
        }

        /// <summary>
        /// 获得工作流状态
        /// </summary>
        /// <param name="moDId"></param>
        /// <returns></returns>
        public int GetWorkFlowState(int moDId)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The state value is returned as the DAC gives it, with no mapping.
            int ret = dac.GetWorkFlowState(moDId);

            return ret;
        }

        /// <summary>
        /// 更新工作流状态
        /// </summary>
        /// <param name="modid"></param>
        public bool UpdateWorkFlowState(int modid, int state)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // Any state value is accepted and passed through; success is any result above 0.
            int ret = dac.UpdateWorkFlowState(modid, state);

            return ret > 0;
        }

        /// <summary>
        /// 获得ufts
        /// </summary>
        public string GetDetailUfts(int moDId)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            // The value comes back as a string from the DAC; Submit and UnSubmit take ufts as a
            // byte array.
            string ret = dac.GetDetailUfts(moDId);

            return ret;
        }

        /// <summary>
        /// 获取代理人
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public string[] GetAgentUsers(string userid)
        {
            DACMom dac = new DACMom();
            UserContextHelper.TransUserContext(this, dac);

            System.Collections.ArrayList array = dac.GetAgentUsers(userid);
            // A null list becomes an empty array, so callers never receive null.
            if (array == null)
            {
                return new String[0];
            }
            else
            {
                String[] users = new String[array.Count];
                // Items are copied in order; ArrayList.CopyTo throws if any item cannot be stored
                // in a string array.
                array.CopyTo(users);
                return users;
            }
        }

    }
}
