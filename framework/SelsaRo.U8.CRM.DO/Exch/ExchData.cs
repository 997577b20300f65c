using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Exch
{
    /// <summary>A currency and the exchange rates found for it.</summary>
    [Serializable]
    public class ExchData
    {
        private ArrayList exchs = new ArrayList();

        public CurrencyData Currency { get; set; }

        /// <summary>The rates (ExchDetailData).</summary>
        public ArrayList Exchs
        {
            get { return exchs; }
            set { exchs = value; }
        }
    }
}
