/*
 * Production-order business logic: most public methods pass their arguments to one DACMomProcess
 * instance and return its result, while the rest add checks, grouping or quantity arithmetic of
 * their own. Release, unrelease, close and delete of a single order line first call
 * IsMoExistsByAuth with an operation code and stop when it counts no rows. AMOProcess and
 * AREMProcess read net-demand rows through MPSExecutor, sort them so that rows for one order sit
 * together, and build an array of order datasets in which each header's MoId equals its array
 * index. AREMProcess can also spread each demand over production lines by priority and calendar
 * days. The GenMoAllocate overloads ask the data layer how many allocation rows are needed,
 * reserve that many ids through BillIDGetter, and then insert. ATOMoUpdNetDemand and
 * GetMOGenBaseData rework quantities on loaded rows before saving or returning them.
 */
namespace SelsaRo.U8.MO.BO{
    using System;
    using System.Data;
    using System.Collections;

    using SelsaRo.U8.WELNOREN.BO;
    using System.EnterpriseServices;
    using SelsaRo.U8.WELNOREN.DOSchema.MO;
    using SelsaRo.U8.WELNOREN.DAC;
    using SelsaRo.U8.WELNOREN.DAC.DataProviderSvr;
    using SelsaRo.U8.WELNOREN.DAC.IDSrv;
    using SelsaRo.U8.WELNOREN.Common;
    using SelsaRo.U8.MO.DAC;
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.WELNOREN.Exceptions;
    using SelsaRo.U8.Framework.Exceptions;
    using SelsaRo.U8.BAS.BO;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.Framework.Resource;
    using SelsaRo.U8.WELNOREN.U8COM;

    /// <summary>
    /// Every helper or data-access object this class creates gets its user context through
    /// UserContextHelper.TransUserContext(this, ...) before use; the only instance state is the
    /// cached data-access object.
    /// </summary>
    public class BOMomProcess : BusinessObject {
        /// <summary>
        /// Backing field for the dac property. It stays null until the first call that touches dac
        /// and is never reset, so one instance serves all later calls on this object except
        /// GetSTFlag, which builds its own.
        /// </summary>
        private DACMomProcess m_dac;

        private DACMomProcess dac {
            get {
                if (m_dac == null) {
                    m_dac = new DACMomProcess();
                    // Context transfer happens only on this creating path, so the cached instance
                    // keeps the context this object had at its first data call.
                    UserContextHelper.TransUserContext(this, m_dac);
                }
                return m_dac;
            }
        }
        //根据需求分类Id获取销售订单Id
        public int GetSoIdBySoDId(int sodid){
            // No not-found handling is added here; callers get exactly the id the data layer
            // returns.
            return dac.GetSoIdBySoDId(sodid) ;
        }
    
        /// <summary>
        ///更新生产订单的SFC状态
        /// </summary>
        /// <param name="modid"></param>
        /// <param name="flagval"></param>
        /// <returns></returns>
        public bool UpdSfcFlag(int modid, int flagval) {
            // The flag value is passed on unchecked; the data layer alone decides which values it
            // accepts.
            return dac.UpdSfcFlag(modid, flagval);
        }
        public bool DelMoallocateByMoDId(int modid)
        {
            return dac.DelMoallocateByMoDId(modid);
        }
        
        #region 生产订单审核处理

        /// <summary>
        /// Release checks with operation code 1. When IsMoExistsByAuth counts fewer than one row,
        /// the method throws a UFBusinessException instead of returning false, so a false result
        /// can only come from the data layer's own release call.
        /// </summary>
        public bool MOReleaseProcess(int modid, int verifyState, string ufts)
        {
            int count=dac.IsMoExistsByAuth(1,modid);
            if (count < 1)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013033"));
            }
            // The leading true and ufts reach the data layer unchanged; this method adds nothing
            // after the check.
            return dac.MOReleaseProcess(true,modid,verifyState,ufts);
        }

        /// <summary>
        /// Same guard as release, but with operation code 2, the code MODeleteProcess also uses;
        /// this step passes no timestamp.
        /// </summary>
        public bool MOUnReleaseProcess(int modid, int verifyState)
        {
            int count = dac.IsMoExistsByAuth(2, modid);
            if (count < 1)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013033"));
            }
            return dac.MOUnReleaseProcess(true, modid, verifyState);
        }

        /// <summary>
        /// 生产订单关闭处理
        /// </summary>
        /// <param name="modid">生产订单id。</param>
        /// <returns></returns>
        public bool MOCloseProcess(int modid, DateTime date)
        {
            // Close uses operation code 3 and forwards the date together with the line id once the
            // check finds at least one row.
            int count = dac.IsMoExistsByAuth(3, modid);
            if (count < 1)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013033"));
            }
            return dac.MOCloseProcess(true,modid, date);
        }
       /// <summary>
       /// Unlike release, unrelease and close, reopening runs no IsMoExistsByAuth check here; any
       /// rule on which lines may be reopened sits in the data layer.
       /// </summary>
       public bool MOUnCloseProcess(int modid) 
       {
           return dac.MOUnCloseProcess(true,modid);
       }

        #endregion

        #region 删除修改时候的方法
        /// <summary>
        /// 生产订单删除处理
        /// </summary>
        /// <param name="modid"></param>
        /// <returns></returns>
        public int MODeleteProcess(int modid, DateTime date, string ufts)
        {
            // Delete reports through a three-valued int instead of exceptions: 0 when the
            // operation-code-2 check finds no row, 1 when the data layer reports a positive count,
            // and -1 when it reports zero or less. For example, a check count of 0 returns 0
            // without touching data, and a delete count of 1 returns 1.
            int count = dac.IsMoExistsByAuth(2, modid);
            if (count < 1)
            {
                return 0;
            }
            count = dac.MODeleteProcess(true,modid, date,ufts);
            if (count > 0)
            {
                return 1;
            }
            return -1;
        }

        #endregion

        public int UpdQcFlag(int modid, int flag)
        {
            return dac.UpdQcFlag(modid, flag);
        }

        /// <summary>
        /// Public form of the guard that the release, unrelease, close and delete methods call;
        /// those callers pass type 1, 2 or 3 and treat a result below 1 as refusal.
        /// </summary>
        public int IsMoExistsByAuth(int type,int modid)
        {
            return dac.IsMoExistsByAuth(type, modid);
        }

        /// <summary>
        /// Unlike IsMoExistsByAuth, this variant takes no operation code and already returns a
        /// bool.
        /// </summary>
        public bool IsMoExistsByAuthForSF(int modid)
        {
            return dac.IsMoExistsByAuthForSF(modid);
        }

        #region 库存状态变更调用
        /// <summary>
        /// 修改指定生产订单子件需求信息
        /// </summary>
        /// <param name="modid">生产订单id</param>
        /// <param name="newqty">新数量</param>
        /// <param name="oldqty">原数量</param>
        /// <returns></returns>
        public bool UpdComponentQty(int modid, decimal newqty, decimal oldqty)
        {
            // 取主、辅计量单位小数位数信息
            int qtyScale = ScaleRef.Instance.QtyScale.Scale;
            // Both scales come from the ScaleRef singleton, whereas AMOProcess and
            // GetMOProcessDCLData read theirs through BASExecutor.
            int auxQtyScale = ScaleRef.Instance.AuxQtyScale.Scale;
            // No rounding happens here; both scales travel with the new and old quantities so the
            // data layer can round primary and auxiliary amounts.
            return dac.UpdComponentQty(modid, newqty,oldqty,qtyScale, auxQtyScale);
        }
        #endregion
        #region  物料齐套状态变更调用
        /// <summary>
        /// 生成生产订单物料需求信息子表——生产订单表ID
        /// </summary>
        /// <param name="moDId">生产订单行Id</param>
        /// <returns>true——成功，false——失败</returns>
        public bool GenMoAllocate(int moDId)
        {
            // A fresh id getter carrying this object's context is built on every call; batch
            // callers can reuse one getter by calling the overload directly.
            BillIDGetter aBillIDSrv = new BillIDGetter();
            UserContextHelper.TransUserContext(this, aBillIDSrv);

            return GenMoAllocate(moDId, aBillIDSrv); 
        }
        /// <summary>
        /// Generates allocation rows in three steps: a data-layer count, an id reservation, then a
        /// data-layer insert. Returns true only when the insert reports 0; refusal codes, a zero
        /// count or a non-zero insert status give false.
        /// </summary>
        public bool GenMoAllocate(int moDId, BillIDGetter aBillIDSrv)
        {
            int iStart = 0;
            int iEnd = 0;

            // The result serves as both status and count. 0, 1013037 and 1019999 end the method
            // with false, and any other value is taken as the number of allocation rows to create;
            // for example, 4 means four ids are requested next.
            int num = dac.GenMoAllocate(moDId);
            switch (num)
            {
                case 1013037://资料已存在
                case 1019999://生成物料需求信息子表信息参数错误
                case 0://子件序号,投产序号，开工日期,完工日期为空不生成
                    return false;
                default:
                    break;
            } 

            // iStart and iEnd receive the reserved id range for mom_moallocate, and only the upper
            // bound iEnd is passed to the insert.
            aBillIDSrv.GetBillID("mom_moallocate", num, ref iStart, ref iEnd);

            // The insert must return 0. Any other status yields false, even though GetBillID has
            // already run for this call.
            num = dac.InsMoAllocate(moDId, iEnd);
            if (num != 0)
            {
                return false;
            }

            return true;
        }

        #endregion
        #region 运用调用
        /// <summary>
        /// 调整
        /// </summary>
        /// <param name="moDId">生产订单物料需求信息子表——生产订单物料需求信息子表主键值 t_moallocate(moDId)</param>
        /// <returns>true——成功，false——失败</returns>
        public bool UpdMoAllocate(int moDId)
        {
            return dac.UpdMoAllocate(moDId);
        }

        //通过工序恢复需求日期
        public bool UpdComponentDemDateBySfc(int modid)
        {
            return dac.UpdComponentDemDateBySfc(modid);
        }
        public bool UpdMoDateBySfc(int moRoutingId, string ufts)
        {
           // ufts goes through as a string here, while UpdateStartEndDate and SOTOWriteBack take
           // their stamps as byte arrays.
           return dac.UpdMoDateBySfc(moRoutingId,ufts);
        }

        //通过工序调整需求数量
        public bool UpdComponentQtyBySfc(int moRoutingDId, int moDId, string opSeq)
        {
            // Three outcomes: false when the SFC check reports a transfer for the routing line, an
            // exception for status 1013017, and otherwise true unless the data layer returns 0.
            bool retval;

            //检查是否在委外生产
            bool check = SFExecutor.BFSfc_IsTransExistByMoRoutingDId(moRoutingDId, this);

            // When the check is true, the quantity update is skipped entirely and no data-layer
            // call is made.
            if (!check)
            {
                int num = dac.UpdComponentQtyBySfc(moDId, opSeq);
                // The exception's resource key ends in the same number as the status that triggers
                // it. Any other non-zero status, such as 3, gives true, and 0 gives false.
                if (num == 1013017)
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013017"));
                }
                else if (num == 0)
                {
                    retval = false;
                }
                else
                {
                    retval = true;
                }
            }
            else
            {
                retval = false;
            }

            return retval;
        }
        #endregion

        #region 修改生产订单已领料量
        /// <summary>
        /// 修改生产订单已领料量
        /// </summary>
        /// <param name="type">1:更改料已领料量 2:更改行已领料量 3:做完工时,更新行已领料量和最新领料日期</param>
        /// <param name="moDId">生产订单行主键ID</param>
        /// <param name="qty">更新数量</param>
        /// <param name="chkstatus">是否进行状态检查，true进行，false不进行。该参数为在由定单做完工通过CSIF更新行用的，其他方法不做特殊处理</param>
        /// <param name="ufts">时间戳</param>
        /// <returns></returns>
        public bool UpdMoDclQty(int type, int moDId, decimal qty, bool chkstatus, string ufts)
        {
            // The type codes listed above are passed on without validation; chkstatus and ufts
            // matter only to the data layer.
            return dac.UpdMoDclQty(type, moDId, qty, chkstatus, ufts);
        }
        
        /// <summary>
        /// 修改生产订单已领料量
        /// </summary>
        /// <param name="type">0:更改料已领料量 1:更改行已领料量 3:做完工时,更新行已领料量和最新领料日期</param>
        /// <param name="allocateId">物料需求信息子表主键ID</param>
        /// <param name="qty">更新数量</param>
        /// <param name="chkstatus">是否进行状态检查，true进行，false不进行。该参数为在由定单做完工通过CSIF更新行用的，其他方法不做特殊处理</param>
        /// <param name="ufts">时间戳</param>
        /// <returns></returns>
        public bool UpdAllocateDclQty(int type, int allocateId, decimal qty, bool chkstatus, string ufts)
        {
            // Works like UpdMoDclQty but is keyed by allocation row id instead of order line id;
            // type, chkstatus and ufts are forwarded in the same way.
            return dac.UpdAllocateDclQty(type, allocateId, qty, chkstatus, ufts);
        }
        #endregion

        #region MPS/MRP转生产订单处理方法
        /// <summary>
        /// 从毛需求分类信息视图中得到数据id是数组ID[]的数据
        /// 生成生产订单数据结构
        /// </summary>
        /// <param name="ds">返回作业对应的DataSet。</param>
        /// <param name="id">MrpId数组ID[]</param>
        /// <param name="isSub">是否保留委外建议</param>
        /// <param name="isRem">是否保留重排建议</param>
        /// <param name="isMerge">是否保留合并建议</param>
        /// <param name="IsSp">是否保留标准产品建议</param>
        /// <param name="moPrev">自动编号时的生产订单号</param>
        /// <returns>返回生产订单数据集数组M,null为失败</returns>
        public DataSet[] AMOProcess(out DataSet ds, int[] id, bool isSub, bool isRem, bool isMerge, bool IsSp, string moPrev)
        {
            // Returns one MOrderDs per planned order, or null when no demand survives. The out ds
            // is the fetched demand table, with each kept row stamped with its order code, line
            // number and rounded quantities, so callers can match demand rows to generated lines.
            MOrderDs[] dsBaseArray;
            ArrayList modsList = new ArrayList();
            // Net demand for the given ids is fetched first; a null ds leaves allcont at 0 and
            // takes the null-return path below.
            ds = MPSExecutor.BFMps_GetNetDemandById(id,this);
            MOrderDs modoc = null;
            MOrderDs.OrderRow mdea = null;
            // allcont is the unfiltered row count. The filter loop walks exactly these rows, while
            // the build loop re-reads Rows.Count after the deletions are committed.
            int allcont = 0;
            if (ds != null)
            {
                allcont = ds.Tables[0].Rows.Count;
            }

            int i,modID;
            int recn = 0;    //订单顺序号
            int sortq = 0;   //行号等计数器
            // Counts lines within the current order. It is reset to 0 for each new order and
            // supplies the 1-based line number written to both the detail row and the source row.
            int mdeaSortSeq = 0; //生产订单行id
            // Primary and auxiliary scales are read once per call and used for every rounding
            // below.
            int OutQtyScale = BASExecutor.BFScale_GetScale(this);
            int OutAuxQtyScale = BASExecutor.BFScale_GetAuxScale(this);
            // These starting keys make the first row's sales-order or department code compare as
            // changed, which opens the first order outside AutoGen mode; a real code equal to **
            // would not compare as changed.
            string tempSo = "**";
            string tempDept = "**";
            // Switches to N once the AutoGen branch has built its single order, so that branch
            // runs for the first row only.
            string carryit = "Y";
            // Holds the code of the order being filled; it is also written back into each source
            // row's MoCode.
            string moOrderCode = "";
            modID=0;
            VoucherHelper hlpr = new VoucherHelper();
            UserContextHelper.TransUserContext(this, hlpr);
            // The numbering formula for MO21 decides the grouping mode. With AutoGen, every kept
            // row goes into one order coded moPrev; otherwise orders get placeholder codes %1, %2
            // and so on.
            Hashtable gv = hlpr.GetVoucherIDFormula("MO21");
            EnumAutoDocNoType genType = (EnumAutoDocNoType)gv["GenType"];

            if (allcont > 0)
            {
                // Sorting puts rows that share a grouping key next to each other, because the
                // build loop opens a new order only when the key differs from the previous row's.
                // Department sorts first when merging, sales order first otherwise.
                if (isMerge)
                { 
                    //反排序为了一致性
                    ds.Tables[0].DefaultView.Sort = "DMDeptCode ,DSoCode ,DSoSeq ,DInvCode asc";
                }
                else
                {
                    ds.Tables[0].DefaultView.Sort = "DSoCode ,DMDeptCode,DSoSeq ,DInvCode asc";
                }
            }
            else
            {
                // No fetched rows: null is returned, and ds keeps what was fetched (null or an
                // empty table).
                return null;
            }
            // Committing first leaves every row Unchanged, so the deletes below mark rows Deleted
            // and drop them from the view; the second AcceptChanges then removes them for good.
            ds.AcceptChanges();
            //先删除所有不需要的行 倒序
            for (i = allcont - 1; i >= 0; i--)
            {
                // The loop runs backwards over the sorted view because each delete removes a row
                // from the view and shifts only the positions after it. Walking forward would skip
                // the row that slides into the deleted slot.
                DataRowView tempdr = ds.Tables[0].DefaultView[i];
                // Subcontract supply rows are dropped unless isSub is set, and RemFlag rows unless
                // isRem is set. SupplyType is read only when isSub is false and RemFlag only when
                // isRem is false, and the else keeps a row from being deleted twice.
                if (!isSub && (System.Convert.ToInt16(tempdr["SupplyType"]) == (int)EnumSupplyType.Sub))
                {
                    tempdr.Delete();
                }
                else if (!isRem && (System.Convert.ToBoolean(tempdr["RemFlag"])))
                {
                    tempdr.Delete();
                }
            }
            // After this commit, Rows.Count counts only the kept rows, which bounds the build
            // loop.
            ds.AcceptChanges();

            //根据ds到mod的带入关系从视图到新定义的dataset

            for (i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Rows are read through the sorted view, not the Rows collection, so orders are
                // built in sort order. The loop writes back only columns outside the sort key;
                // changing a sort column here would reorder the view mid-loop.
                DataRowView sDEArDr = ds.Tables[0].DefaultView[i];
                // Null codes read as empty strings, so consecutive rows without a sales order or
                // department share one order.
                string soCode = "";
                string depCode = "";
                if (sDEArDr["DSoCode"] != System.DBNull.Value)
                    soCode = (string)sDEArDr["DSoCode"];
                if (sDEArDr["DMDeptCode"] != System.DBNull.Value)
                    depCode = (string)sDEArDr["DMDeptCode"];
                //合并以下：
                //1.修改标准产品建议（2）生成订单；
                //2.修改物料建议（3）&&改变销售订单号生成订单；
                if ((IsSp || ((isMerge == false && soCode != tempSo) || (isMerge && (depCode != tempDept)))) && genType != EnumAutoDocNoType.AutoGen)
                {
                    // A new order starts when IsSp is set (one order per row) or when the grouping
                    // key changes, and never in AutoGen mode. For example, without merge, sales
                    // orders A, A, B give %1 with two lines and %2 with one; with IsSp the same
                    // rows give %1, %2 and %3. The closing order is queued first, and recn > 0
                    // skips this while modoc is still null.
                    if (recn > 0) modsList.Add(modoc);
                    modoc = new MOrderDs();
                    // Placeholder %n counts from 1, while MoId below counts from 0 and equals the
                    // order's index in the returned array.
                    moOrderCode = "%" + System.Convert.ToString(recn + 1);
                    mdeaSortSeq = 0;
                    mdea = (MOrderDs.OrderRow)modoc.Order.NewRow();
                    mdea.MoCode = moOrderCode;
                    mdea.MoId = recn;
                    mdea.UpdCount = 1;
                    modoc.Tables["Order"].Rows.Add(mdea);
                    recn = recn + 1;
                    tempDept = depCode;
                    tempSo = soCode;
                    // sortq restarts at 1 with each order, and mdeaSortSeq was reset above for the
                    // same reason.
                    sortq = 1;
                }
                else if (genType == EnumAutoDocNoType.AutoGen && carryit == "Y")
                {
                    // Reached only for the first row in AutoGen mode. recn is still 0 then, so
                    // nothing is queued, and this single order receives every row.
                    if (recn > 0) modsList.Add(modoc);
                    carryit = "N";
                    modoc = new MOrderDs();
                    moOrderCode = moPrev;
                    mdeaSortSeq = 0;
                    mdea = (MOrderDs.OrderRow)modoc.Order.NewRow();
                    mdea.MoCode = moOrderCode;
                    mdea.MoId = recn;
                    mdea.UpdCount = 1;
                    modoc.Tables["Order"].Rows.Add(mdea);
                    recn = recn + 1;
                    tempDept = depCode;
                    tempSo = soCode;
                    sortq = 1;
                }

                MOrderDs.MOrderDetailsRow modr = (MOrderDs.MOrderDetailsRow)modoc.Tables["MOrderDetails"].NewRow();

                // modID numbers detail rows across all orders of this call, starting at 0, so it
                // is unique within the whole returned array and not only within one order.
                modr.MoDId = modID; 
                modID++;
                                
                modr.SortSeq = sortq;  
                sortq++;
                
                if (sDEArDr["DStartDate"] != System.DBNull.Value)
                    modr.StartDate = (DateTime)sDEArDr["DStartDate"];
                if (sDEArDr["DDueDate"] != System.DBNull.Value)
                    modr.DueDate = (DateTime)sDEArDr["DDueDate"];
                // This overwrites the sortq value assigned above, so the stored SortSeq is
                // mdeaSortSeq + 1: 1, 2 and 3 for the first three rows of an order, restarting
                // with each new order.
                modr.SortSeq = mdeaSortSeq + 1;


                // These write-backs let the caller join each demand row to its generated line by
                // MoCode and DSortSeq.
                sDEArDr["MoCode"] = moOrderCode;
                sDEArDr["DSortSeq"] = (mdeaSortSeq + 1);  //生产订单行序号

                // A row without a sales order gets SoType 0 in the source table. The linking block
                // below also requires DSoCode, so such rows carry no sales-order data.
                if (sDEArDr["DSoCode"] == System.DBNull.Value)
                {
                    sDEArDr["SoType"] = 0;
                }
                if (sDEArDr["SoType"] != System.DBNull.Value && sDEArDr["DSoCode"] != System.DBNull.Value)
                {
                    modr.SoType = System.Convert.ToByte(sDEArDr["SoType"]);
                    // Remark and custom fields are copied only for the SOM and ASS source types;
                    // the two numeric custom fields pass through decimal before being stored as
                    // double.
                    if (System.Convert.ToByte(sDEArDr["SoType"]) == (int)EnumErpSOType.SOM || System.Convert.ToByte(sDEArDr["SoType"]) == (int)EnumErpSOType.ASS)
                    {
                        if (sDEArDr["DRemark"] != System.DBNull.Value) modr.Remark = (string)sDEArDr["DRemark"];
                        if (sDEArDr["DDefine_22"] != System.DBNull.Value) modr.Define22 = (string)sDEArDr["DDefine_22"];
                        if (sDEArDr["DDefine_23"] != System.DBNull.Value) modr.Define23 = (string)sDEArDr["DDefine_23"];
                        if (sDEArDr["DDefine_24"] != System.DBNull.Value) modr.Define24 = (string)sDEArDr["DDefine_24"];
                        if (sDEArDr["DDefine_25"] != System.DBNull.Value) modr.Define25 = (string)sDEArDr["DDefine_25"];
                        if (sDEArDr["DDefine_26"] != System.DBNull.Value) modr.Define26 = System.Convert.ToDouble( System.Convert.ToDecimal(sDEArDr["DDefine_26"]));
                        if (sDEArDr["DDefine_27"] != System.DBNull.Value) modr.Define27 = System.Convert.ToDouble(System.Convert.ToDecimal(sDEArDr["DDefine_27"]));
                        if (sDEArDr["DDefine_28"] != System.DBNull.Value) modr.Define28 = (string)sDEArDr["DDefine_28"];
                        if (sDEArDr["DDefine_29"] != System.DBNull.Value) modr.Define29 = (string)sDEArDr["DDefine_29"];
                        if (sDEArDr["DDefine_30"] != System.DBNull.Value) modr.Define30 = (string)sDEArDr["DDefine_30"];
                        if (sDEArDr["DDefine_31"] != System.DBNull.Value) modr.Define31 = (string)sDEArDr["DDefine_31"];
                        if (sDEArDr["DDefine_32"] != System.DBNull.Value) modr.Define32 = (string)sDEArDr["DDefine_32"];
                        if (sDEArDr["DDefine_33"] != System.DBNull.Value) modr.Define33 = (string)sDEArDr["DDefine_33"];
                        if (sDEArDr["DDefine_34"] != System.DBNull.Value) modr.Define34 = (int)sDEArDr["DDefine_34"];
                        if (sDEArDr["DDefine_35"] != System.DBNull.Value) modr.Define35 = (int)sDEArDr["DDefine_35"];
                        if (sDEArDr["DDefine_36"] != System.DBNull.Value) modr.Define36 = System.Convert.ToDateTime(sDEArDr["DDefine_36"]);
                        if (sDEArDr["DDefine_37"] != System.DBNull.Value) modr.Define37 = System.Convert.ToDateTime(sDEArDr["DDefine_37"]);
                    }
                    // Any non-null SoType other than MO copies the sales-order line id, code and
                    // sequence into the detail row.
                    if (System.Convert.ToByte(sDEArDr["SoType"]) != (int)EnumErpSOType.MO)
                    {
                        // Unboxing casts such as (int) require these columns to hold Int32 values;
                        // any other stored type throws InvalidCastException.
                        if (sDEArDr["SoDId"] != System.DBNull.Value) modr.SoDId = (int)sDEArDr["SoDId"];
                        if (sDEArDr["DSoCode"] != System.DBNull.Value) modr.SoCode = (string)sDEArDr["DSoCode"];
                        if (sDEArDr["DSoSeq"] != System.DBNull.Value) modr.SoSeq = (int)sDEArDr["DSoSeq"];
                    }
                }
                
                if (sDEArDr["BomId"] != System.DBNull.Value) modr.BomId = (int)sDEArDr["BomId"];
                if (sDEArDr["RoutingId"] != System.DBNull.Value) modr.RoutingId = (int)sDEArDr["RoutingId"];
                if (sDEArDr["DPartId"] != System.DBNull.Value) modr.PartId = (int)sDEArDr["DPartId"];
                if (sDEArDr["DInvCode"] != System.DBNull.Value) modr.InvCode = (string)sDEArDr["DInvCode"];
                if (sDEArDr["DInvFree_1"] != System.DBNull.Value) modr.Free1 = (string)sDEArDr["DInvFree_1"];
                if (sDEArDr["DInvFree_2"] != System.DBNull.Value) modr.Free2 = (string)sDEArDr["DInvFree_2"];
                if (sDEArDr["DInvFree_3"] != System.DBNull.Value) modr.Free3 = (string)sDEArDr["DInvFree_3"];
                if (sDEArDr["DInvFree_4"] != System.DBNull.Value) modr.Free4 = (string)sDEArDr["DInvFree_4"];
                if (sDEArDr["DInvFree_5"] != System.DBNull.Value) modr.Free5 = (string)sDEArDr["DInvFree_5"];
                if (sDEArDr["DInvFree_6"] != System.DBNull.Value) modr.Free6 = (string)sDEArDr["DInvFree_6"];
                if (sDEArDr["DInvFree_7"] != System.DBNull.Value) modr.Free7 = (string)sDEArDr["DInvFree_7"];
                if (sDEArDr["DInvFree_8"] != System.DBNull.Value) modr.Free8 = (string)sDEArDr["DInvFree_8"];
                if (sDEArDr["DInvFree_9"] != System.DBNull.Value) modr.Free9 = (string)sDEArDr["DInvFree_9"];
                if (sDEArDr["DInvFree_10"] != System.DBNull.Value) modr.Free10 = (string)sDEArDr["DInvFree_10"];
                if (sDEArDr["DQty"] != System.DBNull.Value)
                {
                    // Qty and MrpQty start equal, both rounded to the quantity scale. DQty in the
                    // source row is replaced by the rounded value and DMrpQty is copied from it,
                    // so source and detail agree after rounding.
                    modr.Qty = DataConvertor.Round(System.Convert.ToDecimal(sDEArDr["DQty"]), OutQtyScale);
                    modr.MrpQty = DataConvertor.Round(System.Convert.ToDecimal(sDEArDr["DQty"]), OutQtyScale);
                    //将销售订单数量进行精度取舍
                    sDEArDr["DQty"] = DataConvertor.Round(Convert.ToDecimal(sDEArDr["DQty"]), OutQtyScale);
                    sDEArDr["DMrpQty"] = DataConvertor.Round(Convert.ToDecimal(sDEArDr["DQty"]), OutQtyScale);
                }

                // GroupType must be non-null, because Convert.ToInt16 throws on DBNull. Non-Normal
                // groups keep auxiliary quantity, unit and rate, with the quantity rounded to the
                // auxiliary scale; Normal groups have all three cleared in both the detail row and
                // the source row.
                if (System.Convert.ToInt16(sDEArDr["GroupType"]) != (int)EnumInvGroupType.Normal)
                {
                    if (sDEArDr["DAuxQty"] != System.DBNull.Value)
                    {
                        modr.AuxQty = DataConvertor.Round(System.Convert.ToDecimal(sDEArDr["DAuxQty"]), OutAuxQtyScale);
                        sDEArDr["DAuxQty"] = DataConvertor.Round(Convert.ToDecimal(sDEArDr["DAuxQty"]), OutAuxQtyScale);
                    }
                    if (sDEArDr["DAuxUnitCode"] != System.DBNull.Value) modr.AuxUnitCode = (string)sDEArDr["DAuxUnitCode"];
                    if (sDEArDr["DChangeRate"] != System.DBNull.Value)
                    {
                        modr.ChangeRate = System.Convert.ToDecimal(sDEArDr["DChangeRate"]);
                        sDEArDr["DChangeRate"] = System.Convert.ToDecimal(sDEArDr["DChangeRate"]);
                    }
                }
                else
                {
                    modr.SetAuxQtyNull();
                    modr.SetChangeRateNull();
                    sDEArDr["DAuxQty"] = DBNull.Value;
                    sDEArDr["DChangeRate"] = DBNull.Value;
                    sDEArDr["DAuxUnitCode"] = DBNull.Value;
                }

                if (sDEArDr["MpsUfts"] != System.DBNull.Value) modr.MpsUfts = (string)sDEArDr["MpsUfts"];
                if (sDEArDr["PlanCode"] != System.DBNull.Value) modr.PlanCode = (string)sDEArDr["PlanCode"];
                if (sDEArDr["DMDeptCode"] != System.DBNull.Value) modr.MDeptCode = (string)sDEArDr["DMDeptCode"];
                if (sDEArDr["DWhCode"] != System.DBNull.Value) modr.WhCode = (string)sDEArDr["DWhCode"];
                if (sDEArDr["DLeadTime"] != System.DBNull.Value) modr.LeadTime = System.Convert.ToInt32(sDEArDr["DLeadTime"]);

                if (sDEArDr["OpScheduleType"] != System.DBNull.Value) modr.OpScheduleType = Convert.ToByte(sDEArDr["OpScheduleType"]);
                    
                // DemandId is unboxed without a null check, so every fetched row must carry one.
                modr.DemandId = ((int)sDEArDr["DemandId"]);     //需求分类id购连接字段
               
                // New lines get Status 2 with PLAN as their original status, whereas AREMProcess
                // stores 2 in both fields.
                modr.Status = 2;//btn check新增修改
                modr.OrgStatus =(byte)EnumMoStatus.PLAN; ;//btn check新增修改
                // Links the line to the header of the order opened for this row or an earlier one.
                modr.MoId = mdea.MoId;
                mdeaSortSeq++;
              
                modoc.Tables["MOrderDetails"].Rows.Add(modr);
            }
            // Both values at their start state mean every row was filtered out; ds is then set to
            // null as well, so the caller gets null for both.
            if (modoc == null && recn == 0)
            {
                ds = null;
                return null;
            }
            else
            {
                // Queues the order still open after the last row; earlier orders were queued when
                // their successor began.
                modsList.Add(modoc);
            }

            int sizeList = modsList.Count;
            // The ArrayList is copied into a typed array in queue order, so element n holds the
            // order whose MoId is n.
            dsBaseArray = new MOrderDs[sizeList];
            for (int a = 0; a < modsList.Count; a++)
            {
                dsBaseArray[a] = (MOrderDs)modsList[a];
            }
            // Commits the write-backs, so the caller receives the demand rows as Unchanged with
            // their new codes and quantities.
            ds.AcceptChanges();
            return dsBaseArray;
        }
       
        
        /// <summary>
        /// Builds orders like AMOProcess does, but as RemOrderDs, grouped only by sales order, with
        /// no SupplyType or RemFlag filtering and no write-back to demand rows. When isProline is
        /// set and a row names a part production-line set, the row's quantity is spread over that
        /// set's lines by priority level and calendar capacity; otherwise the row becomes one
        /// detail line. Any exception is traced under this method's name and rethrown.
        /// </summary>
        public DataSet[] AREMProcess(int[] id, bool isProline, string moPrev)
        {
            RemOrderDs[] dsBaseArray;
            ArrayList modsList = new ArrayList();
            DataSet ds;
            BOCalendar bocal = null;
            BORemOrder bore = null;
            BOPartProline boPprl = null;
            RemOrderDs modoc = null;
            RemOrderDs.OrderRow mdea = null;
            RemOrderDs.RemOrderDetailsRow modelnend = null;
            // Caches WorkCenterDs by work-center id for the whole call, including null results for
            // ids that load nothing, so each work center is read at most once.
            Hashtable iHash = new Hashtable();

            try
            {
                ds = MPSExecutor.BFMps_GetNetDemandById(id, this);

                bocal = new BOCalendar();
                UserContextHelper.TransUserContext(this, bocal);

                bore = new BORemOrder();
                UserContextHelper.TransUserContext(this, bore);
                boPprl = new BOPartProline();
                UserContextHelper.TransUserContext(this, boPprl);

                // Scales come from ScaleRef here, unlike AMOProcess, which asks BASExecutor.
                int OutQtyScale = ScaleRef.Instance.QtyScale.Scale;
                int OutAuxQtyScale = ScaleRef.Instance.AuxQtyScale.Scale;
                // 取系统日历
                int sysCalendarId = bocal.GetCalendarIdByCode("SYSTEM");
                // The SYSTEM calendar fetched above is the fallback for lines whose own calendar
                // id is below 1, and the only calendar used for single-line rows.
                int allcont = 0;
                if (ds != null)
                {
                    allcont = ds.Tables[0].Rows.Count;
                }
                int count;
                int mdeaSortSeq = 0; //生产订单行序号
                int sortq = 1;   //行号等计数器
                // Number of orders opened so far. It also serves as the next header MoId, so each
                // MoId equals the order's index in the result array.
                int modocCount = 0;  
                string tempSo = "**";
                // Switches to N after the AutoGen branch has built its one order, so every later
                // row joins that order.
                string carryit = "Y";
                int modID = 0;
                VoucherHelper hlpr = new VoucherHelper();
                UserContextHelper.TransUserContext(this, hlpr);
                Hashtable gv = hlpr.GetVoucherIDFormula("MO21");
                EnumAutoDocNoType genType = (EnumAutoDocNoType)gv["GenType"];

                if (allcont > 0)
                {
                  // Only sales order, sequence and item order the rows; department plays no part
                  // in grouping here.
                  ds.Tables[0].DefaultView.Sort = "DSoCode ,DSoSeq,DInvCode Asc";
                }

                // The loop bound is the full row count, since this method deletes nothing.
                for (int i = 0; i < allcont; i++)
                {
                    DataRowView sDEArDr = ds.Tables[0].DefaultView[i];
                    string soCode="";
                    // CutFlag must be non-null, because Convert.ToBoolean throws on DBNull. When
                    // it is true, every share assigned below is rounded up to a whole number.
                    bool cutFlag = Convert.ToBoolean(sDEArDr["CutFlag"]);
                    if (sDEArDr["DSoCode"] != System.DBNull.Value)
                        soCode = (string)sDEArDr["DSoCode"];

                    //合并以下：
                    //1.修改标准产品建议（2）生成订单；
                    //2.修改物料建议（3）&&改变销售订单号生成订单；
                    if (soCode != tempSo && genType != EnumAutoDocNoType.AutoGen)
                    {
                        // Same queuing as in AMOProcess: the previous order is queued only once
                        // one exists, and the last one is queued after the loop.
                        if (modocCount > 0) modsList.Add(modoc);
                        modoc = new RemOrderDs();
                        string RemOrderCode = "%" + System.Convert.ToString(modocCount + 1);
                        mdeaSortSeq = 0;
                        mdea = (RemOrderDs.OrderRow)modoc.Order.NewRow();
                        mdea.MoCode = RemOrderCode;
                        mdea.MoId = modocCount;
                        mdea.UpdCount = 1;
                        modoc.Tables["Order"].Rows.Add(mdea);
                        modocCount = modocCount + 1;
                        tempSo = soCode;
                        sortq = 1;
                    }
                    else if (genType == EnumAutoDocNoType.AutoGen && carryit == "Y")
                    {
                        if (modocCount > 0) modsList.Add(modoc);
                        carryit = "N";
                        modoc = new RemOrderDs();
                        mdeaSortSeq = 0;
                        mdea = (RemOrderDs.OrderRow)modoc.Order.NewRow();
                        mdea.MoCode = moPrev;
                        mdea.MoId = modocCount;
                        mdea.UpdCount = 1;
                        modoc.Tables["Order"].Rows.Add(mdea);
                        modocCount = modocCount + 1;
                        tempSo = soCode;
                        sortq = 1;
                    }

                    // Missing dates fall back to this fixed value instead of staying null, so the
                    // calendar day counts below always receive two dates.
                    DateTime dtFUSD = Convert.ToDateTime("1900-01-01");
                    DateTime dtFUCD = Convert.ToDateTime("1900-01-01");
                    DateTime dtLUSD = Convert.ToDateTime("1900-01-01");
                    DateTime dtLUCD = Convert.ToDateTime("1900-01-01");
                    if (sDEArDr["DStartDate"] != System.DBNull.Value)
                        dtFUSD = (DateTime)sDEArDr["DStartDate"];
                    if (sDEArDr["DDueDate"] != System.DBNull.Value)
                        dtFUCD = (DateTime)sDEArDr["DDueDate"];
                    if (sDEArDr["LUSD"] != System.DBNull.Value)
                        dtLUSD = (DateTime)sDEArDr["LUSD"];
                    if (sDEArDr["LUCD"] != System.DBNull.Value)
                        dtLUCD = (DateTime)sDEArDr["LUCD"];

                    // PartProLineId is unboxed without a null check, so every row must carry it;
                    // values of 0 or less select the single-line path.
                    int iPartProLineId = (int)sDEArDr["PartProLineId"];
                    // Demand still to spread. A null DQty leaves it at 0, so when levels exist the
                    // distribution loop never runs and the row yields no detail line at all.
                    decimal thisqty = new decimal(0);
                    if (sDEArDr["DQty"] != System.DBNull.Value)
                    {
                        thisqty = Convert.ToDecimal(sDEArDr["DQty"]);
                    }

                    // Demand is spread across the part's production lines by priority level. A row
                    // without a line or without a priority level, or any row when isProline is
                    // false, becomes a single detail row.
                    int prco = 0;
                    if (isProline && iPartProLineId > 0)
                    {
                        // Loads the line set and sorts its detail rows by Priority, then Qty, so
                        // that equal priorities form contiguous runs.
                        PartProlineDs prds = boPprl.LoadById(iPartProLineId);
                        DataView dvPPL = prds.Tables["PartProlineDetail"].DefaultView;

                        dvPPL.Sort = "Priority ,Qty ";
                        // priority starts at 0, so a level opens only when a row's value differs
                        // from the previous one. A Priority of 0, or a null read before any set
                        // value, never opens a level, and a later null repeats the previous value.
                        int priority = 0;
                        int prpr = 0, wkNo=0;
                        // Sized for the worst case of one level per line; only the first prco
                        // entries are used.
                        int[] pArray =new int[dvPPL.Count];
                        for (int j = 0; j < dvPPL.Count; j++)
                        {
                            DataRowView drPPL = prds.Tables["PartProlineDetail"].DefaultView[j];
                            if (drPPL["Priority"] != System.DBNull.Value)
                            {
                                prpr = Convert.ToInt16(drPPL["Priority"]);
                            }
                            if (priority != prpr)
                            {

                                priority = prpr;
                                pArray[prco] = priority;
                                prco++;
                            }
                        }
                        bool cFlg = false;
                        // Each pass walks every level in priority order and subtracts what each
                        // line takes. Passes repeat while demand remains, and cFlg switches the
                        // later passes to proportional sharing.
                        while (thisqty > new decimal(0) && prco > 0)
                        {
                           for (int jj = 0; jj < prco; jj++)
                            {
                                // 以下方法得到在每个级别上分配到的数量
                                if (thisqty == new decimal(0)) break;
                                // 设定filter和sort
                                dvPPL.RowFilter = "Priority = " + pArray[jj] ;

                                // Per level, thatQty sums the lines' capacities and thatQty0 keeps
                                // the smallest. The arrays hold days, lead time and capacity
                                // indexed by view position, which the second loop uses too, so the
                                // filter and sort must not change between the two loops.
                                decimal thatQty = new decimal(0);
                                decimal thatQty0 = new decimal(0);
                                int[] iNoArray = new int[dvPPL.Count];
                                int[] lldArray = new int[dvPPL.Count];
                                decimal[] spDecArray = new decimal[dvPPL.Count];
                                // 按照Qty从小到大排序
                                dvPPL.Sort = "Qty ";
                                for (int jx = 0; jx < dvPPL.Count; jx++)
                                {
                                    DataRowView drPPL = dvPPL[jx];
                                    int iPLdId = (int)drPPL["PartProLineDId"];
                                    // A line's own calendar is used when it has one; ids below 1
                                    // fall back to the SYSTEM calendar.
                                    int icalId = bore.GetCalendarIdByPRLId(iPLdId);
                                    if (icalId < 1)
                                    {
                                        icalId = sysCalendarId;
                                    }
                                    // Days from first start to latest start are the days the line
                                    // works on this demand, forced to at least 1 so capacity is
                                    // never computed over zero days.
                                    count = bocal.GetCalDaysByDate(icalId, dtFUSD, dtLUSD);
                                    if (count == 0) count = 1;
                                    iNoArray[jx] = count;

                                    // Lead time is the day count from first start to first due
                                    // date, less one when positive; 5 counted days give 4, and 0
                                    // stays 0.
                                    wkNo = bocal.GetCalDaysByDate(icalId, dtFUSD, dtFUCD);
                                    if (wkNo > 0) wkNo -= 1;
                                    lldArray[jx] = wkNo;
                                    // 加总天数-可以按天数工作
                                    spDecArray[jx] = new decimal(0);
                                    // A line without Qty keeps capacity 0 and adds nothing to the
                                    // level totals, but it still takes part in the sharing loop.
                                    if (drPPL["Qty"].Equals(DBNull.Value))
                                    {
                                        continue;
                                    }

                                    // Capacity is daily Qty times working days, rounded to the
                                    // quantity scale; for example, Qty 10 over 3 days gives 30.
                                    decimal dTemp = DataConvertor.Round(Convert.ToDecimal(drPPL["Qty"]) * count, OutQtyScale);

                                    spDecArray[jx] = dTemp;
                                    thatQty += dTemp;
                                    // jx == 0 seeds the minimum from the first line; later lines
                                    // replace it only when smaller.
                                    if (jx == 0 || dTemp < thatQty0)
                                    {
                                        thatQty0 = dTemp;
                                    }
                                }
                                // 拆分的组数没有
                                decimal thatQty2 = DataConvertor.Round(thatQty0 * dvPPL.Count, OutQtyScale);

                                // tQty freezes the demand left when this level starts, so every
                                // share in the level uses the same base while thisqty shrinks.
                                // Example: capacities 30 and 50 give thatQty 80 and thatQty2 60,
                                // the smallest capacity times the line count. Demand 100 exceeds
                                // 80, so each line takes its full capacity and 20 remains. On the
                                // next pass, 20 is within 60 and within the first line's 30, so
                                // the first line takes all 20 and ends with 50.
                                decimal tQty = thisqty;
                                for (int jyy = 0; jyy < dvPPL.Count; jyy++)
                                {
                                    decimal thatQty1;
                                    DataRowView drPPL = dvPPL[jyy];
                                    // 以下这个变量用于控制
                                    if (cFlg)
                                    {
                                        // From the second pass on, shares are proportional to
                                        // capacity, and the first line takes everything when the
                                        // remainder fits within both thatQty2 and its own
                                        // capacity.
                                        thatQty1 = DataConvertor.Round(tQty * spDecArray[jyy] / thatQty, OutQtyScale);
                                        if (tQty <= thatQty2)
                                        {
                                            thatQty1 = DataConvertor.Round(tQty * spDecArray[jyy] / thatQty, OutQtyScale);
                                            if (tQty <= spDecArray[jyy] && jyy == 0)
                                            {
                                                thatQty1 = tQty;
                                            }
                                        }
                                    }
                                    else if (tQty <= thatQty2 )
                                    {
                                        // First pass with demand no greater than thatQty2: shares
                                        // are proportional, except that demand fitting within the
                                        // first (lowest-Qty) line's capacity goes to that line
                                        // whole; capacities 30 and 50 with demand 20 put all 20 on
                                        // the first line.
                                        thatQty1 = DataConvertor.Round(tQty * spDecArray[jyy] / thatQty, OutQtyScale);
                                        if (tQty <= spDecArray[jyy] && jyy == 0)
                                        {
                                            thatQty1 = tQty;
                                        }
                                    }
                                    else if (tQty <= thatQty)
                                    {
                                        // Demand between thatQty2 and thatQty is shared by
                                        // capacity. With capacities 30 and 50, demand 70 gives
                                        // 70×30/80 = 26.25 and 70×50/80 = 43.75 before rounding to
                                        // the quantity scale.
                                        thatQty1 = DataConvertor.Round(tQty * spDecArray[jyy] / thatQty, OutQtyScale);
                                    }
                                    else
                                    {
                                        // Demand above the level's total capacity fills each line
                                        // to capacity and leaves the rest for lower levels or the
                                        // next pass.
                                        thatQty1 = spDecArray[jyy];
                                    }
                                    // 首先看看有没有这个产线，没有就增加，有就更改
                                    string sqlfilter = "PartProLineDId = " + Convert.ToString(drPPL["PartProLineDId"]) + " and FUSD = '" + Convert.ToString(dtFUSD) + "'";
                                    // A line that already has a detail row for the same first
                                    // start date in this order is topped up instead of duplicated;
                                    // this is how later passes add to earlier shares. The filter
                                    // compares FUSD through its string form.
                                    modelnend = null;
                                    DataRow[] thFil = modoc.Tables["RemOrderDetails"].Select(sqlfilter);
                                    if (thFil.Length > 0)
                                    {
                                        modelnend = (RemOrderDs.RemOrderDetailsRow)thFil[0];
                                    }
                                    
                                    if (modelnend == null)
                                    {
                                        modelnend = (RemOrderDs.RemOrderDetailsRow)modoc.Tables["RemOrderDetails"].NewRow();

                                        // New detail rows get the next call-wide MoDId and the
                                        // next sortq position; reused rows keep theirs.
                                        modelnend.MoDId = modID; 
                                        modID++;

                                        modelnend.SortSeq = sortq;
                                        sortq++;
                                    }
                                    
                                    if (drPPL["PartProLineId"] != System.DBNull.Value) modelnend.PartProLineId = (int)drPPL["PartProLineId"];
                                    if (drPPL["PartProLineDId"] != System.DBNull.Value) modelnend.PartProLineDId = (int)drPPL["PartProLineDId"];
                                    // A sub-routing on the line is taken first; the demand row's
                                    // RoutingId fills RoutingId further down only while it is
                                    // still null or 0.
                                    if (drPPL["SubRoutingId"] != System.DBNull.Value) modelnend.RoutingId = Convert.ToInt32(drPPL["SubRoutingId"]);

                                    int iWc = 0;
                                    if (drPPL["WcId"] != System.DBNull.Value)
                                    {
                                        iWc = Convert.ToInt32(drPPL["WcId"]);
                                        modelnend.WcId = iWc;
                                    }
                                    WorkCenterDs wcds;
                                    if (iHash.Contains(iWc))
                                    {
                                        wcds = (WorkCenterDs)(iHash[iWc]);
                                    }
                                    else
                                    {
                                        wcds = LoadWorkCenterById(iWc);
                                        iHash.Add(iWc, wcds);
                                    }
                                    string ss1 = null;
                                    // A work center that loaded and has a DeptCode in its first
                                    // row supplies ss1, which later overrides the demand's
                                    // department; when the load found nothing, wcds is null and
                                    // the demand's department stays.
                                    if (wcds != null && !wcds.Tables[0].Rows[0].IsNull("DeptCode"))
                                    {
                                        ss1 = (string)wcds.Tables[0].Rows[0]["DeptCode"];
                                    }

                                    // Days, lead time and dates are written on every visit, so a
                                    // reused row takes the values computed for the demand row now
                                    // being spread.
                                    modelnend.Days = iNoArray[jyy];
                                    modelnend.OrgDays = iNoArray[jyy];
                                    modelnend.LeadTime = lldArray[jyy];
                                    modelnend.FUSD = dtFUSD;
                                    modelnend.FUCD = dtFUCD;
                                    modelnend.LUSD = dtLUSD;
                                    modelnend.LUCD = dtLUCD;
                                    if (sDEArDr["SoType"] != System.DBNull.Value)
                                    {
                                        modelnend.SoType = System.Convert.ToByte(sDEArDr["SoType"]);
                                        if (System.Convert.ToByte(sDEArDr["SoType"]) != (int)EnumErpSOType.MO)
                                        {
                                            if (sDEArDr["DSoCode"] != System.DBNull.Value) modelnend.SoCode = (string)sDEArDr["DSoCode"];
                                            if (sDEArDr["DSoSeq"] != System.DBNull.Value) modelnend.SoSeq = (int)sDEArDr["DSoSeq"];
                                        }
                                    }
                                    // SoDId is copied whenever present, even for MO source types,
                                    // unlike the code and sequence just above.
                                    if (sDEArDr["SoDId"] != System.DBNull.Value) modelnend.SoDId = (int)sDEArDr["SoDId"];

                                    if (sDEArDr["BomId"] != System.DBNull.Value) modelnend.BomId = (int)sDEArDr["BomId"];
                                    if (sDEArDr["RoutingId"] != System.DBNull.Value)
                                    {
                                        if (modelnend.IsNull("RoutingId") || System.Convert.ToInt32(modelnend["RoutingId"]) == 0)
                                            modelnend.RoutingId = (int)sDEArDr["RoutingId"];
                                    }
                                    if (sDEArDr["DPartId"] != System.DBNull.Value) modelnend.PartId = (int)sDEArDr["DPartId"];
                                    if (sDEArDr["DInvCode"] != System.DBNull.Value) modelnend.InvCode = (string)sDEArDr["DInvCode"];
                                    if (sDEArDr["DInvFree_1"] != System.DBNull.Value) modelnend.Free1 = (string)sDEArDr["DInvFree_1"];
                                    if (sDEArDr["DInvFree_2"] != System.DBNull.Value) modelnend.Free2 = (string)sDEArDr["DInvFree_2"];
                                    if (sDEArDr["DInvFree_3"] != System.DBNull.Value) modelnend.Free3 = (string)sDEArDr["DInvFree_3"];
                                    if (sDEArDr["DInvFree_4"] != System.DBNull.Value) modelnend.Free4 = (string)sDEArDr["DInvFree_4"];
                                    if (sDEArDr["DInvFree_5"] != System.DBNull.Value) modelnend.Free5 = (string)sDEArDr["DInvFree_5"];
                                    if (sDEArDr["DInvFree_6"] != System.DBNull.Value) modelnend.Free6 = (string)sDEArDr["DInvFree_6"];
                                    if (sDEArDr["DInvFree_7"] != System.DBNull.Value) modelnend.Free7 = (string)sDEArDr["DInvFree_7"];
                                    if (sDEArDr["DInvFree_8"] != System.DBNull.Value) modelnend.Free8 = (string)sDEArDr["DInvFree_8"];
                                    if (sDEArDr["DInvFree_9"] != System.DBNull.Value) modelnend.Free9 = (string)sDEArDr["DInvFree_9"];
                                    if (sDEArDr["DInvFree_10"] != System.DBNull.Value) modelnend.Free10 = (string)sDEArDr["DInvFree_10"];
                                    if (cutFlag)
                                    {
                                        // With CutFlag the share is rounded up, so 26.25 becomes
                                        // 27; the cap below then keeps it within the demand still
                                        // open.
                                        thatQty1 = (decimal)Math.Ceiling(Convert.ToDouble(thatQty1));
                                    }
                                    // Capping at thisqty stops a line from taking more than
                                    // remains, which lets the pass end exactly when thisqty
                                    // reaches 0.
                                    if (thatQty1 > thisqty) thatQty1 = thisqty;

                                    // Quantities accumulate, so a reused row sums its shares
                                    // across passes and across demand rows of the same order that
                                    // hit the same line and first start date.
                                    modelnend.Qty = modelnend.Qty + thatQty1;

                                    if (modelnend.Days != 0)
                                    {
                                        // Daily quantity is recomputed from the accumulated Qty
                                        // whenever Days is non-zero; the same value is computed
                                        // again after the auxiliary block.
                                        modelnend.DailyQty = DataConvertor.Round(modelnend.Qty / modelnend.Days, OutQtyScale);
                                    }

                                    modelnend.MrpQty = modelnend.MrpQty + thatQty1;

                                    if (System.Convert.ToInt16(sDEArDr["GroupType"]) != (int)EnumInvGroupType.Normal)
                                    {
                                        if (sDEArDr["DChangeRate"] != System.DBNull.Value 
                                            && Convert.ToDecimal(sDEArDr["DChangeRate"]) != decimal.Zero)
                                        {
                                            // Auxiliary quantity is derived from the accumulated
                                            // Qty divided by a non-zero change rate, so Qty 50 at
                                            // rate 10 gives 5; a null or zero rate leaves AuxQty
                                            // as it was.
                                            modelnend.AuxQty = DataConvertor.Round(modelnend.Qty / Convert.ToDecimal(sDEArDr["DChangeRate"]), OutAuxQtyScale);
                                        }
                                        if (sDEArDr["DAuxUnitCode"] != System.DBNull.Value) modelnend.AuxUnitCode = (string)sDEArDr["DAuxUnitCode"];
                                        if (sDEArDr["DChangeRate"] != System.DBNull.Value) modelnend.ChangeRate = Convert.ToDecimal(sDEArDr["DChangeRate"]);

                                        if (modelnend.Days != 0 && !modelnend.IsAuxQtyNull())
                                        {
                                            // AuxDailyQty is AuxQty over Days, so 5 over 4 days
                                            // gives 1.25 before rounding at the auxiliary scale.
                                            modelnend.AuxDailyQty = DataConvertor.Round(modelnend.AuxQty / modelnend.Days, OutAuxQtyScale);
                                        }
                                    }
                                    else
                                    {
                                        modelnend.SetAuxQtyNull();
                                        modelnend.SetAuxDailyQtyNull();
                                        modelnend.SetChangeRateNull();
                                    }

                                    if (modelnend.Days != 0)
                                    {
                                        modelnend.DailyQty = DataConvertor.Round(modelnend.Qty / modelnend.Days, OutQtyScale);
                                    }

                                    if (sDEArDr["PlanCode"] != System.DBNull.Value) modelnend.PlanCode = (string)sDEArDr["PlanCode"];
                                    if (sDEArDr["MpsUfts"] != System.DBNull.Value) modelnend.MpsUfts = (string)sDEArDr["MpsUfts"];
                                    if (sDEArDr["DMDeptCode"] != System.DBNull.Value) modelnend.MDeptCode = (string)sDEArDr["DMDeptCode"];

                                    // A department found on the line's work center replaces the
                                    // demand's department.
                                    if (ss1 != null) modelnend.MDeptCode = ss1;
                                    if (sDEArDr["DWhCode"] != System.DBNull.Value) modelnend.WhCode = (string)sDEArDr["DWhCode"];

                                    if (sDEArDr["OpScheduleType"] != System.DBNull.Value) modelnend.OpScheduleType = Convert.ToByte(sDEArDr["OpScheduleType"]);

                                    modelnend.DemandId = ((int)sDEArDr["DemandId"]);     //需求分类id购连接字段
                                    
                                    // On this path both Status and OrgStatus are 2.
                                    modelnend.Status = 2;
                                    modelnend.OrgStatus = 2;
                                    modelnend.MoId = mdea.MoId;

                                    // Rows found by Select already sit in the table and are
                                    // updated in place; only newly built rows are added, and only
                                    // they advance mdeaSortSeq.
                                    if (thFil.Length <= 0)
                                    {
                                        modoc.Tables["RemOrderDetails"].Rows.Add(modelnend);
                                        mdeaSortSeq++;
                                    }

                                    thisqty -= thatQty1;
                                    // Leaves the line loop once demand is used up; the level loop
                                    // checks the same condition at its top, and the pass loop in
                                    // its condition.
                                    if (thisqty == new decimal(0)) break;
                                }
                            }
                            // After the first full sweep over all levels, later sweeps take the
                            // proportional branch.
                            cFlg = true;
                        }
                    }
                    // Single-line path, taken when no levels were found, isProline is off or no
                    // line set is named: the whole demand becomes one detail row counted on the
                    // SYSTEM calendar.
                    if (prco == 0)
                    {
                        count = bocal.GetCalDaysByDate(sysCalendarId, dtFUSD, dtLUSD);
                        if (count == 0) count = 1;

                        modelnend = (RemOrderDs.RemOrderDetailsRow)modoc.Tables["RemOrderDetails"].NewRow();

                        modelnend.MoDId = modID; 
                        modID++;

                        modelnend.SortSeq = sortq;
                        sortq++;
                        
                        modelnend.Days = (count);
                        modelnend.OrgDays = (count);
                        modelnend.FUSD = dtFUSD;
                        modelnend.FUCD = dtFUCD;
                        modelnend.LUSD = dtLUSD;
                        modelnend.LUCD = dtLUCD;

                        // Lead time here comes from GetDaysByDate without a calendar id, unlike
                        // the distributed path, which counts on the line's own calendar; positive
                        // counts are reduced by one.
                        int wkNo = bocal.GetDaysByDate(modelnend.FUSD, modelnend.FUCD);
                        if (wkNo > 0) wkNo -= 1;
                        modelnend.LeadTime = wkNo;

                        // Overrides the sortq value set above with the per-order line number
                        // mdeaSortSeq + 1.
                        modelnend.SortSeq = mdeaSortSeq + 1;
                        if (sDEArDr["SoType"] != System.DBNull.Value)
                        {
                            modelnend.SoType = System.Convert.ToByte(sDEArDr["SoType"]);
                            if (System.Convert.ToByte(sDEArDr["SoType"]) != (int)EnumErpSOType.MO)
                            {
                                if (sDEArDr["DSoCode"] != System.DBNull.Value) modelnend.SoCode = (string)sDEArDr["DSoCode"];
                                if (sDEArDr["DSoSeq"] != System.DBNull.Value) modelnend.SoSeq = (int)sDEArDr["DSoSeq"];
                            }
                        }
                        if (sDEArDr["SoDId"] != System.DBNull.Value) modelnend.SoDId = (int)sDEArDr["SoDId"];

                        if (sDEArDr["BomId"] != System.DBNull.Value) modelnend.BomId = (int)sDEArDr["BomId"];
                        if (sDEArDr["RoutingId"] != System.DBNull.Value)
                        {
                            if (modelnend.IsNull("RoutingId") || System.Convert.ToInt32(modelnend["RoutingId"]) == 0)
                                modelnend.RoutingId = (int)sDEArDr["RoutingId"];
                        }
                        if (sDEArDr["DPartId"] != System.DBNull.Value) modelnend.PartId = (int)sDEArDr["DPartId"];
                        if (sDEArDr["DInvCode"] != System.DBNull.Value) modelnend.InvCode = (string)sDEArDr["DInvCode"];
                        if (sDEArDr["DInvFree_1"] != System.DBNull.Value) modelnend.Free1 = (string)sDEArDr["DInvFree_1"];
                        if (sDEArDr["DInvFree_2"] != System.DBNull.Value) modelnend.Free2 = (string)sDEArDr["DInvFree_2"];
                        if (sDEArDr["DInvFree_3"] != System.DBNull.Value) modelnend.Free3 = (string)sDEArDr["DInvFree_3"];
                        if (sDEArDr["DInvFree_4"] != System.DBNull.Value) modelnend.Free4 = (string)sDEArDr["DInvFree_4"];
                        if (sDEArDr["DInvFree_5"] != System.DBNull.Value) modelnend.Free5 = (string)sDEArDr["DInvFree_5"];
                        if (sDEArDr["DInvFree_6"] != System.DBNull.Value) modelnend.Free6 = (string)sDEArDr["DInvFree_6"];
                        if (sDEArDr["DInvFree_7"] != System.DBNull.Value) modelnend.Free7 = (string)sDEArDr["DInvFree_7"];
                        if (sDEArDr["DInvFree_8"] != System.DBNull.Value) modelnend.Free8 = (string)sDEArDr["DInvFree_8"];
                        if (sDEArDr["DInvFree_9"] != System.DBNull.Value) modelnend.Free9 = (string)sDEArDr["DInvFree_9"];
                        if (sDEArDr["DInvFree_10"] != System.DBNull.Value) modelnend.Free10 = (string)sDEArDr["DInvFree_10"];

                        if (sDEArDr["DQty"] != System.DBNull.Value)
                        {
                            modelnend.Qty = DataConvertor.Round(System.Convert.ToDecimal(sDEArDr["DQty"]), OutQtyScale);
                            // Qty is rounded to the quantity scale while MrpQty keeps the
                            // unrounded demand; on the distributed path both accumulate the same
                            // shares.
                            modelnend.MrpQty = System.Convert.ToDecimal(sDEArDr["DQty"]);
                            if (modelnend.Days != 0)
                            {
                                modelnend.DailyQty = DataConvertor.Round(modelnend.Qty / modelnend.Days, OutQtyScale);
                            }
                        }

                        if (System.Convert.ToInt16(sDEArDr["GroupType"]) != (int)EnumInvGroupType.Normal)
                        {
                            // The auxiliary quantity is taken from the demand row here, not
                            // derived from Qty and the rate as on the distributed path.
                            if (sDEArDr["DAuxQty"] != System.DBNull.Value) modelnend.AuxQty = DataConvertor.Round(System.Convert.ToDecimal(sDEArDr["DAuxQty"]), OutAuxQtyScale);
                            if (sDEArDr["DAuxUnitCode"] != System.DBNull.Value) modelnend.AuxUnitCode = (string)sDEArDr["DAuxUnitCode"];
                            if (sDEArDr["DChangeRate"] != System.DBNull.Value) modelnend.ChangeRate = System.Convert.ToDecimal(sDEArDr["DChangeRate"]);

                            if (modelnend.Days != 0 && !modelnend.IsAuxQtyNull())
                            {
                                modelnend.AuxDailyQty = DataConvertor.Round(modelnend.AuxQty / modelnend.Days, OutAuxQtyScale);
                            }
                        }
                        else
                        {
                            modelnend.SetAuxDailyQtyNull();
                            modelnend.SetAuxQtyNull();
                            modelnend.SetChangeRateNull();
                        }

                        if (sDEArDr["PlanCode"] != System.DBNull.Value) modelnend.PlanCode = (string)sDEArDr["PlanCode"];
                        if (sDEArDr["MpsUfts"] != System.DBNull.Value) modelnend.MpsUfts = (string)sDEArDr["MpsUfts"];
                        if (sDEArDr["DMDeptCode"] != System.DBNull.Value) modelnend.MDeptCode = (string)sDEArDr["DMDeptCode"];
                        if (sDEArDr["DWhCode"] != System.DBNull.Value) modelnend.WhCode = (string)sDEArDr["DWhCode"];

                        if (sDEArDr["OpScheduleType"] != System.DBNull.Value) modelnend.OpScheduleType = Convert.ToByte(sDEArDr["OpScheduleType"]);
                        
                        modelnend.DemandId = ((int)sDEArDr["DemandId"]);     //需求分类id购连接字段
                        
                        modelnend.Status = 2;
                        modelnend.OrgStatus = 2;
                        modelnend.MoId = mdea.MoId;
                        modoc.Tables["RemOrderDetails"].Rows.Add(modelnend);
                        mdeaSortSeq++;
                    }                   
                }
                // Queues the last open order. With no demand rows, modoc is still null, so the
                // result is a one-element array holding null rather than null itself.
                modsList.Add(modoc);
                int sizeList = modsList.Count;
                dsBaseArray = new RemOrderDs[sizeList];
                for (int ia = 0; ia < modsList.Count; ia++)
                {
                    dsBaseArray[ia] = (RemOrderDs)modsList[ia];
                }
            }
            catch (Exception ex)
            {
                string[] iParams = { "SelsaRo.U8.MO.BO.BOMomProcess.AREMProcess" };

                // The exception is traced with this method's name before being rethrown to the
                // caller.
                SelsaRo.U8.WELNOREN.Common.Utils.TraceWriteException(ex, iParams);
                throw ex;

            }
            return dsBaseArray;
        }
        #endregion

        #region 生产订单批量审核调用

        /// <summary>
        /// 生成生产订单审核处理用作业DataSet集合
        /// </summary>
        /// <param name="args">批量处理参数</param>
        /// <returns>作业DataSet集合</returns>
        public MOProcessBaseDataDs GetMOProcessBaseData(Hashtable args) {
            MOProcessBaseDataDs ds = new MOProcessBaseDataDs();
            int status;
            // A missing MoDId key converts to 0 through Convert.ToInt32, which selects the
            // argument-driven batch load; a positive id loads that single line.
            int moDId = System.Convert.ToInt32(args["MoDId"]);
            if (moDId > 0)
            {
                status = this.dac.GetMOProcessBaseData(ds, moDId);
            }
            else {
                status = this.dac.GetMOProcessBaseData(ds, args, true);
            }
            // A status below 1 means nothing was loaded and yields null instead of an empty
            // dataset.
            if (status < 1) return null;
            return ds;
        }
        
        /// <summary>
        /// 生成生产订单关闭处理用作业DataSet集合
        /// </summary>
        /// <param name="moDId">生产订单行主键集合</param>
        /// <returns>作业DataSet集合</returns>
        public MOProcessCLSData GetMOProcessCLSData(int[] moDId)
        {
            MOProcessCLSData ds = new MOProcessCLSData();
            // The load's status is not checked, so an empty dataset comes back when nothing
            // matches.
            this.dac.GetMOProcessCLSData(ds, moDId);
            return ds;
        }

        public MOProcessDCLData GetMOProcessDCLData(int[] moDId)
        {
            MOProcessDCLData ds = new MOProcessDCLData();
            // 取得辅计量单位小数位数信息
            int auxQtyScale = BASExecutor.BFScale_GetAuxScale(this);
            // The auxiliary scale, fetched through BASExecutor, is passed to the load so auxiliary
            // quantities can be rounded there.
            this.dac.GetMOProcessDCLData(ds, moDId, auxQtyScale);
            return ds;
        }
      
        /// <summary>
        /// 生成生产订单审核处理用作业DataSet集合
        /// </summary>
        /// <param name="args">批量处理参数</param>
        /// <returns>作业DataSet集合</returns>
        public MOProcessBaseDataDs GetMOProcessBaseDataAudit(Hashtable args) {
            MOProcessBaseDataDs ds = new MOProcessBaseDataDs();
            // Unlike GetMOProcessBaseData, there is no single-line path; all selection comes from
            // args.
            int status = this.dac.GetMOProcessBaseDataAudit(ds, args);
            if (status < 1) return null;
            return ds;
        }

        #region ATP 
        /// <summary>
        /// 根据生产订单行id，获取父项
        /// </summary>
        /// <param name="moDId">生产订单行主键</param>
        /// <param name="qty">数量</param>
        /// <param name="partId">父项物料</param>
        /// <param name="dueDate">交货日期</param>
        /// <param name="soType">销售类型</param>
        /// <param name="soDId">销售订单行主键</param>
        /// <returns>父项净需求数据视图。账超过需求的按照交货日期先进先出的方法来自动指定，同时进行明细账增加相关数据，同时更新净需求的结存数</returns>
        public void ATOMoUpdNetDemand(int moDId, decimal qty, bool isDel, int partId, DateTime dueDate, byte soType, int soDId, bool isFromOrd)
        {
            // Consumes qty against the loaded net-demand rows by raising each row's CrdQty, or
            // lowering it when isDel is set, by at most the row's BalQty. It then saves and checks
            // that exactly the touched rows were saved.
            DataSet ds = new DataSet();
            
            // num is the number of NetDemand rows loaded; 0 ends the method with nothing changed.
            int num = dac.GetATONetDemand(ds, moDId, isDel, partId, dueDate, soType, soDId, isFromOrd);
            
            if (num == 0)
            {
                return;
            }

            int OutQtyScale = BASExecutor.BFScale_GetScale(this);
            int operate = 1;
            int consumed = 0;
            int i;
            bool aFlag = false;
            bool isRaw = false;
            // operate is the sign of each row's CrdQty change, +1 normally and -1 when isDel is
            // set; the amount taken per row is the same either way.
            if (isDel) operate = -1;
            
            for (i = 0; i < num; i++)
            {
                DataRow dr = ds.Tables["NetDemand"].Rows[i];
                int seq = (int)dr["Seq"];
                // Rows are consumed in load order until a row with Seq 3 appears; that row and
                // everything after it are then consumed from the end backwards.
                if (seq == 3)
                {
                    aFlag = true; break;
                }
                else if (!isRaw)
                {
                    // The first Seq 2 row converts qty by its Factor, rounded to the quantity
                    // scale, and isRaw prevents a second conversion; qty 4 with Factor 2.5 becomes
                    // 10, and all rows consumed later use the converted amount.
                    if (seq == 2) 
                    {
                        qty = Math.Round(qty * Convert.ToDecimal(dr["Factor"]), OutQtyScale);
                        isRaw = true;
                    }
                }
                // Example: qty 10 against rows with BalQty 4 and 8 adds 4 to the first CrdQty,
                // then 6 to the second, and stops with consumed = 2.
                __ConsumptQty(ref dr, ref qty, operate);
                consumed++;
                // Reaching zero stops consumption, leaving i at the last consumed row.
                if (qty == decimal.Zero) break;
            }

            if (aFlag)
            {
                // The backward pass runs from the last row down to the Seq 3 row itself, which the
                // forward pass left unconsumed when aFlag was set.
                for (int j = num - 1; j >= i; j--)
                {
                    DataRow dr = ds.Tables["NetDemand"].Rows[j];
                    __ConsumptQty(ref dr, ref qty, operate);
                    consumed++;
                    if (qty == decimal.Zero) break;
                }
            }

            // The save must report one row per consumed row; any other count raises a business
            // exception instead of returning.
            int x = dac.ATONetDemandSave(ds);
            if (x != consumed)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013064"));
            }       
        }

        /// <summary>
        /// Takes the smaller of qty and the row's BalQty, adds it, signed by operate, to CrdQty,
        /// and reduces qty by that amount. qty 10 with BalQty 4 adds 4 and leaves 6; qty 3 adds 3
        /// and leaves 0.
        /// </summary>
        private void __ConsumptQty(ref DataRow dr, ref decimal qty, int operate)
        {
            decimal netQty = Convert.ToDecimal( dr["BalQty"]);
                    if (qty > netQty)
                    {
                        dr["CrdQty"] = Convert.ToDecimal(dr["CrdQty"]) + (netQty * operate);
                        qty = qty - netQty;
                    }
                    else
                    {
                        dr["CrdQty"] = Convert.ToDecimal(dr["CrdQty"]) + (qty * operate);
                        qty = decimal.Zero;
                    }
        }

        /// <summary>
        /// 更新到已指定量
        /// </summary>
        /// <param name="planCode">计划方案编码</param>
        /// <param name="qty">数量</param>
        /// <param name="ufts">毛需求分类信息的已转复制量字段</param>
        /// <returns></returns>
        public bool UpdCrdQty(string planCode, decimal qty, string ufts)
        {
            return dac.UpdCrdQty(planCode, qty, ufts);
        }
        #endregion
        #endregion

        #region 手工及自动增加

        /// <summary>
        /// 手工增加 物料齐套中的生产订单物料需求信息子表生成。
        /// </summary>
        /// <param name="moid">生产订单行Id</param>
        /// <param name="moDId">生产订单物料需求信息子表主键Id</param>
        public bool GenMoAllocateByAuto(int moid, out int moDId)
        {
            // Builds a context-bearing id getter per call, as the int overload of GenMoAllocate
            // does.
            BillIDGetter aBillIDSrv = new BillIDGetter();
            UserContextHelper.TransUserContext(this, aBillIDSrv);

            return GenMoAllocateByAuto(moid, out moDId, aBillIDSrv);
        }

        /// <summary>
        /// 手工增加 物料齐套中的生产订单物料需求信息子表生成。
        /// </summary>
        /// <param name="moid">生产订单行Id</param>
        /// <param name="moDId">生产订单物料需求信息子表主键Id</param>
        public bool GenMoAllocateByAuto(int moid, out int moDId, BillIDGetter aBillIDSrv)
        {
           
            int iStart = 0;
            int iEnd = 0;

            // moDId is set by the data layer's count step and stays as returned even when the
            // method then returns false; num follows the same status-or-count convention as
            // GenMoAllocate.
            int num = dac.GenMoAllocateByAuto(moid, out moDId);
            switch (num)
            {
                case 1013037://资料已存在
                case 1019999://生成生产订单物料需求信息子表的参数错误
                case 0:
                    return false;
                default :
                    break;
            }

            aBillIDSrv.GetBillID("mom_moallocate", num, ref iStart, ref iEnd);

            // The insert is keyed by moid and takes the reserved upper bound; only a 0 status
            // counts as success.
            num = dac.InsMoAllocateByAuto(moid, iEnd);
            if (num != 0)
            {
                return false;
            }

            return true;
        }

       

        #endregion

        /// <summary>
        /// 通过ID获得车间基本信息，包括仓库信息
        /// </summary>
        /// <param name="id">车间主键</param>
        /// <returns>车间数据集</returns>
        public WorkCenterDs LoadWorkCenterById(int id)
        {
            WorkCenterDs WCds = new WorkCenterDs();

            // A status below 1 yields null, which AREMProcess caches and treats as having no
            // department override.
            int status = this.dac.RetrieveWorkCenterById(WCds, id);
            if (status < 1)
            {
                return null;
            }

            return WCds;
        }
        
        #region 修改订单日期
        /// <summary>
        /// 替换修改日期
        /// </summary>
        /// <param name="modid">订单主键id</param>
        /// <param name="start">开工日期</param>
        /// <param name="end">完工时间</param>
        /// <param name="user">修改人</param>
        /// <param name="mdate">修改时间</param>
        /// <param name="ufts">时间戳</param>
        /// <returns></returns>
        public bool UpdateStartEndDate(int modid, DateTime start, DateTime end, string user, DateTime mdate, byte[] ufts) {
            // The timestamp arrives as bytes, unlike the string stamps of the release and
            // allocation calls.
            return this.dac.UpdateStartEndDate(modid, start, end, user, mdate, ufts);
        }
        #endregion
        #region 修改生产订单单头的开工完工日期
        public bool UpdMoDateByDetail(int moDid) 
        {
            return this.dac.UpdMoDateByDetail(moDid);
        }
        #endregion
        #region BTP_ATP检查
        public DataSet ComponentATPProcess(string guid, int modid)
        {
            DataSet ds = new DataSet();
            // The guid goes to the data layer with the id, and a result below 1 gives null instead
            // of an empty dataset; ComponentSubATPProcess and DeleteATPDetail take the same kind
            // of guid.
            int num = dac.ComponentATPProcess(ds, guid, modid);
            if (num < 1) return null;
            return ds;
        }

        public DataSet ComponentSubATPProcess(string guid, int allocateid)
        {
            DataSet ds = new DataSet();
            int num = dac.ComponentSubATPProcess(ds, guid, allocateid);
            if (num < 1) return null;
            return ds;
        }

        public bool DeleteATPDetail(string guid)
        {
            return dac.DeleteATPDetail(guid);
        }
        #endregion

        

        #region 联查执行情况中的日志记录功能
        /// <summary>
        /// 联查执行情况中的日志记录功能保存数据
        /// </summary>
        public int SaveVariation(int moid, string mocode, int status, int mode, int detail, int allocate)
        {
            return dac.SaveVariation(moid, mocode, status, mode, detail, allocate);
        }

        #endregion

        public int LogClear(Hashtable args)
        {
            return dac.LogClear(args);
        }
        #region 创建BOM
        public void CreateTmpBom()
        {
            dac.CreateTmpBom();
        }
        public void DropTmpBom()
        {
            dac.DropTmpBom();
        }



        /// <summary>
        /// Loads generation rows and, unless GenQtyType is ByMPS, rebuilds the table so each row's
        /// quantity follows the part's rounding, fixed, maximum, minimum and multiple settings.
        /// Large quantities are split into several rows with due dates pushed forward on the SYSTEM
        /// calendar. Returns null when the load reports no rows.
        /// </summary>
        public MOGenBaseDataDs GetMOGenBaseData(Hashtable args) {
            MOGenBaseDataDs ds = new MOGenBaseDataDs();
            int status = dac.GetMOGenBaseData(ds,args);
            if (status < 1) return null;
            // ByMPS returns the rows exactly as loaded, before any per-part adjustment.
            EnumMoGenQtyType genQtyType = (EnumMoGenQtyType)Convert.ToInt32(args["GenQtyType"]);
            if (genQtyType == EnumMoGenQtyType.ByMPS) {
                return ds;
            }
            try {
                ArrayList rowArry = new ArrayList();
                BOCalendar calBO = new BOCalendar();
                UserContextHelper.TransUserContext(this, calBO);
                string calendarCode = "SYSTEM";
                int sysCalId = calBO.GetCalendarIdByCode(calendarCode);
                
                // Every output row is a clone collected in rowArry, and the originals are removed
                // only after the loop, so no rows are added to the table while it is being
                // enumerated.
                foreach (MOGenBaseDataDs.MOGenBaseDataRow moGenRow in ds.Tables["MOGenBaseData"].Rows) {
                    PartRefItem item = PartRef.Instance[moGenRow.PartId, false];
                    if (item.Inventory.RoundFlag) {
                        // Round-up: adding 0.499999 before rounding to whole units lifts any
                        // fraction above 0.000001 to the next whole number, so 7.2 gives 8 while
                        // 7.0 stays 7. This sets GenQty, which later rules may still replace.
                        moGenRow.GenQty = decimal.Round(moGenRow.UnGenQty + Convert.ToDecimal(0.499999), 0);
                    }
                    // overDays moves one step further from zero than OverDays: 3 becomes 4, -2
                    // becomes -3, and 0 stays 0. It is the day offset passed to GetCalWorkDate at
                    // each split.
                    int overDays = 0;
                    if (item.Inventory.PartOption.OverDays > 0) {
                        overDays = Convert.ToInt32(item.Inventory.PartOption.OverDays) + 1;
                    }
                    else if (item.Inventory.PartOption.OverDays < 0) {
                        overDays = Convert.ToInt32(item.Inventory.PartOption.OverDays) - 1;
                    }
                    // A fixed quantity overrides every other rule: each output row gets GenQty =
                    // FixQty, and one clone is emitted per FixQty chunk while UnGenQty exceeds it.
                    // UnGenQty 250 with FixQty 100 gives three rows with UnGenQty 250, 150 and 50,
                    // each later row's due date moved by overDays once more.
                    if (!item.IsPropertyNull("FixQty") && item.FixQty > 0) {
                        moGenRow.GenQty = item.FixQty;
                        while (moGenRow.UnGenQty > item.FixQty) {
                            MOGenBaseDataDs.MOGenBaseDataRow newRow = (MOGenBaseDataDs.MOGenBaseDataRow)ds.MOGenBaseData.NewRow();
                            // The clone keeps the Id that NewRow gave it; copying ItemArray alone
                            // would carry the source row's Id into it.
                            int tmpId = newRow.Id;
                            newRow.ItemArray = moGenRow.ItemArray;
                            newRow.Id = tmpId;
                            rowArry.Add(newRow);
                            moGenRow.UnGenQty = moGenRow.UnGenQty - item.FixQty;
                            moGenRow.DueDate = calBO.GetCalWorkDate(sysCalId, moGenRow.DueDate, overDays);
                        }
                        MOGenBaseDataDs.MOGenBaseDataRow newRow1 = (MOGenBaseDataDs.MOGenBaseDataRow)ds.MOGenBaseData.NewRow();
                        int tmpId1 = newRow1.Id;
                        newRow1.ItemArray = moGenRow.ItemArray;
                        newRow1.Id = tmpId1;
                        rowArry.Add(newRow1);
                        // continue skips the maximum, minimum and multiple rules for
                        // fixed-quantity parts.
                        continue;
                       
                    }
                    // Maximum supply splits off clones of BasMaxSupply while UnGenQty exceeds it.
                    // Each clone keeps the due date from before the shift, and the source row
                    // carries the remainder with a later date.
                    while (!item.IsPropertyNull("BasMaxSupply") && (moGenRow.UnGenQty > item.BasMaxSupply && item.BasMaxSupply > 0)) {
                        MOGenBaseDataDs.MOGenBaseDataRow newBasRow = (MOGenBaseDataDs.MOGenBaseDataRow)ds.MOGenBaseData.NewRow();
                        int newBasRowId = newBasRow.Id;
                        newBasRow.ItemArray = moGenRow.ItemArray;
                        newBasRow.Id = newBasRowId;
                        newBasRow.GenQty = item.BasMaxSupply;
                       
                        // When the multiple is below the maximum and does not divide it, the
                        // clone's quantity drops to the largest multiple under the maximum;
                        // subtracting 0.500001 before rounding floors the ratio, so maximum 100
                        // with multiple 30 gives 3 × 30 = 90.
                        if (!item.IsPropertyNull("MulQty") && item.MulQty > 0 && item.MulQty < item.BasMaxSupply) {
                            decimal remainder = decimal.Remainder(newBasRow.GenQty, item.MulQty);
                                if (!remainder.Equals(Convert.ToDecimal(0))) {
                                    newBasRow.GenQty = item.MulQty * decimal.Round(item.BasMaxSupply / item.MulQty - Convert.ToDecimal(0.500001), 0);
                                }
                        }
                        rowArry.Add(newBasRow);
                        // Each split subtracts the clone's actual quantity, which may be below the
                        // maximum after the multiple adjustment; UnGenQty 200 with clones of 90
                        // leaves 110, then 20.
                        moGenRow.UnGenQty = moGenRow.UnGenQty - newBasRow.GenQty;
                        moGenRow.GenQty = moGenRow.UnGenQty;
                        moGenRow.DueDate = calBO.GetCalWorkDate(sysCalId, moGenRow.DueDate, overDays);
                    }
                    // A minimum quantity raises GenQty, judged on the remaining UnGenQty; 20 left
                    // with MinQty 50 gives GenQty 50.
                    if (!item.IsPropertyNull("MinQty") && item.MinQty > 0 && moGenRow.UnGenQty < item.MinQty) {
                        moGenRow.GenQty = item.MinQty;
                    }
                    // When UnGenQty is not a multiple, GenQty rounds up to the next multiple by
                    // adding 0.499999 to the ratio, so GenQty 25 with multiple 10 gives 30. The
                    // test reads UnGenQty while the rounding reads GenQty, so an earlier minimum
                    // or round-up feeds into the result.
                    if (!item.IsPropertyNull("MulQty") && item.MulQty > 0) {
                        decimal remainder = decimal.Remainder(moGenRow.UnGenQty, item.MulQty);
                        if (!remainder.Equals(Convert.ToDecimal(0))) {
                            moGenRow.GenQty = item.MulQty * decimal.Round(moGenRow.GenQty / item.MulQty + Convert.ToDecimal(0.499999), 0);
                        }
                    }
                    // The adjusted source row is itself emitted as one more clone, the last one
                    // for this source.
                    MOGenBaseDataDs.MOGenBaseDataRow newRow2 = (MOGenBaseDataDs.MOGenBaseDataRow)ds.MOGenBaseData.NewRow();
                    int tmpId2 = newRow2.Id;
                    newRow2.ItemArray = moGenRow.ItemArray;
                    newRow2.Id = tmpId2;
                    rowArry.Add(newRow2);
                }
                // Removal runs from the end so that indexes stay valid, and the clones are added
                // afterwards in the order they were collected.
                for (int i = ds.MOGenBaseData.Rows.Count - 1; i >= 0; i--) {
                    ds.MOGenBaseData.Rows.RemoveAt(i);
                }
                for (int i = 0; i < rowArry.Count; i++) {
                    ds.MOGenBaseData.AddMOGenBaseDataRow((MOGenBaseDataDs.MOGenBaseDataRow)rowArry[i]);
                }
                // Committing leaves every returned row Unchanged.
                ds.MOGenBaseData.AcceptChanges();
            }
            catch (Exception ex) {
                string[] iParams = { "SelsaRo.U8.MO.BO.BOMomProcess.GetMOGenBaseData" };
                // Traced with the method name, then rethrown.
                SelsaRo.U8.WELNOREN.Common.Utils.TraceWriteException(ex, iParams);
                throw ex;
            }
            return ds;
        }

        #region 批量生单

        public Hashtable SaveMOGenQtyData(Hashtable args) {
            return dac.SaveMOGenQtyData(args);
        }

        #region 销售已转生产订单数量回写处理
        public bool SOTOWriteBack(int SoDId, decimal Qty, int SoType, byte[] Ufts, int MoDId, int ProcType)
        {
            return dac.SOTOWriteBack(SoDId, Qty, SoType, Ufts, MoDId, ProcType);
        }

        #endregion

        /// <summary>
        /// Batch allocation generation: type "Hand", an exact case-sensitive match, selects the
        /// manual count step, and any other value selects the automatic one. The error table is
        /// then checked, ids are reserved and rows inserted, as in the single-line overloads.
        /// </summary>
        public bool GenMoAllocate(string type, BillIDGetter aBillIDSrv)
        {
            int status;
            int iStart = 0;
            int iEnd = 0;
            if (type == "Hand")
            {
                status = dac.GenMoAllocate();
            }
            else
            {
                status = dac.GenMoAllocateByAuto();
            }

            DataSet ds = new DataSet();
            // Rows in the error table take precedence over the status: any row raises
            // WELNORENPersistenceError carrying that dataset, even when the status would otherwise
            // succeed.
            int num = dac.LoadMoProcErrorData(ds);
            if (num > 0)
            {
                throw new WELNORENPersistenceError(ds);
            }

            // 0, 1019998, 1019999 and 1020119 end with false; any other status is the number of
            // allocation ids to reserve.
            if (status == 1019998 || status == 1019999
                || status == 1020119 || status == 0)
            {
                return false;
            }
            aBillIDSrv.GetBillID("mom_moallocate", status, ref iStart, ref iEnd);
            // The batch insert takes only the reserved upper bound and must return 0 for success.
            status = dac.InsMoAllocate(iEnd);
            if (status != 0)
            {
                return false;
            }

            return true;
        }

        #region 批量保存临时表

        public int InsTmpprocmo(Hashtable args)
        {
            return dac.InsTmpprocmo(args);
        }

        public int DelTmpprocmo()
        {
            return dac.DelTmpprocmo();
        }

        #endregion

        #region 处理批量审核导入数据表

        public void CreateTmpProcMoDId()
        {
            dac.CreateTmpProcMoDId();
        }

        public int InsTmpProcMoDId(Hashtable args)
        {
            return dac.InsTmpProcMoDId(args);
        }

        public void DropTmpProcMoDId()
        {
            dac.DropTmpProcMoDId();
        }

        #endregion

        #region 生成生产订单审核处理用作业DataSet集合
        /// <summary>
        /// 生成生产订单审核处理用作业DataSet集合
        /// </summary>
        /// <returns>作业DataSet，没有数据时返回null</returns>
        public DataSet LoadTmpProcMoDIdData()
        {
            DataSet ds = new DataSet();
            int status = this.dac.LoadTmpProcMoDIdData(ds);
            // A status below 1 gives null, matching the other load methods here.
            if (status < 1) return null;
            return ds;
        }

        #endregion

        #endregion

        #region 订单审批相关

        /// <summary>
        /// The batch forms take no ids and run no IsMoExistsByAuth check; the data layer decides
        /// which orders are affected, with the same leading true that the single-line calls pass.
        /// </summary>
        public bool MOReleaseProcess()
        {
            return dac.MOReleaseProcess(true);
        }

        public bool MOUnReleaseProcess()
        {
            return dac.MOUnReleaseProcess(true);
        }

        public bool MOUnCloseProcess()
        {
            return dac.MOUnCloseProcess(true);
        }

        public bool MOCloseProcess()
        {
            return dac.MOCloseProcess(true);
        }

        #endregion

        #region 销售订单更新。

        public void SOTOWriteBackUfts(int[] soIds, int soType)
        {
            dac.SOTOWriteBackUfts(soIds, soType);
        }
        #endregion

        #region 是否存在发料明细
        /// <summary>
        /// 是否存在发料明细
        /// </summary>
        /// <param name="allocateid">领料单id</param>
        /// <returns></returns>
        public bool GetSTFlag(int allocateid)
        {
            bool stflag = true;
            // Uses its own DACMomProcess carrying this object's context instead of the cached dac,
            // so this call does not share that instance; the initial true is always replaced by
            // the data layer's answer.
            DACMomProcess aDac = new DACMomProcess();
            UserContextHelper.TransUserContext(this, aDac);
            stflag = aDac.GetSTFlag(allocateid);
            return stflag;
        }

        #endregion

        #endregion
    }
}
