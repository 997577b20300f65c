using System;
using System.Collections;
using System.Data;
using System.Globalization;

namespace SelsaRo.U8.EX.Framework.SystemInfo.SystemOption
{
    /// <summary>
    /// The EX system options of an account: the rows of its option table (cName, cValue), read by name
    /// (case-insensitively). An option with no row reads as its default. The groups (precision, price,
    /// permission control, stock check and control, lowest price) read from the same rows.
    /// </summary>
    [Serializable]
    public class SysOption
    {
        private readonly Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>The options of a table with the columns cName and cValue.</summary>
        public SysOption(DataTable options)
        {
            foreach (DataRow row in options.Rows)
            {
                if (row.RowState != DataRowState.Deleted && row["cName"] != DBNull.Value)
                {
                    values[row["cName"].ToString().Trim()] = row["cValue"] == DBNull.Value ? string.Empty : row["cValue"].ToString().Trim();
                }
            }
        }

        public string GetString(string name, string defaultValue)
        {
            string value = values[name] as string;
            return value == null ? defaultValue : value;
        }

        public bool GetBool(string name, bool defaultValue)
        {
            string value = values[name] as string;
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            switch (value.ToLowerInvariant())
            {
                case "1":
                case "true":
                case "-1":
                    return true;
                case "0":
                case "false":
                    return false;
            }
            return defaultValue;
        }

        public int GetInt(string name, int defaultValue)
        {
            string value = values[name] as string;
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        /// <summary>An option's value as it is stored ("" when the account has no such option).</summary>
        public string GetAccValue(string name)
        {
            return GetString(name, string.Empty);
        }

        /// <summary>How a floating conversion rate is kept when a quantity changes (RepectiveType).</summary>
        public int iFloatRateRule
        {
            get { return GetInt("iFloatRateRule", 0); }
        }

        /// <summary>The highest commission rate (percent) that may be entered; "" when there is none.</summary>
        public string fComRate
        {
            get { return GetString("fComRate", string.Empty); }
        }

        #region credit control: whether receivables (AR) are in use, whether credit limits and credit terms are checked, and which unfinished vouchers and unpaid amounts count against them
        public bool bARStart
        {
            get { return GetBool("bARStart", false); }
        }

        public bool bCheckCredit
        {
            get { return GetBool("bCheckCredit", false); }
        }

        public bool bCheckCreditAccDate
        {
            get { return GetBool("bCheckCreditAccDate", false); }
        }

        public bool bAddUnFinishOrderCredit
        {
            get { return GetBool("bAddUnFinishOrderCredit", false); }
        }

        public bool bAddUnFinishConsignmentCredit
        {
            get { return GetBool("bAddUnFinishConsignmentCredit", false); }
        }

        public bool bAddUnFinishInvoiceCredit
        {
            get { return GetBool("bAddUnFinishInvoiceCredit", false); }
        }

        public bool bAddUnFinishSAOrderCredit
        {
            get { return GetBool("bAddUnFinishSAOrderCredit", false); }
        }

        public bool bAddUnFinishSAConsignCredit
        {
            get { return GetBool("bAddUnFinishSAConsignCredit", false); }
        }

        public bool bAddUnFinishSAInvoiceCredit
        {
            get { return GetBool("bAddUnFinishSAInvoiceCredit", false); }
        }

        public bool bAddUnFinishSAFareCredit
        {
            get { return GetBool("bAddUnFinishSAFareCredit", false); }
        }

        public bool bAddUnFinishContractCredit
        {
            get { return GetBool("bAddUnFinishContractCredit", false); }
        }

        public bool bAddUnFinishARCredit
        {
            get { return GetBool("bAddUnFinishARCredit", false); }
        }

        public bool bAddUnPaySA
        {
            get { return GetBool("bAddUnPaySA", false); }
        }

        public bool bAddUnPaySAFare
        {
            get { return GetBool("bAddUnPaySAFare", false); }
        }

        public bool bAddUnPayEX
        {
            get { return GetBool("bAddUnPayEX", false); }
        }

        public bool bAddUnPayCM
        {
            get { return GetBool("bAddUnPayCM", false); }
        }

        public bool bAddUnPayAR
        {
            get { return GetBool("bAddUnPayAR", false); }
        }
        #endregion

        public DataPrecisionOpt dataPrecisionOpt
        {
            get { return new DataPrecisionOpt(this); }
        }

        public PriceOpt priceOpt
        {
            get { return new PriceOpt(this); }
        }

        public AuthControlOpt authControlOpt
        {
            get { return new AuthControlOpt(this); }
        }

        public StockCheckOpt stockCheckOpt
        {
            get { return new StockCheckOpt(this); }
        }

        public StockControlOpt stockControlOpt
        {
            get { return new StockControlOpt(this); }
        }

        public LowestPriceOpt lowestPriceOpt
        {
            get { return new LowestPriceOpt(this); }
        }

        /// <summary>The separator of the free items and codes put together in one text.</summary>
        public string cSeparator
        {
            get { return GetString("cSeparator", ","); }
        }

        /// <summary>The currency the statistics are kept in ("" when none).</summary>
        public string StatExchName
        {
            get { return GetString("StatExchName", string.Empty); }
        }

        /// <summary>How vouchers are entered (the first screen a voucher opens on).</summary>
        public string EnterVoucherMode
        {
            get { return GetString("EnterVoucherMode", string.Empty); }
        }

        public bool bSupprotMultiInvoice
        {
            get { return GetBool("bSupprotMultiInvoice", false); }
        }

        public bool bOrderCreditControl
        {
            get { return GetBool("bOrderCreditControl", false); }
        }

        public bool bCanChangePrice
        {
            get { return GetBool("bCanChangePrice", false); }
        }

        /// <summary>Whether stock management (ST) is in use in the account.</summary>
        public bool bSTStart
        {
            get { return GetBool("bSTStart", false); }
        }

        /// <summary>Whether the voucher templates (DJMB) are under data permission control.</summary>
        public bool bDJMBControl
        {
            get { return GetBool("bDJMBControl", false); }
        }

        /// <summary>The order batches are taken in when lines are split by batch: 0 by expiry date, else by batch code.</summary>
        public int iSpecifyBatch
        {
            get { return GetInt("iSpecifyBatch", 0); }
        }

        /// <summary>The order inbound records are taken in: 0 the earliest first, else the latest first.</summary>
        public int iSpecifyInStorageCode
        {
            get { return GetInt("iSpecifyInStorageCode", 0); }
        }
    }

    /// <summary>Decimal places: money, prices, pack parameters, rates, quantities.</summary>
    [Serializable]
    public class DataPrecisionOpt
    {
        private readonly SysOption option;

        internal DataPrecisionOpt(SysOption option)
        {
            this.option = option;
        }

        public int iMoneyDec
        {
            get { return option.GetInt("iMoneyDec", 2); }
        }

        public int iBillPriceDgt
        {
            get { return option.GetInt("iBillPriceDgt", 6); }
        }

        public int iPackParameterDgt
        {
            get { return option.GetInt("iPackParameterDgt", 4); }
        }

        /// <summary>The conversion and commission rates.</summary>
        public int iRateDec
        {
            get { return option.GetInt("iRateDec", 6); }
        }

        /// <summary>The tax rate.</summary>
        public int iRateDecDgt
        {
            get { return option.GetInt("iRateDecDgt", 2); }
        }

        public int iExchRateDecDgt
        {
            get { return option.GetInt("iExchRateDecDgt", 6); }
        }

        public int iQtyDec
        {
            get { return option.GetInt("iStrsQuanDecDgt", 2); }
        }

        public int iNumDec
        {
            get { return option.GetInt("iNumDecDgt", 2); }
        }
    }

    /// <summary>Price options.</summary>
    [Serializable]
    public class PriceOpt
    {
        private readonly SysOption option;

        internal PriceOpt(SysOption option)
        {
            this.option = option;
        }

        /// <summary>Whether prices are entered with tax.</summary>
        public bool bHaveTax
        {
            get { return option.GetBool("bHaveTax", false); }
        }

        /// <summary>The trade term prices are taken for.</summary>
        public int iTradeTime
        {
            get { return option.GetInt("iTradeTime", 0); }
        }

        /// <summary>Whose price an inquiry takes: the inventory's own, the customer's, the customer class's or the district's.</summary>
        public SelsaRo.U8.EX.Common.PriceFromEnum iPriceFrom
        {
            get { return (SelsaRo.U8.EX.Common.PriceFromEnum)option.GetInt("iPriceFrom", 0); }
        }

        /// <summary>Whether the price reference lists only the customer's prices.</summary>
        public bool bFilterCustomer
        {
            get { return option.GetBool("bFilterCustomer", false); }
        }

        /// <summary>Whether the price reference lists only the customer class's prices.</summary>
        public bool bFilterIntercom
        {
            get { return option.GetBool("bFilterIntercom", false); }
        }
    }

    /// <summary>Which archives are under data permission control.</summary>
    [Serializable]
    public class AuthControlOpt
    {
        private readonly SysOption option;

        internal AuthControlOpt(SysOption option)
        {
            this.option = option;
        }

        public bool bCustomerControl
        {
            get { return option.GetBool("bCustomerControl", false); }
        }

        public bool bVendorControl
        {
            get { return option.GetBool("bVendorControl", false); }
        }

        public bool bInventoryControl
        {
            get { return option.GetBool("bInventoryControl", false); }
        }

        public bool bDepartmentControl
        {
            get { return option.GetBool("bDepartmentControl", false); }
        }

        public bool bPersonControl
        {
            get { return option.GetBool("bPersonControl", false); }
        }

        public bool bWarehouseControl
        {
            get { return option.GetBool("bWarehouseControl", false); }
        }

        public bool bOperatorControl
        {
            get { return option.GetBool("bOperatorControl", false); }
        }
    }

    /// <summary>At which vouchers the stock on hand is checked.</summary>
    [Serializable]
    public class StockCheckOpt
    {
        private readonly SysOption option;

        internal StockCheckOpt(SysOption option)
        {
            this.option = option;
        }

        public bool bSaleCheckStock
        {
            get { return option.GetBool("bSaleCheckStock", false); }
        }

        public bool bSignOrderCheckStock
        {
            get { return option.GetBool("bSignOrderCheckStock", false); }
        }

        public bool bStockupCheckStock
        {
            get { return option.GetBool("bStockupCheckStock", false); }
        }
    }

    /// <summary>How the stock on hand limits sales.</summary>
    [Serializable]
    public class StockControlOpt
    {
        private readonly SysOption option;

        internal StockControlOpt(SysOption option)
        {
            this.option = option;
        }

        public bool bShowOverStock
        {
            get { return option.GetBool("bShowOverStock", false); }
        }

        public bool bSaleOverStock
        {
            get { return option.GetBool("bSaleOverStock", false); }
        }

        public bool bSaleOnTransOut
        {
            get { return option.GetBool("bSaleOnTransOut", false); }
        }

        public bool bSaleOnTranSway
        {
            get { return option.GetBool("bSaleOnTranSway", false); }
        }

        public bool bSaleOnDispatch
        {
            get { return option.GetBool("bSaleOnDispatch", false); }
        }

        public bool bSaleOnCheck
        {
            get { return option.GetBool("bSaleOnCheck", false); }
        }
    }

    /// <summary>What a price under the lowest price does on save.</summary>
    [Serializable]
    public class LowestPriceOpt
    {
        private readonly SysOption option;

        internal LowestPriceOpt(SysOption option)
        {
            this.option = option;
        }

        public SelsaRo.U8.EX.Common.LowestPriceControlType iControlTypeSave
        {
            get { return (SelsaRo.U8.EX.Common.LowestPriceControlType)option.GetInt("iControlTypeSave", 0); }
        }
    }
}
