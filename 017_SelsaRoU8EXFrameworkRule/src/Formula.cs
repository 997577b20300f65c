/*
 * Static decimal arithmetic that rounds results to a given number of places, away from zero, for
 * the money and rate conversions.
 */
using System;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class Formula
    {
        public static decimal DecimalDivide(decimal d1, decimal d2, int idec)
        {
            decimal d=new decimal(0);
            try
            {
                // A zero divisor returns 0 instead of throwing; 1 / 8 with idec 2 gives 0.125,
                // rounded to 0.13.
                if (d2 == new decimal(0))
                    return d;
                 d = Decimal.Divide(d1, d2);
                d = Decimal.Round(d, idec, MidpointRounding.AwayFromZero);
            }
            catch (DivideByZeroException)
            {

            }
            return d;
        }

        public static decimal DecimalMultiply(decimal d1, decimal d2, int idec)
        {
            decimal d;
            try
            {
                d= Decimal.Multiply(d1, d2);
            }
            catch (Exception ex)
            {
                // Overflow in Decimal.Multiply is rethrown as UFBizException with the
                // ValueOverFlow message key, keeping the original as inner exception.
                throw new UFBizException(string.Empty,string.Empty, "SelsaRo.U8.EX.Common.ValueOverFlow", ex);

            }
            d = Decimal.Round(d, idec, MidpointRounding.AwayFromZero);
            // Results above 999999999999.999999 after rounding are also rejected with the same
            // key.
            if (d > Decimal.Parse("999999999999.999999", System.Globalization.CultureInfo.InvariantCulture))
                throw new UFBizException(string.Empty,string.Empty, "SelsaRo.U8.EX.Common.ValueOverFlow");
            return d;
        }
       
    }
}
