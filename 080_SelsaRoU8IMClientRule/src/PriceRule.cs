/*
 * Static helpers for price arithmetic: money as price times quantity, and converting an amount by
 * an exchange rate. The conversion multiplies when the flag is set and divides otherwise, rounding
 * away from zero.
 */
using System;

namespace SelsaRo.U8.IM.Client.Rule
{
    /// <summary>
    /// 处理价格、数量、金额的规则
    /// </summary>
    public class PriceRule
    {
        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private PriceRule()
        { 
        }

        /// <summary>
        /// 计算金额＝单价*数量
        /// </summary>
        /// <param name="price"></param>
        /// <param name="quantity"></param>
        public static decimal CaculateMoney(decimal price, decimal quantity)
        {
            return price * quantity;
        }

        /// <summary>
        /// 金额换算
        /// </summary>
        /// <returns></returns>
        public static decimal ExchangeMoney(decimal price, decimal exchrate, bool bcal)
        {
            // A zero rate returns 0 instead of dividing. For example, 100 at rate 6.5 gives 650
            // when bcal is true, and 100 / 6.5 = 15.384615 at six places when it is false. The
            // multiplied result is not rounded.
            if (exchrate == 0)
            {
                return 0;
            }
            else
            {
                if (bcal)
                {
                    return price * exchrate;
                }
                else
                {
                    decimal d = decimal.Divide(price, exchrate);
                    return decimal.Round(d, 6, MidpointRounding.AwayFromZero);
                }
            }
        }
        /// <summary>
        /// 金额换算
        /// </summary>
        /// <returns></returns>
        public static decimal ExchangeMoney(decimal price, decimal exchrate, bool bcal,int d)
        {
            // Like the overload above, but both branches round to d places, so 100 at rate 6.5
            // with d = 2 gives 15.38 when dividing.
            if (exchrate == 0)
            {
                return 0;
            }
            else
            {
                if (bcal)
                {
                    return Math.Round(price * exchrate, d, MidpointRounding.AwayFromZero);
                }
                else
                {
                    decimal dd = decimal.Divide(price, exchrate);
                    return decimal.Round(dd, d, MidpointRounding.AwayFromZero);
                }
            }
        }       
    }
}
