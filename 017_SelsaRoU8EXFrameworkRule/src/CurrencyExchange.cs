/*
 * Converts an amount between original currency and local currency at a given exchange rate,
 * rounding to the money precision from the system options of the called context.
 * CurrencyExchangeArg holds the four inputs as loose objects so database nulls can be passed in,
 * and turns them into decimal or bool on each read. ExchangeCurrency computes one side from the
 * other and writes the result back into the same argument object, so the caller reads fMoney or
 * fNatMoney from it afterwards.
 */
using System;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Rule
{
    public class CurrencyExchange
    {
        CurrencyExchangeArg _arg;
        CalledContext _calledcontext;
        /// <summary>
        /// Looked up anew through OptionRepManager on every access rather than stored in a field.
        /// </summary>
        private SysOption option
        {
            get
            {
                return OptionRepManager.Option(_calledcontext);
            }
        }

        public CurrencyExchangeArg Arg
        {
            get { return _arg; }
            set { _arg = value; }
        }

        public CurrencyExchange(CurrencyExchangeArg arg, CalledContext calledcontext)
        {
            _arg = arg;
            _calledcontext = calledcontext;
        }
        /// <param name="bNat">是否折本币</param>
        public void ExchangeCurrency(bool bNat)
        {
            // With a null or DBNull rate nothing is computed and both amounts stay as they were.
            if (!Arg.IsValidate())
            {
                return;
            }
            // bNat false fills fNatMoney from fMoney, and true fills fMoney from fNatMoney. bCal
            // picks the direction of the rate: with fMoney 100, rate 6.5 and two money decimals,
            // bCal true gives fNatMoney 650.00 and bCal false gives 100 / 6.5 = 15.38.
            if (!bNat)
            {
                if (_arg.bCal)
                {
                    _arg.fNatMoney = Formula.DecimalMultiply(_arg.fMoney, _arg.fExchRate, option.dataPrecisionOpt.iMoneyDec);
                    return;
                }
                _arg.fNatMoney = Formula.DecimalDivide(_arg.fMoney, _arg.fExchRate, option.dataPrecisionOpt.iMoneyDec);
            }
            else
            {
                // The reverse pass inverts each case, so bCal true divides and bCal false
                // multiplies, and a zero rate yields 0 through DecimalDivide.
                if (_arg.bCal)
                {
                    _arg.fMoney = Formula.DecimalDivide(_arg.fNatMoney, _arg.fExchRate, option.dataPrecisionOpt.iMoneyDec);
                    return;
                }
                _arg.fMoney = Formula.DecimalMultiply(_arg.fNatMoney, _arg.fExchRate, option.dataPrecisionOpt.iMoneyDec);
            }
        }
    }

    public class CurrencyExchangeArg
    {
        public CurrencyExchangeArg(decimal fmoney, decimal fnatmoney, bool bcal, decimal fexchrate)
        {
            _fexchrate = fexchrate;
            _fmoney = fmoney;
            _fnatmoney = fnatmoney;
            _bcal = bcal;
        }

        /// <summary>
        /// 实际值可能传入的是DBNull.Value
        /// </summary>
        public CurrencyExchangeArg(object fmoney, object fnatmoney, object bcal, object fexchrate)
        {
            // Values are stored unconverted; conversion happens in the property getters, which map
            // DBNull to 0 or false.
            _fexchrate = fexchrate;
            _fmoney = fmoney;
            _fnatmoney = fnatmoney;
            _bcal = bcal;
        }
        private object _fmoney;

        public decimal fMoney
        {
            get { return ConvertToDecimal(_fmoney); }
            set { _fmoney = value; }
        }
        private object _fnatmoney;

        public decimal fNatMoney
        {
            get { return ConvertToDecimal(_fnatmoney); }
            set { _fnatmoney = value; }
        }
        private object _bcal;

        public bool bCal
        {
            get { return ConvertToBool(_bcal); }
            set { _bcal = value; }
        }
        private object _fexchrate = (decimal)0;

        public decimal fExchRate
        {
            get { return ConvertToDecimal(_fexchrate); }
            set { _fexchrate = value; }
        }

        public bool IsValidate()
        {
            if (_fexchrate == null || _fexchrate == DBNull.Value)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Returns 0 for DBNull and for any value Convert.ToDecimal rejects, so reads of the
        /// amounts and rate do not throw; a null value also gives 0, as Convert.ToDecimal maps null
        /// to zero.
        /// </summary>
        private decimal ConvertToDecimal(object val)
        {
            if (val == DBNull.Value)
            {
                return 0;
            }
            try
            {
                decimal tmp = 0;
                tmp = Convert.ToDecimal(val);
                return tmp;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private bool ConvertToBool(object val)
        {
            if (val == DBNull.Value)
            {
                return false;
            }
            try
            {
                bool tmp = false;
                tmp = Convert.ToBoolean(val);
                return tmp;
            }
            catch (Exception)
            {
                return true;
            }
        }


    }
}
