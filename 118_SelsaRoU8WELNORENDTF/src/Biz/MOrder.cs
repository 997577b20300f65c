/*
 * Builds one production order UI bill from an Order row of MOrderDS and its OrderDetail,
 * MOrderDetail, Allocate and AllocateSub child rows, then saves it. _ExecuteImport, the entry
 * point named in the header comment, first loads the part and inventory reference caches for the
 * inventory codes under the order. It then fills the head, each detail line, each line's allocate
 * rows and each allocate row's substitute parts. Both caches are cleared in a finally block
 * whether or not the import succeeds. Rows are linked as follows: details by the order's ID, dates
 * and allocations by the detail's DID, and substitute parts by the allocate row's ID matched
 * against AllocateSub.DID.
 */
using System;
using System.Collections;
using System.Data;



using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DTF.DataSchema;
using SelsaRo.U8.WELNOREN.DTF.Biz;
using SelsaRo.U8.WELNOREN.DTF.Exceptions;
using MOUIP = SelsaRo.U8.MO.UIP;
//------------------------------------------------------
//=====   描述：EnumBillType.MOrder2UIP ================
//= 入口函数：bool _ExecuteImport(int topTableRowNo)
//----------生产订单序列化和反序列化的实现-------------
//------------------------------------------------
namespace SelsaRo.U8.WELNOREN.DTF.Biz
{
    internal class MOrder : XmlUIPParserObject
    {
        /// <summary>
        /// Typed reference to the base class's _DataSource. It is cast once in the constructor and
        /// again at the start of each import, so it points at whatever data source is current when
        /// the import runs.
        /// </summary>
        private SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS __data = null;
        public MOrder()
            : base(EnumDocType.MOrder)
        {
            __data = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS)this._DataSource;
        }
        /// <summary>
        /// Returns null for every property name, because this importer reads all of its values from
        /// the dataset rows.
        /// </summary>
        protected override string _GetPropertyValue(string propetryName)
        {
            return null;
        }
        /// <summary>
        /// Names Order as the top-level table, so topTableRowNo is an index into __data.Order.
        /// </summary>
        protected override string _TopTableName
        {
            get { return "Order"; }
        }

        /// <summary>
        /// Card number handed to the base class to identify the bill type to build.
        /// </summary>
        protected override string _BillCardNumber
        {
            get { return "MO21"; }	//生产订单
        }

        /// <summary>
        /// Builds and saves one production order from the Order row at topTableRowNo and returns
        /// true when it finishes. hasMoAllocate records whether any imported detail line had
        /// allocate rows, and that flag decides which save call is used at the end. Any exception
        /// propagates after the reference caches have been cleared.
        /// </summary>
        protected override bool _ExecuteImport(int topTableRowNo)
        {
            bool hasMoAllocate = false;
            __data = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS)this._DataSource;
            // Must run before the detail loop. The InventoryRef lookups for metric types below
            // read the cache this call fills, and the finally block empties that cache again.
            __LoadReferencesData(topTableRowNo);
            try
            {
                #region  First 生成UI层数据类
                #region  第一部分：生产订单主档

                SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.OrderRow topTableRow = __data.Order[topTableRowNo];
                SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.OrderDetailRow Row;
                SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.MOrderDetailRow topTableDetailRow;
                SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateRow Row1;
                SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateSubRow Row2;
                MOUIP.MO02001 mOrder2UFKz1 = new MOUIP.MO02001();

                // New() prepares an empty bill before any value is set. The same object is then
                // filled through its own members and through the IBill interface, so both views
                // share one set of data.
                mOrder2UFKz1.New();
                SelsaRo.U8.WELNOREN.DP.IBill mOrder2UFBill1 = mOrder2UFKz1;
                mOrder2UFKz1.MoCode = topTableRow.MoCode;

                // 如果xml中该字段有数据，则直接传入；
                if (!topTableRow.IsMoCodeNull())
                {
                    // The code is also passed through the head property interface, but only when
                    // the XML actually supplied it.
                    mOrder2UFBill1.SetHeadProperty("MoCode", topTableRow.MoCode);
                }

                // Copies header fields Define_1 through Define_16 by index. A DBNull column
                // becomes an empty string through ToString().
                int n; for (n = 1; n <= 16; n++)
                    mOrder2UFKz1.SetDefineProperty(n, topTableRow["Define_" + n].ToString());
                #endregion
                #region    第二部分：生产订单表体信息

                //处理生产订单的多明细行处理
                DataRow[] data = __data.OrderDetail.Select(" ID = " + topTableRow.ID + " and CollectiveFlag = '0'", "SortSeq ASC");
                for (int j = 0; j < data.Length; j++)
                {
                    Row = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.OrderDetailRow)data[j];
                    // Alias of the head bill. Detail properties are addressed by the row index j.
                    IBill mO21_Bill = mOrder2UFBill1;
                    mO21_Bill.SetDetailProperty(j, "DSortSeq", Row.SortSeq.ToString());
                    mO21_Bill.SetDetailProperty(j, "DMoClass", Row.MoClass);       //计划类别汇总指定
                    mO21_Bill.SetDetailProperty(j, "DInvCode", Row.InvCode);
                    #region 设置物料ID
                    // Only free items that are neither DBNull nor empty are written. For example,
                    // with InvFree_1 = "A" and the other nine empty, only DInvFree_1 is set.
                    for (int i = 1; i <= 10; i++)
                    {
                        Object objdfree = Row["InvFree_" + i];
                        if (objdfree != System.DBNull.Value && !objdfree.ToString().Equals(""))
                        {
                            mO21_Bill.SetDetailProperty(j, "DInvFree_" + i, objdfree.ToString());
                        }
                    }
                    // SetPartId always receives all ten free items, empty ones included, together
                    // with the inventory code, to fix the part for line j.
                    mOrder2UFKz1.SetPartId(j, Row.InvCode, new string[] { Row.InvFree_1, Row.InvFree_2,
                                    Row.InvFree_3, Row.InvFree_4,
                                    Row.InvFree_5, Row.InvFree_6,
                                    Row.InvFree_7, Row.InvFree_8,
                                    Row.InvFree_9, Row.InvFree_10 });
                    #endregion

                    mO21_Bill.SetDetailProperty(j, "DMoTypeCode", Row.MoTypeCode);
                    mO21_Bill.SetDetailProperty(j, "DQty", Row.Qty);
                    mO21_Bill.SetDetailProperty(j, "DQualifiedInQty", Row.QualifiedInQty);
                    mO21_Bill.SetDetailProperty(j, "DMrpQty", Row.MrpQty);

                    // Reads the inventory item from the cache loaded by __LoadReferencesData. Aux
                    // unit fields are sent only for metric types other than Fixed, and the change
                    // rate only for Float.
                    SelsaRo.U8.BAS.BE.InventoryRefItem item = SelsaRo.U8.BAS.BE.InventoryRef.Instance[Row.InvCode];
                    if (item.MetricType != SelsaRo.U8.WELNOREN.Common.EnumMetricType.Fixed)
                    {
                        mO21_Bill.SetDetailProperty(j, "DAuxUnitCode", Row.AuxUnitCode);
                        if (item.MetricType == SelsaRo.U8.WELNOREN.Common.EnumMetricType.Float)
                        {
                            mO21_Bill.SetDetailProperty(j, "DChangeRate", Row.ChangeRate);
                        }
                        mO21_Bill.SetDetailProperty(j, "DAuxQty", Row.AuxQty);
                    }
                    mO21_Bill.SetDetailProperty(j, "DMoLotCode", Row.MoLotCode);
                    mO21_Bill.SetDetailProperty(j, "DWhCode", Row.WhCode);
                    mO21_Bill.SetDetailProperty(j, "DMDeptCode", Row.MDeptCode);
                    mO21_Bill.SetDetailProperty(j, "DOrderType", Row.OrderType);
                    mO21_Bill.SetDetailProperty(j, "DOrderCode", Row.OrderCode);
                    mO21_Bill.SetDetailProperty(j, "DOrderSeq", Row.OrderSeq);

                    mO21_Bill.SetDetailProperty(j, "DStatus", Row.Status);
                    mO21_Bill.SetDetailProperty(j, "DOrgStatus", Row.OrgStatus);
                    mO21_Bill.SetDetailProperty(j, "DAuditStatus", Row.AuditStatus);
                    mO21_Bill.SetDetailProperty(j, "DIsWFControlled", Row.IsWFControlled);

                    mO21_Bill.SetDetailProperty(j, "DiVerifyState", Row.iVerifyState);  //送审状态

                    mO21_Bill.SetDetailProperty(j, "DWIPType", Row.WIPType);
                    mO21_Bill.SetDetailProperty(j, "DSupplyWhCode", Row.SupplyWhCode);
                    mO21_Bill.SetDetailProperty(j, "DReasonCode", Row.ReasonCode);
                    if (!Row.IsRemarkNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DRemark", Row.Remark);
                    }
                    // 以下各字段如果xml中有就传入，没有，则按原来逻辑
                    if (!Row.IsSourceQCCodeNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DSourceQCCode", Row.SourceQCCode);
                    }
                    if (!Row.IsSourceMoCodeNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DSourceMoCode", Row.SourceMoCode);
                    }
                    if (!Row.IsSourceMoSeqNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DSourceMoSeq", Row.SourceMoSeq);
                    }
                    if (!Row.IsCostItemCodeNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DCostItemCode", Row.CostItemCode);
                    }
                    if (!Row.IsCostItemNameNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DCostItemName", Row.CostItemName);
                    }
                    // Copies detail fields Define_22 through Define_37, which is sixteen fields,
                    // as strings. DBNull becomes an empty string.
                    for (int k = 22; k <= 37; k++)
                        mO21_Bill.SetDetailProperty(j, "DDefine_" + k, Row["Define_" + k].ToString());

                    // Sales and demand fields are forwarded only when OrderType is present and
                    // converts to the SaleOrder enum value. Each of them is also skipped
                    // individually when null.
                    if (!Row.IsOrderTypeNull() && (Convert.ToInt32(Row.OrderType) == (int)SelsaRo.U8.WELNOREN.Common.EnumOrderType.SaleOrder))
                    {
                        //当销售生成时，应该取销售订单上传递过来的客户、数量，由于U8M目前的处理机制，
                        //由生产订单生成的需求在保存时，会根据传递过来的需求子表的数据更新原来的需求数据
                        if (!Row.IsSoTypeNull())
                        {
                            mO21_Bill.SetDetailProperty(j, "DSoType", Row.SoType);
                        }
                        if (!Row.IsSoCodeNull())
                        {
                            mO21_Bill.SetDetailProperty(j, "DSoCode", Row.SoCode);
                        }
                        if (!Row.IsSoSeqNull())
                        {
                            mO21_Bill.SetDetailProperty(j, "DSoSeq", Row.SoSeq);
                        }
                        if (!Row.IsDemandCodeNull())
                        {
                            mO21_Bill.SetDetailProperty(j, "DDemandCode", Row.DemandCode);
                        }
                    }

                    if (!Row.IsManualCodeNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DManualCode", Row.ManualCode);
                    }

                    mO21_Bill.SetDetailProperty(j, "DSourceQCVouchType", Row.SourceQCVouchType);

                    if (!Row.IsSoDIdNull())
                    {
                        mO21_Bill.SetDetailProperty(j, "DSoDId", Row.SoDId);
                    }

                    // Start and due dates come from the first MOrderDetail row with the same DID.
                    // If there is no such row, DStartDate and DDueDate are not set.
                    DataRow[] MOData = __data.MOrderDetail.Select(" DID = " + Row.DID, " DID ASC ");
                    if (MOData.Length > 0)
                    {
                        topTableDetailRow = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.MOrderDetailRow)MOData[0];
                        mO21_Bill.SetDetailProperty(j, "DStartDate", topTableDetailRow.StartDate);
                        mO21_Bill.SetDetailProperty(j, "DDueDate", topTableDetailRow.DueDate);
                    }

                    // DQty is read back from the bill, not from the row, so the check sees the
                    // value as the bill stores it. A quantity of zero or less aborts the whole
                    // import with a resource message that carries the quantity and the
                    // qualified-in quantity. For example, Qty 0 with QualifiedInQty 5 throws with
                    // 0 and 5.
                    decimal dQty = DataConvertor.ToDecimal(mO21_Bill.GetDetailProperty(j, "DQty"));
                    if (dQty <= 0)
                    {
                        decimal dComQty = DataConvertor.ToDecimal(mO21_Bill.GetDetailProperty(j, "DQualifiedInQty"));
                        throw new U8MDTFException(CResource.CreateResource("U8.MOM.1013044", dQty, dComQty));
                    }

                    //生产订单需要多次保存时，只能保存一次应为第二次保存会报更新主表时间戳不一致的错误
                    //只保存MOrder表,子表因为生产订单只能添加一行数据所以不需要
                    DataRow[] AllocateData = __data.Allocate.Select("DID = " + Row.DID, "SortSeq ASC");
                    // These are the allocate rows for this detail line, linked by DID and sorted
                    // by SortSeq. Finding any of them sets hasMoAllocate.
                    if (AllocateData.Length > 0)
                    {
                        hasMoAllocate = true;
                        //发料单表体信息
                        Object dataEntry1 = mOrder2UFKz1.GetEntryData("Allocate", j);
                        // The allocate bill is initialised from the Allocate entry data the head
                        // bill returns for line j. InitEntryData must run before any detail
                        // property is written to it.
                        MOUIP.MO02001_MoAllocate moAllocate = new MOUIP.MO02001_MoAllocate();
                        IBill mO21_AllocateBill = moAllocate;
                        moAllocate.InitEntryData(dataEntry1);
                        // k indexes allocate rows within this detail line's Allocate entry and
                        // restarts at 0 for each detail line.
                        for (int k = 0; k < AllocateData.Length; k++)
                        {
                            Row1 = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateRow)(AllocateData[k]);
                            mO21_AllocateBill.SetDetailProperty(k, "DInvCode", Row1.InvCode);
                            for (int i = 1; i <= 10; i++)
                            {
                                Object objdfree = Row1["InvFree_" + i];
                                if (objdfree != System.DBNull.Value && !objdfree.ToString().Equals(""))
                                {
                                    mO21_AllocateBill.SetDetailProperty(k, "DInvFree_" + i, objdfree.ToString());
                                }
                            }
                            moAllocate.SetPartId(k, Row1.InvCode, new string[] {
                                                  Row1.InvFree_1, Row1.InvFree_2,
                                                  Row1.InvFree_3, Row1.InvFree_4,
                                                  Row1.InvFree_5, Row1.InvFree_6,
                                                  Row1.InvFree_7, Row1.InvFree_8,
                                                  Row1.InvFree_9, Row1.InvFree_10 });
                            mO21_AllocateBill.SetDetailProperty(k, "DSortSeq", Row1.SortSeq.ToString());
                            mO21_AllocateBill.SetDetailProperty(k, "DOpSeq", Row1.OpSeq);
                            mO21_AllocateBill.SetDetailProperty(k, "DFVFlag", Row1.FVFlag);
                            mO21_AllocateBill.SetDetailProperty(k, "DBaseQtyN", Row1.BaseQtyN);
                            mO21_AllocateBill.SetDetailProperty(k, "DBaseQtyD", Row1.BaseQtyD);
                            mO21_AllocateBill.SetDetailProperty(k, "DCompScrap", Row1.CompScrap);
                            mO21_AllocateBill.SetDetailProperty(k, "DQty", Row1.Qty);
                            mO21_AllocateBill.SetDetailProperty(k, "DIssQty", Row1.IssQty);
                            mO21_AllocateBill.SetDetailProperty(k, "DStartDemDate", Row1.StartDemDate);
                            mO21_AllocateBill.SetDetailProperty(k, "DWhCode", Row1.WhCode);
                            mO21_AllocateBill.SetDetailProperty(k, "DLotNo", Row1.LotNo);
                            mO21_AllocateBill.SetDetailProperty(k, "DWIPType", Row1.WIPType);
                            // DByproductFlag is sent whenever it is present.
                            if (!Row1.IsByproductFlagNull()) { mO21_AllocateBill.SetDetailProperty(k, "DByproductFlag", Row1.ByproductFlag); }
                            // DProductType is sent only when three conditions hold: the byproduct
                            // flag is present, _GetBoolValue reads it as true, and ProductType is
                            // not null.
                            if (!Row1.IsByproductFlagNull() && _GetBoolValue(Row1.ByproductFlag) && !Row1.IsProductTypeNull())
                            { mO21_AllocateBill.SetDetailProperty(k, "DProductType", Row1.ProductType); }
                            mO21_AllocateBill.SetDetailProperty(k, "DReplenishQty", Row1.ReplenishQty);
                            if (!Row1.IsRemarkNull())
                            {
                                mO21_AllocateBill.SetDetailProperty(k, "DRemark", Row1.Remark);
                            }
                            //修改增加辅单位以及定额独立的情况;
                            //非固定数，需要生成辅单位数据
                            SelsaRo.U8.BAS.BE.InventoryRefItem allocateItem = SelsaRo.U8.BAS.BE.InventoryRef.Instance[Row1.InvCode];
                            // Same metric-type rule as the detail line, with DAuxBaseQtyN added
                            // for non-Fixed items.
                            if (allocateItem.MetricType != SelsaRo.U8.WELNOREN.Common.EnumMetricType.Fixed)
                            {
                                mO21_AllocateBill.SetDetailProperty(k, "DAuxUnitCode", Row1.AuxUnitCode);
                                if (allocateItem.MetricType == SelsaRo.U8.WELNOREN.Common.EnumMetricType.Float)
                                {
                                    mO21_AllocateBill.SetDetailProperty(k, "DChangeRate", Row1.ChangeRate);
                                }
                                mO21_AllocateBill.SetDetailProperty(k, "DAuxBaseQtyN", Row1.AuxBaseQtyN);
                                mO21_AllocateBill.SetDetailProperty(k, "DAuxQty", Row1.AuxQty);
                            }
                            // Copies allocate fields Define_22 through Define_37 as strings.
                            for (int i = 22; i <= 37; i++)
                                mO21_AllocateBill.SetDetailProperty(k, "DDefine_" + i, Row1["Define_" + i].ToString());

                            //需求分类的信息上传过去
                            mO21_AllocateBill.SetDetailProperty(k, "DSoType", Row1.SoType);
                            // Unlike on the detail line, these demand fields on allocate rows are
                            // written without null checks or an order-type condition.
                            mO21_AllocateBill.SetDetailProperty(k, "DSoCode", Row1.SoCode);
                            mO21_AllocateBill.SetDetailProperty(k, "DSoSeq", Row1.SoSeq);
                            mO21_AllocateBill.SetDetailProperty(k, "DSoDId", Row1.SoDId);
                            mO21_AllocateBill.SetDetailProperty(k, "DDemandCode", Row1.DemandCode);
                            //质检标识
                            mO21_AllocateBill.SetDetailProperty(k, "DQmFlag", Row1.QmFlag);


                            // 获取组件替代件信息
                            DataRow[] entry4 = __data.AllocateSub.Select("DID = " + Row1.ID);
                            // Substitute parts are matched by this allocate row's ID against
                            // AllocateSub.DID, with no sort order given. m indexes them inside the
                            // SubPart entry of allocate row k, which must be initialised through
                            // InitEntryData before it is written.
                            if (entry4.Length > 0)
                            {
                                Object dataEntry4 = moAllocate.GetEntryData("SubPart", k);
                                MOUIP.MOrder_MoAllocate_SubPart mOrderDet_SubPart = new MOUIP.MOrder_MoAllocate_SubPart();
                                IBill entry4Bill = mOrderDet_SubPart;
                                mOrderDet_SubPart.InitEntryData(dataEntry4);
                                for (int m = 0; m < entry4.Length; m++)
                                {
                                    Row2 = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateSubRow)entry4[m];
                                    mOrderDet_SubPart.SetPartId(m, Row2.InvCode, new string[] {
                                                  Row2.InvFree_1, Row2.InvFree_2,
                                                  Row2.InvFree_3, Row2.InvFree_4,
                                                  Row2.InvFree_5, Row2.InvFree_6,
                                                  Row2.InvFree_7, Row2.InvFree_8,
                                                  Row2.InvFree_9, Row2.InvFree_10 });
                                    entry4Bill.SetDetailProperty(m, "DSequence", Row2.Sequence.ToString());
                                    entry4Bill.SetDetailProperty(m, "DFactor", Row2.Factor);
                                    entry4Bill.SetDetailProperty(m, "DEffBegDate", Row2.EffBegDate);
                                    entry4Bill.SetDetailProperty(m, "DEffEndDate", Row2.EffEndDate);
                                    entry4Bill.SetDetailProperty(m, "DReplaceFlag", Row2.ReplaceFlag);
                                    for (int k1 = 22; k1 <= 37; k1++)
                                        entry4Bill.SetDetailProperty(m, "DDefine_" + k1, Row2["Define_" + k1].ToString());

                                }
                            }
                        }
                    }
                }

                #endregion
                #region    生成UI类数据
                // The bill is saved only when at least one detail line was written. If every
                // detail row has a CollectiveFlag other than '0', nothing is saved, yet the method
                // still returns true.
                if (mOrder2UFBill1.DetailCount > 0)
                {
                    // Sets the VTid from the base class default before saving.
                    mOrder2UFKz1.VTid = this._GetDefaultVTID();

                    // When any line had allocate rows, the bill is saved with
                    // SaveExPortData(false). Otherwise Save() is used.
                    if (hasMoAllocate)
                    {
                        mOrder2UFKz1.SaveExPortData(false);
                    }
                    else
                    {
                        mOrder2UFKz1.Save();
                    }

                }
                #endregion
                #endregion
            }
            #region    Second 异常处理
            catch (Exception ex)
            {
                // Rethrows the exception. The finally block below runs on both the success and
                // failure paths.
                throw ex;
            }
            finally
            {
                //保存完之后此次导入占用的资源（如基础档案）全部释放
                __ClearReferenceData(topTableRowNo);
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Gathers the distinct inventory codes of every detail, allocate and substitute row under
        /// this order. It then loads PartRef and InventoryRef once each for that list. Unlike the
        /// import loop, it does not filter details on CollectiveFlag, so it may also load codes for
        /// rows that are never imported.
        /// </summary>
        private void __LoadReferencesData(int topTableRowNo)
        {
            // Contains checks keep the list unique. For example, two details sharing code A plus
            // one allocate row with code B give the list {A, B}.
            ArrayList alInvcode = new ArrayList();
            SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.OrderRow topTableRow = __data.Order[topTableRowNo];
            SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.OrderDetailRow Row;
            SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateRow Row1;
            SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateSubRow Row2;
            foreach (DataRow mrow in this.__data.OrderDetail.Select(" ID = " + topTableRow.ID, "SortSeq ASC"))
            {
                Row = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.OrderDetailRow)mrow;
                if (!alInvcode.Contains(Row.InvCode))
                {
                    alInvcode.Add(Row.InvCode);
                }
                foreach (DataRow lrow in this.__data.Allocate.Select(" DID = " + Row.DID, "SortSeq ASC"))
                {
                    Row1 = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateRow)lrow;
                    if (!alInvcode.Contains(Row1.InvCode))
                    {
                        alInvcode.Add(Row1.InvCode);
                    }
                    foreach (DataRow krow in this.__data.AllocateSub.Select("DID = " + Row1.ID))
                    {
                        Row2 = (SelsaRo.U8.WELNOREN.DTF.DataSchema.MOrderDS.AllocateSubRow)krow;
                        if (!alInvcode.Contains(Row2.InvCode))
                        {
                            alInvcode.Add(Row2.InvCode);
                        }
                    }
                }
            }
            // With no child rows, an empty array is passed to both loads.
            String[] invCodes = (String[])alInvcode.ToArray(typeof(String));
            // Both caches receive the same code list. InventoryRef is the one read during import
            // to obtain metric types.
            SelsaRo.U8.BAS.BE.PartRef.Instance.LoadByInvCodes(invCodes);
            SelsaRo.U8.BAS.BE.InventoryRef.Instance.LoadByInvCodes(invCodes);
        }

        /// <summary>
        /// 这里制单的处理，需要清掉缓存
        /// </summary>
        private void __ClearReferenceData(int topTableRowNo)
        {
            // Empties both whole caches, not only the entries loaded for this order.
            SelsaRo.U8.BAS.BE.InventoryRef.Instance.Clear();
            SelsaRo.U8.BAS.BE.PartRef.Instance.Clear();

        }
    }
}
