/*
 * A plain set of public fields for a price lookup: item code, ten free attributes, unit, customer,
 * count, date, Intercom and a decimal Currency.
 */
using System;

namespace SelsaRo.U8.EX.Common.Args
{
    [Serializable]
    public class PriceArchiveArgs
    {
        public decimal Currency;
        public string Intercom;
        public string InvCode;
        public string Free1;
        public string Free2;
        public string Free3;
        public string Free4;
        public string Free5;
        public string Free6;
        public string Free7;
        public string Free8;
        public string Free9;
        public string Free10;
        public string Unit;
        public string Customer;
        /// <summary>
        /// Count and Currency default to 0, and every string defaults to null.
        /// </summary>
        public int Count;
        public string Date;

        #region Constructure

        public PriceArchiveArgs()
        {
            
        }

        
        #endregion
    }
}
