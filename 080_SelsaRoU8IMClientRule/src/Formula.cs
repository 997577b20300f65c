/*
 * Decimal helpers that divide or multiply and round the result to idec places, with midpoints
 * rounded away from zero.
 */
using System;
using System.Data;
using SelsaRo.U8.IM.Client;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Client.Rule
{
    public class Formula
    {
        public static decimal DecimalDivide(decimal d1, decimal d2, int idec)
        {
            decimal d = 0;
            try
            {
                // Division by zero is caught and returns 0; e.g. 10 / 3 at 2 places gives 3.33.
                d = decimal.Divide(d1, d2);
                d = decimal.Round(d, idec, MidpointRounding.AwayFromZero);
            }
            catch(DivideByZeroException)
            {
                //不弹出错误
            }
            return d;
        }

        public static decimal DecimalMultiply(decimal d1, decimal d2, int idec)
        {
            decimal d = decimal.Multiply(d1, d2);
            d = decimal.Round(d, idec, MidpointRounding.AwayFromZero);
            return d;
        }
    }
}
