/*
 * Supplies currency data to the voucher client. CurrencyRule wraps a ForeignCurrency archive
 * helper, built once per instance over an empty table, to look up exchange rates and to lock the
 * rate column for the native currency. Currency is a plain holder that carries the lookup inputs
 * in and the rate back out.
 */
using System;
using System.Data;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Client;
using SelsaRo.U8.IM.Client.Rule.Interfaces;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.EX.Framework.CommonArchives.BF;
using SelsaRo.U8.EX.ServerInterface.CommonBF;

namespace SelsaRo.U8.IM.Client.Rule
{
    public class CurrencyRule : SelsaRo.U8.IM.Client.Rule.Interfaces.IGetCellEditState
    {
        private ForeignCurrency _currency = null;
        public CurrencyRule()
        {
            DataTable tb = new DataTable();
            UFDataTable ufTable = new UFDataTable(tb);
            // The BF from GetForeignCurrencyIBF has the login context applied before the helper
            // receives it.
            _currency = new ForeignCurrency(ufTable, LoginProductContext.ProductContext.calledContext, GetForeignCurrencyIBF());
             
        }
        private IForeignCurrencyBF GetForeignCurrencyIBF()
        {
            ForeignCurrencyBF fc = new ForeignCurrencyBF();
            LoginProductContext.SetContext(fc);
            return fc;
        }

        public void GetRate(ref Currency currency)
        {
            // Overwrites only Rate; the name, date and precision are the lookup inputs.
            currency.Rate = _currency.GetExchRate(currency.Name, currency.Date, currency.Idec);
        }
        #region IGetCellEditState 成员

        public EditState GetEditState(EditState editState)
        {
            // Returns null, so this rule supplies no single-cell state.
            return null;
        }

        public EditStateList GetEditStates(FieldInfo keyValue)
        {
            // Only a non-empty currency name change produces states; any other field yields an
            // empty list.
            if (keyValue.FieldName != "cexch_name" || keyValue.FieldValue.ToString() == string.Empty)
            {
                return new EditStateList();
            }

            EditStateList es = new EditStateList();
            bool isNat = _currency.IsNat(keyValue.FieldValue.ToString());
            // The native currency's rate is fixed, so fexchrate is locked; foreign currencies keep
            // it editable.
            if (isNat)
            {
                es.Add(new EditState("fexchrate", EditState.EditStateEnum.ReadOnly));
            }
            else
            {
                es.Add(new EditState("fexchrate", EditState.EditStateEnum.ReadWrite));
            }

            return es;
        }

        #endregion
    }

    /// <summary>
    /// 表示货币的类。
    /// </summary>
    public class Currency
    {
        private string _name;
        private DateTime _date;
        private decimal _rate;
        private int _idec;

        public Currency()
        { }

        public Currency(string name, DateTime date, int idec)
        {
            _name = name;
            _date = date;
            _idec = idec;
            // Rate starts at 1 until GetRate fills it; the parameterless constructor leaves it at
            // 0.
            _rate = 1;
        }

        /// <summary>
        /// 币名。
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 日期。
        /// </summary>
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        /// <summary>
        /// 汇率。
        /// </summary>
        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        /// <summary>
        /// 货币精度。
        /// </summary>
        public int Idec
        {
            get { return _idec; }
            set { _idec = value; }
        }
    }
}
