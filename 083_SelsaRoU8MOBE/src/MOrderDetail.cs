/*
 * Models production order detail rows and their collection on top of the framework's row-item
 * base. MOrderDetail reads its dates straight from the backing DataRow and reacts to changes of
 * inventory, class, quantity, rate and dates. On those changes it validates the inventory, checks
 * that a BOM exists, mirrors quantity into MrpQty, derives a missing start or due date from lead
 * time, and fills BomId and RoutingId from the start date when the options allow.
 * MOrderDetailCollection stamps the order id and parameter defaults on new rows, blocks removal of
 * started or closed rows, copies rows field by field and runs the coherence check on each row.
 * MOrderDetailEnumerator walks the collection by index.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.Common;
using MomParameterNmsp = SelsaRo.U8.WELNOREN.DOSchema.MO;

using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 【生产订单子表】用于记录生产订单的明细信息
    /// </summary>
    [WELNORENSortSeq]
    public class MOrderDetail : OrderDetail
    {
        /// <summary>
        /// The row that the property getters read from; the same row is handed to the base, and
        /// setters go through _SetProperty rather than writing here.
        /// </summary>
        DataRow __dataSource;
        public MOrderDetail(DataRow data) : base("MOrderDetail", data)
        {
            __dataSource = data;
        }
        
        /// <summary>
        /// 【StartDate】生产开始日期
        /// </summary>
        ///<value>
        /// 有		Required
        /// 
        /// DateTime
        /// </value>
        public System.DateTime StartDate
        {
             // Casts the raw column value, so reading it while the column holds DBNull throws
             // InvalidCastException; the methods below test IsPropertyNull("StartDate") before
             // reading it.
             get { return (System.DateTime)__dataSource["StartDate"]; }
             set { this._SetProperty("StartDate", value); }
        }
        /// <summary>
        /// 【DueDate】生产结束日期
        /// </summary>
        ///<value>
        /// 有		Required
        /// 
        /// DateTime
        /// </value>
        public System.DateTime DueDate
        {
             get { return (System.DateTime)__dataSource["DueDate"]; }
             set { this._SetProperty("DueDate", value); }
        }
        /// <summary>
        /// 检查存货
        /// </summary>
        /// <param name="oldVal">变化前</param>
        /// <param name="newVal">变化后</param>
        protected override ItemChangeEventArgs __CheckPropertyInvCode(object oldVal, object newVal)
        {
            // Base checks run first, then the order-specific inventory rules in __CheckInvCode;
            // the base result is discarded and null is returned.
            base.__CheckPropertyInvCode(oldVal, newVal);
            __CheckInvCode();
            return null;
        }

        /// <summary>
        /// Runs when the order class changes. The inventory and BOM rules depend on the class, so
        /// both are checked again, and a ProductOrder plans its full quantity, so MrpQty is set to
        /// Qty.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyMoClass(object oldVal, object newVal)
        {
            __CheckInvCode();
            __CheckBomExist();

            if (this.MoClass == EnumMoClass.ProductOrder)
            {
                this._SetPropertyValue("MrpQty", this.QtyInfo.Qty);
            }
            return null;
        }

        private ItemChangeEventArgs __CheckFactorEffDate(ItemChangeEventArgs args)
        {
            // Sentinels chosen so the comparison below fires when the start date goes from null to
            // any value: old stays MaxValue, new becomes the real date, and the two differ.
            DateTime oldStartDate = DateTime.MaxValue;
            if (IsPropertyNull("StartDate") == false)
                oldStartDate = this.StartDate;

            string changedProperty = (String)args.NewData["ChangedItem"];
            // May fill StartDate or DueDate from lead time, which is why the new start date is
            // read only after this call.
            __ProcessReleationDateAndQty(changedProperty);
            DateTime newStartDate = DateTime.MinValue;
            if (IsPropertyNull("StartDate") == false)
                newStartDate = this.StartDate;
            if (IsPropertyNull("StartDate"))
                return null;

            // A due date earlier than the start date is rejected with -1013014.
            if (!IsPropertyNull("DueDate"))
            {
                if (this.DueDate < this.StartDate)
                {
                    throw new CheckException(-1013014, this, CResource.CreateResource("U8.MOM.1013014", this.StartDate, this.DueDate));
                }
            }
            //更新按需分配的订单结束日期
            if (changedProperty == "StartDate" ||
                    (newStartDate != DateTime.MinValue && newStartDate != oldStartDate)
                )
            {
                // Demand end dates of the allocations follow the new start date.
                this.MoAllocates.UpdEndDemDate(this.StartDate);
                //以开工日求BOM
                if (!IsPropertyNull("PartId") && !IsPropertyNull("StartDate") && !OrdFlag)
                {
                    // BomId and RoutingId are only filled when null or zero, so an id already set
                    // on the row is kept; a lookup result is used only when it is positive.
                    if (IsPropertyNull("BomId") || this.BomId == 0)
                    {
                        if (MParameters.Instance.Options.MoUseBomOPStatus == true)
                        {
                            int nBomId = BOMExecutor.BFStandardBom_GetIdByParentDate(this.PartId, this.StartDate, this);
                            if (nBomId > 0)
                            {
                                this._SetPropertyValue("BomId", nBomId);
                            }
                        }
                    }

                    if (IsPropertyNull("RoutingId") || this.RoutingId == 0)
                    {
                        if (MParameters.Instance.Options.MoUseProutingOPStatus == true)
                        {//工艺路线状态为有效
                            int nRouteId = SFExecutor.BFStdPRouting_GetIdByDate(this.PartId, this.StartDate, this);
                            if (nRouteId > 0)
                            {
                                this._SetPropertyValue("RoutingId", nRouteId);
                            }
                        }
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// 检查换算率
        /// </summary>
        /// <param name="args">更改事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorChangeRate(ItemChangeEventArgs args)
        {
            // When the auxiliary unit equals the inventory's main unit, the rate must be 1, and
            // any other rate is rejected with -1019904.
            if (BASBEValidater.IsValidInventory(this.Inventory))
            {// 顺便检查一把
                if (this.Inventory.ComUnitCode == this.AuxUnitCode && this.QtyInfo.ChangeRate != 1)
                {
                    throw new CheckException(-1019904, this, CResource.CreateResource("U8.BAS.1019904"));
                    //存货%1: 辅计量与主计量相同，不能输入换算率！
                }
            }
            __CheckQty();
            // ProductOrder rows always plan their full quantity; a WorkPointOrder only takes
            // MrpQty from Qty while MrpQty is still 0, so a planned quantity that is already set
            // is not overwritten.
            if (this.MoClass == EnumMoClass.ProductOrder
                || (this.MoClass == EnumMoClass.WorkPointOrder && this.MrpQty == 0) //工序计划单模拟独立生产订单时
                )
            {
                this._SetProperty("MrpQty", this.QtyInfo.Qty);
            }
            return null;
        }

        /// <summary>
        /// Derives the missing one of StartDate and DueDate from the work calendar. The offset is
        /// LeadTime + Qty / VBase * VLeadTime working days, counted backwards from DueDate or
        /// forwards from StartDate. Example: LeadTime 2, Qty 100, VBase 50 and VLeadTime 1 give 2 +
        /// 100 / 50 * 1 = 4, so a missing start date becomes 4 working days before the due date. A
        /// date that is already set is never replaced.
        /// </summary>
        private void __ProcessReleationDateAndQty(string changedProperty)
        {
            // The lead time inputs come from Inventory, so nothing is derived without a valid
            // inventory reference.
            if (!InventoryRef.Instance.IsValidRefItem(this.Inventory))
                return;

            switch (changedProperty)
            {
                // A quantity change fills whichever date is missing; with both dates set, or both
                // null, nothing happens.
                case "Qty":
                    {
                        if (this.IsPropertyNull("StartDate") && !IsPropertyNull("DueDate"))
                        {
                            DateTime theStartDate = BASExecutor.BFCalendar_GetWorkDateByOffset(
                                    DueDate,
                                    (Inventory.LeadTime + QtyInfo.Qty / Inventory.VBase * Inventory.VLeadTime) * -1, this);
                            this.SetPropertyValue("StartDate", theStartDate);
                        }
                        else if (this.IsPropertyNull("DueDate") && !IsPropertyNull("StartDate"))
                        {
                            DateTime theDueDate = BASExecutor.BFCalendar_GetWorkDateByOffset(
                                    StartDate,
                                    Inventory.LeadTime + QtyInfo.Qty / Inventory.VBase * Inventory.VLeadTime, this);
                            this.SetPropertyValue("DueDate", theDueDate);
                        }
                        break;
                    }
                // Only StartDate can be derived here, because the due date is the value that just
                // changed.
                case "DueDate":
                    {
                        if (this.IsPropertyNull("StartDate") && !IsPropertyNull("DueDate"))
                        {
                            DateTime theStartDate = BASExecutor.BFCalendar_GetWorkDateByOffset(
                                    DueDate,
                                    (Inventory.LeadTime
                                        + QtyInfo.Qty / Inventory.VBase * Inventory.VLeadTime) * -1, this);
                            this.SetPropertyValue("StartDate", theStartDate);
                        }
                        break;
                    }
                // Only DueDate can be derived here, because the start date is the value that just
                // changed.
                case "StartDate":
                    {
                        if (this.IsPropertyNull("DueDate") && !IsPropertyNull("StartDate"))
                        {
                            DateTime theDueDate = BASExecutor.BFCalendar_GetWorkDateByOffset(
                                     StartDate,
                                    Inventory.LeadTime + QtyInfo.Qty / Inventory.VBase * Inventory.VLeadTime, this);
                            this.SetPropertyValue("DueDate", theDueDate);
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 根据数量和辅计量的变化而变化
        /// </summary>
        /// <param name="args">差额更改事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorQty(ItemChangeEventArgs args)
        {
            // The quantity is validated before MrpQty is synced, and then dates are derived again
            // because the lead time grows with the quantity.
            __CheckQty();
            if (this.MoClass == EnumMoClass.ProductOrder
                || (this.MoClass == EnumMoClass.WorkPointOrder && this.MrpQty == 0) //工序计划单模拟独立生产订单时
                )
            {
                this._SetProperty("MrpQty", this.QtyInfo.Qty);
            }

            __ProcessReleationDateAndQty("Qty");

            return null;
        }

        /// <summary>
        /// An auxiliary quantity change is handled like a quantity change: QtyInfo.Qty feeds MrpQty
        /// and the "Qty" case of the date derivation.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorAuxQty(ItemChangeEventArgs args)
        {
            if (this.MoClass == EnumMoClass.ProductOrder
                || (this.MoClass == EnumMoClass.WorkPointOrder && this.MrpQty == 0) //工序计划单模拟独立生产订单时
                )
            {
                this._SetPropertyValue("MrpQty", this.QtyInfo.Qty);
            }

            __ProcessReleationDateAndQty("Qty");

            return null;
        }

        /// <summary>
        /// Checks that the inventory may be produced on this order, and is skipped when InvCode is
        /// null or OrdFlag is set. Inventory without the BeMOrder option fails for every class, and
        /// a ProductOrder also rejects model and ATO parts. On success the code taken from
        /// Inventory is written back to InvCode.
        /// </summary>
        private void __CheckInvCode()
        {
            if (IsPropertyNull("InvCode") || OrdFlag)
                return;

            PartAttribute partAttr = Inventory.InvAttr;
            if (Inventory.PartOption.BeMOrder == false)
            {
                throw new CheckException(-1013088, this, CResource.CreateResource("U8.MOM.1013088", InvCode));
                //存货%1的存货档案设置不含MRP预测，不能作为生产订单的存货
            }

            if (this.MoClass == EnumMoClass.ProductOrder && partAttr.IsModel == true)
            {
                throw new CheckException(-1013087, this, CResource.CreateResource("U8.MOM.1013087", InvCode));
                //-1013087
                //存货%1是模型特征存货，不能直接作为独立生产订单的物料档案！
            }
            if (this.MoClass == EnumMoClass.ProductOrder && partAttr.IsAto == true)
            {
                throw new CheckException(-1013116, this, CResource.CreateResource("U8.MOM.1013116", InvCode));
                //-1013116
                //存货%1是约束特征存货，不能直接作为独立生产订单的物料档案！
            }
            this._SetPropertyValue("InvCode", Inventory.InvCode);
        }

        /// <summary>
        /// Requires a BOM for ProductOrder rows and fills BomId by start date; it is skipped when
        /// PartId is null or zero, or when OrdFlag is set. The first query needs any BOM in the use
        /// catalog and the second needs one whose status matches __status, so the two failures give
        /// different errors.
        /// </summary>
        private void __CheckBomExist()
        {
            if (IsPropertyNull("PartId") || this.PartId == 0 || OrdFlag)
                return;

            if (this.MoClass == EnumMoClass.ProductOrder)
            {
                int[] nArr;
                nArr = BOMExecutor.BFBom_GetBomIdsByPartId(this.PartId, EnumBOMCatalogType.UseCatalog, this);
                if (nArr.Length < 1)
                {
                    throw new CheckException(-1011073, this, CResource.CreateResource("U8.BOM.1011073"));
                    //-1011073
                    //不存在BOM或不存在有效状态的BOM!

                }
                nArr = BOMExecutor.BFBom_GetBomIdsByPartIdStatus(this.PartId, this.__status, EnumBOMCatalogType.UseCatalog, this);
                if (nArr.Length < 1)
                {
                    throw new CheckException(-1013089, this, CResource.CreateResource("U8.MOM.1013089"));
                    //-1013089
                    //错误:不存在相应的BOM!

                }
            }
            // The date-based BOM lookup needs a start date, but the existence checks above do not.
            if (this.IsPropertyNull("StartDate"))
            {
                return;
            }

            // As in __CheckFactorEffDate, a positive result only fills a BomId that is null or
            // zero.
            if (MParameters.Instance.Options.MoUseBomOPStatus == true)
            {
                int nBomId = BOMExecutor.BFStandardBom_GetIdByParentDate(PartId, StartDate, this);
                if (nBomId > 0)
                {
                    if (IsPropertyNull("BomId") || BomId == 0)
                    {
                        //bom不为空的情况下不更新
                        this._SetPropertyValue("BomId", nBomId);
                    }

                }
            }


        }


        /// <summary>
        /// 根据存货编码、物料特征来设置物料ID
        /// </summary>
        /// <param name="invCode">存货编码</param>
        /// <param name="freeItem">存货的自由项</param>
        public override void SetPartId(string invCode, string[] freeItem)
        {
            // Stays 0 when PartId was null, so setting any id other than 0 counts as a change.
            int oldPartId = 0;

            // The part can only change on rows in New or Disable status; for any other status the
            // call does nothing.
            if (this.Status == EnumStatus.New || this.Status == EnumStatus.Disable)
            {
                // An empty code clears PartId and skips all the follow-up lookups.
                if (invCode.Length == 0)
                {
                    this.SetPropertyNull("PartId");
                    return;
                }
                else
                {
                    // Called before the part lookup, with the same code and free items.
                    BRReferenceBEChecker.PartCheck(invCode, freeItem);
                    if (IsPropertyNull("PartId") == false)
                        oldPartId = PartId;
                    int nPId = PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId;
                    this._SetProperty("PartId", nPId);
                    if (oldPartId != PartId)
                    {
                        if (this.QtyInfo != null)
                        {
                            this.QtyInfo.GroupType = this.Part.Inventory.GroupType;
                        }
                        // Resetting both ids to 0 lets the null-or-zero guards in __CheckBomExist
                        // and below fill BomId and RoutingId for the new part instead of keeping
                        // the old part's ids.
                        this._SetPropertyValue("BomId", 0);
                        this._SetPropertyValue("RoutingId", 0);
                        __CheckBomExist();
                        //以开工日求工艺路线
                        if (IsPropertyNull("StartDate") == false && !this.OrdFlag)
                        {
                            if (MParameters.Instance.Options.MoUseProutingOPStatus == true)
                            {
                                int nPeouteId = SFExecutor.BFStdPRouting_GetIdByDate(this.PartId, this.StartDate, this);
                                if (nPeouteId > 0)
                                {
                                    if (IsPropertyNull("RoutingId") || this.RoutingId == 0)
                                    {
                                        this._SetPropertyValue("RoutingId", nPeouteId);
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// For a row, coherence means its inventory rules, the same check that runs on inventory
        /// changes.
        /// </summary>
        protected override void _CheckCoherence()
        {
            __CheckInvCode();
        }
    }

    /// <summary>
    /// MO明细
    /// </summary>
    [WELNORENSortSeq("SortSeq", 1, 1)]
    public class MOrderDetailCollection : BusinessRowCollection, System.Collections.IEnumerable, IOrderDetailCollection
    {
        #region 自定义代码

        /// <summary>
        /// The order id written into every new row by _SetDefaultValue.
        /// </summary>
        int __moId;
        DataView __dv;
        /// <summary>
        /// Loaded on first use and then cached for the life of the collection, so later stored
        /// parameter changes are not read again by it.
        /// </summary>
        MomParameter __param;
        public MOrderDetailCollection(object name, DataView data, int moId)
            : base(name, data)
        {
            __moId = moId;
            __dv = data;
        }

        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults run first, then the order id and the parameter-driven Status and
            // OpScheduleType are written over them.
            base._SetDefaultValue(newRow);
            newRow["MoId"] = __moId;
            if (__param == null)
            {
                __param = new MomParameter(
                        (MomParameterNmsp.MomParameterDs)MOMExecutor.BFMomParameter_LoadById(1, this));
            }
            newRow["Status"] = __param.MoDefaultStatus;
            newRow["OpScheduleType"] = __param.OpScheduleType;
        }

        /// <summary>
        /// Typed views over the base container; the casts expect every item to be an MOrderDetail.
        /// </summary>
        public MOrderDetail this[int index]
        {
            get
            {
                IBusinessRowItemContainer container = this;
                return (MOrderDetail)container[index];
            }
        }

        public MOrderDetail this[Guid id]
        {
            get
            {
                IBusinessRowItemContainer container = this;
                return (MOrderDetail)container[id];
            }
        }

        public MOrderDetail Insert(int index)
        {
            IBusinessRowItemContainer container = this;
            return (MOrderDetail)container.Insert(index);
        }

        public MOrderDetailEnumerator GetEnumerator()
        {
            return new MOrderDetailEnumerator(this);
        }

        /// <summary>
        /// Passes an item's MoallocateSubObject on as a collection-level MoallocateSubPart change
        /// carrying the same object.
        /// </summary>
        protected ItemChangeEventArgs __CheckElement_Factor_MoallocateSubPart(BusinessRowItem item, ItemChangeEventArgs args)
        {
            ItemChangeEventArgs theArgs = new ItemChangeEventArgs("MoallocateSubPart");
            theArgs.NewData["MoallocateSubObject"] = args.NewData["MoallocateSubObject"];
            return theArgs;
        }
        public IOrderDetail GetItem(Guid guid)
        {
            return this[guid];
        }
        public IOrderDetail GetItem(int index)
        {
            return this[index];
        }


        /// <summary>
        /// 通过生产订单子表类型的标识，获取生产订单子表在集合子表中的索引
        /// </summary>
        /// <param name="moDId">生产订单子表标识</param>
        /// <returns>生产订单子表索引</returns>
        public int GetIndexByid(int moDId)
        {
            // Linear scan that returns the first row with that MoDId, or -1 when none matches,
            // including on an empty collection.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].MoDId == moDId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 用于删除对象的时候检查
        /// </summary>
        /// <param name="item">生产订单子表明细行</param>
        /// <param name="args">行项目改变参数</param>
        /// <returns>行项目改变参数</returns>
        private ItemChangeEventArgs __ElementRemoving(BusinessRowItem item, ItemChangeEventArgs args)
        {
            // Rows in Started or Closed status cannot be removed; the check throws -1013029.
            MOrderDetail mo = (MOrderDetail)item;
            if (mo.Status == EnumStatus.Started
                || mo.Status == EnumStatus.Closed)
            {
                throw new CheckException(-1013029, this, CResource.CreateResource("U8.MOM.1013029"));
                //-1013029
                //错误:只能修改/删除新建/已审核状态的生产订单!
            }
            return null;
        }

        /// <summary>
        /// 添加一次表体数据
        /// </summary>
        /// <param name="mOrderDetail">表体行对象</param>
        /// <param name="IsCopyAllo">是否复制行信息</param>
        public void AddMoRow(MOrderDetail mOrderDetail, bool IsCopyAllo)
        {
            // The target row is taken at index Count, the position after the rows present when the
            // call starts, and every copied field is written onto it.
            int index = this.Count;
            MOrderDetail TempMOrderColl = this[index];
            if (!mOrderDetail.IsPropertyNull("InvCode"))
                TempMOrderColl.InvCode = mOrderDetail.InvCode;
            // Free items 1 to 10 are copied one by one, each only when it is set on the source.
            for (int i = 1; i <= 10; i++)
            {
                string fieldName = "Free" + i;
                if (!mOrderDetail.FreeItems.IsPropertyNull(fieldName))
                    TempMOrderColl.FreeItems[i] = mOrderDetail.FreeItems[i].ToString();
            }
            if (!mOrderDetail.IsPropertyNull("PartId"))
                TempMOrderColl.PartId = mOrderDetail.PartId;
            if (!mOrderDetail.IsPropertyNull("MoClass"))
                TempMOrderColl.MoClass = mOrderDetail.MoClass;
            if (!mOrderDetail.IsPropertyNull("MoTypeId"))
                TempMOrderColl.MoTypeId = mOrderDetail.MoTypeId;

            if (!mOrderDetail.IsPropertyNull("LeadTime"))
                TempMOrderColl.LeadTime = mOrderDetail.LeadTime;
            if (!mOrderDetail.IsPropertyNull("StartDate"))
                TempMOrderColl.StartDate = mOrderDetail.StartDate;
            if (!mOrderDetail.IsPropertyNull("DueDate"))
                TempMOrderColl.DueDate = mOrderDetail.DueDate;
            if (!mOrderDetail.IsPropertyNull("AuxUnitCode"))
                TempMOrderColl.AuxUnitCode = mOrderDetail.AuxUnitCode;
            if (!mOrderDetail.QtyInfo.IsPropertyNull("Qty"))
                TempMOrderColl.QtyInfo.SetQty(mOrderDetail.QtyInfo.Qty);
            if (!mOrderDetail.QtyInfo.IsPropertyNull("AuxQty"))
                TempMOrderColl.QtyInfo.SetAuxQty(mOrderDetail.QtyInfo.AuxQty);
            if (!mOrderDetail.QtyInfo.IsPropertyNull("ChangeRate"))
                TempMOrderColl.QtyInfo.SetChangeRate(mOrderDetail.QtyInfo.ChangeRate);
            if (!mOrderDetail.IsPropertyNull("MrpQty"))
                TempMOrderColl.MrpQty = mOrderDetail.MrpQty;
            if (!mOrderDetail.IsPropertyNull("MoLotCode"))
                TempMOrderColl.MoLotCode = mOrderDetail.MoLotCode;
            if (!mOrderDetail.IsPropertyNull("WhCode"))
                TempMOrderColl.WhCode = mOrderDetail.WhCode;
            if (!mOrderDetail.IsPropertyNull("Remark"))
                TempMOrderColl.Remark = mOrderDetail.Remark;

            if (!mOrderDetail.IsPropertyNull("SoType"))
                TempMOrderColl.SoType = mOrderDetail.SoType;
            if (!mOrderDetail.IsPropertyNull("SoCode"))
                TempMOrderColl.SoCode = mOrderDetail.SoCode;
            if (!mOrderDetail.IsPropertyNull("SoSeq"))
                TempMOrderColl.SoSeq = mOrderDetail.SoSeq;
            if (!mOrderDetail.IsPropertyNull("SoDId"))
                TempMOrderColl.SoDId = mOrderDetail.SoDId;
            // Unlike most fields, a null BomId or RoutingId on the source is copied as null rather
            // than skipped, so the target does not keep an id of its own.
            if (!mOrderDetail.IsPropertyNull("BomId"))
                TempMOrderColl.BomId = mOrderDetail.BomId;
            else
                TempMOrderColl.SetPropertyNull("BomId");
            if (!mOrderDetail.IsPropertyNull("RoutingId"))
                TempMOrderColl.RoutingId = mOrderDetail.RoutingId;
            else
                TempMOrderColl.SetPropertyNull("RoutingId");
            if (!mOrderDetail.IsPropertyNull("MDeptCode"))
                TempMOrderColl.MDeptCode = mOrderDetail.MDeptCode;

            // When the source inventory is valid and not quality-controlled, IsQc is forced to
            // false whatever the source holds; otherwise the source's IsQc is copied when it is
            // set.
            if (BASBEValidater.IsValidInventory(mOrderDetail.Inventory))
            {
                if (!mOrderDetail.Inventory.QcFlag)
                    TempMOrderColl.IsQc = false;
                else
                {
                    if (!mOrderDetail.IsPropertyNull("IsQc"))
                        TempMOrderColl.IsQc = mOrderDetail.IsQc;
                }
            }
            else
            {
                if (!mOrderDetail.IsPropertyNull("IsQc"))
                    TempMOrderColl.IsQc = mOrderDetail.IsQc;
            }
            if (!mOrderDetail.IsPropertyNull("WIPType"))
                TempMOrderColl.WIPType = mOrderDetail.WIPType;
            if (!mOrderDetail.IsPropertyNull("SupplyWhCode"))
                TempMOrderColl.SupplyWhCode = mOrderDetail.SupplyWhCode;

            if (!mOrderDetail.IsPropertyNull("OpScheduleType"))
                TempMOrderColl.OpScheduleType = mOrderDetail.OpScheduleType;
            if (!mOrderDetail.IsPropertyNull("ReasonCode"))
                TempMOrderColl.ReasonCode = mOrderDetail.ReasonCode;

            // User-defined items 22 to 37, sixteen in all, are copied without a null check.
            for (int i = 22; i <= 37; i++)
            {
                TempMOrderColl.UserDefinedItem[i] = mOrderDetail.UserDefinedItem[i];
            }
            // With IsCopyAllo, CopyMoDId takes the source's MoDId unless the source row is in
            // Added state, in which case it takes the source's own CopyMoDId, or 0. CopyBomId and
            // CopyRoutingId take the source's ids or 0. Without IsCopyAllo, all three are 0.
            if (IsCopyAllo)
            {
                if (!mOrderDetail.IsPropertyNull("MoDId") && mOrderDetail.ItemState != System.Data.DataRowState.Added)
                {
                    TempMOrderColl.CopyMoDId = mOrderDetail.MoDId;
                }
                else if (mOrderDetail.IsPropertyNull("CopyMoDId") == false)
                {
                    TempMOrderColl.CopyMoDId = mOrderDetail.CopyMoDId;
                }
                else
                    TempMOrderColl.CopyMoDId = 0;

                if (!mOrderDetail.IsPropertyNull("BomId"))
                    TempMOrderColl.CopyBomId = mOrderDetail.BomId;
                else
                    TempMOrderColl.CopyBomId = 0;

                if (!mOrderDetail.IsPropertyNull("RoutingId"))
                    TempMOrderColl.CopyRoutingId = mOrderDetail.RoutingId;
                else
                    TempMOrderColl.CopyRoutingId = 0;
            }
            else
            {
                TempMOrderColl.CopyMoDId = 0;
                TempMOrderColl.CopyBomId = 0;
                TempMOrderColl.CopyRoutingId = 0;
            }
        }
        /// <summary>
        /// Runs the row-level coherence check on each detail in order; the first row that throws
        /// ends the walk.
        /// </summary>
        protected override void _CheckCoherence()
        {
            MOrderDetailEnumerator itEnum = GetEnumerator();
            while (itEnum.MoveNext())
            {
                MOrderDetail mOrderDetail = itEnum.Current;
                mOrderDetail.CheckCoherence();
            }
        }
        #endregion
    }

    /// <summary>
    /// Typed enumerator over MOrderDetailCollection; Current reads the row at the base's _nIndex.
    /// </summary>
    public class MOrderDetailEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    {
        public MOrderDetailEnumerator(MOrderDetailCollection coll) : base(coll) { }

        public MOrderDetail Current
        {
            get
            {
                MOrderDetailCollection coll = (MOrderDetailCollection)_coll;
                return coll[_nIndex];
            }
        }
        /// <summary>
        /// The non-generic IEnumerator.Current returns the same typed row.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }
}
