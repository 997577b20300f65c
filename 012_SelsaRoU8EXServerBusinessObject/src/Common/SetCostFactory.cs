/*
 * Maps a cost measure setting to the ISetCost strategy that fills document cost columns, binding
 * each new instance to the given login.
 */
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject.Common
{
    /// <summary>
    /// 负责构造SetCost的工厂
    /// </summary>
    public class SetCostFactory
    {
        /// <summary>
        /// 返回SetCost的一个实例化
        /// </summary>
        /// <param name="measure">成本计价方式</param>
        /// <param name="login">登录上下文</param>
        /// <returns>返回相应的SetCost</returns>
        public static ISetCost GetSetCost(CostMeasureType measure, LoginService login)
        {

            switch (measure)
            {
                    //参照进价
                case CostMeasureType.Reference:
                    return new SetCostByReference(login);
                    //计划价格
                case CostMeasureType.PlanedPrice:
                    return new SetCostByPlanedPrice(login);
                    //最近K
                case CostMeasureType.LatestBanlanced:
                    return new SetCostByLatest(login);
                    //最近入库
                case CostMeasureType.LatestInput:
                    return new SetCostByLatestInput(login);
                    //最近出库
                case CostMeasureType.LatestOutput:
                    return new SetCostByLatestOutput(login);
                    //获得手头单价
                case CostMeasureType.CostOnHand:
                    // Among the inventory-based choices, this is the one that runs its own query
                    // instead of a view.
                    return new SetCostByCostInHand(login);
                    //采购或者进口订单
                case CostMeasureType.PurchareOrImportOrder:
                    return new SetCostByPuOrImOrder(login);
                // Any measure not listed yields null, so callers must check the result before
                // calling SetCost.
                default:
                    return null;
            }
        }
    }
}
