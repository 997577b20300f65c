/*
 * Declares the header contract of a production order: an integer id and code, a read-only
 * user-defined item set, a VTid, and the collection of detail rows that belong to the order.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.BE;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 订单
    /// </summary>
    public interface IOrder : IBusinessEntity, IDiscardMaintain
    {
        /// <summary>
        /// 特征码
        /// </summary>
        Int32 MoId
        {
            get;
            set;
        }
        /// <summary>
        /// 单号
        /// </summary>
        string MoCode
        {
            set;
            get;
        }
        DocMasterUserDefinedItems UserDefinedItem { get; }
        int VTid { get; set; }
        /// <summary>
        /// 明细集合
        /// </summary>
        IOrderDetailCollection OrderDetails { get; }
    }
}
