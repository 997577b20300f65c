/*
 * Holds the list of adjustment bill codes chosen for upward reporting, as a serializable exchange
 * condition.
 */
using System;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    [Serializable]
    public class BgRegulateUpCondition : SELSARO.U8.Budget.SystemFramework.DataExchange.Condition
    {
        private System.Collections.ArrayList mUpBillCodes;
        public BgRegulateUpCondition()
        {
        }

        public System.Collections.ArrayList UpBillCodes
        {
            get { return mUpBillCodes; }
            set { mUpBillCodes = value; }
        }

        /// <summary>
        /// Replaces the list with the text of each RegulateBills/BillCode element under the given
        /// node, and leaves an empty list when none match.
        /// </summary>
        protected override void ReadOtherXml(XmlNode node)
        {
            XmlNodeList list = node.SelectNodes("RegulateBills/BillCode");
            mUpBillCodes = new ArrayList();
            foreach (XmlNode upCode in list)
            {
                mUpBillCodes.Add(upCode.InnerText);
            }
        }
    }
}
