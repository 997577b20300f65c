/*
 * Holds the detail rows of one production order over a DataView, typed as RemOrderDetail. Each new
 * row is stamped with the order id given at construction and with a default status and schedule
 * type from a parameter set, which is loaded on first use and then kept. AddMoRow copies a source
 * row's set fields onto the row at position Count, and can also record copy links back to the
 * source's row, BOM and routing. Before a row is removed, a handler refuses audited or closed
 * rows, and the coherence check is handed to every detail in turn.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// RemOrderDetail的集合类
    /// </summary>
    [WELNORENSortSeq("SortSeq", 1, 1)]//排序分隔符
    public class RemOrderDetailCollection : BusinessRowCollection, IOrderDetailCollection
    {
        /// <summary>
        /// Header id written into the MoId column of every row created through _SetDefaultValue.
        /// </summary>
        private int __moId;
        private DataView __dv;
        /// <summary>
        /// Null until the first new row needs defaults; after that the same loaded parameters serve
        /// every later row of this collection.
        /// </summary>
        private MomParameter __param;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="data">集合对象所关联的DataView对象</param>
        /// <param name="moId">订单Id</param>
        public RemOrderDetailCollection(object name, DataView data, int moId)
            : base(name, data)
        {
            __moId = moId;
            __dv = data;
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        protected override void _SetDefaultValue(DataRow newRow)
        {
            // Base defaults go first, so the MoId, Status and OpScheduleType written below
            // override anything the base put in those columns.
            base._SetDefaultValue(newRow);

            // Links the row to its header, so rows added to this collection always carry the order
            // id passed to the constructor.
            newRow[RemOrderDetail.__Property.MoId] = __moId;
            // 参数中取下达状态
            if (__param == null)
                __param = new MomParameter(MOMExecutor.BFMomParameter_LoadById(1, this) as MomParameterDs);
            // A new row starts in the status the parameters name as the default, not in a fixed
            // status.
            newRow[RemOrderDetail.__Property.Status] = __param.MoDefaultStatus;
            // 排单类型
            newRow[RemOrderDetail.__Property.OpScheduleType] = __param.OpScheduleType;
        }
        /// <summary>
        /// Hides the base indexer so callers get RemOrderDetail directly; the as cast yields null
        /// if the base item is of another type.
        /// </summary>
        public new RemOrderDetail this[int index]
        {
            get
            {
                return base[index] as RemOrderDetail;
            }
        }//end this

        /// <summary>
        /// Id索引
        /// </summary>
        public new RemOrderDetail this[Guid id]
        {
            get
            {
                return base[id] as RemOrderDetail;
            }
        }//end this

        /// <summary>
        /// Typed wrapper over the base Insert, with the same null-on-other-type behaviour as the
        /// indexers.
        /// </summary>
        public new RemOrderDetail Insert(int index)
        {
            return base.Insert(index) as RemOrderDetail;
        }//end Insert

        #region Enumerator
        /// <summary>
        /// 返回RemOrderDetailCollection的枚举器全集
        /// </summary>
        /// <returns></returns>
        public new RemOrderDetailEnumerator GetEnumerator()
        {
            // Hides the base enumerator so that foreach over this collection yields RemOrderDetail
            // items.
            return new RemOrderDetailEnumerator(this);
        }//end GetEnumerator
        #endregion
        #region 检错
        /// <summary>
        /// Builds fresh change arguments under the name "MoallocateSubPart" that carry only the
        /// MoallocateSubObject value taken from the incoming arguments.
        /// </summary>
        [DesignType(DesignType.InnerBehavior)]
        protected ItemChangeEventArgs __CheckElement_Factor_MoallocateSubPart(BusinessRowItem item, ItemChangeEventArgs args)
        {
            ItemChangeEventArgs ic = new ItemChangeEventArgs("MoallocateSubPart");
            ic.NewData[RemOrderDetail.__Property.MoallocateSubObject]
              = args.NewData[RemOrderDetail.__Property.MoallocateSubObject];
            return ic;
        }
        /// <summary>
        /// Linear scan by row position; returns the first match, so for MoDIds [5, 9, 9] a search
        /// for 9 gives 1, and a missing id gives -1.
        /// </summary>
        public int GetIndexByid(int moDId)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].MoDId == moDId)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Copies a source detail into this collection field by field; in nearly all cases a field
        /// is written only when the source has a value, so the target keeps its own default
        /// otherwise.
        /// </summary>
        public void AddMoRow(RemOrderDetail remOrderDetail, bool IsCopyAllo)
        {
            int count = this.Count;
            // The target is the row the indexer gives at position Count, one past the rows that
            // existed before the call; every assignment below goes to m.
            RemOrderDetail m = this[count];
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.InvCode))
            {
                m.InvCode = remOrderDetail.InvCode;
            }
            // Free items are tested by the names Free1 to Free10 but copied by index 1 to 10, as
            // strings.
            for (int i = 1; i <= 10; i++)
            {
                string propName = "Free" + i.ToString();
                if (!remOrderDetail.FreeItems.IsPropertyNull(propName))
                {
                    m.FreeItems[i] = remOrderDetail.FreeItems[i].ToString();
                }
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.PartId))
            {
                m.PartId = remOrderDetail.PartId;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.MoClass))
            {
                m.MoClass = remOrderDetail.MoClass;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.MoTypeId))
            {
                m.MoTypeId = remOrderDetail.MoTypeId;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.LeadTime))
            {
                m.LeadTime = remOrderDetail.LeadTime;
            }
            // A work center is copied only when it is set and nonzero, and it is applied through
            // the source's production line code rather than the raw id.
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.WcId) && remOrderDetail.WcId != 0)
            {
                m.SetPartlineId(remOrderDetail.Proline.WcCode);
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.AuxUnitCode))
            {
                // These fields are written through SetPropertyValue instead of their property
                // setters.
                m.SetPropertyValue(RemOrderDetail.__Property.AuxUnitCode, remOrderDetail.AuxUnitCode);
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.DailyQty))
            {
                m.SetPropertyValue(RemOrderDetail.__Property.DailyQty, remOrderDetail.DailyQty);
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.Days))
            {
                m.SetPropertyValue(RemOrderDetail.__Property.Days, remOrderDetail.Days);
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.OrgDays))
            {
                m.SetPropertyValue(RemOrderDetail.__Property.OrgDays, remOrderDetail.OrgDays);
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.AuxDailyQty))
            {
                m.SetPropertyValue(RemOrderDetail.__Property.AuxDailyQty, remOrderDetail.AuxDailyQty);
            }
            // Quantity, auxiliary quantity and change rate go through QtyInfo's own setters, in
            // that order, each only when the source has it.
            if (!remOrderDetail.QtyInfo.IsPropertyNull(QtyInfo.__Property.Qty))
            {
                m.QtyInfo.SetQty(remOrderDetail.QtyInfo.Qty);
            }
            if (!remOrderDetail.QtyInfo.IsPropertyNull(QtyInfo.__Property.AuxQty))
            {
                m.QtyInfo.SetAuxQty(remOrderDetail.QtyInfo.AuxQty);
            }
            if (!remOrderDetail.QtyInfo.IsPropertyNull(QtyInfo.__Property.ChangeRate))
            {
                m.QtyInfo.SetChangeRate(remOrderDetail.QtyInfo.ChangeRate);
            }

            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.MrpQty))
            {
                m.MrpQty = remOrderDetail.MrpQty;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.MoLotCode))
            {
                m.MoLotCode = remOrderDetail.MoLotCode;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.WhCode))
            {
                m.WhCode = remOrderDetail.WhCode;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.Remark))
            {
                m.Remark = remOrderDetail.Remark;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.SoType))
            {
                m.SoType = remOrderDetail.SoType;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.SoCode))
            {
                m.SoCode = remOrderDetail.SoCode;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.SoSeq))
            {
                m.SoSeq = remOrderDetail.SoSeq;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.SoDId))
            {
                m.SoDId = remOrderDetail.SoDId;
            }
            // Unlike the other fields, BomId and RoutingId follow the source even when it is null:
            // the target is set to null, so it never keeps a BOM or routing of its own.
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.BomId))
            {
                m.BomId = remOrderDetail.BomId;
            }
            else
            {
                m.SetPropertyNull(RemOrderDetail.__Property.BomId);
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.RoutingId))
            {
                m.RoutingId = remOrderDetail.RoutingId;
            }
            else
            {
                m.SetPropertyNull(RemOrderDetail.__Property.RoutingId);
            }

            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.MDeptCode))
            {
                m.MDeptCode = remOrderDetail.MDeptCode;
            }
            //复制
            if (BASBEValidater.IsValidInventory(remOrderDetail.Inventory) && !remOrderDetail.Inventory.QcFlag)
                m.IsQc = false;
            else if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.IsQc))
            {
                // IsQc is forced to false when the source inventory is valid and not flagged for
                // inspection; only otherwise is a set source IsQc copied.
                m.IsQc = remOrderDetail.IsQc;
            }

            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.WIPType))
            {
                m.WIPType = remOrderDetail.WIPType;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.SupplyWhCode))
            {
                m.SupplyWhCode = remOrderDetail.SupplyWhCode;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.OpScheduleType))
            {
                m.OpScheduleType = remOrderDetail.OpScheduleType;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.ReasonCode))
            {
                m.ReasonCode = remOrderDetail.ReasonCode;
            }
            // User-defined items 22 to 37 (16 entries) are copied unconditionally, so null source
            // values overwrite the target too.
            for (int i = 22; i <= 37; i++)
            {
                m.UserDefinedItem[i] = remOrderDetail.UserDefinedItem[i];
            }
            //新增四个审计字段

            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.FUSD))
            {
                // The four audit fields are each copied only when the source has a value.
                m.FUSD = remOrderDetail.FUSD;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.LUSD))
            {
                m.LUSD = remOrderDetail.LUSD;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.FUCD))
            {
                m.FUCD = remOrderDetail.FUCD;
            }
            if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.LUCD))
            {
                m.LUCD = remOrderDetail.LUCD;
            }
            //end

            //复制分配信息
            if (IsCopyAllo)
            {
                // The source's own MoDId becomes the copy link only when it is set and the source
                // row is not in the Added state.
                if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.MoDId) && remOrderDetail.ItemState != DataRowState.Added)
                {
                    m.CopyMoDId = remOrderDetail.MoDId;
                }
                else if (!remOrderDetail.IsPropertyNull(RemOrderDetail.__Property.CopyMoDId))
                {
                    // Falls back to the source's CopyMoDId only when the source has a
                    // CopyMoDId value. Otherwise the copy link is 0.
                    m.CopyMoDId = remOrderDetail.CopyMoDId;
                }
                else
                {
                    m.CopyMoDId = 0;
                }
                // The test reads m's BomId, which mirrors the source after the copy above, so
                // CopyBomId is the source BomId, or 0 when the source had none.
                if (!m.IsPropertyNull(RemOrderDetail.__Property.BomId))
                {
                    m.CopyBomId = remOrderDetail.BomId;
                }
                else
                {
                    m.CopyBomId = 0;
                }

                // Same rule as CopyBomId: the source RoutingId when one was copied, otherwise 0.
                if (!m.IsPropertyNull(RemOrderDetail.__Property.RoutingId))
                {
                    m.CopyRoutingId = remOrderDetail.RoutingId;
                }
                else
                {
                    m.CopyRoutingId = 0;
                }
            }
            else
            {
                // Without IsCopyAllo, all three copy links are reset to 0, so the new row is not
                // tied to any source row, BOM or routing.
                m.CopyMoDId = 0;
                m.CopyBomId = 0;
                m.CopyRoutingId = 0;
            }

        }
        protected override void _CheckCoherence()
        {
            // Each detail checks itself; the first exception thrown ends the loop, and later rows
            // are not checked.
            foreach (RemOrderDetail detail in this)
            {
                detail.CheckCoherence();
            }
        }

        #endregion
        #region 前事件
        [SelsaRo.U8.Framework.BE.EventHandler(SelsaRo.U8.Framework.BE.ItemChangeEventArgs.EventTypes.ElementRemoving)]
        [DesignType(DesignType.InnerBehavior)]
        private ItemChangeEventArgs __ElementRemoving(BusinessRowItem item,
 ItemChangeEventArgs args)
        {
            // Removal is refused with error -1013029 for audited or closed rows; returning null
            // lets removal go on for every other status.
            RemOrderDetail m = item as RemOrderDetail;
            //审核后不能删除
            if (m.Status == EnumStatus.audited || m.Status == EnumStatus.closed)
            {
                throw new SelsaRo.U8.Framework.BE.Exceptions.CheckException(-1013029, this,
                  CResource.CreateResource("U8.MOM.1013029"));
            }
            return null;
        }
        #endregion

        #region IOrderDetailCollection 成员

        /// <summary>
        /// 依据索引查找子表item
        /// </summary>
        /// <param name="guid">子表特征码</param>
        /// <returns>返回查询到的item</returns>
        public IOrderDetail GetItem(Guid guid)
        {
            // Goes through the typed Guid indexer, so an item of another type comes back as null.
            return this[guid];
        }
        #endregion

        #region IOrderDetailCollection 成员

        /// <summary>
        /// 依据索引查找子表item
        /// </summary>
        /// <param name="index">子表序号</param>
        /// <returns>返回查询到的item</returns>
        public new IOrderDetail GetItem(int index)
        {
            // Goes through the typed int indexer, so it returns the row at that position.
            return this[index];
        }

        #endregion

    }
}
