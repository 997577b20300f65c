using System;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    ///  ‘计划订单’子表集合
    /// </summary>
    public interface IOrderDetailCollection:IBusinessRowCollection
    {
        /// <summary>
        /// 依据索引查找子表item
        /// </summary>
        /// <param name="guid">子表特征码</param>
        /// <returns>返回查询到的item</returns>
        IOrderDetail GetItem(Guid guid);

        /// <summary>
        /// 依据索引查找子表item
        /// </summary>
        /// <param name="index">子表序号</param>
        /// <returns>返回查询到的item</returns>
        IOrderDetail GetItem(int index);
    }
}
